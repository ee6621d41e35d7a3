/*
 * Edits a list of mounting parts in a grid: each row holds a beam face, a family and a type picked
 * from combo lists, an X/Y/angle placement, and two button columns that open a parameter dialog.
 * SetDialog must run first: it builds the face map and image list, then the eight columns, then
 * fills rows from the stored MountingPartList. SetData later rebuilds that list from the rows.
 * Per-row instance parameters live in m_parameters, keyed by grid row index, and the row-added and
 * row-removed handlers renumber rows and shift those keys. Choosing a family reloads the row's
 * type list and fills empty placement cells with defaults for the row's face.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Revit;
using REX.Common.Revit.Concrete;
using REX.DReinfBeam.Resources.Images;
using REX.DReinfBeam.Resources.Strings;

namespace REX.DReinfBeam.Resources.Dialogs
{
	internal class UserControlMountingParts : REXExtensionControl
	{

		#region Local fields

		/// <summary>
		/// Set by SetDialog and null until then; SetData, FillDataGridView, RowsAdded and
		/// ComboChanged do nothing while it is null.
		/// </summary>
		private Data m_Data;
		/// <summary>
		/// Built once in the constructor and reused for every press of either parameter button.
		/// </summary>
		private MountingPartsDlg InstanceDialog;

		/// <summary>
		/// Column descriptions in grid order. GetComboCell and GetEditCell decide a cell's kind by
		/// indexing this list with the grid column index, so both must use the same positions.
		/// </summary>
		private List<MountColumn> m_columns = new List<MountColumn>();
		/// <summary>
		/// Instance parameters per row, keyed by grid row index. SetData reads the entry of every
		/// complete row, so each such row needs one; CellEndEdit and FillDataGridView create it.
		/// </summary>
		private Dictionary<int, List<MountParam>> m_parameters = new Dictionary<int, List<MountParam>>();
		/// <summary>
		/// Maps a face combo value to a face type. The value is the face's position in
		/// GetElementFaces, the same position as its image in imageList1, so value 2 means the
		/// third face and the third image.
		/// </summary>
		private Dictionary<int, REXFaceType> m_faceTypeMap = new Dictionary<int, REXFaceType>();
		/// <summary>
		/// Combo picture for each of the six face types; InitializeImageData copies from it only
		/// the faces the element has.
		/// </summary>
		private Dictionary<REXFaceType, Bitmap> m_imageMap = new Dictionary<REXFaceType, Bitmap>();

		/// <summary>
		/// Editing combo of the family column while it is hooked to ComboChanged; CellEndEdit
		/// clears it.
		/// </summary>
		private ComboBox m_HookedCombo;
		/// <summary>
		/// Row that was current when the family combo was hooked; ComboChanged ignores changes once
		/// the current cell is in another row.
		/// </summary>
		private int m_PrevRowIdx;
		/// <summary>
		/// Set while a cell outside the family column is being edited, so ComboChanged does nothing
		/// then.
		/// </summary>
		private bool m_Freeze;

		#endregion

		#region Local constants

		//Face
		private const int ColFaceIdx = 0;
		//Mounting part
		private const int ColFamilyIdx = 1;
		/// <summary>
		/// Each index is both a grid column position and a position in m_columns. Several handlers
		/// use the literals 1 to 5 for these same columns, so moving a column means changing both.
		/// </summary>
		private const int ColTypeIdx = 2;
		//Placement
		private const int ColXIdx = 3;
		private const int ColYIdx = 4;
		private const int ColAngleIdx = 5;
		//Parameters
		private const int ColInstPropIdx = 6;
		private const int ColTypePropIdx = 7;

		#endregion

		//-----------------------------------------------------------------------------------

		#region Constructor

		public UserControlMountingParts(REXExtension Ext) : base(Ext)
		{ 
			InitializeComponent();
			InstanceDialog = new MountingPartsDlg(Ext);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// The order matters: the image list must be filled before the image combo column is built
		/// on it, and the columns must exist before rows are added.
		/// </summary>
		public void SetDialog()
		{
			m_Data = ThisMainExtension.Data;

			InitializeImageData();
			InitializeControls();
			FillDataGridView();
		}

		/// <summary>
		/// Replaces the stored list with a new one built from the rows. Rows missing a face, family
		/// or type are dropped.
		/// </summary>
		public void SetData()
		{
			if (null != m_Data)
			{
				Data.UserCntrlMountParts Form = m_Data.FormsMountParts;
				Form.MountingPartList = new List<MountingPart>();

				// Count - 1 leaves out the last row, the grid's empty row for new entries.
				for (int i = 0; i < dgvMountParts.Rows.Count - 1; i++)
				{
					MountingPart mp = null;
					DataGridViewRow row = dgvMountParts.Rows[i];
					// The face cell holds an int index, and -1 means no face. Convert.ToString
					// turns a null family or type into an empty string, so an unset cell fails the
					// check too.
					if (null != row.Cells[ColFaceIdx].Value
						&& Convert.ToString(-1) != row.Cells[ColFaceIdx].Value.ToString()
						&& String.Empty != Convert.ToString(row.Cells[ColFamilyIdx].Value)
						&& String.Empty != Convert.ToString(row.Cells[ColTypeIdx].Value))
					{
						mp = new MountingPart();
						// Example: cell value 0 gives the first face returned by GetElementFaces.
						mp.FaceType = m_faceTypeMap[Convert.ToInt32(row.Cells[ColFaceIdx].Value)];
						mp.FamilyName = ((DataGridViewREXComboBoxCell)row.Cells[ColFamilyIdx]).Value.ToString();
						mp.TypeName = ((DataGridViewREXComboBoxCell)row.Cells[ColTypeIdx]).Value.ToString();
						// A null placement cell skips the assignment and leaves the value the new
						// MountingPart already holds.
						if (null != row.Cells[ColXIdx].Value)
							mp.X = Convert.ToDouble(row.Cells[ColXIdx].Value);
						if (null != row.Cells[ColYIdx].Value)
							mp.Y = Convert.ToDouble(row.Cells[ColYIdx].Value);
						if (null != row.Cells[ColAngleIdx].Value)
							mp.Angle = Convert.ToDouble(row.Cells[ColAngleIdx].Value);
						// Stores the same list object as m_parameters, so later edits to the row's
						// list show up in the saved part.
						mp.InstanceParams = m_parameters[i];
					}

					if(null != mp)
						Form.MountingPartList.Add(mp);
						
				}
			}
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisMainExtension, this);
		}

		#endregion

		/// <summary>
		/// Builds the grid columns from the m_columns descriptions. Edit columns get a unit, a
		/// range and a power: X and Y run from 0 up, and the angle is unbounded. Combo columns
		/// start empty and get their lists per cell.
		/// </summary>
		private void InitializeControls()
		{
			m_columns.Clear();
			// Arguments are index, header, kind, unit, power, minimum, maximum and width in
			// pixels.
			m_columns.Add(new MountColumn(ColFaceIdx, Texts.Mount_Face, eColumnType.ImageComboBox, Autodesk.REX.Framework.EUnitType.None, 1, 0, 0, 50));
			m_columns.Add(new MountColumn(ColFamilyIdx, Texts.Mount_Family, eColumnType.ComboBox, Autodesk.REX.Framework.EUnitType.None, 1, 0, 0, 140));
			m_columns.Add(new MountColumn(ColTypeIdx, Texts.Mount_Type, eColumnType.ComboBox, Autodesk.REX.Framework.EUnitType.None, 1, 0, 0, 140));
			m_columns.Add(new MountColumn(ColXIdx, Texts.Mount_X, eColumnType.REXEditBox, Autodesk.REX.Framework.EUnitType.LENGTH, 1, 0, double.MaxValue, 75));
			m_columns.Add(new MountColumn(ColYIdx, Texts.Mount_Y, eColumnType.REXEditBox, Autodesk.REX.Framework.EUnitType.LENGTH, 1, 0, double.MaxValue, 75));
			m_columns.Add(new MountColumn(ColAngleIdx, Texts.Mount_Angle, eColumnType.REXEditBox, Autodesk.REX.Framework.EUnitType.ANGLE, 1, double.MinValue, double.MaxValue, 75));
			// Both button columns have no header text; CellPainting draws their icons.
			m_columns.Add(new MountColumn(ColInstPropIdx, string.Empty, eColumnType.Button, Autodesk.REX.Framework.EUnitType.None, 1, 0, 0, 24));
			m_columns.Add(new MountColumn(ColTypePropIdx, string.Empty, eColumnType.Button, Autodesk.REX.Framework.EUnitType.None, 1, 0, 0, 24));

			dgvMountParts.Columns.Clear();
			for (int i = 0; i < m_columns.Count; i++)
			{
				MountColumn column = m_columns[i];
				DataGridViewColumn gridColumn = null;

				switch (column.ColumnType)
				{
					case eColumnType.REXEditBox:
						gridColumn = new DataGridViewREXEditBoxColumn(column.HeaderName, ThisMainExtension,
							column.Unit, true, column.MaxValue, true, column.MinValue, null, column.Power);
							break;
					case eColumnType.ImageComboBox:
						gridColumn = new DataGridViewREXImageComboBoxColumn(column.HeaderName, imageList1);
						break;
					case eColumnType.ComboBox:
						gridColumn = new DataGridViewREXComboBoxColumn(column.HeaderName);
							break;
					case eColumnType.Button:
						gridColumn = new DataGridViewButtonColumn();
							break;
						default:
							break;
				}

				// Inserting at column.Index matches appending, because m_columns is built in index
				// order.
				dgvMountParts.Columns.Insert(column.Index, gridColumn);
				dgvMountParts.Columns[column.Index].Width = column.Width;

			}
		}

		/// <summary>
		/// Loads the stored parts into rows. A part whose family yields no types is skipped, and
		/// the next SetData drops it from the stored list.
		/// </summary>
		private void FillDataGridView()
		{
			if (null != m_Data)
			{
				Data.InfoContxRevit infoRevit = m_Data.InfoData as Data.InfoContxRevit;
				if (null != infoRevit && null != infoRevit.MountPart)
				{
					DataGridViewREXComboBoxCell cmb = (GetComboCell(ColFamilyIdx, 0)) as DataGridViewREXComboBoxCell;
					RefreshComboList(infoRevit.MountPart.GetStrFamList(), cmb);
					// The column's list too: the new rows the grid makes without RowsAdded take it.
					((DataGridViewComboBoxColumn)dgvMountParts.Columns[ColFamilyIdx]).DataSource = infoRevit.MountPart.GetStrFamList();

					List<MountingPart> mountPartList = m_Data.FormsMountParts.MountingPartList;
					for (int i = 0; i < mountPartList.Count; i++)
					{
						List<string> symbols = infoRevit.MountPart.GetStrSymbList(mountPartList[i].FamilyName);
						if (null == symbols || 0 == symbols.Count)
							continue;
							
						// Rows.Add raises RowsAdded, which gives the new row its family list and
						// renumbers the headers.
						int rowIdx = dgvMountParts.Rows.Add();
						// Finds the face index by a reverse lookup in m_faceTypeMap. A face not in
						// the map falls back to 0, the first face.
						int faceIdx = 0;
						foreach (int key in m_faceTypeMap.Keys)
						{
							if (m_faceTypeMap[key] == mountPartList[i].FaceType)
							{
								faceIdx = key;
								break;
							}
						}
						GetComboCell(ColFaceIdx, rowIdx).Value = faceIdx;

						cmb = GetComboCell(ColFamilyIdx, rowIdx) as DataGridViewREXComboBoxCell;
						// The family is set only when the cell has a non-empty family list. The
						// type list is loaded for that family before the type is set, so the type
						// value is one of its items.
						if (null != cmb && (cmb.DataSource as List<string>)?.Count > 0)
						{
							cmb.Value = mountPartList[i].FamilyName;
							cmb = GetComboCell(ColTypeIdx, rowIdx) as DataGridViewREXComboBoxCell;
							if (null != cmb)
							{
								RefreshComboList(symbols, cmb);
								cmb.Value = mountPartList[i].TypeName;
							}
						}

						GetEditCell(ColXIdx, rowIdx).Value = mountPartList[i].X;
						GetEditCell(ColYIdx, rowIdx).Value = mountPartList[i].Y;
						GetEditCell(ColAngleIdx, rowIdx).Value = mountPartList[i].Angle;

						// Keyed by rowIdx so that SetData and the parameter buttons find these
						// parameters by row.
						AddMountParams(rowIdx, mountPartList[i].InstanceParams);

					}
				}
			}
		}

		/// <summary>
		/// Adds images in the element's face order, so image i and key i describe the same face.
		/// Each face returned must be one of the six in m_imageMap, or the indexer throws.
		/// </summary>
		private void InitializeImageData()
		{
			m_imageMap.Clear();
			m_faceTypeMap.Clear();
			imageList1.Images.Clear();

			m_imageMap.Add(REXFaceType.LEFT_1, Images.Images.Combo_R_left);
			m_imageMap.Add(REXFaceType.FRONT_1, Images.Images.Combo_R_front);
			m_imageMap.Add(REXFaceType.BOTTOM, Images.Images.Combo_R_bottom);
			m_imageMap.Add(REXFaceType.RIGHT_1, Images.Images.Combo_R_right);
			m_imageMap.Add(REXFaceType.BACK_1, Images.Images.Combo_R_back);
			m_imageMap.Add(REXFaceType.TOP, Images.Images.Combo_R_top);

			List<PatternFace> elemFaces = (ThisMainExtension.ReinfFactory as ReinfFactoryRevit).GetElementFaces();
			
			for (int i = 0; i < elemFaces.Count; i++)
			{
				imageList1.Images.Add(m_imageMap[elemFaces[i].FaceType]);
				m_faceTypeMap.Add(i, elemFaces[i].FaceType);
			}
		}

		#region Local utils

		private Extension ThisMainExtension => (Extension)ThisExtension;

		/// <summary>
		/// Frees the icon handle that Bitmap.GetHicon creates in CellPainting. Icon.FromHandle does
		/// not take ownership of that handle.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>
		/// Writes 1-based numbers into every row header except the last row's. With three rows,
		/// rows 0 and 1 show "1" and "2".
		/// </summary>
		private void NumerateRows()
		{
			for (int i = 1; i < dgvMountParts.Rows.Count; i++)
				dgvMountParts.Rows[i - 1].HeaderCell.Value = Convert.ToString(i);
		}

		/// <summary>
		/// A null argCombo is ignored. Otherwise the binding is cleared first and then set to the
		/// new list.
		/// </summary>
		public void RefreshComboList(List<string> famSymList, DataGridViewREXComboBoxCell argCombo)
		{
			if (null != argCombo)
			{
				argCombo.DataSource = null;
				argCombo.DataSource = famSymList;
			}
		}

		/// <summary>
		/// Returns null unless both indexes are in range and m_columns marks the column as a combo
		/// or image combo; callers absorb the null with 'as' casts and null checks.
		/// </summary>
		private DataGridViewCell GetComboCell(int colIdx, int rowIdx)
		{
			DataGridViewCell cell = null;

			if (colIdx >= 0 && colIdx < dgvMountParts.Columns.Count
				&& rowIdx >= 0 && rowIdx < dgvMountParts.Rows.Count)
			{
				if (m_columns[colIdx].ColumnType == eColumnType.ComboBox || m_columns[colIdx].ColumnType == eColumnType.ImageComboBox)
					cell = dgvMountParts.Rows[rowIdx].Cells[colIdx];

			}

			return cell;
		}

		/// <summary>
		/// Same checks for edit-box columns. The placement loops in ComboChanged and CellEndEdit
		/// use the result without a null check, so they depend on columns 3 to 5 being edit boxes.
		/// </summary>
		private DataGridViewCell GetEditCell(int colIdx, int rowIdx)
		{
			DataGridViewCell cell = null;
			if (colIdx >= 0 && colIdx < dgvMountParts.Columns.Count
				&& rowIdx >= 0 && rowIdx < dgvMountParts.Rows.Count
				&& m_columns[colIdx].ColumnType == eColumnType.REXEditBox)
			{
				cell = dgvMountParts.Rows[rowIdx].Cells[colIdx];
			}

			return cell;
		}

		/// <summary>
		/// Adds the entry or replaces the existing one. The result is the same as m_parameters[key]
		/// = instParams.
		/// </summary>
		private void AddMountParams(int key, List<MountParam> instParams)
		{
			bool keyExists = false;
			foreach (int index in m_parameters.Keys)
			{
				if (key == index)
				{
					keyExists = true;
					break;
				}
			}

			if (!keyExists)
				m_parameters.Add(key, instParams);
			else
				m_parameters[key] = instParams;
		}

		/// <summary>
		/// Moves entries after a deleted row down by one, so keys keep matching row indexes. This
		/// assumes the keys run 0 to Count-1. Example: keys 0..3 and key 1 give shift 2; entries 2
		/// and 3 move to 1 and 2, and key 3 is removed. A key not below Count changes nothing.
		/// </summary>
		private void RemoveMountParams(int key)
		{
			bool keyFound = false;
			int shift = 0;
			for (int i = 0; i < m_parameters.Keys.Count; i++)
			{
				if (keyFound)
					shift++;

				if (key == i)
					keyFound = true;
			}

			if (keyFound)
			{
				for (int i = key; i < key + shift; i++)
				{
					m_parameters[i] = m_parameters[i + 1];
				}
				m_parameters.Remove(key + shift);
			}
		}

		/// <summary>
		/// Returns the X, Y and angle defaults for the current row's face. A negative face value
		/// leaves the all-zero array. An empty face cell converts to 0, so it gets the first face's
		/// defaults.
		/// </summary>
		private double[] GetDefaults()
		{
			double[] defaults = new double[3];
			int selected = Convert.ToInt32(dgvMountParts.Rows[dgvMountParts.CurrentCell.RowIndex].Cells[ColFaceIdx].Value);
			if (selected >= 0 && selected <= m_faceTypeMap.Count)
			{
				ReinfFactoryRevit factory = ThisMainExtension.ReinfFactory as ReinfFactoryRevit;
				REXFaceType face = m_faceTypeMap[selected];
				defaults = factory.GetDefaultsForFace(face);
			}

			return defaults;
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Ends any cell edit in progress, so a value typed but not yet committed reaches its cell.
		/// </summary>
		public void LayoutChange()
		{
			if (dgvMountParts.Rows.Count > 0)
				dgvMountParts.EndEdit();
		}

		private void ComboChanged(object sender, EventArgs e)
		{
			if (null != m_Data && !m_Freeze)
			{
				// The family editing combo is reused from row to row, so a change that arrives
				// after the current cell moved to another row is ignored.
				if (dgvMountParts.CurrentCell.RowIndex == m_PrevRowIdx)
				{
					DataGridViewREXComboBoxCell cell = dgvMountParts.CurrentCell as DataGridViewREXComboBoxCell;
					if (null != cell && 1 == cell.ColumnIndex)
					{
						Data.InfoContxRevit infoRevit = m_Data.InfoData as Data.InfoContxRevit;
						if (null != infoRevit && null != infoRevit.MountPart)
						{
							// EditedFormattedValue gives the family being chosen; the cell's Value
							// is not committed until editing ends.
							string fam = cell.EditedFormattedValue.ToString();
							DataGridViewREXComboBoxCell typeCell = GetComboCell(2, cell.RowIndex) as DataGridViewREXComboBoxCell;
							List<string> symList = infoRevit.MountPart.GetStrSymbList(fam);
							RefreshComboList(symList, typeCell);
							// Preselects the first type of the new family.
							if (null != typeCell && (typeCell.DataSource as List<string>)?.Count > 0)
								typeCell.Value = symList[0];

							// Fills only empty X, Y and angle cells, so values already typed stay;
							// i - 3 maps columns 3 to 5 onto array slots 0 to 2.
							double[] defaults = GetDefaults();
							for (int i = 3; i <= 5; i++)
							{
								DataGridViewCell xyCell = GetEditCell(i, cell.RowIndex);
								if (null == xyCell.Value || String.Empty == xyCell.Value.ToString())
									xyCell.Value = defaults[i - 3];
							}

						}
					}

				}
			}
		}

		/// <summary>
		/// Only the row at e.RowIndex, the first of the added rows, gets the family list here.
		/// </summary>
		private void dgvMountParts_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			if (null != m_Data)
			{
				Data.InfoContxRevit infoRevit = m_Data.InfoData as Data.InfoContxRevit;
				if (null != infoRevit && null != infoRevit.MountPart)
				{
					DataGridViewREXComboBoxCell cmb = (GetComboCell(1, e.RowIndex)) as DataGridViewREXComboBoxCell;
					RefreshComboList(infoRevit.MountPart.GetStrFamList(), cmb);
				}

			}

			NumerateRows();


		}

		/// <summary>
		/// Shifts the parameter keys before renumbering, so they match the rows that remain.
		/// </summary>
		private void dgvMountParts_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			RemoveMountParams(e.RowIndex);
			NumerateRows();
		}

		/// <summary>
		/// When a family or type edit ends with both cells set, the parameters are fetched again
		/// and replace any changes made through the dialog for that row.
		/// </summary>
		private void dgvMountParts_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (1 <= e.ColumnIndex && 2 >= e.ColumnIndex)
			{
				DataGridViewCell fam = GetComboCell(1, e.RowIndex);
				DataGridViewCell type = GetComboCell(2, e.RowIndex);
				if (null != fam && null != fam.Value && null != type && null != type.Value)
				{
					List<MountParam> instParams = (ThisMainExtension.ReinfFactory as ReinfFactoryRevit).GetInstanceParameters(fam.Value.ToString(), type.Value.ToString());
					AddMountParams(e.RowIndex, instParams);

				}
			}

			// A face change overwrites placement cells that already hold a value with the new
			// face's defaults. ComboChanged instead fills only empty ones.
			if (ColFaceIdx == e.ColumnIndex)
			{
				double[] defaults = GetDefaults();
				for (int i = 3; i <= 5; i++)
				{
					DataGridViewCell xyCell = GetEditCell(i, e.RowIndex);
					if (null != xyCell.Value)
						xyCell.Value = defaults[i - 3];
				}
			}

			m_HookedCombo = null;

		}

		/// <summary>
		/// For the two button columns, paints the normal cell, draws the instance or type icon 3
		/// pixels in from the top-left corner, and marks the event handled. The RowIndex check
		/// leaves out the header row.
		/// </summary>
		private void dgvMountParts_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex >= ColInstPropIdx && e.RowIndex >= 0)
			{
				e.Paint(e.CellBounds, DataGridViewPaintParts.All);

				DataGridViewCell cell = dgvMountParts[e.ColumnIndex, e.RowIndex];
				IntPtr hIcon;
				if (e.ColumnIndex == ColInstPropIdx)
					hIcon = Images.Images.family_instance.GetHicon();
				else
					hIcon = Images.Images.modify_type.GetHicon();

				using (Icon icon = Icon.FromHandle(hIcon))
					e.Graphics.DrawIcon(icon, e.CellBounds.Left + 3, e.CellBounds.Top + 3);
				// Freed after every draw; without this, each repaint would leave an icon handle
				// allocated.
				DestroyIcon(hIcon);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Opens the parameter dialog for the row's family and type; isInstance tells it which
		/// button was pressed. Nothing happens until both are chosen.
		/// </summary>
		private void dgvMountParts_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex >= ColInstPropIdx && e.ColumnIndex <= ColTypePropIdx)
			{
				bool isInstance = e.ColumnIndex == ColInstPropIdx;

				string fam = String.Empty;
				string type = String.Empty;
				DataGridViewREXComboBoxCell cell = (GetComboCell(ColFamilyIdx, e.RowIndex) as DataGridViewREXComboBoxCell);
				if (null != cell && null != cell.Value)
					fam = cell.Value.ToString();
				cell = (GetComboCell(ColTypeIdx, e.RowIndex) as DataGridViewREXComboBoxCell);
				if (null != cell && null != cell.Value)
					type = cell.Value.ToString();

				if (!String.IsNullOrEmpty(fam) && !String.IsNullOrEmpty(type))
				{
					// The dialog receives the list by ref and may replace it, so the result is
					// stored back under the row.
					List<MountParam> pars = m_parameters[e.RowIndex];
					InstanceDialog.LoadDialog(isInstance, fam, type, ref pars);
					m_parameters[e.RowIndex] = pars;
				}


			}

		}

		/// <summary>
		/// Removing the handler before adding it keeps the reused combo from holding two
		/// subscriptions. On the new-entry row, the selection is cleared while unhooked, so
		/// ComboChanged does not fire for it.
		/// </summary>
		private void dgvMountParts_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (dgvMountParts.CurrentCell.ColumnIndex == ColFamilyIdx)
			{
				m_HookedCombo = e.Control as ComboBox;
				if (null == m_HookedCombo)
					return;

				m_HookedCombo.SelectedValueChanged -= ComboChanged;
				if (dgvMountParts.CurrentCell.RowIndex == dgvMountParts.RowCount - 1)
					m_HookedCombo.SelectedIndex = -1;
				m_HookedCombo.SelectedValueChanged += ComboChanged;
				m_Freeze = false;
				m_PrevRowIdx = dgvMountParts.CurrentCell.RowIndex;
			}
			else
				m_Freeze = true;
		}

		/// <summary>
		/// Having this handler attached stops the grid from showing its default error dialog, for
		/// example when a cell value is not in its combo list.
		/// </summary>
		private void dgvMountParts_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{

		}

		/// <summary>
		/// One click on the face, family or type column starts editing at once instead of needing a
		/// second click.
		/// </summary>
		private void dgvMountParts_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex >= ColFaceIdx && e.ColumnIndex <= ColTypeIdx)
				dgvMountParts.BeginEdit(false);
		}
		#endregion

		#region Form generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlMountingParts));
			dgvMountParts = new System.Windows.Forms.DataGridView();
			imageList1 = new System.Windows.Forms.ImageList(components);
			((System.ComponentModel.ISupportInitialize)dgvMountParts).BeginInit();
			SuspendLayout();
			// 
			// dgvMountParts
			// 
			dgvMountParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(dgvMountParts, "dgvMountParts");
			dgvMountParts.Name = "dgvMountParts";
			dgvMountParts.RowsAdded += dgvMountParts_RowsAdded;
			dgvMountParts.CellEndEdit += dgvMountParts_CellEndEdit;
			dgvMountParts.CellPainting += dgvMountParts_CellPainting;
			dgvMountParts.CellClick += dgvMountParts_CellClick;
			dgvMountParts.EditingControlShowing += dgvMountParts_EditingControlShowing;
			dgvMountParts.DataError += dgvMountParts_DataError;
			dgvMountParts.RowsRemoved += dgvMountParts_RowsRemoved;
			dgvMountParts.CellContentClick += dgvMountParts_CellContentClick;
			// 
			// imageList1
			// 
			imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(imageList1, "imageList1");
			imageList1.TransparentColor = System.Drawing.Color.FromArgb(111, 49, 152);
			// 
			// UserControlMountingParts
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(dgvMountParts);
			Name = "UserControlMountingParts";
			((System.ComponentModel.ISupportInitialize)dgvMountParts).EndInit();
			ResumeLayout(false);


		}
		#endregion

		private System.ComponentModel.IContainer components;
		private DataGridView dgvMountParts;
		private ImageList imageList1;


	}

	/// <summary>
	/// One grid column description used by InitializeControls. Unit, Power, MinValue and MaxValue
	/// are passed only to edit-box columns.
	/// </summary>
	internal class MountColumn
	{
		internal int Index { get; set; }
		internal string HeaderName { get; set; }
		internal eColumnType ColumnType { get; set; }
		internal Autodesk.REX.Framework.EUnitType Unit { get; set; }
		internal int Power { get; set; }
		internal double MinValue { get; set; }
		internal double MaxValue { get; set; }
		internal int Width { get; set; }

		/// <summary>
		/// Defaults to an 80-pixel edit-box column with an undefined unit; this file calls only the
		/// other constructor.
		/// </summary>
		internal MountColumn()
		{
			Index = 0;
			HeaderName = String.Empty;
			Unit = Autodesk.REX.Framework.EUnitType.Undefined;
			Power = 1;
			MinValue = 0;
			MaxValue = 0;
			ColumnType = eColumnType.REXEditBox;
			Width = 80;
		}

		internal MountColumn(int index, string headerName, eColumnType colType, Autodesk.REX.Framework.EUnitType unit, int power,
										double minVal, double maxVal, int width)
		{
			Index = index;
			HeaderName = headerName;
			ColumnType = colType;
			Unit = unit;
			Power = power;
			MinValue = minVal;
			MaxValue = maxVal;
			Width = width;
		}
	}

}
