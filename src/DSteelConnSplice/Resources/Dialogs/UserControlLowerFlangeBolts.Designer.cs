using System;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.Controls.Forms;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    internal class UserControlLowerFlangeBolts : UserControlBaseClass
    {
        private ImageDrawing connImage;

        private System.ComponentModel.IContainer components = null;

        private REXPictureBox pictureBox;

        private System.Windows.Forms.Label p2Label;
        private System.Windows.Forms.Label e2Label;
        private System.Windows.Forms.Label p1Label;
        private System.Windows.Forms.Label e1Label;
        private System.Windows.Forms.Label colsLabel;
        private System.Windows.Forms.Label rowsLabel;
        private System.Windows.Forms.Label ksFactorLabel;
        private System.Windows.Forms.Label miLabel;
        private System.Windows.Forms.Label connectionCategoryLabel;
        private System.Windows.Forms.Label shearPortionLabel;
        private System.Windows.Forms.Label classLabel;
        private System.Windows.Forms.Label diameterLabel;

        private UserControlBolts rightBoltsParametersControl;
        private UserControlBolts leftBoltsParametersControl;

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Konstruktor formularza.
        /// </summary>
        /// <param name="Ext">
        /// Struktura zawierająca odwołania do funkcjonalności
        /// w środowisku platformy REX.
        /// </param>
		public UserControlLowerFlangeBolts(REXExtension Ext) : base(Ext)
		{
			// To jest wymagane dla obsługi Windows Forms Designeru.
			InitializeComponent();

            // Takie informacje jak wszelkiego rodzaju etykiety i opcje, muszą być ustawione
            // przed wywołaniem metody InitializeControls(). Dzięki takiej kolejności
            // można tworzyc własne, pochodne kontrolki, w których to wszystko będzie
            // domyślnie zainicjowane i gotowe do pracy.
			InitializeControl();
        }

        private void UserControlWebPlates_VisibleChanged(object sender, EventArgs e)
        {
            rightBoltsParametersControl.EnableControls(connImage.Params.FlangeDownJoint[0] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
            leftBoltsParametersControl.EnableControls(connImage.Params.FlangeDownJoint[1] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);

            connImage.ReDraw();
        }

        protected override void InitializeControl_Common()
        {
            // Inicjalizacja kontrolek do parametrów śrub.
            leftBoltsParametersControl.ThisExtension = this.ThisExtension;
            rightBoltsParametersControl.ThisExtension = this.ThisExtension;
            leftBoltsParametersControl.InitializeControl_Common(Data.BoltsParams.BoltsSetType.BoltsLowerFlangeLeft);
            rightBoltsParametersControl.InitializeControl_Common(Data.BoltsParams.BoltsSetType.BoltsLowerFlangeRight);

            // Inicjalizacja kontrolki z obrazkiem (przewidzianej w tym formularzu).
            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.LowerPlateBolts);
        }

        protected override void SetData_Common()
        {
            // Przypisanie danych ze studni kontrolkom do edycja parametrów.
            if (((Extension)ThisExtension).ControlGeom.Symmetrical())
            {
                rightBoltsParametersControl.SetDialog_Common(Data.BoltsParams.BoltsSetType.BoltsUpperFlangeRight);
                leftBoltsParametersControl.SetDialog_Common(Data.BoltsParams.BoltsSetType.BoltsUpperFlangeLeft);
            }
            rightBoltsParametersControl.SetData_Common();
            leftBoltsParametersControl.SetData_Common();
        }

        protected override void SetDialog_Common()
        {
            rightBoltsParametersControl.SetDialog_Common();
            leftBoltsParametersControl.SetDialog_Common();

            rightBoltsParametersControl.EnableControls(ThisData.General.primaryLowerFlangeJointType == Data.GeneralParams.JointType.Bolted, connImage.Params.SameBolts);
            leftBoltsParametersControl.EnableControls(ThisData.General.secondaryLowerFlangeJointType == Data.GeneralParams.JointType.Bolted, connImage.Params.SameBolts);

            // Przygotowanie rysunku podglądowego - odpowiednie zapalenie flag.
            connImage.Draw(ThisData.General.subType);
        }

        // Ustawienie wszystkicj okienek etykiet w formie stylów (łącznie z naprawą czcionek).
        protected override void SetLayout_Common()
        {
            rightBoltsParametersControl.SetLayout_Common();
            leftBoltsParametersControl.SetLayout_Common();
        }
        
        public void SetTheSameBoltsDiameter(string boltsDiameter)
        {
            rightBoltsParametersControl.SetTheSameBoltsDiameter(boltsDiameter);
            leftBoltsParametersControl.SetTheSameBoltsDiameter(boltsDiameter);
        }

        public void SetTheSameBoltsClass(string boltsClass)
        {
            rightBoltsParametersControl.SetTheSameBoltsClass(boltsClass);
            leftBoltsParametersControl.SetTheSameBoltsClass(boltsClass);
        }

        public void SetTheSameBoltsShearPlane(Data.BoltsParams.ShearPortionType boltsShearPlane)
        {
            rightBoltsParametersControl.SetTheSameBoltsShearPlane(boltsShearPlane);
            leftBoltsParametersControl.SetTheSameBoltsShearPlane(boltsShearPlane);
        }

        public void SetTheSameBoltsConnectionCategory(char boltsConnectionCategory)
        {
            rightBoltsParametersControl.SetTheSameBoltsConnectionCategory(boltsConnectionCategory);
            leftBoltsParametersControl.SetTheSameBoltsConnectionCategory(boltsConnectionCategory);
        }

        public void SetTheSameBoltsMiFactor(double boltsMi)
        {
            rightBoltsParametersControl.SetTheSameBoltsMiFactor(boltsMi);
            leftBoltsParametersControl.SetTheSameBoltsMiFactor(boltsMi);
        }

        public void SetTheSameBoltsKsFactor(double boltsKs)
        {
            rightBoltsParametersControl.SetTheSameBoltsKsFactor(boltsKs);
            leftBoltsParametersControl.SetTheSameBoltsKsFactor(boltsKs);
        }

        public void SetCodeNumber(JointCodeNumber codeNumber)
        {
            rightBoltsParametersControl.SetCodeNumber(codeNumber);
            leftBoltsParametersControl.SetCodeNumber(codeNumber);
            connImage.ReDraw();
        }

        /// Clean up any resources being used.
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

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.
		// Do not modify it using the code editor.
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlLowerFlangeBolts));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.p2Label = new System.Windows.Forms.Label();
            this.e2Label = new System.Windows.Forms.Label();
            this.p1Label = new System.Windows.Forms.Label();
            this.e1Label = new System.Windows.Forms.Label();
            this.colsLabel = new System.Windows.Forms.Label();
            this.rowsLabel = new System.Windows.Forms.Label();
            this.ksFactorLabel = new System.Windows.Forms.Label();
            this.miLabel = new System.Windows.Forms.Label();
            this.connectionCategoryLabel = new System.Windows.Forms.Label();
            this.shearPortionLabel = new System.Windows.Forms.Label();
            this.classLabel = new System.Windows.Forms.Label();
            this.diameterLabel = new System.Windows.Forms.Label();
            this.rightBoltsParametersControl = new REX.DSteelConnSplice.Resources.Dialogs.UserControlBolts();
            this.leftBoltsParametersControl = new REX.DSteelConnSplice.Resources.Dialogs.UserControlBolts();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // p2Label
            // 
            resources.ApplyResources(this.p2Label, "p2Label");
            this.p2Label.Name = "p2Label";
            // 
            // e2Label
            // 
            resources.ApplyResources(this.e2Label, "e2Label");
            this.e2Label.Name = "e2Label";
            // 
            // p1Label
            // 
            resources.ApplyResources(this.p1Label, "p1Label");
            this.p1Label.Name = "p1Label";
            // 
            // e1Label
            // 
            resources.ApplyResources(this.e1Label, "e1Label");
            this.e1Label.Name = "e1Label";
            // 
            // colsLabel
            // 
            resources.ApplyResources(this.colsLabel, "colsLabel");
            this.colsLabel.Name = "colsLabel";
            // 
            // rowsLabel
            // 
            resources.ApplyResources(this.rowsLabel, "rowsLabel");
            this.rowsLabel.Name = "rowsLabel";
            // 
            // ksFactorLabel
            // 
            resources.ApplyResources(this.ksFactorLabel, "ksFactorLabel");
            this.ksFactorLabel.Name = "ksFactorLabel";
            // 
            // miLabel
            // 
            resources.ApplyResources(this.miLabel, "miLabel");
            this.miLabel.Name = "miLabel";
            // 
            // connectionCategoryLabel
            // 
            resources.ApplyResources(this.connectionCategoryLabel, "connectionCategoryLabel");
            this.connectionCategoryLabel.Name = "connectionCategoryLabel";
            // 
            // shearPortionLabel
            // 
            resources.ApplyResources(this.shearPortionLabel, "shearPortionLabel");
            this.shearPortionLabel.Name = "shearPortionLabel";
            // 
            // classLabel
            // 
            resources.ApplyResources(this.classLabel, "classLabel");
            this.classLabel.Name = "classLabel";
            // 
            // diameterLabel
            // 
            resources.ApplyResources(this.diameterLabel, "diameterLabel");
            this.diameterLabel.Name = "diameterLabel";
            // 
            // rightBoltsParametersControl
            // 
            resources.ApplyResources(this.rightBoltsParametersControl, "rightBoltsParametersControl");
            this.rightBoltsParametersControl.Name = "rightBoltsParametersControl";
            this.rightBoltsParametersControl.ThisExtension = null;
            // 
            // leftBoltsParametersControl
            // 
            resources.ApplyResources(this.leftBoltsParametersControl, "leftBoltsParametersControl");
            this.leftBoltsParametersControl.Name = "leftBoltsParametersControl";
            this.leftBoltsParametersControl.ThisExtension = null;
            // 
            // UserControlLowerFlangeBolts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.leftBoltsParametersControl);
            this.Controls.Add(this.rightBoltsParametersControl);
            this.Controls.Add(this.p2Label);
            this.Controls.Add(this.e2Label);
            this.Controls.Add(this.p1Label);
            this.Controls.Add(this.e1Label);
            this.Controls.Add(this.colsLabel);
            this.Controls.Add(this.rowsLabel);
            this.Controls.Add(this.ksFactorLabel);
            this.Controls.Add(this.miLabel);
            this.Controls.Add(this.connectionCategoryLabel);
            this.Controls.Add(this.shearPortionLabel);
            this.Controls.Add(this.classLabel);
            this.Controls.Add(this.diameterLabel);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserControlLowerFlangeBolts";
            this.VisibleChanged += new System.EventHandler(this.UserControlWebPlates_VisibleChanged);
            this.Enter += new System.EventHandler(this.UserControlWebPlates_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
