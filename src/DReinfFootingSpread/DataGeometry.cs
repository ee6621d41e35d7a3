namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// The footing's shape, as the pages choose their pictures by it.
    /// </summary>
    internal enum TypeFooting
    {
        RECTANGLE = 0,
        T_SECTION = 1,
        TRAPEZOID = 2,
    }

    /// <summary>
    /// The column on the footing: none or any section (DIRECT), rectangular, circular or another (steel) column.
    /// </summary>
    internal enum TypeColumn
    {
        DIRECT = 0,
        RECTANGLE = 1,
        CIRCLE = 2,
        OTHER = 3,
        // The top bars page's name of DIRECT.
        USER_DEFINED = DIRECT,
    }

    /// <summary>
    /// The footing and its column as the document gives them (base units: meters), in the footing's axes:
    /// B along x, L along y, H the height; the column's section b (x) by h (y) centred at ColumnX, ColumnY.
    /// </summary>
    internal class DataGeometry
    {
        public TypeFooting typeFooting;
        public TypeColumn typeColumn;

        public double B;
        public double L;
        public double H;
        public double X0;
        public double Y0;
        public double Z0;

        public double ColumnB;
        public double ColumnH;
        public double ColumnX;
        public double ColumnY;

        public long FootingId = -1;
        public long ColumnId = -1;

        public void Clear()
        {
            typeFooting = TypeFooting.RECTANGLE;
            typeColumn = TypeColumn.DIRECT;
            B = L = H = X0 = Y0 = Z0 = 0.0;
            ColumnB = ColumnH = ColumnX = ColumnY = 0.0;
            FootingId = ColumnId = -1;
        }
    }
}
