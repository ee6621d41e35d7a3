namespace REX.Common.ADO
{
    /// <summary>
    /// The data type of a database field: text, whole number or real number.
    /// </summary>
    public enum EnumDataTypes
    {
        DT_STRING,
        DT_INTEGER,
        DT_DOUBLE,
    }
}
