/*
 * Describes structural materials: a base with a type tag, name, Poisson ratio, thermal expansion
 * and unit weight, plus concrete, steel and wood subclasses with their own moduli and strengths.
 * Each subclass's default constructor runs the base defaults, then its virtual Clear, then sets
 * its type and its own defaults. Its copy constructor copies base and subclass fields from a
 * same-typed source. The == operators compare by value, names by prefix and numbers within
 * REXGeometry.EpsilonRadian, and each subclass first casts to REXMaterial for the shared fields.
 */
using System;

namespace REX.Common.Structural.Material
{
	internal class REXMaterial
	{
		/// <summary>
		/// Protected so that each subclass constructor can set its own tag.
		/// </summary>
		protected REXTypeMaterial m_Type;

		private string m_Name;

		private double m_PoissonRatio;

		private double m_ThermalExpansion;

		private double m_UnitWeight;

		public REXTypeMaterial Type => m_Type;

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		public double PoissonRatio
		{
			get
			{
				return m_PoissonRatio;
			}
			set
			{
				m_PoissonRatio = value;
			}
		}

		public double ThermalExpansion
		{
			get
			{
				return m_ThermalExpansion;
			}
			set
			{
				m_ThermalExpansion = value;
			}
		}

		public double UnitWeight
		{
			get
			{
				return m_UnitWeight;
			}
			set
			{
				m_UnitWeight = value;
			}
		}

		public REXMaterial()
		{
			m_Type = REXTypeMaterial.OTHER;
			m_Name = "";
			m_PoissonRatio = 0.2;
			// These defaults hold only for a plain REXMaterial. Subclass default constructors call
			// Clear afterwards, which zeroes them. So a new REXMaterialConcrete ends with
			// ThermalExpansion 0, keeping only the PoissonRatio its constructor sets again.
			m_ThermalExpansion = 1.82E-05;
			m_UnitWeight = 0.0;
		}

		/// <summary>
		/// For a null Material no field is set. Name stays null and every number stays 0, rather
		/// than taking the default-constructor values.
		/// </summary>
		public REXMaterial(REXMaterial Material)
		{
			if ((REXMaterial)null != Material)
			{
				m_Type = Material.Type;
				m_Name = Material.Name;
				m_PoissonRatio = Material.PoissonRatio;
				m_ThermalExpansion = Material.ThermalExpansion;
				m_UnitWeight = Material.UnitWeight;
			}
		}

		/// <summary>
		/// Also zeroes PoissonRatio and ThermalExpansion, unlike the constructor's 0.2 and
		/// 1.82E-05. It leaves m_Type unchanged, so a cleared material keeps its type.
		/// </summary>
		public virtual void Clear()
		{
			m_Name = "";
			m_PoissonRatio = 0.0;
			m_ThermalExpansion = 0.0;
			m_UnitWeight = 0.0;
		}

		/// <summary>
		/// Equal when types match, names match by prefix, and PoissonRatio, ThermalExpansion and
		/// UnitWeight each differ by at most REXGeometry.EpsilonRadian. Two nulls are equal and a
		/// null against an object is not. Checks stop at the first mismatch.
		/// </summary>
		public static bool operator ==(REXMaterial param1, REXMaterial param2)
		{
			if ((object)param1 != null && (object)param2 != null)
			{
				if (param1.Type != param2.Type)
				{
					return false;
				}
				if (!CompareName(param1.Name, param2.Name))
				{
					return false;
				}
				if (Math.Abs(param1.PoissonRatio - param2.PoissonRatio) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.ThermalExpansion - param2.ThermalExpansion) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.UnitWeight - param2.UnitWeight) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
			}
			if ((object)param1 == null && (object)param2 != null)
			{
				return false;
			}
			if ((object)param1 != null && (object)param2 == null)
			{
				return false;
			}
			return true;
		}

		public static bool operator !=(REXMaterial param1, REXMaterial param2)
		{
			if (param1 == param2)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Both methods fall back to object identity. A List.Contains or dictionary lookup finds
		/// only the same instance, even when == calls two materials equal.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		/// <summary>
		/// Same prefix rule as REXFamily's: "C30" equals "C30/37", and an empty name equals any
		/// name. Neither name may be null, since Length is read without a check.
		/// </summary>
		private static bool CompareName(string strMain, string strToCompare)
		{
			int length = strMain.Length;
			int length2 = strToCompare.Length;
			if (length <= length2)
			{
				return strToCompare.Substring(0, length) == strMain;
			}
			if (length > length2)
			{
				return strMain.Substring(0, length2) == strToCompare;
			}
			return false;
		}
	}
	internal class REXMaterialConcrete : REXMaterial
	{
		public double YoungModulus;

		public double ShearModulus;

		public double ConcreteCompression;

		public double DampingRatio;

		public REXMaterialConcrete()
		{
			// Clear must come before the defaults. The REXMaterial() base constructor has already
			// run, and Clear, which runs this class's override, zeroes both base and concrete
			// fields. Setting the defaults first would lose them.
			Clear();
			m_Type = REXTypeMaterial.CONCRETE;
			YoungModulus = 0.0;
			ShearModulus = 0.0;
			ConcreteCompression = 0.0;
			DampingRatio = 0.02;
			PoissonRatio = 0.2;
		}

		public REXMaterialConcrete(REXMaterialConcrete Material)
		{
			// The implicit REXMaterial() base constructor has already set type OTHER and its
			// defaults. A null Material leaves those in place with the concrete fields at 0. A
			// non-null one overwrites them and takes m_Type from the source rather than setting
			// CONCRETE.
			if ((REXMaterialConcrete)null != Material)
			{
				ConcreteCompression = Material.ConcreteCompression;
				DampingRatio = Material.DampingRatio;
				Name = Material.Name;
				PoissonRatio = Material.PoissonRatio;
				ShearModulus = Material.ShearModulus;
				ThermalExpansion = Material.ThermalExpansion;
				m_Type = Material.Type;
				UnitWeight = Material.UnitWeight;
				YoungModulus = Material.YoungModulus;
			}
		}

		public override void Clear()
		{
			base.Clear();
			YoungModulus = 0.0;
			ShearModulus = 0.0;
			ConcreteCompression = 0.0;
			DampingRatio = 0.0;
		}

		public static bool operator ==(REXMaterialConcrete param1, REXMaterialConcrete param2)
		{
			if ((object)param1 != null && (object)param2 != null)
			{
				// The cast picks REXMaterial's != for type, name and shared numbers; without it
				// the call would resolve to this operator and recurse. DampingRatio,
				// ConcreteCompression, ShearModulus and YoungModulus are then each checked within
				// REXGeometry.EpsilonRadian.
				if ((REXMaterial)param1 != (REXMaterial)param2)
				{
					return false;
				}
				if (Math.Abs(param1.DampingRatio - param2.DampingRatio) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.ConcreteCompression - param2.ConcreteCompression) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.ShearModulus - param2.ShearModulus) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.YoungModulus - param2.YoungModulus) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
			}
			if ((object)param1 == null && (object)param2 != null)
			{
				return false;
			}
			if ((object)param1 != null && (object)param2 == null)
			{
				return false;
			}
			return true;
		}

		public static bool operator !=(REXMaterialConcrete param1, REXMaterialConcrete param2)
		{
			if (param1 == param2)
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
	internal class REXMaterialSteel : REXMaterial
	{
		public double YoungModulus;

		public double ShearModulus;

		public double MinimumYieldStress;

		public double MinimumTensilStress;

		public double ReductionFactor;

		public double DampingRatio;

		public REXMaterialSteel()
		{
			// As with concrete, Clear runs first so that ReductionFactor 1.66, DampingRatio 0.06
			// and PoissonRatio 0.29 are not zeroed. ThermalExpansion stays 0 after Clear.
			Clear();
			m_Type = REXTypeMaterial.STEEL;
			YoungModulus = 0.0;
			ShearModulus = 0.0;
			MinimumYieldStress = 0.0;
			MinimumTensilStress = 0.0;
			ReductionFactor = 1.66;
			DampingRatio = 0.06;
			PoissonRatio = 0.29;
		}

		public REXMaterialSteel(REXMaterialSteel Material)
		{
			// A null source keeps the base defaults, type OTHER included, and leaves the steel
			// fields at 0.
			if ((REXMaterialSteel)null != Material)
			{
				DampingRatio = Material.DampingRatio;
				MinimumTensilStress = Material.MinimumTensilStress;
				MinimumYieldStress = Material.MinimumYieldStress;
				Name = Material.Name;
				PoissonRatio = Material.PoissonRatio;
				ReductionFactor = Material.ReductionFactor;
				ShearModulus = Material.ShearModulus;
				ThermalExpansion = Material.ThermalExpansion;
				m_Type = Material.Type;
				UnitWeight = Material.UnitWeight;
				YoungModulus = Material.YoungModulus;
			}
		}

		public override void Clear()
		{
			base.Clear();
			YoungModulus = 0.0;
			ShearModulus = 0.0;
			MinimumYieldStress = 0.0;
			MinimumTensilStress = 0.0;
			// Resets ReductionFactor to 0, not to the 1.66 that the default constructor gives.
			ReductionFactor = 0.0;
			DampingRatio = 0.0;
		}

		public static bool operator ==(REXMaterialSteel param1, REXMaterialSteel param2)
		{
			if ((object)param1 != null && (object)param2 != null)
			{
				// Checks the base fields first through the REXMaterial cast, then six steel fields
				// within REXGeometry.EpsilonRadian. A difference in any one makes the materials
				// unequal.
				if ((REXMaterial)param1 != (REXMaterial)param2)
				{
					return false;
				}
				if (Math.Abs(param1.DampingRatio - param2.DampingRatio) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.MinimumTensilStress - param2.MinimumTensilStress) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.MinimumYieldStress - param2.MinimumYieldStress) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.ReductionFactor - param2.ReductionFactor) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.ShearModulus - param2.ShearModulus) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.YoungModulus - param2.YoungModulus) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
			}
			if ((object)param1 == null && (object)param2 != null)
			{
				return false;
			}
			if ((object)param1 != null && (object)param2 == null)
			{
				return false;
			}
			return true;
		}

		public static bool operator !=(REXMaterialSteel param1, REXMaterialSteel param2)
		{
			if (param1 == param2)
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
	internal class REXMaterialWood : REXMaterial
	{
		public double YoungModulus;

		public double ShearModulus;

		public double Bending;

		public double CompresionParallel;

		public double CompresionPerpendicular;

		public double ShearParallel;

		public double TensionPerpendicular;

		public REXMaterialWood()
		{
			// Clear runs before the defaults so that PoissonRatio 0.3 survives; the wood strengths
			// start at 0.
			Clear();
			m_Type = REXTypeMaterial.WOOD;
			YoungModulus = 0.0;
			ShearModulus = 0.0;
			Bending = 0.0;
			CompresionParallel = 0.0;
			CompresionPerpendicular = 0.0;
			ShearParallel = 0.0;
			TensionPerpendicular = 0.0;
			PoissonRatio = 0.3;
		}

		public REXMaterialWood(REXMaterialWood Material)
		{
			// A null source leaves type OTHER and the base defaults. A non-null one copies all
			// base and wood fields, type included.
			if ((REXMaterialWood)null != Material)
			{
				Bending = Material.Bending;
				CompresionParallel = Material.CompresionParallel;
				CompresionPerpendicular = Material.CompresionPerpendicular;
				Name = Material.Name;
				PoissonRatio = Material.PoissonRatio;
				ShearModulus = Material.ShearModulus;
				ShearParallel = Material.ShearParallel;
				TensionPerpendicular = Material.TensionPerpendicular;
				ThermalExpansion = Material.ThermalExpansion;
				m_Type = Material.Type;
				UnitWeight = Material.UnitWeight;
				YoungModulus = Material.YoungModulus;
			}
		}

		public override void Clear()
		{
			base.Clear();
			YoungModulus = 0.0;
			ShearModulus = 0.0;
			Bending = 0.0;
			CompresionParallel = 0.0;
			CompresionPerpendicular = 0.0;
			ShearParallel = 0.0;
			TensionPerpendicular = 0.0;
		}

		public static bool operator ==(REXMaterialWood param1, REXMaterialWood param2)
		{
			if ((object)param1 != null && (object)param2 != null)
			{
				// Compares the shared fields through REXMaterial's operator first, then all seven
				// wood fields within REXGeometry.EpsilonRadian.
				if ((REXMaterial)param1 != (REXMaterial)param2)
				{
					return false;
				}
				if (Math.Abs(param1.YoungModulus - param2.YoungModulus) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.ShearModulus - param2.ShearModulus) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.Bending - param2.Bending) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.CompresionParallel - param2.CompresionParallel) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.CompresionPerpendicular - param2.CompresionPerpendicular) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.ShearParallel - param2.ShearParallel) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (Math.Abs(param1.TensionPerpendicular - param2.TensionPerpendicular) > REX.Common.Geometry.REXGeometry.EpsilonRadian)
				{
					return false;
				}
			}
			if ((object)param1 == null && (object)param2 != null)
			{
				return false;
			}
			if ((object)param1 != null && (object)param2 == null)
			{
				return false;
			}
			return true;
		}

		public static bool operator !=(REXMaterialWood param1, REXMaterialWood param2)
		{
			if (param1 == param2)
			{
				return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
