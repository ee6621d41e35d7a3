using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Common;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// A grid column of numbers edited in a REX edit box (017's and 026's mounting-part and area grids): the value's
    /// unit and power, its range (the minimum always checked, the maximum when row_StartInserting), and a unit body
    /// of the caller's when given.
    /// </summary>
    public class DataGridViewREXEditBoxColumn : DataGridViewColumn
    {
        public DataGridViewREXEditBoxColumn(string header, REXExtension extension, EUnitType unit, bool row_StartInserting, double maxValue,
            bool EpsilonUse_Max, double minValue, IUnitBody unitBody, int power)
            : base(new DataGridViewREXEditBoxCell())
        {
            HeaderText = header;
            Extension = extension;
            Unit = unit;
            Power = power;
            MaxValue = maxValue;
            MaxValueCheck = row_StartInserting;
            MaxValueEpsilon = EpsilonUse_Max;
            MinValue = minValue;
            UnitBody = unitBody;
        }

        public REXExtension Extension { get; private set; }

        public EUnitType Unit { get; private set; }

        public int Power { get; private set; }

        public double MinValue { get; private set; }

        public double MaxValue { get; private set; }

        public bool MaxValueCheck { get; private set; }

        /// <summary>The maximum is compared with the edit box's tolerance.</summary>
        public bool MaxValueEpsilon { get; private set; }

        public IUnitBody UnitBody { get; private set; }
    }

    /// <summary>A cell of a REX edit box column: a number shown and edited in the column's range.</summary>
    internal class DataGridViewREXEditBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewREXEditBoxEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(double); }
        }

        public override object DefaultNewRowValue
        {
            get { return 0.0; }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewREXEditBoxEditingControl Box = DataGridView.EditingControl as DataGridViewREXEditBoxEditingControl;
            DataGridViewREXEditBoxColumn Column = OwningColumn as DataGridViewREXEditBoxColumn;
            if (Box == null || Column == null)
            {
                return;
            }
            if (Column.UnitBody != null)
            {
                Box.SetExternalUnitBody(Column.UnitBody);
            }
            Box.RangeMin = Column.MinValue;
            Box.RangeMinCheck = true;
            Box.RangeMax = Column.MaxValue;
            Box.RangeMaxCheck = Column.MaxValueCheck;
            Box.Text = Convert.ToString(Value ?? 0.0, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>A grid column choosing one of the images of an image list (the mounting parts' kinds).</summary>
    public class DataGridViewREXImageComboBoxColumn : DataGridViewComboBoxColumn
    {
        public DataGridViewREXImageComboBoxColumn(string header, ImageList images)
        {
            CellTemplate = new DataGridViewREXImageComboBoxCell();
            HeaderText = header;
            Images = images;
            if (images != null)
            {
                for (int i = 0; i < images.Images.Count; i++)
                {
                    Items.Add(images.Images.Keys.Count > i && !string.IsNullOrEmpty(images.Images.Keys[i]) ? images.Images.Keys[i] : i.ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        public ImageList Images { get; private set; }
    }

    /// <summary>
    /// A cell of the image combo column: no image chosen is -1 (a new row's cells, which the grid makes without a value),
    /// shown empty; its list closed with no image chosen leaves the cell's value as it was.
    /// </summary>
    internal class DataGridViewREXImageComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetValue(int rowIndex)
        {
            return base.GetValue(rowIndex) ?? -1;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return Equals(value, -1) ? string.Empty : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            return string.Empty.Equals(formattedValue) ? Value : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
