namespace REX.Controls.Forms.CREXToolbox
{
    /// <summary>
    /// The toolbox at the side of a module's main window: each item stands for a page of the
    /// window, so every tab shows its items and there is no pointer row.
    /// </summary>
    public class HostToolbox : Toolbox
    {
        public HostToolbox(bool createGeneral)
            : base(createGeneral)
        {
            ShowAll = true;
            ShowPointer = false;
        }
    }
}
