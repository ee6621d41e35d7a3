/*
 * Holds the geometric description of a column section and its heights, and moves it between memory
 * and two storage forms. Clear resets the fields, and SetDefault fills unit-dependent starting
 * values for two interface types. The binary Save and Load pair builds the record in blocks gated
 * by a version number, so both sides must use the same version and keep the same order. The
 * extensible-storage pair writes and reads a fixed set of fields by key whatever the version. The
 * == operator compares two instances within a length tolerance, looking only at the dimensions
 * that matter for their section type.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.Common.Geometry;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Data geometry class.
    /// </summary>
    public class DataGeometry : API.REXElementData
    {
        /// <summary>
        /// Column type.
        /// </summary>
        public int SectType;
        /// <summary>
        /// Column width.
        /// </summary>
        public double B;
        /// <summary>
        /// Column depth.
        /// </summary>
        public double H;
        public double h1;
        public double l1;
        public double l2;
        /// <summary>
        /// Column radius.
        /// </summary>
        public double Rad;
        /// <summary>
        /// Height of column.
        /// </summary>
        public double Height;
        /// <summary>
        /// Height of beam.
        /// </summary>
        public double H_beam;
        /// <summary>
        /// Height of slab.
        /// </summary>
        public double H_slab;
        /// <summary>
        /// Coordinates of points when section described by points
        /// </summary>
        public double[]  Section;
        /// <summary>
        /// Bottom Level of column.
        /// </summary>
        public double BottomLevel;
        /// <summary>
        /// First axis.
        /// </summary>
        public string AxisX;
        /// <summary>
        /// Second axis.
        /// </summary>
        public string AxisY;
        /// <summary>
        /// Bottom reference point values.
        /// </summary>
        public double[] BottomRefPt = null;

        /// <summary>
        /// Set only through SetShortDescription, and read only through GetShortDescription. This
        /// class never saves, loads or compares it.
        /// </summary>
        private string m_description;

        public double h2;

        /// <summary>
        /// Clear resets it to 6. Equality compares it only for octagon sections.
        /// </summary>
        public int n = 6;

        /// <summary>
        /// Clear sets B_fixed, H_fixed and Rad_fixed to true. They are written to the binary stream
        /// only above version 14.
        /// </summary>
        public bool B_fixed;

        public bool H_fixed;

        public bool Rad_fixed;

        /// <summary>
        /// When column is precast (using column overridable precast family), use section and definition defined in "Upper" members below.
        /// </summary>
        public bool IsUpperColumn = false;

        /// <summary>
        /// Type of section of upper part of column 
        /// </summary>
        public int UpperSectType;

        /// <summary>
        /// Column width of upper part of column (when IsUpperColumn = true)
        /// </summary>
        public double UpperB;

        /// <summary>
        /// Column height of upper part of column (when IsUpperColumn = true)
        /// </summary>
        public double UpperH;

        /// <summary>
        /// UpperH1, UpperL1 and UpperL2 mirror h1, l1 and l2 for the upper part. They are saved and
        /// loaded, but the equality operator does not compare them.
        /// </summary>
        public double UpperH1;

        public double UpperL1;

        public double UpperL2;

        /// <summary>
        /// Offset applied to size B
        /// </summary>
        public double UpperOffsetB;

        /// <summary>
        /// Offset applied to size H
        /// </summary>
        public double UpperOffsetH;

        /// <summary>
        /// Radius of upper part of column (when IsUpperColumn = true)
        /// </summary>
        public double UpperRad;

        /// <summary>
        /// Coordinates of points of upper part when (when IsUpperColumn = true)
        /// </summary>
        public double[] UpperSection = null;

        /// <summary>
        /// Real height of column in situ. Applied for precast columns by family types.
        /// </summary>
        public double RealElemHeight = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        public DataGeometry()
        {
            // Starting from Clear means that, before any load, the arrays are empty rather than
            // null and n and the fixed flags hold their defaults.
            Clear();
        }

        /// <summary>
        /// Sets INVISIBLE description of data. 
        /// </summary>
        public string SetShortDescription
        {
            set
            {
                this.m_description = value;
            }
        }

        /// <summary>
        /// INVISIBLE description of data. 
        /// </summary>
        public override string GetShortDescription()
        {
            // Returns null on a new instance, because neither the constructor nor Clear assigns
            // the description.
            return m_description;
        }
        /// <summary>
        /// Clears all data.
        /// </summary>
        public void Clear()
        {
            SectType = 0;
            B = 0.0;
            H = 0.0;
            h1 = 0.0;
            l1 = 0.0;
            l2 = 0.0;
            Rad = 0.0;
            Height = 0.0;
            H_beam = 0.0;
            H_slab = 0.0;
            // Arrays are reset to empty, not null, so their length can be read right after Clear.
            // The extensible-storage Load can still set BottomRefPt back to null.
            Section = new double[0];
            BottomLevel = 0.0;
            AxisX = "";
            AxisY = "";
            h2 = 0.0;
            n = 6;
            B_fixed = true;
            H_fixed = true;
            Rad_fixed = true;
            BottomRefPt = new double[0];

            // The equality operator treats a RealElemHeight of 0 as unset, so a cleared value
            // never blocks a match.
            RealElemHeight = 0;

            // The upper-part fields are reset together with IsUpperColumn. An instance that is not
            // an upper column therefore carries no leftover upper dimensions from an earlier load.
            IsUpperColumn = false;
            UpperSectType = 0;
            UpperB = 0.0;
            UpperH = 0.0;
            UpperH1 = 0.0;
            UpperL1 = 0.0;
            UpperL2 = 0.0;
            UpperRad = 0.0;
            UpperOffsetB = 0.0;
            UpperOffsetH = 0.0;
            UpperSection = new double[0];
        }

        /// <summary>
        /// Set default values.
        /// </summary>
        public void SetDefault()
        {
            
        }

        /// <summary>
        /// Set default values.
        /// </summary>
        public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType UnitSystem)
        {
            // Only the two interface types below are handled. For any other interface type, or any
            // unit system other than the two listed, nothing changes and the values from Clear or
            // an earlier load remain.
            if (ItfType == REXInterfaceType.REX_INTERFACE_REVIT_FND)
            {
                if (UnitSystem == REXUnitsSystemType.REX_US_CUST_1)
                {
                    // This foundation branch sets AxisX and AxisY but leaves h2 untouched, unlike
                    // the plugin branch below.
                    SectType = (int)SectionType.RECTANGULAR;
                    B = 0.4;
                    H = 0.6;
                    h1 = 0.4;
                    l1 = 0.1;
                    l2 = 0.1;
                    Rad = 0.2;
                    Height = 3.8;
                    H_beam = 0.6;
                    H_slab = 0.2;
                    BottomLevel = 0.0;
                    AxisX = "X";
                    AxisY = "Y";
                }
                else if (UnitSystem == REXUnitsSystemType.REX_US_IMPERIAL)
                {
                    SectType = (int)SectionType.RECTANGULAR;
                    B = 0.4064;
                    H = 0.6096;
                    h1 = 0.4064;
                    l1 = 0.1016;
                    l2 = 0.1016;
                    Rad = 0.2032;
                    Height = 3.8608;
                    H_beam = 0.6096;
                    H_slab = 0.2032;
                    BottomLevel = 0.0;
                    AxisX = "X";
                    AxisY = "Y";
                }
            } // if (ItfType == REXInterfaceType.REX_INTERFACE_REVIT_FND)
            #region Revit Plugin version
            else if (ItfType == REXInterfaceType.REX_INTERFACE_REVIT_PLUGIN)
            {
                // The plugin branch sets h2 and uses smaller h1, l1 and l2 values than the
                // foundation branch. It leaves AxisX and AxisY as they were.
                if (UnitSystem == REXUnitsSystemType.REX_US_CUST_1)
                {
                    SectType = (int)SectionType.RECTANGULAR;
                    B = 0.4;
                    H = 0.6;
                    h1 = 0.15;
                    h2 = 0.15;
                    l1 = 0.075;
                    l2 = 0.075;
                    Rad = 0.2;
                    Height = 3.8;
                    H_beam = 0.6;
                    H_slab = 0.2;
                    BottomLevel = 0.0;
                }
                else if (UnitSystem == REXUnitsSystemType.REX_US_IMPERIAL)
                {
                    SectType = (int)SectionType.RECTANGULAR;
                    B = 0.4064;
                    H = 0.6096;
                    h1 = 0.1016; //0.333 feet
                    h2 = 0.1016; //0.333 feet
                    l1 = 0.0762; //0.25 feet
                    l2 = 0.0762; //0.25 feet
                    Rad = 0.2032;
                    Height = 3.8608;
                    H_beam = 0.6096;
                    H_slab = 0.2032;
                    BottomLevel = 0.0;
                }
            }
            #endregion Revit Plugin version
        }

        /// <summary>
        /// Saves data.
        /// </summary>
        public void Save(BinaryWriter Data)
        {
            // The base record holds five values in a fixed order: SectType as a 32-bit integer,
            // then B, H, Rad and Height as doubles. The Section and UpperSection point arrays are
            // not part of this stream.
            Data.Write(SectType); 
            Data.Write(B);
            Data.Write(H);
            Data.Write(Rad); 
            Data.Write(Height); 
        }

        /// <summary>
        /// Saves data.
        /// </summary>
        public void Save(BinaryWriter Data, double Version)
        {
            // Each later block is appended only when Version exceeds its threshold. For example,
            // version 15 writes the base record plus the 7 and 14 blocks. The reader must use a
            // version that selects the same blocks, or it falls out of step.
            this.Save(Data);

            if (Version > 7.0)
            {
                // The version-7 block adds the extra section dimensions, the beam and slab
                // heights, the bottom level and the two axis names. BinaryWriter writes each
                // string with the length prefix that ReadString expects.
                Data.Write(h1);
                Data.Write(l1);
                Data.Write(l2);
                Data.Write(H_beam); 
                Data.Write(H_slab); 
                Data.Write(BottomLevel); 
                Data.Write(AxisX);
                Data.Write(AxisY);
            }

            if (Version > 14.0)
            {
                // The version-14 block writes n as a 32-bit integer and each flag as one byte.
                Data.Write(h2);
                Data.Write(n);
                Data.Write(B_fixed);
                Data.Write(H_fixed);
                Data.Write(Rad_fixed);
            }

			if (Version > 19.0)
            {
                // A null BottomRefPt is written as a count of 0, so it loads back as an empty
                // array rather than null. Otherwise the count is followed by each coordinate.
                if (BottomRefPt != null)
                {
                    Data.Write(BottomRefPt.GetLength(0));
                    for (int i = 0; i < BottomRefPt.GetLength(0); i++)
                    {
                        Data.Write(BottomRefPt[i]);
                    }
                }
                else
                {
                    Data.Write(0);
                }
            }

            if (Version > 22.0)
            {
                Data.Write(RealElemHeight); 
            }

            if (Version > 29.0)
            {
                // IsUpperColumn is written before the upper dimensions even when it is false, so
                // this block always has the same length. UpperSection is not written.
                Data.Write(IsUpperColumn);
                Data.Write(UpperSectType);
                Data.Write(UpperB);
                Data.Write(UpperH);
                Data.Write(UpperH1);
                Data.Write(UpperL1);
                Data.Write(UpperL2);
                Data.Write(UpperOffsetB);
                Data.Write(UpperOffsetH);
                Data.Write(UpperRad);
            }

        }
        //Extensible Storage
        #region Extensible Storage
        private const string Const_SectType = "Geometry_SectType";
        /// <summary>
        /// Each key names one stored value. Changing a key string makes values saved under the old
        /// key unreadable by the extensible-storage Load.
        /// </summary>
        private const string Const_B = "Geometry_SectionB";
        private const string Const_H = "Geometry_SectionH";
        private const string Const_h1 = "Geometry_SectionH1";
        private const string Const_l1 = "Geometry_SectionL1";
        private const string Const_l2 = "Geometry_SectionL2";
        private const string Const_Rad = "Geometry_Radius";
        private const string Const_Height = "Geometry_Height";
        private const string Const_BeamHeight = "Geometry_BeamHeight";
        private const string Const_SlabHeight = "Geometry_SlabHeight";
        private const string Const_Section = "Geometry_SectionPoints";
        private const string Const_BottomLevel = "Geometry_BottomLevel";
        private const string Const_AxisX = "Geometry_AxisX";
        private const string Const_AxisY = "Geometry_AxisY";
        private const string Const_BottomRefPt = "Geometry_BottomRefPt";
        /// <summary>
        /// The count has its own key, so Load can tell "no reference point" (count 0) apart from a
        /// stored array.
        /// </summary>
        private const string Const_BottomRefPtCount = "Geometry_BottomRefExist";
        private const string Const_H2 = "Geometry_SectionH2";
        private const string Const_n = "Geometry_Count";
        private const string Const_B_fixed = "Geometry_B_fixed";
        private const string Const_H_fixed = "Geometry_H_fixed";
        private const string Const_Rad_fixed = "Geometry_Rad_fixed";
        private const string Const_IsUpperColumn = "Geometry_IsUpperColumn";
        private const string Const_UpperSectType = "Geometry_UpperSectType";
        private const string Const_UpperB = "Geometry_UpperB";
        private const string Const_UpperH = "Geometry_UpperH";
        private const string Const_UpperH1 = "Geometry_UpperH1";
        private const string Const_UpperL1 = "Geometry_UpperL1";
        private const string Const_UpperL2 = "Geometry_UpperL2";
        private const string Const_UpperOffsetB = "Geometry_UpperOffsetB";
        private const string Const_UpperOffsetH = "Geometry_UpperOffsetH";
        private const string Const_UpperRad = "Geometry_UpperRadius";
        private const string Const_UpperSection = "Geometry_UpperSection";
        private const string Const_RealElemHeight = "Geometry_RealElemHeight";
        /// <summary>
        /// Writes every listed key whatever the Version, unlike the binary Save. Values are stored
        /// exactly as held in memory, with no unit factor.
        /// </summary>
        internal bool Save(REX.Common.Revit.Parameters.REXExtensibleStorageWriter Data, double Version)
        {
            Data.Write<int>(Const_SectType, SectType);
            Data.Write<double>(Const_B, B);
            Data.Write<double>(Const_H, H);
            Data.Write<double>(Const_Rad, Rad);
            Data.Write<double>(Const_Height, Height);

            Data.Write<double>(Const_h1, h1);
            Data.Write<double>(Const_l1, l1);
            Data.Write<double>(Const_l2, l2);
            Data.Write<double>(Const_BeamHeight, H_beam);
            Data.Write<double>(Const_SlabHeight, H_slab);
            Data.Write<double>(Const_BottomLevel, BottomLevel);
            Data.Write<string>(Const_AxisX, AxisX);
            Data.Write<string>(Const_AxisY, AxisY);
            Data.Write<double>(Const_H2, h2);
            Data.Write<int>(Const_n, n);
            Data.Write<bool>(Const_B_fixed, B_fixed);
            Data.Write<bool>(Const_H_fixed, H_fixed);
            Data.Write<bool>(Const_Rad_fixed, Rad_fixed);
            // The array length is written as the count, which lets Load size its copy exactly.
            if (BottomRefPt != null)
            {
                Data.Write<int>(Const_BottomRefPtCount, BottomRefPt.GetLength(0));
                Data.Write<double[]>(Const_BottomRefPt, BottomRefPt);
            }
            else
            {
                // When BottomRefPt is null, a count of 0 is written with a three-element zero
                // array, so the array key is always present. Load skips that array because the
                // count is 0.
                Data.Write<int>(Const_BottomRefPtCount, 0);
                Data.Write<double[]>(Const_BottomRefPt, new double[3]);
            }

            Data.Write<double>(Const_RealElemHeight, RealElemHeight);
            Data.Write<bool>(Const_IsUpperColumn, IsUpperColumn);
            Data.Write<int>(Const_UpperSectType, UpperSectType);
            Data.Write<double>(Const_UpperB, UpperB);
            Data.Write<double>(Const_UpperH, UpperH);
            Data.Write<double>(Const_UpperH1, UpperH1);
            Data.Write<double>(Const_UpperL1, UpperL1);
            Data.Write<double>(Const_UpperL2, UpperL2);
            Data.Write<double>(Const_UpperOffsetB, UpperOffsetB);
            Data.Write<double>(Const_UpperOffsetH, UpperOffsetH);
            Data.Write<double>(Const_UpperRad, UpperRad);
            return true;
        }

        #endregion Extensible Storage
        /// <summary>
        /// Loads data.
        /// </summary>
        /// <param name="Data"></param>
        public void Load(BinaryReader Data)
        {
            // Each length is multiplied by REX.DReinfColumn.Data.ImpToMetric as it is read, while
            // SectType is taken as stored. The matching Save writes the in-memory values with no
            // factor.
            SectType = Data.ReadInt32();
            B        = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
            H        = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
            Rad      = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
            Height   = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
        }

        /// <summary>
        /// Loads data.
        /// </summary>
        public void Load(BinaryReader Data, double Version)
        {
            // Reads the blocks in the same order and under the same thresholds as
            // Save(BinaryWriter, double).
            this.Load(Data);

            if (Version > 7.0)
            {
                h1 = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                l1 = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric; 
                l2 = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                H_beam = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                H_slab = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                BottomLevel = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                // The strings are read length-prefixed, as BinaryWriter wrote them.
                AxisX = Data.ReadString();
                AxisY = Data.ReadString();
            }

            if (Version > 14.0)
            {
                h2 = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                n = Data.ReadInt32();
                B_fixed = Data.ReadBoolean();
                H_fixed = Data.ReadBoolean();
                Rad_fixed = Data.ReadBoolean();
            }

			if (Version > 19.0)
            {
                // The count is read first and sizes the array, so a count of 0 gives an empty
                // array. These coordinates are taken without the ImpToMetric factor.
                int nPt = Data.ReadInt32();
                BottomRefPt = new double[nPt];
                for (int i = 0; i < nPt; i++)
                {
                    BottomRefPt[i] = Data.ReadDouble();
                }
            }

            if (Version > 22.0)
            {
                // Unlike most lengths in this method, RealElemHeight is read without the
                // ImpToMetric factor.
                RealElemHeight = Data.ReadDouble();
            }

            if (Version > 29.0)
            {
                // The upper block reads IsUpperColumn and UpperSectType as stored, and scales each
                // upper length by ImpToMetric.
                IsUpperColumn = Data.ReadBoolean();
                UpperSectType = Data.ReadInt32();
                UpperB = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                UpperH = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                UpperH1 = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                UpperL1 = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                UpperL2 = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                UpperOffsetB = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                UpperOffsetH = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;
                UpperRad = Data.ReadDouble() * REX.DReinfColumn.Data.ImpToMetric;

            }

        }

        //Extensible Storage
        #region Extensible Storage
        internal bool Load(REX.Common.Revit.Parameters.REXExtensibleStorageReader Data, double Version)
        {
            // Reads each key written by the extensible-storage Save, with no version checks and no
            // unit factor. Version is not consulted.
            SectType = Data.Read<int>(Const_SectType);
            B = Data.Read<double>(Const_B);
            H = Data.Read<double>(Const_H);
            Rad = Data.Read<double>(Const_Rad);
            Height = Data.Read<double>(Const_Height);

            h1 = Data.Read<double>(Const_h1);
            l1 = Data.Read<double>(Const_l1);
            l2 = Data.Read<double>(Const_l2);
            H_beam = Data.Read<double>(Const_BeamHeight);
            H_slab = Data.Read<double>(Const_SlabHeight);
            BottomLevel = Data.Read<double>(Const_BottomLevel);
            AxisX = Data.Read<string>(Const_AxisX);
            AxisY = Data.Read<string>(Const_AxisY);
            h2 = Data.Read<double>(Const_H2);
            n = Data.Read<int>(Const_n);
            B_fixed = Data.Read<bool>(Const_B_fixed);
            H_fixed = Data.Read<bool>(Const_H_fixed);
            Rad_fixed = Data.Read<bool>(Const_Rad_fixed);
            // A count of 0 leaves BottomRefPt null, not empty as the binary Load would leave it.
            // Code using it after this load has to allow for null.
            int nPt = Data.Read<int>(Const_BottomRefPtCount);
            BottomRefPt = null;
            if(nPt > 0)
            {
                BottomRefPt = new double[nPt];
                // The stored array is copied into a new array of nPt elements. CopyTo throws if
                // the stored array is longer than nPt; the matching Save avoids this by writing
                // the array length as the count.
                Data.Read<double[]>(Const_BottomRefPt).CopyTo(BottomRefPt, 0);
            }

            RealElemHeight = Data.Read<double>(Const_RealElemHeight);
            IsUpperColumn = Data.Read<bool>(Const_IsUpperColumn);
            UpperSectType = Data.Read<int>(Const_UpperSectType);
            UpperB = Data.Read<double>(Const_UpperB);
            UpperH = Data.Read<double>(Const_UpperH);
            UpperH1 = Data.Read<double>(Const_UpperH1);
            UpperL1 = Data.Read<double>(Const_UpperL1);
            UpperL2 = Data.Read<double>(Const_UpperL2);
            UpperOffsetB = Data.Read<double>(Const_UpperOffsetB);
            UpperOffsetH = Data.Read<double>(Const_UpperOffsetH);
            UpperRad = Data.Read<double>(Const_UpperRad);
            return true;
        }
        #endregion Extensible Storage
        /// <summary>
        /// Verifies if this column is fully supported in calculation.
        /// </summary>
        /// <returns>True if this column is fully supported.</returns>
        public bool IsFullSupportedGeom()
        {
            // The && binds tighter than ||. So types 11, 12, 13 and 14 are always unsupported, and
            // type 4 is unsupported only when h1 and h2 differ by more than EpsilonLength. For
            // example, type 4 with h1 = 0.15 and h2 = 0.10 returns false, while h1 = h2 = 0.15
            // returns true.
            if (SectType == 11 || SectType == 13 || SectType == 14 || SectType == 12 ||
                SectType == 4 && Math.Abs(h1 - h2) > REXGeometry.EpsilonLength)
                return false;

            return true;
        }

        /// <sorcescript>
        /// Returns if input atribut is equal.
        /// </sorcescript>            
        public static bool operator == (DataGeometry cntr1, DataGeometry cntr2)  
        {
            // When both are non-null, the section types must match and the heights must agree
            // within EpsilonLength. Then only the dimensions relevant to the type are compared;
            // since SectType already matched, testing cntr1 alone is enough. Any failed test
            // returns false at once.
            if ((object)cntr1 != null && (object)cntr2 != null)
            {
				//don't compare description text
				
                if (cntr1.SectType != cntr2.SectType)
                    return false;
                if (Math.Abs(cntr1.Height - cntr2.Height) > REXGeometry.EpsilonLength)
                    return false;
                // Rectangular sections compare only H and B.
                if (cntr1.SectType == (int)DGAXXColumn.ecstRectangular)
                {
                    if (Math.Abs(cntr1.H - cntr2.H) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.B - cntr2.B) > REXGeometry.EpsilonLength)
                        return false;
                }
                else if (cntr1.SectType == (int)DGAXXColumn.ecstL)
                {
                    // L sections add h1 and l1, but not l2 or h2.
                    if (Math.Abs(cntr1.H - cntr2.H) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.B - cntr2.B) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.h1 - cntr2.h1) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.l1 - cntr2.l1) > REXGeometry.EpsilonLength)
                        return false;
                }
                else if (cntr1.SectType == (int)DGAXXColumn.ecstI)
                {
                    if (Math.Abs(cntr1.H - cntr2.H) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.B - cntr2.B) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.h1 - cntr2.h1) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.l1 - cntr2.l1) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.l2 - cntr2.l2) > REXGeometry.EpsilonLength)
                        return false;
                    if (Data.VersionLoad > 14.0 && Math.Abs(cntr1.h2 - cntr2.h2) > REXGeometry.EpsilonLength)
                        return false;
                }
                else if (cntr1.SectType == (int)DGAXXColumn.ecstZ)
                {
                    if (Math.Abs(cntr1.H - cntr2.H) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.B - cntr2.B) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.h1 - cntr2.h1) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.l1 - cntr2.l1) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.l2 - cntr2.l2) > REXGeometry.EpsilonLength)
                        return false;
                    // Z sections compare all of H, B, h1, l1, l2 and h2, with no version
                    // condition.
                    if (Math.Abs(cntr1.h2 - cntr2.h2) > REXGeometry.EpsilonLength)
                        return false;
                }
                else if (cntr1.SectType == (int)DGAXXColumn.ecstCircular || cntr1.SectType == (int)DGAXXColumn.ecstAsymmInnerRadius || cntr1.SectType == (int)DGAXXColumn.ecstAsymmOuterRadius)
                {
                    // Round sections and the two asymmetric radius types compare only Rad, and
                    // octagons also need the same n. Any other section type is matched on SectType
                    // and Height alone.
                    if (Math.Abs(cntr1.Rad - cntr2.Rad) > REXGeometry.EpsilonLength)
                        return false;
                }
                else if (cntr1.SectType == (int)DGAXXColumn.ecstOctagon)
                {
                    if (Math.Abs(cntr1.Rad - cntr2.Rad) > REXGeometry.EpsilonLength)
                        return false;
                    if (cntr1.n != cntr2.n)
                        return false;
                }
            }

            // This point is reached when both operands are non-null and passed every type test, or
            // when either is null. One null gives false and two nulls give true, so only two
            // non-null operands go on to the shared checks.
            if ((object)cntr1 != null && (object)cntr2 == null)
                return false;
            else if ((object)cntr2 != null && (object)cntr1 == null)
                return false;
            else if ((object)cntr1 == null)
                return true;

            if (Math.Abs(cntr1.H_slab - cntr2.H_slab) > REXGeometry.EpsilonLength)
                return false;
            if (Math.Abs(cntr1.H_beam - cntr2.H_beam) > REXGeometry.EpsilonLength)
                return false;
            // RealElemHeight counts only when both values exceed EpsilonLength, so a 0 on either
            // side is treated as unset. For example, 0 against 3.5 passes, while 3.2 against 3.5
            // returns false.
            if (cntr1.RealElemHeight > REXGeometry.EpsilonLength
                && cntr2.RealElemHeight > REXGeometry.EpsilonLength
                && Math.Abs(cntr1.RealElemHeight - cntr2.RealElemHeight) > REXGeometry.EpsilonLength)
                return false;
            return true;
        }

        /// <sorcescript>
        /// Compare two input.
        /// </sorcescript>            
        public static bool operator != (DataGeometry cntr1, DataGeometry cntr2) 
        {
            // Defined through ==, so both operators apply the same tolerance rules.
            if (cntr1 == cntr2)
                return false;
            return true;
        }

        /// <sorcescript>
        /// Compare with another object.
        /// </sorcescript>            
        public override bool Equals(object obj) 
        {
            // Equals and GetHashCode keep the base behaviour and do not use the tolerance
            // comparison of ==. Equals calls and hashed collections can therefore treat two
            // instances differently from ==.
            return base.Equals(obj);
        }

        /// <sorcescript>
        /// Returns the hash code for this instance.
        /// </sorcescript>            
        public override int GetHashCode() 
        {
            return base.GetHashCode();
        }
    }
}
