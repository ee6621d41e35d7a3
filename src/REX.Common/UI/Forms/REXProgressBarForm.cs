/*
 * Adapts a WinForms ProgressBar and a ToolStripProgressBar to IREXProgressBar, so callers can
 * drive either one through the same interface. Each adapter holds the control passed to its
 * constructor and forwards every member to it. A null control is tolerated: getters then return 0
 * for Minimum, Maximum and Value and false for Visible, while setters, Invalidate and Refresh do
 * nothing. ChangeVisibility is true in both adapters.
 */
using System.Windows.Forms;

namespace REX.UI.Forms
{
    class REXProgressBarForm : IREXProgressBar
    {
        #region Fields

        /// <summary>
        /// May be null, and every member checks it before use.
        /// </summary>
        private ProgressBar _progress;

        #endregion

        #region Constructors

        public REXProgressBarForm(ProgressBar progress)
        {
            _progress = progress;
        }

        #endregion

        #region IREXProgressBar Members

        /// <summary>
        /// Constant true, whether or not a control is wrapped.
        /// </summary>
        public bool ChangeVisibility
        {
            get
            {
                return true;
            }
        }

        public void Invalidate()
        {
            if (_progress != null)
                _progress.Invalidate();
        }

        public int Maximum
        {
            get
            {
                if (_progress != null)
                    return _progress.Maximum;
                return 0;
            }
            set
            {
                if (_progress != null)
                    _progress.Maximum = value;
            }
        }

        public int Minimum
        {
            get
            {
                if (_progress != null)
                    return _progress.Minimum;
                return 0;
            }
            set
            {
                if (_progress != null)
                    _progress.Minimum = value;
            }
        }

        /// <summary>
        /// Control.Refresh invalidates the bar and repaints it at once, rather than waiting for the
        /// message loop.
        /// </summary>
        public void Refresh()
        {
            if (_progress != null)
                _progress.Refresh();
        }

        /// <summary>
        /// The value is forwarded unchecked, so the control's own range rule applies. With Minimum
        /// 0 and Maximum 100, setting 150 makes ProgressBar throw ArgumentOutOfRangeException, so
        /// set Minimum and Maximum before Value.
        /// </summary>
        public int Value
        {
            get
            {
                if (_progress != null)
                    return _progress.Value;
                return 0;
            }
            set
            {
                if (_progress != null)
                    _progress.Value = value;
            }
        }

        public bool Visible
        {
            get
            {
                if (_progress != null)
                    return _progress.Visible;
                return false;
            }
            set
            {
                if (_progress != null)
                    _progress.Visible = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Works the same way as the adapter above, but over a ToolStripProgressBar hosted on a
    /// ToolStrip.
    /// </summary>
    class REXProgressBarToolStipForm : IREXProgressBar
    {
        #region Fields

        private ToolStripProgressBar _progress;

        #endregion

        #region Constructors

        public REXProgressBarToolStipForm(ToolStripProgressBar progress)
        {
            _progress = progress;
        }

        #endregion

        #region IREXProgressBar Members

        public bool ChangeVisibility
        {
            get
            {
                return true;
            }
        }

        public void Invalidate()
        {
            if (_progress != null)
                _progress.Invalidate();
        }

        public int Maximum
        {
            get
            {
                if (_progress != null)
                    return _progress.Maximum;
                return 0;
            }
            set
            {
                if (_progress != null)
                    _progress.Maximum = value;
            }
        }

        public int Minimum
        {
            get
            {
                if (_progress != null)
                    return _progress.Minimum;
                return 0;
            }
            set
            {
                if (_progress != null)
                    _progress.Minimum = value;
            }
        }

        /// <summary>
        /// Maps to Invalidate, which only queues a repaint of the item, unlike the ProgressBar
        /// adapter's Refresh, which repaints at once.
        /// </summary>
        public void Refresh()
        {
            if (_progress != null)
                _progress.Invalidate();
        }

        public int Value
        {
            get
            {
                if (_progress != null)
                    return _progress.Value;
                return 0;
            }
            // As in the ProgressBar adapter, a value outside Minimum..Maximum is passed through
            // unchecked, and the same range rule applies.
            set
            {
                if (_progress != null)
                    _progress.Value = value;
            }
        }

        public bool Visible
        {
            get
            {
                if (_progress != null)
                    return _progress.Visible;
                return false;
            }
            set
            {
                if (_progress != null)
                    _progress.Visible = value;
            }
        }

        #endregion
    }
}
