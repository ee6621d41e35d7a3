namespace REX.Common.Geometry
{
    /// <summary>
    /// Dimensions of a bar section, in base units: height h, width b, flange and web thickness tf and tw, root
    /// radius r.
    /// </summary>
    public class REXSectionDimens
    {
        public double h;
        public double b;
        public double tf;
        /// <summary>The second flange's thickness (of unsymmetric sections).</summary>
        public double tf2;
        public double tw;
        public double r;
        /// <summary>A round section's radius; the web depth w and the second web's w2 of unsymmetric sections.</summary>
        public double rad;
        public double w;
        public double w2;
        // An angle's legs: the part of each leg beyond the corner (bf, hadd) and the rest (bf2, hadd2); b and h are their sums.
        public double bf;
        public double bf2;
        public double hadd;
        public double hadd2;

        public void Copy(REXSectionDimens pattern)
        {
            h = pattern.h;
            b = pattern.b;
            tf = pattern.tf;
            tf2 = pattern.tf2;
            tw = pattern.tw;
            r = pattern.r;
            rad = pattern.rad;
            w = pattern.w;
            w2 = pattern.w2;
            bf = pattern.bf;
            bf2 = pattern.bf2;
            hadd = pattern.hadd;
            hadd2 = pattern.hadd2;
        }
    }
}
