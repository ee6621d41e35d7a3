namespace REX.DSteelConnB2CEP.Resources
{
    /// <summary>The module's pictures as the pages in this namespace name them (Resources.BMP_...): the Properties ones.</summary>
    internal class Resources : REX.DSteelConnB2CEP.Properties.Resources
    {
    }
}
