/*
 * Lists material kinds; CONCRETE is zero and so the default.
 */
namespace REX.Common.Structural
{
    namespace Material
    {

        internal enum REXTypeMaterial
        {
            CONCRETE,

            STEEL,

            WOOD,

            OTHER
        }

    }
}
