/*
 * A borderless form that temporarily hosts a control taken from another container. When the form
 * closes, it moves its first child control back into ParentObject.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace REX.AWoodWall
{
    /// <summary>
    /// Summary description for FullScreenForm.
    /// </summary>
    public class FullScreenForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This must be set before the form closes, because the closing handler adds this form's
        /// first control to it.
        /// </summary>
        public System.Windows.Forms.Control ParentObject;

        public FullScreenForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullScreenForm));
            // 
            // FullScreenForm
            // 
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FullScreenForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FullScreenForm_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

        #region Eventi

        private void FullScreenForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Adding the control to ParentObject's collection takes it out of this form's
            // Controls, so it is not disposed with the form. The form needs at least one child
            // when it closes.
            ParentObject.Controls.Add(this.Controls[0]);
        }
        #endregion
    }
}
