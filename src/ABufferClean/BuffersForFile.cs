using System;
using System.Collections;
using System.IO;

namespace Autodesk.Common.ABufferClean
{
	/// <summary>
	/// Summary description for BufferFilesPath.
	/// </summary>
	internal class BuffersForFile
	{
		private string project;
		private string localization;
		private int buffersNumber;
		private int sizeOnDiscKB;
		private DateTime modificationDate;
		private string pathBufIdx;
		private ArrayList bufferFilesPath;

		/// <summary>
		/// Returns false, without filling any fields, for index versions below 2; exceptions from
		/// reading propagate, but the stream is always closed.
		/// </summary>
		public bool Load(string filePath)
		{
			bool bOk = false;
			pathBufIdx = filePath;

			FileStream fs = File.OpenRead(filePath);
			try
			{
				MFCStringReader mfcStringReader = new MFCStringReader(fs);
				int version = mfcStringReader.ReadInt32();
				if (version >= 2)
				{
					// version 2.0
					string physicalProjectPath = mfcStringReader.ReadCString();
					this.project = Path.GetFileName(physicalProjectPath);
					this.localization = physicalProjectPath;
					int bufferFilesNumber = mfcStringReader.ReadInt32();
					this.sizeOnDiscKB = 0;

					bufferFilesPath = new ArrayList();
					for (int i = 0; i < bufferFilesNumber; i++)
					{
						string bufFilePath = mfcStringReader.ReadCString();
						// Missing entries are skipped, so BuffersNumber can be smaller than the
						// count stored in the index.
						if (File.Exists(bufFilePath))
						{
							bufFilePath = ShellPathNameConvert.Convert.ToLongPathName(bufFilePath);
							this.bufferFilesPath.Add(bufFilePath);
							// for buffer size on disk
							// this code is inside 'if', so the size on disk will be calculated only for existing files
							FileInfo fi = new FileInfo(bufFilePath);
							if(fi != null)
							{						
								// The cast applies before the shift, so each file is truncated to
								// whole KB, e.g. 3000 bytes adds 2, and lengths above int range
								// overflow.
								this.sizeOnDiscKB += (int) fi.Length >> 10;
							}
						}                    
					}
					this.buffersNumber = this.bufferFilesPath.Count;
					// last modified date
					this.modificationDate = File.GetLastWriteTime(filePath);

					bOk = true;
				}
			}
			finally
			{
				fs.Close();
			}

			return bOk;
		}

		/// <summary>
		/// Deletes every listed buffer, then the index itself; a failing delete throws and leaves
		/// the index in place. Load must have succeeded first.
		/// </summary>
		public void RemoveBuffers()
		{
			foreach(string bufFile in this.bufferFilesPath)
			{
				System.IO.File.Delete(bufFile);
			}
			System.IO.File.Delete(this.pathBufIdx);
		}

		/// <summary>
		/// All existing files found in buf.idx
		/// (Buf.idx could ref non existing files too)
		/// already converted to long names
		/// </summary>
		public ArrayList BufferFiles 
		{
			get { return this.bufferFilesPath; }
		}

		public string   Project {
			get {return this.project;}
		}
		public string   Localization {
			get {return this.localization;}
		}

		/// <summary>
		/// number of existing files in buf.idx
		/// buf.idx can contain items whish
		/// are not on disk 
		/// </summary>
		public int      BuffersNumber {
			get {return this.buffersNumber;}
		}
		public int      SizeOnDiscKB {
			get {return this.sizeOnDiscKB;}
		}
		public DateTime  ModificationDate {
			get {return this.modificationDate;}
		}
	}
}
