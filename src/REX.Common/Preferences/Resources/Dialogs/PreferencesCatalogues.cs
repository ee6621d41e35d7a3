/*
 * Edits, for one catalogue and one region, an ordered list of databases shown in a details list
 * view, where the one item drawn in the bold font marks the current database. SetDialogs (inside
 * the preferences dialog) or Setup (embedded use, which lets Options decide the toolbar) fills the
 * list from RS. The toolbar buttons and the Delete and Insert keys then add, remove, reorder or
 * mark items, and most actions raise Event. SetIntData writes the edits back to the catalogue:
 * removed databases lose the region, listed ones gain it, and Selected follows the bold font.
 * Update saves the edits for the old region before it loads the newly chosen one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Forms;
using REX.Preferences.Properties;
using REX.Preferences.Resources.Strings;

namespace REX.Preferences.Resources.Dialogs;

public partial class PreferencesCatalogues : PreferencesControl, IREXRegionalSettingsCatalogueControl
{
	private enum DIR
	{
		DIR_X,
		DIR_Y
	}

	/// <summary>
	/// Ratio of the screen's DPI to 96, set once in the constructor and used to scale toolbar
	/// images and column widths.
	/// </summary>
	private double screenFactorX = 1.0;

	private double screenFactorY = 1.0;

	private string CatalogueNameVal;

	private string RegionNameVal = "";

	/// <summary>
	/// The default lacks SetCurrent, so in embedded mode the set-current button stays hidden unless
	/// a caller adds that flag.
	/// </summary>
	private REXRegionalSettingsCatalogueControlOptionsType OptionsVal = REXRegionalSettingsCatalogueControlOptionsType.AddItem | REXRegionalSettingsCatalogueControlOptionsType.DeleteItem | REXRegionalSettingsCatalogueControlOptionsType.SortItems;

	private REXRegionalSettingsCatalogueControlColumnsType ColumnsVal = REXRegionalSettingsCatalogueControlColumnsType.UseAll;

	/// <summary>
	/// Items in this bold font are the current database; SetIntData reads Font.Bold back into
	/// REXDatabase.Selected.
	/// </summary>
	private Font SelectedFont;

	private Font StandardFont;

	/// <summary>
	/// The item currently drawn bold, or null when none is; Setup and SetDialogs reset it before
	/// refilling the list.
	/// </summary>
	private ListViewItem lastSelectedItem;

	private ListViewColumnSorter lvwColumnSorter;

	private RegionalSettings RS;

	private List<string> FilterRef;

	private List<string> ListRef;

	/// <summary>
	/// When true, adding or removing also edits catalogue.Databases at once, not just the list
	/// view.
	/// </summary>
	private bool DirectRegionalSupport = false;

	/// <summary>
	/// Set by Setup; once true, Options gates deletion and whether user databases are shown.
	/// </summary>
	private bool EmbeddedControl = false;

	private ImageList ImageListRef = new ImageList();

	/// <summary>
	/// Removals waiting for SetIntData, which strips the region from each one and then clears this
	/// list.
	/// </summary>
	private List<ListViewItem> removedItems = new List<ListViewItem>();

	public object CatalogueControl => this;

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public List<string> Filter
	{
		get
		{
			return FilterRef;
		}
		set
		{
			FilterRef = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public List<string> List
	{
		get
		{
			// Rebuilds ListRef from the list view's database names when there are items; with an
			// empty view it returns whatever was last assigned, possibly null.
			if (listViewCats.Items.Count > 0)
			{
				if (ListRef == null)
				{
					ListRef = new List<string>();
				}
				ListRef.Clear();
				foreach (ListViewItem item in listViewCats.Items)
				{
					REXDatabase database = (REXDatabase)item.Tag;
					ListRef.Add(database.Name);
				}
			}
			return ListRef;
		}
		set
		{
			ListRef = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public REXRegionalSettingsCatalogueControlOptionsType Options
	{
		get
		{
			return OptionsVal;
		}
		set
		{
			OptionsVal = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public REXRegionalSettingsCatalogueControlColumnsType Columns
	{
		get
		{
			return ColumnsVal;
		}
		set
		{
			ColumnsVal = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public string CatalogueName
	{
		get
		{
			return CatalogueNameVal;
		}
		set
		{
			CatalogueNameVal = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public string RegionName
	{
		get
		{
			return RegionNameVal;
		}
		set
		{
			RegionNameVal = value;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public REXCatalogues.KnownNames Catalogue
	{
		get
		{
			// Throws if CatalogueNameVal is null or names no KnownNames member; the
			// case-insensitive parse matches the lower-case form the setter stores.
			return (REXCatalogues.KnownNames)Enum.Parse(typeof(REXCatalogues.KnownNames), CatalogueNameVal, ignoreCase: true);
		}
		set
		{
			CatalogueNameVal = value.ToString().ToLower();
		}
	}

	public event REXRegionalSettingsCatalogueControlEvent Event;

	/// <summary>
	/// RS must be set before SetDialogs or Setup, which both read catalogues from it.
	/// </summary>
	public PreferencesCatalogues(RegionalSettings regionalSettings)
	{
		InitializeComponent();
		screenFactorX = GetDpiFactor(DIR.DIR_X);
		screenFactorY = GetDpiFactor(DIR.DIR_Y);
		RS = regionalSettings;
		listViewCats.SmallImageList = new ImageList();
		Size imageScalingSize = toolStripDatabases.ImageScalingSize;
		// For example, at 120 DPI the factor is 1.25, so a width of 16 becomes 20.
		imageScalingSize.Width = (int)(imageScalingSize.Width * screenFactorX);
		imageScalingSize.Height = (int)(imageScalingSize.Height * screenFactorY);
		toolStripDatabases.ImageScalingSize = imageScalingSize;
		// The three bitmaps are resized to the scaled toolbar image size and land at indexes 0, 1
		// and 2 of the small image list.
		listViewCats.SmallImageList.Images.Add(ResizeBitmap(Properties.Resources.TOOLBAR_sup, imageScalingSize.Width, imageScalingSize.Height));
		listViewCats.SmallImageList.Images.Add(ResizeBitmap(Properties.Resources.TOOLBAR_sdown, imageScalingSize.Width, imageScalingSize.Height));
		listViewCats.SmallImageList.Images.Add(ResizeBitmap(Properties.Resources.TOOLBAR_sno, imageScalingSize.Width, imageScalingSize.Height));
		listViewCats.Columns[0].Width = (int)(listViewCats.Columns[0].Width * screenFactorX);
		listViewCats.Columns[1].Width = (int)(listViewCats.Columns[1].Width * screenFactorX);
		listViewCats.Columns[2].Width = (int)(listViewCats.Columns[2].Width * screenFactorX);
		lvwColumnSorter = new ListViewColumnSorter(listViewCats, 0, 1, 2);
		listViewCats.KeyDown += listViewCats_KeyDown;
	}

	private void listViewCats_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			DeleteSelected();
		}
		if (e.KeyCode == Keys.Insert)
		{
			AddDataBase();
		}
	}

	public override void SetDialogs()
	{
		SetDialogs(ControlMode: false);
	}

	public void SetDialogs(bool ControlMode)
	{
		// Clearing this first lets the loop below pick the first selected database again as the
		// bold item.
		lastSelectedItem = null;
		REXCatalogue catalogue = RS.Catalogues[CatalogueName];
		if (catalogue == null)
		{
			return;
		}
		listViewCats.Items.Clear();
		toolStripButtonUseCG.Checked = catalogue.UseCertificatedFamilies;
		// Without an entry in CataloguesData the button keeps whatever visibility it had before.
		if (RS.CataloguesData.ContainsKey(catalogue.Name))
		{
			toolStripButtonUseCG.Visible = RS.CataloguesData[catalogue.Name].Families;
		}
		toolStripSeparatorCG.Visible = toolStripButtonUseCG.Visible;
		toolStripButtonAdd.Visible = true;
		toolStripButtonRemove.Visible = true;
		toolStripSeparator1.Visible = true;
		List<REXDatabase> regionDatabases = catalogue.Databases.GetByRegion(RegionName);
		// A throwaway item, created only to read the list view's default item font.
		ListViewItem listViewItem = new ListViewItem();
		if (StandardFont == null)
		{
			StandardFont = listViewItem.Font;
		}
		if (SelectedFont == null)
		{
			SelectedFont = new Font(listViewItem.Font, FontStyle.Bold);
		}
		foreach (REXDatabase item in regionDatabases)
		{
			ListViewItem databaseLVI = GetDatabaseLVI(item);
			// Only the first selected database to be added is bold; any later one marked Selected
			// shows in the standard font.
			databaseLVI.Font = ((!item.Selected || lastSelectedItem != null) ? StandardFont : SelectedFont);
			bool addItem = true;
			// In embedded mode, user databases are skipped unless ShowUserDatabases is in Options.
			if (EmbeddedControl && !Options.HasFlag(REXRegionalSettingsCatalogueControlOptionsType.ShowUserDatabases) && item.IsUser)
			{
				addItem = false;
			}
			if (addItem)
			{
				listViewCats.Items.Add(databaseLVI);
			}
			if (addItem && item.Selected && lastSelectedItem == null)
			{
				lastSelectedItem = listViewCats.Items[listViewCats.Items.Count - 1];
			}
		}
		// If no listed database is selected, the first row becomes both selected and bold, so a
		// non-empty list always has a current item.
		if (lastSelectedItem == null && listViewCats.Items.Count > 0)
		{
			listViewCats.Items[0].Selected = true;
			listViewCats.Items[0].Font = SelectedFont;
			lastSelectedItem = listViewCats.Items[0];
		}
		EnableButtons();
	}

	/// <summary>
	/// The three subitems fill the name, full name and description columns; Tag carries the
	/// database that other methods cast back, and Name is the lower-case key.
	/// </summary>
	internal static ListViewItem GetDatabaseLVI(REXDatabase db)
	{
		return new ListViewItem(new string[3]
		{
			db.Name,
			db.FullName,
			db.Description
		})
		{
			Text = db.Name,
			Tag = db,
			Name = db.Name.ToLower()
		};
	}

	public override void SetData(bool defaults = false)
	{
		SetIntData(ControlMode: false);
	}

	public void SetIntData(bool ControlMode)
	{
		REXCatalogue catalogue = RS.Catalogues[CatalogueName];
		if (catalogue == null)
		{
			return;
		}
		// A removed database loses only this region; it stays in the catalogue for any other
		// regions.
		foreach (ListViewItem removedItem in removedItems)
		{
			REXDatabase database = (REXDatabase)removedItem.Tag;
			if (database.Regions != null && database.Regions.Contains(RegionName))
			{
				database.Regions.Remove(RegionName);
			}
		}
		removedItems.Clear();
		foreach (ListViewItem item in listViewCats.Items)
		{
			REXDatabase listedDatabase = (REXDatabase)item.Tag;
			// Prefers a database of that name that either lists this region or has no region list
			// at all, and falls back to the catalogue's lookup by name.
			REXDatabase match = catalogue.Databases.Find((REXDatabase db) => (db.Regions != null && db.Name == listedDatabase.Name && db.Regions.Contains(RegionName)) || (db.Regions == null && db.Name == listedDatabase.Name));
			if (match == null)
			{
				match = catalogue.Databases[listedDatabase.Name];
			}
			if (match.Regions == null)
			{
				match.Regions = new List<string>();
			}
			if (!match.Regions.Contains(RegionName))
			{
				match.Regions.Add(RegionName);
			}
			// The bold font is the only place the current choice is kept, so Selected is rewritten
			// for every listed database.
			if (item.Font.Bold)
			{
				match.Selected = true;
			}
			else
			{
				match.Selected = false;
			}
		}
	}

	/// <summary>
	/// The order matters: SetData saves under the old RegionName, then the new name is set and
	/// SetDialogs reloads. Nothing happens when no region is selected or it is unchanged.
	/// </summary>
	public override void Update(Preferences prefsForm, PreferencesGeneral generalCtrl, bool defaults = false)
	{
		REXRegional selected = generalCtrl.Selected;
		if (selected != null && selected.Name != RegionName)
		{
			SetData();
			RegionName = selected.Name;
			SetDialogs();
			EnableButtons();
		}
	}

	private double GetDpiFactor(DIR dir)
	{
		double result = 1.0;
		Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
		switch (dir)
		{
		case DIR.DIR_X:
			// 96 DPI is the standard logical resolution, so 144 DPI gives a factor of 1.5.
			result = (double)graphics.DpiX / 96.0;
			break;
		case DIR.DIR_Y:
			result = (double)graphics.DpiY / 96.0;
			break;
		}
		return result;
	}

	/// <summary>
	/// Stretches the image to exactly the given size with bicubic filtering; the aspect ratio is
	/// not kept.
	/// </summary>
	private Bitmap ResizeBitmap(Bitmap orginalBitmap, int newWidth, int newHeight)
	{
		Bitmap bitmap = new Bitmap(newWidth, newHeight);
		Graphics graphics = Graphics.FromImage(bitmap);
		graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
		graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
		graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
		graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
		graphics.DrawImage(orginalBitmap, new Rectangle(0, 0, newWidth, newHeight));
		return bitmap;
	}

	private void EnableButtons()
	{
		// The certified-families toggle needs at least one item; the other buttons need a
		// selection.
		toolStripButtonUseCG.Enabled = listViewCats.Items.Count != 0;
		toolStripButtonDown.Enabled = listViewCats.SelectedItems.Count != 0;
		toolStripButtonSetCurrent.Enabled = listViewCats.SelectedItems.Count != 0;
		toolStripButtonUp.Enabled = listViewCats.SelectedItems.Count != 0;
		toolStripButtonRemove.Enabled = listViewCats.SelectedItems.Count != 0;
	}

	private void DeleteSelected()
	{
		// The Delete key reaches this method even when the remove button is hidden, so the option
		// is checked here too.
		if (EmbeddedControl && !Options.HasFlag(REXRegionalSettingsCatalogueControlOptionsType.DeleteItem))
		{
			return;
		}
		REXCatalogue catalogue = RS.Catalogues[CatalogueName];
		if (MessageBox.Show(this, Texts.RS_RemoveDataBase, base.ParentForm.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
		{
			return;
		}
		// Walks backwards because each Remove shrinks SelectedItems, and going from the end keeps
		// the remaining indexes valid.
		for (int index = listViewCats.SelectedItems.Count - 1; index > -1; index--)
		{
			if (DirectRegionalSupport)
			{
				catalogue.Databases.Remove((REXDatabase)listViewCats.SelectedItems[index].Tag);
			}
			removedItems.Add(listViewCats.SelectedItems[index]);
			listViewCats.SelectedItems[index].Remove();
		}
		this.Event?.Invoke(this, new REXRegionalSettingsCatalogueControlEventArgs(REXRegionalSettingsCatalogueControlEventArgs.EventType.BUTTON_REMOVE, null));
	}

	private void AddDataBase()
	{
		REXCatalogue catalogue = RS.Catalogues[CatalogueName];
		// Names already listed, plus the Filter entries, all in lower case, are passed to the
		// picker so it can leave them out.
		List<string> list = new List<string>();
		foreach (ListViewItem item in listViewCats.Items)
		{
			list.Add(item.Text.ToLower());
		}
		if (FilterRef != null)
		{
			foreach (string filter in FilterRef)
			{
				list.Add(filter.ToLower());
			}
		}
		Databases databases = new Databases();
		databases.Icon = base.ParentForm.Icon;
		// The user-database checkbox is offered outside embedded mode, or inside it only when
		// ShowUserDatabases is set.
		if (!EmbeddedControl || (EmbeddedControl && Options.HasFlag(REXRegionalSettingsCatalogueControlOptionsType.ShowUserDatabases)))
		{
			databases.UserCheckBox = catalogue.UserDatabases;
			databases.User = catalogue.UserDatabases && RS.ShowUserDataBases;
		}
		else
		{
			databases.User = false;
			databases.UserCheckBox = false;
		}
		databases.Update(catalogue, list);
		if (databases.ShowDialog(this) == DialogResult.OK)
		{
			// The user's choice is kept in RS, so the next picker opens with the same setting.
			RS.ShowUserDataBases = databases.User;
			List<REXDatabase> selectedDatabases = databases.Selected;
			if (selectedDatabases == null)
			{
				return;
			}
			foreach (REXDatabase selectedDatabase in selectedDatabases)
			{
				// Each chosen database is copied, so the list holds new instances rather than the
				// ones the picker returned.
				REXDatabase database = new REXDatabase(selectedDatabase);
				if (DirectRegionalSupport)
				{
					catalogue.Databases.Add(database);
				}
				listViewCats.Items.Add(GetDatabaseLVI(database));
			}
			this.Event?.Invoke(this, new REXRegionalSettingsCatalogueControlEventArgs(REXRegionalSettingsCatalogueControlEventArgs.EventType.BUTTON_ADD, null));
		}
	}

	private void toolStripButtonAdd_Click(object sender, EventArgs e)
	{
		AddDataBase();
	}

	private void toolStripButtonRemove_Click(object sender, EventArgs e)
	{
		DeleteSelected();
	}

	private void toolStripButtonSetCurrent_Click(object sender, EventArgs e)
	{
		// Moves the bold font from the old current item to the first selected one, so at most one
		// item is bold.
		if (listViewCats.SelectedItems.Count > 0)
		{
			if (lastSelectedItem != null)
			{
				lastSelectedItem.Font = StandardFont;
			}
			listViewCats.SelectedItems[0].Font = SelectedFont;
			lastSelectedItem = listViewCats.SelectedItems[0];
			this.Event?.Invoke(this, new REXRegionalSettingsCatalogueControlEventArgs(REXRegionalSettingsCatalogueControlEventArgs.EventType.BUTTON_DEFAULT, null));
		}
		EnableButtons();
	}

	private void toolStripButtonUp_Click(object sender, EventArgs e)
	{
		MoveItem(-1);
		this.Event?.Invoke(this, new REXRegionalSettingsCatalogueControlEventArgs(REXRegionalSettingsCatalogueControlEventArgs.EventType.BUTTON_UP, null));
	}

	private void toolStripButtonDown_Click(object sender, EventArgs e)
	{
		MoveItem(1);
		this.Event?.Invoke(this, new REXRegionalSettingsCatalogueControlEventArgs(REXRegionalSettingsCatalogueControlEventArgs.EventType.BUTTON_DOWN, null));
	}

	/// <summary>
	/// Needs a selected item, since it reads SelectedItems[0]; the up and down buttons are only
	/// enabled when one exists. The move wraps: with three items, moving index 0 up gives target
	/// -1, which becomes 2, and moving index 2 down gives 3, which becomes 0.
	/// </summary>
	private void MoveItem(int Direction)
	{
		lvwColumnSorter.Enable = false;
		int index = listViewCats.SelectedItems[0].Index;
		int target = index + 1;
		if (Direction <= 0)
		{
			target = index - 1;
		}
		if (target >= listViewCats.Items.Count)
		{
			target = 0;
		}
		if (target < 0)
		{
			target = listViewCats.Items.Count - 1;
		}
		ListViewItem listViewItem = listViewCats.SelectedItems[0];
		// The item is removed and then inserted at the target index, so target counts positions in
		// the list without it.
		listViewCats.Items.RemoveAt(index);
		listViewCats.Items.Insert(target, listViewItem);
		// A moved bold item is still the current one, so lastSelectedItem is pointed at it again.
		if (listViewItem.Font.Bold)
		{
			lastSelectedItem = listViewItem;
		}
	}

	private void listViewCats_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
	{
		EnableButtons();
		this.Event?.Invoke(this, new REXRegionalSettingsCatalogueControlEventArgs(REXRegionalSettingsCatalogueControlEventArgs.EventType.SELECTED_INDEX_CHANGED, null));
	}

	/// <summary>
	/// Returns null, not an empty list, when nothing is listed; the order matches the rows on
	/// screen.
	/// </summary>
	public List<REXDatabase> GetDatabases()
	{
		List<REXDatabase> result = null;
		if (listViewCats.Items.Count > 0)
		{
			result = new List<REXDatabase>();
			foreach (ListViewItem item in listViewCats.Items)
			{
				result.Add((REXDatabase)item.Tag);
			}
		}
		return result;
	}

	/// <summary>
	/// Embedded counterpart of SetDialogs: Options decide which buttons are visible, and user
	/// databases are not filtered out here.
	/// </summary>
	public void Setup()
	{
		EmbeddedControl = true;
		lastSelectedItem = null;
		REXCatalogue catalogue = RS.Catalogues[CatalogueName];
		if (catalogue == null)
		{
			return;
		}
		listViewCats.Items.Clear();
		toolStripButtonUseCG.Checked = catalogue.UseCertificatedFamilies;
		// The toggle's visibility changes only when UseCertificatedFamilies is in Options and the
		// catalogue has an entry in CataloguesData.
		if (Options.HasFlag(REXRegionalSettingsCatalogueControlOptionsType.UseCertificatedFamilies) && RS.CataloguesData.ContainsKey(catalogue.Name))
		{
			toolStripButtonUseCG.Visible = RS.CataloguesData[catalogue.Name].Families;
		}
		toolStripButtonAdd.Visible = Options.HasFlag(REXRegionalSettingsCatalogueControlOptionsType.AddItem);
		toolStripButtonRemove.Visible = Options.HasFlag(REXRegionalSettingsCatalogueControlOptionsType.DeleteItem);
		toolStripButtonSetCurrent.Visible = Options.HasFlag(REXRegionalSettingsCatalogueControlOptionsType.SetCurrent);
		toolStripButtonDown.Visible = Options.HasFlag(REXRegionalSettingsCatalogueControlOptionsType.SortItems);
		toolStripButtonUp.Visible = Options.HasFlag(REXRegionalSettingsCatalogueControlOptionsType.SortItems);
		// With no options at all the whole toolbar is hidden.
		if (Options == REXRegionalSettingsCatalogueControlOptionsType.None)
		{
			toolStripDatabases.Visible = false;
		}
		REXUISupport.HideToolStripSeparators(toolStripDatabases);
		List<REXDatabase> list = catalogue.Databases.GetByRegion(RegionName);
		// A List set by the caller replaces the region's databases; its order is kept, and names
		// the catalogue cannot find are skipped.
		if (ListRef != null)
		{
			list = new List<REXDatabase>();
			foreach (string item in ListRef)
			{
				REXDatabase database = catalogue.Databases.GetByNameOne(item);
				if (database != null)
				{
					list.Add(database);
				}
			}
		}
		ListViewItem listViewItem = new ListViewItem();
		if (StandardFont == null)
		{
			StandardFont = listViewItem.Font;
		}
		if (SelectedFont == null)
		{
			SelectedFont = new Font(listViewItem.Font, FontStyle.Bold);
		}
		foreach (REXDatabase database in list)
		{
			ListViewItem databaseLVI = GetDatabaseLVI(database);
			if (database.Selected && lastSelectedItem == null)
			{
				databaseLVI.Font = SelectedFont;
			}
			else
			{
				databaseLVI.Font = StandardFont;
			}
			listViewCats.Items.Add(databaseLVI);
			if (database.Selected && lastSelectedItem == null)
			{
				lastSelectedItem = listViewCats.Items[listViewCats.Items.Count - 1];
			}
		}
		// As in SetDialogs, the first row becomes current when no listed database is marked
		// Selected.
		if (lastSelectedItem == null && list.Count > 0)
		{
			listViewCats.Items[0].Selected = true;
			listViewCats.Items[0].Font = SelectedFont;
			lastSelectedItem = listViewCats.Items[0];
		}
		EnableButtons();
	}
}
