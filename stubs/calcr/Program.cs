// Stand-in for calcr.exe, the analysis host's calculation engine that ACalcRMngr runs over model files.
// It reads a plain XML model, for example
//   <model name="Frame">
//     <node id="1" x="0" y="0" z="0" support="fixed" />   (support: fixed or pinned, none when left out)
//     <node id="2" x="0" y="0" z="3" />
//     <bar id="1" start="1" end="2" section="IPE 200" />
//     <case id="1" name="DL1" />
//   </model>
// and answers on standard output with "##type##value" pairs (note, error, result, result_prep).
// Command lines:
//   calcr GET_LOGIC_LANG                  ##result##<language> <free memory MB> <free disc MB>
//   calcr <in> <out> 3 <hwnd> <row>       prepares: checks the model and writes it to <out> with its equation count
//   calcr <in> <out> 0|1|2 <hwnd> <row>   calculates: 0 reports warnings and goes on, 1 ignores them, 2 stops on
//                                         them; writes the model with its bar results to <out>
// Spaces inside the paths arrive encoded as "\~`" (as "~`" under Mono, whose argument splitting drops the
// backslash). The window handle and row are not used.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Common.AResourcesControl;
using Microsoft.VisualBasic.Devices;

namespace calcr
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "GET_LOGIC_LANG")
            {
                int lang = Manager.GetLanguage(CultureInfo.CurrentUICulture.Name);
                if (lang <= 0)
                    lang = 1;
                ulong memory = new ComputerInfo().AvailablePhysicalMemory / 1048576;
                long disc = new DriveInfo(Path.GetPathRoot(Path.GetTempPath())).AvailableFreeSpace / 1048576;
                Write("result", lang + " " + memory + " " + disc);
                return 0;
            }
            if (args.Length < 3)
            {
                Write("error", "Usage: calcr GET_LOGIC_LANG | calcr <input> <output> <mode> <hwnd> <row>");
                return 1;
            }
            string input = args[0].Replace("\\~`", " ").Replace("~`", " ");
            string output = args[1].Replace("\\~`", " ").Replace("~`", " ");
            bool prepare = args[2] == "3";
            string resultType = prepare ? "result_prep" : "result";

            XDocument model;
            try
            {
                model = XDocument.Load(input);
            }
            catch (Exception ex)
            {
                Write("error", "Cannot read the model " + input + ": " + ex.Message);
                Write(resultType, prepare ? "False" : "Error");
                return 1;
            }

            List<string> errors = new List<string>();
            List<string> warnings = new List<string>();
            Dictionary<string, XElement> nodes = new Dictionary<string, XElement>();
            foreach (XElement node in model.Root.Elements("node"))
            {
                string id = (string)node.Attribute("id");
                if (nodes.ContainsKey(id))
                    errors.Add("Node " + id + " is defined twice");
                else
                    nodes.Add(id, node);
            }
            List<XElement> bars = model.Root.Elements("bar").ToList();
            int cases = model.Root.Elements("case").Count();
            if (nodes.Count == 0)
                errors.Add("The model has no nodes");
            if (bars.Count == 0)
                errors.Add("The model has no bars");

            HashSet<string> connected = new HashSet<string>();
            Dictionary<string, double> lengths = new Dictionary<string, double>();
            foreach (XElement bar in bars)
            {
                string id = (string)bar.Attribute("id");
                string start = (string)bar.Attribute("start");
                string end = (string)bar.Attribute("end");
                bool endsExist = true;
                foreach (string n in new[] { start, end })
                {
                    if (n == null || !nodes.ContainsKey(n))
                    {
                        errors.Add("Bar " + id + ": node " + n + " does not exist");
                        endsExist = false;
                    }
                    else
                        connected.Add(n);
                }
                if (endsExist)
                {
                    double length = Distance(nodes[start], nodes[end]);
                    lengths[id] = length;
                    if (length == 0)
                        warnings.Add("Bar " + id + " has zero length");
                }
                if (string.IsNullOrEmpty((string)bar.Attribute("section")))
                    warnings.Add("Bar " + id + " has no section");
            }

            int equations = 0;
            foreach (KeyValuePair<string, XElement> node in nodes)
            {
                if (!connected.Contains(node.Key))
                    warnings.Add("Node " + node.Key + " is not connected to any bar");
                string support = (string)node.Value.Attribute("support");
                if (support == null)
                    equations += 6;
                else if (support == "pinned")
                    equations += 3;
                else if (support != "fixed")
                    errors.Add("Node " + node.Key + ": unknown support " + support);
            }
            if (!nodes.Values.Any(n => n.Attribute("support") != null))
                warnings.Add("The structure has no supports");
            if (cases == 0)
                warnings.Add("The model has no load cases");

            Write("note", "Model " + (string)model.Root.Attribute("name") + ": " + nodes.Count + " nodes, " + bars.Count + " bars, " + cases + " load cases");
            if (errors.Count > 0)
            {
                foreach (string error in errors)
                    Write("error", error);
                Write(resultType, prepare ? "False" : "Errors: " + errors.Count);
                return 1;
            }

            model.Root.Elements("results").Remove();
            if (prepare)
            {
                model.Root.Elements("prepared").Remove();
                foreach (string warning in warnings)
                    Write("note", "Warning: " + warning);
                model.Root.Add(new XElement("prepared", new XAttribute("equations", equations)));
                model.Save(output);
                Write("note", "Prepared: " + equations + " equations");
                Write(resultType, "True");
                return 0;
            }

            if (args[2] == "2" && warnings.Count > 0)
            {
                foreach (string warning in warnings)
                    Write("error", "Warning: " + warning);
                Write(resultType, "Stopped on " + warnings.Count + " warning(s)");
                return 2;
            }
            if (args[2] == "0")
            {
                foreach (string warning in warnings)
                    Write("note", "Warning: " + warning);
            }

            double totalLength = lengths.Values.Sum();
            XElement results = new XElement("results",
                new XAttribute("equations", equations),
                new XAttribute("totalLength", totalLength));
            foreach (KeyValuePair<string, double> length in lengths)
                results.Add(new XElement("bar", new XAttribute("id", length.Key), new XAttribute("length", length.Value)));
            model.Root.Add(results);
            model.Save(output);
            Write("note", "Total bar length: " + totalLength.ToString(CultureInfo.InvariantCulture));
            string result = "Calculated: " + bars.Count + " bars, " + equations + " equations";
            if (args[2] == "0" && warnings.Count > 0)
                result += ", " + warnings.Count + " warning(s)";
            Write(resultType, result);
            return 0;
        }

        static double Distance(XElement a, XElement b)
        {
            double dx = ((double?)b.Attribute("x") ?? 0) - ((double?)a.Attribute("x") ?? 0);
            double dy = ((double?)b.Attribute("y") ?? 0) - ((double?)a.Attribute("y") ?? 0);
            double dz = ((double?)b.Attribute("z") ?? 0) - ((double?)a.Attribute("z") ?? 0);
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        static void Write(string type, string value)
        {
            Console.Out.Write("##" + type + "##" + value);
        }
    }
}
