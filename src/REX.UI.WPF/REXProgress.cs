/*
 * Adapts a WPF ProgressBar and TextBlock to the IREXProgressBar and IREXProgressLabel interfaces
 * that REXProgressEngine drives. Every member checks for a null control: getters then return 0,
 * false or an empty string, and setters do nothing. Because of this, ConnectExternal can pass
 * controls whose casts failed without causing exceptions.
 */
using System.Windows.Controls;
using System.Windows;

namespace REX.UI.WPF
{
    internal class REXProgressBarWpf : IREXProgressBar
    {
        ProgressBar _progress;
        /// <summary>
        /// Stored only for the engine to read through ChangeVisibility; Progress passes true for
        /// its own bar and false for external ones.
        /// </summary>
        bool _changeVisibility;

        public REXProgressBarWpf(ProgressBar progress, bool changeVisibility)
        {
            _progress = progress;
            _changeVisibility = changeVisibility;
        }

        #region IREXProgressBar Members
        public bool ChangeVisibility
        {
            get { return _changeVisibility; }
        }

        public void Invalidate()
        {
            if (_progress != null)
                _progress.UpdateLayout();
        }

        /// <summary>
        /// The ProgressBar stores doubles, so reading casts to int and drops any fractional part,
        /// for example 7.9 reads as 7.
        /// </summary>
        public int Maximum
        {
            get
            {
                if (_progress != null)
                    return (int)_progress.Maximum;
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
                    return (int)_progress.Minimum;
                return 0;
            }
            set
            {
                if (_progress != null)
                    _progress.Minimum = value;
            }
        }

        public void Refresh()
        {
            if (_progress != null)
                _progress.UpdateLayout();
        }

        public int Value
        {
            get
            {
                if (_progress != null)
                    return (int)_progress.Value;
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
                    return _progress.IsVisible;
                return false;
            }
            // False sets Hidden rather than Collapsed, so the bar keeps its layout space.
            set
            {
                if (_progress != null)
                {
                    if (value)
                        _progress.Visibility = Visibility.Visible;
                    else
                        _progress.Visibility = Visibility.Hidden;
                }
            }
        }
        #endregion
    }

    internal class REXProgressLabelWpf : IREXProgressLabel
    {
        TextBlock _label;

        public REXProgressLabelWpf(TextBlock label)
        {
            _label = label;
        }

        #region IREXProgressLabel Members

        public void Invalidate()
        {
            if (_label != null)
                _label.UpdateLayout();
        }

        /// <summary>
        /// Does nothing, since WPF layout updates do not need a parent refresh here.
        /// </summary>
        public void RefreshParent()
        {
            return;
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
