namespace REX.DReinfFootingSpread.Resources.Images
{
    /// <summary>
    /// The pages' pictures (REX.DReinfFootingSpread.Resources.Images.Images.resources).
    /// </summary>
    internal class Images
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("REX.DReinfFootingSpread.Resources.Images.Images", typeof(Images).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap BMP_BotReinf11
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf11", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf12
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf12", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf21
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf21", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf22
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf22", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf31
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf31", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf32", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf41
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf41", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf42
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf42", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf51
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf51", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf52
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf52", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf61
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf61", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_BotReinf62
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BotReinf62", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf11
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf11", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf12
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf12", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf1_not
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf1_not", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf21
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf21", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf22
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf22", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf2_not
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf2_not", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf3_not
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf3_not", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf41
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf41", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf42
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf42", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf4_not
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf4_not", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf51
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf51", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf52
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf52", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf5_not
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf5_not", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_TopReinf6_not
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_TopReinf6_not", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotCIRCLE1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotCIRCLE1", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotCIRCLE2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotCIRCLE2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotCIRCLE3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotCIRCLE3", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotRect1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotRect1", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotRect2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotRect2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotRect3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotRect3", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotReinf1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotReinf1", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotReinf2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotReinf2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotReinf3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotReinf3", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotSteel1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotSteel1", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotSteel2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotSteel2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewBotSteel3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewBotSteel3", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelCIRCLE1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelCIRCLE1", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelCIRCLE2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelCIRCLE2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelCIRCLE3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelCIRCLE3", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelRect11
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelRect11", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelRect12
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelRect12", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelRect13
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelRect13", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelRect21
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelRect21", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelRect22
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelRect22", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelRect23
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelRect23", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelRect31
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelRect31", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelRect32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelRect32", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelRect33
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelRect33", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelReinf11
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelReinf11", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelReinf12
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelReinf12", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelReinf13
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelReinf13", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelReinf2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelReinf2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelReinf31
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelReinf31", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelReinf32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelReinf32", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelReinf33
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelReinf33", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelSteel11
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelSteel11", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelSteel12
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelSteel12", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelSteel13
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelSteel13", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelSteel2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelSteel2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelSteel31
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelSteel31", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelSteel32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelSteel32", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewDowelSteel33
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewDowelSteel33", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopCIRCLE1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopCIRCLE1", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopCIRCLE2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopCIRCLE2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopCIRCLE3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopCIRCLE3", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopRect1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopRect1", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopRect2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopRect2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopRect3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopRect3", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopReinf1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopReinf1", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopReinf2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopReinf2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopReinf3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopReinf3", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopSteel1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopSteel1", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopSteel2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopSteel2", Culture); }
        }

        internal static global::System.Drawing.Bitmap BMP_ViewTopSteel3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_ViewTopSteel3", Culture); }
        }

        internal static global::System.Drawing.Bitmap Combo_Dowel1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_Dowel1", Culture); }
        }

        internal static global::System.Drawing.Bitmap Combo_Dowel2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_Dowel2", Culture); }
        }

        internal static global::System.Drawing.Bitmap Combo_Dowel3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_Dowel3", Culture); }
        }
    }
}
