/*
 * Turns REX-side rebar descriptions into Revit reinforcement and maps Revit bar, hook and material
 * types back to REX objects. The constructor opens the two Content Generator converters and takes
 * the rebar and shape database names from the regional catalogue. Initialize fills caches of the
 * document's bar, hook, shape and steel material types, and the lookup methods search these caches
 * and can add new types to the document and the cache. Drawing either stores a template with
 * DefineStirrup or DefineBar and lays out a zone later by the returned index, or builds and places
 * a bar, spiral or mesh in one DrawSingle*, DrawSpiralBars or DrawMesh call. Every created Rebar
 * and AreaReinforcement is recorded and can be read through GetDrawRebar and GetDrawAreaReinf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

namespace REX.Common.Revit.Concrete
{
  /// <summary>
  /// Holds state for one drawing session: the document type caches that GetRebarTypes fills, the
  /// template lists that the Define methods fill and the Draw methods read by index, and the error
  /// list that decides Initialize's result. Most drawing and geometry helpers are virtual, so a
  /// derived class can change how templates are built or how points are corrected without touching
  /// the generators.
  /// </summary>
  internal class REXRebar : REXExtensionObject
  {
    /// <summary>
    /// Filled by GetRebarTypes when hook or bar types are missing; Initialize returns true only
    /// when this list is empty after the scan, and callers read the entries through REXException.
    /// </summary>
    protected List<REXRevitException>                      m_Error;
    /// <summary>
    /// Stirrup templates; each DefineStirrup overload appends one and returns its position, which
    /// DrawZoneStirr and DrawZoneStirrArc take as indexStirr.
    /// </summary>
    private List<DataDrawBars>                             m_Stirrup;
    private List<DataDrawBars>                             m_MainBar;
    /// <summary>
    /// Bar templates appended by every DefineBar overload; the index each returns is valid only for
    /// DrawZoneBars and DrawZoneBarsArc, not for the stirrup draw methods.
    /// </summary>
    private List<DataDrawBars>                             m_ZoneBar;
    /// <summary>
    /// Rebar database name; starts as a default and is replaced by the regional catalogue's
    /// selected database name when the catalogue and the selection both exist.
    /// </summary>
    protected String                                       m_RebarDBname;
    /// <summary>
    /// Shape library name handed to the REX converter's GetRebar; GenerateObjectZones also compares
    /// it, lower-cased, to switch off closed-bar end handling for one library.
    /// </summary>
    protected String                                       m_ShapeDBName;
    /// <summary>
    /// Converts REX bar descriptions (points in metres, hooks, bar type) into rebar family
    /// descriptions; configured in the constructor before any use.
    /// </summary>
    protected ContentGenerator.Converters.REXFamilyConverter m_RexFamConv;
    /// <summary>
    /// Maps Revit bar and hook types to family descriptions through GetFamily and creates Rebar
    /// elements from descriptions through CreateRebar.
    /// </summary>
    protected ContentGenerator.Converters.RVTFamilyConverter m_RvtFamConv;
    /// <summary>
    /// Built from m_RebarDBname; stays null when no catalogue exists or when construction throws,
    /// and then GetDbPath returns an empty string.
    /// </summary>
    protected ContentGenerator.Families.REXRebarBarTypeDescription m_RebarDbDesc;
    /// <summary>
    /// Bar types from the document plus any that SearchBarObject creates; index 0 also serves as
    /// the template for new bar types, and GetNameRebar checks new names against this list.
    /// </summary>
    protected List<RebarBarType>                           m_rebarTypes;
    /// <summary>
    /// Hook types from the document plus those created by SearchHookObject; ModifyBar and new bar
    /// creation set a hook length for every entry, so the order and content here decide which hooks
    /// a bar type permits.
    /// </summary>
    protected List<RebarHookType>                          m_hookTypes;
    /// <summary>
    /// Rebar shapes found in the document; filled by GetRebarTypes and emptied by Clear.
    /// </summary>
    protected List<RebarShape>                             m_shapeTypes;
    /// <summary>
    /// Materials whose structural kind parameter equals 1, plus materials created by
    /// SearchMaterialObject; SearchMaterialObject searches only this list, not the whole document.
    /// </summary>
    protected List<Material>                               m_mateTypes;
    /// <summary>
    /// Every Rebar produced by the Generate methods, in creation order; emptied by Clear and
    /// ClearDrawRebar.
    /// </summary>
    protected List<Rebar>                                  m_drawRebars;
    /// <summary>
    /// Area reinforcement elements produced by GenerateObjectMesh; emptied by Clear but not by
    /// ClearDrawRebar.
    /// </summary>
    protected List<AreaReinforcement>                      m_drawAreaReinf;
    /// <summary>
    /// Active document, command data and the two creation handles, all taken once in the
    /// constructor; they stay bound to the document that was active at construction time.
    /// </summary>
    protected Document                                     m_activeDocument;
    protected ExternalCommandData                          m_commandData; 
    protected Autodesk.Revit.Creation.Application          m_createDocument;
    protected Autodesk.Revit.Creation.Document             m_createHandle;
    /// <summary>
    /// Tolerance for treating two values as equal: CompareTwoVal applies it to each coordinate and
    /// SearchBarObject to diameters, bend diameters and hook lengths, in whatever units the
    /// compared values carry.
    /// </summary>
    private const double                                   m_Eps = 0.005;
    /// <summary>
    /// Multiplier of a bar's own diameter that SearchBarObject treats as a default bend diameter;
    /// for a 0.02 bar a stored bend diameter of 0.03 counts as this default.
    /// </summary>
    private const double multiDiam                                = 1.5;

    /// <summary>
    /// Reads all Revit handles from the extension, so the extension must already hold command data
    /// with an active UI document; database problems are logged and reported through SetCreateFail
    /// instead of being thrown.
    /// </summary>
    public REXRebar(REXExtension Extension)
      : base(Extension)
    {
      m_Stirrup         = new List<DataDrawBars>();
      m_MainBar         = new List<DataDrawBars>();
      m_ZoneBar         = new List<DataDrawBars>();


      m_shapeTypes      = new List<RebarShape>();
      m_rebarTypes      = new List<RebarBarType>();
      m_hookTypes       = new List<RebarHookType>();
      m_mateTypes       = new List<Material>();
      m_drawRebars      = new List<Rebar>();
      m_drawAreaReinf   = new List<AreaReinforcement>();

      m_commandData = Extension.Revit.CommandData();
      m_createDocument = m_commandData.Application.Application.Create;
      m_activeDocument = m_commandData.Application.ActiveUIDocument.Document;
      m_createHandle = m_activeDocument.Create;
      m_Error = new List<REXRevitException>();
      m_RexFamConv = new ContentGenerator.Converters.REXFamilyConverter();
      // The REX converter gets write access to its database and mirrored-shape analysis is turned
      // off before any conversion call reaches it.
      m_RexFamConv.Settings.DatabaseAccess = ContentGenerator.Converters.EDBAccess.DBAccessWrite;
      m_RexFamConv.Settings.MirroredShapeAnalysis = false;
      m_RvtFamConv = new ContentGenerator.Converters.RVTFamilyConverter(m_commandData, true);
      // Fallback names used when the catalogue, its selected database or the related shape
      // database is missing.
      m_RebarDBname = "bar_PN 2002_#";
      m_ShapeDBName = "barlib7_iso";
      // When no rebar catalogue exists, the whole block is skipped, the fallback names stay, and
      // m_RebarDbDesc is never created.
      Autodesk.REX.Framework.REXCatalogue rebarCatalogue = ThisExtension.Preferences.PreferencesBase2.RegionalSettings.Catalogues.GetOne(Autodesk.REX.Framework.REXCatalogues.KnownNames.Rebars);
      if (rebarCatalogue != null)
      {
        // The selection follows the currently selected regional setting; a null result keeps the
        // fallback names but the description below is still built from the fallback rebar name.
        Autodesk.REX.Framework.REXDatabase rebarDatabase = rebarCatalogue.Databases.GetSelectedByRegionOne(this.ThisExtension.Preferences.PreferencesBase2.RegionalSettings.Selected);
        if (rebarDatabase != null)
        {
          m_RebarDBname = rebarDatabase.Name;
          // The shape database is the Related entry of the same selected rebar database, queried a
          // second time; a null Related keeps the fallback shape name.
          Autodesk.REX.Framework.REXDatabase shapeDatabase = rebarCatalogue.Databases.GetSelectedByRegionOne(this.ThisExtension.Preferences.PreferencesBase2.RegionalSettings.Selected).Related;
          if (shapeDatabase != null)
            m_ShapeDBName = shapeDatabase.Name;
        }
        try
        {
          // Built from whichever rebar name is current, so with no selected database it uses the
          // fallback name.
          m_RebarDbDesc = new ContentGenerator.Families.REXRebarBarTypeDescription(m_RebarDBname); //creation of rebar database acces description
        }
        catch (Exception e)
        {
          REXLogger.Log(REXLogger.Level.ERROR, "Wrong database name for Content Generator!", e);
          ThisExtension.SetCreateFail();
        }
        try
        {
          if (rebarDatabase != null)
          {
            // Directory is the full path with its last backslash segment cut off: a\b\bars.db
            // becomes a\b; a path with no backslash, or one only at the first character, is kept
            // whole.
            string rebarDatabasePath = rebarDatabase.FullPath;
            int pos = rebarDatabasePath.LastIndexOf(@"\");
            if (pos > 0)
              rebarDatabasePath = rebarDatabasePath.Substring(0, pos);
            // If building the description above threw, m_RebarDbDesc is null here, the assignment
            // throws, and the catch below logs a path error in addition to the name error.
            m_RebarDbDesc.Directory = rebarDatabasePath;
          }
        }
        catch (Exception e)
        {
          REXLogger.Log(REXLogger.Level.ERROR, "Wrong database path for Content Generator!", e);
          ThisExtension.SetCreateFail();
        }
      }
    }


    // Method to receive maximum length of standard rebar
    public double GetBarMaxLength(RebarBarType bartype)
    {
      //can be generate rebar by standard
      if (m_RvtFamConv != null)
      {
        // Only bar types the Revit converter certifies as reinforcing steel bar types are looked
        // up; any other type, or an uncertified family, falls through to 0.
        if (m_RvtFamConv.GetCertifiedCategoryOfElement(bartype) == ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Bar_Types)
        {
          // The converter's family for this bar type supplies steel, bar size and database name,
          // which together identify the standard entry.
          ContentGenerator.Families.REXFamilyType famType = m_RvtFamConv.GetFamily(bartype);
          if (famType.Certified)
          {
            //take data from standard bar
            ContentGenerator.Families.REXFamilyType_RebarBarType fam = famType as ContentGenerator.Families.REXFamilyType_RebarBarType;
            if (fam != null)
            {
              // The standard entry is looked up in the REX converter's bar-type database
              // directory; its MaxLength is returned as stored there, without unit conversion.
              ContentGenerator.Families.REXFamilyType_RebarBarType standardBarType = m_RexFamConv.GetFamilyRebarType(fam.Parameters.Steel, fam.Parameters.BarSize, fam.Parameters.DBName, m_RexFamConv.GetDatabaseDirectory(ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Bar_Types));
              if (standardBarType != null)
                return standardBarType.Parameters.MaxLength;
            }
          }
        }
      }
      // Zero means no standard maximum length could be found, whether from a missing converter, an
      // uncertified type or a missing standard entry.
      return 0;
    }

    /// <summary>
    /// Initialize for rebar
    /// </summary>
    /// <returns></returns>
    public bool Initialize()
    {
      // Clear empties every cache first, so repeated calls rebuild the caches from the document
      // instead of appending duplicates; GetMeshTypes returns true, so the result depends on
      // GetRebarTypes alone.
      Clear();
      return GetMeshTypes() && GetRebarTypes();

    }
    /// <summary>
    /// Close converters
    /// </summary>
    public void CloseConverters()
    {
      // Closes both converters; GetFamily, GetRebar and CreateRebar calls made after this go to
      // closed converters, so call it after the last lookup or drawing.
      if (m_RvtFamConv != null)
        m_RvtFamConv.Close();
      if (m_RexFamConv != null)
        m_RexFamConv.Close();
    }
    /// <summary>
    /// Virtual method for deleting all data
    /// </summary>
    public virtual void  Clear()
    {
      // Null checks let this run from a derived class at any point; converters, database names and
      // the Revit handles are kept.
      if (m_Error != null)      m_Error.Clear();
      if (m_drawRebars != null) m_drawRebars.Clear();
      if (m_drawAreaReinf != null) m_drawAreaReinf.Clear();
      if (m_Stirrup != null)    m_Stirrup.Clear();
      if (m_MainBar != null)    m_MainBar.Clear();
      if (m_ZoneBar != null)    m_ZoneBar.Clear();
      if (m_rebarTypes != null) m_rebarTypes.Clear();
      if (m_shapeTypes != null) m_shapeTypes.Clear();
      if (m_hookTypes  != null) m_hookTypes.Clear();
      if (m_mateTypes  != null) m_mateTypes.Clear();
    }
    /// <summary>
    /// Creation of rebar of REX type by rebar for Revit
    /// </summary>
    /// <param name="rebarTypes"></param>
    /// <returns></returns>
    public REX.Common.Structural.Concrete.REXBar REXBar(RebarBarType rebarTypes)
    {
      if (rebarTypes != null)
      {
        // The converted bar arrives in Revit units; ConvertRebarToRexUnit rewrites its diameter
        // and, for each parameter, the bend diameters and steel material in place before it is
        // returned.
        REX.Common.Structural.Concrete.REXBar myRebar = Concrete.REXUtilities.ConvertToREXBar(rebarTypes);
        if (null != myRebar)
        {
          // Convertation Rebar and Material to REX unit
          ConvertRebarToRexUnit(myRebar);
          return myRebar;
        }
      }
      return null;
    }
    /// <summary>
    /// Creation of hook of REX type by hook for Revit
    /// </summary>
    /// <param name="hookTypes"></param>
    /// <returns></returns>
    public REX.Common.Structural.Concrete.REXHook REXHook(RebarHookType hookTypes)
    {
      if (hookTypes != null)
      {
        // The converted hook keeps every value as returned except the angle, which is brought into
        // REX angle units.
        REX.Common.Structural.Concrete.REXHook myHook = REXUtilities.ConvertToREXHook(hookTypes);
        if (null != myHook)
        {
          myHook.Angle = REXUtilities.REXUnitAngle(ThisContext, myHook.Angle);
          return myHook;
        }
      }
      return null;
    }
    /// <summary>
    /// Creation of rebar steel material of REX type by rebar for Revit
    /// </summary>
    /// <param name="rebarTypes"></param>
    /// <returns></returns>
    public REX.Common.Structural.Material.REXMaterialSteel REXMaterial(RebarBarType rebarTypes)
    {
      if (rebarTypes != null)
      {
        // Only a steel material is returned; a material of another REX type, or none, gives null.
        REX.Common.Structural.Material.REXMaterial myMaterial = REXUtilities.GetREXMaterial(m_activeDocument, rebarTypes);
        if (null != (myMaterial as REX.Common.Structural.Material.REXMaterialSteel))
        {
          // Convertation Rebar and Material to REX unit
          ConvertMaterialToRexUnit(myMaterial as REX.Common.Structural.Material.REXMaterialSteel);
          // Stresses, moduli, unit weight and thermal expansion were converted to REX units in
          // place on this same object.
          return myMaterial as REX.Common.Structural.Material.REXMaterialSteel;
        }
      }
      return null;
    }
    /// <summary>
    /// Get Family Material
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<Material> FamilyMaterial { get { return new System.Collections.ObjectModel.ReadOnlyCollection<Material>(m_mateTypes); } }
    /// <summary>
    /// Get Family Bars
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<RebarBarType> FamilyBars { get { return new System.Collections.ObjectModel.ReadOnlyCollection<RebarBarType>(m_rebarTypes); } }
    /// <summary>
    /// Get Family Hooks
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<RebarHookType> FamilyHooks { get { return new System.Collections.ObjectModel.ReadOnlyCollection<RebarHookType>(m_hookTypes); } }
    /// <summary>
    /// Get errors
    /// </summary>
    public List<REXRevitException> REXException { get { return m_Error; } }
    /// <summary>
    /// Get Family Bar from Family Bars
    /// </summary>
    /// <param name="indx"></param>
    /// <returns></returns>
    public Autodesk.Revit.DB.Structure.RebarBarType GetRebarBarType(int indx)
    {
      // A negative index or one at or past Count gives null instead of throwing.
      if (m_rebarTypes.Count > indx && indx >= 0)     return m_rebarTypes[indx];
      else                                            return null;
    }
    /// <summary>
    /// Get Family Bar matching the given bar
    /// </summary>
    /// <param name="myRebar"></param>
    /// <returns></returns>
    public Autodesk.Revit.DB.Structure.RebarBarType GetRebarBarType(REX.Common.Structural.Concrete.REXBar myRebar)
    {
      // Lookup only: SearchBarObject with addNew false never creates a type, and returns null when
      // no cached type matches.
      if (null != myRebar)
        return SearchBarObject(myRebar, false);
      return null;
    }
    /// <summary>
    /// Get Family Hook from Family Hooks
    /// </summary>
    /// <param name="indx"></param>
    /// <returns></returns>
    public Autodesk.Revit.DB.Structure.RebarHookType GetRebarHookType(int indx)
    {
      // A negative index or one at or past Count gives null instead of throwing.
      if (m_hookTypes.Count > indx && indx >= 0) return m_hookTypes[indx];
      else                                       return null;
    }
    /// <summary>
    /// Get Family Hook matching the given hook
    /// </summary>
    /// <param name="myHook"></param>
    /// <param name="Style"></param>
    /// <returns></returns>
    public Autodesk.Revit.DB.Structure.RebarHookType GetRebarHookType(REX.Common.Structural.Concrete.REXHook myHook, RebarStyle Style)
    {
      // Lookup only; SearchHookObject with addNew false returns null when no cached hook of the
      // given style matches.
      return SearchHookObject(myHook, Style, false);
    }
    /// <summary>
    /// Add new hook if family Hook not contain it
    /// </summary>
    /// <param name="myHook"></param>
    /// <param name="Style"></param>
    /// <returns></returns>
    public RebarHookType SetHook(REX.Common.Structural.Concrete.REXHook myHook, RebarStyle Style)
    {
      // Finds a cached hook of this style that matches myHook or creates one from the first cached
      // hook type; a hook whose angle is 0 yields null.
      if (null != myHook)
      {
        return SearchHookObject(myHook, Style, true);
      }
      return null;
    }
    /// <summary>
    /// Add new bar if family Bar not contain it
    /// </summary>
    /// <param name="myRebar"></param>
    /// <returns></returns>
    public RebarBarType SetRebar(REX.Common.Structural.Concrete.REXBar myRebar)
    {
      // SearchBarObject reads parameter 0 of the bar, so a bar without parameters is rejected here
      // before the search.
      if (null != myRebar && myRebar.CountParameter >= 1)
      {
        return SearchBarObject(myRebar, true);
      }
      return null;
    }
    /// <summary>
    /// Set material parametr for rebar
    /// </summary>
    /// <param name="rebarTypes"></param>
    /// <param name="myMaterial"></param>
    /// <returns></returns>
    public Material SetMaterial(RebarBarType rebarTypes, REX.Common.Structural.Material.REXMaterialSteel myMaterial)
    {
      if (null != myMaterial && rebarTypes != null)
      {
        // A matching material is found or created first, then assigned to the bar type; if the
        // assignment reports failure, null is returned even though a new material may already have
        // been added to the document.
        Material material = SearchMaterialObject(myMaterial, true);
        if (REXUtilities.SetMaterial(rebarTypes, material))
          return material;
      }
      return null;
    }
    /// <summary>
    /// Getting material parameters of the rebar
    /// </summary>
    /// <param name="rebarTypes"></param>
    /// <returns></returns>
    public Material GetMaterial(RebarBarType rebarTypes)
    {
      if (rebarTypes != null)
      {
        // The material is found through the element id in the bar type's analytical material
        // parameter; an id that resolves to no element, or to a non-Material element, gives null.
        ElementId materialTypeId = rebarTypes.get_Parameter(BuiltInParameter.RELEVANT_ANALYTICAL_MATERIAL_TYPE_PARAM).AsElementId();

        Element elMaterial = m_activeDocument.GetElement(materialTypeId);
        if (elMaterial != null) 
          return elMaterial as Material;
      }
      return null;
    }

    public List<Autodesk.Revit.DB.Structure.RebarBarType> GetDocumentRebarBarTypes () {
      List<Autodesk.Revit.DB.Structure.RebarBarType> result = new List<RebarBarType>();

      // Collects every RebarBarType in the active document; the cast and null check keep only
      // elements of that type.
      FilteredElementIterator elements = new FilteredElementCollector (m_activeDocument).OfClass(typeof (Autodesk.Revit.DB.Structure.RebarBarType)).GetElementIterator();
      elements.Reset();
      while (elements.MoveNext()) {
        Autodesk.Revit.DB.Structure.RebarBarType rebarBarType = elements.Current as Autodesk.Revit.DB.Structure.RebarBarType;
        if (rebarBarType != null)
          result.Add(rebarBarType);
      }
      return result;
    }

    public List<Autodesk.Revit.DB.Structure.RebarHookType> GetDocumentRebarHookTypes () {
      List<Autodesk.Revit.DB.Structure.RebarHookType> result = new List<RebarHookType>();

      // Same collection pattern for hook types; GetRebarTypes uses this list to fill m_hookTypes.
      FilteredElementIterator elements = new FilteredElementCollector (m_activeDocument).OfClass(typeof (Autodesk.Revit.DB.Structure.RebarHookType)).GetElementIterator();
      elements.Reset();
      while (elements.MoveNext()) {
        Autodesk.Revit.DB.Structure.RebarHookType rebarHookType = elements.Current as Autodesk.Revit.DB.Structure.RebarHookType;
        if (rebarHookType != null)
          result.Add(rebarHookType);
      }
      return result;
    }

    public List<Autodesk.Revit.DB.Structure.RebarShape> GetDocumentRebarShapes () {
      List<Autodesk.Revit.DB.Structure.RebarShape> result = new List<RebarShape>();

      // Same collection pattern for rebar shapes, feeding m_shapeTypes.
      FilteredElementIterator elements = new FilteredElementCollector (m_activeDocument).OfClass(typeof (Autodesk.Revit.DB.Structure.RebarShape)).GetElementIterator();
      elements.Reset();
      while (elements.MoveNext()) {
        Autodesk.Revit.DB.Structure.RebarShape rebarShape = elements.Current as Autodesk.Revit.DB.Structure.RebarShape;
        if (rebarShape != null)
          result.Add(rebarShape);
      }
      return result;
    }

    public List<Autodesk.Revit.DB.Structure.RebarCoverType> GetDocumentRebarCoverTypes () {
      List<Autodesk.Revit.DB.Structure.RebarCoverType> result = new List<RebarCoverType>();

      // Same collection pattern for cover types; GetRebarTypes does not call this one, so cover
      // types are not cached.
      FilteredElementIterator elements = new FilteredElementCollector (m_activeDocument).OfClass(typeof (Autodesk.Revit.DB.Structure.RebarCoverType)).GetElementIterator();
      elements.Reset();
      while (elements.MoveNext()) {
        Autodesk.Revit.DB.Structure.RebarCoverType rebarHookType = elements.Current as Autodesk.Revit.DB.Structure.RebarCoverType;
        if (rebarHookType != null)
          result.Add(rebarHookType);
      }
      return result;
    }


    /// <summary>
    /// Read-only views over the element lists filled by the Generate methods; they reflect later
    /// additions and clears.
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<Rebar> GetDrawRebar { get { return new System.Collections.ObjectModel.ReadOnlyCollection<Rebar>(m_drawRebars); } }
    public System.Collections.ObjectModel.ReadOnlyCollection<AreaReinforcement> GetDrawAreaReinf { get { return new System.Collections.ObjectModel.ReadOnlyCollection<AreaReinforcement>(m_drawAreaReinf); } }
    /// <summary>
    /// Getting bar diameter in internal units
    /// </summary>
    /// <param name="rType"></param>
    /// <returns></returns>
    public double GetDiameter(RebarBarType rebarTypes)
    {
      // The diameter is converted from Revit internal units to the REX diameter unit; 0 means a
      // null bar type or a missing diameter parameter.
      if (rebarTypes != null)
      {
        Parameter diam = rebarTypes.get_Parameter(BuiltInParameter.REBAR_BAR_DIAMETER);
        if (diam != null) return REXUtilities.REXUnitDiam(ThisContext, diam.AsDouble());
      }
      return 0;
    }
    /// <summary>
    /// Getting bar bend diameter in internal units
    /// </summary>
    /// <param name="rebarTypes"></param>
    /// <returns></returns>
    public double GetBendDiameter(RebarBarType rebarTypes, Rebar rebar)
    {
      // The bend parameter depends on the bar's style, so the shape element is read from the
      // rebar's own document; a missing shape gives 0.
      RebarShape rshape = rebar.Document.GetElement(rebar.GetShapeId()) as RebarShape;
      if (rshape != null) return GetBendDiameter(rebarTypes, rshape.RebarStyle);
      return 0;
    }
    /// <summary>
    /// Getting bar bend diameter in internal units
    /// </summary>
    /// <param name="rebarTypes"></param>
    /// <param name="styleBar"></param>
    /// <returns></returns>
    public double GetBendDiameter(RebarBarType rebarTypes, RebarStyle styleBar)
    {
      if (rebarTypes != null)
      {
        Parameter Bend;
        // Stirrup and tie bars use their own bend diameter parameter; every other style reads the
        // standard bend diameter.
        if (styleBar == RebarStyle.StirrupTie)
          Bend = rebarTypes.get_Parameter(BuiltInParameter.REBAR_BAR_BEND_DIAMETER_FOR_STIRRUP_TIE);
        else
          Bend = rebarTypes.get_Parameter(BuiltInParameter.REBAR_BAR_BEND_DIAMETER);
        if (Bend != null) return REXUtilities.REXUnitDiam(ThisContext, Bend.AsDouble());
      }
      return 0;
    }
    /// <summary>
    /// Getting hook angle in internal units
    /// </summary>
    /// <param name="hookTypes"></param>
    /// <returns></returns>
    public double GetHookAng(RebarHookType hookTypes)
    {
      if (hookTypes != null)
      {
        // Only the 90-degree hook angle parameter is read and converted to REX angle units; a null
        // hook or missing parameter gives 0.
        Parameter hookAng = hookTypes.get_Parameter(BuiltInParameter.REBAR_HOOK_90_DEGREE_ANGLE);
        if (hookAng != null) return REXUtilities.REXUnitAngle(ThisContext, hookAng.AsDouble());
      }
      return 0;
    }
    /// <summary>
    /// Getting coefficient of the length of the hook
    /// </summary>
    /// <param name="hookTypes"></param>
    /// <returns></returns>
    public double GetHookLenFactor(RebarHookType hookTypes)
    {
      if (hookTypes != null) 
      {
        // Returned as the raw parameter value, a ratio to the bar diameter, so no unit conversion
        // applies.
        Parameter hookLenFactor = hookTypes.get_Parameter(BuiltInParameter.REBAR_HOOK_90_DEGREE_LENGTH_FACTOR);
        if (hookLenFactor != null) return hookLenFactor.AsDouble();
      }
      return 0;
    }
    /// <summary>
    /// Getting coefficient of the length of the hook
    /// </summary>
    /// <param name="rebarTypes"></param>
    /// <param name="hookTypes"></param>
    /// <param name="rebarStyle"></param>
    /// <returns></returns>
    public double GetHookLenFactor(RebarBarType rebarTypes, RebarHookType hookTypes, RebarStyle rebarStyle)
    {
      // Derives the length factor from the bar's stored hook length: a quarter of the bend
      // circumference is removed and the rest is divided by the diameter. With diameter 10, bend
      // diameter 40 and hook length 150, bendLen is π·40 ≈ 125.66, len1 ≈ 31.42, and the factor is
      // (150 − 31.42) / 10 ≈ 11.86.
      double Diam = GetDiameter(rebarTypes);
      double bendLen = 2 * Math.PI * GetBendDiameter(rebarTypes, rebarStyle) / 2;
      double len1 = bendLen / 4;
      if (Diam != 0)
        return (REXUtilities.REXUnitDiam(ThisContext, rebarTypes.GetHookLength(hookTypes.Id)) - len1) / Diam;
      return 0;
    }
    /// <summary>
    /// Getting hook style
    /// </summary>
    /// <param name="hookTypes"></param>
    /// <returns></returns>
    public RebarStyle GetHookStyle(RebarHookType hookTypes)
    {
      // A style parameter equal to 1 means stirrup or tie; any other value, a missing parameter or
      // a null hook type gives Standard.
      if (hookTypes != null  )
      {
        Parameter hookStyle = hookTypes.get_Parameter(BuiltInParameter.REBAR_HOOK_STYLE);
        if (hookStyle != null && hookStyle.AsInteger() == 1) return RebarStyle.StirrupTie;
      }
      return RebarStyle.Standard;
    }
    /// <summary>
    /// Getting steel name of the rebar material from document
    /// </summary>
    /// <param name="rebarTypes"></param>
    /// <returns></returns>
    public string GetSteelName(RebarBarType rebarTypes)
    {
      if (rebarTypes != null)
      {
        // Name of the material referenced by the analytical material parameter; an empty string
        // means a null bar type or no element behind the id.
        ElementId materialTypeId = rebarTypes.get_Parameter(BuiltInParameter.RELEVANT_ANALYTICAL_MATERIAL_TYPE_PARAM).AsElementId();
        Element elMaterial       = m_activeDocument.GetElement(materialTypeId);
        if (elMaterial != null) 
          return elMaterial.Name;
      }
      return "";
    }
    /// <summary>
    /// Getting steel name of category of rebar material from document
    /// </summary>
    /// <param name="rebarTypes"></param>
    /// <returns></returns>
    public string GetSteelNameCategory(RebarBarType rebarTypes)
    {
      if (rebarTypes != null)
      { 
        // Reads the material assigned to the bar type's category rather than to the type itself;
        // empty when the category has none.
        Material steelMat = rebarTypes.Category.Material;
        if (steelMat != null) return steelMat.Name;
      }
      return "";
    }
    /// <summary>
    /// Getting length of bar rebar in internal units
    /// </summary>
    /// <param name="rebarObj"></param>
    /// <returns></returns>
    public double GetLength(Rebar rebarObj)
    {
      if (rebarObj != null)
      {
        // Returned as the parameter's stored double, in Revit internal units, without REX
        // conversion.
        Parameter param = rebarObj.get_Parameter(BuiltInParameter.REBAR_ELEM_LENGTH);
        if (param != null)
          return param.AsDouble();
      }
      return 0;
    }
    /// <summary>
    /// Getting path for load family rebar with AccessDB
    /// </summary>
    /// <returns></returns>
    public string GetDbPath()
    {
      // Empty when the database description could not be created in the constructor.
      if (m_RebarDbDesc != null)
        return m_RebarDbDesc.Directory;
      return "";
    }
    /// <summary>
    /// Getting type of area reinforcement
    /// </summary>
    /// <param name="doc"></param>
    /// <returns></returns>
    public ElementId GetAreaReinforcementType(Document doc)
    {
      //find created type
      ICollection<ElementId> rrTypes = new FilteredElementCollector(doc).OfClass(typeof(AreaReinforcementType)).ToElementIds();
      // The first area reinforcement type found is returned; only when the document holds none is
      // a default type created, which needs an open transaction like any document change.
      if (rrTypes.Count > 0)
      {
        IEnumerator<ElementId> it = rrTypes.GetEnumerator();
        it.Reset();
        while (it.MoveNext())
        {
          return it.Current;
        }
      }
      // else create new type
      return AreaReinforcementType.CreateDefaultAreaReinforcementType(doc);
    }
    /// <summary>
    /// Clear array of DataDrawBars
    /// </summary>
    public void ClearDrawRebar()
    {
      // Only forgets the recorded Rebar elements; the Revit elements themselves stay in the
      // document and area reinforcement records are kept.
      m_drawRebars.Clear();
    }
    /// <summary>
    /// Clear array of Stirrup
    /// </summary>
    public void ClearStirrups()
    {
      if (m_Stirrup != null)   m_Stirrup.Clear();
    }
    /// <summary>
    /// Clear array of main bars
    /// </summary>
    public void ClearBarsMain()
    {
      if (m_MainBar != null)   m_MainBar.Clear();
    }
    /// <summary>
    /// Clear array of zone bars
    /// </summary>
    public void ClearZoneBars()
    {
      if (m_ZoneBar != null)   m_ZoneBar.Clear();
    }
    /// <summary>
    /// Define shape of Stirrup and save it on array
    /// </summary>
    /// <param name="pline"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <returns></returns>
    public virtual int DefineStirrup(double[] pline, double[] normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Builds a polyline stirrup template: one bar type, start and end hooks with their
      // orientations, and the normal taken from the first point of the normal array.
      RebarBarType[] arrRebar = { rebarType };
      RebarHookType[] arrHook = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      // DoubleArrayToXYZArray turns the flat array into points; only the first point is used as
      // the normal vector.
      XYZArray normal_xyz = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(normal);
      DataDrawBars dBar = new DataDrawBars();
      dBar.Types       = REXTypeRebar.isLine;
      dBar.Normal      = normal_xyz[0];
      dBar.Geom        = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(pline);
      dBar.Hooks       = arrHook;
      dBar.HooksOrient = arrOrient;
      dBar.IsStirrup   = true;
      dBar.Rebar       = arrRebar;
      // With no separate distribution direction, the set is distributed along a copy of the
      // normal, so GenerateObjectZones later places the bars on the normal side.
      dBar.DistrDir    = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      // Polyline templates never set angles or radius, so these conversions act on the values a
      // new DataDrawBars starts with; they keep every template in Revit units whatever its kind.
      dBar.EndAng      = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng    = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius      = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      // Points are converted last into a new array; the normal is left as given because it is a
      // direction, not a length.
      dBar.Geom        = ConvertArrayToRevitUnit(dBar.Geom);
      m_Stirrup.Add(dBar); 
      // The returned index stays valid until ClearStirrups, Clear or Initialize empties the list.
      return m_Stirrup.Count - 1;
    }
    /// <summary>
    /// Define shape of Stirrup and save it on array
    /// </summary>
    /// <param name="pline"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <param name="distrDir"></param>
    /// <returns></returns>
    public virtual int DefineStirrup(double[] pline, double[] normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, double[] distrDir)
    {
      // Same as the overload above, but the distribution direction is given separately instead of
      // copied from the normal.
      RebarBarType[] arrRebar = { rebarType };
      RebarHookType[] arrHook = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray normal_xyz = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(normal);
      DataDrawBars dBar = new DataDrawBars();
      dBar.Types        = REXTypeRebar.isLine;
      dBar.Normal       = normal_xyz[0];
      dBar.Geom         = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(pline);
      dBar.Hooks        = arrHook;
      dBar.HooksOrient  = arrOrient;
      dBar.IsStirrup    = true;
      dBar.Rebar        = arrRebar;
      XYZArray distr    = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(distrDir);
      // A distribution direction that differs from the normal makes GenerateObjectZones lay the
      // set off the normal side.
      dBar.DistrDir     = distr[0];
      dBar.EndAng       = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng     = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius       = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom         = ConvertArrayToRevitUnit(dBar.Geom);
      m_Stirrup.Add(dBar);
      return m_Stirrup.Count - 1;
    }
    /// <summary>
    /// Define shape of Stirrup and save it on array
    /// </summary>
    /// <param name="pline"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <returns></returns>
    public virtual int DefineStirrup(XYZArray pline, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Takes points and normal as Revit objects; the caller's pline is stored briefly and then
      // replaced by a converted copy, so the caller's array is left as it was.
      RebarBarType[] arrRebar = { rebarType };
      RebarHookType[] arrHook = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      DataDrawBars dBar = new DataDrawBars();
      dBar.Types = REXTypeRebar.isLine;
      dBar.Normal = normal;
      dBar.Geom =  pline;
      dBar.Hooks = arrHook;
      dBar.HooksOrient = arrOrient;
      dBar.IsStirrup = true;
      dBar.Rebar = arrRebar;
      // Distribution follows a copy of the normal, so later flips of the template normal in
      // GenerateObjectZones do not move this direction.
      dBar.DistrDir = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom = ConvertArrayToRevitUnit(dBar.Geom);
      m_Stirrup.Add(dBar);
      return m_Stirrup.Count - 1;
    }
    /// <summary>
    /// Define shape of Stirrup and save it on array
    /// </summary>
    /// <param name="pline"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <param name="distrDir"></param>
    /// <returns></returns>
    public virtual int DefineStirrup(XYZArray pline, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, XYZ distrDir)
    {
      // Like the overload above, with an explicit distribution direction stored as passed.
      RebarBarType[] arrRebar = { rebarType };
      RebarHookType[] arrHook = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      DataDrawBars dBar = new DataDrawBars();
      dBar.Types = REXTypeRebar.isLine;
      dBar.Normal = normal;
      dBar.Geom =  pline;
      dBar.Hooks = arrHook;
      dBar.HooksOrient = arrOrient;
      dBar.IsStirrup = true;
      dBar.Rebar = arrRebar;
      // Stored without copying, unlike the copied normal in the overloads without distrDir.
      dBar.DistrDir = distrDir;
      dBar.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom = ConvertArrayToRevitUnit(dBar.Geom);
      m_Stirrup.Add(dBar);
      return m_Stirrup.Count - 1;
    }
    /// <summary>
    /// Define shaper of Stirrup and save it on array
    /// </summary>
    /// <param name="centerPt"></param>
    /// <param name="startAng"></param>
    /// <param name="endAng"></param>
    /// <param name="rad"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <returns></returns>
    public virtual int DefineStirrup(double[] centerPt, double startAng, double endAng, double rad, double[] normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Arc stirrup template: Geom holds only the centre point, and the bar is described by start
      // and end angles and radius, which are converted to Revit units here before storing.
      RebarBarType[] arrRebar = { rebarType };
      RebarHookType[] arrHook = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray normal_xyz = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(normal);
      DataDrawBars dBar = new DataDrawBars();
      dBar.Types       = REXTypeRebar.isCirc;
      dBar.Normal      = normal_xyz[0];
      // The centre is the first point of the converted array and is itself converted to Revit
      // units a few lines below.
      dBar.Geom        = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(centerPt);
      dBar.StartAng    = startAng;
      dBar.EndAng      = endAng;
      dBar.Radius      = rad;
      dBar.Hooks       = arrHook;
      dBar.HooksOrient = arrOrient;
      dBar.IsStirrup   = true;
      dBar.Rebar       = arrRebar;
      dBar.DistrDir    = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng      = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng    = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius      = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom        = ConvertArrayToRevitUnit(dBar.Geom);
      m_Stirrup.Add(dBar); 
      return m_Stirrup.Count - 1;
    }
    /// <summary>
    /// Define shaper of Stirrup and save it on array
    /// </summary>
    /// <param name="centerPt"></param>
    /// <param name="startAng"></param>
    /// <param name="endAng"></param>
    /// <param name="rad"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <param name="distrDir"></param>
    /// <returns></returns>
    public virtual int DefineStirrup(double[] centerPt, double startAng, double endAng, double rad, double[] normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, double[] distrDir)
    {
      // Arc stirrup template with a separate distribution direction.
      RebarBarType[] arrRebar = { rebarType };
      RebarHookType[] arrHook = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray normal_xyz       = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(normal);
      DataDrawBars dBar         = new DataDrawBars();
      dBar.Types                = REXTypeRebar.isCirc;
      dBar.Normal               = normal_xyz[0];
      dBar.Geom                 = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(centerPt);
      dBar.StartAng             = startAng;
      dBar.EndAng               = endAng;
      dBar.Radius               = rad;
      dBar.Hooks                = arrHook;
      dBar.HooksOrient          = arrOrient;
      dBar.IsStirrup            = true;
      dBar.Rebar                = arrRebar;
      // Only the first point of distrDir is used as the direction vector.
      dBar.DistrDir             = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(distrDir)[0];
      dBar.EndAng               = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng             = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius               = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                 = ConvertArrayToRevitUnit(dBar.Geom);
      m_Stirrup.Add(dBar);
      return m_Stirrup.Count - 1;
    }
    /// <summary>
    /// Define shaper of Stirrup and save it on array
    /// </summary>
    /// <param name="centerPt"></param>
    /// <param name="startAng"></param>
    /// <param name="endAng"></param>
    /// <param name="rad"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <returns></returns>
    public virtual int DefineStirrup(XYZ centerPt, double startAng, double endAng, double rad, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Arc stirrup template from Revit objects, distribution following a copy of the normal.
      RebarBarType[] arrRebar = { rebarType };
      RebarHookType[] arrHook = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      // The single centre point is wrapped in an XYZArray so arc templates share the Geom layout
      // the generators read, with the centre at index 0.
      XYZArray centrPt = new XYZArray();
      centrPt.Append(centerPt);
      DataDrawBars dBar   = new DataDrawBars();
      dBar.Types          = REXTypeRebar.isCirc;
      dBar.Normal         = normal;
      dBar.Geom           = centrPt;
      dBar.StartAng       = startAng;
      dBar.EndAng         = endAng;
      dBar.Radius         = rad;
      dBar.Hooks          = arrHook;
      dBar.HooksOrient    = arrOrient;
      dBar.IsStirrup      = true;
      dBar.Rebar          = arrRebar;
      dBar.DistrDir       = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng         = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng       = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius         = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom           = ConvertArrayToRevitUnit(dBar.Geom);
      m_Stirrup.Add(dBar); 
      return m_Stirrup.Count - 1;
    }
    /// <summary>
    /// Define shaper of Stirrup and save it on array
    /// </summary>
    /// <param name="centerPt"></param>
    /// <param name="startAng"></param>
    /// <param name="endAng"></param>
    /// <param name="rad"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <param name="distrDir"></param>
    /// <returns></returns>
    public virtual int DefineStirrup(XYZ centerPt, double startAng, double endAng, double rad, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, XYZ distrDir)
    {
      // Arc stirrup template from Revit objects with an explicit distribution direction.
      RebarBarType[] arrRebar = { rebarType };
      RebarHookType[] arrHook = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray centrPt = new XYZArray();
      centrPt.Append(centerPt);
      DataDrawBars dBar = new DataDrawBars();
      dBar.Types        = REXTypeRebar.isCirc;
      dBar.Normal       = normal;
      dBar.Geom         = centrPt;
      dBar.StartAng     = startAng;
      dBar.EndAng       = endAng;
      dBar.Radius       = rad;
      dBar.Hooks        = arrHook;
      dBar.HooksOrient  = arrOrient;
      dBar.IsStirrup    = true;
      dBar.Rebar        = arrRebar;
      // Stored as passed; GenerateObjectZones compares it with the normal to choose the side of
      // the set.
      dBar.DistrDir     = distrDir;
      dBar.EndAng       = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng     = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius       = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom         = ConvertArrayToRevitUnit(dBar.Geom);
      m_Stirrup.Add(dBar);
      return m_Stirrup.Count - 1;
    }
    /// <summary>
    /// Define shape of main bar
    /// </summary>
    /// <param name="pline"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <returns></returns>
    public virtual int DefineBar(double[] pline, double[] normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Same as the polyline stirrup overload except that the stirrup flag is not set and the
      // template goes to m_ZoneBar.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray normal_xyz           = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(normal);
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isLine;
      dBar.Normal                   = normal_xyz[0];
      dBar.Geom                     = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(pline);
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.Rebar                    = arrRebar;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      m_ZoneBar.Add(dBar); 
      // Index into m_ZoneBar; using it with a stirrup draw method would address a different list.
      return m_ZoneBar.Count - 1;
    }
    /// <summary>
    /// Define shape of main bar
    /// </summary>
    /// <param name="pline"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <param name="distrDir"></param>
    /// <returns></returns>
    public virtual int DefineBar(double[] pline, double[] normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, double[] distrDir)
    {
      // Polyline bar template with a separate distribution direction taken from the first point of
      // distrDir.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray normal_xyz           = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(normal);
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isLine;
      dBar.Normal                   = normal_xyz[0];
      dBar.Geom                     = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(pline);
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.Rebar                    = arrRebar;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(distrDir)[0];
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      m_ZoneBar.Add(dBar); 
      return m_ZoneBar.Count - 1;
    }
    /// <summary>
    /// Define shape of main bar
    /// </summary>
    /// <param name="pline"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <returns></returns>
    public virtual int DefineBar(XYZArray pline, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Polyline bar template from Revit objects, distribution following a copy of the normal.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isLine;
      dBar.Normal                   = normal;
      dBar.Geom                     = pline;
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.Rebar                    = arrRebar;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      m_ZoneBar.Add(dBar);
      return m_ZoneBar.Count - 1;
    }
    /// <summary>
    /// Define shape of main bar
    /// </summary>
    /// <param name="pline"></param>
    /// <param name="normal"></param>
    /// <param name="rebarType"></param>
    /// <param name="rebarHook1"></param>
    /// <param name="rebarHook2"></param>
    /// <param name="OrientHook1"></param>
    /// <param name="OrientHook2"></param>
    /// <param name="distrDir"></param>
    /// <returns></returns>
    public virtual int DefineBar(XYZArray pline, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, XYZ distrDir)
    {
      // Polyline bar template from Revit objects with an explicit distribution direction, stored
      // as passed.
      RebarBarType[] arrRebar = { rebarType };
      RebarHookType[] arrHook = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      DataDrawBars dBar = new DataDrawBars();
      dBar.Types = REXTypeRebar.isLine;
      dBar.Normal = normal;
      dBar.Geom =  pline;
      dBar.Hooks = arrHook;
      dBar.HooksOrient = arrOrient;
      dBar.Rebar = arrRebar;
      dBar.DistrDir = distrDir;
      dBar.EndAng = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom = ConvertArrayToRevitUnit(dBar.Geom);
      m_ZoneBar.Add(dBar);
      return m_ZoneBar.Count - 1;
    }
    /// <summary>
    /// Draw zone of stirrups defined earlier
    /// </summary>
    /// <param name="indexStirr"></param>
    /// <param name="HostObj"></param>
    /// <param name="start"></param>
    /// <param name="space"></param>
    /// <param name="count"></param>
    /// <returns></returns>
    public virtual bool DrawZoneStirr(int indexStirr, Element HostObj, double start, double space, int count)
    {
      // Nothing is drawn and false is returned when count is zero or less or when the index is not
      // below the number of stored stirrups.
      if (count > 0 && indexStirr < m_Stirrup.Count)
      {
        GroupRebar sbz  = new GroupRebar();
        sbz.StartZone   = start;
        sbz.Space       = space;
        sbz.Count       = count;
        // The host is written into the stored template, so it stays there for later draws of the
        // same index.
        m_Stirrup[indexStirr].HostObj = HostObj;
        // A straight zone sets only StartZone, Space and Count; radius, angles and centre keep the
        // GroupRebar's initial values and are converted only to keep every field in Revit units.
        sbz.Radius      = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
        sbz.Space       = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
        sbz.StartZone   = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
        sbz.EndAng      = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
        sbz.StartAng    = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
        sbz.CenetrPt    = ConvertPointToRevitUnit(sbz.CenetrPt);
        // GenerateObjectZones creates one Rebar and lays it out as a set of count bars spaced by
        // Space.
        return GenerateObjectZones(sbz, m_Stirrup[indexStirr]);
      }
      return false;
    }
    /// <summary>
    /// Draw zone of stirrups defined earlier along an arc
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawZoneStirrArc(int indexStirr, Element HostObj, double[] centerPt, double radius, double start, double space, int count, REXTurnAngleOrient rotDirect)
    {
      // An arc zone rotates the stored template about centerPt; GenerateObjectZonesArc makes one
      // separate Rebar per position instead of one set.
      if (count > 0 && indexStirr < m_Stirrup.Count)
      {
        XYZArray centrPt = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(centerPt);
        GroupRebar sbz  = new GroupRebar();
        sbz.StartZone   = start;
        sbz.Space       = space;
        sbz.Count       = count;
        sbz.CenetrPt    = centrPt[0];
        sbz.Radius      = radius;
        // rotDirect picks the sign of every rotation: clockwise negates the angles in
        // GenerateObjectZonesArc.
        sbz.OrientAng   = rotDirect;
        m_Stirrup[indexStirr].HostObj = HostObj;
        sbz.Radius      = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
        sbz.Space       = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
        sbz.StartZone   = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
        sbz.EndAng      = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
        sbz.StartAng    = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
        sbz.CenetrPt    = ConvertPointToRevitUnit(sbz.CenetrPt);
        return GenerateObjectZonesArc(sbz, m_Stirrup[indexStirr]);
      }
      return false;
    }
    /// <summary>
    /// Draw zone of stirrups defined earlier along an arc
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawZoneStirrArc(int indexStirr, Element HostObj, XYZ centerPt, double radius, double start, double space, int count, REXTurnAngleOrient rotDirect)
    {
      // Same as the double-array overload, taking the centre as an XYZ.
      if (count > 0 && indexStirr < m_Stirrup.Count)
      {
        GroupRebar sbz  = new GroupRebar();
        sbz.StartZone   = start;
        sbz.Space       = space;
        sbz.Count       = count;
        sbz.CenetrPt    = centerPt;
        sbz.Radius      = radius;
        sbz.OrientAng   = rotDirect;
        m_Stirrup[indexStirr].HostObj = HostObj;
        sbz.Radius      = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
        sbz.Space       = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
        sbz.StartZone   = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
        sbz.EndAng      = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
        sbz.StartAng    = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
        sbz.CenetrPt    = ConvertPointToRevitUnit(sbz.CenetrPt);
        return GenerateObjectZonesArc(sbz, m_Stirrup[indexStirr]);
      }
      return false;
    }
    /// <summary>
    /// Draw zone of bars defined earlier
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawZoneBars(int indexBar, Element HostObj, double start, double space, int count)
    {
      // Straight zone of bars; bounds checks and conversions match DrawZoneStirr, but the index
      // refers to m_ZoneBar.
      if (count > 0 && indexBar < m_ZoneBar.Count)
      {
        GroupRebar sbz  = new GroupRebar();
        sbz.StartZone   = start;
        sbz.Space       = space;
        sbz.Count       = count;
        // The host is stored in the bar template and kept for later draws of that index.
        m_ZoneBar[indexBar].HostObj = HostObj;
        sbz.Radius      = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
        sbz.Space       = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
        sbz.StartZone   = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
        sbz.EndAng      = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
        sbz.StartAng    = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
        sbz.CenetrPt    = ConvertPointToRevitUnit(sbz.CenetrPt);
        return GenerateObjectZones(sbz, m_ZoneBar[indexBar]);
      }
      return false;
    }
    /// <summary>
    /// Draw zone of bars defined earlier along an arc
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawZoneBarsArc(int indexBar, Element HostObj, double[] centerPt, double radius, double start, double space, int count, REXTurnAngleOrient rotDirect)
    {
      // Arc zone of bars stored by DefineBar, one Rebar per position around centerPt.
      if (count > 0 && indexBar < m_ZoneBar.Count)
      {
        XYZArray centrPt = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(centerPt);
        GroupRebar sbz  = new GroupRebar();
        sbz.StartZone   = start;
        sbz.Space       = space;
        sbz.Count       = count;
        sbz.CenetrPt    = centrPt[0];
        sbz.Radius      = radius;
        sbz.OrientAng   = rotDirect;
        m_ZoneBar[indexBar].HostObj = HostObj;
        sbz.Radius      = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
        sbz.Space       = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
        sbz.StartZone   = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
        sbz.EndAng      = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
        sbz.StartAng    = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
        sbz.CenetrPt    = ConvertPointToRevitUnit(sbz.CenetrPt);
        return GenerateObjectZonesArc(sbz, m_ZoneBar[indexBar]);
      }
      return false;
    }
    /// <summary>
    /// Draw zone of bars defined earlier along an arc
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawZoneBarsArc(int indexBar, Element HostObj, XYZ centerPt, double radius, double start, double space, int count, REXTurnAngleOrient rotDirect)
    {
      // Same as the overload above, with the centre given as an XYZ.
      if (count > 0 && indexBar < m_ZoneBar.Count)
      {
        GroupRebar sbz  = new GroupRebar();
        sbz.StartZone   = start;
        sbz.Space       = space;
        sbz.Count       = count;
        sbz.CenetrPt    = centerPt;
        sbz.Radius      = radius;
        sbz.OrientAng   = rotDirect;
        m_ZoneBar[indexBar].HostObj = HostObj;
        sbz.Radius      = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
        sbz.Space       = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
        sbz.StartZone   = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
        sbz.EndAng      = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
        sbz.StartAng    = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
        sbz.CenetrPt    = ConvertPointToRevitUnit(sbz.CenetrPt);
        return GenerateObjectZonesArc(sbz, m_ZoneBar[indexBar]);
      }
      return false;
    }
    /// <summary>
    /// Draw single bar along a polyline
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawSingleBars(Element HostObj, double[] pline, double[] normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Builds a single template that is not stored in any list and generates one Rebar from it;
      // the host is set directly on the template.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray normal_xyz           = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(normal);
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isLine;
      dBar.Geom                     = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(pline);
      dBar.Normal                   = normal_xyz[0];
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.Rebar                    = arrRebar;
      // Unlike zone templates, the host is fixed here because the template is not stored for later
      // draws.
      dBar.HostObj                  = HostObj;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      // No zone offset or layout is applied; GenerateObjectBars places the bar exactly on the
      // converted points.
      return GenerateObjectBars(dBar);
    }
    /// <summary>
    /// Draw single bar along a polyline
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawSingleBars(Element HostObj, XYZArray pline, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Same as the double-array overload with Revit objects; the caller's pline is replaced by a
      // converted copy on the template.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isLine;
      dBar.Geom                     = pline;
      dBar.Normal                   = normal;
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.Rebar                    = arrRebar;
      dBar.HostObj                  = HostObj;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      return GenerateObjectBars(dBar);
    }
    /// <summary>
    /// Draw single circular bar
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawSingleBars(Element HostObj, double[] centerPt, double radius, double[] normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Circular single bar: Geom is the centre and the radius is converted, but start and end
      // angles are not set, so GenerateObjectBars builds the ring from the angles the new template
      // starts with.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray normal_xyz           = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(normal);
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isCirc;
      dBar.Geom                     = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(centerPt);
      dBar.Normal                   = normal_xyz[0];
      // The radius is converted to Revit units a few lines below with the other lengths.
      dBar.Radius                   = radius;
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.Rebar                    = arrRebar;
      dBar.HostObj                  = HostObj;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      return GenerateObjectBars(dBar);
    }
    /// <summary>
    /// Draw single circular bar
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawSingleBars(Element HostObj, XYZ centerPt, double radius, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Circular single bar from Revit objects; the centre is wrapped into a one-point XYZArray
      // for the common Geom layout.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray centrPt              = new XYZArray();
      centrPt.Append(centerPt);
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isCirc;
      dBar.Geom                     = centrPt;
      dBar.Normal                   = normal;
      dBar.Radius                   = radius;
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.Rebar                    = arrRebar;
      dBar.HostObj                  = HostObj;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      return GenerateObjectBars(dBar);
    }
    /// <summary>
    /// Draw single bar along an arc
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawSingleBarsArc(Element HostObj, double[] centerPt, double[] normal, double radius, double startAng, double endAng, REXTurnAngleOrient rotDirect, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Arc geometry travels in the GroupRebar: centre, radius and angles are converted there. The
      // DataDrawBars only carries host, bar type, hooks and normal for GenerateObjectBarsArc.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray normal_xyz           = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(normal);
      XYZArray centrPt              = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(centerPt);
      // Space and StartZone are never set for a single arc, so their conversions act on the
      // GroupRebar's initial values.
      GroupRebar sbz                = new GroupRebar();
      sbz.Radius                    = radius;
      sbz.OrientAng                 = rotDirect;
      sbz.CenetrPt                  = centrPt[0];
      sbz.StartAng                  = startAng;
      sbz.EndAng                    = endAng;
      sbz.Radius                    = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
      // Angles are converted with RevitUnitAngle, so startAng and endAng are expected in REX angle
      // units.
      sbz.Space                     = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
      sbz.StartZone                 = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
      sbz.EndAng                    = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
      sbz.StartAng                  = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
      sbz.CenetrPt                  = ConvertPointToRevitUnit(sbz.CenetrPt);
      // The template's Types value is not read by GenerateObjectBarsArc, which always builds a
      // single arc from the GroupRebar.
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isLine;
      dBar.Normal                   = normal_xyz[0];
      dBar.Geom                     = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(centerPt);
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.Rebar                    = arrRebar;
      dBar.HostObj                  = HostObj;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      return GenerateObjectBarsArc(sbz, dBar);
    }
    /// <summary>
    /// Draw single bar along an arc
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawSingleBarsArc(Element HostObj, XYZ centerPt, XYZ normal, double radius, double startAng, double endAng, REXTurnAngleOrient rotDirect, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray centrPt              = new XYZArray();
      centrPt.Append(centerPt);
      GroupRebar sbz                = new GroupRebar();
      sbz.Radius                    = radius;
      sbz.OrientAng                 = rotDirect;
      sbz.CenetrPt                  = centrPt[0];
      sbz.StartAng                  = startAng;
      sbz.EndAng                    = endAng;
      sbz.Radius                    = REXUtilities.RevitUnitChar(ThisContext, sbz.Radius);
      sbz.Space                     = REXUtilities.RevitUnitChar(ThisContext, sbz.Space);
      sbz.StartZone                 = REXUtilities.RevitUnitChar(ThisContext, sbz.StartZone);
      sbz.EndAng                    = REXUtilities.RevitUnitAngle(ThisContext, sbz.EndAng);
      sbz.StartAng                  = REXUtilities.RevitUnitAngle(ThisContext, sbz.StartAng);
      sbz.CenetrPt                  = ConvertPointToRevitUnit(sbz.CenetrPt);
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isLine;
      dBar.Normal                   = normal;
      // This overload leaves Geom unconverted; GenerateObjectBarsArc reads Geom only to test
      // whether the one-point array is closed.
      dBar.Geom                     = centrPt;
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.Rebar                    = arrRebar;
      dBar.HostObj                  = HostObj;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      // No Geom conversion follows here, unlike the double-array overload.
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      return GenerateObjectBarsArc(sbz, dBar);
    }
    /// <summary>
    /// Draw single stirrup along a polyline
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawSingleStirrup(Element HostObj, XYZArray pline, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Single polyline stirrup; the stirrup flag makes GenerateObjectBars start from the stirrup
      // style and the stirrup bend diameter.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isLine;
      dBar.Geom                     = pline;
      dBar.Normal                   = normal;
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.IsStirrup                = true;
      dBar.Rebar                    = arrRebar;
      dBar.HostObj                  = HostObj;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      return GenerateObjectBars(dBar);
    }
    /// <summary>
    /// Draw single circular stirrup
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawSingleStirrup(Element HostObj, XYZ centerPt, double radius, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Single circular stirrup built from a centre and radius, with the same unset angles as the
      // circular single bar.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray centrPt              = new XYZArray();
      centrPt.Append(centerPt);
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isCirc;
      dBar.Geom                     = centrPt;
      dBar.Normal                   = normal;
      dBar.Radius                   = radius;
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.IsStirrup                = true;
      dBar.Rebar                    = arrRebar;
      dBar.HostObj                  = HostObj;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      return GenerateObjectBars(dBar);
    }
    /// <summary>
    /// Draw spiral bar
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawSpiralBars(Element HostObj, XYZ centerPt, double radius, double height, double pitch, XYZ normal, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
    {
      // Spiral: nothing here is unit converted; centre, radius, height and pitch reach
      // GetSpiralRebar in the units the caller passed.
      RebarBarType[] arrRebar       = { rebarType };
      RebarHookType[] arrHook       = { rebarHook1, rebarHook2 };
      REXTypeHookOrient[] arrOrient = { OrientHook1, OrientHook2 };
      XYZArray centrPt              = new XYZArray();
      centrPt.Append(centerPt);
      DataDrawBars dBar             = new DataDrawBars();
      // The spiral kind is not read by GenerateObjectSpirals; it exists for any code that inspects
      // the template.
      dBar.Types                    = REXTypeRebar.isSpiral;
      dBar.Geom                     = centrPt;
      dBar.Normal                   = normal;
      dBar.Radius                   = radius;
      dBar.Hooks                    = arrHook;
      dBar.HooksOrient              = arrOrient;
      dBar.IsStirrup                = true;
      dBar.Rebar                    = arrRebar;
      dBar.HostObj                  = HostObj;
      dBar.DistrDir                 = REX.Common.Revit.Geometry.XYZExt.Clone(dBar.Normal);
      dBar.Height                   = height;
      dBar.Pitch                    = pitch;
      // GenerateObjectSpirals forces both hook orientations before building the family
      // description.
      return GenerateObjectSpirals(dBar);
    }
    /// <summary>
    /// Draw mesh (area reinforcement)
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawMesh(Element HostObj, double[] pline, double[] direction, double spaceMajor, double spaceMinor, RebarBarType rebarTypeMajor, RebarBarType rebarTypeMinor, RebarHookType rebarHookMajor, RebarHookType rebarHookMinor, int numMesh)
    {
      // Major bar and hook go to index 0 and minor to index 1; GenerateObjectMesh maps index 0 to
      // direction 1 layers and index 1 to direction 2 layers.
      RebarHookType[] arrHook       = { rebarHookMajor, rebarHookMinor };
      RebarBarType[] arrRebar       = { rebarTypeMajor, rebarTypeMinor };
      XYZArray direction_xyz        = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(direction);
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isLine;
      // The given direction is stored as Normal and becomes the major direction handed to
      // AreaReinforcement.Create after normalisation.
      dBar.Normal                   = direction_xyz[0];
      dBar.Geom                     = REX.Common.Revit.Geometry.REXGeometryRvt.DoubleArrayToXYZArray(pline);
      dBar.Hooks                    = arrHook;
      dBar.Rebar                    = arrRebar;
      dBar.HostObj                  = HostObj;
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      // Spacings are converted to Revit units before they are written into the area reinforcement
      // parameters.
      spaceMajor                    = REXUtilities.RevitUnitChar(ThisContext, spaceMajor);
      spaceMinor                    = REXUtilities.RevitUnitChar(ThisContext, spaceMinor);
      return GenerateObjectMesh(dBar, spaceMajor, spaceMinor, numMesh);
    }
    /// <summary>
    /// Draw mesh (area reinforcement)
    /// </summary>
    /// <returns></returns>
    public virtual bool DrawMesh(Element HostObj, XYZArray pline, XYZ direction, double spaceMajor, double spaceMinor, RebarBarType rebarTypeMajor, RebarBarType rebarTypeMinor, RebarHookType rebarHookMajor, RebarHookType rebarHookMinor, int numMesh)
    {
      // Same as the double-array overload with Revit objects; the caller's pline is replaced by a
      // converted copy.
      RebarHookType[] arrHook       = { rebarHookMajor, rebarHookMinor };
      RebarBarType[] arrRebar       = { rebarTypeMajor, rebarTypeMinor };
      DataDrawBars dBar             = new DataDrawBars();
      dBar.Types                    = REXTypeRebar.isLine;
      dBar.Normal                   = direction;
      dBar.Geom                     = pline;
      dBar.Hooks                    = arrHook;
      dBar.Rebar                    = arrRebar;
      dBar.HostObj                  = HostObj;
      dBar.EndAng                   = REXUtilities.RevitUnitAngle(ThisContext, dBar.EndAng);
      dBar.StartAng                 = REXUtilities.RevitUnitAngle(ThisContext, dBar.StartAng);
      dBar.Radius                   = REXUtilities.RevitUnitChar(ThisContext, dBar.Radius);
      dBar.Geom                     = ConvertArrayToRevitUnit(dBar.Geom);
      spaceMajor                    = REXUtilities.RevitUnitChar(ThisContext, spaceMajor);
      spaceMinor                    = REXUtilities.RevitUnitChar(ThisContext, spaceMinor);
      return GenerateObjectMesh(dBar, spaceMajor, spaceMinor, numMesh);
    }
    /// <summary>
    /// Converting an array of points in Revit units
    /// </summary>
    /// <param name="array"></param>
    /// <returns></returns>
    protected XYZArray ConvertArrayToRevitUnit(XYZArray array)
    {
      // Returns a new array of converted points; a null input is passed back as null.
      if (array != null)
      {
        XYZArray revitArray = new XYZArray();
        for (int i = 0; i < array.Size; i++)
          revitArray.Append(ConvertPointToRevitUnit(array[i])); 
        return revitArray;
      }
      return array;
    }
    /// <summary>
    /// Converting into Revit limit unit
    /// </summary>
    /// <param name="pt"></param>
    /// <returns></returns>
    protected XYZ ConvertPointToRevitUnit(XYZ pt)
    {
      if (pt != null)
      {
        // Each coordinate is a length, so RevitUnitChar is applied to X, Y and Z separately; a
        // null point is passed back as null.
        return new XYZ(
                REXUtilities.RevitUnitChar(ThisContext, pt.X),
                REXUtilities.RevitUnitChar(ThisContext, pt.Y),
                REXUtilities.RevitUnitChar(ThisContext, pt.Z)
                  );
      }
      return pt;
    }
    /// <summary>
    /// Converting into Revit limit unit
    /// </summary>
    /// <param name="Rebar"></param>
    protected void ConvertRebarToRevitUnit(REX.Common.Structural.Concrete.REXBar Rebar)
    {
      // Converts the bar object in place: diameter first, then each parameter's bend diameters and
      // material.
      if (null != Rebar)
      {
        Rebar.Diameter = REXUtilities.RevitUnitDiam(ThisContext, Rebar.Diameter);
        // Every parameter of the bar is converted, not only index 0.
        for (int i = 0; i < Rebar.CountParameter; ++i)
        {
          REX.Common.Structural.Concrete.REXBarParam Param = Rebar.GetParameter(i);
          ConvertParamToRevitUnit(Param);
        }
      }
    }
    /// <summary>
    /// Converting into REX limit unit
    /// </summary>
    /// <param name="Rebar"></param>
    protected void ConvertRebarToRexUnit(REX.Common.Structural.Concrete.REXBar Rebar)
    {
      if (null != Rebar)
      {
        Rebar.Diameter = REXUtilities.REXUnitDiam(ThisContext, Rebar.Diameter);
        for (int i = 0; i < Rebar.CountParameter; ++i)
        {
          REX.Common.Structural.Concrete.REXBarParam Param = Rebar.GetParameter(i);
          ConvertParamToRexUnit(Param);
        }
      }
    }
    /// <summary>
    /// Converting into Revit limit unit
    /// </summary>
    /// <param name="Rebar"></param>
    protected void ConvertParamToRevitUnit(REX.Common.Structural.Concrete.REXBarParam Param)
    {
      // Bend, hook bend and stirrup bend diameters all use the diameter conversion.
      if (null != Param)
      {
        Param.BendDiameter = REXUtilities.RevitUnitDiam(ThisContext, Param.BendDiameter);
        Param.BendHookDiameter = REXUtilities.RevitUnitDiam(ThisContext, Param.BendHookDiameter);
        Param.BendStirrupDiameter = REXUtilities.RevitUnitDiam(ThisContext, Param.BendStirrupDiameter);
        // The material is written back from the cast, so a material that is not REXMaterialSteel
        // ends up as null on the parameter.
        REX.Common.Structural.Material.REXMaterialSteel Material = Param.Material as REX.Common.Structural.Material.REXMaterialSteel;
        ConvertMaterialToRevitUnit(Material);
        Param.Material = Material;
      }
    }
    /// <summary>
    /// Converting into REX limit unit
    /// </summary>
    /// <param name="Rebar"></param>
    protected void ConvertParamToRexUnit(REX.Common.Structural.Concrete.REXBarParam Param)
    {
      if (null != Param)
      {
        Param.BendDiameter = REXUtilities.REXUnitDiam(ThisContext, Param.BendDiameter);
        Param.BendHookDiameter = REXUtilities.REXUnitDiam(ThisContext, Param.BendHookDiameter);
        Param.BendStirrupDiameter = REXUtilities.REXUnitDiam(ThisContext, Param.BendStirrupDiameter);
        REX.Common.Structural.Material.REXMaterialSteel Material = Param.Material as REX.Common.Structural.Material.REXMaterialSteel;
        ConvertMaterialToRexUnit(Material);
        Param.Material = Material;
      }
    }
    /// <summary>
    /// Converting into Revit limit unit
    /// </summary>
    /// <param name="Rebar"></param>
    protected void ConvertMaterialToRevitUnit(REX.Common.Structural.Material.REXMaterialSteel Material)
    {
      if (null != Material)
      {
        // Tensile and yield stress, shear and Young modulus use the stress conversion; weight and
        // thermal expansion have their own.
        Material.MinimumTensilStress = REXUtilities.RevitUnitStress(ThisContext, Material.MinimumTensilStress);
        Material.MinimumYieldStress = REXUtilities.RevitUnitStress(ThisContext, Material.MinimumYieldStress);
        Material.ShearModulus = REXUtilities.RevitUnitStress(ThisContext, Material.ShearModulus);
        Material.YoungModulus = REXUtilities.RevitUnitStress(ThisContext, Material.YoungModulus);
        Material.UnitWeight = REXUtilities.RevitUnitWeight(ThisContext, Material.UnitWeight);
        // Thermal expansion is converted with the temperature helper, applied to the value as
        // stored.
        Material.ThermalExpansion = REXUtilities.RevitUnitTemp(ThisContext, Material.ThermalExpansion);
      }
    }

    /// <summary>
    /// Converting into REX limit unit
    /// </summary>
    /// <param name="Rebar"></param>
    protected void ConvertMaterialToRexUnit(REX.Common.Structural.Material.REXMaterialSteel Material)
    {
      // Reverse of the conversion above; applying both in turn should give back the original
      // values, provided the helper pairs are inverse.
      if (null != Material)
      {
        Material.MinimumTensilStress = REXUtilities.REXUnitStress(ThisContext, Material.MinimumTensilStress);
        Material.MinimumYieldStress = REXUtilities.REXUnitStress(ThisContext, Material.MinimumYieldStress);
        Material.ShearModulus = REXUtilities.REXUnitStress(ThisContext, Material.ShearModulus);
        Material.YoungModulus = REXUtilities.REXUnitStress(ThisContext, Material.YoungModulus);
        Material.UnitWeight = REXUtilities.REXUnitWeight(ThisContext, Material.UnitWeight);
        Material.ThermalExpansion = REXUtilities.REXUnitTemp(ThisContext, Material.ThermalExpansion);
      }
    }


    public bool  GetRexFamilyTypes (RebarBarType rstRebarBarType, RebarHookType rstHookStart,  RebarHookType rstHookEnd, 
                                    out ContentGenerator.Families.REXFamilyType_RebarBarType rexBarType, 
                                    out ContentGenerator.Families.REXFamilyType_RebarHook    rexHookStart,
                                    out ContentGenerator.Families.REXFamilyType_RebarHook    rexHookEnd)
    {
      // All outputs are nulled first, so a false result leaves them null.
      rexBarType = null;
      rexHookStart = null;
      rexHookEnd = null;

      if (m_RvtFamConv == null)
        return false;

      // The cast assumes GetFamily returns a bar-type description for a bar type; an unknown bar
      // type gives null and is the only output that can be null on a true result.
      rexBarType  = (ContentGenerator.Families.REXFamilyType_RebarBarType)m_RvtFamConv.GetFamily(rstRebarBarType, ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Bar_Types);
      if (rexBarType != null)     rexBarType.Element = rstRebarBarType;
      
      rexHookStart = (ContentGenerator.Families.REXFamilyType_RebarHook)m_RvtFamConv.GetFamily(rstHookStart, ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Hook_Types);
      if (rexHookStart != null)
      {
        // The converter's hook description is copied before Element is set; a hook the converter
        // does not know gives an empty description instead of null.
        rexHookStart = new REX.ContentGenerator.Families.REXFamilyType_RebarHook(rexHookStart);
        rexHookStart.Element = rstHookStart;
      }
      else
        rexHookStart = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
     
      rexHookEnd   = (ContentGenerator.Families.REXFamilyType_RebarHook)m_RvtFamConv.GetFamily(rstHookEnd,   ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Hook_Types);
      if (rexHookEnd != null)
      {
        rexHookEnd = new REX.ContentGenerator.Families.REXFamilyType_RebarHook(rexHookEnd);
        rexHookEnd.Element = rstHookEnd;
      }
      else
        rexHookEnd = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
          
      // True whenever the Revit converter exists, even when rexBarType is null.
      return true;
    }
    // Method for generation rebar
    private bool GenerateObjectZones(GroupRebar sbz, DataDrawBars DataBars)
    {
      XYZ StPt;
      XYZ EnPt;
      CurveArray Lines = new CurveArray();
      Element HostEl = DataBars.HostObj;
      // Style starts from the stirrup flag; the bend diameter is read with that style, and only
      // afterwards can a hook style override it.
      RebarStyle Style = DataBars.IsStirrup ? RebarStyle.StirrupTie : RebarStyle.Standard;
      // GetDiameter returns REX units, so RevitUnitChar brings the diameter back to Revit units to
      // match the template points.
      double diam = REXUtilities.RevitUnitChar(ThisContext, GetDiameter(DataBars.Rebar[0]));
      double bendDiam = REXUtilities.RevitUnitChar(ThisContext, GetBendDiameter(DataBars.Rebar[0], Style));

      //Check the style of rebar and its hooks
      if (DataBars.Hooks[0] != null && DataBars.Hooks[1] != null)
      {
        RebarStyle Hook1Style = GetHookStyle(DataBars.Hooks[0]);
        RebarStyle Hook2Style = GetHookStyle(DataBars.Hooks[1]);
        Style = Hook1Style;
        // One bar cannot mix hook styles, so a mismatching end hook is replaced by the start hook;
        // this writes into the stored template and affects later draws of the same index.
        if (Hook1Style != Hook2Style) DataBars.Hooks[1] = DataBars.Hooks[0];
      }
      else if (DataBars.Hooks[0] != null) Style = GetHookStyle(DataBars.Hooks[0]);
      else if (DataBars.Hooks[1] != null) Style = GetHookStyle(DataBars.Hooks[1]);


      //generation of rebar of REX

      //array of coordinates (for shape on Revit)
      List<REX.Common.Geometry.REXxyz> pntsRevit   = new List<REX.Common.Geometry.REXxyz>();

      // center of arc (for shape on Revit)
      REX.Common.Geometry.REXxyz    ptCentrArc = new REX.Common.Geometry.REXxyz();
      // length of arc (for shape on Revit)
      double angleArc = 0;
      // the flag of arc (for shape on Revit)
      bool   ArcIsExist = false;

      // Straight branch: the template points become Revit lines and a REX point list in metres;
      // the arc branch needs only a centre and an arc length.
      if (DataBars.Types == REXTypeRebar.isLine)
      {
        //whether the rod is closed
        bool Close = CloseBar(DataBars.Geom);
        // With this shape library a closed polyline is handled like an open one, so its ends are
        // not pushed outward.
        if (m_ShapeDBName.ToLower() == "barlib7_sabs")
          Close = false;

        for (int i = 0; i < DataBars.Geom.Size - 1; i++)
        {
          //in loop is being created array of Revit lines

          //convert points in Revit
          int n = i + 1;
          StPt = DataBars.Geom[i];
          EnPt = DataBars.Geom[n];

          // Closed bars with hooks have their first point pushed outward by half a bar diameter
          // along the first segment (negative diameter in CorrectedPt); open bars keep their ends.
          if (i == 0)
          {
            if (Close)
              StPt = CorrectedPt(StPt, EnPt, DataBars.Hooks[0], -diam);
            else
              StPt = CorrectedPt(StPt, EnPt, DataBars.Hooks[0], 0);
          }
                        // Shortening end of rebar 
          if (i == DataBars.Geom.Size - 2)
          {
            // Same rule for the last point, pushed away from the second-to-last point along the
            // last segment.
            if (Close)
              EnPt = CorrectedPt(EnPt, StPt, DataBars.Hooks[1], -diam);
            else
              EnPt = CorrectedPt(EnPt, StPt, DataBars.Hooks[1], 0);
          }

          // Segments whose ends agree within m_Eps in every coordinate produce no line and get no
          // zone offset, but their points still go into the REX list below.
          if (!CompareTwoVal(StPt, EnPt))
          {
            // The whole bar is shifted along the distribution direction by StartZone, so the first
            // bar of the set sits at the zone start; with DistrDir (0,0,1) and StartZone 0.5 every
            // point rises 0.5 in Z.
            StPt     = GetOffsetPt(DataBars.DistrDir, StPt, sbz.StartZone);
            EnPt     = GetOffsetPt(DataBars.DistrDir, EnPt, sbz.StartZone);
            Line var = Line.CreateBound(StPt, EnPt);
            Lines.Append(var);
          }

          // The first segment adds both its ends, later segments only their end, so consecutive
          // segments share points and the list holds one entry per vertex.
          if (pntsRevit.Count == 0)
          {
            pntsRevit.Add(new REX.Common.Geometry.REXxyz(StPt.X * 0.3048, StPt.Y * 0.3048, StPt.Z * 0.3048));
            pntsRevit.Add(new REX.Common.Geometry.REXxyz(EnPt.X * 0.3048, EnPt.Y * 0.3048, EnPt.Z * 0.3048));
          }
          else
          {
            pntsRevit.Add(new REX.Common.Geometry.REXxyz(EnPt.X * 0.3048, EnPt.Y * 0.3048, EnPt.Z * 0.3048));
          }
        }
        // No segment survived the length check, so there is nothing to build and no family is
        // looked up.
        if (Lines.Size == 0) return false;
      }
      else //if is arc 
      {
        // Arc branch: only the offset centre and the arc length are needed for the round-rebar
        // family.
        ArcIsExist = true;
        XYZ CenPt;
        CenPt = DataBars.Geom[0]; //center of arc
        CenPt = GetOffsetPt(DataBars.DistrDir, CenPt, sbz.StartZone);
        // for the removal of the hook
        double dByA = bendDiam / 2 + diam;
        // dByA is half the bend diameter plus one bar diameter; dAng is the angle of a chord of
        // that length, 2·asin(dByA/2/R). With bend 0.1, diameter 0.02 and radius 0.5, dByA is 0.07
        // and dAng ≈ 0.140 rad.
        double dAng = 0;
        double stAng = DataBars.StartAng;
        double enAng = DataBars.EndAng;
        // Angles are swapped so the span always runs from the smaller to the larger value.
        if (stAng > enAng)
        {
          enAng = DataBars.StartAng;
          stAng = DataBars.EndAng;
        }


        // A zero radius leaves dAng at 0 instead of dividing by zero.
        if (DataBars.Radius != 0)
          dAng = Math.Asin(dByA / 2 / DataBars.Radius) * 2;
        

        // Each hooked end extends the arc by dAng, making room for the hook bend.
        if (DataBars.Hooks[0] != null)
          stAng = stAng - dAng;
        if (DataBars.Hooks[1] != null)
          enAng = enAng + dAng;

        // Negative angles are moved up one turn, and an end below the start gets another turn;
        // start −0.14 and end 1.57 become 6.14 and 7.85, a span of 1.71 rad.
        if (stAng < 0)   stAng = stAng + Math.PI * 2;
        if (enAng < 0)   enAng = enAng + Math.PI * 2;
        if (stAng > enAng)
          enAng = enAng + Math.PI * 2;
        // angleArc is an arc length in metres: span times radius, times 0.3048, the feet-to-metre
        // factor; 1.71 rad on radius 0.5 gives ≈ 0.261.
        angleArc = (enAng - stAng) * DataBars.Radius * 0.3048;

        // The centre goes to the REX converter in metres, like the polyline points.
        ptCentrArc = new REX.Common.Geometry.REXxyz(CenPt.X * 0.3048, CenPt.Y * 0.3048, CenPt.Z * 0.3048);
      }

      //creation families for the rod

      Rebar createdRebar = null;

      //rebar of Revit
      Autodesk.Revit.DB.Structure.RebarBarType rType = DataBars.Rebar[0];
      //rebar of REX type
      ContentGenerator.Families.REXFamilyType_RebarBarType rParam = (ContentGenerator.Families.REXFamilyType_RebarBarType)m_RvtFamConv.GetFamily(rType, ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Bar_Types);
      // GetFamily returns null for a bar type the converter does not know; that case is rejected
      // further down.
      if (rParam != null) rParam.Element = rType;

      // A copy of the hook pair, so hook lookups below read the hooks as they stood after the
      // style check.
      Autodesk.Revit.DB.Structure.RebarHookType[] tmpHookType = new RebarHookType[2] {DataBars.Hooks[0] , DataBars.Hooks[1]};
      //hooks of rebar
      ContentGenerator.Families.REXFamilyType_RebarHook[] rHook = {    (ContentGenerator.Families.REXFamilyType_RebarHook)m_RvtFamConv.GetFamily(tmpHookType[0], ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Hook_Types),
                                                                     (ContentGenerator.Families.REXFamilyType_RebarHook)m_RvtFamConv.GetFamily(tmpHookType[1], ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Hook_Types) };

      // Known hooks are rebuilt through the copy constructor before Element and HookOrient are
      // set; an unknown or absent hook becomes an empty description with angle 0.
      if (rHook[0] != null)
      {
        rHook[0] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook(rHook[0]);
        rHook[0].Element = tmpHookType[0];
      }
      else
      {
        rHook[0] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
        rHook[0].Parameters.Angle = ContentGenerator.Families.EHookAngles.Angle_0;
      }
      // The start hook maps a Left termination to Orient1 and anything else to Orient2.
      rHook[0].Parameters.HookOrient = DataBars.RevitHooksOrient(0) == RebarTerminationOrientation.Left ? ContentGenerator.Families.EHookOrient.Orient1 : ContentGenerator.Families.EHookOrient.Orient2;


      if (rHook[1] != null)
      {
        rHook[1] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook(rHook[1]);
        rHook[1].Element = tmpHookType[1];
      }
      else
      {
        rHook[1] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
        rHook[1].Parameters.Angle = ContentGenerator.Families.EHookAngles.Angle_0;
      }
      // The end hook uses the reverse mapping of the start hook: Left gives Orient2.
      rHook[1].Parameters.HookOrient = DataBars.RevitHooksOrient(1) == RebarTerminationOrientation.Left ? ContentGenerator.Families.EHookOrient.Orient2 : ContentGenerator.Families.EHookOrient.Orient1;

      // Checked only after the hook conversion, so an unknown bar type still costs the hook
      // lookups before returning false.
      if (rParam == null) return false;

      // creation Rebar
      REX.Common.Geometry.REXxyz Dir = new REX.Common.Geometry.REXxyz(DataBars.Normal.X, DataBars.Normal.Y, DataBars.Normal.Z);
      // A polyline needs at least two REX points; with fewer, no family is built and createdRebar
      // stays null, giving false.
      if (ArcIsExist == false)
      {
        if (pntsRevit.Count > 1)
        {
          // The REX converter picks a family from the points in metres, the normal, the bar and
          // hooks and the shape library.
          ContentGenerator.Families.REXFamilyType_Rebar rFamily = m_RexFamConv.GetRebar(pntsRevit, Dir, rParam, DataBars.IsStirrup, rHook[0], rHook[1], m_ShapeDBName);
                                                
          if (rFamily == null)  return false;

          // When the chosen family is inversed, the template normal is flipped in place; the flip
          // persists on the stored template and changes the side test below.
          if (rFamily.Inversed == true)
            DataBars.Normal = REX.Common.Revit.Geometry.REXGeometryRvt.Multiply(DataBars.Normal, -1);

          createdRebar = m_RvtFamConv.CreateRebar(rFamily, HostEl);        
        }
      }
      else
      {
        // Arcs shorter than 0.01 are raised to 0.1 before the round-rebar call.
        if (angleArc < 0.01)
          angleArc = 0.1;
        // The round-rebar family takes the diameter in metres, twice the radius times 0.3048.
        ContentGenerator.Families.REXFamilyType_Rebar rFamily =  m_RexFamConv.GetRoundRebar(ptCentrArc, Dir, 2 * DataBars.Radius * 0.3048, 
                                                                  angleArc, rParam, DataBars.IsStirrup, rHook[0], rHook[1]);
        
        if (rFamily == null) return false;

        if (rFamily.Inversed  == true)
          DataBars.Normal = REX.Common.Revit.Geometry.REXGeometryRvt.Multiply(DataBars.Normal, -1);
        createdRebar = m_RvtFamConv.CreateRebar(rFamily, HostEl);
      }

      // A null result from CreateRebar is reported as a failed zone; nothing is recorded.
      if (createdRebar == null) return false;

      bool BarsOnNormalSide = true;
      // Bars go on the normal side only when normal and distribution direction coincide; a normal
      // flipped above or a separate distribution direction lays them on the other side.
      if (!REX.Common.Revit.Geometry.REXGeometryRvt.PointsAreAlmostEqual(DataBars.Normal, DataBars.DistrDir))
        BarsOnNormalSide = false;

      // Recorded even when the layout fails, so a false result can still leave a created rebar in
      // the document and in m_drawRebars.
      bool laidOut = SetNormalDistribution(createdRebar, sbz.Count, sbz.Space, BarsOnNormalSide);
      m_drawRebars.Add(createdRebar);

      return laidOut;
    }
    // method for generation series of bars
    private bool GenerateObjectZonesArc(GroupRebar sbz, DataDrawBars DataBars)
    {
      // Rotated normal of the current position; set at the start of each loop pass.
      XYZ normal = new XYZ();

      Element HostEl = DataBars.HostObj;

      // array of lines
      CurveArray Lines = new CurveArray();

      // get box for plane
      REX.Common.Revit.Geometry.REXGeometryRvt.GetBoundaryBox(DataBars.Geom);

      // Closed test on the unrotated template, made once for all positions.
      bool Close = CloseBar(DataBars.Geom);

      double diam = REXUtilities.RevitUnitChar(ThisContext, GetDiameter(DataBars.Rebar[0]));

      // Clockwise rotation negates every angle passed to the XY rotation.
      int dir = sbz.OrientAng == REXTurnAngleOrient.orienClock ? -1 : 1;
      double radius = sbz.Radius;

      // angle between series of bars
      double angle = GetAngle(sbz.Space, radius);

      // start angle of first bar
      double startAng = GetAngle(sbz.StartZone, radius);

      // GetAngle turns chord lengths on the given radius into angles: Space gives the step between
      // positions and StartZone the first position; space 0.2 on radius 1 is 2·asin(0.1) ≈ 0.2003
      // rad.
      XYZ centrPt = sbz.CenetrPt;

      // One separate Rebar per position: each pass rotates the template about centrPt in the XY
      // plane by the current angle, then builds and records an element.
      for (int i = 0; i < sbz.Count; i++)
      {
        // The normal is rotated with the points so each bar's plane follows its position on the
        // arc.
        normal = REX.Common.Revit.Geometry.REXGeometryRvt.RotateXYAntiClockwise(DataBars.Normal, dir * startAng);
        // Array lines for rebar with shape of circle
        List<REX.Common.Geometry.REXxyz> pntsRevit = new List<REX.Common.Geometry.REXxyz>();

        // The line list is reused, so it is emptied before each position.
        Lines.Clear();
        //Creation of lines
        for (int ind = 0; ind < DataBars.Geom.Size - 1; ind++)
        {
          // Template points are cloned so the rotation never changes the stored template.
          int n = ind + 1;
          XYZ tempStPt = REX.Common.Revit.Geometry.XYZExt.Clone( DataBars.Geom[ind]);
          XYZ tempEnPt = REX.Common.Revit.Geometry.XYZExt.Clone( DataBars.Geom[n]);

          // Rotation about centrPt: move to the origin, rotate in the XY plane, move back.
          tempStPt = REX.Common.Revit.Geometry.REXGeometryRvt.Subtract(tempStPt, centrPt);
          tempEnPt = REX.Common.Revit.Geometry.REXGeometryRvt.Subtract(tempEnPt, centrPt);

          tempStPt = REX.Common.Revit.Geometry.REXGeometryRvt.RotateXYAntiClockwise(tempStPt, dir * startAng);
          tempEnPt = REX.Common.Revit.Geometry.REXGeometryRvt.RotateXYAntiClockwise(tempEnPt, dir * startAng);

          tempStPt = REX.Common.Revit.Geometry.REXGeometryRvt.Add(tempStPt, centrPt);
          tempEnPt = REX.Common.Revit.Geometry.REXGeometryRvt.Add(tempEnPt, centrPt);

          // minus 0.5 diameter
          if (ind == 0 && !Close)
            tempStPt = CorrectedPt(tempStPt, tempEnPt, DataBars.Hooks[0], diam);

          // Open bars with hooks are pulled inward by half a bar diameter at each end, the
          // opposite direction to the straight zone code, which moves only closed bars outward.
          if (ind == DataBars.Geom.Size - 2 && !Close)
            tempEnPt = CorrectedPt(tempEnPt, tempStPt, DataBars.Hooks[1], diam);

          // Segments that collapse within m_Eps are dropped here together with their REX points.
          if (!CompareTwoVal(tempStPt, tempEnPt))
          {
            // Coordinates are rounded to 9 decimals before building the line and REX points, so
            // rotation residue such as 1e-17 becomes 0.
            tempStPt = new XYZ(Math.Round(tempStPt.X, 9), Math.Round(tempStPt.Y, 9), Math.Round(tempStPt.Z, 9));
            tempEnPt = new XYZ(Math.Round(tempEnPt.X, 9), Math.Round(tempEnPt.Y, 9), Math.Round(tempEnPt.Z, 9));
            Line var = Line.CreateBound(tempStPt, tempEnPt);
            Lines.Append(var);
            if (pntsRevit.Count == 0)
            {
              pntsRevit.Add(new REX.Common.Geometry.REXxyz(tempStPt.X * 0.3048, tempStPt.Y * 0.3048, tempStPt.Z * 0.3048));
              pntsRevit.Add(new REX.Common.Geometry.REXxyz(tempEnPt.X * 0.3048, tempEnPt.Y * 0.3048, tempEnPt.Z * 0.3048));
            }
            else
            {
              pntsRevit.Add(new REX.Common.Geometry.REXxyz(tempEnPt.X * 0.3048, tempEnPt.Y * 0.3048, tempEnPt.Z * 0.3048));
            }
          }
        
        }// for(global) 
        // insert Rebar in host structure
        if (Lines.Size == 0) return false;

        // check the style of the bar and its hooks
        if (DataBars.Hooks[0] != null && DataBars.Hooks[1] != null)
        {
          // A mismatching end hook is replaced by the start hook in the stored template, as in the
          // straight zone code.
          RebarStyle Hook1Style = GetHookStyle(DataBars.Hooks[0]);
          RebarStyle Hook2Style = GetHookStyle(DataBars.Hooks[1]);
          if (Hook1Style != Hook2Style) DataBars.Hooks[1] = DataBars.Hooks[0];
        }
        else if (DataBars.Hooks[0] != null) GetHookStyle(DataBars.Hooks[0]);
        else if (DataBars.Hooks[1] != null) GetHookStyle(DataBars.Hooks[1]);

        Rebar createdRebar = null;

        Autodesk.Revit.DB.Structure.RebarBarType rType = DataBars.Rebar[0];
        // Bar and hook families are looked up again on every position.
        ContentGenerator.Families.REXFamilyType_RebarBarType rParam = (ContentGenerator.Families.REXFamilyType_RebarBarType)m_RvtFamConv.GetFamily(rType, ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Bar_Types);
        if (rParam != null) rParam.Element = rType;


        Autodesk.Revit.DB.Structure.RebarHookType[] tmpHookType = new RebarHookType[2] { DataBars.Hooks[0], DataBars.Hooks[1] };
        ContentGenerator.Families.REXFamilyType_RebarHook[] rHook = {  (ContentGenerator.Families.REXFamilyType_RebarHook)m_RvtFamConv.GetFamily(tmpHookType[0], ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Hook_Types),
                                                                       (ContentGenerator.Families.REXFamilyType_RebarHook)m_RvtFamConv.GetFamily(tmpHookType[1], ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Hook_Types) };

        if (rHook[0] != null)
        {
          rHook[0]         = new REX.ContentGenerator.Families.REXFamilyType_RebarHook(rHook[0]);
          rHook[0].Element = tmpHookType[0];
        }
        else
        {
          rHook[0] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
          rHook[0].Parameters.Angle = ContentGenerator.Families.EHookAngles.Angle_0;
        }
        rHook[0].Parameters.HookOrient = DataBars.RevitHooksOrient(0) == RebarTerminationOrientation.Left ? ContentGenerator.Families.EHookOrient.Orient1 : ContentGenerator.Families.EHookOrient.Orient2;
        if (rHook[1] != null)
        {
          rHook[1] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook(rHook[1]);
          rHook[1].Element = tmpHookType[1];
        }
        else
        {
          rHook[1] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
          rHook[1].Parameters.Angle = ContentGenerator.Families.EHookAngles.Angle_0;
        }
        rHook[1].Parameters.HookOrient  = DataBars.RevitHooksOrient(1) == RebarTerminationOrientation.Left ? ContentGenerator.Families.EHookOrient.Orient2 : ContentGenerator.Families.EHookOrient.Orient1;


        if (rParam == null) return false;

        if (pntsRevit.Count > 1)
        {
          // The rotated normal is rounded the same way as the points before going to the REX
          // converter.
          REX.Common.Geometry.REXxyz Dir              = new REX.Common.Geometry.REXxyz(Math.Round(normal.X, 9), Math.Round(normal.Y, 9), Math.Round(normal.Z, 9));
          ContentGenerator.Families.REXFamilyType_Rebar rFamily  = m_RexFamConv.GetRebar(pntsRevit, Dir, rParam, DataBars.IsStirrup, rHook[0], rHook[1], m_ShapeDBName);

          if (rFamily == null)    return false;

          createdRebar = m_RvtFamConv.CreateRebar(rFamily, HostEl);
        }

        // A failure part-way leaves the earlier positions created and recorded; the method returns
        // false without removing them.
        if (createdRebar == null) return false;
          m_drawRebars.Add(createdRebar);

        // The host mark parameter of each created bar is set to 0.
        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdRebar, BuiltInParameter.REBAR_ELEM_HOST_MARK, 0);

        // Advance to the next position by the spacing angle.
        startAng = startAng + angle;
      }
      return true;
    }
    // Method of generating rods
    private bool GenerateObjectBars(DataDrawBars DataBars)
    {
      List<Curve> Lines = new List<Curve>();
      Element HostEl = DataBars.HostObj;
      // Same style rule as GenerateObjectZones: the stirrup flag first, then the hook style when a
      // hook exists.
      RebarStyle Style = DataBars.IsStirrup ? RebarStyle.StirrupTie : RebarStyle.Standard;

      // Diameter and bend diameter are brought back to Revit units to match the converted template
      // points.
      double diam = REXUtilities.RevitUnitChar(ThisContext, GetDiameter(DataBars.Rebar[0]));
      double bendDiam = REXUtilities.RevitUnitChar(ThisContext, GetBendDiameter(DataBars.Rebar[0], Style));
      // check the style of bar and its hook
      if (DataBars.Hooks[0] != null && DataBars.Hooks[1] != null)
      {
        RebarStyle Hook1Style = GetHookStyle(DataBars.Hooks[0]);
        RebarStyle Hook2Style = GetHookStyle(DataBars.Hooks[1]);
        Style = Hook1Style;
        // A mismatching end hook is replaced by the start hook on this template, which is not
        // stored anywhere else.
        if (Hook1Style != Hook2Style) DataBars.Hooks[1] = DataBars.Hooks[0];
      }
      else if (DataBars.Hooks[0] != null) Style = GetHookStyle(DataBars.Hooks[0]);
      else if (DataBars.Hooks[1] != null) Style = GetHookStyle(DataBars.Hooks[1]);
      
      //array of coordinates (for shape on Revit)
      List<REX.Common.Geometry.REXxyz> pntsRevit = new List<REX.Common.Geometry.REXxyz>();
      //flag of arc (for shape on Revit)
      bool   ArcIsExist = false;

      if (DataBars.Types == REXTypeRebar.isLine)
      {
        // The single bar has no zone offset, so the points are used exactly as converted.
        bool Close = CloseBar(DataBars.Geom);
        for (int i = 0; i < DataBars.Geom.Size - 1; i++)
        {
  
          int n = i + 1;
          XYZ StPt = DataBars.Geom[i];
          XYZ EnPt = DataBars.Geom[n];

          // shortening of rebar 
          if (i == 0)
            StPt = CorrectedPt(StPt, EnPt, DataBars.Hooks[0], Close ? -diam : 0);

          // First and last points follow the same end rule as straight zones: closed bars with
          // hooks are pushed outward by half a diameter, open bars stay.
          if (i == DataBars.Geom.Size - 2)
            EnPt = CorrectedPt(EnPt, StPt, DataBars.Hooks[1], Close ? -diam : 0);

          if (!CompareTwoVal(StPt, EnPt))
          {

            // Lines are collected for the arc path only; the straight path builds the rebar from
            // the REX points instead.
            Line var = Line.CreateBound(StPt, EnPt);
            Lines.Add(var);

            if (pntsRevit.Count == 0)
            {
              pntsRevit.Add(new REX.Common.Geometry.REXxyz(StPt.X * 0.3048, StPt.Y * 0.3048, StPt.Z * 0.3048));
              pntsRevit.Add(new REX.Common.Geometry.REXxyz(EnPt.X * 0.3048, EnPt.Y * 0.3048, EnPt.Z * 0.3048));
            }
            else
            {
              pntsRevit.Add(new REX.Common.Geometry.REXxyz(EnPt.X * 0.3048, EnPt.Y * 0.3048, EnPt.Z * 0.3048));
            }

          }
        }
      }
      else //if is arc 
      {
        // Ring branch: the bar becomes two arcs around the centre in the XY basis below.
        ArcIsExist = true;
        XYZ StPrX = new XYZ(1, 0, 0);
        XYZ StPrY = new XYZ(0, 1, 0);
        // The centre is the only point of the circular template.
        XYZ CenPt = DataBars.Geom[0]; //Center of the arc


        // for trimmimg hooks
        double dByA = bendDiam / 2 + diam;
        // dAng follows the chord formula used for arc zones, extending each hooked end.
        double dAng = 0;
        double stAng = DataBars.StartAng;
        double enAng = DataBars.EndAng;
        if (stAng > enAng)
        {
          enAng = DataBars.StartAng;
          stAng = DataBars.EndAng;
        }
        if (DataBars.Radius != 0)
          dAng = Math.Asin(dByA / 2 / DataBars.Radius) * 2;
        if (DataBars.Hooks[0] != null)
          stAng = stAng - dAng;
        if (DataBars.Hooks[1] != null)
          enAng = enAng + dAng;

        if (stAng < 0) stAng = stAng + Math.PI * 2;
        if (enAng < 0) enAng = enAng + Math.PI * 2;
        if (stAng > enAng)
          enAng = enAng + Math.PI * 2;
        // midAng is the middle of the span moved half a turn, and the end is mirrored about it, so
        // the sweep is one full turn plus the original span; start 0.5 and end 1.0 give mid ≈
        // 3.892 and end ≈ 7.283, a sweep of 2π + 0.5.
        double midAng   = stAng + (enAng - stAng) / 2;
        midAng = midAng + Math.PI;
        enAng = midAng + (midAng - stAng);

        // Two consecutive arcs meeting at midAng, both in the XY plane through the centre.
        Arc arc1 = Arc.Create(CenPt, DataBars.Radius, stAng, midAng, StPrX, StPrY);
        Lines.Add(arc1);
        arc1 = Arc.Create(CenPt, DataBars.Radius, midAng, enAng, StPrX, StPrY);
        Lines.Add(arc1);
      }
      //data verification
      if (Lines.Count == 0) return false;

      Rebar createdRebar = null;

      //creation families for the rod
      Autodesk.Revit.DB.Structure.RebarBarType rType = DataBars.Rebar[0];
      ContentGenerator.Families.REXFamilyType_RebarBarType rParam = (ContentGenerator.Families.REXFamilyType_RebarBarType)m_RvtFamConv.GetFamily(rType, ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Bar_Types);
      if (rParam != null) rParam.Element = rType;

      Autodesk.Revit.DB.Structure.RebarHookType[] tmpHookType = new RebarHookType[2] { DataBars.Hooks[0], DataBars.Hooks[1] };
      ContentGenerator.Families.REXFamilyType_RebarHook[] rHook = {  (ContentGenerator.Families.REXFamilyType_RebarHook)m_RvtFamConv.GetFamily(tmpHookType[0], ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Hook_Types),
                                                                     (ContentGenerator.Families.REXFamilyType_RebarHook)m_RvtFamConv.GetFamily(tmpHookType[1],   ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Hook_Types) };

      if (rHook[0] != null)
      {
        rHook[0]         = new REX.ContentGenerator.Families.REXFamilyType_RebarHook(rHook[0]);
        rHook[0].Element = tmpHookType[0];
      }
      else
      {
        rHook[0] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
        rHook[0].Parameters.Angle = ContentGenerator.Families.EHookAngles.Angle_0;
      }
      rHook[0].Parameters.HookOrient = DataBars.RevitHooksOrient(0) == RebarTerminationOrientation.Left ? ContentGenerator.Families.EHookOrient.Orient1 : ContentGenerator.Families.EHookOrient.Orient2;

      if (rHook[1] != null)
      {
        rHook[1] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook(rHook[1]);
        rHook[1].Element = tmpHookType[1];
      }
      else
      {
        rHook[1] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
        rHook[1].Parameters.Angle = ContentGenerator.Families.EHookAngles.Angle_0;
      }
      rHook[1].Parameters.HookOrient = DataBars.RevitHooksOrient(1) == RebarTerminationOrientation.Left ? ContentGenerator.Families.EHookOrient.Orient2 : ContentGenerator.Families.EHookOrient.Orient1;

      // An unknown bar type stops here, after the hook lookups have been made.
      if (rParam == null) return false;

      //Creation Rebar
      if (ArcIsExist == false)
      {
        // Straight bars need at least two REX points and go through the REX and Revit converters
        // like zone bars.
        if (pntsRevit.Count > 1)
        {
          REX.Common.Geometry.REXxyz Dir              = new REX.Common.Geometry.REXxyz(DataBars.Normal.X, DataBars.Normal.Y, DataBars.Normal.Z);
          ContentGenerator.Families.REXFamilyType_Rebar rFamily  = m_RexFamConv.GetRebar(pntsRevit, Dir, rParam, DataBars.IsStirrup, rHook[0], rHook[1], m_ShapeDBName);
          if (rFamily == null)    return false;
          createdRebar = m_RvtFamConv.CreateRebar(rFamily, HostEl);
        }
      }
      else
      {        
        // Rings skip the family converters: Revit builds the bar directly from the two arcs with
        // the hooks and orientations set here.
        BarTerminationsData data = new BarTerminationsData(m_activeDocument); 
        data.TerminationOrientationAtStart = DataBars.RevitHooksOrient(0);
        data.TerminationOrientationAtEnd = DataBars.RevitHooksOrient(1);
        //hook id or no hook
        data.HookTypeIdAtStart = DataBars.Hooks[0] != null ? DataBars.Hooks[0].Id : ElementId.InvalidElementId;
        data.HookTypeIdAtEnd   = DataBars.Hooks[1] != null ? DataBars.Hooks[1].Id : ElementId.InvalidElementId;

        // The two true flags let Revit reuse a matching existing shape or create a new shape when
        // none fits.
        createdRebar = Rebar.CreateFromCurves( m_activeDocument, 
                                               Style, 
                                               DataBars.Rebar[0], 
                                              (Element) HostEl,                
                                              DataBars.Normal, 
                                              Lines,
                                               data,
                                               true,
                                               true);
      }

      // Recorded only on success; the host mark parameter is then set to 0.
      if (createdRebar == null)     return false;
      m_drawRebars.Add(createdRebar);
      REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdRebar, BuiltInParameter.REBAR_ELEM_HOST_MARK, 0);
      return true;
    }
    // Method of generating arcs
    private bool GenerateObjectBarsArc(GroupRebar sbz, DataDrawBars DataBars)
    {
      List<Curve> Lines = new List<Curve>();
      bool   Close  = CloseBar(DataBars.Geom);
      double diam   = REXUtilities.RevitUnitChar(ThisContext, GetDiameter(DataBars.Rebar[0]));

      //creation of lines
      XYZ CentPt = sbz.CenetrPt;
      // The arc is built in the XY basis through the converted centre.
      XYZ StPrX = new XYZ(1, 0, 0);
      XYZ StPrY = new XYZ(0, 1, 0);
      double stAng = sbz.StartAng;
      double enAng = sbz.EndAng;
      // The end is put at most one turn after the start: start 5.5 and end 0.5 give a span of −5.0
      // + 2π ≈ 1.283 and an end of ≈ 6.783.
      if (stAng < 0)   stAng += Math.PI*2;
      if (enAng < 0)   enAng += Math.PI*2;
      enAng -= stAng;
      if (enAng < 0)   enAng += Math.PI * 2;
      enAng += stAng;
      // A single arc from start to end in the plane of the X and Y axes.
      Arc arc1 = Arc.Create(CentPt, sbz.Radius, stAng, enAng, StPrX, StPrY);
      Lines.Add(arc1);

      Element HostEl = DataBars.HostObj;
      // Style starts from the stirrup flag and is overridden by the hook style, as in the other
      // generators.
      RebarStyle Style = DataBars.IsStirrup ? RebarStyle.StirrupTie : RebarStyle.Standard;
      // determine the style of bar and its hooks
      if (DataBars.Hooks[0] != null && DataBars.Hooks[1] != null)
      {
        RebarStyle Hook1Style = GetHookStyle(DataBars.Hooks[0]);
        RebarStyle Hook2Style = GetHookStyle(DataBars.Hooks[1]);
        Style = Hook1Style;
        if (Hook1Style != Hook2Style) DataBars.Hooks[1] = DataBars.Hooks[0];
      }
      else if (DataBars.Hooks[0] != null) Style = GetHookStyle(DataBars.Hooks[0]);
      else if (DataBars.Hooks[1] != null) Style = GetHookStyle(DataBars.Hooks[1]);

      // Hook types and orientations go straight into the termination data; a missing hook gets the
      // invalid id.
      BarTerminationsData data = new BarTerminationsData(m_activeDocument);
      data.TerminationOrientationAtStart = DataBars.RevitHooksOrient(0);
      data.TerminationOrientationAtEnd   = DataBars.RevitHooksOrient(1);
      data.HookTypeIdAtStart             = DataBars.Hooks[0] != null ? DataBars.Hooks[0].Id : ElementId.InvalidElementId;
      data.HookTypeIdAtEnd               = DataBars.Hooks[1] != null ? DataBars.Hooks[1].Id : ElementId.InvalidElementId;

      // Created directly by Revit, reusing or creating a shape as needed; no REX family lookup is
      // involved.
      Rebar createdRebar = Rebar.CreateFromCurves( m_activeDocument, 
                                                   Style, // choose revit shape rebar (Standard/stirrup) 
                                                   DataBars.Rebar[0], // revit type: linking to rebar parameters
                                                  (Element) HostEl,
                                                   DataBars.Normal, 
                                                   Lines,
                                                   data,
                                                   true,
                                                   true);

      // A null result is reported as false without recording anything.
      if (createdRebar == null)   return false;
      m_drawRebars.Add(createdRebar);
      REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdRebar, BuiltInParameter.REBAR_ELEM_HOST_MARK, 0);

      return true;
    }
    // Method of generation spirals
     private bool GenerateObjectSpirals(DataDrawBars DataBars)
     {
      // Style and diameters are computed as for arc bars.
      Element HostEl = DataBars.HostObj;
      RebarStyle Style = DataBars.IsStirrup ? RebarStyle.StirrupTie : RebarStyle.Standard;
      double diam     = REXUtilities.RevitUnitChar(ThisContext, GetDiameter(DataBars.Rebar[0]));
      // Holds half the bend diameter plus one bar diameter, the same chord length used for hook
      // trimming on arcs.
      double bendDiam = REXUtilities.RevitUnitChar(ThisContext, GetBendDiameter(DataBars.Rebar[0], Style)) / 2 + diam;

      // for trimmimg hooks
      double dAng     = 0;
      double stAng    = DataBars.StartAng;
      double enAng    = DataBars.EndAng;
      if (stAng > enAng)
      {
         enAng = DataBars.StartAng;
         stAng = DataBars.EndAng;
      }
      if (DataBars.Radius != 0)
        dAng = Math.Asin(bendDiam / 2 / DataBars.Radius) * 2;
      if (DataBars.Hooks[0] != null)
        stAng = stAng - dAng;
      if (DataBars.Hooks[1] != null)
        enAng = enAng + dAng;

      if (stAng < 0)   stAng = stAng + Math.PI * 2;
      if (enAng < 0)   enAng = enAng + Math.PI * 2;
      if (stAng > enAng)
        enAng = enAng + Math.PI * 2;
      
      double midAng   = stAng + (enAng - stAng) / 2 + Math.PI;
      enAng = midAng + (midAng - stAng);

      // Both hook orientations are forced before the hook descriptions read RevitHooksOrient, so
      // the spiral's caller-given orientations are overwritten.
      DataBars.HooksOrient [0] = REXTypeHookOrient.Orient3;
      DataBars.HooksOrient [1] = REXTypeHookOrient.Orient3;
      Rebar createdRebar = null;

      Autodesk.Revit.DB.Structure.RebarBarType rType = DataBars.Rebar[0];
      ContentGenerator.Families.REXFamilyType_RebarBarType rParam = (ContentGenerator.Families.REXFamilyType_RebarBarType)m_RvtFamConv.GetFamily(rType, ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Bar_Types);
      if (rParam != null) rParam.Element = rType;

      Autodesk.Revit.DB.Structure.RebarHookType[] tmpHookType = new RebarHookType[2] { DataBars.Hooks[0], DataBars.Hooks[1] };
      ContentGenerator.Families.REXFamilyType_RebarHook[] rHook = { (ContentGenerator.Families.REXFamilyType_RebarHook)m_RvtFamConv.GetFamily(tmpHookType[0], ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Hook_Types),
                                                                    (ContentGenerator.Families.REXFamilyType_RebarHook)m_RvtFamConv.GetFamily(tmpHookType[1], ContentGenerator.Families.ECategoryType.Reinforcing_Steel_Hook_Types) };

      if (rHook[0] != null)
      {
        rHook[0]         = new REX.ContentGenerator.Families.REXFamilyType_RebarHook(rHook[0]);
        rHook[0].Element = tmpHookType[0];
      }
      else
      {
        rHook[0] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
        rHook[0].Parameters.Angle = ContentGenerator.Families.EHookAngles.Angle_0;
      }
      rHook[0].Parameters.HookOrient = DataBars.RevitHooksOrient(0) == RebarTerminationOrientation.Left ? ContentGenerator.Families.EHookOrient.Orient1 : ContentGenerator.Families.EHookOrient.Orient2;

      if (rHook[1] != null)
      {
        rHook[1] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook(rHook[1]);
        rHook[1].Element = tmpHookType[1];
      }
      else
      {
        rHook[1] = new REX.ContentGenerator.Families.REXFamilyType_RebarHook();
        rHook[1].Parameters.Angle = ContentGenerator.Families.EHookAngles.Angle_0;
      }
      rHook[1].Parameters.HookOrient  = DataBars.RevitHooksOrient(1) == RebarTerminationOrientation.Left ? ContentGenerator.Families.EHookOrient.Orient1 : ContentGenerator.Families.EHookOrient.Orient2;

      if (rParam == null) return false;

      //Creation of Rebar

      REX.Common.Geometry.REXxyz Dir = new REX.Common.Geometry.REXxyz(DataBars.Normal.X, DataBars.Normal.Y, DataBars.Normal.Z);
      // Centre and normal are passed in the units the spiral was drawn with; unlike the other REX
      // converter calls, no 0.3048 scaling is applied.
      REX.Common.Geometry.REXxyz pt  = new REX.Common.Geometry.REXxyz(DataBars.Geom[0].X, DataBars.Geom[0].Y, DataBars.Geom[0].Z);

      // The spiral family takes the diameter as twice the radius, plus height and pitch as given.
      ContentGenerator.Families.REXFamilyType_Rebar rFamily = m_RexFamConv.GetSpiralRebar(pt, Dir,  2 * DataBars.Radius, DataBars.Height, DataBars.Pitch, 
                                                                                           rParam, DataBars.IsStirrup, rHook[0], rHook[1]);
      if (rFamily == null)        return false;

      createdRebar = m_RvtFamConv.CreateRebar(rFamily, HostEl);
      if (createdRebar == null)   return false;

      m_drawRebars.Add(createdRebar);
      REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdRebar, BuiltInParameter.REBAR_ELEM_HOST_MARK, 0);
      return true;
    }
    // Method of generation of a meshes
    private bool GenerateObjectMesh(DataDrawBars DataBars, double spaceMajor, double spaceMinor, int numMesh)
    {
      // The boundary is closed: the last point connects back to the first, and pairs that agree
      // within m_Eps give no line, so a loop that repeats its first point gets no extra segment.
      List<Curve> Lines = new List<Curve>();
      //creation of the points for lines
        for (int i = 0; i < DataBars.Geom.Size; i++)
        {
          // Wraps to index 0 on the last point.
          int n = i == DataBars.Geom.Size - 1 ? 0 : i + 1; 
          XYZ StPt = DataBars.Geom[i];
          XYZ EnPt = DataBars.Geom[n];

          if (!CompareTwoVal(StPt, EnPt))
          {
            Line var = Line.CreateBound(StPt, EnPt);
            Lines.Add(var);
          }
        }
      XYZ normal    = DataBars.Normal;
      // The major direction is normalised before it reaches AreaReinforcement.Create.
      normal        = REX.Common.Revit.Geometry.REXGeometryRvt.GetUnitVector(normal);

      ElementId barId1   = null;
      ElementId barId2   = null;
      AreaReinforcement createdAreaReinforcement = null;

      // The area element is created only when a major bar type exists; its top direction 1 layer
      // gets the major bar, hook and spacing.
      if (DataBars.Rebar[0] != null)
      {
        if (DataBars.Hooks[0] != null)
          barId1 = new ElementId(DataBars.Hooks[0].Id.Value);
        else
          barId1 = ElementId.InvalidElementId;

        if (DataBars.Rebar[0] != null)
          barId2 = new ElementId(DataBars.Rebar[0].Id.Value);
        else
          barId2 = ElementId.InvalidElementId;

        // Uses the first existing area reinforcement type or creates a default one.
        ElementId areaReinfType = GetAreaReinforcementType(m_activeDocument);
        // barId2 carries the bar type id and barId1 the hook type id, in the order Create expects
        // them.
        createdAreaReinforcement = AreaReinforcement.Create(m_activeDocument, DataBars.HostObj, Lines, normal, areaReinfType, barId2, barId1);

        if (createdAreaReinforcement != null)
        {
          m_drawAreaReinf.Add(createdAreaReinforcement);

          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_SPACING_TOP_DIR_1, spaceMajor);
          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_TOP_DIR_1, barId2);
          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_1, barId1);
        }
      }

      // Without a major bar type, or when Create returns null, no layers are configured.
      if (createdAreaReinforcement == null) return false;

      // With a minor bar type the top direction 2 layer gets its bar, hook and spacing; without
      // one that layer is switched off.
      if (DataBars.Rebar[1] != null)
      {
        if (DataBars.Hooks[1] != null)
          barId1 = new ElementId(DataBars.Hooks[1].Id.Value);
        else
          barId1 = ElementId.InvalidElementId;

        if (DataBars.Rebar[1] != null)
          barId2 = new ElementId(DataBars.Rebar[1].Id.Value);
        else
          barId2 = ElementId.InvalidElementId;

        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_SPACING_TOP_DIR_2, spaceMinor);
        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_TOP_DIR_2, barId2);
        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_2, barId1);
      }
      else
        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_ACTIVE_TOP_DIR_2, 0);

      // numMesh 2 adds bottom layers with the same bars and spacings as the top; any other value
      // switches both bottom directions off, so numMesh 1 with both bar types gives only the two
      // top layers.
      if (numMesh == 2)
      {
        if (DataBars.Rebar[0] != null)
        {
          if (DataBars.Hooks[0] != null)
            barId1 = new ElementId(DataBars.Hooks[0].Id.Value);
          else
            barId1 = ElementId.InvalidElementId;

          if (DataBars.Rebar[0] != null)
            barId2 = new ElementId(DataBars.Rebar[0].Id.Value);
          else
            barId2 = ElementId.InvalidElementId;

          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_SPACING_BOTTOM_DIR_1, spaceMajor);
          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_1, barId2);
          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_1, barId1);
        }
        else
          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1, 0);

        if (DataBars.Rebar[1] != null)
        {
          if (DataBars.Hooks[1] != null)
            barId1 = new ElementId(DataBars.Hooks[1].Id.Value);
          else
            barId1 = ElementId.InvalidElementId;

          if (DataBars.Rebar[1] != null)
            barId2 = new ElementId(DataBars.Rebar[1].Id.Value);
          else
            barId2 = ElementId.InvalidElementId;

          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_SPACING_BOTTOM_DIR_2, spaceMinor);
          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_2, barId2);
          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_2, barId1);
        }
        else
          REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2, 0);
      }
      else
      {
        // Bottom layers off for any numMesh other than 2.
        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1, 0);
        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(createdAreaReinforcement, BuiltInParameter.REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2, 0);
      }
    
      
      return true;
    }
    // the method of generating series vertical bars
    private bool SetNormalDistribution(Rebar createdRebar, int NumberOfBars, double Spacing, bool BarsOnNormalSide)
    {
      // An exception from the layout call leaves the rebar as created and is reported as false,
      // which the caller returns as a failed zone.
      try
      {
        // Layout arguments are count, spacing, the side flag, then include-first and include-last
        // bar set true; 5 bars at spacing 0.5 span 2.0 from first to last bar.
        RebarShapeDrivenAccessor accessor = createdRebar.GetShapeDrivenAccessor();
        accessor.SetLayoutAsNumberWithSpacing(
                              NumberOfBars,  // number of rebar in the set
                              Spacing,      // distance between each bar
                              BarsOnNormalSide, //fist and last bar are in location eges
                              true,     //include first/last bar
                              true);    // landing at end curve face
      }
      catch (System.Exception)
      {
        return false;
      }
      return true;
    }
    // Method for received types of meshes
    protected bool GetMeshTypes()
    {
      //is made up of the types of grids, but it is not necessary
      return true;
    }
    // Method for received types of rebar with revit
    protected bool GetRebarTypes()
    {
      // Counts of standard and stirrup hook types; each must end above zero for the hook check.
      int CountHooker = 0;
      int CountStirrup = 0;
      // setting of the filter
      FilteredElementCollector Collector = new FilteredElementCollector(m_activeDocument); //found filteredElementCollector
      // Collector restricted to materials; its iterator is read below after the caches are
      // emptied.
      Collector.OfClass(typeof(Material));
      FilteredElementIterator Iterator = Collector.GetElementIterator();
      Iterator.Reset();

      // Document types are collected before the caches are cleared.
      List<RebarBarType> documentRebarBarType   = GetDocumentRebarBarTypes();
      List<RebarHookType> documentRebarHookType = GetDocumentRebarHookTypes();
      List<RebarShape> documentRebarShapes      = GetDocumentRebarShapes();

      //Clearing of all arrays
      m_rebarTypes.Clear();
      m_hookTypes.Clear();
      m_shapeTypes.Clear();
      m_mateTypes.Clear();

      // Each material is kept only when its structural kind parameter equals 1.
      while (Iterator.MoveNext())
      {
        //material with the remark "a steel reinforcing bar" is being filled
        Material mate = Iterator.Current as Material;
        Autodesk.Revit.DB.Parameter RebarParam = mate.get_Parameter(BuiltInParameter.STRUCTURAL_MATERIAL_KIND);
        if (RebarParam != null && RebarParam.AsInteger() == 1) m_mateTypes.Add(mate); //check whether the material with the remark "a steel reinforcing bar"
      }

      foreach (RebarBarType rType in documentRebarBarType)
      {
        //rods are filled
        if (null != rType) m_rebarTypes.Add(rType);
      }

      foreach (RebarHookType rType in documentRebarHookType)
      {
        //hooks are filled
        if (null != rType)
        {
          m_hookTypes.Add(rType);
          // Each cached hook type is counted under the style GetHookStyle reports.
          if (GetHookStyle(rType) == RebarStyle.Standard) CountHooker++;
          if (GetHookStyle(rType) == RebarStyle.StirrupTie) CountStirrup++;
        }
      }

      foreach (RebarShape rType in documentRebarShapes)
      {
        // Shapes are cached as found; nothing below checks their count.
        if (null != rType) m_shapeTypes.Add(rType);
      }




      //Filled arrays can be empty -> therefore the information is being forwarded to the system of preservation of error

      if (m_hookTypes.Count == 0 || CountHooker == 0 || CountStirrup == 0) m_Error.Add(new REXRevitException(REXError.HOOKS_NOT_EXIST));
      // A hook error is recorded when no hooks exist or either style has none; bars are checked
      // separately, so both errors can be recorded.
      if (m_rebarTypes.Count == 0)    m_Error.Add(new REXRevitException(REXError.BARS_NOT_EXIST));

      // Initialize clears m_Error first, so the result reflects only this scan.
      return m_Error.Count == 0 ? true : false;
    }
    // method of receiving point moved to normal
    protected XYZ GetOffsetPt(XYZ normal, XYZ pt, double start)
    {
      // Returns pt + normal·start; the normal is not normalised, so its length scales the move:
      // (0,0,2) with start 0.5 moves 1.0.
      return REX.Common.Revit.Geometry.REXGeometryRvt.Add(pt, REX.Common.Revit.Geometry.REXGeometryRvt.Multiply(normal, start));
    }
    // the method for determining the closeness of rebar
    protected virtual bool CloseBar(XYZArray pline)
    {
      // Closed means first and last points agree within m_Eps per coordinate; a one-point array
      // compares a point with itself and counts as closed.
      int count = pline.Size - 1;
      XYZ Pt1 = pline[0];
      XYZ Pt2 = pline[count];
      if (CompareTwoVal(Pt1, Pt2)) return true;        // if points are similar, the rebar shape is circle
      else return false;
    }
    // Method of comparison of two points
    protected virtual bool CompareTwoVal(XYZ Pt1, XYZ Pt2)
    {
      //comparing of points
      if (Math.Abs(Pt1.X - Pt2.X) < m_Eps && Math.Abs(Pt1.Y - Pt2.Y) < m_Eps && Math.Abs(Pt1.Z - Pt2.Z) < m_Eps) return true;
      else return false;
    }
    // Method corrected points
    protected virtual XYZ CorrectedPt(XYZ FstPt, XYZ SecPt, RebarHookType Hook, double Diam)
    {
      // Moves FstPt toward SecPt by Diam/2 only when a hook exists; a negative Diam moves it away.
      // FstPt (0,0,0), SecPt (2,0,0) and Diam 0.04 give (0.02,0,0); Diam −0.04 gives (−0.02,0,0).
      XYZ sub = REX.Common.Revit.Geometry.REXGeometryRvt.Subtract(SecPt, FstPt);
      sub     = REX.Common.Revit.Geometry.REXGeometryRvt.GetUnitVector(sub);
      sub     = REX.Common.Revit.Geometry.REXGeometryRvt.Multiply(sub, Diam / 2);
      // No hook, no change, whatever the diameter.
      if (Hook == null)
        return FstPt;
      else
        return REX.Common.Revit.Geometry.REXGeometryRvt.Add(FstPt, sub); // add and subtract vectors
    }
    // Method of receive angle      
    protected virtual double GetAngle(double Length, double Rad)
    {
      // Central angle of a chord: 2·asin(L/2/R); L 1 and R 1 give 2·asin(0.5) = π/3. A zero radius
      // gives 0, and a chord longer than 2R gives NaN from Math.Asin.
      double ang = 0;
      if (Rad != 0)
        ang = Length / 2 / Rad;
      return Math.Asin(ang) * 2;
    }
    // Method of getting length
    protected virtual double GetLengthHook(RebarHookType hookObj, double diamBend, double diamBar)
    {
       
      // Hook length: minus half the bend diameter, plus the bend arc for the hook angle on the
      // bend radius, plus factor times bar diameter, plus half a bar diameter. With angle 1.5708,
      // bend 0.1, factor 12 and bar 0.01: −0.05 + 0.0785 + 0.12 + 0.005 = 0.1535.
      double Length = 0;
      if (hookObj != null)
      {
        double HookAng = GetHookAng(hookObj);
        // A null hook gives 0, with no part of the sum applied.
        Length         -= diamBend / 2;
        Length         += HookAng*2*Math.PI*(diamBend/2)/(2*Math.PI);
        Length         += GetHookLenFactor(hookObj) * diamBar;                 //len*hookLenFactor
        Length         += diamBar / 2;
      }
      return Length;
    }
    // Method receive new unique name to rebar Type
    protected string GetNameRebar(string name)
    {
      // Appends (1), (2) and so on until no cached bar type has the name. With B and B(1) cached,
      // B becomes B(2).
      int Count = 0;
      int Count2 = 0;
      string fullName = name;
      while (Count != m_rebarTypes.Count)
      {
        if (m_rebarTypes[Count].Name == fullName)
        {
          Count2++;
          fullName = name + "(" + Count2.ToString() + ")";
          // Setting Count to −1 restarts the scan from the first entry after each clash, so the
          // result differs from every cached name.
          Count = -1;
        }
        Count++;
      }
      return fullName;
    }
    // Method receive new unique name to hook type
    protected string GetNameHook(string name)
    {
      // Same numbering rule over the cached hook types.
      int Count = 0;
      int Count2 = 0;
      string fullName = name;
      while (Count != m_hookTypes.Count)
      {
        if (m_hookTypes[Count].Name == fullName)
        {
          Count2++;
          fullName = name + "(" + Count2.ToString() + ")";
          Count = -1;
        }
        Count++;
      }
      return fullName;
    }
    // Method receive new unique name to material
    protected string GetNameMate(string name)
    {
      // Same numbering rule over the cached materials.
      int Count = 0;
      int Count2 = 0;
      string fullName = name;
      while (Count != m_mateTypes.Count)
      {
        if (m_mateTypes[Count].Name == fullName)
        {
          Count2++;
          fullName = name + "(" + Count2.ToString() + ")";
          Count = -1;
        }
        Count++;
      }
      return fullName;
    }
    // Method compare two names
    protected bool CompareName(string strMain, string strToCompare)
    {
      // Prefix test: true when strToCompare starts with strMain, so T12 matches T12-A but T12-A
      // does not match T12.
      int iLenMain      = strMain.Length;
      int iLenToCompare = strToCompare.Length;
      if (iLenMain <= iLenToCompare)
      {
        // Ordinal comparison of the prefix, case-sensitive.
        return strToCompare.Substring(0, iLenMain) == strMain;
      }
      return false;
    }
    // Method modification of the existing type bar
    protected bool ModifyBar(RebarBarType rebarTypes, REX.Common.Structural.Concrete.REXBar myRebar, REX.Common.Structural.Concrete.REXBarParam myParam, Material steelParam)
    {
      // Overwrites an existing bar type with the request's values, expected in Revit units as
      // SearchBarObject supplies them, then permits every cached hook and sets its length.
      RebarBarType rBar = rebarTypes;
      
      //Modification of parameters with a remark rod
      if (rBar != null)
      {
        ElementId mateId = null;
        // The material id is written only when a material is given; otherwise the bar keeps its
        // current material.
        if (steelParam != null)  mateId = new ElementId(steelParam.Id.Value);
        if (mateId != null)  REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(rBar, BuiltInParameter.RELEVANT_ANALYTICAL_MATERIAL_TYPE_PARAM, mateId);
        
        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(rBar, BuiltInParameter.REBAR_BAR_DIAMETER,                  myRebar.Diameter);
        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(rBar, BuiltInParameter.REBAR_BAR_BEND_DIAMETER,             myParam.BendDiameter);
        // The stirrup-and-tie bend parameter receives BendHookDiameter, not BendStirrupDiameter.
        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(rBar, BuiltInParameter.REBAR_BAR_BEND_DIAMETER_FOR_STIRRUP_TIE, myParam.BendHookDiameter);
        mateId = new ElementId(Autodesk.Revit.DB.BuiltInCategory.OST_Rebar);
        REX.Common.Revit.Geometry.REXGeometryRvt.SetParameter(rBar, BuiltInParameter.REBAR_ELEM_HOST_MARK,               mateId);
        // dHalfDBend is the full circumference π·D of the hook bend; angle·π·D/2π is the bend arc
        // on radius D/2.
        double dHalfDBend = 2 * Math.PI * myParam.BendHookDiameter / 2;

        for (int i = 0; i < m_hookTypes.Count; i++)
        {
          // With D 0.08, angle 1.5708, factor 12 and bar 0.01, each hook length is 0.12 + 0.0628 =
          // 0.1828.
          rBar.SetHookPermission(m_hookTypes[i].Id, true);
          double dAng = GetHookAng(m_hookTypes[i])*dHalfDBend/(2*Math.PI);
          rBar.SetHookLength(m_hookTypes[i].Id, (myRebar.Diameter * GetHookLenFactor(m_hookTypes[i])) + dAng);
        }

        return true;
      }
      return false;
    }
    // Method for searching for hooks
    protected Autodesk.Revit.DB.Structure.RebarHookType SearchHookObject(REX.Common.Structural.Concrete.REXHook myHook, Autodesk.Revit.DB.Structure.RebarStyle Style, bool addNew)
    {
      //myHook with from INTERNAL Revit units
      REX.Common.Structural.Concrete.REXHook tmpHook = new REX.Common.Structural.Concrete.REXHook(myHook);
      // The search uses a new REXHook with the angle in Revit units, leaving the caller's hook
      // unconverted.
      tmpHook.Angle                                  = REXUtilities.RevitUnitAngle(ThisContext, tmpHook.Angle);

      // An angle of 0 means no hook, so nothing is searched or created.
      if (null != tmpHook && tmpHook.Angle != 0)
      {
        // A match needs the same style and equality of the converted hook by the REXHook ==
        // operator.
        foreach (Autodesk.Revit.DB.Structure.RebarHookType rType in FamilyHooks)
        {
          //looking for a hook with the same characteristics
          if (rType.Style == Style && REXUtilities.ConvertToREXHook(rType) == tmpHook) return rType;
        }

        // New hook types are made from the first cached hook type, so at least one must exist; a
        // created type is cached for later searches and name checks.
        if (addNew == true && m_hookTypes.Count > 0)
        {
          tmpHook.Name = GetNameHook(tmpHook.Name);
          // The name was made unique against the cached hooks just before.
          RebarHookType rNewHook = REXUtilities.CreateHook(m_hookTypes[0], tmpHook, Style);
          if (rNewHook != null)
          {
            m_hookTypes.Add(rNewHook);
            return rNewHook;
          }
        }
      }
      return null;
    }
    // Method for search for rebar
    protected RebarBarType SearchBarObject(REX.Common.Structural.Concrete.REXBar myRebar, bool addNew)
    {
      // At least one cached bar type is needed, both for comparison and as the template for
      // creation.
      if (m_rebarTypes.Count == 0) return null;

      // myRebar from INTERNAL Revit units
      REX.Common.Structural.Concrete.REXBar tmpRebar = new REX.Common.Structural.Concrete.REXBar(myRebar);
      // Only parameter 0 of the requested bar is compared or used for creation.
      REX.Common.Structural.Concrete.REXBarParam tmpParam = new REX.Common.Structural.Concrete.REXBarParam(myRebar.GetParameter(0));
      // Copies are converted to Revit units, leaving the caller's bar in REX units.
      ConvertRebarToRevitUnit(tmpRebar);
      ConvertParamToRevitUnit(tmpParam);

      // A missing or non-steel material compares by empty name.
      REX.Common.Structural.Material.REXMaterialSteel tmpMaterial1 = tmpParam.Material as REX.Common.Structural.Material.REXMaterialSteel;
      string nMate1 = null != tmpMaterial1 ? tmpMaterial1.Name : "";

      // Cached types are tried in order and the first acceptable one is returned.
      foreach (RebarBarType rType in m_rebarTypes)
      {
        Material mate                = GetMaterial(rType);
        // The cached type is converted to a REX bar in Revit units, matching the converted
        // request.
        REX.Common.Structural.Concrete.REXBar rebarStandard          = REXUtilities.ConvertToREXBar(m_activeDocument, rType);
        REX.Common.Structural.Concrete.REXBarParam rebarStandardParam = rebarStandard.GetParameter(0);

        REX.Common.Structural.Material.REXMaterialSteel tmpMaterial2 = rebarStandardParam.Material as REX.Common.Structural.Material.REXMaterialSteel;
        string nMate2 = null != tmpMaterial2 ? tmpMaterial2.Name : "";


        //if name and diameter of rebar and material with parameters are equal -> the rod will be considered as found
        if (CompareName(tmpRebar.Name, rebarStandard.Name) && CompareName(nMate1, nMate2) && Math.Abs(rebarStandard.Diameter - tmpRebar.Diameter) < m_Eps)
        {
          // The bend diameter is acceptable when it matches, when the cached type's bend is the
          // default 1.5 times its diameter, or when the requested bend exceeds the bar diameter.
          if (Math.Abs(rebarStandardParam.BendDiameter - tmpParam.BendDiameter) < m_Eps
            ||Math.Abs(rebarStandardParam.BendDiameter - rebarStandard.Diameter * multiDiam) < m_Eps
                || tmpParam.BendDiameter > tmpRebar.Diameter)
          {
            // Same three-way test for the hook bend diameter.
            if (Math.Abs(rebarStandardParam.BendHookDiameter - tmpParam.BendHookDiameter) < m_Eps
              || Math.Abs(rebarStandardParam.BendHookDiameter - rebarStandard.Diameter * multiDiam) < m_Eps
                    || tmpParam.BendHookDiameter > tmpRebar.Diameter)
            {
              // in the event that bend diameter equals the standard one -> the existing type is modified
              if ((Math.Abs(rebarStandardParam.BendHookDiameter - rebarStandard.Diameter * multiDiam) < m_Eps || Math.Abs(rebarStandardParam.BendDiameter - rebarStandard.Diameter * multiDiam) < m_Eps)
                  && tmpParam.BendHookDiameter > tmpRebar.Diameter && tmpParam.BendDiameter > tmpRebar.Diameter)
              {
                // A cached type still at a default bend, with requested bends larger than the bar,
                // is overwritten with the request instead of a new type being created.
                if (ModifyBar(rType, tmpRebar, tmpParam, mate))
                  return rType;
              }
              double dHalfDBend = 2 * Math.PI * tmpParam.BendHookDiameter / 2;
              foreach (RebarHookType rHook in m_hookTypes)
              {//checks whether there is the required lengths for hooks or not
                double lenght = GetHookLenFactor(rHook) * tmpRebar.Diameter + GetHookAng(rHook) * dHalfDBend / (2 * Math.PI);
                if (Math.Abs(rType.GetHookLength(rHook.Id) - lenght) > m_Eps) {break;}
              }
              // Compared with the == operator of REXMaterialSteel; on a match the cached type is
              // returned unchanged.
              if (tmpMaterial1 == tmpMaterial2)
                return rType;
            
            } //diam
          } //diam
        } //name 
      }

      // No cached type was accepted: a new one is created only when addNew is set.
      if (addNew == true)
      {
        double dHalfDBend = 2 * Math.PI * tmpParam.BendHookDiameter / 2;
        //creation of new rebar
        tmpRebar.Name          = GetNameRebar(tmpRebar.Name);
        // The new bar type is built from the first cached type with the request's diameter and
        // parameter.
        RebarBarType newRebar  = REXUtilities.CreateBar(m_rebarTypes[0], tmpRebar, tmpParam);
        if (newRebar != null)
        {
          // hooks setting-up 
          for (int i = 0; i < m_hookTypes.Count; i++)
          {
            newRebar.SetHookPermission(m_hookTypes[i].Id, true);
            double dAng = GetHookAng(m_hookTypes[i])*dHalfDBend/(2*Math.PI);
            newRebar.SetHookLength(m_hookTypes[i].Id,  tmpRebar.Diameter * GetHookLenFactor(m_hookTypes[i]) + dAng);
          }

          // The caller's material in REX units is used here because SetMaterial converts its own
          // copy to Revit units.
          tmpMaterial1          = myRebar.GetParameter(0).Material as REX.Common.Structural.Material.REXMaterialSteel;
          //material setting-up
          SetMaterial(newRebar, tmpMaterial1);
          // Cached only when creation succeeded, so later searches and names see it.
          m_rebarTypes.Add(newRebar);
        }
        // Null when creation failed.
        return newRebar;
      }
      return null;
    }
    // Method for search material
    protected Material SearchMaterialObject(REX.Common.Structural.Material.REXMaterialSteel myMaterial, bool addNew)
    {
      // myMaterial from INTERNAL Revit units
      REX.Common.Structural.Material.REXMaterialSteel tmpMaterial = new REX.Common.Structural.Material.REXMaterialSteel(myMaterial);
      // The search works on a converted copy; the caller's material stays in REX units.
      ConvertMaterialToRevitUnit(tmpMaterial);

      foreach (Material mType in m_mateTypes)
      {
        // Only steel conversions are compared, by the == operator of REXMaterialSteel; the first
        // equal cached material wins.
        if (REXUtilities.ConvertToREXMaterial(m_activeDocument, mType) is REX.Common.Structural.Material.REXMaterialSteel && 
                                                 (REX.Common.Structural.Material.REXMaterialSteel)REXUtilities.ConvertToREXMaterial(m_activeDocument, mType) == tmpMaterial)
          return mType;
      }

      // Creation happens only when no cached material matched and addNew is set.
      if (addNew == true)
      {
        //new material creation
        tmpMaterial.Name    = GetNameMate(tmpMaterial.Name);
        // The name was made unique against the cached materials.
        Material newMaterial= REXUtilities.CreateMaterial(m_activeDocument, tmpMaterial);
        if (newMaterial != null)
        {
          // Kind 1 puts the new material among the steel materials GetRebarTypes collects on the
          // next scan.
          REXUtilities.SetParameter(newMaterial,  BuiltInParameter.STRUCTURAL_MATERIAL_KIND, 1);

          // A new metal property set and structural asset, both named after the material, are
          // attached as its structural aspect.
          PropertySetElement newAssets = REXUtilities.CreateNewPropertySet(m_activeDocument, Autodesk.Revit.DB.StructuralAssetClass.Metal, 
                                                                                             newMaterial.Name);
          StructuralAsset m_stAssets  = new StructuralAsset(newMaterial.Name, Autodesk.Revit.DB.StructuralAssetClass.Metal);
          newAssets.SetStructuralAsset(m_stAssets);
          newMaterial.SetMaterialAspectByPropertySet(Autodesk.Revit.DB.MaterialAspect.Structural, newAssets.Id);
          // Cached at once so later searches in this session find it.
          m_mateTypes.Add(newMaterial);
        }
        return newMaterial;
      }
      return null;
    }
  }
}
