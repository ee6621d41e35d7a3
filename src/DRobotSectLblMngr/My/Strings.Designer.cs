namespace DRobotSectLblMngr.My.Resources
{
    /// <summary>
    /// The add-in's texts (Strings.resx), looked up in the current UI culture.
    /// </summary>
    internal class Strings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DRobotSectLblMngr.My.Resources.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string QExists
        {
            get { return ResourceManager.GetString("QExists"); }
        }

        internal static string QAddAll
        {
            get { return ResourceManager.GetString("QAddAll"); }
        }

        internal static string QDeleteAll
        {
            get { return ResourceManager.GetString("QDeleteAll"); }
        }
    }
}
