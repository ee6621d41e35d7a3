namespace REX.Controls.Common
{
    /// <summary>
    /// Converts between the text of an edit control and its value. The engine copies its settings
    /// into the body and asks it to parse, round and format; REX.Controls.UnitBody is the built-in
    /// one, and SetExternalUnitBody puts another in its place (for example one that follows the
    /// units of a host document).
    /// </summary>
    public interface IUnitBody
    {
        double RangeMin { get; set; }

        double RangeMax { get; set; }

        bool RangeMinCheck { get; set; }

        bool RangeMaxCheck { get; set; }

        double Epsilon { get; set; }

        string UnitSymbol { get; set; }

        double RoundingIncrement { get; set; }

        EFractialRound RoundingFractional { get; set; }

        string Separator { get; set; }

        bool EngineeringFormat { get; set; }

        /// <summary>
        /// Formats a value, with the unit symbol only when unit is true.
        /// </summary>
        string Format(double val, bool unit);

        /// <summary>
        /// Parses a text; blank text gives double.NegativeInfinity. Throws when the text is no
        /// number, or, with checkRange, when the value is out of the checked range.
        /// </summary>
        double Validate(string str, bool checkRange);
    }
}
