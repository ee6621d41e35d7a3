using System.Collections.Generic;
using REX.API;
using REX.Common;

namespace REX.DReinfColumn;

///<summary>
/// Evaluates united reinforcement factory for API
///</summary>
internal class ReinfFactoryOtherAPI : ReinfFactoryOther, ReinfFactoryAPI
{
	///<summary>
	/// Initializes a new instance of the class
	///</summary>
	public ReinfFactoryOtherAPI(REXExtension Extension)
		: base(Extension)
	{
	}

	///<summary>
	/// Compares the specified element1
	///</summary>
	bool ReinfFactoryAPI.Compare(REXElementData objElem1, REXElementData objElem2)
	{
		// Two elements never compare as equal through this factory.
		return false;
	}

	///<summary>
	/// Gets the element data
	///</summary>
	REXElementData ReinfFactoryAPI.GetElementData(object objElem)
	{
		// No element data is produced, so callers receive null.
		return null;
	}

	///<summary>
	/// Determines whether the specified object element is owner
	///</summary>
	bool ReinfFactoryAPI.IsOwner(object objElem)
	{
		// This factory claims no element as its own.
		return false;
	}

	///<summary>
	/// Determines whether the specified element is owner
	///</summary>
	bool ReinfFactoryAPI.IsOwner(List<object> objElem)
	{
		return false;
	}

	///<summary>
	/// Executes the specified element
	///</summary>
	List<string> ReinfFactoryAPI.Execute(object objElem, string template)
	{
		// Nothing is executed; an empty list is returned rather than null so callers can iterate
		// safely.
		return new List<string>();
	}

	///<summary>
	/// Executes the specified element
	///</summary>
	List<string> ReinfFactoryAPI.Execute(List<object> objElem, string template, bool Progress)
	{
		return new List<string>();
	}

	///<summary>
	/// Determines whether the specified template is valid template
	///</summary>
	bool ReinfFactoryAPI.IsValidTemplate(REXElementData objElem, string template)
	{
		// Every template is reported as invalid for this factory.
		return false;
	}
}
