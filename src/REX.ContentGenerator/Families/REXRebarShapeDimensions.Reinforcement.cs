using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace REX.ContentGenerator.Families
{
    /// <summary>
    /// The shape dimensions of a rebar as the reinforcement (REX.Common.Reinforcement) reads them: the lettered segment
    /// lengths A..Z of the shape are the entries of Segments of that name (0: the shape has none). Two sets compare
    /// equal when every segment length agrees; the set is kept with a bar in the element's stored data (REXSerialization).
    /// </summary>
    [Serializable]
    public partial class REXRebarShapeDimensions : IComparable<REXRebarShapeDimensions>, ISerializable
    {
        /// <summary>Lengths closer than this are the same.</summary>
        private const double Tolerance = 1e-9;

        protected REXRebarShapeDimensions(SerializationInfo info, StreamingContext context)
        {
            string[] names = (string[])info.GetValue("Names", typeof(string[]));
            double[] values = (double[])info.GetValue("Values", typeof(double[]));
            for (int i = 0; i < names.Length; i++)
            {
                Segments[names[i]] = values[i];
            }
        }

        public double A { get { return Get("A"); } set { Set("A", value); } }
        public double B { get { return Get("B"); } set { Set("B", value); } }
        public double C { get { return Get("C"); } set { Set("C", value); } }
        public double D { get { return Get("D"); } set { Set("D", value); } }
        public double E { get { return Get("E"); } set { Set("E", value); } }
        public double F { get { return Get("F"); } set { Set("F", value); } }
        public double G { get { return Get("G"); } set { Set("G", value); } }
        public double H { get { return Get("H"); } set { Set("H", value); } }
        public double J { get { return Get("J"); } set { Set("J", value); } }
        public double K { get { return Get("K"); } set { Set("K", value); } }
        public double L { get { return Get("L"); } set { Set("L", value); } }
        public double O { get { return Get("O"); } set { Set("O", value); } }
        public double R { get { return Get("R"); } set { Set("R", value); } }
        public double Z { get { return Get("Z"); } set { Set("Z", value); } }

        /// <summary>A length of 0 is no segment of that name.</summary>
        private void Set(string name, double value)
        {
            if (value == 0.0)
                Segments.Remove(name);
            else
                Segments[name] = value;
        }

        private double Get(string name)
        {
            double value;
            return Segments.TryGetValue(name, out value) ? value : 0.0;
        }

        /// <summary>0 when every segment length of both sets agrees; else the order of the first (by name) that differs.</summary>
        public int CompareTo(REXRebarShapeDimensions other)
        {
            if (other == null)
                return 1;
            SortedSet<string> names = new SortedSet<string>(Segments.Keys, StringComparer.Ordinal);
            names.UnionWith(other.Segments.Keys);
            foreach (string name in names)
            {
                double a = Get(name), b = other.Get(name);
                if (Math.Abs(a - b) > Tolerance)
                    return a < b ? -1 : 1;
            }
            return 0;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Names", new List<string>(Segments.Keys).ToArray());
            info.AddValue("Values", new List<double>(Segments.Values).ToArray());
        }
    }
}
