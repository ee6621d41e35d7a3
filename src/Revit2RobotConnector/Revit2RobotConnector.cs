/*
 * Lets another process drive a model transfer inside Revit through a WCF duplex service.
 * RobotSniffer forwards each request to static methods that capture the caller's callback channel,
 * clear Cancelled, fill the shared handler's fields and raise an ExternalEvent. Revit later runs
 * the handler's Execute on its own API context, which picks the direction from the input SMX text
 * and reports progress, confirmations and the result through that callback. OnStartup must have
 * created the handler and event before any request arrives.
 */
using System;
using Autodesk.SMX.Core;
using REX.DRevit2Robot;
using System.Reflection;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using System.ServiceModel;
using System.IO;

namespace Autodesk.Revit.UI.Revit2RobotConnector
{
    /// <summary>
    /// Helps the runtime find assemblies it cannot locate by probing a fixed SMX folder under
    /// Common Program Files, chosen by the version folder name below.
    /// </summary>
    class SMXAssemblyResolver
    {
        public static String REX_DedicatedVersionName = "2026";

        public void Initialize()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

        private System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                String structCommon = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonProgramFiles);
                String assemblyName = args.Name.Split(',')[0];
                String smxAssemblyPath = structCommon + "\\Autodesk Shared\\Structural\\SMX\\" + REX_DedicatedVersionName + "\\" + assemblyName + ".dll";
                if (File.Exists(smxAssemblyPath)) return System.Reflection.Assembly.LoadFrom(smxAssemblyPath);
            }
            catch (Exception ex)
            {
            }

            return null;
        }
    }

    [ServiceContract(CallbackContract = typeof(IRobotSnifferCallback))]
    interface IRobotSniffer
    {
        [OperationContract]
        bool RevitIsSniffing();
        [OperationContract]
        void RunTransfer(String strSMX, String transferSettings, String assemblyPath);
        [OperationContract]
        void RunEpilog(String strSMX, String transferSettings, String assemblyPath);
        [OperationContract]
        void Cancel();
    }

    class RobotSniffer : IRobotSniffer
    {
        public bool RevitIsSniffing()
        {
            return true;
        }
        public void Cancel()
        {
            // Only sets a flag that Execute checks once on entry, so a transfer that is already
            // running is not interrupted.
            Revit2RobotConnectorApplication.Cancelled = true;
        }
        public void RunTransfer(string strSMX, string transferSettings, string assemblyPath)
        {
            try
            {
                Autodesk.Revit.UI.Revit2RobotConnector.Revit2RobotConnectorApplication.RunTransfer(strSMX, transferSettings, assemblyPath);
            }
            catch (System.Exception ex)
            {
                // Only failures while queuing the request show up here, passed on as a fault
                // carrying the message text; errors from the transfer itself reach the client
                // through Finished.
                throw new FaultException(ex.Message);
            }
        }
        public void RunEpilog(string strSMX, string transferSettings, string assemblyPath)
        {
            try
            {
                Autodesk.Revit.UI.Revit2RobotConnector.Revit2RobotConnectorApplication.RunEpilog(strSMX, transferSettings, assemblyPath);
            }
            catch (System.Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }
    }

    /// <summary>
    /// Given to RobotTransferRVT so that transfer messages and confirmation questions go to the
    /// callback stored by the most recent request.
    /// </summary>
    class SMXObserver : Autodesk.SMX.Core.IObserver
    {
        public void Message(Autodesk.SMX.Core.Message message)
        {
            String smxMessage = Autodesk.SMX.Core.Message.SerializeToText(message);
            Revit2RobotConnectorApplication.callback.Message(smxMessage);
        }

        public bool ShouldContinue()
        {
            return true;
        }

        public bool Confirm(ObserverConfirmationDesc observerConfirmationDesc)
        {
            // The enum is sent as its integer value, and the client's answer is returned
            // unchanged.
            return Revit2RobotConnectorApplication.callback.Confirm((int)observerConfirmationDesc);
        }
    }

    interface IRobotSnifferCallback
    {
        [OperationContract]
        void Message(string mess);
        [OperationContract]
        void Started();
        [OperationContract]
        void Finished(string errorMessage, string strSMX);
        [OperationContract]
        bool Confirm(int observerConfirmationDesc);
    }

    /// <summary>
    /// One shared instance whose public fields are set just before the event is raised and read
    /// when Revit calls Execute; strOutSMX holds the exported text.
    /// </summary>
    class Revit2RobotExternalEventHandler : IExternalEventHandler
    {
        public String strInSMX;
        public String strOutSMX;
        public String strSettings;

        public bool isEpilog;

        private bool ExecuteRobot2Revit(Document doc)
        {
            return RobotTransferRVT.RunTransferRVT(doc, strInSMX, strSettings, new SMXObserver());
        }
        private void ExecuteRevit2Robot(Document doc)
        {
            strOutSMX = RobotTransferRVT.RunTransferRSA(doc, strSettings, new SMXObserver(), isEpilog);
        }

        public void Execute(UIApplication api)
        {
            // A cancel that arrives before Revit runs the event skips the work, and neither
            // Started nor Finished is sent.
            if (Revit2RobotConnectorApplication.Cancelled) return;

            String errorMessage = "";
            try
            {
                Revit2RobotConnectorApplication.callback.Started();
                // Empty input text means export from the open document to SMX; any other text is
                // imported into the document.
                if (strInSMX == "")
                {
                    // Needs an open project document, and family documents are rejected; the
                    // exception message becomes the error text sent to Finished.
                    if (api.ActiveUIDocument == null || api.ActiveUIDocument.Document == null || api.ActiveUIDocument.Document.IsFamilyDocument) throw new Exception("no.active.document");
                    SMXAssemblyResolver assemblyResolver = new SMXAssemblyResolver();
                    assemblyResolver.Initialize();
                    ExecuteRevit2Robot(api.ActiveUIDocument.Document);
                }
                else
                {
                    if (api.ActiveUIDocument == null || api.ActiveUIDocument.Document == null || api.ActiveUIDocument.Document.IsFamilyDocument) throw new Exception("no.active.document");
                    SMXAssemblyResolver assemblyResolver = new SMXAssemblyResolver();
                    assemblyResolver.Initialize();
                    // A false result from the import is turned into an error, so the client sees
                    // it as cancelled.
                    if (!ExecuteRobot2Revit(api.ActiveUIDocument.Document)) throw new Exception("importfromsmx.cancelled");
                }
            }
            catch (System.Exception ex)
            {
                errorMessage = ex.Message;
            }
            finally
            {
                try
                {
                    // Runs after both success and failure, so the client hears the outcome once
                    // Started was sent; an error from the callback is swallowed so the Revit event
                    // does not throw.
                    Revit2RobotConnectorApplication.callback.Finished(errorMessage, strOutSMX);
                }
                catch (Exception ex)
                {
                }
            }
        }

        public string GetName()
        {
            return "Revit2RobotConnectorExternalEventHandler";
        }

        public string GetDescription()
        {
            return "Revit2RobotConnector external event"; ;
        }
    }

    class Revit2RobotConnectorApplication : IExternalApplication
    {
        public static Revit2RobotExternalEventHandler externalEventHandler;
        public static ExternalEvent externalEvent;
        public static IRobotSnifferCallback callback;
        public static System.Reflection.Assembly r2r;
        public static bool Cancelled;

        /// <summary>
        /// RunTransfer and RunEpilog rely on both fields set here when Revit loads the add-in.
        /// </summary>
        public Result OnStartup(UIControlledApplication application)
        {
            try
            {
                externalEventHandler = new Revit2RobotExternalEventHandler();
                externalEvent = ExternalEvent.Create(externalEventHandler);
            }
            catch (System.Exception ex)
            {

            }

            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            try
            {
            }
            catch (System.Exception ex)
            {

            }
            return Result.Succeeded;
        }

        public static void RunTransfer(string strSMX, string transferSettings, string assemblyPath)
        {
            r2r = System.Reflection.Assembly.LoadFrom(assemblyPath);
            // Only valid inside a WCF operation; the channel is kept in a static field so the
            // observer and handler can reach the client later on Revit's thread.
            callback = System.ServiceModel.OperationContext.Current.GetCallbackChannel<IRobotSnifferCallback>();
            Cancelled = false;
            externalEventHandler.strInSMX = strSMX;
            externalEventHandler.strSettings = transferSettings;
            externalEventHandler.isEpilog = false;
            // Raise only queues the request, so this returns before the transfer starts and
            // Execute runs when Revit is ready.
            externalEvent.Raise();
        }
        public static void RunEpilog(string strSMX, string transferSettings, string assemblyPath)
        {
            r2r = System.Reflection.Assembly.LoadFrom(assemblyPath);
            callback = OperationContext.Current.GetCallbackChannel<IRobotSnifferCallback>();
            Cancelled = false;
            externalEventHandler.strInSMX = strSMX;
            externalEventHandler.strSettings = transferSettings;
            externalEventHandler.isEpilog = true;
            externalEvent.Raise();
        }
    }
}
