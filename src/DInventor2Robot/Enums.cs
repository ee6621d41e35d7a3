namespace REX.DInventor2Robot
{
    /// <summary>
    /// What the transfer does: send the CAD program's frame model to the analysis host, load an exchange file (.rtd)
    /// into the analysis host, or save the frame model as an exchange file from the CAD program.
    /// </summary>
    public enum extMode
    {
        IMPORT_FROM_IFA,
        LOAD_RTD,
        SAVE_RTD,
        // the dialog's names: the analysis host loads from the CAD program; the CAD program saves for the analysis host
        LOAD_INV = IMPORT_FROM_IFA,
        SAVE_RSA = SAVE_RTD,
    }

    /// <summary>Where the model goes in the analysis host: a new project, or merged into the current one.</summary>
    public enum impMode
    {
        CREATE_NEW,
        UPDATE,
        // the dialog's names
        MODE_BASIC = CREATE_NEW,
        MODE_FULL = UPDATE,
    }

    /// <summary>
    /// Layout options of the module's window (Layout.ConstOptions bits): docking in the host's right pane and staying
    /// visible while it moves. Bits above REXUI.SetupOptions: this framework's windows do not dock, so they change nothing.
    /// </summary>
    public enum LayoutConstructors
    {
        REX_LAYOUT_RIGHT_DOCKING = 131072,
        REX_LAYOUT_KEEP_VISIBLE_IN_DOCKING_MOVES = 262144,
    }

    public static class Const
    {
        /// <summary>The class id of the CAD program's frame-analysis add-in, whose automation exports the .rtd.</summary>
        public const string INVENTOR_PLUG_IN_GUID = "{B3D5D5E0-5A5B-4B44-9A51-6C1B6A0C7E01}";
    }
}
