/*
 * Registers or unregisters a fixed set of COM libraries by running regsvr32 silently on each one.
 * Main checks the arguments and builds the year folder and unregister flag. It then calls
 * RegisterDll for every library, in order, and gathers the error text from all calls. The
 * collected errors are printed once at the end.
 */
using System;

using System.Text.RegularExpressions;
using System.Diagnostics;
using System.IO;

namespace RegisterCOM
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2 || args[0] == "/h" || args[0] == "/?" || args[0] == "/help" || args[0] == "-h" || args[0] == "-help")
            {
                Console.WriteLine("One or two parameters are necessary. First is the version year, second (optional) is /u for unregister.");
                
                return;
            }

            String year = args[0];
            // Keeps only letters, digits and whitespace, so the year stays one folder name; for
            // example "2024\.." becomes "2024".
            year = Regex.Replace(year, "[^a-zA-Z0-9\\s]", "");

            // Any second argument selects unregistering, whatever its text.
            String unregParam = (args.Length == 2 ? "/u" : "");

            string[] dlls = { @"rohtml.dll", @"syspaths.dll", @"ROOLEAX.ocx", @"DBAccess\IDbRoot.dll", @"DBAccess\RBCTMdbEditX.dll" };
            string errors = string.Empty;
            foreach (string dll in dlls)
            {
                // A failure does not stop the loop; each library is still attempted.
                errors += RegisterDll(dll, year, unregParam);
            }
            if (errors.Length > 0)
                Console.WriteLine(errors);
        }

        private static string RegisterDll(string dllFile, string year, string unregParam)
        {
            Process p = new Process();

            String programDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            // Builds CommonProgramFiles\Autodesk Shared\Structural\COM\<year>\<dllFile>.
            String pathToDll = Path.Combine(programDataFolder, "Autodesk Shared");
            pathToDll = Path.Combine(pathToDll, "Structural");
            pathToDll = Path.Combine(pathToDll, "COM");
            pathToDll = Path.Combine(pathToDll, year);
            pathToDll = Path.Combine(pathToDll, dllFile);           

            p.StartInfo.FileName = "regsvr32";
            p.StartInfo.Arguments = "/s " + unregParam + " \"" + pathToDll + "\"";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.Start();
            p.WaitForExit();
            string strOutput = p.StandardError.ReadToEnd();
            // Adds a message when regsvr32 fails without writing to stderr, so the failure is
            // still reported.
            if (strOutput.Length == 0 && p.ExitCode != 0)
                strOutput += "regsvr32 failed for \"" + pathToDll + "\" with exit code " + p.ExitCode + "." + Environment.NewLine;
            return strOutput;
        }
    }
}
