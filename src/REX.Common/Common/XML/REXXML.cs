namespace REX.Common.XML
{
    /// <summary>
    /// XML reading helpers of the framework's own files (product.xml, settings.xml): the same
    /// node and attribute rules as REXXMLHelper.
    /// </summary>
    public class REXXML : Autodesk.REX.Framework.REXXMLHelper
    {
    }
}
