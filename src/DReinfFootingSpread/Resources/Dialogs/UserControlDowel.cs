/*
 * Edits the dowel reinforcement of a spread footing: main bar and steel grade, top and bottom
 * hooks, dowel arrangement type, dowel counts, anchorage lengths and cover. SetDialog copies the
 * stored state in m_Data.FormsRnfD into the controls through the m_Dfm unit manager, and SetData
 * writes the controls back; between the two, the fields m_RebarMain, m_ParamMain, m_HookTop,
 * m_HookBot, m_Cover and m_ComboBoxImgIndx1 hold the current choices, and the selection handlers
 * update them. SetDialog must run before SetData, ReInitComboCover or ReInitColumnSection do
 * anything, and m_Initialize tells handlers whether loading has finished. The cover is either
 * picked from a list or typed on Bentley hosts; when this panel is unchecked or the stirrup panel
 * is checked, it is instead derived from the stirrup control. The sketch is chosen from footing
 * shape, column shape and arrangement type.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Controls.Forms;

using Autodesk.REX.Framework;

using ACAD = REX.Common;
using REX.Common;
using REX.Common.Structural.Concrete;
using REX.Controls.Common;
using REX.Common.Engine.Controls;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
    internal class UserControlDowel : REXExtensionControl
    {
        /// <summary>
        /// False while SetDialog loads controls; handlers that react to cover, image or stirrup
        /// changes check it.
        /// </summary>
        private bool m_Initialize;
        /// <summary>
        /// Written only by SetDialog and ControlLenBars: true after arrangement type 2 is chosen,
        /// false otherwise once the dialog is initialized.
        /// </summary>
        private bool m_ChangeCombo;

        // Image combo box
        private int m_ComboBoxImgIndx1; //tipo armadura

        // Rebar
        REXBar m_RebarMain;
        /// <summary>
        /// Steel grade of the main bar; ControlComboSteel uses it to reselect the grade after the
        /// bar list changes.
        /// </summary>
        REXBarParam m_ParamMain;
        /// <summary>
        /// Top and bottom hooks; the handlers ignore a cleared selection, so these keep the last
        /// choice while the combos show nothing.
        /// </summary>
        REXHook m_HookTop;
        REXHook m_HookBot;
        /// <summary>
        /// Current cover object: set from the list, from the typed value, or derived from the
        /// stirrup cover. SetData stores it as NewCover.
        /// </summary>
        REXCover m_Cover;
        /// <summary>
        /// True on Bentley hosts: the cover is typed as a value in the inner edit box instead of
        /// being picked from the cover list.
        /// </summary>
        bool bASD;

        /// <summary>
        /// Set by SetDialog from the extension; null until then, which SetData checks.
        /// </summary>
        Data m_Data;
        /// <summary>
        /// Unit manager: values go in and out of the registered boxes through SetDataBase and
        /// GetDataBase in base units.
        /// </summary>
        REXDFM m_Dfm;

        /// <summary>
        /// Holds imageList1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private REX.Controls.Forms.REXPictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label31;
        private UserComboBox comboBox4;
        private System.Windows.Forms.Label label27;
        private UserComboBox comboBox3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label6;
        private UserComboBox comboBox1;
        /// <summary>
        /// Arrangement type list, filled by SetDowels with one item for a circular column or three
        /// otherwise.
        /// </summary>
        private REX.Common.Engine.Controls.ComboBoxImage comboBoxImage1;
        private System.Windows.Forms.Label label5;
        private UserComboBox comboBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Filled by SetDowels with the three arrangement images that the image combo items refer
        /// to by index.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// numericUpDown1 holds CountC for a circular column or NumberB otherwise; numericUpDown2
        /// holds NumberL and is hidden for a circle. Both have a designer maximum of 50.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label24;
        private REX.Controls.Forms.REXEditBox editBox4;
        private REX.Controls.Forms.REXEditBox editBox3;
        private REX.Controls.Forms.REXEditBox editBox5;
        private REX.Controls.Forms.REXEditBox editBox6;
        /// <summary>
        /// A REXComboBox despite its name: the cover list, or in TextBoxMode a single edit box
        /// reached through its EditBox.
        /// </summary>
        private REX.Controls.Forms.REXComboBox editBox7;
        private REX.Controls.Forms.REXEditBox editBox1;
        /// <summary>
        /// Holds comboBox5 and label20, so HiddenObject can switch the bottom hook on its own.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        public UserControlDowel(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            // Taken here so that both SetLayout and SetDialog work with the same unit manager.
            this.m_Dfm = base.ThisExtension.DFM;

            // Styles the inner edit box of editBox7, which is what SetDialog registers and shows
            // in TextBoxMode.
            this.editBox7.EditBox.TextAlign = HorizontalAlignment.Center;
            this.editBox7.EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox7.EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.comboBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;

            this.comboBoxImage1.AdjustToCurrentResolution();
        }

        public void SetLayout()
        {
            REXTools.UpdateUnitName(this.ThisExtension, this);
        }

        public void SetDialog()
        {
            // Both flags are cleared because filling and selecting the combos below raises their
            // handlers, and the cover, image and stirrup code must not act on a half-loaded
            // dialog.
            this.m_Initialize = false;
            this.m_ChangeCombo = false;

            // ThisExtension must be an Extension; the cast throws otherwise.
            Extension ext = (Extension)this.ThisExtension;

            this.m_Data = ext.Data;
            Data.UserCntrlRnfDowel dowel = this.m_Data.FormsRnfD;

            // Boxes 3 and 5 hold anchorage as a count of bar diameters, boxes 4 and 6 the matching
            // lengths.
            this.m_Dfm.AddUnitObject(this.editBox3, EUnitType.URMS_Number, 1);
            this.m_Dfm.AddUnitObject(this.editBox4, EUnitType.URMS_Dimension, 1);
            this.m_Dfm.AddUnitObject(this.editBox5, EUnitType.URMS_Number, 1);
            this.m_Dfm.AddUnitObject(this.editBox6, EUnitType.URMS_Dimension, 1);
            this.m_Dfm.AddUnitObject(this.editBox1, EUnitType.URMS_BarDiameter, 1); // Diameter

            // On Bentley hosts the limits and units go on the inner edit box; elsewhere on the
            // combo itself. The cover range runs from the data's Cover to dowel.CoverMax.
            if (ext.ThisApplication.Context2.Product.Type == REXInterfaceType.BentleyExtension || ext.ThisApplication.Context2.Product.Type == REXInterfaceType.BentleyWorkspace)
            {
                this.bASD = true;
                this.editBox7.TextBoxMode = true;
                this.editBox7.Size = new System.Drawing.Size(85, 21);

                this.m_Dfm.AddUnitObject(this.editBox7.EditBox, EUnitType.URMS_CoverChar, 1);
                this.m_Dfm.SetBaseMaxValue(this.editBox7.EditBox, true, dowel.CoverMax);
                this.m_Dfm.SetBaseMinValue(this.editBox7.EditBox, true, this.m_Data.Cover);
            }
            else
            {
                this.editBox7.TextBoxMode = false;
                this.editBox7.Size = new System.Drawing.Size(132, 21);

                this.m_Dfm.AddUnitObject(this.editBox7, EUnitType.URMS_CoverChar, 1);
                this.m_Dfm.SetBaseMaxValue(this.editBox7, true, dowel.CoverMax);
                this.m_Dfm.SetBaseMinValue(this.editBox7, true, this.m_Data.Cover);
            }

            // Counts and lengths are bounded only below, at zero.
            this.m_Dfm.SetBaseMinValue(this.editBox3, true, 0.0);
            this.m_Dfm.SetBaseMinValue(this.editBox4, true, 0.0);
            this.m_Dfm.SetBaseMinValue(this.editBox5, true, 0.0);
            this.m_Dfm.SetBaseMinValue(this.editBox6, true, 0.0);

            // Must run before the selections below: it fills the lists, including the arrangement
            // list that the index check just after it compares against.
            this.InitializeComboBoxes();

            this.m_ComboBoxImgIndx1 = dowel.Cntrl_ComboTypeBars; //tipo armadura
            // A circular column offers only item 0, a rectangular one items 0..2, so a stored
            // index of 2 from another shape falls back to 0 here.
            if (this.m_ComboBoxImgIndx1 >= this.comboBoxImage1.Items.Count || m_ComboBoxImgIndx1 < 0)
            {
                this.m_ComboBoxImgIndx1 = 0;
            }
            // The corrected index is written back so the stored data no longer holds a type that
            // the current column shape lacks.
            dowel.Cntrl_ComboTypeBars = m_ComboBoxImgIndx1;
            // m_ParamMain must be set before comboBox1 is selected, because that handler passes it
            // to ControlComboSteel to reselect the grade.
            this.m_RebarMain = dowel.RebarMain;
            this.m_ParamMain = dowel.ParamMain;
            this.m_HookTop = dowel.HookTop;
            this.m_HookBot = dowel.HookBot;
            // Without a stored cover object, an unnamed cover is built from the stored distance.
            this.m_Cover = (dowel.NewCover == null) ? new REXCover("", dowel.Cover) : dowel.NewCover;

            if (this.comboBox1.Items.Count > 0)
            {
                this.comboBox1.SelectedItem = this.m_RebarMain;
            }

            if (this.comboBox4.Items.Count > 0)
            {
                this.comboBox4.SelectedItem = this.m_HookTop;
            }

            if (this.comboBox5.Items.Count > 0)
            {
                this.comboBox5.SelectedItem = this.m_HookBot;
            }

            if (this.comboBoxImage1.Items.Count > 0)
            {
                // SetDowels has just cleared the items, so this selection raises
                // comboBoxImage1_SelectedIndexChanged. That handler draws the sketch and runs
                // ControlLenBars and HiddenObject; the stirrup picture is skipped because
                // m_Initialize is still false.
                this.comboBoxImage1.SelectedIndex = this.m_ComboBoxImgIndx1;
            }

            if (this.bASD)
            {
                this.m_Dfm.SetDataBase(this.editBox7.EditBox, dowel.Cover);
            }
            else
            {
                // If the stored cover cannot be placed in the list, its distance is shown as a
                // plain value.
                if (!this.m_Data.FillCoverComboBox(this.editBox7, m_Data.InfoData.CollectionReinfCover, dowel.NewCover))
                {
                    this.m_Dfm.SetDataBase(this.editBox7, dowel.Cover);
                }
            }
            // The bar selection above made comboBox1's handler recompute boxes 4 and 6 from counts
            // that were not loaded yet; these stored values replace that result.
            this.m_Dfm.SetDataBase(this.editBox3, dowel.CountFoot);
            this.m_Dfm.SetDataBase(this.editBox4, dowel.LengthFoot);
            this.m_Dfm.SetDataBase(this.editBox5, dowel.CountCol);
            this.m_Dfm.SetDataBase(this.editBox6, dowel.LengthCol);

            // Needs m_Data loaded, since it reads the column shape and the stored counts.
            this.SetDowelsNumberControls();

            // cambio valor en numerico
            checkBox1.Checked = true;
            // Forcing true first means a stored false always raises CheckedChanged, which disables
            // the controls and clears the selections. A stored true raises nothing if the box was
            // already checked. ReInitComboCover, called from that handler, returns early here
            // because m_Initialize is still false.
            checkBox1.Checked = dowel.CheckInit;

            // These handlers keep the diameter counts in boxes 3 and 5 and the lengths in boxes 4
            // and 6 in step; see textBoxChangeValue.
            this.m_Dfm.ControlUnitObjectOk += new REXDFM.EventHandlerChange(textBoxChangeValue);
            this.m_Dfm.ControlUnitObjectLostFocus += new REXDFM.EventHandlerLost(textBoxLostFocus);

            // The flag goes up only after every control is loaded, so the cover, image and stirrup
            // handlers ignore the events raised while loading. ReInitComboCover is then called
            // explicitly to apply the cover state that was skipped.
            this.m_Initialize = true;
            ReInitComboCover();
        }

        public void EnableControls(bool Enable)
        {
            if (Enable == true)
            {
                // Only the direct children, the group boxes and the picture box, are switched; in
                // Windows Forms a disabled container also disables the controls it holds.
                foreach (Control c in this.Controls)
                {
                    c.Enabled = true;
                }
                // Re-enabling reloads every control from the stored data, so edits not yet written
                // back by SetData are discarded.
                this.SetDialog();
            }
            else
            {
                foreach (Control c in this.Controls)
                {
                    c.Enabled = false;
                    // Group boxes keep their colour; other controls get the window background
                    // while disabled.
                    if (!(c is GroupBox))
                    {
                        c.BackColor = System.Drawing.SystemColors.Window;
                    }
                }
            }
        }

        private void SetDowelsNumberControls()
        {
            Data.UserCntrlRnfDowel dowel = this.m_Data.FormsRnfD;

            bool circle = this.InitializeCIRCLE();

            // controles y limites
            this.numericUpDown1.Minimum = circle ? 4 : 2;
            this.numericUpDown2.Minimum = 0;

            // Set valores
            this.numericUpDown1.Value = circle ? dowel.CountC : dowel.NumberB;
            this.numericUpDown2.Value = dowel.NumberL;
            // label
            this.label10.Text = circle ? "n" : "b";
            this.label9.Visible = !circle;
            this.label11.Visible = !circle;
            this.label12.Visible = !circle;
            this.numericUpDown2.Visible = !circle;
        }

        /// <summary>
        /// Sets the Dialog Data into the Model
        /// </summary>
        public void SetData()
        {
            // Does nothing until SetDialog has loaded m_Data.
            if (null != m_Data && null != m_Dfm)
            {
                Data.UserCntrlRnfDowel dowel = this.m_Data.FormsRnfD;

                // Combos
                dowel.Cntrl_ComboTypeBars = this.m_ComboBoxImgIndx1;
                // The indices are looked up from the current objects, not read from the combos, so
                // they stay valid while an unchecked panel shows no selections.
                dowel.Cntrl_ComboRebar = this.GetRebarMain;
                dowel.Cntrl_ComboSteel = this.GetSteelMain;
                dowel.Cntrl_ComboHookTop = this.GetHooksBarTop;
                dowel.Cntrl_ComboHookBot = this.GetHooksBarBot;

                dowel.TypeReinf = this.GetTypeDowel;

                // rebar
                dowel.HookTop = this.m_HookTop;
                dowel.HookBot = this.m_HookBot;
                dowel.RebarMain = this.m_RebarMain;
                dowel.ParamMain = this.m_ParamMain;
                // The bar, its grade material and both hooks must be non-null here; they come from
                // the stored data or the last selection.
                dowel.Cntrl_FamilesRebar = this.m_RebarMain.Name;
                dowel.Cntrl_FamilesSteel = this.m_ParamMain.Material.Name;
                dowel.Cntrl_FamilesHookTop = this.m_HookTop.Name;
                dowel.Cntrl_FamilesHookBot = this.m_HookBot.Name;

                // init
                dowel.CheckInit = this.checkBox1.Checked;

                // num
                if (InitializeCIRCLE())
                {
                    // Only the count for the current column shape is written; the other keeps its
                    // stored value.
                    dowel.CountC = (int)this.numericUpDown1.Value;
                }
                else
                {
                    dowel.NumberB = (int)this.numericUpDown1.Value;
                }
                dowel.NumberL = (int)this.numericUpDown2.Value;

                //  Text box
                dowel.CountFoot = (int)this.m_Dfm.GetDataBase(this.editBox3);
                dowel.LengthFoot = this.m_Dfm.GetDataBase(this.editBox4);
                dowel.CountCol = (int)this.m_Dfm.GetDataBase(this.editBox5);
                dowel.LengthCol = this.m_Dfm.GetDataBase(this.editBox6);

                // On Bentley hosts the cover is read from the typed value; elsewhere from the
                // selected or derived cover object.
                if (this.bASD == true)
                {
                    dowel.Cover = this.m_Dfm.GetDataBase(this.editBox7.EditBox);
                }
                else if (m_Cover != null)
                {
                    dowel.Cover = this.m_Cover.Distance;
                }
                // Written in both modes. On Bentley hosts m_Cover is the last positive typed value
                // built in editBox7_TextChanged.
                dowel.NewCover = this.m_Cover;
                dowel.Cntrl_ComboCover = this.GetCoverIdx;
                if (this.bASD == false && m_Cover != null)
                {
                    dowel.Cntrl_FamiliesCover = m_Cover.Name;
                }
            }
        }

        #region Get

        /// <summary>
        /// Obtención del gancho elegido
        /// </summary>
        private int GetHooksBarTop
        {
            get
            {
                // Position of the top hook in InfoData's hook collection, stored as
                // Cntrl_ComboHookTop.
                return this.m_Data.InfoData.Get_ReinfHook(m_HookTop);
            }
        }

        /// <summary>
        /// Obtención del gancho elegido
        /// </summary>
        private int GetHooksBarBot
        {
            get
            {
                return this.m_Data.InfoData.Get_ReinfHook(m_HookBot);
            }
        }

        /// <summary>
        /// Position of m_RebarMain in InfoData's bar collection, stored as Cntrl_ComboRebar.
        /// </summary>
        private int GetRebarMain
        {
            get
            {
                return this.m_Data.InfoData.Get_ReinfBar(m_RebarMain);
            }
        }

        private int GetSteelMain
        {
            get
            {
                // Index of the grade within the selected bar's parameter collection.
                return this.m_RebarMain.GetParameter(m_ParamMain);
            }
        }

        /// <summary>
        /// Position of m_Cover in InfoData's cover collection, stored as Cntrl_ComboCover.
        /// </summary>
        private int GetCoverIdx
        {
            get
            {
                return this.m_Data.InfoData.Get_ReinfCover(m_Cover);
            }
        }
        #endregion

        #region Public Functions

        public void ReInitComboCover()
        {
            // Before SetDialog finishes, nothing is enabled, shown or derived from the stirrup
            // control.
            if (m_Initialize == false) return;

            // Cover is editable only when this panel is checked and the stirrup panel is not;
            // otherwise it is derived below.
            bool enable = !((Extension)this.ThisExtension).GetControlStirrup.GetCheck && this.GetCheck;

            // In groupBox4 only editBox7 and label15 are switched; checkBox1 matches none of the
            // types InitializeTextReadOnly handles, so it stays usable.
            this.InitializeTextReadOnly(this.groupBox4.Controls, enable);

            if (enable == true)
            {
                if (this.bASD == true)
                {
                    // m_Cover is shown again when the cover becomes editable, so a value derived
                    // while locked carries over as the starting point.
                    this.m_Dfm.SetDataBase(this.editBox7.EditBox, this.m_Cover.Distance);
                }
                else
                {
                    if (!this.m_Data.FillCoverComboBox(this.editBox7, this.m_Data.InfoData.CollectionReinfCover, this.m_Cover))
                    {
                        this.m_Dfm.SetDataBase(this.editBox7, this.m_Cover.Distance);
                    }
                }
            }
            else
            {
                UserControlStirrup userStrrup = ((Extension)this.ThisExtension).GetControlStirrup;
                // The stirrup control's bar index is turned back into a bar to read its diameter.
                REXBar rebar = this.m_Data.InfoData.Get_ReinfBar(userStrrup.GetRebarMain);

                // With the cover locked, the dowel cover follows the stirrup: stirrup cover plus
                // stirrup bar diameter, e.g. 40 + 12 = 52: the cover list's entry at that distance,
                // else a new unnamed cover.
                double coverBase = userStrrup.GetCover + rebar.Diameter;

                m_Cover = m_Data.GetCover(m_Data.InfoData.CollectionReinfCover, coverBase) ?? new REXCover("", coverBase);
                if (bASD == false)
                {
                    // In list mode no entry is shown selected while the cover is derived.
                    editBox7.SelectedIndex = -1;
                }
            }
        }

        public void ReInitFootShape()
        {
            // Only the sketch depends on footing shape; the arrangement list depends only on the
            // column shape, so it is not rebuilt here.
            this.ControlImages();
        }

        public void ReInitColumnSection()
        {
            if (this.m_Initialize == false)
            {
                return;
            }

            // SetDowels rebuilds the arrangement list for the new column shape before index 0 is
            // selected; SetDowelsNumberControls switches the count fields between the circle and
            // non-circle layout.
            this.SetDowels();
            this.SetDowelsNumberControls();
            // The section change can change the item count, so the type is reset to the first
            // option.
            this.m_ComboBoxImgIndx1 = 0;
            if (this.comboBoxImage1.Items.Count > 0)
            {
                this.comboBoxImage1.SelectedIndex = this.m_ComboBoxImgIndx1;
            }

            this.ControlImages();
        }
        #endregion

        #region Private Functions

        private void ControlImages()
        {
            this.InitializePictureBox();
        }

        private void SetDowels()
        {
            // tipo de barras
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(REX.DReinfFootingSpread.Resources.Images.Images.Combo_Dowel1);
            this.imageList1.Images.Add(REX.DReinfFootingSpread.Resources.Images.Images.Combo_Dowel2);
            this.imageList1.Images.Add(REX.DReinfFootingSpread.Resources.Images.Images.Combo_Dowel3);

            // Clearing the items resets the selection to -1, so the next SelectedIndex assignment
            // raises the change handler.
            this.comboBoxImage1.Items.Clear();
            this.comboBoxImage1.ImageList = this.imageList1;

            this.comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));

            // A circular column allows only the first dowel arrangement.
            if (m_Data.GeomData.typeColumn != TypeColumn.CIRCLE)
            {
                // Items 1 and 2 exist only for non-circular columns, which is why SetDialog falls
                // back to 0 for a larger stored index.
                this.comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
                this.comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(2));
            }
        }

        /// <summary>
        /// Initializes the combo boxes
        /// </summary>
        private void InitializeComboBoxes()
        {
            #region Limpieza

            // Rebuilds the arrangement list first, so SetDialog checks the stored type against the
            // current column shape.
            this.SetDowels();

            // Limpieza
            this.comboBox1.Items.Clear();
            this.comboBox3.Items.Clear();

            // hooks
            this.comboBox4.Items.Clear();
            this.comboBox5.Items.Clear();

            // The diameter box only displays the bar diameter written by ControlComboSteel.
            // checkBox1_CheckedChanged can enable it again through the recursive enable.
            this.editBox1.Enabled = false;

            // The steel grade can be chosen only with the content generator or in a Bentley
            // extension.
            if (m_Data.UsingContentGenerator == true || ((Extension)this.ThisExtension).ThisApplication.Context2.Product.Type == REXInterfaceType.BentleyExtension)
            {
                this.comboBox3.Enabled = true;
            }
            else
            {
                this.comboBox3.Enabled = false;
                this.comboBox3.BackColor = SystemColors.Window;
            }
            #endregion

            // Both hook combos get the same collection, so Get_ReinfHook gives comparable indices
            // for the top and bottom hook.
            ReadOnlyCollection<REXHook> collection = m_Data.InfoData.CollectionReinfHook;
            this.comboBox4.AddToItemHook = collection;
            this.comboBox5.AddToItemHook = collection;

            ReadOnlyCollection<REXBar> collection1 = m_Data.InfoData.CollectionReinfBar;
            this.comboBox1.AddToItemBar = collection1;
        }

        /// <summary>
        /// Initializes the picture box
        /// </summary>
        private void InitializePictureBox()
        {
            // Picks the sketch from footing shape, column shape and dowel type. The bitmap matches
            // the picture box size and images are drawn unscaled at the origin; combinations not
            // listed leave it blank.
            DataGeometry geom = this.m_Data.GeomData;
            System.Drawing.Bitmap Bmp = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
            System.Drawing.Graphics G = Graphics.FromImage(Bmp);
            // default(TypeColumn) is the enum's zero value; it gets its own image set, separate
            // from CIRCLE, RECTANGLE and OTHER.
            if (geom.typeFooting == TypeFooting.RECTANGLE && geom.typeColumn == default(TypeColumn))
            {
                G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelReinf2, 0, 0);
            }
            else if (geom.typeFooting == TypeFooting.RECTANGLE && geom.typeColumn == TypeColumn.CIRCLE)
            {
                G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelCIRCLE2, 0, 0);
            }
            else if (geom.typeFooting == TypeFooting.RECTANGLE && geom.typeColumn == TypeColumn.RECTANGLE)
            {
                // If SelectedIndex is -1, as after unchecking, none of the three index branches
                // match and the sketch stays blank.
                if (this.comboBoxImage1.SelectedIndex == 0)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelRect21, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 1)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelRect22, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 2)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelRect23, 0, 0);
                }
            }
            else if (geom.typeFooting == TypeFooting.RECTANGLE && geom.typeColumn == TypeColumn.OTHER)
            {
                G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelSteel2, 0, 0);
            }
            // Each footing shape starts its own if chain, but typeFooting has one value, so at
            // most one image is drawn in all.
            if (geom.typeFooting == TypeFooting.T_SECTION && geom.typeColumn == default(TypeColumn))
            {
                if (this.comboBoxImage1.SelectedIndex == 0)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelReinf11, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 1)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelReinf12, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 2)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelReinf13, 0, 0);
                }
            }
            else if (geom.typeFooting == TypeFooting.T_SECTION && geom.typeColumn == TypeColumn.CIRCLE)
            {
                G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelCIRCLE1, 0, 0);
            }
            else if (geom.typeFooting == TypeFooting.T_SECTION && geom.typeColumn == TypeColumn.RECTANGLE)
            {
                if (this.comboBoxImage1.SelectedIndex == 0)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelRect11, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 1)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelRect12, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 2)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelRect13, 0, 0);
                }
            }
            else if (geom.typeFooting == TypeFooting.T_SECTION && geom.typeColumn == TypeColumn.OTHER)
            {
                if (this.comboBoxImage1.SelectedIndex == 0)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelSteel11, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 1)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelSteel12, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 2)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelSteel13, 0, 0);
                }
            }
            if (geom.typeFooting == TypeFooting.TRAPEZOID && geom.typeColumn == default(TypeColumn))
            {
                if (this.comboBoxImage1.SelectedIndex == 0)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelReinf31, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 1)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelReinf32, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 2)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelReinf33, 0, 0);
                }
            }
            else if (geom.typeFooting == TypeFooting.TRAPEZOID && geom.typeColumn == TypeColumn.CIRCLE)
            {
                G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelCIRCLE3, 0, 0);
            }
            else if (geom.typeFooting == TypeFooting.TRAPEZOID && geom.typeColumn == TypeColumn.RECTANGLE)
            {
                if (this.comboBoxImage1.SelectedIndex == 0)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelRect31, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 1)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelRect32, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 2)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelRect33, 0, 0);
                }
            }
            else if (geom.typeFooting == TypeFooting.TRAPEZOID && geom.typeColumn == TypeColumn.OTHER)
            {
                if (this.comboBoxImage1.SelectedIndex == 0)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelSteel31, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 1)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelSteel32, 0, 0);
                }
                else if (this.comboBoxImage1.SelectedIndex == 2)
                {
                    G.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewDowelSteel33, 0, 0);
                }
            }

            // A new bitmap is built and assigned on each call; nothing is kept between calls.
            this.pictureBox1.Image = Bmp;
        }

        private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel, REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox)
        {
            // SelectedItem is null when the bar combo is cleared, and then the steel list is only
            // emptied.
            REXBar reinfMain = ComboBoxMain.SelectedItem as REXBar;

            // The steel list is rebuilt for the selected bar. The previous grade is reselected if
            // present, else the first one. With an empty bar list the diameter shows 0; with no
            // bar selected the list stays empty.
            ComboBoxSteel.Items.Clear();
            if (reinfMain != null)
            {
                double DiamCur = 0;
                if (m_Data.InfoData.Count_ReinfBar > 0)
                {
                    DiamCur = reinfMain.Diameter;
                    ComboBoxSteel.AddToItemParam = reinfMain.CollectionParameter;
                }
                // The diameter goes into the diameter edit box in base units, e.g. 16 for a 16
                // bar, or 0 when the bar list is empty.
                m_Dfm.SetDataBase(CurEditBox, DiamCur);
                if (ComboBoxSteelIndx != null && ComboBoxSteel.Items.Count > 0)
                {
                    // This raises comboBox3's handler, which sets m_ParamMain. If the grade is not
                    // in the new bar's list, nothing is selected and the fallback below picks the
                    // first grade, which then becomes m_ParamMain.
                    ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
                }
                if (ComboBoxSteel.SelectedItem == null && ComboBoxSteel.Items.Count > 0)
                {
                    ComboBoxSteel.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Initializes text as readonly
        /// </summary>
        private void InitializeTextReadOnly(Control.ControlCollection controls, bool enable)
        {
            foreach (Control ctrl in controls)
            {
                REXEditBox editBox = ctrl as REXEditBox;
                NumericUpDown numBox = ctrl as NumericUpDown;

                if (numBox != null)
                {
                    if (enable == true)
                    {
                        numBox.Enabled = enable;
                        numBox.BackColor = SystemColors.Window;
                    }
                    else
                    {
                        numBox.BackColor = SystemColors.Control;
                        numBox.Enabled = enable;
                    }
                }
                else if (editBox != null)
                {
                    // Every edit box first gets SetDefaultValue; only an enabled untagged or
                    // "UC_SectionDiam" box is switched to DontCare.
                    editBox.OnDisableAction = EOnDisable.SetDefaultValue;
                    // Edit boxes with no tag or tagged "UC_SectionDiam" are never toggled; an
                    // untagged box only has its disable action set.
                    if (editBox.Tag != null && editBox.Tag.ToString() != "UC_SectionDiam")
                    {
                        editBox.Enabled = enable;
                    }
                    else if (enable == true)
                    {
                        editBox.OnDisableAction = EOnDisable.DontCare;
                    }
                }

                // Labels stay enabled; only their text colour shows the state.
                Label ETD = ctrl as Label;
                if (ETD != null)
                {
                    if (enable == true)
                    {
                        ETD.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                    else
                    {
                        ETD.ForeColor = System.Drawing.SystemColors.ControlDark;
                    }
                }

                // Both the combo and its inner edit box are switched, since in TextBoxMode the
                // inner box is what the user types in.
                REXComboBox EBCombo = ctrl as REXComboBox;
                if (EBCombo != null)
                {
                    if (enable == true)
                    {
                        EBCombo.Enabled = enable;
                        EBCombo.BackColor = SystemColors.Window;
                        EBCombo.OnDisableAction = EOnDisable.DontCare;

                        EBCombo.EditBox.Enabled = enable;
                        EBCombo.EditBox.BackColor = SystemColors.Window;
                        EBCombo.EditBox.OnDisableAction = EOnDisable.DontCare;
                    }
                    else
                    {
                        EBCombo.BackColor = System.Drawing.SystemColors.Control;
                        EBCombo.Enabled = enable;
                        EBCombo.OnDisableAction = EOnDisable.SetDefaultValue;

                        EBCombo.EditBox.BackColor = System.Drawing.SystemColors.Control;
                        EBCombo.EditBox.Enabled = enable;
                        EBCombo.EditBox.OnDisableAction = EOnDisable.SetDefaultValue;
                    }
                }
                else
                {
                    // Reached only for controls that are not REXComboBox.
                    ComboBox EDitComboBox = ctrl as ComboBox;
                    if (EDitComboBox != null)
                    {
                        if (enable == true)
                        {
                            EDitComboBox.Enabled = enable;
                            EDitComboBox.BackColor = SystemColors.Window;
                        }
                        else
                        {
                            EDitComboBox.BackColor = SystemColors.Control;
                            EDitComboBox.Enabled = enable;
                        }
                    }
                }

                if (ctrl.Controls.Count > 0)
                {
                    // Recurses so controls inside group boxes and panels are also switched.
                    this.InitializeTextReadOnly(ctrl.Controls, enable);
                }
            }
        }

        /// <summary>
        /// Checks the column circle
        /// </summary>
        /// <returns></returns>
        private bool InitializeCIRCLE()
        {
            if (this.m_Data.GeomData.typeColumn == TypeColumn.CIRCLE)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Controls the check of the check box
        /// </summary>
        private void ControlCheckBox()
        {
            if (this.checkBox1.Checked)
            {
                // Restoring the bar raises comboBox1's handler, which recomputes lengths from the
                // counts and rebuilds the steel list.
                if (this.comboBox1.Items.Count > 0)
                {
                    this.comboBox1.SelectedItem = this.m_RebarMain;
                }

                if (this.comboBox4.Items.Count > 0)
                {
                    this.comboBox4.SelectedItem = this.m_HookTop;
                }

                if (this.comboBox5.Items.Count > 0)
                {
                    this.comboBox5.SelectedItem = this.m_HookBot;
                }

                if (this.comboBoxImage1.Items.Count > 0)
                {
                    // Restoring the type redraws the sketch and re-applies the bottom hook state
                    // through the image handler.
                    this.comboBoxImage1.SelectedIndex = this.m_ComboBoxImgIndx1;
                }
                this.ControlLenBars();
            }
            else
            {
                // Unchecking clears the selections without touching the stored bar, hooks and
                // type, which the checked branch restores.
                this.comboBoxImage1.SelectedIndex = -1;
                this.comboBox1.SelectedIndex = -1;
                this.comboBox4.SelectedIndex = -1;
                this.comboBox5.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Controls the lenght of the bars
        /// </summary>
        private void ControlLenBars()
        {
            // Type 2 sets m_ChangeCombo; any other type clears it once the dialog is initialized.
            if (this.GetTypeDowel == 2)
            {
                this.m_ChangeCombo = true;
                return;
            }

            if (this.m_Initialize && this.m_ChangeCombo)
            {
                this.m_ChangeCombo = false;
            }
        }
        #endregion

        /// <summary>
        /// ReInitComboCover reads this for this panel's own check.
        /// </summary>
        public bool GetCheck
        {
            get
            {
                return this.checkBox1.Checked;
            }
        }

        /// <summary>
        /// In list mode m_Cover is normally set, so the combo's own value is read only when no
        /// cover object exists.
        /// </summary>
        public double GetCover
        {
            get
            {
                // Priority: typed value on Bentley hosts, then the cover object, then the combo's
                // own value.
                if (this.editBox7.TextBoxMode)
                {
                    return this.m_Dfm.GetDataBase(this.editBox7.EditBox);
                }
                else if (this.m_Cover != null)
                {
                    return this.m_Cover.Distance;
                }
                return this.m_Dfm.GetDataBase(this.editBox7);
            }
        }
        /// <summary>
        /// The last non-negative arrangement index, kept while the panel is unchecked.
        /// </summary>
        public int GetTypeDowel
        {
            get
            {
                return this.m_ComboBoxImgIndx1;
            }
        }

        /// <summary>
        /// Changes the text  of the single control
        /// </summary>
        /// <param name="sender"></param>
        private void textBoxChangeValue(IUnitObject sender)
        {
            // Anchorage length = count of diameters × bar diameter, e.g. 40 × 16 = 640, and back
            // 640 / 16 = 40. With a zero diameter the count is set to 0 rather than divided.
            double longDiam = this.m_RebarMain.Diameter;
            double longBar = 0;
            // Only boxes 3 to 6 are handled; events from the other registered boxes, the diameter
            // and cover boxes, do nothing here.
            if (sender.Equals(this.editBox3)) //anchura base
            {
                longBar = longDiam * this.m_Dfm.GetDataBase(this.editBox3);
                this.m_Dfm.SetDataBase(this.editBox4, longBar);
            }
            else if (sender.Equals(this.editBox4))
            {
                if (longDiam != 0)
                {
                    longBar = this.m_Dfm.GetDataBase(this.editBox4) / longDiam;
                }
                this.m_Dfm.SetDataBase(this.editBox3, longBar);
            }
            else if (sender.Equals(this.editBox5)) //anchura column
            {
                longBar = longDiam * this.m_Dfm.GetDataBase(this.editBox5);
                this.m_Dfm.SetDataBase(this.editBox6, longBar);
            }
            else if (sender.Equals(this.editBox6)) //anchura column
            {
                if (longDiam != 0)
                {
                    longBar = this.m_Dfm.GetDataBase(this.editBox6) / longDiam;
                }
                this.m_Dfm.SetDataBase(this.editBox5, longBar);
            }
        }

        /// <summary>
        /// Changes the text fo the "no single" control
        /// </summary>
        /// <param name="sender"></param>
        private void textBoxLostFocus(IUnitObject sender)
        {
            // On leaving a field, only the count-to-length direction is applied; a typed length is
            // not turned back into a count here.
            double longDiam = this.m_RebarMain.Diameter;
            double longBar = 0;
            // A diameter change is not applied here; comboBox1's handler recomputes the lengths
            // when the bar changes.
            if (sender.Equals(this.editBox3)) //anchura base
            {
                longBar = longDiam * this.m_Dfm.GetDataBase(this.editBox3);
                this.m_Dfm.SetDataBase(this.editBox4, longBar);
            }
            else if (sender.Equals(this.editBox5)) //anchura column
            {
                longBar = longDiam * this.m_Dfm.GetDataBase(this.editBox5);
                this.m_Dfm.SetDataBase(this.editBox6, longBar);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1, set when the panel is unchecked, is ignored, so m_RebarMain keeps the bar
            // that ControlCheckBox later restores.
            if (this.comboBox1.SelectedIndex >= 0)
            {
                // Obtenemos barra
                this.m_RebarMain = this.comboBox1.SelectedItem as REXBar;
                // Actualizamos valores
                REXBar rebar = this.m_RebarMain;
                double longDiam = rebar.Diameter;
                // Changing the bar keeps the diameter counts and recomputes both lengths, e.g. 40
                // × 20 = 800 replaces 640.
                double longBar = longDiam * this.m_Dfm.GetDataBase(this.editBox3);
                this.m_Dfm.SetDataBase(this.editBox4, longBar);

                longDiam = rebar.Diameter;
                longBar = longDiam * this.m_Dfm.GetDataBase(this.editBox5);
                this.m_Dfm.SetDataBase(this.editBox6, longBar);
            }

            // Runs for -1 too, which empties the steel list; m_ParamMain keeps its value because
            // comboBox3's handler ignores -1.
            this.ControlComboSteel(this.comboBox1, this.comboBox3, this.m_ParamMain, this.editBox1);
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 is ignored so the hook survives unchecking and is reselected by ControlCheckBox.
            if (this.comboBox4.SelectedIndex >= 0)
            {
                this.m_HookTop = this.comboBox4.SelectedItem as REXHook;
            }
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox5.SelectedIndex >= 0)
            {
                this.m_HookBot = this.comboBox5.SelectedItem as REXHook;
            }
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1, raised when ControlComboSteel clears the list, is ignored, so m_ParamMain stays
            // available for reselection.
            if (this.comboBox3.SelectedIndex >= 0)
            {
                this.m_ParamMain = this.comboBox3.SelectedItem as REXBarParam;
            }
        }

        private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 (set when the box is unchecked) is ignored, so m_ComboBoxImgIndx1 keeps the
            // last type and ControlCheckBox can restore it.
            if (this.comboBoxImage1.SelectedIndex >= 0)
            {
                this.m_ComboBoxImgIndx1 = this.comboBoxImage1.SelectedIndex;

                // The sketch is drawn before HiddenObject changes the hook panel; the stirrup
                // picture is refreshed last, only after initialization.
                this.InitializePictureBox();
                this.ControlLenBars();
                HiddenObject();

                if (this.m_Initialize == true)
                {
                    ((Extension)this.ThisExtension).GetControlStirrup.SetPicture();
                }
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Order matters: controls are enabled or disabled first, then selections are restored
            // or cleared, then the cover state is recomputed.
            this.InitializeTextReadOnly(this.Controls, this.checkBox1.Checked);
            this.ControlCheckBox();
            this.ReInitComboCover();
            if (this.checkBox1.Checked)
            {
                // When checked, the steel grade combo always ends disabled, overriding both the
                // recursive enable above and the host-based enable in InitializeComboBoxes.
                this.comboBox3.Enabled = false;
            }
        }

        private void editBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In TextBoxMode there is no list, and the typed value is handled in
            // editBox7_TextChanged.
            if (this.m_Initialize && this.editBox7.TextBoxMode == false)
            {
                if (this.editBox7.SelectedIndex >= 0)
                {
                    // The list position is used as an index into CollectionReinfCover, so the list
                    // must be filled in that collection's order.
                    this.m_Cover = this.m_Data.InfoData.Get_ReinfCover(this.editBox7.SelectedIndex);
                }
            }
        }

        private void editBox7_TextChanged(object sender, EventArgs e)
        {
            if (this.m_Initialize)
            {
                if (this.bASD)
                {
                    // Values at or below 0.0001 are ignored, so m_Cover keeps the last positive
                    // cover while the text is being edited or cleared.
                    if (this.m_Dfm.GetDataBase(this.editBox7.EditBox) > 0.0001)
                        this.m_Cover = new REXCover("", this.m_Dfm.GetDataBase(this.editBox7.EditBox));
                }
                else
                {
                    if (this.m_Dfm.GetDataBase(this.editBox7) > 0.0001)
                        this.m_Cover = new REXCover("", this.m_Dfm.GetDataBase(this.editBox7));
                }
            }
        }

        private void HiddenObject()
        {
            // Dowel type 2 disables the bottom hook panel and clears its selection. The
            // bottom-hook handler ignores -1, so m_HookBot is kept and reselected when another
            // type is chosen.
            bool enable = !(this.m_ComboBoxImgIndx1 == 2);
            // Only comboBox5 and label20 are switched.
            this.InitializeTextReadOnly(this.panel1.Controls, enable);
            if (enable)
            {
                if (this.comboBox5.Items.Count > 0)
                {
                    // Reselecting the stored hook raises comboBox5's handler, which sets m_HookBot
                    // to the same object.
                    this.comboBox5.SelectedItem = this.m_HookBot;
                }
            }
            else
            {
                this.comboBox5.SelectedIndex = -1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds imageList1; the controls themselves are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the check, cover and combo handlers; positions and texts
        /// come from the resources through ApplyResources. The Tag strings set here are what
        /// InitializeTextReadOnly tests, checkBox1 starts checked, and both count fields have a
        /// maximum of 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDowel));
            this.pictureBox1 = new REX.Controls.Forms.REXPictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.editBox1 = new REX.Controls.Forms.REXEditBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.editBox4 = new REX.Controls.Forms.REXEditBox();
            this.editBox3 = new REX.Controls.Forms.REXEditBox();
            this.editBox5 = new REX.Controls.Forms.REXEditBox();
            this.editBox6 = new REX.Controls.Forms.REXEditBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.editBox7 = new REX.Controls.Forms.REXComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox5 = new UserComboBox();
            this.comboBox4 = new UserComboBox();
            this.comboBox3 = new UserComboBox();
            this.comboBoxImage1 = new REX.Common.Engine.Controls.ComboBoxImage();
            this.comboBox1 = new UserComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.editBox1);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.comboBox4);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.comboBox3);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.comboBoxImage1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.comboBox1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBox5);
            this.panel1.Controls.Add(this.label20);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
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
            this.editBox1.DataType = default(EControlType);
            resources.ApplyResources(this.editBox1, "editBox1");
            this.editBox1.Epsilon = 0D;
            this.editBox1.InvalidCharacters = "";
            this.editBox1.MaxTokens = 0;
            this.editBox1.MinTokens = 0;
            this.editBox1.Name = "editBox1";
            this.editBox1.OnDisableAction = EOnDisable.DontCare;
            this.editBox1.OriginalTextOnEnter = false;
            this.editBox1.RangeMax = 0D;
            this.editBox1.RangeMin = 0D;
            this.editBox1.RememberCorrect = false;
            this.editBox1.RoundingFractional = default(EFractialRound);
            this.editBox1.RoundingIncrement = 0.01D;
            this.editBox1.Separator = ".";
            this.editBox1.Tag = "UC_BarDiameter";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericUpDown2);
            this.groupBox3.Controls.Add(this.numericUpDown1);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label11);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // numericUpDown2
            // 
            resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
            this.numericUpDown2.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.editBox4);
            this.groupBox1.Controls.Add(this.editBox3);
            this.groupBox1.Controls.Add(this.editBox5);
            this.groupBox1.Controls.Add(this.editBox6);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label18);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // editBox4
            // 
            this.editBox4.BackColor = System.Drawing.SystemColors.Window;
            this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox4.Complex = false;
            this.editBox4.ComplexSpaceSeparator = false;
            this.editBox4.ComplexUnitOnEnd = false;
            this.editBox4.CorrectValue = "";
            this.editBox4.DataType = default(EControlType);
            this.editBox4.Epsilon = 0D;
            this.editBox4.InvalidCharacters = "";
            resources.ApplyResources(this.editBox4, "editBox4");
            this.editBox4.MaxTokens = 0;
            this.editBox4.MinTokens = 0;
            this.editBox4.Name = "editBox4";
            this.editBox4.OnDisableAction = EOnDisable.SetDefaultValue;
            this.editBox4.OriginalTextOnEnter = false;
            this.editBox4.RangeMax = 0D;
            this.editBox4.RangeMin = 0D;
            this.editBox4.RememberCorrect = false;
            this.editBox4.RoundingFractional = default(EFractialRound);
            this.editBox4.RoundingIncrement = 0.01D;
            this.editBox4.Separator = ".";
            this.editBox4.Tag = "UC_SectionDim";
            // 
            // editBox3
            // 
            this.editBox3.BackColor = System.Drawing.SystemColors.Window;
            this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox3.Complex = false;
            this.editBox3.ComplexSpaceSeparator = false;
            this.editBox3.ComplexUnitOnEnd = false;
            this.editBox3.CorrectValue = "";
            this.editBox3.DataType = default(EControlType);
            this.editBox3.Epsilon = 0D;
            this.editBox3.InvalidCharacters = "";
            resources.ApplyResources(this.editBox3, "editBox3");
            this.editBox3.MaxTokens = 0;
            this.editBox3.MinTokens = 0;
            this.editBox3.Name = "editBox3";
            this.editBox3.OnDisableAction = EOnDisable.SetDefaultValue;
            this.editBox3.OriginalTextOnEnter = false;
            this.editBox3.RangeMax = 0D;
            this.editBox3.RangeMin = 0D;
            this.editBox3.RememberCorrect = false;
            this.editBox3.RoundingFractional = default(EFractialRound);
            this.editBox3.RoundingIncrement = 0.01D;
            this.editBox3.Separator = ".";
            this.editBox3.Tag = "UC_Number";
            // 
            // editBox5
            // 
            this.editBox5.BackColor = System.Drawing.SystemColors.Window;
            this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox5.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox5.Complex = false;
            this.editBox5.ComplexSpaceSeparator = false;
            this.editBox5.ComplexUnitOnEnd = false;
            this.editBox5.CorrectValue = "";
            this.editBox5.DataType = default(EControlType);
            this.editBox5.Epsilon = 0D;
            this.editBox5.InvalidCharacters = "";
            resources.ApplyResources(this.editBox5, "editBox5");
            this.editBox5.MaxTokens = 0;
            this.editBox5.MinTokens = 0;
            this.editBox5.Name = "editBox5";
            this.editBox5.OnDisableAction = EOnDisable.SetDefaultValue;
            this.editBox5.OriginalTextOnEnter = false;
            this.editBox5.RangeMax = 0D;
            this.editBox5.RangeMin = 0D;
            this.editBox5.RememberCorrect = false;
            this.editBox5.RoundingFractional = default(EFractialRound);
            this.editBox5.RoundingIncrement = 0.01D;
            this.editBox5.Separator = ".";
            this.editBox5.Tag = "UC_Number";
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
            this.editBox6.DataType = default(EControlType);
            this.editBox6.Epsilon = 0D;
            this.editBox6.InvalidCharacters = "";
            resources.ApplyResources(this.editBox6, "editBox6");
            this.editBox6.MaxTokens = 0;
            this.editBox6.MinTokens = 0;
            this.editBox6.Name = "editBox6";
            this.editBox6.OnDisableAction = EOnDisable.SetDefaultValue;
            this.editBox6.OriginalTextOnEnter = false;
            this.editBox6.RangeMax = 0D;
            this.editBox6.RangeMin = 0D;
            this.editBox6.RememberCorrect = false;
            this.editBox6.RoundingFractional = default(EFractialRound);
            this.editBox6.RoundingIncrement = 0.01D;
            this.editBox6.Separator = ".";
            this.editBox6.Tag = "UC_SectionDim";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.label28.Tag = "Yes";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.label23.Tag = "Yes";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.label21.Tag = "Yes";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.Tag = "Yes";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.Tag = "Yes";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Tag = "Yes";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.editBox7);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.checkBox1);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // editBox7
            // 
            this.editBox7.BackColor = System.Drawing.SystemColors.Window;
            this.editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox7.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox7.Complex = false;
            this.editBox7.ComplexSeparator = ",";
            this.editBox7.ComplexSpaceSeparator = false;
            this.editBox7.ComplexUnitOnEnd = false;
            this.editBox7.CorrectValue = "";
            this.editBox7.DataType = default(EControlType);
            this.editBox7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.editBox7.DropDownWidthLimit = 400;
            this.editBox7.Epsilon = 0D;
            this.editBox7.InvalidCharacters = "";
            this.editBox7.ListValidation = false;
            resources.ApplyResources(this.editBox7, "editBox7");
            this.editBox7.MaxTokens = 0;
            this.editBox7.MinTokens = 0;
            this.editBox7.Name = "editBox7";
            this.editBox7.OnDisableAction = EOnDisable.DontCare;
            this.editBox7.OriginalTextOnEnter = false;
            this.editBox7.RangeMax = 0D;
            this.editBox7.RangeMin = 0D;
            this.editBox7.RememberCorrect = true;
            this.editBox7.RoundingFractional = default(EFractialRound);
            this.editBox7.RoundingIncrement = 0.01D;
            this.editBox7.Separator = ".";
            this.editBox7.Tag = "UC_CoverChar";
            this.editBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.editBox7.TextBoxMode = false;
            this.editBox7.SelectedIndexChanged += new System.EventHandler(this.editBox7_SelectedIndexChanged);
            this.editBox7.TextChanged += new System.EventHandler(this.editBox7_TextChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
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
            this.comboBox5.DataType = EControlType.Text;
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
            this.comboBox5.OnDisableAction = EOnDisable.DontCare;
            this.comboBox5.OriginalTextOnEnter = false;
            this.comboBox5.RangeMax = 0D;
            this.comboBox5.RangeMin = 0D;
            this.comboBox5.RememberCorrect = false;
            this.comboBox5.RoundingFractional = default(EFractialRound);
            this.comboBox5.RoundingIncrement = 1E-08D;
            this.comboBox5.Separator = ".";
            this.comboBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox5.TextBoxMode = false;
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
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
            this.comboBox4.DataType = EControlType.Text;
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
            this.comboBox4.OnDisableAction = EOnDisable.DontCare;
            this.comboBox4.OriginalTextOnEnter = false;
            this.comboBox4.RangeMax = 0D;
            this.comboBox4.RangeMin = 0D;
            this.comboBox4.RememberCorrect = false;
            this.comboBox4.RoundingFractional = default(EFractialRound);
            this.comboBox4.RoundingIncrement = 1E-08D;
            this.comboBox4.Separator = ".";
            this.comboBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox4.TextBoxMode = false;
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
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
            this.comboBox3.DataType = EControlType.Text;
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
            this.comboBox3.OnDisableAction = EOnDisable.DontCare;
            this.comboBox3.OriginalTextOnEnter = false;
            this.comboBox3.RangeMax = 0D;
            this.comboBox3.RangeMin = 0D;
            this.comboBox3.RememberCorrect = false;
            this.comboBox3.RoundingFractional = default(EFractialRound);
            this.comboBox3.RoundingIncrement = 1E-08D;
            this.comboBox3.Separator = ".";
            this.comboBox3.Tag = "N";
            this.comboBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox3.TextBoxMode = false;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // comboBoxImage1
            // 
            this.comboBoxImage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImage1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxImage1, "comboBoxImage1");
            this.comboBoxImage1.Name = "comboBoxImage1";
            this.comboBoxImage1.SelectedIndexChanged += new System.EventHandler(this.comboBoxImage1_SelectedIndexChanged);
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
            this.comboBox1.DataType = EControlType.Text;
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
            this.comboBox1.OnDisableAction = EOnDisable.DontCare;
            this.comboBox1.OriginalTextOnEnter = false;
            this.comboBox1.RangeMax = 0D;
            this.comboBox1.RangeMin = 0D;
            this.comboBox1.RememberCorrect = false;
            this.comboBox1.RoundingFractional = default(EFractialRound);
            this.comboBox1.RoundingIncrement = 1E-08D;
            this.comboBox1.Separator = ".";
            this.comboBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox1.TextBoxMode = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // UserControlDowel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UserControlDowel";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
