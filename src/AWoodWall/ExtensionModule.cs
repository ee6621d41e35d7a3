/*
 * Exposes the module to COM clients. The constructor registers an assembly resolver and builds the
 * FoundationApplication and its Extension. Run then loads the REX engine and creates the
 * application in synchronous script mode. After that, the wrapped members forward to the
 * application or the Extension. The _EngineStarted flag gates Show, SetData, GetData and
 * GetResult, so before a successful Run they do nothing or return an empty string. Dispose closes
 * the application and drops both references.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Framework;
using System.Runtime.InteropServices;

namespace REX.AWoodWall
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A3D8E1CA-3E36-4779-ABED-D33FFD8CAA00")]
    [ProgId("REX.AWoodWall.ExtensionModule")]
    [ComVisible(true)]
    public class ExtensionModule : IDisposable
    {
        private bool _EngineStarted = false;
        private FoundationApplication AppRef;
        private Extension Ext;

        public ExtensionModule()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // The handler is attached before Initialize, so assembly loads that fail in this
            // domain while the application is built are passed to REXAssemblies.Resolve, with this
            // assembly as the reference.
            currentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            Initialize();
        }

        System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return REXAssemblies.Resolve(sender, args, System.Reflection.Assembly.GetExecutingAssembly());
        }

        #region Mie routine
        private void Initialize()
        {
            AppRef = new FoundationApplication();
            Ext = (Extension)AppRef.GetExtension();
            _EngineStarted = false;
        }
        public bool Run(int _lang, int _mode)
        {
            try
            {
                REXContext ctxRef = new REXContext();               
                // The mode reaches the application only through the context's product objects,
                // under the key "Mode".
                ctxRef.Product.Objects.Add("Mode", _mode);

                ctxRef.Control.Mode = REXMode.System;
                ctxRef.Control.ControlMode = REXControlMode.Synchron;
                ctxRef.Control.Language = _lang;
                ctxRef.Product.Type = REXInterfaceType.Script;
                ctxRef.Control.Parent = null;
                // Both steps must succeed. Because of &&, Create is skipped when the engine fails
                // to load, and only when both return true is the flag set.
                if (new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref ctxRef) && AppRef.Create(ref ctxRef))
                {
                    _EngineStarted = true;
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                // Any exception during setup becomes a plain false, and _EngineStarted keeps its
                // previous value.
                return false;
            }

        }
        #endregion
        #region Wrapped methods and properties
        /// <summary>
        /// Unlike the methods below, Key, Text and Answer forward to Ext without checking
        /// _EngineStarted.
        /// </summary>
        public int Key
        {
            get { return Ext.Key; }
        }
        public string Text
        {
            get { return Ext.Text; }
        }
        public string Answer
        {
            set { Ext.Answer = value; }
        }
        public void Show()
        {
            if (_EngineStarted)
            {
                AppRef.Show();
            }
        }
        public void SetData(string sXML)
        {
            if (_EngineStarted)
                Ext.SetXMLData(sXML);
        }
        public string GetData()
        {
            if (_EngineStarted)
                return Ext.GetXMLData();
            else
                return "";
        }
        public string GetResult()
        {
            if (_EngineStarted)
                return Ext.GetESOPResults();
            else return "";
        }

        #endregion


        /// <summary>
        /// After this call AppRef and Ext are null, so the object must not be used again.
        /// </summary>
        public void Dispose()
        {
            AppRef.Close();
            AppRef = null;
            Ext = null;
        }
    }
}
