using Autodesk.REX.Framework;
using REX.UI;

namespace REX.Engine
{
    /// <summary>
    /// The error list of the engine: errors, warnings and messages the extensions add (each with
    /// a name, a description, a tag and a source), kept by the errors window that shows them. Is
    /// tells whether anything at all was added. An error added without a level is a warning.
    /// </summary>
    public class REXSystemErrors : IREXSystemErrors4
    {
        private readonly REXUIFactory Factory;
        private readonly IREXErrorsDialog Dialog;
        private string CaptionVal;
        private string InformationVal = "";
        private REXErrorContext ContextVal = REXErrorContext.Create;

        public event REXErrorsEventHandler ErrorsEventHandler;

        public REXSystemErrors(REXUIFactory Factory)
        {
            this.Factory = Factory;
            Dialog = Factory.CreateErrorsDialog();
            Dialog.ErrorsEventHandler += new ErrorsEventHandler(Dialog_ErrorsEventHandler);
            CaptionVal = Dialog.Text;
        }

        /// <summary>
        /// The user picked an error in the window.
        /// </summary>
        private void Dialog_ErrorsEventHandler(object sender, REXErrorsEventArgs e)
        {
            if (ErrorsEventHandler != null)
            {
                ErrorsEventHandler(this, e);
            }
        }

        #region IREXSystemErrors Members

        public void AddError(string Name, string Description, object Tag)
        {
            AddError("", Name, Description, Tag, (object)null);
        }

        public void AddError(string Name, string Description, object Tag, object ErrorImage)
        {
            AddError("", Name, Description, Tag, ErrorImage);
        }

        public void AddError(string Name, string Description, object Tag, REXErrorLevel Level)
        {
            AddError("", Name, Description, Tag, Level);
        }

        public object GetTag(string Name)
        {
            return Dialog.GetTag(Name);
        }

        public string GetDescription(string Name)
        {
            return Dialog.GetDescription(Name);
        }

        public void Clear()
        {
            Dialog.Clear();
        }

        public int Count
        {
            get { return Dialog.Count(); }
        }

        public bool Is
        {
            get { return Dialog.Count() > 0; }
        }

        /// <summary>
        /// The title of the errors window.
        /// </summary>
        public string Caption
        {
            get { return CaptionVal; }
            set { CaptionVal = value; }
        }

        /// <summary>
        /// Shows the errors window over the parent (a window or a window handle); a lone error is
        /// a message box when OneErrorAsMessageBox is set.
        /// </summary>
        public void Show(bool Modal, object Parent)
        {
            if (OneErrorAsMessageBox && Dialog.Count() == 1)
            {
                Factory.ShowMessageBox(Dialog.GetItemLevel(0), CaptionVal, Dialog.GetItemText(0), EMessageBoxButtons.OK, Parent);
                return;
            }
            Dialog.Text = CaptionVal;
            Dialog.Information = InformationVal;
            if (Dialog.GetVisible())
            {
                return;
            }
            if (Modal)
            {
                Dialog.ShowDialog(Parent);
            }
            else
            {
                Dialog.Show(Parent);
            }
        }

        /// <summary>
        /// Hides the window; its list stays.
        /// </summary>
        public void Close()
        {
            Dialog.Hide();
        }

        /// <summary>
        /// The step of the extension the errors are added in (create, setup, command).
        /// </summary>
        public REXErrorContext Context
        {
            get { return ContextVal; }
            set { ContextVal = value; }
        }

        #endregion
        #region IREXSystemErrors2, 3 Members

        /// <summary>
        /// A text shown above the list.
        /// </summary>
        public string Information
        {
            get { return InformationVal; }
            set { InformationVal = value ?? ""; }
        }

        public bool OneErrorAsMessageBox { get; set; }

        public IREXSystemErrors3 CreateNewInstance()
        {
            return new REXSystemErrors(Factory);
        }

        #endregion
        #region IREXSystemErrors4 Members

        public void AddError(string Source, string Name, string Description, object Tag)
        {
            AddError(Source, Name, Description, Tag, (object)null);
        }

        public void AddError(string Source, string Name, string Description, object Tag, object ErrorImage)
        {
            Dialog.AddError(Source, Name, Description, Tag, ErrorImage);
        }

        public void AddError(string Source, string Name, string Description, object Tag, REXErrorLevel Level)
        {
            Dialog.AddError(Source, Name, Description, Tag, Level);
        }

        public void RemoveError(string Name)
        {
            Dialog.RemoveError(Name);
        }

        public void Clear(string Source)
        {
            Dialog.Clear(Source);
        }

        public bool IsError(string Source)
        {
            return Dialog.IsError(Source);
        }

        #endregion
    }
}
