/*
 * Provides the panel of a REX extension where the user marks bars of the Robot model as seismic
 * steel members of a chosen type. It keeps three things in step: the shared Data.steelElementList,
 * the grid, and the model, which is updated through SaveToRobot. Bars are picked in one of three
 * ways: a selection string, a bar group, or every bar carrying a chosen section. Add then creates
 * SteelElements of the type set by the frame-type and element-type combos, Modify retypes bars
 * already in the list, and Delete removes them. Grid row i shows steelElementList[i], and the
 * initial load, Add, Delete and Modify all depend on that order. SetData reloads the list from the
 * model and rebuilds the grid and combos, and CreateNotes exports the grid as an HTML table.
 */
using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SteelElement;
using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DM2008SteelMembersDefinition.Resources.Strings;
using RobotOM;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ROHTMLLib;
using DM2008Steel.DM2008GlobalCostants;
using Texts = REX.DM2008SteelMembersDefinition.Resources.Strings.Texts;

namespace REX.DM2008SteelMembersDefinition.Resources.Dialogs
{
    public class SubControlMembersDefinition : REXExtensionControl
    {
        /// <summary>
        /// Designer container for non-visual components; it is disposed in Dispose when disposing
        /// is true.
        /// </summary>
        private IContainer components;
        private Button buttonDelete;
        private GroupBox groupBoxSteelMembers;
        /// <summary>
        /// Each row mirrors the steelElementList entry at the same index. Cell 0 holds the bar
        /// number as an int, and cells 1 to 3 hold type text, section and material.
        /// </summary>
        private DataGridView dataGridViewSteelMembers;
        private Button buttonDeleteAll;
        /// <summary>
        /// Holds a Robot bar selection string. It is read by Add and Modify in bar mode and is
        /// rewritten from the grid's selected rows when the grid has focus.
        /// </summary>
        private REXEditBox rexEditBoxSelection;
        private Button buttonAdd;
        private ComboBox comboBoxDM2008ElementType;
        private RadioButton radioButtonBarSelection;
        private RadioButton radioButtonGroupSelection;
        private ComboBox comboBoxGroups;
        /// <summary>
        /// Items are added in the order concentric, eccentric, moment frame. GetCurrentElementType
        /// and InitializeComboBoxElementTypes decode the index by that order.
        /// </summary>
        private ComboBox comboBoxDM2008FrameType;
        private Button buttonModify;
        private GroupBox groupBoxSeismicMembers;
        private Label label3;
        private Label label2;
        private Label label1;
        private ComboBox comboBoxSections;
        private RadioButton radioButtonSection;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="Ext">главный класс расширения</param>
        public SubControlMembersDefinition(REXExtension Ext)
          : base(Ext)
        {
            // The designer-created controls must exist before InitializeControls fills them, so
            // the order of these two calls matters.
            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// Свойство для доступа к данным в главном классе расширения
        /// </summary>
        internal Extension ThisMainExtension => (Extension)ThisExtension;

        /// <summary>
        /// Reloads everything from the model. It refreshes the current Robot bar selection text,
        /// rebuilds steelElementList from Robot (with a progress window), refills the grid from it,
        /// and repopulates the group and section combos.
        /// </summary>
        public void SetData()
        {
            Data mainExtensionData = ((Extension)ThisExtension).Data;

            rexEditBoxSelection.Text =
                mainExtensionData.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();

            // Rows are cleared first, because InitializeDataGridView only appends; otherwise the
            // old rows would stay above the reloaded ones and break the row/list index match.
            dataGridViewSteelMembers.Rows.Clear();
            IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(ThisExtension.GetWindowForParent());
            // Replaces the shared list with one read from the model. The grid fill on the next
            // line reads this new list, so it must come after.
            mainExtensionData.steelElementList = new(mainExtensionData.robotApp, progress);
            InitializeDataGridView();

            InitializeComboBoxGroups();
            InitializeComboBoxSections();
            UpdateGUISelectionState();
        }

        /// <summary>
        /// Метод для инициализации данных
        /// </summary>
        private void InitializeControls()
        {
            // Columns must exist before any row is added by InitializeDataGridView below.
            AddDataGridViewColumns();
            Data data = ((Extension)ThisExtension).Data;

            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();

            // Frame types are filled before element types because the element-type list depends on
            // the selected frame type.
            InitializeComboBoxFramesTypes();
            InitializeComboBoxElementTypes();
            InitializeComboBoxGroups();
            InitializeComboBoxSections();

            // At this point no radio button is checked yet, so UpdateGUISelectionState falls into
            // its last branch. The next line fixes that.
            UpdateGUISelectionState();

            // Checking this radio button raises CheckedChanged, which runs UpdateGUISelectionState
            // again so only the bar-selection edit box is enabled.
            radioButtonBarSelection.Checked = true;

            InitializeDataGridView();
        }

        /// <summary>
        /// Метод для инициализации выпадающего списка типов рам
        /// </summary>
        private void InitializeComboBoxFramesTypes()
        {
            // After Clear the selected index is -1, so setting it to 0 below raises
            // SelectedIndexChanged. That fills the element-type combo for the concentric frame
            // type.
            comboBoxDM2008FrameType.Items.Clear();
            comboBoxDM2008FrameType.Items.Add(Texts.Item_CONC);
            comboBoxDM2008FrameType.Items.Add(Texts.Item_ECC);
            comboBoxDM2008FrameType.Items.Add(Texts.Item_MRF);

            comboBoxDM2008FrameType.SelectedIndex = 0;
        }

        /// <summary>
        /// Метод для инициализации выпадающего списка сечений
        /// </summary>
        private void InitializeComboBoxSections()
        {
            // Lists the names of the model's bar section labels that pass
            // ControlFunctions.IsAValidSection. Robot collections are indexed from 1 to Count
            // inclusive.
            comboBoxSections.Items.Clear();

            IRobotCollection sections = ((Extension)ThisExtension).Data.robotApp.Project.Structure.Labels.GetMany(IRobotLabelType.I_LT_BAR_SECTION);

            IRobotLabel section = null;
            for (int i = 1; i <= sections.Count; i++)
            {
                section = (IRobotLabel)sections.Get(i);

                if (ControlFunctions.IsAValidSection(section))
                {
                    comboBoxSections.Items.Add(section.Name);
                }
            }

            if (comboBoxGroups.Items.Count > 0)
            {
                comboBoxGroups.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Метод для инициализации выпадающего списка DM2008ElementType
        /// </summary>
        private void InitializeComboBoxElementTypes()
        {
            // Fills the element-type combo for the current frame type. Index 2 gives three
            // moment-frame types, index 0 gives six concentric types, and any other index gives
            // five eccentric types. The item order matches the index decoding in
            // GetCurrentElementType.
            comboBoxDM2008ElementType.Items.Clear();
            if (comboBoxDM2008FrameType.SelectedIndex == 2)
            {
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.MRF_COLUMN));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.MRF_PRIMARY_BEAM));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.MRF_SECONDARY_BEAM));
            }
            else if (comboBoxDM2008FrameType.SelectedIndex == 0)
            {
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.X_CONCENTRIC_BRACINGS));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.V_CONCENTRIC_BRACINGS));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS));
            }
            else
            {
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS));
                comboBoxDM2008ElementType.Items.Add(ElementTypeFunctions.DM2008ElementTypeToComboBoxString(
                    DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS));
            }

            // Each branch adds at least one item, so index 0 always exists here.
            comboBoxDM2008ElementType.SelectedIndex = 0;
        }

        /// <summary>
        /// Метод для инициализации выпадающего списка группы
        /// </summary>
        private void InitializeComboBoxGroups()
        {
            // Lists bar groups by their 1-based index in the group server, then enables or
            // disables the group radio button according to the count.
            comboBoxGroups.Items.Clear();
            RobotGroupServer groupServer = ((Extension)ThisExtension).Data.robotApp.Project.Structure.Groups;
            int count = groupServer.GetCount(IRobotObjectType.I_OT_BAR);
            RobotGroup group = null;
            for (int i = 1; i <= count; i++)
            {
                group = groupServer.Get(IRobotObjectType.I_OT_BAR, i);
                comboBoxGroups.Items.Add(group.Name);
            }
            // With no groups the combo stays at index -1. UpdateRadioButtonGroupsState then
            // disables group mode so that empty selection is never read.
            if (count > 0)
            {
                comboBoxGroups.SelectedIndex = 0;
            }

            UpdateRadioButtonGroupsState();
        }

        /// <summary>
        /// Метод для инициализации списка
        /// </summary>
        private void InitializeDataGridView()
        {
            // Auto-size fill is on only while rows are added, then switched off at the end of the
            // method.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewSteelMembers);

            Data data = ((Extension)ThisExtension).Data;

            // Builds the grid from steelElementList and drops elements whose section is not
            // recognised. handledSections caches names already found valid and notValidSections
            // caches names found invalid, so IsAValidSection runs once per distinct section name.
            BarMessageManager barMessageManager = new();
            List<string> handledSections = new();
            List<string> notValidSections = new();
            List<int> notValidElements = new();
            SteelElement steelElement = null;
            // Example: bars 4, 5 and 6 have section A (valid) and bar 7 has section B (invalid).
            // Bar 4 checks A and adds a row, bars 5 and 6 hit the cache and add rows, and bar 7
            // checks B and gets a warning. Bar 7 is then removed from the list after the loop.
            for (int i = 0; i < data.steelElementList.Count; i++)
            {
                steelElement = data.steelElementList[i];
                // Обработка списка
                if (!handledSections.Contains(steelElement.sectionName))
                {
                    if (notValidSections.Contains(steelElement.sectionName))
                    {
                        // The section was already rejected for an earlier element, so this element
                        // is warned and queued for removal without asking Robot again.
                        notValidElements.Add(steelElement.elementNumber);
                        barMessageManager.AddWarning(steelElement.elementNumber,
                            BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    }
                    else
                    {
                        if (ControlFunctions.IsAValidSection(data.robotApp, steelElement.sectionName))
                        {
                            // Добавление сечения
                            AddSteelElementToDataGridView(steelElement);
                            handledSections.Add(steelElement.sectionName);
                        }
                        else
                        {
                            // Сечение не подходит, удаление стального элемента из списка
                            notValidSections.Add(steelElement.sectionName);
                            notValidElements.Add(steelElement.elementNumber);
                            barMessageManager.AddWarning(steelElement.elementNumber,
                                BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                        }
                    }
                }
                else
                {
                    AddSteelElementToDataGridView(steelElement);
                }
            }

            // Удаление недопустимых элементов
            data.steelElementList.RemoveElements(notValidElements);
            // Writes the trimmed list back so the model no longer carries the dropped elements.
            data.steelElementList.SaveToRobot();

            // Вывод MessageBox при наличии предупреждений
            string message = barMessageManager.ToString(data.robotApp);
            // The warnings text is empty when every section was valid, and then no message box
            // appears.
            if (message != "")
            {
                System.Windows.Forms.MessageBox.Show(message,
                    Texts.MessageBox_Caption_Warnings,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewSteelMembers);
        }

        /// <summary>
        /// Метод для обновления состояния радио-кнопки групп
        /// </summary>
        private void UpdateRadioButtonGroupsState()
        {
            // Asks Robot for the bar group count again rather than using the combo. With zero
            // groups it forces bar-selection mode, since the group combo would be empty.
            RobotGroupServer groupServer = ((Extension)ThisExtension).Data.robotApp.Project.Structure.Groups;
            int count = groupServer.GetCount(IRobotObjectType.I_OT_BAR);
            if (count == 0)
            {
                radioButtonGroupSelection.Enabled = false;
                radioButtonBarSelection.Checked = true;
            }
            else
            {
                radioButtonGroupSelection.Enabled = true;
            }
        }

        /// <summary>
        /// Метод для обновления состояния выбора группы стержней
        /// </summary>
        private void UpdateGUISelectionState()
        {
            // Runs whenever a radio button changes and after the combos are refilled. It disables
            // a mode whose combo is empty, moving the check to bar selection if that mode was
            // active, and it puts an out-of-range combo index back to 0.
            if (comboBoxGroups.Items.Count > 0)
            {
                radioButtonGroupSelection.Enabled = true;
                if (comboBoxGroups.SelectedIndex < 0 || comboBoxGroups.SelectedIndex >= comboBoxGroups.Items.Count)
                {
                    comboBoxGroups.SelectedIndex = 0;
                }
            }
            else
            {
                if (radioButtonGroupSelection.Checked)
                {
                    radioButtonBarSelection.Checked = true;
                }

                radioButtonGroupSelection.Enabled = false;
            }

            if (comboBoxSections.Items.Count > 0)
            {
                radioButtonSection.Enabled = true;
                if (comboBoxSections.SelectedIndex < 0 || comboBoxSections.SelectedIndex >= comboBoxSections.Items.Count)
                {
                    comboBoxSections.SelectedIndex = 0;
                }
            }
            else
            {
                if (radioButtonSection.Checked)
                {
                    radioButtonBarSelection.Checked = true;
                }

                radioButtonSection.Enabled = false;
            }

            // Exactly one of the three inputs is enabled, matching the checked mode. The final
            // branch is section mode, and it also covers the case where no button is checked.
            if (radioButtonBarSelection.Checked)
            {
                rexEditBoxSelection.Enabled = true;
                comboBoxGroups.Enabled = false;
                comboBoxSections.Enabled = false;
            }
            else if (radioButtonGroupSelection.Checked)
            {
                comboBoxGroups.Enabled = true;
                rexEditBoxSelection.Enabled = false;
                comboBoxSections.Enabled = false;
            }
            else
            {
                comboBoxSections.Enabled = true;
                rexEditBoxSelection.Enabled = false;
                comboBoxGroups.Enabled = false;
            }
        }

        /// <summary>
        /// Метод для инициализации столбцов DataGridView
        /// </summary>
        private void AddDataGridViewColumns()
        {
            // The column order is fixed: other methods read cell 0 as the bar number, write cell 1
            // for the type, and CreateNotes reads all four.
            DataGridFormatFunction.FormatDataGridView(dataGridViewSteelMembers);
            dataGridViewSteelMembers.Columns.Add(Texts.COLUMN_bar_number, Texts.COLUMN_bar_number);
            dataGridViewSteelMembers.Columns.Add(Texts.COLUMN_element_type, Texts.COLUMN_element_type);
            dataGridViewSteelMembers.Columns.Add(Texts.COLUMN_section, Texts.COLUMN_section);
            dataGridViewSteelMembers.Columns.Add(Texts.COLUMN_material, Texts.COLUMN_material);
            for (int i = 0; i < dataGridViewSteelMembers.Columns.Count; i++)
            {
                DataGridViewColumn column = dataGridViewSteelMembers.Columns[i];
                column.ReadOnly = true;
                // With sorting disabled, rows stay in list order, which ModifyElements relies on
                // when it uses the list index as the row index.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridFormatFunction.FormatColumns(column, false);
            }
        }

        /// <summary>
        /// Builds a Robot bar selection from the active mode, adds new steel elements of the
        /// current type, and saves the list to the model.
        /// </summary>
        private void buttonAdd_Click(object? sender, System.EventArgs e)
        {
            // Disable input
            EnableDisableButton(false);

            Data data = ((Extension)ThisExtension).Data;

            // Selection
            RobotSelection selection = data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);

            if (radioButtonBarSelection.Checked)
            {
                selection.FromText(rexEditBoxSelection.Text);
            }
            else if (radioButtonGroupSelection.Checked)
            {
                // Group mode looks up the group's index by its displayed name, then uses that
                // group's SelList string as the selection.
                int counterGroup = data.robotApp.Project.Structure.Groups.Find(IRobotObjectType.I_OT_BAR,
                    (string)comboBoxGroups.SelectedItem);
                RobotGroup group = data.robotApp.Project.Structure.Groups.Get(IRobotObjectType.I_OT_BAR, counterGroup);
                selection.FromText(group.SelList);
            }
            else
            {
                // Section mode scans every bar in the model and adds each bar whose section label
                // name equals the chosen section.
                string currentSection = (string)comboBoxSections.SelectedItem;

                RobotBar bar = null;
                IRobotCollection asteBars = data.robotApp.Project.Structure.Bars.GetAll();
                for (int i = 1; i <= asteBars.Count; i++)
                {
                    bar = (RobotBar)asteBars.Get(i);
                    if (bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Name == currentSection)
                    {
                        selection.AddText(bar.Number.ToString());
                    }
                }
            }

            AddElements(selection, data);

            // Сохранение данных в модели
            data.steelElementList.SaveToRobot();

            // Обновление данных
            data.BarSelectionStringsUpdated = false;
            data.BarGroupsCountUpdated = false;

            // Enable input
            EnableDisableButton(true);
        }

        /// <summary>
        /// Empties both the list and the grid, keeping them in step, then saves the empty list to
        /// the model.
        /// </summary>
        private void buttonDeleteAll_Click(object? sender, System.EventArgs e)
        {
            // Отключение ввода
            EnableDisableButton(false);

            Data data = ((Extension)ThisExtension).Data;

            data.BarSelectionStringsUpdated = false;
            data.BarGroupsCountUpdated = false;
            data.steelElementList.Clear();
            dataGridViewSteelMembers.Rows.Clear();

            data.steelElementList.SaveToRobot();

            EnableDisableButton(true);
        }

        /// <summary>
        /// Removes the selected rows from the grid and the matching bar numbers from the list, so
        /// row order keeps mirroring list order.
        /// </summary>
        private void buttonDelete_Click(object? sender, System.EventArgs e)
        {
            EnableDisableButton(false);

            DataGridViewSelectedRowCollection selectedRows = dataGridViewSteelMembers.SelectedRows;

            List<int> rowindexes = new();

            foreach (DataGridViewRow row in selectedRows)
            {
                dataGridViewSteelMembers.Rows.Remove(row);
                // Cell 0 was filled with SteelElement.elementNumber by
                // AddSteelElementToDataGridView, so the cast to int matches the stored value.
                rowindexes.Add((int)row.Cells[0].Value);
            }

            Data data = ((Extension)ThisExtension).Data;

            // Удаление элементов
            data.steelElementList.RemoveElements(rowindexes);
            data.steelElementList.SaveToRobot();
            data.BarSelectionStringsUpdated = false;
            data.BarGroupsCountUpdated = false;

            EnableDisableButton(true);
        }

        private void radioButtonBarSelection_CheckedChanged(object? sender, System.EventArgs e)
        {
            UpdateGUISelectionState();
        }

        private void radioButtonSection_CheckedChanged(object? sender, System.EventArgs e)
        {
            UpdateGUISelectionState();
        }

        private void radioButtonGroupSelection_CheckedChanged(object? sender, System.EventArgs e)
        {
            UpdateGUISelectionState();
        }

        private void comboBoxDM2008FrameType_SelectedIndexChanged(object? sender, System.EventArgs e)
        {
            InitializeComboBoxElementTypes();
        }

        /// <summary>
        /// Copies the bar numbers of the selected rows into the selection edit box. Selection
        /// changes raised while the grid lacks focus, for example while rows are added or cleared
        /// in code, leave the edit box alone.
        /// </summary>
        private void dataGridViewSteelMembers_SelectionChanged(object? sender, System.EventArgs e)
        {
            if (dataGridViewSteelMembers.Focused)
            {
                RobotSelection selection = ((Extension)ThisExtension).Data.robotApp.Project.Structure.Selections.
                    Create(IRobotObjectType.I_OT_BAR);

                foreach (DataGridViewRow row in dataGridViewSteelMembers.SelectedRows)
                {
                    selection.AddText(row.Cells[0].Value.ToString());
                }

                rexEditBoxSelection.Text = selection.ToText();
            }
        }

        /// <summary>
        /// Builds the bar selection the same way as Add, then retypes the bars that are already
        /// steel elements to the currently chosen type.
        /// </summary>
        private void buttonModify_Click(object? sender, System.EventArgs e)
        {
            // Отключение ввода
            EnableDisableButton(false);

            Data data = ((Extension)ThisExtension).Data;

            // Получение выборки стержней которые нужно изменить
            RobotSelection barSelection = data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);

            if (radioButtonBarSelection.Checked)
            {
                barSelection.FromText(rexEditBoxSelection.Text);
            }
            else if (radioButtonGroupSelection.Checked)
            {
                int counterGroup = data.robotApp.Project.Structure.Groups.Find(IRobotObjectType.I_OT_BAR,
                    (string)comboBoxGroups.SelectedItem);
                RobotGroup group = data.robotApp.Project.Structure.Groups.Get(IRobotObjectType.I_OT_BAR, counterGroup);
                barSelection.FromText(group.SelList);
            }
            else
            {
                string currentSection = (string)comboBoxSections.SelectedItem;

                RobotBar bar = null;
                IRobotCollection asteBars = data.robotApp.Project.Structure.Bars.GetAll();
                for (int i = 1; i <= asteBars.Count; i++)
                {
                    bar = (RobotBar)asteBars.Get(i);
                    if (bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Name == currentSection)
                    {
                        barSelection.AddText(bar.Number.ToString());
                    }
                }
            }

            ModifyElements(barSelection, data);

            data.BarSelectionStringsUpdated = false;
            data.BarGroupsCountUpdated = false;

            // Enable input
            EnableDisableButton(true);
        }

        /// <summary>
        /// A bar found in secElementsList counts as secondary, and AddElements refuses such bars.
        /// </summary>
        private bool IsASecondaryElement(int barNumber)
        {
            // Поиск во вторичных элементах
            return ((Extension)ThisExtension).Data.secElementsList.ElementAlreadyPresent(barNumber);
        }

        /// <summary>
        /// Disables the four action buttons while a handler works and re-enables them at the end of
        /// that handler. If a step throws before the end, they stay disabled.
        /// </summary>
        private void EnableDisableButton(bool enabled)
        {
            buttonAdd.Enabled = enabled;
            buttonDelete.Enabled = enabled;
            buttonDeleteAll.Enabled = enabled;
            buttonModify.Enabled = enabled;
        }

        /// <summary>
        /// Values are listed in column order. The bar number goes in as the element's own number,
        /// which Delete later casts back to int.
        /// </summary>
        private void AddSteelElementToDataGridView(SteelElement steelElement)
        {
            object[] rowValues =
                    {steelElement.elementNumber,
                    ElementTypeFunctions.DM2008ElementTypeToGUIString(steelElement.dm2008ElementType),
                    steelElement.sectionName,
                    steelElement.materialName
                    };

            dataGridViewSteelMembers.Rows.Add(rowValues);
        }

        /// <summary>
        /// Метод для добавления элементов с выборкой
        /// </summary>
        /// <param name="selection">Выборка</param>
        /// <param name="data">Данные</param>
        private void AddElements(RobotSelection selection, Data data)
        {
            // Sorts each selected bar into one of four outcomes: secondary (refused), already
            // listed (refused), not steel (refused), or new steel member. New members go to both
            // the grid and the list, appended together to keep index order. Refused bars are
            // collected into three selections and reported in one warning box.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewSteelMembers);

            bool present = false;
            bool presentSteel = false;
            bool notSteel = false;

            RobotSelection secSelection = data.robotApp.Project.Structure.Selections
                .Create(IRobotObjectType.I_OT_BAR);
            RobotSelection actSelection = data.robotApp.Project.Structure.Selections
                .Create(IRobotObjectType.I_OT_BAR);
            RobotSelection iNotSteel = data.robotApp.Project.Structure.Selections
                .Create(IRobotObjectType.I_OT_BAR);

            int currentElement = 1;
            DM2008SteelElementType steelElementType = GetCurrentElementType();
            // Robot selections are 1-based, hence Get(i + 1). Example: selection "1to3" where bar
            // 1 is secondary, bar 2 is listed and bar 3 is steel: bar 3 is added, and the warning
            // names 1 as secondary and 2 as already present.
            for (int i = 0; i < selection.Count; i++)
            {
                currentElement = selection.Get(i + 1);
                if (!IsASecondaryElement(currentElement))
                {
                    if (!data.steelElementList.AlreadyContainsBar(currentElement))
                    {
                        // Добавление элемента, если это стальной элемент
                        SteelElement element = new(data.robotApp, currentElement, steelElementType);
                        // A SteelElement is built for every unlisted bar, but only one flagged as
                        // a steel member is kept.
                        if (element.isASteelMember)
                        {
                            AddSteelElementToDataGridView(element);
                            data.steelElementList.Add(element);
                        }
                        else
                        {
                            iNotSteel.AddOne(currentElement);
                            notSteel = true;
                        }
                    }
                    else
                    {
                        presentSteel = true;
                        actSelection.AddOne(currentElement);
                    }
                }
                else
                {
                    present = true;
                    secSelection.AddOne(currentElement);
                }
            }

            data.steelElementList.SaveToRobot();

            // Each category found adds its text plus the bar list and a CRLF. The box is shown
            // only if at least one category applies.
            string MessageBoxText = "";
            if (present)
            {
                MessageBoxText = MessageBoxText + Texts.MessageBox_Secondary_Elements + secSelection.ToText() + "\r\n";
            }

            if (presentSteel)
            {
                MessageBoxText = MessageBoxText + Texts.MessageBox_Elements_Already_Present +
                    actSelection.ToText() + "\r\n";
            }

            if (notSteel)
            {
                MessageBoxText = MessageBoxText + Texts.MessageBox_Elements_Not_Steel +
                    iNotSteel.ToText() + "\r\n";
            }

            if (MessageBoxText != "")
            {
                System.Windows.Forms.MessageBox.Show(MessageBoxText,
                    Texts.MessageBox_Warning_Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewSteelMembers);
        }

        /// <summary>
        /// Decodes the two combo indexes into an element type. Frame index 0 means concentric, 1
        /// means eccentric, and anything else means moment frame. Within a frame, the last listed
        /// type is the fallback for any higher index. Example: frame 1 with element index 2 gives
        /// ECCENTRIC_BRACINGS_BEAMS.
        /// </summary>
        private DM2008SteelElementType GetCurrentElementType()
        {
            if (comboBoxDM2008FrameType.SelectedIndex == 0)
            {
                if (comboBoxDM2008ElementType.SelectedIndex == 0)
                {
                    return DM2008SteelElementType.X_CONCENTRIC_BRACINGS;
                }
                else if (comboBoxDM2008ElementType.SelectedIndex == 1)
                {
                    return DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS;
                }
                else if (comboBoxDM2008ElementType.SelectedIndex == 2)
                {
                    return DM2008SteelElementType.V_CONCENTRIC_BRACINGS;
                }
                else if (comboBoxDM2008ElementType.SelectedIndex == 3)
                {
                    return DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS;
                }
                else if (comboBoxDM2008ElementType.SelectedIndex == 4)
                {
                    return DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS;
                }
                else
                {
                    return DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS;
                }
            }
            else if (comboBoxDM2008FrameType.SelectedIndex == 1)
            {
                if (comboBoxDM2008ElementType.SelectedIndex == 0)
                {
                    return DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS;
                }
                else if (comboBoxDM2008ElementType.SelectedIndex == 1)
                {
                    return DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS;
                }
                else if (comboBoxDM2008ElementType.SelectedIndex == 2)
                {
                    return DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS;
                }
                else if (comboBoxDM2008ElementType.SelectedIndex == 3)
                {
                    return DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS;
                }
                else
                {
                    return DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS;
                }
            }
            else
            {
                if (comboBoxDM2008ElementType.SelectedIndex == 0)
                {
                    return DM2008SteelElementType.MRF_COLUMN;
                }
                else if (comboBoxDM2008ElementType.SelectedIndex == 1)
                {
                    return DM2008SteelElementType.MRF_PRIMARY_BEAM;
                }
                else
                {
                    return DM2008SteelElementType.MRF_SECONDARY_BEAM;
                }
            }
        }

        /// <summary>
        /// Метод для редактирования элементов
        /// </summary>
        /// <param name="selection">Выборка</param>
        /// <param name="data">Данные</param>
        private void ModifyElements(RobotSelection selection, Data data)
        {
            // Изменение стальных элементов
            int currentElement = 1;
            // Bars not found in the list return a negative index and are skipped, so secondary
            // bars and unknown bars are left unchanged without any message.
            int indexSteelElement = -1;
            DM2008SteelElementType steelElementType = GetCurrentElementType();
            for (int i = 0; i < selection.Count; i++)
            {
                currentElement = selection.Get(i + 1);
                indexSteelElement = data.steelElementList.GetSteelElementIndex(currentElement);

                // Вторичные элементы изменять нельзя, только стальные
                if (indexSteelElement >= 0)
                {
                    SteelElement steelElement = data.steelElementList[indexSteelElement];
                    // Uses the list index as the grid row index, which holds because rows and list
                    // entries are added and removed together in the same order.
                    dataGridViewSteelMembers.Rows[indexSteelElement].Cells[1].Value = ElementTypeFunctions.DM2008ElementTypeToGUIString(steelElementType);
                    steelElement.dm2008ElementType = steelElementType;
                    // Each changed element is saved on its own with the schema from Data. The
                    // whole list is not rewritten.
                    steelElement.SaveToRobot(data.dm2008RobotSchema);
                }
            }
        }

        /// <summary>
        /// Adds a line break and a four-column table under the given element. Row 1 holds the
        /// column headers, and each grid row follows from row 2 on. Example: three grid rows fill
        /// table rows 2 to 4.
        /// </summary>
        public IXHTMLTable CreateNotes(IXHTMLElement poem)
        {
            poem.AddLineBreak();
            IXHTMLTable xHTMLTable = poem.AddTable();
            xHTMLTable.Columns = 4;
            xHTMLTable.AddRow();
            xHTMLTable.get_Cell(1, 1).AddText(Texts.COLUMN_bar_number);
            xHTMLTable.get_Cell(1, 2).AddText(Texts.COLUMN_element_type);
            xHTMLTable.get_Cell(1, 3).AddText(Texts.COLUMN_section);
            xHTMLTable.get_Cell(1, 4).AddText(Texts.COLUMN_material);

            int rowCounter = 2;

            foreach (DataGridViewRow row in dataGridViewSteelMembers.Rows)
            {
                xHTMLTable.AddRow();
                xHTMLTable.get_Cell(rowCounter, 1).AddText(row.Cells[0].Value.ToString());
                xHTMLTable.get_Cell(rowCounter, 2).AddText(row.Cells[1].Value.ToString());
                xHTMLTable.get_Cell(rowCounter, 3).AddText(row.Cells[2].Value.ToString());
                xHTMLTable.get_Cell(rowCounter, 4).AddText(row.Cells[3].Value.ToString());
                ++rowCounter;
            }

            // The simple auto format is applied after all rows exist, then the table is returned
            // so the caller can add to it.
            xHTMLTable.AutoFormat(ROHTMLTableFormats.ROHTMLTableFormatSimple);
            return xHTMLTable;
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// the control and its children.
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
        /// Designer setup: it creates the controls, applies layout and text from the resource file,
        /// nests them in the two group boxes, and wires the click, check and selection handlers.
        /// The frame-type handler wired here is what fires when InitializeComboBoxFramesTypes sets
        /// its first index.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SubControlMembersDefinition));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            buttonDelete = new Button();
            groupBoxSteelMembers = new GroupBox();
            dataGridViewSteelMembers = new DataGridView();
            buttonDeleteAll = new Button();
            rexEditBoxSelection = new REXEditBox();
            buttonAdd = new Button();
            comboBoxDM2008ElementType = new ComboBox();
            radioButtonBarSelection = new RadioButton();
            radioButtonGroupSelection = new RadioButton();
            comboBoxGroups = new ComboBox();
            comboBoxDM2008FrameType = new ComboBox();
            buttonModify = new Button();
            groupBoxSeismicMembers = new GroupBox();
            comboBoxSections = new ComboBox();
            radioButtonSection = new RadioButton();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            groupBoxSteelMembers.SuspendLayout();
            ((ISupportInitialize)dataGridViewSteelMembers).BeginInit();
            groupBoxSeismicMembers.SuspendLayout();
            SuspendLayout();
            // 
            // buttonDelete
            // 
            resources.ApplyResources(buttonDelete, "buttonDelete");
            buttonDelete.Name = "buttonDelete";
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += buttonDelete_Click;
            // 
            // groupBoxSteelMembers
            // 
            groupBoxSteelMembers.Controls.Add(dataGridViewSteelMembers);
            groupBoxSteelMembers.Controls.Add(buttonDelete);
            groupBoxSteelMembers.Controls.Add(buttonDeleteAll);
            resources.ApplyResources(groupBoxSteelMembers, "groupBoxSteelMembers");
            groupBoxSteelMembers.Name = "groupBoxSteelMembers";
            groupBoxSteelMembers.TabStop = false;
            // 
            // dataGridViewSteelMembers
            // 
            dataGridViewSteelMembers.AllowUserToAddRows = false;
            dataGridViewSteelMembers.AllowUserToDeleteRows = false;
            dataGridViewSteelMembers.AllowUserToResizeRows = false;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewSteelMembers.ColumnHeadersDefaultCellStyle = headerCellStyle;
            dataGridViewSteelMembers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = SystemColors.ControlLightLight;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridViewSteelMembers.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(dataGridViewSteelMembers, "dataGridViewSteelMembers");
            dataGridViewSteelMembers.Name = "dataGridViewSteelMembers";
            dataGridViewSteelMembers.RowHeadersVisible = false;
            dataGridViewSteelMembers.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewSteelMembers.RowTemplate.Height = 24;
            dataGridViewSteelMembers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewSteelMembers.SelectionChanged += dataGridViewSteelMembers_SelectionChanged;
            // 
            // buttonDeleteAll
            // 
            resources.ApplyResources(buttonDeleteAll, "buttonDeleteAll");
            buttonDeleteAll.Name = "buttonDeleteAll";
            buttonDeleteAll.UseVisualStyleBackColor = true;
            buttonDeleteAll.Click += buttonDeleteAll_Click;
            // 
            // rexEditBoxSelection
            // 
            rexEditBoxSelection.BackColor = SystemColors.Window;
            rexEditBoxSelection.ColorBackgroundDisabled = Color.LightGray;
            rexEditBoxSelection.ColorBackgroundNeutral = SystemColors.Window;
            rexEditBoxSelection.ColorBackgroundStandard = Color.LightGray;
            rexEditBoxSelection.Complex = false;
            rexEditBoxSelection.ComplexSpaceSeparator = false;
            rexEditBoxSelection.ComplexUnitOnEnd = false;
            rexEditBoxSelection.CorrectValue = "";
            rexEditBoxSelection.DataType = EControlType.Text;
            rexEditBoxSelection.Epsilon = 0d;
            rexEditBoxSelection.InvalidCharacters = "";
            resources.ApplyResources(rexEditBoxSelection, "rexEditBoxSelection");
            rexEditBoxSelection.MaxTokens = 0;
            rexEditBoxSelection.MinTokens = 0;
            rexEditBoxSelection.Name = "rexEditBoxSelection";
            rexEditBoxSelection.OnDisableAction = EOnDisable.ReadOnly;
            rexEditBoxSelection.OriginalTextOnEnter = false;
            rexEditBoxSelection.RangeMax = 0d;
            rexEditBoxSelection.RangeMin = 0d;
            rexEditBoxSelection.RememberCorrect = false;
            rexEditBoxSelection.RoundingFractional = EFractialRound.None;
            rexEditBoxSelection.RoundingIncrement = 1e-08;
            rexEditBoxSelection.Separator = ".";
            // 
            // buttonAdd
            // 
            resources.ApplyResources(buttonAdd, "buttonAdd");
            buttonAdd.Name = "buttonAdd";
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += buttonAdd_Click;
            // 
            // comboBoxDM2008ElementType
            // 
            comboBoxDM2008ElementType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDM2008ElementType.FormattingEnabled = true;
            resources.ApplyResources(comboBoxDM2008ElementType, "comboBoxDM2008ElementType");
            comboBoxDM2008ElementType.Name = "comboBoxDM2008ElementType";
            // 
            // radioButtonBarSelection
            // 
            resources.ApplyResources(radioButtonBarSelection, "radioButtonBarSelection");
            radioButtonBarSelection.Name = "radioButtonBarSelection";
            radioButtonBarSelection.TabStop = true;
            radioButtonBarSelection.UseVisualStyleBackColor = true;
            radioButtonBarSelection.CheckedChanged += radioButtonBarSelection_CheckedChanged;
            // 
            // radioButtonGroupSelection
            // 
            resources.ApplyResources(radioButtonGroupSelection, "radioButtonGroupSelection");
            radioButtonGroupSelection.Name = "radioButtonGroupSelection";
            radioButtonGroupSelection.TabStop = true;
            radioButtonGroupSelection.UseVisualStyleBackColor = true;
            radioButtonGroupSelection.CheckedChanged += radioButtonGroupSelection_CheckedChanged;
            // 
            // comboBoxGroups
            // 
            comboBoxGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxGroups.FormattingEnabled = true;
            resources.ApplyResources(comboBoxGroups, "comboBoxGroups");
            comboBoxGroups.Name = "comboBoxGroups";
            // 
            // comboBoxDM2008FrameType
            // 
            comboBoxDM2008FrameType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDM2008FrameType.FormattingEnabled = true;
            resources.ApplyResources(comboBoxDM2008FrameType, "comboBoxDM2008FrameType");
            comboBoxDM2008FrameType.Name = "comboBoxDM2008FrameType";
            comboBoxDM2008FrameType.SelectedIndexChanged += comboBoxDM2008FrameType_SelectedIndexChanged;
            // 
            // buttonModify
            // 
            resources.ApplyResources(buttonModify, "buttonModify");
            buttonModify.Name = "buttonModify";
            buttonModify.UseVisualStyleBackColor = true;
            buttonModify.Click += buttonModify_Click;
            // 
            // groupBoxSeismicMembers
            // 
            groupBoxSeismicMembers.Controls.Add(comboBoxSections);
            groupBoxSeismicMembers.Controls.Add(radioButtonSection);
            groupBoxSeismicMembers.Controls.Add(buttonModify);
            groupBoxSeismicMembers.Controls.Add(label3);
            groupBoxSeismicMembers.Controls.Add(label2);
            groupBoxSeismicMembers.Controls.Add(buttonAdd);
            groupBoxSeismicMembers.Controls.Add(label1);
            groupBoxSeismicMembers.Controls.Add(comboBoxDM2008ElementType);
            groupBoxSeismicMembers.Controls.Add(comboBoxDM2008FrameType);
            groupBoxSeismicMembers.Controls.Add(comboBoxGroups);
            groupBoxSeismicMembers.Controls.Add(radioButtonGroupSelection);
            groupBoxSeismicMembers.Controls.Add(radioButtonBarSelection);
            groupBoxSeismicMembers.Controls.Add(rexEditBoxSelection);
            resources.ApplyResources(groupBoxSeismicMembers, "groupBoxSeismicMembers");
            groupBoxSeismicMembers.Name = "groupBoxSeismicMembers";
            groupBoxSeismicMembers.TabStop = false;
            // 
            // comboBoxSections
            // 
            comboBoxSections.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSections.FormattingEnabled = true;
            resources.ApplyResources(comboBoxSections, "comboBoxSections");
            comboBoxSections.Name = "comboBoxSections";
            // 
            // radioButtonSection
            // 
            resources.ApplyResources(radioButtonSection, "radioButtonSection");
            radioButtonSection.Name = "radioButtonSection";
            radioButtonSection.TabStop = true;
            radioButtonSection.UseVisualStyleBackColor = true;
            radioButtonSection.CheckedChanged += radioButtonSection_CheckedChanged;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // SubControlMembersDefinition
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBoxSteelMembers);
            Controls.Add(groupBoxSeismicMembers);
            Name = "SubControlMembersDefinition";
            groupBoxSteelMembers.ResumeLayout(false);
            ((ISupportInitialize)dataGridViewSteelMembers).EndInit();
            groupBoxSeismicMembers.ResumeLayout(false);
            groupBoxSeismicMembers.PerformLayout();
            ResumeLayout(false);
        }
    }
}
