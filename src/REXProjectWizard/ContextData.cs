namespace REX.ProjectWizard
{
    /// <summary>
    /// One context a new extension project can use (API references and SDK classes), with the compilation
    /// conditions it brings when checked.
    /// </summary>
    public class ContextData
    {
        public string Name = "";
        public string Description = "";
        /// <summary>
        /// Conditional compilation symbols, separated by ';'.
        /// </summary>
        public string Condition = "";
        /// <summary>
        /// Set by the wizard's own choices, not listed among the user's contexts.
        /// </summary>
        public bool WizardType;
        public bool WizardSupport;
        public bool Hide;
        public bool Checked;
        public bool WizardChecked;
    }
}
