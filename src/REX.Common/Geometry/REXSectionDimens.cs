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

        public void Copy(REXSectionDimens pattern)
        {
            h = pattern.h;
            b = pattern.b;
            tf = pattern.tf;
            tw = pattern.tw;
            r = pattern.r;
        }
    }
}
