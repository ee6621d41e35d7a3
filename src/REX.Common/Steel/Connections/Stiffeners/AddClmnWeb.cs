namespace REX.Common.Steel.Connections.Stiffeners
{
    /// <summary>The additional stiffening of a column's web in a joint.</summary>
    public static class AddClmnWeb
    {
        public enum EType
        {
            Absent,
            Plate,
            Diagonal,
        }
    }

    /// <summary>The upper haunch (bracket) of a joint.</summary>
    public static class BracketUpper
    {
        public enum EType
        {
            Absent,
            Bracket,
            Stiffener,
        }
    }

    /// <summary>The lower haunch (bracket) of a joint.</summary>
    public static class BracketLower
    {
        public enum EType
        {
            Absent,
            Bracket,
            Stiffener,
        }
    }
}
