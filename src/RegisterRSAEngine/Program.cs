/*
 * Registers or unregisters a structural analysis engine's components for one version year: a COM
 * library in the year's shared COM folder, a library in the engine's EXE folder, then the engine's
 * kernel executable as a COM server. Main checks the arguments, cleans the year and runs the three
 * steps in that order, printing any error text each returns. The two regsvr32 helpers share
 * RegsvrError. Each child process is waited on before the next starts, so the steps never overlap.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace RegisterRSAEngine
{
    class Program
    {
        static void Main(string[] args)
        {
            // A help flag in the first position, or a wrong argument count, prints usage and
            // exits.
            if (args.Length < 1 || args.Length > 2 || args[0] == "/h" || args[0] == "/?" || args[0] == "/help" || args[0] == "-h" || args[0] == "-help")
            {
                Console.WriteLine("One or two parameters are necessary. First is the version year, second (optional) is /u for unregister.");
                return;
            }

            string year = args[0];
            // Strips every character that is not an ASCII letter, digit or whitespace, so
            // "2024\.." becomes "2024" and the year cannot add separators, dots or quotes to the
            // built paths.
            year = Regex.Replace(year, "[^a-zA-Z0-9\\s]", "");

            string unregParam = "";
            // Any second argument turns on unregistration, not only "/u"; its text is never read.
            if (args.Length == 2)
            {
                unregParam = "/u";
            }

            // Entries in com_list resolve under the year's shared COM folder; entries in dll_list
            // resolve under the year-suffixed engine folder's EXE subfolder.
            string[] com_list = { "RoConfig.dll" };
            string[] dll_list = { "rpebase.DLL" };

            string result = string.Empty;

            foreach (var dll in com_list)
            {
                // Error text from each library is concatenated, and nothing is printed when all of
                // them succeed.
                result += RegisterDllCOM(dll, year, unregParam);
            }

            if (result.Length > 0)
            {
                Console.WriteLine(result);
            }

            result = string.Empty;
            foreach (var dll in dll_list)
            {
                result += RegisterDll(dll, year, unregParam);
            }

            if (result.Length > 0)
            {
                Console.WriteLine(result);
            }

            // The kernel runs last; its error text is printed, and a missing rkernel.EXE is
            // reported instead of stopping the program.
            try
            {
                string kernelResult = RegisterRkernelExe(year, unregParam);
                if (kernelResult.Length > 0)
                {
                    Console.WriteLine(kernelResult);
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Runs regsvr32 silently (/s) on a library in the shared COM folder for the year and
        /// returns its error text (RegsvrError); an empty string means none.
        /// </summary>
        static string RegisterDllCOM(string dllFile, string year, string unregParam)
        {
            Process process = new Process();

            var dirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            dirPath = Path.Combine(dirPath, "Autodesk Shared");
            dirPath = Path.Combine(dirPath, "Structural");
            dirPath = Path.Combine(dirPath, "COM");
            dirPath = Path.Combine(dirPath, year);
            dirPath = Path.Combine(dirPath, dllFile);

            process.StartInfo.FileName = "regsvr32";
            // The path is quoted because the shared folder names contain spaces.
            process.StartInfo.Arguments = "/s " + unregParam + " \"" + dirPath + "\"";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.Start();

            // Because /s suppresses regsvr32's dialogs, the result is known only from the exit
            // code and standard error, read after exit.
            process.WaitForExit();
            return RegsvrError(process, dllFile);
        }

        /// <summary>
        /// Same as RegisterDllCOM, but the library lies in the EXE folder of the engine folder
        /// named with the year.
        /// </summary>
        static string RegisterDll(string dllFile, string year, string unregParam)
        {
            Process process = new Process();

            var dirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            dirPath = Path.Combine(dirPath, "Autodesk Shared");
            dirPath = Path.Combine(dirPath, "Autodesk Robot Structural Analysis Engine " + year);
            dirPath = Path.Combine(dirPath, "EXE");
            dirPath = Path.Combine(dirPath, dllFile);

            process.StartInfo.FileName = "regsvr32";
            process.StartInfo.Arguments = "/s " + unregParam + " \"" + dirPath + "\"";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.Start();

            process.WaitForExit();
            return RegsvrError(process, dllFile);
        }

        /// <summary>
        /// What regsvr32 wrote to standard error, or a failure note when it exited with a nonzero
        /// code and wrote nothing.
        /// </summary>
        static string RegsvrError(Process process, string dllFile)
        {
            string error = process.StandardError.ReadToEnd();
            // Standard error text is returned whenever there is any; a nonzero exit with no text
            // gets a built message, and a zero exit with no text returns "", which Main treats as
            // success.
            if (error.Length == 0 && process.ExitCode != 0)
            {
                error = "regsvr32 failed for " + dllFile + " with exit code " + process.ExitCode + "." + Environment.NewLine;
            }
            return error;
        }

        /// <summary>
        /// Runs the kernel executable itself with /regserver or /unregserver plus /full; unlike the
        /// regsvr32 helpers, it returns only standard error, so a nonzero exit with no text is not
        /// reported.
        /// </summary>
        static string RegisterRkernelExe(string year, string unregParam)
        {
            string args = "/regserver /full";
            // Main sets unregParam only to "/u" or "", so this matches whenever a second argument
            // was given.
            if (unregParam == "/u")
            {
                args = "/unregserver /full";
            }

            Process process = new Process();

            var dirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            dirPath = Path.Combine(dirPath, "Autodesk Shared");
            dirPath = Path.Combine(dirPath, "Autodesk Robot Structural Analysis Engine " + year);
            dirPath = Path.Combine(dirPath, "EXE");
            dirPath = Path.Combine(dirPath, "rkernel.EXE");

            process.StartInfo.FileName = dirPath;
            process.StartInfo.Arguments = args ?? "";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            // A missing executable makes Start throw Win32Exception, which Main catches and
            // prints.
            process.Start();

            process.WaitForExit();
            return process.StandardError.ReadToEnd();
        }
    }
}
