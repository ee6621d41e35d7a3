namespace REX.Controls.WPF
{
    /// <summary>
    /// The toolbox of an extension's main window (the element named "Toolbox"), which the window's
    /// layout shows or collapses.
    /// </summary>
    public class REXToolbox : System.Windows.Controls.UserControl
    {
    }
}
