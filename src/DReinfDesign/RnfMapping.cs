/*
 * Drives the content mapper of a Revit family converter to match rebar bar types, named by id in a
 * ReinforcementSettings object, to entries of one bar database, then writes the resulting bar
 * sizes and steel grades back into that settings object. The constructor resolves the ids to Revit
 * elements and builds the map control without mapping. GetSuggestedDbSteel then inspects the
 * certified families to suggest a single database. DoMapping and ApplyMapping run the full mapping
 * against the database held in AsdDataBase, optionally through a dialog, and store that name as
 * BarDbName. Finish closes the control and converter.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Autodesk.REX.Framework;

using REX.API;
using REX.API.Reinforcement;

using REX.ContentGenerator;
using REX.ContentGenerator.Map;

using REX.ContentGenerator.Families;
using REX.ContentGenerator.Converters;

using Autodesk.Revit;
using Autodesk.Revit.DB;

using Element = Autodesk.Revit.DB.Element;


namespace REX.DReinfDesign
{
  /// <summary>
  /// Výztuž - dialog pro mapování
  /// </summary>
  class RnfMapping
  {
    Extension mExt;

    REXEnvironment mEnvRef;

    ReinforcementSettings mRnfSettings;

    RVTFamilyConverter mRvtConv;

    bool mIsAllReinfFromOneDb;

    string mAsdDatabase;

    /// <summary>
    /// For each resolved bar element, its position in the combined list of bar ids followed by
    /// stirrup ids. Ids with no element are skipped, so values can jump: bar ids [10, 11, 12] with
    /// 11 missing give [0, 2]. mStirMapLink holds stirrup positions in the same combined list, so
    /// its values start at the bar id count.
    /// </summary>
    List<int> mBarMapLink = new List<int>();
    List<int> mStirMapLink = new List<int>();

    /// <summary>
    /// Revit elements resolved from the ids, in id order with missing ones left out; the mapper is
    /// filled with these and queried for them.
    /// </summary>
    List<Element> mBarRebarFamilies = new List<Element>();
    List<Element> mStirRebarFamilies = new List<Element>();

    /// <summary>
    /// Parallel lists filled by GetSuggestedDbSteel, one entry per resolved family for which the
    /// converter returned a type: certified flag, database name and steel, with empty strings for
    /// uncertified families.
    /// </summary>
    List<bool> mIsBarRebarFamCertified = new List<bool>();
    List<bool> mIsStirRebarFamCertified = new List<bool>();
    List<string> mBarRebarFamDb = new List<string>();
    List<string> mStirRebarFamDb = new List<string>();
    List<string> mBarRebarFamSteel = new List<string>();
    List<string> mStirRebarFamSteel = new List<string>();

    System.Windows.Forms.Control mMapControl;

    string mSuggestedDbName = "";

    /// <summary>
    /// MapFamilies must run before GetSuggestedDbSteel because it fills the element lists that are
    /// inspected. It is called with FillConvOnly set, so it returns before reading the database,
    /// which is why mAsdDatabase can be assigned last.
    /// </summary>
    public RnfMapping(Extension Ext, ReinforcementSettings Settings, string AsdDatabase)
    {
      mExt = Ext;
      mRnfSettings = Settings;

      mEnvRef = new REXEnvironment(REX.Common.REXConst.ENG_DedicatedVersionName);

      mRvtConv = new RVTFamilyConverter(Ext.Revit.CommandData(), true);
      mRvtConv.ContentMapper.DialogSettings.Menu = false;
      mRvtConv.ContentMapper.DialogSettings.List = false;
      mRvtConv.ContentMapper.DialogSettings.ShowWhenNoElementsToMap = true;
      mRvtConv.ContentMapper.DialogSettings.CheckIfAllMappedBeforeLeave = false;
      MapFamilies(false, true);

      GetSuggestedDbSteel();

      mAsdDatabase = AsdDatabase;
    }

    /// <summary>
    /// After this mRvtConv is null, and MapFamilies uses it without a check, so DoMapping and
    /// ApplyMapping must not be called again.
    /// </summary>
    public void Finish() {
      mBarRebarFamilies.Clear();
      mStirRebarFamilies.Clear();

      if (mRvtConv != null) {
        mRvtConv.ContentMapper.CloseMapControl();
        mRvtConv.Close();
        mRvtConv = null;
      }
    }

    public string AsdDataBase {
      get { 
        return mAsdDatabase;
      }
      set { 
        mAsdDatabase = value; 
      }
    }

    public bool IsAllReinfFromOneDb {
      get { 
        return mIsAllReinfFromOneDb;
      }
    }

    public string SuggestedDbName {
      get { 
        return mSuggestedDbName;
      }
    }

    public bool DoMapping()
    {
      return DoMapping(false);
    }

    /// <summary>
    /// Always returns true, whether or not the dialog was confirmed, and BarDbName is set even when
    /// the user cancels.
    /// </summary>
    public bool DoMapping(bool ShowDialog)
    {
      MapFamilies(ShowDialog, false);

      mRnfSettings.BarDbName = mAsdDatabase;

      return true;
    }
    
    public System.Windows.Forms.Control GetMapControl {
      get { 
        return mMapControl;
      }
    }

    /// <summary>
    /// Commits edits made in the embedded map control to the mapper first, so the read-back in
    /// MapFamilies sees them.
    /// </summary>
    public void ApplyMapping() {
      if (mRvtConv != null) {
        mRvtConv.ContentMapper.ApplyMapControl();
      }
      MapFamilies(false, false);

      mRnfSettings.BarDbName = mAsdDatabase;
    }

    /// <summary>
    /// With FillConvOnly set, only resolves ids and builds the control. Otherwise it sets the
    /// single database, loads any saved user map, applies regional defaults and optionally shows
    /// the dialog. On success it rewrites the size and steel lists so each position matches the
    /// same position in the id lists, with empty strings for missing or unmapped families. Does
    /// nothing when both id lists are empty.
    /// </summary>
    void MapFamilies(bool ShowDialog, bool FillConvOnly)
    {
      if (mRnfSettings == null)
        return;

      List<long> barRebarFamilies = mRnfSettings.RstBarRebarBarFamilyId ?? new List<long>();
      List<long> stirRebarFamilies = mRnfSettings.RstStirRebarBarFamilyId ?? new List<long>();
      List<long> barRebarFamiliesAll = new List<long>();


      if ((barRebarFamilies != null && barRebarFamilies.Count > 0) ||
         (stirRebarFamilies != null && stirRebarFamilies.Count > 0))
      {
        ECategoryType catType = ECategoryType.RebarBars;

        // Element lists and control are built only while the mapper holds no elements, so later
        // calls reuse them instead of adding duplicates. If no id resolved to an element, this
        // block runs again on every call.
        if (mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.Elements.Count == 0)
        {
          foreach (long barFamId in barRebarFamilies) {
            barRebarFamiliesAll.Add(barFamId);
            ElementId elemId = new ElementId(barFamId);
            Element elem = mExt.Revit.ActiveDocument.GetElement(elemId);
            if (elem != null) {
              mBarRebarFamilies.Add(elem);
              // barRebarFamiliesAll grows by one for every id, found or not, so its last index is
              // the element's position in the combined list.
              mBarMapLink.Add(barRebarFamiliesAll.Count - 1);
            }
          }
          foreach (long stirFamId in stirRebarFamilies) {
            barRebarFamiliesAll.Add(stirFamId);
            ElementId elemId = new ElementId(stirFamId);
            Element elem = mExt.Revit.ActiveDocument.GetElement(elemId);
            if (elem != null) {
              mStirRebarFamilies.Add(elem);
              mStirMapLink.Add(barRebarFamiliesAll.Count - 1);
            }
          }

          mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.Visible = true;
          mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.AllowToAddDatabases = false;
          mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.AddMappedDatabases = false;

          mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.Elements.Clear();
          foreach (Element elem in mBarRebarFamilies)
            mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.Elements.Add(elem);
          foreach (Element elem in mStirRebarFamilies)
            mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.Elements.Add(elem);

          REXContext ctx = mExt.Context;
          mMapControl = mRvtConv.ContentMapper.CreateMapControl(ref ctx) as System.Windows.Forms.Control;
        }

        if(FillConvOnly)
          return;

        mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.Databases.Clear();
        // Mapping is limited to the one database chosen through AsdDataBase.
        mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.Databases.Add(mAsdDatabase);

        mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.SetDefaultsForUnknown = true;
        mRvtConv.ContentMapper.DialogSettings.RebarTypeSettings.MapCertifiedFamilies = true;

        // The user map file is loaded only if it exists, and it is written back only after a
        // confirmed dialog.
        string filePath = mEnvRef.GetCommonDataLocation() + "\\DesignBarMapping.xml";
        if(File.Exists(filePath))
          mRvtConv.ContentMapper.LoadUserMap(filePath);

        mRvtConv.ContentMapper.SetDefaults(mExt.Preferences.PreferencesBase2.RegionalSettings, catType);

        if (mMapControl != null) {
          mRvtConv.ContentMapper.RefreshMapControl();
        }

        bool UserSelectedOk = true;
        if(ShowDialog)
        {
          REXContext ctx = mExt.Context;
          // The dialog is parented to the extension's window while open, and the parent is reset
          // to none afterwards.
          REX.Common.REXController.SetParentCurrent(ctx, mExt.GetWindowForParent());
          UserSelectedOk = mRvtConv.ContentMapper.LaunchMapDialog(ref ctx);
          REX.Common.REXController.SetParentCurrent(ctx, IntPtr.Zero);
        }

        if (UserSelectedOk)
        {
          // The lists are rebuilt with one empty slot per bar id, so unresolved or unmapped
          // families keep an empty name at their own index.
          mRnfSettings.RsaBarDiamName.Clear();
          mRnfSettings.RsaBarSteel.Clear();
          for (int i = 0; i < barRebarFamilies.Count; i++) {
            mRnfSettings.RsaBarDiamName.Add("");
            mRnfSettings.RsaBarSteel.Add("");
          }
          // ind counts elements and is not reset for stirrups; each element's link value gives
          // its position in the combined list.
          int ind = 0;
          // Each element writes the slot given by its link. With links [0, 2], the first element
          // writes slot 0 and the second slot 2, leaving slot 1 empty; the inner loop only matches
          // the i equal to the link.
          foreach (Element elem in mBarRebarFamilies) {
            REXFamilyType_RebarBarType rexType = mRvtConv.ContentMapper.GetMapElement(elem, ECategoryType.RebarBars) as REXFamilyType_RebarBarType;
            if (rexType != null) {
              for (int i = 0; i < barRebarFamilies.Count; i++) {
                if (mBarMapLink[ind] == i) {
                  mRnfSettings.RsaBarDiamName[i] = rexType.Parameters.BarSize;
                  mRnfSettings.RsaBarSteel[i] = rexType.Parameters.Steel;
                }                
              }
            }
            ind++;
          }
          mRnfSettings.RsaStirDiamName.Clear();
            mRnfSettings.RsaStirSteel.Clear();
            for (int i = 0; i < stirRebarFamilies.Count; i++) {
              mRnfSettings.RsaStirDiamName.Add("");
              mRnfSettings.RsaStirSteel.Add("");
            }
            foreach (Element elem in mStirRebarFamilies) {
              REXFamilyType_RebarBarType rexType = mRvtConv.ContentMapper.GetMapElement(elem, ECategoryType.RebarBars) as REXFamilyType_RebarBarType;
              if (rexType != null) {
                for (int i = 0; i < stirRebarFamilies.Count; i++) {
                  // ind continues from the bar element count, so subtracting that count gives the
                  // stirrup's own link index, and the slot is the link minus the bar id count. For
                  // example, three bar ids, two resolved bars and stirrup link 3 give ind 2, link
                  // index 0 and slot 0.
                  if (mStirMapLink[ind - mBarRebarFamilies.Count] == barRebarFamilies.Count + i) {
                    mRnfSettings.RsaStirDiamName[i] = rexType.Parameters.BarSize;
                    mRnfSettings.RsaStirSteel[i] = rexType.Parameters.Steel;
                  }                
                }
              }
              ind++;
            }

          if(ShowDialog)
            mRvtConv.ContentMapper.SaveUserMap(filePath);
        }
      }
    }

    /// <summary>
    /// Suggests the first bar family's database when the first bar family and the first stirrup
    /// family, if any, are certified and share that database. IsAllReinfFromOneDb is set only if,
    /// in addition, every family is certified and every database name matches. Returns true once
    /// all families are certified, even if the databases differ, and false otherwise. Families for
    /// which the converter returns no type are skipped, so these lists can be shorter than the
    /// element lists.
    /// </summary>
    bool GetSuggestedDbSteel() {

      mIsBarRebarFamCertified.Clear();
      mBarRebarFamDb.Clear();
      mBarRebarFamSteel.Clear();
      foreach (Element elem in mBarRebarFamilies) {
        
        REXFamilyType famType = mRvtConv.GetFamily(elem, ECategoryType.RebarBars);
        if (famType != null) {
          mIsBarRebarFamCertified.Add(famType.Certified);
          if (famType.Certified) {
            REXFamilyType_RebarBarType rbt = famType as REXFamilyType_RebarBarType;
            mBarRebarFamDb.Add(rbt.Parameters.DBName);
            mBarRebarFamSteel.Add(rbt.Parameters.Steel);
          } else {
            mBarRebarFamDb.Add("");
            mBarRebarFamSteel.Add("");
          }
        }
      }

      mIsStirRebarFamCertified.Clear();
      mStirRebarFamDb.Clear();
      mStirRebarFamSteel.Clear();
      foreach (Element elem in mStirRebarFamilies) {
        
        REXFamilyType famType = mRvtConv.GetFamily(elem, ECategoryType.RebarBars);
        if (famType != null) {
          mIsStirRebarFamCertified.Add(famType.Certified);
          if (famType.Certified) {
            REXFamilyType_RebarBarType rbt = famType as REXFamilyType_RebarBarType;
            mStirRebarFamDb.Add(rbt.Parameters.DBName);
            mStirRebarFamSteel.Add(rbt.Parameters.Steel);
          } else {
            mStirRebarFamDb.Add("");
            mStirRebarFamSteel.Add("");
          }
        }
      }

      // Reset before the checks. Once the first families agree, the suggestion is kept even if a
      // later check fails; GlobalMapping hides it in that case.
      mSuggestedDbName = "";
      mIsAllReinfFromOneDb = false;
      if (mIsBarRebarFamCertified.Count > 0 && mIsBarRebarFamCertified[0]) {
        // Having no stirrup families counts as a match, so the bar families alone decide the
        // suggestion.
        if (mIsStirRebarFamCertified.Count > 0 ? mIsStirRebarFamCertified[0] : true) {
          string bar1 = mBarRebarFamDb[0];
          string stir1 = mStirRebarFamDb.Count > 0 ? mStirRebarFamDb[0] : bar1;
          if (bar1 == stir1) {
            mSuggestedDbName = bar1;
            bool allBarRebarFamilies = true;
            foreach (bool cert in mIsBarRebarFamCertified) {
              if (!cert) {
                allBarRebarFamilies = false;
                break;
              }
            }
            bool allStirRebarFamilies = true;
            foreach (bool cert in mIsStirRebarFamCertified) {
              if (!cert) {
                allStirRebarFamilies = false;
                break;
              }
            }
            // Example: bars certified in A and B with no stirrups give suggestion A and pass the
            // certification checks, but B differs, so IsAllReinfFromOneDb ends false while the
            // method returns true.
            if(allBarRebarFamilies & allStirRebarFamilies){
              mIsAllReinfFromOneDb = true;
              foreach (string db in mBarRebarFamDb) {
                if (db != mSuggestedDbName) {
                  mIsAllReinfFromOneDb = false;
                  break;
                }
              }
              if (mIsAllReinfFromOneDb) {
                foreach (string db in mStirRebarFamDb) {
                  if (db != mSuggestedDbName) {
                    mIsAllReinfFromOneDb = false;
                    break;
                  }
                }
              }
              return true;
            }
          }
        }
      }
      return false;
    }


  }
}
