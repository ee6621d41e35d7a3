/*
 * Shows and edits the mounting parts placed on a column as a grid with one row per part. Each row
 * holds a face picked by image, a family, a type, X, Y and angle offsets, and two buttons that
 * open a parameter dialog. SetDialog reads the extension's data, builds the face images for the
 * section shape, creates the eight columns and fills one row per stored part; SetData later writes
 * the finished rows back. Per-row instance parameters live in m_parameters keyed by row index, so
 * the row add, remove, edit and click handlers keep that dictionary in step with the grid. SetData
 * does nothing until SetDialog has set m_Data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Geometry;
using REX.Common.Revit.Concrete;
using REX.Common.Revit;
using REX.DReinfColumn.Resources.Dialogs;
using REX.DReinfColumn.Resources.Images;
using REX.DReinfColumn.Resources.Strings;

namespace REX.DReinfColumn.Resources.Dialogs
{
    /// <summary>
    /// Extension page hosting the grid; it reads and writes the owning extension's Data and asks
    /// the extension's reinforcement factory for faces, defaults and parameters.
    /// </summary>
    internal class UserControlMountingParts : REXExtensionControl
    {
        /// <summary>
        /// Shared extension data, set by SetDialog; while it is null, SetData, FillDataGridView,
        /// the row-added handler and ComboChanged do nothing.
        /// </summary>
        private Data m_Data;
        /// <summary>
        /// Parameter dialog, made once in the constructor and reused for every button click; it
        /// edits the list passed to it by ref.
        /// </summary>
        private MountingPartsDlg InstanceDialog;

        /// <summary>
        /// Editing control of the family column while it is shown; set in EditingControlShowing and
        /// cleared at the end of every cell edit.
        /// </summary>
        private ComboBox m_HookedCombo = null;
        /// <summary>
        /// Row whose family editor was last shown; ComboChanged acts only while the current cell is
        /// still on this row, so changes arriving while another row is current are ignored.
        /// </summary>
        private int m_PrevRowIdx = 0;

        /// <summary>
        /// True while an editor other than the family combo is shown; ComboChanged then does
        /// nothing.
        /// </summary>
        private bool m_Freeze = false;

        /// <summary>
        /// Column descriptions in grid order; GetComboCell and GetEditCell read the column type
        /// from here by index, so this list must match the grid's columns position for position.
        /// </summary>
        private List<MountColumn> m_columns = new List<MountColumn>();
        /// <summary>
        /// Instance parameters per row, keyed by grid row index; RemoveMountParams shifts keys down
        /// when a row goes so key i keeps matching row i.
        /// </summary>
        private Dictionary<int, List<MountParam>> m_parameters = new Dictionary<int, List<MountParam>>();

        /// <summary>
        /// Maps a face combo value, which is a position in the factory's face list and in
        /// imageList1, to its face type.
        /// </summary>
        private Dictionary<int, REXFaceType> m_faceTypeMap = new Dictionary<int, REXFaceType>();
        /// <summary>
        /// Images available for the current section shape, by face type; used only while building
        /// imageList1.
        /// </summary>
        private Dictionary<REXFaceType, Bitmap> m_imageMap = new Dictionary<REXFaceType, Bitmap>();

        #region Column Constants

        /// <summary>
        /// Grid column positions; the range checks in the handlers rely on this order: face, family
        /// and type, then X, Y and angle, then the two buttons.
        /// </summary>
        private const int ColFaceIdx = 0;
        private const int ColFamilyIdx = 1;
        private const int ColTypeIdx = 2;
        private const int ColXIdx = 3;
        private const int ColYIdx = 4;
        private const int ColAngleIdx = 5;
        private const int ColInstPropIdx = 6;
        private const int ColTypePropIdx = 7;

        #endregion

        #region ResourceDesigner generated controls

        private System.Windows.Forms.DataGridView dgvMountParts;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors
        
        /// <summary>
        /// Builds the designer controls and the parameter dialog; the grid stays without columns
        /// until SetDialog is called.
        /// </summary>
        public UserControlMountingParts(REXExtension Ext) :
            base(Ext)
        {
            InitializeComponent();
            // Its own binding context from the start: Mono's grid makes its new row again when the context is first made,
            // which the first editing control asks for, and the cell being clicked is then no longer in the grid.
            BindingContext = new BindingContext();
            InstanceDialog = new MountingPartsDlg(Ext);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the page from the extension data. The face images must be built before the grid,
        /// since the face column is created with imageList1 and the face map decides what a face
        /// value means.
        /// </summary>
        public void SetDialog()
        {
            m_Data = ThisMainExtension.Data;

            // Initialize DataGrid with data
            InitializeImageData((REXSectionType)m_Data.GeomData.SectType);
            InitializeDataGridView();
            FillDataGridView();
        }

        /// <summary>
        /// Rebuilds the stored mounting part list from the grid, replacing the previous list. A row
        /// is kept only when its face value is not -1 and both family and type text are non-empty;
        /// X, Y and angle are copied only when set, so empty cells leave the MountingPart's own
        /// values.
        /// </summary>
        public void SetData()
        {
            if (null != m_Data)
            {
                var mountpartsData = m_Data.FormsMountParts;
                mountpartsData.MountingPartList = new List<MountingPart>();

                // Count-1 skips the grid's trailing new row. Skipped rows don't change i, so
                // m_parameters[i] still belongs to row i.
                for (int i = 0; i < dgvMountParts.Rows.Count-1; i++)
                {
                    MountingPart nMountingPart = null;

                    DataGridViewRow row = dgvMountParts.Rows[i];
                    if (Convert.ToString(-1) != Convert.ToString(row.Cells[ColFaceIdx].Value) &&
                        string.Empty != Convert.ToString(row.Cells[ColFamilyIdx].Value) &&
                        string.Empty != Convert.ToString(row.Cells[ColTypeIdx].Value)
                      )
                    {
                        nMountingPart = new MountingPart();
                        // The face cell holds the key into m_faceTypeMap, not the face type
                        // itself.
                        nMountingPart.FaceType = m_faceTypeMap[Convert.ToInt32(row.Cells[ColFaceIdx].Value)];
                        nMountingPart.FamilyName = ((DataGridViewREXComboBoxCell)row.Cells[ColFamilyIdx]).Value.ToString();
                        nMountingPart.TypeName = ((DataGridViewREXComboBoxCell)row.Cells[ColTypeIdx]).Value.ToString();

                        if (null != row.Cells[ColXIdx].Value)
                        {
                            // The edit box cells are read back as boxed doubles.
                            nMountingPart.X = (double)row.Cells[ColXIdx].Value;
                        }
                        if (null != row.Cells[ColYIdx].Value)
                        {
                            nMountingPart.Y = (double)row.Cells[ColYIdx].Value;
                        }
                        if (null != row.Cells[ColAngleIdx].Value)
                        {
                            nMountingPart.Angle = (double)row.Cells[ColAngleIdx].Value;
                        }

                        // The part gets the same list object that m_parameters holds for this row.
                        nMountingPart.InstanceParams = m_parameters[i];
                    }
                    if (nMountingPart != null)
                    {
                        mountpartsData.MountingPartList.Add(nMountingPart);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the unit names shown on this page through the shared REX tool call.
        /// </summary>
        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisMainExtension, this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets up data grid properties, columns and cell ypes
        /// </summary>
        private void InitializeDataGridView()
        {
            // Clears both the descriptions and the grid columns, so calling SetDialog again
            // rebuilds the columns instead of appending to them.
            m_columns.Clear();

            m_columns.Add(new MountColumn(ColFaceIdx, Texts.Mount_Face, eColumnType.ImageComboBox, EUnitType.Undefined, 1, 0, 0, 50));
            m_columns.Add(new MountColumn(ColFamilyIdx, Texts.Mount_Family, eColumnType.ComboBox, EUnitType.Undefined, 1, 0, 0, 140));
            m_columns.Add(new MountColumn(ColTypeIdx, Texts.Mount_Type, eColumnType.ComboBox, EUnitType.Undefined, 1, 0, 0, 140));
            // Arguments after the unit are power, minimum, maximum and width; X and Y are lengths
            // in mm from 0 up, while the angle in degrees may be negative.
            m_columns.Add(new MountColumn(ColXIdx, Texts.Mount_X, eColumnType.REXEditBox, EUnitType.mm, 1, 0, double.MaxValue, 65));
            m_columns.Add(new MountColumn(ColYIdx, Texts.Mount_Y, eColumnType.REXEditBox, EUnitType.mm, 1, 0, double.MaxValue, 65));
            m_columns.Add(new MountColumn(ColAngleIdx, Texts.Mount_Angle, eColumnType.REXEditBox, EUnitType.DEGREE, 1, double.MinValue, double.MaxValue, 65));
            // Both button columns have no header text; their icons are drawn in
            // dgvMountParts_CellPainting.
            m_columns.Add(new MountColumn(ColInstPropIdx, string.Empty, eColumnType.Button, EUnitType.Undefined, 1, 0, 0, 24));
            m_columns.Add(new MountColumn(ColTypePropIdx, string.Empty, eColumnType.Button, EUnitType.Undefined, 1, 0, 0, 24));

            dgvMountParts.Columns.Clear();
            for (int i = 0; i < m_columns.Count; i++)
            {
                var column = m_columns[i];
                DataGridViewColumn dvColumn = null;

                switch (column.ColumnType)
                {
                    case eColumnType.REXEditBox:
                        // Passes the extension, the unit, the maximum, the minimum and the power
                        // from the description; the boolean arguments are fixed.
                        dvColumn = new DataGridViewREXEditBoxColumn(column.HeaderName, ThisMainExtension,
                            column.Unit, true, column.MaxValue, true, column.MinValue, null, column.Power);
                        break;

                    case eColumnType.ImageComboBox:
                        // The face column draws its items from imageList1, so item n shows the
                        // image of faces[n].
                        dvColumn = new DataGridViewREXImageComboBoxColumn(column.HeaderName, imageList1);
                        break;

                    case eColumnType.ComboBox:
                        dvColumn = new DataGridViewREXComboBoxColumn(column.HeaderName);
                        break;

                    case eColumnType.Button:
                        dvColumn = new DataGridViewButtonColumn();
                        break;
                }

                // Inserting at the description's index keeps each grid position equal to its
                // constant, because the descriptions are added in index order.
                dgvMountParts.Columns.Insert(column.Index, dvColumn);
                dgvMountParts.Columns[column.Index].Width = column.Width;
            }
        }

        /// <summary>
        /// Manual column parametrisation. Column 0
        /// is the image index column, column 1 is the
        /// family names column, column 2 has type names.
        /// </summary>
        private void FillDataGridView()
        {
            if (null != m_Data)
            {
                Data.InfoContxRevit infoData = m_Data.InfoData as Data.InfoContxRevit;
                if ((null != infoData) && (null != infoData.MountPart))
                {
                    // When the grid already has a row 0, its family list is filled; with no row,
                    // GetComboCell returns null and RefreshComboList skips it.
                    var cmbCellFam = GetComboCell(ColFamilyIdx, 0) as DataGridViewREXComboBoxCell;
                    RefreshComboList(infoData.MountPart.GetStrFamList(), cmbCellFam);
                    // The column's list too: the new rows the grid makes without RowsAdded take it.
                    ((DataGridViewComboBoxColumn)dgvMountParts.Columns[ColFamilyIdx]).DataSource = infoData.MountPart.GetStrFamList();

                    var mountingParts = m_Data.FormsMountParts.MountingPartList;

                    // Parts whose family yields no types, either a null or an empty list, get no
                    // row, so the next SetData drops them.
                    for (int i = 0; i < mountingParts.Count; i++)
                    {
                        var typeList = infoData.MountPart.GetStrSymbList(mountingParts[i].FamilyName);

                        if (null != typeList && typeList.Count > 0)
                        {
                            // fill columns with data
                            var index = dgvMountParts.Rows.Add();
                            // Looks up the key of the stored face type; if the current section has
                            // no such face, the row keeps face value 0.
                            var upperIndex = 0;
                            foreach (var key in m_faceTypeMap.Keys)
                            {
                                if (m_faceTypeMap[key] == mountingParts[i].FaceType)
                                {
                                    upperIndex = key;
                                    break;
                                }
                            }

                            GetComboCell(ColFaceIdx, index).Value = upperIndex;

                            cmbCellFam = GetComboCell(ColFamilyIdx, index) as DataGridViewREXComboBoxCell;
                            // The family is set only when the row's family list has entries, so a
                            // name is never written into an empty combo.
                            if (cmbCellFam != null && (cmbCellFam.DataSource as List<string>)?.Count > 0)
                            {
                                cmbCellFam.Value = mountingParts[i].FamilyName;

                                var cmbCellType = GetComboCell(ColTypeIdx, index) as DataGridViewREXComboBoxCell;
                                if (cmbCellType != null)
                                {
                                    // The type list is loaded for the stored family before the
                                    // stored type is assigned.
                                    RefreshComboList(typeList, cmbCellType);
                                    cmbCellType.Value = mountingParts[i].TypeName;
                                }
                            }

                            GetEditCell(ColXIdx, index).Value = mountingParts[i].X;
                            GetEditCell(ColYIdx, index).Value = mountingParts[i].Y;
                            GetEditCell(ColAngleIdx, index).Value = mountingParts[i].Angle;

                            // Parameters are stored under the grid row index returned by Rows.Add,
                            // not under i, since skipped parts make the two differ.
                            AddMountParams(index, mountingParts[i].InstanceParams);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds imageList1 and m_faceTypeMap from the faces the reinforcement factory reports, so
        /// image position i and map key i both refer to faces[i]. Rectangular sections offer six
        /// face images, L-shaped eight and T-shaped ten. Every reported face type needs an image
        /// for the current shape, or the m_imageMap lookup throws KeyNotFoundException.
        /// </summary>
        private void InitializeImageData(REXSectionType sectionType)
        {
            m_imageMap.Clear();
            m_faceTypeMap.Clear();
            imageList1.Images.Clear();

            switch (sectionType)
            {
                case REXSectionType.RECTANGULAR:
                    m_imageMap.Add(REXFaceType.LEFT_1, Images.Images.Combo_R_left);
                    m_imageMap.Add(REXFaceType.FRONT_1, Images.Images.Combo_R_front);
                    m_imageMap.Add(REXFaceType.BOTTOM, Images.Images.Combo_R_bottom);
                    m_imageMap.Add(REXFaceType.RIGHT_1, Images.Images.Combo_R_right);
                    m_imageMap.Add(REXFaceType.BACK_1, Images.Images.Combo_R_back);
                    m_imageMap.Add(REXFaceType.TOP, Images.Images.Combo_R_top);
                    break;

                case REXSectionType.L_SHAPED:
                    m_imageMap.Add(REXFaceType.BACK_1, Images.Images.Combo_L_back_left);
                    m_imageMap.Add(REXFaceType.BACK_2, Images.Images.Combo_L_back_right);
                    m_imageMap.Add(REXFaceType.BOTTOM, Images.Images.Combo_L_bottom);
                    m_imageMap.Add(REXFaceType.FRONT_1, Images.Images.Combo_L_front);
                    m_imageMap.Add(REXFaceType.LEFT_1, Images.Images.Combo_L_left);
                    m_imageMap.Add(REXFaceType.RIGHT_1, Images.Images.Combo_L_right_upper);
                    m_imageMap.Add(REXFaceType.RIGHT_2, Images.Images.Combo_L_right_lower);
                    m_imageMap.Add(REXFaceType.TOP, Images.Images.Combo_L_top);
                    break;

                case REXSectionType.T_SHAPED:
                    m_imageMap.Add(REXFaceType.BACK_1, Images.Images.Combo_T_back);
                    m_imageMap.Add(REXFaceType.BOTTOM, Images.Images.Combo_T_bottom);
                    m_imageMap.Add(REXFaceType.FRONT_2, Images.Images.Combo_T_front);
                    m_imageMap.Add(REXFaceType.FRONT_1, Images.Images.Combo_T_front_left);
                    m_imageMap.Add(REXFaceType.FRONT_3, Images.Images.Combo_T_front_right);
                    m_imageMap.Add(REXFaceType.LEFT_2, Images.Images.Combo_T_left_lower);
                    m_imageMap.Add(REXFaceType.LEFT_1, Images.Images.Combo_T_left_upper);
                    m_imageMap.Add(REXFaceType.RIGHT_2, Images.Images.Combo_T_right_lower);
                    m_imageMap.Add(REXFaceType.RIGHT_1, Images.Images.Combo_T_right_upper);
                    m_imageMap.Add(REXFaceType.TOP, Images.Images.Combo_T_top);
                    break;
            }

            var faces = (ThisMainExtension.ReinfFactory as ReinfFactoryRevit).GetElementFaces();

            for (int i = 0; i < faces.Count; i++)
            {
                // The image and the map entry are added together, keeping the image index and the
                // map key aligned.
                imageList1.Images.Add(m_imageMap[faces[i].FaceType]);
                m_faceTypeMap.Add(i, faces[i].FaceType);
            }
        }

        /// <summary>
        /// Typed view of the base class extension, giving access to Data and ReinfFactory.
        /// </summary>
        private Extension ThisMainExtension
        {
            get
            {
                return (Extension)ThisExtension;
            }
        }

        /// <summary>
        /// Writes 1-based numbers into the headers of every row except the last one, which is the
        /// new row. With three rows, rows 0 and 1 get 1 and 2.
        /// </summary>
        private void NumerateRows()
        {
            for (int i = 1; i < dgvMountParts.Rows.Count; i++)
            {
                dgvMountParts.Rows[i - 1].HeaderCell.Value = i.ToString();
            }
        }

        /// <summary>
        /// Replaces the cell's item list with the given list; clears the data source before
        /// assigning the new one, and a null cell is ignored.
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
        /// Returns combo cell with local column parameters.
        /// Column 0 is the images column, column 1 has
        /// family names, column 2 has name of types.
        /// </summary>
        /// <param name="colIdx"></param>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        private DataGridViewCell GetComboCell(int colIdx, int rowIdx)
        {
            // Returns null when either index is out of range or the column is not a combo or image
            // combo column, so callers test for null instead of catching.
            DataGridViewCell cell = null;

            if (colIdx >= 0 && colIdx < dgvMountParts.Columns.Count &&
                rowIdx >= 0 && rowIdx < dgvMountParts.Rows.Count)
            {
                // The column type comes from m_columns, which relies on m_columns and the grid
                // columns sharing indices.
                if (m_columns[colIdx].ColumnType == eColumnType.ComboBox || 
                    m_columns[colIdx].ColumnType == eColumnType.ImageComboBox)
                {
                    cell = dgvMountParts.Rows[rowIdx].Cells[colIdx];
                }
            }

            return cell;
        }

        /// <summary>
        /// Returns editable REX cell with local column parameters.
        /// Columns from 3 to 5 have edit boxes.
        /// </summary>
        /// <param name="colIdx"></param>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        private DataGridViewCell GetEditCell(int colIdx, int rowIdx)
        {
            // Same checks as GetComboCell, but only REXEditBox columns (X, Y and angle) are
            // accepted; anything else gives null.
            DataGridViewCell cell = null;

            if (colIdx >= 0 && colIdx < dgvMountParts.Columns.Count &&
                rowIdx >= 0 && rowIdx < dgvMountParts.Rows.Count)
            {
                if (m_columns[colIdx].ColumnType == eColumnType.REXEditBox)
                {
                    cell = dgvMountParts.Rows[rowIdx].Cells[colIdx];
                }
            }

            return cell;
        }

        /// <summary>
        /// Add the members list to the family instance parameters
        /// dictionary at the specified index.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="instParams"></param>
        private void AddMountParams(int key, List<MountParam> instParams)
        {
            // Inserts or overwrites the parameter list for a row index; the loop only decides
            // between Add and the indexer.
            bool alreadyExists = false;

            foreach (int myKey in m_parameters.Keys)
            {
                if (key == myKey)
                {
                    alreadyExists = true;
                    break;
                }
            }

            if (false == alreadyExists)
            {
                m_parameters.Add(key, instParams);
            }
            else
            {
                m_parameters[key] = instParams;
            }
        }

        /// <summary>
        /// Remove the members list to the family instance
        /// parameters at the specified index, and move
        /// those that were behind one place up.
        /// </summary>
        /// <param name="key"></param>
        private void RemoveMountParams(int key)
        {
            // Shifts each list after key down by one key, then removes the last key, keeping keys
            // contiguous. It assumes the keys are exactly 0 to Count-1. The first loop counts in
            // diff the keys after key: with keys 0..3 and key 1, diff is 2, so 1 takes 2's list, 2
            // takes 3's, and key 3 is removed. A key not below Count leaves the dictionary
            // unchanged.
            bool found = false;
            int diff = 0;

            // FIND index of element to move
            for (int i = 0; i < m_parameters.Keys.Count; i++)
            {
                if (found)
                {
                    diff++;
                }

                if (key == i)
                {
                    found = true;
                }
            }

            // MOVE
            if (found)
            {
                for (int i = key; i < key + diff; i++)
                {
                    m_parameters[i] = m_parameters[i + 1];
                }

                // REMOVE last
                m_parameters.Remove(key + diff);
            }
        }

        /// <summary>
        /// Gets default values for the mounting part placement
        /// location. Currently it sets the centre of family
        /// placement plane (face) as default.
        /// </summary>
        /// <returns></returns>
        private double[] GetDefaults()
        {
            // Returns the X, Y and angle defaults for the current row's face from the factory; a
            // negative face value such as -1 gives three zeros. Callers read elements 0 to 2, so
            // the result must hold at least three values.
            double[] defaults = new double[3];

            // Uses the grid's current cell, so this must be called while the edited row is
            // current.
            var faceIndex = Convert.ToInt32(dgvMountParts.Rows[dgvMountParts.CurrentCell.RowIndex].Cells[ColFaceIdx].Value);

            if (faceIndex >= 0 && faceIndex <= m_faceTypeMap.Count)
            {
                var reinfactory = ThisMainExtension.ReinfFactory as ReinfFactoryRevit;

                var face = m_faceTypeMap[faceIndex];

                defaults = reinfactory.GetDefaultsForFace(face);
            }

            return defaults;
        }

        /// <summary>
        /// Commits any pending edit in the grid.
        /// </summary>
        public void LayoutChange()
        {
            if (dgvMountParts.Rows.Count > 0)
            {
                dgvMountParts.EndEdit();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs on each selection change of the hooked family editor. It loads the row's type list
        /// for the chosen family, selects the first type, and fills any empty X, Y or angle cell
        /// with the face defaults. The family name comes from EditedFormattedValue, the value shown
        /// in the open editor.
        /// </summary>
        private void ComboChanged(Object sender, EventArgs e)
        {
            if ((null != m_Data) &&
                (m_Freeze != true) &&
                (dgvMountParts.CurrentCell.RowIndex == m_PrevRowIdx))
            {
                DataGridViewREXComboBoxCell currentCell = dgvMountParts.CurrentCell as DataGridViewREXComboBoxCell;
                if ((null != currentCell) && (ColFamilyIdx == currentCell.ColumnIndex))
                {
                    Data.InfoContxRevit infoData = m_Data.InfoData as Data.InfoContxRevit;
                    if ((null != infoData) && (null != infoData.MountPart))
                    {
                        var famcb = currentCell;
                        var famName = famcb.EditedFormattedValue.ToString();

                        var typecb = GetComboCell(ColTypeIdx, currentCell.RowIndex) as DataGridViewREXComboBoxCell;

                        var typeList = infoData.MountPart.GetStrSymbList(famName);

                        // A null type cell is skipped by RefreshComboList and by the check below.
                        RefreshComboList(typeList, typecb);

                        if (typecb != null && (typecb.DataSource as List<string>)?.Count > 0)
                        {
                            // The first type is chosen only when the list has entries.
                            typecb.Value = typeList[0];
                        }

                        var defaults = GetDefaults();

                        // i - ColXIdx maps columns 3, 4 and 5 to defaults 0, 1 and 2.
                        for (int i = ColXIdx; i <= ColAngleIdx; i++)
                        {
                            var cell = GetEditCell(i, currentCell.RowIndex);
                            // Numbers already entered are kept; only empty cells take defaults.
                            if (null == cell.Value || string.Empty == cell.Value.ToString())
                            {
                                cell.Value = defaults[i - ColXIdx];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// We renumerate the rows and fill in the combo box,
        /// unless we're moving already defined and stored values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMountParts_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Fills the family list of the row at e.RowIndex only, then renumbers every row
            // header.
            if (null != m_Data)
            {
                Data.InfoContxRevit infoData = m_Data.InfoData as Data.InfoContxRevit;
                if ((null != infoData) && (null != infoData.MountPart))
                {
                    // Family list
                    DataGridViewREXComboBoxCell cmbCellFam = (GetComboCell(ColFamilyIdx, e.RowIndex) as DataGridViewREXComboBoxCell);
                    RefreshComboList(infoData.MountPart.GetStrFamList(), cmbCellFam);
                }
            }

            NumerateRows();
        }

        /// <summary>
        /// All data rows move one row up when one is removed
        /// so no data is lost.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMountParts_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // The removed row index is also the parameter key to drop; later keys then shift down
            // to follow the grid rows.
            RemoveMountParams(e.RowIndex);

            NumerateRows();
        }

        /// <summary>
        /// Reloads the instance parameters after a family or type change
        /// and resets the placement defaults after a face change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMountParts_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After a family or type edit, with both values set, asks the factory for the instance
            // parameters of that family and type and stores them for the row, replacing any
            // earlier list.
            if (e.ColumnIndex >= ColFamilyIdx && e.ColumnIndex <= ColTypeIdx)
            {
                var famcell = GetComboCell(ColFamilyIdx, e.RowIndex);
                var typecell = GetComboCell(ColTypeIdx, e.RowIndex);

                if (null != famcell && null != famcell.Value && 
                    null != typecell && null != typecell.Value)
                {
                    var refactory = ThisMainExtension.ReinfFactory as ReinfFactoryRevit;

                    var instParams = refactory.GetInstanceParameters(famcell.Value.ToString(),
                        typecell.Value.ToString());

                    AddMountParams(e.RowIndex, instParams);
                }
            }

            // After a face edit, writes the new face's defaults into the X, Y and angle cells that
            // already hold a value; empty cells stay empty.
            if (e.ColumnIndex == 0)
            {
                var defaults = GetDefaults();

                for (int i = ColXIdx; i <= ColAngleIdx; i++)
                {
                    var cell = GetEditCell(i, e.RowIndex);
                    if (null != cell.Value)
                    {
                        cell.Value = defaults[i-ColXIdx];
                    }
                }
            }

            // Drops the reference to the family editor once any edit ends.
            m_HookedCombo = null;
        }

        /// <summary>
        /// Frees the icon handles created by Bitmap.GetHicon in the painting handler.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Paint buttons with own images
        /// </summary>
        private void dgvMountParts_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Handles both button columns on data rows; a header row has a negative row index and
            // keeps the default painting.
            if (e.ColumnIndex >= ColInstPropIdx && e.RowIndex >= 0)
            {
                // Paints the normal button first, then draws the icon over it 3 pixels in from the
                // top left corner.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                DataGridViewCell cell = dgvMountParts[e.ColumnIndex, e.RowIndex];

                IntPtr Hicon;
                if (ColInstPropIdx == e.ColumnIndex)
                {
                    // GetHicon creates a new unmanaged icon handle on every paint, so each one is
                    // released below.
                    Hicon = Images.Images.family_instance.GetHicon();
                }
                else
                {
                    Hicon = Images.Images.modify_type.GetHicon();
                }

                Icon ic = Icon.FromHandle(Hicon);
                e.Graphics.DrawIcon(ic, e.CellBounds.Left + 3, e.CellBounds.Top + 3);
                // Icon.FromHandle does not take ownership of the handle, so disposing the Icon
                // does not free it; DestroyIcon does.
                ic.Dispose();
                DestroyIcon(Hicon);
                // Handled keeps the grid from painting the cell again over the icon.
                e.Handled = true;
            }
        }

        /// <summary>
        /// This function executes the pop-up dialog that
        /// shows the different parameters for family instances
        /// and types, in either case for the appropriate
        /// mounting part object.
        /// Both family and type must be defined in order
        /// to proceed to show the dialog.
        /// </summary>
        private void dgvMountParts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 6 opens the dialog for instance parameters and column 7 for type parameters;
            // both pass the row's list by ref and store the list that comes back.
            if (e.ColumnIndex >= ColInstPropIdx && e.ColumnIndex <= ColTypePropIdx)
            {
                bool isFamily = (ColInstPropIdx == e.ColumnIndex);
                string family = string.Empty;
                string type = string.Empty;

                var faCombo = GetComboCell(ColFamilyIdx, e.RowIndex) as DataGridViewREXComboBoxCell;
                if ((null != faCombo) && (null != faCombo.Value))
                {
                    family = faCombo.Value.ToString();
                }

                var tyCombo = GetComboCell(ColTypeIdx, e.RowIndex) as DataGridViewREXComboBoxCell;
                if ((null != tyCombo) && (null != tyCombo.Value))
                {
                    type = tyCombo.Value.ToString();
                }

                if ((false == string.IsNullOrEmpty(family)) && (false == string.IsNullOrEmpty(type)))
                {
                    // Expects the row to already have an entry, made when its family and type were
                    // set by an edit or loaded by FillDataGridView.
                    var instParams = m_parameters[e.RowIndex];

                    InstanceDialog.LoadDialog(isFamily, family, type, ref instParams);

                    m_parameters[e.RowIndex] = instParams;
                }
            }
        }

        /// <summary>
        /// The only column that shows a specific control
        /// is the one containing the family names.
        /// Ignoring SelectedValueChanged event minimises the problem thus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMountParts_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Hooks ComboChanged to the family editor each time it is shown and freezes
            // ComboChanged for any other editor. The handler is removed before it is added, so a
            // reused editor control holds only one subscription.
            var currentCell = dgvMountParts.CurrentCell;
            if (currentCell.ColumnIndex == ColFamilyIdx)
            {
                m_HookedCombo = e.Control as ComboBox;
                if (null == m_HookedCombo)
                {
                    return;
                }

                m_HookedCombo.SelectedValueChanged -= new EventHandler(ComboChanged);

                // On the trailing new row the selection is cleared before ComboChanged is hooked,
                // so the editor opens with no family and clearing it doesn't call ComboChanged.
                if (dgvMountParts.CurrentCell.RowIndex == dgvMountParts.RowCount - 1)
                {
                    m_HookedCombo.SelectedIndex = -1;
                }

                m_HookedCombo.SelectedValueChanged += new EventHandler(ComboChanged);

                m_Freeze = false;
                // Records the row, so ComboChanged can ignore events raised while another row is
                // current.
                m_PrevRowIdx = dgvMountParts.CurrentCell.RowIndex;
            }
            else
            {
                m_Freeze = true;
            }
        }

        /// <summary>
        /// Empty method that prevents exceptions from popping up.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMountParts_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Allows response to a single user click on the cells
        /// containing the combo boxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMountParts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the editor on the first click in the face, family or type cells;
            // BeginEdit(false) leaves the cell's content unselected.
            if (e.ColumnIndex >= ColFaceIdx && e.ColumnIndex <= ColTypeIdx)
            {
                dgvMountParts.BeginEdit(false);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlMountingParts));
            this.dgvMountParts = new System.Windows.Forms.DataGridView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMountParts)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMountParts
            // 
            this.dgvMountParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvMountParts, "dgvMountParts");
            this.dgvMountParts.Name = "dgvMountParts";
            this.dgvMountParts.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvMountParts_RowsAdded);
            this.dgvMountParts.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMountParts_CellEndEdit);
            this.dgvMountParts.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvMountParts_CellPainting);
            this.dgvMountParts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMountParts_CellClick);
            this.dgvMountParts.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvMountParts_EditingControlShowing);
            this.dgvMountParts.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvMountParts_DataError);
            this.dgvMountParts.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvMountParts_RowsRemoved);
            this.dgvMountParts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMountParts_CellContentClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(49)))), ((int)(((byte)(152)))));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvMountParts);
            this.Name = "UserControlMountingParts";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMountParts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    // Encapsulate control properties
    internal class MountColumn
    {
        internal int Index { get; set; }

        internal string HeaderName { get; set; }

        internal eColumnType ColumnType { get; set; }

        internal EUnitType Unit { get; set; }

        /// <summary>
        /// Passed with the unit to the edit box column; every column built here uses 1.
        /// </summary>
        internal int Power { get; set; }

        /// <summary>
        /// The bounds are used only for edit box columns; the other columns pass 0.
        /// </summary>
        internal double MinValue { get; set; }

        internal double MaxValue { get; set; }

        /// <summary>
        /// Width in pixels given to the grid column.
        /// </summary>
        internal int Width { get; set; }

        /// <summary>
        /// Edit box defaults: length unit, power 1, minimum and maximum 0, width 80;
        /// InitializeDataGridView uses only the full constructor.
        /// </summary>
        internal MountColumn()
        {
            Index = 0;
            HeaderName = string.Empty;
            Unit = EUnitType.Length;
            Power = 1;
            MinValue = 0;
            MaxValue = 0;
            ColumnType = eColumnType.REXEditBox;
            Width = 80;
        }

        internal MountColumn(int index, string headerName, eColumnType colType, EUnitType unit, int power,
            double minVal, double maxVal, int width)
        {
            this.Index = index;
            this.HeaderName = headerName;
            this.ColumnType = colType;
            this.Unit = unit;
            this.Power = power;
            this.MinValue = minVal;
            this.MaxValue = maxVal;
            this.Width = width;
        }
    }
}
