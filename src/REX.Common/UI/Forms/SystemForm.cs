/*
 * Base form that implements IREXSystemControls, exposing icon, visibility, showing, closing and
 * start position through object and enum parameters, so callers need not use WinForms types.
 * Parents arrive as plain objects, and GetWin32 turns them into an owner window. An unrecognised
 * parent makes Show and ShowDialog open the form without an owner. UIResources is created after
 * the designer setup and is available to derived forms.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;

namespace REX.UI.Forms
{
    public class SystemForm : Form, IREXSystemControls
    {

        #region Fields

        private IContainer components;

        protected REXUIResources UIResources { get; set; }
        #endregion

        #region Constructors

        public SystemForm()
        {
            InitializeComponent();
            UIResources = new REXUIResources();
        }

        #endregion

        #region IREXSystemControls Members

        public object GetIcon()
        {
            return this.Icon;
        }

        public bool GetVisible()
        {
            return this.Visible;
        }

        public void SetVisible(bool visible)
        {
            this.Visible = visible;
        }

        public void SetIcon(object icon)
        {
            // Anything that is not an Icon, null included, is ignored and the current icon is
            // kept.
            if (icon as Icon != null)
            {
                this.Icon = (Icon)icon;
            }
        }

        public void Show(object parent)
        {
            IWin32Window parentWin32 = GetWin32(parent);
            if(parentWin32 != null)
                base.Show(parentWin32);
            else
                this.Show();
        }

        public void ShowDialog(object parent)
        {
            IWin32Window parentWin32 = GetWin32(parent);
            // The DialogResult from the modal call is not returned to the caller.
            if(parentWin32 != null)
                base.ShowDialog(parentWin32);
            else
                this.ShowDialog();
        }

        /// <summary>
        /// Explicit interface members cannot be called through this by name, so this.ShowDialog()
        /// here binds to Form.ShowDialog() and does not recurse. Hide, Show and Close below work
        /// the same way.
        /// </summary>
        void IREXSystemControls.ShowDialog()
        {
            this.ShowDialog();
        }

        /// <summary>
        /// An IWin32Window passes through unchanged, and a raw IntPtr handle is wrapped in HWnd.
        /// Any other value, null included, yields null.
        /// </summary>
        internal IWin32Window GetWin32(object parent)
        {
            if (parent is IWin32Window)
                return (IWin32Window)parent;
            else if (parent is IntPtr)
            {
                return new HWnd((IntPtr)parent);
            }
            return null;
        }

        void IREXSystemControls.Hide()
        {
           this.Hide();
        }

        void IREXSystemControls.Show()
        {
            this.Show();
        }

        void IREXSystemControls.Close()
        {
            this.Close();
        }

        public void SetStartPosition(EDialogStartPosition position)
        {
            switch (position)
            {
                // CenterOtherWindow maps to CenterParent, and values not listed leave
                // StartPosition unchanged.
                case EDialogStartPosition.CenterOtherWindow:
                    this.StartPosition = FormStartPosition.CenterParent;
                    break;
                case EDialogStartPosition.CenterScreen:
                    this.StartPosition = FormStartPosition.CenterScreen;
                    break;
                case EDialogStartPosition.Manual:
                    this.StartPosition = FormStartPosition.Manual;
                    break;
                case EDialogStartPosition.WindowsDefaultBounds: 
                    this.StartPosition = FormStartPosition.WindowsDefaultBounds;
                    break;
                case EDialogStartPosition.WindowsDefaultLocation: 
                    this.StartPosition = FormStartPosition.WindowsDefaultLocation;
                    break;
                default: break;
            }
        }
        #endregion

        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "SystemForm";
        }

        #endregion
    }
}
