/*
 * Extends BinaryReader to decode length-prefixed strings: ReadStringLength reads a prefix of
 * variable width, and ReadCString uses it to choose one-byte or two-byte characters and then
 * builds the string.
 */
using System.Text;
using System.IO;

namespace Autodesk.Common.ABufferClean
{
	/// <summary>
	/// Summary description for MFCStringReader.
	/// </summary>
	class MFCStringReader : BinaryReader
	{
		public MFCStringReader(Stream s) : base(s) {}
		public MFCStringReader(Stream s, System.Text.Encoding e) : base(s, e) {}

		public string ReadCString()
		{
			string res = "";
			// char string assumed
			int isChars = 1;

			uint strLen = ReadStringLength();
			// A 0xFFFE marker after a 0xFF byte means two-byte characters follow, and the real
			// length is read next: FF FE FF 02 followed by four bytes gives two chars.
			if (strLen == uint.MaxValue)
			{
				isChars = 1 - isChars;
				strLen = ReadStringLength();
				if (strLen == uint.MaxValue)
				{
					return res;
				}
			}
			uint resLength = strLen;
			// For two-byte text the byte count doubles, so strLen 3 gives resLength 6.
			resLength += (uint)(resLength * (1 - isChars));
			if (strLen != 0)
			{
				byte[] arrayChars = ReadBytes((int)resLength);
            
				StringBuilder builder = new StringBuilder();
				if (isChars != 0)
				{					
					for (int i = 0; i < strLen; i++)
					{
						// Each byte becomes the char with the same code value; no code page is
						// applied.
						builder.Append((char)arrayChars[i]);
					}
				}
				else
				{
					for (int i = 0; i < strLen; i++)
					{
						builder.Append((char)(arrayChars[i*2] + (arrayChars[i*2 + 1] * 256)));                    
					}
				}
				res = builder.ToString();
			}
			return res;
		}

		private uint ReadStringLength()
		{
			byte nLength = this.ReadByte();
			if (nLength < 255)
			{
				return nLength;
			}
			ushort nUShortLength = this.ReadUInt16();
			if (nUShortLength == 0xfffe)
			{
				return uint.MaxValue;
			}
			if (nUShortLength == 0xffff)
			{
				return this.ReadUInt32();
			}
			return nUShortLength;
		}
	}
}
