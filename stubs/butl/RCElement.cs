// Stand-in for what the analysis host's RC design COM libraries bbm, bcl and bsf share: an RC element's geometry, its
// steel and reinforcement (butl), and whether it is the active one of its kind.
namespace butl
{
    public abstract class RCElement<TGeometry> where TGeometry : new()
    {
        /// <summary>The element of this kind made active last (the one the host's RC design works on).</summary>
        private static RCElement<TGeometry> s_Active;

        public TGeometry Geometry { get; } = new TGeometry();
        public object Steel { get; } = new RCSteel();
        public object Reinforcement { get; } = new RCReinforcement();

        public bool IsActive
        {
            get { return s_Active == this; }
        }

        public void Activate()
        {
            s_Active = this;
        }
    }
}
