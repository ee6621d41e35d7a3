/*
 * Writes a section geometry as a Geometry element with one Point2D child per point, in the order
 * the geometry enumerates them.
 */
using System.Xml.Linq;
using Autodesk.CodeChecking.Concrete;
using rcuapiNET.Register;

namespace Autodesk.CodeChecking.ConcreteSerializer
{
    class GeometrySerializer
    {
        public static XElement Serialize(Autodesk.CodeChecking.Concrete.Geometry geometry)
        {
            XElement xml = new XElement(XMLName.Geometry.ToString());
            // An empty geometry still produces an empty Geometry element.
            foreach (Point2D point in geometry)
            {
                // Coordinates go through Utils.formatString, so doubles are written with a dot
                // decimal separator.
                xml.Add(new XElement(XMLName.Point2D.ToString(),
                    new XAttribute(XMLName.x.ToString(), Utils.formatString(point.X)),
                    new XAttribute(XMLName.y.ToString(), Utils.formatString(point.Y))));
            }
            return xml;
        }
    }  
        
}
