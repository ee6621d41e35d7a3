/*
 * Hosts the extension inside the REX framework. The constructor builds one Extension bound to this
 * application, GetExtension hands back that same instance, and text lookups are forwarded to it.
 * GetVersion answers with fixed strings.
 */
using System;
using REX.Common;
using Autodesk.REX.Framework;

namespace REX.DM2008ConcentricBracings
{
	public class Application : REXApplication
	{
		private Extension AppExtension = null;

		public Application()
		{
			AppExtension = new Extension(this);
		}

		public override bool OnCreate()
		{
			return true;
		}

		public override REXExtension GetExtension()
		{
			return AppExtension;
		}

		public override string GetVersion(REXVersionType Version)
		{
			switch (Version)
			{
				case REXVersionType.Framework: return "1.0";
				case REXVersionType.Engine: return "2.3";
				case REXVersionType.Extension: return "2.3";
				case REXVersionType.DataModel: return "1.0";
				case REXVersionType.Forms: return "1.0";
			}
			// Any version type not listed above yields an empty string.
			return "";
		}

		public override string GetText(string Name)
		{
			return AppExtension.OnGetText(Name);
		}
	}
}
