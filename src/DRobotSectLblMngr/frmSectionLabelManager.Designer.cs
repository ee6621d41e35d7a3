namespace DRobotSectLblMngr;

[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
internal partial class frmSectionLabelManager : System.Windows.Forms.Form {

    //Form overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool Disposing)
	{
		if (Disposing) {
			if (!terminateCalled) {
				this.Form_Terminate_Renamed();
				terminateCalled = true;
			}
			components?.Dispose();
		}
		base.Dispose(Disposing);
	}

	//Required by the Windows Form Designer
	private System.ComponentModel.IContainer components;
	private bool terminateCalled;
	public System.Windows.Forms.ToolTip ToolTip1;
	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSectionLabelManager));
		this.components = new System.ComponentModel.Container();
		this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.gboxSectionProperties = new System.Windows.Forms.GroupBox();
		this.TextBoxIZ = new System.Windows.Forms.TextBox();
		this.PictureBox1 = new MyPictureBox();
		this.TextBoxIY = new System.Windows.Forms.TextBox();
		this.TextBoxIX = new System.Windows.Forms.TextBox();
		this.TextBoxAX = new System.Windows.Forms.TextBox();
		this.TextBoxMASS = new System.Windows.Forms.TextBox();
		this.TextBoxTW = new System.Windows.Forms.TextBox();
		this.TextBoxTF = new System.Windows.Forms.TextBox();
		this.TextBoxBF = new System.Windows.Forms.TextBox();
		this.TextBoxH = new System.Windows.Forms.TextBox();
		this.TextBoxRI = new System.Windows.Forms.TextBox();
		this.TextBoxVZ = new System.Windows.Forms.TextBox();
		this.LabelVZ = new System.Windows.Forms.Label();
		this.TextBoxVPY = new System.Windows.Forms.TextBox();
		this.LabelUVZ = new System.Windows.Forms.Label();
		this.LabelIZ = new System.Windows.Forms.Label();
		this.LabelVPY = new System.Windows.Forms.Label();
		this.TextBoxVPZ = new System.Windows.Forms.TextBox();
		this.LabelVPZ = new System.Windows.Forms.Label();
		this.LabelUIZ = new System.Windows.Forms.Label();
		this.LabelUVPZ = new System.Windows.Forms.Label();
		this.TextBoxRA = new System.Windows.Forms.TextBox();
		this.LabelUVPY = new System.Windows.Forms.Label();
		this.TextBoxWZ = new System.Windows.Forms.TextBox();
		this.TextBoxWY = new System.Windows.Forms.TextBox();
		this.TextBoxWX = new System.Windows.Forms.TextBox();
		this.TextBoxVY = new System.Windows.Forms.TextBox();
		this.LabelUIY = new System.Windows.Forms.Label();
		this.LabelIY = new System.Windows.Forms.Label();
		this.LabelUIX = new System.Windows.Forms.Label();
		this.LabelIX = new System.Windows.Forms.Label();
		this.LabelUAX = new System.Windows.Forms.Label();
		this.LabelAX = new System.Windows.Forms.Label();
		this.LabelUMASS = new System.Windows.Forms.Label();
		this.LabelMASS = new System.Windows.Forms.Label();
		this.LabelUTW = new System.Windows.Forms.Label();
		this.LabelTW = new System.Windows.Forms.Label();
		this.LabelUTF = new System.Windows.Forms.Label();
		this.LabelTF = new System.Windows.Forms.Label();
		this.LabelUBF = new System.Windows.Forms.Label();
		this.LabelBF = new System.Windows.Forms.Label();
		this.LabelUH = new System.Windows.Forms.Label();
		this.LabelH = new System.Windows.Forms.Label();
		this.LabelURI = new System.Windows.Forms.Label();
		this.LabelRI = new System.Windows.Forms.Label();
		this.LabelURA = new System.Windows.Forms.Label();
		this.LabelRA = new System.Windows.Forms.Label();
		this.LabelUWZ = new System.Windows.Forms.Label();
		this.LabelWZ = new System.Windows.Forms.Label();
		this.LabelUWY = new System.Windows.Forms.Label();
		this.LabelWY = new System.Windows.Forms.Label();
		this.LabelUWX = new System.Windows.Forms.Label();
		this.LabelWX = new System.Windows.Forms.Label();
		this.LabelUVY = new System.Windows.Forms.Label();
		this.LabelVY = new System.Windows.Forms.Label();
		this.CommandButton6 = new System.Windows.Forms.Button();
		this.CommandButton5 = new System.Windows.Forms.Button();
		this.btnRemoveAll = new System.Windows.Forms.Button();
		this.btnRemove = new System.Windows.Forms.Button();
		this.btnAddAll = new System.Windows.Forms.Button();
		this.btnAdd = new System.Windows.Forms.Button();
		this.ListBox2 = new System.Windows.Forms.ListBox();
		this.ListBox1 = new System.Windows.Forms.ListBox();
		this.TextBox2 = new System.Windows.Forms.TextBox();
		this.families = new System.Windows.Forms.ComboBox();
		this.TextBox1 = new System.Windows.Forms.TextBox();
		this.catalogues = new System.Windows.Forms.ComboBox();
		this.lblType = new System.Windows.Forms.Label();
		this.lblBase = new System.Windows.Forms.Label();
		this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
		this.GroupBox1 = new System.Windows.Forms.GroupBox();
		this.CheckBox1 = new System.Windows.Forms.CheckBox();
		this.GroupBox2 = new System.Windows.Forms.GroupBox();
		this.gboxSectionProperties.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
		this.GroupBox1.SuspendLayout();
		this.GroupBox2.SuspendLayout();
		this.SuspendLayout();
		//
		//gboxSectionProperties
		//
		this.gboxSectionProperties.BackColor = System.Drawing.SystemColors.Control;
		this.gboxSectionProperties.Controls.Add(this.TextBoxIZ);
		this.gboxSectionProperties.Controls.Add(this.PictureBox1);
		this.gboxSectionProperties.Controls.Add(this.TextBoxIY);
		this.gboxSectionProperties.Controls.Add(this.TextBoxIX);
		this.gboxSectionProperties.Controls.Add(this.TextBoxAX);
		this.gboxSectionProperties.Controls.Add(this.TextBoxMASS);
		this.gboxSectionProperties.Controls.Add(this.TextBoxTW);
		this.gboxSectionProperties.Controls.Add(this.TextBoxTF);
		this.gboxSectionProperties.Controls.Add(this.TextBoxBF);
		this.gboxSectionProperties.Controls.Add(this.TextBoxH);
		this.gboxSectionProperties.Controls.Add(this.TextBoxRI);
		this.gboxSectionProperties.Controls.Add(this.TextBoxVZ);
		this.gboxSectionProperties.Controls.Add(this.LabelVZ);
		this.gboxSectionProperties.Controls.Add(this.TextBoxVPY);
		this.gboxSectionProperties.Controls.Add(this.LabelUVZ);
		this.gboxSectionProperties.Controls.Add(this.LabelIZ);
		this.gboxSectionProperties.Controls.Add(this.LabelVPY);
		this.gboxSectionProperties.Controls.Add(this.TextBoxVPZ);
		this.gboxSectionProperties.Controls.Add(this.LabelVPZ);
		this.gboxSectionProperties.Controls.Add(this.LabelUIZ);
		this.gboxSectionProperties.Controls.Add(this.LabelUVPZ);
		this.gboxSectionProperties.Controls.Add(this.TextBoxRA);
		this.gboxSectionProperties.Controls.Add(this.LabelUVPY);
		this.gboxSectionProperties.Controls.Add(this.TextBoxWZ);
		this.gboxSectionProperties.Controls.Add(this.TextBoxWY);
		this.gboxSectionProperties.Controls.Add(this.TextBoxWX);
		this.gboxSectionProperties.Controls.Add(this.TextBoxVY);
		this.gboxSectionProperties.Controls.Add(this.LabelUIY);
		this.gboxSectionProperties.Controls.Add(this.LabelIY);
		this.gboxSectionProperties.Controls.Add(this.LabelUIX);
		this.gboxSectionProperties.Controls.Add(this.LabelIX);
		this.gboxSectionProperties.Controls.Add(this.LabelUAX);
		this.gboxSectionProperties.Controls.Add(this.LabelAX);
		this.gboxSectionProperties.Controls.Add(this.LabelUMASS);
		this.gboxSectionProperties.Controls.Add(this.LabelMASS);
		this.gboxSectionProperties.Controls.Add(this.LabelUTW);
		this.gboxSectionProperties.Controls.Add(this.LabelTW);
		this.gboxSectionProperties.Controls.Add(this.LabelUTF);
		this.gboxSectionProperties.Controls.Add(this.LabelTF);
		this.gboxSectionProperties.Controls.Add(this.LabelUBF);
		this.gboxSectionProperties.Controls.Add(this.LabelBF);
		this.gboxSectionProperties.Controls.Add(this.LabelUH);
		this.gboxSectionProperties.Controls.Add(this.LabelH);
		this.gboxSectionProperties.Controls.Add(this.LabelURI);
		this.gboxSectionProperties.Controls.Add(this.LabelRI);
		this.gboxSectionProperties.Controls.Add(this.LabelURA);
		this.gboxSectionProperties.Controls.Add(this.LabelRA);
		this.gboxSectionProperties.Controls.Add(this.LabelUWZ);
		this.gboxSectionProperties.Controls.Add(this.LabelWZ);
		this.gboxSectionProperties.Controls.Add(this.LabelUWY);
		this.gboxSectionProperties.Controls.Add(this.LabelWY);
		this.gboxSectionProperties.Controls.Add(this.LabelUWX);
		this.gboxSectionProperties.Controls.Add(this.LabelWX);
		this.gboxSectionProperties.Controls.Add(this.LabelUVY);
		this.gboxSectionProperties.Controls.Add(this.LabelVY);
		this.gboxSectionProperties.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.gboxSectionProperties, "gboxSectionProperties");
		this.gboxSectionProperties.Name = "gboxSectionProperties";
		this.HelpProvider1.SetShowHelp(this.gboxSectionProperties, (bool)resources.GetObject("gboxSectionProperties.ShowHelp"));
		this.gboxSectionProperties.TabStop = false;
		//
		//TextBoxIZ
		//
		this.TextBoxIZ.AcceptsReturn = true;
		this.TextBoxIZ.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxIZ.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxIZ.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxIZ, "TextBoxIZ");
		this.TextBoxIZ.Name = "TextBoxIZ";
		this.HelpProvider1.SetShowHelp(this.TextBoxIZ, (bool)resources.GetObject("TextBoxIZ.ShowHelp"));
		//
		//PictureBox1
		//
		resources.ApplyResources(this.PictureBox1, "PictureBox1");
		this.PictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.PictureBox1.Name = "PictureBox1";
		this.HelpProvider1.SetShowHelp(this.PictureBox1, (bool)resources.GetObject("PictureBox1.ShowHelp"));
		this.PictureBox1.TabStop = false;
		//
		//TextBoxIY
		//
		this.TextBoxIY.AcceptsReturn = true;
		this.TextBoxIY.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxIY.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxIY.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxIY, "TextBoxIY");
		this.TextBoxIY.Name = "TextBoxIY";
		this.HelpProvider1.SetShowHelp(this.TextBoxIY, (bool)resources.GetObject("TextBoxIY.ShowHelp"));
		//
		//TextBoxIX
		//
		this.TextBoxIX.AcceptsReturn = true;
		this.TextBoxIX.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxIX.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxIX.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxIX, "TextBoxIX");
		this.TextBoxIX.Name = "TextBoxIX";
		this.HelpProvider1.SetShowHelp(this.TextBoxIX, (bool)resources.GetObject("TextBoxIX.ShowHelp"));
		//
		//TextBoxAX
		//
		this.TextBoxAX.AcceptsReturn = true;
		this.TextBoxAX.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxAX.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxAX.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxAX, "TextBoxAX");
		this.TextBoxAX.Name = "TextBoxAX";
		this.HelpProvider1.SetShowHelp(this.TextBoxAX, (bool)resources.GetObject("TextBoxAX.ShowHelp"));
		//
		//TextBoxMASS
		//
		this.TextBoxMASS.AcceptsReturn = true;
		this.TextBoxMASS.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxMASS.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxMASS.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxMASS, "TextBoxMASS");
		this.TextBoxMASS.Name = "TextBoxMASS";
		this.HelpProvider1.SetShowHelp(this.TextBoxMASS, (bool)resources.GetObject("TextBoxMASS.ShowHelp"));
		//
		//TextBoxTW
		//
		this.TextBoxTW.AcceptsReturn = true;
		this.TextBoxTW.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxTW.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxTW.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxTW, "TextBoxTW");
		this.TextBoxTW.Name = "TextBoxTW";
		this.HelpProvider1.SetShowHelp(this.TextBoxTW, (bool)resources.GetObject("TextBoxTW.ShowHelp"));
		//
		//TextBoxTF
		//
		this.TextBoxTF.AcceptsReturn = true;
		this.TextBoxTF.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxTF.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxTF.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxTF, "TextBoxTF");
		this.TextBoxTF.Name = "TextBoxTF";
		this.HelpProvider1.SetShowHelp(this.TextBoxTF, (bool)resources.GetObject("TextBoxTF.ShowHelp"));
		//
		//TextBoxBF
		//
		this.TextBoxBF.AcceptsReturn = true;
		this.TextBoxBF.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxBF.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxBF.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxBF, "TextBoxBF");
		this.TextBoxBF.Name = "TextBoxBF";
		this.HelpProvider1.SetShowHelp(this.TextBoxBF, (bool)resources.GetObject("TextBoxBF.ShowHelp"));
		//
		//TextBoxH
		//
		this.TextBoxH.AcceptsReturn = true;
		this.TextBoxH.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxH.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxH.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxH, "TextBoxH");
		this.TextBoxH.Name = "TextBoxH";
		this.HelpProvider1.SetShowHelp(this.TextBoxH, (bool)resources.GetObject("TextBoxH.ShowHelp"));
		//
		//TextBoxRI
		//
		this.TextBoxRI.AcceptsReturn = true;
		this.TextBoxRI.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxRI.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxRI.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxRI, "TextBoxRI");
		this.TextBoxRI.Name = "TextBoxRI";
		this.HelpProvider1.SetShowHelp(this.TextBoxRI, (bool)resources.GetObject("TextBoxRI.ShowHelp"));
		//
		//TextBoxVZ
		//
		this.TextBoxVZ.AcceptsReturn = true;
		this.TextBoxVZ.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxVZ.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxVZ.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxVZ, "TextBoxVZ");
		this.TextBoxVZ.Name = "TextBoxVZ";
		this.HelpProvider1.SetShowHelp(this.TextBoxVZ, (bool)resources.GetObject("TextBoxVZ.ShowHelp"));
		//
		//LabelVZ
		//
		this.LabelVZ.BackColor = System.Drawing.SystemColors.Control;
		this.LabelVZ.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelVZ.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelVZ, "LabelVZ");
		this.LabelVZ.Name = "LabelVZ";
		this.HelpProvider1.SetShowHelp(this.LabelVZ, (bool)resources.GetObject("LabelVZ.ShowHelp"));
		//
		//TextBoxVPY
		//
		this.TextBoxVPY.AcceptsReturn = true;
		this.TextBoxVPY.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxVPY.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxVPY.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxVPY, "TextBoxVPY");
		this.TextBoxVPY.Name = "TextBoxVPY";
		this.HelpProvider1.SetShowHelp(this.TextBoxVPY, (bool)resources.GetObject("TextBoxVPY.ShowHelp"));
		//
		//LabelUVZ
		//
		this.LabelUVZ.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUVZ.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUVZ.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUVZ, "LabelUVZ");
		this.LabelUVZ.Name = "LabelUVZ";
		this.HelpProvider1.SetShowHelp(this.LabelUVZ, (bool)resources.GetObject("LabelUVZ.ShowHelp"));
		//
		//LabelIZ
		//
		this.LabelIZ.BackColor = System.Drawing.SystemColors.Control;
		this.LabelIZ.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelIZ.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelIZ, "LabelIZ");
		this.LabelIZ.Name = "LabelIZ";
		this.HelpProvider1.SetShowHelp(this.LabelIZ, (bool)resources.GetObject("LabelIZ.ShowHelp"));
		//
		//LabelVPY
		//
		this.LabelVPY.BackColor = System.Drawing.SystemColors.Control;
		this.LabelVPY.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelVPY.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelVPY, "LabelVPY");
		this.LabelVPY.Name = "LabelVPY";
		this.HelpProvider1.SetShowHelp(this.LabelVPY, (bool)resources.GetObject("LabelVPY.ShowHelp"));
		//
		//TextBoxVPZ
		//
		this.TextBoxVPZ.AcceptsReturn = true;
		this.TextBoxVPZ.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxVPZ.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxVPZ.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxVPZ, "TextBoxVPZ");
		this.TextBoxVPZ.Name = "TextBoxVPZ";
		this.HelpProvider1.SetShowHelp(this.TextBoxVPZ, (bool)resources.GetObject("TextBoxVPZ.ShowHelp"));
		//
		//LabelVPZ
		//
		this.LabelVPZ.BackColor = System.Drawing.SystemColors.Control;
		this.LabelVPZ.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelVPZ.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelVPZ, "LabelVPZ");
		this.LabelVPZ.Name = "LabelVPZ";
		this.HelpProvider1.SetShowHelp(this.LabelVPZ, (bool)resources.GetObject("LabelVPZ.ShowHelp"));
		//
		//LabelUIZ
		//
		this.LabelUIZ.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUIZ.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUIZ.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUIZ, "LabelUIZ");
		this.LabelUIZ.Name = "LabelUIZ";
		this.HelpProvider1.SetShowHelp(this.LabelUIZ, (bool)resources.GetObject("LabelUIZ.ShowHelp"));
		//
		//LabelUVPZ
		//
		this.LabelUVPZ.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUVPZ.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUVPZ.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUVPZ, "LabelUVPZ");
		this.LabelUVPZ.Name = "LabelUVPZ";
		this.HelpProvider1.SetShowHelp(this.LabelUVPZ, (bool)resources.GetObject("LabelUVPZ.ShowHelp"));
		//
		//TextBoxRA
		//
		this.TextBoxRA.AcceptsReturn = true;
		this.TextBoxRA.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxRA.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxRA.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxRA, "TextBoxRA");
		this.TextBoxRA.Name = "TextBoxRA";
		this.HelpProvider1.SetShowHelp(this.TextBoxRA, (bool)resources.GetObject("TextBoxRA.ShowHelp"));
		//
		//LabelUVPY
		//
		this.LabelUVPY.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUVPY.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUVPY.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUVPY, "LabelUVPY");
		this.LabelUVPY.Name = "LabelUVPY";
		this.HelpProvider1.SetShowHelp(this.LabelUVPY, (bool)resources.GetObject("LabelUVPY.ShowHelp"));
		//
		//TextBoxWZ
		//
		this.TextBoxWZ.AcceptsReturn = true;
		this.TextBoxWZ.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxWZ.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxWZ.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxWZ, "TextBoxWZ");
		this.TextBoxWZ.Name = "TextBoxWZ";
		this.HelpProvider1.SetShowHelp(this.TextBoxWZ, (bool)resources.GetObject("TextBoxWZ.ShowHelp"));
		//
		//TextBoxWY
		//
		this.TextBoxWY.AcceptsReturn = true;
		this.TextBoxWY.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxWY.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxWY.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxWY, "TextBoxWY");
		this.TextBoxWY.Name = "TextBoxWY";
		this.HelpProvider1.SetShowHelp(this.TextBoxWY, (bool)resources.GetObject("TextBoxWY.ShowHelp"));
		//
		//TextBoxWX
		//
		this.TextBoxWX.AcceptsReturn = true;
		this.TextBoxWX.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxWX.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxWX.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxWX, "TextBoxWX");
		this.TextBoxWX.Name = "TextBoxWX";
		this.HelpProvider1.SetShowHelp(this.TextBoxWX, (bool)resources.GetObject("TextBoxWX.ShowHelp"));
		//
		//TextBoxVY
		//
		this.TextBoxVY.AcceptsReturn = true;
		this.TextBoxVY.BackColor = System.Drawing.SystemColors.Window;
		this.TextBoxVY.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBoxVY.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBoxVY, "TextBoxVY");
		this.TextBoxVY.Name = "TextBoxVY";
		this.HelpProvider1.SetShowHelp(this.TextBoxVY, (bool)resources.GetObject("TextBoxVY.ShowHelp"));
		//
		//LabelUIY
		//
		this.LabelUIY.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUIY.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUIY.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUIY, "LabelUIY");
		this.LabelUIY.Name = "LabelUIY";
		this.HelpProvider1.SetShowHelp(this.LabelUIY, (bool)resources.GetObject("LabelUIY.ShowHelp"));
		//
		//LabelIY
		//
		this.LabelIY.BackColor = System.Drawing.SystemColors.Control;
		this.LabelIY.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelIY.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelIY, "LabelIY");
		this.LabelIY.Name = "LabelIY";
		this.HelpProvider1.SetShowHelp(this.LabelIY, (bool)resources.GetObject("LabelIY.ShowHelp"));
		//
		//LabelUIX
		//
		this.LabelUIX.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUIX.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUIX.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUIX, "LabelUIX");
		this.LabelUIX.Name = "LabelUIX";
		this.HelpProvider1.SetShowHelp(this.LabelUIX, (bool)resources.GetObject("LabelUIX.ShowHelp"));
		//
		//LabelIX
		//
		this.LabelIX.BackColor = System.Drawing.SystemColors.Control;
		this.LabelIX.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelIX.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelIX, "LabelIX");
		this.LabelIX.Name = "LabelIX";
		this.HelpProvider1.SetShowHelp(this.LabelIX, (bool)resources.GetObject("LabelIX.ShowHelp"));
		//
		//LabelUAX
		//
		this.LabelUAX.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUAX.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUAX.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUAX, "LabelUAX");
		this.LabelUAX.Name = "LabelUAX";
		this.HelpProvider1.SetShowHelp(this.LabelUAX, (bool)resources.GetObject("LabelUAX.ShowHelp"));
		//
		//LabelAX
		//
		this.LabelAX.BackColor = System.Drawing.SystemColors.Control;
		this.LabelAX.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelAX.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelAX, "LabelAX");
		this.LabelAX.Name = "LabelAX";
		this.HelpProvider1.SetShowHelp(this.LabelAX, (bool)resources.GetObject("LabelAX.ShowHelp"));
		//
		//LabelUMASS
		//
		this.LabelUMASS.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUMASS.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUMASS.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUMASS, "LabelUMASS");
		this.LabelUMASS.Name = "LabelUMASS";
		this.HelpProvider1.SetShowHelp(this.LabelUMASS, (bool)resources.GetObject("LabelUMASS.ShowHelp"));
		//
		//LabelMASS
		//
		this.LabelMASS.BackColor = System.Drawing.SystemColors.Control;
		this.LabelMASS.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelMASS.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelMASS, "LabelMASS");
		this.LabelMASS.Name = "LabelMASS";
		this.HelpProvider1.SetShowHelp(this.LabelMASS, (bool)resources.GetObject("LabelMASS.ShowHelp"));
		//
		//LabelUTW
		//
		this.LabelUTW.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUTW.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUTW.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUTW, "LabelUTW");
		this.LabelUTW.Name = "LabelUTW";
		this.HelpProvider1.SetShowHelp(this.LabelUTW, (bool)resources.GetObject("LabelUTW.ShowHelp"));
		//
		//LabelTW
		//
		this.LabelTW.BackColor = System.Drawing.SystemColors.Control;
		this.LabelTW.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelTW.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelTW, "LabelTW");
		this.LabelTW.Name = "LabelTW";
		this.HelpProvider1.SetShowHelp(this.LabelTW, (bool)resources.GetObject("LabelTW.ShowHelp"));
		//
		//LabelUTF
		//
		this.LabelUTF.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUTF.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUTF.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUTF, "LabelUTF");
		this.LabelUTF.Name = "LabelUTF";
		this.HelpProvider1.SetShowHelp(this.LabelUTF, (bool)resources.GetObject("LabelUTF.ShowHelp"));
		//
		//LabelTF
		//
		this.LabelTF.BackColor = System.Drawing.SystemColors.Control;
		this.LabelTF.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelTF.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelTF, "LabelTF");
		this.LabelTF.Name = "LabelTF";
		this.HelpProvider1.SetShowHelp(this.LabelTF, (bool)resources.GetObject("LabelTF.ShowHelp"));
		//
		//LabelUBF
		//
		this.LabelUBF.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUBF.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUBF.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUBF, "LabelUBF");
		this.LabelUBF.Name = "LabelUBF";
		this.HelpProvider1.SetShowHelp(this.LabelUBF, (bool)resources.GetObject("LabelUBF.ShowHelp"));
		//
		//LabelBF
		//
		this.LabelBF.BackColor = System.Drawing.SystemColors.Control;
		this.LabelBF.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelBF.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelBF, "LabelBF");
		this.LabelBF.Name = "LabelBF";
		this.HelpProvider1.SetShowHelp(this.LabelBF, (bool)resources.GetObject("LabelBF.ShowHelp"));
		//
		//LabelUH
		//
		this.LabelUH.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUH.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUH.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUH, "LabelUH");
		this.LabelUH.Name = "LabelUH";
		this.HelpProvider1.SetShowHelp(this.LabelUH, (bool)resources.GetObject("LabelUH.ShowHelp"));
		//
		//LabelH
		//
		this.LabelH.BackColor = System.Drawing.SystemColors.Control;
		this.LabelH.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelH.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelH, "LabelH");
		this.LabelH.Name = "LabelH";
		this.HelpProvider1.SetShowHelp(this.LabelH, (bool)resources.GetObject("LabelH.ShowHelp"));
		//
		//LabelURI
		//
		this.LabelURI.BackColor = System.Drawing.SystemColors.Control;
		this.LabelURI.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelURI.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelURI, "LabelURI");
		this.LabelURI.Name = "LabelURI";
		this.HelpProvider1.SetShowHelp(this.LabelURI, (bool)resources.GetObject("LabelURI.ShowHelp"));
		//
		//LabelRI
		//
		this.LabelRI.BackColor = System.Drawing.SystemColors.Control;
		this.LabelRI.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelRI.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelRI, "LabelRI");
		this.LabelRI.Name = "LabelRI";
		this.HelpProvider1.SetShowHelp(this.LabelRI, (bool)resources.GetObject("LabelRI.ShowHelp"));
		//
		//LabelURA
		//
		this.LabelURA.BackColor = System.Drawing.SystemColors.Control;
		this.LabelURA.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelURA.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelURA, "LabelURA");
		this.LabelURA.Name = "LabelURA";
		this.HelpProvider1.SetShowHelp(this.LabelURA, (bool)resources.GetObject("LabelURA.ShowHelp"));
		//
		//LabelRA
		//
		this.LabelRA.BackColor = System.Drawing.SystemColors.Control;
		this.LabelRA.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelRA.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelRA, "LabelRA");
		this.LabelRA.Name = "LabelRA";
		this.HelpProvider1.SetShowHelp(this.LabelRA, (bool)resources.GetObject("LabelRA.ShowHelp"));
		//
		//LabelUWZ
		//
		this.LabelUWZ.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUWZ.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUWZ.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUWZ, "LabelUWZ");
		this.LabelUWZ.Name = "LabelUWZ";
		this.HelpProvider1.SetShowHelp(this.LabelUWZ, (bool)resources.GetObject("LabelUWZ.ShowHelp"));
		//
		//LabelWZ
		//
		this.LabelWZ.BackColor = System.Drawing.SystemColors.Control;
		this.LabelWZ.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelWZ.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelWZ, "LabelWZ");
		this.LabelWZ.Name = "LabelWZ";
		this.HelpProvider1.SetShowHelp(this.LabelWZ, (bool)resources.GetObject("LabelWZ.ShowHelp"));
		//
		//LabelUWY
		//
		this.LabelUWY.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUWY.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUWY.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUWY, "LabelUWY");
		this.LabelUWY.Name = "LabelUWY";
		this.HelpProvider1.SetShowHelp(this.LabelUWY, (bool)resources.GetObject("LabelUWY.ShowHelp"));
		//
		//LabelWY
		//
		this.LabelWY.BackColor = System.Drawing.SystemColors.Control;
		this.LabelWY.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelWY.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelWY, "LabelWY");
		this.LabelWY.Name = "LabelWY";
		this.HelpProvider1.SetShowHelp(this.LabelWY, (bool)resources.GetObject("LabelWY.ShowHelp"));
		//
		//LabelUWX
		//
		this.LabelUWX.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUWX.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUWX.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUWX, "LabelUWX");
		this.LabelUWX.Name = "LabelUWX";
		this.HelpProvider1.SetShowHelp(this.LabelUWX, (bool)resources.GetObject("LabelUWX.ShowHelp"));
		//
		//LabelWX
		//
		this.LabelWX.BackColor = System.Drawing.SystemColors.Control;
		this.LabelWX.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelWX.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelWX, "LabelWX");
		this.LabelWX.Name = "LabelWX";
		this.HelpProvider1.SetShowHelp(this.LabelWX, (bool)resources.GetObject("LabelWX.ShowHelp"));
		//
		//LabelUVY
		//
		this.LabelUVY.BackColor = System.Drawing.SystemColors.Control;
		this.LabelUVY.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelUVY.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelUVY, "LabelUVY");
		this.LabelUVY.Name = "LabelUVY";
		this.HelpProvider1.SetShowHelp(this.LabelUVY, (bool)resources.GetObject("LabelUVY.ShowHelp"));
		//
		//LabelVY
		//
		this.LabelVY.BackColor = System.Drawing.SystemColors.Control;
		this.LabelVY.Cursor = System.Windows.Forms.Cursors.Default;
		this.LabelVY.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.LabelVY, "LabelVY");
		this.LabelVY.Name = "LabelVY";
		this.HelpProvider1.SetShowHelp(this.LabelVY, (bool)resources.GetObject("LabelVY.ShowHelp"));
		//
		//CommandButton6
		//
		resources.ApplyResources(this.CommandButton6, "CommandButton6");
		this.CommandButton6.BackColor = System.Drawing.SystemColors.Control;
		this.CommandButton6.Cursor = System.Windows.Forms.Cursors.Default;
		this.CommandButton6.ForeColor = System.Drawing.SystemColors.ControlText;
		this.CommandButton6.Name = "CommandButton6";
		this.HelpProvider1.SetShowHelp(this.CommandButton6, (bool)resources.GetObject("CommandButton6.ShowHelp"));
		this.CommandButton6.UseVisualStyleBackColor = false;
		this.CommandButton6.Click += new System.EventHandler(this.CommandButton6_Click);
		//
		//CommandButton5
		//
		resources.ApplyResources(this.CommandButton5, "CommandButton5");
		this.CommandButton5.BackColor = System.Drawing.SystemColors.Control;
		this.CommandButton5.Cursor = System.Windows.Forms.Cursors.Default;
		this.CommandButton5.ForeColor = System.Drawing.SystemColors.ControlText;
		this.CommandButton5.Name = "CommandButton5";
		this.HelpProvider1.SetShowHelp(this.CommandButton5, (bool)resources.GetObject("CommandButton5.ShowHelp"));
		this.CommandButton5.UseVisualStyleBackColor = false;
		this.CommandButton5.Click += new System.EventHandler(this.CommandButton5_Click);
		//
		//btnRemoveAll
		//
		this.btnRemoveAll.BackColor = System.Drawing.SystemColors.Control;
		this.btnRemoveAll.Cursor = System.Windows.Forms.Cursors.Default;
		resources.ApplyResources(this.btnRemoveAll, "btnRemoveAll");
		this.btnRemoveAll.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnRemoveAll.Name = "btnRemoveAll";
		this.HelpProvider1.SetShowHelp(this.btnRemoveAll, (bool)resources.GetObject("btnRemoveAll.ShowHelp"));
		this.btnRemoveAll.UseVisualStyleBackColor = false;
		this.btnRemoveAll.Click += new System.EventHandler(this.CommandButton4_Click);
		//
		//btnRemove
		//
		this.btnRemove.BackColor = System.Drawing.SystemColors.Control;
		this.btnRemove.Cursor = System.Windows.Forms.Cursors.Default;
		resources.ApplyResources(this.btnRemove, "btnRemove");
		this.btnRemove.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnRemove.Name = "btnRemove";
		this.HelpProvider1.SetShowHelp(this.btnRemove, (bool)resources.GetObject("btnRemove.ShowHelp"));
		this.btnRemove.UseVisualStyleBackColor = false;
		this.btnRemove.Click += new System.EventHandler(this.CommandButton2_Click);
		//
		//btnAddAll
		//
		this.btnAddAll.BackColor = System.Drawing.SystemColors.Control;
		this.btnAddAll.Cursor = System.Windows.Forms.Cursors.Default;
		resources.ApplyResources(this.btnAddAll, "btnAddAll");
		this.btnAddAll.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnAddAll.Name = "btnAddAll";
		this.HelpProvider1.SetShowHelp(this.btnAddAll, (bool)resources.GetObject("btnAddAll.ShowHelp"));
		this.btnAddAll.UseVisualStyleBackColor = false;
		this.btnAddAll.Click += new System.EventHandler(this.CommandButton3_Click);
		//
		//btnAdd
		//
		this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
		this.btnAdd.Cursor = System.Windows.Forms.Cursors.Default;
		resources.ApplyResources(this.btnAdd, "btnAdd");
		this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnAdd.Name = "btnAdd";
		this.HelpProvider1.SetShowHelp(this.btnAdd, (bool)resources.GetObject("btnAdd.ShowHelp"));
		this.btnAdd.UseVisualStyleBackColor = false;
		this.btnAdd.Click += new System.EventHandler(this.CommandButton1_Click);
		//
		//ListBox2
		//
		this.ListBox2.BackColor = System.Drawing.SystemColors.Window;
		this.ListBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.ListBox2.Cursor = System.Windows.Forms.Cursors.Default;
		this.ListBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.ListBox2.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.ListBox2, "ListBox2");
		this.ListBox2.Name = "ListBox2";
		this.ListBox2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
		this.HelpProvider1.SetShowHelp(this.ListBox2, (bool)resources.GetObject("ListBox2.ShowHelp"));
		this.ListBox2.SelectedIndexChanged += new System.EventHandler(this.ListBox2_SelectedIndexChanged);
		this.ListBox2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBox2_DrawItem);
		//
		//ListBox1
		//
		this.ListBox1.BackColor = System.Drawing.SystemColors.Window;
		this.ListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.ListBox1.Cursor = System.Windows.Forms.Cursors.Default;
		this.ListBox1.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.ListBox1, "ListBox1");
		this.ListBox1.Name = "ListBox1";
		this.ListBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
		this.HelpProvider1.SetShowHelp(this.ListBox1, (bool)resources.GetObject("ListBox1.ShowHelp"));
		this.ListBox1.SelectedIndexChanged += new System.EventHandler(this.ListBox1_SelectedIndexChanged);
		//
		//TextBox2
		//
		this.TextBox2.AcceptsReturn = true;
		this.TextBox2.BackColor = System.Drawing.SystemColors.Window;
		this.TextBox2.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.TextBox2.ForeColor = System.Drawing.SystemColors.WindowText;
		resources.ApplyResources(this.TextBox2, "TextBox2");
		this.TextBox2.Name = "TextBox2";
		this.TextBox2.ReadOnly = true;
		this.HelpProvider1.SetShowHelp(this.TextBox2, (bool)resources.GetObject("TextBox2.ShowHelp"));
		//
		//families
		//
		this.families.BackColor = System.Drawing.SystemColors.Window;
		this.families.Cursor = System.Windows.Forms.Cursors.Default;
		this.families.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.families, "families");
		this.families.ForeColor = System.Drawing.SystemColors.WindowText;
		this.families.Name = "families";
		this.HelpProvider1.SetShowHelp(this.families, (bool)resources.GetObject("families.ShowHelp"));
		this.families.SelectedIndexChanged += new System.EventHandler(this.ComboBox2_SelectedIndexChanged);
		this.families.TextChanged += new System.EventHandler(this.ComboBox2_TextChanged);
		//
		//TextBox1
		//
		this.TextBox1.AcceptsReturn = true;
		this.TextBox1.BackColor = System.Drawing.SystemColors.Window;
		this.TextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
		resources.ApplyResources(this.TextBox1, "TextBox1");
		this.TextBox1.ForeColor = System.Drawing.SystemColors.WindowText;
		this.TextBox1.Name = "TextBox1";
		this.TextBox1.ReadOnly = true;
		this.HelpProvider1.SetShowHelp(this.TextBox1, (bool)resources.GetObject("TextBox1.ShowHelp"));
		//
		//catalogues
		//
		this.catalogues.BackColor = System.Drawing.SystemColors.Window;
		this.catalogues.Cursor = System.Windows.Forms.Cursors.Default;
		this.catalogues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.catalogues, "catalogues");
		this.catalogues.ForeColor = System.Drawing.SystemColors.WindowText;
		this.catalogues.Name = "catalogues";
		this.HelpProvider1.SetShowHelp(this.catalogues, (bool)resources.GetObject("catalogues.ShowHelp"));
		this.catalogues.SelectedIndexChanged += new System.EventHandler(this.ComboBox1_SelectedIndexChanged);
		this.catalogues.TextChanged += new System.EventHandler(this.ComboBox1_TextChanged);
		//
		//lblType
		//
		this.lblType.BackColor = System.Drawing.SystemColors.Control;
		this.lblType.Cursor = System.Windows.Forms.Cursors.Default;
		this.lblType.ForeColor = System.Drawing.SystemColors.ControlText;
		resources.ApplyResources(this.lblType, "lblType");
		this.lblType.Name = "lblType";
		this.HelpProvider1.SetShowHelp(this.lblType, (bool)resources.GetObject("lblType.ShowHelp"));
		//
		//lblBase
		//
		this.lblBase.BackColor = System.Drawing.SystemColors.Control;
		this.lblBase.Cursor = System.Windows.Forms.Cursors.Default;
		resources.ApplyResources(this.lblBase, "lblBase");
		this.lblBase.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblBase.Name = "lblBase";
		this.HelpProvider1.SetShowHelp(this.lblBase, (bool)resources.GetObject("lblBase.ShowHelp"));
		//
		//GroupBox1
		//
		this.GroupBox1.Controls.Add(this.CheckBox1);
		this.GroupBox1.Controls.Add(this.ListBox1);
		this.GroupBox1.Controls.Add(this.btnAdd);
		this.GroupBox1.Controls.Add(this.btnAddAll);
		resources.ApplyResources(this.GroupBox1, "GroupBox1");
		this.GroupBox1.Name = "GroupBox1";
		this.HelpProvider1.SetShowHelp(this.GroupBox1, (bool)resources.GetObject("GroupBox1.ShowHelp"));
		this.GroupBox1.TabStop = false;
		//
		//CheckBox1
		//
		resources.ApplyResources(this.CheckBox1, "CheckBox1");
		this.CheckBox1.Name = "CheckBox1";
		this.HelpProvider1.SetShowHelp(this.CheckBox1, (bool)resources.GetObject("CheckBox1.ShowHelp"));
		this.CheckBox1.UseVisualStyleBackColor = true;
		//
		//GroupBox2
		//
		this.GroupBox2.Controls.Add(this.ListBox2);
		this.GroupBox2.Controls.Add(this.btnRemove);
		this.GroupBox2.Controls.Add(this.btnRemoveAll);
		resources.ApplyResources(this.GroupBox2, "GroupBox2");
		this.GroupBox2.Name = "GroupBox2";
		this.HelpProvider1.SetShowHelp(this.GroupBox2, (bool)resources.GetObject("GroupBox2.ShowHelp"));
		this.GroupBox2.TabStop = false;
		//
		//frmSectionLabelManager
		//
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Controls.Add(this.GroupBox2);
		this.Controls.Add(this.GroupBox1);
		this.Controls.Add(this.gboxSectionProperties);
		this.Controls.Add(this.CommandButton6);
		this.Controls.Add(this.CommandButton5);
		this.Controls.Add(this.TextBox2);
		this.Controls.Add(this.families);
		this.Controls.Add(this.TextBox1);
		this.Controls.Add(this.catalogues);
		this.Controls.Add(this.lblType);
		this.Controls.Add(this.lblBase);
		this.Cursor = System.Windows.Forms.Cursors.Default;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmSectionLabelManager";
		this.HelpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
		this.ShowInTaskbar = false;
		this.TopMost = true;
		this.gboxSectionProperties.ResumeLayout(false);
		this.gboxSectionProperties.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
		this.GroupBox1.ResumeLayout(false);
		this.GroupBox1.PerformLayout();
		this.GroupBox2.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	public System.Windows.Forms.TextBox TextBoxIZ;
	public System.Windows.Forms.TextBox TextBoxIY;
	public System.Windows.Forms.TextBox TextBoxIX;
	public System.Windows.Forms.TextBox TextBoxAX;
	public System.Windows.Forms.TextBox TextBoxMASS;
	public System.Windows.Forms.TextBox TextBoxTW;
	public System.Windows.Forms.TextBox TextBoxTF;
	public System.Windows.Forms.TextBox TextBoxBF;
	public System.Windows.Forms.TextBox TextBoxH;
	public System.Windows.Forms.TextBox TextBoxRI;
	public System.Windows.Forms.TextBox TextBoxRA;
	public System.Windows.Forms.TextBox TextBoxWZ;
	public System.Windows.Forms.TextBox TextBoxWY;
	public System.Windows.Forms.TextBox TextBoxWX;
	public System.Windows.Forms.TextBox TextBoxVZ;
	public System.Windows.Forms.TextBox TextBoxVPZ;
	public System.Windows.Forms.TextBox TextBoxVY;
	public System.Windows.Forms.TextBox TextBoxVPY;
	public System.Windows.Forms.Label LabelUIZ;
	public System.Windows.Forms.Label LabelUIY;
	public System.Windows.Forms.Label LabelIY;
	public System.Windows.Forms.Label LabelUIX;
	public System.Windows.Forms.Label LabelIX;
	public System.Windows.Forms.Label LabelUAX;
	public System.Windows.Forms.Label LabelAX;
	public System.Windows.Forms.Label LabelUMASS;
	public System.Windows.Forms.Label LabelMASS;
	public System.Windows.Forms.Label LabelUTW;
	public System.Windows.Forms.Label LabelTW;
	public System.Windows.Forms.Label LabelUTF;
	public System.Windows.Forms.Label LabelTF;
	public System.Windows.Forms.Label LabelUBF;
	public System.Windows.Forms.Label LabelBF;
	public System.Windows.Forms.Label LabelUH;
	public System.Windows.Forms.Label LabelH;
	public System.Windows.Forms.Label LabelURI;
	public System.Windows.Forms.Label LabelRI;
	public System.Windows.Forms.Label LabelURA;
	public System.Windows.Forms.Label LabelRA;
	public System.Windows.Forms.Label LabelUWZ;
	public System.Windows.Forms.Label LabelWZ;
	public System.Windows.Forms.Label LabelUWY;
	public System.Windows.Forms.Label LabelWY;
	public System.Windows.Forms.Label LabelUWX;
	public System.Windows.Forms.Label LabelWX;
	public System.Windows.Forms.Label LabelUVZ;
	public System.Windows.Forms.Label LabelVZ;
	public System.Windows.Forms.Label LabelUVPZ;
	public System.Windows.Forms.Label LabelVPZ;
	public System.Windows.Forms.Label LabelUVY;
	public System.Windows.Forms.Label LabelVY;
	public System.Windows.Forms.Label LabelUVPY;
	public System.Windows.Forms.Label LabelVPY;
	public System.Windows.Forms.GroupBox gboxSectionProperties;
	public System.Windows.Forms.Button CommandButton6;
	public System.Windows.Forms.Button CommandButton5;
	public System.Windows.Forms.Button btnRemoveAll;
	public System.Windows.Forms.Button btnRemove;
	public System.Windows.Forms.Button btnAddAll;
	public System.Windows.Forms.Button btnAdd;
	public System.Windows.Forms.ListBox ListBox2;
	public System.Windows.Forms.ListBox ListBox1;
	public System.Windows.Forms.TextBox TextBox2;
	public System.Windows.Forms.ComboBox families;
	public System.Windows.Forms.TextBox TextBox1;
	public System.Windows.Forms.ComboBox catalogues;
	public System.Windows.Forms.Label lblType;
	public System.Windows.Forms.Label lblBase;
	internal System.Windows.Forms.HelpProvider HelpProvider1;
	public System.Windows.Forms.Label LabelIZ;
	internal System.Windows.Forms.GroupBox GroupBox1;
	internal System.Windows.Forms.GroupBox GroupBox2;

    private System.Windows.Forms.CheckBox _CheckBox1;
    internal System.Windows.Forms.CheckBox CheckBox1
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return _CheckBox1;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            System.EventHandler obj = CheckBox1_CheckedChanged;
            if (_CheckBox1 != null)
            {
                _CheckBox1.CheckedChanged -= obj;
            }

            _CheckBox1 = value;
            if (_CheckBox1 != null)
            {
                _CheckBox1.CheckedChanged += obj;
            }
        }
    }

    internal MyPictureBox PictureBox1;
}
