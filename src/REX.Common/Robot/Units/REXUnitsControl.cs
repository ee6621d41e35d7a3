/*
 * Pushes the host project's unit preferences into the engine's unit categories. Setup finds the
 * open project, keeps it in TempPrj and subscribes a handler only around the SetCategories call.
 * The handler maps a category's external unit id to a host unit type and fills the event arguments
 * with its precision and unit names, and also with its id and exponential flag when the category
 * carries an Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RobotOM;

namespace REX.Common.Robot.Units
{
    internal class REXUnitsControl : REXExtensionObject
    {
        RobotProject TempPrj;

        public REXUnitsControl(REXExtension Ext)
            : base(Ext)
        {
        }

        public bool Setup()
        {
            RobotApplication RobotApp = ThisExtension.Robot.RobotApplication;
            // Returns false without changing anything when no host application or project is open.
            if (RobotApp == null) { return false; }
            RobotProject Prj = RobotApp.Project;
            if (Prj == null) { return false; }

            return SetREXCategories(Prj);
        }

        public void Update()
        {
            Setup();
        }

        private bool SetREXCategories(RobotProject Prj)
        {
            TempPrj = Prj;

            // The handler is attached just for this call and TempPrj is cleared afterwards, so any
            // event the handler receives at another time returns early.
            ThisContext.Engine.Units.CategoryEventHandler += Units_CategoryEventHandler;
            ThisContext.Engine.Units.SetCategories(ThisContext.Product.Type);
            ThisContext.Engine.Units.CategoryEventHandler -= Units_CategoryEventHandler;
            TempPrj = null;
            return true;
        }

        #region Units

        void Units_CategoryEventHandler(object sender, ref Autodesk.REX.Framework.REXUnitsCategorySettingsEventArgs e)
        {
            try
            {
                if (TempPrj == null) { return; }

                // The id is a host unit type name, a braced list of names, or an int; an id of any
                // other type leaves e unchanged.
                if (e.ExternalUnitId.GetType().Equals(typeof(string)))
                {
                    string UnitString = (string)e.ExternalUnitId;
                    if (UnitString.StartsWith("{"))
                    {
                        // Braced list example: "{A;B}" splits into A and B; A fills e itself and B
                        // fills a fresh args object, then their Units strings are joined with ';'
                        // into e, while precision, id and exponential stay those of A.
                        UnitString = UnitString.Replace("{", "").Replace("}", "");
                        string[] UnitsArray = UnitString.Split(';');
                        List<Autodesk.REX.Framework.REXUnitsCategorySettingsEventArgs> newEargs = new List<Autodesk.REX.Framework.REXUnitsCategorySettingsEventArgs>();
                        for (int i = 0; i < UnitsArray.Length; i++)
                        {
                            // Enum.Parse ignores case, throws on an unknown name and returns the
                            // enum type, so the type test passes for any parsed name; a throw goes
                            // to the catch, which logs a warning and can leave e partly filled.
                            object testEnumValue = Enum.Parse(typeof(IRobotUnitType), UnitsArray[i], true);
                            if (testEnumValue.GetType().Equals(typeof(int)) || testEnumValue.GetType().Equals(typeof(IRobotUnitType)))
                            {
                                Autodesk.REX.Framework.REXUnitsCategorySettingsEventArgs e2 = e;
                                if (i > 0)
                                { e2 = new Autodesk.REX.Framework.REXUnitsCategorySettingsEventArgs(); }
                                SetUnitCategory(TempPrj.Preferences.Units.Get((IRobotUnitType)testEnumValue), ref e2);
                                if(i > 0)
                                { newEargs.Add(e2); }
                            }
                        }
                        List<string> UnitsList = new List<string>();
                        if (e.Data.ContainsKey("Units"))
                        { UnitsList.Add((string)e.Data["Units"]); }
                        for(int i=0; i<newEargs.Count; i++)
                        {
                            if (newEargs[i].Data.ContainsKey("Units"))
                            { UnitsList.Add((string)newEargs[i].Data["Units"]); }
                        }
                        e.Data["Units"] = string.Join(";", UnitsList.ToArray());
                    }
                    else
                    {
                        object testEnumValue = Enum.Parse(typeof(IRobotUnitType), UnitString, true);
                        if (testEnumValue.GetType().Equals(typeof(int)) || testEnumValue.GetType().Equals(typeof(IRobotUnitType)))
                        {
                            SetUnitCategory(TempPrj.Preferences.Units.Get((IRobotUnitType)testEnumValue), ref e);
                        }
                    }
                }
                else if (e.ExternalUnitId.GetType().Equals(typeof(int)))
                {
                    // Only defined enum values match; an int with no matching value leaves e
                    // unchanged.
                    foreach (int e_item in Enum.GetValues(typeof(IRobotUnitType)))
                    {
                        if (e_item == (int)e.ExternalUnitId)
                        {
                            SetUnitCategory(TempPrj.Preferences.Units.Get((IRobotUnitType)e_item), ref e);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                REXLogger.Set("");
                REXLogger.Log(REXLogger.Level.Warning, "Setting unit exception!: " + e.Name, ex);
            }
        }


        private void SetUnitCategory(RobotUnitData UnitData, ref Autodesk.REX.Framework.REXUnitsCategorySettingsEventArgs e)
        {
            // Precision becomes a step size: 3 decimals gives 1 / 10^3 = 0.001.
            e.Precision = 1.0 / Math.Pow(10.0, UnitData.Precision);
            // Both keys are removed first because Add throws when a key is already present in the
            // dictionary.
            if (e.Data.ContainsKey("Suffix")) { e.Data.Remove("Suffix"); }
            if (e.Data.ContainsKey("Units")) { e.Data.Remove("Units"); }
            e.Data.Add("Suffix", "");
            IRobotUnitComplexData CompUnitData = UnitData as IRobotUnitComplexData;
            if (CompUnitData != null)
            {
                // A complex unit reports both of its names joined by ';', so a joined Units list
                // can hold more parts than there were unit types.
                e.Data.Add("Units", CompUnitData.Name + ";" + CompUnitData.Name2);
            }
            else { e.Data.Add("Units", ((IRobotUnitData)UnitData).Name); }

            object IdObj;
            // The id and exponential flag are written only when the category already has an Id
            // entry; the new Id is the unit type's enum name.
            if (e.Data.TryGetValue("Id", out IdObj))
            {
                e.Data.Remove("Id");
                e.Data.Add("Id", UnitData.Type.ToString());

                e.Exponential = UnitData.E;
            }

           
        }

        #endregion


    }
}
