namespace REX.Elements.Resources.Dialogs
{
	using REX.API;

	/// <summary>
	/// Represents the method that handles ElementTypeChanged event.
	/// </summary>
	/// <param name="element">element whose Type was changed</param>
	/// <param name="newType">element's new Type</param>
	public delegate void ElementTypeChangedDelegate(IElement element, ElementType newType);
}
