using System.Collections.Generic;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// Data that writes itself by name into the element's extensible storage (Data.OnSave/OnLoad).
    /// </summary>
    public interface IREXRevitData
    {
        bool OnLoad(REXExtensibleStorageReader Data);

        bool OnSave(REXExtensibleStorageWriter Data);
    }

    /// <summary>
    /// Named values written for the extensible storage of an element: each value or list under its name.
    /// </summary>
    public class REXExtensibleStorageWriter
    {
        private readonly Dictionary<string, object> ValuesRef;

        public REXExtensibleStorageWriter()
            : this(new Dictionary<string, object>())
        {
        }

        public REXExtensibleStorageWriter(Dictionary<string, object> Values)
        {
            ValuesRef = Values;
        }

        public void Write<T>(string Name, T Value)
        {
            ValuesRef[Name] = Value;
        }

        public void Write<T>(string Name, IList<T> Value)
        {
            ValuesRef[Name] = new List<T>(Value);
        }
    }

    /// <summary>
    /// Named values read back from the extensible storage of an element; a name never written gives the type's default.
    /// </summary>
    public class REXExtensibleStorageReader
    {
        private readonly Dictionary<string, object> ValuesRef;

        public REXExtensibleStorageReader(Dictionary<string, object> Values)
        {
            ValuesRef = Values;
        }

        public T Read<T>(string Name)
        {
            object value;
            if (ValuesRef.TryGetValue(Name, out value) && value is T)
                return (T)value;
            return default(T);
        }
    }
}
