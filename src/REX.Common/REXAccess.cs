/*
 * Combines four product access objects, created in the constructor and keyed "Revit", "Robot",
 * "Inventor" and "GALRIVO", and forwards each lifecycle call to all of them. Create and Destroy
 * combine results with &=, so one false makes the total false while every object is still called.
 * Event and Detach reach only objects that also implement IREXExtensionAccess2 or
 * IREXExtensionAccess3. Access looks an object up by exact, case-sensitive key.
 */
using System.IO;
using System.Collections.Generic;
using Autodesk.REX.Framework;

namespace REX.Common
{
    public class REXAccess : IREXExtensionAccess3
    {
        public enum REXAccessEvent
        {
            LoadRegionalSettings,
            SaveRegionalSettings,
            LoadJournalingData,
            SaveJournalingData
        }

// -------------------------------------------------------------------------------------------------------------------

        private REXApplication AppRef;
        /// <summary>
        /// Filled once in the constructor; Interfaces returns this same dictionary, so changes made
        /// through it affect every later forwarded call.
        /// </summary>
        private Dictionary<string, IREXExtensionAccess> interfaces = new Dictionary<string, IREXExtensionAccess>();

// -------------------------------------------------------------------------------------------------------------------

        public REXAccess(REXApplication App)
        {
            AppRef = App;

            interfaces.Add("Revit", new REXRevitAccess(AppRef));
            interfaces.Add("Robot", new REXRobotAccess(AppRef));
            interfaces.Add("Inventor", new REXInventorAccess(AppRef));
            interfaces.Add("GALRIVO", new REXGalrivoAccess(AppRef));
        }
// -------------------------------------------------------------------------------------------------------------------

        public bool Event(REXAccessEvent Ev)
        {
            bool ret = true;

            foreach (string iName in interfaces.Keys)
            {
                IREXExtensionAccess2 IAccess2 = interfaces[iName] as IREXExtensionAccess2;
                if (IAccess2 != null)
                {
                    // &= does not short-circuit, so every capable object receives the event even
                    // after one returns false.
                    ret &= IAccess2.Event(Ev);
                }
            }

            return ret;
        }

        public void Initialize()
        {
            foreach (string iName in interfaces.Keys)
            {
                interfaces[iName].Initialize();
            }
        }

// -------------------------------------------------------------------------------------------------------------------

        public bool Create()
        {
            bool ret = true;

            foreach (string iName in interfaces.Keys)
            {
                ret &= interfaces[iName].Create();
            }

            return ret;
        }

// -------------------------------------------------------------------------------------------------------------------

        public void Update()
        {
            foreach (string iName in interfaces.Keys)
            {
                interfaces[iName].Update();
            }
        }

// -------------------------------------------------------------------------------------------------------------------

        public bool Destroy()
        {
            bool ret = true;

            foreach (string iName in interfaces.Keys)
            {
                ret &= interfaces[iName].Destroy();
            }

            return ret;
        }
        
        public void Detach()
        {
            foreach (string iName in interfaces.Keys)
            {
                IREXExtensionAccess3 IAccess = interfaces[iName] as IREXExtensionAccess3;
                if (IAccess != null)
                {
                    IAccess.Detach();
                }
            }
        }

        /// <summary>
        /// An unknown key returns null; a null key throws from ContainsKey.
        /// </summary>
        public IREXExtensionAccess Access(string Interface)
        {
            if (interfaces.ContainsKey(Interface))
            {
                return interfaces[Interface];
            }

            return null;
        }

        public Dictionary<string, IREXExtensionAccess> Interfaces { get { return interfaces; } }
    }
}
