using System;
using System.Collections.Generic;
using System.IO;

using Autodesk.Revit.DB;
using REX.Common.Geometry;
using REX.Common.Revit.Steel.Connections;
using REX.Common.Robot.Tools;
using REX.DSteelConnB2CEP.Main;

namespace REX.DSteelConnB2CEP.Main.Revit
{
    /// <summary>
    /// The beam-to-column end-plate connection in the BIM host: its members (the beam and the column, their elements,
    /// where the joint lies on them), its components over the extension's data (the front plate, the column plates,
    /// brackets, tension plates, stiffeners, bolts), and the records the document keeps of it. What is written with
    /// the data depends on the element it is written on (SerialContext): on the beam the ids of its connections, on the
    /// column the ids of its connections, on the connection's instance (complex) the ids of its beam and column.
    /// </summary>
    internal class ConnectionB2C : REXRvtSteelConnection<Data, REXRevitData_B2CEP, ConnectionB2C, Extension>
    {
        public enum ESerialContB2CEP { beam, column, complex }

        public ESerialContB2CEP SerialContext = ESerialContB2CEP.complex;

        public long BeamId = -1;
        public long ColumnId = -1;

        /// <summary>The ids of the connection instances on the beam, and on the column.</summary>
        public List<long> BeamConnectionList = new List<long>();
        public List<long> ColumnConnectionList = new List<long>();

        public readonly BeamMember beam;
        public readonly ColumnMember column;
        public readonly Component<Data.FrontPlateParams> frontPlate;
        public readonly Component<Data.ColumnPlateParams> ColumnPlateUpper;
        public readonly Component<Data.ColumnPlateParams> ColumnPlateLower;
        public readonly Component<Data.BracketParams> BracketUpper;
        public readonly Component<Data.BracketParams> BracketLower;
        public readonly Component<Data.TensionPlateParams> TensionUpper;
        public readonly Component<Data.TensionPlateParams> TensionLower;
        public readonly Component<Data.StiffenersParams.PairParams> BeamVerStiff;
        public readonly Component<Data.StiffenersParams.PairParams> ColHorStiff;
        public readonly Component<Data.StiffenersParams.AdditionalOnColumn> ColAddStiff;
        public readonly Component<Data.BoltsParams> Bolts;

        public ConnectionB2C(RevitB2CEPFactory factory)
        {
            Func<Data> data = () => factory.ThisData;
            beam = new BeamMember(data);
            column = new ColumnMember(data);
            frontPlate = new Component<Data.FrontPlateParams>("Front Plate", () => data().Plates.Front, p => p.Params.Dimens.materialName);
            ColumnPlateUpper = new Component<Data.ColumnPlateParams>("Column Plate Upper", () => data().Plates.ColumnUp, p => p.Params.Dimens.materialName);
            ColumnPlateLower = new Component<Data.ColumnPlateParams>("Column Plate Lower", () => data().Plates.ColumnDown, p => p.Params.Dimens.materialName);
            BracketUpper = new Component<Data.BracketParams>("Bracket Upper", () => data().BracketUpper, p => p.materialName);
            BracketLower = new Component<Data.BracketParams>("Bracket Lower", () => data().BracketLower, p => p.materialName);
            TensionUpper = new Component<Data.TensionPlateParams>("Tension Plate Upper", () => data().TensionPlateUpper, p => p.materialName);
            TensionLower = new Component<Data.TensionPlateParams>("Tension Plate Lower", () => data().TensionPlateLower, p => p.materialName);
            BeamVerStiff = new Component<Data.StiffenersParams.PairParams>("Beam Stiffener", () => data().Stiffeners.VerBeam, p => p.materialName);
            ColHorStiff = new Component<Data.StiffenersParams.PairParams>("Column Stiffener", () => data().Stiffeners.HorClmn, p => p.materialName);
            ColAddStiff = new Component<Data.StiffenersParams.AdditionalOnColumn>("Column Web Stiffener", () => data().Stiffeners.AddClmnWeb,
                p => p.type == Data.StiffenersParams.AdditionalOnColumn.Type.diagonal ? p.Diagonal.materialName : p.Plate.Dimens.materialName);
            Bolts = new Component<Data.BoltsParams>("Bolts", () => data().Bolts, p => "");
        }

        protected override List<string> GetMembersStringList(long Version)
        {
            switch (SerialContext)
            {
                case ESerialContB2CEP.beam:
                    return new List<string> { "BeamConnectionList" };
                case ESerialContB2CEP.column:
                    return new List<string> { "ColumnConnectionList" };
                default:
                    return new List<string> { "BeamId", "ColumnId" };
            }
        }

        protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
        {
            List<long> list = member == "BeamConnectionList" ? BeamConnectionList : member == "ColumnConnectionList" ? ColumnConnectionList : null;
            if (list == null)
            {
                return false;
            }
            Data.Write(list.Count);
            foreach (long id in list)
            {
                Data.Write(id);
            }
            return true;
        }

        protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
        {
            List<long> list = member == "BeamConnectionList" ? BeamConnectionList : member == "ColumnConnectionList" ? ColumnConnectionList : null;
            if (list == null)
            {
                return false;
            }
            list.Clear();
            int count = Data.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                list.Add(Data.ReadInt64());
            }
            return true;
        }

        /// <summary>A component of the connection: its parameters in the extension's current data.</summary>
        public class Component<T> : REXRvtConnectionComponent
        {
            private readonly Func<T> m_Parameters;
            private readonly Func<T, string> m_Material;

            public Component(string name, Func<T> parameters, Func<T, string> material)
                : base(name)
            {
                m_Parameters = parameters;
                m_Material = material;
            }

            public T Parameters => m_Parameters();

            public override string MaterialName => m_Material(Parameters);
        }

        /// <summary>The beam: its element, its end at the column and its section's outline (base units).</summary>
        public class BeamMember : Component<Data.BeamParams>
        {
            private readonly Func<Data> m_Data;

            public BeamMember(Func<Data> data)
                : base("Beam", () => data().Beam, p => p.Section.materialName)
            {
                m_Data = data;
            }

            public FamilyInstance element;
            /// <summary>True when the beam runs to the column with its end (not its start).</summary>
            public bool reversed;
            /// <summary>True when the beam's end lies inside the column.</summary>
            public bool inside;
            /// <summary>The distance from the joint's origin on the column's axis to the beam's end (base units).</summary>
            public double dx;
            public List<REXxyz> contour = new List<REXxyz>();

            /// <summary>
            /// How much longer the beam must be to reach the end plate on the column's face (negative: how much it is
            /// to be cut back), base units.
            /// </summary>
            public double GetExtensionNeeded()
            {
                Data data = m_Data();
                return dx - (data.Column.Dimens.h / 2 + data.Plates.Front.Params.Dimens.thick);
            }
        }

        /// <summary>The column: its element, the joint's place on it and its section's outline (base units).</summary>
        public class ColumnMember : Component<SectionParams>
        {
            private readonly Func<Data> m_Data;

            public ColumnMember(Func<Data> data)
                : base("Column", () => data().Column, p => p.materialName)
            {
                m_Data = data;
            }

            public FamilyInstance element;
            /// <summary>The distance from the joint's origin to the column's top (negative: the origin is above it).</summary>
            public double dxup;
            /// <summary>The distance from the column's base to the joint's origin.</summary>
            public double dxdown;
            public List<REXxyz> contour = new List<REXxyz>();

            /// <summary>How much the column must be extended at its top (or base) to hold the end plate, base units; 0
            /// when it is long enough.</summary>
            public double GetExtensionNeeded(bool top)
            {
                double half = m_Data().Plates.Front.Params.Dimens.dimY / 2;
                return Math.Max(0, half - (top ? dxup : dxdown));
            }
        }
    }
}
