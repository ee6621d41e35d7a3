// Plays the installer engine for a managed custom action: builds the session's property table from
// PROPERTY=value arguments, finds the action by its [CustomAction] attribute in the given assembly,
// calls it and prints what it returns. An exception thrown out of the action fails it, as in the engine.
// Usage: InstallerHost <custom action assembly> <action name> [PROPERTY=value ...]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Deployment.WindowsInstaller;

namespace InstallerHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: InstallerHost <custom action assembly> <action name> [PROPERTY=value ...]");
                return 2;
            }

            Dictionary<string, string> properties = new Dictionary<string, string>();
            foreach (string pair in args.Skip(2))
            {
                int equals = pair.IndexOf('=');
                if (equals <= 0)
                {
                    Console.Error.WriteLine("Not a PROPERTY=value pair: " + pair);
                    return 2;
                }
                properties[pair.Substring(0, equals)] = pair.Substring(equals + 1);
            }

            Assembly assembly = Assembly.LoadFrom(args[0]);
            MethodInfo action = assembly.GetTypes()
                .SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(method => method.Name == args[1] && method.IsDefined(typeof(CustomActionAttribute), false));
            if (action == null)
            {
                Console.Error.WriteLine("No custom action " + args[1] + " in " + args[0]);
                return 2;
            }

            Session session = new Session(properties, Console.Out);
            ActionResult result;
            try
            {
                result = (ActionResult)action.Invoke(null, new object[] { session });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().FullName + ": " + e.InnerException.Message);
                result = ActionResult.Failure;
            }
            Console.WriteLine(action.DeclaringType.FullName + "." + action.Name + ": " + result);
            return result == ActionResult.Success ? 0 : 1;
        }
    }
}
