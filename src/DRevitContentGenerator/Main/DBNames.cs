/*
 * Holds six string constants, each equal to its own identifier, so other code can refer to these
 * names without retyping the literals.
 */
namespace REX.DRevitContentGenerator.Main
{
    class DBNames
    {
        public const string barlib7_nf = "barlib7_nf";
        public const string barlib7_ns = "barlib7_ns";
        public const string barlib7_iso = "barlib7_iso";
        public const string barlib7_bs = "barlib7_bs";
        public const string barlib7_aci = "barlib7_aci";
        public const string barlib7_sabs = "barlib7_sabs";
    }
}
