using System;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Forms;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    internal class UserControlLowerFlangePlates : UserControlBaseClass
    {
        private ImageDrawing connImage;

        private System.ComponentModel.IContainer components = null;

        private REXPictureBox pictureBox;

        private UserControlFlangePlates internalPlateParametersControl;
        private UserControlFlangePlates externalPlateParametersControl;

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Konstruktor formularza.
        /// </summary>
        /// <param name="Ext">
        /// Struktura zawierająca odwołania do funkcjonalności
        /// w środowisku platformy REX.
        /// </param>
		public UserControlLowerFlangePlates(REXExtension Ext) : base(Ext)
		{
			// To jest wymagane dla obsługi Windows Forms Designeru
            InitializeComponent();

            // Takie informacje jak wszelkiego rodzaju etykiety i opcje, muszą być ustawione
            // przed wywołaniem metody InitializeControls(). Dzięki takiej kolejności
            // można tworzyc własne, pochodne kontrolki, w których to wszystko będzie
            // domyślnie zainicjowane i gotowe do pracy.
			InitializeControl();
        }

        public void Center()
        {
            internalPlateParametersControl.Center();
            externalPlateParametersControl.Center();
        }

        public void SetTheSameMaterialForAllComponents(string materialName)
        {
            internalPlateParametersControl.SetTheSameMaterialForAllComponents(materialName);
            externalPlateParametersControl.SetTheSameMaterialForAllComponents(materialName);
        }
        
        public void SetDialog_Common(Data.PlateParams.PlateType plateType)
        {
            switch (plateType)
            {
                case Data.PlateParams.PlateType.UpperFlangeExternal:
                    externalPlateParametersControl.SetDialog_Common(plateType);
                    break;
                case Data.PlateParams.PlateType.UpperFlangeInternal:
                    internalPlateParametersControl.SetDialog_Common(plateType);
                    break;
                default:
                    break;
            }
        }        
        
        public void SetLengthPlates()
        {
            internalPlateParametersControl.SetLengthPlate();
            externalPlateParametersControl.SetLengthPlate();
        }        
        
        private void UserControlLowerFlangePlates_VisibleChanged(object sender, EventArgs e)
        {
            bool bowExternalPlateDown = false;
            if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0)
            {
                bowExternalPlateDown = true;
            }

            bool bowInternalPlateDown = false;
            if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0)
            {
                bowInternalPlateDown = true;
            }

            internalPlateParametersControl.EnableControls(bowInternalPlateDown, connImage.Params.SameMaterials);
            externalPlateParametersControl.EnableControls(bowExternalPlateDown, connImage.Params.SameMaterials);

            connImage.ReDraw();
        }
        
        protected override void InitializeControl_Common()
        {
            internalPlateParametersControl.ThisExtension = this.ThisExtension;
            externalPlateParametersControl.ThisExtension = this.ThisExtension;

            internalPlateParametersControl.InitializeControl_Common(Data.PlateParams.PlateType.LowerFlangeInternal);
            externalPlateParametersControl.InitializeControl_Common(Data.PlateParams.PlateType.LowerFlangeExternal);

            // Inicjalizacja kontrolki z obrazkiem (przewidzianej dla tego formularza).
            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.LowerFlangePlates);
        }

        protected override void SetData_Common()
        {
            internalPlateParametersControl.SetData_Common();
            externalPlateParametersControl.SetData_Common();
        }

        protected override void SetDialog_Common()
        {
            internalPlateParametersControl.SetDialog_Common();
            externalPlateParametersControl.SetDialog_Common();

            bool bowExternalPlateDown = false;
            if (ThisData.Plates[3].exist)
            {
                bowExternalPlateDown = true;
            }
            bool bowInternalPlateDown = false;
            if (ThisData.Plates[4].exist)
            {
                bowInternalPlateDown = true;
            }

            internalPlateParametersControl.EnableControls(bowInternalPlateDown, connImage.Params.SameMaterials);
            externalPlateParametersControl.EnableControls(bowExternalPlateDown, connImage.Params.SameMaterials);

            // Przygotowanie rysunku podglądowego - odpowiednie zapalenie flag.
            connImage.Draw(ThisData.General.subType);
        }

        // Ustawienie wszystkicj okienek etykiet w formie stylów (łącznie z naprawą czcionek).
        protected override void SetLayout_Common()
        {
            internalPlateParametersControl.SetLayout_Common();
            externalPlateParametersControl.SetLayout_Common();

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlLowerFlangePlates));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.internalPlateParametersControl = new REX.DSteelConnSplice.Resources.Dialogs.UserControlFlangePlates();
            this.externalPlateParametersControl = new REX.DSteelConnSplice.Resources.Dialogs.UserControlFlangePlates();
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
            // internalPlateParametersControl
            // 
            resources.ApplyResources(this.internalPlateParametersControl, "internalPlateParametersControl");
            this.internalPlateParametersControl.Name = "internalPlateParametersControl";
            this.internalPlateParametersControl.ThisExtension = null;
            // 
            // externalPlateParametersControl
            // 
            resources.ApplyResources(this.externalPlateParametersControl, "externalPlateParametersControl");
            this.externalPlateParametersControl.Name = "externalPlateParametersControl";
            this.externalPlateParametersControl.ThisExtension = null;
            // 
            // UserControlLowerFlangePlates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.externalPlateParametersControl);
            this.Controls.Add(this.internalPlateParametersControl);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserControlLowerFlangePlates";
            this.VisibleChanged += new System.EventHandler(this.UserControlLowerFlangePlates_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
