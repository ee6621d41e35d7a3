namespace REX.Common
{
    /// <summary>
    /// How one run of an extension goes: with or without a window, which standard operation, and
    /// the switches the extension's own code sets while it runs (errors dialog, closing).
    /// </summary>
    public class REXExtensionContext
    {
        /// <summary>
        /// The standard operations a run context names; Normal is the ordinary run.
        /// </summary>
        public enum REXStandardRunContext
        {
            Normal,
            OperationClear,
            OperationUpdate,
            OperationEditTemplate,
            OPTIMIZATION,
            // The tie joint's run that only checks the capacity ratio (no dialog data is taken).
            skCapacityRatioCheck,
            // A run on the elements found in a range (the RC design transfer does nothing then).
            FinderRange,
            // The RC column's runs: asked for a maximum value only, started on loaded data (a template); the host's
            // event run is the update.
            eInquiryMaxValue,
            OnLoadedData,
            eEvent = OperationUpdate,
            // The RC beam's run inside another vendor's host (its data always taken).
            TsPlugin,
        }

        public class REXControl
        {
            /// <summary>
            /// The run context given with the run (REX_RunContext), "" for an ordinary run.
            /// </summary>
            public string RunContext = "";

            public REXStandardRunContext StandardRunContext = REXStandardRunContext.Normal;

            /// <summary>
            /// The extension shows its window; false runs it without one.
            /// </summary>
            public bool UserInterface = true;

            /// <summary>
            /// Nothing is shown at all, not even a message box.
            /// </summary>
            public bool NoUI = false;

            /// <summary>
            /// True when the extension is run through its programming interface (the context's control mode APIVisible).
            /// </summary>
            public bool APIContext = false;

            public bool ShowErrorsDialog = true;

            public bool LanguagesSupport = true;

            /// <summary>
            /// The regional settings commands are added to the window's menus and toolbar.
            /// </summary>
            public bool RegionalSettingsSupport = false;

            public object Parent = null;

            /// <summary>
            /// The host asked through an interactive command, so closing only detaches the host
            /// access.
            /// </summary>
            public bool InteractiveCommand = false;

            public bool ForceHideManager = false;
        }

        public REXControl Control = new REXControl();

        /// <summary>
        /// The standard operation a run context names ("OperationClear", "OperationUpdate",
        /// "OperationEditTemplate", also as the first part of a "|" separated context); any other
        /// context is an ordinary run.
        /// </summary>
        public static REXStandardRunContext ParseStandardRunContext(string RunContext)
        {
            if (string.IsNullOrEmpty(RunContext))
            {
                return REXStandardRunContext.Normal;
            }
            string Name = RunContext.Split('|')[0];
            switch (Name)
            {
                case "OperationClear":
                    return REXStandardRunContext.OperationClear;
                case "OperationUpdate":
                    return REXStandardRunContext.OperationUpdate;
                case "OperationEditTemplate":
                    return REXStandardRunContext.OperationEditTemplate;
            }
            return REXStandardRunContext.Normal;
        }
    }
}
