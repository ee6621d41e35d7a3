/*
 * Adapts a WinForms Label and a ToolStripLabel to IREXProgressLabel, forwarding Text and
 * Invalidate and refreshing whatever contains the label. A null label is tolerated: Text then
 * reads as an empty string, and the other members do nothing.
 */
using System.Windows.Forms;

namespace REX.UI.Forms
{
    class REXProgressLabelForm : IREXProgressLabel
    {
        #region Fields

        private Label _label;

        #endregion

        #region Constructors

        public REXProgressLabelForm(Label label)
        {
            _label = label;
        }

        #endregion

        #region IREXProgressLabel Members

        public void Invalidate()
        {
            if (_label != null)
                _label.Invalidate();
        }

        /// <summary>
        /// Refreshes the label's parent control rather than the label alone. Only the label is
        /// null-checked, so it needs to have a parent.
        /// </summary>
        public void RefreshParent()
        {
            if (_label != null)
                _label.Parent.Refresh();
        }

        public string Text
        {
            get
            {
                if (_label != null)
                    return _label.Text;
                return "";
            }
            set
            {
                if (_label != null)
                    _label.Text = value;
            }
        }

        #endregion
    }

    class REXProgressToolStipLabelForm : IREXProgressLabel
    {
        #region Fields

        private ToolStripLabel _label;

        #endregion

        #region Constructors

        public REXProgressToolStipLabelForm(ToolStripLabel label)
        {
            _label = label;
        }

        #endregion

        #region IREXProgressLabel Members

        public void Invalidate()
        {
            if (_label != null)
                _label.Invalidate();
        }

        /// <summary>
        /// GetCurrentParent returns the ToolStrip the item is currently shown on, and that whole
        /// strip is repainted, so the label needs to be on one.
        /// </summary>
        public void RefreshParent()
        {
            if (_label != null)
                _label.GetCurrentParent().Refresh();
        }

        public string Text
        {
            get
            {
                if (_label != null)
                    return _label.Text;
                return "";
            }
            set
            {
                if (_label != null)
                    _label.Text = value;
            }
        }

        #endregion
    }
}
