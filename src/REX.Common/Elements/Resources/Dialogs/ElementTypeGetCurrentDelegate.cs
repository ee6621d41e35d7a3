namespace REX.Elements.Resources.Dialogs
{
	using REX.API;

	/// <summary>
	/// Represents the method that handles ElementType get property.
	/// </summary>
	/// <param name="element">element to query</param>
	/// <returns>
	/// element's Type
	/// </returns>
	public delegate ElementType ElementTypeGetCurrentDelegate(IElement element);
}
