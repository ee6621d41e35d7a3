using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace REX.Common
{
    /// <summary>
    /// The text form of the named data the hosts' parameters keep on an element: the value serialized, in base 64.
    /// </summary>
    static class REXHostDataText
    {
        /// <summary>
        /// Null (after logging) when the data cannot be serialized.
        /// </summary>
        public static string Serialize(object data)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(stream, data);
                    return Convert.ToBase64String(stream.ToArray());
                }
            }
            catch (Exception ex)
            {
                REXLogger.Log(REXLogger.Level.Failure, "REXParameters.SaveToHost exception!:", ex);
                return null;
            }
        }

        /// <summary>
        /// Null for an empty text.
        /// </summary>
        public static object Deserialize(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(text)))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
