namespace REX.DRevitContentGenerator.Resources.Dialogs
{
	partial class ControlShapeParameters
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlShapeParameters));
			this.button_4all = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBox_standard = new System.Windows.Forms.CheckBox();
			this.checkBox_stirrup = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBox_left = new System.Windows.Forms.CheckBox();
			this.checkBox_right = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.checkBox_0 = new System.Windows.Forms.CheckBox();
			this.checkBox_90 = new System.Windows.Forms.CheckBox();
			this.checkBox_135 = new System.Windows.Forms.CheckBox();
			this.checkBox_180 = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_4all
			// 
			resources.ApplyResources(this.button_4all, "button_4all");
			this.button_4all.Name = "button_4all";
			this.button_4all.UseVisualStyleBackColor = true;
			this.button_4all.Click += new System.EventHandler(this.button_4all_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBox_standard);
			this.groupBox1.Controls.Add(this.checkBox_stirrup);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// checkBox_standard
			// 
			resources.ApplyResources(this.checkBox_standard, "checkBox_standard");
			this.checkBox_standard.Name = "checkBox_standard";
			this.checkBox_standard.UseVisualStyleBackColor = true;
			// 
			// checkBox_stirrup
			// 
			resources.ApplyResources(this.checkBox_stirrup, "checkBox_stirrup");
			this.checkBox_stirrup.Name = "checkBox_stirrup";
			this.checkBox_stirrup.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.checkBox_left);
			this.groupBox4.Controls.Add(this.checkBox_right);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// checkBox_left
			// 
			resources.ApplyResources(this.checkBox_left, "checkBox_left");
			this.checkBox_left.Name = "checkBox_left";
			this.checkBox_left.UseVisualStyleBackColor = true;
			// 
			// checkBox_right
			// 
			resources.ApplyResources(this.checkBox_right, "checkBox_right");
			this.checkBox_right.Name = "checkBox_right";
			this.checkBox_right.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBox_0);
			this.groupBox3.Controls.Add(this.checkBox_90);
			this.groupBox3.Controls.Add(this.checkBox_135);
			this.groupBox3.Controls.Add(this.checkBox_180);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// checkBox_0
			// 
			resources.ApplyResources(this.checkBox_0, "checkBox_0");
			this.checkBox_0.Name = "checkBox_0";
			this.checkBox_0.UseVisualStyleBackColor = true;
			// 
			// checkBox_90
			// 
			resources.ApplyResources(this.checkBox_90, "checkBox_90");
			this.checkBox_90.Name = "checkBox_90";
			this.checkBox_90.UseVisualStyleBackColor = true;
			// 
			// checkBox_135
			// 
			resources.ApplyResources(this.checkBox_135, "checkBox_135");
			this.checkBox_135.Name = "checkBox_135";
			this.checkBox_135.UseVisualStyleBackColor = true;
			// 
			// checkBox_180
			// 
			resources.ApplyResources(this.checkBox_180, "checkBox_180");
			this.checkBox_180.Name = "checkBox_180";
			this.checkBox_180.UseVisualStyleBackColor = true;
			// 
			// ControlShapeParameters
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button_4all);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Name = "ControlShapeParameters";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button button_4all;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBox_standard;
		private System.Windows.Forms.CheckBox checkBox_stirrup;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBox_left;
		private System.Windows.Forms.CheckBox checkBox_right;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox checkBox_0;
		private System.Windows.Forms.CheckBox checkBox_90;
		private System.Windows.Forms.CheckBox checkBox_135;
		private System.Windows.Forms.CheckBox checkBox_180;
	}
}
