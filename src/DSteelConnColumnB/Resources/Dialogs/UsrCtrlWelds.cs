using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Forms;
using REX.DSteelConnColumnB.Data;
using REX.DSteelConnColumnB.Resources.Strings;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>
    /// The welds page: the thickness of the column's weld to the plate, of the stiffeners' welds (only when the base
    /// has stiffeners), of the base plate's weld (only when there is a base plate) and of the shear key's weld (only
    /// when there is a shear key). Each thickness must be positive.
    /// </summary>
    internal class UsrCtrlWelds : UserControlBaseClass
    {
        private GroupBox WeldsGroupBox;
        private Label acLabel;
        private Label asLabel;
        private Label apLabel;
        private Label awLabel;
        private REXEditBox acEditBox;
        private REXEditBox asEditBox;
        private REXEditBox apEditBox;
        private REXEditBox awEditBox;

        public UsrCtrlWelds(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            foreach (REXEditBox box in new[] { acEditBox, asEditBox, apEditBox, awEditBox })
            {
                DFM.AddUnitObject(box, EUnitType.Dimensions_Length);
                DFM.SetBaseMinValue(box, true, EPS);
            }
        }

        /// <summary>The stiffeners' weld is there only when the base has stiffeners.</summary>
        public void OnStiffTypeChanged()
        {
            bool stiffeners = ThisData.BaseStiffTypes.stiffType != BaseStiffTypesParams.StiffTypes.none;
            asLabel.Enabled = stiffeners;
            asEditBox.Enabled = stiffeners;
        }

        /// <summary>The base plate's weld is there only when there is a base plate.</summary>
        public void SetEnabledWeldsCtrls()
        {
            apLabel.Enabled = ThisData.Plates.isBasePlate;
            apEditBox.Enabled = ThisData.Plates.isBasePlate;
        }

        /// <summary>The shear key's weld is there only when there is a shear key.</summary>
        public void OnWedgeTypeChanged()
        {
            bool wedge = ThisData.Wedge.type != WedgeParams.Types.no;
            awLabel.Enabled = wedge;
            awEditBox.Enabled = wedge;
        }

        protected override void SetDialog_Common()
        {
            DFM.SetDataBase(acEditBox, ThisData.Welds.column);
            DFM.SetDataBase(asEditBox, ThisData.Welds.stiffeners);
            DFM.SetDataBase(apEditBox, ThisData.Welds.basePlate);
            DFM.SetDataBase(awEditBox, ThisData.Welds.wedge);
            OnStiffTypeChanged();
            SetEnabledWeldsCtrls();
            OnWedgeTypeChanged();
        }

        protected override void SetData_Common()
        {
            ThisData.Welds.column = DFM.GetDataBase(acEditBox);
            ThisData.Welds.stiffeners = DFM.GetDataBase(asEditBox);
            ThisData.Welds.basePlate = DFM.GetDataBase(apEditBox);
            ThisData.Welds.wedge = DFM.GetDataBase(awEditBox);
        }

        private void InitializeComponent()
        {
            WeldsGroupBox = new GroupBox { Name = "WeldsGroupBox", Text = Texts.WELDS_Thickness, Location = new Point(8, 8), Size = new Size(300, 138) };
            acLabel = new Label { Name = "acLabel", Text = Texts.WELDS_Column, Location = new Point(10, 22), Size = new Size(180, 20) };
            asLabel = new Label { Name = "asLabel", Text = Texts.WELDS_Stiffeners, Location = new Point(10, 50), Size = new Size(180, 20) };
            apLabel = new Label { Name = "apLabel", Text = Texts.WELDS_BasePlate, Location = new Point(10, 78), Size = new Size(180, 20) };
            awLabel = new Label { Name = "awLabel", Text = Texts.WELDS_Wedge, Location = new Point(10, 106), Size = new Size(180, 20) };
            acEditBox = new REXEditBox { Name = "acEditBox", Location = new Point(200, 20), Size = new Size(90, 20) };
            asEditBox = new REXEditBox { Name = "asEditBox", Location = new Point(200, 48), Size = new Size(90, 20) };
            apEditBox = new REXEditBox { Name = "apEditBox", Location = new Point(200, 76), Size = new Size(90, 20) };
            awEditBox = new REXEditBox { Name = "awEditBox", Location = new Point(200, 104), Size = new Size(90, 20) };
            WeldsGroupBox.Controls.AddRange(new Control[] { acLabel, acEditBox, asLabel, asEditBox, apLabel, apEditBox, awLabel, awEditBox });
            SuspendLayout();
            Controls.Add(WeldsGroupBox);
            Name = "UsrCtrlWelds";
            Size = new Size(320, 158);
            ResumeLayout(false);
        }
    }
}
