using Autodesk.REX.Framework;

namespace REX.UI
{
    public enum EMessageBoxButtons
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel,
    }

    /// <summary>
    /// Creates the engine's system windows (progress, errors) and message boxes of one
    /// presentation technology.
    /// </summary>
    public abstract class REXUIFactory
    {
        public abstract IREXErrorsDialog CreateErrorsDialog();

        public abstract IREXProgressDialog CreateProgress();

        public abstract void ShowMessageBox(REXErrorLevel error, string caption, string message, EMessageBoxButtons buttons, object parent);

        public abstract REXPresentationTechnologyType GetTechnology();

        // The windows and helpers below are those of the WPF windows (part 023); a technology
        // without them gives none.
        public virtual IREXAboutDialog CreateAboutDialog() { return null; }

        public virtual IREXAboutHTMLDialog CreateAboutHTMLDialog() { return null; }

        public virtual IREXUnhandledExceptionDialog CreateUnhandledException() { return null; }

        public virtual bool ShowMessageBox(string caption, string message, object parent) { return false; }

        public virtual object GetActiveWindow() { return null; }

        public virtual int GetHandle(object obj) { return 0; }

        public virtual object GetIcon(object obj) { return null; }

        public virtual bool ValidateParent(object obj) { return false; }

        public virtual void DoEventsInApplication() { }
    }
}
