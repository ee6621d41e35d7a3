namespace REX.Common.Geometry
{
    /// <summary>
    /// A local coordinate system in global coordinates with REXxyz axes (026's section viewer builds one along a bar
    /// end to turn its hook); a new one is the global system.
    /// </summary>
    public class TransformREXxyz
    {
        public REXxyz BasisX = new REXxyz(1, 0, 0);
        public REXxyz BasisY = new REXxyz(0, 1, 0);
        public REXxyz BasisZ = new REXxyz(0, 0, 1);
        public REXxyz Origin = new REXxyz(0, 0, 0);

        internal TransformDbl ToTransformDbl()
        {
            TransformDbl Tran = new TransformDbl();
            Tran.BasisX = BasisX.getDblArray();
            Tran.BasisY = BasisY.getDblArray();
            Tran.BasisZ = BasisZ.getDblArray();
            Tran.Origin = Origin.getDblArray();
            return Tran;
        }
    }
}
