using System.Collections.Generic;

namespace REX.Controls.Common
{
    /// <summary>
    /// Additional check of a parsed value; false makes the value invalid.
    /// </summary>
    public delegate bool UserValidation(double value, IUnitObject unitObject);

    /// <summary>
    /// Additional check of the parsed values of a complex input; false makes the input invalid.
    /// </summary>
    public delegate bool UserValidationComplex(List<double> values, IUnitObject unitObject);

    /// <summary>
    /// Additional check of the entered text, before it is parsed; false makes the text invalid.
    /// </summary>
    public delegate bool UserTextValidation(string value, IUnitObject unitObject);

    /// <summary>
    /// Raised by an engine when its value changes; sender is the engine's control.
    /// </summary>
    public delegate void DoubleValueChanged(double value, object sender);

    /// <summary>
    /// Raised by an engine when its complex values change; sender is the engine's control.
    /// </summary>
    public delegate void ComplexDoubleValueChanged(List<double> values, object sender);
}
