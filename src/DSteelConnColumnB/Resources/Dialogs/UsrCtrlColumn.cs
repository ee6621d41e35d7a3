/*
 * Shows and edits a column's cross-section dimensions (h, b, tw, tf, r), picks an illustration
 * that matches the current stiffener and section settings, and hosts either a pinned-base or a
 * fixed-base sub-control. The overrides come in Robot, Revit and code-independent variants, and
 * each hands shared work to a matching _Common method. SetLayout_Common asks Query whether the
 * column is pinned, then creates or reuses the matching sub-control. It wires that sub-control's
 * ProperLayoutChanged event to this control's picture and enable-state refresh and to the plates
 * control. SetDialog_Common pushes stored dimensions into the edit boxes through DFM, and
 * SetData_Common reads them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.REX.Framework;

using REX.Common;
using REX.Common.Engine.Controls;


using REX.DSteelConnColumnB.Data;
using REX.DSteelConnColumnB.Properties;
using REX.DSteelConnColumnB.Resources.Dialogs.Revit;

using REX.Controls.Common;



namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    using Resources = REX.DSteelConnColumnB.Properties.Resources;

    /// <summary>
    /// User Control with Column Parameters
    /// </summary>
    internal partial class UsrCtrlColumn : UserControlBaseClass
    {
        /// <summary>
        /// SetLayout_Common sends this key through Query, and both Query_Revit and Query_Robot
        /// compare against it. If they don't match, Query returns null and the layout falls back to
        /// the fixed-base sub-control.
        /// </summary>
        const string queryIsColumnPinned = "isColumnPinned";  // Returns true if column is pinned


        // Members
        /// <include file='Doc/Resources.xml' path='R_DC/M_R_DC_O[@BaseName="Member" and T="REXUC.REXRobotJointNoName m_UsrCtrlRobotJointNoName"]/*'/>
        Common.Robot.Components.UserControlJointNoName m_UsrCtrlRobotJointNoName;

        /// <include file='Doc/Resources.xml' path='R_DC/M_R_DC_O[@BaseName="Member" and T="UsrCtrlBaseTypePinn m_UsrCtrlBaseTypePinn"]/*'/>
        UsrCtrlBaseTypePinn m_UsrCtrlBaseTypePinn;

        /// <include file='Doc/Resources.xml' path='R_DC/M_R_DC_O[@BaseName="Member" and T="UsrCtrlBaseTypeFix m_UsrCtrlBaseTypeFix"]/*'/>
        UsrCtrlBaseTypeFix m_UsrCtrlBaseTypeFix;

        // Revit Elements
        UserControlRevitElem m_revitCtrlElem;


        public UsrCtrlColumn(Common.REXExtension Ext) : base(Ext)
        {
            // InitializeComponent runs first so that the panels and edit boxes exist before the
            // base initialization. The initializer overrides below add children to
            // jointNoNamePanel and m_ElemPanel.
            InitializeComponent();
            base.InitializeControl();
        }

        /// <include file='Doc/Resources.xml' path='R_DC/M_R_DC_O[@BaseName="Member" and T="REXUC.REXRobotJointNoName m_UsrCtrlRobotJointNoName"]/*'/>
        public Common.Robot.Components.UserControlJointNoName UsrCtrlRobotJointNoName
        {
            // Stays null unless InitializeControl_Robot has run; the code-independent path never
            // assigns it.
            get { return m_UsrCtrlRobotJointNoName; }
        }


        /// <include file='Doc/Resources.xml' path='R_DC/M_R_DC_O[@BaseName="Method" and T="virtual void OnProperPictureChange()"]/*'/>
        public void OnProperPictureChange() 
        {
            // The angles pin completion takes precedence over every stiffener type and returns
            // before the stiffener switch is reached.
            switch (base.ThisData.BaseStiffTypes.pinnCompl)
            {                
                case BaseStiffTypesParams.PinnCompls.angles:
                    pictureBox.Image = Resources.BMP_Column_angles;
                    return;
                default: break;                
            }

            switch (base.ThisData.BaseStiffTypes.stiffType)
            {                               
                // With no stiffeners the image depends only on the section shape. A shape other
                // than I, O or R leaves the previous image unchanged.
                case BaseStiffTypesParams.StiffTypes.none:

                    switch (base.ThisData.SectionShapeType.sectionShapeType)
                    {
                        case SectionShapeTypeParams.SectionShapeType.I:
                            pictureBox.Image = Resources.BMP_Column_without_stiffs_I;
                            break;

                        case SectionShapeTypeParams.SectionShapeType.O:
                            pictureBox.Image = Resources.BMP_Column_without_stiffs_O;
                            break;

                        case SectionShapeTypeParams.SectionShapeType.R:
                            pictureBox.Image = Resources.BMP_Column_without_stiffs_R;
                            break;
                    }
                    break;

                case BaseStiffTypesParams.StiffTypes.simple:


                    // The Robot factory joint type is only consulted for these two codes. For a
                    // Pinned joint it returns with the CM66 image and skips the plate and shape
                    // checks. Example: code Robot, joint type Pinned and stiffType simple gives
                    // BMP_Column_CM66_LRdiag, whatever isUpperPlate is.
                    if (base.ThisData.Global.code == ECode.Simpson_B_CM66 || base.ThisData.Global.code == ECode.Robot)
                    {
                        if (base.ThisExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned)
                        {
                            pictureBox.Image = Resources.BMP_Column_CM66_LRdiag;
                            return;
                        }
                    }


                    // With an upper plate all three listed shapes are assigned the same plate_I
                    // image. Without one, each shape gets its own simple-stiffener image. Example:
                    // isUpperPlate false and shape O gives BMP_Column_simple_stiffs_O.
                    if (base.ThisData.BaseStiffTypes.isUpperPlate)
                    {
                        switch (base.ThisData.SectionShapeType.sectionShapeType)
                        {
                            case SectionShapeTypeParams.SectionShapeType.I:
                                pictureBox.Image = Resources.BMP_Column_simple_stiffs_plate_I;
                                break;

                            case SectionShapeTypeParams.SectionShapeType.O:
                                pictureBox.Image = Resources.BMP_Column_simple_stiffs_plate_I;
                                break;

                            case SectionShapeTypeParams.SectionShapeType.R:
                                pictureBox.Image = Resources.BMP_Column_simple_stiffs_plate_I;
                                break;
                        }
                    }
                    else
                    {
                        switch (base.ThisData.SectionShapeType.sectionShapeType)
                        {
                            case SectionShapeTypeParams.SectionShapeType.I:
                                pictureBox.Image = Resources.BMP_Column_simple_stiffs_I;
                                break;

                            case SectionShapeTypeParams.SectionShapeType.O:
                                pictureBox.Image = Resources.BMP_Column_simple_stiffs_O;
                                break;

                            case SectionShapeTypeParams.SectionShapeType.R:
                                pictureBox.Image = Resources.BMP_Column_simple_stiffs_R;
                                break;
                        }
                    }
                    break;

                case BaseStiffTypesParams.StiffTypes.trapezoid:

                    // With an upper plate the shape is ignored and one trapezoid plate image is
                    // used.
                    if (base.ThisData.BaseStiffTypes.isUpperPlate)
                    {
                        pictureBox.Image = Resources.BMP_Column_trapezoid_stiffs_plate_I;
                    }
                    else
                    {
                        switch (base.ThisData.SectionShapeType.sectionShapeType)
                        {
                            case SectionShapeTypeParams.SectionShapeType.I:
                            default:
                                pictureBox.Image = Resources.BMP_Column_trapezoid_stiffs_I;
                                break;

                            case SectionShapeTypeParams.SectionShapeType.R:
                                pictureBox.Image = Resources.BMP_Column_trapezoid_stiffs_R;
                                break;
                        }
                    }

                    break;

                case BaseStiffTypesParams.StiffTypes.complex:
                    pictureBox.Image = Resources.BMP_Column_complex;
                    break; 
            }            
        }


        /// <include file='Doc/Engine.xml' path='R_DC/M_R_DC_O[@BaseName="Method" and T="virtual void OnShowProperControls()"]/*'/>
        public void OnShowProperControls() 
        {
            // left-hand controls:
            if (base.ThisData.SectionShapeType.sectionShapeType == SectionShapeTypeParams.SectionShapeType.I)
            {                
                FlangeLabel.Enabled = true;
                tfcIndexLabel.Enabled = true;
                tfcEditBox.OnDisableAction = EOnDisable.Leave;

                RadiusLabel.Enabled = true;
                rcIndexLabel.Enabled = true;
                rcEditBox.OnDisableAction = EOnDisable.Leave;

            }
            else
            {            
                FlangeLabel.Enabled = false;
                tfcIndexLabel.Enabled = false;
                tfcEditBox.OnDisableAction = EOnDisable.Disable;


                RadiusLabel.Enabled = false;
                rcIndexLabel.Enabled = false;
                rcEditBox.OnDisableAction = EOnDisable.Disable;

            }

            // This check is separate from the one above. An O section disables width as well as
            // flange thickness and radius, while an R section keeps width but loses the other two.
            // Height and web thickness are never changed here.
            if (base.ThisData.SectionShapeType.sectionShapeType == SectionShapeTypeParams.SectionShapeType.O)
            {
                WidthLabel.Enabled = false;
                bfcIndexLabel.Enabled = false;
                bfcEditBox.OnDisableAction = EOnDisable.Disable;
            }
            else
            {
                WidthLabel.Enabled = true;
                bfcIndexLabel.Enabled = true;
                bfcEditBox.OnDisableAction = EOnDisable.Leave;
            }
        }


        protected override void InitializeControl_CodeIndependent()
        {            
            // Only the Robot initializer fills jointNoNamePanel, so this path removes it from the
            // control. The Revit element control then fills m_ElemPanel and is disabled, so the
            // user cannot edit it.
            Controls.Remove(jointNoNamePanel);
            m_revitCtrlElem = new UserControlRevitElem(ThisMainExtension, UserControlRevitElem.ElemType.MAIN);
            m_ElemPanel.Controls.Add(m_revitCtrlElem);
            m_revitCtrlElem.Dock = DockStyle.Fill;
            m_revitCtrlElem.Enabled = false;
        }

        protected override void InitializeControl_Robot()
        {                       
            // Both Robot sub-controls are created only here. SetLayout_Robot, SetDialog_Robot and
            // SetData_Robot use them without null checks, so this initializer must have run first.
            m_UsrCtrlRobotJointNoName = new Common.Robot.Components.UserControlJointNoName(this.ThisExtension);
            jointNoNamePanel.Controls.Add      (m_UsrCtrlRobotJointNoName);
            m_UsrCtrlRobotJointNoName.Dock = DockStyle.Fill;

            m_CtrlRobotElem = new Common.Robot.Components.UserControlRobotElemWithLabels (this.ThisExtension, RobotOM.IRJointComponentType.I_JCT_COLUMN);
            m_ElemPanel.Controls.Add(m_CtrlRobotElem);
            m_CtrlRobotElem.Dock = DockStyle.Fill;
        }


        protected override void SetLayout_Common()
        {
            // When Query returns null, for example because the key is not recognised, the column
            // is treated as fixed.
            bool isPinned = false;

            // Obtain from Extension if column is pinned
            var isPinnedObject = Query(queryIsColumnPinned, Array.Empty<object>());

            if (isPinnedObject != null)
            {
                // The cast requires every non-null answer to be a bool; both Query overrides
                // return one for this key.
                isPinned = (bool)isPinnedObject;
            }



            // Clearing the panel swaps the sub-control, so only one base-type control is shown at
            // a time. Both stay in their fields once created and are reused on later layouts.
            StiffenersTypePanel.Controls.Clear();

            if (isPinned)
            {
                // Handlers are attached only when the control is first created, inside the null
                // check, so switching between pinned and fixed does not stack duplicate
                // subscriptions. They run in the order added: picture, then plates layout, then
                // enabled states.
                if (m_UsrCtrlBaseTypePinn == null)
                {
                    m_UsrCtrlBaseTypePinn = new UsrCtrlBaseTypePinn(base.ThisExtension);
                    m_UsrCtrlBaseTypePinn.Location = new System.Drawing.Point(0, 0);
                    m_UsrCtrlBaseTypePinn.ProperLayoutChanged += this.OnProperPictureChange;
                    m_UsrCtrlBaseTypePinn.ProperLayoutChanged += base.ThisExtension.CtrlPlates.OnProperLayoutChange;
                    m_UsrCtrlBaseTypePinn.ProperLayoutChanged += this.OnShowProperControls;
                }

                StiffenersTypePanel.Controls.Add(m_UsrCtrlBaseTypePinn);
                m_UsrCtrlBaseTypePinn.SetLayout();
            }
            else
            {
                if (m_UsrCtrlBaseTypeFix == null)
                {
                    m_UsrCtrlBaseTypeFix = new UsrCtrlBaseTypeFix(base.ThisExtension);
                    m_UsrCtrlBaseTypeFix.Location = new System.Drawing.Point(0, 0);                    
                    m_UsrCtrlBaseTypeFix.ProperLayoutChanged += this.OnProperPictureChange;
                    m_UsrCtrlBaseTypeFix.ProperLayoutChanged += base.ThisExtension.CtrlPlates.OnProperLayoutChange;
                    m_UsrCtrlBaseTypeFix.ProperLayoutChanged += this.OnShowProperControls;
                }

                StiffenersTypePanel.Controls.Add(m_UsrCtrlBaseTypeFix);
                m_UsrCtrlBaseTypeFix.SetLayout();
            }


            // Unit names are updated before the edit boxes are registered with DFM as length
            // values.
            REXTools.UpdateUnitName(base.ThisExtension, this);

            EUnitType unitObjetc = EUnitType.UT_Edit_LENGTH;

            // DFM initialization
            base.DFM.AddUnitObject(hcEditBox, unitObjetc, 1);
            base.DFM.AddUnitObject(bfcEditBox, unitObjetc, 1);

            base.DFM.AddUnitObject(twcEditBox, unitObjetc, 1);
            base.DFM.AddUnitObject(tfcEditBox, unitObjetc, 1);
            base.DFM.AddUnitObject(rcEditBox, unitObjetc, 1);                          
            
            // Each dimension box gets a base-unit minimum of 1e-12, a small positive bound that
            // zero and negative dimensions fall below.
            base.DFM.SetBaseMinValue(hcEditBox, true, 1e-12);
            base.DFM.SetBaseMinValue(bfcEditBox, true, 1e-12);

            base.DFM.SetBaseMinValue(twcEditBox, true, 1e-12);
            base.DFM.SetBaseMinValue(tfcEditBox, true, 1e-12);
            base.DFM.SetBaseMinValue(rcEditBox, true, 1e-12);                       
        }

        protected override void SetLayout_Robot()
        {
            // The Robot sub-controls are laid out before the shared layout.
            // SetDialogFromCtrlRobotElem is passed as the callback m_CtrlRobotElem can invoke.
            m_UsrCtrlRobotJointNoName.SetLayout();
            m_CtrlRobotElem.SetLayout(base.ThisData.Column, this.SetDialogFromCtrlRobotElem);

            SetLayout_Common();
        }

        protected override void SetLayout_CodeIndependent()
        {
            m_revitCtrlElem.SetLayout();

            SetLayout_Common();
        }


        public void SetDialogFromCtrlRobotElem()
        {
            // Sets the anchorage m to half the column height currently stored, then reloads the
            // whole dialog. Example: h = 0.3 gives m = 0.15.
            this.ThisExtension.CtrlAnchorage.Set_m(this.ThisData.Column.Dimens.h / 2);
            base.SetDialog();
        }


        protected override void SetDialog_Common()
        {                        
            // The boxes are filled before the picture refresh, which reads only ThisData and not
            // the boxes.
            base.DFM.SetDataBase(hcEditBox,  base.ThisData.Column.Dimens.h);
            base.DFM.SetDataBase(bfcEditBox, base.ThisData.Column.Dimens.b);

            base.DFM.SetDataBase(twcEditBox, base.ThisData.Column.Dimens.tw);
            base.DFM.SetDataBase(tfcEditBox, base.ThisData.Column.Dimens.tf);
            base.DFM.SetDataBase(rcEditBox,  base.ThisData.Column.Dimens.r);                                   
                        
            OnProperPictureChange();            
        }

        protected override void SetDialog_Robot()
        {
            SetDialog_Common();

            m_UsrCtrlRobotJointNoName.SetDialog();

            // m_CtrlRobotElem is only refreshed from the factory in a Robot context. The
            // sub-control refresh below runs either way.
            if (ThisMainExtension.IsRobotContext)
            {
                m_CtrlRobotElem.SetDialog(this.ThisExtension.RobotFactory.Column, this.ThisExtension.RobotFactory.JointInfo);
            }


            this.ThisExtension.CtrlStiffeners.OnChangeProfile();
            this.ThisExtension.CtrlAnchorage.RefreshControls();

            // This joint-type test is the one Query_Robot answers, so it selects the same
            // sub-control that SetLayout_Common created. That sub-control must exist before this
            // is called.
            if (this.ThisExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned)
            {
                m_UsrCtrlBaseTypePinn.ShowProperControls();
                m_UsrCtrlBaseTypePinn.SetDialog();
            }
            else
            {
                m_UsrCtrlBaseTypeFix.ShowProperControls();
                m_UsrCtrlBaseTypeFix.SetDialog();
            }
        }

        protected override void SetDialog_CodeIndependent()
        {
            SetDialog_Common();

            ThisMainExtension.CtrlStiffeners.OnChangeProfile();
            ThisMainExtension.CtrlAnchorage.RefreshControls();


            // Uses the same columnBaseType test as Query_Revit, so the sub-control called here is
            // the one SetLayout_Common created.
            if (ThisData.Global.columnBaseType == ColumnBaseType.PINNED)
            {
                m_UsrCtrlBaseTypePinn.ShowProperControls();
                m_UsrCtrlBaseTypePinn.SetDialog();
            }
            else
            {
                m_UsrCtrlBaseTypeFix.ShowProperControls();
                m_UsrCtrlBaseTypeFix.SetDialog();

            }

            m_revitCtrlElem.SetDialog();


        }


        protected override void SetData_Common()
        {  
            // When DFM is null, the stored dimensions are left unchanged.
            if (base.DFM != null)
            {               
                // Each box maps to the same field that SetDialog_Common writes from, so a dialog
                // round trip keeps values in place.
                base.ThisData.Column.Dimens.h  = base.DFM.GetDataBase(hcEditBox);
                base.ThisData.Column.Dimens.b  = base.DFM.GetDataBase(bfcEditBox);

                base.ThisData.Column.Dimens.tw = base.DFM.GetDataBase(twcEditBox);
                base.ThisData.Column.Dimens.tf = base.DFM.GetDataBase(tfcEditBox);
                base.ThisData.Column.Dimens.r  = base.DFM.GetDataBase(rcEditBox);                                
            }            
        }

        protected override void SetData_Robot()
        {
            // The Robot sub-controls save first and the common dimensions last. Any value the
            // sub-controls wrote to these five fields is therefore replaced by the edit-box
            // values.
            m_UsrCtrlRobotJointNoName.SetData();
            m_CtrlRobotElem.SetData();

            if (this.ThisMainExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned)
            {
                m_UsrCtrlBaseTypePinn.SetData();
            }
            else
            {
                m_UsrCtrlBaseTypeFix.SetData();
            }

            SetData_Common();
        }

        protected override void SetData_Revit()
        {
            // Unlike the Robot version, each sub-control is null-checked, so a control that was
            // never created is skipped rather than called.
            if (base.ThisData.Global.columnBaseType == ColumnBaseType.PINNED)
            {
                if (m_UsrCtrlBaseTypePinn != null)
                {
                    m_UsrCtrlBaseTypePinn.SetData();
                }
            }
            else if (m_UsrCtrlBaseTypeFix != null)
            {
                m_UsrCtrlBaseTypeFix.SetData();
            }

            if (m_revitCtrlElem != null)
            {
                m_revitCtrlElem.SetData();
            }

            SetData_Common();
        }

        protected override object Query_Revit(string query, params object[] args)
        {
            // Returns a boxed bool for the pinned key and null for any other query string.
            if (query == queryIsColumnPinned)
            {
                return ThisData.Global.columnBaseType == ColumnBaseType.PINNED;
            }
            return null;
        }

        protected override object Query_Robot(string query, params object[] args)
        {
            if (query == queryIsColumnPinned)
            {
                // Pinned is read from the Robot factory joint type rather than from ThisData. Any
                // other query string gets null.
                return this.ThisExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned;
            }
            return null;
        }

    }
}
