/*
 * A settings page for the bottom bars of a footing, in two directions. For each direction the user
 * picks a bar, a steel grade, a hook and a spacing, and the page also holds three covers.
 * SetDialog registers units and limits with m_Dfm, copies the stored values from Data.FormsRnfB
 * into the m_ fields, refills the lists and selects the stored items, which drives the grade lists
 * and the diameter boxes through the SelectedIndexChanged handlers. After that the handlers keep
 * the m_ fields current, and SetData copies them back together with list indexes found by name.
 * Which host product is running fixes whether the covers are typed numbers or picked from a list
 * (bASD), and GeomData picks the preview bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Structural.Concrete;
using REX.Controls.Common;
using REX.DReinfFootingSpread.Resources.Images;

namespace REX.DReinfFootingSpread.Resources.Dialogs;

/// <summary>
/// Settings page for the bottom bars in both directions. The chosen bar, grade, hook and covers are
/// held in the m_ fields from SetDialog until SetData writes them back to Data.FormsRnfB.
/// </summary>
internal class UserControlReinfBot : REXExtensionControl
{
    /// <summary>
    /// This is the bar chosen for the Long direction. It is set by SetDialog and by comboBox1's
    /// handler, and SetData writes it back as RebarLong and by name.
    /// </summary>
    private REXBar m_RebarLong;

    /// <summary>
    /// This is the grade of the Long bar. ControlComboSteel reselects it whenever the Long bar
    /// changes, and comboBox3's handler replaces it.
    /// </summary>
    private REXBarParam m_ParamLong;

    private REXHook m_HookLong;

    private REXBar m_RebarWidth;

    private REXHook m_HookWidth;

    private REXBarParam m_ParamWidth;

    /// <summary>
    /// This is the cover behind editBox3. In list mode it is an item of InfoData's cover list. When
    /// typed, it is a new unnamed REXCover. It can be null, and SetData checks for that.
    /// </summary>
    private REXCover m_Cover;

    private REXCover m_Coverl;

    private REXCover m_Coverb;

    /// <summary>
    /// This holds the cover mode chosen in SetDialog. It decides whether editBox3 to editBox5 are
    /// read through their inner EditBox or as combos. Nothing in this class sets it back to false.
    /// </summary>
    private bool bASD;

    /// <summary>
    /// This stays null until SetDialog runs. SetData skips all work while it is null.
    /// </summary>
    private Data m_Data;

    /// <summary>
    /// This converts between the values the boxes display and base values. Every Get/SetDataBase
    /// call in this class goes through it.
    /// </summary>
    private REXDFM m_Dfm;

    /// <summary>
    /// These are preview bitmaps keyed 0 to 5 for pictureBox2. They stay empty until
    /// InitializeComboBoxes fills them.
    /// </summary>
    private Dictionary<ushort, Image> images1;

    /// <summary>
    /// This holds the matching bitmaps for pictureBox3, under the same keys as images1.
    /// </summary>
    private Dictionary<ushort, Image> images2;

    private IContainer components;

    /// <summary>
    /// This is the plan preview. As a top-level control it is also the only non-GroupBox that
    /// EnableControls recolours.
    /// </summary>
    private REX.Controls.Forms.REXPictureBox pictureBox1;

    private GroupBox groupBox1;

    private UserComboBox comboBox5;

    private Label label1;

    private UserComboBox comboBox6;

    private UserComboBox comboBox8;

    private Label label3;

    private Label label4;

    private Label label11;

    private Label label10;

    private Label label7;

    private GroupBox groupBox2;

    private REX.Controls.Forms.REXPictureBox pictureBox2;

    private GroupBox groupBox3;

    private REX.Controls.Forms.REXPictureBox pictureBox3;

    /// <summary>
    /// This is the Long bar list. Changing it refills comboBox3 and the diameter in editBox6.
    /// </summary>
    private UserComboBox comboBox1;

    private Label label2;

    private Label label9;

    private Label label12;

    private Label label13;

    private Label label14;

    /// <summary>
    /// This is the grade list for the Long bar. ControlComboSteel rebuilds it from the chosen bar's
    /// parameters.
    /// </summary>
    private UserComboBox comboBox3;

    /// <summary>
    /// This is the hook list for the Long direction. It is filled from InfoData's hook collection.
    /// </summary>
    private UserComboBox comboBox4;

    private Label label16;

    private Label label15;

    private Label label18;

    private Label label17;

    private Label label22;

    private Label label21;

    private Label label20;

    private Label label26;

    private Label label25;

    private Label label24;

    /// <summary>
    /// This is the main cover, stored as Cover and NewCover. Despite its name it is a REXComboBox,
    /// which can switch to a text box.
    /// </summary>
    private REX.Controls.Forms.REXComboBox editBox3;

    /// <summary>
    /// This is a read-only diameter display for the Long bar, in meter units.
    /// </summary>
    private REX.Controls.Forms.REXEditBox editBox6;

    private REX.Controls.Forms.REXComboBox editBox4;

    /// <summary>
    /// This is the Long spacing, read and written as Spacel in base units.
    /// </summary>
    private REX.Controls.Forms.REXEditBox editBox1;

    private REX.Controls.Forms.REXEditBox editBox7;

    private REX.Controls.Forms.REXComboBox editBox5;

    private REX.Controls.Forms.REXEditBox editBox2;

    /// <summary>
    /// InitializeComponent has to run first. The statements after it use editBox3 to editBox5 and
    /// the extension's DFM, and the designer creates those boxes.
    /// </summary>
    public UserControlReinfBot(REXExtension Ext)
        : base(Ext)
    {
        InitializeComponent();
        // The designer aligns these boxes left. Right alignment goes on the inner EditBox, which
        // is the part that is visible when they are in text mode.
        editBox3.EditBox.TextAlign = HorizontalAlignment.Right;
        editBox4.EditBox.TextAlign = HorizontalAlignment.Right;
        editBox5.EditBox.TextAlign = HorizontalAlignment.Right;
        // The converter is taken once here. SetDialog registers every box on this same object.
        m_Dfm = base.ThisExtension.DFM;
        // Both dictionaries start empty. Drawing the previews before InitializeComboBoxes has run
        // would find no keys.
        images1 = new Dictionary<ushort, Image>();
        images2 = new Dictionary<ushort, Image>();
    }

    /// <summary>
    /// This only refreshes unit captions through REXTools for this control. No stored value is
    /// touched.
    /// </summary>
    public void SetLayout()
    {
        REXTools.UpdateUnitName(base.ThisExtension, this);
    }

    public void SetDialog()
    {
        Extension extension = (Extension)base.ThisExtension;
        m_Data = extension.Data;
        Data.UserCntrlRnfBot formsRnfB = m_Data.FormsRnfB;
        // Spacings use MPlus3 units and diameters use Meter. The cover boxes are registered in the
        // branch below, on the inner EditBox or on the combo depending on the mode.
        m_Dfm.AddUnitObject(editBox1, Autodesk.REX.Framework.EUnitType.MPlus3, 1);
        m_Dfm.AddUnitObject(editBox2, Autodesk.REX.Framework.EUnitType.MPlus3, 1);
        m_Dfm.AddUnitObject(editBox6, Autodesk.REX.Framework.EUnitType.Meter, 1);
        m_Dfm.AddUnitObject(editBox7, Autodesk.REX.Framework.EUnitType.Meter, 1);
        // Under Robot or Abascus the covers are typed as plain numbers. Units and limits must then
        // go on the inner EditBox, since that is what the user edits. In the other branch they go
        // on the combo, which offers the cover list.
        if (extension.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.Robot || extension.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.Abascus)
        {
            bASD = true;
            editBox3.TextBoxMode = true;
            editBox4.TextBoxMode = true;
            editBox5.TextBoxMode = true;
            // Text mode narrows the three cover boxes to 85 wide. List mode widens them to 132 so
            // the list entries fit.
            editBox3.Size = new Size(85, 21);
            editBox4.Size = new Size(85, 21);
            editBox5.Size = new Size(85, 21);
            m_Dfm.AddUnitObject(editBox3.EditBox, Autodesk.REX.Framework.EUnitType.Millimeter, 1);
            m_Dfm.AddUnitObject(editBox4.EditBox, Autodesk.REX.Framework.EUnitType.Millimeter, 1);
            m_Dfm.AddUnitObject(editBox5.EditBox, Autodesk.REX.Framework.EUnitType.Millimeter, 1);
            // The limits are passed as base values with isMeter set, taken from the Min and Max
            // fields of FormsRnfB.
            m_Dfm.SetBaseMaxValue(editBox3.EditBox, isMeter: true, formsRnfB.CoverMax);
            m_Dfm.SetBaseMaxValue(editBox4.EditBox, isMeter: true, formsRnfB.CoverlMax);
            m_Dfm.SetBaseMaxValue(editBox5.EditBox, isMeter: true, formsRnfB.CoverbMax);
            m_Dfm.SetBaseMinValue(editBox3.EditBox, isMeter: true, formsRnfB.CoverMin);
            m_Dfm.SetBaseMinValue(editBox4.EditBox, isMeter: true, formsRnfB.CoverlMin);
            m_Dfm.SetBaseMinValue(editBox5.EditBox, isMeter: true, formsRnfB.CoverbMin);
        }
        else
        {
            editBox3.TextBoxMode = false;
            editBox4.TextBoxMode = false;
            editBox5.TextBoxMode = false;
            editBox3.Size = new Size(132, 21);
            editBox4.Size = new Size(132, 21);
            editBox5.Size = new Size(132, 21);
            m_Dfm.AddUnitObject(editBox3, Autodesk.REX.Framework.EUnitType.Millimeter, 1);
            m_Dfm.AddUnitObject(editBox4, Autodesk.REX.Framework.EUnitType.Millimeter, 1);
            m_Dfm.AddUnitObject(editBox5, Autodesk.REX.Framework.EUnitType.Millimeter, 1);
            m_Dfm.SetBaseMaxValue(editBox3, isMeter: true, formsRnfB.CoverMax);
            m_Dfm.SetBaseMaxValue(editBox4, isMeter: true, formsRnfB.CoverlMax);
            m_Dfm.SetBaseMaxValue(editBox5, isMeter: true, formsRnfB.CoverbMax);
            m_Dfm.SetBaseMinValue(editBox3, isMeter: true, formsRnfB.CoverMin);
            m_Dfm.SetBaseMinValue(editBox4, isMeter: true, formsRnfB.CoverlMin);
            m_Dfm.SetBaseMinValue(editBox5, isMeter: true, formsRnfB.CoverbMin);
        }
        // Spacing limits are set before SetDataBase puts the stored spacings into the boxes.
        m_Dfm.SetBaseMaxValue(editBox1, isMeter: true, formsRnfB.SpacelMax);
        m_Dfm.SetBaseMaxValue(editBox2, isMeter: true, formsRnfB.SpacebMax);
        m_Dfm.SetBaseMinValue(editBox1, isMeter: true, formsRnfB.SpacelMin);
        m_Dfm.SetBaseMinValue(editBox2, isMeter: true, formsRnfB.SpacebMin);
        // The spacings go in as base values. SetData reads them back with GetDataBase, so a value
        // survives a SetDialog and SetData round trip unchanged.
        m_Dfm.SetDataBase(editBox1, formsRnfB.Spacel);
        m_Dfm.SetDataBase(editBox2, formsRnfB.Spaceb);
        // bASD is only set to true in the branch above, so this choice follows the same product
        // check.
        if (bASD)
        {
            m_Dfm.SetDataBase(editBox3.EditBox, formsRnfB.Cover);
            m_Dfm.SetDataBase(editBox4.EditBox, formsRnfB.Coverl);
            m_Dfm.SetDataBase(editBox5.EditBox, formsRnfB.Coverb);
        }
        else
        {
            // A false return from FillCoverComboBox means the stored cover could not be shown from
            // the list, so the stored distance is shown instead.
            if (!m_Data.FillCoverComboBox(editBox3, m_Data.InfoData.CollectionReinfCover, formsRnfB.NewCover))
            {
                m_Dfm.SetDataBase(editBox3, formsRnfB.Cover);
            }
            if (!m_Data.FillCoverComboBox(editBox4, m_Data.InfoData.CollectionReinfCover, formsRnfB.NewCoverl))
            {
                m_Dfm.SetDataBase(editBox4, formsRnfB.Coverl);
            }
            if (!m_Data.FillCoverComboBox(editBox5, m_Data.InfoData.CollectionReinfCover, formsRnfB.NewCoverb))
            {
                m_Dfm.SetDataBase(editBox5, formsRnfB.Coverb);
            }
        }
        // This must run before the selections below and before InitializePictureBox. It empties
        // and refills the combos, and it fills images1 and images2, which InitializePictureBox
        // indexes by key.
        InitializeComboBoxes();
        // Load all stored values before setting SelectedItem. Setting it raises
        // SelectedIndexChanged, and that handler reads m_ParamLong and m_ParamWidth to reselect
        // the stored grade.
        m_RebarLong = formsRnfB.RebarLong;
        m_ParamLong = formsRnfB.ParamLong;
        m_HookLong = formsRnfB.HookLong;
        m_RebarWidth = formsRnfB.RebarWidth;
        m_ParamWidth = formsRnfB.ParamWidth;
        m_HookWidth = formsRnfB.HookWidth;
        m_Cover = formsRnfB.NewCover;
        m_Coverl = formsRnfB.NewCoverl;
        m_Coverb = formsRnfB.NewCoverb;
        // A selection is only attempted when the list has items. With an empty list the field
        // keeps the stored object.
        if (comboBox1.Items.Count > 0)
        {
            // Setting the bar raises comboBox1_SelectedIndexChanged. That handler calls
            // ControlComboSteel with m_ParamLong, which fills comboBox3, shows the diameter in
            // editBox6, and selects the stored grade or the first one. comboBox3's handler then
            // updates m_ParamLong.
            comboBox1.SelectedItem = m_RebarLong;
        }
        if (comboBox4.Items.Count > 0)
        {
            // Hooks only set m_HookLong through the handler. Nothing else depends on them.
            comboBox4.SelectedItem = m_HookLong;
        }
        if (comboBox5.Items.Count > 0)
        {
            // This is the same chain as comboBox1, but it goes through comboBox8, editBox7 and
            // m_ParamWidth.
            comboBox5.SelectedItem = m_RebarWidth;
        }
        if (comboBox6.Items.Count > 0)
        {
            comboBox6.SelectedItem = m_HookWidth;
        }
        // The previews come last because they need images1 and images2 filled and m_Data set.
        InitializePictureBox();
    }

    /// <summary>
    /// This copies the page's state into Data.FormsRnfB. Before SetDialog it does nothing, because
    /// m_Data is still null.
    /// </summary>
    public void SetData()
    {
        if (m_Data != null && m_Dfm != null)
        {
            Data.UserCntrlRnfBot formsRnfB = m_Data.FormsRnfB;
            // These are list indexes found by matching names. Each is -1 when nothing is selected
            // or no name matches.
            formsRnfB.Cntrl_ComboRebarLong = GetRebarLong;
            // Each grade index looks up its bar again through GetRebarLong or GetRebarWidth. So
            // these indexes depend on the current bar selection and not on m_RebarLong.
            formsRnfB.Cntrl_ComboSteelLong = GetSteelBarLong;
            formsRnfB.Cntrl_ComboSteelWidth = GetSteelBarWidth;
            formsRnfB.Cntrl_ComboHookLong = GetHooksBarLong;
            formsRnfB.Cntrl_ComboRebarWidth = GetRebarWidth;
            formsRnfB.Cntrl_ComboHookWidth = GetHooksBarWidth;
            // The objects are written next to the indexes and names. A reader of FormsRnfB can use
            // whichever form it needs.
            formsRnfB.RebarLong = m_RebarLong;
            formsRnfB.RebarWidth = m_RebarWidth;
            formsRnfB.HookLong = m_HookLong;
            formsRnfB.HookWidth = m_HookWidth;
            formsRnfB.ParamLong = m_ParamLong;
            formsRnfB.ParamWidth = m_ParamWidth;
            // SetData reads names from all six selections, so none of them may be null here. After
            // SetDialog they hold at least the stored objects.
            formsRnfB.Cntrl_FamilesRebarLong = m_RebarLong.Name;
            formsRnfB.Cntrl_FamilesSteelLong = m_ParamLong.Material.Name;
            formsRnfB.Cntrl_FamilesHookLong = m_HookLong.Name;
            formsRnfB.Cntrl_FamilesRebarWidth = m_RebarWidth.Name;
            formsRnfB.Cntrl_FamilesHookWidth = m_HookWidth.Name;
            formsRnfB.Cntrl_FamilesSteelWidth = m_ParamWidth.Material.Name;
            // GetDataBase returns base values, which undoes the unit conversion applied when
            // SetDialog loaded the boxes.
            formsRnfB.Spacel = m_Dfm.GetDataBase(editBox1);
            formsRnfB.Spaceb = m_Dfm.GetDataBase(editBox2);
            // In text mode the cover comes from the edit box. In list mode it comes from the
            // chosen REXCover, and a null cover leaves the stored distance unchanged.
            if (bASD)
            {
                // In text mode the units were registered on the inner EditBox, so the value must
                // be read from it and not from the combo.
                formsRnfB.Cover = m_Dfm.GetDataBase(editBox3.EditBox);
                formsRnfB.Coverl = m_Dfm.GetDataBase(editBox4.EditBox);
                formsRnfB.Coverb = m_Dfm.GetDataBase(editBox5.EditBox);
            }
            else
            {
                if (m_Cover != null)
                {
                    formsRnfB.Cover = m_Cover.Distance;
                }
                if (m_Coverl != null)
                {
                    formsRnfB.Coverl = m_Coverl.Distance;
                }
                if (m_Coverb != null)
                {
                    formsRnfB.Coverb = m_Coverb.Distance;
                }
            }
            // The cover objects are written in both modes. In text mode they are the unnamed
            // covers that TextChanged made, or the stored ones if nothing valid was typed.
            formsRnfB.NewCover = m_Cover;
            formsRnfB.NewCoverl = m_Coverl;
            formsRnfB.NewCoverb = m_Coverb;
            // These indexes come from InfoData's object lookup, in the same way as GetCover and
            // the related properties.
            formsRnfB.Cntrl_ComboCover = GetCover;
            formsRnfB.Cntrl_ComboCoverl = GetCoverl;
            formsRnfB.Cntrl_ComboCoverb = GetCoverb;
            // Cover names are only written in list mode. Typed covers are created with an empty
            // name.
            if (!bASD && m_Cover != null)
            {
                formsRnfB.Cntrl_FamiliesCover = m_Cover.Name;
            }
            if (!bASD && m_Coverl != null)
            {
                formsRnfB.Cntrl_FamiliesCoverl = m_Coverl.Name;
            }
            if (!bASD && m_Coverb != null)
            {
                formsRnfB.Cntrl_FamiliesCoverb = m_Coverb.Name;
            }
        }
    }

    /// <summary>
    /// base.Controls holds only the three group boxes and pictureBox1. The nested boxes are reached
    /// through their group box, because a disabled container leaves its children unusable.
    /// </summary>
    public void EnableControls(bool Enable)
    {
        // Re-enabling reloads every value from Data through SetDialog. Any edits not yet saved
        // with SetData are lost.
        if (Enable)
        {
            foreach (Control control in base.Controls)
            {
                control.Enabled = true;
            }
            // The dialog reload re-registers units, limits and values, and refills every list from
            // Data.
            SetDialog();
            return;
        }
        foreach (Control control2 in base.Controls)
        {
            control2.Enabled = false;
            if (!(control2 is GroupBox))
            {
                // Disabled controls other than group boxes keep the window background instead of
                // turning grey.
                control2.BackColor = SystemColors.Window;
            }
        }
    }

    /// <summary>
    /// This is the index of the chosen grade among the long bar's parameters, matched by material
    /// name. It returns -1 when no grade is selected or none matches.
    /// </summary>
    private int GetSteelBarLong
    {
        get
        {
            // The bar is found by the index GetRebarLong returns, and its grades are searched in
            // parameter order.
            REXBar bar = m_Data.InfoData.Get_ReinfBar(GetRebarLong);
            if (comboBox3.SelectedItem != null)
            {
                for (int i = 0; i < bar.CountParameter; i++)
                {
                    // The match is by text. If the bar's grades are ordered X, Y and the combo
                    // shows Y, the result is 1.
                    if (bar.GetParameter(i).Material.Name == comboBox3.SelectedItem.ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// This is the same as GetSteelBarLong, but for the width bar and comboBox8.
    /// </summary>
    private int GetSteelBarWidth
    {
        get
        {
            REXBar bar = m_Data.InfoData.Get_ReinfBar(GetRebarWidth);
            if (comboBox8.SelectedItem != null)
            {
                for (int i = 0; i < bar.CountParameter; i++)
                {
                    if (bar.GetParameter(i).Material.Name == comboBox8.SelectedItem.ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// This is the index in InfoData's hook list of the first hook whose name equals the combo
    /// text. It returns -1 when nothing is selected. With duplicate names the first one wins.
    /// </summary>
    private int GetHooksBarLong
    {
        get
        {
            if (comboBox4.SelectedItem != null)
            {
                // The search is linear over InfoData's hooks and returns the first name equal to
                // the combo item's ToString() text.
                for (int i = 0; i < m_Data.InfoData.Count_ReinfHook; i++)
                {
                    if (m_Data.InfoData.Get_ReinfHook(i).Name == comboBox4.SelectedItem.ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// This is the same search as GetHooksBarLong, but for comboBox6. SetData stores the result as
    /// Cntrl_ComboHookWidth.
    /// </summary>
    private int GetHooksBarWidth
    {
        get
        {
            if (comboBox6.SelectedItem != null)
            {
                for (int i = 0; i < m_Data.InfoData.Count_ReinfHook; i++)
                {
                    if (m_Data.InfoData.Get_ReinfHook(i).Name == comboBox6.SelectedItem.ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// This is the index in InfoData's bar list of the first bar whose name equals the combo text.
    /// It returns -1 when nothing is selected or no name matches.
    /// </summary>
    private int GetRebarLong
    {
        get
        {
            if (comboBox1.SelectedItem != null)
            {
                for (int i = 0; i < m_Data.InfoData.Count_ReinfBar; i++)
                {
                    // The combo item's ToString() text is compared with each bar's Name. So two
                    // bars with equal names always resolve to the lower index.
                    if (m_Data.InfoData.Get_ReinfBar(i).Name == comboBox1.SelectedItem.ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// This is the same search as GetRebarLong, but for comboBox5. GetSteelBarWidth also uses it to
    /// find the width bar.
    /// </summary>
    private int GetRebarWidth
    {
        get
        {
            if (comboBox5.SelectedItem != null)
            {
                for (int i = 0; i < m_Data.InfoData.Count_ReinfBar; i++)
                {
                    if (m_Data.InfoData.Get_ReinfBar(i).Name == comboBox5.SelectedItem.ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// The index comes from InfoData by cover object, not by name. Typed covers are created here
    /// with an empty name.
    /// </summary>
    private int GetCover
    {
        get
        {
            // The stored object is passed as it is. A typed cover is a new REXCover made in
            // editBox3_TextChanged, not an item of InfoData's list.
            return m_Data.InfoData.Get_ReinfCover(m_Cover);
        }
    }

    /// <summary>
    /// This is the same lookup as GetCover, for m_Coverl.
    /// </summary>
    private int GetCoverl
    {
        get
        {
            return m_Data.InfoData.Get_ReinfCover(m_Coverl);
        }
    }

    /// <summary>
    /// This is the same lookup as GetCover, for m_Coverb.
    /// </summary>
    private int GetCoverb
    {
        get
        {
            return m_Data.InfoData.Get_ReinfCover(m_Coverb);
        }
    }

    /// <summary>
    /// Only the three previews are redrawn from the current GeomData. Lists, selections and stored
    /// values stay as they are.
    /// </summary>
    public void ReInitFootShape()
    {
        ControlImages();
    }

    /// <summary>
    /// This has the same effect as ReInitFootShape. Both go through ControlImages to
    /// InitializePictureBox.
    /// </summary>
    public void ReInitColumnSection()
    {
        ControlImages();
    }

    private void ControlImages()
    {
        InitializePictureBox();
    }

    /// <summary>
    /// Preview choice. pictureBox1 shows the plan for the footing/column pair. pictureBox2 takes
    /// images1 and pictureBox3 takes images2, both with the same key. For example, T_SECTION with
    /// CIRCLE or RECTANGLE uses key 0, and with DIRECT or OTHER uses key 3. RECTANGLE uses keys 1
    /// and 4, and TRAPEZOID uses keys 2 and 5. Any other pair leaves all three bitmaps blank.
    /// </summary>
    private void InitializePictureBox()
    {
        // m_Data is only set in SetDialog, so this method and the ReInit methods need SetDialog to
        // have run first.
        DataGeometry geomData = m_Data.GeomData;
        // Fresh bitmaps are sized to the picture boxes each call. Each source image is drawn at
        // the top-left corner, and anything beyond the bitmap is cut off.
        Bitmap bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
        Bitmap bitmap2 = new Bitmap(pictureBox2.Width, pictureBox2.Height);
        Bitmap bitmap3 = new Bitmap(pictureBox3.Width, pictureBox3.Height);
        Graphics graphics = Graphics.FromImage(bitmap);
        Graphics graphics2 = Graphics.FromImage(bitmap2);
        Graphics graphics3 = Graphics.FromImage(bitmap3);
        // The plan resource's suffix follows the footing: T_SECTION gives 1, RECTANGLE gives 2 and
        // TRAPEZOID gives 3. Its stem follows the column: DIRECT gives ViewBotReinf, CIRCLE gives
        // ViewBotCIRCLE, RECTANGLE gives ViewBotRect and OTHER gives ViewBotSteel.
        if (geomData.typeFooting == TypeFooting.RECTANGLE && geomData.typeColumn == TypeColumn.DIRECT)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotReinf2, 0, 0);
            graphics2.DrawImage(images1[4], 0, 0);
            graphics3.DrawImage(images2[4], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.RECTANGLE && geomData.typeColumn == TypeColumn.CIRCLE)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotCIRCLE2, 0, 0);
            graphics2.DrawImage(images1[1], 0, 0);
            graphics3.DrawImage(images2[1], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.RECTANGLE && geomData.typeColumn == TypeColumn.RECTANGLE)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotRect2, 0, 0);
            graphics2.DrawImage(images1[1], 0, 0);
            graphics3.DrawImage(images2[1], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.RECTANGLE && geomData.typeColumn == TypeColumn.OTHER)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotSteel2, 0, 0);
            graphics2.DrawImage(images1[4], 0, 0);
            graphics3.DrawImage(images2[4], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.T_SECTION && geomData.typeColumn == TypeColumn.DIRECT)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotReinf1, 0, 0);
            graphics2.DrawImage(images1[3], 0, 0);
            graphics3.DrawImage(images2[3], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.T_SECTION && geomData.typeColumn == TypeColumn.CIRCLE)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotCIRCLE1, 0, 0);
            graphics2.DrawImage(images1[0], 0, 0);
            graphics3.DrawImage(images2[0], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.T_SECTION && geomData.typeColumn == TypeColumn.RECTANGLE)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotRect1, 0, 0);
            graphics2.DrawImage(images1[0], 0, 0);
            graphics3.DrawImage(images2[0], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.T_SECTION && geomData.typeColumn == TypeColumn.OTHER)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotSteel1, 0, 0);
            graphics2.DrawImage(images1[3], 0, 0);
            graphics3.DrawImage(images2[3], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.TRAPEZOID && geomData.typeColumn == TypeColumn.DIRECT)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotReinf3, 0, 0);
            graphics2.DrawImage(images1[5], 0, 0);
            graphics3.DrawImage(images2[5], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.TRAPEZOID && geomData.typeColumn == TypeColumn.CIRCLE)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotCIRCLE3, 0, 0);
            graphics2.DrawImage(images1[2], 0, 0);
            graphics3.DrawImage(images2[2], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.TRAPEZOID && geomData.typeColumn == TypeColumn.RECTANGLE)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotRect3, 0, 0);
            graphics2.DrawImage(images1[2], 0, 0);
            graphics3.DrawImage(images2[2], 0, 0);
        }
        else if (geomData.typeFooting == TypeFooting.TRAPEZOID && geomData.typeColumn == TypeColumn.OTHER)
        {
            graphics.DrawImage(Images.Images.BMP_ViewBotSteel3, 0, 0);
            graphics2.DrawImage(images1[5], 0, 0);
            graphics3.DrawImage(images2[5], 0, 0);
        }
        // Assigning the new bitmaps replaces whatever each box showed before.
        pictureBox1.Image = bitmap;
        pictureBox2.Image = bitmap2;
        pictureBox3.Image = bitmap3;
    }

    /// <summary>
    /// This runs on every SetDialog. It resets the preview dictionaries and the six lists, fixes
    /// which boxes are enabled, and hands InfoData's hook and bar collections to the combos.
    /// </summary>
    private void InitializeComboBoxes()
    {
        // The keys 0 to 5 must match the ones used in InitializePictureBox. images1 holds the
        // resources ending in 2 and images2 holds those ending in 1.
        images1.Clear();
        // Clear comes before Add. Dictionary.Add throws on a key that already exists, and
        // SetDialog can run more than once, for example from EnableControls.
        images1.Add(0, Images.Images.BMP_BotReinf12);
        images1.Add(1, Images.Images.BMP_BotReinf22);
        images1.Add(2, Images.Images.BMP_BotReinf32);
        images1.Add(3, Images.Images.BMP_BotReinf42);
        images1.Add(4, Images.Images.BMP_BotReinf52);
        images1.Add(5, Images.Images.BMP_BotReinf62);
        images2.Clear();
        images2.Add(0, Images.Images.BMP_BotReinf11);
        images2.Add(1, Images.Images.BMP_BotReinf21);
        images2.Add(2, Images.Images.BMP_BotReinf31);
        images2.Add(3, Images.Images.BMP_BotReinf41);
        images2.Add(4, Images.Images.BMP_BotReinf51);
        images2.Add(5, Images.Images.BMP_BotReinf61);
        // If clearing raises SelectedIndexChanged, the index is -1. The handlers' >= 0 check then
        // leaves the m_ fields alone, and ControlComboSteel only empties the grade list.
        comboBox1.Items.Clear();
        comboBox3.Items.Clear();
        comboBox4.Items.Clear();
        comboBox5.Items.Clear();
        comboBox6.Items.Clear();
        comboBox8.Items.Clear();
        // The diameter boxes only display the value that ControlComboSteel writes. They are never
        // edited.
        editBox6.Enabled = false;
        editBox7.Enabled = false;
        // Steel grade can only be chosen with the content generator or in Robot. Otherwise the
        // grade combos are disabled but keep the window background.
        if (m_Data.UsingContentGenerator || ((Extension)base.ThisExtension).ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.Robot)
        {
            comboBox3.Enabled = true;
            comboBox8.Enabled = true;
        }
        else
        {
            comboBox3.Enabled = false;
            comboBox8.Enabled = false;
            comboBox3.BackColor = SystemColors.Window;
            comboBox8.BackColor = SystemColors.Window;
        }
        // The same hook collection feeds both directions, and the same bar collection feeds both
        // bar lists below.
        ReadOnlyCollection<REXHook> collectionReinfHook = m_Data.InfoData.CollectionReinfHook;
        comboBox4.AddToItemHook = collectionReinfHook;
        comboBox6.AddToItemHook = collectionReinfHook;
        ReadOnlyCollection<REXBar> collectionReinfBar = m_Data.InfoData.CollectionReinfBar;
        // Filling the bar lists happens before SetDialog selects the stored bars. The selection
        // has to find the items already present.
        comboBox1.AddToItemBar = collectionReinfBar;
        comboBox5.AddToItemBar = collectionReinfBar;
    }

    /// <summary>
    /// This refills the grade list for the bar picked in ComboBoxMain and shows that bar's diameter
    /// in CurEditBox. When no bar is picked, the grade list stays empty and the diameter is left
    /// unchanged. When InfoData holds no bars, the diameter shown is 0.
    /// </summary>
    private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel, REXBarParam ComboBoxSteelIndx, REX.Controls.Forms.REXEditBox CurEditBox)
    {
        REXBar bar = ComboBoxMain.SelectedItem as REXBar;
        // The list is emptied before the null check, so choosing no bar also leaves no grades.
        ComboBoxSteel.Items.Clear();
        if (bar != null)
        {
            double databaseValue = 0.0;
            // With no bars in InfoData the diameter stays 0.0 and no grades are added, even though
            // a bar object was selected.
            if (m_Data.InfoData.Count_ReinfBar > 0)
            {
                databaseValue = bar.Diameter;
                ComboBoxSteel.AddToItemParam = bar.CollectionParameter;
            }
            // The diameter is written as a base value into a box registered in Meter units. For
            // example, a diameter of 0.012 displays in whatever unit that registration uses.
            m_Dfm.SetDataBase(CurEditBox, databaseValue);
            // The stored grade is reselected when this bar offers it.
            if (ComboBoxSteelIndx != null && ComboBoxSteel.Items.Count > 0)
            {
                // Selecting the grade here raises the grade combo's handler. That handler copies
                // the item into m_ParamLong or m_ParamWidth.
                ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
            }
            // If the stored grade is missing or absent, the first grade is taken, so a bar with
            // grades never ends up with none selected.
            if (ComboBoxSteel.SelectedItem == null && ComboBoxSteel.Items.Count > 0)
            {
                // Index 0 also goes through the grade handler. So the stored grade field ends up
                // holding the bar's first grade.
                ComboBoxSteel.SelectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// A negative index keeps the previous bar. The grade list is rebuilt with the current
    /// m_ParamLong, so switching bars keeps the same grade when the new bar offers it.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (comboBox1.SelectedIndex >= 0)
        {
            m_RebarLong = comboBox1.SelectedItem as REXBar;
        }
        ControlComboSteel(comboBox1, comboBox3, m_ParamLong, editBox6);
    }

    /// <summary>
    /// Hooks only update the field. They do not affect grades, diameters or previews.
    /// </summary>
    private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (comboBox4.SelectedIndex >= 0)
        {
            m_HookLong = comboBox4.SelectedItem as REXHook;
        }
    }

    /// <summary>
    /// This mirrors comboBox1_SelectedIndexChanged for the width direction, with comboBox8,
    /// m_ParamWidth and editBox7.
    /// </summary>
    private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (comboBox5.SelectedIndex >= 0)
        {
            m_RebarWidth = comboBox5.SelectedItem as REXBar;
        }
        ControlComboSteel(comboBox5, comboBox8, m_ParamWidth, editBox7);
    }

    private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (comboBox6.SelectedIndex >= 0)
        {
            m_HookWidth = comboBox6.SelectedItem as REXHook;
        }
    }

    /// <summary>
    /// This also runs when ControlComboSteel picks a grade in code. So m_ParamLong follows every
    /// bar change, and no click on the grade list is needed.
    /// </summary>
    private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (comboBox3.SelectedIndex >= 0)
        {
            m_ParamLong = comboBox3.SelectedItem as REXBarParam;
        }
    }

    /// <summary>
    /// This mirrors comboBox3_SelectedIndexChanged for the width grade.
    /// </summary>
    private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (comboBox8.SelectedIndex >= 0)
        {
            m_ParamWidth = comboBox8.SelectedItem as REXBarParam;
        }
    }

    /// <summary>
    /// This is list mode only. The combo index is used directly as an index into InfoData's cover
    /// list, so the combo items must stay in the order FillCoverComboBox gave them.
    /// </summary>
    private void editBox3_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!editBox3.TextBoxMode && editBox3.SelectedIndex >= 0)
        {
            m_Cover = m_Data.InfoData.Get_ReinfCover(editBox3.SelectedIndex);
        }
    }

    /// <summary>
    /// A typed or selected value creates an unnamed cover holding only the distance. Values of
    /// 0.0001 base units or less are ignored, so clearing the box or typing 0 keeps the previous
    /// cover.
    /// </summary>
    private void editBox3_TextChanged(object sender, EventArgs e)
    {
        // The value is read from the same object its units were registered on in SetDialog. The
        // inner EditBox is used in text mode and the combo in list mode.
        if (bASD)
        {
            // For example, a base value of 0.00005 is ignored and m_Cover stays as it was. A base
            // value of 0.03 replaces m_Cover with an unnamed cover whose distance is 0.03.
            if (m_Dfm.GetDataBase(editBox3.EditBox) > 0.0001)
            {
                m_Cover = new REXCover("", m_Dfm.GetDataBase(editBox3.EditBox));
            }
        }
        else if (m_Dfm.GetDataBase(editBox3) > 0.0001)
        {
            m_Cover = new REXCover("", m_Dfm.GetDataBase(editBox3));
        }
    }

    /// <summary>
    /// This is the same as editBox3_SelectedIndexChanged, but for m_Coverl.
    /// </summary>
    private void editBox4_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!editBox4.TextBoxMode && editBox4.SelectedIndex >= 0)
        {
            m_Coverl = m_Data.InfoData.Get_ReinfCover(editBox4.SelectedIndex);
        }
    }

    /// <summary>
    /// This is the same rule as editBox3_TextChanged, but for m_Coverl.
    /// </summary>
    private void editBox4_TextChanged(object sender, EventArgs e)
    {
        if (bASD)
        {
            if (m_Dfm.GetDataBase(editBox4.EditBox) > 0.0001)
            {
                m_Coverl = new REXCover("", m_Dfm.GetDataBase(editBox4.EditBox));
            }
        }
        else if (m_Dfm.GetDataBase(editBox4) > 0.0001)
        {
            m_Coverl = new REXCover("", m_Dfm.GetDataBase(editBox4));
        }
    }

    /// <summary>
    /// This is the same as editBox3_SelectedIndexChanged, but for m_Coverb.
    /// </summary>
    private void editBox5_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!editBox5.TextBoxMode && editBox5.SelectedIndex >= 0)
        {
            m_Coverb = m_Data.InfoData.Get_ReinfCover(editBox5.SelectedIndex);
        }
    }

    /// <summary>
    /// This is the same rule as editBox3_TextChanged, but for m_Coverb.
    /// </summary>
    private void editBox5_TextChanged(object sender, EventArgs e)
    {
        if (bASD)
        {
            if (m_Dfm.GetDataBase(editBox5.EditBox) > 0.0001)
            {
                m_Coverb = new REXCover("", m_Dfm.GetDataBase(editBox5.EditBox));
            }
        }
        else if (m_Dfm.GetDataBase(editBox5) > 0.0001)
        {
            m_Coverb = new REXCover("", m_Dfm.GetDataBase(editBox5));
        }
    }

    /// <summary>
    /// components is disposed only when it exists. base.Dispose always runs so the control and its
    /// children are released.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the child controls, lays them out from resources and wires the handlers. Each of
    /// editBox3, editBox4 and editBox5 gets both SelectedIndexChanged and TextChanged, and the six
    /// combos get SelectedIndexChanged. TextBoxMode and Size set here are later overridden by
    /// SetDialog's mode branch.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DReinfFootingSpread.Resources.Dialogs.UserControlReinfBot));
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.editBox3 = new REX.Controls.Forms.REXComboBox();
        this.label3 = new System.Windows.Forms.Label();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.editBox6 = new REX.Controls.Forms.REXEditBox();
        this.editBox4 = new REX.Controls.Forms.REXComboBox();
        this.editBox1 = new REX.Controls.Forms.REXEditBox();
        this.label22 = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.label21 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.label20 = new System.Windows.Forms.Label();
        this.pictureBox3 = new REX.Controls.Forms.REXPictureBox();
        this.comboBox1 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.label14 = new System.Windows.Forms.Label();
        this.comboBox3 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
        this.comboBox4 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.editBox7 = new REX.Controls.Forms.REXEditBox();
        this.editBox5 = new REX.Controls.Forms.REXComboBox();
        this.editBox2 = new REX.Controls.Forms.REXEditBox();
        this.label26 = new System.Windows.Forms.Label();
        this.label25 = new System.Windows.Forms.Label();
        this.label24 = new System.Windows.Forms.Label();
        this.label18 = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.pictureBox2 = new REX.Controls.Forms.REXPictureBox();
        this.comboBox5 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
        this.label10 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.comboBox8 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
        this.comboBox6 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
        this.pictureBox1 = new REX.Controls.Forms.REXPictureBox();
        this.groupBox1.SuspendLayout();
        this.groupBox3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
        this.groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.editBox3);
        this.groupBox1.Controls.Add(this.label3);
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        // 
        // editBox3
        // 
        this.editBox3.BackColor = System.Drawing.SystemColors.Window;
        this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editBox3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editBox3.Complex = false;
        this.editBox3.ComplexSeparator = ",";
        this.editBox3.ComplexSpaceSeparator = false;
        this.editBox3.ComplexUnitOnEnd = false;
        this.editBox3.CorrectValue = "";
        this.editBox3.DataType = REX.Controls.Common.EControlType.NotNegativeDouble;
        this.editBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.editBox3.DropDownWidthLimit = 400;
        this.editBox3.Epsilon = 0D;
        this.editBox3.InvalidCharacters = "";
        this.editBox3.ListValidation = false;
        resources.ApplyResources(this.editBox3, "editBox3");
        this.editBox3.MaxTokens = 0;
        this.editBox3.MinTokens = 0;
        this.editBox3.Name = "editBox3";
        this.editBox3.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.editBox3.OriginalTextOnEnter = false;
        this.editBox3.RangeMax = 0D;
        this.editBox3.RangeMin = 0D;
        this.editBox3.RememberCorrect = true;
        this.editBox3.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.editBox3.RoundingIncrement = 0.01D;
        this.editBox3.Separator = ".";
        this.editBox3.Tag = "UC_CoverChar";
        this.editBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.editBox3.TextBoxMode = false;
        this.editBox3.SelectedIndexChanged += new System.EventHandler(this.editBox3_SelectedIndexChanged);
        this.editBox3.TextChanged += new System.EventHandler(this.editBox3_TextChanged);
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.editBox6);
        this.groupBox3.Controls.Add(this.editBox4);
        this.groupBox3.Controls.Add(this.editBox1);
        this.groupBox3.Controls.Add(this.label22);
        this.groupBox3.Controls.Add(this.label16);
        this.groupBox3.Controls.Add(this.label21);
        this.groupBox3.Controls.Add(this.label15);
        this.groupBox3.Controls.Add(this.label20);
        this.groupBox3.Controls.Add(this.pictureBox3);
        this.groupBox3.Controls.Add(this.comboBox1);
        this.groupBox3.Controls.Add(this.label2);
        this.groupBox3.Controls.Add(this.label9);
        this.groupBox3.Controls.Add(this.label12);
        this.groupBox3.Controls.Add(this.label13);
        this.groupBox3.Controls.Add(this.label14);
        this.groupBox3.Controls.Add(this.comboBox3);
        this.groupBox3.Controls.Add(this.comboBox4);
        resources.ApplyResources(this.groupBox3, "groupBox3");
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.TabStop = false;
        // 
        // editBox6
        // 
        this.editBox6.BackColor = System.Drawing.SystemColors.Window;
        this.editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editBox6.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editBox6.Complex = false;
        this.editBox6.ComplexSpaceSeparator = false;
        this.editBox6.ComplexUnitOnEnd = false;
        this.editBox6.CorrectValue = "";
        this.editBox6.DataType = REX.Controls.Common.EControlType.NotNegativeDouble;
        resources.ApplyResources(this.editBox6, "editBox6");
        this.editBox6.Epsilon = 0D;
        this.editBox6.InvalidCharacters = "";
        this.editBox6.MaxTokens = 0;
        this.editBox6.MinTokens = 0;
        this.editBox6.Name = "editBox6";
        this.editBox6.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.editBox6.OriginalTextOnEnter = false;
        this.editBox6.RangeMax = 0D;
        this.editBox6.RangeMin = 0D;
        this.editBox6.RememberCorrect = false;
        this.editBox6.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.editBox6.RoundingIncrement = 0.01D;
        this.editBox6.Separator = ".";
        this.editBox6.Tag = "UC_BarDiameter";
        // 
        // editBox4
        // 
        this.editBox4.BackColor = System.Drawing.SystemColors.Window;
        this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editBox4.Complex = false;
        this.editBox4.ComplexSeparator = ",";
        this.editBox4.ComplexSpaceSeparator = false;
        this.editBox4.ComplexUnitOnEnd = false;
        this.editBox4.CorrectValue = "";
        this.editBox4.DataType = REX.Controls.Common.EControlType.NotNegativeDouble;
        this.editBox4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.editBox4.DropDownWidthLimit = 400;
        this.editBox4.Epsilon = 0D;
        this.editBox4.InvalidCharacters = "";
        this.editBox4.ListValidation = false;
        resources.ApplyResources(this.editBox4, "editBox4");
        this.editBox4.MaxTokens = 0;
        this.editBox4.MinTokens = 0;
        this.editBox4.Name = "editBox4";
        this.editBox4.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.editBox4.OriginalTextOnEnter = false;
        this.editBox4.RangeMax = 0D;
        this.editBox4.RangeMin = 0D;
        this.editBox4.RememberCorrect = true;
        this.editBox4.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.editBox4.RoundingIncrement = 0.01D;
        this.editBox4.Separator = ".";
        this.editBox4.Tag = "UC_CoverChar";
        this.editBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.editBox4.TextBoxMode = false;
        this.editBox4.SelectedIndexChanged += new System.EventHandler(this.editBox4_SelectedIndexChanged);
        this.editBox4.TextChanged += new System.EventHandler(this.editBox4_TextChanged);
        // 
        // editBox1
        // 
        this.editBox1.BackColor = System.Drawing.SystemColors.Window;
        this.editBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editBox1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.editBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editBox1.Complex = false;
        this.editBox1.ComplexSpaceSeparator = false;
        this.editBox1.ComplexUnitOnEnd = false;
        this.editBox1.CorrectValue = "";
        this.editBox1.DataType = REX.Controls.Common.EControlType.NotNegativeDouble;
        this.editBox1.Epsilon = 0D;
        this.editBox1.InvalidCharacters = "";
        resources.ApplyResources(this.editBox1, "editBox1");
        this.editBox1.MaxTokens = 0;
        this.editBox1.MinTokens = 0;
        this.editBox1.Name = "editBox1";
        this.editBox1.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.editBox1.OriginalTextOnEnter = false;
        this.editBox1.RangeMax = 0D;
        this.editBox1.RangeMin = 0D;
        this.editBox1.RememberCorrect = false;
        this.editBox1.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.editBox1.RoundingIncrement = 0.01D;
        this.editBox1.Separator = ".";
        this.editBox1.Tag = "UC_Spacing";
        // 
        // label22
        // 
        resources.ApplyResources(this.label22, "label22");
        this.label22.Name = "label22";
        // 
        // label16
        // 
        resources.ApplyResources(this.label16, "label16");
        this.label16.Name = "label16";
        // 
        // label21
        // 
        resources.ApplyResources(this.label21, "label21");
        this.label21.Name = "label21";
        // 
        // label15
        // 
        resources.ApplyResources(this.label15, "label15");
        this.label15.Name = "label15";
        // 
        // label20
        // 
        resources.ApplyResources(this.label20, "label20");
        this.label20.Name = "label20";
        // 
        // pictureBox3
        // 
        this.pictureBox3.BackColor = System.Drawing.Color.White;
        resources.ApplyResources(this.pictureBox3, "pictureBox3");
        this.pictureBox3.Name = "pictureBox3";
        this.pictureBox3.TabStop = false;
        // 
        // comboBox1
        // 
        this.comboBox1.BackColor = System.Drawing.SystemColors.Window;
        this.comboBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.comboBox1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.comboBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
        this.comboBox1.Complex = false;
        this.comboBox1.ComplexSpaceSeparator = false;
        this.comboBox1.ComplexUnitOnEnd = false;
        this.comboBox1.CorrectValue = "";
        this.comboBox1.DataType = REX.Controls.Common.EControlType.SelectFromList;
        this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox1.DropDownWidthLimit = 400;
        this.comboBox1.Epsilon = 0D;
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.InvalidCharacters = "";
        this.comboBox1.ListValidation = false;
        resources.ApplyResources(this.comboBox1, "comboBox1");
        this.comboBox1.MaxTokens = 0;
        this.comboBox1.MinTokens = 0;
        this.comboBox1.Name = "comboBox1";
        this.comboBox1.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.comboBox1.OriginalTextOnEnter = false;
        this.comboBox1.RangeMax = 0D;
        this.comboBox1.RangeMin = 0D;
        this.comboBox1.RememberCorrect = false;
        this.comboBox1.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.comboBox1.RoundingIncrement = 1E-08D;
        this.comboBox1.Separator = ".";
        this.comboBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.comboBox1.TextBoxMode = false;
        this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.Name = "label2";
        // 
        // label9
        // 
        resources.ApplyResources(this.label9, "label9");
        this.label9.Name = "label9";
        // 
        // label12
        // 
        resources.ApplyResources(this.label12, "label12");
        this.label12.Name = "label12";
        // 
        // label13
        // 
        resources.ApplyResources(this.label13, "label13");
        this.label13.Name = "label13";
        // 
        // label14
        // 
        resources.ApplyResources(this.label14, "label14");
        this.label14.Name = "label14";
        // 
        // comboBox3
        // 
        this.comboBox3.BackColor = System.Drawing.SystemColors.Window;
        this.comboBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.comboBox3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.comboBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
        this.comboBox3.Complex = false;
        this.comboBox3.ComplexSpaceSeparator = false;
        this.comboBox3.ComplexUnitOnEnd = false;
        this.comboBox3.CorrectValue = "";
        this.comboBox3.DataType = REX.Controls.Common.EControlType.SelectFromList;
        this.comboBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox3.DropDownWidthLimit = 400;
        this.comboBox3.Epsilon = 0D;
        this.comboBox3.FormattingEnabled = true;
        this.comboBox3.InvalidCharacters = "";
        this.comboBox3.ListValidation = false;
        resources.ApplyResources(this.comboBox3, "comboBox3");
        this.comboBox3.MaxTokens = 0;
        this.comboBox3.MinTokens = 0;
        this.comboBox3.Name = "comboBox3";
        this.comboBox3.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.comboBox3.OriginalTextOnEnter = false;
        this.comboBox3.RangeMax = 0D;
        this.comboBox3.RangeMin = 0D;
        this.comboBox3.RememberCorrect = false;
        this.comboBox3.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.comboBox3.RoundingIncrement = 1E-08D;
        this.comboBox3.Separator = ".";
        this.comboBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.comboBox3.TextBoxMode = false;
        this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
        // 
        // comboBox4
        // 
        this.comboBox4.BackColor = System.Drawing.SystemColors.Window;
        this.comboBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.comboBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.comboBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
        this.comboBox4.Complex = false;
        this.comboBox4.ComplexSpaceSeparator = false;
        this.comboBox4.ComplexUnitOnEnd = false;
        this.comboBox4.CorrectValue = "";
        this.comboBox4.DataType = REX.Controls.Common.EControlType.SelectFromList;
        this.comboBox4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox4.DropDownWidthLimit = 400;
        this.comboBox4.Epsilon = 0D;
        this.comboBox4.FormattingEnabled = true;
        this.comboBox4.InvalidCharacters = "";
        this.comboBox4.ListValidation = false;
        resources.ApplyResources(this.comboBox4, "comboBox4");
        this.comboBox4.MaxTokens = 0;
        this.comboBox4.MinTokens = 0;
        this.comboBox4.Name = "comboBox4";
        this.comboBox4.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.comboBox4.OriginalTextOnEnter = false;
        this.comboBox4.RangeMax = 0D;
        this.comboBox4.RangeMin = 0D;
        this.comboBox4.RememberCorrect = false;
        this.comboBox4.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.comboBox4.RoundingIncrement = 1E-08D;
        this.comboBox4.Separator = ".";
        this.comboBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.comboBox4.TextBoxMode = false;
        this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.editBox7);
        this.groupBox2.Controls.Add(this.editBox5);
        this.groupBox2.Controls.Add(this.editBox2);
        this.groupBox2.Controls.Add(this.label26);
        this.groupBox2.Controls.Add(this.label25);
        this.groupBox2.Controls.Add(this.label24);
        this.groupBox2.Controls.Add(this.label18);
        this.groupBox2.Controls.Add(this.label17);
        this.groupBox2.Controls.Add(this.pictureBox2);
        this.groupBox2.Controls.Add(this.comboBox5);
        this.groupBox2.Controls.Add(this.label10);
        this.groupBox2.Controls.Add(this.label1);
        this.groupBox2.Controls.Add(this.label7);
        this.groupBox2.Controls.Add(this.label4);
        this.groupBox2.Controls.Add(this.label11);
        this.groupBox2.Controls.Add(this.comboBox8);
        this.groupBox2.Controls.Add(this.comboBox6);
        resources.ApplyResources(this.groupBox2, "groupBox2");
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.TabStop = false;
        // 
        // editBox7
        // 
        this.editBox7.BackColor = System.Drawing.SystemColors.Window;
        this.editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editBox7.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editBox7.Complex = false;
        this.editBox7.ComplexSpaceSeparator = false;
        this.editBox7.ComplexUnitOnEnd = false;
        this.editBox7.CorrectValue = "";
        this.editBox7.DataType = REX.Controls.Common.EControlType.NotNegativeDouble;
        resources.ApplyResources(this.editBox7, "editBox7");
        this.editBox7.Epsilon = 0D;
        this.editBox7.InvalidCharacters = "";
        this.editBox7.MaxTokens = 0;
        this.editBox7.MinTokens = 0;
        this.editBox7.Name = "editBox7";
        this.editBox7.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.editBox7.OriginalTextOnEnter = false;
        this.editBox7.RangeMax = 0D;
        this.editBox7.RangeMin = 0D;
        this.editBox7.RememberCorrect = false;
        this.editBox7.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.editBox7.RoundingIncrement = 0.01D;
        this.editBox7.Separator = ".";
        this.editBox7.Tag = "UC_BarDiameter";
        // 
        // editBox5
        // 
        this.editBox5.BackColor = System.Drawing.SystemColors.Window;
        this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editBox5.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editBox5.Complex = false;
        this.editBox5.ComplexSeparator = ",";
        this.editBox5.ComplexSpaceSeparator = false;
        this.editBox5.ComplexUnitOnEnd = false;
        this.editBox5.CorrectValue = "";
        this.editBox5.DataType = REX.Controls.Common.EControlType.NotNegativeDouble;
        this.editBox5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.editBox5.DropDownWidthLimit = 400;
        this.editBox5.Epsilon = 0D;
        this.editBox5.InvalidCharacters = "";
        this.editBox5.ListValidation = false;
        resources.ApplyResources(this.editBox5, "editBox5");
        this.editBox5.MaxTokens = 0;
        this.editBox5.MinTokens = 0;
        this.editBox5.Name = "editBox5";
        this.editBox5.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.editBox5.OriginalTextOnEnter = false;
        this.editBox5.RangeMax = 0D;
        this.editBox5.RangeMin = 0D;
        this.editBox5.RememberCorrect = true;
        this.editBox5.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.editBox5.RoundingIncrement = 0.01D;
        this.editBox5.Separator = ".";
        this.editBox5.Tag = "UC_CoverChar";
        this.editBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.editBox5.TextBoxMode = false;
        this.editBox5.SelectedIndexChanged += new System.EventHandler(this.editBox5_SelectedIndexChanged);
        this.editBox5.TextChanged += new System.EventHandler(this.editBox5_TextChanged);
        // 
        // editBox2
        // 
        this.editBox2.BackColor = System.Drawing.SystemColors.Window;
        this.editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.editBox2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
        this.editBox2.Complex = false;
        this.editBox2.ComplexSpaceSeparator = false;
        this.editBox2.ComplexUnitOnEnd = false;
        this.editBox2.CorrectValue = "";
        this.editBox2.DataType = REX.Controls.Common.EControlType.NotNegativeDouble;
        this.editBox2.Epsilon = 0D;
        this.editBox2.InvalidCharacters = "";
        resources.ApplyResources(this.editBox2, "editBox2");
        this.editBox2.MaxTokens = 0;
        this.editBox2.MinTokens = 0;
        this.editBox2.Name = "editBox2";
        this.editBox2.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.editBox2.OriginalTextOnEnter = false;
        this.editBox2.RangeMax = 0D;
        this.editBox2.RangeMin = 0D;
        this.editBox2.RememberCorrect = false;
        this.editBox2.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.editBox2.RoundingIncrement = 0.01D;
        this.editBox2.Separator = ".";
        this.editBox2.Tag = "UC_Spacing";
        // 
        // label26
        // 
        resources.ApplyResources(this.label26, "label26");
        this.label26.Name = "label26";
        // 
        // label25
        // 
        resources.ApplyResources(this.label25, "label25");
        this.label25.Name = "label25";
        // 
        // label24
        // 
        resources.ApplyResources(this.label24, "label24");
        this.label24.Name = "label24";
        // 
        // label18
        // 
        resources.ApplyResources(this.label18, "label18");
        this.label18.Name = "label18";
        // 
        // label17
        // 
        resources.ApplyResources(this.label17, "label17");
        this.label17.Name = "label17";
        // 
        // pictureBox2
        // 
        this.pictureBox2.BackColor = System.Drawing.Color.White;
        resources.ApplyResources(this.pictureBox2, "pictureBox2");
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.TabStop = false;
        // 
        // comboBox5
        // 
        this.comboBox5.BackColor = System.Drawing.SystemColors.Window;
        this.comboBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.comboBox5.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.comboBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
        this.comboBox5.Complex = false;
        this.comboBox5.ComplexSpaceSeparator = false;
        this.comboBox5.ComplexUnitOnEnd = false;
        this.comboBox5.CorrectValue = "";
        this.comboBox5.DataType = REX.Controls.Common.EControlType.SelectFromList;
        this.comboBox5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox5.DropDownWidthLimit = 400;
        this.comboBox5.Epsilon = 0D;
        this.comboBox5.FormattingEnabled = true;
        this.comboBox5.InvalidCharacters = "";
        this.comboBox5.ListValidation = false;
        resources.ApplyResources(this.comboBox5, "comboBox5");
        this.comboBox5.MaxTokens = 0;
        this.comboBox5.MinTokens = 0;
        this.comboBox5.Name = "comboBox5";
        this.comboBox5.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.comboBox5.OriginalTextOnEnter = false;
        this.comboBox5.RangeMax = 0D;
        this.comboBox5.RangeMin = 0D;
        this.comboBox5.RememberCorrect = false;
        this.comboBox5.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.comboBox5.RoundingIncrement = 1E-08D;
        this.comboBox5.Separator = ".";
        this.comboBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.comboBox5.TextBoxMode = false;
        this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
        // 
        // label10
        // 
        resources.ApplyResources(this.label10, "label10");
        this.label10.Name = "label10";
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        // 
        // label7
        // 
        resources.ApplyResources(this.label7, "label7");
        this.label7.Name = "label7";
        // 
        // label4
        // 
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        // 
        // label11
        // 
        resources.ApplyResources(this.label11, "label11");
        this.label11.Name = "label11";
        // 
        // comboBox8
        // 
        this.comboBox8.BackColor = System.Drawing.SystemColors.Window;
        this.comboBox8.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.comboBox8.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.comboBox8.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
        this.comboBox8.Complex = false;
        this.comboBox8.ComplexSpaceSeparator = false;
        this.comboBox8.ComplexUnitOnEnd = false;
        this.comboBox8.CorrectValue = "";
        this.comboBox8.DataType = REX.Controls.Common.EControlType.SelectFromList;
        this.comboBox8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox8.DropDownWidthLimit = 400;
        this.comboBox8.Epsilon = 0D;
        this.comboBox8.FormattingEnabled = true;
        this.comboBox8.InvalidCharacters = "";
        this.comboBox8.ListValidation = false;
        resources.ApplyResources(this.comboBox8, "comboBox8");
        this.comboBox8.MaxTokens = 0;
        this.comboBox8.MinTokens = 0;
        this.comboBox8.Name = "comboBox8";
        this.comboBox8.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.comboBox8.OriginalTextOnEnter = false;
        this.comboBox8.RangeMax = 0D;
        this.comboBox8.RangeMin = 0D;
        this.comboBox8.RememberCorrect = false;
        this.comboBox8.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.comboBox8.RoundingIncrement = 1E-08D;
        this.comboBox8.Separator = ".";
        this.comboBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.comboBox8.TextBoxMode = false;
        this.comboBox8.SelectedIndexChanged += new System.EventHandler(this.comboBox8_SelectedIndexChanged);
        // 
        // comboBox6
        // 
        this.comboBox6.BackColor = System.Drawing.SystemColors.Window;
        this.comboBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.comboBox6.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.comboBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
        this.comboBox6.Complex = false;
        this.comboBox6.ComplexSpaceSeparator = false;
        this.comboBox6.ComplexUnitOnEnd = false;
        this.comboBox6.CorrectValue = "";
        this.comboBox6.DataType = REX.Controls.Common.EControlType.SelectFromList;
        this.comboBox6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox6.DropDownWidthLimit = 400;
        this.comboBox6.Epsilon = 0D;
        this.comboBox6.FormattingEnabled = true;
        this.comboBox6.InvalidCharacters = "";
        this.comboBox6.ListValidation = false;
        resources.ApplyResources(this.comboBox6, "comboBox6");
        this.comboBox6.MaxTokens = 0;
        this.comboBox6.MinTokens = 0;
        this.comboBox6.Name = "comboBox6";
        this.comboBox6.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UCBox_SelectValue;
        this.comboBox6.OriginalTextOnEnter = false;
        this.comboBox6.RangeMax = 0D;
        this.comboBox6.RangeMin = 0D;
        this.comboBox6.RememberCorrect = false;
        this.comboBox6.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UCBox_RoundNone;
        this.comboBox6.RoundingIncrement = 1E-08D;
        this.comboBox6.Separator = ".";
        this.comboBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.comboBox6.TextBoxMode = false;
        this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.comboBox6_SelectedIndexChanged);
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = System.Drawing.Color.White;
        resources.ApplyResources(this.pictureBox1, "pictureBox1");
        this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.TabStop = false;
        // 
        // UserControlReinfBot
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.pictureBox1);
        this.Name = "UserControlReinfBot";
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);

    }
}
