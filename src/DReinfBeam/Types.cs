namespace REX.DReinfBeam
{
    /// <summary>
    /// The program the beam's data came from.
    /// </summary>
    public enum eSourceProgram
    {
        NotSet,
        /// <summary>
        /// The BIM host.
        /// </summary>
        RST,
        /// <summary>
        /// The analysis host.
        /// </summary>
        RSA,
        /// <summary>
        /// The standalone system (no host).
        /// </summary>
        SYSTEM
    }

    /// <summary>
    /// How the beam joins a support; the values are those of the section manager's
    /// REXTypeSupportConnect (a support's kind is cast from it), with the kinds only the module knows after them.
    /// </summary>
    public enum TypeSupportConnect
    {
        NULL = 0,
        /// <summary>
        /// The spans meet at the bottom of the support.
        /// </summary>
        DOWN_JOINT = 1,
        /// <summary>
        /// The spans are separated at the bottom of the support.
        /// </summary>
        DOWN_SEPERATE = 1 << 1,
        /// <summary>
        /// The spans meet at the bottom and the top of the support.
        /// </summary>
        DOWN_JOINT_UP = DOWN_JOINT | 1 << 4,
        /// <summary>
        /// The support is a beam the beam passes into.
        /// </summary>
        DOWN_INCLUDE = 1 << 6,
        /// <summary>
        /// A free end.
        /// </summary>
        FREE = 1 << 7,
        /// <summary>
        /// A node between two segments of one span.
        /// </summary>
        NODES = 1 << 8
    }

    /// <summary>
    /// The support kinds of the generator.
    /// </summary>
    public enum eBeamSupport
    {
        Null,
        NotConnected,
        Connected,
        ConnectedBoth,
        Beam,
        Free
    }

    /// <summary>
    /// Section kinds of the beam.
    /// </summary>
    public enum eBeamSection
    {
        Rectangular,
        Tshape
    }
}

namespace REX.DReinfBeam
{
    /// <summary>
    /// Section kinds of the required areas page, as the data's section kind (eBeamSection) gives them.
    /// </summary>
    internal enum SectionTypes
    {
        Rectangle = eBeamSection.Rectangular,
        TSectionless = eBeamSection.Tshape
    }
}
