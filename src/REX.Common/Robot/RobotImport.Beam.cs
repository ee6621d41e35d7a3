using System.Collections.Generic;
using bbm;
using REX.Common.Structural.Material;

namespace REX.Common.Robot
{
    internal partial class RobotImport
    {
        /// <summary>
        /// Writes a beam's geometry into the analysis host's RC beam (the inverse of IsBeamGeomEqual): a span per
        /// length (axis to axis of its supports), its clear length between the supports' faces, the supports' widths
        /// (an end without support is a cantilever), the section's height and width on each span.
        /// </summary>
        public void SetBeamGeom(ref RCBeam _Beam, List<double> _SpanLen, List<double> _SupportWidth, List<eBeamSuppType> _SupportType,
            double _SectH, double _SectB, REXMaterialConcrete _ConcretePar)
        {
            double mmtol = 0.001;
            _Beam.Geometry.SpanNumber = _SpanLen.Count;
            _Beam.Geometry.LeftCantilever = _SupportWidth.Count > 0 && _SupportWidth[0] <= mmtol;
            _Beam.Geometry.RightCantilever = _SupportWidth.Count > _SpanLen.Count && _SupportWidth[_SpanLen.Count] <= mmtol;
            for (short i = 0; i < _SpanLen.Count; i++)
            {
                RCBeamSpan span = _Beam.Geometry.get_Span((short)(i + 1));
                span.LeftSupport.Width = _SupportWidth[i];
                span.RightSupport.Width = _SupportWidth[i + 1];
                span.Length = _SpanLen[i] - 0.5 * _SupportWidth[i] - 0.5 * _SupportWidth[i + 1];
                RCBeamSegment section = span.get_Segment(1);
                section.set_Dim(RCBeamSectionDim.SectionDim_H, _SectH);
                section.set_Dim(RCBeamSectionDim.SectionDim_Bw, _SectB);
                section.set_Dim(RCBeamSectionDim.SectionDim_Hw, _SectH);
            }
        }
    }
}
