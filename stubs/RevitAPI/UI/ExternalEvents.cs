// Stand-in for the BIM host API (Autodesk.Revit.UI): external events. An add-in creates an event with its handler;
// any thread may raise it; the host runs the handler later on its own thread, when it is idle, with the UI
// application. The host's part is ExecutePending, which a host's idle loop calls.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
    }

    public class ExternalEvent
    {
        private static readonly List<ExternalEvent> Raised = new List<ExternalEvent>();

        private readonly IExternalEventHandler Handler;

        private ExternalEvent(IExternalEventHandler handler)
        {
            Handler = handler;
        }

        public static ExternalEvent Create(IExternalEventHandler handler)
        {
            return new ExternalEvent(handler);
        }

        /// <summary>Asks the host to run the handler, once while it was raised already and has not run yet.</summary>
        public void Raise()
        {
            lock (Raised)
            {
                if (!Raised.Contains(this))
                {
                    Raised.Add(this);
                }
            }
        }

        /// <summary>The host's part: runs the handlers of the events raised so far, in order; the number run.</summary>
        public static int ExecutePending(UIApplication app)
        {
            List<ExternalEvent> events;
            lock (Raised)
            {
                events = new List<ExternalEvent>(Raised);
                Raised.Clear();
            }
            foreach (ExternalEvent raised in events)
            {
                raised.Handler.Execute(app);
            }
            return events.Count;
        }
    }
}
