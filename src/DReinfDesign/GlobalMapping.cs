/*
 * Wraps an RnfMapping built over one ReinforcementSettings object that holds the project's rebar
 * bar family ids, and uses it to push mapped bar sizes and steel grades onto each element's own
 * reinforcement settings. Calls go in order. Construction gathers the families and works out a
 * suggested database. DoMapping, given the chosen bar database, fills the global size and steel
 * lists. MapElements then copies these to elements by family id. Finish releases the mapper and
 * extension, after which the other members cannot be used.
 */
using System.Collections.Generic;
using Autodesk.REX.Framework;

using REX.API;
using REX.API.Reinforcement;

using ElementId = Autodesk.Revit.DB.ElementId;
using Element = Autodesk.Revit.DB.Element;

using REX.ContentGenerator;
using REX.ContentGenerator.Map;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;


namespace REX.DReinfDesign
{
  class GlobalMapping
  {
    RnfMapping _mapping;
    ReinforcementSettings _globalSettings;

    Extension _ext;

    /// <summary>
    /// The id list is copied, so later changes to the caller's list do not reach the mapping. The
    /// empty database name is not read while the mapper is built, and DoMapping replaces it before
    /// any mapping runs.
    /// </summary>
    public GlobalMapping(Extension ext, List<long> rebarBarFamilyId) {
      _ext = ext;
      _globalSettings = new ReinforcementSettings();
      _globalSettings.RstBarRebarBarFamilyId = new List<long>(rebarBarFamilyId);
      _mapping = new RnfMapping(ext, _globalSettings, "");
    }

    public bool IdealMode {
      get {
        return _mapping.IsAllReinfFromOneDb;
      }
    }

    /// <summary>
    /// Empty unless every family is certified and all come from one database, so a caller can test
    /// it instead of IdealMode.
    /// </summary>
    public string GetSuggestedDb {
      get {
        if (_mapping.IsAllReinfFromOneDb)
          return _mapping.SuggestedDbName;
        else
          return "";
      }
    }

    public bool DoMapping(string BarDb) {
      _mapping.AsdDataBase = BarDb;
      return _mapping.DoMapping();
    }

    /// <summary>
    /// Returns false when the project has no modules or when the global steel list is still empty,
    /// which it is until DoMapping has filled it. Otherwise returns true, even if no element was
    /// changed.
    /// </summary>
    public bool MapElements(string ShapeDbName) {
      _globalSettings.ShapeDbName = ShapeDbName;
      
      List<ModuleData> modList = _ext.Data.ProjectSet.ModuleList;
      if (modList.Count == 0) 
        return false;

      // The global size and steel lists line up by index with RstBarRebarBarFamilyId, because
      // MapFamilies sizes them to that list and writes each mapped family at its own index. A
      // position found in the id list therefore reads both.
      if (_globalSettings.RsaBarSteel.Count > 0) {
        List<long> barRebarBarFamilyId = _globalSettings.RstBarRebarBarFamilyId;
        List<string> barDiamNameList = _globalSettings.RsaBarDiamName;
        List<string> barSteelList = _globalSettings.RsaBarSteel;
        int barIndex;

        foreach (ModuleData moduleData in modList) {
          foreach (ElementGroup elGroup in moduleData.Elements) {
            // Only the first element of each group is read and updated.
            IElement el = elGroup.Elements[0];
            ReinforcementSettings rnfSet = el.ReinfMappingData as ReinforcementSettings;
          
            if (rnfSet != null) {
              if (el.ReinforcementExist) {
                // Elements with neither longitudinal nor stirrup family ids are left unchanged.
                if (rnfSet.RstBarRebarBarFamilyId.Count > 0 || rnfSet.RstStirRebarBarFamilyId.Count > 0) {
                
                  rnfSet.ReinfCode = _globalSettings.ReinfCode;
                  rnfSet.ShapeDbName = _globalSettings.ShapeDbName;
                  rnfSet.BarDbName = _globalSettings.BarDbName;

                  rnfSet.RsaBarDiamName = new List<string>();
                  rnfSet.RsaBarSteel = new List<string>();
                  // Linear search for each of the element's family ids in the global list. Ids
                  // that are not found add nothing, so the element's lists can be shorter than its
                  // id list. For example, ids [7, 9] where only 9 is found, at position 2, give
                  // one diameter and one steel, both taken from position 2.
                  foreach (long specId in rnfSet.RstBarRebarBarFamilyId) {
                    int specIdInt = (int)specId;
                    barIndex = -1;
                    for (int i = 0; i < barRebarBarFamilyId.Count; i++) { 
                      if (specIdInt == barRebarBarFamilyId[i]) { 
                        barIndex = i;
                        break;
                      }
                    }
                    if (barIndex > -1) {
                      rnfSet.RsaBarDiamName.Add(barDiamNameList[barIndex]);
                      rnfSet.RsaBarSteel.Add(barSteelList[barIndex]);
                    }
                  }
                  // The first matched steel becomes the longitudinal steel name, or an empty
                  // string if no id matched.
                  if (rnfSet.RsaBarSteel.Count > 0)
                    rnfSet.LongSteelName = rnfSet.RsaBarSteel[0];
                  else
                    rnfSet.LongSteelName = "";

                  rnfSet.RsaStirDiamName = new List<string>();
                  rnfSet.RsaStirSteel = new List<string>();
                  // Stirrup ids are looked up in the same bar family list, since the global
                  // settings were given only that one list of ids.
                  foreach (long specId in rnfSet.RstStirRebarBarFamilyId) {
                    int specIdInt = (int)specId;
                    barIndex = -1;
                    for (int i = 0; i < barRebarBarFamilyId.Count; i++) { 
                      if (specIdInt == barRebarBarFamilyId[i]) { 
                        barIndex = i;
                        break;
                      }
                    }
                    if (barIndex > -1) {
                      rnfSet.RsaStirDiamName.Add(barDiamNameList[barIndex]);
                      rnfSet.RsaStirSteel.Add(barSteelList[barIndex]);
                    }
                  }
                  if (rnfSet.RsaStirSteel.Count > 0){
                    rnfSet.TranSteelName = rnfSet.RsaStirSteel[0];
                  } else
                    rnfSet.TranSteelName = "";
                }
              }
            }
          }
        }
        return true;
      }
      else
        return false;        
    }

    public System.Windows.Forms.Control GetMapControl {
      get {
        return _mapping.GetMapControl;
      }
    }

    /// <summary>
    /// A second call skips the mapper because it is already null.
    /// </summary>
    public void Finish() {
      if (_mapping != null) {
        _mapping.Finish();
      }
      _mapping = null;
      _ext = null;
    }

    public void Apply() {
    }
  }
}
