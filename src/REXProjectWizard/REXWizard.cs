/*
 * A Windows Forms dialog that collects the settings for a new project and stores them in a shared
 * WizardSettings object. SetFrom fills the controls from those settings and from the template's
 * project name. SetTo copies the user's choices back, including compilation defines merged from
 * the checked contexts. While the dialog is open, checking a context writes into the ContextData
 * objects held in the item tags and rebuilds the options list, so only options whose contexts are
 * active are shown. Callers reach the form through IREXWizard, which forwards ShowDialog and
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.ProjectWizard
{
	internal class REXWizard : System.Windows.Forms.Form, IREXWizard
	{
		/// <summary>
		/// The same object is read and written: event handlers change the ContextData and
		/// ProjectOption instances inside it directly, before SetTo runs.
		/// </summary>
		private REX.ProjectWizard.WizardSettings Settings;

        private IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxLanguages;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.TextBox textBoxDsc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxFullDsc;
        private System.Windows.Forms.ComboBox comboBoxCategory;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxCategoryId;
        private System.Windows.Forms.ListView listViewContexts;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView listViewOptions;
        private System.Windows.Forms.CheckBox checkBoxSetup;
        private PictureBox pictureBox1;

        /// <summary>
        /// SetTo writes the dialog's choices back into this shared settings object.
        /// </summary>
        public REXWizard(REX.ProjectWizard.WizardSettings SettingsRef)
		{
			Settings = SettingsRef;
			InitializeComponent();
		}

		/// <summary>
		/// DevEnv selects the language preselected in the combo box: the default culture when true,
		/// the base culture when false.
		/// </summary>
		public void SetFrom(bool DevEnv, ref Dictionary<string, string> replacementsDictionary)
		{
			// $projectname$ must be in the dictionary or the indexer throws.
			this.Text +=" - " + replacementsDictionary["$projectname$"];

			// textBoxDsc assignment
			this.textBoxDsc.Text = Settings.Texts["MyExtension"];
			// For example, a project named Demo gives a full title of the MyExtension text
			// followed by " (Demo)".
			this.textBoxFullDsc.Text = Settings.Texts["MyExtension"] + " (" + replacementsDictionary["$projectname$"]+")";
			// Languages assignment
			Int32 BaseIndex = 1;
			Int32 DefaultIndex = 1;
			Int32 CurrentIndex = 0;
			// Combo positions follow the enumeration order of SupportedLanguages. For example,
			// with keys en, de, fr, base de and default fr, BaseIndex is 1 and DefaultIndex is 2,
			// so DevEnv true selects fr.
			foreach (string Code in Settings.SupportedLanguages.Keys)
			{
                comboBoxLanguages.Items.Add(Settings.SupportedLanguages[Code]);
				if (Code == Settings.BaseCultureInfoName)
                {
					BaseIndex = CurrentIndex;
				}
				if (Code == Settings.DefaultCultureInfoName)
                {
					DefaultIndex = CurrentIndex;
				}
				CurrentIndex++;
			}
			// If a culture code is not found its index stays 1, or the last entry when the list
			// holds fewer languages.
			this.comboBoxLanguages.SelectedIndex = Math.Min(DevEnv?DefaultIndex:BaseIndex, comboBoxLanguages.Items.Count - 1);
			// Contexts are read from Settings, so the options can be built before listViewContexts
			// is filled.
			RefreshOptions();
			// The combo box order must match the enumeration order of Categories, because
			// comboBoxCategory_SelectedIndexChanged maps a position back to a key by enumerating
			// the same dictionary.
			foreach (string ModuleID in Settings.Categories.Keys)
			{
				this.comboBoxCategory.Items.Add(Settings.Categories[ModuleID]);
			}
			// This needs at least one category. Setting the index raises SelectedIndexChanged,
			// which fills and locks the category id.
			this.comboBoxCategory.SelectedIndex = 0;

			// Only contexts that are neither wizard-type nor hidden are listed. Each item's Tag
			// holds the ContextData itself, so checking an item can write straight into the
			// settings.
			for (int count = 0; count < Settings.Contexts.Count; count++)
			{
				if (Settings.Contexts[count].WizardType == false && Settings.Contexts[count].Hide == false)
				{
					System.Windows.Forms.ListViewItem item=new System.Windows.Forms.ListViewItem(Settings.Contexts[count].Description);
					item.Tag=Settings.Contexts[count];
					item.Checked=Settings.Contexts[count].Checked;
					this.listViewContexts.Items.Add(item);
				}
			}
		}



		/// <summary>
		/// Rebuilds the options list from Settings.Options and the current Checked state of
		/// Settings.Contexts, keeping the user's option checks across rebuilds.
		/// </summary>
		private void RefreshOptions()
		{
			this.SuspendLayout();
			// The visible checks are saved into option.Supported before Clear. Without this step,
			// a rebuild would reset every check to the value stored before the dialog opened.
			// Items are matched to options by the name held in Tag.
			foreach (System.Windows.Forms.ListViewItem existing in this.listViewOptions.Items)
			{
				foreach (ProjectOption option in Settings.Options)
				{
					if (option.Name == (System.String)existing.Tag)
					{
						option.Supported = existing.Checked;
						break;
					}
				}
			}
			this.listViewOptions.Items.Clear();
			foreach(ProjectOption option in Settings.Options)
			{
				if (option.Hide == false)
				{
					System.Boolean Supported = false;
					System.Boolean HasContext = false;
					if (string.IsNullOrEmpty(option.Context) == false)
					{
						//It has context
						foreach (ContextData context in Settings.Contexts)
						{
							if(context.WizardType == false)
							{
								// option.Context can list several context names; the option counts
								// as tied to any non-wizard context whose name appears anywhere in
								// that text.
								if (option.Context.IndexOf(context.Name) >=0 )
								{
									HasContext = true;
									// A matching context that is unchecked only marks the option
									// as tied to a context, and the search continues. Only a
									// checked match ends the loop early.
									if (context.Checked == true)
									{
										Supported = true;
										break;
									}
								}
							}
						}
					}
					// Options tied to no context are always listed. Options tied to contexts are
					// listed only while at least one of those contexts is checked.
					if (Supported == true || HasContext == false)
					{
						System.Windows.Forms.ListViewItem item = listViewOptions.Items.Add(option.Description);
						item.Tag=option.Name;
						// The check comes from option.Supported, which keeps the checks shown
						// before the list was rebuilt.
						item.Checked=option.Supported;
					}
				}
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// Reads the controls back into Settings. Only the project name comes from the dictionary,
		/// so the dictionary is not modified.
		/// </summary>
		public void SetTo(ref Dictionary<string, string> replacementsDictionary)
		{
			// Language
			foreach (string Code in Settings.SupportedLanguages.Keys)
			{
				// The language is matched by display text. With no match, CurrentCultureInfoName
				// keeps its previous value.
				if (Settings.SupportedLanguages[Code] == comboBoxLanguages.Text)
				{
					Settings.CurrentCultureInfoName = Code;
					break;
				}
			}
			Settings.ProjectName = replacementsDictionary["$projectname$"];
			Settings.ModuleDescription = textBoxDsc.Text;
			Settings.ModuleFullDescription = textBoxFullDsc.Text;
			Settings.ModuleCategoryName = textBoxCategoryId.Text;
			// When the user types a new category name, this text is that name, and
			// textBoxCategoryId holds the GUID generated in comboBoxCategory_TextUpdate.
			Settings.ModuleCategoryDescription = comboBoxCategory.Text;
			// Reset on each call so repeated calls do not pile up defines.
			Settings.CompillationConditionsDefines="";

			Settings.AddSetupProject = checkBoxSetup.Checked;

			// Visible option items are matched to options by the name stored in Tag. Each match
			// copies the item's check state into that option's Supported value.
			for (int index = 0; index < listViewOptions.Items.Count; index++)
			{
				System.Windows.Forms.ListViewItem item = listViewOptions.Items[index];
				foreach (ProjectOption option in Settings.Options)
				{
					// Options that are hidden or filtered out of the list keep their previous
					// Supported value.
					if (option.Name == (System.String)item.Tag)
					{
						option.Supported = item.Checked;
						break;
					}
				}
			}

			List<String> Conditions = new List<string>();
			// Each listed context's ContextData.Checked is updated from its item. Only checked
			// items add their semicolon-separated Condition defines.
			for (int count = 0; count < listViewContexts.Items.Count; count++)
			{
				System.Windows.Forms.ListViewItem item = listViewContexts.Items[count];
				if (((ContextData)item.Tag).WizardType == false)
				{
					((ContextData)item.Tag).Checked=item.Checked;
					if (item.Checked)
					{
						string Cond=((ContextData)item.Tag).Condition;
						if (string.IsNullOrEmpty(Cond) == false)
						{
							// Defines are merged in first-seen order without duplicates. For
							// example, "A;B" and "B;C" give "A;B;C".
							foreach(string def in Cond.Split(';'))
							{
								if (Conditions.IndexOf(def) < 0)
								{
									Conditions.Add(def);
								}
							}
						}
					}
				}
			}
			if (Conditions.Count > 0)
			{
				if (Settings.CompillationConditionsDefines != "")
				{
					Settings.CompillationConditionsDefines +=";";
				}
				// The collected defines are joined with semicolons. For example, the list A, B, C
				// becomes "A;B;C".
				Settings.CompillationConditionsDefines += String.Join(";",Conditions.ToArray());
			}
		}

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void buttonGenerate_Click(object sender, EventArgs e)
        {
			// The DialogResult of OK comes from the button's designer setting.
			this.Close();
		}

		/// <summary>
		/// Maps the selected position to the matching Categories key and shows it in the id box.
		/// The box is then disabled and greyed, so a listed category keeps its own id. For example,
		/// keys K0 and K1 with index 1 give K1.
		/// </summary>
		private void comboBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBoxCategory.SelectedIndex >= 0)
			{
				Int32 count = 0;
				// The position is mapped to a key by enumerating Categories in the same order
				// SetFrom used to fill the combo box.
				foreach (string ModuleID in Settings.Categories.Keys)
				{
					if (count == this.comboBoxCategory.SelectedIndex)
					{
						this.textBoxCategoryId.Text = ModuleID;
						this.textBoxCategoryId.Enabled=false;
						this.textBoxCategoryId.BackColor=System.Drawing.SystemColors.ButtonFace;
						return;
					}
					count++;
				}
			}
		}

		private void textBoxCategoryId_TextChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Typing a new category name unlocks the id box and gives it a fresh GUID, once per
		/// unlock. Picking a listed category locks it again.
		/// </summary>
		private void comboBoxCategory_TextUpdate(object sender, EventArgs e)
		{
			// The disabled state of the id box serves as the flag. Only the first keystroke after
			// a listed category was picked generates a GUID. Later keystrokes leave the id as it
			// is.
			if (this.textBoxCategoryId.Enabled == false)
			{
				this.textBoxCategoryId.Text=Guid.NewGuid().ToString();
				this.textBoxCategoryId.Enabled=true;
				this.textBoxCategoryId.BackColor=System.Drawing.SystemColors.Window;
			}
		}


        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every listed item's check is copied into its ContextData, not only e.Item, so
        /// Settings.Contexts matches the list before RefreshOptions reads it to filter options.
        /// </summary>
        private void listViewContexts_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
            for (int count = 0; count < listViewContexts.Items.Count; count++)
            {
                ListViewItem item = listViewContexts.Items[count];
                if (((ContextData)item.Tag).WizardType == false)
                {
                    ((ContextData)item.Tag).Checked = item.Checked;
                }
            }
            RefreshOptions();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REXWizard));
            groupBox1 = new GroupBox();
            listViewContexts = new ListView();
            comboBoxLanguages = new ComboBox();
            label2 = new Label();
            buttonGenerate = new Button();
            textBoxDsc = new TextBox();
            label3 = new Label();
            label4 = new Label();
            textBoxFullDsc = new TextBox();
            comboBoxCategory = new ComboBox();
            label5 = new Label();
            label6 = new Label();
            textBoxCategoryId = new TextBox();
            groupBox3 = new GroupBox();
            listViewOptions = new ListView();
            checkBoxSetup = new CheckBox();
            pictureBox1 = new PictureBox();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox1.Controls.Add(listViewContexts);
            groupBox1.Location = new Point(9, 91);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(308, 284);
            groupBox1.TabIndex = 11;
            groupBox1.TabStop = false;
            groupBox1.Text = "Using contexts (API references and SDK classes)";
            // 
            // listViewContexts
            // 
            listViewContexts.CheckBoxes = true;
            listViewContexts.Dock = DockStyle.Fill;
            listViewContexts.FullRowSelect = true;
            listViewContexts.Location = new Point(3, 16);
            listViewContexts.MultiSelect = false;
            listViewContexts.Name = "listViewContexts";
            listViewContexts.Size = new Size(302, 265);
            listViewContexts.TabIndex = 0;
            listViewContexts.UseCompatibleStateImageBehavior = false;
            listViewContexts.View = View.List;
            listViewContexts.ItemChecked += listViewContexts_ItemChecked;
            // 
            // comboBoxLanguages
            // 
            comboBoxLanguages.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxLanguages.FormattingEnabled = true;
            comboBoxLanguages.Location = new Point(211, 61);
            comboBoxLanguages.Name = "comboBoxLanguages";
            comboBoxLanguages.Size = new Size(189, 21);
            comboBoxLanguages.TabIndex = 1;
            comboBoxLanguages.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(103, 64);
            label2.Name = "label2";
            label2.Size = new Size(91, 13);
            label2.TabIndex = 0;
            label2.Text = "Default language:";
            // 
            // buttonGenerate
            // 
            buttonGenerate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonGenerate.BackColor = System.Drawing.SystemColors.Control;
            buttonGenerate.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonGenerate.Location = new System.Drawing.Point(580, 380);
            buttonGenerate.Name = "buttonGenerate";
            buttonGenerate.Size = new System.Drawing.Size(75, 23);
            buttonGenerate.TabIndex = 12;
            buttonGenerate.Text = "Generate";
            buttonGenerate.UseVisualStyleBackColor = false;
            buttonGenerate.Click += buttonGenerate_Click;
            // 
            // textBoxDsc
            // 
            textBoxDsc.BackColor = System.Drawing.SystemColors.Window;
            textBoxDsc.Location = new System.Drawing.Point(211, 9);
            textBoxDsc.Name = "textBoxDsc";
            textBoxDsc.Size = new System.Drawing.Size(189, 20);
            textBoxDsc.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(103, 12);
            label3.Name = "label3";
            label3.Size = new Size(54, 13);
            label3.TabIndex = 2;
            label3.Text = "Short title:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(103, 38);
            label4.Name = "label4";
            label4.Size = new Size(30, 13);
            label4.TabIndex = 4;
            label4.Text = "Title:";
            // 
            // textBoxFullDsc
            // 
            textBoxFullDsc.BackColor = System.Drawing.SystemColors.Window;
            textBoxFullDsc.Location = new System.Drawing.Point(211, 35);
            textBoxFullDsc.Name = "textBoxFullDsc";
            textBoxFullDsc.Size = new System.Drawing.Size(189, 20);
            textBoxFullDsc.TabIndex = 5;
            // 
            // comboBoxCategory
            // 
            comboBoxCategory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxCategory.FormattingEnabled = true;
            comboBoxCategory.Location = new Point(487, 12);
            comboBoxCategory.Name = "comboBoxCategory";
            comboBoxCategory.Size = new Size(165, 21);
            comboBoxCategory.TabIndex = 7;
            comboBoxCategory.SelectedIndexChanged += comboBoxCategory_SelectedIndexChanged;
            comboBoxCategory.TextUpdate += comboBoxCategory_TextUpdate;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(418, 16);
            label5.Name = "label5";
            label5.Size = new Size(52, 13);
            label5.TabIndex = 6;
            label5.Text = "Category:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(418, 42);
            label6.Name = "label6";
            label6.Size = new Size(64, 13);
            label6.TabIndex = 8;
            label6.Text = "Category Id:";
            // 
            // textBoxCategoryId
            // 
            textBoxCategoryId.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxCategoryId.BackColor = System.Drawing.SystemColors.Window;
            textBoxCategoryId.Location = new Point(487, 39);
            textBoxCategoryId.Name = "textBoxCategoryId";
            textBoxCategoryId.Size = new Size(165, 20);
            textBoxCategoryId.TabIndex = 9;
            textBoxCategoryId.TextChanged += textBoxCategoryId_TextChanged;
            // 
            // groupBox3
            // 
            groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox3.Controls.Add(listViewOptions);
            groupBox3.Location = new Point(326, 91);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(329, 284);
            groupBox3.TabIndex = 11;
            groupBox3.TabStop = false;
            groupBox3.Text = "Additional options";
            // 
            // listViewOptions
            // 
            listViewOptions.CheckBoxes = true;
            listViewOptions.Dock = DockStyle.Fill;
            listViewOptions.FullRowSelect = true;
            listViewOptions.Location = new Point(3, 16);
            listViewOptions.MultiSelect = false;
            listViewOptions.Name = "listViewOptions";
            listViewOptions.Size = new Size(323, 265);
            listViewOptions.TabIndex = 1;
            listViewOptions.UseCompatibleStateImageBehavior = false;
            listViewOptions.View = View.List;
            // 
            // checkBoxSetup
            // 
            checkBoxSetup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            checkBoxSetup.AutoSize = true;
            checkBoxSetup.Checked = true;
            checkBoxSetup.CheckState = CheckState.Checked;
            checkBoxSetup.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            checkBoxSetup.Location = new Point(12, 384);
            checkBoxSetup.Name = "checkBoxSetup";
            checkBoxSetup.Size = new Size(201, 17);
            checkBoxSetup.TabIndex = 13;
            checkBoxSetup.Text = "Add installation project to the solution";
            checkBoxSetup.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = global::REX.ProjectWizard.Properties.Resources.REX;
            pictureBox1.Location = new Point(9, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(78, 77);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 14;
            pictureBox1.TabStop = false;
            // 
            // REXWizard
            // 
            AcceptButton = buttonGenerate;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Window;
            ClientSize = new Size(667, 415);
            Controls.Add(pictureBox1);
            Controls.Add(comboBoxLanguages);
            Controls.Add(label2);
            Controls.Add(checkBoxSetup);
            Controls.Add(comboBoxCategory);
            Controls.Add(label5);
            Controls.Add(textBoxCategoryId);
            Controls.Add(label6);
            Controls.Add(textBoxFullDsc);
            Controls.Add(label4);
            Controls.Add(textBoxDsc);
            Controls.Add(label3);
            Controls.Add(buttonGenerate);
            Controls.Add(groupBox3);
            Controls.Add(groupBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(658, 432);
            Name = "REXWizard";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Extensions %version% Project Wizard";
            groupBox1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region IREXWizard Members

        /// <summary>
        /// Forwards to Form.ShowDialog, so a caller holding only IREXWizard gets the modal result.
        /// Clicking Generate returns OK.
        /// </summary>
        DialogResult IREXWizard.ShowDialog()
        {
            return this.ShowDialog();
        }

        /// <summary>
        /// Forwards to the form's own DialogResult. Setting a value other than None while the form
        /// is shown modally closes it.
        /// </summary>
        DialogResult IREXWizard.DialogResult
        {
            get
            {
                return this.DialogResult;
            }
            set
            {
                this.DialogResult = value;
            }
        }

        #endregion
    }
}
