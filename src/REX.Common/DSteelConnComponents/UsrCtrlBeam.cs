using REX.Common;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.Controls.Common;
using REX.DSteelConnBeamData;
using static REX.DSteelConnBeamData.Data;
using System;
using System.Windows.Forms;


namespace REX.DSteelConnComponents
{
    public partial class UsrCtrlBeam : REXExtensionControl, RassExtensionDialInterface
    {
  #region Properties

        /// <summary>
        /// Beam parameters this panel fills the boxes from (SetDialog) and writes back into
        /// (SetData and the cut Leave handlers).
        /// </summary>
        private BeamParams m_Beam;
        private Data m_Data;
        private bool m_IsRight;
        private SectionParams m_BeamSel;
        private RobotOM.RJointProfile m_BeamProfile;
        private RobotOM.RJointConnectionInfo m_JointInfo;
        /// <summary>
        /// Stays null when the product type is NONE, so every use below is guarded by the same
        /// product-type check.
        /// </summary>
        public UserControlRobotElemWithLabels m_ControlProfile;    //pouze profil
        private REXDFM dfm;
        /// <summary>
        /// Null until SetLayout(delegate) is first called; SetLayoutConditional prefers it once
        /// set.
        /// </summary>
        private SetDialogDelegate localDialogDelegate = null;

  #endregion Properties

  /// *************************************************************************************** <summary>
        /// Constructor
        /// </summary>
        public UsrCtrlBeam()
        {
            InitializeComponent();
        }

        /// *************************************************************************************** <summary>
        /// Set parameters
        /// </summary>
        /// <param name="Ext">Extension</param>
        /// <param name="beamSel">Actual Beam</param>
        internal void SetParameters( REXExtension Ext, BeamParams beamPar, SectionParams beamSel, Data data, bool isRight)
        {
            // ThisExtension must be assigned before dfm is read from it.
            ThisExtension = Ext;
            m_BeamSel = beamSel;
            m_Beam = beamPar;
            dfm = ThisExtension.DFM;
            m_Data = data;
            m_IsRight = isRight;

            //definice controlu pro الشكل průřezu stojiny nosníku
            if (ThisApplication.Context2.Product.Type != Autodesk.REX.Framework.REXInterfaceType.NONE)
            {
                // Created only when a product is present; it is hosted in panel, so EnableControls
                // also reaches it.
                m_ControlProfile = new UserControlRobotElemWithLabels(ThisExtension, RobotOM.IRJointComponentType.I_CT_BEAM);
                panel.Controls.Add(m_ControlProfile);
            }
        }

        /// *************************************************************************************** <summary>
        /// Set dialog layout with the stored delegate
        /// </summary>
        public void SetLayout()
        {
            SetLayout(localDialogDelegate);
        }

        /// *************************************************************************************** <summary>
        /// Set dialog layout
        /// </summary>
        /// <param name="setDialogDelegate">Delegate to be stored and used</param>
        public void SetLayout(SetDialogDelegate setDialogDelegate)
        {
            // Stored so that SetLayout() and SetLayoutConditional can reapply the same delegate
            // later.
            localDialogDelegate = setDialogDelegate;
            if (Autodesk.REX.Framework.REXInterfaceType.NONE != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                //nastavení parametrů pro الشكل průřezu stojiny nosníku
                m_ControlProfile.SetLayout(m_BeamSel, localDialogDelegate);
            }

            //entity boxu pro nastaveni zkraceni nosniku
            dfm.AddUnitObject(h2bEdittBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH, 1);   //pro změnu přiřadí dfm dané jednotky při přepnutí z/do SI
            dfm.AddUnitObject(h1bEdittBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH, 1);   //pro změnu přiřadí dfm dané jednotky při přepnutí z/do SI
            dfm.AddUnitObject(lbEdittBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH, 1);   //pro změnu přiřadí dfm dané jednotky při přepnutí z/do SI
            dfm.AddUnitObject(sbEdittBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH, 1);   //pro změnu přiřadí dfm dané jednotky při přepnutí z/do SI
            dfm.AddUnitObject(rbEdittBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH, 1);   //pro změnu přiřadí dfm dané jednotky při přepnutí z/do SI

            //nastavení min.mezí
            dfm.SetBaseMinValue(h2bEdittBox, true, 0);
            // Cuts, cut length and spacing cannot go below zero in base units; rbEdittBox is given
            // no minimum here.
            dfm.SetBaseMinValue(h1bEdittBox, true, 0);
            dfm.SetBaseMinValue(lbEdittBox, true, 0);
            dfm.SetBaseMinValue(sbEdittBox, true, 0);
        }

        /// *************************************************************************************** <summary>
        /// Set dialog layout and colors
        /// </summary>
        public void SetLayoutConditional(SetDialogDelegate setDialogDelegate)
        {
            // A delegate stored by an earlier SetLayout wins over the one passed in.
            SetLayout((localDialogDelegate != null) ? localDialogDelegate : setDialogDelegate);
        }
  #region SetDialog

        /// *************************************************************************************** <summary>
        /// Set values to Dialog
        /// </summary>
        internal void SetDialog( RobotOM.RJointProfile beam, RobotOM.RJointConnectionInfo JointInfo)
        {
            // Stored first because SetDialog() reads both fields.
            m_JointInfo = JointInfo;
            m_BeamProfile = beam;
            SetDialog();
        }

        /// *************************************************************************************** <summary>
        /// Set dialog from database
        /// </summary>
        public void SetDialog()
        {
            if (Autodesk.REX.Framework.REXInterfaceType.NONE != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                //nastavení parametrů pro الشكل průřezu stojiny nosníku
                m_ControlProfile.SetDialog(m_BeamProfile, m_JointInfo);

                //nastavit jinou část, jsou li I a H post zdroj profilu spoje
                if ((!m_Data.Selection.beamExistLeft) && (m_IsRight) && (m_Data.Global.isFromStructure))
                {
                    // Only for the right beam with no left beam and data taken from structure: j2d
                    // with flange type, or b2g with beam type, gets a second profile, and the
                    // profile control stays editable.
                    if (((m_Data.Global.connectionType == GlobalParams.ConnectionType.j2d) && (m_Data.Selection.beamType == SelectionParams.BeamType.flange)) || ((m_Data.Global.connectionType == GlobalParams.ConnectionType.b2g) && (m_Data.Selection.beamType == SelectionParams.BeamType.beam)))
                    {
                        RobotOM.RobotApplication mApp = ThisExtension.Robot.RobotApplication;
                        m_ControlProfile.SetSecondProfile(m_Data.Girder, ((RassExtensionInterface)ThisExtension).GetMainProfile(), mApp, ThisExtension.Units);
                        m_ControlProfile.Enabled = true;
                    }
                    else
                    {
                        // In every other case the profile is editable only when the data does not
                        // come from the structure.
                        m_ControlProfile.Enabled = !m_Data.Global.isFromStructure;
                    }
                }
                else
                {
                    m_ControlProfile.Enabled = !m_Data.Global.isFromStructure;
                }
            }

        //nastavení zkrácení nosníku
            dfm.SetDataBase(h2bEdittBox, m_Beam.cutDown);
            dfm.SetDataBase(h1bEdittBox, m_Beam.cutUp);
            dfm.SetDataBase(lbEdittBox, m_Beam.cutLength);
            dfm.SetDataBase(sbEdittBox, m_Beam.dist);
            dfm.SetDataBase(rbEdittBox, m_Beam.level);

            // The cut boxes are shown for the beam type, or for the CM66 and EURO codes whatever
            // the type.
            CutsBeamGroupBox.Visible = (m_Data.Selection.beamType == SelectionParams.BeamType.beam) || m_Data.Global.code == JointCodeNumber.CM66 || m_Data.Global.code == JointCodeNumber.EURO;

            //nastavim viditelnost komponent pro posun
            LevelLabel.Visible = (m_Data.Global.connectionType == GlobalParams.ConnectionType.b2g);
            // Level label, its index label and its box are shown only for b2g connections.
            rbIndexLabel.Visible = (m_Data.Global.connectionType == GlobalParams.ConnectionType.b2g);
            rbEdittBox.Visible = (m_Data.Global.connectionType == GlobalParams.ConnectionType.b2g);
        }


        /// *************************************************************************************** <summary>
        /// Get values from Dialog
        /// </summary>
        public void SetData()
        {
            // Reads back the same five fields SetDialog wrote, so the two must stay in step.
            if (Autodesk.REX.Framework.REXInterfaceType.NONE != ThisExtension.ThisApplication.Context2.Product.Type)
            {
                //nastavení parametrů pro الشكل průřezu stojiny nosníku
                m_ControlProfile.SetData();
            }

            //nastavení zkrácení nosníku
            m_Beam.cutDown = dfm.GetDataBase(h2bEdittBox);
            m_Beam.cutUp = dfm.GetDataBase(h1bEdittBox);
            m_Beam.cutLength = dfm.GetDataBase(lbEdittBox);
            m_Beam.dist = dfm.GetDataBase(sbEdittBox);
            m_Beam.level = dfm.GetDataBase(rbEdittBox);
        }
  #endregion SetDialog

        /// <summary>
        /// Level, spacing, the cuts group and the profile panel are switched together.
        /// </summary>
        public void EnableControls(bool enable)
        {
            CutsBeamGroupBox.Enabled = enable;
            rbEdittBox.Enabled = enable;
            sbEdittBox.Enabled = enable;
            panel.Enabled = enable;
            rbIndexLabel.Enabled = enable;
            sbIndexLabel.Enabled = enable;
            LevelLabel.Enabled = enable;
            SpaceLabel.Enabled = enable;
        }

        private void h1bEdittBox_Leave(object sender, EventArgs e)
        {
            // The new upper cut is stored before the width is computed; the lower cut is the last
            // stored value. E.g. h 300, cutUp 20, cutDown 30 gives width 250.
            m_Beam.cutUp = dfm.GetDataBase(h1bEdittBox);

            if (m_IsRight)
            {
                // The stiffener and beam of this panel's side are used, chosen by m_IsRight.
                m_Data.StiffRight.width.val = m_Data.BeamRight.Dimens.h - m_Beam.cutUp - m_Beam.cutDown;
            }
            else
            {
                m_Data.StiffLeft.width.val = m_Data.BeamLeft.Dimens.h - m_Beam.cutUp - m_Beam.cutDown;
            }

            ((RassExtensionInterface)ThisExtension).SetE1();
        }

        private void h2bEdittBox_Leave(object sender, EventArgs e)
        {
            // Same rule as the upper cut, with the new lower cut stored first.
            m_Beam.cutDown = dfm.GetDataBase(h2bEdittBox);

            if (m_IsRight)
            {
                m_Data.StiffRight.width.val = m_Data.BeamRight.Dimens.h - m_Beam.cutUp - m_Beam.cutDown;
            }
            else
            {
                m_Data.StiffLeft.width.val = m_Data.BeamLeft.Dimens.h - m_Beam.cutUp - m_Beam.cutDown;
            }

            ((RassExtensionInterface)ThisExtension).SetE1();
        }

        /// **************************************************************************************** <summary>
        /// nastaveni podminek pro zpristupneni controlu se zkracenim nosniku podle podelne tuhosti
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Additional parameters (particular event arguments are assigned)</param>
        private void UsrCtrlBeam_VisibleChanged(object sender, EventArgs e)
        {
            // Visibility can change before SetParameters has supplied data; then nothing is set.
            if(m_Data == null)
                return;
            // Only the stiffener type on this panel's side counts.
            bool mIsLongStiff = m_IsRight ? m_Data.Selection.stiffRight == SelectionParams.StiffType.long_s :    //jestli je u pravé strany podelná tuhost
                                            m_Data.Selection.stiffLeft == SelectionParams.StiffType.long_s;      //jestli je u levé strany podelná tuhost

            // With a stiffener, cuts are editable unless it is long_s; without one, only for plate
            // or angle.
            CutsBeamGroupBox.Enabled = m_Data.Selection.stiff ? !mIsLongStiff :                                  //pokud se jedna o tuhost musi byt splněna podminka na disable control
                                       m_Data.Selection.plate || m_Data.Selection.angle;                          //pro plate nebo angle zobrazim vzdy

            // Disabled cut boxes get disDISABLE, enabled ones disIGNORE; only the three boxes
            // inside the cuts group are set.
            EOnDisable onDisableAction = CutsBeamGroupBox.Enabled ? EOnDisable.disIGNORE : EOnDisable.disDISABLE;

            lbEdittBox.OnDisableAction = onDisableAction;
            h1bEdittBox.OnDisableAction = onDisableAction;
            h2bEdittBox.OnDisableAction = onDisableAction;
        }
    }
}
