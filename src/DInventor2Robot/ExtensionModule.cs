/*
 * Wires the module into the REX framework. Application creates a FoundationApplication when the
 * framework asks for it; that in turn owns the Extension, reports fixed version strings and sends
 * text requests to the extension. Data holds a serializable payload that is written and read
 * through the framework's formatter. ExtensionModule.Run starts the whole chain as a standalone
 * application.
 */
using System;
using Autodesk.REX.Framework;
using REX.Common;
using REX.API;

namespace REX.DInventor2Robot
{
    public class Application : REXFoundationApplication 
    {
        protected override void OnCreateApplication()
        {
            base.OnCreateApplication();
            ApplicationRef = new FoundationApplication();
        }
    };

    public class FoundationApplication : REXApplication
    {
        // Constructor
        public FoundationApplication()
        {
            AppExtension = new Extension(this);
        }

        // This method is called when the application is created.
        public override bool OnCreate()
        {
            return true;
        }

        public override REXExtension GetExtension()
        {
            return AppExtension;
        }

        /// <summary>
        /// Types not listed here yield an empty string.
        /// </summary>
        public override string GetVersion(REXVersionType Version)
        {
            switch (Version)
            {
                case REXVersionType.REX_VERSION_ADDITIONAL:
                case REXVersionType.REX_VERSION_APPLICATION:
                case REXVersionType.REX_VERSION_INTERFACE:
                    return "1.0";
                case REXVersionType.REX_VERSION_BASIC:
                    return "2.3";
                case REXVersionType.REX_VERSION_FOUNDATION:
                    return "2.3";
            }
            return "";
        }

        public override string GetText(string Name)
        {
            // Text requests go to the extension, which resolves them in its own lookup order.
            return AppExtension.OnGetText(Name);
        }

        public override Guid GetUniqueId()
        {
            // The same fixed identifier is returned on every call.
            return new Guid("00000000-7f33-4dc2-8291-2bfdf9d7216a");
        }

        private Extension AppExtension;
    };
}

namespace REX.DInventor2Robot
{
    #region Data Serializable

    /// <summary>
    /// The serialization constructor reads nothing and GetObjectData writes nothing, so a
    /// serialized instance carries no fields, and DataRef is not part of it.
    /// </summary>
    [Serializable]
    class DataSerializable : REXExtensionDataSerializable
    {
        private Data DataRef;
        public DataSerializable()
            : base()
        {
        }

        protected DataSerializable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctx)
        { 
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctx)
        { 
        }

        public void SetDataReference(Data data)
        {
            DataRef = data;
        }
    }

    #endregion

    #region Data

    class Data : REXData
    {
        internal DataSerializable DataSerializableRef;

        #region Constructors

        public Data(REXExtension Ext) : base(Ext)
        {
            // VersionCurrent = 1 is the data version this code writes.
            VersionCurrent = 1;
            DataSerializableRef = new DataSerializable();
        }

        #endregion

        #region Properties

        public Extension ThisMainExtension
        {
            get
            {
                return (Extension)ThisExtension;
            }
        }

        #endregion

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            if (UnitsSystem == REXUnitsSystemType.REX_UNITS_US)
            {
            }
            else
            {
            }
        }

        #region OnSave and OnLoad overrides

        /// <summary>
        /// Writes nothing in any mode and always reports success.
        /// </summary>
        protected override bool OnSave(ref System.IO.BinaryWriter Data)
        {
            if (Mode == REXMode.ModeAsAddin)
            {

            }
            else if (Mode == REXMode.ModeAsApplication)
            {

            }
            else
            {
            }
            return true;
        }

        protected override bool OnLoad(ref System.IO.BinaryReader Data)
        {
            if (Mode == REXMode.ModeAsAddin)
            {

            }
            else if (Mode == REXMode.ModeAsApplication)
            {

            }
            else
            {
            }

            int Version = (int)VersionLoaded;

            return true;
        }

        /// <summary>
        /// The payload is written only when present; a null reference still reports success.
        /// </summary>
        protected override bool OnSave(ref System.IO.Stream DataStream, ref System.Runtime.Serialization.IFormatter DataFormater)
        {
            if (DataSerializableRef != null)
                DataFormater.Serialize(DataStream, DataSerializableRef);
            return true;
        }

        protected override bool OnLoad(ref System.IO.Stream DataStream, ref System.Runtime.Serialization.IFormatter DataFormater)
        {
            // Replaces the payload with whatever the stream holds; the cast throws
            // InvalidCastException if it is another type.
            DataSerializableRef = (DataSerializable)DataFormater.Deserialize(DataStream);
            return true;
        }

        #endregion
    }

    #endregion

    #region Extension Parameters

    public class ExtensionModule
    {
        private Application AppRef;
        /// <summary>
        /// Any exception, from engine loading through creation and showing, is caught and turned
        /// into false.
        /// </summary>
        public bool Run()
        {
            try
            {
                AppRef = new Application();

                REXContext Ctx = new REXContext();
                // Runs as a standalone application in add-in-to-application control mode, with the
                // product type set to Application.
                Ctx.Control.Mode = Autodesk.REX.Framework.REXMode.ModeAsApplication;
                Ctx.Control.ControlMode = REXControlMode.ControlModeAddinToApplication;
                Ctx.Product.Type = REXInterfaceType.InterfaceTypeApplication;
                REXEnvironment Env = new REXEnvironment(REXVersionControl.ENG_DedicatedVersionName);
                // The engine must load into the context before the application can be created with
                // it; the window is shown only after both succeed.
                if (Env.LoadEngine(ref Ctx))
                {
                    if (AppRef.Create(ref Ctx))
                    {
                        AppRef.Show();
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    };

    #endregion
}
