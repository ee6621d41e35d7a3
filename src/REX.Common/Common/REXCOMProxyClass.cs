using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace REX.Common
{
    /// <summary>
    /// Holds one object of a COM class of the host's libraries, created by its class identifier,
    /// and gives it through the interface T.
    /// </summary>
    public class REXCOMProxyClass<T> where T : class
    {
        private static readonly System.Collections.Generic.Dictionary<Guid, Type> Classes = new System.Collections.Generic.Dictionary<Guid, Type>();

        private object ObjectRef;

        public object Object
        {
            get { return ObjectRef; }
        }

        public T Interface
        {
            get { return ObjectRef as T; }
        }

        /// <summary>
        /// Creates the object of the class ClassId ("{...}"), else of the class AlternativeId. A
        /// class of a loaded interop assembly is created directly; any other through the COM
        /// registration. Throws when neither can be created.
        /// </summary>
        public void Create(string ClassId, string AlternativeId)
        {
            ObjectRef = CreateObject(ClassId) ?? CreateObject(AlternativeId);
            if (ObjectRef == null)
            {
                throw new COMException("Can't create the class " + ClassId);
            }
        }

        /// <summary>
        /// Releases the object; a COM object is released at once.
        /// </summary>
        public void Release()
        {
            if (ObjectRef != null && Marshal.IsComObject(ObjectRef))
            {
                Marshal.ReleaseComObject(ObjectRef);
            }
            ObjectRef = null;
        }

        private static object CreateObject(string ClassId)
        {
            if (string.IsNullOrEmpty(ClassId))
            {
                return null;
            }
            Guid Id = new Guid(ClassId);
            Type Known;
            if (Classes.TryGetValue(Id, out Known))
            {
                return Activator.CreateInstance(Known);
            }
            foreach (Assembly Loaded in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] Types;
                try
                {
                    Types = Loaded.GetTypes();
                }
                catch (ReflectionTypeLoadException Ex)
                {
                    Types = Ex.Types;
                }
                foreach (Type Class in Types)
                {
                    if (Class != null && Class.IsClass && !Class.IsAbstract && Class.GUID == Id && typeof(T).IsAssignableFrom(Class))
                    {
                        Classes[Id] = Class;
                        return Activator.CreateInstance(Class);
                    }
                }
            }
            try
            {
                Type Registered = Type.GetTypeFromCLSID(Id, false);
                return Registered != null ? Activator.CreateInstance(Registered) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
