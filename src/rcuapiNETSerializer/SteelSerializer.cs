/*
 * Writes steel as a Steel element with one steelData child per public property, each child holding
 * a single name-value attribute sorted by property name through Utils.
 */
using System.Xml.Linq;
using Autodesk.CodeChecking.Concrete;
using Autodesk.Common;
using rcuapiNET.Register;

namespace Autodesk.CodeChecking.ConcreteSerializer
{
    internal static class SteelSerializer
    {
        public static XElement Serialize(Autodesk.CodeChecking.Concrete.Steel steel)
        {
            XElement xml = new XElement(XMLName.Steel.ToString());
            foreach (var item in Utils.GetPropertiesDictionary(steel))
            {
                xml.Add(new XElement(XMLName.steelData.ToString(), new XAttribute(item.Item1, item.Item2)));
            }

            return xml;
        }
    }
   

}
