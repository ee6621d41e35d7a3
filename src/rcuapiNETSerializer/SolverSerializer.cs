/*
 * Collects the XML for a solver's inputs in a fixed order: concrete, steel, geometry, then
 * reinforcement. Each piece comes from its own serializer, fed by the matching solver getter.
 */
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Xml.Linq;
using Autodesk.CodeChecking.Concrete;
using rcuapiNET.Register;

namespace Autodesk.CodeChecking.ConcreteSerializer
{
    internal static class SolverSerializer
    {
        public static List<XElement> Serialize(RCSolver solver)
        {
            List<XElement> solverParams = new List<XElement>();

            // A null solver gives an empty list rather than an error, and Serializer relies on
            // this after its as-cast.
            if (solver != null)
            {
                solverParams.Add(ConcreteSerializer.Serialize(solver.GetConcrete()));
                solverParams.Add(SteelSerializer.Serialize(solver.GetSteel()));
                solverParams.Add(GeometrySerializer.Serialize(solver.GetGeometry()));
                solverParams.Add(ReinforcementSerializer.Serialize(solver.GetRebars()));
            }
            return solverParams;

        }
    }
}
