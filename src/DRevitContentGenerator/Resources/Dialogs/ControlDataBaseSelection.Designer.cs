namespace REX.DRevitContentGenerator.Resources.Dialogs
{
	partial class ControlDataBaseSelection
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDataBaseSelection));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBox_region = new System.Windows.Forms.ComboBox();
			this.label_region = new System.Windows.Forms.Label();
			this.comboBox_db = new System.Windows.Forms.ComboBox();
			this.label_dataBase = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.comboBox_region);
			this.groupBox1.Controls.Add(this.label_region);
			this.groupBox1.Controls.Add(this.comboBox_db);
			this.groupBox1.Controls.Add(this.label_dataBase);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// comboBox_region
			// 
			this.comboBox_region.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox_region, "comboBox_region");
			this.comboBox_region.Name = "comboBox_region";
			this.comboBox_region.SelectedIndexChanged += new System.EventHandler(this.comboBox_region_SelectedIndexChanged);
			// 
			// label_region
			// 
			resources.ApplyResources(this.label_region, "label_region");
			this.label_region.Name = "label_region";
			// 
			// comboBox_db
			// 
			this.comboBox_db.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox_db, "comboBox_db");
			this.comboBox_db.Name = "comboBox_db";
			this.comboBox_db.SelectedIndexChanged += new System.EventHandler(this.comboBox_db_SelectedIndexChanged);
			// 
			// label_dataBase
			// 
			resources.ApplyResources(this.label_dataBase, "label_dataBase");
			this.label_dataBase.Name = "label_dataBase";
			// 
			// ControlDataBaseSelection
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBox1);
			this.Name = "ControlDataBaseSelection";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBox_region;
		private System.Windows.Forms.Label label_region;
		private System.Windows.Forms.ComboBox comboBox_db;
		private System.Windows.Forms.Label label_dataBase;
	}
}
