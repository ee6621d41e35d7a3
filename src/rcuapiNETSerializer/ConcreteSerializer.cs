/*
 * Turns a concrete material object into a Concrete XML element. It adds one concData child per
 * public property, each child holding a single attribute named after the property with its
 * formatted value, in property-name order from Utils.
 */
using Autodesk.CodeChecking.Concrete;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Xml.Linq;
using rcuapiNET.Register;

namespace Autodesk.CodeChecking.ConcreteSerializer
{
    internal static class ConcreteSerializer
    {
        public static XElement Serialize(Autodesk.CodeChecking.Concrete.Concrete concrete)
        {
            XElement xml = new XElement(XMLName.Concrete.ToString());
            foreach (var item in Utils.GetPropertiesDictionary(concrete))
            {
                // The property name becomes the attribute name, so it must be a valid XML name or
                // XAttribute throws.
                xml.Add(new XElement(XMLName.concData.ToString(), new XAttribute(item.Item1, item.Item2)));
            }

            return xml;
        }

    }

}
