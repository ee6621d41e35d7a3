/*
 * Wraps one loaded extension instance for COM clients. Loader.Extension creates the object and
 * calls SetInstance with the instance, a per-extension context and the run context. Each other
 * method then forwards to InstanceRef.Extension, packing its arguments into a REXCommand or
 * REXEvent. Create hands the stored context to the extension, as Loader.Run does before it shows
 * or runs one.
 */
using System;
using System.IO;

using Microsoft.Win32;

using System.Runtime.InteropServices;

using Autodesk.REX.Framework;

namespace Autodesk.REX.Loader
{
    /// <summary>
    /// This interface and IRexExtension declare the same members; the class implements both and
    /// lists this one as its COM event source.
    /// </summary>
    [ComVisible(true)]
    [Guid("FB132633-744A-4204-801F-0D972EFAB92F")]
    public interface IRexExtensionCOM
    {
        bool Create(bool Modal, bool Control);

        bool Run();

        object Control();

        object Command(object Command);

        object StandardCommand(IRexExtensionCommand Command, object CommandObject);

        IRexExtensionStatus Status();

        object Event(object Event);

        object StandardEvent(IRexExtensionEvent Event, object EventObject);

        void Close();
    }

    [ComVisible(true)]
    [Guid("64D4A426-8063-40CE-8447-EAC490A4A8A7")]
    public interface IRexExtension
    {
        bool Create(bool Modal, bool Control);

        bool Run();

        object Control();

        object Command(object Command);

        object StandardCommand(IRexExtensionCommand Command, object CommandObject);

        IRexExtensionStatus Status();

        object Event(object Event);

        object StandardEvent(IRexExtensionEvent Event, object EventObject);

        void Close();
    }


    /// <summary>
    /// StandardCommand casts these values straight to REXCommandType, so each number here must
    /// equal the matching REXCommandType value.
    /// </summary>
    [Guid("E871ECFF-1B9F-4328-BECF-1EA85275E884")]
    [ComVisible(true)]
    public enum IRexExtensionCommand
    {
        Apply = 1,

        OK = 2,

        Run = 3,

        Close = 4,

        Help = 5,

        About = 6,

        Command = 7,
        Query = 8,

        Status = 20
    }

    [Guid("2D1C9259-9A63-410F-BF4A-446BEF39D26E")]
    [ComVisible(true)]
    public enum IRexExtensionStatus
    {
        None = 0,

        Visible = 1,

        Hidden = 2,

        Closed = 3,

        Busy = 4
    }


    /// <summary>
    /// StandardEvent casts these straight to REXEventType, so the numbers must line up with that
    /// enum as well.
    /// </summary>
    [Guid("9FD26F6C-CFDC-4DD2-8529-58B7A562F824")]
    [ComVisible(true)]
    public enum IRexExtensionEvent
    {
        Code = 1,
        PreferencesChanged = 2
    }






    [Guid("52AE94AF-F6EA-4915-9595-776A7F694656")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IRexExtensionCOM))]
    [ComVisible(true)]
    public class Extension : IRexExtensionCOM, IRexExtension
    {
        private REXApplicationInstance InstanceRef = null;
        private string RunContextRef;
        private REXContext CtxRef;

        /// <summary>
        /// Starts from a device-context dialog, and Modal overrides Control when both are true,
        /// e.g. (true, true) gives Modal. The mode is written into the stored context before that
        /// context is passed by reference to the extension's Create.
        /// </summary>
        public bool Create(bool Modal, bool Control)
        {
            CtxRef.Control.ControlMode = REXControlMode.DeviceContext;
            CtxRef.Control.Mode = REXMode.Dialog;
            if (Modal) CtxRef.Control.ControlMode = REXControlMode.Modal;
            else if (Control) CtxRef.Control.ControlMode = REXControlMode.Control;

            return InstanceRef.Extension.Create(ref CtxRef);
        }
        /// <summary>
        /// Makes the same window choice as Loader.Run. With no run context the extension is shown.
        /// Otherwise the extension is asked for "UserInterface": a null answer runs it without a
        /// window, a bool answer decides, and any other type keeps the window.
        /// </summary>
        public bool Run()
        {
            bool isWindow = true;
            if (RunContextRef != "" && RunContextRef != null)
            {
                REXCommand Cmd = new REXCommand(REXCommandType.Query, "UserInterface");
                object Result = InstanceRef.Extension.Command(ref Cmd);
                if (Result == null)
                    isWindow = false;
                else
                {
                    if (Result.GetType().Equals(typeof(bool)))
                        isWindow = (bool)Result;
                }
            }

            if (!isWindow)
            {
                REXCommand Cmd = new REXCommand(REXCommandType.Run);
                // The Run command's result is cast to bool, so the extension has to answer it with
                // a bool.
                return (bool)InstanceRef.Extension.Command(ref Cmd);
            }
            else
                return InstanceRef.Extension.Show();
        }

        public object Control()
        {
            return InstanceRef.Extension.Control();
        }
        public object Command(object Command)
        {
            REXCommand Cmd = new REXCommand(REXCommandType.Command, Command);
            return InstanceRef.Extension.Command(ref Cmd);
        }
        public object StandardCommand(IRexExtensionCommand Command, object CommandObject)
        {
            REXCommand Cmd = new REXCommand((REXCommandType)Command, CommandObject);
            return InstanceRef.Extension.Command(ref Cmd);
        }

        /// <summary>
        /// The Status command's answer is cast to IRexExtensionStatus, so it must carry one of that
        /// enum's values.
        /// </summary>
        public IRexExtensionStatus Status()
        {
            REXCommand Cmd = new REXCommand(REXCommandType.Status);
            return (IRexExtensionStatus)InstanceRef.Extension.Command(ref Cmd);
        }
        /// <summary>
        /// A null payload returns null without reaching the extension; any other payload is sent as
        /// a Code event.
        /// </summary>
        public object Event(object Event)
        {
            if (Event == null)
                return null;
            REXEvent data = new REXEvent(REXEventType.Code, Event);
            return InstanceRef.Extension.Event(ref data);
        }

        public object StandardEvent(IRexExtensionEvent Event, object EventObject)
        {
            REXEvent data = new REXEvent((REXEventType)Event, EventObject);
            return InstanceRef.Extension.Event(ref data);
        }

        public void Close()
        {
            InstanceRef.Extension.Close();
        }


        /// <summary>
        /// Must be called before any other member, since each one dereferences InstanceRef.
        /// </summary>
        internal void SetInstance(REXApplicationInstance Instance, REXContext Ctx, string RunContext)
        {
            InstanceRef = Instance;
            RunContextRef = RunContext;
            CtxRef = Ctx;
        }
    }
}
