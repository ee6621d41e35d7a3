/*
 * Control for editing a plate's length, width, thickness and material, plus the elastic or plastic
 * calculation model. The constructor registers the three edit boxes with the extension's DFM.
 * SetDialog loads the shared Data into the controls, and SetData copies them back. SetDialog must
 * run first, because SetData, both click handlers and SetProperPicture all use the m_Data it
 * assigns. SetProperPicture chooses the drawing from the footing type.
 */
using System;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnColumnC.Resources.Dialogs
{
    public partial class UsrCtrlPlate : REXExtensionControl
    {
        private Data m_Data;
        private REXDFM dfm;

        public UsrCtrlPlate(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            EUnitType unitType = EUnitType.Dimensions_SectionDim;
            dfm = ((Extension)ThisExtension).DFM;

            dfm.AddUnitObject(lpEditBox, unitType, 1);
            dfm.AddUnitObject(bpEditBox, unitType, 1);
            dfm.AddUnitObject(tpEditBox, unitType, 1);

            // Each box gets a base minimum of 1e-12 instead of zero, keeping plate dimensions
            // strictly positive.
            dfm.SetBaseMinValue(lpEditBox, true, 1e-12);
            dfm.SetBaseMinValue(bpEditBox, true, 1e-12);
            dfm.SetBaseMinValue(tpEditBox, true, 1e-12);
        }

        public void SetLayout()
        {
            REXTools.UpdateUnitName((Extension)ThisExtension, this);
        }

        public void SetDialog()
        {
            m_Data = ((Extension)ThisExtension).Data;

            // Values go in through SetDataBase, in base units, so the DFM handles conversion to
            // display units.
            dfm.SetDataBase(lpEditBox, m_Data.PlateParams.length);
            dfm.SetDataBase(bpEditBox, m_Data.PlateParams.width);
            dfm.SetDataBase(tpEditBox, m_Data.PlateParams.thick);

            // Clearing first keeps repeated SetDialog calls from adding the material list twice.
            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange(m_Data.Global.availableMaterials);
            MaterialComboBox.SelectedItem = m_Data.PlateParams.materialName;

            // If calcModel matches neither value, neither button is checked. SetData would then
            // store elastic.
            if (m_Data.PlateAnalysisCalcModel.calcModel == Data.PlateAnalCalcModelParams.CalculationsModel.plastic)
                PlasticRadioButton.Checked = true;
            if (m_Data.PlateAnalysisCalcModel.calcModel == Data.PlateAnalCalcModelParams.CalculationsModel.elastic)
                ElasticRadioButton.Checked = true;

            SetProperPicture();
        }

        public void SetData()
        {
            REXDFM extDfm = ((Extension)ThisExtension).DFM;

            m_Data.PlateParams.length = extDfm.GetDataBase(lpEditBox);
            m_Data.PlateParams.width = extDfm.GetDataBase(bpEditBox);
            m_Data.PlateParams.thick = extDfm.GetDataBase(tpEditBox);

            // When no item is selected, for example because the stored name is not in the list,
            // the stored material name is left unchanged.
            if (MaterialComboBox.SelectedIndex > -1)
                m_Data.PlateParams.materialName = MaterialComboBox.Text;

            // Plastic is stored only when its button is checked; every other state falls through
            // to elastic.
            if (PlasticRadioButton.Checked)
            {
                m_Data.PlateAnalysisCalcModel.calcModel = Data.PlateAnalCalcModelParams.CalculationsModel.plastic;
                return;
            }
            m_Data.PlateAnalysisCalcModel.calcModel = Data.PlateAnalCalcModelParams.CalculationsModel.elastic;
        }

        /// <summary>
        /// Click handlers write to Data at once, so the model changes before SetData runs.
        /// </summary>
        private void PlasticRadioButton_Click(object sender, EventArgs e)
        {
            m_Data.PlateAnalysisCalcModel.calcModel = Data.PlateAnalCalcModelParams.CalculationsModel.plastic;
        }

        private void ElasticRadioButton_Click(object sender, EventArgs e)
        {
            m_Data.PlateAnalysisCalcModel.calcModel = Data.PlateAnalCalcModelParams.CalculationsModel.elastic;
        }

        public void SetProperPicture()
        {
            // Spread types other than these three leave the current image in place, which starts
            // as the rectangular drawing set by the designer.
            switch (m_Data.fType.spreadType)
            {
                case Data.FootingTypeParams.SpreadFootingType.rect_cross_sect:
                    pictureBox.Image = global::REX.DSteelConnColumnC.Properties.Resources.BMP_Plate_foot_rect;
                    break;
                case Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height:
                    pictureBox.Image = global::REX.DSteelConnColumnC.Properties.Resources.BMP_Plate_foot_stepped;
                    break;
                case Data.FootingTypeParams.SpreadFootingType.tapered:
                    pictureBox.Image = global::REX.DSteelConnColumnC.Properties.Resources.BMP_Plate_foot_sloped;
                    break;
            }
        }
    }
}
