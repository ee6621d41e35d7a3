/*
 * Holds two double results that start at zero in both units systems and are stored as a versioned
 * binary block.
 */
using Autodesk.REX.Framework;
using System.IO;
using REX.Common;

namespace REX.DSteelConnGussBracing
{
	internal class Results : REXResults
	{
		public double C;

		public double D;

		public Results(REXExtension Ext)
			: base(Ext)
		{
			base.VersionCurrent = 1L;
		}

		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			if (UnitsSystem == REXUnitsSystemType.Metric)
			{
				C = 0.0;
				D = 0.0;
			}
			else if (UnitsSystem == REXUnitsSystemType.Imperial)
			{
				C = 0.0;
				D = 0.0;
			}
		}

		protected override bool OnSave(ref BinaryWriter Data)
		{
			// OnLoad reads the values back in this same order, C then D.
			Data.Write(C);
			Data.Write(D);
			return true;
		}

		protected override bool OnLoad(ref BinaryReader Data)
		{
			// When the loaded version is below 1, nothing is read and C and D keep their current
			// values.
			if (base.VersionLoaded >= 1)
			{
				C = Data.ReadDouble();
				D = Data.ReadDouble();
			}
			return true;
		}
	}
}
