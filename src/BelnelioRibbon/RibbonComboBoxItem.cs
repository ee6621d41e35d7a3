/*
 * Ribbon item that carries an extra integer in its public field type.
 */
using Autodesk.Windows;

namespace BelnelioRibbon
{
    public class RibbonComboBoxItem : RibbonItem
    {
        public int type;
    }
}
