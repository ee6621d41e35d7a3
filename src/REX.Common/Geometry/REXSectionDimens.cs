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
        public double tw;
        public double r;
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
            tw = pattern.tw;
            r = pattern.r;
            bf = pattern.bf;
            bf2 = pattern.bf2;
            hadd = pattern.hadd;
            hadd2 = pattern.hadd2;
        }
    }
}
