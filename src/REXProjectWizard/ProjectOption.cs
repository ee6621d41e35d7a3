namespace REX.ProjectWizard
{
    /// <summary>
    /// An additional option of a new extension project, offered while one of its contexts is checked.
    /// </summary>
    public class ProjectOption
    {
        public string Name = "";
        public string Description = "";
        /// <summary>
        /// Names of the contexts the option belongs to; empty when it belongs to none.
        /// </summary>
        public string Context = "";
        public bool Supported;
        public bool Hide;
    }
}
