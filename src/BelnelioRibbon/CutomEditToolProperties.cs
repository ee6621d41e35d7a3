/*
 * Plain property bag for one edit tool's settings; the nullable members keep a value that was not
 * given distinct from false or zero.
 */
namespace BelnelioRibbon
{
    public class CutomEditToolProperties
    {
        public string Name { get; set; }
        public bool HasContext { get; set; }
        public EditMode EditMode { get; set; }
        public bool? PointSelection { get; set; }
        public PlaneType Plane { get; set; }
        public bool? Drag { get; set; }
        public int? NumberOfRepetitions { get; set; }
        public SymmetryMode? SymmetryMode { get; set; }
        public bool? Angle { get; set; }
    }
}
