using System;
using System.IO;
using REX.Common.Geometry;

namespace REX.DReinfBeam
{
    /// <summary>
    /// The beam's geometry as the module keeps it: section (kind, height, width, flange), length,
    /// spans and supports (widths, how the beam joins them), the section's outline and its offset
    /// in the host's element, and the defaults of a new span.
    /// </summary>
    public class DataGeometry
    {
        public eBeamSection Section;
        /// <summary>
        /// Section height and width.
        /// </summary>
        public double GeomHBeam;
        public double GeomBBeam;
        /// <summary>
        /// Flange thickness and the flange overhangs of a T section.
        /// </summary>
        public double GeomH1;
        public double GeomL1;
        public double GeomL2;
        /// <summary>
        /// Length of the beam.
        /// </summary>
        public double GeomLength;
        public int GeomNumberSpan;
        public int GeomNumberSupp;
        /// <summary>
        /// Per span: its length (axis to axis of its supports) and the part of it inside supports.
        /// </summary>
        public double[] GeomSpan;
        public double[] GeomSpanSupp;
        /// <summary>
        /// Per support: its width and how the beam joins it.
        /// </summary>
        public double[] GeomSupp;
        public TypeSupportConnect[] GeomSuppConnect;
        /// <summary>
        /// Outline of the section in its local axes.
        /// </summary>
        public double[] OutlineContur;
        /// <summary>
        /// Middle of the section's box in the host's element.
        /// </summary>
        public double Xoffset;
        public double Yoffset;
        /// <summary>
        /// Rotation of the cross section about the beam's axis.
        /// </summary>
        public double CrossSectionRotation;
        /// <summary>
        /// Defaults of a span added on the geometry page.
        /// </summary>
        public double DefaultSpanWidth = 5.0;
        public double DefaultSupportWidth = 0.3;
        public eBeamSupport DefaultSupportMiddleType = eBeamSupport.Connected;

        public DataGeometry()
        {
            Clear();
        }

        public void Clear()
        {
            Section = eBeamSection.Rectangular;
            GeomHBeam = 0.6;
            GeomBBeam = 0.3;
            GeomH1 = 0;
            GeomL1 = 0;
            GeomL2 = 0;
            GeomLength = 0;
            GeomNumberSpan = 0;
            GeomNumberSupp = 0;
            GeomSpan = new double[0];
            GeomSpanSupp = new double[0];
            GeomSupp = new double[0];
            GeomSuppConnect = new TypeSupportConnect[0];
            OutlineContur = new double[0];
            Xoffset = 0;
            Yoffset = 0;
            CrossSectionRotation = 0;
        }

        public void Save(BinaryWriter Data, double Version)
        {
            Data.Write((int)Section);
            Data.Write(GeomHBeam);
            Data.Write(GeomBBeam);
            Data.Write(GeomH1);
            Data.Write(GeomL1);
            Data.Write(GeomL2);
            Data.Write(GeomLength);
            Data.Write(GeomNumberSpan);
            Data.Write(GeomNumberSupp);
            WriteArray(Data, GeomSpan);
            WriteArray(Data, GeomSpanSupp);
            WriteArray(Data, GeomSupp);
            Data.Write(GeomSuppConnect.Length);
            foreach (TypeSupportConnect t in GeomSuppConnect)
                Data.Write((int)t);
            WriteArray(Data, OutlineContur);
            Data.Write(Xoffset);
            Data.Write(Yoffset);
            Data.Write(CrossSectionRotation);
        }

        public void Load(BinaryReader Data, double Version)
        {
            Section = (eBeamSection)Data.ReadInt32();
            GeomHBeam = Data.ReadDouble();
            GeomBBeam = Data.ReadDouble();
            GeomH1 = Data.ReadDouble();
            GeomL1 = Data.ReadDouble();
            GeomL2 = Data.ReadDouble();
            GeomLength = Data.ReadDouble();
            GeomNumberSpan = Data.ReadInt32();
            GeomNumberSupp = Data.ReadInt32();
            GeomSpan = ReadArray(Data);
            GeomSpanSupp = ReadArray(Data);
            GeomSupp = ReadArray(Data);
            GeomSuppConnect = new TypeSupportConnect[Data.ReadInt32()];
            for (int i = 0; i < GeomSuppConnect.Length; i++)
                GeomSuppConnect[i] = (TypeSupportConnect)Data.ReadInt32();
            OutlineContur = ReadArray(Data);
            Xoffset = Data.ReadDouble();
            Yoffset = Data.ReadDouble();
            CrossSectionRotation = Data.ReadDouble();
        }

        static void WriteArray(BinaryWriter Data, double[] values)
        {
            Data.Write(values.Length);
            foreach (double v in values)
                Data.Write(v);
        }

        static double[] ReadArray(BinaryReader Data)
        {
            double[] values = new double[Data.ReadInt32()];
            for (int i = 0; i < values.Length; i++)
                values[i] = Data.ReadDouble();
            return values;
        }

        static bool Same(double[] a, double[] b)
        {
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (Math.Abs(a[i] - b[i]) > REXGeometry.EpsilonRadian)
                    return false;
            return true;
        }

        /// <summary>
        /// Two geometries are equal when their section, spans and supports are (within the
        /// geometry's tolerance); two nulls are equal.
        /// </summary>
        public static bool operator ==(DataGeometry g1, DataGeometry g2)
        {
            if ((object)g1 == null || (object)g2 == null)
                return (object)g1 == (object)g2;
            if (g1.Section != g2.Section || g1.GeomNumberSpan != g2.GeomNumberSpan || g1.GeomNumberSupp != g2.GeomNumberSupp)
                return false;
            if (Math.Abs(g1.GeomHBeam - g2.GeomHBeam) > REXGeometry.EpsilonRadian || Math.Abs(g1.GeomBBeam - g2.GeomBBeam) > REXGeometry.EpsilonRadian)
                return false;
            if (g1.GeomSuppConnect.Length != g2.GeomSuppConnect.Length)
                return false;
            for (int i = 0; i < g1.GeomSuppConnect.Length; i++)
                if (g1.GeomSuppConnect[i] != g2.GeomSuppConnect[i])
                    return false;
            return Same(g1.GeomSpan, g2.GeomSpan) && Same(g1.GeomSupp, g2.GeomSupp);
        }

        public static bool operator !=(DataGeometry g1, DataGeometry g2)
        {
            return !(g1 == g2);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
