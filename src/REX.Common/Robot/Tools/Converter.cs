using System.Collections.Generic;
using Autodesk.REX.Framework;
using RobotOM;

namespace REX.Common.Robot.Tools
{
    /// <summary>Copies the host's lists (names, numbers in interface units) into the data's lists.</summary>
    public static class Converter
    {
        public static void Convert(RobotNamesArray Names, ref List<string> List)
        {
            List = new List<string>();
            for (int i = 1; i <= Names.Count; i++)
            {
                List.Add(Names.Get(i));
            }
        }

        public static void Convert(RobotNamesArray Names, ref string[] Array)
        {
            List<string> list = null;
            Convert(Names, ref list);
            Array = list.ToArray();
        }

        /// <summary>The first Count numbers, from the host's interface unit of UnitType to base units.</summary>
        public static void Convert(RobotDoubleArray Values, ref List<double> List, int Count, EUnitType UnitType, REXExtension Ext)
        {
            List = new List<double>();
            for (int i = 1; i <= Count && i <= Values.Count; i++)
            {
                List.Add(Ext.Units.BaseFromInterface(Values.Get(i), UnitType));
            }
        }

        /// <summary>The numbers of the list, from base units to the host's interface unit of UnitType, into the host's list.</summary>
        public static void Convert(List<double> List, RobotDoubleArray Values, EUnitType UnitType, REXExtension Ext)
        {
            Values.SetSize(List.Count);
            for (int i = 0; i < List.Count; i++)
            {
                Values.Set(i + 1, Ext.Units.Interface(List[i], UnitType));
            }
        }
    }
}
