/*
 * Interface that turns a displayed numeric value into formatted text.
 */
namespace REX.Common.Engine.Controls
{
    public interface UnitParser
    {
        string GetFormatedText(double in_DispValue);
    }
}
