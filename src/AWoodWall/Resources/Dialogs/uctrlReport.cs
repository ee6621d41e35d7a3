/*
 * A WinForms control that shows the calculation report in an embedded WebBrowser. SetHtml loads a
 * report from a path or URI, and Clear empties the view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Common;

namespace REX.AWoodWall.Resources.Dialogs
{
    /// <summary>
    /// Shows the calculation report.
    /// </summary>
    internal class uctrlReport : REXExtensionControl
    {
        private REX.AWoodWall.Extension _Extension;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser webBrowser;

        public uctrlReport(REXExtension Ext)
            : base(Ext)
        {
            // Throws InvalidCastException if Ext is not an AWoodWall Extension.
            _Extension = (REX.AWoodWall.Extension)Ext;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public void SetText(string str)
        {
        }

        /// <summary>
        /// Loads about:blank first, then the target, each with a full refresh, so a report at the
        /// same path is loaded again.
        /// </summary>
        public void SetHtml(string _FileName)
        {
            this.webBrowser.Url = new System.Uri("about:blank");
            this.webBrowser.Refresh(WebBrowserRefreshOption.Completely);

            // System.Uri accepts absolute file paths and URIs; a relative path throws
            // UriFormatException.
            this.webBrowser.Url = new System.Uri(_FileName);
            this.webBrowser.Refresh(WebBrowserRefreshOption.Completely);
        }

        public void Clear()
        {
            // A null Url sends the browser to about:blank, which removes the shown report.
            this.webBrowser.Url = null;
            this.webBrowser.Refresh();
        }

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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlReport));
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            // 
            // uctrlReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser);
            this.Name = "uctrlReport";
            this.ResumeLayout(false);
        }
        #endregion
    }

}
