/*
 * Wraps one Robot bar as a seismic steel element. The constructor reads the bar's section and
 * material labels, flags whether the material is steel, and records the bar's unique id and the
 * element type it was given. SaveToRobot writes that type back through the schema as the
 * "SteelElementType" parameter, keyed by the unique id. The == and != operators compare field
 * values, while Equals and GetHashCode keep reference semantics, so List lookups such as Remove
 * match the exact object.
 */
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008Schema;
using RobotOM;
using System;

namespace DM2008Steel.DM2008SteelElement
{
	public class SteelElement
	{
		public int elementNumber;
		public string sectionName;
		public double gamma;
		public string materialName;
		public int uniqueID;
		public bool isASteelMember;

		public DM2008SteelElementType dm2008ElementType;

		public SteelElement(RobotApplication robotApp, int objNum, DM2008SteelElementType dm2008ElementType)
		{
			Initialize();
			IRobotStructure robotStructure = robotApp.Project.Structure;
			elementNumber = objNum;
			IRobotBar robotBar = (IRobotBar)robotStructure.Bars.Get(objNum);
			IRobotLabel robotLabel = null;
			// A GetLabel call that throws is swallowed, so the section name stays "" from
			// Initialize.
			try
			{
				robotLabel = robotBar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
			}
			catch
			{
			}
			if (robotLabel != null)
			{
				sectionName = robotLabel.Name;
			}
			robotLabel = robotBar.GetLabel(IRobotLabelType.I_LT_MATERIAL);
			if (robotLabel != null)
			{
				materialName = robotLabel.Name;
			}
			else
			{
				materialName = "";
			}
			// The steel flag comes from the material data's type, so a bar with no material label
			// is never steel.
			if (robotLabel != null && ((IRobotMaterialData)robotLabel.Data).Type == IRobotMaterialType.I_MT_STEEL)
			{
				isASteelMember = true;
			}
			else
			{
				isASteelMember = false;
			}
			uniqueID = robotBar.UniqueId;
			this.dm2008ElementType = dm2008ElementType;
		}

		private void Initialize()
		{
			elementNumber = 0;
			sectionName = "";
			// gamma is not read from Robot here, so it stays 0.0 unless a caller sets the public
			// field, yet it still takes part in ==.
			gamma = 0.0;
			materialName = "";
			uniqueID = 0;
		}

		public void SaveToRobot(DM2008RobotSchema dm20008RobotSchema)
		{
			dm20008RobotSchema.SetElementParameter(uniqueID, "SteelElementType", dm2008ElementType.ToString());
		}

		public static bool operator ==(SteelElement element1, SteelElement element2)
		{
			// Both operands are dereferenced, so a null operand throws NullReferenceException;
			// isASteelMember is not compared.
			if (element1.elementNumber == element2.elementNumber && element1.sectionName == element2.sectionName && element1.gamma == element2.gamma && element1.materialName == element2.materialName && element1.uniqueID == element2.uniqueID && element1.dm2008ElementType == element2.dm2008ElementType)
			{
				return true;
			}
			return false;
		}

		public static bool operator !=(SteelElement element1, SteelElement element2)
		{
			if (element1.elementNumber == element2.elementNumber && element1.sectionName == element2.sectionName && element1.gamma == element2.gamma && element1.materialName == element2.materialName && element1.uniqueID == element2.uniqueID && element1.dm2008ElementType == element2.dm2008ElementType)
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}
	}
}
