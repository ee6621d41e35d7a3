/*
 * Holds the full parameter set of one beam-to-column end-plate joint and stores it with
 * reflection-driven binary serialization. The settings are grouped into Params parts, and Parts
 * lists them in one fixed order that OnSave, OnLoad and Clone all walk, so the byte layout follows
 * that order. Each Params part writes its public fields, with lists of doubles and enums handled
 * specially and catalogue arrays left out; SectionPart writes a section's names and dimensions as
 * one block. OnSetDefaults fills a starting joint, the copy constructor deep-copies another Data
 * through an in-memory save and load, and ConvertContent2Context maps component materials onto the
 * context's material list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnB2CEP
{
    /// <summary>
    /// Settings of one beam-to-column end-plate joint (a knee joint: the beam's end plate bolted or welded to the
    /// column flange): the members, the front and column plates, the bolts, brackets, tension plates, stiffeners,
    /// welds and the code parameters. Lengths in base units (m). The parts are saved in the order of the fields.
    /// </summary>
    public class Data : REXConnectionData<Data>
    {
        /// <summary>
        /// The fields below are the same parts, in the same order, that Parts returns; Clone and
        /// ActualizeParameters also name each of them, so adding a part means updating all four
        /// places.
        /// </summary>
        public GlobalParams Global = new GlobalParams();
        public BeamParams Beam = new BeamParams();
        public SectionParams Column = new SectionParams();
        public PlatesParams Plates = new PlatesParams();
        public BoltsParams Bolts = new BoltsParams();
        public BracketParams BracketUpper = new BracketParams();
        public BracketParams BracketLower = new BracketParams();
        public TensionPlateParams TensionPlateUpper = new TensionPlateParams();
        public TensionPlateParams TensionPlateLower = new TensionPlateParams();
        public StiffenersParams Stiffeners = new StiffenersParams();
        public StiffenerDetailsParams StiffenerDetails = new StiffenerDetailsParams();
        public WeldsParams Welds = new WeldsParams();
        public ParamCM66 CM66Params = new ParamCM66();
        public ParamEC32 EC32Params = new ParamEC32();
        public ParamPN90 PN90Params = new ParamPN90();

        public Data(REXExtension Ext)
            : base(Ext)
        {
            // Raise this number whenever the bytes written by the parts change; VersionLoaded is
            // compared against it on load and is passed to every part's OnLoad.
            VersionCurrent = 1;
            SerializeContext = ESerializeContext.ConnectionOnly;
            // The cast requires ThisExtension to be this module's Extension; any other extension
            // type throws InvalidCastException here.
            SourceContext = ((Extension)ThisExtension).GetCurrentContext();
            code = (JointCodeNumber)528;
            Location = new Point(1, 1);
        }

        /// <summary>A copy of the pattern's parameters (GetConnectionData hands it out).</summary>
        public Data(Data pattern)
            : base(pattern.ThisExtension)
        {
            // The header values are copied one by one, and only the connection parameters go
            // through Clone, so the new object starts in the same context, code and location as
            // the pattern.
            VersionCurrent = pattern.VersionCurrent;
            SerializeContext = pattern.SerializeContext;
            SourceContext = pattern.SourceContext;
            code = pattern.code;
            CodeName = pattern.CodeName;
            Location = pattern.Location;
            availableMaterials = pattern.availableMaterials;
            // ActualizeParameters takes over part references, so it is given a fresh Clone;
            // passing pattern itself would make both objects share and edit the same parts.
            ActualizeParameters(pattern.Clone());
        }

        /// <summary>The version of the data written into the BIM host's extensible storage.</summary>
        public int EsSerializationVersion
        {
            // A constant, kept apart from VersionCurrent, so the layout in the host's extensible
            // storage can be versioned on its own.
            get { return 1; }
        }

        /// <summary>The version of the data loaded last (the current one for new data).</summary>
        public long VersionData
        {
            // Example: new data has VersionLoaded 0, so this returns VersionCurrent, 1; data
            // loaded from a version-1 file returns 1 from VersionLoaded.
            get { return VersionLoaded > 0 ? VersionLoaded : VersionCurrent; }
        }

        private IEnumerable<Params> Parts
        {
            get
            {
                // A new array is built on each call, and the column is wrapped in a fresh
                // ColumnPart over the current Column, so the wrapper always writes or reads
                // whatever object Column holds at that moment. Files saved earlier only load
                // correctly while this order stays the same.
                return new Params[] { Global, Beam, new ColumnPart(Column), Plates, Bolts, BracketUpper, BracketLower, TensionPlateUpper,
                    TensionPlateLower, Stiffeners, StiffenerDetails, Welds, CM66Params, EC32Params, PN90Params };
            }
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // The defaults describe a bolted beam-to-column knee that was not taken from the
            // structure.
            Global.kneeType = GlobalParams.Type.beam2column;
            Global.isBolted = true;
            Global.isFromStructure = false;
            Global.isDefComponentMaterialSet = false;
            // The same array becomes both the joint's own material list and the base's
            // availableMaterials; defComponentMaterialName takes its first entry, "S235".
            Global.availableMaterials = new[] { "S235", "S275", "S355" };
            Global.defComponentMaterialName = Global.availableMaterials[0];
            availableMaterials = Global.availableMaterials;

            // Example of how the plates fit these members: BeamMember.GetExtensionNeeded subtracts
            // h/2 + front plate thick = 0.15 + 0.02 = 0.17 from the beam's dx, and
            // ColumnMember.GetExtensionNeeded compares half the front plate's dimY, 0.2, with the
            // room above or below the joint.
            SetSection(Column, "HEB 300", 0.3, 0.3, 0.011, 0.019, 0.027);
            SetSection(Beam.Section, "IPE 300", 0.3, 0.15, 0.0071, 0.0107, 0.015);
            Beam.angle = 0;

            // Set takes width, height, thickness and material in that order: dimX 0.3, dimY 0.4,
            // thick 0.02.
            Plates.Front.Params.Dimens.Set(0.3, 0.4, 0.02, "S235");
            Plates.Front.autoPlateHeight = false;
            Plates.Front.posUp = 0.05;
            Plates.Front.posDown = 0.05;
            Plates.ColumnUp.Params.Dimens.Set(0.14, 0.15, 0.019, "S235");
            // Both column plates get full dimensions but exist false, so the user only has to
            // switch them on.
            Plates.ColumnUp.exist = false;
            Plates.ColumnUp.pos = 0.05;
            Plates.ColumnDown.Params.Dimens.Set(0.14, 0.15, 0.019, "S235");
            Plates.ColumnDown.exist = false;
            Plates.ColumnDown.pos = 0.05;

            // Bolts, brackets, tension plates, stiffeners, welds and the three code parameter sets
            // each fill themselves; stiffener details have no SetDefaults and are set field by
            // field here.
            Bolts.SetDefaults();
            BracketUpper.SetDefaults();
            BracketLower.SetDefaults();
            TensionPlateUpper.SetDefaults();
            TensionPlateLower.SetDefaults();
            Stiffeners.SetDefaults();
            StiffenerDetails.stiffChamf = 0.015;
            StiffenerDetails.ribColumnChamf = 0.015;
            StiffenerDetails.ribBeamChamf = 0.015;
            StiffenerDetails.isRibChamfStraight = true;
            Welds.SetDefaults();
            CM66Params.SetDefaults();
            EC32Params.SetDefaults();
            PN90Params.SetDefaults();
        }

        /// <summary>
        /// Fills a section by hand: familyName is the text before the first space, for example "HEB
        /// 300" gives "HEB", and both flange widths bf and bf2 are set to b.
        /// </summary>
        private static void SetSection(SectionParams section, string name, double h, double b, double tw, double tf, double r)
        {
            section.name = name;
            section.familyName = name.Split(' ')[0];
            section.materialName = "S235";
            section.Dimens.h = h;
            section.Dimens.b = b;
            section.Dimens.bf = b;
            section.Dimens.bf2 = b;
            section.Dimens.tw = tw;
            section.Dimens.tf = tf;
            section.Dimens.r = r;
        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            // The parts are written only when the serialize context calls for the connection, and
            // the additional parameters after them; OnLoad checks the same two conditions in the
            // same order, so the reads line up with the writes.
            if (IfSerializeConnection())
            {
                foreach (Params part in Parts)
                {
                    // Every part is written with the current version, so a part's OnSave always
                    // produces the newest layout.
                    part.OnSave(ref Data, VersionCurrent);
                }
            }

            if (IfSerializeAdditional() && AdditionalParameters != null)
            {
                AdditionalParameters.OnSave(ref Data, VersionCurrent);
            }

            return true;
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            if (IfSerializeConnection())
            {
                foreach (Params part in Parts)
                {
                    // Each part reads with the version the file was written in, which lets a part
                    // branch on older layouts.
                    part.OnLoad(ref Data, VersionLoaded);
                }
            }

            if (IfSerializeAdditional() && AdditionalParameters != null)
            {
                AdditionalParameters.OnLoad(ref Data, VersionLoaded);
            }

            return true;
        }

        /// <summary>A deep copy of the parameters, through the parts' own serialization.</summary>
        private Data Clone()
        {
            // MemberwiseClone copies the base's and Data's own fields by reference; every part
            // field is then replaced by a new empty instance so the copy shares no part with this
            // object.
            Data copy = (Data)MemberwiseClone();
            copy.Global = new GlobalParams(); copy.Beam = new BeamParams(); copy.Column = new SectionParams();
            copy.Plates = new PlatesParams(); copy.Bolts = new BoltsParams(); copy.BracketUpper = new BracketParams();
            copy.BracketLower = new BracketParams(); copy.TensionPlateUpper = new TensionPlateParams();
            copy.TensionPlateLower = new TensionPlateParams(); copy.Stiffeners = new StiffenersParams();
            copy.StiffenerDetails = new StiffenerDetailsParams(); copy.Welds = new WeldsParams(); copy.CM66Params = new ParamCM66();
            copy.EC32Params = new ParamEC32(); copy.PN90Params = new ParamPN90();
            // The round trip uses the parts' own OnSave and OnLoad, so any field a part writes is
            // copied deeply without a hand-written copy per class.
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryWriter writer = new BinaryWriter(stream);
                foreach (Params part in Parts)
                {
                    part.OnSave(ref writer, VersionCurrent);
                }
                // The stream must be rewound before reading, or the reader would start at its end
                // and read nothing.
                stream.Position = 0;
                BinaryReader reader = new BinaryReader(stream);
                // copy.Parts wraps copy.Column, so the column bytes written from this object land
                // in the copy's new section.
                foreach (Params part in copy.Parts)
                {
                    // The bytes were just written with VersionCurrent, so they are read back with
                    // the same version, not VersionLoaded.
                    part.OnLoad(ref reader, VersionCurrent);
                }
            }
            // These catalogue fields are left out of serialization by Params.GetMembersStringList,
            // so they are copied by hand: the two string arrays and availableMaterials by
            // reference, the diameters as a new list.
            copy.Global.availableMaterials = Global.availableMaterials;
            copy.Bolts.cls = Bolts.cls;
            copy.Bolts.diam = Bolts.diam;
            copy.Bolts.diams = new List<double>(Bolts.diams);
            return copy;
        }

        /// <summary>Takes over the connection parameters of another data object.</summary>
        public override void ActualizeParameters(Data d)
        {
            // Only references are taken over; after this call this object and d hold the very same
            // part objects, and a change through either is seen by both.
            Global = d.Global;
            Beam = d.Beam;
            Column = d.Column;
            Plates = d.Plates;
            Bolts = d.Bolts;
            BracketUpper = d.BracketUpper;
            BracketLower = d.BracketLower;
            TensionPlateUpper = d.TensionPlateUpper;
            TensionPlateLower = d.TensionPlateLower;
            Stiffeners = d.Stiffeners;
            StiffenerDetails = d.StiffenerDetails;
            Welds = d.Welds;
            CM66Params = d.CM66Params;
            EC32Params = d.EC32Params;
            PN90Params = d.PN90Params;
        }

        /// <summary>The materials of the components not in the context's list become its first one.</summary>
        public override void ConvertContent2Context(IContentConverter ContentConverter)
        {
            // Example: with the list {"S235", "S275", "S355"}, a component set to "S460" becomes
            // "S235", while one set to "S355" keeps it.
            string[] materials = Global.availableMaterials;
            if (materials == null || materials.Length == 0)
            {
                // With no list to map onto, every material is left as it is.
                return;
            }

            foreach (Action<Func<string, string>> convert in MaterialSlots())
            {
                // Each slot reads its current name, passes it through the mapping and writes the
                // result back.
                convert(name => materials.Contains(name) ? name : materials[0]);
            }
        }

        /// <summary>
        /// Nothing is converted back; materials are only adjusted toward a context, in
        /// ConvertContent2Context.
        /// </summary>
        public override void ConvertContent2General(IContentConverter ContentConverter)
        {
        }

        /// <summary>
        /// One setter per component material, eleven in all; the beam and column section materials
        /// and the bolts are not among them, so ConvertContent2Context never changes them.
        /// </summary>
        private IEnumerable<Action<Func<string, string>>> MaterialSlots()
        {
            yield return f => Plates.Front.Params.Dimens.materialName = f(Plates.Front.Params.Dimens.materialName);
            yield return f => Plates.ColumnUp.Params.Dimens.materialName = f(Plates.ColumnUp.Params.Dimens.materialName);
            yield return f => Plates.ColumnDown.Params.Dimens.materialName = f(Plates.ColumnDown.Params.Dimens.materialName);
            yield return f => BracketUpper.materialName = f(BracketUpper.materialName);
            yield return f => BracketLower.materialName = f(BracketLower.materialName);
            yield return f => TensionPlateUpper.materialName = f(TensionPlateUpper.materialName);
            yield return f => TensionPlateLower.materialName = f(TensionPlateLower.materialName);
            yield return f => Stiffeners.HorClmn.materialName = f(Stiffeners.HorClmn.materialName);
            yield return f => Stiffeners.VerBeam.materialName = f(Stiffeners.VerBeam.materialName);
            yield return f => Stiffeners.AddClmnWeb.Plate.Dimens.materialName = f(Stiffeners.AddClmnWeb.Plate.Dimens.materialName);
            yield return f => Stiffeners.AddClmnWeb.Diagonal.materialName = f(Stiffeners.AddClmnWeb.Diagonal.materialName);
        }

        /// <summary>
        /// A part of the data: its public fields of plain types and its parts are written by name in their declared
        /// order (lists of numbers as their count and values; the context's catalogues are not written).
        /// </summary>
        public class Params : REXSerializableObject
        {
            protected override List<string> GetMembersStringList(long Version)
            {
                // String arrays, SectionParams fields and the field named "diams" are dropped, so
                // the catalogues (cls, diam, diams, availableMaterials) are never written.
                // Example: for BoltsParams, cls_idx, diam_idx, cls_selected and diam_selected are
                // kept, so the choice survives while its catalogue must come from elsewhere.
                return GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Where(f => f.FieldType != typeof(string[]) && f.FieldType != typeof(SectionParams) && f.Name != "diams")
                    .Select(f => f.Name).ToList();
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                object value = GetType().GetField(member).GetValue(this);
                // A list of doubles is written as its Int32 count followed by each value;
                // LoadSpecialMember reads it back the same way.
                if (value is List<double> list)
                {
                    Data.Write(list.Count);
                    foreach (double item in list)
                    {
                        Data.Write(item);
                    }
                    return true;
                }
                // Enums are written as Int32 numbers, so reordering or inserting enum values
                // changes what files saved earlier mean.
                if (value is Enum)
                {
                    Data.Write(Convert.ToInt32(value));
                    return true;
                }
                // Any other type is not written here.
                return false;
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                FieldInfo field = GetType().GetField(member);
                // The field's declared type chooses the reading, since nothing has been read yet
                // to test; a fresh list replaces the old one instead of being appended to.
                if (field.FieldType == typeof(List<double>))
                {
                    int count = Data.ReadInt32();
                    List<double> list = new List<double>();
                    for (int i = 0; i < count; i++)
                    {
                        list.Add(Data.ReadDouble());
                    }
                    field.SetValue(this, list);
                    return true;
                }
                if (field.FieldType.IsEnum)
                {
                    // Enum.ToObject accepts any Int32, including numbers with no named value, so
                    // no range check happens on load.
                    field.SetValue(this, Enum.ToObject(field.FieldType, Data.ReadInt32()));
                    return true;
                }
                return false;
            }
        }

        /// <summary>A section's names and dimensions, written as a part.</summary>
        public class SectionPart : Params
        {
            protected readonly SectionParams Section;

            public SectionPart(SectionParams section)
            {
                Section = section;
            }

            /// <summary>
            /// A single entry stands for the whole section: SaveSpecialMember and LoadSpecialMember
            /// ignore the member name and handle every value in one block.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string> { "section" };
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                // Null names are written as empty strings, so after a load they come back as ""
                // rather than null. The block is three strings, two Int32 values, then seven
                // doubles, and LoadSpecialMember reads them in exactly this order.
                Data.Write(Section.familyName ?? ""); Data.Write(Section.name ?? ""); Data.Write(Section.materialName ?? "");
                Data.Write(Section.type); Data.Write(Section.shapeType);
                foreach (double value in new[] { Section.Dimens.h, Section.Dimens.b, Section.Dimens.bf, Section.Dimens.bf2, Section.Dimens.tw,
                    Section.Dimens.tf, Section.Dimens.r })
                {
                    Data.Write(value);
                }
                return true;
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                // The values are read into the wrapped SectionParams itself, so the object passed
                // to the constructor is the one that changes.
                Section.familyName = Data.ReadString(); Section.name = Data.ReadString(); Section.materialName = Data.ReadString();
                Section.type = Data.ReadInt32(); Section.shapeType = Data.ReadInt32();
                Section.Dimens.h = Data.ReadDouble(); Section.Dimens.b = Data.ReadDouble(); Section.Dimens.bf = Data.ReadDouble();
                Section.Dimens.bf2 = Data.ReadDouble(); Section.Dimens.tw = Data.ReadDouble(); Section.Dimens.tf = Data.ReadDouble();
                Section.Dimens.r = Data.ReadDouble();
                return true;
            }
        }

        /// <summary>
        /// Adds nothing to SectionPart; the column's section is written exactly like the beam's.
        /// </summary>
        private sealed class ColumnPart : SectionPart
        {
            public ColumnPart(SectionParams section) : base(section) { }
        }

        /// <summary>The kind of joint, how it is fixed and the default material of its components.</summary>
        public class GlobalParams : Params
        {
            /// <summary>
            /// Saved as an Int32, so the order of these values is part of the file layout.
            /// </summary>
            public enum Type { beam2column, beam2column_continue, beam2beam }

            public Type kneeType;
            public bool isBolted = true;
            public bool isFromStructure;
            public bool isDefComponentMaterialSet;
            public string defComponentMaterialName = "";
            /// <summary>
            /// String arrays are not serialized, so this list does not survive a save and load;
            /// Clone copies it by hand.
            /// </summary>
            public string[] availableMaterials = new string[0];
        }

        /// <summary>The beam: its section and its slope.</summary>
        public class BeamParams : Params
        {
            public SectionParams Section = new SectionParams();
            public double angle;

            /// <summary>
            /// The section comes first, then the angle, in this fixed order, since the
            /// reflection-based list would drop the SectionParams field.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string> { "Section", "angle" };
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                // The section is written through a temporary SectionPart over the same object; for
                // "angle" the && stops at the name test and false is returned.
                return member == "Section" && new SectionPart(Section).OnSave(ref Data, Version);
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                return member == "Section" && new SectionPart(Section).OnLoad(ref Data, Version);
            }
        }

        /// <summary>A plate's width, height, thickness and material.</summary>
        public class PlateDimens : Params
        {
            public double dimX;
            public double dimY;
            public double thick;
            public string materialName = "";

            /// <summary>
            /// Sets all four values at once, in the order width, height, thickness, material.
            /// </summary>
            public void Set(double x, double y, double t, string material)
            {
                dimX = x; dimY = y; thick = t; materialName = material;
            }
        }

        public class PlateParams : Params
        {
            public PlateDimens Dimens = new PlateDimens();
        }

        /// <summary>The end plate: its place above and below the beam.</summary>
        public class FrontPlateParams : Params
        {
            public PlateParams Params = new PlateParams();
            public bool autoPlateHeight;
            public double posUp;
            public double posDown;
        }

        /// <summary>A plate in the column's web opposite a beam flange.</summary>
        public class ColumnPlateParams : Params
        {
            public PlateParams Params = new PlateParams();
            public bool exist;
            public double pos;
        }

        public class PlatesParams : Params
        {
            public FrontPlateParams Front = new FrontPlateParams();
            public ColumnPlateParams ColumnUp = new ColumnPlateParams();
            public ColumnPlateParams ColumnDown = new ColumnPlateParams();
        }

        /// <summary>The end plate's bolts: class and diameter (from the context's catalogue), rows, columns, spacings.</summary>
        public class BoltsParams : Params
        {
            /// <summary>
            /// Saved as an Int32, so the order of these values is part of the file layout.
            /// </summary>
            public enum ShearPortionType { threaded, unthreaded }

            /// <summary>
            /// The catalogues cls, diam and diams are not serialized; the _idx and _selected fields
            /// are what a save keeps.
            /// </summary>
            public string[] cls = new string[0];
            public string[] diam = new string[0];
            public List<double> diams = new List<double>();
            public int cls_idx;
            public int diam_idx;
            public string cls_selected = "";
            public string diam_selected = "";
            public double diameter;
            public int rows;
            public int cols;
            public double dist_h1;
            public List<double> horSpac = new List<double>();
            public List<double> verSpac = new List<double>();
            public List<double> quantityH = new List<double>();
            public bool symmetry;
            public bool equalSpac;
            public bool equalHorSpac;
            public bool boltsNumSymmetry;
            public ShearPortionType shearPortion;

            public void SetDefaults()
            {
                // Example: index 2 selects "8.8" from cls, and from the diameters "M20" with
                // diameter 0.02; the three arrays are parallel by index.
                cls = new[] { "4.6", "5.6", "8.8", "10.9" };
                diam = new[] { "M12", "M16", "M20", "M24", "M27", "M30" };
                diams = new List<double> { 0.012, 0.016, 0.02, 0.024, 0.027, 0.03 };
                cls_idx = 2;
                diam_idx = 2;
                cls_selected = cls[cls_idx];
                diam_selected = diam[diam_idx];
                diameter = diams[diam_idx];
                // In these defaults verSpac holds three values for four rows and horSpac one value
                // for two columns, and quantityH holds one value per row.
                rows = 4;
                cols = 2;
                dist_h1 = 0.05;
                horSpac = new List<double> { 0.1 };
                verSpac = new List<double> { 0.1, 0.1, 0.1 };
                quantityH = new List<double> { 2, 2, 2, 2 };
                symmetry = false;
                equalSpac = true;
                equalHorSpac = true;
                boltsNumSymmetry = true;
                shearPortion = ShearPortionType.threaded;
            }
        }

        /// <summary>A haunch (bracket) under or over the beam, or a vertical stiffener in its place.</summary>
        public class BracketParams : Params
        {
            /// <summary>
            /// Saved as an Int32; none means neither a haunch nor a vertical stiffener is placed.
            /// </summary>
            public enum Type { none, bracket, vstiff }

            public Type type;
            public double angle;
            public double height;
            public double length;
            public double width;
            public double flange;
            public double web;
            public string materialName = "S235";

            public void SetDefaults()
            {
                type = Type.none;
                angle = 0;
                height = 0.15;
                length = 0.4;
                width = 0.15;
                flange = 0.0107;
                web = 0.0071;
                materialName = "S235";
            }
        }

        /// <summary>A plate on the column flange at the beam's tension flange.</summary>
        public class TensionPlateParams : Params
        {
            public bool exist;
            public double dimX;
            public double dimY;
            public double thick;
            public string materialName = "S235";

            public void SetDefaults()
            {
                exist = false;
                dimX = 0.3;
                dimY = 0.15;
                thick = 0.01;
                materialName = "S235";
            }
        }

        public class StiffenersParams : Params
        {
            /// <summary>A pair of stiffeners (upper and lower).</summary>
            public class PairParams : Params
            {
                public bool exist;
                public double upThick;
                public double downThick;
                public string materialName = "S235";
            }

            /// <summary>The column web's additional stiffening: a plate or a diagonal.</summary>
            public class AdditionalOnColumn : Params
            {
                /// <summary>
                /// Chooses which of Diagonal and Plate applies; ConnectionB2C takes the material
                /// from Diagonal only for diagonal and from Plate otherwise, including none.
                /// </summary>
                public enum Type { none, plate, diagonal }

                public class DiagonalOnWeb : Params
                {
                    public enum Type { left, right, dbl }

                    public Type type;
                    public double thick;
                    public string materialName = "S235";
                }

                public class WebPlate : Params
                {
                    public PlateDimens Dimens = new PlateDimens();
                    public bool bilateral;
                }

                /// <summary>
                /// Both Diagonal and Plate are always kept and saved, whichever type is chosen.
                /// </summary>
                public Type type;
                public DiagonalOnWeb Diagonal = new DiagonalOnWeb();
                public WebPlate Plate = new WebPlate();
            }

            public PairParams HorClmn = new PairParams();
            public PairParams VerBeam = new PairParams();
            public AdditionalOnColumn AddClmnWeb = new AdditionalOnColumn();

            public void SetDefaults()
            {
                // Only the horizontal column stiffeners are on by default; the beam stiffeners and
                // the extra column web stiffening start off.
                HorClmn.exist = true;
                HorClmn.upThick = 0.01;
                HorClmn.downThick = 0.01;
                HorClmn.materialName = "S235";
                VerBeam.exist = false;
                VerBeam.upThick = 0.01;
                VerBeam.downThick = 0.01;
                VerBeam.materialName = "S235";
                AddClmnWeb.type = AdditionalOnColumn.Type.none;
                AddClmnWeb.Diagonal.type = AdditionalOnColumn.DiagonalOnWeb.Type.left;
                AddClmnWeb.Diagonal.thick = 0.01;
                AddClmnWeb.Diagonal.materialName = "S235";
                AddClmnWeb.Plate.Dimens.Set(0.2, 0.3, 0.01, "S235");
                AddClmnWeb.Plate.bilateral = false;
            }
        }

        public class StiffenerDetailsParams : Params
        {
            public double stiffChamf;
            public double ribColumnChamf;
            public double ribBeamChamf;
            public bool isRibChamfStraight;
        }

        /// <summary>Weld throats.</summary>
        public class WeldsParams : Params
        {
            public class PlateWelds : Params
            {
                public double hor;
                public double ver;
            }

            public class BracketWelds : Params
            {
                public double flange;
                public double web;
            }

            public double flange;
            public double web;
            public double stiff;
            public PlateWelds Plate = new PlateWelds();
            public BracketWelds BracketUp = new BracketWelds();
            public BracketWelds BracketLow = new BracketWelds();

            public void SetDefaults()
            {
                flange = 0.008;
                web = 0.005;
                stiff = 0.005;
                Plate.hor = 0.005;
                Plate.ver = 0.005;
                BracketUp.flange = 0.005;
                BracketUp.web = 0.005;
                BracketLow.flange = 0.005;
                BracketLow.web = 0.005;
            }
        }

        /// <summary>The CM66 code's parameters.</summary>
        public class ParamCM66 : Params
        {
            /// <summary>
            /// Both enums are saved as Int32 numbers, so their order is part of the file layout.
            /// </summary>
            public enum AnalisysBolts { bolts_elastic, bolts_plastic }
            public enum AnalisysWebColumn { NF_CM66, CTICM }

            public AnalisysBolts analBolts;
            public AnalisysWebColumn analWebColumn;
            public double coeff_friction;

            public void SetDefaults()
            {
                analBolts = AnalisysBolts.bolts_plastic;
                analWebColumn = AnalisysWebColumn.CTICM;
                coeff_friction = 0.3;
            }
        }

        /// <summary>The Eurocode 3 parameters: global analysis, frame type, lengths for the stiffness, slip factors.</summary>
        public class ParamEC32 : Params
        {
            /// <summary>
            /// Saved as Int32 numbers like the other enums, so their order must not change.
            /// </summary>
            public enum GlobalAnalysisType { elastic, elastic_plastic, plastic }
            public enum JointFrameType { braced, sway }

            public double Length;
            public double LengthCalc;
            public double Mi;
            public double Ks;
            /// <summary>
            /// Kept as text, unlike the numeric fields, and written as a plain string field.
            /// </summary>
            public string ShearCtg = "1";
            public GlobalAnalysisType GlobAnalType;
            public JointFrameType FrameType;

            public void SetDefaults()
            {
                Length = 5;
                LengthCalc = 5;
                Mi = 0.3;
                Ks = 1;
                ShearCtg = "1";
                GlobAnalType = GlobalAnalysisType.elastic;
                FrameType = JointFrameType.sway;
            }
        }

        /// <summary>The PN-90 code's parameters.</summary>
        public class ParamPN90 : Params
        {
            public double coeff_alfa;
            public double coeff_friction;
            /// <summary>
            /// Every name in these grouped declarations is a separate public field, so reflection
            /// lists and saves each one.
            /// </summary>
            public double coeff_omegaTM1, coeff_omegaTM2, coeff_omegaTM3, coeff_omegaTM4;
            public double coeff_omegaRM1, coeff_omegaRM2, coeff_omegaRM3, coeff_omegaRM4;
            public double coeff_omegaTN1, coeff_omegaTN2, coeff_omegaTN3;
            public double coeff_omegaRN1, coeff_omegaRN2, coeff_omegaRN3;
            public string category = "D";
            public bool omegaAutoTxt;
            public bool variableLoads;

            public void SetDefaults()
            {
                // All omega coefficients start at 1, with the text set to automatic and no
                // variable loads.
                coeff_alfa = 1; coeff_friction = 0.3;
                coeff_omegaTM1 = coeff_omegaTM2 = coeff_omegaTM3 = coeff_omegaTM4 = 1;
                coeff_omegaRM1 = coeff_omegaRM2 = coeff_omegaRM3 = coeff_omegaRM4 = 1;
                coeff_omegaTN1 = coeff_omegaTN2 = coeff_omegaTN3 = 1;
                coeff_omegaRN1 = coeff_omegaRN2 = coeff_omegaRN3 = 1;
                category = "D"; omegaAutoTxt = true; variableLoads = false;
            }
        }
    }
}
