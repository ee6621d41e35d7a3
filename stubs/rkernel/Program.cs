// Stand-in for the analysis engine's kernel server rkernel.exe, of which only the self-registration
// switches are used: /regserver records the kernel's own file as a registered server in the registry
// (HKEY_LOCAL_MACHINE\SOFTWARE\RegisteredServers, the list the regsvr32 stand-in keeps), /unregserver removes it.
// /full (register every part of the server) is taken and changes nothing here.
using System;
using System.Reflection;
using Microsoft.Win32;

namespace rkernel
{
    internal static class Program
    {
        private const string RegisteredServersKey = @"SOFTWARE\RegisteredServers";

        private static int Main(string[] args)
        {
            bool register = false;
            bool unregister = false;
            foreach (string arg in args)
            {
                string option = arg.TrimStart('/', '-').ToLowerInvariant();
                if (option == "regserver")
                    register = true;
                else if (option == "unregserver")
                    unregister = true;
                else if (option != "full")
                {
                    Console.Error.WriteLine("Unknown switch: " + arg);
                    return 1;
                }
            }

            if (register == unregister)
            {
                Console.Error.WriteLine("Use /regserver or /unregserver.");
                return 1;
            }

            string path = Assembly.GetEntryAssembly().Location;
            using (RegistryKey servers = Registry.LocalMachine.CreateSubKey(RegisteredServersKey))
            {
                if (unregister)
                    servers.DeleteValue(path, false);
                else
                    servers.SetValue(path, System.IO.Path.GetFileName(path));
            }
            return 0;
        }
    }
}
