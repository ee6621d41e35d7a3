/*
 * Hosts a preferences dialog in which each toolbox item shows one PreferencesControl page, with
 * pages held in SubControls under the item's name. The constructor builds the form, styles the
 * toolbox, and registers the Regional page; it registers the DMU page only when that page loads
 * regional settings. SetDialogs then sets localized texts and adds one page per visible catalogue,
 * skipping texture and material catalogues for some products. SetData, Update and SetDialogs pass
 * the call on to every page, and Update also hands each page the Regional page. Toolbar buttons
 * load, save, reset or reload defaults through the shared RegionalSettings and then refresh the
 * pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Preferences.Resources.Strings;
using System.IO;

namespace REX.Preferences.Resources.Dialogs
{
  public class Preferences : Form
  {
    /// <summary>
    /// Visible serialization lets the designer write out the property value; the same
    /// RegionalSettings instance is handed to every page the form creates.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(
       System.ComponentModel.DesignerSerializationVisibility.Visible)]
    internal RegionalSettings RegionalSettings
    {
      get { return regionalSettings; }
      set { regionalSettings = value; }
    }

    #region attributes

    private RegionalSettings regionalSettings;

    private System.ComponentModel.IContainer components = null;
    private REX.Controls.Forms.REXPanel panelMain;
    private System.Windows.Forms.Button ButtonClose;
    private System.Windows.Forms.Button ButtonApply;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
    private System.Windows.Forms.ToolStripButton toolStripButtonSave;
    private System.Windows.Forms.ToolStripButton toolStripButtonOpenDefaults;
    private System.Windows.Forms.ToolStripButton toolStripButtonSaveDefaults;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    protected REX.Controls.Forms.CREXToolbox.Toolbox TB;
    private System.Windows.Forms.Label labelRegion;
    private REX.Controls.Forms.REXPictureBox pictureBoxFlag;
    private REX.Controls.Forms.REXPanel panelTab;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolStripButtonBuildIn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
    private System.Windows.Forms.Panel panelRegionalInfo;

    #endregion

    #region member fields

    /// <summary>
    /// InitializeComponent must run first, because SetupToolbox reads TB.Categories[0].Items[0],
    /// which the designer code creates.
    /// </summary>
    public Preferences(RegionalSettings regionalSettings)
    {
      // initialisation of form resources
      InitializeComponent();

      // spy property value on regionalSettings
      this.RegionalSettings = regionalSettings;

      // initialize the toolbox
      SetupToolbox();

      // instentiate sub controls
      SubControls.Add("Regional", new PreferencesGeneral(regionalSettings));
      // The DMU page is built and asked for its settings; when LoadSettings returns null or an
      // empty dictionary, the page is discarded and SetDialogs later removes the matching toolbox
      // item.
      PreferencesDMU ctrlDmu = new PreferencesDMU(regionalSettings);
      Dictionary<string, string> values = ctrlDmu.LoadSettings();
      if (values != null && values.Count > 0) // Nie pokazuj tego jeśli nie ma zdefiniowanych regionalnych parametrów
        SubControls.Add("DMU", ctrlDmu);

      // dock control to panelTab
      foreach (PreferencesControl c in SubControls.Values)
        DockControl(c);
    }

    /// <summary>
    /// Sets all dialog components that are visible to the end users with the current culture data.
    /// </summary>
    public void SetDialogs()
    {
      string imagesFullPath = Path.Combine(this.RegionalSettings.Env.GetPath(REXEnvironment.PathType.Program), "Images");
      // The as cast leaves Icon null when the engine icon is not a System.Drawing.Icon.
      this.Icon = this.RegionalSettings.System.Resources.EngineIcon() as System.Drawing.Icon;

      // Toolbox
      foreach (Controls.Forms.CREXToolbox.Toolbox.Tab ct in this.TB.Categories)
      {
        if (ct.Name == "General")
        {
          ct.Text = Texts.RS_TabGeneral;
          // DMU 
          if (!SubControls.ContainsKey("DMU"))
          {
            // usuń ostatni element bo w tym przypadku nie ma DMU
            for (int i = ct.Items.Count - 1; i > -1; i--)
            {
              // Scanning from the end and breaking right after RemoveAt removes only the last DMU
              // item and never reads a shifted index.
              if (ct.Items[i].Name == "DMU")
              {
                ct.Items.RemoveAt(i);
                break;
              }
            }
          }
          foreach (Controls.Forms.CREXToolbox.Toolbox.Item it in ct.Items)
          {
            if (it.Name == "Regional")
            {
              it.Text = Texts.RS_TabItemRegionalsParams;
              it.Tooltip = Texts.RS_TabItemRegionalsParams;
            }
            if (it.Name == "DMU")
            {
              it.Text = Texts.RS_DMU;
              it.Tooltip = Texts.RS_DMU;
              // The DMU image comes from GetImage, so the file Images/DMU.bmp or DMU.png decides
              // the icon; when neither file exists the image is null.
              it.Image = GetImage(it.Name, new System.Drawing.Size(32, 32));
            }
          }
        }

        if (ct.Name == "Catalogues")
        {
          ct.Text = Texts.RS_TabCatalogues;
          REXContext context = this.RegionalSettings.System.Context;
          // The product sub-name is read once per call and decides below whether texture and
          // material catalogues get pages.
          string Product = REX.Common.REXController.GetProductSubName(ref context);
          // imported catalogues
          foreach (REXCatalogue cat in this.RegionalSettings.Catalogues)
          {
            if (cat.Visible)
            {
              // This key check makes repeated calls, such as after Load or ResetToBuildIn, skip
              // catalogues that already have pages; without it Dictionary.Add would throw on the
              // duplicate key.
              if (!SubControls.ContainsKey(cat.Name))
              {
                // Common textures and materials get no tab when the product is Architecture or
                // MEP; every other visible catalogue gets one.
                if (cat.Name == REXCatalogues.KnownNames.COMMON_TEXTURES.ToString() ||
                    cat.Name == REXCatalogues.KnownNames.COMMON_MATERIALS.ToString()
                    )
                {
                  // gdy nie ma architektury ani mep wyświetlamy zakładki textures i materials
                  if (Product == "Architecture" ||
                      Product == "MEP")
                    continue;
                }
                // item zakładki
                Controls.Forms.CREXToolbox.Toolbox.Item it = new Controls.Forms.CREXToolbox.Toolbox.Item();
                it.Name = cat.Name;
                it.Text = cat.Description;
                it.Tooltip = cat.Description;
                it.Image = GetImage(cat.Name, new System.Drawing.Size(32, 32));
                // add item
                ct.Items.Add(it);

                // add control
                PreferencesCatalogues c = new PreferencesCatalogues(this.RegionalSettings);
                // The page is keyed by the catalogue name, which is also the item name, so
                // TB_SelectItem can find it from the clicked item.
                c.CatalogueName = it.Name;
                SubControls.Add(it.Name, c);
                DockControl(c);
              }
            }
          }
        }
      }

      // all
      foreach (PreferencesControl pc in SubControls.Values)
        pc.SetDialogs();
    }

    /// <summary>
    /// Sets all data to be consider by end users changes to the now values.
    /// </summary>
    public void SetData(bool defaults = false)
    {
      // Pages write their edits back; the defaults flag is true only when called from the
      // save-defaults button.
      foreach (PreferencesControl c in SubControls.Values)
        c.SetData(defaults);
    }
    
    /// <summary>
    /// Updates all dialog components with the new culture data.
    /// </summary>
    public void Update(bool defaults = false)
    {
      // pane scrolls up while resizing the controls, this here prevents this behavior
      panelMain.SuspendLayout();
      // Nothing is updated unless the Regional page exists, because every page's Update receives
      // it cast to PreferencesGeneral.
      PreferencesControl generalCtrl; SubControls.TryGetValue("Regional", out generalCtrl);
      if (generalCtrl != null)
      {
        // general
        foreach (PreferencesControl c in SubControls.Values)
          c.Update(this, (PreferencesGeneral)generalCtrl, defaults);
      }
      panelMain.ResumeLayout();
    }

    /// <summary>
    /// Looks in the Images folder under the program path for Name.bmp, then Name.png, and returns
    /// null when neither exists. A positive Size redraws the image into a new bitmap of that size,
    /// so Size(32,32) always yields 32x32; a zero width or height returns the file's own size.
    /// </summary>
    internal System.Drawing.Image GetImage(string Name, System.Drawing.Size Size)
    {
      System.Drawing.Image img = null;
      string imagesFullPath = Path.Combine(this.RegionalSettings.Env.GetPath(REXEnvironment.PathType.Program), "Images");

      // Check if is's bitmap 
      // create transparent color
      string filename1 = Path.Combine(imagesFullPath, Name + ".bmp");
      if (File.Exists(filename1))
      {
        System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(filename1);
        // Pixels of exactly RGB 192,192,192 become transparent in bitmap files; PNG files keep
        // their own alpha.
        bmp.MakeTransparent(System.Drawing.Color.FromArgb(192, 192, 192));
        img = bmp;
      }
      else
      {
        string filename2 = Path.Combine(imagesFullPath, Name + ".png");
        if (File.Exists(filename2))
          img = System.Drawing.Image.FromFile(filename2);
      }

      if (img != null && Size.Width > 0 && Size.Height > 0)
      {
        // resize img
        System.Drawing.Bitmap resized = new System.Drawing.Bitmap(Size.Width, Size.Height);
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(resized))
        {
          g.DrawImage(img, 0, 0, Size.Width, Size.Height);
        }
        img = resized;
      }
      return img;
    }

    #endregion

    #region implementation

    /// <summary>
    /// Keys are toolbox item names ("Regional", "DMU", catalogue names); the key is the only link
    /// between an item and its page.
    /// </summary>
    private Dictionary<string, PreferencesControl> SubControls = new Dictionary<string, PreferencesControl>();

    /// <summary>
    /// All pages fill panelTab and overlap; TB_SelectItem shows one by setting Visible and hides
    /// the rest.
    /// </summary>
    private void DockControl(Control Control)
    {
      panelTab.Controls.Add(Control);
      Control.Dock = DockStyle.Fill;
    }

    #endregion

    #region Settings Tab (left sider menu)

    /// <summary>
    /// A value of -1 means DMU has not been shown yet; otherwise it holds the panelTab Top saved
    /// before the DMU page moved it up.
    /// </summary>
    int panelTabTop = -1;
    /// <summary>
    /// These styles replace several designer values, such as ItemHeight 30 and TabHeight 20, which
    /// both become 34 here.
    /// </summary>
    private void SetupToolbox()
    {
      // ustawienie tak zeby bylo mozna przelaczac items gdy pointer jest wylaczony
      TB.SelectItem += new EventHandler<Controls.Forms.CREXToolbox.ItemSelectionEventArgs>(TB_SelectItem);

      // style tooglbox
      TB.ShowAll = true;                                                               // Show all items expanded by default
      TB.ShowPointer = false;                                                          // Do not show pointer - at the beginning
      TB.AllowTabsActions = false;                                                     // Disallow all tabs actions (such as remove, rename, etc.)
      TB.AllowToolboxItems = true;                                                     // Allow toolbox items actions
      TB.DrawCollapsedIcon = false;
      TB.DrawTabLevel = false;
      TB.DrawTabUnderline = REX.Controls.Forms.CREXToolbox.Toolbox.ColorStyle.None;
      TB.ItemHeight = 34;
      TB.TabHeight = 34;
      TB.TabFont = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
      TB.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
      TB.BackColorGradientEnd = System.Drawing.SystemColors.Window;
      TB.BackColorGradientStart = System.Drawing.SystemColors.Window;
      TB.ItemHoverColor = System.Drawing.Color.FromArgb(226, 233, 245);
      TB.ItemHoverColorBottom = System.Drawing.Color.FromArgb(181, 197, 255);
      TB.ItemSelectColor = System.Drawing.Color.FromArgb(240, 240, 240);
      TB.ItemSelectColorBottom = System.Drawing.Color.FromArgb(220, 220, 220);
      TB.ItemSelectHoverColor = TB.ItemSelectColor;
      TB.ItemSelectHoverColorBottom = TB.ItemSelectColorBottom;
      TB.ItemSelectHoverColorBottom = TB.ItemSelectColorBottom;
      TB.TabColorStyle = REX.Controls.Forms.CREXToolbox.Toolbox.ColorStyle.Top;
      TB.TabSelectColorBottom = System.Drawing.Color.FromArgb(220, 220, 220);
      TB.TabSelectColor = System.Drawing.SystemColors.Window;
      // The border is 80 percent of the system Control colour, so Control 240,240,240 gives
      // 192,192,192; the toolbox and main panel borders reuse it.
      TB.ItemSelectBorderColor = System.Drawing.Color.FromArgb(
        (int)(System.Drawing.SystemColors.Control.R * 0.8),
        (int)(System.Drawing.SystemColors.Control.G * 0.8),
        (int)(System.Drawing.SystemColors.Control.B * 0.8));
      TB.BorderColor = TB.ItemSelectBorderColor;
      this.panelMain.BorderColor = TB.ItemSelectBorderColor;
      // The first item of the first tab is "Regional", from the order set in InitializeComponent.
      TB.Categories[0].Items[0].Select();
    }

    /// <summary>
    /// A null item is ignored; an item with no page hides every page, because c stays null.
    /// </summary>
    private void TB_SelectItem(object sender, Controls.Forms.CREXToolbox.ItemSelectionEventArgs e)
    {
      if (e.Item == null)
        return;

      panelMain.SuspendLayout();
      PreferencesControl c; this.SubControls.TryGetValue(e.Item.Name, out c);
      PreferencesControl generalCtrl; this.SubControls.TryGetValue("Regional", out generalCtrl);
      if (c != null)
        c.Visible = true;
      foreach (PreferencesControl pc in this.SubControls.Values)
      {
        if (pc != c)
          pc.Visible = false;
      }

      // For DMU the regional info strip is hidden and panelTab grows upward into its space. For
      // example, with panelTab.Top 40 and the info panel at 5, update is 35, Top becomes 5 and
      // Height grows by 35, so the bottom edge stays put.
      if (e.Item.Name == "DMU")
      {
        panelTabTop = panelTab.Top;
        panelRegionalInfo.Visible = false;
        int update = panelTab.Top - panelRegionalInfo.Top;
        panelTab.Top = panelRegionalInfo.Top;
        panelTab.Height += update;
        panelTab.BorderStyle = BorderStyle.None;
      }
      else
      {
        // Moving back uses the saved Top. With the current Top 5 and a saved 40, update is -35,
        // which moves the panel down and shrinks it to its old height.
        panelRegionalInfo.Visible = true;
        if (panelTabTop != -1)
        {
          int update = panelTab.Top - panelTabTop;
          panelTab.Top = panelTabTop;
          panelTab.Height += update;
          panelTab.BorderStyle = BorderStyle.FixedSingle;
        }
      }
      // Update view
      if (c != null)
        c.Update(this, (PreferencesGeneral)generalCtrl, false);

      panelMain.ResumeLayout();
    }

    #endregion

    #region public
    /// <summary>
    /// Sets the flag near the region/culture info. Its value should be updated every 
    /// time the culture is changed by the end user.
    /// </summary>
    internal void UpdateFlag(System.Drawing.Image image)
    {
      // Only the Regional item in the General tab gets the image; the toolbox is then repainted so
      // the new flag shows.
      foreach (Controls.Forms.CREXToolbox.Toolbox.Tab ct in this.TB.Categories)
      {
        if (ct.Name == "General")
        {
          foreach (Controls.Forms.CREXToolbox.Toolbox.Item it in ct.Items)
          {
            if (it.Name == "Regional")
            {
              it.Image = image;
              this.TB.Refresh();
            }
          }
        }
      }
    }

    /// <summary>
    /// Shows the region name and flag in the strip above the pages.
    /// </summary>
    internal void SetRegion(string regionName, System.Drawing.Image image)
    {
      this.labelRegion.Text = regionName;
      this.pictureBoxFlag.Image = image;
    }
    #endregion

    #region event handler
    private void ButtonApply_Click(object sender, EventArgs e)
    {
      // The caller reads DialogResult OK after Close to know the user accepted the changes.
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }

    private void ButtonClose_Click(object sender, EventArgs e)
    {
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }

    private void toolStripButtonBuildIn_Click(object sender, EventArgs e)
    {
      // After a yes, settings go back to built-in values and SetDialogs re-applies texts and adds
      // pages for any new catalogues.
      if (MessageBox.Show(this, Texts.RS_ResetToBuildInQuestion, this.Text, MessageBoxButtons.YesNo) ==
          System.Windows.Forms.DialogResult.Yes)
      {
        this.RegionalSettings.ResetToBuildIn();
        this.SetDialogs();
      }
    }

    private void toolStripButtonSaveDefaults_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(this, Texts.RS_SaveDefaultsQuestion, this.Text, MessageBoxButtons.YesNo) ==
        System.Windows.Forms.DialogResult.Yes)
      {
        // Pages must write their values with defaults set before SaveDefaults persists them; in
        // the other order, older values would be saved.
        this.SetData(true);
        this.RegionalSettings.SaveDefaults();
      }
    }

    private void toolStripButtonOpenDefaults_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(this, Texts.RS_OpenDefautsQuestion, this.Text, MessageBoxButtons.YesNo) ==
        System.Windows.Forms.DialogResult.Yes)
      {
        // Update(true) after LoadDefaults shows the loaded defaults on every page.
        this.RegionalSettings.LoadDefaults();
        this.Update(true);
      }
    }
 
    private void toolStripButtonSave_Click(object sender, EventArgs e)
    {
      SaveFileDialog d = new SaveFileDialog();
      d.Filter = Texts.RS_FilterXMLR;
      d.InitialDirectory = this.RegionalSettings.Env.GetDocumentsLocation();
      d.FileName = Texts.RS_Description + ".xmlr";
      d.OverwritePrompt = true;

      if (d.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
      {
        // Edits are pushed into RegionalSettings just before writing, and only when the user
        // confirms a file name.
        this.SetData();
        this.RegionalSettings.Save(d.FileName);
      }
    }

    private void toolStripButtonOpen_Click(object sender, EventArgs e)
    {
      OpenFileDialog d = new OpenFileDialog();
      d.Filter = Texts.RS_FilterXMLR;
      d.InitialDirectory = this.RegionalSettings.Env.GetDocumentsLocation();

      if (d.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
      {
        // After loading, SetDialogs rebuilds texts and catalogue pages from the new settings.
        this.RegionalSettings.Load(d.FileName);
        this.SetDialogs();
      }
    }
    #endregion

    private void panel1_Resize(object sender, EventArgs e)
    {
    }

    private void toolStripButtonHelp_Click(object sender, EventArgs e)
    {
      // The help file name is built from the resources name, for example
      // "AREXPrefRegionalSettings_" plus that name plus ".chm" in the Help folder.
      string path = Path.Combine(RegionalSettings.Env.GetPath(REXEnvironment.PathType.Help),
        "AREXPrefRegionalSettings_" + RegionalSettings.Env.GetResourcesName() + ".chm");
      HelpInterop.HHInterop.HtmlHelp_DisplayTOC(this.Handle.ToInt32(), path);
    }

    #region designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the General tab with the Regional and DMU items in that order and an empty Catalogues
    /// tab that SetDialogs fills; SetupToolbox depends on that item order.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
      REX.Controls.Forms.CREXToolbox.Toolbox.Tab tab1 = new REX.Controls.Forms.CREXToolbox.Toolbox.Tab();
      REX.Controls.Forms.CREXToolbox.Toolbox.Item item1 = new REX.Controls.Forms.CREXToolbox.Toolbox.Item();
      REX.Controls.Forms.CREXToolbox.Toolbox.Item item2 = new REX.Controls.Forms.CREXToolbox.Toolbox.Item();
      REX.Controls.Forms.CREXToolbox.Toolbox.Tab tab2 = new REX.Controls.Forms.CREXToolbox.Toolbox.Tab();
      this.TB = new REX.Controls.Forms.CREXToolbox.Toolbox(false);
      this.ButtonClose = new System.Windows.Forms.Button();
      this.ButtonApply = new System.Windows.Forms.Button();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonOpenDefaults = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSaveDefaults = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonBuildIn = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
      this.panelMain = new REX.Controls.Forms.REXPanel();
      this.panelRegionalInfo = new System.Windows.Forms.Panel();
      this.pictureBoxFlag = new REX.Controls.Forms.REXPictureBox();
      this.labelRegion = new System.Windows.Forms.Label();
      this.panelTab = new REX.Controls.Forms.REXPanel();
      this.toolStrip1.SuspendLayout();
      this.panelMain.SuspendLayout();
      this.panelRegionalInfo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlag)).BeginInit();
      this.SuspendLayout();
      // 
      // TB
      // 
      this.TB.AllowToolboxItems = true;
      resources.ApplyResources(this.TB, "TB");
      this.TB.BackColorGradientEnd = System.Drawing.Color.White;
      this.TB.BorderColor = System.Drawing.Color.Empty;
      tab1.AllowDelete = false;
      item1.Name = "Regional";
      item1.Tag = null;
      item1.Text = "Parametry regionalne";
      item1.Tooltip = "Parametry regionalne";
      item2.Name = "DMU";
      item2.Tag = null;
      item2.Text = "Automatyczna aktualizacja";
      item2.Tooltip = "Automatyczna aktualizacja";
      tab1.Items.AddRange(new REX.Controls.Forms.CREXToolbox.Toolbox.Item[] {
            item1,
            item2});
      tab1.Name = "General";
      tab1.Opened = true;
      tab1.Tag = null;
      tab1.Text = "Ogólne";
      tab2.AllowDelete = false;
      tab2.Name = "Catalogues";
      tab2.Opened = true;
      tab2.Tag = null;
      tab2.Text = "Katalogi";
      this.TB.Categories.AddRange(new REX.Controls.Forms.CREXToolbox.Toolbox.Tab[] {
            tab1,
            tab2});
      this.TB.DrawTabLevel = false;
      this.TB.ItemHeight = 30;
      this.TB.ItemHoverColorBottom = System.Drawing.Color.LightBlue;
      this.TB.ItemSelectColorBottom = System.Drawing.Color.Honeydew;
      this.TB.ItemSelectHoverColorBottom = System.Drawing.Color.PaleTurquoise;
      this.TB.Name = "TB";
      this.TB.ShowItemMenu = false;
      this.TB.ShowPointer = false;
      this.TB.ShowTabMenu = false;
      this.TB.TabFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.TB.TabHeight = 20;
      this.TB.TabSelectBorderColor = System.Drawing.Color.Transparent;
      this.TB.TabSelectColorBottom = System.Drawing.Color.Lavender;
      // 
      // ButtonClose
      // 
      resources.ApplyResources(this.ButtonClose, "ButtonClose");
      this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ButtonClose.Name = "ButtonClose";
      this.ButtonClose.UseVisualStyleBackColor = true;
      // 
      // ButtonApply
      // 
      resources.ApplyResources(this.ButtonApply, "ButtonApply");
      this.ButtonApply.Name = "ButtonApply";
      this.ButtonApply.UseVisualStyleBackColor = true;
      this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
      // 
      // toolStrip1
      // 
      resources.ApplyResources(this.toolStrip1, "toolStrip1");
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripSeparator1,
            this.toolStripButtonOpenDefaults,
            this.toolStripButtonSaveDefaults,
            this.toolStripSeparator2,
            this.toolStripButtonBuildIn,
            this.toolStripSeparator3,
            this.toolStripButtonHelp});
      this.toolStrip1.Name = "toolStrip1";
      // 
      // toolStripButtonOpen
      // 
      this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonOpen.Image = global::REX.Preferences.Properties.Resources.TOOLBAR_open;
      resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
      this.toolStripButtonOpen.Name = "toolStripButtonOpen";
      this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
      // 
      // toolStripButtonSave
      // 
      this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonSave.Image = global::REX.Preferences.Properties.Resources.TOOLBAR_save;
      resources.ApplyResources(this.toolStripButtonSave, "toolStripButtonSave");
      this.toolStripButtonSave.Name = "toolStripButtonSave";
      this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      // 
      // toolStripButtonOpenDefaults
      // 
      this.toolStripButtonOpenDefaults.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonOpenDefaults.Image = global::REX.Preferences.Properties.Resources.TOOLBAR_open_def;
      resources.ApplyResources(this.toolStripButtonOpenDefaults, "toolStripButtonOpenDefaults");
      this.toolStripButtonOpenDefaults.Name = "toolStripButtonOpenDefaults";
      this.toolStripButtonOpenDefaults.Click += new System.EventHandler(this.toolStripButtonOpenDefaults_Click);
      // 
      // toolStripButtonSaveDefaults
      // 
      this.toolStripButtonSaveDefaults.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonSaveDefaults.Image = global::REX.Preferences.Properties.Resources.TOOLBAR_save_def;
      resources.ApplyResources(this.toolStripButtonSaveDefaults, "toolStripButtonSaveDefaults");
      this.toolStripButtonSaveDefaults.Name = "toolStripButtonSaveDefaults";
      this.toolStripButtonSaveDefaults.Click += new System.EventHandler(this.toolStripButtonSaveDefaults_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // toolStripButtonBuildIn
      // 
      this.toolStripButtonBuildIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripButtonBuildIn, "toolStripButtonBuildIn");
      this.toolStripButtonBuildIn.Name = "toolStripButtonBuildIn";
      this.toolStripButtonBuildIn.Click += new System.EventHandler(this.toolStripButtonBuildIn_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      // 
      // toolStripButtonHelp
      // 
      this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
      this.toolStripButtonHelp.Name = "toolStripButtonHelp";
      this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
      // 
      // panelMain
      // 
      resources.ApplyResources(this.panelMain, "panelMain");
      this.panelMain.BackColor = System.Drawing.SystemColors.Window;
      this.panelMain.BorderColor = System.Drawing.Color.LightGray;
      this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelMain.BorderWidth = 1;
      this.panelMain.Controls.Add(this.panelRegionalInfo);
      this.panelMain.Controls.Add(this.panelTab);
      this.panelMain.GradientFill = false;
      this.panelMain.Name = "panelMain";
      this.panelMain.Resize += new System.EventHandler(this.panel1_Resize);
      // 
      // panelRegionalInfo
      // 
      resources.ApplyResources(this.panelRegionalInfo, "panelRegionalInfo");
      this.panelRegionalInfo.Controls.Add(this.pictureBoxFlag);
      this.panelRegionalInfo.Controls.Add(this.labelRegion);
      this.panelRegionalInfo.Name = "panelRegionalInfo";
      // 
      // pictureBoxFlag
      // 
      this.pictureBoxFlag.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.pictureBoxFlag, "pictureBoxFlag");
      this.pictureBoxFlag.Name = "pictureBoxFlag";
      this.pictureBoxFlag.TabStop = false;
      // 
      // labelRegion
      // 
      resources.ApplyResources(this.labelRegion, "labelRegion");
      this.labelRegion.Name = "labelRegion";
      // 
      // panelTab
      // 
      resources.ApplyResources(this.panelTab, "panelTab");
      this.panelTab.BorderColor = System.Drawing.Color.LightGray;
      this.panelTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelTab.BorderWidth = 1;
      this.panelTab.GradientFill = false;
      this.panelTab.Name = "panelTab";
      // 
      // Preferences
      // 
      this.AcceptButton = this.ButtonApply;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.ButtonClose;
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.ButtonClose);
      this.Controls.Add(this.ButtonApply);
      this.Controls.Add(this.panelMain);
      this.Controls.Add(this.TB);
      this.Name = "Preferences";
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.panelMain.ResumeLayout(false);
      this.panelRegionalInfo.ResumeLayout(false);
      this.panelRegionalInfo.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlag)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }

  /// <summary>
  /// Base class for every page the dialog hosts; each hook does nothing, so a page overrides only
  /// the calls it uses.
  /// </summary>
  public class PreferencesControl : UserControl
  {
    public virtual void SetDialogs()
    {
    }

    /// <summary>
    /// Receives the dialog and the Regional page so a page can read regional choices; defaults is
    /// true after defaults are loaded.
    /// </summary>
    public virtual void Update(Preferences prefsForm, PreferencesGeneral generalCtrl, bool defaults = false)
    {
    }

    /// <summary>
    /// Called before saving; with defaults true the values are meant for SaveDefaults.
    /// </summary>
    public virtual void SetData(bool defaults = false)
    {
    }
  }
}
