namespace REX.DReinfColumn.Resources.Dialogs
{
	partial class UserControlReinfAreas
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlReinfAreas));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ebPosNum = new REX.Controls.Forms.REXEditBox();
			this.bGenerate = new System.Windows.Forms.Button();
			this.dgvAreaReinf = new System.Windows.Forms.DataGridView();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lOpenCsv = new System.Windows.Forms.Label();
			this.ebOpenCsv = new REX.Controls.Forms.REXEditBox();
			this.bOpenCsv = new System.Windows.Forms.Button();
			this.bClear = new System.Windows.Forms.Button();
			this.ebPosition = new REX.Controls.Forms.REXEditBox();
			this.ebArea = new REX.Controls.Forms.REXEditBox();
			this.lResultSet = new System.Windows.Forms.Label();
			this.cboResultSet = new REX.Controls.Forms.REXComboBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvAreaReinf)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.ebPosNum);
			this.groupBox1.Controls.Add(this.bGenerate);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ebPosNum
			// 
			this.ebPosNum.BackColor = System.Drawing.SystemColors.Window;
			this.ebPosNum.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.ebPosNum.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.ebPosNum.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.ebPosNum.Complex = false;
			this.ebPosNum.ComplexSpaceSeparator = false;
			this.ebPosNum.ComplexUnitOnEnd = false;
			this.ebPosNum.CorrectValue = "";
			this.ebPosNum.DataType = REX.Controls.Common.EControlType.Text;
			this.ebPosNum.Epsilon = 0D;
			this.ebPosNum.InvalidCharacters = "";
			resources.ApplyResources(this.ebPosNum, "ebPosNum");
			this.ebPosNum.MaxTokens = 0;
			this.ebPosNum.MinTokens = 0;
			this.ebPosNum.Name = "ebPosNum";
			this.ebPosNum.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
			this.ebPosNum.OriginalTextOnEnter = false;
			this.ebPosNum.RangeMax = 0D;
			this.ebPosNum.RangeMin = 0D;
			this.ebPosNum.RememberCorrect = false;
			this.ebPosNum.RoundingFractional = REX.Controls.Common.EFractialRound.Nearest;
			this.ebPosNum.RoundingIncrement = 1E-08D;
			this.ebPosNum.Separator = ".";
			// 
			// bGenerate
			// 
			resources.ApplyResources(this.bGenerate, "bGenerate");
			this.bGenerate.Name = "bGenerate";
			this.bGenerate.UseVisualStyleBackColor = true;
			this.bGenerate.Click += new System.EventHandler(this.bGenerate_Click);
			// 
			// dgvAreaReinf
			// 
			this.dgvAreaReinf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(this.dgvAreaReinf, "dgvAreaReinf");
			this.dgvAreaReinf.Name = "dgvAreaReinf";
			this.dgvAreaReinf.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAreaReinf_CellEndEdit);
			this.dgvAreaReinf.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvAreaReinf_RowsAdded);
			this.dgvAreaReinf.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvAreaReinf_RowsRemoved);
			this.dgvAreaReinf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvAreaReinf_KeyDown);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lOpenCsv);
			this.groupBox2.Controls.Add(this.ebOpenCsv);
			this.groupBox2.Controls.Add(this.bOpenCsv);
			this.groupBox2.Controls.Add(this.bClear);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// lOpenCsv
			// 
			resources.ApplyResources(this.lOpenCsv, "lOpenCsv");
			this.lOpenCsv.Name = "lOpenCsv";
			// 
			// ebOpenCsv
			// 
			this.ebOpenCsv.BackColor = System.Drawing.SystemColors.Window;
			this.ebOpenCsv.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.ebOpenCsv.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.ebOpenCsv.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.ebOpenCsv.Complex = false;
			this.ebOpenCsv.ComplexSpaceSeparator = false;
			this.ebOpenCsv.ComplexUnitOnEnd = false;
			this.ebOpenCsv.CorrectValue = "";
			this.ebOpenCsv.DataType = REX.Controls.Common.EControlType.Text;
			resources.ApplyResources(this.ebOpenCsv, "ebOpenCsv");
			this.ebOpenCsv.Epsilon = 0D;
			this.ebOpenCsv.InvalidCharacters = "";
			this.ebOpenCsv.MaxTokens = 0;
			this.ebOpenCsv.MinTokens = 0;
			this.ebOpenCsv.Name = "ebOpenCsv";
			this.ebOpenCsv.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
			this.ebOpenCsv.OriginalTextOnEnter = false;
			this.ebOpenCsv.RangeMax = 0D;
			this.ebOpenCsv.RangeMin = 0D;
			this.ebOpenCsv.RememberCorrect = false;
			this.ebOpenCsv.RoundingFractional = REX.Controls.Common.EFractialRound.Nearest;
			this.ebOpenCsv.RoundingIncrement = 1E-08D;
			this.ebOpenCsv.Separator = ".";
			// 
			// bOpenCsv
			// 
			resources.ApplyResources(this.bOpenCsv, "bOpenCsv");
			this.bOpenCsv.Name = "bOpenCsv";
			this.bOpenCsv.UseVisualStyleBackColor = true;
			this.bOpenCsv.Click += new System.EventHandler(this.bReadCsv_Click);
			// 
			// bClear
			// 
			resources.ApplyResources(this.bClear, "bClear");
			this.bClear.Name = "bClear";
			this.bClear.UseVisualStyleBackColor = true;
			this.bClear.Click += new System.EventHandler(this.bClear_Click);
			// 
			// ebPosition
			// 
			this.ebPosition.BackColor = System.Drawing.SystemColors.Window;
			this.ebPosition.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.ebPosition.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.ebPosition.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.ebPosition.Complex = false;
			this.ebPosition.ComplexSpaceSeparator = false;
			this.ebPosition.ComplexUnitOnEnd = false;
			this.ebPosition.CorrectValue = "";
			this.ebPosition.DataType = REX.Controls.Common.EControlType.Double;
			this.ebPosition.Epsilon = 0D;
			this.ebPosition.InvalidCharacters = "";
			resources.ApplyResources(this.ebPosition, "ebPosition");
			this.ebPosition.MaxTokens = 0;
			this.ebPosition.MinTokens = 0;
			this.ebPosition.Name = "ebPosition";
			this.ebPosition.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
			this.ebPosition.OriginalTextOnEnter = false;
			this.ebPosition.RangeMax = 0D;
			this.ebPosition.RangeMin = 0D;
			this.ebPosition.RememberCorrect = false;
			this.ebPosition.RoundingFractional = REX.Controls.Common.EFractialRound.Nearest;
			this.ebPosition.RoundingIncrement = 0.0001D;
			this.ebPosition.Separator = ".";
			this.ebPosition.Tag = "UC_StructureDim";
			// 
			// ebArea
			// 
			this.ebArea.BackColor = System.Drawing.SystemColors.Window;
			this.ebArea.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.ebArea.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.ebArea.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.ebArea.Complex = false;
			this.ebArea.ComplexSpaceSeparator = false;
			this.ebArea.ComplexUnitOnEnd = false;
			this.ebArea.CorrectValue = "";
			this.ebArea.DataType = REX.Controls.Common.EControlType.Double;
			this.ebArea.Epsilon = 0D;
			this.ebArea.InvalidCharacters = "";
			resources.ApplyResources(this.ebArea, "ebArea");
			this.ebArea.MaxTokens = 0;
			this.ebArea.MinTokens = 0;
			this.ebArea.Name = "ebArea";
			this.ebArea.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
			this.ebArea.OriginalTextOnEnter = false;
			this.ebArea.RangeMax = 0D;
			this.ebArea.RangeMin = 0D;
			this.ebArea.RememberCorrect = false;
			this.ebArea.RoundingFractional = REX.Controls.Common.EFractialRound.Nearest;
			this.ebArea.RoundingIncrement = 0.001D;
			this.ebArea.Separator = ".";
			this.ebArea.Tag = "";
			// 
			// lResultSet
			// 
			resources.ApplyResources(this.lResultSet, "lResultSet");
			this.lResultSet.Name = "lResultSet";
			// 
			// cboResultSet
			// 
			this.cboResultSet.BackColor = System.Drawing.SystemColors.Window;
			this.cboResultSet.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.cboResultSet.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.cboResultSet.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.cboResultSet.Complex = false;
			this.cboResultSet.ComplexSpaceSeparator = false;
			this.cboResultSet.ComplexUnitOnEnd = false;
			this.cboResultSet.CorrectValue = "";
			this.cboResultSet.DataType = REX.Controls.Common.EControlType.Text;
			this.cboResultSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboResultSet.DropDownWidthLimit = 400;
			this.cboResultSet.Epsilon = 0D;
			this.cboResultSet.FormattingEnabled = true;
			this.cboResultSet.InvalidCharacters = "";
			this.cboResultSet.ListValidation = false;
			resources.ApplyResources(this.cboResultSet, "cboResultSet");
			this.cboResultSet.MaxTokens = 0;
			this.cboResultSet.MinTokens = 0;
			this.cboResultSet.Name = "cboResultSet";
			this.cboResultSet.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
			this.cboResultSet.OriginalTextOnEnter = false;
			this.cboResultSet.RangeMax = 0D;
			this.cboResultSet.RangeMin = 0D;
			this.cboResultSet.RememberCorrect = false;
			this.cboResultSet.RoundingFractional = REX.Controls.Common.EFractialRound.Nearest;
			this.cboResultSet.RoundingIncrement = 1E-08D;
			this.cboResultSet.Separator = ".";
			this.cboResultSet.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.cboResultSet.TextBoxMode = false;
			this.cboResultSet.SelectedIndexChanged += new System.EventHandler(this.cboResultSet_SelectedIndexChanged);
			// 
			// UserControlReinfAreas
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lResultSet);
			this.Controls.Add(this.cboResultSet);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.ebPosition);
			this.Controls.Add(this.ebArea);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.dgvAreaReinf);
			this.Name = "UserControlReinfAreas";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvAreaReinf)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private REX.Controls.Forms.REXEditBox ebPosNum;
		private System.Windows.Forms.Button bGenerate;
		private System.Windows.Forms.DataGridView dgvAreaReinf;
		private REX.Controls.Forms.REXEditBox ebPosition;
		private REX.Controls.Forms.REXEditBox ebArea;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button bClear;
		private System.Windows.Forms.Button bOpenCsv;
		private System.Windows.Forms.Label lOpenCsv;
		private REX.Controls.Forms.REXEditBox ebOpenCsv;
		private System.Windows.Forms.Label lResultSet;
		private REX.Controls.Forms.REXComboBox cboResultSet;
	}
}
