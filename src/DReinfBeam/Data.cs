/*
 * Holds the beam reinforcement state: user-control data for geometry, stirrups, main, additional
 * and divided bars, reinforcement areas, mounting parts and sections, plus geometry,
 * identification, rebar catalogue info and parametric and arbitrary reinforcement. OnSave writes
 * these in a fixed order, and OnLoad reads them back with each part gated by the file version.
 * Files below version 6 go to OnLoadOld, which reads an older flat layout straight into the
 * existing objects. Newer files are read into fresh objects, which are swapped in only after an
 * optional check against the previous load. The lookup helpers map saved names or indexes to
 * catalogue bars, bar parameters, hooks and covers in InfoData.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Revit;
using REX.Common.Revit.Parameters;
using REX.Common.Collections;
using REX.Common.Geometry;
using REX.Common.Structural.Concrete;
using REX.Geometry;
using REX.Geometry.Structure;

namespace REX.DReinfBeam
{
    partial class Data : REXData, IREXRevitData
    {
        #region constants

        /// <summary>
        /// Static, so one value is shared by every Data instance. The constructor sets it to the
        /// current version, and OnLoad sets it to the file's version. The version-gated reads and
        /// the GeomData and Ident loads take it as their version argument.
        /// </summary>
        public static double VersionLoad;

        #endregion

        #region variables

        /// <summary>
        /// Set to true by OnSetDefaults and OnLoad, and set to false by OnClearLoadedData.
        /// </summary>
        public bool InitializeData;
        /// <summary>
        /// Counts successful loads on the version 6+ path. When it is above zero, OnLoad compares
        /// the newly read objects with the current ones before replacing them. The constructor
        /// resets it, and so does a load in DataLink mode, so that load skips the comparison.
        /// </summary>
        public int  InitializeCounter;
        /// <summary>
        /// Read by both load paths: in OnLoad from version 6 on, and in OnLoadOld from version 3
        /// on.
        /// </summary>
        public string NameLayout = "";
        /// <summary>
        /// Persisted with the other flags, and read back only from files at version 13 or later;
        /// otherwise it keeps its prior value.
        /// </summary>
        public bool SaveDataOnly = false;

        /// <summary>
        /// forms data
        /// </summary>
        public UserCntrlGeom FormsGeom;
        /// <summary>
        /// OnLoad replaces this and the sibling form objects with new instances, so any reference
        /// cached before a load keeps pointing at the old object and will not see loaded values.
        /// </summary>
        public UserCntrlStirr FormsStrr;
        public UserCntrlBarMain FormsMain;
        public UserCntrlZoneStirr FormsZone;
        public UserCntrlBarAdd FormsAdd;
        /// <summary>
        /// A second set of additional-bar data of the same type as FormsAdd. For files at version 7
        /// or below it is not stored, and LoadOldAddBarData derives it from FormsAdd instead.
        /// </summary>
        public UserCntrlBarAdd FormsAdd2;
        public UserCntrlBarDivision FormsBarDivision;
        public UserCntrlReinfAreas FormsAreas;
        public UserCntrlMountParts FormsMountParts;
        /// <summary>
        /// GeomNumberSpan here sets the loop bound in Clear and the range checks in the GeomSpan
        /// accessors. In OnLoadOld it also sizes every per-span array.
        /// </summary>
        public DataGeometry GeomData;
        public UserCntrlSections Sections;

        /// <summary>
        /// info data
        /// </summary>
        public InfoContx InfoData;
        /// <summary>
        /// Saved with VersionCurrent and loaded only from files at version 8 or later, so older
        /// files leave a fresh, empty instance in place.
        /// </summary>
        public DataIdent Ident;

        /// <summary>
        /// arbitrary data
        /// </summary>
        public ArbitraryInfo Arbitrary;
        /// <summary>
        /// reinforcement data
        /// </summary>
        public ParametricReinf ParamRnf;
        public ArbitraryReinf ArbitRnf;

        /// <summary>
        /// Assigned only by OnSetDefaults, according to the unit system, and not written by OnSave.
        /// </summary>
        public double Cover;
        /// <summary>
        /// Switched on by SetDefault for the CGC and TEKLA interfaces. It is saved, and forced to
        /// false for files below version 10, which do not carry it.
        /// </summary>
        private bool UseContentGenerator = false;
        /// <summary>
        /// Written right after the content-generator flag; read back only from version 14 on.
        /// </summary>
        public string BarDbName = "";
        public string ShapeDbName = "";

        /// <summary>
        /// Stored as an Int32 and cast back on load. Files below version 16 reset it to NotSet.
        /// </summary>
        public eSourceProgram SourceProgram = eSourceProgram.NotSet;
        /// <summary>
        /// Read only from version 19 on; older files keep the empty default.
        /// </summary>
        public string RsaRcCode = "";
        /// <summary>
        /// Read only from version 17 on.
        /// </summary>
        public bool NoReinfGeneration = false;
        #endregion

        #region implementation

        const double TheorSectCoeff = 0.25;

        /// <summary>
        /// Builds every sub-object up front, passing this instance to each form object. This means
        /// no field is null before a load, and Clear and OnSave can run on a fresh instance.
        /// VersionLoad is set to the current version, so version gates behave as for a new file
        /// until a real load changes it.
        /// </summary>
        public Data(REXExtension Ext)
            : base(Ext)
        {
            VersionCurrent = 24;
            VersionLoad =    24;
            SaveDataOnly = false;
            InitializeCounter = 0;
            FormsGeom         = new UserCntrlGeom(this);
            FormsStrr         = new UserCntrlStirr(this);
            FormsMain         = new UserCntrlBarMain(this);
            FormsZone         = new UserCntrlZoneStirr(this);
            FormsAdd          = new UserCntrlBarAdd(this);
            FormsAdd2         = new UserCntrlBarAdd(this);
            FormsBarDivision  = new UserCntrlBarDivision(this);
            FormsAreas        = new UserCntrlReinfAreas(this);
            FormsMountParts   = new UserCntrlMountParts(this);
            GeomData          = new DataGeometry();
            Sections          = new UserCntrlSections(this);
            InfoData          = new InfoContx();
            Ident             = new DataIdent();
            Arbitrary         = new ArbitraryInfo();
            ParamRnf          = new ParametricReinf();
            ArbitRnf          = new ArbitraryReinf();
            // These repeat the field initialisers, so a newly constructed instance always starts
            // from the same flags and empty names.
            UseContentGenerator = false;
            BarDbName         = "";
            ShapeDbName       = "";
            RsaRcCode         = "";
            NoReinfGeneration = false;
            SourceProgram     = eSourceProgram.NotSet;
            // OnLoad turns this off again for files older than EsSerializationVersion.
            EnableDynamicUpdate = true;
        }

        /// <summary>
        /// Per-span form data is cleared from the highest index down to 0, inclusive: with
        /// GeomNumberSpan 3 the calls take i = 3, 2, 1, 0. The bound is read from GeomData before
        /// GeomData.Clear runs further down, so the per-span loop must stay first. Only the
        /// ArbitraryBars list of Arbitrary is cleared, not the whole object.
        /// </summary>
        public void Clear()
        {
            for (int i = GeomData.GeomNumberSpan; i >= 0; i--)
            {
                FormsStrr.Clear(i);
                FormsMain.Clear(i);
                FormsZone.Clear(i);
                FormsAdd .Clear(i);
                FormsAdd2.Clear(i);
                FormsAreas.Clear(i);
                FormsMountParts.Clear(i);
            }

            GeomData.Clear();
            Sections.Clear();
            FormsBarDivision.Clear();
            InfoData.Clear();
            Ident.Clear();
            Arbitrary.ArbitraryBars.Clear();
            ParamRnf.Clear();
            ArbitRnf.Clear();
        }

        /// <summary>
        /// Base-class hook for new data. Imperial and Metric each assign their own default cover;
        /// any other unit system leaves Cover unchanged.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            InitializeData = true;

            // Check the unit system
            if (UnitsSystem == REXUnitsSystemType.Imperial)
                Cover = 0.010668;
            else if (UnitsSystem == REXUnitsSystemType.Metric)
                Cover = 0.01;
        }

        /// <summary>
        /// Only the interface type changes state here. CGC and TEKLA turn the content generator on,
        /// and any other interface leaves the current flag as it is.
        /// </summary>
        public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType UnitSystem)
        {
            switch (ItfType)
            {
                case REXInterfaceType.CGC:
                case REXInterfaceType.TEKLA:
                    UseContentGenerator = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The write order here is the file layout that OnLoad reads for the current version. A new
        /// field must be appended at a matching point in both methods, with a version gate in
        /// OnLoad, or every later read shifts.
        /// </summary>
        protected override bool OnSave(ref BinaryWriter Data )
        {
            Data.Write(NameLayout);
            Data.Write(UseContentGenerator);
            Data.Write(BarDbName);
            Data.Write(SaveDataOnly);
            FormsGeom.Save(Data);
            FormsStrr.Save(Data);
            FormsZone.Save(Data);
            FormsMain.Save(Data);
            FormsAdd.Save(Data);
            FormsAdd2.Save(Data);
            FormsAreas.Save(Data);
            FormsMountParts.Save(Data);
            // GeomData and Ident receive the version explicitly, so their own layouts follow the
            // version this file is saved under.
            GeomData.Save(Data, VersionCurrent);
            Sections.Save(Data);
            Ident.Save(Data, VersionCurrent);
            ParamRnf.Save(Data);
            ArbitRnf.Save(Data);
            Data.Write(ShapeDbName);
            Data.Write((int)SourceProgram);
            Data.Write(NoReinfGeneration);
            Data.Write(RsaRcCode);
            FormsBarDivision.Save(Data);

            // InfoData is left out in DataLink mode, and OnLoad skips it under the same condition
            // so the stream stays aligned.
            if (this.Mode != DataMode.DataLink)
            {
                InfoData.Save(Data);
            }

            return true;
        }

        /// <summary>
        /// For version 6 and later, the composite parts are read into local objects and assigned to
        /// the fields only at the end. A failed comparison therefore leaves those fields untouched.
        /// The scalar fields read on the way (NameLayout, the flags, the database names,
        /// SourceProgram, RsaRcCode) are assigned directly, so they already hold the new values
        /// when false is returned.
        /// </summary>
        protected override bool OnLoad(ref BinaryReader Data )
        {
            InitializeData = true;
            // VersionLoad keeps the file's version after loading; OnSave writes GeomData and Ident
            // in the current layout, matching the version the saved file carries.
            VersionLoad = VersionLoaded;
            // Files below version 6 store lengths that OnLoadOld multiplies by this factor. From
            // version 6 on the factor is 1, so values pass unchanged.
            ImpToMetric = VersionLoaded < 6.0 ? 3.280839895013123 : 1.0;

            // Resetting the counter skips the comparison block for this load, so DataLink loads
            // always replace the current objects.
            if (Mode == DataMode.DataLink)
            {
                InitializeCounter = 0;
            }

            // Files before version 10 do not contain this flag, so it is reset rather than left
            // over from an earlier state.
            if (VersionLoaded < 10)
                UseContentGenerator = false;

            // VersionLoad equals VersionLoaded from here on, so the gates below mean the same
            // whichever of the two they test.
            if (VersionLoaded >= 6.0)
            {
                // Fresh instances receive the loaded values, so the current ones stay available
                // for the comparison below.
                var formsGeom = new UserCntrlGeom(this);
                var formsStrr = new UserCntrlStirr(this);
                var formsZone = new UserCntrlZoneStirr(this);
                var formsMain = new UserCntrlBarMain(this);
                var formsAdd  = new UserCntrlBarAdd(this);
                var formsAdd2 = new UserCntrlBarAdd(this);
                var formsBarDivision = new UserCntrlBarDivision(this);
                var formsAreas = new UserCntrlReinfAreas(this);
                var formsMountParts = new UserCntrlMountParts(this);
                var geomData        = new DataGeometry();
                var formsSections   = new UserCntrlSections(this);
                var ident           = new DataIdent();
                var paramRnf        = new ParametricReinf();
                var arbitRnf        = new ArbitraryReinf();
                    
                // The reads follow OnSave's write order exactly, with each part skipped for files
                // older than the version that introduced it.
                NameLayout = Data.ReadString();
                if (VersionLoaded >= 10)
                    UseContentGenerator = Data.ReadBoolean();
                if (VersionLoaded >= 14)
                    BarDbName = Data.ReadString();
                if (VersionLoaded >= 13)
                    SaveDataOnly = Data.ReadBoolean();

                formsGeom.Load(Data);
                formsStrr.Load(Data);
                formsZone.Load(Data);
                formsMain.Load(Data);
                formsAdd.Load(Data);

                // Version 7 and earlier stored one set of additional bars. The second set is built
                // from the first, and some groups are moved out of the first set.
                if (VersionLoad > 7.0)
                    formsAdd2.Load(Data);
                else
                    LoadOldAddBarData(formsAdd, formsAdd2);

                if (VersionLoad >= 18)
                    formsAreas.Load(Data);   

                if (VersionLoad >= 20)
                    formsMountParts.Load(Data);

                // Geometry is present in every version 6+ file and parses itself according to the
                // version it is given.
                geomData.Load(Data, VersionLoad);

                if (VersionLoad >= 12)
                    formsSections.Load(Data);

                if (VersionLoad >= 8.0)
                    ident.Load(Data, VersionLoad);

                if (VersionLoaded >= 15)
                {
                    paramRnf.Load(Data);
                    arbitRnf.Load(Data);
                }
                // Older files lack these two values, so they are reset explicitly instead of
                // keeping whatever a previous load left.
                if (VersionLoaded >= 16)
                {
                    ShapeDbName = Data.ReadString();
                    SourceProgram = (eSourceProgram)Data.ReadInt32();
                }
                else
                {
                    ShapeDbName = "";
                    SourceProgram = eSourceProgram.NotSet;
                }
                if (VersionLoaded >= 17)
                    NoReinfGeneration = Data.ReadBoolean();
                if (VersionLoaded >= 19)
                    RsaRcCode = Data.ReadString();

                // Only files above version 20 store bar division data. For version 20 and below,
                // when the file is above version 8 and the main bars divide over supports,
                // division is built from the main-bar settings: version 19 with SupportLength 1.2
                // gives top and bottom division on, type 2, and length 1.2 on both sides.
                if (VersionLoaded > 20)
                    formsBarDivision.Load(Data);
                else
                {
                    if (VersionLoaded > 8 && formsMain.DivideOverSupport)
                    {
                        formsBarDivision.TopBarDivision = true;
                        formsBarDivision.TopBarDivisionType = 2;
                        formsBarDivision.TopLengthOverSupport = formsMain.SupportLength;
                         
                        formsBarDivision.BottomBarDivision = true;
                        formsBarDivision.BottomBarDivisionType = 2;
                        formsBarDivision.BottomLengthOverSupport = formsMain.SupportLength;
                    }
                }

                // missing data!
                if (InitializeCounter > 0)
                {
                    if (this.FormsGeom  != formsGeom  ) { this.Status = OperationStatus.ssWrongData; return false; }
                    if (this.FormsStrr  != formsStrr  ) { this.Status = OperationStatus.ssMissingData; return false; }
                    if (this.FormsZone  != formsZone  ) { this.Status = OperationStatus.ssMissingData; return false; }
                    if (this.FormsMain  != formsMain  ) { this.Status = OperationStatus.ssMissingData; return false; }
                    if (this.FormsAdd   != formsAdd   ) { this.Status = OperationStatus.ssMissingData; return false; }
                    if (this.GeomData   != geomData   ) { this.Status = OperationStatus.ssWrongData; return false; }
                    if (VersionLoad >= 12 && this.Sections != formsSections) { this.Status = OperationStatus.ssMissingData; return false; }
                    if (VersionLoad >= 8  && this.Ident    != ident       ) { this.Status = OperationStatus.ssMissingData; return false; }
                    if (VersionLoad >= 8  && this.FormsAdd2 != formsAdd2   ) { this.Status = OperationStatus.ssMissingData; return false; }
                    if (VersionLoad > 20 && this.FormsBarDivision  != formsBarDivision ) { this.Status = OperationStatus.ssMissingData; return false; }
                }

                // Pass loaded data
                FormsGeom  = formsGeom;
                // From here the fresh objects replace the current ones, including parts the file
                // did not contain, which stay at their fresh defaults.
                FormsStrr  = formsStrr;
                FormsZone  = formsZone;
                FormsMain  = formsMain;
                FormsAdd   = formsAdd; 
                FormsAdd2  = formsAdd2;
                FormsBarDivision = formsBarDivision;
                FormsAreas = formsAreas;
                FormsMountParts = formsMountParts;
                GeomData   = geomData;
                Sections   = formsSections;
                Ident      = ident;
                ParamRnf   = paramRnf;
                ArbitRnf   = arbitRnf;

                // InfoData is loaded into the existing instance rather than a fresh one, and only
                // outside DataLink mode, matching OnSave.
                if ( this.Mode != DataMode.DataLink )
                {
                    InfoData.Load ( Data );
                }

                // Data from before EsSerializationVersion switches off dynamic update, which the
                // constructor had turned on.
                if (VersionLoaded < EsSerializationVersion)
                {
                    EnableDynamicUpdate = false;
                }
            }
            else
            {
                // Old files return straight from OnLoadOld, so InitializeCounter is not
                // incremented for them.
                return this.OnLoadOld(ref Data);
            }

            // Reached only on the version 6+ path after a successful load. The next non-DataLink
            // load will then run the comparison.
            InitializeCounter++;
            return true;
        }

        /// <summary>
        /// Reads the flat pre-version-6 layout directly into the existing objects, one block per
        /// format version from 1 to 5. Each block is appended after the previous one, so the gates
        /// must run in this order. Lengths are multiplied by ImpToMetric as they are read.
        /// </summary>
        private bool OnLoadOld(ref BinaryReader Data)
        {
            if (VersionLoaded >= 1)
            {
                // The span count comes first because it sizes all per-span arrays below. The four
                // following Int32 values are read and discarded only to advance the stream.
                GeomData.GeomNumberSpan         = Data.ReadInt32();
                Data.ReadInt32();
                Data.ReadInt32();
                Data.ReadInt32();
                Data.ReadInt32();

                FormsStrr.CheckBox              = Data.ReadBoolean();
                FormsStrr.Cntr_ComboIndx1_1     = Data.ReadInt32();
                FormsStrr.Cntr_ComboIndx2       = Data.ReadInt32();
                FormsStrr.Cntr_ComboIndx5       = Data.ReadInt32();
                FormsStrr.Cntr_ComboIndx8       = Data.ReadInt32();
                FormsStrr.Cntr_ComboIndx11      = Data.ReadInt32();
                FormsStrr.Cntr_ComboImageIndx1  = Data.ReadInt32();
                FormsStrr.Cover                 = Data.ReadDouble() * ImpToMetric;
                FormsStrr.LapS                  = Data.ReadDouble() * ImpToMetric;

                FormsZone.DpL                   = Data.ReadDouble() * ImpToMetric;
                FormsZone.DpR                   = Data.ReadDouble() * ImpToMetric;
                FormsZone.SpL                   = Data.ReadDouble() * ImpToMetric;
                FormsZone.SpR                   = Data.ReadDouble() * ImpToMetric;

                FormsMain.Cntr_ComboIndx1       = Data.ReadInt32();
                FormsMain.Cntr_ComboIndx2       = Data.ReadInt32();
                FormsMain.Cntr_ComboIndx7       = Data.ReadInt32();
                FormsMain.Cntr_ComboIndx8       = Data.ReadInt32();

                FormsMain.CountTop              = Data.ReadInt32();
                FormsMain.CountBot              = Data.ReadInt32();

                // Arrays are sized from the span count, with supports one longer than spans: 2
                // spans give 2 span lengths and 3 supports. With zero spans no arrays are made
                // here, and every per-span loop below is skipped.
                if (GeomData.GeomNumberSpan > 0)
                {
                    GeomData.GeomSpan       = new double[GeomData.GeomNumberSpan];
                    GeomData.GeomSpanSupp   = new double[GeomData.GeomNumberSpan];
                    GeomData.GeomSupp       = new double[GeomData.GeomNumberSpan + 1];
                    GeomData.GeomSuppConnect = new TypeSupportConnect[GeomData.GeomNumberSpan + 1];

                    FormsZone.Cntr_ComboImageIndx1  = new int[GeomData.GeomNumberSpan];
                    FormsZone.Dtn                   = new double[GeomData.GeomNumberSpan];
                    FormsZone.Dt1                   = new double[GeomData.GeomNumberSpan];
                    FormsZone.Dt2                   = new double[GeomData.GeomNumberSpan];
                    FormsZone.Lt1                   = new double[GeomData.GeomNumberSpan];
                    FormsZone.Lt2                   = new double[GeomData.GeomNumberSpan];
                    FormsZone.StL                   = new double[GeomData.GeomNumberSpan];
                    FormsZone.StR                   = new double[GeomData.GeomNumberSpan];

                    FormsAdd.Cntr_ComboIndx1        = new int[GeomData.GeomNumberSpan];
                    FormsAdd.Cntr_ComboIndx2        = new int[GeomData.GeomNumberSpan];
                    FormsAdd.Cntr_ComboIndx7        = new int[GeomData.GeomNumberSpan];
                    FormsAdd.Cntr_ComboIndx8        = new int[GeomData.GeomNumberSpan];
                    FormsAdd.Cntr_ComboIndx11       = new int[GeomData.GeomNumberSpan];
                    FormsAdd.Cntr_ComboIndx12       = new int[GeomData.GeomNumberSpan];

                    FormsAdd.CheckBox1              = new bool[GeomData.GeomNumberSpan];
                    FormsAdd.CheckBox2              = new bool[GeomData.GeomNumberSpan];
                    FormsAdd.CheckBox3              = new bool[GeomData.GeomNumberSpan];
                    FormsAdd.LenL1                  = new double[GeomData.GeomNumberSpan];
                    FormsAdd.LenL2                  = new double[GeomData.GeomNumberSpan];
                    FormsAdd.LenL3                  = new double[GeomData.GeomNumberSpan];
                    FormsAdd.LenR1                  = new double[GeomData.GeomNumberSpan];
                    FormsAdd.LenR2                  = new double[GeomData.GeomNumberSpan];
                    FormsAdd.LenR3                  = new double[GeomData.GeomNumberSpan];
                    FormsAdd.Count1                 = new int   [GeomData.GeomNumberSpan];
                    FormsAdd.Count2                 = new int   [GeomData.GeomNumberSpan];
                    FormsAdd.Count3                 = new int   [GeomData.GeomNumberSpan];

                    FormsAdd.Cntr_FamiliesIndx1     = new string[GeomData.GeomNumberSpan];
                    FormsAdd.Cntr_FamiliesIndx2     = new string[GeomData.GeomNumberSpan];
                    FormsAdd.Cntr_FamiliesIndx7     = new string[GeomData.GeomNumberSpan];
                    FormsAdd.Cntr_FamiliesIndx8     = new string[GeomData.GeomNumberSpan];
                    FormsAdd.Cntr_FamiliesIndx11    = new string[GeomData.GeomNumberSpan];
                    FormsAdd.Cntr_FamiliesIndx12    = new string[GeomData.GeomNumberSpan];

                    // Each span record is read in this fixed order: span length, zone data, six
                    // combo indices, three check boxes, three left lengths and three counts. Right
                    // lengths and family names for spans come only in the version 2 block.
                    for (int i = 0; i < GeomData.GeomNumberSpan; i++)
                    {
                        GeomData.GeomSpan[i]            = Data.ReadDouble()*ImpToMetric;

                        FormsZone.Cntr_ComboImageIndx1[i]  = Data.ReadInt32();

                        FormsZone.Dtn[i]                   = Data.ReadDouble() * ImpToMetric;
                        FormsZone.Dt1[i]                   = Data.ReadDouble() * ImpToMetric;
                        FormsZone.Dt2[i]                   = Data.ReadDouble() * ImpToMetric;
                        FormsZone.Lt1[i]                   = Data.ReadDouble() * ImpToMetric;
                        FormsZone.Lt2[i]                   = Data.ReadDouble() * ImpToMetric;
                        FormsZone.StL[i]                   = Data.ReadDouble() * ImpToMetric;
                        FormsZone.StR[i]                   = Data.ReadDouble() * ImpToMetric;

                        FormsAdd.Cntr_ComboIndx1[i]        = Data.ReadInt32();
                        FormsAdd.Cntr_ComboIndx2[i]        = Data.ReadInt32();
                        FormsAdd.Cntr_ComboIndx7[i]        = Data.ReadInt32();
                        FormsAdd.Cntr_ComboIndx8[i]        = Data.ReadInt32();
                        FormsAdd.Cntr_ComboIndx11[i]       = Data.ReadInt32();
                        FormsAdd.Cntr_ComboIndx12[i]       = Data.ReadInt32();

                        FormsAdd.CheckBox1[i]              = Data.ReadBoolean();
                        FormsAdd.CheckBox2[i]              = Data.ReadBoolean();
                        FormsAdd.CheckBox3[i]              = Data.ReadBoolean();
                        FormsAdd.LenL1[i]                  = Data.ReadDouble() * ImpToMetric;
                        FormsAdd.LenL2[i]                  = Data.ReadDouble() * ImpToMetric;
                        FormsAdd.LenL3[i]                  = Data.ReadDouble() * ImpToMetric;
                        FormsAdd.Count1[i]                 = Data.ReadInt32();
                        FormsAdd.Count2[i]                 = Data.ReadInt32();
                        FormsAdd.Count3[i]                 = Data.ReadInt32();
                    }

                    // Old files have no support connection data, so each support is marked NULL,
                    // which GetGeomSuppSeperate treats as not separate.
                    for (int i = 0; i < GeomData.GeomNumberSpan + 1; i++)
                    {
                        GeomData.GeomSupp[i]      = Data.ReadDouble()*ImpToMetric;
                        GeomData.GeomSuppConnect[i]  = TypeSupportConnect.NULL;
                    }
                }
            }

            if (VersionLoaded >= 2)
            {
                // Read and discarded to keep the stream aligned.
                Data.ReadInt32();
                FormsZone.CheckL                = Data.ReadBoolean();
                FormsZone.CheckR                = Data.ReadBoolean();
                FormsMain.LengthA               = Data.ReadDouble() * ImpToMetric;
                FormsMain.LengthB               = Data.ReadDouble() * ImpToMetric;

                FormsStrr.Cntr_ComboIndx1_2     = Data.ReadInt32();
                FormsStrr.Cntr_FamiliesIndx1_1  = Data.ReadString();
                FormsStrr.Cntr_FamiliesIndx1_2  = Data.ReadString();
                FormsStrr.Cntr_FamiliesIndx2    = Data.ReadString();
                FormsStrr.Cntr_FamiliesIndx5    = Data.ReadString();
                FormsStrr.Cntr_FamiliesIndx8    = Data.ReadString();
                FormsStrr.Cntr_FamiliesIndx11   = Data.ReadString();

                FormsMain.Cntr_FamiliesIndx1    = Data.ReadString();
                FormsMain.Cntr_FamiliesIndx2    = Data.ReadString();
                FormsMain.Cntr_FamiliesIndx7    = Data.ReadString();
                FormsMain.Cntr_FamiliesIndx8    = Data.ReadString();

                // These loops index the arrays allocated in the version 1 block, so they depend on
                // that block having run with the same span count.
                for (int i = 0; i < GeomData.GeomNumberSpan; i++)
                {
                    FormsAdd.LenR1[i]               = Data.ReadDouble() * ImpToMetric;
                    FormsAdd.LenR2[i]               = Data.ReadDouble() * ImpToMetric;
                    FormsAdd.LenR3[i]               = Data.ReadDouble() * ImpToMetric;
                    FormsAdd.Cntr_FamiliesIndx1[i]  = Data.ReadString();
                    FormsAdd.Cntr_FamiliesIndx2[i]  = Data.ReadString();
                    FormsAdd.Cntr_FamiliesIndx7[i]  = Data.ReadString();
                    FormsAdd.Cntr_FamiliesIndx8[i]  = Data.ReadString();
                    FormsAdd.Cntr_FamiliesIndx11[i] = Data.ReadString();
                    FormsAdd.Cntr_FamiliesIndx12[i] = Data.ReadString();
                }
            }
            else
            {
                // Version 1 files stored a single length per additional bar. It is halved and used
                // for both the left and right length: a stored LenL1 of 2.0 becomes 1.0 on each
                // side.
                FormsZone.CheckL                = false;
                FormsZone.CheckR                = false;
                FormsMain.LengthA               = 0;
                FormsMain.LengthB               = 0;

                for (int i = 0; i < GeomData.GeomNumberSpan; i++)
                {
                    FormsAdd.LenL1[i]               = FormsAdd.LenL1[i] / 2;
                    FormsAdd.LenL2[i]               = FormsAdd.LenL2[i] / 2;
                    FormsAdd.LenL3[i]               = FormsAdd.LenL3[i] / 2;
                    FormsAdd.LenR1[i]               = FormsAdd.LenL1[i];
                    FormsAdd.LenR2[i]               = FormsAdd.LenL2[i];
                    FormsAdd.LenR3[i]               = FormsAdd.LenL3[i];
                }
            }

            if (VersionLoaded >= 3)
            {
                NameLayout = Data.ReadString();
            }

            // Files below version 4 shift every non-zero stirrup image index up by one, so 2
            // becomes 3 and 0 stays 0.
            if (VersionLoaded < 4)
            {
                if (FormsStrr.Cntr_ComboImageIndx1 != 0)
                    FormsStrr.Cntr_ComboImageIndx1 = FormsStrr.Cntr_ComboImageIndx1 + 1;
            }

            // Version 5 adds a count followed by that many rebar info ids.
            if (VersionLoaded >= 5)
            {
                int Temp = Data.ReadInt32();
                for (int i = 0; i < Temp; i++)
                    InfoData.Add_RebarInfoId ( Data.ReadInt32() );
            }

            // This path always reports success and sets no status.
            return true;
        }

        /// <summary>
        /// Splits the single set of additional bars from files at version 7 or below. Groups 1 and
        /// 3, with their combo and family indices 1, 12, 2, 11, 4 and 9 and their left and right
        /// lengths, are copied into Add2. Then groups 1 and 3 are unchecked in Add, so those bars
        /// are moved rather than duplicated. Group 2 stays only in Add.
        /// </summary>
        public void LoadOldAddBarData(UserCntrlBarAdd Add, UserCntrlBarAdd Add2)
        {
            // Add2 is cleared for Add's span count before any of its per-span entries are written.
            Add2.Clear(Add.numSpan);
            for (int i = 0; i < Add.numSpan; i++)
            {
                Add2.CheckBox1[i]               = Add.CheckBox1[i];             
                Add2.CheckBox3[i]               = Add.CheckBox3[i];
                Add2.Count1[i]                  = Add.Count1[i];            
                Add2.Count3[i]                  = Add.Count3[i];
                Add2.Cntr_FamiliesIndx1[i]      = Add.Cntr_FamiliesIndx1[i];     
                Add2.Cntr_ComboIndx1[i]         = Add.Cntr_ComboIndx1[i];
                Add2.Cntr_FamiliesIndx12[i]     = Add.Cntr_FamiliesIndx12[i];    
                Add2.Cntr_ComboIndx12[i]        = Add.Cntr_ComboIndx12[i];
                Add2.Cntr_FamiliesIndx2[i]      = Add.Cntr_FamiliesIndx2[i];     
                Add2.Cntr_ComboIndx2[i]         = Add.Cntr_ComboIndx2[i];
                Add2.Cntr_FamiliesIndx11[i]     = Add.Cntr_FamiliesIndx11[i];    
                Add2.Cntr_ComboIndx11[i]        = Add.Cntr_ComboIndx11[i];
                Add2.Cntr_FamiliesIndx4[i]      = Add.Cntr_FamiliesIndx4[i];     
                Add2.Cntr_ComboIndx4[i]         = Add.Cntr_ComboIndx4[i];
                Add2.Cntr_FamiliesIndx9[i]      = Add.Cntr_FamiliesIndx9[i];     
                Add2.Cntr_ComboIndx9[i]         = Add.Cntr_ComboIndx9[i];
                Add2.LenL1[i] = Add.LenL1[i];
                Add2.LenL3[i] = Add.LenL3[i];
                Add2.LenR1[i] = Add.LenR1[i];
                Add2.LenR3[i] = Add.LenR3[i];	
            }

            for (int i = 0; i < Add.numSpan; i++)
            {
                Add.CheckBox1[i] = false;
                Add.CheckBox3[i] = false;
            }
        }

        /// <summary>
        /// Resets the form data for the given span count and marks the data as no longer
        /// initialised. Unlike Clear, it leaves GeomData, InfoData, Ident, bar division and the
        /// reinforcement collections untouched, and FormsAreas is cleared without a span count.
        /// </summary>
        public void OnClearLoadedData(int noSpan)
        {
            InitializeData = false;

            FormsGeom.Clear(noSpan);
            FormsAdd.Clear(noSpan);
            FormsAdd2.Clear(noSpan);
            FormsMain.Clear(noSpan);
            FormsStrr.Clear(noSpan);
            FormsZone.Clear(noSpan);
            FormsAreas.Clear();
            FormsMountParts.Clear(noSpan);
            Sections.Clear(noSpan);
        }

        /// <summary>
        /// Linear search that compares each item's ToString with an exact, case-sensitive match.
        /// The first match wins when items repeat, and -1 means not found.
        /// </summary>
        public int GetIndex(string str, System.Windows.Forms.ComboBox combo)
        {
            for (int i = 0; i < combo.Items.Count; i++)
                if (str == combo.Items[i].ToString())
                    return i;

            return -1;
        }

        /// <summary>
        /// Out-of-range span numbers return 0 instead of throwing, so callers can probe
        /// neighbouring spans at the ends of the beam.
        /// </summary>
        public double GetGeomSpan(int NoSpan)
        {
            if (NoSpan >= 0 && NoSpan < GeomData.GeomNumberSpan)
                return GeomData.GeomSpan[NoSpan];
            return 0;
        }

        public double GetGeomSpanSupp(int NoSpan)
        {
            if (NoSpan >= 0 && NoSpan < GeomData.GeomNumberSpan)
                return GeomData.GeomSpanSupp[NoSpan];
            return 0;
        }

        /// <summary>
        /// Bounded by GeomNumberSupp rather than the span count, since supports are one more than
        /// spans.
        /// </summary>
        public double GetGeomSupp(int NoSupp)
        {
            if (NoSupp >= 0 && NoSupp < GeomData.GeomNumberSupp)
                return GeomData.GeomSupp[NoSupp];
            return 0;
        }

        /// <summary>
        /// True only when the support's connection flags include DOWN_SEPERATE. An index out of
        /// range or a NULL connection gives false.
        /// </summary>
        public bool GetGeomSuppSeperate(int NoSupp)
        {
            if (NoSupp >= 0 && NoSupp < GeomData.GeomNumberSupp)
            {
                if ((GeomData.GeomSuppConnect[NoSupp] & TypeSupportConnect.DOWN_SEPERATE) != 0)
                    return true;
            }

            return false;
        }


        #region reinforcement info

        /// <summary>
        /// The bar is chosen by name through GetIndexRebar. When that returns -1 or an index past
        /// the catalogue, entry 0 is returned.
        /// </summary>
        public REXBar SetRebar(string name, int index)
        {
            int NumInfo = GetIndexRebar(name);
            NumInfo = (NumInfo >= InfoData.Count_ReinfBar) || (NumInfo < 0) ? 0 : NumInfo;
            return InfoData.Get_ReinfBar(NumInfo);
        }

        /// <summary>
        /// Goes through the catalogue looking for a parameter whose material name equals defsteel.
        /// On the first hit, param is chosen by SetParameter with paramfamidx as the name and the
        /// hit position as the fallback index, and true is returned. Otherwise the result is false,
        /// and rebar holds the last bar looked up.
        /// </summary>
        public bool SetDefaultSteel(ref REXBar rebar, string rebarfamidx,
                            ref REXBarParam param, string paramfamidx, string defsteel)
        {
            for (int i = 0; i < InfoData.Count_ReinfBar; i++)
            {
                rebar = SetRebar(rebarfamidx, i);

                for (int j = 0; j < rebar.CollectionParameter.Count; j++)
                {
                    if (rebar.CollectionParameter[j].Material.Name == defsteel)
                    {
                        param = SetParameter(rebar, paramfamidx, j);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// An exact material-name match is used first, then the caller's index. Anything out of
        /// range falls to parameter 0: name not found, index 5 and 3 parameters gives parameter 0.
        /// A null bar returns the default value.
        /// </summary>
        public REXBarParam SetParameter(REXBar dataRebar, string name, int index)
        {
            int NumParam = -1;
            if (null != dataRebar)
            {
                for (int i = 0; i < dataRebar.CountParameter; i++)
                {
                    if (dataRebar.GetParameter(i).Material.Name == name)
                    {
                        NumParam = i;
                        break;
                    }
                }

                NumParam = NumParam == -1 ? index : NumParam;
                NumParam = NumParam >= dataRebar.CountParameter || NumParam < 0 ? 0 : NumParam;
                return dataRebar.GetParameter(NumParam);
            }

            return default;
        }

        /// <summary>
        /// When the name is non-empty and not found, the parameters are scanned backward for one
        /// whose material name appears inside bartype. A hit rewrites index, name and bartype (to
        /// the bar's Name), so the caller's stored strings follow the choice. If that scan also
        /// fails, NumParam stays -1 and parameter 0 is used; the index is not consulted. An empty
        /// name falls straight to the index.
        /// </summary>
        public REXBarParam SetParameter(REXBar dataRebar, ref string name,
                                            ref int index, ref string bartype)
        {
            int NumParam = -1;
            if (null != dataRebar)
            {
                for (int i = 0; i < dataRebar.CountParameter; i++)
                {
                    if (dataRebar.GetParameter(i).Material.Name == name)
                    {
                        NumParam = i;
                        break;
                    }
                }

                if (name.Length > 0 && NumParam == -1)
                {
                    for (int i = dataRebar.CountParameter - 1; i >= 0; i--)
                    {
                        if (bartype.Contains(dataRebar.GetParameter(i).Material.Name))
                        {
                            NumParam = i;
                            index = i;
                            name = dataRebar.GetParameter(i).Material.Name;
                            bartype = dataRebar.Name;
                            break;
                        }
                    }

                }
                else
                {
                    NumParam = NumParam == -1 ? index : NumParam;
                }

                NumParam = NumParam >= dataRebar.CountParameter || NumParam < 0 ? 0 : NumParam;
                return dataRebar.GetParameter(NumParam);
            }

            return default;
        }

        /// <summary>
        /// An unknown non-empty name is matched by angle: the name "Hook 135" gives about 3π/4, and
        /// the first hook within EpsilonRadian of it is returned. When no angle matches, NumInfo is
        /// still -1 and entry 0 is returned, not the index. An empty or known name uses its found
        /// position or the index, clamped to 0.
        /// </summary>
        public REXHook SetHook(string name, int index)
        {
            int NumInfo = GetIndexHook(name);
            if (name.Length > 0 && NumInfo == -1)
            {
                double angleName = GetEstimatedHookAngle(name);
                for (int i = 0; i < InfoData.Count_ReinfHook; i++)
                {
                    if (Math.Abs(angleName - InfoData.Get_ReinfHook(i).Angle) < REXGeometry.EpsilonRadian)
                        return InfoData.Get_ReinfHook(i);
                }
            }
            else
            {
                NumInfo = NumInfo == -1 ? index : NumInfo;
            }
            NumInfo = NumInfo >= InfoData.Count_ReinfHook || NumInfo < 0 ? 0 : NumInfo;
            return InfoData.Get_ReinfHook(NumInfo);
        }

        /// <summary>
        /// Picks a stirrup or tie hook. An angle match among the ordinary hooks is returned first,
        /// so the result may not come from the stirrup list.
        /// </summary>
        public REXHook SetHookStirr(string name, int index)
        {
            int NumInfo = GetIndexHook(name);
            if (name.Length > 0 && NumInfo == -1)
            {
                double angleName = GetEstimatedHookAngle(name);
                for (int i = 0; i < InfoData.Count_ReinfHook; i++)
                {
                    if (Math.Abs(angleName - InfoData.Get_ReinfHook(i).Angle) < REXGeometry.EpsilonRadian)
                        return InfoData.Get_ReinfHook(i);
                }
            }

            // The default stirrup hook becomes the first one with a non-zero angle. If a hook
            // within EpsilonRadian of 135 degrees exists, it replaces that default and ends the
            // scan.
            int HookIndx90 = -1;
            double Ang90 = Math.PI/2, Ang180 = Math.PI, Ang135 = 2.3561944960828307;
            for (int i = 0; i < InfoData.Count_ReinfStirrupTieHook; i++)
            {
                double curAngle = InfoData.Get_ReinfStirrupTieHook(i).Angle;
                if (HookIndx90 == -1 &&  curAngle!= 0)
                    HookIndx90 = i;
                if ((Ang90 < curAngle && curAngle < Ang180) ||
                     (Math.Abs(Ang90 - curAngle) < REXGeometry.EpsilonRadian ||
                         Math.Abs(Ang180 - curAngle) < REXGeometry.EpsilonRadian))
                    if (Math.Abs(Ang135 - curAngle) < REXGeometry.EpsilonRadian)
                    {
                        HookIndx90 = i;
                        break;
                    }
            }

            // The name is looked up in the stirrup list only, then the index is used. Indexes
            // outside the stirrup list fall back to the default chosen above, or to 0 when no
            // default was found.
            int NumInfo2 = index;
            for (int i = 0; i < InfoData.Count_ReinfStirrupTieHook; i++)
                if (name == InfoData.Get_ReinfStirrupTieHook(i).Name)
                {
                    NumInfo2 = i;
                    break;
                }
            if (NumInfo2 < 0 || NumInfo2 >= InfoData.Count_ReinfStirrupTieHook)
                NumInfo2 = HookIndx90;
            if (NumInfo2 < 0)
                NumInfo2 = 0;

            return InfoData.Get_ReinfStirrupTieHook(NumInfo2);
        }
        
        /// <summary>
        /// Substrings are tested in the order 90, 135, 180, and the first hit wins, so a name
        /// containing both "90" and "180" gives π/2, and "1900" also counts as 90. Any other name
        /// gives 0.0, which in SetHook matches only hooks whose angle is near zero.
        /// </summary>
        public double GetEstimatedHookAngle(string HookName)
        {
            string name = HookName.Trim();
            if (name.Contains("90"))
                return Math.PI / 2.0;
            if (name.Contains("135"))
                return 2.35619449019234490;
            if (name.Contains("180"))
                return Math.PI;
            
            // approximate for hooks with any others angles
            return 0.0;
        }

        /// <summary>
        /// Unlike the bar and hook lookups, an unknown name with an out-of-range index returns null
        /// rather than entry 0, so callers must handle a missing cover.
        /// </summary>
        public REXCover SetCover(string name, int index)
        {
            int NumInfo = GetIndexCover(name);
            NumInfo = NumInfo == -1 ? index : NumInfo;
            if (NumInfo >= InfoData.Count_ReinfCover || NumInfo < 0)
                return null;
            return InfoData.Get_ReinfCover(NumInfo);
        }

        /// <summary>
        /// Outside the REX product, names longer than 7 characters that contain '-' are cut at the
        /// first '-': "#5-Grade60" becomes "#5". An exact name match is tried from the start of the
        /// catalogue. Failing that, the last bar whose Name occurs inside the string is returned,
        /// and -1 if none does.
        /// </summary>
        public int GetIndexRebar(string str)
        {
            if (((Extension)ThisExtension).ThisProduct != REXInterfaceType.REX && str.Length > 7 && str.Contains("-"))
                str = str.Substring(0, str.IndexOf("-"));
            for (int i = 0; i < InfoData.Count_ReinfBar; i++)
            {
                REXBar dataRebar = InfoData.Get_ReinfBar(i);
                if (str == dataRebar.Name)
                    return i;
            }
            for (int i = InfoData.Count_ReinfBar-1; i >= 0; i--)
            {
                REXBar dataRebar = InfoData.Get_ReinfBar(i);
                if (str.Contains(dataRebar.Name))
                    return i;
            }
            return -1;
        }
        #endregion

        #endregion
    }
}
