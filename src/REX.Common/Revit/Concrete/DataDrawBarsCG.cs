/*
 * Holds bar drawing data (bars, shape code, hooks and their orientations, bar parameters) and
 * turns the hook orientation at an index into a Revit left or right termination orientation.
 */
using Autodesk.Revit.DB.Structure;
using REX.Common.Structural.Concrete;
using System;

namespace REX.Common.Revit.Concrete
{
internal class DataDrawBarsCG : DataDrawBars
{
    public REXBar[] Rebar;
    public string ShapeCode = "";
    public REXHook[] Hooks;
    public REXTypeHookOrient[] HooksOrient;
    public REXBarParam[] BarParam;

    public RebarTerminationOrientation RevitHooksOrient(int Index)
    {
        // Orient1 and Orient3 give Left and every other value gives Right; an index outside
        // HooksOrient throws.
        switch (HooksOrient[Index])
        {
            case REXTypeHookOrient.Orient1:
            case REXTypeHookOrient.Orient3:
                return RebarTerminationOrientation.Left;
            default:
                return RebarTerminationOrientation.Right;
        }
    }
}

}
