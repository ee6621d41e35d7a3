namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs
{
    partial class DOptionSetOrganizerExtensionDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOptionSetOrganizerExtensionDlg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listBoxGroups = new Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs.FindModeListBox();
            this.buttonAllGr = new System.Windows.Forms.Button();
            this.buttonNotGr = new System.Windows.Forms.Button();
            this.buttonNot = new System.Windows.Forms.Button();
            this.buttonAll = new System.Windows.Forms.Button();
            this.dataGridViewItems = new Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs.DataGridViewOrganizer();
            this.ColumnPlusMinus = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVis = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.labelTemplate = new System.Windows.Forms.Label();
            this.buttonReload = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonDefSettings = new System.Windows.Forms.Button();
            this.comboBoxTemplate = new System.Windows.Forms.ComboBox();
            this.helpPrvdOptStOrg = new System.Windows.Forms.HelpProvider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numericSymb = new System.Windows.Forms.NumericUpDown();
            this.labelSymb = new System.Windows.Forms.Label();
            this.checkSymb = new System.Windows.Forms.CheckBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.checkBoxTst = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItems)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericSymb)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listBoxGroups);
            this.splitContainer1.Panel1.Controls.Add(this.buttonAllGr);
            this.splitContainer1.Panel1.Controls.Add(this.buttonNotGr);
            this.splitContainer1.Panel1.Controls.Add(this.buttonNot);
            this.splitContainer1.Panel1.Controls.Add(this.buttonAll);
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.helpPrvdOptStOrg.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            this.splitContainer1.Panel1.SizeChanged += new System.EventHandler(this.splitContainer1_Panel1_SizeChanged);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewItems);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.helpPrvdOptStOrg.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpPrvdOptStOrg.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            this.splitContainer1.TabStop = false;
            // 
            // listBoxGroups
            // 
            this.listBoxGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxGroups.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxGroups, "listBoxGroups");
            this.listBoxGroups.Name = "listBoxGroups";
            this.helpPrvdOptStOrg.SetShowHelp(this.listBoxGroups, ((bool)(resources.GetObject("listBoxGroups.ShowHelp"))));
            this.toolTip1.SetToolTip(this.listBoxGroups, resources.GetString("listBoxGroups.ToolTip"));
            this.listBoxGroups.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBoxGroups_KeyPress);
            this.listBoxGroups.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxGroups_MouseMove);
            // 
            // buttonAllGr
            // 
            resources.ApplyResources(this.buttonAllGr, "buttonAllGr");
            this.buttonAllGr.BackColor = System.Drawing.SystemColors.Control;
            this.buttonAllGr.FlatAppearance.BorderSize = 0;
            this.buttonAllGr.Name = "buttonAllGr";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonAllGr, ((bool)(resources.GetObject("buttonAllGr.ShowHelp"))));
            this.buttonAllGr.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonAllGr, resources.GetString("buttonAllGr.ToolTip"));
            this.buttonAllGr.UseVisualStyleBackColor = false;
            this.buttonAllGr.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonNotGr
            // 
            resources.ApplyResources(this.buttonNotGr, "buttonNotGr");
            this.buttonNotGr.BackColor = System.Drawing.SystemColors.Control;
            this.buttonNotGr.FlatAppearance.BorderSize = 0;
            this.buttonNotGr.Name = "buttonNotGr";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonNotGr, ((bool)(resources.GetObject("buttonNotGr.ShowHelp"))));
            this.buttonNotGr.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonNotGr, resources.GetString("buttonNotGr.ToolTip"));
            this.buttonNotGr.UseVisualStyleBackColor = false;
            this.buttonNotGr.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonNot
            // 
            resources.ApplyResources(this.buttonNot, "buttonNot");
            this.buttonNot.BackColor = System.Drawing.SystemColors.Control;
            this.buttonNot.FlatAppearance.BorderSize = 0;
            this.buttonNot.Name = "buttonNot";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonNot, ((bool)(resources.GetObject("buttonNot.ShowHelp"))));
            this.buttonNot.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonNot, resources.GetString("buttonNot.ToolTip"));
            this.buttonNot.UseVisualStyleBackColor = false;
            this.buttonNot.LocationChanged += new System.EventHandler(this.buttonNot_LocationChanged);
            this.buttonNot.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonAll
            // 
            resources.ApplyResources(this.buttonAll, "buttonAll");
            this.buttonAll.BackColor = System.Drawing.SystemColors.Control;
            this.buttonAll.FlatAppearance.BorderSize = 0;
            this.buttonAll.Name = "buttonAll";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonAll, ((bool)(resources.GetObject("buttonAll.ShowHelp"))));
            this.buttonAll.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonAll, resources.GetString("buttonAll.ToolTip"));
            this.buttonAll.UseVisualStyleBackColor = false;
            this.buttonAll.Click += new System.EventHandler(this.button_Click);
            // 
            // dataGridViewItems
            // 
            this.dataGridViewItems.AllowUserToAddRows = false;
            this.dataGridViewItems.AllowUserToDeleteRows = false;
            this.dataGridViewItems.AllowUserToResizeRows = false;
            this.dataGridViewItems.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.dataGridViewItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPlusMinus,
            this.ColumnName,
            this.ColumnVis,
            this.ColumnIcon});
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle33.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewItems.DefaultCellStyle = dataGridViewCellStyle33;
            resources.ApplyResources(this.dataGridViewItems, "dataGridViewItems");
            this.dataGridViewItems.MultiSelect = false;
            this.dataGridViewItems.Name = "dataGridViewItems";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewItems.RowHeadersDefaultCellStyle = dataGridViewCellStyle34;
            this.dataGridViewItems.RowHeadersVisible = false;
            this.dataGridViewItems.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewItems.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.helpPrvdOptStOrg.SetShowHelp(this.dataGridViewItems, ((bool)(resources.GetObject("dataGridViewItems.ShowHelp"))));
            this.dataGridViewItems.StandardTab = true;
            this.dataGridViewItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItems_CellContentClick);
            this.dataGridViewItems.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItems_CellContentDoubleClick);
            this.dataGridViewItems.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewItems_DataError);
            this.dataGridViewItems.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewItems_Scroll);
            this.dataGridViewItems.Sorted += new System.EventHandler(this.dataGridViewItems_Sorted);
            this.dataGridViewItems.Enter += new System.EventHandler(this.dataGridViewItems_Enter);
            this.dataGridViewItems.Leave += new System.EventHandler(this.dataGridViewItems_Leave);
            // 
            // ColumnPlusMinus
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle35.NullValue = "OptionSetOrganizer.Properties.Resources.optSet_Null";
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.ColumnPlusMinus.DefaultCellStyle = dataGridViewCellStyle35;
            resources.ApplyResources(this.ColumnPlusMinus, "ColumnPlusMinus");
            this.ColumnPlusMinus.Name = "ColumnPlusMinus";
            this.ColumnPlusMinus.ReadOnly = true;
            this.ColumnPlusMinus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColumnName
            // 
            dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle36.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.ColumnName.DefaultCellStyle = dataGridViewCellStyle36;
            resources.ApplyResources(this.ColumnName, "ColumnName");
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnVis
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle37.NullValue = System.Windows.Forms.CheckState.Indeterminate;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.ColumnVis.DefaultCellStyle = dataGridViewCellStyle37;
            this.ColumnVis.FalseValue = "-1";
            resources.ApplyResources(this.ColumnVis, "ColumnVis");
            this.ColumnVis.IndeterminateValue = "2";
            this.ColumnVis.Name = "ColumnVis";
            this.ColumnVis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnVis.ThreeState = true;
            this.ColumnVis.TrueValue = "1";
            // 
            // ColumnIcon
            // 
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle38.NullValue = null;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.ColumnIcon.DefaultCellStyle = dataGridViewCellStyle38;
            resources.ApplyResources(this.ColumnIcon, "ColumnIcon");
            this.ColumnIcon.Name = "ColumnIcon";
            this.ColumnIcon.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // labelTemplate
            // 
            resources.ApplyResources(this.labelTemplate, "labelTemplate");
            this.labelTemplate.Name = "labelTemplate";
            this.helpPrvdOptStOrg.SetShowHelp(this.labelTemplate, ((bool)(resources.GetObject("labelTemplate.ShowHelp"))));
            // 
            // buttonReload
            // 
            resources.ApplyResources(this.buttonReload, "buttonReload");
            this.buttonReload.BackColor = System.Drawing.SystemColors.Control;
            this.buttonReload.FlatAppearance.BorderSize = 0;
            this.buttonReload.Name = "buttonReload";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonReload, ((bool)(resources.GetObject("buttonReload.ShowHelp"))));
            this.buttonReload.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonReload, resources.GetString("buttonReload.ToolTip"));
            this.buttonReload.UseVisualStyleBackColor = false;
            this.buttonReload.Click += new System.EventHandler(this.button_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // buttonLoad
            // 
            resources.ApplyResources(this.buttonLoad, "buttonLoad");
            this.buttonLoad.BackColor = System.Drawing.SystemColors.Control;
            this.buttonLoad.FlatAppearance.BorderSize = 0;
            this.buttonLoad.Name = "buttonLoad";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonLoad, ((bool)(resources.GetObject("buttonLoad.ShowHelp"))));
            this.buttonLoad.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonLoad, resources.GetString("buttonLoad.ToolTip"));
            this.buttonLoad.UseVisualStyleBackColor = false;
            this.buttonLoad.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSave.FlatAppearance.BorderSize = 0;
            this.buttonSave.Name = "buttonSave";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonSave, ((bool)(resources.GetObject("buttonSave.ShowHelp"))));
            this.buttonSave.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonSave, resources.GetString("buttonSave.ToolTip"));
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.Name = "buttonDelete";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonDelete, ((bool)(resources.GetObject("buttonDelete.ShowHelp"))));
            this.buttonDelete.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonDelete, resources.GetString("buttonDelete.ToolTip"));
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonDefSettings
            // 
            resources.ApplyResources(this.buttonDefSettings, "buttonDefSettings");
            this.buttonDefSettings.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDefSettings.FlatAppearance.BorderSize = 0;
            this.buttonDefSettings.Name = "buttonDefSettings";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonDefSettings, ((bool)(resources.GetObject("buttonDefSettings.ShowHelp"))));
            this.buttonDefSettings.TabStop = false;
            this.toolTip1.SetToolTip(this.buttonDefSettings, resources.GetString("buttonDefSettings.ToolTip"));
            this.buttonDefSettings.UseVisualStyleBackColor = false;
            this.buttonDefSettings.Click += new System.EventHandler(this.button_Click);
            // 
            // comboBoxTemplate
            // 
            resources.ApplyResources(this.comboBoxTemplate, "comboBoxTemplate");
            this.comboBoxTemplate.FormattingEnabled = true;
            this.comboBoxTemplate.Name = "comboBoxTemplate";
            this.helpPrvdOptStOrg.SetShowHelp(this.comboBoxTemplate, ((bool)(resources.GetObject("comboBoxTemplate.ShowHelp"))));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.buttonDefSettings);
            this.panel1.Controls.Add(this.buttonDelete);
            this.panel1.Controls.Add(this.buttonSave);
            this.panel1.Controls.Add(this.labelTemplate);
            this.panel1.Controls.Add(this.comboBoxTemplate);
            this.panel1.Controls.Add(this.buttonReload);
            this.panel1.Controls.Add(this.buttonLoad);
            this.panel1.Name = "panel1";
            this.helpPrvdOptStOrg.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // numericSymb
            // 
            resources.ApplyResources(this.numericSymb, "numericSymb");
            this.numericSymb.Name = "numericSymb";
            this.helpPrvdOptStOrg.SetShowHelp(this.numericSymb, ((bool)(resources.GetObject("numericSymb.ShowHelp"))));
            this.numericSymb.TabStop = false;
            this.numericSymb.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // labelSymb
            // 
            resources.ApplyResources(this.labelSymb, "labelSymb");
            this.labelSymb.Name = "labelSymb";
            this.helpPrvdOptStOrg.SetShowHelp(this.labelSymb, ((bool)(resources.GetObject("labelSymb.ShowHelp"))));
            // 
            // checkSymb
            // 
            resources.ApplyResources(this.checkSymb, "checkSymb");
            this.checkSymb.Name = "checkSymb";
            this.helpPrvdOptStOrg.SetShowHelp(this.checkSymb, ((bool)(resources.GetObject("checkSymb.ShowHelp"))));
            this.checkSymb.TabStop = false;
            this.checkSymb.UseVisualStyleBackColor = true;
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.Name = "buttonApply";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonApply, ((bool)(resources.GetObject("buttonApply.ShowHelp"))));
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.button_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonOK, ((bool)(resources.GetObject("buttonOK.ShowHelp"))));
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonCancel, ((bool)(resources.GetObject("buttonCancel.ShowHelp"))));
            this.buttonCancel.TabStop = false;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.buttonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonCancel_HelpRequested);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonHelp.Name = "buttonHelp";
            this.helpPrvdOptStOrg.SetShowHelp(this.buttonHelp, ((bool)(resources.GetObject("buttonHelp.ShowHelp"))));
            this.buttonHelp.TabStop = false;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // checkBoxTst
            // 
            resources.ApplyResources(this.checkBoxTst, "checkBoxTst");
            this.checkBoxTst.Name = "checkBoxTst";
            this.helpPrvdOptStOrg.SetShowHelp(this.checkBoxTst, ((bool)(resources.GetObject("checkBoxTst.ShowHelp"))));
            this.checkBoxTst.TabStop = false;
            this.checkBoxTst.UseVisualStyleBackColor = true;
            // 
            // dataGridViewImageColumn1
            // 
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DOptionSetOrganizerExtensionDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.checkBoxTst);
            this.Controls.Add(this.checkSymb);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.numericSymb);
            this.Controls.Add(this.labelSymb);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.buttonApply);
            this.helpPrvdOptStOrg.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.MaximizeBox = false;
            this.Name = "DOptionSetOrganizerExtensionDlg";
            this.helpPrvdOptStOrg.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.OptionSetOrganizerExtensionDlg_Load);
            this.ResizeEnd += new System.EventHandler(this.DOptionSetOrganizerExtensionDlg_ResizeEnd);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItems)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericSymb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// listBoxGroups and several buttons are public so that code outside this class can fill
        /// and wire them.
        /// </summary>
        public FindModeListBox listBoxGroups;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelTemplate;
        public System.Windows.Forms.ComboBox comboBoxTemplate;
        public System.Windows.Forms.Button buttonReload;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.ToolTip toolTip1;
        private DataGridViewOrganizer dataGridViewItems;
        public System.Windows.Forms.Button buttonAll;
        public System.Windows.Forms.Button buttonNot;
        public System.Windows.Forms.Button buttonNotGr;
        public System.Windows.Forms.Button buttonAllGr;
        public System.Windows.Forms.Button buttonLoad;
        public System.Windows.Forms.NumericUpDown numericSymb;
        public System.Windows.Forms.Label labelSymb;
        public System.Windows.Forms.CheckBox checkSymb;
        public System.Windows.Forms.Button buttonApply;
        public System.Windows.Forms.Button buttonOK;
        public System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.HelpProvider helpPrvdOptStOrg;
        /// <summary>
        /// Columns are indexed from the end elsewhere: Count - 1 is ColumnIcon, Count - 2 is
        /// ColumnVis and Count - 3 is ColumnName; adding columns at the end breaks those indexes.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn ColumnPlusMinus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        /// <summary>
        /// ColumnVis uses string values: "1" for true, "-1" for false and "2" for indeterminate,
        /// with Indeterminate shown for null cells.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnVis;
        private System.Windows.Forms.DataGridViewImageColumn ColumnIcon;
        public System.Windows.Forms.Button buttonDelete;
        public System.Windows.Forms.Button buttonSave;
        public System.Windows.Forms.Button buttonDefSettings;
        public System.Windows.Forms.CheckBox checkBoxTst;
   }
}
