namespace REX.Common.Revit.Concrete {
	internal class DataDrawBarsCG : DataDrawBars {

		public REX.Common.Structural.Concrete.REXBar[] Rebar;
		public REX.Common.Structural.Concrete.REXHook[] Hooks;
		/// <summary>
		/// Read by RevitHooksOrient, where the index passed in selects the entry.
		/// </summary>
		public REXTypeHookOrient[] HooksOrient;
		public REX.Common.Structural.Concrete.REXBarParam[] BarParam;

		/// <summary>
		/// Maps one stored orientation to Revit's two values: Normal and Orient3 give Left, and
		/// every other value gives Right. Index must lie within HooksOrient.
		/// </summary>
		public Autodesk.Revit.DB.Structure.RebarHookOrientation RevitHooksOrient(int Index) {
			if (HooksOrient[Index] == REXTypeHookOrient.Normal || HooksOrient[Index] == REXTypeHookOrient.Orient3) {
				return Autodesk.Revit.DB.Structure.RebarHookOrientation.Left;
			} else {
				return Autodesk.Revit.DB.Structure.RebarHookOrientation.Right;
			}
		}

		public string ShapeCode = "";

	}
}
