using System;
using System.Collections.Generic;
using System.Xml;

namespace REX.AWoodWall
{
    /// <summary>
    /// Partial factors (G, Q, W, S, SA) and combination factors psi (PsiQ, PsiW, PsiS) of a combination of actions
    /// (EN 1990). A psi that is NaN marks the leading action of its kind: only its partial factor applies.
    /// </summary>
    internal class CombinationCoeffs
    {
        public double G = 1.0;
        public double Q = 1.0;
        public double PsiQ = double.NaN;
        public double W = 1.0;
        public double PsiW = double.NaN;
        public double S = 1.0;
        public double PsiS = double.NaN;
        public double SA = 1.0;

        public CombinationCoeffs(double g, double q, double psiQ, double w, double psiW, double s, double psiS, double sa)
        {
            G = g; Q = q; PsiQ = psiQ; W = w; PsiW = psiW; S = s; PsiS = psiS; SA = sa;
        }

        internal static double Factor(double partial, double psi)
        {
            return double.IsNaN(psi) ? partial : partial * psi;
        }
    }

    /// <summary>
    /// A combination of the storey's loads: its loads, its factors, and whether it is calculated. Loads are read from
    /// XML as (type, id) pairs and bound to the storey's loads afterwards (AddLoad).
    /// </summary>
    internal class Combination
    {
        /// <summary>Ultimate (ULS) or serviceability (SLS) limit state.</summary>
        public enum CmbType
        {
            ULS,
            SLS,
        }

        public int Id;
        public CmbType Type;
        public string Name = "";
        public bool IsActive = true;
        public CombinationCoeffs Coeffs;

        public readonly List<Load> Loads = new List<Load>();
        public readonly List<long> LoadsIds = new List<long>();
        public readonly List<Load.Type> LoadsTypes = new List<Load.Type>();

        public Combination(int id, CmbType type, CombinationCoeffs coeffs)
        {
            Id = id;
            Type = type;
            Coeffs = coeffs;
            Name = type.ToString() + " " + id.ToString();
        }

        /// <summary>The factor of a load of the given nature: the partial factor times psi (the partial factor alone for
        /// the leading action).</summary>
        public double GetCoeff(Load.Nature nature)
        {
            switch (nature)
            {
                case Load.Nature.Permanent:
                    return Coeffs.G;
                case Load.Nature.Exploatation:
                    return CombinationCoeffs.Factor(Coeffs.Q, Coeffs.PsiQ);
                case Load.Nature.Wind:
                    return CombinationCoeffs.Factor(Coeffs.W, Coeffs.PsiW);
                case Load.Nature.Snow:
                    return CombinationCoeffs.Factor(Coeffs.S, Coeffs.PsiS);
                case Load.Nature.SnowAccidental:
                    return Coeffs.SA;
                default:
                    return 0.0;
            }
        }

        /// <summary>The combination's first load of the given type, or null.</summary>
        public Load FindLoad(Load.Type type)
        {
            return Loads.Find(load => load.LoadType == type);
        }

        /// <summary>Puts a load in the combination (and the combination in the load's list); a null load is left out.</summary>
        public void AddLoad(Load load)
        {
            if (load == null || Loads.Contains(load))
                return;
            Loads.Add(load);
            if (!load.Combinations.Contains(this))
                load.Combinations.Add(this);
        }

        public void RemoveLoad(Load load)
        {
            Loads.Remove(load);
            load.Combinations.Remove(this);
        }

        public void ReadXml(XmlReader reader)
        {
            for (int i = 0; i < reader.AttributeCount; i++)
            {
                reader.MoveToAttribute(i);
                string value = reader.Value;
                switch (reader.Name)
                {
                    case "Id": Id = int.Parse(value); break;
                    case "Type": Type = (CmbType)Enum.Parse(typeof(CmbType), value); break;
                    case "Name": Name = value; break;
                    case "Active": IsActive = bool.Parse(value); break;
                    case "G": Coeffs.G = Number(value); break;
                    case "Q": Coeffs.Q = Number(value); break;
                    case "PsiQ": Coeffs.PsiQ = Number(value); break;
                    case "W": Coeffs.W = Number(value); break;
                    case "PsiW": Coeffs.PsiW = Number(value); break;
                    case "S": Coeffs.S = Number(value); break;
                    case "PsiS": Coeffs.PsiS = Number(value); break;
                    case "SA": Coeffs.SA = Number(value); break;
                }
            }
            reader.MoveToElement();
            if (reader.IsEmptyElement)
                return;
            while (reader.Read() && !(reader.NodeType == XmlNodeType.EndElement && reader.Name == "Combination"))
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "Load")
                {
                    LoadsTypes.Add(Load.LoadTypeEnum(reader.GetAttribute("Type")));
                    LoadsIds.Add(long.Parse(reader.GetAttribute("Id")));
                }
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Combination");
            writer.WriteAttributeString("Id", Id.ToString());
            writer.WriteAttributeString("Type", Type.ToString());
            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("Active", IsActive.ToString());
            writer.WriteAttributeString("G", Coeffs.G.ToString());
            writer.WriteAttributeString("Q", Coeffs.Q.ToString());
            writer.WriteAttributeString("PsiQ", Coeffs.PsiQ.ToString());
            writer.WriteAttributeString("W", Coeffs.W.ToString());
            writer.WriteAttributeString("PsiW", Coeffs.PsiW.ToString());
            writer.WriteAttributeString("S", Coeffs.S.ToString());
            writer.WriteAttributeString("PsiS", Coeffs.PsiS.ToString());
            writer.WriteAttributeString("SA", Coeffs.SA.ToString());
            foreach (Load load in Loads)
            {
                writer.WriteStartElement("Load");
                writer.WriteAttributeString("Type", Load.LoadTypeName(load.LoadType));
                writer.WriteAttributeString("Id", load.Id.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>A number as written by WriteXml (any decimal separator; NaN for a leading action).</summary>
        private static double Number(string value)
        {
            return value == double.NaN.ToString() || value == "NaN" ? double.NaN : double.Parse(EC5Utils.FixString(value));
        }
    }

    /// <summary>The storey's combinations.</summary>
    internal class CombinationColl : List<Combination>
    {
        /// <summary>The combination with the given name, or null.</summary>
        public Combination FindComb(string name)
        {
            return Find(comb => comb.Name == name);
        }

        /// <summary>
        /// Replaces the combinations with the default set for the category of use (EN 1990, A1): at the ultimate
        /// limit state (6.10) 1.35 G with 1.5 for each variable action, each in turn leading, and the wind leading with
        /// 1.0 G (permanent action favourable); at the serviceability limit state (characteristic) the same with
        /// factors 1.0. psi0 of imposed loads follows the category (0.7; 1.0 for storage, E; 0 for roofs, H), of wind
        /// 0.6, of snow 0.7 above 1000 m and 0.5 below. Loads are put in the combinations afterwards.
        /// </summary>
        public void Default(BuildingCategory category, bool highAltitude)
        {
            double psiQ = category == BuildingCategory.E ? 1.0 : category == BuildingCategory.H ? 0.0 : 0.7;
            double psiW = 0.6;
            double psiS = highAltitude ? 0.7 : 0.5;
            double none = double.NaN;

            Clear();
            int uls = 11;
            int sls = 11;
            Add(new Combination(uls++, Combination.CmbType.ULS, new CombinationCoeffs(1.35, 1.5, none, 1.5, psiW, 1.5, psiS, 1.0)));
            Add(new Combination(uls++, Combination.CmbType.ULS, new CombinationCoeffs(1.35, 1.5, psiQ, 1.5, none, 1.5, psiS, 1.0)));
            Add(new Combination(uls++, Combination.CmbType.ULS, new CombinationCoeffs(1.35, 1.5, psiQ, 1.5, psiW, 1.5, none, 1.0)));
            Add(new Combination(uls++, Combination.CmbType.ULS, new CombinationCoeffs(1.0, 0.0, none, 1.5, none, 0.0, none, 1.0)));
            Add(new Combination(sls++, Combination.CmbType.SLS, new CombinationCoeffs(1.0, 1.0, none, 1.0, psiW, 1.0, psiS, 1.0)));
            Add(new Combination(sls++, Combination.CmbType.SLS, new CombinationCoeffs(1.0, 1.0, psiQ, 1.0, none, 1.0, psiS, 1.0)));
            Add(new Combination(sls++, Combination.CmbType.SLS, new CombinationCoeffs(1.0, 1.0, psiQ, 1.0, psiW, 1.0, none, 1.0)));
        }

        /// <summary>Reads the Combination elements of the Combinations element the reader is on.</summary>
        public void ReadXml(XmlReader reader)
        {
            Clear();
            if (reader.IsEmptyElement)
                return;
            while (reader.Read() && !(reader.NodeType == XmlNodeType.EndElement && reader.Name == "Combinations"))
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "Combination")
                {
                    Combination comb = new Combination(0, Combination.CmbType.ULS, new CombinationCoeffs(1.0, 1.0, double.NaN, 1.0, double.NaN, 1.0, double.NaN, 1.0));
                    comb.ReadXml(reader);
                    Add(comb);
                }
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Combinations");
            writer.WriteAttributeString("Count", Count.ToString());
            foreach (Combination comb in this)
            {
                comb.WriteXml(writer);
            }
            writer.WriteEndElement();
        }
    }
}
