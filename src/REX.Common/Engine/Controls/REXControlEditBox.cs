/*
 * Keeps a registry of edit boxes that each carry a unit and power parsed from the box's Tag, and
 * moves numbers between those boxes and callers through the extension's unit conversions. Boxes
 * are registered singly or by walking a control tree. Registration sets data type, separator,
 * precision and unit symbol, and hooks the box's events. Every getter and setter has name, index
 * and control overloads that resolve to the same record, where an index is a position in the
 * dictionary's enumeration. The m_ObjectInit flag is raised around programmatic writes so the
 * text-change handler does not report them.
 */
using REX.Controls.Common;
using REX.Controls.Forms;
using CREXEditbox = REX.Controls.Forms.CREXEditbox;

using System;
using System.ComponentModel;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
  internal class REXControlEditBox
  {
    /// <summary>
    /// While true, editBox_TextChanged reports nothing. Setters raise it around their writes, and
    /// the handler clears it after every text change it sees.
    /// </summary>
    private bool m_ObjectInit;
    private REXExtension m_extension;
    /// <summary>
    /// When this is CUSTOM, conversions pass m_interfaceName; otherwise they pass this interface
    /// type.
    /// </summary>
    private REXInterfaceType m_interfaceType;
    private string           m_interfaceName;

    /// <summary>
    /// number is the box's position as returned by GetControlIndex; str is the box's current text.
    /// </summary>
    public delegate void EventHandlerChange(object sender, int number, string str);
    public delegate void EventHandlerLost(object sender, int number);
    /// <summary>
    /// Error and Ok come from text changes this class did not cause. Error fires when the state is
    /// not eOK, eEMPTY included, and Ok fires otherwise.
    /// </summary>
    public event EventHandlerChange ControlEditBoxError;
    public event EventHandlerChange ControlEditBoxOk;
    public event EventHandlerLost   ControlEditBoxLostFocus;

    /// <summary>
    /// Per-box record holding the box plus the unit name and power parsed from its Tag; every
    /// conversion passes that unit and power along.
    /// </summary>
    private class FormsControlData
    {
      public int power;
      public string nameUnit;

      public CREXEditbox.EditBox editBox;

      public FormsControlData()
      {
      }
    }

    /// <summary>
    /// Keyed by the name given at registration, or by the control's Name when none is given.
    /// </summary>
    private Dictionary<string, FormsControlData> m_ObjectControl;

    /// <summary>
    /// Uses the given interface type; the name "Common" only takes effect if that type is CUSTOM.
    /// </summary>
    public REXControlEditBox(REXExtension extension, REXInterfaceType contextWork)
    {
      m_extension = extension;
      m_interfaceType = contextWork;
      m_interfaceName = "Common";
      m_ObjectControl = new Dictionary<string, FormsControlData>();
    }

    /// <summary>
    /// Marks the instance CUSTOM, so every conversion passes contextWorkName instead of an
    /// interface type.
    /// </summary>
    public REXControlEditBox(REXExtension extension, string contextWorkName)
    {
      m_extension = extension;
      m_interfaceType = REXInterfaceType.CUSTOM;
      m_interfaceName = contextWorkName;
      m_ObjectControl = new Dictionary<string, FormsControlData>();
    }

    public REXControlEditBox(REXExtension extension, int CountTexBox, REXInterfaceType contextWork)
    {
      m_extension = extension;
      m_interfaceType = contextWork;
      m_interfaceName = "Common";
      m_ObjectControl = new Dictionary<string, FormsControlData>();
    }

    public REXControlEditBox(REXExtension extension, int CountTexBox, string contextWorkName)
    {
      m_extension = extension;
      m_interfaceType = REXInterfaceType.CUSTOM;
      m_interfaceName = contextWorkName;
      m_ObjectControl = new Dictionary<string, FormsControlData>();
    }

    /// <summary>
    /// Event handlers stay attached to the boxes, but with the registry empty GetControlIndex
    /// returns -1, so those handlers raise no events.
    /// </summary>
    public void Clear()
    {
      m_ObjectInit = false;
      m_ObjectControl.Clear();      
    }

    public void CreateGroupControl(System.Windows.Forms.UserControl myUserControl)
    {
      CreateGroupControl(myUserControl.Controls);
    }

    /// <summary>
    /// Walks the tree depth first, registering each EditBox under its Name. Any control with
    /// children, an EditBox included, is searched too, and a Name already registered is skipped.
    /// </summary>
    public void CreateGroupControl(Control.ControlCollection controls)
    {
      foreach (Control controlCtrl in controls)
      {
        if ((controlCtrl as CREXEditbox.EditBox) != null)
        {
          CreateParamControl(controlCtrl as CREXEditbox.EditBox);
        }

        if (controlCtrl.Controls.Count > 0)
        {
          CreateGroupControl(controlCtrl.Controls);
        }
      }
    }

    public bool CreateParamControl(int CurEditBox,  CREXEditbox.EditBox myEditBox)
    {
      return CreateParamControl(myEditBox);
    }

    public bool CreateParamControl(CREXEditbox.EditBox myEditBox)
    {
      return CreateParamControl(myEditBox, "");
    }

    /// <summary>
    /// Returns true only when the box is non-null and its key is new. The key is nameEditBox, or
    /// the control's Name when nameEditBox is empty.
    /// </summary>
    public bool CreateParamControl(CREXEditbox.EditBox myEditBox, string nameEditBox)
    {
      if (myEditBox != null)
      {
        FormsControlData record = new FormsControlData();
        int power = 1;
        string nameUnit = "";

        // These handlers turn edits, focus loss and Enter into this class's events, looking the
        // sender up by its control Name.
        myEditBox.TextChanged += new EventHandler(editBox_TextChanged);
        myEditBox.LostFocus += new EventHandler(editBox_LostFocus);
        myEditBox.PreviewKeyDown += new PreviewKeyDownEventHandler(editBox_PreviewKeyDown);
        myEditBox.EnabledChanged += new EventHandler(editBox_EnableChange);

        // A Tag of "ABC 2" gives unit "ABC" and power 2; a null Tag leaves the unit empty and
        // power 1.
        GetUnitandPowerformString(myEditBox.Tag, out nameUnit, out power);

        record.editBox = myEditBox;
        record.power = power;
        record.nameUnit = nameUnit;

        myEditBox.EngineeringFormat = m_extension.Units.UnitsBase.Exponential(nameUnit);
        REXUnitsDisplayTypes displayType = m_extension.Units.UnitsBase.DisplayType(nameUnit);
        // A power above 1 yields DECIMAL whatever the display type, so power 2 with
        // IMPERIAL_FRACTIONAL_INCHES still gives DECIMAL.
        if (REXUnitsDisplayTypes.DECIMAL == displayType || 1 < power)
        {
          myEditBox.DataType = CREXEditbox.EditBox.EControlType.DECIMAL;
        }
        else if (REXUnitsDisplayTypes.IMPERIAL_FRACTIONAL_FEET_INCHES == displayType)
        {
          myEditBox.DataType = CREXEditbox.EditBox.EControlType.IMPERIAL_FRACTIONAL_FEET_INCHES;
        }
        else if (REXUnitsDisplayTypes.IMPERIAL_FRACTIONAL_INCHES == displayType)
        {
          myEditBox.DataType = CREXEditbox.EditBox.EControlType.IMPERIAL_FRACTIONAL_INCHES;
        }
        else
        {
          myEditBox.DataType = CREXEditbox.EditBox.EControlType.TEXT;
        }
        // This runs after the display-type choice, so an empty unit or "UC_Text" ends as TEXT even
        // with power above 1.
        if ("" == nameUnit || "UC_Text" == nameUnit) myEditBox.DataType = CREXEditbox.EditBox.EControlType.TEXT;
        myEditBox.Separator = m_extension.Units.UnitsBase.DecimalSeparatorDisplay;
        string symbol = m_extension.Units.DisplayName(nameUnit, power);
        // Precision and the unit symbol depend on the power as well as the unit, for example a
        // squared unit for power 2.
        myEditBox.RoundingIncrement = m_extension.Units.UnitsBase.Precision(nameUnit, power);
        myEditBox.UnitSymbol        = symbol;
        myEditBox.RememberCorrect   = true;

        if (nameEditBox == "")
        {
          nameEditBox = myEditBox.Name;
        }

        // A key that is already registered leaves the existing record in place, and the method
        // returns false.
        if (!m_ObjectControl.ContainsKey(nameEditBox))
        {
          m_ObjectControl.Add(nameEditBox, record);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Set max value on control
    /// </summary>
    public bool SetMaxValue (string nameEditBox, bool CheckVal, double baseVal)
    {
      // An unknown name resolves to null, so the call returns false; the index and control
      // overloads behave the same way.
      return SetMaxValue(GetObject(nameEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Set max value on control By Number Control
    /// </summary>
    public bool SetMaxValue(int CurEditBox, bool CheckVal, double baseVal)
    {
      return SetMaxValue(GetObject(CurEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Set max value on control
    /// </summary>
    public bool SetMaxValue(CREXEditbox.EditBox myEditBox, bool CheckVal, double baseVal)
    {
      return SetMaxValue(GetObject(myEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Raises m_ObjectInit around the write so the text change it may cause is not reported.
    /// baseVal is converted with I2D, by interface name for CUSTOM instances or by interface type
    /// otherwise. The method returns false only when no record matched.
    /// </summary>
    private bool SetMaxValue(FormsControlData fcd, bool CheckVal, double baseVal)
    {
      if (fcd != null)
      {
        m_ObjectInit = true;
        fcd.editBox.RangeMaxCheck = CheckVal;

        if (m_interfaceType == REXInterfaceType.CUSTOM)
        {
          fcd.editBox.RangeMax = m_extension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceName);
        }
        else
        {
          fcd.editBox.RangeMax = m_extension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceType);
        }
        m_ObjectInit = false;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Set Our max value on control
    /// </summary>
    public bool SetOurMaxValue(string nameEditBox, bool CheckVal, double baseVal)
    {
      return SetOurMaxValue(GetObject(nameEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Set Our max value on control By Number Control
    /// </summary>
    public bool SetOurMaxValue(int CurEditBox, bool CheckVal, double baseVal)
    {
      return SetOurMaxValue(GetObject(CurEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Set Our max value on control
    /// </summary>
    public bool SetOurMaxValue(CREXEditbox.EditBox myEditBox, bool CheckVal, double baseVal)
    {
      return SetOurMaxValue(GetObject(myEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Converts baseVal with Units.Display, which takes no interface argument, so the bound is the
    /// same for every interface type or name.
    /// </summary>
    private bool SetOurMaxValue(FormsControlData fcd, bool CheckVal, double baseVal)
    {
      if (fcd != null)
      {
        m_ObjectInit = true;
        fcd.editBox.RangeMaxCheck = CheckVal;
        fcd.editBox.RangeMax = m_extension.Units.Display(baseVal, fcd.nameUnit, fcd.power);
        m_ObjectInit = false;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Set min value on control
    /// </summary>
    public bool SetMinValue(string nameEditBox, bool CheckVal, double baseVal)
    {
      return SetMinValue(GetObject(nameEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Set min value on control By Number Control
    /// </summary>
    public bool SetMinValue(int CurEditBox, bool CheckVal, double baseVal)
    {
      return SetMinValue(GetObject(CurEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Set min value on control
    /// </summary>
    public bool SetMinValue(CREXEditbox.EditBox myEditBox, bool CheckVal, double baseVal)
    {
      return SetMinValue(GetObject(myEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Lower-bound counterpart of the private SetMaxValue: RangeMinCheck switches the check on or
    /// off and RangeMin takes the I2D result.
    /// </summary>
    private bool SetMinValue(FormsControlData fcd, bool CheckVal, double baseVal)
    {
      if (fcd != null)
      {
        m_ObjectInit = true;
        fcd.editBox.RangeMinCheck = CheckVal;

        if (m_interfaceType == REXInterfaceType.CUSTOM)
        {
          fcd.editBox.RangeMin = m_extension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceName);
        }
        else
        {
          fcd.editBox.RangeMin = m_extension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceType);
        }
        m_ObjectInit = false;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Set Our min value on control
    /// </summary>
    public bool SetOurMinValue(string nameEditBox, bool CheckVal, double baseVal)
    {
      return SetOurMinValue(GetObject(nameEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Set Our min value on control By Number Control
    /// </summary>
    public bool SetOurMinValue(int CurEditBox, bool CheckVal, double baseVal)
    {
      return SetOurMinValue(GetObject(CurEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Set Our min value on control
    /// </summary>
    public bool SetOurMinValue(CREXEditbox.EditBox myEditBox, bool CheckVal, double baseVal)
    {
      return SetOurMinValue(GetObject(myEditBox), CheckVal, baseVal);
    }

    /// <summary>
    /// Lower-bound counterpart of SetOurMaxValue, converting through Units.Display.
    /// </summary>
    private bool SetOurMinValue(FormsControlData fcd, bool CheckVal, double baseVal)
    {
      if (fcd != null)
      {
        m_ObjectInit = true;
        fcd.editBox.RangeMinCheck = CheckVal;
        fcd.editBox.RangeMin = m_extension.Units.Display(baseVal, fcd.nameUnit, fcd.power);
        m_ObjectInit = false;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Valid indexes for the int overloads run from 0 to Count - 1.
    /// </summary>
    public int Count
    {
      get              
      {
        return m_ObjectControl.Count;
      }
    }

    #region control in value User (display)

    /// <summary>
    /// Get Data double from the control
    /// </summary>
    public double GetDataBase_dbl(string nameEditBox)
    {
      return GetDataBase_dbl(GetObject(nameEditBox));
    }

    /// <summary>
    /// Get Data double from the control By Number Control
    /// </summary>
    public double GetDataBase_dbl(int CurEditBox)
    {
      return GetDataBase_dbl(GetObject(CurEditBox));
    }

    /// <summary>
    /// Get Data double from the control
    /// </summary>
    public double GetDataBase_dbl(CREXEditbox.EditBox myEditBox)
    {
      return GetDataBase_dbl(GetObject(myEditBox));
    }

    /// <summary>
    /// Reads the box only when its state is eOK or eEMPTY and its type is not TEXT, converting
    /// GetValue with D2I by interface name or type. Every other case returns 0, an unknown box
    /// included, so a 0 result alone does not show that a value was read.
    /// </summary>
    private double GetDataBase_dbl(FormsControlData fcd)
    {
      if (fcd != null)
      {
        CREXEditbox.EditBox editBox = fcd.editBox;
        if (editBox.GetState() == CREXEditbox.EControlState.eOK || editBox.GetState() == CREXEditbox.EControlState.eEMPTY)
        {
          if (editBox.DataType != CREXEditbox.EditBox.EControlType.TEXT)
          {
            if (m_interfaceType == REXInterfaceType.CUSTOM)
            {
              return m_extension.Units.D2I(editBox.GetValue(), fcd.nameUnit, fcd.power, m_interfaceName);
            }
            else
            {
              return m_extension.Units.D2I(editBox.GetValue(), fcd.nameUnit, fcd.power, m_interfaceType);
            }
          }
        }
      }
      return 0;
    }

    /// <summary>
    /// Get Our Data double from the value control
    /// </summary>
    public double GetOurDataBase_dbl(string nameEditBox)
    {
      return GetOurDataBase_dbl(GetObject(nameEditBox));
    }

    /// <summary>
    /// Get Our Data double from the value control By Number Control
    /// </summary>
    public double GetOurDataBase_dbl(int CurEditBox)
    {
      return GetOurDataBase_dbl(GetObject(CurEditBox));
    }

    /// <summary>
    /// Get Our Data double from the value control
    /// </summary>
    public double GetOurDataBase_dbl(CREXEditbox.EditBox myEditBox)
    {
      return GetOurDataBase_dbl(GetObject(myEditBox));
    }

    /// <summary>
    /// Same gates as GetDataBase_dbl, but converts through Units.Base, which takes no interface
    /// argument.
    /// </summary>
    private double GetOurDataBase_dbl(FormsControlData fcd)
    {
      if (fcd != null)
      {
        CREXEditbox.EditBox editBox = fcd.editBox;
        if (editBox.GetState() == CREXEditbox.EControlState.eOK || editBox.GetState() == CREXEditbox.EControlState.eEMPTY)
        {
          if (editBox.DataType != CREXEditbox.EditBox.EControlType.TEXT)
          {
            return m_extension.Units.Base(editBox.GetValue(), fcd.nameUnit, fcd.power);
          }
        }
      }
      return 0;
    }

    /// <summary>
    /// Set a val as a double to the value control
    /// </summary>
    public bool SetDataBase_dbl(string nameEditBox, double Value)
    {
      return SetDataBase_dbl(GetObject(nameEditBox), Value);
    }

    /// <summary>
    /// Set a val as a double to the value control By Number Control
    /// </summary>
    public bool SetDataBase_dbl(int CurEditBox, double Value)
    {
      return SetDataBase_dbl(GetObject(CurEditBox), Value);
    }

    /// <summary>
    /// Set a val as a double to the value control
    /// </summary>
    public bool SetDataBase_dbl(CREXEditbox.EditBox myEditBox, double Value)
    {
      return SetDataBase_dbl(GetObject(myEditBox), Value);
    }

    /// <summary>
    /// TEXT boxes are refused with false. Otherwise the value passes through I2D into SetValue
    /// while m_ObjectInit is raised, so the text change it causes is not reported.
    /// </summary>
    private bool SetDataBase_dbl(FormsControlData fcd, double Value)
    {
      if (fcd != null)
      {
        CREXEditbox.EditBox editBox = fcd.editBox;
        if (editBox.DataType != CREXEditbox.EditBox.EControlType.TEXT)
        {
          m_ObjectInit = true;

          if (m_interfaceType == REXInterfaceType.CUSTOM)
          {
            editBox.SetValue(m_extension.Units.I2D(Value, fcd.nameUnit, fcd.power, m_interfaceName));
          }
          else
          {
            editBox.SetValue(m_extension.Units.I2D(Value, fcd.nameUnit, fcd.power, m_interfaceType));
          }
          m_ObjectInit = false;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Set Our a val as a double to the control
    /// </summary>
    public bool SetOurDataBase_dbl(string nameEditBox, double Value)
    {
      return SetOurDataBase_dbl(GetObject(nameEditBox), Value);
    }

    /// <summary>
    /// Set Our a val as a double to the control By Number Control
    /// </summary>
    public bool SetOurDataBase_dbl(int CurEditBox, double Value)
    {
      return SetOurDataBase_dbl(GetObject(CurEditBox), Value);
    }

    /// <summary>
    /// Set Our a val as a double to the control
    /// </summary>
    public bool SetOurDataBase_dbl(CREXEditbox.EditBox myEditBox, double Value)
    {
      return SetOurDataBase_dbl(GetObject(myEditBox), Value);
    }

    /// <summary>
    /// Like SetDataBase_dbl but converts through Units.Display, with no interface argument.
    /// </summary>
    private bool SetOurDataBase_dbl(FormsControlData fcd, double Value)
    {
      if (fcd != null)
      {
        CREXEditbox.EditBox editBox = fcd.editBox;
        if (editBox.DataType != CREXEditbox.EditBox.EControlType.TEXT)
        {
          m_ObjectInit = true;
          editBox.SetValue(m_extension.Units.Display(Value, fcd.nameUnit, fcd.power));
          m_ObjectInit = false;
          return true;
        }
      }
      return false;
    }

    #endregion

    #region control in value DataBased
    /// <summary>
    /// Get Data double from the control
    /// </summary>
    public double GetDataUser_dbl(string nameEditBox)
    {
      return GetDataUser_dbl(GetObject(nameEditBox));
    }

    /// <summary>
    /// Get Data double from the control By Number Control
    /// </summary>
    public double GetDataUser_dbl(int CurEditBox)
    {
      return GetDataUser_dbl(GetObject(CurEditBox));
    }

    /// <summary>
    /// Get Data double from the control
    /// </summary>
    public double GetDataUser_dbl(CREXEditbox.EditBox myEditBox)
    {
      return GetDataUser_dbl(GetObject(myEditBox));
    }

    /// <summary>
    /// Returns GetValue without conversion, under the same state and TEXT gates as GetDataBase_dbl;
    /// failing those gates gives 0.
    /// </summary>
    private double GetDataUser_dbl(FormsControlData fcd)
    {
      if (fcd != null)
      {
        CREXEditbox.EditBox editBox = fcd.editBox;
        if (editBox.GetState() == CREXEditbox.EControlState.eOK || editBox.GetState() == CREXEditbox.EControlState.eEMPTY)
        {
          if (editBox.DataType != CREXEditbox.EditBox.EControlType.TEXT)
          {
            return editBox.GetValue();
          }
        }
      }
      return 0;
    }

    /// <summary>
    /// Set a val as a double to the value control
    /// </summary>
    public bool SetDataUser_dbl(string nameEditBox, double Value)
    {
      return SetDataUser_dbl(GetObject(nameEditBox), Value);
    }

    /// <summary>
    /// Set a val as a double to the value control By Number Control
    /// </summary>
    public bool SetDataUser_dbl(int CurEditBox, double Value)
    {
      return SetDataUser_dbl(GetObject(CurEditBox), Value);
    }

    /// <summary>
    /// Set a val as a double to the value control
    /// </summary>
    public bool SetDataUser_dbl(CREXEditbox.EditBox myEditBox, double Value)
    {
      return SetDataUser_dbl(GetObject(myEditBox), Value);
    }

    /// <summary>
    /// Writes Value without conversion; TEXT boxes are refused with false.
    /// </summary>
    private bool SetDataUser_dbl(FormsControlData fcd, double Value)
    {
      if (fcd != null)
      {
        CREXEditbox.EditBox editBox = fcd.editBox;
        if (editBox.DataType != CREXEditbox.EditBox.EControlType.TEXT)
        {
          m_ObjectInit = true;
          editBox.SetValue(Value);
          m_ObjectInit = false;
          return true;
        }
      }
      return false;
    }

    #endregion

    #region control in value Text

    /// <summary>
    /// Get Data Text from the control
    /// </summary>
    public string GetDataText(string nameEditBox)
    {
      return GetDataText(GetObject(nameEditBox));
    }

    /// <summary>
    /// Get Data Text from the control By Number Control
    /// </summary>
    public string GetDataText(int CurEditBox)
    {
      return GetDataText(GetObject(CurEditBox));
    }

    /// <summary>
    /// Get Data Text from the control
    /// </summary>
    public string GetDataText(CREXEditbox.EditBox myEditBox)
    {
      return GetDataText(GetObject(myEditBox));
    }

    /// <summary>
    /// Returns the raw Text whatever the data type or state; an unknown box gives an empty string.
    /// </summary>
    private string GetDataText(FormsControlData fcd)
    {
      if (fcd != null)
      {
        return fcd.editBox.Text;
      }
      return "";
    }

    /// <summary>
    /// Set a val as a Text to the value control
    /// </summary>
    public string SetDataText(string nameEditBox, string Value)
    {
      return SetDataText(GetObject(nameEditBox), Value);
    }

    /// <summary>
    /// Set a val as a Text to the value control By Number Control
    /// </summary>
    public string SetDataText(int CurEditBox, string Value)
    {
      return SetDataText(GetObject(CurEditBox), Value);
    }

    /// <summary>
    /// Set a val as a Text to the value control
    /// </summary>
    public string SetDataText(CREXEditbox.EditBox myEditBox, string Value)
    {
      return SetDataText(GetObject(myEditBox), Value);
    }

    /// <summary>
    /// m_ObjectInit is not raised here, so any text change SetValue causes is reported as Ok or
    /// Error.
    /// </summary>
    private string SetDataText(FormsControlData fcd, string Value)
    {
      if (fcd != null)
      {
        fcd.editBox.SetValue(Value);
      }
      return "";
    }

    #endregion

    #region function get a number current edit box

    /// <summary>
    /// Get a number current edit box
    /// </summary>
    public int GetControlIndex(string nameEditBox)
    {
      // Position of the registration key in enumeration order, or -1 when the key is absent.
      return GetIndex(nameEditBox);
    }

    /// <summary>
    /// Get a number current edit box
    /// </summary>
    public int GetControlIndex(CREXEditbox.EditBox editBox)
    {
      // Matches by control Name, not by key, so a box registered under a custom key is still found
      // as long as its Name matches.
      return GetIndex(editBox);
    }

    #endregion

    #region Event Handled.

    /// <summary>
    /// Reports a text change only when m_ObjectInit is down and the box is registered. The flag
    /// stays raised while subscribers run.
    /// </summary>
    private void editBox_TextChanged(object sender, EventArgs e)
    {
      if (!m_ObjectInit)
      {
        m_ObjectInit = true;
        CREXEditbox.EditBox editBox = (CREXEditbox.EditBox)sender;
        int number = GetControlIndex(editBox);
        if (0 <= number)
        {
          if ((editBox.GetState() != CREXEditbox.EControlState.eOK) || (editBox.GetState() == CREXEditbox.EControlState.eEMPTY))
          {
            if (ControlEditBoxError != null) ControlEditBoxError(sender, number, editBox.Text);
          }
          else
          {
            if (ControlEditBoxOk != null) ControlEditBoxOk(sender, number, editBox.Text);
          }
        }
      }
      // Clearing here on every path also ends a suppression started by a setter or
      // editBox_EnableChange. Each raise therefore hides at most one text change.
      m_ObjectInit = false;
    }

    private void editBox_EnableChange(object sender, EventArgs e)
    {
      // The flag is raised but not cleared here, so the next text change on any registered box
      // goes unreported before editBox_TextChanged clears it.
      m_ObjectInit = true;
    }

    private void editBox_LostFocus(object sender, EventArgs e)
    {
      CREXEditbox.EditBox editBox = (CREXEditbox.EditBox)sender;
      int number = GetControlIndex(editBox);
      // A box not in the registry gets index -1 and raises nothing.
      if (0 <= number)
      {
        if (ControlEditBoxLostFocus != null) ControlEditBoxLostFocus(sender, number);
      }
    }

    private void editBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Enter raises the same ControlEditBoxLostFocus event as a real focus loss.
      if (e.KeyCode == Keys.Enter)
      {
        editBox_LostFocus(sender, e);
      }
    }
    #endregion

    #region - Find Object from number or Control in Dictionary.
    /// <summary>
    /// Linear scan that matches by control Name, so myEditBox must not be null. If two records hold
    /// boxes with the same Name, the first in enumeration order is returned.
    /// </summary>
    private FormsControlData GetObject(CREXEditbox.EditBox myEditBox)
    {
      Dictionary<string, FormsControlData>.Enumerator enm = m_ObjectControl.GetEnumerator();
      while (enm.MoveNext())
      {
        KeyValuePair<string, FormsControlData> item = enm.Current;
        FormsControlData fcd = item.Value;
        if (fcd.editBox.Name.CompareTo(myEditBox.Name) == 0)
        {
          return fcd;
        }
      }
      return null;
    }

    /// <summary>
    /// Looks up by registration key and returns null when the key is absent.
    /// </summary>
    private FormsControlData GetObject(string name)
    {
      FormsControlData ret = null;
      if (m_ObjectControl.TryGetValue(name, out ret))
      {
        return ret;
      } 
      return null;
    }

    /// <summary>
    /// Walks the enumeration to position indx, the same order both GetIndex overloads count in, so
    /// an index from GetControlIndex maps back to its record. Indexes out of range give null, and
    /// the cost grows with the index.
    /// </summary>
    private FormsControlData GetObject(int indx)
    {
      if (0 <= indx && indx < m_ObjectControl.Count)
      {
        Dictionary<string, FormsControlData>.Enumerator enm = m_ObjectControl.GetEnumerator();
        int i = 0;
        while (enm.MoveNext())
        {
          if (i == indx)
          {
            return enm.Current.Value;
          }
          i++;
        }
      }
      return null;
    }

    /// <summary>
    /// Index of the edit box with the same control name
    /// </summary>
    /// <returns>indx from control</returns>
    private int GetIndex(CREXEditbox.EditBox myEditBox)
    {
      // Counts positions in the same order GetObject(int) walks, so the result can be passed to
      // the int overloads.
      Dictionary<string, FormsControlData>.Enumerator enm = m_ObjectControl.GetEnumerator();
      int indx = -1;
      while (enm.MoveNext())
      {
        indx++;
        KeyValuePair<string, FormsControlData> item = enm.Current;
        FormsControlData fcd = item.Value;
        if (fcd.editBox.Name.CompareTo(myEditBox.Name) == 0)
        {
          return indx;
        }
      }
      return -1;
    }

    /// <summary>
    /// Index of the edit box registered under the given name
    /// </summary>
    /// <returns>indx from control</returns>
    private int GetIndex(string nameEditBox)
    {
      // Compares registration keys rather than control Names, unlike the control overload.
      Dictionary<string, FormsControlData>.Enumerator enm = m_ObjectControl.GetEnumerator();
      int indx = -1;
      while (enm.MoveNext())
      {
        indx++;
        KeyValuePair<string, FormsControlData> item = enm.Current;
        if (item.Key == nameEditBox)
        {
          return indx;
        }
      }
      return -1;
    }

    /// <summary>
    /// The unit is the Tag text before the first space, comma or period, or the whole text when
    /// none occurs; a separator at position 0 gives an empty unit. The power is the first single
    /// digit found after the separator, so "ABC 2" gives 2 and "ABC 12" gives 1.
    /// </summary>
    private void GetUnitandPowerformString(object str, out string unit, out int power)
    {
      int n = 0;
      unit = "";
      power = 1;
      if (str != null)
      {
        string tagText = str.ToString();
        unit = tagText;
        for (n = 0; n < tagText.ToString().Length; n++)
        {
          string character = tagText.Substring(n, 1);
          if (character == " " || character.Equals(",") || character.Equals("."))
          {
            if (1 <= n)
            {
              unit = tagText.Substring(0, n);
              break;
            }
            unit = "";
            break;
          }
        }
        // int.TryParse writes 0 on each failure, so when characters follow the separator but none
        // is a digit, power ends as 0. With no separator, or a separator as the last character,
        // the loop does not run and power stays 1.
        for (int i = n + 1; i < tagText.Length; i++)
        {
          if (int.TryParse(tagText.Substring(i, 1), out power))
          {
            break;
          }
        }
      }
    }
    #endregion
  }
}
