// Stand-in for the analysis host's bar norm database COM library ROBarNormDbLib: reads a bar database file (plain
// XML, below) and answers the queries of its access object: the steels, their diameters (names, values, smooth or
// ribbed, bend diameters) and hook lengths per hook angle, for bars or stirrups (SetIsStirrup) as the file gives them.
//
// <BarNorm metric="1" hookLengthMode="0">                         metric: diameters and lengths in mm (0: inches);
//   <HookAngle value="90" /> <HookAngle value="135" /> ...         hookLengthMode 1: a hook length includes the bend
//   <Steel name="B500">
//     <Diameter name="16" value="16" plain="0" bendDiameter="64" hookBendDiameter="64"
//               stirrupBendDiameter="64" stirrupHookBendDiameter="48">
//       <HookLength angle="90" value="200" stirrup="160" />        one per HookAngle, in the file's order
//     </Diameter>
//   </Steel>
// </BarNorm>
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace ROBarNormDbLib
{
    public interface BarNormDbAccess
    {
        /// <summary>Reads the database file: 0 when read, -1 when it is missing or not a bar database.</summary>
        int Load(string path);
        int IsMetric();
        int SteelSize();
        string GetSteel(int steel);
        int Steel_DiamSize(int steel);
        double GetSteelDiam(int steel, int diam);
        string GetSteelDiam_Name(int steel, int diam);
        int GetSteelDiam_IsPlain(int steel, int diam);
        double GetSteelDiam_BendDiam(int steel, int diam);
        double GetSteelDiam_HookBendDiam(int steel, int diam);
        double GetSteelDiam_HookLength(int steel, int diam, int hookAngle);
        int HookAngleSize();
        double GetHookAngle(int hookAngle);
        int GetHookLenMode();
        void SetIsStirrup(int isStirrup);
        void SetIsSeismic(int isSeismic);
    }

    public class BarNormDbAccessClass : BarNormDbAccess
    {
        private XElement Root;
        private List<XElement> Steels = new List<XElement>();
        private List<double> HookAngles = new List<double>();
        private bool IsStirrup;

        public int Load(string path)
        {
            Root = null;
            Steels.Clear();
            HookAngles.Clear();
            try
            {
                XElement Read = XDocument.Load(path).Root;
                if (Read == null || Read.Name.LocalName != "BarNorm")
                {
                    return -1;
                }
                Root = Read;
            }
            catch (System.Exception)
            {
                return -1;
            }
            Steels = Root.Elements("Steel").ToList();
            HookAngles = Root.Elements("HookAngle").Select(a => Number(a, "value")).ToList();
            return 0;
        }

        public int IsMetric()
        {
            return Root == null || (string)Root.Attribute("metric") != "0" ? 1 : 0;
        }

        public int SteelSize()
        {
            return Steels.Count;
        }

        public string GetSteel(int steel)
        {
            return (string)Steels[steel].Attribute("name") ?? "";
        }

        public int Steel_DiamSize(int steel)
        {
            return Diameters(steel).Count;
        }

        public double GetSteelDiam(int steel, int diam)
        {
            return Number(Diameters(steel)[diam], "value");
        }

        public string GetSteelDiam_Name(int steel, int diam)
        {
            XElement Diameter = Diameters(steel)[diam];
            return (string)Diameter.Attribute("name") ?? (string)Diameter.Attribute("value");
        }

        /// <summary>-1 for a smooth bar (the library's true), 0 for a ribbed one.</summary>
        public int GetSteelDiam_IsPlain(int steel, int diam)
        {
            return (string)Diameters(steel)[diam].Attribute("plain") == "1" ? -1 : 0;
        }

        public double GetSteelDiam_BendDiam(int steel, int diam)
        {
            return Number(Diameters(steel)[diam], IsStirrup ? "stirrupBendDiameter" : "bendDiameter", "bendDiameter");
        }

        public double GetSteelDiam_HookBendDiam(int steel, int diam)
        {
            return Number(Diameters(steel)[diam], IsStirrup ? "stirrupHookBendDiameter" : "hookBendDiameter", "hookBendDiameter");
        }

        public double GetSteelDiam_HookLength(int steel, int diam, int hookAngle)
        {
            List<XElement> Lengths = Diameters(steel)[diam].Elements("HookLength").ToList();
            if (hookAngle >= Lengths.Count)
            {
                return 0.0;
            }
            return Number(Lengths[hookAngle], IsStirrup ? "stirrup" : "value", "value");
        }

        public int HookAngleSize()
        {
            return HookAngles.Count;
        }

        public double GetHookAngle(int hookAngle)
        {
            return HookAngles[hookAngle];
        }

        public int GetHookLenMode()
        {
            return Root == null ? 0 : (int)Number(Root, "hookLengthMode");
        }

        /// <summary>The library's true is -1 (any non-zero value).</summary>
        public void SetIsStirrup(int isStirrup)
        {
            IsStirrup = isStirrup != 0;
        }

        /// <summary>The file holds no seismic values: bars read the same either way.</summary>
        public void SetIsSeismic(int isSeismic)
        {
        }

        private List<XElement> Diameters(int steel)
        {
            return Steels[steel].Elements("Diameter").ToList();
        }

        private static double Number(XElement element, string name, string fallback = null)
        {
            string Text = (string)element.Attribute(name);
            if (Text == null && fallback != null)
            {
                Text = (string)element.Attribute(fallback);
            }
            return Text == null ? 0.0 : double.Parse(Text, CultureInfo.InvariantCulture);
        }
    }
}
