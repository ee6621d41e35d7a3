using Autodesk.Revit.DB;
using REX.Common.Geometry;
using REX.Common.Steel.Connections;

namespace REX.Common.Revit.Steel.Connections
{
    /// <summary>
    /// A connection in the BIM host: the family instance that stands for it (null until it is created), whether its
    /// data was read from the document (Serialized), where it is placed (the point on the member's face, the face and
    /// its normal) and whether the members had to be extended. The module's connection adds its members and what of
    /// it is written with the data (it is the data's additional parameters).
    /// </summary>
    public abstract class REXRvtSteelConnection<TData, TRevitData, TConnection, TExtension> : REXSerializableObject
        where TData : REXConnectionData<TData>
        where TRevitData : REXRevitData
        where TConnection : REXRvtSteelConnection<TData, TRevitData, TConnection, TExtension>
        where TExtension : ConnectionExtension<TData, TExtension>
    {
        /// <summary>The connection's family instance; null for a new connection.</summary>
        public FamilyInstance element;

        /// <summary>True when the connection's data was read from the document.</summary>
        public bool Serialized;

        /// <summary>The insertion point on the member's face (host units).</summary>
        public REXxyz Point;

        /// <summary>The normal of the face the connection is placed on.</summary>
        public REXxyz Normal;

        /// <summary>The face the connection is placed on.</summary>
        public Face face;

        public bool extendBeam;
        public bool extendColumn;
    }

    /// <summary>
    /// A part of a connection (a plate, a stiffener, a member) whose material the connection's family instance shows:
    /// its name (the instance's parameter "&lt;name&gt; Material") and the name of its material.
    /// </summary>
    public abstract class REXRvtConnectionComponent
    {
        protected REXRvtConnectionComponent(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public abstract string MaterialName { get; }
    }
}
