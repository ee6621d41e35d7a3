namespace REX.Controls.Common
{
    /// <summary>
    /// Kind of data an edit control holds. Double and Integer are parsed and formatted through the
    /// unit body; Text is kept as typed and its value is 0.
    /// </summary>
    public enum EControlType
    {
        Double = 0,
        Integer = 1,
        Text = 2,
        // Names the steel-joint pages use for a number.
        ctNumeric = Double, cEDITBOX_REAL = Double, DOUBLE_UNIT = Double, REAL_LENGTH_POSITIVE_AND_ZERO = Double,
        cTypeDistance = Double, DECIMAL = Double,
        // The splice joint's names.
        Real = Double, eDouble = Double, Standard = Double, Number = Double, Int = Integer,
        CT_STRING = Text,
        // The column-in-footing joint's names.
        Length = Double, eNUMERIC = Double, CT_COMPLEX = Double, eTEXT_CYRILLIC = Text,
        // The timber walls module's names.
        DISTANCE = Double, e1DecimalPositive = Double, EditBox = Double,
        // The column base's names.
        POSITIVE_NUMERIC = Double, LengthDimension = Double, DT_Float = Double, kDouble = Double, UnitValue = Double, TypeDouble = Double, ectDouble = Double,
        eCtString = Text,
        // The tube truss joint's names.
        UnitBox = Double, NumReal = Double, T_Double = Double,
        // The beam-to-column end-plate joint's names.
        DoubleNumber = Double, NumNonnegative = Double, Angle = Double, AngleType = Double, AnyText = Text,
        // The tie joint's names.
        NUMERIC = Double, CT_None = Double,
        // The RC beam's names.
        INTEGER = Integer,
        // The RC spread footing's names.
        Numeric = Double, NotNegativeDouble = Double, ComboList = Text, SelectFromList = Text,
        // The RC column's names.
        ECT_Double = Double, NUMERICALLY_FLOAT = Double, String = Text,
        // The RC beam pages' names.
        Steel = Text, LIST = Text, DOUBLE = Double, ct_Integer = Integer, ct_List = Text, NUM = Double, CT_Integer = Integer, CT_Number = Double, STRING = Text,
    }
}
