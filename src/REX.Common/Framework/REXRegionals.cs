/*
 * Serializable property bags: REXRegional describes one regional entry with names, numeric codes
 * and a supported flag, and REXSettings groups a list of language strings with a list of
 * regionals. Every property has a public setter, so a serializer can fill them.
 */
using System;
using System.Collections.Generic;
using REX.Common;

namespace Autodesk.REX.Framework
{
	[Serializable]
	public class REXRegional
	{
		string name;
		string country;
		string language;
		long countryCode;
		long lCID;
		bool supported;

		public string Name { get { return name; } set { name = value; } }

		public string Country { get { return country; } set { country = value; } }

		public string Language { get { return language; } set { language = value; } }

		public long CountryCode { get { return countryCode; } set { countryCode = value; } }

		public long LCID { get { return lCID; } set { lCID = value; } }

		public bool Supported { get { return supported; } set { supported = value; } }
	}
	[Serializable]
	public class REXSettings
	{
		/// <summary>
		/// Both lists start empty rather than null, but the setters can replace them with anything,
		/// including null.
		/// </summary>
		List<string> languages = new List<string>();
		List<REXRegional> regionals = new List<REXRegional>();

		public List<string> Languages
		{
			get { return languages; }
			set { languages = value; }
		}

		public List<REXRegional> Regionals
		{
			get { return regionals; }
			set { regionals = value; }
		}
	}

}
