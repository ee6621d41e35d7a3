namespace REX.ContentGenerator.Converters
{
    /// <summary>How the converters open the content databases.</summary>
    public enum EDBAccess
    {
        READ = 0,
        READ_ONLY = READ,
        ReadOnly = READ,
        WRITE = 1,
        DBAccessWrite = WRITE,
        // The shape analysis reads the shape database.
        REX_SHAPE_WSAS = READ,
        // The RC column's update of the bar database (its bars written back).
        Forms = WRITE,
        // The RC beam's update of the bar database.
        RSTAHLDB = WRITE,
    }

    /// <summary>
    /// How a database field is shown: its display name, whether it is shown, its unit class (e.g. "UC_SectionDim";
    /// empty for a text) and the power the unit is raised to (2 for an area in lengths).
    /// </summary>
    public class FieldParams
    {
        public string display;
        public bool visible;
        public string unitName = "";
        public int power = 1;

        public FieldParams(string display, bool visible)
        {
            this.display = display;
            this.visible = visible;
        }
    }
}
