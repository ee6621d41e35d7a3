// Stands in for the steel-detailing program's drawing database: a plain XML model file, read when the host starts and
// written back when a connection is generated, changed or hidden.
//
// Model file format (lengths in mm, vectors and points as "x y z"):
//   <AsdModel NextId="100">
//     <Profile Id="1" SecType="HEA300" SecID="11" PartType="0" d="290" bf="300" tw="8.5" tf="14"
//              Start="0 0 0" End="0 0 3000" XVector="1 0 0" [Connection="10" SubPart="3" Material="S235" Hidden="1"] />
//         a beam or column (SecID: 10..15 and 20..25 H and I sections, 30 others; PartType 4: built-up);
//         its frame: Z runs from Start to End (the axis), X across the depth d, Y (Z x X) across the flange width bf.
//     <Plate Id= Connection= SubPart= Thick= Width= Length= Material= Origin= Normal= Direction= [Hidden] />
//     <Bolt Id= Connection= Diameter= DrillDiam= Grade= Cols= Rows= Origin= Normal= Direction= Parts="1 2" />
//     <Weld Id= Connection= Kind="Auto|User" Master= Slave= Thick= Type= Marking= Points="x y z;x y z..." />
//     <Machining Part= Connection= Kind="FitLine|FitPLine" Origin= Normal= Points="..." />
//     <Connection Id= Name= Origin= BaseParts="1 2" [Hidden="1"]>
//       <Parameter Slot="0" Value="300" [Text="S235"] [List="60;60"] />
//     </Connection>
//     <Defaults Name=...> <Parameter .../> </Defaults>   the DefNew command's defaults for new connections
//   </AsdModel>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ASD.RbcsCommon.RBCSGeometry;

namespace ASD.RbcsCommon.Model
{
    public class AsdModel
    {
        public string Path;
        public XDocument Document;

        public static AsdModel Current;

        public static AsdModel Open(string FilePath)
        {
            AsdModel M = new AsdModel();
            M.Path = System.IO.Path.GetFullPath(FilePath);
            M.Document = XDocument.Load(M.Path);
            Current = M;
            return M;
        }

        public XElement Root { get { return Document.Root; } }

        public int NewId()
        {
            int Id = (int?)Root.Attribute("NextId") ?? (Root.Elements().Select(E => (int?)E.Attribute("Id") ?? 0).DefaultIfEmpty(0).Max() + 1);
            Root.SetAttributeValue("NextId", Id + 1);
            return Id;
        }

        public XElement Find(int Id)
        {
            return Root.Elements().FirstOrDefault(E => E.Name != "Connection" && (int?)E.Attribute("Id") == Id);
        }

        public XElement Connection(int Id)
        {
            return Root.Elements("Connection").FirstOrDefault(E => (int?)E.Attribute("Id") == Id);
        }

        /// <summary>Removes what a connection created (its parts, bolts, welds, machinings), not its base parts.</summary>
        public void RemoveCreated(int ConnectionId)
        {
            Root.Elements().Where(E => E.Name != "Connection" && (int?)E.Attribute("Connection") == ConnectionId && (string)E.Attribute("Base") != "1").Remove();
        }

        public void Save()
        {
            Document.Save(Path);
        }

        public static string Format(params double[] Values)
        {
            return string.Join(" ", Values.Select(V => Math.Round(V, 6).ToString(CultureInfo.InvariantCulture)));
        }

        public static Point3d ParsePoint(string Text)
        {
            double[] V = ParseList(Text, ' ');
            return new Point3d(V[0], V[1], V[2]);
        }

        public static Vector3d ParseVector(string Text)
        {
            double[] V = ParseList(Text, ' ');
            return new Vector3d(V[0], V[1], V[2]);
        }

        public static double[] ParseList(string Text, char Separator)
        {
            return (Text ?? "").Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries).Select(S => double.Parse(S.Trim(), CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
