/*
 * Loads a product's manager assembly and calls into it by reflection. CreateProductObject builds
 * the assembly path and class name from the application name. Execute and Extensions look up a
 * method by name on that object and fill its arguments by parameter name. Extensions also returns
 * the context that the method writes back. Each returns null or Failed when the object or the
 * named member is not found.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;

using System.Collections.Generic;

using Autodesk.REX.Framework;

namespace Autodesk.REX.Loader
{
    class REXComponent
    {
        /// <summary>
        /// Returns null on any exception, on an empty class name, or when the assembly has no type
        /// of that name.
        /// </summary>
        public static object CreateAssemblyClass(string File, string InstanceName)
        {
            try
            {
                Assembly a = System.Reflection.Assembly.LoadFrom(File);
                if (a == null)
                    return null;

                if (InstanceName == "")
                    return null;

                return a.CreateInstance(InstanceName);
            }
            catch
            {
                return null;
            }
        }

        public static object CreateProductObject(string ApplicationName, string VersionName, string ClassName)
        {
            REXEnvironment Env = new REXEnvironment(VersionName);
            string FilePath = Env.GetPath(REXEnvironment.PathType.Local, ApplicationName);

            // E.g. ApplicationName "Robot" and ClassName "Remover" give AREXRobotMngr.dll in the
            // product's local folder and the class REX.AREXRobotMngr.Remover.
            FilePath = Path.Combine(FilePath, "AREX" + ApplicationName + "Mngr.dll");

            return CreateAssemblyClass(FilePath, "REX.AREX" + ApplicationName + "Mngr." + ClassName);
        }

        public static REXResultType Execute(string ApplicationName, string VersionName, object Application, string ClassName, string MethodName)
        {
            object Instance = CreateProductObject(ApplicationName, VersionName, ClassName);
            if (Instance != null)
            {
                List<object> arguments = new List<object>();
                // Only the first member with the given name is used, and it is treated as a
                // method.
                MemberInfo[] members = Instance.GetType().GetMember(MethodName);
                if (members != null && members.Length > 0)
                {
                    ParameterInfo[] parameters = ((MethodInfo)members[0]).GetParameters();
                    if (parameters != null && parameters.Length > 0)
                    {
                        // Arguments are matched by parameter name, ignoring case, and added in
                        // parameter order. Only applicationname, application and versionname get a
                        // value, so the method's parameters must be drawn from these names for the
                        // argument count to match.
                        foreach (ParameterInfo pInfo in parameters)
                        {
                            if (pInfo.Name.ToLower() == "applicationname")
                                arguments.Add(ApplicationName);
                            if (pInfo.Name.ToLower() == "application")
                                arguments.Add(Application);
                            if (pInfo.Name.ToLower() == "versionname")
                                arguments.Add(VersionName);
                        }
                    }
                    // The method's return value is cast to REXResultType; Failed is returned only
                    // when the product object or the named member is missing.
                    return (REXResultType)
                        Instance.GetType().InvokeMember(((MethodInfo)members[0]).Name,
                        BindingFlags.InvokeMethod, null, Instance, arguments.ToArray());
                }
            }
            return REXResultType.Failed;
        }

        /// <summary>
        /// Uses the same lookup as Execute, with a fourth recognized parameter, context, passed by
        /// reference so that the method can hand a REXContext back.
        /// </summary>
        public static List<IREXExtensionModule> Extensions(string ApplicationName, string VersionName, object Application, string ClassName, string MethodName, ref REXContext context)
        {
            object Instance = CreateProductObject(ApplicationName, VersionName, ClassName);
            if (Instance != null)
            {
                List<object> arguments = new List<object>();
                MemberInfo[] members = Instance.GetType().GetMember(MethodName);
                if (members != null && members.Length > 0)
                {
                    ParameterInfo[] parameters = ((MethodInfo)members[0]).GetParameters();

                    // The modifier flags the context argument as by-reference so the value written
                    // by the callee is returned in argumentArray.
                    ParameterModifier modifier = new ParameterModifier(parameters.Length);
                    // Stays -1 when no parameter is named context, in which case the caller's
                    // context is left as it was.
                    int contextIndex = -1;
                    if (parameters != null && parameters.Length > 0)
                    {
                        int index = 0;
                        foreach (ParameterInfo pInfo in parameters)
                        {
                            modifier[index] = false;
                            if (pInfo.Name.ToLower() == "applicationname")
                                arguments.Add(ApplicationName);
                            if (pInfo.Name.ToLower() == "application")
                                arguments.Add(Application);
                            if (pInfo.Name.ToLower() == "versionname")
                                arguments.Add(VersionName);
                            if (pInfo.Name.ToLower() == "context")
                            {
                                modifier[index] = true;
                                contextIndex = index;
                                arguments.Add(context);
                            }
                            index++;
                        }
                    }

                    ParameterModifier[] modifierArray = new ParameterModifier[]{
                        modifier
                    };

                    object[] argumentArray = arguments.ToArray();

                    List<IREXExtensionModule> list =
                        (List<IREXExtensionModule>)
                        Instance.GetType().InvokeMember(((MethodInfo)members[0]).Name,
                        BindingFlags.InvokeMethod, null, Instance, argumentArray, modifierArray, null, null)
                        ;

                    // The value is copied back only if the method left a non-null REXContext in
                    // that slot; otherwise the caller keeps its original context.
                    if (contextIndex != -1)
                    {
                        if (argumentArray[contextIndex] != null && argumentArray[contextIndex] is REXContext)
                            context = (REXContext)argumentArray[contextIndex];
                    }

                    return list;
                }
            }
            return null;
        }
    }
}
