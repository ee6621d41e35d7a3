// Stands in for the detailing SDK's connection framework: a connection type (RbcsStructure) with numbered
// parameters (RbcsParameter), the bolt map that keeps bolt distances inside the plate, and the accessor that runs
// the host's commands on a connection and binds the dialog's controls to the parameters by number.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using ASD.RbcsCommon.RBCSGeometry;
using ASD.RbcsCommon.RBCSParts;

namespace ASD.RbcsCommon
{
    public enum RbcsParameterType
    {
        Double,
        Integer,
        Boolean,
        /// <summary>A list of distances.</summary>
        PointZ,
    }

    /// <summary>What a parameter's combo box offers.</summary>
    public enum RbcsParameterComboType
    {
        None,
        /// <summary>Standard plate thicknesses.</summary>
        SetValue,
        /// <summary>Materials.</summary>
        NonePartialYes,
        /// <summary>Sections of the classes given.</summary>
        NoneYes,
        /// <summary>Bolt diameters.</summary>
        setBoltClass,
        /// <summary>Bolt grades.</summary>
        Bolt,
        /// <summary>Weld types.</summary>
        BoltMapStep,
    }

    public class RbcsParameter
    {
        public int Slot;
        public RbcsParameterType Type;
        public RbcsParameterComboType ComboType;
        public int[] Classes;
        private double NumericValueRef;
        public string TextValue = "";
        public double[] ListValue = new double[0];
        public double MinValue;
        public bool MinEqual;
        public bool MinEnable;
        public bool Enabled = true;

        public event EventHandler Change;
        /// <summary>While a stored connection is read its values are taken as they are, without their Change handlers.</summary>
        internal bool Loading;

        /// <summary>Every assignment raises Change, also of an unchanged value.</summary>
        public double NumericValue
        {
            get { return NumericValueRef; }
            set
            {
                NumericValueRef = value;
                if (Options.Length > 0 && (ComboType == RbcsParameterComboType.NonePartialYes || ComboType == RbcsParameterComboType.NoneYes || ComboType == RbcsParameterComboType.Bolt))
                {
                    int Index = (int)value;
                    TextValue = Index >= 0 && Index < Options.Length ? Options[Index] : "";
                }
                if (!Loading) Change?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The choices of its combo box.</summary>
        public string[] Options
        {
            get
            {
                switch (ComboType)
                {
                    case RbcsParameterComboType.SetValue: return new[] { "5", "6", "8", "10", "12", "15", "20", "25", "30", "40" };
                    case RbcsParameterComboType.NonePartialYes: return new[] { "S235", "S275", "S355" };
                    case RbcsParameterComboType.NoneYes: return Section.Table.Keys.ToArray();
                    case RbcsParameterComboType.setBoltClass: return RbcsBoltMap.Diameters.Select(D => D.ToString(CultureInfo.InvariantCulture)).ToArray();
                    case RbcsParameterComboType.Bolt: return new[] { "4.6", "5.6", "8.8", "10.9" };
                    case RbcsParameterComboType.BoltMapStep: return new[] { "None", "Fillet", "Butt", "Double fillet" };
                }
                return new string[0];
            }
        }

        /// <summary>Null when the value keeps the lower bound, else the message that refuses it.</summary>
        public string Check(double Value)
        {
            if (!MinEnable) return null;
            if (MinEqual ? Value >= MinValue : Value > MinValue) return null;
            return string.Format(CultureInfo.CurrentCulture, MinEqual ? "The value must be greater than or equal to {0}." : "The value must be greater than {0}.", MinValue);
        }
    }

    /// <summary>The parameters of a connection by slot.</summary>
    public class RbcsParameterCollection : List<RbcsParameter>
    {
        public IEnumerable<XElement> Write()
        {
            foreach (RbcsParameter P in this.OrderBy(P => P.Slot))
            {
                XElement E = new XElement("Parameter", new XAttribute("Slot", P.Slot), new XAttribute("Value", P.NumericValue.ToString(CultureInfo.InvariantCulture)));
                if (P.TextValue != "") E.SetAttributeValue("Text", P.TextValue);
                if (P.Type == RbcsParameterType.PointZ) E.SetAttributeValue("List", string.Join(";", P.ListValue.Select(V => V.ToString(CultureInfo.InvariantCulture))));
                yield return E;
            }
        }

        /// <summary>Sets the values of the slots the element holds.</summary>
        public void Read(XElement Element)
        {
            foreach (XElement E in Element.Elements("Parameter"))
            {
                RbcsParameter P = Find(X => X.Slot == (int)E.Attribute("Slot"));
                if (P == null) continue;
                if (E.Attribute("List") != null) P.ListValue = Model.AsdModel.ParseList((string)E.Attribute("List"), ';');
                P.Loading = true;
                P.NumericValue = double.Parse((string)E.Attribute("Value"), CultureInfo.InvariantCulture);
                P.Loading = false;
                if (E.Attribute("Text") != null) P.TextValue = (string)E.Attribute("Text");
            }
        }
    }

    /// <summary>The bolt diameter and grade parameters of one bolt group.</summary>
    public class RbcsBoltParameters
    {
        public RbcsParameter Diameter;
        public RbcsParameter Grade;

        public void SetParametersToBolt(ref RbcsBolt Bolt)
        {
            Bolt.Diameter = Diameter.NumericValue;
            Bolt.Grade = Grade.TextValue;
        }
    }

    /// <summary>
    /// Keeps the bolt group's distances (edge distances and the spacing lists) inside the plate's width and height.
    /// </summary>
    public class RbcsBoltMap
    {
        public static readonly double[] Diameters = { 12, 16, 20, 24, 27, 30 };

        private RbcsParameter Left, HCenter, Right, Up, VCenter, Bottom, Rows, Columns, Diameter, HoleDiameter;
        public double WidthPlate;
        public double HeightPlate;

        public RbcsBoltMap(ref RbcsParameter Left, ref RbcsParameter HCenter, ref RbcsParameter Right, ref RbcsParameter Up, ref RbcsParameter VCenter, ref RbcsParameter Bottom,
            ref RbcsParameter Rows, ref RbcsParameter Columns, ref RbcsParameter Diameter, ref RbcsParameter HoleDiameter, double Width, double Height)
        {
            this.Left = Left; this.HCenter = HCenter; this.Right = Right; this.Up = Up; this.VCenter = VCenter; this.Bottom = Bottom;
            this.Rows = Rows; this.Columns = Columns; this.Diameter = Diameter; this.HoleDiameter = HoleDiameter;
            WidthPlate = Width;
            HeightPlate = Height;
        }

        /// <summary>The standard hole for a bolt: 1 mm more up to 24 mm, 2 mm more above (3 mm more from 27).</summary>
        public double GetDefaultHoleDiam(double BoltDiameter)
        {
            return BoltDiameter + (BoltDiameter <= 24.0 ? (BoltDiameter <= 14.0 ? 1.0 : 2.0) : 3.0);
        }
    }

    /// <summary>
    /// A connection type of the detailing program: its parameters, its picking (CommandLine), its geometry
    /// (PreGenerate, Generate) and its storage in the model.
    /// </summary>
    public abstract class RbcsStructure : ICloneable
    {
        protected RbcsParameterCollection mParametersCol = new RbcsParameterCollection();
        public List<RbcsBoltParameters> BoltParameters = new List<RbcsBoltParameters>();

        public RbcsParameterCollection Parameters { get { return mParametersCol; } }

        public RbcsParameter this[int Slot] { get { return mParametersCol.Find(P => P.Slot == Slot); } }

        public RbcsParameter AddRbcsParameter(int Slot, RbcsParameterType Type)
        {
            return AddRbcsParameter(Slot, Type, RbcsParameterComboType.None, null);
        }

        public RbcsParameter AddRbcsParameter(int Slot, RbcsParameterType Type, RbcsParameterComboType ComboType)
        {
            return AddRbcsParameter(Slot, Type, ComboType, null);
        }

        public RbcsParameter AddRbcsParameter(int Slot, RbcsParameterType Type, RbcsParameterComboType ComboType, int[] Classes)
        {
            RbcsParameter P = new RbcsParameter { Slot = Slot, Type = Type, ComboType = ComboType, Classes = Classes };
            mParametersCol.Add(P);
            return P;
        }

        public void AddRbcsBoltParameters(int Index, RbcsParameter Diameter, RbcsParameter Grade)
        {
            while (BoltParameters.Count <= Index) BoltParameters.Add(new RbcsBoltParameters());
            BoltParameters[Index].Diameter = Diameter;
            BoltParameters[Index].Grade = Grade;
        }

        public abstract string Name();
        public abstract void InitParameters();
        public abstract bool CommandLine(bool e);
        public abstract bool PreGenerate();
        public abstract void Generate();
        public abstract void SetDefaultParameters();
        public abstract void ReCalcParameters();
        public abstract void SetExtraControls();
        public abstract int ObjectID { get; set; }
        public abstract void Update(bool isNew);
        public abstract void SaveParameters();
        public abstract void SaveParameters(int id);
        public abstract void LoadParameters();
        public abstract void LoadParameters(int id);
        public abstract void SetCloneId(int newid);
        public abstract object Clone();
    }
}
