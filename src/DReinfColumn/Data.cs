/*
 * Holds the column reinforcement module's state and its binary and keyed persistence: the page
 * forms (geometry, bars and dowels, dowel stirrups, stirrups, extra ties, required areas, mounting
 * parts), geometry, identity, catalogue info and two reinforcement arrays. OnSave writes them in a
 * fixed order. OnLoad reads them back under version gates into fresh objects, compares them with
 * the live ones on later loads through the == operators, and only then swaps them in. Each form's
 * SetDefault clamps its values and resolves bars, hooks and covers through Data's lookup helpers
 * against the InfoContx lists, so those lists must be filled first. Nested readers and comparisons
 * share the static VersionLoad and ImpToMetric.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.XML;
using REX.Common.Reinforcement;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Reinforcement;
using REX.Common.Structural;
using REX.Controls.Forms;
using REX.Common.Structural.Concrete;
using Autodesk.Revit.DB.Structure;
using REX.Common.Revit.Geometry;
using Autodesk.Revit.DB;
using REX.Common.Revit.Parameters;
using REX.Reinforcement;
using REX.ContentGenerator.Structural.Details.Columns;
using REX.Reinforcement.ReinfAreas.CalculationPoints;

using System.IO;

namespace REX.DReinfColumn
{
	internal partial class Data :
		REXData,
        REX.Common.Revit.Parameters.IREXRevitData
	{
		//-----------------------------------------------------------------------------------------------
		// 
		// SERIALIZED:
        public static double VersionLoad;
        /// <summary>
        /// Both VersionLoad and this factor are static, so every Data instance and every nested
        /// form reads the values left by the most recent OnLoad or Data constructor in the process.
        /// Loading a second object therefore changes what the comparison operators of the first one
        /// see.
        /// </summary>
        public static double ImpToMetric = 1.0;

        /// <summary>
        /// Written by OnSave and read back only from version 11. OnClearLoadedData resets it to
        /// false, but neither Clear nor the == operator looks at it.
        /// </summary>
        public bool SaveDataOnly;
        /// <summary>
        /// Each form gets this Data in its constructor so its SetDefault can reach the catalogue
        /// lookups and GeomData. OnLoad replaces all seven form fields with new instances, so any
        /// reference kept elsewhere to an older form object stops following the data after a load.
        /// </summary>
        public UserCntrlGeom FormsGeom;
        public UserCntrlBars FormsRnfB;
        public UserCntrlDowelStirr FormsRnfDowelS;
        public UserCntrlStirr FormsRnfS;
        public UserCntrlStirrAdd FormsRnfSAdd;
        public UserCntrlReinfAreas FormsAreas;
        public UserCntrlMountParts FormsMountParts;
		/// <summary>
		/// Several form limits read this object, for example DowelLenL3Max, GetDistLen and the
		/// stirrup cover and lap ranges. OnLoad swaps in a freshly read instance, so those limits
		/// follow the file only once the load has finished.
		/// </summary>
		public DataGeometry GeomData;
		public DataIdent Ident;
		/// <summary>
		/// Holds the catalogue lists (bars, hooks, covers) used by every lookup below, plus the
		/// element ids of created rebars and mounting parts. Unlike the forms, OnLoad reads into
		/// this same object instead of swapping it, and InfoContx.Load adds ids to its lists
		/// without clearing them first.
		/// </summary>
		public InfoContx InfoData;
        /// <summary>
        /// Built only by FillArbitraryInfoFromArbitRnf and never written to the stream. Clear
        /// empties its list, which the fill method otherwise keeps appending to on every call.
        /// </summary>
        public ArbitraryInfo Arbitrary;
        /// <summary>
        /// Parametric reinforcement arrays. Data.== compares the form settings only when both sides
        /// have ParamRnf.Exist set, and SetRefPointAndMoveRnf shifts these shapes when the
        /// reference point moves.
        /// </summary>
        public ParametricReinf ParamRnf;
        /// <summary>
        /// Arbitrary reinforcement array. It is the source FillArbitraryInfoFromArbitRnf reads, and
        /// its shapes are shifted together with ParamRnf by SetRefPointAndMoveRnf.
        /// </summary>
        public ArbitraryReinf ArbitRnf;

		//-----------------------------------------------------------------------------------------------
		// DATA MEMBERS

        public bool InitializeData;
        /// <summary>
        /// Zero until the first versioned load finishes. OnLoadOld does not increase it, so loading
        /// a file below version 6 never arms the form comparison for the next load.
        /// </summary>
        public int InitializeCounter;

        /// <summary>
        /// Backing value for MinCover. OnSetDefaults sets it only for the metric and international
        /// unit systems, so in any other case it keeps its default of 0, and CoverMin, DnMin, DtMin
        /// and LapSpliceMin, which are derived from it, are 0 as well.
        /// </summary>
        double minCover;
        public double MinCover 
        {
            get { return minCover; }
            set { minCover = value; }
        }

		// FORMS
        public string NameLayout = "";                  // Сохраняется сразу
        /// <summary>
        /// Private, so other code reaches it through UsingContentGenerator. SetDefault turns it on
        /// for the two Revit interface types, and OnLoad forces it off for files below version 9
        /// before the stream can set it.
        /// </summary>
        bool UseContentGenerator = false;               // Сохраняется сразу
        /// <summary>
        /// Saved as a plain string. Files below version 12 leave the current value in place,
        /// because OnLoad reads it only from that version on.
        /// </summary>
        public string BarDbName = "";                   // Сохраняется сразу
		
        // SavingProperties
        public string ShapeDbName = "";


        /// <summary>
        /// Stored as an Int32 and read from version 17. Older files reset it to NotSet rather than
        /// keeping the current value, unlike the other trailing fields.
        /// </summary>
        public eSourceProgram SourceProgram = eSourceProgram.NotSet;                 // Используется для разных целей в зависимости от интерфейса
        /// <summary>
        /// Read only from version 21; an older file leaves the value already in the object. Data.==
        /// does not compare it.
        /// </summary>
        public string RsaRcCode = "";             // Инициализируется только в РСА, используется при вызове дубликатов.

        /// <summary>
        /// Read only from version 18; like RsaRcCode, older files keep the current value. Data.==
        /// includes it, so toggling it alone counts as a change.
        /// </summary>
        public bool NoReinfGeneration = false;

		//-----------------------------------------------------------------------------------------------
		// CONST
        private const string Const_NameLayout = "NameLayout";
        private const string Const_UseContentGenerator = "UseContentGenerator";
        private const string Const_BarDbName = "BarDbName";
        private const string Const_SaveDataOnly = "SaveDataOnly";
        private const string Const_ShapeDbName = "ShapeDbName";
        private const string Const_SourceProgramIdx = "SourceProgramIdx";
        private const string Const_NoReinfGeneration = "NoReinfGeneration";
        private const string Const_RsaRcCode = "RsaRcCode";

        const double TheorSectCoeff = 0.25;     // 25% or 1/4 because stell takes the half part of inertiya momenta

        //-----------------------------------------------------------------------------------------------
		// INTERFACE
		
        public Data(REXExtension Ext) : base(Ext)
        {
            // The version every Save below is called with. Because it is 32, each version gate in
            // the nested Save methods (above 7, above 24) is passed and every optional field is
            // written.
            VersionCurrent = 32;
            // Constructing a Data object resets the shared static version to the current one. The
            // comparison operators of all forms test VersionLoad, so they treat every versioned
            // field as present until the next load sets it to the file's version.
            VersionLoad = 32.0;

            SaveDataOnly = false;
            // Forms are built before GeomData and InfoData exist, but their constructors only call
            // Clear and keep the reference, so nothing reads those members yet.
            FormsGeom = new UserCntrlGeom(this);
            FormsRnfB = new UserCntrlBars(this);
            FormsRnfDowelS = new UserCntrlDowelStirr(this);
            FormsRnfS = new UserCntrlStirr(this);
            FormsRnfSAdd = new UserCntrlStirrAdd(this);
            FormsAreas = new UserCntrlReinfAreas(this);
            FormsMountParts = new UserCntrlMountParts(this);
            GeomData = new DataGeometry();
            Ident = new DataIdent();
            InfoData = new InfoContx();
            Arbitrary = new ArbitraryInfo();
            ParamRnf = new ParametricReinf();
            ArbitRnf = new ArbitraryReinf();

            // Starting at zero means the first OnLoad after construction never runs the form
            // comparison and simply takes the file's state.
            InitializeCounter = 0;

            UseContentGenerator = false;

            BarDbName = "";
            ShapeDbName = "";
            RsaRcCode = "";
            NoReinfGeneration = false;

            // New data starts with dynamic update on; OnLoad switches it off for files older than
            // EsSerializationVersion.
            EnableDynamicUpdate = true;

            SourceProgram = eSourceProgram.NotSet;
        }


		/// <summary>
		/// Resets the forms and stored arrays in place. NameLayout, BarDbName, ShapeDbName,
		/// SourceProgram, the static version values and InitializeCounter are left as they are, and
		/// InfoData.Clear also drops the catalogue lists the lookups depend on, so those must be
		/// filled again before any SetDefault.
		/// </summary>
		public void Clear()
		{
			FormsGeom.Clear();
            FormsRnfB.Clear();
            FormsRnfDowelS.Clear();
            FormsRnfS.Clear();
            FormsRnfSAdd.Clear();
            FormsAreas.Clear();
            FormsMountParts.Clear();
			GeomData.Clear();
			Ident.Clear();
			InfoData.Clear();
            Arbitrary.ArbitraryBars.Clear();
            ParamRnf.Clear();
            ArbitRnf.Clear();
		}

        /// <summary>
        /// Only minCover depends on the unit system here. For metric, 35.0 / 3280.8399 works out to
        /// about 0.01067 in base units; for international it is 0.01. Any other system leaves
        /// minCover unchanged.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            InitializeData = true;
            if (UnitsSystem == REXUnitsSystemType.IS_METRIC)
            {
                minCover = 35.0 / 3280.8399;
            }
            else if (UnitsSystem == REXUnitsSystemType.IS_INTERNAT)
            {
                minCover = 0.01;
            }
        }

		// Обработка полей этого типа при переключении интерфейса или загрузке данных
		public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType UnitSystem)
		{
			// Only the two Revit interface types change anything: they switch the content
			// generator on. The content interfaces leave the flag as loaded or constructed, and
			// the unit system argument plays no part in this method.
			switch (ItfType)
			{
				case REXInterfaceType.REXCONTENT:
					break;
				case REXInterfaceType.REXCONTENT_DIRECT:
					break;
				case REXInterfaceType.REXREVIT2008:
					UseContentGenerator = true;
					break;
				case REXInterfaceType.REXREVIT2010:
					UseContentGenerator = true;
					break;
			}
		}

        /// <summary>
        /// The write order here is the contract OnLoad reads back: header strings and flags, the
        /// seven forms, geometry, identity, the two reinforcement arrays, then InfoData (outside
        /// the simplest mode) and the trailing fields. A new field belongs at the end, with the
        /// same version gate on both sides.
        /// </summary>
        protected override bool OnSave(ref System.IO.BinaryWriter Data)
        {
            Data.Write(NameLayout);
            Data.Write(UseContentGenerator);
            Data.Write(BarDbName);
            Data.Write(SaveDataOnly);
            // Writes no bytes, because the geometry form has no fields; the call only keeps its
            // place in the sequence.
            FormsGeom.Save(Data);
            // The versioned overloads write their trailing dowel and existence fields because
            // VersionCurrent is above 24.
            FormsRnfB.Save(Data, VersionCurrent);
            FormsRnfDowelS.Save(Data, VersionCurrent);
            FormsRnfS.Save(Data, VersionCurrent);
            // The extra-tie form writes the inner bar counts taken from FormsRnfB at this moment,
            // so FormsRnfB must already hold the final counts when saving.
            FormsRnfSAdd.Save(Data);
            FormsAreas.Save(Data);
            FormsMountParts.Save(Data);
            GeomData.Save(Data, VersionCurrent);
            Ident.Save(Data, VersionCurrent);
            ParamRnf.Save(Data);
            ArbitRnf.Save(Data);
            // Skipped in the simplest mode, so such a stream has no rebar or mounting part ids;
            // OnLoad applies the same test to stay aligned.
            if(Mode != DataMode.DM_SIMPLEST)
                InfoData.Save(Data);
            Data.Write(ShapeDbName);
            // The enum is written as its Int32 value, so reordering eSourceProgram would change
            // the meaning of saved files.
            Data.Write((Int32)SourceProgram);
            Data.Write(NoReinfGeneration);
            Data.Write(RsaRcCode);
            return true;
        }

		protected override bool OnLoad(ref System.IO.BinaryReader Data)
        {
            // Marks the object as initialised from data even if the load then fails the form
            // comparison and returns false.
            InitializeData = true;

            // VersionLoad is static and mirrors the version of the file being read, so nested Load
            // methods and the comparison operators see the same version without it being passed to
            // them.
            VersionLoad = VersionLoaded;
            // Files below version 6 scale stored lengths by 3.280839895013123 (the number of feet
            // in a metre); every later version reads lengths unchanged with a factor of 1.0. The
            // factor divides lengths in OnLoadOld and multiplies them in the nested Load methods.
            ImpToMetric = (VersionLoaded < 6) ? 3.280839895013123 : 1.0;

            // In the simplest mode the counter restarts, so the check against already loaded forms
            // below is skipped and the file simply replaces the current state.
            if (Mode == DataMode.DM_SIMPLEST)
                InitializeCounter = 0;

            // Инициализация значений параметров в зависимости от версии
            if (VersionLoaded < 9)
                UseContentGenerator = false;

            // From version 6 on, each part is read into a fresh temporary object first. The live
            // objects are swapped in only after every read has finished, so any comparison below
            // still sees the state from before this load.
            if (VersionLoaded >= 6)
            {
                // Each temporary form gets this Data, so its later SetDefault calls use this
                // object's catalogue and geometry once it has been swapped in.
                UserCntrlGeom _FormsGeom = new UserCntrlGeom(this);
                UserCntrlBars _FormsRnfB = new UserCntrlBars(this);
                UserCntrlDowelStirr _FormsRnfDowelS = new UserCntrlDowelStirr(this);
                UserCntrlStirr _FormsRnfS = new UserCntrlStirr(this);
                UserCntrlStirrAdd _FormsRnfSAdd = new UserCntrlStirrAdd(this);
                UserCntrlReinfAreas _FormsAreas = new UserCntrlReinfAreas(this);
                UserCntrlMountParts _FormsMountParts = new UserCntrlMountParts(this);
                DataGeometry _GeomData = new DataGeometry();
                DataIdent _Ident = new DataIdent();
                ParametricReinf _ParamRnf = new ParametricReinf();
                ArbitraryReinf _ArbitRnf = new ArbitraryReinf();

                // Reads must keep exactly the order and version gates that OnSave and the nested
                // Save methods use. A single missing or extra read shifts every field after it in
                // the stream.
                NameLayout = Data.ReadString();
                // UseContentGenerator was already forced to false above for files below version 9,
                // so for those files it stays false.
                if (VersionLoaded >= 9)
                    UseContentGenerator = Data.ReadBoolean();
                if (VersionLoaded >= 12)
                    BarDbName = Data.ReadString();
                if (VersionLoaded >= 11)
                    SaveDataOnly = Data.ReadBoolean();
                // Reads nothing, mirroring FormsGeom.Save.
                _FormsGeom.Load(Data);
                // From here on, the nested Load methods multiply lengths by ImpToMetric, which is
                // 1.0 inside this branch because the branch runs only for version 6 or later.
                _FormsRnfB.Load(Data, VersionLoaded);
                // Dowel stirrups exist in the stream only from version 28, so older files keep the
                // defaults set by Clear.
                if (VersionLoaded >= 28)
                    _FormsRnfDowelS.Load(Data);
                // The dowel stirrup block sits right before this one in the stream, so a wrong
                // gate on that block would make this read start at the wrong bytes.
                _FormsRnfS.Load(Data, VersionLoaded);
                // The extra-tie block exists from version 27; for older files the new form keeps
                // its empty stirrup list and empty template IDs.
                if (VersionLoaded >= 27)
                    _FormsRnfSAdd.Load(Data);
                // These two gates test the static VersionLoad, which was set from VersionLoaded at
                // the top of this method, so they hold the same value as the gates that test
                // VersionLoaded.
                if (VersionLoad >= 19)
                    _FormsAreas.Load(Data);
                if (VersionLoad >= 22)
                    _FormsMountParts.Load(Data);
                // Geometry is read after all forms, so any form SetDefault that needs geometry has
                // to wait until the swap below.
                _GeomData.Load(Data, VersionLoaded);
                if (VersionLoaded >= 9)
                    _Ident.Load(Data, VersionLoaded);
                // Both reinforcement arrays are stored only after version 13. For older files the
                // freshly built empty arrays are what gets swapped in.
                if (VersionLoaded > 13)
                {
                    // ParametricReinf.Load appends to its lists; the temporary object starts
                    // empty, so the result holds only what this file contains.
                    _ParamRnf.Load(Data, VersionLoaded);
                    _ArbitRnf.Load(Data);
                }
                // On the second and later loads into the same object, the freshly read forms must
                // match the live ones. A mismatch sets a specific status and returns false before
                // anything is replaced, so the live data stays unchanged.
                if (InitializeCounter > 0)
                {
                    // The geometry form compares equal for any two non-null objects, so this first
                    // check does not fail with freshly built forms. The required-areas form is not
                    // compared at all, and every later mismatch sets the same bars status.
                    if (FormsGeom != _FormsGeom)
                    {
                        Status = OperationStatus.OS_ERROR_CHECK_FORM_DIFF;
                        return false;
                    }
                    if (FormsRnfB != _FormsRnfB)
                    {
                        Status = OperationStatus.OS_ERROR_CHECK_BARS_FORM_DIFF;
                        return false;
                    }
                    if (FormsRnfS != _FormsRnfS)
                    {
                        Status = OperationStatus.OS_ERROR_CHECK_BARS_FORM_DIFF;
                        return false;
                    }
                    if (GeomData != _GeomData)
                    {
                        Status = OperationStatus.OS_ERROR_CHECK_BARS_FORM_DIFF;
                        return false;
                    }
                    if (Ident != _Ident)
                    {
                        Status = OperationStatus.OS_ERROR_CHECK_BARS_FORM_DIFF;
                        return false;
                    }
                    if (FormsRnfSAdd != _FormsRnfSAdd)
                    {
                        Status = OperationStatus.OS_ERROR_CHECK_BARS_FORM_DIFF;
                        return false;
                    }
                    if (FormsRnfDowelS != _FormsRnfDowelS)
                    {
                        Status = OperationStatus.OS_ERROR_CHECK_BARS_FORM_DIFF;
                        return false;
                    }
                    if (FormsMountParts != _FormsMountParts)
                    {
                        Status = OperationStatus.OS_ERROR_CHECK_BARS_FORM_DIFF;
                        return false;
                    }
                }
                // The temporary objects become live only here, after every read and check has
                // passed.
                FormsGeom = _FormsGeom;
                FormsRnfB = _FormsRnfB;
                FormsRnfDowelS = _FormsRnfDowelS;
                FormsRnfS = _FormsRnfS;
                FormsRnfSAdd = _FormsRnfSAdd;
                // Swapped in although it took no part in the comparison above.
                FormsAreas = _FormsAreas;
                FormsMountParts = _FormsMountParts;
                GeomData = _GeomData;
                // Replaced even for files of version 13 or below, where the temporary arrays
                // stayed empty, so such files drop any arrays the object held before; the fresh
                // arbitrary array also has its Exist flag false.
                ParamRnf = _ParamRnf;
                ArbitRnf = _ArbitRnf;
                // Files older than version 9 hold no identity block, so the existing Ident is kept
                // instead of being replaced by an empty one.
                if (VersionLoaded >= 9)
                    Ident = _Ident;
                // InfoData is written only outside the simplest mode (see OnSave), and it is read
                // under the same condition so the stream stays aligned.
                if(Mode != DataMode.DM_SIMPLEST)
                {
                    // Read into the live object after the forms have already been swapped; if this
                    // read throws, the forms come from the new file while InfoData and the
                    // trailing fields do not.
                    InfoData.Load(Data);
                    // Files from versions 14 to 23 hold a second InfoContx block. It is read into
                    // a throw-away object only to step past its bytes.
                    if (VersionLoaded > 13 && VersionLoaded < 24)
                    {
                        InfoContx tmpInfo = new InfoContx();
                        tmpInfo.Load(Data);
                    }                    
                }
                // Files below version 15 keep the current shape name.
                if (VersionLoaded >= 15)
                    ShapeDbName = Data.ReadString();

                //версия 17 - добавлено поле
                if (VersionLoaded >= 17)
                    SourceProgram = (eSourceProgram)Data.ReadInt32();
                else
                    SourceProgram = eSourceProgram.NotSet;

                //версия 18 - добавлено поле
                if (VersionLoaded >= 18)
                    NoReinfGeneration = Data.ReadBoolean();

                //версия 21 - добавлено поле
                if (VersionLoaded >= 21)
                    RsaRcCode = Data.ReadString();

                // Files saved below EsSerializationVersion (31) switch off dynamic update for this
                // data.
                if (VersionLoaded < EsSerializationVersion)
                    EnableDynamicUpdate = false;


                // Counts finished loads. Once this is above zero, the next load runs the form
                // comparison above.
                InitializeCounter++;

                // Only this versioned path returns after increasing InitializeCounter.
                return true;
            }
            else
                return OnLoadOld(ref Data);
        }

        /// <summary>
        /// Reads the fixed layout of files below version 6. The fields go straight into the live
        /// forms, with no temporary objects and no comparison. Lengths here are divided by
        /// ImpToMetric.
        /// </summary>
        private bool OnLoadOld(ref System.IO.BinaryReader Data)
        {
            // A file of version 0 reads none of these blocks; only the remapping and the id block
            // gates are tested, and the method still returns true.
            if (VersionLoaded >= 1)
            {
                // A leading block of doubles of the given count is read and discarded to reach the
                // fields that follow it.
                int iSave = Data.ReadInt32();
                // A zero or negative count skips the block without reading anything.
                if (iSave > 0)
                    for (int i = 0; i < iSave; i++)
                        Data.ReadDouble();
                // This raw section type is remapped below for files older than version 4.
                GeomData.SectType = Data.ReadInt32();
                FormsRnfB.Cntrl_ComboMainHookStr = Data.ReadInt32();
                FormsRnfB.Cntrl_ComboRebarMain = Data.ReadInt32();
                FormsRnfB.Cntrl_ComboDowelHookStr = Data.ReadInt32();
                FormsRnfB.Cntrl_ComboRebarDowel = Data.ReadInt32();
                FormsRnfB.Cntrl_ComboMainHookEnd = Data.ReadInt32();
                FormsRnfB.Cntrl_ComboDowelHookEnd = Data.ReadInt32();
                FormsRnfB.Cntrl_ComboTypeBars = Data.ReadInt32();
                // The bar counts and the dowel length are taken as stored, without the ImpToMetric
                // division applied to the stirrup lengths below.
                FormsRnfB.NumberB = Data.ReadDouble();
                FormsRnfB.NumberH = Data.ReadDouble();
                FormsRnfB.NumberCirc = Data.ReadDouble();
                FormsRnfB.DowelLen = Data.ReadDouble();
                FormsRnfS.Cntrl_ComboHookType1 = Data.ReadInt32();
                // Version 1 stores only the first stirrup hook. The second one defaults to the
                // next index and is overwritten from the stream when the file is version 2 or
                // later.
                FormsRnfS.Cntrl_ComboHookType2 = FormsRnfS.Cntrl_ComboHookType1 + 1;
                FormsRnfS.Cntrl_ComboRebarMain = Data.ReadInt32();
                FormsRnfS.Cntrl_ComboType = Data.ReadInt32();
                FormsRnfS.Cntrl_ComboDistType = Data.ReadInt32();
                // With the pre-6 factor, a stored 3.280839895013123 becomes 1.0 and a stored
                // 0.328083989501312 becomes about 0.1.
                FormsRnfS.Dn = Data.ReadDouble() / ImpToMetric;
                FormsRnfS.Dt = Data.ReadDouble() / ImpToMetric;
                FormsRnfS.Lt = Data.ReadDouble() / ImpToMetric;
                FormsRnfS.LapS = Data.ReadDouble() / ImpToMetric;
                FormsRnfS.Cover = Data.ReadDouble() / ImpToMetric;
            }
            if (VersionLoaded >= 2)
            {
                // Не используется, но считать обязательно
                Int32 PlotType = Data.ReadInt32();
                // Overwrites the provisional second hook index derived from the first one above.
                FormsRnfS.Cntrl_ComboHookType2 = Data.ReadInt32();
                FormsRnfS.Cntrl_FamiliesHookType1 = Data.ReadString();
                FormsRnfS.Cntrl_FamiliesHookType2 = Data.ReadString();
                FormsRnfS.Cntrl_FamiliesRebarMain = Data.ReadString();
                FormsRnfB.Cntrl_FamiliesMainHookStr = Data.ReadString();
                FormsRnfB.Cntrl_FamiliesRebarMain = Data.ReadString();
                FormsRnfB.Cntrl_FamiliesDowelHookStr = Data.ReadString();
                FormsRnfB.Cntrl_FamiliesRebarDowel = Data.ReadString();
                FormsRnfB.Cntrl_FamiliesMainHookEnd = Data.ReadString();
                FormsRnfB.Cntrl_FamiliesDowelHookEnd = Data.ReadString();
            }
            // Files below version 3 keep the current layout name.
            if (VersionLoaded >= 3)
                NameLayout = Data.ReadString();
            // Files below version 4 used other numbering for stirrup type and section type. A
            // non-zero stirrup type shifts up by one. Section type 2 becomes 7 first, and then 1
            // becomes 2. The order matters: reversing the two steps would turn an old 1 into 7.
            if (VersionLoaded < 4)
            {
                if (FormsRnfS.Cntrl_ComboType != 0)
                    FormsRnfS.Cntrl_ComboType++;
                if (GeomData.SectType == 2)
                    GeomData.SectType = 7;
                if (GeomData.SectType == 1)
                    GeomData.SectType = 2;
            }
            if (VersionLoaded >= 5)
            {
                // Rebar element ids were stored as 32-bit values and are widened to Int64.
                int iSave = Data.ReadInt32();
                // Ids go into the live InfoData and are added after any ids it already holds.
                for (int i = 0; i < iSave; i++)
                    InfoData.Add_RebarInfoId(Data.ReadInt32());
            }
            // InitializeCounter is not increased here, and every form field this old layout lacks
            // keeps whatever value the form had before.
            return true;
        }

        /// <summary>
        /// Resets only the forms and two flags. GeomData, Ident, InfoData, both reinforcement
        /// arrays and InitializeCounter are kept, so a later load with the counter above zero
        /// compares the file's forms against these cleared ones.
        /// </summary>
        public void OnClearLoadedData()
		{
            InitializeData = false;
            SaveDataOnly = false;
			FormsGeom.Clear();
            FormsRnfB.Clear();
            FormsRnfDowelS.Clear();
            FormsRnfS.Clear();
            FormsRnfSAdd.Clear();
            FormsAreas.Clear();
            FormsMountParts.Clear();
		}

		// Работа с информацией из ComboBox-ов
		public int GetIndex(string str, System.Windows.Forms.ComboBox combo)
		{
			// Compares the text of each item exactly, case included, and returns the first
			// matching position, or -1 for an empty combo or no match.
			for (int i=0; i<combo.Items.Count; i++)
				if(str == combo.Items[i].ToString())
					return i;
			return -1;
		}

        /// <summary>
        /// Walks bars in catalogue order. The first bar that has a parameter whose material is
        /// named defsteel wins; both ref outputs are set and the method returns true. If no bar
        /// matches, it returns false and rebar is left as the last bar tried.
        /// </summary>
        public bool SetDefaultSteel(ref REXBar rebar, string rebarfamidx, ref REXBarParam param, string paramfamidx, string defsteel)
        {
            for (int i = 0; i < InfoData.Count_ReinfBar; i++)
            {
                rebar = SetRebar(rebarfamidx, i);
                for (int j = 0; j < rebar.CollectionParameter.Count; j++)
                {
                    if (rebar.CollectionParameter[j].Material.Name == defsteel)
                    {
                        // SetParameter looks the steel up by the paramfamidx name first and only
                        // falls back to position j, so the returned parameter may differ from the
                        // j-th one when that name exists on the bar.
                        param = SetParameter(rebar, paramfamidx, j);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The index argument is ignored. A name that does not resolve, or resolves out of range,
        /// falls back to catalogue entry 0. An empty catalogue gives a new default REXBar rather
        /// than null.
        /// </summary>
        public REXBar SetRebar(string name, int index)
        {
            // GetIndexRebar may shorten the name before matching; its -1 for no match becomes
            // entry 0 here.
            int ind = GetIndexRebar(name);
            if ((ind >= InfoData.Count_ReinfBar) || (ind < 0))
                ind = 0;
            return InfoData.Get_ReinfBar(ind);
        }

        /// <summary>
        /// Matching by material name wins over the index. An index out of range falls back to 0.
        /// Returns null only when dataRebar is null.
        /// </summary>
        public REXBarParam SetParameter(REXBar dataRebar, string name, int index)
        {
            int ind = -1;
            // The first parameter whose material name equals name wins; later duplicates are never
            // reached.
            if (null != dataRebar)
            { 
                for (int i = 0; i < dataRebar.CountParameter; i++)
                    if (dataRebar.GetParameter(i).Material.Name == name)
                    {
                        ind = i;
                        break;
                    }
                // Example: with three parameters, no name match and index 5, ind becomes 5, is out
                // of range, and the first parameter is returned.
                ind = ((-1 == ind) ? index : ind);
                if ((ind >= dataRebar.CountParameter) || (ind < 0))
                    ind = 0;
                return dataRebar.GetParameter(ind);
            }
            return null;
        }

        /// <summary>
        /// When the steel name is set but not found on this bar, the bar type string is searched
        /// for a material name, from the last parameter to the first. On a match, all three ref
        /// arguments are rewritten so the caller's saved names follow the catalogue. With an empty
        /// name, the saved index is used as it is.
        /// </summary>
        public REXBarParam SetParameter(REXBar dataRebar, ref string name, ref int index, ref string bartype)
        {
            int ind = -1;
            if (null != dataRebar)
            {
                // Exact material-name search first; with a hit, the else branch below keeps that
                // position and the ref arguments are left untouched.
                for (int i = 0; i < dataRebar.CountParameter; i++)
                    if (dataRebar.GetParameter(i).Material.Name == name)
                    {
                        ind = i;
                        break;
                    }
                // With an empty name, the saved index is used unchanged. With a name that is not
                // found, the method switches to matching by bar type.
                if (name.Length > 0 && ind == -1)
                {
                    // Searching from the last parameter means the highest-index material whose
                    // name occurs inside bartype wins. Example: materials "400" at 0 and "400R" at
                    // 1 with bartype "12M-400R" give index 1 and name "400R".
                    for (int i = dataRebar.CountParameter - 1; i >= 0; i--)
                    {
                        if (bartype.Contains(dataRebar.GetParameter(i).Material.Name))
                        {
                            ind = i;
                            index = i;
                            name = dataRebar.GetParameter(i).Material.Name;
                            bartype = dataRebar.Name;
                            break;
                        }
                    }
                }
                else
                {
                    ind = ((-1 == ind) ? index : ind);
                }
                // If a non-empty name was not found and no material matched bartype, ind is still
                // -1 here, so the saved index is ignored and the first parameter is used.
                if ((ind >= dataRebar.CountParameter) || (ind < 0))
                    ind = 0;
                return dataRebar.GetParameter(ind);
            }
            return null;
        }

        /// <summary>
        /// Lookup order is exact name, then the angle guessed from the name, then the saved index,
        /// then entry 0. The angle match takes the first main hook within EpsilonRadian.
        /// </summary>
        public REXHook SetHook(string name, int index)
        {
            int ind = GetIndexHook(name);
            if (name.Length > 0 && ind == -1)
            {
                // Example: "Standard - 135" with no exact match gives 3π/4, and the first main
                // hook within EpsilonRadian of it is returned. If none is close, ind is still -1
                // and the result is entry 0, not the saved index.
                double hookAngle = GetEstimatedHookAngle(name);
                for (int i = 0; i < InfoData.Count_ReinfHook; i++)
                {
                    if (Math.Abs(hookAngle - InfoData.Get_ReinfHook(i).Angle) < REXGeometry.EpsilonRadian)
                        return InfoData.Get_ReinfHook(i);
                }
            }
            else
            {
                // Also reached when the name is empty; in that case ind is already -1, so the
                // saved index is used.
                ind = ((-1 == ind) ? index : ind);
            }
            // Clamps both the unresolved -1 and a stale saved index; an empty catalogue then
            // yields a new default REXHook from Get_ReinfHook.
            if ((ind >= InfoData.Count_ReinfHook) || (ind < 0))
                ind = 0;

            return InfoData.Get_ReinfHook(ind);
        }

        /// <summary>
        /// Resolves a stirrup or tie hook. A name that is not found is first matched by the angle
        /// guessed from the name. If there is no match, it falls back to the saved index, and then
        /// to a default hook: the first one with a non-zero angle, or the first one at 135 degrees
        /// if the catalogue has one.
        /// </summary>
        public REXHook SetHookStirr(string name, int index)
        {
            int ind = GetIndexHook(name);
            if (name.Length > 0 && ind == -1)
            {
                // Example: "Tie 90" with no exact name gives π/2, and the first stirrup or tie
                // hook within EpsilonRadian of it is returned at once.
                double hookAngle = GetEstimatedHookAngle(name);
                // This loop is bounded by the count of stirrup and tie hooks and reads that list.
                for (int i = 0; i < InfoData.Count_ReinfStirrupTieHook; i++)
                {
                    if (Math.Abs(hookAngle - InfoData.Get_ReinfStirrupTieHook(i).Angle) < REXGeometry.EpsilonRadian)
                        return InfoData.Get_ReinfStirrupTieHook(i);
                }
            }
            // Default hook search over the whole stirrup and tie list, used only when neither the
            // name nor the saved index resolves below.
            int defInd = -1;
            double _90degrees = Math.PI / 2.0;
            double _180degrees = Math.PI;
            // 135 degrees in radians (3π/4), written out as a literal.
            double _135degrees = 2.3561944960828307;
            for(int i = 0; i < InfoData.Count_ReinfStirrupTieHook; i++)
            {
                double hookAngle = InfoData.Get_ReinfStirrupTieHook(i).Angle;

                // Remembers the first hook with a non-zero angle as the fallback. A 135-degree
                // hook found later replaces it and ends the loop.
                if (defInd == -1 && hookAngle != 0)
                    defInd = i;

                // A 135-degree hook also lies inside the open range, so the inner test alone
                // decides which hook becomes the default; the outer test only narrows the angles
                // that reach it.
                if (((_90degrees < hookAngle) && (hookAngle < _180degrees)) ||
                    (Math.Abs(_90degrees - hookAngle) < REXGeometry.EpsilonRadian) ||
                    (Math.Abs(_180degrees - hookAngle) < REXGeometry.EpsilonRadian))
                {
                    if (Math.Abs(_135degrees - hookAngle) < REXGeometry.EpsilonRadian)
                    {
                        defInd = i;
                        break;
                    }
                }
            }
            // The name is looked up in the stirrup and tie list only, then the index is used.
            ind = index;
            // The position comes from the saved index unless the exact name occurs in the stirrup
            // and tie list. Example: Clear leaves Cntrl_ComboHookType1 at -1, so unless the name
            // matches a hook, ind stays -1 and the default chosen above is used.
            for (int i = 0; i < InfoData.Count_ReinfStirrupTieHook; i++)
                if (name == InfoData.Get_ReinfStirrupTieHook(i).Name)
                {
                    ind = i;
                    break;
                }

            if (ind < 0 || ind >= InfoData.Count_ReinfStirrupTieHook)
                ind = defInd;
            // Reached only when the list has no hook with a non-zero angle; an empty list then
            // yields a new default REXHook.
            if (ind < 0)
                ind = 0;
            return InfoData.Get_ReinfStirrupTieHook(ind);
        }


        /// <summary>
        /// Only the digits in the name count. For example "Stirrup - 135" gives 3π/4. The checks
        /// run in the order 90, 135, 180, so a name holding both "90" and "180" gives π/2. A name
        /// with none of them gives 0.
        /// </summary>
        public double GetEstimatedHookAngle(string HookName)
        {
            // Matching is on substrings, so "190" also gives π/2, and "1350" gives 3π/4 because it
            // contains "135" but not "90".
            string trimmedHookName = HookName.Trim();
            if (trimmedHookName.Contains("90"))
                return Math.PI / 2.0;
            if (trimmedHookName.Contains("135"))
                return 3.0 * Math.PI / 4.0;
            if (trimmedHookName.Contains("180"))
                return Math.PI;
            return 0.0;
        }

        /// <summary>
        /// Unlike the bar and hook lookups, a name and index that both miss give null rather than
        /// entry 0.
        /// </summary>
        public REXCover SetCover(string name, int index)
        {
            // The name wins when found; otherwise the saved index is used, and any miss returns
            // null, which UserCntrlStirr.SetDefault treats as a reason to look the cover up again
            // on its next call.
            int ind = GetIndexCover(name);
            ind = ((-1 == ind) ? index : ind);
            if ((ind >= InfoData.Count_ReinfCover) || (ind < 0))
                return null;
            return InfoData.Get_ReinfCover(ind);
        }

        /// <summary>
        /// Outside the REXCONTENT product, a name longer than 7 characters that contains '-' is cut
        /// at its first '-' before matching. For example "12M-400R" becomes "12M".
        /// </summary>
        public int GetIndexRebar(string str)
        {
            // Example: "12M-400R" is longer than 7 and becomes "12M", while "12M-400" has exactly
            // 7 characters and is matched whole.
            if (((Extension)ThisExtension).ThisProduct != REXInterfaceType.REXCONTENT && str.Length > 7 &&
                str.Contains("-"))
                str = str.Substring(0, str.IndexOf("-"));

            // search whole string first
            for (int i = 0; i < InfoData.Count_ReinfBar; i++)
            {
                REXBar bar = InfoData.Get_ReinfBar(i);
                if (str == bar.Name)
                    return i;
            }

            // then find any white steel
            for (int i = InfoData.Count_ReinfBar - 1; i >= 0; i--)
            {
                // The fallback walks from the last bar and returns the first whose name occurs
                // inside str. Example: catalogue names "1" and "12" with str "12M" give index 1,
                // since the later bar is tested first.
                REXBar bar = InfoData.Get_ReinfBar(i);
                if (str.Contains(bar.Name))
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Main hooks are searched before stirrup and tie hooks. The returned index does not say
        /// which of the two lists it belongs to.
        /// </summary>
        public int GetIndexHook(string str)
        {
            // Returns the first exact name match in the main hook list; only when that list has
            // none does it try the stirrup and tie list.
            for (int i = 0; i < InfoData.Count_ReinfHook; i++)
            {
                REXHook hook = InfoData.Get_ReinfHook(i);
                if (str == hook.Name)
                    return i;
            }
            for (int i = 0; i < InfoData.Count_ReinfStirrupTieHook; i++)
            {
                REXHook hook = InfoData.Get_ReinfStirrupTieHook(i);
                if (str == hook.Name)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Exact, case-sensitive name match only; there is no partial or distance fallback here,
        /// and SetCover supplies the index fallback.
        /// </summary>
        public int GetIndexCover(string str)
        {
            for (int i = 0; i < InfoData.Count_ReinfCover; i++)
            {
                REXCover cover = InfoData.Get_ReinfCover(i);
                if (str == cover.Name)
                    return i;
            }
            return -1;
        }

        public double TheorSectCoefficient
        {
            get { return TheorSectCoeff; }
        }

        /// <summary>
        /// Public access to the private UseContentGenerator flag that OnSave writes and Data.==
        /// compares.
        /// </summary>
        public bool UsingContentGenerator
        {
            get
            {
                return UseContentGenerator;
            }
            set
            {
                UseContentGenerator = value;
            }
        }

        /// <summary>
        /// Rebuilds the combo with only the covers whose distance falls within the combo's range,
        /// which is converted from the cover unit to base units. Each item shows the name and its distance as
        /// text, for example "Interior &lt;25.0 mm&gt;". Returns true only when currCover matched
        /// an item by both distance and name; that item is then selected.
        /// </summary>
        public bool FillCoverComboBox(REXComboBox combo, ReadOnlyCollection<REXCover> covers, REXCover currCover)
        {
            // When covers is empty, the combo is still cleared and left without items, and the
            // method returns false.
            bool ret = false;
            if (covers != null && combo != null)
            {
                combo.Items.Clear();
                if (covers.Count > 0)
                {
                    int id = -1;
                    // The combo range is in display units; converting both ends to base units lets
                    // them be compared with REXCover.Distance.
                    double min = ThisExtension.Units.Base(combo.RangeMin, REXUnits.EnumUnits.Dimensions_CoverChar);
                    double max = ThisExtension.Units.Base(combo.RangeMax, REXUnits.EnumUnits.Dimensions_CoverChar);

                    for (int i = 0; i < covers.Count; i++)
                    {
                        if (covers[i].Distance >= min && covers[i].Distance <= max)
                        {
                            string mes = ThisExtension.Units.DisplayTextFromBase(covers[i].Distance,
                                                EUnitType.UT_LENGTH, 1, true);

                            combo.Items.Add(covers[i].Name + " <" + mes + ">");
                            // Counts only the items actually added, so the selected index matches
                            // the filtered list and not the covers collection.
                            id++;
                            // Distances are compared exactly, so a current cover whose distance
                            // differs in the last digits from the catalogue entry is not selected;
                            // if several items match, the last one stays selected.
                            if (currCover != null && currCover.Distance == covers[i].Distance && currCover.Name == covers[i].Name)
                            {
                                combo.SelectedIndex = id;
                                ret = true;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Exact matching is replaced by a tolerance of 0.0005 in base length units. When several
        /// covers fall within it, the last one wins. A distance of zero or below always gives null.
        /// </summary>
        public REXCover GetCover(ReadOnlyCollection<REXCover> covers, double distance)
        {
            // Example: covers at 0.025 and 0.0254 with distance 0.0252 are both within 0.0005, so
            // the one later in the collection is returned.
            REXCover ret = null;
            double accuracy = 0.0005;

            if (covers != null && distance > 0)
            {
                foreach (REXCover cover in covers)
                {
                    if (Math.Abs(cover.Distance - distance) <= accuracy)
                    {
                        ret = cover;
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Adds one ArbitraryBarInfo for each arbitrary bar and then for each stirrup, appending to
        /// the existing list without clearing it. Returns false, adding nothing, when the arbitrary
        /// array is missing or not marked as existing.
        /// </summary>
        public bool FillArbitraryInfoFromArbitRnf(string BarStyleName, string StirStyleName)
        {
            // Arbitrary is created on demand, so the method also works after something set it to
            // null.
            if (Arbitrary == null)
                Arbitrary = new ArbitraryInfo();

            if (ArbitRnf != null && ArbitRnf.Exist)
            {
                // fill bars

                if (ArbitRnf.Bars.Count > 0)
                {
                    for (int i = 0; i < ArbitRnf.Bars.Count; i++)
                    {
                        AREXRnfShapeBar bar = ArbitRnf.Bars[i];
                        ArbitraryBarInfo info = new ArbitraryBarInfo();

                        info.BarShape = bar.ShapeCode;
                        info.Style = BarStyleName;
                        // Diameter is copied as it is; only the fallback text multiplies it by
                        // 1000.
                        info.Diameter = bar.GetBar().dblDiam;
                        // Until a catalogue bar is found with the same diameter (within 0.001) and
                        // the same steel material name, the bar type is the diameter times 1000 as
                        // text. For example 0.012 gives "12".
                        info.BarType = (bar.GetBar().dblDiam * 1000.0).ToString(); // default as diameter
                        string container = bar.GetBar().strSteel; // to compare
                        double diameter = bar.GetBar().dblDiam;

                        // The break leaves only the parameter loop, so the outer loop keeps going
                        // and the last catalogue bar with a matching diameter and steel is the one
                        // that sets BarType.
                        foreach (REXBar b in InfoData.CollectionReinfBar)
                        { 
                            if (Math.Abs(b.Diameter - diameter) < 0.001)
                            {
                                foreach (REXBarParam param in b.CollectionParameter)
                                {
                                    if (param.Material.Name == container)
                                    {
                                        info.BarType = b.Name;
                                        break;
                                    }
                                }
                            }
                        }

                        // Material is copied whatever the catalogue search found, so it stays the
                        // steel name even when BarType fell back to the diameter text.
                        info.Material =  bar.GetBar().strSteel;
                        

                        // The count is the sum of element counts over all zones, and the spacing
                        // is taken from the first zone. A bar without a zone counts as one bar
                        // with spacing 0.
                        if (i < ArbitRnf.BarZones.Count && ArbitRnf.BarZones[i] != null && ArbitRnf.BarZones[i].NumZones > 0)
                        {
                            RnfDistZone[] zones = ArbitRnf.BarZones[i].GetZonesArray();
                            // Count starts at 0 in a new ArbitraryBarInfo, so the sum covers this
                            // bar's zones only. Example: zones with 4 and 6 elements give 10, with
                            // the spacing of the first zone.
                            for (int j = 0; j < ArbitRnf.BarZones[i].NumZones; j++)
                                info.Count += zones[j].intElemNum;
                            info.Spacing = zones[0].dblSpacing;
                        }
                        else
                        {
                            info.Count = 1;
                            info.Spacing = 0;
                        }

                        Arbitrary.ArbitraryBars.Add(info);
                    }
                }

                // fill stirrups

                if (ArbitRnf.Stirrups.Count > 0)
                {
                    // Same steps as the bar loop above, filled from each stirrup's shape and
                    // stirrup data, with the stirrup style name.
                    for (int i = 0; i < ArbitRnf.Stirrups.Count; i++)
                    {
                        AREXRnfShapeStirrup stirr = ArbitRnf.Stirrups[i];
                        ArbitraryBarInfo info = new ArbitraryBarInfo();

                        info.BarShape = stirr.ShapeCode;
                        info.Style = StirStyleName;
                        info.Diameter = stirr.GetStirrup().dblDiam;
                        info.BarType = (stirr.GetStirrup().dblDiam * 1000.0).ToString(); // default as diameter
                        string container = stirr.GetStirrup().strSteel; // to compare
                        double diameter = stirr.GetStirrup().dblDiam;
                        foreach (REXBar b in InfoData.CollectionReinfBar)
                        {
                            if (Math.Abs(b.Diameter - diameter) < 0.001)
                            {
                                foreach (REXBarParam param in b.CollectionParameter)
                                {
                                    if (param.Material.Name == container)
                                    {
                                        info.BarType = b.Name;
                                        break;
                                    }
                                }
                            }
                        }
                        info.Material = stirr.GetStirrup().strSteel;

                        // Unlike bars above, this indexes StirZones by the stirrup index without a
                        // bounds check, so StirZones must hold at least as many entries as
                        // Stirrups.
                        if (ArbitRnf.StirZones[i] != null && ArbitRnf.StirZones[i].NumZones > 0)
                        {
                            RnfDistZone[] zones = ArbitRnf.StirZones[i].GetZonesArray();
                            for (int j = 0; j < ArbitRnf.StirZones[i].NumZones; j++)
                                info.Count += zones[j].intElemNum;
                            info.Spacing = zones[0].dblSpacing;
                        }
                        else
                        {
                            info.Count = 1;
                            info.Spacing = 0;
                        }

                        Arbitrary.ArbitraryBars.Add(info);
                    }
                }


                return true;
            }
            return false;
        }

        /// <summary>
        /// установка опорной точки окна на центр поперечного сечения
        /// </summary>
        /// <param name="ext">данные расширения</param>
        /// <param name="RectColPar">Параметры формы</param>
        /// <param name="MoveRnf">Переместить ли параметрические арматурные элементы</param>
        public bool SetRefPointAndMoveRnf(Extension ext, RnfColParam RectColPar, bool MoveRnf)
        {
            // Zero-filled, so a non-polyline section while IsRobotGeomDefinitionMode is set keeps
            // (0, 0, 0) as its new reference point.
            double[] center = new double[3];
            if (RectColPar.eColBaseShape == REXSectionType.ST_POLYLINE)
            {
                // A polyline section takes the centre the parameters already carry instead of one
                // derived from the bounding box.
                RectColPar.dblCenter.CopyTo(center, 0);
            }
            else
            {
                if (!ext.IsRobotGeomDefinitionMode)
                {
                    center = REXGeometry.GetXYZ(REXGeometry.GetBoundaryBox(RectColPar.dblOutline), 0);
                }
            }
            // The previous reference point exists only once it has three components. The
            // parametric and arbitrary arrays then shift by the old point minus the new centre, so
            // they keep their place relative to the section. For example an old point (0.2, 0.1,
            // 0) and a centre (0.3, 0.1, 0) give a shift of (-0.1, 0, 0).
            if (ext.Data.GeomData.BottomRefPt.GetLength(0) == 3 & MoveRnf)
            {
                double[] DeltaPosOfNewRefPointInCordSysOfOldRefPoint = ext.Data.GeomData.BottomRefPt;

                TransformDbl Tran = new TransformDbl();
                Tran.Origin = REXGeometry.Subtract(DeltaPosOfNewRefPointInCordSysOfOldRefPoint, center);
                // Only the parametric and arbitrary shapes move; their distribution zones are left
                // as they are.
                ext.Data.ParamRnf.Transform(Tran);
                ext.Data.ArbitRnf.Transform(Tran);
            }
            // A new array is allocated instead of writing into the old one, because the old array
            // was used by reference as the shift source above.
            ext.Data.GeomData.BottomRefPt = new double[3];
            center.CopyTo(ext.Data.GeomData.BottomRefPt, 0);
            // Always reports success; callers cannot tell from the result whether any shift took
            // place.
            return true;
        }

        /// <summary>
        /// The version from which files keep dynamic update as stored; OnLoad turns it off for
        /// anything older.
        /// </summary>
        public int EsSerializationVersion
        {
            get { return 31; }
        }

        /// <summary>
        /// Value comparison used to detect edits. Form settings are compared only when both
        /// parametric arrays exist. InfoData, Ident, NameLayout and SaveDataOnly are not compared.
        /// Two nulls count as equal.
        /// </summary>
        public static bool operator ==(Data d1, Data d2)
        {
            // Comparison order is geometry, form settings (only when both parametric arrays
            // exist), arbitrary array, then the header fields; the first difference ends it.
            // ParamRnf's shapes are not compared. The sub-form operators it calls test the static
            // VersionLoad, so the result can depend on the last file loaded.
            if ((object)d1 != null && (object)d2 != null)
            {
                if (d1.GeomData != d2.GeomData)
                    return false;
                if (d1.ParamRnf.Exist && d2.ParamRnf.Exist)
                {
                    if (d1.FormsRnfB != d2.FormsRnfB || d1.FormsRnfS != d2.FormsRnfS || d1.FormsRnfSAdd != d2.FormsRnfSAdd ||
                        d1.FormsRnfDowelS != d2.FormsRnfDowelS || d1.FormsMountParts != d2.FormsMountParts)
                        return false;
                }
                if (d1.ArbitRnf != d2.ArbitRnf)
                    return false;
                // Exact comparison of the header fields; RsaRcCode, like NameLayout and
                // SaveDataOnly, is not included.
                if (d1.BarDbName != d2.BarDbName || d1.NoReinfGeneration != d2.NoReinfGeneration || d1.ShapeDbName != d2.ShapeDbName ||
                    d1.SourceProgram != d2.SourceProgram || d1.UseContentGenerator != d2.UseContentGenerator)
                    return false;
            }
            if ((object)d1 != null && (object)d2 == null)
                return false;
            if ((object)d2 != null && (object)d1 == null)
                return false;
            return true;
        }
        /// <summary>
        /// Defined through == so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=(Data d1, Data d2)
        {
            if (d1 == d2)
                return false;
            return true;
        }
        /// <summary>
        /// Equals and GetHashCode keep reference semantics, so hashed collections do not follow the
        /// == operator defined here.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The extensible storage path carries only InfoData, and only outside the simplest mode.
        /// </summary>
        public bool OnLoad(REXExtensibleStorageReader Data)
        {
            // Returns true whether or not anything was read; the forms and arrays come only from
            // the binary stream.
            if (Mode != DataMode.DM_SIMPLEST)
                InfoData.Load(Data);
            return true;
        }

        /// <summary>
        /// Mirrors the keyed load above; in the simplest mode nothing is written.
        /// </summary>
        public bool OnSave(REXExtensibleStorageWriter Data)
        {
            if (Mode != DataMode.DM_SIMPLEST)
                InfoData.Save(Data);
            return true;
        }

		//-----------------------------------------------------------------------------------------------
		// UserCntrlGeom

		public class UserCntrlGeom : UserCntrl
		{
			Data m_Data = null;

			// INTERFACE
			public UserCntrlGeom()
			{
				Clear();
				m_Data = null;
			}
			public UserCntrlGeom(Data Data)
			{
				Clear();
				m_Data = Data;
			}


            /// <summary>
            /// The geometry form has no fields, so Clear, SetDefault, Save and Load all do nothing
            /// and the stream holds no bytes for it.
            /// </summary>
            public void Clear()
            {
            }
            public void SetDefault() 
            {
            }

			//
            public void Save(System.IO.BinaryWriter Data)
            {
            }
            public void Load(System.IO.BinaryReader Data)
            {
            }
            internal bool Save(REXExtensibleStorageWriter Data, double Version)
            {
                return true;
            }
            internal bool Load(REXExtensibleStorageReader Data, double Version)
            {
                return true;
            }


            /// <summary>
            /// This form holds no state, so any two non-null instances compare equal.
            /// </summary>
            public static bool operator ==(UserCntrlGeom cntr1, UserCntrlGeom cntr2)
            {
				if((object)cntr1 != null && (object)cntr2 == null)
					return false;
				if((object)cntr2 != null && (object)cntr1 == null)
					return false;
				return true;
			}
			public static bool operator !=(UserCntrlGeom cntr1, UserCntrlGeom cntr2)
			{
				if(cntr1 == cntr2)
					return false;
				return true;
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

		//-----------------------------------------------------------------------------------------------
		// UserCntrlBars
        
        public class UserCntrlBars : UserCntrl
        {
            /// <summary>
            /// Keys for the extensible-storage pair below. Save and Load must use the same key for
            /// each field, because each value is read back by the key it was written under.
            /// </summary>
            private const string Const_Cntrl_ComboMainHookStr = "Bars_MainHookStrIndex";
            private const string Const_Cntrl_ComboRebarMain = "Bars_RebarMainIndex";
            private const string Const_Cntrl_ComboSteelMain = "Bars_SteelMainIndex";
            private const string Const_Cntrl_ComboDowelHookStr = "Bars_DowelHookStrIndex";
            private const string Const_Cntrl_ComboRebarDowel = "Bars_RebarDowelIndex";
            private const string Const_Cntrl_ComboSteelDowel = "Bars_SteelDowelIndex";
            private const string Const_Cntrl_ComboMainHookEnd = "Bars_MainHookEndIndex";
            private const string Const_Cntrl_ComboDowelHookEnd = "Bars_DowelHookEndIndex";
            private const string Const_Cntrl_ComboTypeBars = "Bars_TypeBarsIndex";
            private const string Const_Cntrl_FamiliesMainHookStr = "Bars_FamiliesMainHookStr";
            private const string Const_Cntrl_FamiliesRebarMain = "Bars_FamiliesRebarMain";
            private const string Const_Cntrl_FamiliesSteelMain = "Bars_FamiliesSteelMain";
            private const string Const_Cntrl_FamiliesDowelHookStr = "Bars_FamiliesDowelHookStr";
            private const string Const_Cntrl_FamiliesRebarDowel = "Bars_FamiliesRebarDowel";
            private const string Const_Cntrl_FamiliesSteelDowel = "Bars_FamiliesSteelDowel";
            private const string Const_Cntrl_FamiliesMainHookEnd = "Bars_FamiliesMainHookEnd";
            private const string Const_Cntrl_FamiliesDowelHookEnd = "Bars_FamiliesDowelHookEnd";

            private const string Const_DowelType = "Bars_DowelType";
            private const string Const_NumberH = "Bars_NumberH";
            private const string Const_NumberB = "Bars_NumberB";
            private const string Const_NumberCirc = "Bars_NumberCirc";
            private const string Const_DowelLen = "Bars_DowelLen";
            private const string Const_BundlesChecked = "Bars_BundlesChecked";
            private const string Const_NumberBundles = "Bars_NumberBundles";
            private const string Const_DowelDim1 = "Bars_DowelDim1";
            private const string Const_DowelDim2 = "Bars_DowelDim2";
            private const string Const_DowelDim3 = "Bars_DowelDim3";
            private const string Const_BarsExist = "Bars_BarsExist";
            private const string Const_DowelsExist = "Bars_DowelsExist";

            /// <summary>
            /// Each catalogue choice is kept twice: as a combo index and as a name (the Families
            /// fields). The lookups resolve by name first; the hook lookups fall back to the index,
            /// the bar lookup to entry 0, so after a catalogue change the name decides.
            /// </summary>
            public Int32 Cntrl_ComboMainHookStr = 0;
            public Int32 Cntrl_ComboRebarMain = 0;
            public Int32 Cntrl_ComboSteelMain = 0;
            public Int32 Cntrl_ComboDowelHookStr = 0;
            public Int32 Cntrl_ComboRebarDowel = 0;
            public Int32 Cntrl_ComboSteelDowel = 0;
            public Int32 Cntrl_ComboMainHookEnd = 0;
            public Int32 Cntrl_ComboDowelHookEnd = 0;
            public Int32 Cntrl_ComboTypeBars = 0;
            public string Cntrl_FamiliesMainHookStr = "";
            public string Cntrl_FamiliesRebarMain = "";
            public string Cntrl_FamiliesSteelMain = "";
            public string Cntrl_FamiliesDowelHookStr = "";
            public string Cntrl_FamiliesRebarDowel = "";
            public string Cntrl_FamiliesSteelDowel = "";
            public string Cntrl_FamiliesMainHookEnd = "";
            public string Cntrl_FamiliesDowelHookEnd = "";

            /// <summary>
            /// Resolved catalogue objects, never serialized. Clear sets them to null and SetDefault
            /// rebuilds them from the saved names and indices, so after a load they are null until
            /// SetDefault runs.
            /// </summary>
            public REXBarParam ParamMain;
            public REXBarParam ParamDowel;
            public REXBar RebarMain;
            public REXBar RebarDowel;
            public REXHook HookMainStr;
            public REXHook HookMainEnd;
            public REXHook HookDowelStr;
            public REXHook HookDowelEnd;

            public bool BundlesChecked;
            /// <summary>
            /// SetDefault accepts only 1 to 4 and resets anything else to 2. UserCntrlDowelStirr
            /// casts it to RnfDowelType, and GetDistLen treats 4 specially by using DowelDim2.
            /// </summary>
            public Int32 DowelType = 2;
            /// <summary>
            /// Counts are stored as doubles. UserCntrlStirrAdd truncates them to int and takes off
            /// the two corner bars, so NumberH 5.0 gives 3 inner bars.
            /// </summary>
            public double NumberH;
            public double NumberB;
            public double NumberCirc;
            /// <summary>
            /// At least 2 after SetDefault; compared with the length tolerance like the other
            /// counts.
            /// </summary>
            public double NumberBundles;
            public double DowelLen;
            public double DowelDim1;
            public double DowelDim2;
            public double DowelDim3;
            /// <summary>
            /// Both default to true and are written only from version 25; reading an older file
            /// also sets them to true.
            /// </summary>
            public bool BarsExist = true;
            public bool DowelsExist = true;

            Data m_Data = null;

            public double DowelLenMax
            {
                get
                {
                    return 1000.0;
                }
            }
            public double DowelLenMin
            {
                get
                {
                    return 10.0;
                }
            }
            /// <summary>
            /// Both limits are half of the column height.
            /// </summary>
            public double DowelLenL1Max
            {
                get
                {
                    // Needs m_Data, so these limits throw a NullReferenceException on a form built
                    // with the parameterless constructor.
                    return 0.5 * m_Data.GeomData.Height;
                }
            }
            public double DowelLenL2Max
            {
                get
                {
                    return 0.5 * m_Data.GeomData.Height;
                }
            }
            /// <summary>
            /// Half of the smallest inner dimension for each section type code; 2, 7, 4 and 3 are
            /// the codes named in the case comments. Any other type gives 0.
            /// </summary>
            public double DowelLenL3Max
            {
                get
                {
                    double val = 0.0;
                    switch (m_Data.GeomData.SectType)
                    {
                        case (int)SectionType.RECTANGULAR: // rectangular
                            val = 0.5 * Math.Min(m_Data.GeomData.B, m_Data.GeomData.H);
                            break;
                        case (int)SectionType.CIRCULAR: // round
                            val = 0.5 * m_Data.GeomData.Rad;
                            break;
                        case (int)SectionType.T_SECTION: // T-shaped
                            // Example: H 0.6, h1 0.15, B 0.5, l1 0.1 and l2 0.1 give 0.5 ×
                            // min(0.45, 0.3) = 0.15.
                            val = 0.5 * Math.Min(m_Data.GeomData.H - m_Data.GeomData.h1, m_Data.GeomData.B - m_Data.GeomData.l1 - m_Data.GeomData.l2);
                            break;
                        case (int)SectionType.L_SECTION: // L-shaped
                            // Example: H 0.6, h1 0.15, B 0.5 and l1 0.1 give 0.5 × min(0.45, 0.4)
                            // = 0.2.
                            val = 0.5 * Math.Min(m_Data.GeomData.H - m_Data.GeomData.h1, m_Data.GeomData.B - m_Data.GeomData.l1);
                            break;
                        default:
                            break;
                    }
                    return val;
                }
            }

            // INTERFACE
            public UserCntrlBars()
			{
				Clear();
				m_Data = null;
			}
            public UserCntrlBars(Data Data)
			{
				Clear();
				m_Data = Data;
			}

            /// <summary>
            /// Resets every field to the values its initialiser also uses; the resolved objects
            /// become null, so SetDefault must run before they are read.
            /// </summary>
            public void Clear()
            {
                Cntrl_ComboMainHookStr = 0;
                Cntrl_ComboRebarMain = 0;
                Cntrl_ComboSteelMain = 0;
                Cntrl_ComboDowelHookStr = 0;
                Cntrl_ComboRebarDowel = 0;
                Cntrl_ComboSteelDowel = 0;
                Cntrl_ComboMainHookEnd = 0;
                Cntrl_ComboDowelHookEnd = 0;
                Cntrl_ComboTypeBars = 0;
                Cntrl_FamiliesMainHookStr = "";
                Cntrl_FamiliesRebarMain = "";
                Cntrl_FamiliesSteelMain = "";
                Cntrl_FamiliesDowelHookStr = "";
                Cntrl_FamiliesRebarDowel = "";
                Cntrl_FamiliesSteelDowel = "";
                Cntrl_FamiliesMainHookEnd = "";
                Cntrl_FamiliesDowelHookEnd = "";
                RebarDowel = null;
                RebarMain = null;
                HookMainStr = null;
                HookMainEnd = null;
                HookDowelStr = null;
                HookDowelEnd = null;
                ParamMain = null;
                ParamDowel = null;
                BundlesChecked = false;
                NumberH = 0.0;
                NumberB = 0.0;
                NumberCirc = 0.0;
                NumberBundles = 0.0;
                DowelLen = 0.0;
                DowelType = 2;
                DowelDim1 = 0.0;
                DowelDim2 = 0.0;
                DowelDim3 = 0.0;
                BarsExist = true;
                DowelsExist = true;
            }

            /// <summary>
            /// SetDefault() runs first, so on the two Revit interface types SetDefaultSteel
            /// overrides its bar and steel choice. The name fields are passed by value and stay
            /// unchanged; when no bar carries DefSteel, the bar reference may still be replaced
            /// while the steel parameter keeps the SetDefault result.
            /// </summary>
            public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType Units, string DefSteel)
            {
                SetDefault();
                if (ItfType == REXInterfaceType.REXREVIT2008 || ItfType == REXInterfaceType.REXREVIT2010)
                {
                    m_Data.SetDefaultSteel(ref RebarMain, Cntrl_FamiliesRebarMain, ref ParamMain, Cntrl_FamiliesSteelMain, DefSteel);
                    m_Data.SetDefaultSteel(ref RebarDowel, Cntrl_FamiliesRebarDowel, ref ParamDowel, Cntrl_FamiliesSteelDowel, DefSteel);
                }
            }

            /// <summary>
            /// Clamps counts and lengths to usable values, then resolves the catalogue objects from
            /// the saved names and indices. It needs m_Data to be set, so it cannot run on an
            /// instance made with the parameterless constructor.
            /// </summary>
            public void SetDefault()
            {
                // Example: NumberH 1.0 becomes 2.0, NumberCirc 3.0 becomes 6.0, and NumberBundles
                // 0.0 becomes 2.0.
                if (NumberH < 2.0)
                    NumberH = 2.0;
                if (NumberB < 2.0)
                    NumberB = 2.0;
                // A circular count below 4 resets to 6, not to 4.
                if (NumberCirc < 4.0)
                    NumberCirc = 6.0;
                if (NumberBundles < 2.0)
                    NumberBundles = 2.0;
                // A dowel length below DowelLenMin (10) resets to 40. Together with DowelLenMax
                // (1000), this reads as a multiple of a diameter: UserCntrlDowelStirr multiplies
                // it by a bar diameter.
                if (DowelLen < DowelLenMin)
                    DowelLen = 40.0;

                // DowelDim1 is kept positive. A value at or below minus half the height becomes
                // half the height, and anything still under 0.001 becomes 0.1.
                double h = m_Data.GeomData.Height * 0.5;
                // Example: with a height of 3.0, h is 1.5, so DowelDim1 -2.0 becomes 1.5, while
                // -0.5 passes the first test and then becomes 0.1.
                if (DowelDim1 <= -h)
                    DowelDim1 = h;
                if (DowelDim1 < 0.001)
                    DowelDim1 = 0.1;
                // DowelDim2 defaults to the beam height less 0.1, or to 0.2 when there is no beam,
                // and it never stays below DowelDim1.
                if (DowelDim2 < 0.001)
                {
                    // Example: H_beam 0.5 gives DowelDim2 0.4; with no beam it is 0.2. A DowelDim1
                    // of 0.3 then lifts a DowelDim2 of 0.2 to 0.3.
                    if (m_Data.GeomData.H_beam < 0.001)
                    {
                        DowelDim2 = 0.2;
                    }
                    else
                        DowelDim2 = m_Data.GeomData.H_beam - 0.1;
                }
                if (DowelDim2 <= DowelDim1)
                    DowelDim2 = DowelDim1;
                // The default of 0.1 is set before the section limit below, so it can still be
                // halved there. Example: a 0.15 by 0.2 rectangle has the limit 0.075, so 0.1
                // becomes 0.0375.
                if (DowelDim3 < 0.001)
                    DowelDim3 = 0.1;
                switch (m_Data.GeomData.SectType)
                {
                    case (int)SectionType.RECTANGULAR: // rectangular
                        h = 0.5 * Math.Min(m_Data.GeomData.B, m_Data.GeomData.H);
                        // An offset larger than the section limit is halved against that limit,
                        // not set to it. For example, on a 0.4 by 0.3 rectangle the limit is 0.15,
                        // so an offset of 0.2 becomes 0.075.
                        if (DowelDim3 > h)
                            DowelDim3 = 0.5 * h;
                        break;
                    case (int)SectionType.CIRCULAR: // round
                        h = 0.5 * m_Data.GeomData.Rad;
                        if (DowelDim3 > h)
                            DowelDim3 = 0.5 * h;
                        break;
                    case (int)SectionType.T_SECTION: // T-shaped
                        h = 0.5 * Math.Min(m_Data.GeomData.H - m_Data.GeomData.h1, m_Data.GeomData.B - m_Data.GeomData.l1 - m_Data.GeomData.l2);
                        if (DowelDim3 > h)
                            DowelDim3 = 0.5 * h;
                        break;
                    case (int)SectionType.L_SECTION: // L-shaped
                        h = 0.5 * Math.Min(m_Data.GeomData.H - m_Data.GeomData.h1, m_Data.GeomData.B - m_Data.GeomData.l1);
                        if (DowelDim3 > h)
                            DowelDim3 = 0.5 * h;
                        break;
                    default:
                        break;
                }
                // Any value outside 1 to 4 falls back to 2, the same value Clear sets.
                if(DowelType != 3 && DowelType != 1
                    && DowelType != 2 && DowelType != 4)
                    DowelType = 2;

                RebarMain = m_Data.SetRebar(Cntrl_FamiliesRebarMain, Cntrl_ComboRebarMain);
                RebarDowel = m_Data.SetRebar(Cntrl_FamiliesRebarDowel, Cntrl_ComboRebarDowel);
                // Main and dowel hooks resolve through SetHook, which searches the main hook list,
                // unlike the stirrup form, which uses SetHookStirr.
                HookMainStr = m_Data.SetHook(Cntrl_FamiliesMainHookStr, Cntrl_ComboMainHookStr);
                HookMainEnd = m_Data.SetHook(Cntrl_FamiliesMainHookEnd, Cntrl_ComboMainHookEnd);
                HookDowelStr = m_Data.SetHook(Cntrl_FamiliesDowelHookStr, Cntrl_ComboDowelHookStr);
                HookDowelEnd = m_Data.SetHook(Cntrl_FamiliesDowelHookEnd, Cntrl_ComboDowelHookEnd);
                // These calls may rewrite the saved steel name, index and bar type names through
                // ref (see SetParameter), so they run after the bars are resolved.
                ParamMain = m_Data.SetParameter(RebarMain, ref Cntrl_FamiliesSteelMain, ref Cntrl_ComboSteelMain, ref Cntrl_FamiliesRebarMain);
                ParamDowel = m_Data.SetParameter(RebarDowel, ref Cntrl_FamiliesSteelDowel, ref Cntrl_ComboSteelDowel, ref Cntrl_FamiliesRebarDowel);
            }

            //
            public void Save(System.IO.BinaryWriter Data)
            {
                // Twenty-four values in fixed order: nine indices, eight names, DowelType, the
                // three counts, DowelLen and the two bundle fields. Load reads them in the same
                // order.
                Data.Write(Cntrl_ComboMainHookStr);
                Data.Write(Cntrl_ComboRebarMain);
                Data.Write(Cntrl_ComboSteelMain);
                Data.Write(Cntrl_ComboDowelHookStr);
                Data.Write(Cntrl_ComboRebarDowel);
                Data.Write(Cntrl_ComboSteelDowel);
                Data.Write(Cntrl_ComboMainHookEnd);
                Data.Write(Cntrl_ComboDowelHookEnd);
                Data.Write(Cntrl_ComboTypeBars);
                Data.Write(Cntrl_FamiliesMainHookStr);
                Data.Write(Cntrl_FamiliesRebarMain);
                Data.Write(Cntrl_FamiliesSteelMain);
                Data.Write(Cntrl_FamiliesDowelHookStr);
                Data.Write(Cntrl_FamiliesRebarDowel);
                Data.Write(Cntrl_FamiliesSteelDowel);
                Data.Write(Cntrl_FamiliesMainHookEnd);
                Data.Write(Cntrl_FamiliesDowelHookEnd);
                Data.Write(DowelType);
                Data.Write(NumberH);
                Data.Write(NumberB);
                Data.Write(NumberCirc);
                Data.Write(DowelLen);
                Data.Write(BundlesChecked);
                Data.Write(NumberBundles);
            }
            /// <summary>
            /// The trailing fields are gated on version in the same way as Load(BinaryReader,
            /// double). Both sides must change together.
            /// </summary>
            public void Save(System.IO.BinaryWriter Data, double Version)
            {
                // OnSave calls this with VersionCurrent (32), so both trailing blocks are written.
                Save(Data);
                if (Version > 7)
                {
                    Data.Write(DowelDim1);
                    Data.Write(DowelDim2);
                    Data.Write(DowelDim3);
                }
                if (Version > 24)
                {
                    Data.Write(BarsExist);
                    Data.Write(DowelsExist);
                }
            }
            /// <summary>
            /// Writes every field under its key with no version gate and no ImpToMetric scaling;
            /// the Version argument plays no part.
            /// </summary>
            internal bool Save(REXExtensibleStorageWriter Data, double Version)
            {
                Data.Write<Int32>(Const_Cntrl_ComboMainHookStr, Cntrl_ComboMainHookStr);
                Data.Write<Int32>(Const_Cntrl_ComboRebarMain, Cntrl_ComboRebarMain);
                Data.Write<Int32>(Const_Cntrl_ComboSteelMain, Cntrl_ComboSteelMain);
                Data.Write<Int32>(Const_Cntrl_ComboDowelHookStr, Cntrl_ComboDowelHookStr);
                Data.Write<Int32>(Const_Cntrl_ComboRebarDowel, Cntrl_ComboRebarDowel);
                Data.Write<Int32>(Const_Cntrl_ComboSteelDowel, Cntrl_ComboSteelDowel);
                Data.Write<Int32>(Const_Cntrl_ComboMainHookEnd, Cntrl_ComboMainHookEnd);
                Data.Write<Int32>(Const_Cntrl_ComboDowelHookEnd, Cntrl_ComboDowelHookEnd);
                Data.Write<Int32>(Const_Cntrl_ComboTypeBars, Cntrl_ComboTypeBars);
                Data.Write<string>(Const_Cntrl_FamiliesMainHookStr, Cntrl_FamiliesMainHookStr);
                Data.Write<string>(Const_Cntrl_FamiliesRebarMain, Cntrl_FamiliesRebarMain);
                Data.Write<string>(Const_Cntrl_FamiliesSteelMain, Cntrl_FamiliesSteelMain);
                Data.Write<string>(Const_Cntrl_FamiliesDowelHookStr, Cntrl_FamiliesDowelHookStr);
                Data.Write<string>(Const_Cntrl_FamiliesRebarDowel, Cntrl_FamiliesRebarDowel);
                Data.Write<string>(Const_Cntrl_FamiliesSteelDowel, Cntrl_FamiliesSteelDowel);
                Data.Write<string>(Const_Cntrl_FamiliesMainHookEnd, Cntrl_FamiliesMainHookEnd);
                Data.Write<string>(Const_Cntrl_FamiliesDowelHookEnd, Cntrl_FamiliesDowelHookEnd);
                Data.Write<Int32>(Const_DowelType, DowelType);
                Data.Write<double>(Const_NumberH, NumberH);
                Data.Write<double>(Const_NumberB, NumberB);
                Data.Write<double>(Const_NumberCirc, NumberCirc);
                Data.Write<double>(Const_DowelLen, DowelLen);
                Data.Write<bool>(Const_BundlesChecked, BundlesChecked);
                Data.Write<double>(Const_NumberBundles, NumberBundles);     
                Data.Write<double>(Const_DowelDim1, DowelDim1);
                Data.Write<double>(Const_DowelDim2, DowelDim2);
                Data.Write<double>(Const_DowelDim3, DowelDim3);
                Data.Write<bool>(Const_BarsExist, BarsExist);
                Data.Write<bool>(Const_DowelsExist, DowelsExist);
                return true;
            }

            /// <summary>
            /// Reads in Save's order; NumberH comes before NumberB in the stream, and the swap
            /// below applies only to files below version 13.
            /// </summary>
            public void Load(System.IO.BinaryReader Data)
            {
                Cntrl_ComboMainHookStr = Data.ReadInt32();
                Cntrl_ComboRebarMain = Data.ReadInt32();
                Cntrl_ComboSteelMain = Data.ReadInt32();
                Cntrl_ComboDowelHookStr = Data.ReadInt32();
                Cntrl_ComboRebarDowel = Data.ReadInt32();
                Cntrl_ComboSteelDowel = Data.ReadInt32();
                Cntrl_ComboMainHookEnd = Data.ReadInt32();
                Cntrl_ComboDowelHookEnd = Data.ReadInt32();
                Cntrl_ComboTypeBars = Data.ReadInt32();
                Cntrl_FamiliesMainHookStr = Data.ReadString();
                Cntrl_FamiliesRebarMain = Data.ReadString();
                Cntrl_FamiliesSteelMain = Data.ReadString();
                Cntrl_FamiliesDowelHookStr = Data.ReadString();
                Cntrl_FamiliesRebarDowel = Data.ReadString();
                Cntrl_FamiliesSteelDowel = Data.ReadString();
                Cntrl_FamiliesMainHookEnd = Data.ReadString();
                Cntrl_FamiliesDowelHookEnd = Data.ReadString();
                DowelType = Data.ReadInt32();
                NumberH = Data.ReadDouble();
                NumberB = Data.ReadDouble();
                // Files below version 13 stored the counts along H and B in the opposite order, so
                // they are swapped back.
                if (VersionLoad < 13)
                {
                    // Example: a version 12 file holding 4 then 3 ends with NumberH 3 and NumberB
                    // 4.
                    double tmp = NumberH;
                    NumberH = NumberB;
                    NumberB = tmp;
                }
                NumberCirc = Data.ReadDouble();
                // Dowel length is multiplied by ImpToMetric, while the pre-6 reader divides
                // lengths by it.
                DowelLen = Data.ReadDouble() * ImpToMetric;

                // The bundle fields are read only from version 26. The shorter Save(BinaryWriter)
                // overload always writes them, so that overload and this reader agree only for
                // files of version 26 or later.
                if (VersionLoad >= 26)
                {
                    // Only from version 26; older files keep the Clear defaults, unchecked and 0,
                    // which SetDefault later raises to 2.
                    BundlesChecked = Data.ReadBoolean();
                    NumberBundles = Data.ReadDouble();
                }
            }
            public void Load(System.IO.BinaryReader Data, double Version)
            {
                // The base overload has already read the bundle fields when VersionLoad is 26 or
                // more; the dowel dimensions follow them in the stream.
                Load(Data);
                if (Version > 7)
                {
                    // Lengths scale by ImpToMetric, which is 1.0 for every file that reaches this
                    // method through OnLoad.
                    DowelDim1 = Data.ReadDouble() * ImpToMetric;
                    DowelDim2 = Data.ReadDouble() * ImpToMetric;
                    DowelDim3 = Data.ReadDouble() * ImpToMetric;
                }
                // This gate tests the static VersionLoad, while the gate above uses the Version
                // parameter. The callers pass the same loaded version to both.
                if (VersionLoad > 24)
                {
                    BarsExist = Data.ReadBoolean();
                    DowelsExist = Data.ReadBoolean();
                }
                else
                {
                    // Files of version 24 or below had no existence flags, so both parts are
                    // treated as present.
                    BarsExist = true;
                    DowelsExist = true;
                }
            }
            internal bool Load(REXExtensibleStorageReader Data, double Version)
            {
                // Mirrors the keyed Save above field for field; no swap of NumberH and NumberB and
                // no scaling is applied on this path.
                Cntrl_ComboMainHookStr = Data.Read<Int32>(Const_Cntrl_ComboMainHookStr);
                Cntrl_ComboRebarMain = Data.Read<Int32>(Const_Cntrl_ComboRebarMain);
                Cntrl_ComboSteelMain = Data.Read<Int32>(Const_Cntrl_ComboSteelMain);
                Cntrl_ComboDowelHookStr = Data.Read<Int32>(Const_Cntrl_ComboDowelHookStr);
                Cntrl_ComboRebarDowel = Data.Read<Int32>(Const_Cntrl_ComboRebarDowel);
                Cntrl_ComboSteelDowel = Data.Read<Int32>(Const_Cntrl_ComboSteelDowel);
                Cntrl_ComboMainHookEnd = Data.Read<Int32>(Const_Cntrl_ComboMainHookEnd);
                Cntrl_ComboDowelHookEnd = Data.Read<Int32>(Const_Cntrl_ComboDowelHookEnd);
                Cntrl_ComboTypeBars = Data.Read<Int32>(Const_Cntrl_ComboTypeBars);
                Cntrl_FamiliesMainHookStr = Data.Read<string>(Const_Cntrl_FamiliesMainHookStr);
                Cntrl_FamiliesRebarMain = Data.Read<string>(Const_Cntrl_FamiliesRebarMain);
                Cntrl_FamiliesSteelMain = Data.Read<string>(Const_Cntrl_FamiliesSteelMain);
                Cntrl_FamiliesDowelHookStr = Data.Read<string>(Const_Cntrl_FamiliesDowelHookStr);
                Cntrl_FamiliesRebarDowel = Data.Read<string>(Const_Cntrl_FamiliesRebarDowel);
                Cntrl_FamiliesSteelDowel = Data.Read<string>(Const_Cntrl_FamiliesSteelDowel);
                Cntrl_FamiliesMainHookEnd = Data.Read<string>(Const_Cntrl_FamiliesMainHookEnd);
                Cntrl_FamiliesDowelHookEnd = Data.Read<string>(Const_Cntrl_FamiliesDowelHookEnd);
                DowelType = Data.Read<Int32>(Const_DowelType);
                NumberH = Data.Read<double>(Const_NumberH);
                NumberB = Data.Read<double>(Const_NumberB);
                NumberCirc = Data.Read<double>(Const_NumberCirc);
                DowelLen = Data.Read<double>(Const_DowelLen);
                BundlesChecked = Data.Read<bool>(Const_BundlesChecked);
                NumberBundles = Data.Read<double>(Const_NumberBundles);
                DowelDim1 = Data.Read<double>(Const_DowelDim1);
                DowelDim2 = Data.Read<double>(Const_DowelDim2);
                DowelDim3 = Data.Read<double>(Const_DowelDim3);
                BarsExist = Data.Read<bool>(Const_BarsExist);
                DowelsExist = Data.Read<bool>(Const_DowelsExist);
                return true;
            }

            /// <summary>
            /// Steel indices and steel names are left out of the comparison. Dowel dimensions count
            /// only when the loaded version is above 7.
            /// </summary>
            public static bool operator ==(UserCntrlBars cntr1, UserCntrlBars cntr2)
            {
                if ((object)cntr1 != null && (object)cntr2 != null)
                {
                    // Counts and lengths use EpsilonLength, so NumberH 4.0 and 4.0 plus a tiny
                    // rounding difference compare equal; indices and names must match exactly.
                    if (cntr1.Cntrl_ComboDowelHookEnd != cntr2.Cntrl_ComboDowelHookEnd)
                        return false;
                    if (cntr1.Cntrl_ComboDowelHookStr != cntr2.Cntrl_ComboDowelHookStr)
                        return false;
                    if (cntr1.Cntrl_ComboMainHookEnd != cntr2.Cntrl_ComboMainHookEnd)
                        return false;
                    if (cntr1.Cntrl_ComboMainHookStr != cntr2.Cntrl_ComboMainHookStr)
                        return false;
                    if (cntr1.Cntrl_ComboRebarDowel != cntr2.Cntrl_ComboRebarDowel)
                        return false;
                    if (cntr1.Cntrl_ComboRebarMain != cntr2.Cntrl_ComboRebarMain)
                        return false;
                    if (cntr1.Cntrl_ComboTypeBars != cntr2.Cntrl_ComboTypeBars)
                        return false;
                    if (cntr1.Cntrl_FamiliesDowelHookEnd != cntr2.Cntrl_FamiliesDowelHookEnd)
                        return false;
                    if (cntr1.Cntrl_FamiliesDowelHookStr != cntr2.Cntrl_FamiliesDowelHookStr)
                        return false;
                    if (cntr1.Cntrl_FamiliesMainHookEnd != cntr2.Cntrl_FamiliesMainHookEnd)
                        return false;
                    if (cntr1.Cntrl_FamiliesMainHookStr != cntr2.Cntrl_FamiliesMainHookStr)
                        return false;
                    if (cntr1.Cntrl_FamiliesRebarDowel != cntr2.Cntrl_FamiliesRebarDowel)
                        return false;
                    if (cntr1.Cntrl_FamiliesRebarMain != cntr2.Cntrl_FamiliesRebarMain)
                        return false;
                    if (cntr1.DowelType != cntr2.DowelType)
                        return false;
                    if (Math.Abs(cntr1.NumberH - cntr2.NumberH) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.NumberB - cntr2.NumberB) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.NumberCirc - cntr2.NumberCirc) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.DowelLen - cntr2.DowelLen) > REXGeometry.EpsilonLength)
                        return false;
                    if (cntr1.BundlesChecked != cntr2.BundlesChecked)
                        return false;
                    if (Math.Abs(cntr1.NumberBundles - cntr2.NumberBundles) > REXGeometry.EpsilonLength)
                        return false;
                    // Tests the static VersionLoad, so the result depends on the version of the
                    // most recent load in the process, not on these two objects.
                    if (Data.VersionLoad > 7)
                    {
                        if (Math.Abs(cntr1.DowelDim1 - cntr2.DowelDim1) > REXGeometry.EpsilonLength)
                            return false;
                        if (Math.Abs(cntr1.DowelDim2 - cntr2.DowelDim2) > REXGeometry.EpsilonLength)
                            return false;
                        if (Math.Abs(cntr1.DowelDim3 - cntr2.DowelDim3) > REXGeometry.EpsilonLength)
                            return false;
                    }
                }
                if ((object)cntr1 != null && (object)cntr2 == null)
                    return false;
                if ((object)cntr2 != null && (object)cntr1 == null)
                    return false;
                return true;
            }
            public static bool operator !=(UserCntrlBars cntr1, UserCntrlBars cntr2)
            {
                if (cntr1 == cntr2)
                    return false;
                return true;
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

        //-----------------------------------------------------------------------------------------------
        // UserCntrlDowelStirr

        public class UserCntrlDowelStirr : UserCntrl
        {
            Data m_Data = null;

            private const string Const_DowelStirrupsExist = "DowelStirrups_Exist";
            private const string Const_StirTypeSet = "DowelStirrups_StirTypeSet";
            private const string Const_StirType = "DowelStirrups_StirType";
            private const string Const_StirCount = "DowelStirrups_StirCount";
            private const string Const_StirSpacing = "DowelStirrups_StirSpacing";
            private const string Const_StirOffset = "DowelStirrups_StirOffset";
            private const string Const_StirLapSplice = "DowelStirrups_StirLapSplice";
            private const string Const_UseCount = "DowelStirrups_UseCount";
            private const string Const_UseSpacing = "DowelStirrups_UseSpacing";
            private const string Const_UseOffset = "DowelStirrups_UseOffset";

            /// <summary>
            /// Settings of the stirrups along the dowels. The three Use flags tell CalculateMaxMin
            /// which of count, spacing and offset the user fixed; the others are derived from them.
            /// </summary>
            public bool DowelStirrupsExist = false;
            public bool StirTypeSet = false;
            public int StirType;
            public int StirCount;
            public double StirSpacing;
            public double StirOffset;
            public double StirLapSplice;
            public bool UseCount;
            public bool UseSpacing;
            public bool UseOffset;

            /// <summary>
            /// Limits for the page, filled only by CalculateMaxMin. They are not saved or compared,
            /// and Clear sets them to 0 and 1, so after a load they hold those values until
            /// SetDefault runs.
            /// </summary>
            double minOffset, maxOffset, minSpacing, maxSpacing, minLapSplice, maxLapSplice;
            int minCount, maxCount;

            public double MinOffset
            {
                get { return minOffset; }
            }
            public double MaxOffset
            {
                get { return maxOffset; }
            }
            public double MinSpacing
            {
                get { return minSpacing; }
            }
            public double MaxSpacing
            {
                get { return maxSpacing; }
            }
            public double MinLapSplice
            {
                get { return minLapSplice; }
            }
            public double MaxLapSplice
            {
                get { return maxLapSplice; }
            }
            public int MinCount
            {
                get { return minCount; }
            }
            public int MaxCount
            {
                get { return maxCount; }
            }

            // INTERFACE
            public UserCntrlDowelStirr()
            {
                Clear();
                m_Data = null;
            }
            public UserCntrlDowelStirr(Data Data)
            {
                Clear();
                m_Data = Data;
            }

            public void Clear()
            {
                DowelStirrupsExist = false;
                StirTypeSet = false;
                StirType = 0;        // No reinforcement
                // Default count 3 with an offset of 0.05, and count and offset fixed, so the first
                // CalculateMaxMin derives the spacing from them.
                StirCount = 3;
                StirSpacing = 0.0;
                StirOffset = 0.05;
                StirLapSplice = 0.0;
                UseCount = true;
                UseSpacing = false;
                UseOffset = true;
                minOffset = maxOffset = minSpacing = maxSpacing = minLapSplice = maxLapSplice = 0.0;
                minCount = maxCount = 1;
            }
            /// <summary>
            /// Works out the dowel length and top offset that CalculateMaxMin needs from the
            /// current bar and hook choices. Nothing is recalculated while a diameter or the
            /// resulting length stays at or below 0.002.
            /// </summary>
            public void SetDefault()
            {
                // Shared threshold: a diameter or length of 0.002 or less counts as not chosen.
                double minStirDiam = 0.002;

                if (StirCount < 1)
                    StirCount = 1;
                
                if (null != m_Data)
                {
                    double StirDiam = 0.0, DowelLen = 0.0, TopOffset = 0.0;
                    // Reads the stirrup form's resolved bar, so FormsRnfS.SetDefault has to run
                    // first; before that RebarMain is null, StirDiam stays 0 and no limits are
                    // computed.
                    if (m_Data.FormsRnfS != null && m_Data.FormsRnfS.RebarMain != null)
                        StirDiam = m_Data.FormsRnfS.RebarMain.Diameter;
                    if (m_Data.FormsRnfB != null)
                    {
                        RnfDowelType dowelType = (RnfDowelType)m_Data.FormsRnfB.DowelType;

                        double mainDiam = 0.0, mainCrank = 0.0;
                        if (m_Data.FormsRnfB.RebarMain != null)
                        {
                            mainDiam = m_Data.FormsRnfB.RebarMain.Diameter;
                            // ParamMain is read without a null check, so FormsRnfB.SetDefault must
                            // have resolved the main bar's parameter whenever a main end hook with
                            // an angle is set.
                            if (m_Data.FormsRnfB.HookMainEnd != null && m_Data.FormsRnfB.HookMainEnd.Angle > 0.1)
                                mainCrank = m_Data.FormsRnfB.ParamMain.BendHookDiameter;

                        }
                        double dowelDiam = 0.0, dowelCrank = 0.0;
                        if (m_Data.FormsRnfB.RebarDowel != null)
                        {
                            dowelDiam = m_Data.FormsRnfB.RebarDowel.Diameter;
                            if (m_Data.FormsRnfB.HookDowelEnd != null && m_Data.FormsRnfB.HookDowelEnd.Angle > 0.1)
                                dowelCrank = m_Data.FormsRnfB.ParamDowel.BendHookDiameter;
                        }

                        // When a bar or the factor is missing, the else branch below uses the
                        // factor times the stirrup diameter with TopOffset 0. Example: 40 × 0.008
                        // = 0.32.
                        double dowelLen = m_Data.FormsRnfB.DowelLen;

                        // For simple or bent dowels, the length follows the main bar: the dowel
                        // length factor times the main diameter. Other dowel types use the dowel
                        // bar. For example, a factor of 40 with a 0.016 bar gives 0.64.
                        if (mainDiam > minStirDiam && dowelDiam > minStirDiam && dowelLen > minStirDiam)
                        {
                            if (dowelType == RnfDowelType.SIMPLE ||
                                dowelType == RnfDowelType.BENT)
                            {
                                DowelLen = dowelLen * mainDiam; 

                                REXHook hk = m_Data.FormsRnfB.HookMainEnd;
                                // Example: a bend diameter of 0.064 with a 0.016 main bar gives
                                // 0.5 × 0.064 + 0.016 = 0.048; a straight end hook gives 0.
                                if (hk != null && hk.Angle > 0.01)
                                    TopOffset = mainCrank > 0.01 ? 0.5 * mainCrank + mainDiam : 0.0;
                                else
                                    TopOffset = 0.0;
                            }
                            else
                            {
                                // Other dowel types size the length from the dowel bar. Example:
                                // factor 40 with a 0.02 dowel gives 0.8.
                                DowelLen = dowelLen * dowelDiam;

                                REXHook hk = m_Data.FormsRnfB.HookDowelEnd;
                                if (hk != null && hk.Angle > 0.01)
                                    TopOffset = dowelCrank > 0.01 ? 0.5 * dowelCrank + dowelDiam : 0.0;
                                else
                                    TopOffset = 0.0;
                            }
                        }
                        else
                            DowelLen = m_Data.FormsRnfB.DowelLen * StirDiam;
                    }

                    // Limits are recomputed only when both values are usable, so the previous
                    // limits remain while a bar is missing.
                    if (StirDiam > minStirDiam && DowelLen > minStirDiam)
                        CalculateMaxMin(DowelLen, StirDiam, TopOffset);
                }
            }

            /// <summary>
            /// Lets a caller that already knows the dowel length, stirrup diameter and top offset
            /// skip the derivation above; it still does nothing without m_Data.
            /// </summary>
            public void SetDefault(double DowelLen, double StirDiam, double TopOffset)
            {
                if (null != m_Data)
                {
                    if (StirCount < 1)
                        StirCount = 1;
                    CalculateMaxMin(DowelLen, StirDiam, TopOffset);
                }
            }

            /// <summary>
            /// Sets the allowed ranges for offset, spacing, count and lap, and corrects the current
            /// values to match. The ranges depend on which of count, offset and spacing the user
            /// has fixed (UseCount, UseOffset, UseSpacing). Nothing happens while the stirrup
            /// diameter is 0.002 or less.
            /// </summary>
            public void CalculateMaxMin(double DowelLen, double StirDiam, double TopOffset)
            {
                double minStirDiam = 0.002;

                if (StirDiam > minStirDiam)
                {
                    // Needs m_Data and FormsRnfS; the lap limits come from the stirrup form, so
                    // with MinCover 0.01 the lower limit is 0.01.
                    minLapSplice = m_Data.FormsRnfS.LapSpliceMin;
                    maxLapSplice = m_Data.FormsRnfS.LapSpliceMax;

                    // A zero lap defaults to a quarter of the section width B. The value is then
                    // clamped to the stirrup form's lap limits.
                    if (Math.Abs(StirLapSplice) < REXGeometry.EpsilonLength)
                        StirLapSplice = m_Data.GeomData.B / 4.0;
                    // Example: B 0.4 gives a default lap of 0.1, which then has to lie within the
                    // stirrup form's limits.
                    if (StirLapSplice < minLapSplice)
                        StirLapSplice = minLapSplice;
                    if (StirLapSplice > maxLapSplice)
                        StirLapSplice = maxLapSplice;

                    // The usable length along the axis is the dowel length less the top offset and
                    // half a stirrup diameter. Stirrup types 2 and 3 take off one more diameter.
                    // For example, a length of 0.64, no top offset and a diameter of 0.008 give
                    // 0.636, or 0.628 for those types.
                    double lenAxis = DowelLen - TopOffset - 0.5 * StirDiam;
                    if (StirType == 2 || StirType == 3)
                        lenAxis -= StirDiam;
                    // Example: a 0.008 stirrup gives a minimum offset of 0.004, and a smaller
                    // stored offset is raised to it.
                    minOffset = 0.5 * StirDiam;
                    if (StirOffset < minOffset)
                        StirOffset = minOffset;

                    minSpacing = StirDiam;
                    // Example: lenAxis 0.624 and a 0.008 stirrup give maxAxis 0.62 and a maxCount
                    // of (int)77.5 = 77.
                    double maxAxis = lenAxis - minOffset;

                    // The most stirrups that fit at one diameter apart. For example, 0.624 divided
                    // by 0.008 gives 78.
                    maxCount = (int)(maxAxis / StirDiam);

                    maxSpacing = maxAxis;
                    // Example: maxAxis 0.62, minOffset 0.004 and three stirrups of 0.008 give
                    // 0.624 - 0.016 = 0.608, leaving room for the other two stirrups one diameter
                    // apart.
                    maxOffset = maxAxis + minOffset - (StirCount - 1) * StirDiam;
                    // Length between the offset and the end of the usable axis; the branches below
                    // recompute it for their own case.
                    double totOfsSpc = lenAxis - StirOffset;

                    if (UseCount)
                    {
                        if (!UseOffset && !UseSpacing)
                        {
                            // With only the count fixed, the free length is split evenly. A single
                            // stirrup goes to the far end, and otherwise the offset is one spacing
                            // plus the minimum offset.
                            StirSpacing = maxAxis / StirCount;
                            // Example: maxAxis 0.62 with four stirrups gives spacing 0.155 and
                            // offset 0.159; a single stirrup gets offset 0.624.
                            if (StirCount == 1)
                                StirOffset = maxAxis + minOffset;
                            else
                                StirOffset = StirSpacing + minOffset;
                        }
                        else if (!UseOffset && UseSpacing)
                        {
                            // With count and spacing fixed, the offset takes what is left of the
                            // axis after (count - 1) spacings.
                            totOfsSpc = (StirCount - 1) * StirSpacing;
                            // Example: lenAxis 0.624 and three stirrups at 0.2 give an offset of
                            // 0.224.
                            StirOffset = lenAxis - totOfsSpc;

                            // A single stirrup divides by 1 rather than 0, so the maximum spacing
                            // stays finite.
                            maxSpacing = maxAxis / (StirCount > 1 ? StirCount - 1 : StirCount);
                            if (StirSpacing > maxSpacing)
                                StirSpacing = maxSpacing;
                            // Example: (0.624 - 0.004) / 0.2 = 3.1 gives 3 + 1 = 4.
                            maxCount = (int)((lenAxis - minOffset) / StirSpacing) + 1;
                        }
                        else if (UseOffset && !UseSpacing)
                        {
                            // An offset at the minimum counts as unset and moves to the middle of
                            // the allowed range.
                            if (StirOffset <= minOffset)
                                StirOffset = 0.5 * maxOffset;
                            if (StirOffset > maxOffset)
                                StirOffset = maxOffset;
                            totOfsSpc = lenAxis - StirOffset;
                            // If less than one diameter remains after the offset, only one stirrup
                            // fits.
                            if (totOfsSpc < StirDiam)
                                StirCount = 1;
                            // Example: lenAxis 0.624 and offset 0.224 leave 0.4, so three stirrups
                            // get spacing 0.2; a single stirrup gets the whole 0.4.
                            StirSpacing = totOfsSpc / (StirCount > 1 ? StirCount - 1 : StirCount);
                            // A spacing that came out at or below one diameter is replaced by what
                            // remains of maxAxis after the offset.
                            if (StirSpacing <= minSpacing)
                                StirSpacing = maxAxis - StirOffset;

                            // Example: lenAxis 0.624 and offset 0.214 leave 0.41, and 0.41 / 0.008
                            // = 51.25 gives 52.
                            maxCount = (int)((lenAxis - StirOffset) / StirDiam) + 1;
                        }
                        else if (UseOffset && UseSpacing)
                        {
                            if (StirOffset <= minOffset)
                                StirOffset = 0.5 * maxOffset;
                            if (StirOffset > maxOffset)
                                StirOffset = maxOffset;
                            // Example: lenAxis 0.624, four stirrups, spacing 0.1, offset 0.1,
                            // diameter 0.008. Then 0.624 - 2 × 0.1 - 0.1 = 0.324 exceeds 0.008, so
                            // one is held back and tmpStirCount is 2; maxOffset is 0.624 - 0.2 -
                            // 0.008 = 0.416, maxSpacing (0.624 - 0.1 - 0.008) / 2 = 0.258, and
                            // maxCount (int)6.2 + 1 + 1 = 8.
                            int tmpStirCount = StirCount - 1;
                            bool addOne = false;
                            // With count, offset and spacing all fixed, one stirrup is held back
                            // when at least a diameter of length would be left over. The maximum
                            // offset and spacing then leave one diameter of room for it, and the
                            // count limit adds it back.
                            if (lenAxis - (tmpStirCount > 1 ? tmpStirCount - 1 : 0) * StirSpacing - StirOffset > StirDiam)
                            {
                                addOne = true;
                                tmpStirCount -= 1;
                            }
                            totOfsSpc = tmpStirCount * StirSpacing;
                            maxOffset = lenAxis - totOfsSpc - (addOne ? StirDiam : 0.0);
                            if (StirOffset > maxOffset)
                                StirOffset = maxOffset;
                            maxSpacing = (lenAxis - StirOffset - (addOne ? StirDiam : 0.0)) / (StirCount > 1 ? tmpStirCount : 1);
                            // When the room left is below one diameter, the limit falls back to
                            // spreading maxAxis over the same number of gaps.
                            if (maxSpacing < minSpacing)
                                maxSpacing = maxAxis / (StirCount > 1 ? tmpStirCount : 1);
                            if (StirSpacing > maxSpacing)
                                StirSpacing = maxSpacing;

                            maxCount = (int)((lenAxis - minOffset) / StirSpacing) + 1 + (addOne ? 1 : 0);
                        }
                    }
                    else
                    {
                        // With the count free, it is derived from the other choices. With nothing
                        // fixed, a single stirrup sits at the minimum offset plus the full
                        // spacing.
                        if (!UseOffset && !UseSpacing)
                        {
                            StirCount = 1;
                            StirSpacing = maxSpacing;
                            // Example: maxAxis 0.62 and minOffset 0.004 put the single stirrup at
                            // 0.624, the end of the usable axis.
                            StirOffset = minOffset + StirSpacing;
                        }
                        else if (!UseOffset && UseSpacing)
                        {
                            totOfsSpc = maxAxis;
                            maxSpacing = totOfsSpc;
                            maxOffset = maxSpacing;
                            // With only spacing fixed, the count is as many spacings as fit plus
                            // one, and the offset takes the rest. For example, 0.62 and a spacing
                            // of 0.15 give 5 stirrups.
                            maxCount = (int)(totOfsSpc / StirSpacing) + 1;
                            StirCount = maxCount;
                            // Example: lenAxis 0.624 with five stirrups at 0.15 gives an offset of
                            // 0.624 - 0.6 = 0.024.
                            StirOffset = lenAxis - (StirCount - 1) * StirSpacing;
                        }
                        else if (UseOffset && !UseSpacing)
                        {
                            if (StirOffset <= minOffset)
                                StirOffset = 0.5 * maxOffset;
                            if (StirOffset > maxOffset)
                                StirOffset = maxOffset;
                            // Example: lenAxis 0.624 and offset 0.3 leave 0.324, more than one
                            // diameter, so two stirrups 0.324 apart are set.
                            totOfsSpc = lenAxis - StirOffset;
                            // With only offset fixed, two stirrups are placed when more than one
                            // diameter of length is left after the offset, and one otherwise.
                            if (totOfsSpc > minSpacing)
                            {
                                maxSpacing = totOfsSpc;
                                maxCount = 2;
                            }
                            else
                            {
                                maxSpacing = maxAxis;
                                maxCount = 1;
                            }
                            StirCount = maxCount;
                            StirSpacing = maxSpacing;
                        }
                        else if (UseOffset && UseSpacing)
                        {
                            if (StirOffset <= minOffset)
                                StirOffset = 0.5 * maxOffset;
                            if (StirOffset > maxOffset)
                                StirOffset = maxOffset;
                            totOfsSpc = lenAxis - StirOffset;
                            if (totOfsSpc < minSpacing)
                            {
                                maxCount = 1;
                                maxOffset = StirOffset;
                                // Only one stirrup fits, so the offset becomes its own limit and
                                // the spacing limit is what lies beyond the minimum offset.
                                maxSpacing = StirOffset - minOffset;
                            }
                            else
                            {
                                // maxSpacing uses maxOffset before the next line overwrites it
                                // with lenAxis, so swapping the two lines would change the spacing
                                // limit.
                                maxSpacing = maxOffset - minOffset;
                                // The offset limit opens up to the whole axis. Example: lenAxis
                                // 0.624, offset 0.124 and spacing 0.12 leave 0.5, and 0.5 / 0.12 =
                                // 4.17 gives 5 stirrups.
                                maxOffset = lenAxis;

                                // Truncation, plus one for the first stirrup, gives the count. A
                                // spacing at or below the minimum falls back to a single stirrup.
                                if (StirSpacing > minSpacing && lenAxis - totOfsSpc - REXGeometry.EpsilonLength < StirOffset)
                                    maxCount = (int)(totOfsSpc / StirSpacing) + 1;
                                else
                                    maxCount = 1;
                            }
                            if (StirSpacing < minSpacing)
                                StirSpacing = minSpacing;
                            if (StirSpacing > maxSpacing)
                                StirSpacing = maxSpacing;
                            // The count is always derived in this branch; any count the user typed
                            // is replaced.
                            StirCount = maxCount;
                        }
                    }
                }
            }

            //
            public void Save(System.IO.BinaryWriter Data)
            {
                // Ten values in fixed order. The versioned overload adds nothing, so a new field
                // would need a version gate in both Save overloads and in Load.
                Data.Write(DowelStirrupsExist);
                Data.Write(StirTypeSet);
                Data.Write(StirType);
                Data.Write(StirCount);
                Data.Write(StirSpacing);
                Data.Write(StirOffset);
                Data.Write(StirLapSplice);
                Data.Write(UseCount);
                Data.Write(UseSpacing);
                Data.Write(UseOffset);
            }
            /// <summary>
            /// Version is ignored; OnLoad reads this block only from version 28.
            /// </summary>
            public void Save(System.IO.BinaryWriter Data, double Version)
            {
                Save(Data);
            }
            internal bool Save(REXExtensibleStorageWriter Data, double Version)
            {
                Data.Write<bool>(Const_DowelStirrupsExist, DowelStirrupsExist);
                Data.Write<bool>(Const_StirTypeSet, StirTypeSet);
                Data.Write<int>(Const_StirType, StirType);
                Data.Write<int>(Const_StirCount, StirCount);
                Data.Write<double>(Const_StirSpacing, StirSpacing);
                Data.Write<double>(Const_StirOffset, StirOffset);
                Data.Write<double>(Const_StirLapSplice, StirLapSplice);
                Data.Write<bool>(Const_UseCount, UseCount);
                Data.Write<bool>(Const_UseSpacing, UseSpacing);
                Data.Write<bool>(Const_UseOffset, UseOffset);
                return true;
            }
            
            /// <summary>
            /// Reads the same ten values with no scaling; offset, spacing and lap are taken as
            /// stored.
            /// </summary>
            public void Load(System.IO.BinaryReader Data)
            {
                DowelStirrupsExist = Data.ReadBoolean();
                StirTypeSet = Data.ReadBoolean();
                StirType = Data.ReadInt32();
                StirCount = Data.ReadInt32();
                StirSpacing = Data.ReadDouble();
                StirOffset = Data.ReadDouble();
                StirLapSplice = Data.ReadDouble();
                UseCount = Data.ReadBoolean();
                UseSpacing = Data.ReadBoolean();
                UseOffset = Data.ReadBoolean();
            }
            public void Load(System.IO.BinaryReader Data, double Version)
            {
                Load(Data);
            }
            internal bool Load(REXExtensibleStorageReader Data, double Version)
            {
                DowelStirrupsExist = Data.Read<bool>(Const_DowelStirrupsExist);
                StirTypeSet = Data.Read<bool>(Const_StirTypeSet);
                StirType = Data.Read<Int32>(Const_StirType);
                StirCount = Data.Read<Int32>(Const_StirCount);
                StirSpacing = Data.Read<double>(Const_StirSpacing);
                StirOffset = Data.Read<double>(Const_StirOffset);
                StirLapSplice = Data.Read<double>(Const_StirLapSplice);
                UseCount = Data.Read<bool>(Const_UseCount);
                UseSpacing = Data.Read<bool>(Const_UseSpacing);
                UseOffset = Data.Read<bool>(Const_UseOffset);
                return true;
            }

            /// <summary>
            /// StirSpacing is compared exactly and again within EpsilonLength, so an exact
            /// difference already counts as unequal.
            /// </summary>
            public static bool operator ==(UserCntrlDowelStirr cntr1, UserCntrlDowelStirr cntr2)
            {
                if ((object)cntr1 != null && (object)cntr2 != null)
                {
                    if (cntr1.DowelStirrupsExist != cntr2.DowelStirrupsExist)
                        return false;
                    if (cntr1.StirTypeSet != cntr2.StirTypeSet)
                        return false;
                    if (cntr1.StirType != cntr2.StirType)
                        return false;
                    if (cntr1.StirCount != cntr2.StirCount)
                        return false;
                    if (cntr1.StirSpacing != cntr2.StirSpacing)
                        return false;
                    if (cntr1.UseCount != cntr2.UseCount)
                        return false;
                    if (cntr1.UseSpacing != cntr2.UseSpacing)
                        return false;
                    if (cntr1.UseOffset != cntr2.UseOffset)
                        return false;
                    // Offset and lap use EpsilonLength, and the derived limits are not compared at
                    // all.
                    if (Math.Abs(cntr1.StirSpacing - cntr2.StirSpacing) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.StirOffset - cntr2.StirOffset) > REXGeometry.EpsilonLength)
                        return false;
                    if (Math.Abs(cntr1.StirLapSplice - cntr2.StirLapSplice) > REXGeometry.EpsilonLength)
                        return false;
                }
                if ((object)cntr1 != null && (object)cntr2 == null)
                    return false;
                if ((object)cntr2 != null && (object)cntr1 == null)
                    return false;
                return true;
            }
            public static bool operator !=(UserCntrlDowelStirr cntr1, UserCntrlDowelStirr cntr2)
            {
                if (cntr1 == cntr2)
                    return false;
                return true;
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

        //-----------------------------------------------------------------------------------------------
		// UserCntrlStirr
        
        public class UserCntrlStirr : UserCntrl
        {

			private const string Const_Cntrl_ComboHookType1 = "Stirrups_HookType1Index";
			private const string Const_Cntrl_ComboHookType2 = "Stirrups_HookType2Index";
            private const string Const_Cntrl_ComboHookType11 = "Stirrups_HookType11Index";
            private const string Const_Cntrl_ComboHookType21 = "Stirrups_HookType21Index";
			private const string Const_Cntrl_ComboRebarMain = "Stirrups_RebarMainIndex";
            private const string Const_Cntrl_ComboSteelMain = "Stirrups_SteelMainIndex";
            private const string Const_Cntrl_ComboType = "Stirrups_TypeIndex";
            private const string Const_Cntrl_ComboDistType = "Stirrups_DistTypeIndex";
            private const string Const_TypeReinf = "Stirrups_TypeReinf";
            private const string Const_TypeDistReinf = "Stirrups_TypeDistReinf";
			private const string Const_Dn = "Stirrups_Dn";
			private const string Const_Dt = "Stirrups_Dt";
			private const string Const_Lt = "Stirrups_Lt";
			private const string Const_Cover = "Stirrups_Cover";
			private const string Const_LapS = "Stirrups_LapS";
			private const string Const_Cntrl_FamiliesHookType1 = "Stirrups_FamiliesHookType1";
			private const string Const_Cntrl_FamiliesHookType2 = "Stirrups_FamiliesHookType2";
            private const string Const_Cntrl_FamiliesHookType11 = "Stirrups_FamiliesHookType11";
            private const string Const_Cntrl_FamiliesHookType21 = "Stirrups_FamiliesHookType21";
			private const string Const_Cntrl_FamiliesRebarMain = "Stirrups_FamiliesRebarMain";
            private const string Const_Cntrl_FamiliesSteelMain = "Stirrups_FamiliesSteelMain";
            private const string Const_StirDistrToBeam = "Stirrups_StirDistrToBeam";
            private const string Const_Spiral = "Stirrups_Spiral";
            private const string Const_Cntrl_ComboCover = "Stirrups_CoverIndex";
            private const string Const_Cntrl_FamiliesCover = "Stirrups_CoverName";

            private const string Const_Exist = "Stirrups_Exist";

			/// <summary>
			/// HookMain returns HookMain2 for RECT_WITH_CROSS and HookMain1 otherwise;
			/// HookMainSecond does the same with the 21 and 11 pair, so each index and name pair
			/// here feeds one of those slots.
			/// </summary>
			public Int32 Cntrl_ComboHookType1;
			public Int32 Cntrl_ComboHookType2;
            public Int32 Cntrl_ComboHookType11;
            public Int32 Cntrl_ComboHookType21;
			public Int32 Cntrl_ComboRebarMain;
            public Int32 Cntrl_ComboSteelMain;
            public Int32 Cntrl_ComboType;
            public Int32 Cntrl_ComboDistType;
            /// <summary>
            /// Stored in the numbering of ColumnStirrup's enums; SetDefault resets anything outside
            /// them to SEGMENT and BY_COLUMN.
            /// </summary>
            public Int32 TypeReinf;
            public Int32 TypeDistReinf;
            public REXBar RebarMain;
			public REXHook HookMain1;
			public REXHook HookMain2;
            public REXHook HookMain11;
            public REXHook HookMain21;
            public REXBarParam ParamMain;
			/// <summary>
			/// Dn, Dt and Lt are limited by DnMin/DnMax, DtMin/DtMax and LtMin/LtMax below;
			/// SetDefault replaces any value outside its range with a default taken from the column
			/// height.
			/// </summary>
			public double Dn;
            public double Dt;
            public double Lt;
            public double Cover;
            public double LapS;
			public string Cntrl_FamiliesHookType1;
			public string Cntrl_FamiliesHookType2;
            public string Cntrl_FamiliesHookType11;
            public string Cntrl_FamiliesHookType21;
			public string Cntrl_FamiliesRebarMain;
            public string Cntrl_FamiliesSteelMain;
            /// <summary>
            /// Chooses which height GetDistLen subtracts from the column height: H_beam when true,
            /// H_slab when false. Files of version 7 or below set it false.
            /// </summary>
            public bool StirDistrToBeam = true;
            public bool Spiral = false;
            /// <summary>
            /// Resolved cover object, not serialized; only the index and name fields below are
            /// written. SetDefault keeps a non-null value as it is.
            /// </summary>
            public REXCover NewCover = null;
            public Int32 Cntrl_ComboCover;
            public string Cntrl_FamiliesCover;

            /// <summary>
            /// Written only from version 25; older files keep the value the form already had, which
            /// is true for a newly built form.
            /// </summary>
            public bool Exist = true;

			Data m_Data = null;

			// INTERFACE
            public UserCntrlStirr()
			{
				Clear();
				m_Data = null;
			}
            public UserCntrlStirr(Data Data)
			{
				Clear();
				m_Data = Data;
			}

            public void Clear()
			{
				// An index of -1 makes SetHookStirr fall back to its default hook unless the name
				// resolves.
				Cntrl_ComboHookType1 = -1;
				Cntrl_ComboHookType2 = 0; 
                Cntrl_ComboHookType11 = -1;
                Cntrl_ComboHookType21 = 0; 
				Cntrl_ComboRebarMain = 0;
                Cntrl_ComboSteelMain = 0;
                Cntrl_ComboType = 0;
                Cntrl_ComboDistType = 0;
				Cntrl_FamiliesHookType1 = "";
				Cntrl_FamiliesHookType2 = "";
                Cntrl_FamiliesHookType11 = "";
                Cntrl_FamiliesHookType21 = "";
				Cntrl_FamiliesRebarMain = "";
                Cntrl_FamiliesSteelMain = "";
				RebarMain = null;
				HookMain1 = null;
				HookMain2 = null;
                HookMain11 = null;
                HookMain21 = null;
                ParamMain = null;
                // SEGMENT and BY_COLUMN are also the values SetDefault falls back to for anything
                // outside the enums.
                TypeReinf = (Int32)ColumnStirrup.eColumnStirrupType.SEGMENT;
                TypeDistReinf = (Int32)ColumnStirrup.eColumnStirrupDistribution.BY_COLUMN;
				Dn = 0.0;
                Dt = 0.0;
                Lt = 0.0;
                Cover = 0.0;
                LapS = 0.0;
                StirDistrToBeam = true;
                Spiral = false;
                NewCover = null;
                Cntrl_ComboCover = 0;
                Cntrl_FamiliesCover = "";

                Exist = true;
			}
            public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType Units, string DefSteel)
            {
                SetDefault();
                if (ItfType == REXInterfaceType.REXREVIT2008 || ItfType == REXInterfaceType.REXREVIT2010)
                {
                    m_Data.SetDefaultSteel(ref RebarMain, Cntrl_FamiliesRebarMain, ref ParamMain, Cntrl_FamiliesSteelMain, DefSteel);
                }
            }
			/// <summary>
			/// Out-of-range values reset to defaults derived from the geometry: the cover to twice
			/// the minimum cover, the lap to a quarter of the smaller side, Lt to a third of the
			/// height, Dn to a twentieth of the height, and Dt to a twentieth of what remains above
			/// Lt. Dt is never left larger than Lt. For example, a height of 3.0 gives Lt = 1.0, Dn
			/// = 0.15 and Dt = 0.1.
			/// </summary>
			public void SetDefault()
			{
				// Order matters: the cover comes first because LapSpliceMax reads it, Lt comes
				// before Dt, and RebarMain is resolved only near the end, so on a first call
				// LapSpliceMax still sees a null bar and uses 4 × MinCover. GetDistLen reads
				// FormsRnfB, whose dowel type and DowelDim2 should already be set.
				if(null != m_Data)
				{
					double Diam;
					double B = m_Data.GeomData.B;
					double H = m_Data.GeomData.H;
					double Height = m_Data.GeomData.Height;

					if(B <= H)
						Diam = B;
					else
						Diam = H;
					// Example: MinCover 0.01 with B 0.3 and H 0.4 allows 0.01 to 0.15; a cover of
					// 0.2 is replaced by 0.02.
					if(Cover < CoverMin || Cover > CoverMax)
                        Cover = m_Data.MinCover * 2.0;
					// Example: B 0.3 and H 0.4 give a default lap of 0.075.
					if(LapS < LapSpliceMin || LapS > LapSpliceMax)
						LapS = Diam / 4.0;
                    // Example: with a governing length of 2.5, Lt must lie between 0.25 and 2.25
                    // (1.0 for discrete distribution); otherwise it becomes a third of the column
                    // height.
                    if (Lt < LtMin || Lt > LtMax)
                        Lt = Height / 3.0;
					if(Dn < DnMin || Dn > DnMax)
						Dn = Height / 20.0;
					// Lt has already been corrected at this point, so Dt uses the new value.
					if(Dt < DtMin || Dt > DtMax)
                        Dt = (Height - Lt) / 20.0;
                    // Dt is capped by Lt even when Dt lay inside its own range.
                    if (Dt > Lt)
                        Dt = Lt;
					if(TypeReinf != (Int32) ColumnStirrup.eColumnStirrupType.SEGMENT && 
                       TypeReinf != (Int32) ColumnStirrup.eColumnStirrupType.RING && 
                       TypeReinf != (Int32) ColumnStirrup.eColumnStirrupType.RECT_WITH_CROSS &&
                       TypeReinf != (Int32) ColumnStirrup.eColumnStirrupType.SINGLE_CROSS)
						TypeReinf = (Int32) ColumnStirrup.eColumnStirrupType.SEGMENT;
                    if (TypeDistReinf != (Int32)ColumnStirrup.eColumnStirrupDistribution.DISCRETE &&
                        TypeDistReinf != (Int32)ColumnStirrup.eColumnStirrupDistribution.BY_BEAM &&
                        TypeDistReinf != (Int32)ColumnStirrup.eColumnStirrupDistribution.BY_COLUMN)
                        TypeDistReinf = (Int32)ColumnStirrup.eColumnStirrupDistribution.BY_COLUMN;

					RebarMain = m_Data.SetRebar(Cntrl_FamiliesRebarMain, Cntrl_ComboRebarMain);
                    // Resolved after the bar so the name, index and bar type fields can be
                    // rewritten to follow the catalogue.
                    ParamMain = m_Data.SetParameter(RebarMain, ref Cntrl_FamiliesSteelMain, ref Cntrl_ComboSteelMain, ref Cntrl_FamiliesRebarMain);
					// Stirrup hooks use SetHookStirr, which searches the stirrup and tie list and
					// falls back to a 135-degree hook when there is one.
					HookMain1 = m_Data.SetHookStirr(Cntrl_FamiliesHookType1, Cntrl_ComboHookType1);
					HookMain2 = m_Data.SetHookStirr(Cntrl_FamiliesHookType2, Cntrl_ComboHookType2);
                    HookMain11 = m_Data.SetHookStirr(Cntrl_FamiliesHookType11, Cntrl_ComboHookType11);
                    HookMain21 = m_Data.SetHookStirr(Cntrl_FamiliesHookType21, Cntrl_ComboHookType21);
                    // Once a cover object has been resolved, it is kept. Only a null cover is
                    // looked up again from the saved name and index.
                    if(NewCover == null)
                        NewCover = m_Data.SetCover(Cntrl_FamiliesCover, Cntrl_ComboCover);
				}
			}

			// 
			public void Save(System.IO.BinaryWriter Data)
			{
				// Seventeen values; Load reads them in the same order and multiplies the five
				// lengths at the end by ImpToMetric.
				Data.Write(Cntrl_ComboHookType1);
				Data.Write(Cntrl_ComboHookType2);
				Data.Write(Cntrl_ComboRebarMain);
                Data.Write(Cntrl_ComboSteelMain);
                Data.Write(Cntrl_ComboType);
                Data.Write(Cntrl_ComboDistType);
                Data.Write(Cntrl_FamiliesHookType1);
				Data.Write(Cntrl_FamiliesHookType2);
				Data.Write(Cntrl_FamiliesRebarMain);
                Data.Write(Cntrl_FamiliesSteelMain);
                Data.Write(TypeReinf);
                Data.Write(TypeDistReinf);
				Data.Write(Dn);
				Data.Write(Dt);
				Data.Write(Lt);
				Data.Write(Cover);
				Data.Write(LapS);
			}
            /// <summary>
            /// The trailing fields are gated on version in the same way as Load(BinaryReader,
            /// double). Both sides must change together.
            /// </summary>
            public void Save(System.IO.BinaryWriter Data, double Version)
            {
                // With VersionCurrent 32 both trailing blocks are written: eight extended fields
                // above 7 and the Exist flag above 24.
                Save(Data);
                if (Version > 7)
                {
                    Data.Write(StirDistrToBeam);
                    Data.Write(Spiral);
                    Data.Write(Cntrl_ComboHookType11);
                    Data.Write(Cntrl_ComboHookType21);
                    Data.Write(Cntrl_FamiliesHookType11);
                    Data.Write(Cntrl_FamiliesHookType21);
                    Data.Write(Cntrl_ComboCover);
                    Data.Write(Cntrl_FamiliesCover);
                }
                if(Version > 24)
                {
                    Data.Write(Exist);
                }
            }
            /// <summary>
            /// Every field under its key, with no version gates or scaling.
            /// </summary>
            internal bool Save(REXExtensibleStorageWriter Data, double Version)
            {
                Data.Write<Int32>(Const_Cntrl_ComboHookType1, Cntrl_ComboHookType1);
                Data.Write<Int32>(Const_Cntrl_ComboHookType2, Cntrl_ComboHookType2);
                Data.Write<Int32>(Const_Cntrl_ComboRebarMain, Cntrl_ComboRebarMain);
                Data.Write<Int32>(Const_Cntrl_ComboSteelMain, Cntrl_ComboSteelMain);
                Data.Write<Int32>(Const_Cntrl_ComboType, Cntrl_ComboType);
                Data.Write<Int32>(Const_Cntrl_ComboDistType, Cntrl_ComboDistType);
                Data.Write<string>(Const_Cntrl_FamiliesHookType1, Cntrl_FamiliesHookType1);
                Data.Write<string>(Const_Cntrl_FamiliesHookType2, Cntrl_FamiliesHookType2);
                Data.Write<string>(Const_Cntrl_FamiliesRebarMain, Cntrl_FamiliesRebarMain);
                Data.Write<string>(Const_Cntrl_FamiliesSteelMain, Cntrl_FamiliesSteelMain);
                Data.Write<Int32>(Const_TypeReinf, TypeReinf);
                Data.Write<Int32>(Const_TypeDistReinf, TypeDistReinf);
                Data.Write<double>(Const_Dn, Dn);
                Data.Write<double>(Const_Dt, Dt);
                Data.Write<double>(Const_Lt, Lt);
                Data.Write<double>(Const_Cover, Cover);
                Data.Write<double>(Const_LapS, LapS);
                Data.Write<bool>(Const_StirDistrToBeam, StirDistrToBeam);
                Data.Write<bool>(Const_Spiral, Spiral);
                Data.Write<Int32>(Const_Cntrl_ComboHookType11, Cntrl_ComboHookType11);
                Data.Write<Int32>(Const_Cntrl_ComboHookType21, Cntrl_ComboHookType21);
                Data.Write<string>(Const_Cntrl_FamiliesHookType11, Cntrl_FamiliesHookType11);
                Data.Write<string>(Const_Cntrl_FamiliesHookType21, Cntrl_FamiliesHookType21);
                Data.Write<Int32>(Const_Cntrl_ComboCover, Cntrl_ComboCover);
                Data.Write<string>(Const_Cntrl_FamiliesCover, Cntrl_FamiliesCover);
                Data.Write<bool>(Const_Exist, Exist);
                return true;
            }
            
            /// <summary>
            /// Callers other than OnLoad get the same ImpToMetric scaling, so the factor left by
            /// the last OnLoad applies.
            /// </summary>
            public void Load(System.IO.BinaryReader Data)
			{
				Cntrl_ComboHookType1 = Data.ReadInt32();
				Cntrl_ComboHookType2 = Data.ReadInt32();
				Cntrl_ComboRebarMain = Data.ReadInt32();
                Cntrl_ComboSteelMain = Data.ReadInt32();
                Cntrl_ComboType = Data.ReadInt32();
                Cntrl_ComboDistType = Data.ReadInt32();
				Cntrl_FamiliesHookType1 = Data.ReadString();
				Cntrl_FamiliesHookType2 = Data.ReadString();
				Cntrl_FamiliesRebarMain = Data.ReadString();
                Cntrl_FamiliesSteelMain = Data.ReadString();
                TypeReinf = Data.ReadInt32();
                TypeDistReinf = Data.ReadInt32();
                // Lengths are multiplied by ImpToMetric, while the pre-6 reader divides the same
                // fields by it.
                Dn = Data.ReadDouble() * ImpToMetric;
				Dt = Data.ReadDouble() * ImpToMetric;
				Lt = Data.ReadDouble() * ImpToMetric;
				Cover = Data.ReadDouble() * ImpToMetric;
				LapS = Data.ReadDouble() * ImpToMetric;
			}
            public void Load(System.IO.BinaryReader Data, double Version)
            {
                // The cover index and name are read only above version 7; older files keep the
                // form's current cover fields.
                Load(Data);
                if (Version > 7)
                {
                    // Eight extra fields, in the order Save writes them after the base block.
                    StirDistrToBeam = Data.ReadBoolean();
                    Spiral = Data.ReadBoolean();
                    Cntrl_ComboHookType11 = Data.ReadInt32();
                    Cntrl_ComboHookType21 = Data.ReadInt32();
                    Cntrl_FamiliesHookType11 = Data.ReadString();
                    Cntrl_FamiliesHookType21 = Data.ReadString();
                    Cntrl_ComboCover = Data.ReadInt32();
                    Cntrl_FamiliesCover = Data.ReadString();
                }
                else
                {
                    // Files of version 7 or below default to no beam distribution and no spiral.
                    // The second-hook fields keep their current values.
                    StirDistrToBeam = false;
                    Spiral = false;
                }
                if (Version > 24)
                {
                    Exist = Data.ReadBoolean();
                }
            }
            internal bool Load(REXExtensibleStorageReader Data, double Version)
            {
                Cntrl_ComboHookType1 = Data.Read<Int32>(Const_Cntrl_ComboHookType1);
                Cntrl_ComboHookType2 = Data.Read<Int32>(Const_Cntrl_ComboHookType2);
                Cntrl_ComboRebarMain = Data.Read<Int32>(Const_Cntrl_ComboRebarMain);
                Cntrl_ComboSteelMain = Data.Read<Int32>(Const_Cntrl_ComboSteelMain);
                Cntrl_ComboType = Data.Read<Int32>(Const_Cntrl_ComboType);
                Cntrl_ComboDistType = Data.Read<Int32>(Const_Cntrl_ComboDistType);
                Cntrl_FamiliesHookType1 = Data.Read<string>(Const_Cntrl_FamiliesHookType1);
                Cntrl_FamiliesHookType2 = Data.Read<string>(Const_Cntrl_FamiliesHookType2);
                Cntrl_FamiliesRebarMain = Data.Read<string>(Const_Cntrl_FamiliesRebarMain);
                Cntrl_FamiliesSteelMain = Data.Read<string>(Const_Cntrl_FamiliesSteelMain);
                TypeReinf = Data.Read<Int32>(Const_TypeReinf);
                TypeDistReinf = Data.Read<Int32>(Const_TypeDistReinf);
                Dn = Data.Read<double>(Const_Dn);
                Dt = Data.Read<double>(Const_Dt);
                Lt = Data.Read<double>(Const_Lt);
                Cover = Data.Read<double>(Const_Cover);
                LapS = Data.Read<double>(Const_LapS);
                StirDistrToBeam = Data.Read<bool>(Const_StirDistrToBeam);
                Spiral = Data.Read<bool>(Const_Spiral);
                Cntrl_ComboHookType11 = Data.Read<Int32>(Const_Cntrl_ComboHookType11);
                Cntrl_ComboHookType21 = Data.Read<Int32>(Const_Cntrl_ComboHookType21);
                Cntrl_FamiliesHookType11 = Data.Read<string>(Const_Cntrl_FamiliesHookType11);
                Cntrl_FamiliesHookType21 = Data.Read<string>(Const_Cntrl_FamiliesHookType21);
                Cntrl_ComboCover = Data.Read<Int32>(Const_Cntrl_ComboCover);
                Cntrl_FamiliesCover = Data.Read<string>(Const_Cntrl_FamiliesCover);
                Exist = Data.Read<bool>(Const_Exist);
                return true;
            }
			
			//---------------------------------------------------------------------------------
			// ComboBox values... 
			public double CoverMin
			{
				get
				{
                    // No null check on m_Data, unlike LtMin, so this limit needs a form built with
                    // Data.
                    return m_Data.MinCover;
				}
			}
			public double DnMin
			{
				get
				{
                    // Example: MinCover 0.01 gives a lower limit of 0.02 for Dn and Dt.
                    return  m_Data.MinCover * 2.0;
				}
			}
			public double DtMin
			{
				get
				{
                    return m_Data.MinCover * 2.0;
				}
			}
			/// <summary>
			/// Ten percent of the governing length from GetDistLen.
			/// </summary>
			public double LtMin
			{
				get
				{
					double Val = 0.0;
					if(null != m_Data)
					{
						// Example: a governing length of 2.5 gives a lower limit of 0.25.
						Val = GetDistLen() * 0.1;
					}
					return Val;
				}
			}
			public double LapSpliceMin
			{
				get
				{
                    return m_Data.MinCover;
				}
			}

			//
			public double CoverMax
			{
				get
				{
					double Val = 0.0;
					if(null != m_Data)
					{
						double B = m_Data.GeomData.B;
						double H = m_Data.GeomData.H;
						double Diam;
						if(B <= H)
							Diam = B;
						else
							Diam = H;
						// Example: B 0.3 and H 0.4 give a cover limit of 0.15, half the smaller
						// side.
						Val = Diam/2.0;
					}
					return Val;
				}
			}
			public double DnMax
			{
				get
				{
					// Example: a governing length of 2.5 and MinCover 0.01 give 2.48.
					double Val = 0.0;
					if(null != m_Data)
					{		
                        // The governing length less two minimum covers. DtMax uses the same value.
                        Val = GetDistLen() - 2.0 * m_Data.MinCover;
					}
					return Val;
				}
			}
			public double DtMax
			{
				get
				{
                    return DnMax;
				}
			}
			public double LtMax
			{
				get
				{
					double Val = 0.0;
					if(null != m_Data)
					{
						double Len = GetDistLen();
                        // Discrete distribution limits Lt to 40% of the governing length, and
                        // other distributions to 90%. For example, 2.5 gives 1.0 or 2.25.
                        if (TypeDistReinf == (Int32)ColumnStirrup.eColumnStirrupDistribution.DISCRETE)
                            Val = Len * 0.4;
                        else
							Val = Len * 0.9;
					}
					return Val;
				}
			}
			public double LapSpliceMax
			{
				get
				{
					double Val = 0.0;
					if(null != m_Data)
					{
						// Расстояние от оси рабочего стержня до 
						// крайнего нарабочего продольного стержня.
                        double Height = 0.0;
                        // Three times the cover plus the bar diameter is taken from each side. For
                        // example, a cover of 0.03 and a bar of 0.01 give 0.12, so a 0.4 by 0.3
                        // section allows 0.18.
                        if (RebarMain != null)
                        {
                            Height = 3.0 * (Cover + RebarMain.Diameter);
                        }
                        else
                        {
                            // Without a resolved bar, four minimum covers are taken instead.
                            // Example: MinCover 0.01 gives 0.04, so a 0.4 by 0.3 section allows
                            // 0.26.
                            Height = 4.0 * m_Data.MinCover;
                        }
						Val = Math.Min(m_Data.GeomData.B - Height, m_Data.GeomData.H - Height);
					}
					return Val;
				}
			}

			//
            public REXHook HookMain
			{
				get
				{
					if ((Int32)ColumnStirrup.eColumnStirrupType.RECT_WITH_CROSS == TypeReinf)
						return HookMain2;
					else
						return HookMain1;
				}
				// The setter uses the same test as the getter, so a hook set before TypeReinf
				// changes is read back from the other slot afterwards.
				set
				{
					if ((Int32)ColumnStirrup.eColumnStirrupType.RECT_WITH_CROSS == TypeReinf)
						HookMain2 = value;
					else 
						HookMain1 = value;
				}
			}
            public REXHook HookMainSecond
            {
                get
                {
                    if ((Int32)ColumnStirrup.eColumnStirrupType.RECT_WITH_CROSS == TypeReinf)
                        return HookMain21;
                    else
                        return HookMain11;
                }
                set
                {
                    if ((Int32)ColumnStirrup.eColumnStirrupType.RECT_WITH_CROSS == TypeReinf)
                        HookMain21 = value;
                    else
                        HookMain11 = value;
                }
            }

            //--------------------------------------------------------
            public static bool operator ==(UserCntrlStirr cntr1, UserCntrlStirr cntr2)
			{
				// TypeReinf, TypeDistReinf, the steel fields and Exist are not compared, so
				// changing only those is not detected as a difference.
				if((object)cntr1 != null && (object)cntr2 != null)
				{
					if(cntr1.Cntrl_ComboDistType != cntr2.Cntrl_ComboDistType)
						return false;
					if(cntr1.Cntrl_ComboHookType1 != cntr2.Cntrl_ComboHookType1)
						return false;
					if(cntr1.Cntrl_ComboHookType2!= cntr2.Cntrl_ComboHookType2)
						return false;
					if(cntr1.Cntrl_ComboRebarMain!= cntr2.Cntrl_ComboRebarMain)
						return false;
					if(cntr1.Cntrl_ComboType != cntr2.Cntrl_ComboType)
						return false;
					if(cntr1.Cntrl_FamiliesHookType1 != cntr2.Cntrl_FamiliesHookType1)
						return false;
					if(cntr1.Cntrl_FamiliesHookType2 != cntr2.Cntrl_FamiliesHookType2)
						return false;
					if(cntr1.Cntrl_FamiliesRebarMain != cntr2.Cntrl_FamiliesRebarMain)
						return false;
					if(Math.Abs(cntr1.Cover - cntr2.Cover) > REXGeometry.EpsilonLength)
						return false;
					if(Math.Abs(cntr1.Dn - cntr2.Dn) > REXGeometry.EpsilonLength)
						return false;
					if(Math.Abs(cntr1.Dt - cntr2.Dt) > REXGeometry.EpsilonLength)
						return false;
					if(Math.Abs(cntr1.LapS - cntr2.LapS) > REXGeometry.EpsilonLength)
						return false;
					if(Math.Abs(cntr1.Lt - cntr2.Lt) > REXGeometry.EpsilonLength)
						return false;
					if(Math.Abs(cntr1.Lt - cntr2.Lt) > REXGeometry.EpsilonLength)
						return false;
                    // The extended fields count only when the loaded version is above 7, and the
                    // cover fields only from version 10 on.
                    if (Data.VersionLoad > 7)
                    {
                        if (cntr1.StirDistrToBeam != cntr2.StirDistrToBeam)
                            return false;
                        if (cntr1.Spiral != cntr2.Spiral)
                            return false;
                        if (cntr1.Cntrl_ComboHookType11 != cntr2.Cntrl_ComboHookType11)
                            return false;
                        if (cntr1.Cntrl_ComboHookType21 != cntr2.Cntrl_ComboHookType21)
                            return false;
                        if (cntr1.Cntrl_FamiliesHookType11 != cntr2.Cntrl_FamiliesHookType11)
                            return false;
                        if (cntr1.Cntrl_FamiliesHookType21 != cntr2.Cntrl_FamiliesHookType21)
                            return false;
                    }
                    // Tests the static VersionLoad: after loading a file below version 10 anywhere
                    // in the process, cover changes go unseen until the next load or Data
                    // construction resets it.
                    if (Data.VersionLoad >= 10)
                    {
                        if (cntr1.Cntrl_ComboCover != cntr2.Cntrl_ComboCover)
                            return false;
                        if (cntr1.Cntrl_FamiliesCover != cntr2.Cntrl_FamiliesCover)
                            return false;
                    }
				}
				if((object)cntr1 != null && (object)cntr2 == null)
					return false;
				if((object)cntr2 != null && (object)cntr1 == null)
					return false;
				return true;
			}
            public static bool operator !=(UserCntrlStirr cntr1, UserCntrlStirr cntr2)
			{
				if(cntr1 == cntr2)
					return false;
				return true;
			}
			public override bool Equals(object obj)
			{
				return base.Equals(obj);
			}
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

            //

            private double GetDistLen()
            {
                // Starts from the full column height and takes the smallest of it, the height less
                // the beam or slab height, and for dowel type 4 the height less DowelDim2.
                // Example: height 3.0, H_beam 0.5 with StirDistrToBeam, dowel type 4 and DowelDim2
                // 0.6 give min(3.0, 2.5, 2.4) = 2.4.
                double minDist = m_Data.GeomData.Height;
                double dist, dist2;

                double minValue = minDist;

                if (StirDistrToBeam)
                    dist = m_Data.GeomData.Height - m_Data.GeomData.H_beam;
                else
                    dist = m_Data.GeomData.Height - m_Data.GeomData.H_slab;
                dist2 = dist;
                // Needs FormsRnfB, so the bar form must exist whenever a stirrup limit is read.
                if (m_Data.FormsRnfB.DowelType == 4)
                    dist2 = m_Data.GeomData.Height - m_Data.FormsRnfB.DowelDim2;
                if (dist < minValue)
                    minValue = dist;
                if (dist2 < minValue)
                    minValue = dist2;

                return minValue;
            }
        }

        //-----------------------------------------------------------------------------------------------
        // UserCntrlStirrAdd

        public class UserCntrlStirrAdd : UserCntrl
        {
            /// <summary>
            /// Template for extra ties, read from and written to XML. Bar counts are matched
            /// against the number of inner bars along each side. The divider values add rules on
            /// divisibility: 1 requires an odd count horizontally, and greater than 1 requires an
            /// exact multiple.
            /// </summary>
            public class StirrupTemplate
            {
                /// <summary>
                /// Stored as the ID attribute; ApplyTemplate copies it into HorizontalTemplateID or
                /// VerticalTemplateID.
                /// </summary>
                public string ID;
                /// <summary>
                /// Required inner bar counts and dividers; 0 leaves that check open in
                /// CheckTemplate.
                /// </summary>
                public int BarCount1;
                public int BarCount2;
                public int BarCount1Divider;
                public int BarCount2Divider;
                /// <summary>
                /// The template's own stirrups; ApplyTemplate copies them before converting, so
                /// applying a template does not change it.
                /// </summary>
                public List<InternalStirrup> Stirrups;
                /// <summary>
                /// File name relative to the templates directory; LoadFromXML builds Image from it.
                /// </summary>
                public string ImgFile;
                public int ImgIndex;
                public System.Drawing.Bitmap Image;

                private Data m_Data;

                #region Constructors
                public StirrupTemplate()
                {
                    // Only the parameterless constructor creates an ID. Templates built from Data
                    // get one from LoadFromXML, or carry a null ID.
                    ID = System.Guid.NewGuid().ToString();
                    Clear();
                    m_Data = null;
                    Image = null;
                }
                public StirrupTemplate(Data data)
                {
                    Clear();
                    m_Data = data;
                    Image = null;
                }
                #endregion

                #region Public members
                
                public void Clear()
                {
                    // Leaves ID as it is, so clearing a template keeps its identity.
                    BarCount1 = 0;
                    BarCount2 = 0;
                    BarCount1Divider = 0;
                    BarCount2Divider = 0;
                    Stirrups = new List<InternalStirrup>();
                    ImgFile = "";
                    ImgIndex = -1;
                    Image = null;
                }
                
                /// <summary>
                /// Writes a Template element with its attributes and a Stirrups child holding one
                /// element per stirrup; LoadFromXML reads the stirrups back from the first child.
                /// </summary>
                public REX.Common.Modules.XML.CompositeLevel SaveToXML()
                {
                    REX.Common.Modules.XML.CompositeLevel clTemplate = new REX.Common.Modules.XML.CompositeLevel(null, "Template", "");
                    clTemplate.AddAttribute("ID", ID);
                    // Counts of zero or below are stored as empty attributes. On reading, TryParse
                    // turns them back into 0, which CheckTemplate treats as "any count".
                    if (BarCount1 > 0)
                        clTemplate.AddAttribute("BarCount1", BarCount1.ToString());
                    else
                        clTemplate.AddAttribute("BarCount1", "");
                    if (BarCount2 > 0)
                        clTemplate.AddAttribute("BarCount2", BarCount2.ToString());
                    else
                        clTemplate.AddAttribute("BarCount2", "");
                    if (BarCount1Divider > 0)
                        clTemplate.AddAttribute("BarCount1Divider", BarCount1Divider.ToString());
                    else
                        clTemplate.AddAttribute("BarCount1Divider", "");
                    if (BarCount2Divider > 0)
                        clTemplate.AddAttribute("BarCount2Divider", BarCount2Divider.ToString());
                    else
                        clTemplate.AddAttribute("BarCount2Divider", "");
                    clTemplate.AddAttribute("ImageFile", ImgFile);
                    REX.Common.Modules.XML.CompositeLevel clStirrups = new REX.Common.Modules.XML.CompositeLevel(clTemplate, "Stirrups", "", true);
                    foreach (InternalStirrup stirrup in Stirrups)
                    {
                        REX.Common.Modules.XML.CompositeLevel clStirrup = stirrup.SaveToXML();
                        clStirrup.parent = clStirrups;
                        clStirrups.AddChild(clStirrup);
                    }

                    return clTemplate;
                }
                public bool LoadFromXML(REX.Common.Modules.XML.CompositeLevel clTemplate, string path)
                {
                    if (clTemplate != null)
                    {
                        try
                        {
                            ID = clTemplate.Attributes["ID"];
                            // TryParse writes 0 on failure, so an empty or malformed count reads
                            // as 0 and no longer restricts CheckTemplate.
                            Int32.TryParse(clTemplate.Attributes["BarCount1"], out BarCount1);
                            Int32.TryParse(clTemplate.Attributes["BarCount2"], out BarCount2);
                            Int32.TryParse(clTemplate.Attributes["BarCount1Divider"], out BarCount1Divider);
                            Int32.TryParse(clTemplate.Attributes["BarCount2Divider"], out BarCount2Divider);
                            ImgFile = clTemplate.Attributes["ImageFile"];

                            // The image path is the directory joined to the stored file name, so
                            // the directory must end with a separator. A missing file leaves Image
                            // null.
                            string file = path + ImgFile;
                            if (System.IO.File.Exists(file))
                                Image = new System.Drawing.Bitmap(file);
                            else
                                Image = null;

                            // Stirrups come from the first child element. Any exception in the
                            // whole read makes the method return false and may leave the template
                            // partly filled.
                            REX.Common.Modules.XML.CompositeLevel clStirrups = clTemplate.GetChild(0);
                            Stirrups.Clear();
                            foreach (REX.Common.Modules.XML.CompositeLevel clStirrup in clStirrups)
                            {
                                // Each stirrup is built with the template's own counts, which may
                                // be 0 for an open count.
                                InternalStirrup stirr = new InternalStirrup(BarCount1, BarCount2);
                                stirr.LoadFromXML(clStirrup);
                                Stirrups.Add(stirr);
                            }
                            return true;
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                    else
                        return false;
                }

                #endregion
            }
            
            /// <summary>
            /// Templates holds everything read from the file; FilterTemplates sorts the ones that
            /// fit the current bar counts into the horizontal and vertical lists, and a template
            /// that fits both ways appears in both.
            /// </summary>
            public List<StirrupTemplate> Templates;
            public List<StirrupTemplate> HorizontalTemplates;
            public List<StirrupTemplate> VerticalTemplates;
            /// <summary>
            /// The extra ties in use; saved, loaded and compared in list order.
            /// </summary>
            public List<InternalStirrup> Stirrups;

            /// <summary>
            /// IDs of the templates last applied in each orientation; they are saved as strings and
            /// not checked against the templates file.
            /// </summary>
            public string HorizontalTemplateID;
            public string VerticalTemplateID;

            /// <summary>
            /// Inner bar counts (corner bars excluded), cached from the bar form by SetDefault or
            /// read from the stream; CheckTemplate and ApplyTemplate use these cached values, not
            /// the bar form's current ones.
            /// </summary>
            private int BarNumAlongH;
            private int BarNumAlongB;

            private const string Const_InternalStirrupCount = "StirrupsAdd_InternalStirrupCount";
            private const string Const_HorizontalTemplateID = "StirrupsAdd_HorizontalTemplateID";
            private const string Const_VerticalTemplateID = "StirrupsAdd_VerticalTemplateID";
            private const string Const_BarNumAlongH = "StirrupsAdd_BarNumAlongH";
            private const string Const_BarNumAlongB = "StirrupsAdd_BarNumAlongB";
            
            Data m_Data = null;

            public UserCntrlStirrAdd()
            {
                Clear();
                m_Data = null;
            }
            public UserCntrlStirrAdd(Data data)
            {
                Clear();
                m_Data = data;
            }

            public int BarNumB
            {
                get { return BarNumAlongB; }
            }
            public int BarNumH
            {
                get { return BarNumAlongH; }
            }

            /// <summary>
            /// Clearing the old lists before replacing them also empties any list a caller fetched
            /// earlier; the new lists start empty.
            /// </summary>
            public void Clear()
            {
                if (Templates != null)
                    Templates.Clear();
                if (HorizontalTemplates != null)
                    HorizontalTemplates.Clear();
                if (VerticalTemplates != null)
                    VerticalTemplates.Clear();
                if (Stirrups != null)
                    Stirrups.Clear();

                Templates = new List<StirrupTemplate>();
                HorizontalTemplates = new List<StirrupTemplate>();
                VerticalTemplates = new List<StirrupTemplate>();
                Stirrups = new List<InternalStirrup>();

                HorizontalTemplateID = "";
                VerticalTemplateID = "";

                BarNumAlongH = 0;
                BarNumAlongB = 0;
            }
           
            public void SetDefault()
            {
                // Extra ties work with the inner bars only, so the two corner bars are taken off
                // each side's count. Counts below 2 give 0.
                BarNumAlongH = (int)m_Data.FormsRnfB.NumberH - 2;
                // Example: NumberH 5.0 gives 3, and NumberB 1.0 gives -1, clamped to 0.
                if (BarNumAlongH < 0)
                    BarNumAlongH = 0;
                BarNumAlongB = (int)m_Data.FormsRnfB.NumberB - 2;
                if (BarNumAlongB < 0)
                    BarNumAlongB = 0;

                foreach (InternalStirrup stirrup in Stirrups)
                {
                    // Each stirrup's own SetDefault runs before its hooks are resolved;
                    // SetHookStirr gets index 0, so an unknown name ends at the angle guess or
                    // entry 0.
                    stirrup.SetDefault();
                    
                    // Hooks are resolved by name with index 0 as fallback, and the resolved name
                    // is written back so it matches the catalogue.
                    stirrup.Hook1 = m_Data.SetHookStirr(stirrup.Hook1Name, 0);
                    stirrup.Hook1Name = stirrup.Hook1.Name;
                    stirrup.Hook2 = m_Data.SetHookStirr(stirrup.Hook2Name, 0);
                    stirrup.Hook2Name = stirrup.Hook2.Name;
                }
            }
            /// <summary>
            /// A horizontal fit matches BarCount1 and BarCount2 against the inner bar counts along
            /// B and H. A vertical fit swaps the two counts. A divider of 1, which asks for an odd
            /// count, never allows a vertical fit. Fields of 0 do not restrict anything. For
            /// example, with 3 inner bars along B and 2 along H, a template with BarCount1 3 and
            /// divider 0 fits horizontally only.
            /// </summary>
            public bool CheckTemplate(StirrupTemplate temp, out bool Horizontal, out bool Vertical)
            {
                // Example: 3 inner bars along B and 4 along H with a template of BarCount1 0 and
                // BarCount1Divider 1: horizontally 3 is odd, so it fits; vertically the divider of
                // 1 fails at once.
                Horizontal = false;
                Vertical = false;

                if (temp != null)
                {
                    // Each slot holds one condition; a slot stays true when its template field is
                    // 0.
                    bool[] hor = { true, true, true, true };
                    int b = BarNumAlongB;
                    int h = BarNumAlongH;

                    if (temp.BarCount1 > 0)
                        hor[0] = (b == temp.BarCount1);
                    if (temp.BarCount2 > 0)
                        hor[1] = (h == temp.BarCount2);
                    if (temp.BarCount1Divider == 1)
                        hor[2] = (b % 2 == 1);
                    else if (temp.BarCount1Divider > 1)
                        hor[2] = (b % temp.BarCount1Divider == 0);
                    if (temp.BarCount2Divider == 1)
                        hor[3] = (h % 2 == 1);
                    else if (temp.BarCount2Divider > 1)
                        hor[3] = (h % temp.BarCount2Divider == 0);

                    Horizontal = (hor[0] && hor[1] && hor[2] && hor[3]);

                    bool[] vert = { true, true, true, true };
                    // The vertical test swaps the counts: BarCount1 is checked against the inner
                    // bars along H and BarCount2 against those along B.
                    b = BarNumAlongH;
                    h = BarNumAlongB;

                    if (temp.BarCount1 > 0)
                        vert[0] = (b == temp.BarCount1);
                    if (temp.BarCount2 > 0)
                        vert[1] = (h == temp.BarCount2);
                    if (temp.BarCount1Divider == 1)
                        vert[2] = false;
                    else if (temp.BarCount1Divider > 1)
                        vert[2] = (b % temp.BarCount1Divider == 0);
                    if (temp.BarCount2Divider == 1)
                        vert[3] = false;
                    else if (temp.BarCount2Divider > 1)
                        vert[3] = (h % temp.BarCount2Divider == 0);

                    Vertical = (vert[0] && vert[1] && vert[2] && vert[3]);

                    return (Horizontal || Vertical);
                }
                else
                    return false;
            }

            /// <summary>
            /// Extra ties apply only to section type 2 with segment or single-cross stirrups, and
            /// only when a side holds more than two bars.
            /// </summary>
            public bool Allowed
            {
                get
                {
                    if (m_Data != null && m_Data.GeomData != null && m_Data.FormsRnfS != null)
                    {
                        // Example: NumberB 2.0 and NumberH 3.0 on a rectangle with segment
                        // stirrups give true, since one side has more than two bars.
                        if (m_Data.GeomData.SectType == (int)SectionType.RECTANGULAR &&
                            (m_Data.FormsRnfS.TypeReinf == (int)ColumnStirrup.eColumnStirrupType.SEGMENT ||
                             m_Data.FormsRnfS.TypeReinf == (int)ColumnStirrup.eColumnStirrupType.SINGLE_CROSS))
                            return (m_Data.FormsRnfB.NumberB > 2.0 || m_Data.FormsRnfB.NumberH > 2.0);
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }

            public void Save(System.IO.BinaryWriter Data)
            {
                // The inner bar counts are taken from the bar form at save time, not from the
                // cached fields, so they follow the latest bar settings.
                Data.Write((int)m_Data.FormsRnfB.NumberH - 2);
                // Follows the inner count along H, matching Load, which reads BarNumAlongH first;
                // neither value is clamped at 0 here, unlike SetDefault.
                Data.Write((int)m_Data.FormsRnfB.NumberB - 2);
                // The count precedes the stirrups so Load knows how many to read.
                Data.Write(Stirrups.Count);
                foreach (InternalStirrup stirr in Stirrups)
                {
                    stirr.Save(Data);
                }
                Data.Write(HorizontalTemplateID);
                Data.Write(VerticalTemplateID);
            }
            internal bool Save(REXExtensibleStorageWriter Data, double Version)
            {
                // BarNumAlongH
                int BarNumAlongH = (int)m_Data.FormsRnfB.NumberH - 2;
                Data.Write<Int32>(Const_BarNumAlongH, BarNumAlongH);
                
                //BarNumAlongB
                BarNumAlongH = (int)m_Data.FormsRnfB.NumberB - 2;
                Data.Write<Int32>(Const_BarNumAlongB, BarNumAlongH);

                //Stirrups.Count
                Data.Write<Int32>(Const_InternalStirrupCount, Stirrups.Count);

                foreach (InternalStirrup stirr in Stirrups)
                {
                    stirr.Save(Data, Version);
                }
                Data.Write<string>(Const_HorizontalTemplateID, HorizontalTemplateID);
                Data.Write<string>(Const_VerticalTemplateID, VerticalTemplateID);
                return true;
            }

            public void Load(System.IO.BinaryReader Data)
            {
                // The cached counts are overwritten with the saved ones, which may differ from the
                // bar form's current counts until SetDefault refreshes them.
                BarNumAlongH = Data.ReadInt32();
                BarNumAlongB = Data.ReadInt32();
                int count = Data.ReadInt32();
                // A new list replaces the old one, so stirrups already in the form are dropped
                // rather than merged.
                Stirrups = new List<InternalStirrup>();
                for (int i = 0; i < count; i++)
                {
                    // Each stirrup is built with the counts just read, so the two counts must come
                    // first in the stream.
                    InternalStirrup stirr = new InternalStirrup(BarNumAlongB, BarNumAlongH);
                    stirr.Load(Data);
                    Stirrups.Add(stirr);
                }
                // The template IDs come last, after the stirrups.
                HorizontalTemplateID = Data.ReadString();
                VerticalTemplateID = Data.ReadString();
            }
            internal bool Load(REXExtensibleStorageReader Data, double Version)
            {
                // BarNumAlongH
                BarNumAlongH = Data.Read<Int32>(Const_BarNumAlongH);

                //BarNumAlongB
                BarNumAlongB = Data.Read<Int32>(Const_BarNumAlongB);

                //Stirrups.Count
                int cnt = Data.Read<Int32>(Const_InternalStirrupCount);
                Stirrups = new List<InternalStirrup>();
                for (int i = 0; i < cnt; i++)
                {
                    InternalStirrup stirr = new InternalStirrup(BarNumAlongB, BarNumAlongH);
                    stirr.Load(Data, Version);
                    Stirrups.Add(stirr);
                }

                HorizontalTemplateID = Data.Read<string>(Const_HorizontalTemplateID);
                VerticalTemplateID = Data.Read<string>(Const_VerticalTemplateID);
                return true;
            }

            /// <summary>
            /// Appends the current stirrups as one new template to the shared templates file next
            /// to the assembly. The file is created if it is missing. The image name is written as
            /// a fixed placeholder.
            /// </summary>
            public bool SaveToXML()
            {
                REX.Common.Modules.XML.CompositeLevel clData = null;
                // Reads and rewrites the whole templates file; the new template records only
                // BarCount1, so it places no condition on the count along H.
                string path = GetTemplatePath();
                if (System.IO.File.Exists(path))
                    clData = REX.Common.Modules.XML.XMLCompositeLevel.ReadXml(GetTemplatePath());
                else
                    clData = new REX.Common.Modules.XML.CompositeLevel(null, "Templates", "");

                StirrupTemplate tmpl = new StirrupTemplate(m_Data);
                tmpl.BarCount1 = BarNumAlongB;
                tmpl.BarCount2 = 0;
                tmpl.BarCount1Divider = 0;
                tmpl.BarCount2Divider = 0;
                tmpl.ImgFile = "PICTURE_FILE_WITH_EXTENSION";
                foreach(InternalStirrup stirr in Stirrups)
                {
                    // The same stirrup objects are added, not copies; they are written out at once
                    // below.
                    tmpl.Stirrups.Add(stirr);
                }
                REX.Common.Modules.XML.CompositeLevel clChild = tmpl.SaveToXML();
                clChild.parent = clData;
                clData.AddChild(clChild);
                REX.Common.Modules.XML.XMLCompositeLevel.WriteXML(path, clData);
                return true;
            }
            public bool LoadTemplatesFromXML()
            {
                // Existing templates are dropped first, so this replaces the list.
                Templates.Clear();
                string path = GetTemplatePath();
                REX.Common.Modules.XML.CompositeLevel clData = REX.Common.Modules.XML.XMLCompositeLevel.ReadXml(path);
                // The directory keeps its trailing backslash, as StirrupTemplate.LoadFromXML
                // needs.
                string dir = path.Substring(0, path.LastIndexOf("\\") + 1);

                foreach (REX.Common.Modules.XML.CompositeLevel child in clData)
                {
                    StirrupTemplate tmpl = new StirrupTemplate(m_Data);
                    // The return value is not checked, so a template that failed to read is still
                    // added, possibly half filled.
                    tmpl.LoadFromXML(child, dir);
                    Templates.Add(tmpl);
                }
                
                return true;
            }
            public bool FilterTemplates()
            {
                // Returns false only when Templates is null; otherwise both filtered lists are
                // rebuilt from scratch.
                if (Templates != null)
                {
                    HorizontalTemplates.Clear();
                    VerticalTemplates.Clear();
                    foreach (StirrupTemplate tmpl in Templates)
                    {
                        bool hor = false, ver = false;
                        if (CheckTemplate(tmpl, out hor, out ver))
                        {
                            if (hor)
                                HorizontalTemplates.Add(tmpl);
                            if (ver)
                                VerticalTemplates.Add(tmpl);
                        }
                    }
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Drops the stirrups that came from a template of the same orientation (1 horizontal,
            /// 2 vertical), keeps the others, and then adds copies of the template's stirrups that
            /// convert to the current bar counts. Copies that do not convert are skipped.
            /// </summary>
            public bool ApplyTemplate(StirrupTemplate template, bool ChangeOrientation)
            {
                if (template != null)
                {
                    // Walks backwards so removing an entry does not shift the entries still to be
                    // visited. Example: applying a horizontal template removes the stirrups marked
                    // 1 and keeps those marked 2 and the ones not taken from a template.
                    for (int i = Stirrups.Count - 1; i >= 0; i--)
                    {
                        InternalStirrup stirr = Stirrups[i];
                        if ((ChangeOrientation && stirr.FromTemplate == 2) ||
                            (!ChangeOrientation && stirr.FromTemplate == 1))
                            Stirrups.Remove(stirr);
                    }
                    foreach (InternalStirrup stirr in template.Stirrups)
                    {
                        // A copy, so converting it to the current counts leaves the template's
                        // stirrup unchanged.
                        InternalStirrup newStirr = new InternalStirrup(stirr);
                        // Uses the cached inner counts; a false result means this stirrup does not
                        // fit and it is skipped.
                        if (newStirr.ConvertToNewConfiguration(BarNumAlongB, BarNumAlongH, ChangeOrientation))
                        {
                            if (ChangeOrientation)
                                newStirr.FromTemplate = 2;
                            else
                                newStirr.FromTemplate = 1;
                            // An empty hook name is replaced by the hook angle in degrees as text.
                            // SetDefault then resolves it through the angle guessed from the name,
                            // for example "135".
                            if (newStirr.Hook1Name == "")
                            {
                                newStirr.Hook1Name = REXGeometry.RadiansToDegrees(stirr.Hook1Angle).ToString();
                            }
                            if (newStirr.Hook2Name == "")
                            {
                                newStirr.Hook2Name = REXGeometry.RadiansToDegrees(stirr.Hook2Angle).ToString();
                            }
                            Stirrups.Add(newStirr);
                        }
                    }
                    if (ChangeOrientation)
                        VerticalTemplateID = template.ID;
                    else
                        HorizontalTemplateID = template.ID;
                    // Resolves hooks and refreshes the inner bar counts for the stirrups just
                    // added.
                    SetDefault();
                    return true;
                }
                return false;
            }
            
            private string GetTemplatePath()
            {
                // The templates file sits at Configuration\templates.xml, under the folder of the
                // running assembly.
                string dir = System.IO.Path.GetFullPath(System.Reflection.Assembly.GetExecutingAssembly().Location);
                // Cuts the path at the last backslash and appends the relative path; the result is
                // built with backslashes, so it assumes Windows-style paths.
                dir = dir.Substring(0, dir.LastIndexOf("\\"));
                dir = dir + "\\Configuration\\templates.xml";
                return dir;

            }

            //--------------------------------------------------------
            public static bool operator ==(UserCntrlStirrAdd cntr1, UserCntrlStirrAdd cntr2)
            {
                // Stirrups are compared in list order, so the same set in another order counts as
                // different.
                if ((object)cntr1 != null && (object)cntr2 != null)
                {
                    if (cntr1.Stirrups.Count != cntr2.Stirrups.Count)
                        return false;
                    for (int i = 0; i < cntr1.Stirrups.Count; i++)
                    {
                        // Each pair is compared with InternalStirrup's != operator.
                        if (cntr1.Stirrups[i] != cntr2.Stirrups[i])
                            return false;
                    }
                }
                if ((object)cntr1 != null && (object)cntr2 == null)
                    return false;
                if ((object)cntr2 != null && (object)cntr1 == null)
                    return false;
                return true;
            }
            public static bool operator !=(UserCntrlStirrAdd cntr1, UserCntrlStirrAdd cntr2)
            {
                if (cntr1 == cntr2)
                    return false;
                return true;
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

        //-----------------------------------------------------------------------------------------------
		// UserCntrlMountParts
        
		public class UserCntrlMountParts : UserCntrl
		{
			/// <summary>
			/// Mounting parts in order; only the binary stream saves them, starting with their
			/// count.
			/// </summary>
			public List<MountingPart> MountingPartList;

			Data m_Data = null;
			public UserCntrlMountParts(Data data)
			{
				Clear();
				m_Data = data;
			}

            /// <summary>
            /// Clears the old list before replacing it, so earlier references to it see it empty.
            /// </summary>
            public void Clear()
            {
                if (MountingPartList != null)
                    MountingPartList.Clear();
                MountingPartList = new List<MountingPart>();
            }

            public void SetDefault()
            {
            }

			//
            public void Save(System.IO.BinaryWriter Data)
            {
                // The count comes first so Load knows how many parts follow; each part writes its
                // own bytes.
                Data.Write(MountingPartList.Count);
                foreach (MountingPart part in MountingPartList)
                    part.Save(ref Data);
            }
            /// <summary>
            /// Mounting parts are kept only in the binary stream. The extensible storage path
            /// writes and reads nothing for them.
            /// </summary>
            internal bool Save(REXExtensibleStorageWriter Data, double Version)
            {
                return true;
            }
            
            public void Load(System.IO.BinaryReader Data)
            {
                // Replaces the list with one holding exactly the parts in the stream; OnLoad reads
                // this block only from version 22.
                int count = Data.ReadInt32();
				MountingPartList = new List<MountingPart>();
                for (int i = 0; i < count ; i++)
                {
                    MountingPart part = new MountingPart();
                    part.Load(ref Data);
                    MountingPartList.Add(part);
                }
            }
            internal bool Load(REXExtensibleStorageReader Data, double Version)
            {
                return true;
            }

            public static bool operator ==(UserCntrlMountParts cntr1, UserCntrlMountParts cntr2)
            {
				if((object)cntr1 != null && (object)cntr2 != null)
                {
                    // Lists of different length differ at once; otherwise parts must match at the
                    // same positions.
                    if (cntr1.MountingPartList.Count != cntr2.MountingPartList.Count)
                        return false;

                    // Parts are compared in list order by family, type, face, position and angle.
                    // Angle uses the length tolerance.
                    for (int i = 0; i < cntr1.MountingPartList.Count; i++)
                    {
                        if (cntr1.MountingPartList[i].FamilyName != cntr2.MountingPartList[i].FamilyName)
                            return false;
                        if (cntr1.MountingPartList[i].TypeName != cntr2.MountingPartList[i].TypeName)
                            return false;
                        if (cntr1.MountingPartList[i].FaceType != cntr2.MountingPartList[i].FaceType)
                            return false;
                        if (Math.Abs(cntr1.MountingPartList[i].X - cntr2.MountingPartList[i].X) > REXGeometry.EpsilonLength)
                            return false;
                        if (Math.Abs(cntr1.MountingPartList[i].Y - cntr2.MountingPartList[i].Y) > REXGeometry.EpsilonLength)
                            return false;
                        if (Math.Abs(cntr1.MountingPartList[i].Angle - cntr2.MountingPartList[i].Angle) > REXGeometry.EpsilonLength)
                            return false;

                    }
                }
				if((object)cntr1 != null && (object)cntr2 == null)
					return false;
				if((object)cntr2 != null && (object)cntr1 == null)
					return false;
				return true;
			}
			public static bool operator !=(UserCntrlMountParts cntr1, UserCntrlMountParts cntr2)
			{
				if(cntr1 == cntr2)
					return false;
				return true;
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

        //-----------------------------------------------------------------------------------------------
        // UserCntrlReinfAreas
        
        public partial class UserCntrlReinfAreas : UserCntrl
        {
            /// <summary>
            /// Required areas at positions along the column; their count is StepNumber and is saved
            /// ahead of the items.
            /// </summary>
            public List<ReinfArea> TheoreticalReinf;
            public Guid PackageGuid;

            Data m_Data = null;
            /// <summary>
            /// Null until SetFactory runs through SetDefault or the binary Load; SetValues,
            /// CloneValues and GetReinfByPosition use it and need one of those to have run first.
            /// </summary>
            AreaReinfFactory m_currentFactory;

            /// <summary>
            /// Derived from the list, so it always matches the count Save writes.
            /// </summary>
            public int StepNumber
            {
                get { return TheoreticalReinf.Count; }
            }

            public UserCntrlReinfAreas(Data Data)
            {
                Clear();
                m_Data = Data;
            }

            public void Clear()
            {
                Clear(0);
            }

            public void Clear(int stepNumber)
            {
                if (TheoreticalReinf != null)
                    TheoreticalReinf.Clear();
                TheoreticalReinf = new List<ReinfArea>();
                // The all-zero Guid means no package is attached.
                PackageGuid = new Guid("00000000-0000-0000-0000-000000000000"); // zero Guid
            }

            public bool IsZeroGuid(Guid guid)
            {
                return (guid == new Guid("00000000-0000-0000-0000-000000000000"));
            }

            private void SetFactory()
            {
                m_currentFactory = new AreaReinfFactoryColumn();
            }

            public void SetDefault()
            {
                SetFactory();
            }

            //
            public void Save(System.IO.BinaryWriter Data)
            {
                // Count, then each area in list order, then the package id as text; the partial
                // Load reads the same three parts.
                Data.Write(StepNumber);
                for (int i = 0; i < StepNumber; i++)
                    TheoreticalReinf[i].Save(ref Data);
                Data.Write(PackageGuid.ToString());
            }
            /// <summary>
            /// The areas travel only in the binary stream; this keyed pair neither writes nor reads
            /// anything.
            /// </summary>
            internal bool Save(REXExtensibleStorageWriter Data, double Version)
            {
                return true;
            }
            internal bool Load(REXExtensibleStorageReader Data, double Version)
            {
                return true;
            }
            //
            public static bool operator ==(UserCntrlReinfAreas cntr1, UserCntrlReinfAreas cntr2)
            {
                // Only null-ness is checked, so two forms with different areas compare equal;
                // neither OnLoad's check nor Data.== includes this form.
                if ((object)cntr1 != null && (object)cntr2 == null)
                    return false;
                if ((object)cntr2 != null && (object)cntr1 == null)
                    return false;
                return true;
            }
            public static bool operator !=(UserCntrlReinfAreas cntr1, UserCntrlReinfAreas cntr2)
            {
                if (cntr1 == cntr2)
                    return false;
                return true;
            }
            public override bool Equals(object obj)
            {
                return base.Equals(obj);
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public ReinfArea GetReinfByPosition(ReinfArea area)
            {
                ReinfArea reinf = null;
                // Returns the first area whose position matches within EpsilonLength, or null when
                // none does or the list is empty.
                foreach (ReinfArea area2 in TheoreticalReinf)
                {
                    if (m_currentFactory.ComparePosition(area2, area))
                    {
                        reinf = area2;
                        break;
                    }
                }
                return reinf;
            }

            /// <summary>
            /// Positions sit at the middle of each step. For example, a count of 3 and a step of
            /// 1.0 give 0.5, 1.5 and 2.5.
            /// </summary>
            public void SetValues(int count, double step)
            {
                // Clear drops all previous areas and the package id before the new positions are
                // added.
                Clear();
                for (int i = 0; i < count; i++)
                    TheoreticalReinf.Add(m_currentFactory.CreateNew(i * step + 0.5 * step));
            }

            /// <summary>
            /// The source must be a column area; its two reinforcement values are copied to every
            /// new position.
            /// </summary>
            public void CloneValues(ReinfArea source, int count, double step)
            {
                // Each copy takes the source's ReinfAlongB and ReinfAlongH at its own position.
                // Example: count 2 and step 0.5 give copies at 0.25 and 0.75.
                Clear();
                for (int i = 0; i < count; i++)
                    TheoreticalReinf.Add(m_currentFactory.Clone(source, i * step + 0.5 * step));
            }

            #region Reinforcement areas factory
            /// <summary>
            /// Area creation and comparison go through this factory so the form's methods are
            /// written against ReinfArea; the column form always uses AreaReinfFactoryColumn.
            /// </summary>
            public abstract class AreaReinfFactory
            {
                public abstract ReinfArea CreateNew();
                public abstract ReinfArea CreateNew(double pos);
                public abstract ReinfArea Clone(ReinfArea source, double newPosition);
                public abstract bool ComparePosition(ReinfArea ra1, ReinfArea ra2);
            }

            public class AreaReinfFactoryColumn : AreaReinfFactory
            {
                public override ReinfArea CreateNew()
                {
                    // An empty area for the binary Load to fill from the stream.
                    return new ReinfAreaColumn();
                }
                public override ReinfArea CreateNew(double pos)
                {
                    // NaN marks reinforcement values that are not set yet.
                    return new ReinfAreaColumn(pos, double.NaN, double.NaN);
                }
                public override ReinfArea Clone(ReinfArea source, double newPosition)
                {
                    ReinfAreaColumn rc = source as ReinfAreaColumn;
                    return new ReinfAreaColumn(newPosition, rc.ReinfAlongB, rc.ReinfAlongH);
                }
                public override bool ComparePosition(ReinfArea ra1, ReinfArea ra2)
                {
                    bool res = false;
                    ReinfAreaColumn ra1c = ra1 as ReinfAreaColumn;
                    ReinfAreaColumn ra2c = ra2 as ReinfAreaColumn;
                    if (ra1c != null && ra2c != null)
                    {
                        // Two areas share a position when their positions differ by less than
                        // EpsilonLength. Any non-column area never matches.
                        if (Math.Abs(ra1c.Position - ra2c.Position) < REXGeometry.EpsilonLength)
                            res = true;
                    }
                    return res;
                }
            }
            #endregion
        }

        //-----------------------------------------------------------------------------------------------
		// InfoData - данные, считываемые из базы БД
		// данные о выбранных арматурных стержнях выбираются при инициализациии окна
		// данные о вариантах выпусков выбираются при изменениии опций в окне управления
		// данные об отесненит бетона выбираются при инициализациии окна
		// данные о типах крюков выбираются при изменениии опций в окне управления арматурой

		public class InfoContx
		{
			/// <summary>
			/// Keys for the id lists on the extensible-storage path.
			/// </summary>
			private const string Const_Rebar_Id_List = "RebarIdList";
			private const string Const_MountingPart_Id_List = "MountingPartIdList";
            private const string Const_ReinfFromRSA = "ReinfFromRSA";

			/// <summary>
			/// Catalogue lists filled through the Add_ methods; Save writes none of them, so they
			/// must be filled again before any lookup after a load.
			/// </summary>
			private List<REXBar> ReinfBar;
			private List<REXHook> ReinfHook;
			private List<REXHook> ReinfStirrupTieHook;
			private List<REXCover> ReinfCover;
            /// <summary>
            /// Element ids of created rebars and mounting parts; Save writes them as Int64, and
            /// loads of files up to version 30 widen Int32 values.
            /// </summary>
            internal List<Int64> RebarInfoId;
            internal List<Int64> MountPartInfoId;
            /// <summary>
            /// Saved from version 7 on and copied by SetValue; the extensible-storage path does not
            /// carry it.
            /// </summary>
            public bool ReinfFromRSA;

			public InfoContx()
			{
				Clear();
			}
			/// <summary>
			/// Virtual so the derived info classes reset their own fields too; the base
			/// constructor's call already reaches the override.
			/// </summary>
			public virtual void Clear()
			{
				if(null != ReinfBar)
					ReinfBar.Clear();
				if(null != ReinfHook)
					ReinfHook.Clear();
				if(null != ReinfStirrupTieHook)
					ReinfStirrupTieHook.Clear();
				if(null != ReinfCover)
					ReinfCover.Clear();
                if (null != RebarInfoId)
                    RebarInfoId.Clear();
                if (null != MountPartInfoId)
                    MountPartInfoId.Clear();

				ReinfBar = new List<REXBar>();
				ReinfHook = new List<REXHook>();
				ReinfStirrupTieHook = new List<REXHook>();
				ReinfCover = new List<REXCover>();
                RebarInfoId = new List<Int64>();
                MountPartInfoId = new List<Int64>();
                ReinfFromRSA = false;
            }
            
            public void SetDefault()
            {
                throw new Exception("The method or operation is not implemented.");
            }

            //
            public void Save(System.IO.BinaryWriter Data)
            {
                //INFO FOR NEW REBAR ELEMENT PASSING
                Data.Write(RebarInfoId.Count);
                // Each id is written as an Int64 after an Int32 count; the mounting part ids
                // follow in the same form, then the flag.
                for (Int32 i = 0; i < RebarInfoId.Count; i++)
                    Data.Write(RebarInfoId[i]);
                Data.Write(MountPartInfoId.Count);
                for (Int32 i = 0; i < MountPartInfoId.Count; i++)
                    Data.Write(MountPartInfoId[i]);
                Data.Write(ReinfFromRSA);
            }
            /// <summary>
            /// Writes both id lists as ElementId lists; ReinfFromRSA is not part of this path.
            /// </summary>
            internal bool Save(REXExtensibleStorageWriter Data)
            {
                List<ElementId> rebars = new List<ElementId>();
                RebarInfoId.ForEach(o => rebars.Add(new ElementId(o)));
                Data.Write<ElementId>(Const_Rebar_Id_List, rebars);
                List<ElementId> mountingParts = new List<ElementId>();
                MountPartInfoId.ForEach(o => mountingParts.Add(new ElementId(o)));
                Data.Write<ElementId>(Const_MountingPart_Id_List, mountingParts);

                return true;
            }
            
            /// <summary>
            /// Adds to the lists already in the object without clearing them first.
            /// </summary>
            public void Load(System.IO.BinaryReader Data)
			{
                int iSave = Data.ReadInt32();
                for (int i = 0; i < iSave; i++)
                {
                    // Above version 30, ids are stored as Int64. Up to version 30 they are stored
                    // as Int32 and widened.
                    if (VersionLoad > 30)
                        Data.ReadInt64();
                    else
                        RebarInfoId.Add(Data.ReadInt32());
                }
                // Mounting part ids exist in the stream only from version 22.
                if (VersionLoad >= 22)
                {
                    iSave = Data.ReadInt32();
                    for (int i = 0; i < iSave; i++)
                    {
                        if (VersionLoad > 30)
                            Data.ReadInt64();
                        else
                            MountPartInfoId.Add(Data.ReadInt32());
                    }
                }
                if (VersionLoad >= 7)
                    ReinfFromRSA = Data.ReadBoolean();
			}
            internal bool Load(REXExtensibleStorageReader Data)
            {
                // Ids live in extensible storage only from version 31. Older data leaves both
                // lists as they are.
                if (VersionLoad > 30)
                { 
                    IList<ElementId> rebars = Data.Read<IList<ElementId>>(Const_Rebar_Id_List);
                    foreach (ElementId eid in rebars)
                        RebarInfoId.Add(eid.Value);

                    IList<ElementId> mountingParts = Data.Read<IList<ElementId>>(Const_MountingPart_Id_List);
                    foreach (ElementId eid in mountingParts)
                        MountPartInfoId.Add(eid.Value);
                }
                return true;
            }

			public void Add_ReinfBar(REXBar value)
			{
				ReinfBar.Add(value);
			}
			public void Add_ReinfHook(REXHook value)
			{
				ReinfHook.Add(value);
			}
			public void Add_ReinfStirrupTieHook(REXHook value)
			{
				ReinfStirrupTieHook.Add(value);
			}
			public void Add_ReinfCover(REXCover value)
			{
				ReinfCover.Add(value);
			}
            public void Add_RebarInfoId(Int64 value)
            {
                RebarInfoId.Add(value);
            }
            public void Add_MountPartInfoId(Int64 value)
            {
                MountPartInfoId.Add(value);
            }


			public void Clear_ReinfBar()
			{
				ReinfBar.Clear();
			}
			/// <summary>
			/// Clears both hook lists at once, the main one and the stirrup and tie one.
			/// </summary>
			public void Clear_ReinfHook()
			{
				ReinfHook.Clear();
				ReinfStirrupTieHook.Clear();
			}
			public void Clear_ReinfCover()
			{
				ReinfCover.Clear();
			}
            public void Clear_RebarInfoId()
			{
				RebarInfoId.Clear();
			}
            public void Clear_MountPartInfoId()
            {
                MountPartInfoId.Clear();
            }


			/// <summary>
			/// Each call wraps the live list in a new read-only view; items added later show
			/// through the view, but callers cannot change the list through it.
			/// </summary>
			public ReadOnlyCollection<REXBar> CollectionReinfBar
			{
				get
				{
					return new ReadOnlyCollection<REXBar>(ReinfBar);
				}
			}
			public ReadOnlyCollection<REXHook> CollectionReinfHook
			{
				get
				{
					return new ReadOnlyCollection<REXHook>(ReinfHook);
				}
			}
			public ReadOnlyCollection<REXHook> CollectionReinfStirrupTieHook
			{
				get
				{
					return new ReadOnlyCollection<REXHook>(ReinfStirrupTieHook);
				}
			}
            /// <summary>
            /// Keeps stirrup and tie hooks from 90 to 180 degrees inclusive. If none qualify, the
            /// main hooks are returned instead.
            /// </summary>
            public ReadOnlyCollection<REXHook> CollectionReinfStirrupTieHookWithoutNull
            {
                // Example: stirrup hooks at 0, 90, 135 and 180 degrees give the last three; a list
                // with only 0-degree hooks gives the main hook collection instead.
                get
                {
                    List<REXHook> list = new List<REXHook>();
                    double _90degrees = Math.PI / 2.0;
                    double _180degrees = Math.PI;
                    foreach (REXHook hook in ReinfStirrupTieHook)
                    {
                        double hookAngle = hook.Angle;
                        if (((_90degrees < hookAngle) && (hookAngle < _180degrees)) ||
                            (REXGeometry.IsEqual(_90degrees, hookAngle)) ||
                            (REXGeometry.IsEqual(_180degrees, hookAngle)))
                            list.Add(hook);
                    }
                    if (list.Count == 0)
                        return CollectionReinfHook;
                    else
                        return new ReadOnlyCollection<REXHook>(list);
                }
            }
			public ReadOnlyCollection<REXCover> CollectionReinfCover
			{
				get
				{
					return new ReadOnlyCollection<REXCover>(ReinfCover);
				}
			}


			/// <summary>
			/// An index out of range gives a new default object instead of null or an exception, so
			/// callers never get null from these getters.
			/// </summary>
			public REXBar Get_ReinfBar(int indx)
			{
				if(indx >= 0 && indx < ReinfBar.Count)
					return ReinfBar[indx];
				else
					return new REXBar();
			}
			/// <summary>
			/// Returns the first position whose entry equals bar under REXBar's ==, or -1.
			/// </summary>
			public int Get_ReinfBar(REXBar bar)
			{
				for (int i = 0; i < ReinfBar.Count; i++)
				{
					if (ReinfBar[i] == bar)
						return i;
				}
				return -1;
			}
			public REXHook Get_ReinfHook(int indx)
			{
				if(indx >= 0 && indx < ReinfHook.Count)
					return ReinfHook[indx];
				else
					return new REXHook();
			}
			public REXHook Get_ReinfStirrupTieHook(int indx)
			{
				if (indx >= 0 && indx < ReinfStirrupTieHook.Count)
					return ReinfStirrupTieHook[indx];
				else
					return new REXHook();
			}
			public int Get_ReinfHook(REXHook hook)
			{
				for (int i = 0; i < ReinfHook.Count; i++)
				{
					if (ReinfHook[i] == hook)
						return i;
				}
				return -1;
			}
			public int Get_ReinfStirrupTieHook(REXHook hook)
			{
				for (int i = 0; i < ReinfStirrupTieHook.Count; i++)
				{
					if (ReinfStirrupTieHook[i] == hook)
						return i;
				}
				return -1;
			}
			public REXCover Get_ReinfCover(int indx)
			{
				if(indx >= 0 && indx < ReinfCover.Count)
					return ReinfCover[indx];
				else
					return new REXCover();
			}
			public int Get_ReinfCover(REXCover cover)
			{
				for (int i = 0; i < ReinfCover.Count; i++)
				{
					if (ReinfCover[i] == cover)
						return i;
				}
				return -1;
			}
            /// <summary>
            /// An index out of range gives 0.
            /// </summary>
            public Int64 Get_RebarInfoId(int indx)
            {
                if (indx >= 0 && indx < RebarInfoId.Count)
                    return RebarInfoId[indx];
                else
                    return 0;
            }
            public Int64 Get_MountPartInfoId(int indx)
            {
                if (indx >= 0 && indx < MountPartInfoId.Count)
                    return MountPartInfoId[indx];
                else
                    return 0;
			}


			public int Count_ReinfBar
			{
				get
				{
					return ReinfBar.Count;
				}
			}
			public int Count_ReinfHook
			{
				get
				{
					return ReinfHook.Count;
				}
			}
			public int Count_ReinfStirrupTieHook
			{
				get
				{
					return ReinfStirrupTieHook.Count;
				}
			}
			public int Count_ReinfCover
			{
				get
				{
					return ReinfCover.Count;
				}
			}
			public int Count_RebarInfoId
			{
				get
				{
                    return RebarInfoId.Count;
				}
			}
            public int Count_MountPartInfoId
            {
				get
				{
                    return MountPartInfoId.Count;
				}
			}
		}

		// Информация для Revit
		public class InfoContxRevit : InfoContx
        {
            //ADDITIONAL INFO FOR MODIFY-REGENERATE PROCEDURES
            public Int32 GeomGroupsCount;			//Количество групп установок геометрии (использование в Revit)
			/// <summary>
			/// Geometry and level fields of this subclass; Clear resets them, but the inherited
			/// Save and Load do not include them.
			/// </summary>
			public string GeomFamilyName;
			public string GeomSectionName;
            public string GeomLevelBase;
            public string GeomLevelTop;
            public double GeomOffsetBase;
            public double GeomOffsetTop;            
            public bool GeomCheckOffsetParam;
            public bool GeomCheckLevelParam;
            public double LevelBase;
            public double LevelTop;
            public double LevelTopWithOffset;
            public double LevelBottomWithOffset;                 
            /// <summary>
            /// Not reset by Clear; Add_MountingParts sets it.
            /// </summary>
            public MountingPartList MountPart;

            /// <summary>
            /// The base constructor already dispatched its Clear call to this override, so this
            /// second call repeats the same reset.
            /// </summary>
            public InfoContxRevit()
            {
                Clear();
            }

            /// <summary>
            /// base.Clear resets the shared lists first; MountPart is left as it is.
            /// </summary>
            public override void Clear()
            {
                base.Clear();
                GeomGroupsCount = 0;
                GeomFamilyName = "";
                GeomSectionName = "";
                GeomLevelBase = "";
                GeomLevelTop = "";
                GeomOffsetBase = 0;
                GeomOffsetTop = 0;
                GeomCheckOffsetParam = false;
                GeomCheckLevelParam = false;
                LevelBase = 0.0;
                LevelTop = 0.0;
                LevelTopWithOffset = 0.0;
                LevelBottomWithOffset = 0.0;
            }

            /// <summary>
            /// Считывание информации из данных не-Revit'a (ImageProvider в ContentGenerator)
            /// </summary>
            /// <param name="source"></param>
            public void SetValue(InfoContx source)
            {
                // The catalogue objects are shared by reference with the source, not copied.
                Clear();
                // Ids are copied first, then the four catalogue lists, then the flag; the loop
                // bounds keep every getter in range.
                for (int i = 0; i < source.Count_RebarInfoId; i++)
                    Add_RebarInfoId(source.Get_RebarInfoId(i));

                for (int i = 0; i < source.Count_MountPartInfoId; i++)
                    Add_MountPartInfoId(source.Get_MountPartInfoId(i));

                for (int i = 0; i < source.Count_ReinfBar; i++)
                    Add_ReinfBar(source.Get_ReinfBar(i));
                for (int i = 0; i < source.Count_ReinfHook; i++)
                    Add_ReinfHook(source.Get_ReinfHook(i));
                for (int i = 0; i < source.Count_ReinfStirrupTieHook; i++)
                    Add_ReinfStirrupTieHook(source.Get_ReinfStirrupTieHook(i));
                for (int i = 0; i < source.Count_ReinfCover; i++)
                    Add_ReinfCover(source.Get_ReinfCover(i));
                ReinfFromRSA = source.ReinfFromRSA;
            }

            public void Add_MountingParts(MountingPartList mountingParts)
            {
                // The new list is replaced at once by the argument, so MountPart always refers to
                // the caller's list.
                MountPart = new MountingPartList();
                MountPart = mountingParts;
            }
		}		

		//
		public class InfoContxOther : InfoContx
		{
			public InfoContxOther()
			{
				Clear();
			}
			public override void Clear()
			{
				base.Clear();
			}

			/// <summary>
			/// Same copy order as InfoContxRevit.SetValue, without the fields only that subclass
			/// has.
			/// </summary>
			public void SetValue(InfoContx source)
			{
				Clear();
				for (int i = 0; i < source.Count_RebarInfoId; i++)
					Add_RebarInfoId(source.Get_RebarInfoId(i));
                for (int i = 0; i < source.Count_MountPartInfoId; i++)
                    Add_MountPartInfoId(source.Get_MountPartInfoId(i));
				for (int i = 0; i < source.Count_ReinfBar; i++)
					Add_ReinfBar(source.Get_ReinfBar(i));
				for (int i = 0; i < source.Count_ReinfHook; i++)
					Add_ReinfHook(source.Get_ReinfHook(i));
				for (int i = 0; i < source.Count_ReinfStirrupTieHook; i++)
					Add_ReinfStirrupTieHook(source.Get_ReinfStirrupTieHook(i));
				for (int i = 0; i < source.Count_ReinfCover; i++)
					Add_ReinfCover(source.Get_ReinfCover(i));
                ReinfFromRSA = source.ReinfFromRSA;
            }
		}

		// Информация для встроенных арматурных элементов AdditionalReinfForRC2008 (Revit, REX)

        public class ArbitraryBarInfo
        {
            /// <summary>
            /// Filled by FillArbitraryInfoFromArbitRnf from one arbitrary bar or stirrup each;
            /// Count starts at 0 and the fill adds zone element counts to it.
            /// </summary>
            public string Style;
            public string BarType;
            public string Material;
            public string BarShape;
            public Int32 Count;
            public double Spacing;
            public double Diameter;
            public ArbitraryBarInfo()
            {
            }
        }

        public class ArbitraryInfo
        {
            public List<ArbitraryBarInfo> ArbitraryBars = new List<ArbitraryBarInfo>();

            public ArbitraryInfo()
            {
            }
        }

        //ПРОТОКОЛ 1

        /// <summary>
        /// Параметрический арматурный массив
        /// </summary>
        public class ParametricReinf
        {
            /// <summary>
            /// Keys for the count-only extensible-storage Save below.
            /// </summary>
            private const string Const_Exist = "ParamReinf_Exist";
            private const string Const_Stirrups_Count = "ParamReinf_StirrupsCount";
            private const string Const_AddStirrups_Count = "ParamReinf_AddStirrupsCount";
            private const string Const_DowelStirrups_Count = "ParamReinf_DowelStirrupsCount";
            private const string Const_StirZones_Count = "ParamReinf_StirZonesCount";
            private const string Const_AddStirZones_Count = "ParamReinf_AddStirZonesCount";
            private const string Const_DowelStirZones_Count = "ParamReinf_DowelStirZonesCount";
            private const string Const_Bars_Count = "ParamReinf_BarsCount";
            private const string Const_Dowels_Count = "ParamReinf_DowelsCount";

            /// <summary>
            /// Not touched by Clear; the constructor sets it to true, unlike ArbitraryReinf, whose
            /// flag starts false.
            /// </summary>
            protected bool m_Exist;
            /// <summary>
            /// Shapes and their zones are kept in separate lists; the comparison pairs a stirrup
            /// with the zone at the same position.
            /// </summary>
            protected List<AREXRnfShapeStirrup> m_Stirrups;
            protected List<AREXRnfShapeStirrup> m_AddStirrups;
            protected List<AREXRnfShapeStirrup> m_DowelStirrups;
            protected List<AREXRnfDistZone> m_StirZones;
            protected List<AREXRnfDistZone> m_AddStirZones;
            protected List<AREXRnfDistZone> m_DowelStirZones;
            protected List<AREXRnfShapeBar> m_Bars;
            protected List<AREXRnfShapeBar> m_Dowels;

            public ParametricReinf()
            {
                m_Exist = true;
                Clear();
            }
            
            /// <summary>
            /// Clearing the old lists before replacing them empties any list obtained earlier
            /// through the properties below.
            /// </summary>
            public virtual void Clear()
            {
                if (m_Stirrups != null)
                    m_Stirrups.Clear();
                if (m_AddStirrups != null)
                    m_AddStirrups.Clear();
                if (m_DowelStirrups != null)
                    m_DowelStirrups.Clear();
                if (m_StirZones != null)
                    m_StirZones.Clear();
                if (m_AddStirZones != null)
                    m_AddStirZones.Clear();
                if (m_DowelStirZones != null)
                    m_DowelStirZones.Clear();
                if (m_Bars != null)
                    m_Bars.Clear();
                if (m_Dowels != null)
                    m_Dowels.Clear();
                m_Stirrups = new List<AREXRnfShapeStirrup>();
                m_AddStirrups = new List<AREXRnfShapeStirrup>();
                m_DowelStirrups = new List<AREXRnfShapeStirrup>();
                m_StirZones = new List<AREXRnfDistZone>();
                m_AddStirZones = new List<AREXRnfDistZone>();
                m_DowelStirZones = new List<AREXRnfDistZone>();
                m_Bars = new List<AREXRnfShapeBar>();
                m_Dowels = new List<AREXRnfShapeBar>();
            }
            
            /// <summary>
            /// Moves the shape lists only; the zone lists are not transformed.
            /// </summary>
            public virtual void Transform(TransformDbl Tran)
            {
                foreach (AREXRnfShapeStirrup stirr in m_Stirrups)
                    stirr.Transform(Tran);
                foreach (AREXRnfShapeStirrup stirr in m_AddStirrups)
                    stirr.Transform(Tran);
                foreach (AREXRnfShapeStirrup stirr in m_DowelStirrups)
                    stirr.Transform(Tran);
                foreach (AREXRnfShapeBar bar in m_Bars)
                    bar.Transform(Tran);
                foreach (AREXRnfShapeBar bar in m_Dowels)
                    bar.Transform(Tran);
            }

            public void SetDefault()
            {
                throw new Exception("The method or operation is not implemented.");
            }

            //
            public void Save(System.IO.BinaryWriter Data)
            {
                // Order: flag, stirrups, additional stirrups, stirrup zones, additional zones,
                // bars, dowels, dowel stirrups, dowel zones, each list preceded by its count. Load
                // follows the same order, with version gates on the additional and dowel blocks.
                Data.Write(m_Exist);
                Data.Write(m_Stirrups.Count);
                foreach (AREXRnfShapeStirrup stirr in m_Stirrups)
                    stirr.OnSave(ref Data);
                Data.Write(m_AddStirrups.Count);
                foreach (AREXRnfShapeStirrup stirr in m_AddStirrups)
                    stirr.OnSave(ref Data);
                Data.Write(m_StirZones.Count);
                foreach (AREXRnfDistZone zone in m_StirZones)
                    zone.OnSave(ref Data);
                Data.Write(m_AddStirZones.Count);
                foreach (AREXRnfDistZone zone in m_AddStirZones)
                    zone.OnSave(ref Data);
                Data.Write(m_Bars.Count);
                foreach (AREXRnfShapeBar bar in m_Bars)
                    bar.OnSave(ref Data);
                Data.Write(m_Dowels.Count);
                foreach (AREXRnfShapeBar bar in m_Dowels)
                    bar.OnSave(ref Data);
                Data.Write(m_DowelStirrups.Count);
                foreach (AREXRnfShapeStirrup stirr in m_DowelStirrups)
                    stirr.OnSave(ref Data);
                Data.Write(m_DowelStirZones.Count);
                foreach (AREXRnfDistZone zone in m_DowelStirZones)
                    zone.OnSave(ref Data);
            }
            /// <summary>
            /// Only the flag and the list sizes are written; the shapes themselves stay in the
            /// binary stream.
            /// </summary>
            internal bool Save(REXExtensibleStorageWriter Data, double Version)
            {
                Data.Write<bool>(Const_Exist, m_Exist);
                Data.Write<Int32>(Const_Stirrups_Count, m_Stirrups.Count);
                Data.Write<Int32>(Const_AddStirrups_Count, m_AddStirrups.Count);
                Data.Write<Int32>(Const_StirZones_Count, m_StirZones.Count);
                Data.Write<Int32>(Const_AddStirZones_Count, m_AddStirZones.Count);
                Data.Write<Int32>(Const_Bars_Count, m_Bars.Count);
                Data.Write<Int32>(Const_Dowels_Count, m_Dowels.Count);
                Data.Write<Int32>(Const_DowelStirrups_Count, m_DowelStirrups.Count);
                Data.Write<Int32>(Const_DowelStirZones_Count, m_DowelStirZones.Count);
                return true;
            }

            /// <summary>
            /// Adds to the existing lists without clearing them; OnLoad passes a freshly built
            /// object, so the result holds only the file's arrays.
            /// </summary>
            public void Load(System.IO.BinaryReader Data, long Version)
            {
                m_Exist = Data.ReadBoolean();
                int count = Data.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    AREXRnfShapeStirrup stirr = new AREXRnfShapeStirrup();
                    // An item that fails to load is left out, but the count already read still
                    // governs the loop, so the stream keeps its position only if OnLoad consumed
                    // the item's bytes.
                    if (stirr.OnLoad(ref Data))
                        m_Stirrups.Add(stirr);
                }
                // Additional stirrups and their zones appear from version 27.
                if (Version >= 27)
                {
                    count = Data.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        AREXRnfShapeStirrup stirr = new AREXRnfShapeStirrup();
                        if (stirr.OnLoad(ref Data))
                            m_AddStirrups.Add(stirr);
                    }
                }
                count = Data.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    AREXRnfDistZone zone = new AREXRnfDistZone();
                    if (zone.OnLoad(ref Data))
                        m_StirZones.Add(zone);
                }
                if (Version >= 27)
                {
                    count = Data.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        AREXRnfDistZone zone = new AREXRnfDistZone();
                        if (zone.OnLoad(ref Data))
                            m_AddStirZones.Add(zone);
                    }
                }
                count = Data.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    AREXRnfShapeBar bar = new AREXRnfShapeBar();
                    if (bar.OnLoad(ref Data))
                        m_Bars.Add(bar);
                }
                count = Data.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    AREXRnfShapeBar bar = new AREXRnfShapeBar();
                    if (bar.OnLoad(ref Data))
                        m_Dowels.Add(bar);
                }
                // The dowel stirrups and their zones are read only for files above version 28.
                if (Version > 28)
                {
                    count = Data.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        AREXRnfShapeStirrup stirr = new AREXRnfShapeStirrup();
                        if (stirr.OnLoad(ref Data))
                            m_DowelStirrups.Add(stirr);
                    }

                    count = Data.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        AREXRnfDistZone zone = new AREXRnfDistZone();
                        if (zone.OnLoad(ref Data))
                            m_DowelStirZones.Add(zone);
                    }
                }  
            }
            internal bool Load(REXExtensibleStorageReader Data, double Version)
            {
                return true;
            }

            public bool Exist
            {
                get { return m_Exist; }
                set { m_Exist = value; }
            }
            public List<AREXRnfShapeStirrup> Stirrups
            {
                get { return m_Stirrups; }
            }
            public List<AREXRnfShapeStirrup> AdditionalStirrups
            {
                get { return m_AddStirrups; }
            }
            public List<AREXRnfDistZone> StirZones
            {
                get { return m_StirZones; }
            }
            public List<AREXRnfDistZone> AdditionalStirZones
            {
                get { return m_AddStirZones; }
            }
            public List<AREXRnfShapeBar> Bars
            {
                get { return m_Bars; }
            }
            public List<AREXRnfShapeBar> Dowels
            {
                get { return m_Dowels; }
            }

            public List<AREXRnfShapeStirrup> DowelStirrups
            {
                get { return m_DowelStirrups; }
            }

            public List<AREXRnfDistZone> DowelStirZones
            {
                get { return m_DowelStirZones; }
            }

            //
            public static bool operator ==(ParametricReinf p1, ParametricReinf p2)
            {
                // Bars and dowels match as multisets: each item of p1 must find an equal, still
                // unused item in p2, in any order. Example: [A, B] and [B, A] are equal, [A, A]
                // and [A, B] are not. Lists that are null on either side are skipped.
                if ((object)p1 != null && (object)p2 != null)
                {
                    if (p1.Exist != p2.Exist)
                        return false;
                    if (p1.Bars != null && p2.Bars != null)
                    {
                        if (p1.Bars.Count != p2.Bars.Count)
                            return false;
                        List<AREXRnfShapeBar> bars2 = new List<AREXRnfShapeBar>(p2.Bars);
                        int i = 0, indx = 0;
                        foreach (AREXRnfShapeBar bar1 in p1.Bars)
                        {
                            bool isOK = false;
                            indx = 0;
                            foreach (AREXRnfShapeBar bar2 in bars2)
                            {
                                if (bar1 == bar2)
                                {
                                    bars2.Remove(bar2);
                                    isOK = true;
                                    break;
                                }
                                indx++;
                            }
                            if (!isOK)
                                return false;
                            i++;
                        }
                    }
                    if (p1.Dowels != null && p2.Dowels != null)
                    {
                        if (p1.Dowels.Count != p2.Dowels.Count)
                            return false;
                        List<AREXRnfShapeBar> bars2 = new List<AREXRnfShapeBar>(p2.Dowels);
                        int i = 0, indx = 0;
                        foreach (AREXRnfShapeBar bar1 in p1.Dowels)
                        {
                            bool isOK = false;
                            indx = 0;
                            foreach (AREXRnfShapeBar bar2 in bars2)
                            {
                                if (bar1 == bar2)
                                {
                                    bars2.Remove(bar2);
                                    isOK = true;
                                    break;
                                }
                                indx++;
                            }
                            if (!isOK)
                                return false;
                            i++;
                        }
                    }
                    if (p1.Stirrups != null && p2.Stirrups != null)
                    {
                        if (p1.Stirrups.Count != p2.Stirrups.Count)
                            return false;
                        if (p1.StirZones.Count != p2.StirZones.Count)
                            return false;
                        List<AREXRnfShapeStirrup> stirrups2 = new List<AREXRnfShapeStirrup>(p2.Stirrups);
                        List<AREXRnfDistZone> zones2 = new List<AREXRnfDistZone>(p2.StirZones);
                        int i = 0, indx = 0;
                        // A stirrup matches only together with its zone at the same index, so
                        // stirrups and zones must stay paired one to one.
                        foreach (AREXRnfShapeStirrup stirr1 in p1.Stirrups)
                        {
                            AREXRnfDistZone zone1 = p1.StirZones[i];
                            bool isOK = false;
                            indx = 0;
                            foreach (AREXRnfShapeStirrup stirr2 in stirrups2)
                            {
                                AREXRnfDistZone zone2 = zones2[indx];
                                if (stirr1 == stirr2 && zone1 == zone2)
                                {
                                    stirrups2.Remove(stirr2);
                                    zones2.Remove(zone2);
                                    isOK = true;
                                    break;
                                }
                                indx++;
                            }
                            if (!isOK)
                                return false;
                            i++;
                        }
                    }
                    if (p1.AdditionalStirrups != null && p2.AdditionalStirrups != null)
                    {
                        if (p1.AdditionalStirrups.Count != p2.AdditionalStirrups.Count)
                            return false;
                        if (p1.AdditionalStirZones.Count != p2.AdditionalStirZones.Count)
                            return false;
                        List<AREXRnfShapeStirrup> stirrups2 = new List<AREXRnfShapeStirrup>(p2.AdditionalStirrups);
                        List<AREXRnfDistZone> zones2 = new List<AREXRnfDistZone>(p2.AdditionalStirZones);
                        int i = 0, indx = 0;
                        foreach (AREXRnfShapeStirrup stirr1 in p1.AdditionalStirrups)
                        {
                            AREXRnfDistZone zone1 = p1.AdditionalStirZones[i];
                            bool isOK = false;
                            indx = 0;
                            foreach (AREXRnfShapeStirrup stirr2 in stirrups2)
                            {
                                AREXRnfDistZone zone2 = zones2[indx];
                                if (stirr1 == stirr2 && zone1 == zone2)
                                {
                                    stirrups2.Remove(stirr2);
                                    zones2.Remove(zone2);
                                    isOK = true;
                                    break;
                                }
                                indx++;
                            }
                            if (!isOK)
                                return false;
                            i++;
                        }
                    }
                }
                if ((object)p1 != null && (object)p2 == null)
                    return false;
                if ((object)p2 != null && (object)p1 == null)
                    return false;
                return true;
            }
            public static bool operator !=(ParametricReinf p1, ParametricReinf p2)
            {
                if (p1 == p2)
                    return false;
                return true;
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

        //ПРОТОКОЛ 1

        /// <summary>
        /// Произвольный арматурный массив
        /// </summary>
        public class ArbitraryReinf
        {
            /// <summary>
            /// False by default: the constructor only calls Clear, which does not set it, so a new
            /// array does not count as existing until a load or the Exist setter says so.
            /// </summary>
            protected bool m_Exist;
            protected List<AREXRnfShapeStirrup> m_Stirrups;
            protected List<AREXRnfDistZone> m_StirZones;
            /// <summary>
            /// Bars and their zones pair by position; FillArbitraryInfoFromArbitRnf and the
            /// comparison both read BarZones[i] for bar i when it exists.
            /// </summary>
            protected List<AREXRnfShapeBar> m_Bars;
            protected List<AREXRnfDistZone> m_BarZones;

            public ArbitraryReinf()
            {
                Clear();
            }

            public virtual void Clear()
            {
                if (m_Stirrups != null)
                    m_Stirrups.Clear();
                if (m_StirZones != null)
                    m_StirZones.Clear();
                if (m_Bars != null)
                    m_Bars.Clear();
                if (m_BarZones != null)
                    m_BarZones.Clear();
                m_Stirrups = new List<AREXRnfShapeStirrup>();
                m_StirZones = new List<AREXRnfDistZone>();
                m_Bars = new List<AREXRnfShapeBar>();
                m_BarZones = new List<AREXRnfDistZone>();
            }

            /// <summary>
            /// Shapes only; zones are not moved.
            /// </summary>
            public virtual void Transform(TransformDbl Tran)
            {
                foreach (AREXRnfShapeStirrup stirr in m_Stirrups)
                    stirr.Transform(Tran);
                foreach (AREXRnfShapeBar bar in m_Bars)
                    bar.Transform(Tran);
            }

            public void SetDefault()
            {
                throw new Exception("The method or operation is not implemented.");
            }

            //
            public void Save(System.IO.BinaryWriter Data)
            {
                // Flag, stirrups, stirrup zones, bars, bar zones, each list after its count; Load
                // reads the same order with no version gates.
                Data.Write(m_Exist);
                Data.Write(m_Stirrups.Count);
                foreach (AREXRnfShapeStirrup stirr in m_Stirrups)
                    stirr.OnSave(ref Data);
                Data.Write(m_StirZones.Count);
                foreach (AREXRnfDistZone zone in m_StirZones)
                    zone.OnSave(ref Data);
                Data.Write(m_Bars.Count);
                foreach (AREXRnfShapeBar bar in m_Bars)
                    bar.OnSave(ref Data);
                Data.Write(m_BarZones.Count);
                foreach (AREXRnfDistZone zone in m_BarZones)
                    zone.OnSave(ref Data);
            }
            /// <summary>
            /// This array is kept only in the binary stream; the keyed pair writes and reads
            /// nothing.
            /// </summary>
            internal bool Save(REXExtensibleStorageWriter Data, double Version)
            {
                return true;
            }

            /// <summary>
            /// Clears first, so loading replaces the whole array instead of appending to it.
            /// </summary>
            public void Load(System.IO.BinaryReader Data)
            {
                Clear();
                m_Exist = Data.ReadBoolean();
                int count = Data.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    AREXRnfShapeStirrup stirr = new AREXRnfShapeStirrup();
                    if (stirr.OnLoad(ref Data))
                        m_Stirrups.Add(stirr);
                }
                count = Data.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    AREXRnfDistZone zone = new AREXRnfDistZone();
                    if (zone.OnLoad(ref Data))
                        m_StirZones.Add(zone);
                }
                count = Data.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    AREXRnfShapeBar bar = new AREXRnfShapeBar();
                    if (bar.OnLoad(ref Data))
                        m_Bars.Add(bar);
                }
                count = Data.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    AREXRnfDistZone zone = new AREXRnfDistZone();
                    if (zone.OnLoad(ref Data))
                        m_BarZones.Add(zone);
                }
            }
            internal bool Load(REXExtensibleStorageReader Data, double Version)
            {
                return true;
            }

            public bool Exist
            {
                get { return m_Exist; }
                set { m_Exist = value; }
            }
            public List<AREXRnfShapeStirrup> Stirrups
            {
                get { return m_Stirrups; }
            }
            public List<AREXRnfDistZone> StirZones
            {
                get { return m_StirZones; }
            }
            public List<AREXRnfShapeBar> Bars
            {
                get { return m_Bars; }
            }
            public List<AREXRnfDistZone> BarZones
            {
                get { return m_BarZones; }
            }

            //
            public static bool operator ==(ArbitraryReinf a1, ArbitraryReinf a2)
            {
                if ((object)a1 != null && (object)a2 != null)
                {
                    if (a1.Exist != a2.Exist)
                        return false;
                    if (a1.Bars != null && a2.Bars != null)
                    {
                        if (a1.Bars.Count != a2.Bars.Count)
                            return false;
                        if (a1.BarZones.Count != a2.BarZones.Count)
                            return false;
                        List<AREXRnfShapeBar> bars2 = new List<AREXRnfShapeBar>(a2.Bars);
                        List<AREXRnfDistZone> zones2 = new List<AREXRnfDistZone>(a2.BarZones);
                        int i = 0, indx = 0;
                        // Bars match as pairs with their zone at the same index, in any order. A
                        // bar without a zone pairs only with another bar without a zone.
                        foreach (AREXRnfShapeBar bar1 in a1.Bars)
                        {
                            AREXRnfDistZone zone1 = i < a1.BarZones.Count ? a1.BarZones[i] : null;
                            bool isOK = false;
                            indx = 0;
                            foreach (AREXRnfShapeBar bar2 in bars2)
                            {
                                AREXRnfDistZone zone2 = indx < zones2.Count ? zones2[indx] : null;
                                if (bar1 == bar2 && ((object)zone1 == null ? (object)zone2 == null : zone1 == zone2))
                                {
                                    bars2.Remove(bar2);
                                    // The zone is removed by its position, so it stays aligned
                                    // with the bar just removed even when several zones are equal.
                                    if (indx < zones2.Count)
                                        zones2.RemoveAt(indx);
                                    isOK = true;
                                    break;
                                }
                                indx++;
                            }
                            if (!isOK)
                                return false;
                            i++;
                        }
                    }
                    if (a1.Stirrups != null && a2.Stirrups != null)
                    {
                        if (a1.Stirrups.Count != a2.Stirrups.Count)
                            return false;
                        if (a1.StirZones.Count != a2.StirZones.Count)
                            return false;
                        List<AREXRnfShapeStirrup> stirrups2 = new List<AREXRnfShapeStirrup>(a2.Stirrups);
                        List<AREXRnfDistZone> zones2 = new List<AREXRnfDistZone>(a2.StirZones);
                        int i = 0, indx = 0;
                        // Stirrups pair with the zone at the same index, as in ParametricReinf.
                        foreach (AREXRnfShapeStirrup stirr1 in a1.Stirrups)
                        {
                            AREXRnfDistZone zone1 = a1.StirZones[i];
                            bool isOK = false;
                            indx = 0;
                            foreach (AREXRnfShapeStirrup stirr2 in stirrups2)
                            {
                                AREXRnfDistZone zone2 = zones2[indx];
                                if (stirr1 == stirr2 && zone1 == zone2)
                                {
                                    stirrups2.Remove(stirr2);
                                    zones2.Remove(zone2);
                                    isOK = true;
                                    break;
                                }
                                indx++;
                            }
                            if (!isOK)
                                return false;
                            i++;
                        }
                    }
                }
                if ((object)a1 != null && (object)a2 == null)
                    return false;
                if ((object)a2 != null && (object)a1 == null)
                    return false;
                return true;
            }
            public static bool operator !=(ArbitraryReinf a1, ArbitraryReinf a2)
            {
                if (a1 == a2)
                    return false;
                return true;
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

        //-----------------------------------------------------------------------------------------------
		// INTERFACE
		public interface UserCntrl
		{
			/// <summary>
			/// The form contract: Clear, SetDefault and the plain binary Save and Load. OnSave and
			/// OnLoad call versioned overloads on several forms, which lie outside this interface.
			/// </summary>
			void Clear();
			void SetDefault();

			void Save(System.IO.BinaryWriter Data);
			void Load(System.IO.BinaryReader Data);
		}
	}
}
