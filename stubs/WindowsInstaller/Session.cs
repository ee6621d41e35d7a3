// Stands in for the installer engine's Session (Microsoft.Deployment.WindowsInstaller): the running
// installation as a custom action sees it, here a plain set of named properties and a log.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Deployment.WindowsInstaller
{
    public class Session
    {
        private readonly IDictionary<string, string> properties;
        private readonly TextWriter log;

        /// <summary>
        /// The installer creates the session from its property table; Log lines go to the given writer.
        /// </summary>
        public Session(IDictionary<string, string> properties, TextWriter log)
        {
            this.properties = properties;
            this.log = log;
        }

        /// <summary>
        /// A property that is not set reads as an empty string, as in the installer engine.
        /// </summary>
        public string this[string property]
        {
            get
            {
                string value;
                return properties.TryGetValue(property, out value) && value != null ? value : "";
            }
        }

        public void Log(string msg)
        {
            log.WriteLine(msg);
        }
    }
}
