namespace BelnelioRibbon
{
    // Summary:
    //     Defines symmetry line.
    public enum SymmetryMode
    {
        // Summary:
        //     Vertical mirror - XZ plane.
        VerticalMirrorXZ = 0,
        //
        // Summary:
        //     Vertical mirror - YZ plane.
        VerticalMirrorYZ = 1,
        //
        // Summary:
        //     Horizontal mirror - XY plane.
        HorizontalMirror = 2,
        // 
        // Summary:
        //     Planar symmetry - general symmetry plane defined by user.
        PlanarSymmetry = 3,
        //
        // Summary:
        //     Axial symmetry - user defined axis, around the axis rotation should be performed.
        AxialSymmetry = 4,
    }
    public enum PlaneType
    {
        XZ,
        YZ
    }

    /// <summary>
    /// Copy takes the implicit value 1. Default is Move.
    /// </summary>
    public enum EditMode
    {
        Move = 0,
        Copy
    }

    /// <summary>
    /// None is zero and so the default. EditTool matches the editTool contextual tab.
    /// </summary>
    public enum CustomContextType
    {
        None, EditTool
    }
}
