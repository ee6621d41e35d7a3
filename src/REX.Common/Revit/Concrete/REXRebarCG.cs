/*
 * Turns reinforcement definitions into Revit rebar and area reinforcement through a family
 * converter and a bar database. InitializeCG clears all state and loads bar types, steels and four
 * default hooks from the database named through SetDatabases or DbNameCG; that name also picks the
 * shape library passed to the converter. The Define methods convert a bar or stirrup description
 * to Revit internal units, store it in a list and return its position. The DrawZone methods take
 * that position, attach a host, and create either one distributed set or a series of rotated
 * copies. DrawSingleBarsCG and DrawMesh build their description and hand it straight to a
 * generator without storing it. Every GetFamily lookup first writes the current steel and size
 * into the shared descriptor m_RebarDbDesc, and created elements are collected in m_drawRebars and
 * m_drawAreaReinf until ClearCG.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;

using REX.ContentGenerator.Families;

namespace REX.Common.Revit.Concrete
{
    /// <summary>
    /// Builds beam reinforcement through the bar family database. It loads bar types, steels and
    /// hooks; it stores stirrup and zone bar definitions by index; and it creates rebar sets,
    /// single bars and area reinforcement in the host.
    /// </summary>
    internal class REXRebarCG : REXRebar
    {
        /// <summary>
        /// Hook choices offered to callers through REXFamilyHooks. GetRebarTypesCG clears this list
        /// and refills it with four fixed hooks, so its contents do not depend on what the database
        /// returns.
        /// </summary>
        private readonly List<REXHook> m_hookTypesCG;
        /// <summary>
        /// One description per family returned by the bar database, in the order returned and with
        /// repeated sizes kept. GetDiamsOfSteel scans this list to find the sizes available for a
        /// steel.
        /// </summary>
        private readonly List<REXRebarBarTypeDescription> m_rebarTypesDescCG;
        /// <summary>
        /// Bar types exposed through REXFamilyBars. GetRebarTypesCG adds one per new size name; an
        /// entry whose size name was already seen adds a parameter set to matching types instead of
        /// adding a type.
        /// </summary>
        private readonly List<REXBar> m_rebarTypesCG;
        /// <summary>
        /// Distinct steels found in the database, exposed through REXFamilyMaterial. Each one holds
        /// only a name, and duplicates are left out according to REXMaterialSteel equality.
        /// </summary>
        private readonly List<REXMaterialSteel> m_rebarMaterialsCG;
        /// <summary>
        /// Size names already turned into bar types during GetRebarTypesCG. Whether a size is in
        /// this list decides if an entry creates a new type or extends the existing ones.
        /// </summary>
        private readonly List<string> m_rebarDiamsCG;
        /// <summary>
        /// Distinct steel names seen during GetRebarTypesCG, matched by exact string equality.
        /// </summary>
        private readonly List<string> m_rebarSteelsCG;

        /// <summary>
        /// Stirrup definitions added by DefineStirrupCG. A definition's position is the index the
        /// DrawZoneStirr methods take, so removing or reordering entries would make stored indices
        /// point at other stirrups.
        /// </summary>
        private List<DataDrawBarsCG> m_StirrupCG;
        private List<DataDrawBarsCG> m_MainBarCG;
        /// <summary>
        /// Bar definitions added by DefineBarCG and read by index in the DrawZoneBars methods, with
        /// the same index rules as the stirrup list.
        /// </summary>
        private List<DataDrawBarsCG> m_ZoneBarCG;

        private const bool USE_CONTENT_GENERATOR = true;

        /// <summary>
        /// All lists are created here, so the Clear, Define and family-list members work before
        /// InitializeCG runs. The bar database descriptor is not created here; InitializeCG
        /// replaces the one held by the base.
        /// </summary>
        public REXRebarCG(REXExtension Extension)
            : base(Extension)
        {
                m_hookTypesCG = new List<REXHook>();
                m_rebarTypesDescCG = new List<REXRebarBarTypeDescription>();
                m_rebarTypesCG = new List<REXBar>();
                m_rebarMaterialsCG = new List<REXMaterialSteel>();
                m_rebarDiamsCG = new List<string>();
                m_rebarSteelsCG = new List<string>();

                m_StirrupCG = new List<DataDrawBarsCG>();
                m_MainBarCG = new List<DataDrawBarsCG>();
                m_ZoneBarCG = new List<DataDrawBarsCG>();
        }

        #region public

        #region Get/Set
        /// <summary>
        /// Get reinforcement database names.
        /// </summary>
        public bool InitializeCG(bool FullBarName)
        {
            // clear
            ClearCG();

            // m_RebarDbDesc is read before it is replaced, so the descriptor from the base must
            // already exist; a null one makes the Directory read throw into the catch below. The
            // new descriptor is built from m_RebarDBname, so the name has to be set through
            // SetDatabases or DbNameCG before this call.
            try
            {
                // The directory is carried over when the descriptor is recreated for the new
                // database name. A failure is logged and the extension is marked failed, but
                // loading the types still goes ahead.
                string dir = m_RebarDbDesc.Directory;
                m_RebarDbDesc = new REXRebarBarTypeDescription(m_RebarDBname);
                m_RebarDbDesc.Directory = dir;
            }
            catch (Exception ex)
            {
                REXLogger.Log(REXLogger.Level.Critical, "Wrong database name for Content Generator!", ex);
                base.ThisExtension.SetCreateFail();
            }

            // Both loaders run even if the first one fails. The result is true only when both
            // succeed.
            bool retVal = GetMeshTypesCG();
            retVal &= GetRebarTypesCG(FullBarName);

            return retVal;
        }

        /// <summary>
        /// Sets the Shape database based on Bar Database
        /// </summary>
        /// <param name="BarDatabase"></param>
        /// <returns></returns>
        public bool SetDatabases(string BarDatabase)
        {
            
            // The name is kept for InitializeCG. There it builds the database descriptor, is
            // passed to GetFamilies, and becomes the prefix of full bar names.
            m_RebarDBname = BarDatabase;
            
            m_ShapeDBName = "";
            // Shape libraries are matched by exact database name. Any name not listed, including
            // an empty one, falls back to the ISO library.
            switch (m_RebarDBname)
            {
                // The shape library chosen here is passed unchanged to every GetRebar call in the
                // Generate methods. Several database names share one library; each case group
                // below maps to a single library name.
                case "bar_BAEL 99":
                case "bar_BAEL M":
                case "bar_BAEL M_modif":
                case "bar_NF A 35-027":
                    m_ShapeDBName = "barlib7_nf";
                    break;

                case "bar_BS 8666_2000":
                case "bar_BS 8666_2005":
                case "bar_IS_456_2000":
                    m_ShapeDBName = "barlib7_bs";
                    break;

                case "bar_ASTM Metric":
                case "bar_ACI 318-08":
                case "bar_ACI 318-08_Metric":
                case "bar_ASTM":
                    m_ShapeDBName = "barlib7_aci";
                    break;
                // Unlike the other cases, these two names carry the .mdb suffix. C# string
                // switches match exactly and by case, so the same name without the suffix, or in
                // other letter case, falls to the ISO default.
                case "bar_STAS 10107_090.mdb":
                    m_ShapeDBName = "barlib7_gb";
                    break;
                case "bar_NS 3473E 1999.mdb":
                    m_ShapeDBName = "barlib_ns";
                    break;
                default:
                    m_ShapeDBName = "barlib7_iso";
                    break;
            }
            // Every branch sets a non-empty name, so this always returns true.
            if (m_ShapeDBName != "")
            {
                return true;
            }
            return false;
        }

        #endregion

        #region clear
        /// <summary>
        /// clear CG data
        /// </summary>
        public void ClearCG()
        {
            // Errors, drawn elements, stored definitions and loaded types are all cleared. Indices
            // returned earlier by the Define methods no longer refer to anything.
            if (m_Error != null)
            {
                // Clearing errors matters because GetRebarTypesCG reports success only when
                // m_Error is empty. InitializeCG calls this method first, so its result reflects
                // only the current load.
                m_Error.Clear();
            }

            if (m_drawRebars != null)
            {
                m_drawRebars.Clear();
            }
           
            if (m_drawAreaReinf != null)
            {
                m_drawAreaReinf.Clear();
            }

            if (m_StirrupCG != null)
            {
                m_StirrupCG.Clear();
            }

            if (m_MainBarCG != null)
            {
                m_MainBarCG.Clear();
            }

            if (m_ZoneBarCG != null)
            {
                m_ZoneBarCG.Clear();
            }

            // The inherited lists m_rebarTypes, m_shapeTypes, m_hookTypes and m_mateTypes are
            // cleared here. The CG lists behind REXFamilyBars, REXFamilyHooks and
            // REXFamilyMaterial keep their contents until GetRebarTypesCG clears and refills them.
            if (m_rebarTypes != null)
            {
                m_rebarTypes.Clear();
            }

            if (m_shapeTypes != null)
            {
                m_shapeTypes.Clear();
            }

            if (m_hookTypes != null)
            {
                m_hookTypes.Clear();
            }

            if (m_mateTypes != null)
            {
                m_mateTypes.Clear();
            }
        }
        #endregion

        #region family

        /// <summary>
        /// Get family reinforcement materials.
        /// </summary>
        public ReadOnlyCollection<REXMaterialSteel> REXFamilyMaterial
        {
            get
            {
                // Each get wraps the live list in a new read-only view. A view taken earlier shows
                // the new contents after InitializeCG reloads, and callers cannot add or remove
                // materials through it.
                return new ReadOnlyCollection<REXMaterialSteel>(m_rebarMaterialsCG);
            }
        }

        /// <summary>
        /// Get family reinforcement bars.
        /// </summary>
        public ReadOnlyCollection<REXBar> REXFamilyBars
        {
            get
            {
                // The view is over the live bar list. Its REXBar objects are the same ones that
                // GetRebarTypesCG extends with extra parameter sets when a size repeats.
                return new ReadOnlyCollection<REXBar>(m_rebarTypesCG);
            }
        }

        /// <summary>
        /// Get family reinforcement hooks.
        /// </summary>
        public ReadOnlyCollection<REXHook> REXFamilyHooks
        {
            get
            {
                // After GetRebarTypesCG, this view holds the four default hooks in the order they
                // were added, whatever the database contains.
                return new ReadOnlyCollection<REXHook>(m_hookTypesCG);
            }
        }

        /// <summary>
        /// Get material for reinforcement.
        /// </summary>
        /// <param name="rebarTypes"></param>
        /// <returns>material object for concrete</returns>
        public REXMaterialSteel REXMaterial(REXBar rebarTypes)
        {
            if (rebarTypes != null)
            {
                // Only the material of the first parameter set is returned. It is converted to REX
                // units in place, on the object the bar holds.
                var steel = rebarTypes.GetParameter(0).Material as REXMaterialSteel;
                if (steel != null)
                {
                    ConvertMaterialToRexUnit(steel);                    
                    return steel;
                }
            }

            // Null is also returned when the first parameter set holds a material that is not a
            // REXMaterialSteel, because the as cast then gives null.
            return null;
        }

        /// <summary>
        /// Get diameters of steel.
        /// </summary>
        /// <param name="type"></param>
        /// <returns>list diameters</returns>
        public List<REXBar> GetDiamsOfSteel(REXMaterialSteel _Steel)
        {
            // The list is rebuilt on every call from the descriptions loaded by GetRebarTypesCG.
            // Before any load, or for a steel that no entry names, it comes back empty. _Steel is
            // read once per description, so a null steel throws only when descriptions exist.
            var diamsList = new List<REXBar>();

            // Bar sizes are collected for the given steel. Duplicates are left out according to
            // REXBar equality.
            for (int i = 0; i < m_rebarTypesDescCG.Count; i++)
            {
                string steelName = m_rebarTypesDescCG[i].Steel;
                // Steels are matched by exact, case-sensitive name comparison, not by
                // REXMaterialSteel equality.
                if (_Steel.Name == steelName)
                {
                     // The REXBar built here carries only the size and diameter. It differs from
                     // the types in REXFamilyBars, which are built with bend and hook diameters
                     // and a steel.
                     var rebarType = new REXBar(m_rebarTypesDescCG[i].BarSize, m_rebarTypesDescCG[i].BarDiameter);                
                     if (!diamsList.Contains(rebarType))
                     {
                         diamsList.Add(rebarType);
                     }
                }
            }
            return diamsList;
        }

        /// <summary>
        /// Get length factor for hook reinforcement.
        /// </summary>
        /// <param name="rebarTypes"></param>
        /// <param name="hookTypes"></param>
        /// <returns></returns>
        public double GetHookLenFactor(REXBar rebarTypes, REXHook hookTypes)
        {
            // rebarTypes is always dereferenced and must not be null. hookTypes is read only when
            // the bar diameter is non-zero.
            double diamBar = rebarTypes.Diameter;
            // This is the full bend circumference, π × bend diameter, despite the name. Example: a
            // bend diameter of 0.1 gives about 0.314, and its quarter gives about 0.0785.
            double diamBend = 2.0 * Math.PI * rebarTypes.GetParameter(0).BendDiameter / 2.0;
            double diamHook = diamBend / 4.0;                       // A quarter of the bend circumference.
            double lenHook = 0;

            if (diamBar != 0) 
            {
                // The straight hook length is the hook factor × bar diameter, converted, minus the
                // quarter bend arc. It is returned as a multiple of the bar diameter. A zero
                // diameter returns 0.
                lenHook = REXUtilities.REXUnitDiam(ThisContext, hookTypes.LenFactory * diamBar) - diamHook;
                // Example: if the converted hook length comes out at 0.2 and the bend diameter is
                // 0.1, the quarter arc is about 0.0785. With a bar diameter of 0.02 this gives
                // (0.2 − 0.0785) / 0.02, about 6.07 diameters.
                return lenHook / diamBar;
            }
                return 0;
        }
        #endregion

        #region Content Generator
        /// <summary>
        /// The setter only stores the name. Unlike SetDatabases, it does not choose a shape
        /// library, so ShapeDbNameCG keeps its previous value unless it is set as well. With
        /// FullBarName, InitializeCG prefixes bar names with this value.
        /// </summary>
        public string DbNameCG
        {
            get
            {
                return m_RebarDBname;
            }

            set
            {
                m_RebarDBname = value;
            }
        }

        /// <summary>
        /// This is the shape library passed to every GetRebar call. Setting it here overrides the
        /// choice SetDatabases made from the database name.
        /// </summary>
        public string ShapeDbNameCG
        {
            get
            {
                return m_ShapeDBName;
            }

            set
            {
                m_ShapeDBName = value;
            }
        }

        /// <summary>
        /// Clearing makes every index returned by DefineStirrupCG invalid. The next stirrup
        /// definition starts again at index 0.
        /// </summary>
        public void ClearStirrupsCG()
        {
            if (m_StirrupCG != null)
            {
                m_StirrupCG.Clear();
            }
        }

        /// <summary>
        /// Only the main bar list is cleared; zone bars defined through DefineBarCG stay in place.
        /// </summary>
        public void ClearBarsMainCG()
        {
            if (m_MainBarCG != null)
            {
                m_MainBarCG.Clear();
            }
        }

        /// <summary>
        /// Clearing invalidates the indices returned by DefineBarCG. Stirrup definitions are not
        /// touched.
        /// </summary>
        public void ClearZoneBarsCG()
        {
            if (m_ZoneBarCG != null)
            {
                m_ZoneBarCG.Clear();
            }
        }


        /// <summary>
        /// The single bar type and parameter set are packed into one-element arrays. The two hooks
        /// and their orientations go into two-element arrays, with index 0 for the start of the
        /// polyline and 1 for its end. The Generate methods read Rebar[0] and BarParam[0] for
        /// diameter, steel and size, and Hooks[0] and Hooks[1] for the two ends.
        /// </summary>
        public virtual int DefineStirrupCG(double[] pline, double[] normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            // Only the first vector of the converted array is used as the normal; any further
            // values are ignored.
            XYZArray _normal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
            

            // isLine selects the polyline branch of GenerateObjectZonesCG, where each pair of
            // consecutive points becomes one segment and the hooks apply to the first and last
            // points.
            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = _normal[0],
                Geom = REXGeometryRvt.DoubleArrayToXYZArray(pline),
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = true
            };
            // With no distribution direction given, the set is distributed along the normal.
            dataBars.DistrDir = dataBars.Normal.Clone();

            //convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            // Points arrive in the caller's units and are stored in Revit internal units. The
            // Generate methods multiply them by 0.3048 to give the converter metres, and the
            // DrawZone methods convert their own start and spacing the same way, so offsets and
            // points agree.
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            // The shape code is passed to GetRebar only on the polyline path of
            // GenerateObjectZonesCG. The rotated copies made by GenerateObjectZonesArcCG are
            // requested without it.
            dataBars.ShapeCode = ShapeCode;
            // The returned index is what the DrawZoneStirr methods expect. It stays valid until
            // the list is cleared.
            m_StirrupCG.Add(dataBars);
            return (m_StirrupCG.Count - 1);
        }

        /// <summary>
        /// This is the same as the overload without a direction, except that the distribution
        /// direction comes from distrDir. Only the first vector of distrDir is used.
        /// </summary>
        public virtual int DefineStirrupCG(double[] pline, double[] normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam,
            double[] distrDir, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _normal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
           

            // When DistrDir differs from the normal, GenerateObjectZonesCG passes false for bars
            // on the normal side, so the set is laid out on the other side. The zone start offset
            // also moves points along DistrDir rather than along the normal.
            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = _normal[0],
                Geom = REXGeometryRvt.DoubleArrayToXYZArray(pline),
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = true,
                DistrDir = REXGeometryRvt.DoubleArrayToXYZArray(distrDir)[0]
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            m_StirrupCG.Add(dataBars);
            return (m_StirrupCG.Count - 1);
        }

        /// <summary>
        /// Revit points are taken directly. The pline array is stored and then replaced by the
        /// conversion result, so it must be in the caller's units, not in internal units.
        /// </summary>
        public virtual int DefineStirrupCG(XYZArray pline, XYZ normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = normal,
                Geom = pline,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = true
            };
            // DistrDir starts out equal to the normal. Unless GetRebar reports an inversed bar,
            // the set is therefore laid out on the normal side.
            dataBars.DistrDir = dataBars.Normal.Clone();

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            m_StirrupCG.Add(dataBars);
            return (m_StirrupCG.Count - 1);
        }

        /// <summary>
        /// The caller's distrDir is stored as given. It is compared with the normal through
        /// PointsAreAlmostEqual, so a parallel vector of another length counts as different and
        /// puts the set on the other side.
        /// </summary>
        public virtual int DefineStirrupCG(XYZArray pline, XYZ normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam, XYZ distrDir, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = normal,
                Geom = pline,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = true,
                DistrDir = distrDir
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            m_StirrupCG.Add(dataBars);
            return (m_StirrupCG.Count - 1);
        }

        /// <summary>
        /// This overload describes a circular stirrup. Geom holds only the centre point, and
        /// StartAng, EndAng and Radius describe the arc that GenerateObjectZonesCG turns into a
        /// ring with overlapping ends.
        /// </summary>
        public virtual int DefineStirrupCG(double[] centerPt, double startAng, double endAng,
            double rad, double[] normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _normal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isCirc,
                Normal = _normal[0],
                Geom = REXGeometryRvt.DoubleArrayToXYZArray(centerPt),
                StartAng = startAng,
                EndAng = endAng,
                Radius = rad,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = true
            };
            dataBars.DistrDir = dataBars.Normal.Clone();

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            // For circular definitions the angles and radius come from the caller. These
            // conversions produce the internal units that Arc.Create and the overlap angle work
            // with.
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            // The single centre point is converted like a polyline point, so Geom keeps exactly
            // one item.
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            m_StirrupCG.Add(dataBars);
            return (m_StirrupCG.Count - 1);
        }

        /// <summary>
        /// This is a circular stirrup with an explicit distribution direction; the zone start
        /// offset moves the centre along distrDir.
        /// </summary>
        public virtual int DefineStirrupCG(double[] centerPt, double startAng, double endAng,
            double rad, double[] normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam,
            double[] distrDir, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _normal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
            

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isCirc,
                Normal = _normal[0],
                Geom = REXGeometryRvt.DoubleArrayToXYZArray(centerPt),
                StartAng = startAng,
                EndAng = endAng,
                Radius = rad,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = true,
                DistrDir = REXGeometryRvt.DoubleArrayToXYZArray(distrDir)[0]
            
            
        };
            

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            m_StirrupCG.Add(dataBars);
            return (m_StirrupCG.Count - 1);
        }

        /// <summary>
        /// The centre point is wrapped in a new one-item array, so the arc branch can read it as
        /// Geom item 0.
        /// </summary>
        public virtual int DefineStirrupCG(XYZ centerPt, double startAng, double endAng,
            double rad, XYZ normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _engPt = new XYZArray();
            _engPt.Append(centerPt);

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isCirc,
                Normal = normal,
                Geom = _engPt,
                StartAng = startAng,
                EndAng = endAng,
                Radius = rad,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = true
            };
            dataBars.DistrDir = dataBars.Normal.Clone();

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            m_StirrupCG.Add(dataBars);
            return (m_StirrupCG.Count - 1);
        }

        /// <summary>
        /// This is the XYZ form of the circular stirrup with a direction. distrDir is stored as
        /// given and compared with the normal when the set is laid out.
        /// </summary>
        public virtual int DefineStirrupCG(XYZ centerPt, double startAng, double endAng,
            double rad, XYZ normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam,
            XYZ distrDir, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _engPt = new XYZArray();
            _engPt.Append(centerPt);

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isCirc,
                Normal = normal,
                Geom = _engPt,
                StartAng = startAng,
                EndAng = endAng,
                Radius = rad,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = true,
                DistrDir = distrDir
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            m_StirrupCG.Add(dataBars);
            return (m_StirrupCG.Count - 1);
        }

        /// <summary>
        /// The arrays are packed the same way as in DefineStirrupCG, but IsStirrup is false. The
        /// Generate methods pass this flag on to both hook family types and to GetRebar.
        /// </summary>
        public virtual int DefineBarCG(double[] pline, double[] normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _normal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
            

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = _normal[0],
                Geom = REXGeometryRvt.DoubleArrayToXYZArray(pline),
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = false
            };
            dataBars.DistrDir = dataBars.Normal.Clone();

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            // Bars defined here go to the zone bar list used by the DrawZoneBars methods, not to
            // the main bar list.
            m_ZoneBarCG.Add(dataBars);
            return (m_ZoneBarCG.Count - 1);
        }

        /// <summary>
        /// Only the first vector of distrDir is used. Bars set out from this definition are offset
        /// along it by the zone start.
        /// </summary>
        public virtual int DefineBarCG(double[] pline, double[] normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam,
            double[] distrDir, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];  
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _normal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
           

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = _normal[0],
                Geom = REXGeometryRvt.DoubleArrayToXYZArray(pline),
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = false,
                DistrDir = REXGeometryRvt.DoubleArrayToXYZArray(distrDir)[0]
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            m_ZoneBarCG.Add(dataBars);
            
            return (m_ZoneBarCG.Count - 1);
        }

        /// <summary>
        /// The polyline is taken as Revit points in the caller's units and converted before it is
        /// stored.
        /// </summary>
        public virtual int DefineBarCG(XYZArray pline, XYZ normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = normal,
                Geom = pline,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = false
            };
            dataBars.DistrDir = dataBars.Normal.Clone();

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            m_ZoneBarCG.Add(dataBars);
            return (m_ZoneBarCG.Count - 1);
        }

        /// <summary>
        /// DefineBarCG has no circular overloads, so every definition in the zone bar list is a
        /// polyline.
        /// </summary>
        public virtual int DefineBarCG(XYZArray pline, XYZ normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam,
            XYZ distrDir, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];

            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = normal,
                Geom = pline,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                IsStirrup = false,
                DistrDir = distrDir
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            m_ZoneBarCG.Add(dataBars);
            return (m_ZoneBarCG.Count - 1);
        }

        /// <summary>
        /// Example: a start of 0.5, a spacing of 0.2 and a count of 5 give five bars 0.2 apart. The
        /// first is moved 0.5 along the distribution direction and the last sits 0.5 + 4 × 0.2 =
        /// 1.3 from the defined position, in the caller's units before conversion. Only the upper
        /// end of the index is checked, so the index must not be negative.
        /// </summary>
        public virtual bool DrawZoneStirrCG(int indexStirr, Element HostObj,
            double start, double space, int count)
        {

            // A count of zero or less, or an index past the end, draws nothing and returns false.
            if ((count > 0) && (indexStirr < m_StirrupCG.Count))
            {
                // Only the linear zone values are set. Radius, angles and centre keep their
                // GroupRebar defaults, which GenerateObjectZonesCG does not read.
                GroupRebar sbz = new GroupRebar
                {
                    StartZone = start,
                    Space = space,
                    Count = count
                };

                // The host is stored on the shared definition, so later draws from the same index
                // reuse it unless they replace it.
                m_StirrupCG[indexStirr].HostObj = HostObj;

                ///convert to internal Revit units
                sbz.Radius = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
                // Spacing and start are converted to internal units because the stored geometry
                // already uses them. GenerateObjectZonesCG adds StartZone to the points and passes
                // Space to SetNormalDistribution.
                sbz.Space = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
                sbz.StartZone = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
                sbz.EndAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
                sbz.StartAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
                sbz.CenetrPt = ConvertPointToRevitUnit(sbz.CenetrPt);                
                // The result is false when the family lookup fails, fewer than two points remain,
                // rebar creation returns null or the host refuses the layout.
                return GenerateObjectZonesCG(sbz, m_StirrupCG[indexStirr]);
            }
            return false;
        }

       /// <summary>
       /// Instead of one distributed set, this creates count separate rebars. Each is rotated about
       /// centerPt by one more spacing, where the spacing is an arc length measured at radius.
       /// </summary>
       public virtual bool DrawZoneStirrArcCG(int indexStirr, Element HostObj,
            double[] centerPt, double radius, double start, double space, int count,
            REXTurnAngleOrient rotDirect)
        {

            if ((count > 0) && (indexStirr < m_StirrupCG.Count))
            {
                // Only the first vector of centerPt is used as the centre of rotation.
                XYZArray CenPt = REXGeometryRvt.DoubleArrayToXYZArray(centerPt);

                // Radius is only the radius at which start and space are turned into angles. It
                // does not change the size or shape of the stirrup itself.
                GroupRebar sbz = new GroupRebar
                {
                    StartZone = start,
                    Space = space,
                    Count = count,
                    CenetrPt = CenPt[0],
                    Radius = radius,
                    OrientAng = rotDirect
                };

                 m_StirrupCG[indexStirr].HostObj = HostObj;

                ///convert to internal Revit units
                sbz.Radius = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
                sbz.Space = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
                sbz.StartZone = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
                sbz.EndAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
                sbz.StartAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
                sbz.CenetrPt = ConvertPointToRevitUnit(sbz.CenetrPt);               
                return GenerateObjectZonesArcCG(sbz, m_StirrupCG[indexStirr]);
            }
            return false;
        }

        /// <summary>
        /// The XYZ centre is used directly and converted to internal units together with the
        /// radius, start and spacing.
        /// </summary>
        public virtual bool DrawZoneStirrArcCG(int indexStirr, Element HostObj,
        XYZ centerPt, double radius, double start, double space, int count,
        REXTurnAngleOrient rotDirect)
        {

            if ((count > 0) && (indexStirr < m_StirrupCG.Count))
            {
                GroupRebar sbz = new GroupRebar
                {
                    StartZone = start,
                    Space = space,
                    Count = count,
                    CenetrPt = centerPt,
                    Radius = radius,
                    OrientAng = rotDirect
                };

                m_StirrupCG[indexStirr].HostObj = HostObj;

                ///convert to internal Revit units
                sbz.Radius = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
                sbz.Space = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
                sbz.StartZone = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
                sbz.EndAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
                sbz.StartAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
                sbz.CenetrPt = ConvertPointToRevitUnit(sbz.CenetrPt);                
                return GenerateObjectZonesArcCG(sbz, m_StirrupCG[indexStirr]);
            }
            return false;
        }

        /// <summary>
        /// This works like DrawZoneStirrCG but on definitions from DefineBarCG. The same index,
        /// count and unit rules apply, and the set is laid out with SetNormalDistribution.
        /// </summary>
        public virtual bool DrawZoneBarsCG(int indexBar, Element HostObj,
            double start, double space, int count)
        {

            if ((count > 0) && (indexBar < m_ZoneBarCG.Count))
            {
                GroupRebar sbz = new GroupRebar
                {
                    StartZone = start,
                    Space = space,
                    Count = count
                };

                // Setting the host on the stored definition affects every later draw from this
                // index that does not set its own host.
                m_ZoneBarCG[indexBar].HostObj = HostObj;

                ///convert to internal Revit units
                sbz.Radius = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
                sbz.Space = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
                sbz.StartZone = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
                sbz.EndAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
                sbz.StartAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
                sbz.CenetrPt = ConvertPointToRevitUnit(sbz.CenetrPt);

                return GenerateObjectZonesCG(sbz, m_ZoneBarCG[indexBar]);
            }
            return false;
        }

        /// <summary>
        /// Rotated copies of a zone bar definition are made, one separate rebar per copy, as in
        /// DrawZoneStirrArcCG.
        /// </summary>
        public virtual bool DrawZoneBarsArcCG(int indexBar, Element HostObj,
            double[] centerPt, double radius, double start, double space, int count,
            REXTurnAngleOrient rotDirect)
        {

            if ((count > 0) && (indexBar < m_ZoneBarCG.Count))
            {
                XYZArray CenPt = REXGeometryRvt.DoubleArrayToXYZArray(centerPt);

                GroupRebar sbz = new GroupRebar
                {
                    StartZone = start,
                    Space = space,
                    Count = count,
                    CenetrPt = CenPt[0],
                    Radius = radius,
                    OrientAng = rotDirect
                };

                m_ZoneBarCG[indexBar].HostObj = HostObj;

                ///convert to internal Revit units
                sbz.Radius = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
                sbz.Space = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
                sbz.StartZone = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
                sbz.EndAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
                sbz.StartAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
                sbz.CenetrPt = ConvertPointToRevitUnit(sbz.CenetrPt);

                return GenerateObjectZonesArcCG( sbz, m_ZoneBarCG[indexBar]);
            }
            return false;
        }

        /// <summary>
        /// This is the XYZ form of the rotated zone bar draw. The centre is converted to internal
        /// units with the other values before the copies are generated.
        /// </summary>
        public virtual bool DrawZoneBarsArcCG(int indexBar, Element HostObj,
        XYZ centerPt, double radius, double start, double space, int count,
        REXTurnAngleOrient rotDirect)
        {

            if ((count > 0) && (indexBar < m_ZoneBarCG.Count))
            {
                GroupRebar sbz = new GroupRebar
                {
                    StartZone = start,
                    Space = space,
                    Count = count,
                    CenetrPt = centerPt,
                    Radius = radius,
                    OrientAng = rotDirect
                };

                m_ZoneBarCG[indexBar].HostObj = HostObj;

                ///convert to internal Revit units
                sbz.Radius = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
                sbz.Space = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
                sbz.StartZone = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
                sbz.EndAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
                sbz.StartAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
                sbz.CenetrPt = ConvertPointToRevitUnit(sbz.CenetrPt);

                return GenerateObjectZonesArcCG( sbz, m_ZoneBarCG[indexBar]);
            }
            return false;
        }

        /// <summary>
        /// The definition is built and drawn at once without being stored, so no index is returned
        /// and nothing needs clearing afterwards. The host goes straight into the definition.
        /// </summary>
        public virtual bool DrawSingleBarsCG(Element HostObj,
            double[] pline, double[] normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];
            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _normal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

            // No distribution direction is set here, because GenerateObjectBarsCG creates a single
            // bar and never reads it.
            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Geom = REXGeometryRvt.DoubleArrayToXYZArray(pline),
                Normal = _normal[0],
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                HostObj = HostObj,
                BarParam = barsParam,
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            // The result is true only when one rebar was created and added to m_drawRebars with
            // layout rule 0.
            return GenerateObjectBarsCG(dataBars);
        }

        /// <summary>
        /// This matches the array overload but takes Revit points already built, and it sets
        /// IsStirrup to false explicitly.
        /// </summary>
        public virtual bool DrawSingleBarsCG(Element HostObj,
            XYZArray pline, XYZ normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];
            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Geom = pline,
                Normal = normal,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                HostObj = HostObj,
                BarParam = barsParam,
                IsStirrup = false,
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            return GenerateObjectBarsCG(dataBars);
        }

        public virtual bool DrawSingleBarsCG(Element HostObj,
           double[] centerPt, double radius, double[] normal,
           REXBar rebarType,
           REXHook rebarHook1, REXHook rebarHook2,
           REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
           REXBarParam barParam, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];
            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _normal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

            // Geom holds the centre as a single point, and isCirc selects the arc branch of
            // GenerateObjectBarsCG.
            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isCirc,
                Geom = REXGeometryRvt.DoubleArrayToXYZArray(centerPt),
                Normal = _normal[0],
                Radius = radius,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                HostObj = HostObj,
                BarParam = barsParam,
                IsStirrup = false,
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            return GenerateObjectBarsCG(dataBars);
        }

        public virtual bool DrawSingleBarsCG(Element HostObj,
            XYZ centerPt, double radius, XYZ normal,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam, string ShapeCode)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];
            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _engPt = new XYZArray();
            // The centre point is wrapped in a one-item array, as in the array overload.
            _engPt.Append(centerPt);

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isCirc,
                Geom = _engPt,
                Normal = normal,
                Radius = radius,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                HostObj = HostObj,
                BarParam = barsParam,
                IsStirrup = false,
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            dataBars.ShapeCode = ShapeCode;
            return GenerateObjectBarsCG(dataBars);
        }

        public virtual bool DrawSingleBarsArcCG(Element HostObj,
            double[] centerPt, double[] normal, 
            double radius, double startAng, double endAng, REXTurnAngleOrient rotDirect,
            REXBar rebarType,
            REXHook rebarHook1, REXHook rebarHook2,
            REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
            REXBarParam barParam)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];
            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _normal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
            XYZArray _centPt = REXGeometryRvt.DoubleArrayToXYZArray(centerPt);

            // The arc travels in a GroupRebar: centre, radius, and start and end angles, which
            // GenerateObjectBarsArcCG reads instead of the definition's own angle fields.
            GroupRebar sbz = new GroupRebar   
            {
                Radius = radius,
                OrientAng = rotDirect,
                CenetrPt = _centPt[0],
                StartAng = startAng,
                EndAng = endAng
            };

            ///convert to internal Revit units
            sbz.Radius = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
            sbz.Space = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
            sbz.StartZone = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
            sbz.EndAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
            sbz.StartAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
            sbz.CenetrPt = ConvertPointToRevitUnit(sbz.CenetrPt);

            // GenerateObjectBarsArcCG builds its arc from sbz. From this definition it reads the
            // geometry, the first bar diameter and the host.
            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = _normal[0],
                Geom = REXGeometryRvt.DoubleArrayToXYZArray(centerPt),
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                HostObj = HostObj,
                IsStirrup = false,
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            return GenerateObjectBarsArcCG( sbz, dataBars);
        }

        public virtual bool DrawSingleBarsArcCG(Element HostObj,
        XYZ centerPt, XYZ normal, 
        double radius, double startAng, double endAng, REXTurnAngleOrient rotDirect,
        REXBar rebarType,
        REXHook rebarHook1, REXHook rebarHook2,
        REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2,
        REXBarParam barParam)
        {
            REXBar[] rebarTypes = new REXBar[1];
            REXHook[] rebarHooks = new REXHook[2];
            REXTypeHookOrient[] hooksOrient = new REXTypeHookOrient[2];
            REXBarParam[] barsParam = new REXBarParam[1];
            rebarTypes[0] = rebarType;
            rebarHooks[0] = rebarHook1;
            rebarHooks[1] = rebarHook2;

            hooksOrient[0] = OrientHook1;
            hooksOrient[1] = OrientHook2;
            barsParam[0] = barParam;

            XYZArray _centPt = new XYZArray();
            _centPt.Append(centerPt);

            GroupRebar sbz = new GroupRebar
            {
                Radius = radius,
                OrientAng = rotDirect,
                CenetrPt = _centPt[0],
                StartAng = startAng,
                EndAng = endAng
            };

            ///convert to internal Revit units
            sbz.Radius = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
            sbz.Space = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
            sbz.StartZone = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
            sbz.EndAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
            sbz.StartAng = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
            sbz.CenetrPt = ConvertPointToRevitUnit(sbz.CenetrPt);

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = normal,
                Geom = _centPt,
                Hooks = rebarHooks,
                HooksOrient = hooksOrient,
                Rebar = rebarTypes,
                BarParam = barsParam,
                HostObj = HostObj,
                IsStirrup = false,
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            return GenerateObjectBarsArcCG( sbz, dataBars);
        }


        /// <summary>
        /// Index 0 of the hook, bar and parameter arrays holds the major direction and index 1 the
        /// minor one, and GenerateObjectMeshCG reads them in that pairing. The polyline is the mesh
        /// boundary, which is closed automatically.
        /// </summary>
        public virtual bool DrawMesh(Element HostObj,
            double[] pline, double[] direction,
            double spaceMajor, double spaceMinor,
            REXBar rebarTypeMajor, REXBar rebarTypeMinor,
            REXHook rebarHookMajor, REXHook rebarHookMinor,
            int numMesh, REXBarParam barParamMajor, REXBarParam barParamMinor)
        {
            REXHook[] rebarHooks = new REXHook[2];
            REXBar[] rebarTypes = new REXBar[2];
            REXBarParam[] barParams = new REXBarParam[2];
            rebarHooks[0] = rebarHookMajor;
            rebarHooks[1] = rebarHookMinor;
            rebarTypes[0] = rebarTypeMajor;
            rebarTypes[1] = rebarTypeMinor;
            barParams[0] = barParamMajor;
            barParams[1] = barParamMinor;

            // Only the first vector of direction is used. It is stored as Normal and becomes the
            // major direction of the area reinforcement.
            XYZArray _direction = REXGeometryRvt.DoubleArrayToXYZArray(direction);

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = _direction[0],
                Geom = REXGeometryRvt.DoubleArrayToXYZArray(pline),
                Hooks = rebarHooks,
                Rebar = rebarTypes,
                BarParam = barParams,
                HostObj = HostObj,
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            // The spacings are converted to internal units before they are written to the spacing
            // parameters, so they match the converted boundary.
            spaceMajor = REXUtilities.RevitUnitChar(ThisContext, spaceMajor);
            spaceMinor = REXUtilities.RevitUnitChar(ThisContext, spaceMinor);
            // numMesh chooses between the top layers only and, with 2, both top and bottom layers.
            return GenerateObjectMeshCG(dataBars, spaceMajor, spaceMinor, numMesh);
        }

        /// <summary>
        /// Revit points and direction are taken directly. The boundary is still converted from the
        /// caller's units, while the direction is stored as given.
        /// </summary>
        public virtual bool DrawMesh(Element HostObj,
            XYZArray pline, XYZ direction,
            double spaceMajor, double spaceMinor,
            REXBar rebarTypeMajor, REXBar rebarTypeMinor,
            REXHook rebarHookMajor, REXHook rebarHookMinor,
            int numMesh, REXBarParam barParamMajor, REXBarParam barParamMinor)
        {
            REXHook[] rebarHooks = new REXHook[2];
            REXBar[] rebarTypes = new REXBar[2];
            REXBarParam[] barParams = new REXBarParam[2];
            rebarHooks[0] = rebarHookMajor;
            rebarHooks[1] = rebarHookMinor;
            rebarTypes[0] = rebarTypeMajor;
            rebarTypes[1] = rebarTypeMinor;
            barParams[0] = barParamMajor;
            barParams[1] = barParamMinor;

            DataDrawBarsCG dataBars = new DataDrawBarsCG
            {
                Types = REXTypeRebar.isLine,
                Normal = direction,
                Geom = pline,
                Hooks = rebarHooks,
                Rebar = rebarTypes,
                BarParam = barParams,
                HostObj = HostObj,
            };

            ///convert to internal Revit units
            dataBars.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.EndAng);
            dataBars.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dataBars.StartAng);
            dataBars.Radius = REXUtilities.RevitUnitChar(ThisContext, dataBars.Radius);
            dataBars.Geom = ConvertArrayToRevitUnit(dataBars.Geom);
            spaceMajor = REXUtilities.RevitUnitChar(ThisContext, spaceMajor);
            spaceMinor = REXUtilities.RevitUnitChar(ThisContext, spaceMinor);
            return GenerateObjectMeshCG(dataBars, spaceMajor, spaceMinor, numMesh);
        }

        #endregion
        #endregion

        #region private

        /// <summary>
        /// Generate object zones.
        /// </summary>
        /// <param name="sbz"></param>
        /// <returns></returns>
        private bool GenerateObjectZonesCG(
            GroupRebar sbz, DataDrawBarsCG DataBars)
        {
            XYZ nextPoint = null;
            XYZ firstPoint = null;
            
            // The curves collected here are only counted, to tell whether any segment survived.
            // The rebar itself is built from _drawPoints.
            CurveArray _geometryCurve = new CurveArray();
            Element _ELHost = DataBars.HostObj;
            // The first bar type's diameter drives the end corrections and the arc overlap. The
            // first parameter set's bend diameter adds to that overlap.
            double _diamBar = DataBars.Rebar[0].Diameter;
            double _diamBend = DataBars.BarParam[0].BendDiameter;
            var _drawPoints = new List<REXxyz>();
            REXxyz _StartPoint = new REXxyz();
            // _LengthOfArc and _StartPoint are filled only in the circular branch, in metres, for
            // GetRoundRebar.
            double _LengthOfArc = 0;
                       

            bool IsCircular = false;
            Rebar createdRebar = null;
            if (DataBars.Types == REXTypeRebar.isLine)
            {
                bool closedBar = CloseBar(DataBars.Geom);
                _geometryCurve = new CurveArray();
               
                // A polyline with n points gives n − 1 segments. Fewer than two points leave the
                // loop empty, so the method returns false below.
                for (int idX = 0; idX < (DataBars.Geom.Size - 1); idX++)
                {
                    int idX1 = idX + 1;
                    firstPoint = DataBars.Geom.get_Item(idX);
                    nextPoint = DataBars.Geom.get_Item(idX1);

                    if (idX == 0)
                    {
                        // For a closed bar, a negative offset moves the hooked first point away
                        // from the second point by half a bar diameter. The diameter is divided by
                        // 0.3048 to turn metres into feet, because the geometry is already in
                        // feet. Open bars use 0, which leaves the point in place.
                        firstPoint = CorrectedPt(firstPoint, nextPoint, DataBars.Hooks[0],
                                                  (closedBar ? -_diamBar / 0.3048 : 0));

                    }
                    if (idX == (DataBars.Geom.Size - 2))
                    {
                        // This is the same end correction as above, applied to the last point,
                        // measured back toward the point before it.
                        nextPoint = CorrectedPt(nextPoint, firstPoint, DataBars.Hooks[1],
                                                   (closedBar ? -_diamBar / 0.3048 : 0));

                    }
                    // Segments whose two ends compare equal are skipped, so zero-length lines
                    // never reach Line.CreateBound.
                    if (!CompareTwoVal(firstPoint, nextPoint))
                    {
                        // Each point is moved along the distribution direction by the zone start,
                        // so the first bar of the set sits at the start of the zone.
                        firstPoint = GetOffsetPt(DataBars.DistrDir, firstPoint, sbz.StartZone);
                        // Example: with DistrDir (0, 0, 1) and a zone start of 1.5 ft, a point at
                        // (2, 0, 0) moves to (2, 0, 1.5).
                        nextPoint = GetOffsetPt(DataBars.DistrDir, nextPoint, sbz.StartZone);
                        Line _line = Line.CreateBound(
                            firstPoint, nextPoint);
                        _geometryCurve.Append(_line);

                        // The first kept segment adds both of its ends. Later segments add only
                        // their far end, so _drawPoints is one continuous polyline in metres.
                        // Internal units are feet, and feet × 0.3048 gives metres.
                        if (_drawPoints.Count == 0)
                        {
                            _drawPoints.Add(
                                        new REXxyz(firstPoint.X * 0.3048, 
                                        firstPoint.Y * 0.3048, 
                                        firstPoint.Z * 0.3048)
                                   );
                            _drawPoints.Add(
                                        new REXxyz(nextPoint.X * 0.3048, 
                                        nextPoint.Y * 0.3048, 
                                        nextPoint.Z * 0.3048));
                        }
                        else
                        {
                            _drawPoints.Add(
                                        new REXxyz(nextPoint.X * 0.3048, 
                                        nextPoint.Y * 0.3048, 
                                        nextPoint.Z * 0.3048)
                                   );
                        }
                    }
                }
            }
            else
            {
                IsCircular = true;
                XYZ _XDir = new XYZ(1, 0, 0);
                XYZ _YDir = new XYZ(0, 1, 0);
                XYZ _centPt = DataBars.Geom.get_Item(0);
                // The centre is offset by the zone start like polyline points, and _StartPoint
                // keeps the offset centre in metres.
                _centPt = GetOffsetPt(DataBars.DistrDir, _centPt, sbz.StartZone);
                _StartPoint = new REXxyz(_centPt.X * 0.3048, 
                    _centPt.Y * 0.3048, 
                    _centPt.Z * 0.3048);
                // The overlap is half the bend diameter plus one bar diameter. The arc is
                // lengthened by this much at each end that has a hook.
                double _delOverlap = _diamBend / 2.0 + _diamBar;   
                double _angleToCut = 0;
                double _start = DataBars.StartAng;
                double _end = DataBars.EndAng;
                
                // Start and end are swapped so that start is never greater than end before the
                // hook extensions are applied.
                if (_start > _end)
                {
                    _end = DataBars.StartAng;
                    _start = DataBars.EndAng;
                }

                // Example: angles 0 and π/2 with a radius of 1 ft give 1.5708 × 1 × 0.3048, about
                // 0.479 m. The length is taken before the hook extensions and the ring closing
                // below.
                _LengthOfArc = Math.Abs(_end - _start) * DataBars.Radius * 0.3048;
                if (DataBars.Radius != 0)
                {
                    // This turns the overlap chord into the angle it covers: 2·asin(c / 2R).
                    // Example: c = 0.1 and R = 0.5 give 2·asin(0.1), about 0.2003 rad. If the
                    // overlap is more than 2R, Math.Asin returns NaN.
                    _angleToCut = Math.Asin(_delOverlap/2.0/DataBars.Radius) * 2;
                }
                
                // Each hooked end is pushed back by the overlap angle, so only ends that have a
                // hook lengthen the arc.
                if (DataBars.Hooks[0] != null)
                {
                    _start = _start - _angleToCut;
                }
                if (DataBars.Hooks[1] != null)
                {
                    _end = _end + _angleToCut;
                }
                // Negative angles are wrapped into [0, 2π). If the wrap leaves start past end, end
                // is pushed one turn further so the sweep stays positive.
                if (_start < 0)
                {
                    _start = _start + 2 * Math.PI;
                }
                if (_end < 0)
                {
                    _end = _end + 2 * Math.PI;
                }
                if (_start > _end)
                {
                    _end = _end + 2 * Math.PI;
                }

                // The two arcs together run from _start to the old _end plus a full turn, so a
                // closed ring is drawn with the overlap. Each arc is kept under a full circle.
                // Example: _start = 0 and _end = π/2 give a middle angle of π/4 + π = 5π/4 and a
                // new end of 5π/2, so each arc spans 5π/4.
                double _midndl = _start + (_end - _start) / 2 + Math.PI;
                _end = _midndl + (_midndl - _start);

                // Both arcs use fixed X and Y axes, so they lie in a plane parallel to XY whatever
                // the normal is.
                Arc _arc = Arc.Create(
                    _centPt, DataBars.Radius, _start, _midndl, _XDir, _YDir);
                _geometryCurve.Append(_arc);

                _arc = Arc.Create(
                    _centPt, DataBars.Radius, _midndl, _end, _XDir, _YDir);
                _geometryCurve.Append(_arc);

                // Circular bars always use orientations 1 and 3, whatever the caller passed.
                DataBars.HooksOrient[0] = REXTypeHookOrient.Orient1;
                DataBars.HooksOrient[1] = REXTypeHookOrient.Orient3;
            }

            if (_geometryCurve.Size == 0)
                return false;


            if (!IsCircular)
            {
                // The shared database descriptor is overwritten with this bar's steel and size
                // before the family lookup. Later lookups see these values until they set their
                // own.
                m_RebarDbDesc.Steel = DataBars.BarParam[0].Material.Name;
                m_RebarDbDesc.BarSize = DataBars.Rebar[0].Name;
                // A null family type is not rejected here. It leaves rf null, which makes the
                // method return false below.
                REXFamilyType_RebarBarType barFamType = m_RexFamConv.GetFamily(m_RebarDbDesc) as REXFamilyType_RebarBarType;

                // At least two points are needed to describe a bar. With fewer, createdRebar stays
                // null and the method returns false.
                if (_drawPoints.Count > 1)
                {
                    // Hook angles are matched to 90°, 135° or 180° within 0.001 rad, and the sign
                    // is ignored through Abs. A missing hook, or any other angle, maps to no hook
                    // (0°).
                    double delta = 0.001;

                    // The hook family types carry the stirrup flag from the definition with
                    // seismic off; orientation and angle are filled in from the definition below.
                    REXFamilyType_RebarHook hookFamType = new REXFamilyType_RebarHook();
                    hookFamType.Parameters.Stirrup = DataBars.IsStirrup;
                    hookFamType.Parameters.Seismic = false;
                    // The start hook maps Left to Left.
                    hookFamType.Parameters.HookOrient = (DataBars.RevitHooksOrient(0) == RebarTerminationOrientation.Left)
                                                        ? EHookOrient.Left : EHookOrient.Right;
                    if (DataBars.Hooks[0] == null)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle0;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - Math.PI / 2) < delta)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle90;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - 3 * Math.PI / 4) < delta)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle135;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - Math.PI) < delta)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle180;
                    }
                    else
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle0;
                    }

                    REXFamilyType_RebarHook hookFamType2 = new REXFamilyType_RebarHook();
                    hookFamType2.Parameters.Stirrup = DataBars.IsStirrup;
                    hookFamType2.Parameters.Seismic = false;
                    // The end hook maps orientation the other way round: Left becomes Right. Keep
                    // the two mappings opposite when changing either one.
                    hookFamType2.Parameters.HookOrient = (DataBars.RevitHooksOrient(1) == RebarTerminationOrientation.Left)
                                                         ? EHookOrient.Right : EHookOrient.Left;
                    if (DataBars.Hooks[1] == null)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle0;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - Math.PI / 2) < delta)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle90;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - 3 * Math.PI / 4) < delta)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle135;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - Math.PI) < delta)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle180;
                    }
                    else
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle0;
                    }

                    // The normal is copied into a REXxyz and sent as the plane vector. An inversed
                    // result later flips the normal on the definition, not this copy.
                    REXxyz vectInv = new REXxyz(
                        DataBars.Normal.X, DataBars.Normal.Y, DataBars.Normal.Z);
                    REXFamilyType_Rebar rf = null;

                    if (barFamType != null)
                    {
                        // The points go to the converter together with the shape library chosen by
                        // SetDatabases or ShapeDbNameCG and the definition's shape code.
                        rf = m_RexFamConv.GetRebar(_drawPoints, vectInv,
                            barFamType, DataBars.IsStirrup,
                            hookFamType, hookFamType2, m_ShapeDBName, DataBars.ShapeCode);
                    }

                    // No matching bar family type leaves rf null, so nothing is created.
                    if (rf == null)
                        return false;

                    // For shape codes T9 and T5 the point order is reversed and the rebar is
                    // requested again. In this branch the normal is never flipped. For every other
                    // shape, an inversed result flips the normal instead.
                    if ((String.Compare(rf.Shape.Parameters.Code, "T9", true) == 0) ||
                        (String.Compare(rf.Shape.Parameters.Code, "T5", true) == 0))
                    { 
                        _drawPoints.Reverse();
                        rf = m_RexFamConv.GetRebar(_drawPoints, vectInv,
                            barFamType, DataBars.IsStirrup,
                            hookFamType, hookFamType2, m_ShapeDBName, DataBars.ShapeCode);
                    }
                    else if (rf.Inversed)
                        DataBars.Normal = DataBars.Normal.Multiply(-1);

                    // Rebar creation may still return null, which is checked below.
                    createdRebar = m_RvtFamConv.CreateRebar(rf, _ELHost);
                }
            }
            else
            {
                m_RebarDbDesc.Steel = DataBars.BarParam[0].Material.Name;
                m_RebarDbDesc.BarSize = DataBars.Rebar[0].Name;
                // The circular branch looks up the family type the same way, from the first
                // parameter set's steel and the first bar type's size.
                REXFamilyType_RebarBarType barFamType = m_RexFamConv.GetFamily(m_RebarDbDesc) as REXFamilyType_RebarBarType;

                double delta = 0.001;

                REXFamilyType_RebarHook hookFamType = new REXFamilyType_RebarHook();
                hookFamType.Parameters.Stirrup = DataBars.IsStirrup;
                hookFamType.Parameters.Seismic = false;
                hookFamType.Parameters.HookOrient = (DataBars.RevitHooksOrient(0) == RebarTerminationOrientation.Left)
                                                    ? EHookOrient.Left : EHookOrient.Right;
                if (DataBars.Hooks[0] == null)
                {
                    hookFamType.Parameters.Angle = EHookAngles.HookAngle0;
                }
                else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - Math.PI / 2) < delta)
                {
                    hookFamType.Parameters.Angle = EHookAngles.HookAngle90;
                }
                else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - 3 * Math.PI / 4) < delta)
                {
                    hookFamType.Parameters.Angle = EHookAngles.HookAngle135;
                }
                else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - Math.PI) < delta)
                {
                    hookFamType.Parameters.Angle = EHookAngles.HookAngle180;
                }
                else
                {
                    hookFamType.Parameters.Angle = EHookAngles.HookAngle0;
                }

                REXFamilyType_RebarHook hookFamType2 = new REXFamilyType_RebarHook();
                hookFamType2.Parameters.Stirrup = DataBars.IsStirrup;
                hookFamType2.Parameters.Seismic = false;
                hookFamType2.Parameters.HookOrient = (DataBars.RevitHooksOrient(1) == RebarTerminationOrientation.Left)
                                                     ? EHookOrient.Right : EHookOrient.Left;
                if (DataBars.Hooks[1] == null)
                {
                    hookFamType2.Parameters.Angle = EHookAngles.HookAngle0;
                }
                else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - Math.PI / 2) < delta)
                {
                    hookFamType2.Parameters.Angle = EHookAngles.HookAngle90;
                }
                else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - 3 * Math.PI / 4) < delta)
                {
                    hookFamType2.Parameters.Angle = EHookAngles.HookAngle135;
                }
                else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - Math.PI) < delta)
                {
                    hookFamType2.Parameters.Angle = EHookAngles.HookAngle180;
                }
                else
                {
                    hookFamType2.Parameters.Angle = EHookAngles.HookAngle0;
                }

                REXxyz vectInv = new REXxyz(
                    DataBars.Normal.X, DataBars.Normal.Y, DataBars.Normal.Z);
                REXFamilyType_Rebar rf = null;

                // Example for the call below: a radius of 1 ft is passed as a diameter of 2 × 1 ×
                // 0.3048 = 0.6096 m.
                if (barFamType != null)
                {
                    // Arcs shorter than 0.01 m are passed on as 0.1 m.
                    if (_LengthOfArc < 0.01)
                        _LengthOfArc = 0.1;

                    // The diameter passed on is 2·R converted to metres, together with the arc
                    // length in metres.
                    rf = m_RexFamConv.GetRoundRebar(_StartPoint, vectInv,
                        2.0 * DataBars.Radius * 0.3048, _LengthOfArc,
                        barFamType, DataBars.IsStirrup, hookFamType, hookFamType2);
                }

                if (rf == null)
                    return false;

                // An inversed round bar flips the stored normal, so the comparison with DistrDir
                // below lays the set out on the other side.
                if (rf.Inversed)
                    DataBars.Normal = DataBars.Normal.Multiply(-1);

                createdRebar = m_RvtFamConv.CreateRebar(rf, _ELHost);
            }

            if (createdRebar == null)
                return false;

            // Bars are placed on the normal side only when the normal still matches the
            // distribution direction. A flipped normal, after an inversed result, places them on
            // the other side.
            bool isOnDistrDir = true;
            if (!REXGeometryRvt.PointsAreAlmostEqual(DataBars.Normal, DataBars.DistrDir))
                isOnDistrDir = false;

            // Only after the rebar exists is it laid out as count × spacing along the zone; a layout
            // the host refuses fails the zone (the rebar made is still kept).
            bool laidOut = SetNormalDistribution(createdRebar, sbz.Count, sbz.Space, isOnDistrDir);
            m_drawRebars.Add(createdRebar);

            return laidOut;
        }

        /// <summary>
        /// Round bar
        /// </summary>
        /// <param name="sbz"></param>
        /// <param name="DataBars"></param>
        /// <returns></returns>
        private bool GenerateObjectZonesArcCG(GroupRebar sbz, DataDrawBarsCG DataBars)
        {
            // _XDir is recomputed for each copy as the normal rotated by the current angle.
            XYZ _XDir;

            Element _ELHost = DataBars.HostObj;
            CurveArray _geometryCurve = new CurveArray();
            REXGeometryRvt.GetBoundaryBox(DataBars.Geom);
            bool closedBar = CloseBar(DataBars.Geom);
            double _diamBar = DataBars.Rebar[0].Diameter;
            double _diamBend = DataBars.BarParam[0].BendDiameter;

            // Clockwise zones rotate by negative angles. Every other orientation rotates
            // anticlockwise.
            int _turnDir = (sbz.OrientAng == REXTurnAngleOrient.anglClock) ? -1 : 1;
            double _curRad = sbz.Radius;

            // The spacing and the zone start are arc distances. Here they become angles at the
            // zone radius, and each copy is rotated by the accumulated angle.
            double _angleSp = GetAngle(sbz.Space, _curRad);
            // The first copy is already rotated by the zone start angle, so a zero start leaves it
            // in its defined position.
            double _startAngle = GetAngle(sbz.StartZone, _curRad);
            XYZ _centPt = sbz.CenetrPt;
            var _drawPoints = new List<REXxyz>();

            // Each iteration creates one separate rebar, rotated about the centre point by the
            // current angle.
            for (int idm = 0; idm < sbz.Count; idm++)
            {
                _XDir = REXGeometryRvt.RotateXYAntiClockwise(DataBars.Normal, _turnDir * _startAngle);
                XYZ firstPt;
                XYZ nextPt;
                // Both collections are emptied for each copy, so each rebar is built only from its
                // own rotated points.
                _geometryCurve.Clear();
                _drawPoints.Clear();
                for (int idX = 0; idX < (DataBars.Geom.Size - 1) ; idX++)
                {
                    int idX1 = idX + 1;
                    firstPt = DataBars.Geom.get_Item(idX).Clone();
                    nextPt = DataBars.Geom.get_Item(idX1).Clone();
                    // Points are moved to the centre, rotated in XY, then moved back, so the
                    // rotation is about _centPt and not about the origin.
                    firstPt = REXGeometryRvt.Subtract(firstPt, _centPt);
                    nextPt = REXGeometryRvt.Subtract(nextPt, _centPt);
                    firstPt = REXGeometryRvt.RotateXYAntiClockwise(firstPt, _turnDir * _startAngle);
                    nextPt = REXGeometryRvt.RotateXYAntiClockwise(nextPt, _turnDir * _startAngle);
                    firstPt = REXGeometryRvt.Add(firstPt, _centPt);
                    nextPt = REXGeometryRvt.Add(nextPt, _centPt);

                    // Hook end corrections apply only to open bars. A closed bar keeps its corners
                    // as given.
                    if ((idX == 0) && (!closedBar))
                    {
                        // Example: with a bar diameter of 0.02 and a start hook, the first point
                        // moves 0.01 toward the second point. Without a hook it stays where it is.
                        firstPt = CorrectedPt(firstPt, nextPt, DataBars.Hooks[0], _diamBar);
                    }
                    if ((idX == (DataBars.Geom.Size - 2)) && (!closedBar))
                    {
                        nextPt = CorrectedPt(nextPt, firstPt, DataBars.Hooks[1], _diamBar);
                    }

                    if (!CompareTwoVal(firstPt, nextPt))
                    {
                        // Coordinates are rounded to 9 decimals so that rotation noise does not
                        // produce near-duplicate points.
                        firstPt = new XYZ(Math.Round(firstPt.X, 9),
                            Math.Round(firstPt.Y, 9), Math.Round(firstPt.Z, 9));
                        nextPt = new XYZ(Math.Round(nextPt.X, 9),
                            Math.Round(nextPt.Y, 9), Math.Round(nextPt.Z, 9));

                        Line _line = Line.CreateBound(
                            firstPt, nextPt);
                        _geometryCurve.Append(_line);

                        if (_drawPoints.Count == 0)
                        {
                            _drawPoints.Add(
                                        new REXxyz(firstPt.X * 0.3048,
                                        firstPt.Y * 0.3048,
                                        firstPt.Z * 0.3048)
                                   );
                            _drawPoints.Add(
                                        new REXxyz(nextPt.X * 0.3048,
                                        nextPt.Y * 0.3048,
                                        nextPt.Z * 0.3048));
                        }
                        else
                        {
                            _drawPoints.Add(
                                        new REXxyz(nextPt.X * 0.3048,
                                        nextPt.Y * 0.3048,
                                        nextPt.Z * 0.3048)
                                   );
                        }
                    }

                }

                // If a copy has no usable segment, the method stops. Rebars already created for
                // earlier copies stay in m_drawRebars.
                if (_geometryCurve.Size == 0)
                    return false;

                Rebar createdRebar = null;

                m_RebarDbDesc.Steel = DataBars.BarParam[0].Material.Name;
                m_RebarDbDesc.BarSize = DataBars.Rebar[0].Name;
                REXFamilyType_RebarBarType barFamType = m_RexFamConv.GetFamily(m_RebarDbDesc) as REXFamilyType_RebarBarType;

                // Fewer than two points means nothing to build. createdRebar then stays null and
                // the method returns false for this copy.
                if (_drawPoints.Count > 1)
                {
                    double delta = 0.001;

                    REXFamilyType_RebarHook hookFamType = new REXFamilyType_RebarHook();
                    hookFamType.Parameters.Stirrup = DataBars.IsStirrup;
                    hookFamType.Parameters.Seismic = false;
                    hookFamType.Parameters.HookOrient = 
                                   (DataBars.RevitHooksOrient(0) == RebarTerminationOrientation.Left)
                                   ? EHookOrient.Left : EHookOrient.Right;
                    if (DataBars.Hooks[0] == null)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle0;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - Math.PI / 2) < delta)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle90;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - 3* Math.PI / 4) < delta)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle135;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - Math.PI) < delta)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle180;
                    }
                    else
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle0;
                    }

                    REXFamilyType_RebarHook hookFamType2 = new REXFamilyType_RebarHook();
                    hookFamType2.Parameters.Stirrup = DataBars.IsStirrup;
                    hookFamType2.Parameters.Seismic = false;
                    hookFamType2.Parameters.HookOrient = 
                                   (DataBars.RevitHooksOrient(1) == RebarTerminationOrientation.Left)
                                   ? EHookOrient.Right : EHookOrient.Left;
                    if (DataBars.Hooks[1] == null)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle0;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - Math.PI / 2) < delta)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle90;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - 3 * Math.PI / 4) < delta)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle135;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - Math.PI) < delta)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle180;
                    }
                    else
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle0;
                    }
                    // The plane vector of each copy is the rotated normal, rounded the same way as
                    // the points.
                    REXxyz vectInv = new REXxyz(
                        Math.Round(_XDir.X, 9),
                        Math.Round(_XDir.Y, 9),
                        Math.Round(_XDir.Z, 9));

                    REXFamilyType_Rebar rf = null;

                    if (barFamType != null)
                    {
                        // No shape code is passed here, unlike the polyline zone path, and no
                        // reversal or inversion check follows the request.
                        rf = m_RexFamConv.GetRebar(_drawPoints, vectInv,
                            barFamType, DataBars.IsStirrup,
                            hookFamType, hookFamType2, m_ShapeDBName);
                    }

                    if (rf == null)
                        return false;

                    createdRebar = m_RvtFamConv.CreateRebar(rf, _ELHost);
                }

                if (createdRebar == null)
                    return false;

                m_drawRebars.Add(createdRebar);
                // Each rotated copy is a single bar, so the layout rule is set to 0.
                REXGeometryRvt.SetParameter(createdRebar, BuiltInParameter.REBAR_ELEM_LAYOUT_RULE, 0);

                // The angle advances by one spacing for the next copy.
                _startAngle += _angleSp;
            }

            // This is reached only after all count copies were created. The DrawZone methods only
            // call here with count > 0.
            return true;
        }

        /// <summary>
        /// Draw object bars.
        /// </summary>
        /// <param name="DataBars">Bar data</param>
        private bool GenerateObjectBarsCG(DataDrawBarsCG DataBars)
        {
            // This works like GenerateObjectZonesCG but without the zone start offset and without
            // a distribution, so at most one bar results.
            CurveArray _geometryCurve = new CurveArray();
            Element _ELHost = DataBars.HostObj;
            double _diamBar = DataBars.Rebar[0].Diameter;
            double _diamBend = DataBars.BarParam[0].BendDiameter;
            var _drawPoints = new List<REXxyz>();

            Rebar createdRebar = null;
            bool IsCurcular = false;
            if (DataBars.Types == REXTypeRebar.isLine)
            {
                // The closed flag is set here, as the original Russian comment says.
                bool closedBar = CloseBar(DataBars.Geom);//Объявление флага замкнутости стержня

                // n points give n − 1 segments, and any zero-length segment is skipped.
                for (int idX = 0; idX < (DataBars.Geom.Size - 1); idX++)
                {
                    int idX1 = idX + 1;
                    XYZ firstPoint = DataBars.Geom.get_Item(idX);
                    XYZ nextPoint = DataBars.Geom.get_Item(idX1);

                    if (idX == 0)
                    {
                        // A closed bar extends each hooked end by half a bar diameter, taken from
                        // a negative offset. Open bars leave the ends in place.
                        firstPoint = CorrectedPt(firstPoint, nextPoint, DataBars.Hooks[0],
                                                   (closedBar ? -_diamBar : 0));
                    }
                    if (idX == (DataBars.Geom.Size - 2))
                    {
                        nextPoint = CorrectedPt(nextPoint, firstPoint, DataBars.Hooks[1],
                                                    (closedBar ? -_diamBar : 0));
                    }

                    if (!CompareTwoVal(firstPoint, nextPoint))
                    {
                        Line _line = Line.CreateBound(
                            firstPoint, nextPoint);
                        _geometryCurve.Append(_line);

                        if (_drawPoints.Count == 0)
                        {
                            _drawPoints.Add(
                                        new REXxyz(firstPoint.X * 0.3048,
                                        firstPoint.Y * 0.3048,
                                        firstPoint.Z * 0.3048)
                                   );
                            _drawPoints.Add(
                                        new REXxyz(nextPoint.X * 0.3048,
                                        nextPoint.Y * 0.3048,
                                        nextPoint.Z * 0.3048));
                        }
                        else
                        {
                            _drawPoints.Add(
                                        new REXxyz(nextPoint.X * 0.3048,
                                        nextPoint.Y * 0.3048,
                                        nextPoint.Z * 0.3048)
                                   );
                        }
                    }
                }
            }
            else
            {
                IsCurcular = true;

                XYZ _XDir = new XYZ(1, 0, 0);
                XYZ _YDir = new XYZ(0, 1, 0);
                // The centre is used as stored, with no zone offset.
                XYZ _centPt = DataBars.Geom.get_Item(0);
                double _delOverlap = _diamBend / 2.0 + _diamBar;
                double _angleToCut = 0;
                double _start = DataBars.StartAng;
                double _end = DataBars.EndAng;

                if (_start > _end)
                {
                    _end = DataBars.StartAng;
                    _start = DataBars.EndAng;
                }

                // The overlap angle uses the same 2·asin(c / 2R) formula as the zone version, and
                // the ring is closed from the two arcs below.
                if (DataBars.Radius != 0)
                {
                    _angleToCut = Math.Asin(_delOverlap / 2.0 / DataBars.Radius) * 2;
                }

                if (DataBars.Hooks[0] != null)
                {
                    _start = _start - _angleToCut;
                }

                if (DataBars.Hooks[1] != null)
                {
                    _end = _end + _angleToCut;
                }

                if (_start < 0)
                {
                    _start = _start + 2 * Math.PI;
                }

                if (_end < 0)
                {
                    _end = _end + 2 * Math.PI;
                }

                if (_start > _end)
                {
                    _end = _end + 2 * Math.PI;
                }

                double _midndl = _start + (_end - _start) / 2 + Math.PI;
                _end = _midndl + (_midndl - _start);

                Arc _arc = Arc.Create(
                    _centPt, DataBars.Radius, _start, _midndl, _XDir, _YDir);
                _geometryCurve.Append(_arc);

                _arc = Arc.Create(
                    _centPt, DataBars.Radius, _midndl, _end, _XDir, _YDir);
                _geometryCurve.Append(_arc);

                DataBars.HooksOrient[0] = REXTypeHookOrient.Orient1;
                DataBars.HooksOrient[1] = REXTypeHookOrient.Orient3;
            }

            if (_geometryCurve.Size == 0)
                return false;

            if (!IsCurcular)
            {
                // The shared descriptor again takes this bar's steel and size before the lookup.
                m_RebarDbDesc.Steel = DataBars.BarParam[0].Material.Name;
                m_RebarDbDesc.BarSize = DataBars.Rebar[0].Name;
                REXFamilyType_RebarBarType barFamType = m_RexFamConv.GetFamily(m_RebarDbDesc) as REXFamilyType_RebarBarType;

                if (_drawPoints.Count > 1)
                {
                    double delta = 0.001;

                    REXFamilyType_RebarHook hookFamType = new REXFamilyType_RebarHook();
                    hookFamType.Parameters.Stirrup = DataBars.IsStirrup;
                    hookFamType.Parameters.Seismic = false;
                    hookFamType.Parameters.HookOrient = (DataBars.RevitHooksOrient(0) == RebarTerminationOrientation.Left)
                                                        ? EHookOrient.Left : EHookOrient.Right;
                    if (DataBars.Hooks[0] == null)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle0;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - Math.PI / 2) < delta)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle90;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - 3 * Math.PI / 4) < delta)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle135;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[0].Angle) - Math.PI) < delta)
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle180;
                    }
                    else
                    {
                        hookFamType.Parameters.Angle = EHookAngles.HookAngle0;
                    }

                    REXFamilyType_RebarHook hookFamType2 = new REXFamilyType_RebarHook();
                    hookFamType2.Parameters.Stirrup = DataBars.IsStirrup;
                    hookFamType2.Parameters.Seismic = false;
                    hookFamType2.Parameters.HookOrient = (DataBars.RevitHooksOrient(1) == RebarTerminationOrientation.Left)
                                                         ? EHookOrient.Right : EHookOrient.Left;
                    if (DataBars.Hooks[1] == null)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle0;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - Math.PI / 2) < delta)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle90;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - 3 * Math.PI / 4) < delta)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle135;
                    }
                    else if (Math.Abs(Math.Abs(DataBars.Hooks[1].Angle) - Math.PI) < delta)
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle180;
                    }
                    else
                    {
                        hookFamType2.Parameters.Angle = EHookAngles.HookAngle0;
                    }

                    REXxyz vectInv = new REXxyz(
                        DataBars.Normal.X, DataBars.Normal.Y, DataBars.Normal.Z);
                    REXFamilyType_Rebar rf = null;

                    if (barFamType != null)
                    {
                        // The definition's shape code is passed. Unlike the zone path, no reversal
                        // for particular shape codes and no normal flip follow.
                        rf = m_RexFamConv.GetRebar(_drawPoints, vectInv,
                            barFamType, DataBars.IsStirrup,
                            hookFamType, hookFamType2, m_ShapeDBName, DataBars.ShapeCode);
                    }

                    if (rf == null)
                        return false;

                    createdRebar = m_RvtFamConv.CreateRebar(rf, _ELHost);
                }
            }

            if (createdRebar == null)
                return false;

            m_drawRebars.Add(createdRebar);
            // A single drawn bar gets layout rule 0, so it is not distributed.
            REXGeometryRvt.SetParameter(createdRebar, BuiltInParameter.REBAR_ELEM_LAYOUT_RULE, 0);

            return true;
        }

        private bool GenerateObjectBarsArcCG(GroupRebar sbz, DataDrawBarsCG DataBars)
        {
            CurveArray _geometryCurve = new CurveArray();
            bool closedBar = CloseBar(DataBars.Geom);

            double _diamBar = DataBars.Rebar[0].Diameter;
            XYZ _centPt = sbz.CenetrPt;

            XYZ _XDir = new XYZ(1, 0, 0);
            XYZ _YDir = new XYZ(0, 1, 0);
            double _start = sbz.StartAng;
            double _end = sbz.EndAng;
            // Each negative angle is wrapped once by adding a full turn.
            if (_start < 0)
            {
                _start = _start + 2 * Math.PI;
            }

            if (_end < 0)
            {
                _end = _end + 2 * Math.PI;
            }

            // A negative sweep (end − start) gets a full turn added before end is rebuilt, so end
            // is never below start. Example: −π/2 to π/2 becomes start 3π/2, sweep π and end 5π/2.
            _end = _end - _start;
            if (_end < 0)
            {
                _end = _end + 2 * Math.PI;
            }
            _end = _end + _start;

            // With fixed X and Y axes, the arc lies in a plane parallel to XY at the centre's
            // height.
            Arc _arc = Arc.Create(
                _centPt, sbz.Radius, _start, _end, _XDir, _YDir);
            _geometryCurve.Append(_arc);

            Element _ELHost = DataBars.HostObj;
            Rebar createdRebar = null;
            if (createdRebar == null)
                return false;
            m_drawRebars.Add(createdRebar);
            REXGeometryRvt.SetParameter(createdRebar, BuiltInParameter.REBAR_ELEM_LAYOUT_RULE, 0);


             return true;
        }

        /// <summary>
        /// Draw object mesh.
        /// </summary>
        /// <param name="DataBars">Mesh data</param>
        /// <param name="spaceMajor">Spacing major</param>
        /// <param name="spaceMinor">Spacing minor</param>
        /// <param name="numMesh">Number of mesh</param>
        private bool GenerateObjectMeshCG(DataDrawBars DataBars,
            double spaceMajor, double spaceMinor, int numMesh)
        {
            // The curves go in a List<Curve> because AreaReinforcement.Create takes an
            // IList<Curve> boundary.
            List<Curve> _listCurve = new List<Curve>();

            for (int idX = 0; idX < (DataBars.Geom.Size); idX++)
            {
                // The last point links back to the first, so the mesh boundary is always a closed
                // loop.
                int idX1 = (idX == (DataBars.Geom.Size - 1)) ? 0 : idX + 1;
                XYZ firstPoint = DataBars.Geom.get_Item(idX);
                XYZ nextPoint = DataBars.Geom.get_Item(idX1);

                // Zero-length segments are dropped. A boundary given with its first point repeated
                // at the end therefore loses the zero-length closing segment and still closes.
                if (!CompareTwoVal(firstPoint, nextPoint))
                {
                    Line _line = Line.CreateBound(
                        firstPoint, nextPoint);
                    _listCurve.Add(_line);
                }
            }

            // The direction vector is normalized. The major direction follows the direction
            // passed to DrawMesh.
            XYZ vector = DataBars.Normal;
            vector = REXGeometryRvt.GetUnitVector(vector);

            // idHook1 and idHook2 are reused for each layer below and are set again before each
            // use.
            ElementId idHook1 = null;
            ElementId idHook2 = null;
            AreaReinforcement rebarMesh = null;
            if (DataBars.Rebar[0] != null)
            {
                // An invalid element id means no hook.
                if (DataBars.Hooks[0] != null)
                    idHook1 = new ElementId(DataBars.Hooks[0].Id.Value);
                else
                    idHook1 = ElementId.InvalidElementId;
                // idHook2 holds the bar type id, not a hook id. It is passed to Create and to the
                // BAR_TYPE parameters.
                if (DataBars.Rebar[0] != null)
                    idHook2 = new ElementId(DataBars.Rebar[0].Id.Value);
                else
                    idHook2 = ElementId.InvalidElementId;
                // The area reinforcement type comes from the active document, not from the bar
                // database.
                ElementId PrototypeRebarId = GetAreaReinforcementType(m_activeDocument);
                // Create receives the boundary curves, the normalized major direction, the type,
                // and the major bar type and hook ids.
                rebarMesh = AreaReinforcement.Create(
                   m_activeDocument, DataBars.HostObj, _listCurve, vector, PrototypeRebarId, idHook2, idHook1);

                if (rebarMesh != null)
                {
                    m_drawAreaReinf.Add(rebarMesh);
                    // The top major layer gets spaceMajor and the same bar type and hook that were
                    // passed to Create.
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_SPACING_TOP_DIR_1, spaceMajor);
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_TOP_DIR_1, idHook2);
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_1, idHook1);
                }
            }

            // If there is no major bar type, no mesh is created and nothing else is set.
            if (rebarMesh == null)
                return false;

            // If there is no minor bar type, the top layer in direction 2 is switched off.
            if (DataBars.Rebar[1] != null)
            {
                if (DataBars.Hooks[1] != null)
                    idHook1 = new ElementId(DataBars.Hooks[1].Id.Value);
                else
                    idHook1 = ElementId.InvalidElementId;
                if (DataBars.Rebar[1] != null)
                    idHook2 = new ElementId(DataBars.Rebar[1].Id.Value);
                else
                    idHook2 = ElementId.InvalidElementId;

                // The top minor layer uses the minor bar type, hook and spacing.
                REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_SPACING_TOP_DIR_2, spaceMinor);
                REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_TOP_DIR_2, idHook2);
                REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_2, idHook1);
            }
            else
                REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_ACTIVE_TOP_DIR_2, 0);

            // Only numMesh == 2 fills the bottom layers with the same bar, hook and spacing
            // choices as the top. Any other value switches both bottom directions off.
            if (numMesh == 2)
            {
                if (DataBars.Rebar[0] != null)
                {
                    if (DataBars.Hooks[0] != null)
                        idHook1 = new ElementId(DataBars.Hooks[0].Id.Value);
                    else
                        idHook1 = ElementId.InvalidElementId;
                    if (DataBars.Rebar[0] != null)
                        idHook2 = new ElementId(DataBars.Rebar[0].Id.Value);
                    else
                        idHook2 = ElementId.InvalidElementId;

                    // The bottom major layer mirrors the top major layer.
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_SPACING_BOTTOM_DIR_1, spaceMajor);
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_1, idHook2);
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_1, idHook1);
                }
                else
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1, 0);

                if (DataBars.Rebar[1] != null)
                {
                    if (DataBars.Hooks[1] != null)
                        idHook1 = new ElementId(DataBars.Hooks[1].Id.Value);
                    else
                        idHook1 = ElementId.InvalidElementId;
                    if (DataBars.Rebar[1] != null)
                        idHook2 = new ElementId(DataBars.Rebar[1].Id.Value);
                    else
                        idHook2 = ElementId.InvalidElementId;

                    // The bottom minor layer mirrors the top minor layer.
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_SPACING_BOTTOM_DIR_2, spaceMinor);
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_2, idHook2);
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_2, idHook1);
                }
                else
                    REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2, 0);
            }
            else
            {
                // Example: numMesh 1, or any value other than 2, leaves only the top layers
                // active.
                REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1, 0);
                REXGeometryRvt.SetParameter(rebarMesh, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2, 0);
            }

            return true;
        }

        #region Subsidiary

        /// <summary>
        /// The two true arguments include the first and last bars, so NumberOfBars counts every
        /// bar. Example: 5 bars at a spacing of 0.2 span 4 × 0.2 = 0.8 in internal units.
        /// BarsOnNormalSide false places the set on the side opposite the rebar's normal.
        /// </summary>
        private bool SetNormalDistribution(Rebar createdRebar, int NumberOfBars, double Spacing, bool BarsOnNormalSide)
        {
            try
            {
                double BarSpacing = Spacing;
            
                // The bar count and spacing are applied through the shape-driven accessor. An
                // exception leaves the rebar with its default layout and is reported as false.
                createdRebar.GetShapeDrivenAccessor().SetLayoutAsNumberWithSpacing(NumberOfBars, BarSpacing, BarsOnNormalSide, true, true);
            }
            catch (Exception)
            { return false; }
            return true;
        }
        /// <summary>
        /// Get mesh types
        /// </summary>
        /// <returns>result checking</returns>
        private bool GetMeshTypesCG()
        {
            // This returns true without loading anything, so the result of InitializeCG rests on
            // GetRebarTypesCG alone.
            return true;
        }

        /// <summary>
        /// Get rebar types
        /// </summary>
        /// <returns>result getting types</returns>
        private bool GetRebarTypesCG(bool FullBarName)
        {
            //supress duplicates
            m_rebarDiamsCG.Clear();
            m_rebarTypesCG.Clear();
            m_hookTypesCG.Clear();

            //add default hook angles
            REXHook newHook = new REXHook("0", 0, 0);
            // Four default hooks are always present: 0°, 90°, 135° and 180°. The hook list can
            // therefore never be empty.
            m_hookTypesCG.Add(newHook);
            newHook = new REXHook("90", 90, 10);
            m_hookTypesCG.Add(newHook);
            newHook = new REXHook("135", 135, 10);
            m_hookTypesCG.Add(newHook);
            newHook = new REXHook("180", 180, 10);
            m_hookTypesCG.Add(newHook);

            // Materials, steel names and descriptions are cleared too, but m_Error is not; ClearCG
            // clears it when this runs through InitializeCG.
            m_rebarMaterialsCG.Clear();
            m_rebarSteelsCG.Clear();
            m_rebarTypesDescCG.Clear();

            // Families are read from the directory and name that InitializeCG keeps in the
            // descriptor, asking only for the Rebar category.
            var rebarFamilyTypes = m_RexFamConv.GetFamilies(m_RebarDbDesc.Directory, m_RebarDBname,
                ECategoryType.Rebar);

            for (int i = 0; i < rebarFamilyTypes.Count; i++)
            {
                // Each description is cast with as. An entry whose description is not a
                // REXRebarBarTypeDescription gives null, and the Steel read below then throws.
                REXRebarBarTypeDescription barFamilydesc =
                        rebarFamilyTypes[i].Description as REXRebarBarTypeDescription;
                // Every database entry is kept in the description list, including repeated sizes.
                // GetDiamsOfSteel reads from this list.
                m_rebarTypesDescCG.Add(barFamilydesc);
                string rebarSteel = barFamilydesc.Steel;
                // A fresh steel object is made for each entry, so the check below that leaves out
                // duplicates rests on REXMaterialSteel equality. The same object is also handed to
                // the bar type built below.
                var steel = new REXMaterialSteel();
                steel.Name = rebarSteel;
                if (!m_rebarMaterialsCG.Contains(steel))
                {
                    m_rebarMaterialsCG.Add(steel);
                }
                if (!m_rebarSteelsCG.Contains(rebarSteel))
                {
                    m_rebarSteelsCG.Add(rebarSteel);
                }

                //check for rebar
                string rebarDiameter = barFamilydesc.BarSize;

                double standardBendDiameter;
                double standardHookDiameter;
                double stirrupsBendDiameter;
                double stirrupsHookDiameter;
                double maxLength;

                // These diameters and the maximum length come straight from the database entry.
                // They feed either a new bar type or an extra parameter set.
                standardBendDiameter = barFamilydesc.StandardBendDiamBar;
                standardHookDiameter = barFamilydesc.StandardBendDiamHook;
                stirrupsBendDiameter = barFamilydesc.StirrupBendDiamBar;
                stirrupsHookDiameter = barFamilydesc.StirrupBendDiamHook;
                maxLength = barFamilydesc.MaxLength;

                REXBar rebarType = null;
                if (FullBarName)
                {
                    // Example: DbNameCG "bar_A", steel "B500" and size "12" give the name
                    // "bar_A-B500-12"; without FullBarName the name is just "12".
                    rebarType = new REXBar(DbNameCG + "-" + rebarSteel + "-" + rebarDiameter, barFamilydesc.BarDiameter,
                                    standardBendDiameter, standardHookDiameter,
                                    stirrupsBendDiameter, stirrupsHookDiameter, steel);
                }
                else
                {
                    rebarType = new REXBar(rebarDiameter, barFamilydesc.BarDiameter,
                                    standardBendDiameter, standardHookDiameter,
                                    stirrupsBendDiameter, stirrupsHookDiameter, steel);
                }

                // The first entry of each size name creates the bar type. A later entry with the
                // same size adds its parameter set to every type whose diameter matches within
                // 5E-04, skipping parameter sets already held.
                if (!m_rebarDiamsCG.Contains(rebarDiameter))
                {
                    m_rebarDiamsCG.Add(rebarDiameter);
                    // For a repeated size name, the bar built above is dropped and only its
                    // diameter is used to find the types to extend.
                    m_rebarTypesCG.Add(rebarType);
                }
                else
                {
                    foreach (var _rebarType in m_rebarTypesCG)
                    {
                        // Example: diameters 0.012 and 0.0124 differ by 0.0004, which is under
                        // 5E-04, so they match; 0.012 and 0.013 do not.
                        if (Math.Abs(_rebarType.Diameter - rebarType.Diameter) < 5E-04)
                        {
                            // The parameter set takes the entry's standard bend and hook
                            // diameters, stirrup bend diameter, steel and maximum length.
                            var barParam = new REXBarParam
                                           (standardBendDiameter, standardHookDiameter,
                                            stirrupsBendDiameter, steel, maxLength);
                            if (!_rebarType.CollectionParameter.Contains(barParam))
                            {
                                _rebarType.AddParameter(barParam);
                            }
                        }
                    }
                }
            }

            if (m_hookTypesCG.Count == 0)
            {
                m_Error.Add(new REXRevitException(REXError.HOOKS_NOT_EXIST));
            }

            // A database that returns no families leaves no bar types and records BARS_NOT_EXIST.
            if (m_rebarTypesCG.Count == 0)
            {
                m_Error.Add(new REXRevitException(REXError.BARS_NOT_EXIST));
            }

            // False is returned if m_Error holds any entry, including errors left from before this
            // call.
            return (m_Error.Count == 0);
        }

        /// <summary>
        /// Correct end point for partial hook bar.
        /// </summary>
        /// <param name="FstPt">Point to begin correct hook</param>
        /// <param name="SecPt">Second point for correct hook</param>
        /// <param name="Hook">Hook</param>
        /// <param name="Diam">Diameter reinf bar</param>
        /// <returns>Corrected end point</returns>
        protected XYZ CorrectedPt(XYZ FstPt, XYZ SecPt, REXHook Hook, double Diam)
        {
            XYZ modifVect;

            // The point moves toward SecPt by half of Diam, and only when a hook exists. A
            // negative Diam moves it away instead.
            modifVect = SecPt.Subtract(FstPt);
            // Example: FstPt (0, 0, 0), SecPt (1, 0, 0) and Diam 0.02 give (0.01, 0, 0) when a
            // hook exists; Diam −0.02 gives (−0.01, 0, 0).
            modifVect = REXGeometryRvt.GetUnitVector(modifVect);            
            modifVect = modifVect.Multiply(Diam / 2.0);

            if (Hook != null)
            {
                return FstPt.Add(modifVect);
            }

            // Without a hook the point is returned unchanged, whatever Diam is.
            return FstPt;
        }

        /// <summary>
        /// Get length hook. If angle == 90 then length hook - D bend
        /// </summary>
        /// <param name="diamBend">Diameter bend</param>
        /// <param name="angle">Angle of hook</param>
        /// <param name="diamBar">Diameter of bar</param>
        /// <returns></returns>
        protected double GetLengthHook(REXHook hookObj, double diamBend, double diamBar) 
        {
            double length = 0;
            //d-bar/2 - остаток с загибом  = 0,5d
            if (hookObj != null)
            {
                double angle = hookObj.Angle;
                // Half the bend diameter is taken off first. The bend arc, the straight part and
                // half a bar diameter are then added.
                length -= diamBend / 2;
                // Angle × 2π × r / 2π is the arc length angle × r. Example: with angle π/2 and
                // bend 0.1, the total is −0.05 + 0.0785 + factor × d + d/2.
                length += (angle * 2 * Math.PI * (diamBend / 2)) / (Math.PI * 2);
                // LenFactory scales the bar diameter to give the straight extension of the hook.
                length += hookObj.LenFactory * diamBar;
                length += (diamBar / 2);
            }
            // Example: angle π/2, bend 0.1, factor 10 and bar 0.01 give −0.05 + 0.0785 + 0.1 +
            // 0.005, about 0.1335. A null hook gives 0.
            return length;
        }

        /// <summary>
        /// <b>GetHookLengthCG:</b> <br/>
        /// Method to get Hook Length from Reinforcement Database Table "Type" <br/>
        /// </summary>
        /// <param name="HookAngleRad">Hook angle to get the defining length.</param>
        /// <param name="DiameterName">The Diameter Name, ie 016.</param>
        /// <param name="Steel">The Steel Indentifier, ie B500A.</param>
        /// <param name="Stirrup">Kind of rebar boolean. True for Stirrup and False for "Normal" bar!</param>
        /// <returns></returns>
        public double GetHookLengthCG(double HookAngleRad,
            string DiameterName, string Steel, bool Stirrup)
        {
            // Content Generator 
            if (m_RebarDbDesc == null)
                return 0;

            // As in the Generate methods, the steel and size are written into the shared
            // descriptor before the lookup.
            m_RebarDbDesc.Steel = Steel;
            m_RebarDbDesc.BarSize = DiameterName;
            var barFamType = m_RexFamConv.GetFamily(m_RebarDbDesc) as REXFamilyType_RebarBarType;
            if (barFamType != null)
            {
                if (Stirrup)
                {
                    // The angle is rounded to whole degrees and its sign is dropped. Only 90, 135
                    // and 180 return a length; every other angle returns 0.
                    switch ((int)Math.Round(Math.Abs(HookAngleRad * 180 / Math.PI)))
                    {
                        // Example: 2.36 rad is 135.2°, which rounds to 135, so the 135° stirrup
                        // length is returned; −π/2 gives 90.
                        case 90: return barFamType.Parameters.StirrupHook.Angle90;
                        case 135: return barFamType.Parameters.StirrupHook.Angle135;
                        case 180: return barFamType.Parameters.StirrupHook.Angle180;
                        default: return 0.0;
                    }
                }
                else
                {
                    switch ((int)Math.Round(Math.Abs(HookAngleRad * 180 / Math.PI)))
                    {
                        // Bars that are not stirrups read the standard hook table for the same
                        // three angles.
                        case 90: return barFamType.Parameters.BarHook.Angle90;
                        case 135: return barFamType.Parameters.BarHook.Angle135;
                        case 180: return barFamType.Parameters.BarHook.Angle180;
                        default: return 0.0;
                    }
                }
            }

            // A missing family type also returns 0, so a zero result does not tell an unknown size
            // or steel apart from an unsupported angle.
            return 0.0;
        }

        #endregion

        #endregion
    }
}
