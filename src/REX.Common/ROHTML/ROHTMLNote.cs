/*
 * Defines three internal COM proxy classes for the ROHTMLLib document, element and table types;
 * each constructor calls the inherited Create with its COM class GUID, formatted by ToString("B")
 * as hex digits with hyphens inside braces, as both arguments.
 */
namespace REX.Common.ROHTML
{
    class XHTMLDocumentClass : REXCOMProxyClass<ROHTMLLib.IXHTMLDocument>
    {
        public XHTMLDocumentClass()
        {
            Create( typeof( ROHTMLLib.XHTMLDocumentClass ).GUID.ToString( "B" ), typeof( ROHTMLLib.XHTMLDocumentClass ).GUID.ToString( "B" ) );
        }
    }

    class XHTMLElementClass : REXCOMProxyClass<ROHTMLLib.IXHTMLElement>
    {
        public XHTMLElementClass()
        {
            Create( typeof( ROHTMLLib.XHTMLElementClass ).GUID.ToString( "B" ), typeof( ROHTMLLib.XHTMLElementClass ).GUID.ToString( "B" ) );
        }
    }

    class XHTMLTableClass : REXCOMProxyClass<ROHTMLLib.IXHTMLTable>
    {
        public XHTMLTableClass()
        {
            Create( typeof( ROHTMLLib.XHTMLTableClass ).GUID.ToString( "B" ), typeof( ROHTMLLib.XHTMLTableClass ).GUID.ToString( "B" ) );
        }
    }
}
