/*
 * Binds the extension to the Robot host without adding behaviour: every lifecycle, data, template
 * and command hook either does nothing or returns a fixed value. Boolean checks answer true, and
 * lookups answer an empty string or null. ThisMainExtension gives typed access to the owning
 * extension.
 */
using Autodesk.REX.Framework;
using REX.Common;
using System;

namespace REX.DM2008SteelMembersCodeParameters.Main.Robot
{
  internal class ExtensionRobot : REXExtensionObject, IREXExtension
  {

    #region Constructors

    public ExtensionRobot(REXExtension Ext) : base(Ext)
    {
    }

    /// <summary>
    /// The cast throws InvalidCastException when ThisExtension is not an Extension, so this host
    /// object must be constructed with one.
    /// </summary>
    internal Extension ThisMainExtension
    {
      get
      {
        return (Extension)ThisExtension;
      }
    }
    #endregion

    #region Extension Methods

    public bool OnInitialize()
    {
      return true;
    }

    public void OnCreate()
    {
    }

    public void OnCreateDialogs()
    {
    }

    public void OnCreateLayout()
    {
    }

    public void OnSetDialogs()
    {
    }

    public void OnSetData()
    {
    }

    public void OnShowResults()
    {
    }

    public void OnActivateLayout(REXLayoutItem LItem, bool Activate)
    {
    }

    public void OnErrorSelected(Autodesk.REX.Framework.REXErrorsEventArgs e)
    {
    }

    public bool OnCanRun()
    {
      return true;
    }

    public void OnRun()
    {
    }

    public bool OnCanClose()
    {
      return true;
    }

    /// <summary>
    /// Like the parameterless overload, this allows closing for every close type.
    /// </summary>
    public bool OnCanClose(REXCanCloseType Type)
    {
      return true;
    }

    public void OnClose()
    {

    }

    public void OnPreferencesChanged()
    {
    }

    /// <summary>
    /// Every requested name yields an empty string rather than null.
    /// </summary>
    public string OnGetText(string Name)
    {
      return "";
    }

    public object OnCommand(ref Autodesk.REX.Framework.REXCommand CommandStruct)
    {
      return null;
    }

    public object OnEvent(ref Autodesk.REX.Framework.REXEvent EventStruct)
    {
      return null;
    }

    public void OnUpdateDialogs()
    {
    }


    public bool OnDataLoad()
    {
      return true;
    }

    public void OnDataLoaded(bool Result)
    {
    }

    public bool OnDataSave()
    {
      return true;
    }

    public void OnDataSaved(bool Result)
    {
    }

    /// <summary>
    /// Setting Implemented to false reports that clearing is not handled here, whatever the true
    /// return value.
    /// </summary>
    public bool OnClear(out bool Implemented)
    {
      Implemented = false;
      return true;
    }

    public bool OnLoadTemplate()
    {
      return true;
    }

    public bool OnSaveTemplate()
    {
      return true;
    }

    #endregion
  }
}
