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
    }
}
