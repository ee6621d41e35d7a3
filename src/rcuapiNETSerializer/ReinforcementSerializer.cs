/*
 * Builds the Reinforcement element from a rebar list, with one Rebar child per bar carrying x, y
 * and area attributes formatted through Utils. An empty list gives an empty element; a null list
 * makes Select throw.
 */
using Autodesk.CodeChecking.Concrete;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using rcuapiNET.Register;

namespace Autodesk.CodeChecking.ConcreteSerializer
{
    internal class ReinforcementSerializer
    {
        public static XElement Serialize(List<Rebar> rebars)
        {
            // Select is lazy, but XElement enumerates it during construction, so the children
            // reflect the list as it stands at this call.
            return new XElement(XMLName.Reinforcement.ToString(),
                rebars.Select(
                    s => new XElement(XMLName.Rebar.ToString(),
                    new XAttribute(XMLName.x.ToString(), Utils.formatString(s.X)),
                    new XAttribute(XMLName.y.ToString(), Utils.formatString(s.Y)),
                    new XAttribute(XMLName.area.ToString(), Utils.formatString(s.Area)))));
        }
    }
}
