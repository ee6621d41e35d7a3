/*
 * Edits one connected bar's section dimensions (h, bf, tf, tw, r) and its length L as length-unit
 * values. Initialize must run first to bind the extension data, the unit manager, the bar index,
 * the bar record and a callback. SetLayout then registers the edit boxes with the unit manager
 * and, outside standalone mode, creates the Robot element control. SetDialog fills the boxes from
 * the bar record and then calls the callback, while SetData writes the box values back into that
 * record.
 */
using System;
using System.Windows.Forms;
using REX.Common.Engine.Controls;
using REX.DSteelConnTubeTruss;
using RobotOM;
using REX.Common;
namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    public partial class UsrCtrlBar : REXExtensionControl
    {
        // Data

        protected Data m_Data;    // data

        /// <summary>
        /// Bar record whose section dimensions and length the edit boxes show and update; assigned
        /// in Initialize.
        /// </summary>
        protected Data.BarParams m_Bar;//connected bars
        /// <summary>
        /// Profile and joint info are stored by the two-argument SetDialog and forwarded to the
        /// Robot element control.
        /// </summary>
        protected RJointProfile m_Profile;
        protected RJointConnectionInfo m_JointInfo;
        // Controls
        protected REXDFM m_dfm;      // DFM to manage unit
        /// <summary>
        /// Bar index: 0 selects the left-beam component type in SetLayout and any other value
        /// selects the right beam; it is also the subscript in the labels.
        /// </summary>
        protected short m_Index;   // index of this control

        /// <summary>
        /// Called at the end of every parameterless SetDialog, after the boxes are filled.
        /// </summary>
        protected REX.Common.Robot.Components.SetDialogDelegate m_DlgDelegate;
        // Constructor
        public UsrCtrlBar()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must run before SetLayout, SetDialog and SetData, which dereference m_dfm, m_Bar and
        /// m_Data; the casts throw if Ext is not an Extension.
        /// </summary>
        public void Initialize(short subIndex, REXExtension Ext, Data.BarParams bar, REX.Common.Robot.Components.SetDialogDelegate dlgDelegate)
        {
            ThisExtension = Ext;

            m_Data = ((Extension)Ext).Data;
            m_dfm = ((Extension)ThisExtension).DFM;

            m_Index = subIndex;
            m_Bar = bar;
            m_DlgDelegate = dlgDelegate;
        }
        // Public interface
        public virtual void SetLayout()
        {
            // set unit names
            REXTools.UpdateUnitName(ThisExtension, this);

            // prepare units
            Autodesk.REX.Framework.EUnitType unitL = Autodesk.REX.Framework.EUnitType.kUnitTypeLength;
            m_dfm.AddUnitObject(hEditBox, unitL);
            m_dfm.AddUnitObject(bfEditBox, unitL);
            m_dfm.AddUnitObject(tfEditBox, unitL);
            m_dfm.AddUnitObject(twEditBox, unitL);

            m_dfm.AddUnitObject(rEditBox, unitL);

            //lenth of beam
            m_dfm.AddUnitObject(LEditBox, unitL);
            // Sets the length box's minimum in base units to 1e-13, just above zero.
            m_dfm.SetBaseMinValue(LEditBox, true, 1e-13);

            if (ThisExtension.ThisApplication.Context2.Product.Type != Autodesk.REX.Framework.REXInterfaceType.kREXInterfaceTypeStandalone)
            {
                // Created only in this non-standalone branch, so m_CtrlRobotElem stays null in
                // standalone mode and later uses must check the product type or null.
                m_CtrlRobotElem = new REX.Common.Robot.Components.UserControlRobotElem(ThisExtension, m_Index == 0 ? RobotOM.IRJointComponentType.I_JCT_LEFT_BEAM : IRJointComponentType.I_JCT_RIGHT_BEAM);
                BarPanel.Controls.Add(m_CtrlRobotElem);
            }

            if (ThisExtension.ThisApplication.Context2.Product.Type != Autodesk.REX.Framework.REXInterfaceType.kREXInterfaceTypeStandalone)
            {
                // Passes this control's SetDialog to the element control as its callback.
                m_CtrlRobotElem.SetLayout(m_Bar.section, SetDialog);
            }
            // The index is inserted in braces; for example, index 1 gives "h{1} =" and "t{f1} =".
            hIndexLabel.Text = "h{" + m_Index.ToString() + "} =";
            tfIndexLabel.Text = "t{f" + m_Index.ToString() + "} =";
            bfIndexLabel.Text = "b{f" + m_Index.ToString() + "} =";
            twIndexLabel.Text = "t{w" + m_Index.ToString() + "} =";
            rIndexLabel.Text = "r{" + m_Index.ToString() + "} =";
            LIndexLabel.Text = "L{" + m_Index.ToString() + "} =";
        }

        public virtual void SetDialog(RobotOM.RJointConnectionInfo jointInfo, RJointProfile profile)
        {
            m_JointInfo = jointInfo;
            m_Profile = profile;
            SetDialog();
        }

        public void SetDialog()
        {
            if (ThisExtension.ThisApplication.Context2.Product.Type != Autodesk.REX.Framework.REXInterfaceType.kREXInterfaceTypeStandalone)
            {
                m_CtrlRobotElem.SetDialog(m_Profile, m_JointInfo);
                // Locks the element control when the data comes from the structure.
                m_CtrlRobotElem.Enabled = !m_Data.global.isFromStructure;
            }

            // set data
            m_dfm.SetDataBase(hEditBox, m_Bar.section.Dimens.h);
            m_dfm.SetDataBase(bfEditBox, m_Bar.section.Dimens.bf);
            m_dfm.SetDataBase(tfEditBox, m_Bar.section.Dimens.tf);
            m_dfm.SetDataBase(twEditBox, m_Bar.section.Dimens.tw);
            m_dfm.SetDataBase(rEditBox, m_Bar.section.Dimens.r);
            m_dfm.SetDataBase(LEditBox, m_Bar.L);

            m_DlgDelegate();
        }

        /// <summary>
        /// The element control saves its own data first, then the six box values are read back in
        /// base units.
        /// </summary>
        public virtual void SetData()
        {
            if (ThisExtension.ThisApplication.Context2.Product.Type != Autodesk.REX.Framework.REXInterfaceType.kREXInterfaceTypeStandalone)
            {
                m_CtrlRobotElem.SetData();
            }
            m_Bar.section.Dimens.h = m_dfm.GetDataBase(hEditBox);
            m_Bar.section.Dimens.bf = m_dfm.GetDataBase(bfEditBox);
            m_Bar.section.Dimens.tf = m_dfm.GetDataBase(tfEditBox);
            m_Bar.section.Dimens.tw = m_dfm.GetDataBase(twEditBox);
            m_Bar.section.Dimens.r = m_dfm.GetDataBase(rEditBox);
            m_Bar.L = m_dfm.GetDataBase(LEditBox);
        }

        /// <summary>
        /// Only LEditBox has its Enabled state changed here; the other edit boxes get only an
        /// OnDisableAction, which is Clear when Value is false.
        /// </summary>
        public virtual void SetEnabled(bool Value)
        {
            hIndexLabel.Enabled = Value;
            bfIndexLabel.Enabled = Value;
            tfIndexLabel.Enabled = Value;
            twIndexLabel.Enabled = Value;
            rIndexLabel.Enabled = Value;
            LIndexLabel.Enabled = Value;

            BarPanel.Enabled = Value;
            // The null-conditional call covers standalone mode and calls made before SetLayout.
            m_CtrlRobotElem?.Enable(Value);
            if (Value == true)
            {
                hEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
                bfEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
                tfEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
                twEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
                rEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
                LEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;

                // Length stays read-only when the data comes from the structure, even while the
                // rest is enabled.
                LEditBox.Enabled = !m_Data.global.isFromStructure;
            }
            else
            {
                hEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
                bfEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
                tfEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
                twEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
                rEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
                LEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Clear;
                LEditBox.Enabled = false;
            }
        }

        /// <summary>
        /// Affects only the Robot element control and does nothing when it does not exist.
        /// </summary>
        public void ShowInfoControlSection(bool isShow)
        {
            m_CtrlRobotElem?.Enable(isShow);
        }

   

        /// <summary>
        /// Returns true only for the kTRR and kTRC shape types.
        /// </summary>
        public bool isTubeProfile()
        {
            if (m_Bar.section.shapeType == EShapeType.kTRR || m_Bar.section.shapeType == EShapeType.kTRC)
                return true;
            return false;
        }
    }
}
