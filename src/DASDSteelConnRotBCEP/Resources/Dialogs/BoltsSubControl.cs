/*
 * A WinForms sub-control that hosts one RbcsBoltsCtr and connects it to the surrounding extension.
 * The constructor builds the inner control, so SetControls works only after construction; it
 * registers each of the eleven inputs with an RbcsAccessor under an id from the private enum. A
 * button click inside the inner control keeps the host form open and asks the extension for a
 * DialogPopUp command named BoltDialog.
 */
using System;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using REX.Common;



namespace REX.DASDSteelConnRotBCEP.Resources.Dialogs
{
    /// <summary>
    /// Summary description for BoltsSubControl.
    /// </summary>
    public class BoltsSubControl : REXExtensionControl
    {
        /// <summary>
        /// The explicit values are the fixed ids passed to SetControl, so changing one changes the
        /// id under which that input is registered.
        /// </summary>
        private enum ctrBoltsSubControl
        {
            Columns = 29,
            Rows = 30,
            HoleDiameter = 31,
            Left = 32,
            HorizontalCenter = 33,
            Right = 34,
            Up = 35,
            VerticalCenter = 36,
            Bottom = 37,
            BoltDiameter = 38,
            Grade = 39,
        }

        private System.ComponentModel.IContainer components = null;
        private ASD.RbcsCommon.Resources.Dialogs.RbcsBoltsCtr rbcsBoltsCtr1;

        public BoltsSubControl(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        #region Interface methods

        public void SetDialog()
        {

        }

        public void SetData()
        {

        }

        /// <summary>
        /// Accessor must not be null. Each call pairs one input of rbcsBoltsCtr1 with its enum id,
        /// whether it is a numeric box, a text box or a combo box.
        /// </summary>
        public void SetControls(ASD.RbcsCommon.RbcsAccessor Accessor)
        {
            Accessor.SetControl(rbcsBoltsCtr1.nmColumn, (int)ctrBoltsSubControl.Columns);
            Accessor.SetControl(rbcsBoltsCtr1.nmRow, (int)ctrBoltsSubControl.Rows);
            Accessor.SetControl(rbcsBoltsCtr1.nmHoleDiam, (int)ctrBoltsSubControl.HoleDiameter);
            Accessor.SetControl(rbcsBoltsCtr1.txtLeft, (int)ctrBoltsSubControl.Left);
            Accessor.SetControl(rbcsBoltsCtr1.txtHCenter, (int)ctrBoltsSubControl.HorizontalCenter);
            Accessor.SetControl(rbcsBoltsCtr1.txtRight, (int)ctrBoltsSubControl.Right);
            Accessor.SetControl(rbcsBoltsCtr1.txtUp, (int)ctrBoltsSubControl.Up);
            Accessor.SetControl(rbcsBoltsCtr1.txtVCenter, (int)ctrBoltsSubControl.VerticalCenter);
            Accessor.SetControl(rbcsBoltsCtr1.txtBot, (int)ctrBoltsSubControl.Bottom);
            Accessor.SetControl(rbcsBoltsCtr1.cboBoltDiam, (int)ctrBoltsSubControl.BoltDiameter);
            Accessor.SetControl(rbcsBoltsCtr1.cboGrade, (int)ctrBoltsSubControl.Grade);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region private void InitializeComponent()
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoltsSubControl));
            this.rbcsBoltsCtr1 = new ASD.RbcsCommon.Resources.Dialogs.RbcsBoltsCtr();
            this.SuspendLayout();
            // 
            // rbcsBoltsCtr1
            // 
            resources.ApplyResources(this.rbcsBoltsCtr1, "rbcsBoltsCtr1");
            this.rbcsBoltsCtr1.Name = "rbcsBoltsCtr1";
            this.rbcsBoltsCtr1.ButtonClick += new System.EventHandler(this.rbcsBoltsCtr1_ButtonClick);
            // 
            // BoltsSubControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbcsBoltsCtr1);
            this.Name = "BoltsSubControl";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        private void rbcsBoltsCtr1_ButtonClick(object sender, EventArgs e)
        {
            // Resetting the host form's DialogResult to None keeps a modally shown form open in
            // case the click had set a result.
            this.ThisExtension.GetForm().DialogResult = DialogResult.None;

            // The command is passed by ref, so the extension may change it during the call.
            REXCommand Command = new REXCommand(REXCommandType.DialogPopUp, "BoltDialog");
            this.ThisExtension.Command(ref Command);
        }
    }
}
