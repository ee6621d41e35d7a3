/*
 * Models measurement units and composite unit definitions, and converts and names values in them.
 * Each REXUnit belongs to a REXUnitGroup and carries either a coefficient to the group's base
 * unit, the one whose coefficient is 1, or formula strings with a %x placeholder. A definition is
 * an expression tree: REXDefinitionItems holds First and Second REXDefinitionItem nodes joined by
 * Operator, and each node holds either a REXUnitSet leaf or nested items. Coefficient, Base,
 * Output and Name recurse through this tree. The SetFrom and EqualsTo overloads taking a list
 * visit leaves depth-first, First before Second and nested items before the unit set, removing one
 * list entry per leaf, so the list must be ordered the same way.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Mathematics;

namespace REX.Preferences.Units
{
	class REXSystem
	{
		public string Name = null;
	}
	/// <summary>
	/// Coefficient is the factor that Base multiplies by and Output divides by; Formula and
	/// RevFormula, when non-empty, are evaluated instead, with %x replaced by the value.
	/// </summary>
	class REXUnitConversion
	{
		public double Coefficient = 0;
		public string Formula = null;
		public string RevFormula = null;
	}
	class REXSystemConversion : REXUnitConversion
	{
		public REXSystem System = null;
		public REXSystem ToSystem = null;
	}
	class REXUnitGroup
	{
		public string Name = null;
		public List<REXSystemConversion> Conversions = new List<REXSystemConversion>();
		public List<REXUnit> Units = new List<REXUnit>();
		public double Power = 1.0f;
		/// <summary>
		/// Returns the first unit whose coefficient is exactly 1, or null if none has it.
		/// </summary>
		public REXUnit Base()
		{
			foreach (REXUnit u in Units)
			{
				if (u.Coefficient == 1.0f) return u;
			}
			return null;
		}
	}
	class REXUnit : REXUnitConversion
	{
		public REXSystem System;
		public REXUnitGroup Group;
		public REXUnitGroup UsesGroup;
		public string Name;
		public string Display;
		public string GetName()
		{
			// An empty or null Display falls back to Name; Group must be set, because its Power is
			// read on both paths.
			if (Display != null && Display != "")
			{
				string txt = Display;
				// Replaces each decimal entity of the form &N; with the character of that code,
				// for example &65; with A; entities whose body is not an integer stay as they are.
				int n = txt.IndexOf("&", 0);
				while (n >= 0)
				{
					int e = txt.IndexOf(";", n);
					if (e > n)
					{
						string s = txt.Substring(n + 1, e - n - 1);
						int r;
						if (int.TryParse(s, out r))
						{
							txt = txt.Replace("&" + s + ";", ((char)r).ToString());
						}
					}
					n = txt.IndexOf("&", n + 1);
				}
				// A group power other than 1 is appended as plain digits when UsesGroup is set,
				// for example Power 2 turns m into m2.
				if (Group.Power != 1.0f && UsesGroup != null) txt = txt + Group.Power.ToString();
				return txt;
			}
			else if (Group.Power != 1.0f && UsesGroup != null) return Name + Group.Power.ToString();
			return Name;
		}
	}

	class REXCategoryGroup
	{
		public string Name = null;
	}
	class REXUnitSet
	{
		public REXUnitGroup Group;
		public REXUnit Unit = null;
		public int Power;
		public bool IsPower = false;

		public void CopyTo(ref REXUnitSet UnitSet)
		{
			if (UnitSet == null) return;
			UnitSet.Group = Group;
			UnitSet.Unit = Unit;
			UnitSet.Power = Power;
		}
		public void SetFrom(ref REXUnitSet UnitSet)
		{
			if (UnitSet == null) return;
			Group = UnitSet.Group;
			Unit = UnitSet.Unit;
			Power = UnitSet.Power;
		}
		/// <summary>
		/// Takes unit and group from the head of the list, the power only when the head is marked
		/// IsPower, then removes the head so the next leaf reads the following entry.
		/// </summary>
		public void SetFrom(ref List<REXUnitSet> Units)
		{
			if (Units == null) return;
			if (Units.Count == 0) return;
			Unit = Units[0].Unit;
			Group = Units[0].Group;
			if (Units[0].IsPower) Power = Units[0].Power;
			Units.Remove(Units[0]);
		}
		public bool EqualsTo(ref List<REXUnitSet> Units)
		{
			if (Units == null) return false;
			if (Units.Count == 0) return false;
			bool result = false;
			// The result stays false unless this set has a unit with a group; the head entry is
			// removed in every case so the leaves stay aligned with the list.
			if (Unit != null && Unit.Group != null)
			{
				result = Group.Name == Units[0].Group.Name;
			}
			Units.Remove(Units[0]);
			return result;
		}
	}
	class REXDefinitionItem
	{
		public REXDefinitionItems Items = null;
		public REXUnitSet Unit = null;
		public void CopyTo(ref REXDefinitionItem Item)
		{
			if (Item == null) return;
			if (Items != null)
			{
				Item.Items = new REXDefinitionItems();
				Items.CopyTo(ref Item.Items);
			}
			if (Unit != null)
			{
				Item.Unit = new REXUnitSet();
				Unit.CopyTo(ref Item.Unit);
			}
		}
		public void SetFrom(ref REXDefinitionItem Item)
		{
			if (Item == null) return;
			if (Items != null) Items.SetFrom(ref Item.Items);
			if (Unit != null) Unit.SetFrom(ref Item.Unit);
		}
		public void SetFrom(ref List<REXUnitSet> Units)
		{
			if (Units == null) return;
			if (Units.Count == 0) return;
			if (Items != null) Items.SetFrom(ref Units);
			if (Unit != null) Unit.SetFrom(ref Units);
		}
		public bool EqualsTo(ref List<REXUnitSet> Units)
		{
			if (Units == null) return false;
			if (Units.Count == 0) return false;
			bool result = true;
			// The &= operator does not short-circuit, so both parts still consume their entries
			// after a mismatch; a node with neither part returns false.
			if (Items != null) result &= Items.EqualsTo(ref Units);
			if (Unit != null) result &= Unit.EqualsTo(ref Units);
			if (Items == null && Unit == null) return false;
			return result;
		}
	}
	class REXCategory
	{
		public REXCategoryGroup Group;
		public string Name;
		public string Data;
		public int Power;
		public int ToPower;
		public List<REXDefinition> Definitions = new List<REXDefinition>();
		public object ExternalUnitId;
	}
	class REXDefinition : REXDefinitionItems
	{
		public REXSystem System;
		public REXSystem DisplaySystem;
		public double Precision;
		public double DefaultPrecision;
		public bool Exponential;
		public REXUnitsDisplayTypes DisplayType;
		public void CopyTo(ref REXDefinition Def)
		{
			REXDefinitionItems Items = Def;
			base.CopyTo(ref Items);
			Def.System = System;
			Def.Precision = Precision;
			Def.Exponential = Exponential;
			Def.DisplayType = DisplayType;
			// The target's DefaultPrecision is set to 1E-3 rather than copied.
			Def.DefaultPrecision = 1E-3;
		}
		public void SetFrom(ref REXDefinition Def)
		{
			REXDefinitionItems Items = Def;
			base.SetFrom(ref Items);
		}
		public void SetFrom(ref List<REXUnitSet> Units)
		{
			base.SetFrom(ref Units);
		}
		public bool EqualsTo(ref List<REXUnitSet> Units)
		{
			return base.EqualsTo(ref Units);
		}

		public string FormatOutputValue(double Value, bool ExponentialSettings, double Power)
		{
			// At power 1 the mixed and feet-inch display types pass their style code, 0 or 1, to
			// REXConversion.Format; any other power makes them use the ordinary format with
			// DefaultPrecision, and Exponential applies if either flag is set.
			if (Power == 1 && DisplayType == REXUnitsDisplayTypes.Mixed)
			{
				return REXConversion.Format(Value, Precision, 0);
			}
			else if (Power == 1 && DisplayType == REXUnitsDisplayTypes.FeetInchesFraction)
			{
				return REXConversion.Format(Value, Precision, 1);
			}
			else
			{
				double precision = Precision;
				if (Power != 1 && (DisplayType == REXUnitsDisplayTypes.Mixed || DisplayType == REXUnitsDisplayTypes.FeetInchesFraction))
				{
					precision = DefaultPrecision;
				}
				return REXConversion.Format(Value, precision, ExponentialSettings || Exponential, true);
			}
		}
		public override string OutputName(double Power)
		{
			// For powers other than 1 with these display types, DisplayNameVisible is forced true
			// so a name is produced even when hidden, then restored.
			if (Power != 1 && (DisplayType == REXUnitsDisplayTypes.Mixed || DisplayType == REXUnitsDisplayTypes.FeetInchesFraction))
			{
				bool DisplayNameVisible = base.DisplayNameVisible;
				base.DisplayNameVisible = true;
				string result = base.OutputName(Power);
				base.DisplayNameVisible = DisplayNameVisible;
				return result;
			}
			return base.OutputName(Power);
		}
	}

	class REXContextCategory
	{
		public object Id;
		public string Data;
		public List<REXContextDefinition> Definitions = new List<REXContextDefinition>();
	}
	class REXContextDefinition : REXDefinition
	{
		public object Id;
	}

	/// <summary>
	/// A node of a unit expression: First Operator Second, where Second may be absent.
	/// MainCoefficient scales the combined factor and DisplayNameVisible hides the output name.
	/// </summary>
	class REXDefinitionItems
	{
		public string DisplayName;
		public REXDefinitionItem First = null;
		public string Operator;
		public REXDefinitionItem Second = null;
		public double MainCoefficient = 1;
		public bool DisplayNameVisible = true;

		public virtual void CopyTo(ref REXDefinitionItems Item)
		{
			if (Item == null) return;
			Item.MainCoefficient = MainCoefficient;
			Item.DisplayName = DisplayName;
			if (First != null)
			{
				Item.First = new REXDefinitionItem();
				First.CopyTo(ref Item.First);
			}
			Item.Operator = Operator;
			if (Second != null)
			{
				Item.Second = new REXDefinitionItem();
				Second.CopyTo(ref Item.Second);
			}
		}
		public virtual void SetFrom(ref REXDefinitionItems Item)
		{
			if (Item == null) return;
			if (First != null) First.SetFrom(ref Item.First);
			if (Second != null) Second.SetFrom(ref Item.Second);
		}
		/// <summary>
		/// First is visited before Second, so the list entries for First's leaves must come before
		/// Second's.
		/// </summary>
		public virtual void SetFrom(ref List<REXUnitSet> Units)
		{
			if (Units == null) return;
			if (Units.Count == 0) return;
			if (First != null) First.SetFrom(ref Units);
			if (Second != null) Second.SetFrom(ref Units);
		}
		public bool EqualsTo(ref List<REXUnitSet> Units)
		{
			if (Units == null) return false;
			if (Units.Count == 0) return false;
			bool result = true;
			if (First != null) result &= First.EqualsTo(ref Units);
			if (Second != null) result &= Second.EqualsTo(ref Units);
			if (First == null && Second == null) return false;
			return result;
		}

		public double Coefficient
		{
			get
			{
				// A node without First has coefficient 0. A leaf unit's coefficient is raised to
				// its set power. For example, First 1000 at power 1 and Second 0.001 at power 2
				// with "/" give 1000 / 1E-6 = 1E9.
				if (First == null) return 0;
				double coef1 = 1;
				double coef2 = 1;
				double result = 1;
				if (First.Unit != null && First.Unit.Unit != null)
				{
					coef1 = First.Unit.Unit.Coefficient;
					if (First.Unit.Power != 1) coef1 = Math.Pow(coef1, First.Unit.Power);
				}
				else if (First.Items != null)
				{
					coef1 = First.Items.Coefficient;
				}
				if (Second != null)
				{
					if (Second.Unit != null && Second.Unit.Unit != null)
					{
						coef2 = Second.Unit.Unit.Coefficient;
						if (Second.Unit.Power != 1) coef2 = Math.Pow(coef2, Second.Unit.Power);
					}
					else if (Second.Items != null)
					{
						coef2 = Second.Items.Coefficient;
					}
					// An operator other than these five leaves the result at 1.
					if (Operator == "/")
					{
						result = coef1 / coef2;
					}
					else if (Operator == "*")
					{
						result = coef1 * coef2;
					}
					else if (Operator == "+")
					{
						result = coef1 + coef2;
					}
					else if (Operator == "-")
					{
						result = coef1 - coef2;
					}
					else if (Operator == "^")
					{
						result = Math.Pow(coef1, coef2);
					}
				}
				else
				{
					result = coef1;
				}
				// MainCoefficient scales the result; 0 counts as no scaling rather than zeroing
				// it.
				if (MainCoefficient != 0)
				{
					return result * MainCoefficient;
				}
				return result;
			}
		}

		/// <summary>
		/// Converts to base units. Only First's unit is checked for a RevFormula, which is
		/// evaluated without Power; otherwise the value is multiplied by the whole tree's
		/// Coefficient raised to Power. For example, coefficient 0.001 and value 250 give 0.25.
		/// </summary>
		public double Base(double Value, double Power)
		{
			if (First != null && First.Unit != null && First.Unit.Unit != null)
			{
				if (First.Unit.Unit.RevFormula != null && First.Unit.Unit.RevFormula != "")
				{
					string txt = First.Unit.Unit.RevFormula;
					// The value is written with a '.' decimal separator so the calculator, told to
					// use '.', parses it whatever the culture.
					return REXCalculator.Calculator.CountExpression(txt.Replace("%x", Value.ToString().Replace(REXUnitEngine.DecimalSeparatorConversion, ".")), ".");
				}
				else if (First.Unit.Unit.Coefficient != 0)
				{
					double coef = Coefficient;
					if (Power != 1) coef = Math.Pow(coef, Power);
					Value *= coef;
				}
			}
			else if (First != null && First.Items != null)
			{
				double coef = Coefficient;
				if (Power != 1) coef = Math.Pow(coef, Power);
				Value *= coef;
			}
			return Value;
		}
		/// <summary>
		/// Inverse of Base: a Formula is evaluated, or the value is divided by Coefficient raised
		/// to Power, so 0.25 with coefficient 0.001 gives back 250.
		/// </summary>
		public double Output(double Value, double Power)
		{
			if (First != null && First.Unit != null && First.Unit.Unit != null)
			{
				if (First.Unit.Unit.Formula != null && First.Unit.Unit.Formula != "")
				{
					string txt = First.Unit.Unit.Formula;
					return REXCalculator.Calculator.CountExpression(txt.Replace("%x", Value.ToString().Replace(REXUnitEngine.DecimalSeparatorConversion, ".")), ".");
				}
				else if (First.Unit.Unit.Coefficient != 0)
				{
					double coef = Coefficient;
					if (Power != 1) coef = Math.Pow(coef, Power);
					Value /= coef;
				}
			}
			else if (First != null && First.Items != null)
			{
				double coef = Coefficient;
				if (Power != 1) coef = Math.Pow(coef, Power);
				Value /= coef;
			}
			return Value;
		}

		public bool CheckBrackets(ref string Name)
		{
			char[] Simples = { '^', '+', '-', '*', '/' };
			// A name already wrapped in brackets is left as it is. An operator anywhere after the
			// first character wraps it, for example kN/m becomes (kN/m); a lone leading minus does
			// not.
			if (Name.Length > 1 && Name[0] == '(' && Name[Name.Length - 1] == ')') return true;
			if (Name.IndexOfAny(Simples) > 0)
			{
				Name = "(" + Name + ")";
				return true;
			}
			return false;
		}
		/// <summary>
		/// Base mode names the tree in each group's base unit, so every such group needs a unit
		/// with coefficient 1. Output mode uses DisplayName when set and returns an empty string
		/// when the name is hidden.
		/// </summary>
		public string Name(double Power, bool Base)
		{
			if (First == null) return "";
			if (!DisplayNameVisible && !Base) return "";
			string result = "";
			if (((DisplayName == "" || DisplayName == null) && !Base) || Base)
			{
				if (First.Unit != null && First.Unit.Unit != null)
				{
					if (Base) result = First.Unit.Unit.Group.Base().GetName();
					else result = First.Unit.Unit.GetName();
					if (First.Unit.Power != 1) result += First.Unit.Power.ToString();
				}
				else if (First.Items != null)
				{
					if (Base) result = First.Items.BaseName(1);
					else result = First.Items.OutputName(1);
				}
				if (Second != null)
				{
					// The left side is bracketed when it holds an operator so the result keeps its
					// grouping. For example, First kN, Second m at power 2 and "/" give kN/m2. A
					// Second without a unit must have Items.
					CheckBrackets(ref result);
					result += Operator;
					if (Second.Unit != null && Second.Unit.Unit != null)
					{
						if (Base) result += Second.Unit.Unit.Group.Base().GetName();
						else result += Second.Unit.Unit.GetName();
						if (Second.Unit.Power != 1) result += Second.Unit.Power.ToString();
					}
					else
					{
						string name = "";
						if (Base) name = Second.Items.BaseName(1);
						else name = Second.Items.OutputName(1);
						CheckBrackets(ref name);
						result += name;
					}
				}
			}
			else
			{
				result = DisplayName;
			}
			// A power other than 1 brackets the whole name before appending it, so kN/m2 at power
			// 3 becomes (kN/m2)3.
			if (Power != 1)
			{
				CheckBrackets(ref result);
				result += Power.ToString();
			}
			return result;
		}
		public virtual string OutputName(double Power)
		{
			return Name(Power, false);
		}
		public virtual string BaseName(double Power)
		{
			return Name(Power, true);
		}
	}
}
