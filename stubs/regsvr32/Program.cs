// Stand-in for the Windows program regsvr32.exe (registers / unregisters a COM server library).
// It checks that the library file exists and records its registration in the registry
// (HKEY_LOCAL_MACHINE\SOFTWARE\RegisteredServers: one value per registered file, named by its full path),
// or removes it with /u. Error text goes to standard error, worded as regsvr32 reports it.
using System;
using System.IO;
using Microsoft.Win32;

namespace regsvr32
{
    internal static class Program
    {
        internal const string RegisteredServersKey = @"SOFTWARE\RegisteredServers";

        private static int Main(string[] args)
        {
            bool silent = false;
            bool unregister = false;
            string file = null;
            foreach (string arg in args)
            {
                if (arg.Length == 0)
                    continue;
                if (arg[0] == '/' || arg[0] == '-')
                {
                    string option = arg.Substring(1).ToLowerInvariant();
                    if (option == "s")
                        silent = true;
                    else if (option == "u")
                        unregister = true;
                    else if (option != "n" && !option.StartsWith("i"))
                        return Fail("Unrecognized flag: " + arg, 1);
                }
                else if (file == null)
                {
                    file = arg;
                }
                else
                {
                    return Fail("Extra argument on command line: " + arg, 1);
                }
            }

            if (file == null)
                return Fail("To register a module, you must provide a binary name.", 1);

            // Windows takes the backslash as a folder separator.
            string path = Path.GetFullPath(file.Replace('\\', Path.DirectorySeparatorChar));
            if (!File.Exists(path))
            {
                return Fail("The module \"" + file + "\" failed to load." + Environment.NewLine + Environment.NewLine
                    + "Make sure the binary is stored at the specified path or debug it to check for problems with the binary or dependent .DLL files."
                    + Environment.NewLine + Environment.NewLine + "The specified module could not be found.", 3);
            }

            using (RegistryKey servers = Registry.LocalMachine.CreateSubKey(RegisteredServersKey))
            {
                if (unregister)
                    servers.DeleteValue(path, false);
                else
                    servers.SetValue(path, Path.GetFileName(path));
            }

            if (!silent)
                Console.WriteLine((unregister ? "DllUnregisterServer" : "DllRegisterServer") + " in " + file + " succeeded.");
            return 0;
        }

        private static int Fail(string message, int exitCode)
        {
            Console.Error.WriteLine(message);
            return exitCode;
        }
    }
}
