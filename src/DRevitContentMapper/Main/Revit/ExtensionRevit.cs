/*
 * Adapts the mapper's main extension to the REX framework's IREXExtension callbacks without adding
 * behaviour of its own. Every interface member is either empty or returns a fixed value: the bool
 * callbacks return true, OnGetText returns an empty string, and OnCommand and OnEvent return null.
 * ThisMainExtension gives typed access to the owning extension by casting the inherited
 * ThisExtension.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;

using REX.ContentGenerator;
using REX.ContentGenerator.Families;

namespace REX.DRevitContentMapper.Main.Revit {
  internal class ExtensionRevit : REXExtensionObject, IREXExtension {

    public ExtensionRevit(REXExtension Ext)
      : base(Ext) {
    }


    /// <summary>
    /// This is a direct cast, so it throws InvalidCastException when ThisExtension holds some other
    /// type instead of returning null.
    /// </summary>
    internal Extension ThisMainExtension {
      get { return (Extension)ThisExtension; }
    }

    // ***************************************************************************************
    // Implementation of IREXExtension interface
    // ***************************************************************************************

    #region IREXExtension Members


    public bool OnInitialize() {
      return true;
    }

    public void OnCreate() {
    }

    public void OnCreateDialogs() {
    }

    public void OnCreateLayout() {
    }

    public void OnSetDialogs() {
    }

    public void OnSetData() {
    }


    public void OnShowResults() {
    }

    public void OnActivateLayout(REXLayoutItem LItem, bool Activate) {
    }

    public void OnErrorSelected(REXErrorsEventArgs e) {
    }

    public bool OnCanRun() {
      return true;
    }

    public void OnRun() {
    }

    public bool OnCanClose() {
      return true;
    }

    public bool OnCanClose(REXCanCloseType Type) {
      return true;
    }

    public void OnClose() {
    }

    public void OnPreferencesChanged() {

    }

    /// <summary>
    /// Returns an empty string rather than null for every requested name.
    /// </summary>
    public String OnGetText(string Name) {
      return "";
    }


    public object OnCommand(ref REXCommand CommandStruct) {
      return null;
    }

    public object OnEvent(ref REXEvent EventStruct) {
      return null;
    }


    public void OnUpdateDialogs() {
    }

    public bool OnDataLoad() {
      return true;
    }

    public void OnDataLoaded(bool Result) {
    }

    public bool OnDataSave() {
      return true;
    }


    public void OnDataSaved(bool Result) {
    }


    /// <summary>
    /// Sets Implemented to false to report that no clearing logic exists here, while still
    /// returning true.
    /// </summary>
    public bool OnClear(out bool Implemented) {
      Implemented = false;
      return true;
    }



    public bool OnLoadTemplate() {

      return true;
    }


    public bool OnSaveTemplate() {

      return true;
    }

    #endregion

  }
}
