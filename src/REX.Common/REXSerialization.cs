/*
 * Turns lists, dictionaries and binary-formatted objects into Base64 text spread across a string
 * array, and reads them back. Save methods write a count-prefixed layout into a BinaryWriter over
 * a MemoryStream. The BinaryWriter overload of SaveToString then encodes those bytes as Base64 and
 * cuts them into pieces of at most SaveToStringLimit characters. Load methods join the pieces,
 * decode them and read the layout in the same order, so each Load must be paired with the Save
 * that wrote the text. Serialize and Deserialize embed one object in a stream as an Int64 byte
 * count followed by its bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using REX.ContentGenerator.Families;

namespace REX.Common
{
    internal class REXSerialization
    {
        /// <summary>
        /// Largest number of Base64 characters placed in one string of the output array; longer
        /// encodings are split into several strings.
        /// </summary>
        public const int SaveToStringLimit = 2147483646;

        /// <summary>
        /// Joins every string in order and decodes the result as one Base64 text, so the pieces
        /// must come in the order SaveToString produced them. Returns null when the text is not
        /// valid Base64.
        /// </summary>
        public static BinaryReader CreateBinaryReader( ref string [] FromString )
        {
            int Length = 0;
            for ( int i = 0; i < FromString.Length; i++ )
            {
                Length += FromString[ i ].Length;
            }

            List<char> buffer = new List<char>();
            for ( int i = 0; i < FromString.Length; i++ )
            {
                List<char> charList = new List<char>( FromString[ i ] );
                buffer.AddRange( charList );
            }

            MemoryStream SerStream = null;

            try
            {
                SerStream = new MemoryStream( Convert.FromBase64CharArray( buffer.ToArray(), 0, buffer.Count ) );
            }
            catch
            {
                return null;
            }

            if ( SerStream == null ) return null;

            BinaryReader SerData = new BinaryReader( SerStream );
            // Makes sure reading starts at the first decoded byte.
            SerData.BaseStream.Seek( 0, SeekOrigin.Begin );

            return SerData;
        }

        public static BinaryWriter CreateBinaryWriter()
        {
            return new BinaryWriter( new MemoryStream() );
        }

        /// <summary>
        /// Writes the object's BinaryFormatter bytes behind a long length prefix, which Deserialize
        /// reads first. Returns false instead of throwing if formatting fails.
        /// </summary>
        public static bool Serialize( BinaryWriter Data, ISerializable obj )
        {
            try
            {
                BinaryFormatter Serializer = new BinaryFormatter();
                Stream Member = new MemoryStream();

                Serializer.Serialize( Member, obj );

                Data.Write( Member.Length );
                if ( Member.Length > 0 )
                {
                    // GetBuffer can be longer than the data written, so only Length bytes are
                    // copied.
                    Data.Write( ( ( MemoryStream ) Member ).GetBuffer(), 0, ( int ) Member.Length );
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the Int64 prefix written by Serialize and then that many bytes. A zero prefix, a
        /// read error or a type refused by the binder all give null.
        /// </summary>
        public static object Deserialize( BinaryReader Data )
        {
            try
            {
                long L = Data.ReadInt64();
                if ( L > 0 )
                {
                    byte[] buffer = Data.ReadBytes( ( int ) L );
                    IFormatter Deserializer = new BinaryFormatter();
                    Deserializer.Binder = new StoredTypesBinder();
                    Stream Stream = new MemoryStream( buffer, 0, ( int ) L );
                    return Deserializer.Deserialize( Stream );
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Serialize stores only rebar shape dimensions, so only they are read back; any other
        /// type fails the read and Deserialize gives null.
        /// </summary>
        private sealed class StoredTypesBinder : SerializationBinder
        {
            public override Type BindToType( string assemblyName, string typeName )
            {
                if ( typeName == typeof( REXRebarShapeDimensions ).FullName ) return typeof( REXRebarShapeDimensions );
                throw new SerializationException( typeName );
            }
        }

        /// <summary>
        /// Layout is an int count followed by an int key and a length-prefixed string per entry. A
        /// null dictionary is written as a count of 0.
        /// </summary>
        public static bool SaveToString( ref string[] ToString, ref Dictionary<long, string> ListData )
        {
            BinaryWriter Data = CreateBinaryWriter();
            if ( ListData != null )
            {
                Data.Write( ListData.Count );
                foreach ( long W in ListData.Keys )
                {
                    // Keys are stored as 32-bit values, so LoadFromString reads each one back with
                    // ReadInt32.
                    int I = ( int ) W;
                    Data.Write( I );
                    Data.Write( ListData[ I ] );
                }
            }
            else
            {
                Data.Write( 0 );
            }

            bool Res = SaveToString( ref ToString, Data );
            Data.Close();
            return Res;
        }

        /// <summary>
        /// Entries are added to whatever the dictionary already holds. A repeated key makes Add
        /// throw, and that exception is not caught here. Text that cannot be decoded still returns
        /// true and leaves the dictionary unchanged.
        /// </summary>
        public static bool LoadFromString( ref string[] FromString, ref Dictionary<long, string> ListData )
        {
            if ( ListData == null ) ListData = new Dictionary<long, string>();

            BinaryReader Data = CreateBinaryReader( ref FromString );
            if ( Data == null ) return true;

            int Count = Data.ReadInt32();
            for ( int C = 0; C < Count; C++ )
            {
                ListData.Add( Data.ReadInt32(), Data.ReadString() );
            }

            Data.Close();
            return true;
        }

        /// <summary>
        /// Layout is an int count followed by one int per element. A null list is written as a
        /// count of 0.
        /// </summary>
        public static bool SaveToString( ref string[] ToString, ref List<int> ListData )
        {
            BinaryWriter Data = CreateBinaryWriter();
            if ( ListData != null )
            {
                Data.Write( ListData.Count );
                for ( int i = 0; i < ListData.Count; i++ )
                {
                    Data.Write( ListData[ i ] );
                }
            }
            else
            {
                Data.Write( 0 );
            }

            bool Res = SaveToString( ref ToString, Data );
            Data.Close();
            return Res;
        }

        /// <summary>
        /// Values are appended to the existing list. Text that cannot be decoded returns true and
        /// leaves the list as it was.
        /// </summary>
        public static bool LoadFromString( ref string[] FromString, ref List<int> ListData )
        {
            if ( ListData == null ) ListData = new List<int>();

            BinaryReader Data = CreateBinaryReader( ref FromString );
            if ( Data == null ) return true;

            int Count = Data.ReadInt32();
            for ( int C = 0; C < Count; C++ )
            {
                ListData.Add( Data.ReadInt32() );
            }

            Data.Close();
            return true;
        }

        /// <summary>
        /// Encodes every byte of the writer's MemoryStream, whatever its current position. Writers
        /// over any other stream type return false.
        /// </summary>
        public static bool SaveToString( ref string[] ToString, BinaryWriter Data )
        {
            bool Res = true;

            MemoryStream SerStream = Data.BaseStream as MemoryStream;
            if ( SerStream == null ) return false;

            List<string> FromString = new List<string>();

            if ( Res )
            {
                byte[] data = SerStream.ToArray();
                // Sizes the buffer at 4/3 of the byte count, rounded up to a multiple of 4. For 10
                // bytes this gives 13.33, truncated to 13, then padded up to 16, which is the
                // Base64 length of 10 bytes.
                long Capacity = ( long ) ( 1.3333333333333333 * data.Length );
                if ( Capacity % 4 != 0 ) Capacity += 4 - ( Capacity % 4 );

                char[] base64 = null;

                try
                {
                    base64 = new char[ Capacity ];
                    Convert.ToBase64CharArray( data, 0, data.Length, base64, 0 );
                }
                catch
                {
                    return false;
                }

                if ( base64 == null ) return false;
                
                // Example: an encoding SaveToStringLimit + 5 characters long gives one full piece
                // of SaveToStringLimit characters and then a second piece holding the last 5.
                if ( base64.Length > SaveToStringLimit )
                {
                    int i = 0;
                    for ( ; i + SaveToStringLimit < base64.Length; i += SaveToStringLimit )
                    {
                        FromString.Add( new string( base64, i, SaveToStringLimit ) );
                    }

                    if ( i < base64.Length )
                    {
                        FromString.Add( new string( base64, i, ( base64.Length - i ) ) );
                    }
                }
                else
                {
                    FromString.Add( new string( base64 ) );
                }
            }

            ToString = FromString.ToArray();
            return Res;
        }

        /// <summary>
        /// Decodes the same way as CreateBinaryReader, but reports bad Base64 by returning false.
        /// On success it hands back the reader through the ref parameter, positioned at the start
        /// of the decoded bytes.
        /// </summary>
        public static bool LoadFromString( ref string[] FromString, ref BinaryReader Data )
        {
            bool Res = true;

            int Length = 0;
            for ( int i = 0; i < FromString.Length; i++ )
            {
                Length += FromString[ i ].Length;
            }

            List<char> buffer = new List<char>();
            for ( int i = 0; i < FromString.Length; i++ )
            {
                List<char> charList = new List<char>( FromString[ i ] );
                buffer.AddRange( charList );
            }

            MemoryStream SerStream = null;

            try
            {
                SerStream = new MemoryStream( Convert.FromBase64CharArray( buffer.ToArray(), 0, buffer.Count ) );
            }
            catch
            {
                return false;
            }

            if ( SerStream == null ) return false;

            Data = new BinaryReader( SerStream );

            return Res;
        }
    }
}
