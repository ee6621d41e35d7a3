/*
 * Models reinforcement data: a cover distance, bar sizes that each carry a list of per-material
 * bending parameters, and hooks, all sharing a name through REXFamily. Each type overloads == and
 * != to compare by value, with names matched by prefix and numbers matched within
 * REXGeometry.EpsilonRadian. Each derived operator first casts to REXFamily to reuse the name
 * test. Equals and GetHashCode keep reference identity, so collection lookups match only the same
 * instance. Copy constructors build new bar parameters and materials rather than sharing them.
 */
using REX.Common.Geometry;
using REX.Common.Structural.Material;
using System;
using System.Collections.ObjectModel;

namespace REX.Common.Structural.Concrete
{
	/// <summary>
	/// Represents concrete object.
	/// </summary>
	internal class REXFamily
	{
		/// <summary>
		/// Starts as an empty string in the default constructor and in Clear. CompareName reads its
		/// Length, so it must not be null when two families are compared.
		/// </summary>
		private string m_FamilyName;

		/// <summary>
		/// Gets or sets name of the concrete object.
		/// </summary>
		public string Name
		{
			get
			{
				return m_FamilyName;
			}
			set
			{
				m_FamilyName = value;
			}
		}

		/// <summary>
		/// Creates new instance of the <see cref="T:REX.Common.Structural.Concrete.REXFamily" /> class.
		/// </summary>
		public REXFamily()
		{
			m_FamilyName = "";
		}

		/// <summary>
		/// Creates new instance of the <see cref="T:REX.Common.Structural.Concrete.REXFamily" /> class.
		/// </summary>
		/// <param name="Family">The <see cref="T:REX.Common.Structural.Concrete.REXFamily" /> to create new instance from.</param>
		public REXFamily(REXFamily Family)
		{
			// Copies only the name; a null Family throws on the read of its Name.
			m_FamilyName = Family.Name;
		}

		/// <summary>
		/// Clears values of the member variables.
		/// </summary>
		public virtual void Clear()
		{
			m_FamilyName = "";
		}

		/// <summary>
		/// Two nulls compare equal, and a null against an object compares unequal. Two objects are
		/// equal when one name is a prefix of the other. The (object) casts force plain reference
		/// null tests; without them, comparing to null would call this class's operators again and
		/// never return.
		/// </summary>
		public static bool operator ==(REXFamily param1, REXFamily param2)
		{
			if ((object)param1 != null && (object)param2 != null && !CompareName(param1.Name, param2.Name))
			{
				return false;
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

		public static bool operator !=(REXFamily param1, REXFamily param2)
		{
			if (param1 == param2)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Hashing and Equals keep object identity, so two families that == calls equal can still
		/// hash differently, and List.Contains or a dictionary key matches only the same instance.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		// The RC pages' lists show a family by its name and find it again by the shown text.
		public override string ToString() => Name;

		/// <summary>
		/// Names count as equal when the shorter is a prefix of the longer: "Bar" matches "Bar 12",
		/// and an empty name matches every name. Both strings must be non-null, since Length is
		/// read without a check.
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
	/// <summary>
	/// A named cover with a Distance. Two covers are == when their names match by prefix and their
	/// distances differ by no more than REXGeometry.EpsilonRadian.
	/// </summary>
	internal class REXCover : REXFamily
	{
		public double Distance;

		public REXCover()
		{
			// Clear is virtual, so this runs REXCover.Clear, which empties the name and also
			// zeroes Distance.
			Clear();
		}

		public REXCover(REXCover cover)
		{
			Name = cover.Name;
			Distance = cover.Distance;
		}

		public REXCover(string name, double distance)
		{
			Name = name;
			Distance = distance;
		}

		public override void Clear()
		{
			base.Clear();
			Distance = 0.0;
		}

		public static bool operator ==(REXCover param1, REXCover param2)
		{
			if ((object)param1 != null && (object)param2 != null)
			{
				if (System.Math.Abs(param1.Distance - param2.Distance) > REXGeometry.EpsilonRadian)
				{
					return false;
				}
				// The casts select REXFamily's != for the name test. Without them the call would
				// resolve to REXCover's own operator and recurse.
				if ((REXFamily)param1 != (REXFamily)param2)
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

		public static bool operator !=(REXCover param1, REXCover param2)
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
	/// <summary>
	/// One set of bend diameters, a maximum length and a material, stored in a REXBar's parameter
	/// list.
	/// </summary>
	internal class REXBarParam
	{
		// The RC pages' grade lists show a bar's parameter by its material's name and find it again by the shown text.
		public override string ToString() => Material != null ? Material.Name : "";

		private double m_bendDiam;

		private double m_bendHookDiam;

		private double m_bendStirrupDiameter;

		private double m_bendStirrupHookDiam;

		private double m_maxLength;

		private REXMaterial m_Material;

		public REXMaterial Material
		{
			get
			{
				return m_Material;
			}
			set
			{
				m_Material = value;
			}
		}

		public double BendDiameter
		{
			get
			{
				return m_bendDiam;
			}
			set
			{
				m_bendDiam = value;
			}
		}

		public double BendHookDiameter
		{
			get
			{
				return m_bendHookDiam;
			}
			set
			{
				m_bendHookDiam = value;
			}
		}

		public double BendStirrupDiameter
		{
			get
			{
				return m_bendStirrupDiameter;
			}
			set
			{
				m_bendStirrupDiameter = value;
			}
		}

		public double BendStirrupHookDiameter
		{
			get
			{
				return m_bendStirrupHookDiam;
			}
			set
			{
				m_bendStirrupHookDiam = value;
			}
		}

		public double MaxLength
		{
			get
			{
				return m_maxLength;
			}
			set
			{
				m_maxLength = value;
			}
		}

		public REXBarParam()
		{
			m_bendDiam = 0.0;
			m_bendHookDiam = 0.0;
			m_bendStirrupDiameter = 0.0;
			m_bendStirrupHookDiam = 0.0;
			// Starts with a plain REXMaterial of type OTHER, so Material is not null right after
			// this constructor.
			m_Material = new REXMaterial();
			m_maxLength = 0.0;
		}

		public REXBarParam(REXBarParam BarParam)
		{
			m_bendDiam = BarParam.BendDiameter;
			m_bendHookDiam = BarParam.BendHookDiameter;
			m_bendStirrupDiameter = BarParam.BendStirrupDiameter;
			m_bendStirrupHookDiam = BarParam.BendStirrupHookDiameter;
			m_maxLength = BarParam.MaxLength;
			// Each as-cast yields the source material only when it is of that subclass. The
			// matching copy constructor then keeps subclass fields such as YoungModulus. A plain
			// REXMaterial, or a null one, reaches the base copy constructor, which leaves every
			// field unset for null.
			REXMaterialWood woodMaterial = BarParam.Material as REXMaterialWood;
			REXMaterialSteel steelMaterial = BarParam.Material as REXMaterialSteel;
			REXMaterialConcrete concreteMaterial = BarParam.Material as REXMaterialConcrete;
			// This uses the concrete operator, where null against an object gives true, so the
			// branch runs only for a concrete source.
			if ((REXMaterialConcrete)null != concreteMaterial)
			{
				m_Material = new REXMaterialConcrete(concreteMaterial);
			}
			else if ((REXMaterialSteel)null != steelMaterial)
			{
				m_Material = new REXMaterialSteel(steelMaterial);
			}
			else if ((REXMaterialWood)null != woodMaterial)
			{
				m_Material = new REXMaterialWood(woodMaterial);
			}
			else
			{
				m_Material = new REXMaterial(BarParam.Material);
			}
		}

		/// <summary>
		/// The stirrup hook diameter also takes bendHookDiam, and MaxLength starts at 0.
		/// </summary>
		public REXBarParam(double bendDiam, double bendHookDiam, double bendStirrupDiameter, REXMaterial material)
		{
			m_bendDiam = bendDiam;
			m_bendHookDiam = bendHookDiam;
			m_bendStirrupDiameter = bendStirrupDiameter;
			m_bendStirrupHookDiam = bendHookDiam;
			// Stores the material reference itself, so later changes to that material show through
			// this parameter.
			m_Material = material;
			m_maxLength = 0.0;
		}

		/// <summary>
		/// Like the four-argument form, but with a maximum length. The stirrup hook diameter again
		/// takes bendHookDiam.
		/// </summary>
		public REXBarParam(double bendDiam, double bendHookDiam, double bendStirrupDiameter, REXMaterial material, double maxLength)
		{
			m_bendDiam = bendDiam;
			m_bendHookDiam = bendHookDiam;
			m_bendStirrupDiameter = bendStirrupDiameter;
			m_bendStirrupHookDiam = bendHookDiam;
			m_Material = material;
			m_maxLength = maxLength;
		}

		/// <summary>
		/// MaxLength is not assigned here and keeps the field default of 0.
		/// </summary>
		public REXBarParam(double bendDiam, double bendHookDiam, double bendStirrupDiameter, double bendStirrupHookDiameter, REXMaterial material)
		{
			m_bendDiam = bendDiam;
			m_bendHookDiam = bendHookDiam;
			m_bendStirrupDiameter = bendStirrupDiameter;
			m_bendStirrupHookDiam = bendStirrupHookDiameter;
			m_Material = material;
		}

		public REXBarParam(double bendDiam, double bendHookDiam, double bendStirrupDiameter, double bendStirrupHookDiameter, REXMaterial material, double maxLength)
		{
			m_bendDiam = bendDiam;
			m_bendHookDiam = bendHookDiam;
			m_bendStirrupDiameter = bendStirrupDiameter;
			m_bendStirrupHookDiam = bendStirrupHookDiameter;
			m_Material = material;
			m_maxLength = maxLength;
		}

		/// <summary>
		/// Equal when every diameter and MaxLength differ by at most REXGeometry.EpsilonRadian and
		/// the materials pass ==. That operator is chosen by the static type REXMaterial. So it
		/// checks only type, name prefix, Poisson ratio, thermal expansion and unit weight, and not
		/// subclass fields such as YoungModulus.
		/// </summary>
		public static bool operator ==(REXBarParam param1, REXBarParam param2)
		{
			if ((object)param1 != null && (object)param2 != null)
			{
				if (System.Math.Abs(param1.BendDiameter - param2.BendDiameter) > REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (System.Math.Abs(param1.BendHookDiameter - param2.BendHookDiameter) > REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (System.Math.Abs(param1.BendStirrupDiameter - param2.BendStirrupDiameter) > REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (System.Math.Abs(param1.BendStirrupHookDiameter - param2.BendStirrupHookDiameter) > REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (param1.Material != param2.Material)
				{
					return false;
				}
				if (System.Math.Abs(param1.MaxLength - param2.MaxLength) > REXGeometry.EpsilonRadian)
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

		public static bool operator !=(REXBarParam param1, REXBarParam param2)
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
	/// <summary>
	/// A bar size: a name, a Diameter and an ordered list of REXBarParam entries.
	/// </summary>
	internal class REXBar : REXFamily
	{
		/// <summary>
		/// Created in every constructor before use; Clear and the parameter accessors rely on it
		/// existing.
		/// </summary>
		private System.Collections.Generic.List<REXBarParam> m_Param;

		private double m_Diam;

		public int CountParameter => m_Param.Count;

		/// <summary>
		/// Builds a new read-only wrapper over the live list on each call. It reflects later
		/// AddParameter calls but cannot change the list.
		/// </summary>
		public System.Collections.ObjectModel.ReadOnlyCollection<REXBarParam> CollectionParameter => new System.Collections.ObjectModel.ReadOnlyCollection<REXBarParam>(m_Param);

		public double Diameter
		{
			get
			{
				return m_Diam;
			}
			set
			{
				m_Diam = value;
			}
		}

		public REXBar()
		{
			// The list must exist before Clear, which calls m_Param.Clear().
			m_Param = new System.Collections.Generic.List<REXBarParam>();
			Clear();
		}

		public REXBar(REXBar Bar)
		{
			Name = Bar.Name;
			m_Param = new System.Collections.Generic.List<REXBarParam>();
			m_Diam = Bar.Diameter;
			// Each parameter goes through REXBarParam's copy constructor, which also builds a new
			// material. The new bar therefore shares no parameter or material objects with Bar.
			for (int i = 0; i < Bar.CountParameter; i++)
			{
				REXBarParam item = new REXBarParam(Bar.GetParameter(i));
				m_Param.Add(item);
			}
		}

        public REXBar(string name, double Diam)
        {
            Name = name;
            m_Diam = Diam;
            m_Param = new System.Collections.Generic.List<REXBarParam>();
        }

        public REXBar(string name, double Diam, REXBarParam parameter)
		{
			Name = name;
			m_Diam = Diam;
			m_Param = new System.Collections.Generic.List<REXBarParam>();
			// A null parameter is skipped, leaving an empty list.
			if (parameter != null)
			{
				m_Param.Add(parameter);
			}
		}

		public REXBar(string name, double Diam, double bendDiam, double bendHookDiam, double bendStirrupDiameter, REXMaterial material)
		{
			Name = name;
			m_Diam = Diam;
			m_Param = new System.Collections.Generic.List<REXBarParam>();
			REXBarParam item = new REXBarParam(bendDiam, bendHookDiam, bendStirrupDiameter, material);
			m_Param.Add(item);
		}

		public REXBar(string name, double Diam, double bendDiam, double bendHookDiam, double bendStirrupDiameter, double bendStirrupHookDiameter, REXMaterial material)
		{
			Name = name;
			m_Diam = Diam;
			m_Param = new System.Collections.Generic.List<REXBarParam>();
			REXBarParam item = new REXBarParam(bendDiam, bendHookDiam, bendStirrupDiameter, bendStirrupHookDiameter, material);
			m_Param.Add(item);
		}

		public override void Clear()
		{
			base.Clear();
			m_Param.Clear();
			m_Diam = 0.0;
		}

		/// <summary>
		/// Appends without a duplicate or null check. Entries keep insertion order, and == compares
		/// them in that order.
		/// </summary>
		public void AddParameter(REXBarParam barParam)
		{
			m_Param.Add(barParam);
		}

		/// <summary>
		/// An index outside 0..Count-1 returns a new default REXBarParam that is not stored in the
		/// list, rather than null. For example, indx -1 or Count gives a parameter with zero
		/// diameters and an OTHER material.
		/// </summary>
		public REXBarParam GetParameter(int indx)
		{
			if (indx >= 0 && indx < m_Param.Count)
			{
				return m_Param[indx];
			}
			return new REXBarParam();
		}

		/// <summary>
		/// Searches with REXBarParam's value ==. It returns the index of the first entry equal
		/// within tolerance, not necessarily the same instance, or -1 when none matches.
		/// </summary>
		public int GetParameter(REXBarParam barParam)
		{
			for (int i = 0; i < m_Param.Count; i++)
			{
				if (m_Param[i] == barParam)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Bars are equal when names match by prefix and diameters agree within
		/// REXGeometry.EpsilonRadian. The parameter lists must also have the same length and equal
		/// entries at each position, so the same parameters in another order compare unequal.
		/// </summary>
		public static bool operator ==(REXBar param1, REXBar param2)
		{
			if ((object)param1 != null && (object)param2 != null)
			{
				if ((REXFamily)param1 != (REXFamily)param2)
				{
					return false;
				}
				if (System.Math.Abs(param1.Diameter - param2.Diameter) > REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (param1.CountParameter != param2.CountParameter)
				{
					return false;
				}
				for (int i = 0; i < param1.CountParameter; i++)
				{
					// GetParameter returns REXBarParam, so this != is the value operator,
					// comparing each pair field by field.
					if (param1.GetParameter(i) != param2.GetParameter(i))
					{
						return false;
					}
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

		public static bool operator !=(REXBar param1, REXBar param2)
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
	/// <summary>
	/// A named hook with an Angle and a LenFactory, both compared within REXGeometry.EpsilonRadian.
	/// </summary>
	internal class REXHook : REXFamily
	{
		private double m_Angle;

		private double m_lenFactory;

		public double Angle
		{
			get
			{
				return m_Angle;
			}
			set
			{
				m_Angle = value;
			}
		}

		public double LenFactory
		{
			get
			{
				return m_lenFactory;
			}
			set
			{
				m_lenFactory = value;
			}
		}

		public REXHook()
		{
			Clear();
		}

		public REXHook(REXHook Hook)
		{
			Name = Hook.Name;
			m_Angle = Hook.Angle;
			m_lenFactory = Hook.LenFactory;
		}

		/// <summary>
		/// Stores angle as given, with no unit conversion.
		/// </summary>
		public REXHook(string name, double angle, double lenFactory)
		{
			Name = name;
			m_Angle = angle;
			m_lenFactory = lenFactory;
		}

		/// <summary>
		/// Treats an int angle as degrees and stores radians: 90 gives 90 × π / 180 ≈ 1.5708. An
		/// int literal such as 90 binds here, while 90.0 binds to the double overload and is stored
		/// unchanged.
		/// </summary>
		public REXHook(string name, int angle, double lenFactory)
		{
			Name = name;
			m_Angle = angle * System.Math.PI / 180.0;
			m_lenFactory = lenFactory;
		}

		public override void Clear()
		{
			base.Clear();
			m_Angle = 0.0;
			m_lenFactory = 0.0;
		}

		public static bool operator ==(REXHook param1, REXHook param2)
		{
			if ((object)param1 != null && (object)param2 != null)
			{
				if ((REXFamily)param1 != (REXFamily)param2)
				{
					return false;
				}
				if (System.Math.Abs(param1.m_Angle - param2.m_Angle) > REXGeometry.EpsilonRadian)
				{
					return false;
				}
				if (System.Math.Abs(param1.m_lenFactory - param2.m_lenFactory) > REXGeometry.EpsilonRadian)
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

		public static bool operator !=(REXHook param1, REXHook param2)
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
