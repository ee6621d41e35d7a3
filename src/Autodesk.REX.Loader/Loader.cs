/*
 * Base loader that runs REX extensions for a host. Integrator assigns VersionName to build Env and
 * then calls Init, which puts the root object, parent window and product data into the shared
 * ExtensionContext before the engine loads. Run loads an extension by name from the local module
 * path and creates it with that shared context. Extension instead gives each wrapped extension its
 * own context. The On* methods are the hooks that subclasses override.
 */
using System;

using Autodesk.REX.Framework;

using Microsoft.Win32;


namespace Autodesk.REX.Loader
{
    class Loader : IREXLoader, IDisposable
    {
        protected REXContext ExtensionContext = new REXContext();
        /// <summary>
        /// Stays null until VersionName is assigned; Init, Run and Extension all dereference it.
        /// </summary>
        protected REXEnvironment Env = null;

        #region IREXLoader Members
        /// <summary>
        /// Empty for the base loader, and Integrator's prefix test treats an empty name as matching
        /// any host name.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return "";
            }
        }

        public virtual string VersionName
        {
            set
            {
                Env = new REXEnvironment(value);
            }
        }

        /// <summary>
        /// The root is published and the product type set on ExtensionContext before that context
        /// is handed to LoadEngine. Always returns 0.
        /// </summary>
        public virtual int Init(ref object root, long appHWND, string appName)
        {
            this.OnSetRootObject(root);
            ExtensionContext.Control.Parent = (IntPtr)appHWND;
            this.OnPreSetContext(ref ExtensionContext);
            this.Env.LoadEngine(ref ExtensionContext);

            return 0;
        }
        public virtual int Run(string name, string context)
        {
            // For the name "Foo", this looks for Foo.dll in the module folder and then loads the
            // class REX.Foo.Application.
            string FileName = System.IO.Path.Combine(
                Env.GetModulePath(REXEnvironment.PathType.Local, name), name) + ".dll";
            if (System.IO.File.Exists(FileName))
            {
                REXApplicationInstance instance = new REXApplicationInstance();
                if (instance.LoadExtension(FileName, "REX." + name + ".Application"))
                {
                    // The name and run context are written into the shared context before Create,
                    // so they are already there when the extension is built.
                    int ret = OnSetContext(name, context);
                    if (ret < 0)
                        return ret;

                    if (instance.Extension.Create(ref ExtensionContext))
                    {
                        bool isWindow = true;
                        if (context != "" && context != null)
                        {
                            REXCommand Cmd = new REXCommand(REXCommandType.Query, "UserInterface");
                            object Result = instance.Extension.Command(ref Cmd);
                            if (Result == null)
                                isWindow = false;
                            else
                            {
                                if (Result.GetType().Equals(typeof(bool)))
                                    isWindow = (bool)Result;
                            }
                        }

                        // On this path the Run command's result is ignored, and the method still
                        // returns 0.
                        if (!isWindow)
                        {
                            REXCommand Cmd = new REXCommand(REXCommandType.Run);
                            instance.Extension.Command(ref Cmd);
                        }
                        else
                            instance.Extension.Show();
                    }
                    else
                        return (int)LoaderResults.ModuleCreateError; // Create Error
                }
                else
                    return (int)LoaderResults.ModuleLoadError; //Load Error
            }
            else
                return (int)LoaderResults.ModuleNotExists; // File not exists.
            return 0;
        }
        #endregion

        /// <summary>
        /// Returns null when the dll is missing, the class fails to load or OnSetContext returns a
        /// negative value. Unlike Run, it does not create the extension; the returned wrapper's
        /// Create does that.
        /// </summary>
        public IRexExtensionCOM Extension(string name, string context)
        {
            string FileName = System.IO.Path.Combine(
                Env.GetModulePath(REXEnvironment.PathType.Local, name), name) + ".dll";
            if (System.IO.File.Exists(FileName))
            {
                REXApplicationInstance instance = new REXApplicationInstance();
                if (instance.LoadExtension(FileName, "REX." + name + ".Application"))
                {
                    Extension ext = new Extension();
                    REXContext ctx = new REXContext();
                    // ctx is filled from the shared context and gets its own LoadEngine call. The
                    // name and run context are then written into ctx, not into ExtensionContext.
                    REXContext.Set(ref ctx, ref ExtensionContext);
                    Env.LoadEngine(ref ctx);
                    int ret = OnSetContext(ctx, name, context);
                    if (ret < 0)
                        return null;
                    ext.SetInstance(instance, ctx, context);
                    return ext;
                }
            }
            return null;
        }

        public virtual int OnSetRootObject(object root)
        {
            return 0;
        }

        public virtual void OnPreSetContext(ref REXContext ExtensionContext)
        {
        }
        public virtual int OnSetContext(string name, string context)
        {
            return OnSetContext(ExtensionContext, name, context);
        }

        /// <summary>
        /// Records the module name under REX_ModuleDescription. For a non-empty run context, it
        /// stores the whole string under REX_RunContext and each part after the first '|' under a
        /// numbered key, e.g. "a|b|c" gives REX_RunContext.1 = "b" and REX_RunContext.2 = "c". The
        /// part before the first '|' is not stored on its own.
        /// </summary>
        public virtual int OnSetContext(REXContext ctx, string name, string context)
        {
            ctx.Extension.Name = name;

            if (ctx.Extension.References.ContainsKey("REX_ModuleDescription"))
                ctx.Extension.References["REX_ModuleDescription"] = name;
            else
                ctx.Extension.References.Add("REX_ModuleDescription", name);

            // A null or empty context leaves existing run-context entries in place, and a shorter
            // split never removes higher-numbered keys, so values from an earlier Run can remain
            // on the shared context.
            if (context != "" && context != null)
            {
                if (context.Contains("|"))
                {
                    string[] vars = context.Split('|');
                    if (vars.Length > 1)
                    {
                        for (int i = 1; i < vars.Length; i++)
                        {
                            if (ctx.Extension.References.ContainsKey("REX_RunContext." + i.ToString()))
                                ctx.Extension.References["REX_RunContext." + i.ToString()] = vars[i];
                            else
                                ctx.Extension.References.Add("REX_RunContext." + i.ToString(), vars[i]);
                        }
                    }
                }

                if (ctx.Extension.References.ContainsKey("REX_RunContext"))
                    ctx.Extension.References["REX_RunContext"] = context;
                else
                    ctx.Extension.References.Add("REX_RunContext", context);
            }
            return 0;
        }

        public virtual void Dispose()
        {
            
        }
    }
}
