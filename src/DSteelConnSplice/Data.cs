/*
 * Holds the full parameter set of a steel splice connection between a primary and a secondary bar:
 * general options, the two bars, one plate per PlateType, one bolt set per BoltsSetType, and
 * welds. The constructors build or copy this set, and OnSetDefaults resets each part to its
 * default values. OnSave and OnLoad stream the parts in one fixed order, so both must change
 * together. ConvertContent2General and ConvertContent2Context translate plate material and bolt
 * class and diameter names between the source context and the general form. After a conversion
 * into the context, VerifyContent snaps each selection back onto the lists it can choose from.
 */
using System.Drawing;
using REX.Common.Geometry;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;
using REX.API.Steel;
using Autodesk.REX.Framework;
using REX.Common;
using System;
using System.IO;
using System.Collections.Generic;

namespace REX.DSteelConnSplice
{
    /// <summary>
    /// Connection data for the splice; the nested parameter classes serialize themselves by member
    /// name, and this class decides the order in which they are written and read.
    /// </summary>
    public class Data : REXConnectionData<Data>
    {
        //
        //==== Constructors ====
        //
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="Ext">Extension object reference</param>
        public Data(REXExtension Ext)
            : base(Ext)
        {
            // Version stamp handed to every nested OnSave call, so every part is written with the
            // same version value.
            VersionCurrent = 1;
            SerializeContext = ESerializeContext.ConnectionOnly;

            // SourceContext transferring is here
            SourceContext = ((Extension)ThisExtension).GetCurrentContext();

            // Each part is created here so that no reference is null when OnSetDefaults, OnSave or
            // OnLoad walks over them later.
            General = new GeneralParams();
            PrimaryBar = new BarParams();
            SecondaryBar = new BarParams();
            // Both arrays are sized by the trailing sentinel of their enum, giving one slot per
            // real value: 5 plates (Web through LowerFlangeInternal) and 6 bolt sets. Code
            // elsewhere indexes them by casting the enum to int.
            Plates = new PlateParams[((int)PlateParams.PlateType._plate_type_end)];
            Bolts = new BoltsParams[(int)BoltsParams.BoltsSetType._bolts_set_type_end];
                // New plates start as Web and new bolt sets as BoltsWebRight; the matching type
                // for each index is assigned only when OnSetDefaults passes it in.
                for (int i = 0; i < ((int)PlateParams.PlateType._plate_type_end); i++)
                {
                    Plates[i] = new PlateParams();
                }
                for (int i = 0; i < (int)BoltsParams.BoltsSetType._bolts_set_type_end; i++)
                {
                    Bolts[i] = new BoltsParams();
                }
            Welds = new WeldsParams();
            // These are the only plate material names VerifyContent accepts; a plate whose
            // material is not in this list is given the first entry.
            availableMaterials = new string[]{"aaa", "bbb", "ccc",};
            code = JointCodeNumber.keGenericCode;
            CodeName = "";
            // Repeats the field initializer's value, so both construction paths start at the same
            // point.
            Location = new Point(1, 1);
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="pattern">Object to be copied</param>
        public Data(Data pattern)
            : base(pattern.ThisExtension)
        {
            // The copy keeps the pattern's extension, version and serialize context, so the copy
            // saves in the same way as the original.
            VersionCurrent = pattern.VersionCurrent;
            SerializeContext = pattern.SerializeContext;

            // SourceContext transferring is here
            SourceContext = pattern.SourceContext;

            // Each part goes through its own copy constructor. BoltsParams copies its name and
            // diameter lists by reference, so a copy shares those lists with its pattern.
            General = new GeneralParams(pattern.General);
            PrimaryBar = new BarParams(pattern.PrimaryBar);
            SecondaryBar = new BarParams(pattern.SecondaryBar);
            Plates = new PlateParams[((int)PlateParams.PlateType._plate_type_end)];
            Bolts = new BoltsParams[(int)BoltsParams.BoltsSetType._bolts_set_type_end];
                for (int i = 0; i < ((int)PlateParams.PlateType._plate_type_end); i++)
                {
                    Plates[i] = new PlateParams(pattern.Plates[i]);
                }
                for (int i = 0; i < (int)BoltsParams.BoltsSetType._bolts_set_type_end; i++)
                {
                    Bolts[i] = new BoltsParams(pattern.Bolts[i]);
                }
            Welds = new WeldsParams(pattern.Welds);
            // The array reference is shared with the pattern and is not duplicated.
            availableMaterials = pattern.availableMaterials;
            code = pattern.code;
            CodeName = pattern.CodeName;
            Location = pattern.Location;
        }

        //
        //==== General Core Methods ====
        //
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Resets every part in place; the objects already created by the constructor are
            // reused, except that BarParams.SetDefaults replaces its Section.
            General.SetDefaults();

            // ElementParams
            PrimaryBar.SetDefaults();
            // SectionParams
            PrimaryBar.Section.type = 0;

            // Each bar gets a fresh SectionParams from SetDefaults; the section type is then set
            // to 0 explicitly.
            SecondaryBar.SetDefaults();
            // SectionParams
            SecondaryBar.Section.type = 0;

                // Passing the loop index as the enum gives each slot its own type, so after this
                // Plates[k].plateType == (PlateType)k, and the same holds for Bolts.
                for (int i = 0; i < ((int)PlateParams.PlateType._plate_type_end); i++)
                {
                    Plates[i].SetDefaults((PlateParams.PlateType)(i));
                }
                for (int i = 0; i < (int)BoltsParams.BoltsSetType._bolts_set_type_end; i++)
                {
                    Bolts[i].SetDefaults((BoltsParams.BoltsSetType)(i));
                }

            Welds.SetDefaults();
        }

        /// <summary>
        /// Writes the connection parts and then, when asked for, the additional parameters. OnLoad
        /// reads them back in exactly this order, so any reordering or new part has to be made in
        /// both methods.
        /// </summary>
        protected override bool OnSave(ref BinaryWriter Data)
        {
            // Connection parts are written only when the serialize context allows it; otherwise
            // the stream holds at most the additional parameters.
            if (IfSerializeConnection())
            {
                // Connection serialization

                // general serialization
                General.OnSave(ref Data, VersionCurrent);
                PrimaryBar.OnSave(ref Data, VersionCurrent);
                SecondaryBar.OnSave(ref Data, VersionCurrent);
                // Plates and bolt sets are written in array index order, which is enum order;
                // OnLoad depends on the same order to fill the right slots.
                foreach(PlateParams plate in Plates)
                    plate.OnSave(ref Data, VersionCurrent);
                foreach (BoltsParams element in Bolts)
                    element.OnSave(ref Data, VersionCurrent);
                Welds.OnSave(ref Data, VersionCurrent);
	        }

            // Additional parameters are skipped when they are null, and OnLoad skips them on the
            // same condition.
            if (IfSerializeAdditional() && AdditionalParameters != null)
            {
                AdditionalParameters.OnSave(ref Data, VersionCurrent);
            }

            return true;
        }

        /// <summary>
        /// Reads in OnSave's order using VersionLoaded, the version of the stream, rather than
        /// VersionCurrent. It fills the existing objects, so the arrays must already hold one
        /// instance per slot, as the constructors ensure.
        /// </summary>
        protected override bool OnLoad(ref BinaryReader Data)
        {
            if (IfSerializeConnection())
            {
                // general serialization
                General.OnLoad(ref Data, VersionLoaded);
                PrimaryBar.OnLoad(ref Data, VersionLoaded);
                SecondaryBar.OnLoad(ref Data, VersionLoaded);
                foreach (PlateParams plate in Plates)
                    plate.OnLoad(ref Data, VersionLoaded);
                foreach (BoltsParams element in Bolts)
                    element.OnLoad(ref Data, VersionLoaded);
                Welds.OnLoad(ref Data, VersionLoaded);
            }

            // Mirrors the guard in OnSave; with AdditionalParameters null nothing is read, which
            // matches a stream saved while it was null.
            if (IfSerializeAdditional() && AdditionalParameters != null)
            {
                AdditionalParameters.OnLoad(ref Data, VersionLoaded);
            }

            return true;
        }

        /// <summary>
        /// Takes over the parameter objects of d by reference, not by copy, so afterwards both
        /// instances point to the same General, bars, plates and welds.
        /// </summary>
        public override void ActualizeParameters(Data d)
        {
            General = d.General;
            PrimaryBar = d.PrimaryBar;
            SecondaryBar = d.SecondaryBar;
                // The arrays of this instance are kept and only their slots are replaced, so code
                // holding Plates or Bolts keeps a valid array.
                for (int i = 0; i < ((int)PlateParams.PlateType._plate_type_end); i++)
                {
                    Plates[i] = d.Plates[i];
                }
                for (int i = 0; i < (int)BoltsParams.BoltsSetType._bolts_set_type_end; i++)
                {
                    // The class and diameter name lists and the numeric diameters of this instance
                    // are kept, and the loaded selections are then matched against them.
                    string[] cls = Bolts[i].cls;
                    string[] diam = Bolts[i].diam;
                    List<double> diams = Bolts[i].diams;
                    // The incoming bolt set takes the slot, and the lists saved above are set back
                    // onto it.
                    Bolts[i] = d.Bolts[i];
                    Bolts[i].cls = cls;
                    Bolts[i].diam = diam;
                    Bolts[i].diams = diams;
                }
                // Re-resolves cls_idx, diam_idx and diameter from the selected names against the
                // restored lists; an unknown name falls back to entry 0.
                VerifyBoltsContent();
            Welds = d.Welds;
        }

        /// <summary>
        /// Reports whether d has the same section shape for both bars, comparing b, h, tf and tw
        /// within a tolerance. Other section fields, such as r and the names, are not compared.
        /// </summary>
        public override bool IfGeometryFit(Data d)
        {
            // Absolute tolerance in the units of the section dimensions. For example, h values of
            // 0.3 and 0.300004 differ by 4e-6 and still fit, while 0.3 and 0.30002 differ by 2e-5
            // and do not.
            double epsilon = 1e-5;
            // The first dimension that differs by more than epsilon ends the check with false.
            if (Math.Abs(d.PrimaryBar.Section.Dimens.b - PrimaryBar.Section.Dimens.b) > epsilon) return false;
            if (Math.Abs(d.PrimaryBar.Section.Dimens.h - PrimaryBar.Section.Dimens.h) > epsilon) return false;
            if (Math.Abs(d.PrimaryBar.Section.Dimens.tf - PrimaryBar.Section.Dimens.tf) > epsilon) return false;
            if (Math.Abs(d.PrimaryBar.Section.Dimens.tw - PrimaryBar.Section.Dimens.tw) > epsilon) return false;

            if (Math.Abs(d.SecondaryBar.Section.Dimens.b - SecondaryBar.Section.Dimens.b) > epsilon) return false;
            if (Math.Abs(d.SecondaryBar.Section.Dimens.h - SecondaryBar.Section.Dimens.h) > epsilon) return false;
            if (Math.Abs(d.SecondaryBar.Section.Dimens.tf - SecondaryBar.Section.Dimens.tf) > epsilon) return false;
            if (Math.Abs(d.SecondaryBar.Section.Dimens.tw - SecondaryBar.Section.Dimens.tw) > epsilon) return false;

            // Reached only when all eight dimension pairs agree within epsilon.
            return true;
        }
        //
        //==== Content Converter Method ====
        //
        /// <summary>
        /// Convert data units content (S/W) to the required context
        /// </summary>
        /// <param name="ContentConverter"></param>
        public override void ConvertContent2Context(IContentConverter ContentConverter)
        {
            // With no converter, nothing is converted and VerifyContent does not run either.
            if (ContentConverter != null)
            {
                Extension ext = (Extension)ThisExtension;
                // Filled by each ConvertGeneralToContext call through ref and passed on to LoadDB
                // right after, so the order of conversion and load within each step matters.
                string newContent = null;
                for (int i = 0; i < ((int)PlateParams.PlateType._plate_type_end); i++)
                {
                    // The plate's general content is turned into a material name of the source
                    // context.
                    Plates[i].materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.Material, Plates[i].Content, ref newContent);
                }
                for (int i = 0; i < (int)BoltsParams.BoltsSetType._bolts_set_type_end; i++)
                {
                    // Converts the stored general diameter under the contentDiam key into the
                    // selected diameter name, then loads the content produced by this conversion
                    // into the extension's bolt diameter database.
                    Bolts[i].diam_selected = ContentConverter.ConvertGeneralToContext(
                        SourceContext,
                        EContentType.BoltDiameter,
                        Bolts[i].ContentList[BoltsParams.contentDiam],
                        ref newContent);
                    // Must follow the diameter conversion and come before the class conversion,
                    // which overwrites newContent.
                    ext.LoadDB(EContentType.BoltDiameter, newContent);
                    Bolts[i].cls_selected = ContentConverter.ConvertGeneralToContext(
                        SourceContext,
                        EContentType.BoltClass,
                        Bolts[i].ContentList[BoltsParams.contentCls],
                        ref newContent);
                    ext.LoadDB(EContentType.BoltClass, newContent);
                }

                // Conversion can produce names that are not in the available lists, so the
                // selections are checked here; a name not found falls back to the first entry.
                VerifyContent();
            }
        }

        /// <summary>
        /// Convert data units content (S/W -> General)
        /// </summary>
        /// <param name="ContentConverter"></param>
        public override void ConvertContent2General(IContentConverter ContentConverter)
        {
            // Reverse of ConvertContent2Context: writes the general form of the current names back
            // into the content fields, and nothing else changes.
            if (ContentConverter != null)
            {
                for (int i = 0; i < ((int)PlateParams.PlateType._plate_type_end); i++)
                {
                    Plates[i].Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.Material, Plates[i].materialName, "");
                }
                for (int i = 0; i < (int)BoltsParams.BoltsSetType._bolts_set_type_end; i++)
                {
                    // Only the diameter conversion passes the bolt set's DBName; the material and
                    // class conversions pass an empty string.
                    Bolts[i].ContentList[BoltsParams.contentDiam] =
                        ContentConverter.ConvertContextToGeneral(
                        SourceContext,
                        EContentType.BoltDiameter,
                        Bolts[i].diam_selected,
                        Bolts[i].DBName);
                    // Stores the result under the contentCls key, the second key given to the base
                    // constructor of BoltsParams.
                    Bolts[i].ContentList[BoltsParams.contentCls] =
                        ContentConverter.ConvertContextToGeneral(
                        SourceContext,
                        EContentType.BoltClass,
                        Bolts[i].cls_selected,
                        "");
                }
            }
        }

        /// <summary>
        /// Replaces any plate material that is not in availableMaterials with the first available
        /// name, then checks the bolt selections. This requires availableMaterials to hold at least
        /// one entry.
        /// </summary>
        void VerifyContent()
        {
            // A List is built so Contains can be used; the comparison is ordinal and
            // case-sensitive.
            List<string> plateMaterial = new List<string>(availableMaterials);
            for (int i = 0; i < ((int)PlateParams.PlateType._plate_type_end); i++)
            {
                // For example, a material name not in the three-entry list becomes
                // availableMaterials[0].
                if (!plateMaterial.Contains(Plates[i].materialName))
                {
                    Plates[i].materialName = plateMaterial[0];
                }
            }

            VerifyBoltsContent();
        }

        /// <summary>
        /// For each bolt set, sets cls_idx and diam_idx to the position of the selected name in cls
        /// and diam. When the name is absent it falls back to entry 0 and rewrites the selection to
        /// match, so index and name agree. Both lists must hold at least one element.
        /// </summary>
        void VerifyBoltsContent()
        {
            bool found;
            for (int i = 0; i < (int)BoltsParams.BoltsSetType._bolts_set_type_end; i++)
            {
                found = false;
                // The loop does not stop at a match, so with duplicate names the last matching
                // position wins.
                for (int j = 0; j < Bolts[i].cls.Length; j++)
                {
                    if (Bolts[i].cls_selected == Bolts[i].cls[j])
                    {
                        Bolts[i].cls_idx = j;
                        found = true;
                    }
                }
                // With no match, index 0 and the name at index 0 are applied together.
                if (!found)
                {
                    Bolts[i].cls_idx = 0;
                    Bolts[i].cls_selected = Bolts[i].cls[0];
                }

                found = false;
                // Same search for the diameter, which also updates the numeric diameter. For
                // example, with diam {"M12","M16"}, diams {12,16} and diam_selected "M16",
                // diam_idx becomes 1 and diameter becomes 16.
                for (int j = 0; j < Bolts[i].diam.Length; j++)
                {
                    if (Bolts[i].diam_selected == Bolts[i].diam[j])
                    {
                        Bolts[i].diam_idx = j;
                        // diams can be shorter than diam; when so, diameter keeps its earlier
                        // value rather than indexing out of range.
                        if (j < Bolts[i].diams.Count)
                            Bolts[i].diameter = Bolts[i].diams[j];
                        found = true;
                    }
                }
                // Fallback when the selected diameter name is not in diam.
                if (!found)
                {
                    Bolts[i].diam_idx = 0;
                    // Sets the numeric diameter, when the list holds one, together with its index
                    // and name so the three stay consistent.
                    if (Bolts[i].diams.Count > 0)
                        Bolts[i].diameter = Bolts[i].diams[0];
                    Bolts[i].diam_selected = Bolts[i].diam[0];
                }
            }
        }

        //
        //==== Public Methods ====
        //

        public static void SaveSectionParams(ref SectionParams sectParams, ref BinaryWriter Data, long Version)
        {
            // Writes the layout that LoadSectionParams reads: three strings, an Int32 type, then
            // the five dimensions as doubles.
            Data.Write(sectParams.familyName);
            Data.Write(sectParams.name);
            Data.Write(sectParams.materialName);
            Data.Write(sectParams.type);
            SaveSectionDim(ref sectParams.Dimens, ref Data, Version);
        }

        /// <summary>
        /// Reads fields in the same order SaveSectionParams writes them; a change to one must be
        /// made in the other.
        /// </summary>
        public static void LoadSectionParams(ref SectionParams sectParams, ref BinaryReader Data, long Version)
        {
            sectParams.familyName = Data.ReadString();
            sectParams.name = Data.ReadString();
            sectParams.materialName = Data.ReadString();
            sectParams.type = Data.ReadInt32();
            LoadSectionDim(ref sectParams.Dimens, ref Data, Version);
        }

        /// <summary>
        /// Writes b, h, r, tf, tw as doubles, in the order LoadSectionDim reads them.
        /// </summary>
        public static void SaveSectionDim(ref REXSectionDimens sectParams, ref BinaryWriter Data, long Version)
        {
            Data.Write(sectParams.b);
            Data.Write(sectParams.h);
            Data.Write(sectParams.r);
            Data.Write(sectParams.tf);
            Data.Write(sectParams.tw);
        }

        /// <summary>
        /// Inverse of SaveSectionDim; reads five doubles in the order b, h, r, tf, tw.
        /// </summary>
        public static void LoadSectionDim(ref REXSectionDimens sectParams, ref BinaryReader Data, long Version)
        {
            sectParams.b = Data.ReadDouble();
            sectParams.h = Data.ReadDouble();
            sectParams.r = Data.ReadDouble();
            sectParams.tf = Data.ReadDouble();
            sectParams.tw = Data.ReadDouble();
        }

        //
        //==== Parameters and objects ====
        //
        public GeneralParams General;
        public BarParams PrimaryBar;
        public BarParams SecondaryBar;
        /// <summary>
        /// Indexed by (int)PlateParams.PlateType, one element per type.
        /// </summary>
        public PlateParams[] Plates;
        /// <summary>
        /// Indexed by (int)BoltsParams.BoltsSetType, one element per set.
        /// </summary>
        public BoltsParams[] Bolts;
        public WeldsParams Welds;

        /// <summary>
        /// Plate materials that VerifyContent accepts; its first entry is the fallback.
        /// </summary>
        public string[] availableMaterials;

        public ESteelConnectionContext Context;
        /// <summary>
        /// Both constructors assign this again; the copy constructor takes the pattern's value.
        /// </summary>
        public JointCodeNumber code = JointCodeNumber.keGenericCode;
        public string CodeName = "";

        public Point Location = new Point(1, 1);

        /// <summary>
        /// Returns the constant 1 whatever VersionCurrent or VersionLoaded hold.
        /// </summary>
        public int EsSerializationVersion
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// General connection options, serialized by the member names in GetMembersStringList. Only
        /// subType has custom read and write code.
        /// </summary>
        public class GeneralParams : REXSerializableObject
        {
            public bool isFromStructure;
            /// <summary>
            /// Saved as an Int32 through the special-member hooks below.
            /// </summary>
            public SubType subType;

            public bool symmetrical;
            public bool alignUpperBarsEdge;
            public bool theSameMaterialForAllComponents;
            public bool theSameSettingsForAllBolts;
            public bool theSameThicknessForWebWelds;
            public bool theSameThicknessForFlangeWelds;
            public double distanceBetweenBarsEdge;
            public double distanceFromBarAxis;

            public JointType primaryWebJointType;
            public JointType secondaryWebJointType;
            public JointType primaryUpperFlangeJointType;
            public JointType secondaryUpperFlangeJointType;
            public JointType primaryLowerFlangeJointType;
            public JointType secondaryLowerFlangeJointType;

            public string allComponentsMaterialName = "";

            /// <summary>
            /// Default constructor
            /// </summary>
            public GeneralParams()
            {
                // A new instance starts from the same values that SetDefaults restores later.
                SetDefaults();
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="pattern">Object to be copied</param>
            public GeneralParams(GeneralParams pattern)
            {
                subType = pattern.subType;
                isFromStructure = pattern.isFromStructure;
                symmetrical = pattern.symmetrical;
                alignUpperBarsEdge = pattern.alignUpperBarsEdge;
                theSameMaterialForAllComponents = pattern.theSameMaterialForAllComponents;
                theSameSettingsForAllBolts = pattern.theSameSettingsForAllBolts;
                theSameThicknessForWebWelds = pattern.theSameThicknessForWebWelds;
                theSameThicknessForFlangeWelds = pattern.theSameThicknessForFlangeWelds;
                distanceBetweenBarsEdge = pattern.distanceBetweenBarsEdge;
                distanceFromBarAxis = pattern.distanceFromBarAxis;

                primaryWebJointType = pattern.primaryWebJointType;
                secondaryWebJointType = pattern.secondaryWebJointType;
                primaryUpperFlangeJointType = pattern.primaryUpperFlangeJointType;
                secondaryUpperFlangeJointType = pattern.secondaryUpperFlangeJointType;
                primaryLowerFlangeJointType = pattern.primaryLowerFlangeJointType;
                secondaryLowerFlangeJointType = pattern.secondaryLowerFlangeJointType;

                allComponentsMaterialName = pattern.allComponentsMaterialName;
            }

            /// <summary>
            /// Gives a beam-to-beam splice, all six joints bolted, all flags off, zero distances
            /// and an empty material name.
            /// </summary>
            public void SetDefaults()
            {
                subType = SubType.beam2beam;
                isFromStructure = false;
                symmetrical = false;
                alignUpperBarsEdge = false;
                theSameMaterialForAllComponents = false;
                theSameSettingsForAllBolts = false;
                theSameThicknessForWebWelds = false;
                theSameThicknessForFlangeWelds = false;
                distanceBetweenBarsEdge = 0f;
                distanceFromBarAxis = 0f;

                primaryWebJointType = JointType.Bolted;
                secondaryWebJointType = JointType.Bolted;
                primaryUpperFlangeJointType = JointType.Bolted;
                secondaryUpperFlangeJointType = JointType.Bolted;
                primaryLowerFlangeJointType = JointType.Bolted;
                secondaryLowerFlangeJointType = JointType.Bolted;

                allComponentsMaterialName = "";
            }

            /// <summary>
            /// Returns true only after reading subType as an Int32; for any other member name it
            /// returns false and reads nothing.
            /// </summary>
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "subType")
                {
                    subType = (SubType)Data.ReadInt32();
                    return true;
                }
                else
                    return false;
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "subType")
                {
                    Data.Write((int)subType);
                    return true;
                }
                else
                    return false;
            }

            /// <summary>
            /// The names of the fields handled by serialization; a new field that should persist
            /// must be added here.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string>
                {
                    "subType",
                    "isFromStructure",
                    "symmetrical",
                    "alignUpperBarsEdge",
                    "theSameMaterialForAllComponents",
                    "theSameSettingsForAllBolts",
                    "theSameThicknessForWebWelds",
                    "theSameThicknessForFlangeWelds",
                    "distanceBetweenBarsEdge",
                    "distanceFromBarAxis",

                    "primaryWebJointType",
                    "secondaryWebJointType",
                    "primaryUpperFlangeJointType",
                    "secondaryUpperFlangeJointType",
                    "primaryLowerFlangeJointType",
                    "secondaryLowerFlangeJointType",

                    "allComponentsMaterialName",
                };
            }

            public enum JointType
            {
                Bolted, Welded
            }

            /// <summary>
            /// BEAM and C are aliases with the same value as beam2beam, so reading 0 yields
            /// beam2beam whichever name was used to write it.
            /// </summary>
            public enum SubType
            {
                beam2beam, column2column,
                BEAM = beam2beam, C = beam2beam
            }
        }

        /// <summary>
        /// One bar's number, cross section and the joint kind of its web and flange plates,
        /// serialized by member name.
        /// </summary>
        public class BarParams : REXSerializableObject
        {
            public int barNumber;
            public SectionParams Section;
            public PlatesJointType platesWebJointType;
            public PlatesJointType platesUpperFlangeJointType;
            public PlatesJointType platesLowerFlangeJointType;

            /// <summary>
            /// Default constructor
            /// </summary>
            public BarParams()
            {
                SetDefaults();
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="pattern">Object to be copied</param>
            public BarParams(BarParams pattern)
            {
                barNumber = pattern.barNumber;
                // A fresh SectionParams is filled through Copy, so the copy does not share its
                // section object with the pattern.
                Section = new SectionParams();
                Section.Copy(pattern.Section);
                platesWebJointType = pattern.platesWebJointType;
                platesUpperFlangeJointType = pattern.platesUpperFlangeJointType;
                platesLowerFlangeJointType = pattern.platesLowerFlangeJointType;
            }

            public void SetDefaults()
            {
                barNumber = 0;
                // Replaces the section object, so any reference to the old Section held elsewhere
                // no longer follows this bar.
                Section = new SectionParams();
                platesWebJointType = PlatesJointType.Bolted;
                platesUpperFlangeJointType = PlatesJointType.Bolted;
                platesLowerFlangeJointType = PlatesJointType.Bolted;
            }

            /// <summary>
            /// Section goes through the shared section reader, and the three joint kinds through
            /// Int32 casts; for any other name it returns false and reads nothing.
            /// </summary>
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "Section")
                {
                    REX.DSteelConnSplice.Data.LoadSectionParams(ref Section, ref Data, Version);
                    return true;
                }
                else if (member == "platesWebJointType")
                {
                    platesWebJointType = (PlatesJointType)Data.ReadInt32();
                    return true;
                }
                else if (member == "platesUpperFlangeJointType")
                {
                    platesUpperFlangeJointType = (PlatesJointType)Data.ReadInt32();
                    return true;
                }
                else if (member == "platesLowerFlangeJointType")
                {
                    platesLowerFlangeJointType = (PlatesJointType)Data.ReadInt32();
                    return true;
                }
                else
                    return false;
            }

            /// <summary>
            /// Mirrors LoadSpecialMember name by name with the same value widths, so a stream
            /// written here reads back through it.
            /// </summary>
            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "Section")
                {
                    REX.DSteelConnSplice.Data.SaveSectionParams(ref Section, ref Data, Version);
                    return true;
                }
                else if (member == "platesWebJointType")
                {
                    Data.Write((int)platesWebJointType);
                    return true;
                }
                else if (member == "platesUpperFlangeJointType")
                {
                    Data.Write((int)platesUpperFlangeJointType);
                    return true;
                }
                else if (member == "platesLowerFlangeJointType")
                {
                    Data.Write((int)platesLowerFlangeJointType);
                    return true;
                }
                else
                    return false;
            }

            /// <summary>
            /// barNumber is in the list but not handled by the special hooks above.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string>
                {
                    "barNumber",
                    "Section",
                    "platesWebJointType",
                    "platesUpperFlangeJointType",
                    "platesLowerFlangeJointType",
                };
            }

            public enum PlatesJointType
            {
                Bolted,
                Welded
            }
        }

        /// <summary>
        /// Size, placement and material of one splice plate; its material also passes through the
        /// content conversion in Data.
        /// </summary>
        public class PlateParams : REXSerializableContent
        {
            public PlateType plateType;
            public bool exist;
            public bool center;
            public bool oneSided;

            public double length;
            public double width;
            public double thick;
            public double distanceFromEdgeOrRightBarAxis;
            public double distanceFromLeftBarEdge;
            public double distanceFromRightBarEdge;

            public string materialName = "";

            /// <summary>
            /// Default constructor
            /// </summary>
            public PlateParams()
            {
                // A plate created without a type is a Web plate until SetDefaults is called with
                // another type.
                SetDefaults(PlateType.Web);
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="pattern">Object to be copied</param>
            public PlateParams(PlateParams pattern) : base(pattern)
            {
                plateType = pattern.plateType;
                exist = pattern.exist;
                center = pattern.center;
                oneSided = pattern.oneSided;

                length = pattern.length;
                width = pattern.width;
                thick = pattern.thick;
                distanceFromEdgeOrRightBarAxis = pattern.distanceFromEdgeOrRightBarAxis;
                distanceFromLeftBarEdge = pattern.distanceFromLeftBarEdge;
                distanceFromRightBarEdge = pattern.distanceFromRightBarEdge;

                materialName = pattern.materialName;
            }

            /// <summary>
            /// Turns the plate on and centred, two-sided and with all dimensions zero, and clears
            /// the material name, which VerifyContent later replaces with the first available one.
            /// </summary>
            public void SetDefaults(PlateType type)
            {
                plateType = type;
                exist = true;
                center = true;
                oneSided = false;

                length = 0.0;
                width = 0.0;
                thick = 0.0;
                distanceFromEdgeOrRightBarAxis = 0.0;
                distanceFromLeftBarEdge = 0.0;
                distanceFromRightBarEdge = 0.0;

                materialName = "";
            }

            /// <summary>
            /// Only plateType needs custom handling, read as an Int32 and cast to the enum.
            /// </summary>
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "plateType")
                {
                    plateType = (PlateType)Data.ReadInt32();
                    return true;
                }
                else
                    return false;
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "plateType")
                {
                    Data.Write((int)plateType);
                    return true;
                }
                else
                    return false;
            }

            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string>
                {
                    "plateType",
                    "exist",
                    "center",
                    "oneSided",

                    "length",
                    "width",
                    "thick",
                    "distanceFromEdgeOrRightBarAxis",
                    "distanceFromLeftBarEdge",
                    "distanceFromRightBarEdge",

                    "materialName",
                };
            }

            /// <summary>
            /// The member order sets the slot of each plate in Data.Plates.
            /// </summary>
            public enum PlateType
            {
                Web,
                UpperFlangeExternal,
                UpperFlangeInternal,
                LowerFlangeExternal,
                LowerFlangeInternal,
                /// <summary>
                /// Sentinel that counts the real values and sizes the arrays; it is not a plate
                /// type itself.
                /// </summary>
                _plate_type_end
            }
        }

        /// <summary>
        /// One bolt group: its diameter and class, chosen by name from lists, plus grade-related
        /// values and layout, with diameter and class also carried as content for conversion.
        /// </summary>
        public class BoltsParams : REXSerializableContent
        {
            // diameter section - for all sets
            public int diam_idx;
            /// <summary>
            /// Names for the diameter list. SetDefaults makes it a one-element array with a null
            /// entry, and it is left out of the serialized member list.
            /// </summary>
            public string[] diam;
            public double diameter;
            public string diam_selected;
            /// <summary>
            /// Numeric diameters that match diam by position; VerifyBoltsContent reads them only
            /// while the index is in range.
            /// </summary>
            public List<double> diams;

            // common section - for all sets
            public int cls_idx;
            public string[] cls;
            public string cls_selected;
            public ShearPortionType shearPortion;

            public char category;

            public double mi;
            public double ks;

            public bool center;
            public int rows;
            public int cols;
            public double height1;
            public double width1;
            public double spacingH;
            public double spacingV;

            public BoltsSetType boltsSetType;

            public string DBName;

            /// <summary>
            /// These are the ContentList keys registered by the default constructor and used by the
            /// converters in Data.
            /// </summary>
            public const string contentCls = "cls";
            public const string contentDiam = "diam";

            /// <summary>
            /// Default constructor
            /// </summary>
            public BoltsParams() : base(new string[] { contentDiam, contentCls })
            {
                // Registers both content keys with the base class before the defaults are set.
                SetDefaults(BoltsSetType.BoltsWebRight);
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="pattern">Object to be copied</param>
            public BoltsParams(BoltsParams pattern) : base(pattern)
            {
                boltsSetType = pattern.boltsSetType;

                diam_idx = pattern.diam_idx;
                // The name and value lists are shared with the pattern, not duplicated.
                diam = pattern.diam;
                diameter = pattern.diameter;
                diam_selected = pattern.diam_selected;
                diams = pattern.diams;

                cls_idx = pattern.cls_idx;
                cls = pattern.cls;
                cls_selected = pattern.cls_selected;
                shearPortion = pattern.shearPortion;

                category = pattern.category;

                mi = pattern.mi;
                ks = pattern.ks;

                center = pattern.center;
                rows = pattern.rows;
                cols = pattern.cols;
                height1 = pattern.height1;
                width1 = pattern.width1;
                spacingH = pattern.spacingH;
                spacingV = pattern.spacingV;

                DBName = pattern.DBName;
            }

            public void SetDefaults(BoltsSetType setType)
            {
                boltsSetType = setType;

                // An index of -1 means nothing has been resolved yet; VerifyBoltsContent sets the
                // index to a real position.
                diam_idx = -1;
                diam = new string[1];
                diameter = 16.0;
                diam_selected = "";
                diams = new List<double>();

                cls_idx = -1;
                cls = new string[1];
                cls_selected = "";
                shearPortion = ShearPortionType.Unthreaded;

                category = 'A';

                mi = 0.5;
                ks = 1.0;

                center = false;
                rows = 1;
                cols = 1;
                height1 = 0.0;
                width1 = 0.0;
                spacingH = 0.0;
                spacingV = 0.0;

                DBName = "";
            }

            /// <summary>
            /// Clears DBName before the base load runs, so after loading it is always empty.
            /// </summary>
            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                // Content converter always NULL - cannot be serialized
                DBName = "";

                return base.OnLoad(ref Data, Version);
            }

            /// <summary>
            /// diam, cls and DBName are left out of the list; the loaded selections are later
            /// resolved against whatever lists the instance already holds.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string>
                {
                    "boltsSetType",

                    "diam_idx",
                    "diameter",
                    "diam_selected",
                    "diams",

                    "cls_idx",
                    "cls_selected",
                    "shearPortion",

                    "category",

                    "mi",
                    "ks",

                    "center",
                    "rows",
                    "cols",
                    "height1",
                    "width1",
                    "spacingH",
                    "spacingV",
                };
            }

            /// <summary>
            /// diams is read as a list of doubles and shearPortion as an Int16; for any other name
            /// it returns false.
            /// </summary>
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "diams")
                {
                    diams = LoadDblList(ref Data);
                    return true;
                }
                else if (member == "shearPortion")
                {
                    // This enum is stored as Int16, unlike the Int32 used for the other enums in
                    // this file; the save side uses the same width.
                    shearPortion = (ShearPortionType)Data.ReadInt16();
                    return true;
                }
                return false;
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "diams")
                {
                    SaveDblList(diams, ref Data);
                    return true;
                }
                else if (member == "shearPortion")
                {
                    // Must stay Int16 to match LoadSpecialMember.
                    Data.Write((Int16)shearPortion);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// The member order sets the slot of each bolt set in Data.Bolts; the last member only
            /// counts the sets.
            /// </summary>
            public enum BoltsSetType
            {
                BoltsWebLeft,
                BoltsWebRight,
                BoltsUpperFlangeLeft,
                BoltsUpperFlangeRight,
                BoltsLowerFlangeLeft,
                BoltsLowerFlangeRight,
                _bolts_set_type_end,
            }

            public enum ShearPortionType
            {
                Unthreaded,
                Threaded,
                /// <summary>
                /// The alias names share values with Unthreaded and Threaded, so they read and
                /// write as the same numbers.
                /// </summary>
                Part_Without_Thread = Unthreaded, Part_With_Thread = Threaded
            }
        }

        /// <summary>
        /// Weld thickness for each plate location and side. It uses its own fixed binary layout and
        /// does not use the member-name list.
        /// </summary>
        public class WeldsParams : REXSerializableObject
        {
            public double webThicknessLeft;
            public double webThicknessRight;
            public double upperFlangeExternalThicknessLeft;
            public double upperFlangeExternalThicknessRight;
            public double upperFlangeInternalThicknessLeft;
            public double upperFlangeInternalThicknessRight;
            public double lowerFlangeExternalThicknessLeft;
            public double lowerFlangeExternalThicknessRight;
            public double lowerFlangeInternalThicknessLeft;
            public double lowerFlangeInternalThicknessRight;

            /// <summary>
            /// Default constructor
            /// </summary>
            public WeldsParams()
            {
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="pattern">Object to be copied</param>
            public WeldsParams(WeldsParams pattern)
            {
                webThicknessLeft = pattern.webThicknessLeft;
                webThicknessRight = pattern.webThicknessRight;
                upperFlangeExternalThicknessLeft = pattern.upperFlangeExternalThicknessLeft;
                upperFlangeExternalThicknessRight = pattern.upperFlangeExternalThicknessRight;
                upperFlangeInternalThicknessLeft = pattern.upperFlangeInternalThicknessLeft;
                upperFlangeInternalThicknessRight = pattern.upperFlangeInternalThicknessRight;
                lowerFlangeExternalThicknessLeft = pattern.lowerFlangeExternalThicknessLeft;
                lowerFlangeExternalThicknessRight = pattern.lowerFlangeExternalThicknessRight;
                lowerFlangeInternalThicknessLeft = pattern.lowerFlangeInternalThicknessLeft;
                lowerFlangeInternalThicknessRight = pattern.lowerFlangeInternalThicknessRight;
            }

            /// <summary>
            /// Sets every thickness to 0.001. The default constructor does not call this, so the
            /// fields stay zero until OnSetDefaults runs.
            /// </summary>
            public void SetDefaults()
            {
                webThicknessLeft = 0.001;
                webThicknessRight = 0.001;
                upperFlangeExternalThicknessLeft = 0.001;
                upperFlangeExternalThicknessRight = 0.001;
                upperFlangeInternalThicknessLeft = 0.001;
                upperFlangeInternalThicknessRight = 0.001;
                lowerFlangeExternalThicknessLeft = 0.001;
                lowerFlangeExternalThicknessRight = 0.001;
                lowerFlangeInternalThicknessLeft = 0.001;
                lowerFlangeInternalThicknessRight = 0.001;
            }

            /// <summary>
            /// Reads ten doubles in the order OnSave writes them; Version does not affect the
            /// layout.
            /// </summary>
            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                webThicknessLeft = Data.ReadDouble();
                webThicknessRight = Data.ReadDouble();
                upperFlangeExternalThicknessLeft = Data.ReadDouble();
                upperFlangeExternalThicknessRight = Data.ReadDouble();
                upperFlangeInternalThicknessLeft = Data.ReadDouble();
                upperFlangeInternalThicknessRight = Data.ReadDouble();
                lowerFlangeExternalThicknessLeft = Data.ReadDouble();
                lowerFlangeExternalThicknessRight = Data.ReadDouble();
                lowerFlangeInternalThicknessLeft = Data.ReadDouble();
                lowerFlangeInternalThicknessRight = Data.ReadDouble();

                return true;
            }

            /// <summary>
            /// Writes the ten thicknesses as doubles, web first, then the upper and lower flanges,
            /// each with the left value before the right.
            /// </summary>
            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                Data.Write(webThicknessLeft);
                Data.Write(webThicknessRight);
                Data.Write(upperFlangeExternalThicknessLeft);
                Data.Write(upperFlangeExternalThicknessRight);
                Data.Write(upperFlangeInternalThicknessLeft);
                Data.Write(upperFlangeInternalThicknessRight);
                Data.Write(lowerFlangeExternalThicknessLeft);
                Data.Write(lowerFlangeExternalThicknessRight);
                Data.Write(lowerFlangeInternalThicknessLeft);
                Data.Write(lowerFlangeInternalThicknessRight);

                return true;
            }
        }
    }
}
