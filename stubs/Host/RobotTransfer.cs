// The analysis host's side of the model transfer with the BIM host's transfer connector (part 008): the connector's
// service (the add-in's class implementing the contract IRobotSniffer) is opened on a loopback endpoint in the BIM
// host, which nothing in the add-in opens; the analysis host connects to it on a duplex channel with its callback,
// asks for a transfer, and the BIM host runs the external event the connector raises.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;

using REX.Common;

namespace Host
{
    /// <summary>The analysis host's copy of the connector's contract (the same name and namespace).</summary>
    [ServiceContract(Name = "IRobotSniffer", Namespace = "http://tempuri.org/", CallbackContract = typeof(IRobotSnifferCallback))]
    public interface IRobotSniffer
    {
        [OperationContract]
        bool RevitIsSniffing();
        [OperationContract]
        void RunTransfer(string strSMX, string transferSettings, string assemblyPath);
        [OperationContract]
        void RunEpilog(string strSMX, string transferSettings, string assemblyPath);
        [OperationContract]
        void Cancel();
    }

    [ServiceContract(Name = "IRobotSniffer", Namespace = "http://tempuri.org/")]
    public interface IRobotSnifferCallback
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

    /// <summary>The analysis host's callback: prints what the transfer reports and keeps its result.</summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RobotSnifferCallback : IRobotSnifferCallback
    {
        public readonly ManualResetEvent Done = new ManualResetEvent(false);
        public string ErrorMessage;
        public string Model;

        public void Message(string mess)
        {
            Console.WriteLine("Message: " + mess);
        }

        public void Started()
        {
            Console.WriteLine("Started");
        }

        public void Finished(string errorMessage, string strSMX)
        {
            ErrorMessage = errorMessage;
            Model = strSMX;
            Done.Set();
        }

        public bool Confirm(int observerConfirmationDesc)
        {
            return true;
        }
    }

    public static partial class Program
    {
        /// <summary>
        /// Host.exe robot-transfer &lt;assembly.dll&gt; &lt;application class&gt; &lt;document.xml&gt; &lt;exchange.xml&gt; [apply]:
        /// opens the document in the BIM host, starts the connector application (OnStartup), opens its service on
        /// net.tcp://localhost (a free port), connects as the analysis host and asks for a transfer with the transfer
        /// library REX.DRevit2Robot.dll beside the add-in: without apply, the document's model, written to
        /// exchange.xml; with apply, the exchange model of exchange.xml applied to the document, which is saved.
        /// The BIM host runs the raised external event; the exit code is 0 when the transfer finished without error
        /// (1 when no Finished callback comes back within 30 s).
        /// </summary>
        public static int RunRobotTransfer(string[] args)
        {
            bool Apply = args.Length == 6 && args[5] == "apply";
            if (args.Length != 5 && !Apply)
            {
                Console.Error.WriteLine("usage: Host.exe robot-transfer <assembly.dll> <application class> <document.xml> <exchange.xml> [apply]");
                return 1;
            }

            string Version = REXConst.ENG_DedicatedVersionName;
            Register(Version);
            Autodesk.Revit.ApplicationServices.Application RevitApp =
                new Autodesk.Revit.ApplicationServices.Application(Version, Autodesk.Revit.ApplicationServices.LanguageType.English_USA);
            Autodesk.Revit.UI.UIApplication UIApp = new Autodesk.Revit.UI.UIApplication(RevitApp);
            Autodesk.Revit.UI.UIDocument UIDoc = UIApp.OpenAndActivateDocument(Path.GetFullPath(args[3]));

            string AddIn = Path.GetFullPath(args[1]);
            Assembly AddInAssembly = Assembly.LoadFrom(AddIn);
            Autodesk.Revit.UI.IExternalApplication Application = (Autodesk.Revit.UI.IExternalApplication)Activator.CreateInstance(AddInAssembly.GetType(args[2], true));
            Console.WriteLine("Result: " + Application.OnStartup(new Autodesk.Revit.UI.UIControlledApplication(RevitApp)));

            Type Contract = AddInAssembly.GetTypes().First(t => t.IsInterface && t.Name == "IRobotSniffer" && t.GetCustomAttributes(typeof(ServiceContractAttribute), false).Length > 0);
            Type Service = AddInAssembly.GetTypes().First(t => t.IsClass && Contract.IsAssignableFrom(t));

            TcpListener Free = new TcpListener(IPAddress.Loopback, 0);
            Free.Start();
            int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
            Free.Stop();
            string Address = "net.tcp://localhost:" + Port + "/RobotSniffer";
            NetTcpBinding Binding = new NetTcpBinding(SecurityMode.None);

            ServiceHost Sniffer = new ServiceHost(Service);
            Sniffer.AddServiceEndpoint(Contract, Binding, Address);
            Sniffer.Open();
            RobotSnifferCallback Callback = new RobotSnifferCallback();
            DuplexChannelFactory<IRobotSniffer> Factory = new DuplexChannelFactory<IRobotSniffer>(new InstanceContext(Callback), Binding, new EndpointAddress(Address));
            try
            {
                IRobotSniffer Robot = Factory.CreateChannel();
                Console.WriteLine("Sniffing: " + Robot.RevitIsSniffing());
                string AssemblyPath = Path.Combine(Path.GetDirectoryName(AddIn), "REX.DRevit2Robot.dll");
                Robot.RunTransfer(Apply ? File.ReadAllText(args[4]) : "", "", AssemblyPath);

                // The BIM host's idle time, on its own thread: it runs the external event the connector raised.
                Thread Idle = new Thread(() => Autodesk.Revit.UI.ExternalEvent.ExecutePending(UIApp)) { IsBackground = true, Name = "BIM host" };
                Idle.Start();
                if (!Callback.Done.WaitOne(TimeSpan.FromSeconds(30)))
                {
                    Console.Error.WriteLine("The transfer did not finish: no Finished callback came back within 30 s.");
                    return 1;
                }
                Idle.Join();
                if (!string.IsNullOrEmpty(Callback.ErrorMessage))
                {
                    Console.Error.WriteLine("The transfer failed: " + Callback.ErrorMessage);
                    return 1;
                }
                if (!Apply)
                {
                    File.WriteAllText(args[4], Callback.Model);
                    Console.WriteLine("Written: " + Path.GetFullPath(args[4]));
                }
                if (UIDoc.Document.IsModified)
                {
                    UIDoc.Document.Save();
                    Console.WriteLine("Saved: " + UIDoc.Document.PathName);
                }
                return 0;
            }
            finally
            {
                Factory.Abort();
                Sniffer.Abort();
            }
        }
    }
}
