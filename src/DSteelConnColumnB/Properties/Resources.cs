/*
 * Serves the module's images from the assembly's embedded resources, with one static Bitmap
 * property per fixed key. The first property read builds a single ResourceManager, which every
 * property then shares. Each getter asks it for its key under the optional Culture and casts the
 * result to Bitmap. The class makes no choice between images: picking among similarly named
 * variants, such as the _a/_b/_c sets or the CM66 and PN90 keys, is left to the code that reads
 * these properties.
 */
using System.Drawing;

namespace REX.DSteelConnColumnB.Properties
{
    /// <summary>The module's pictures (page drawings, combo images, list icons, toolbar images), read from the embedded Resources.</summary>
    internal class Resources
    {
        /// <summary>
        /// Created on the first read of ResourceManager and then reused by all properties; it is
        /// null only before that first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null until Culture is set. With null, GetObject uses the thread's current UI culture and
        /// falls back through parent cultures to the neutral resources.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded .resources manifest name exactly. A
                    // mismatch is not noticed when the manager is constructed; instead, the first
                    // GetObject throws MissingManifestResourceException, whichever property makes
                    // that call.
                    resourceMan = new global::System.Resources.ResourceManager("REX.DSteelConnColumnB.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting this affects every image read afterwards from any property; a Bitmap already
        /// handed out keeps the culture it was read under.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Each getter uses its own name as the lookup key. Keys are compared case-sensitively by
        /// default, so the literal must keep the resource's exact spelling. A key that no culture
        /// in the fallback chain holds gives null, and (Bitmap)null stays null, so a reader must
        /// handle a null image.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_O_arrange
        {
            // The cast throws InvalidCastException on every read if the object stored under this
            // key is not a Bitmap (an Icon, for example); a missing key does not throw here but
            // yields null.
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_arrange", resourceCulture); }
        }

        /// <summary>
        /// The _CM66 key is a separate image, not a variant this getter selects. The same pairing
        /// of arrange and arrange_CM66 appears under the BMP_Anchors_Fix_R_ and BMP_Anchors_Fix_
        /// stems.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_O_arrange_CM66
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_arrange_CM66", resourceCulture); }
        }

        /// <summary>
        /// From here on, most keys come in threes ending _a, _b and _c under one stem. Code that
        /// builds the stem and adds a suffix itself can pass the same key to
        /// ResourceManager.GetObject and get the same lookup as the matching getter.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_O_simple_2_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_simple_2_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_O_simple_2_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_simple_2_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_O_simple_2_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_simple_2_c", resourceCulture); }
        }

        /// <summary>
        /// The BMP_Anchors_Fix_O_ stem has six sets: arrange, arrange_CM66, simple_2, simple_3,
        /// unnumbered simple, and without. Among the Fix stems, only this one has a simple_3
        /// triple.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_O_simple_3_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_simple_3_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_O_simple_3_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_simple_3_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_O_simple_3_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_simple_3_c", resourceCulture); }
        }

        /// <summary>
        /// The unnumbered simple triple is a separate key set from simple_2 and simple_3, not a
        /// default for them; no getter here falls back from one to another.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_O_simple_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_simple_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_O_simple_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_simple_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_O_simple_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_simple_c", resourceCulture); }
        }

        /// <summary>
        /// This is the last triple of the BMP_Anchors_Fix_O_ stem, which has two single keys and
        /// four triples, fourteen keys in all.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_O_without_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_without_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_O_without_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_without_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_O_without_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_O_without_c", resourceCulture); }
        }

        /// <summary>
        /// The BMP_Anchors_Fix_R_ stem has arrange, arrange_CM66, simple_2, unnumbered simple,
        /// trapezoid and without. Unlike the _O_ stem, it has a trapezoid triple and no simple_3
        /// triple, so BMP_Anchors_Fix_R_simple_3_a would not be found.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_R_arrange
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_arrange", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_arrange_CM66
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_arrange_CM66", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_simple_2_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_simple_2_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_simple_2_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_simple_2_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_simple_2_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_simple_2_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_simple_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_simple_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_simple_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_simple_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_simple_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_simple_c", resourceCulture); }
        }

        /// <summary>
        /// The BMP_Anchors_Fix_O_ stem has no trapezoid triple to match this one or the trapezoid
        /// sets under BMP_Anchors_Fix_.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_R_trapezoid_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_trapezoid_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_trapezoid_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_trapezoid_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_trapezoid_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_trapezoid_c", resourceCulture); }
        }

        /// <summary>
        /// Closes the _R_ stem, which has two single keys and four triples, fourteen keys in all.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_R_without_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_without_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_without_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_without_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_R_without_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_R_without_c", resourceCulture); }
        }

        /// <summary>
        /// The BMP_Anchors_Fix_ stem, with neither O nor R, has the most sets: arrange and
        /// arrange_CM66, then the plate_1, plate_2, simple_2, simple, trapezoid_2, trapezoid and
        /// without triples, twenty-three keys in all.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_arrange
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_arrange", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_arrange_CM66
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_arrange_CM66", resourceCulture); }
        }

        /// <summary>
        /// The plate_1 and plate_2 triples occur only under this stem; no _O_ or _R_ stem, and no
        /// Pin stem, has a plate key.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_plate_1_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_plate_1_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_plate_1_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_plate_1_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_plate_1_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_plate_1_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_plate_2_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_plate_2_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_plate_2_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_plate_2_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_plate_2_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_plate_2_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_simple_2_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_simple_2_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_simple_2_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_simple_2_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_simple_2_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_simple_2_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_simple_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_simple_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_simple_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_simple_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_simple_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_simple_c", resourceCulture); }
        }

        /// <summary>
        /// trapezoid_2 sits beside the unnumbered trapezoid triple, just as simple_2 sits beside
        /// simple. Each numbered and unnumbered set is looked up on its own.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_trapezoid_2_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_trapezoid_2_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_trapezoid_2_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_trapezoid_2_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_trapezoid_2_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_trapezoid_2_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_trapezoid_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_trapezoid_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_trapezoid_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_trapezoid_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_trapezoid_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_trapezoid_c", resourceCulture); }
        }

        /// <summary>
        /// This is the last set of the BMP_Anchors_Fix_ stem. The BMP_Anchors_Pin_ stems that
        /// follow have no arrange keys.
        /// </summary>
        internal static Bitmap BMP_Anchors_Fix_without_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_without_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_without_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_without_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Fix_without_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Fix_without_c", resourceCulture); }
        }

        /// <summary>
        /// The BMP_Anchors_Pin_O_ stem has three triples: simple_1, simple_2 and without. Its
        /// numbering starts at 1, while the Fix _O_ stem starts its numbered simple sets at 2.
        /// </summary>
        internal static Bitmap BMP_Anchors_Pin_O_simple_1_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_O_simple_1_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_O_simple_1_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_O_simple_1_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_O_simple_1_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_O_simple_1_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_O_simple_2_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_O_simple_2_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_O_simple_2_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_O_simple_2_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_O_simple_2_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_O_simple_2_c", resourceCulture); }
        }

        /// <summary>
        /// This without triple has no number, unlike the numbered without_1 and without_2 triples
        /// of the Pin _R_ stem and the plain Pin stem.
        /// </summary>
        internal static Bitmap BMP_Anchors_Pin_O_without_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_O_without_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_O_without_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_O_without_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_O_without_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_O_without_c", resourceCulture); }
        }

        /// <summary>
        /// The BMP_Anchors_Pin_R_ stem has the simple, trapezoid, without_1 and without_2 triples,
        /// twelve keys in all, and no numbered simple set.
        /// </summary>
        internal static Bitmap BMP_Anchors_Pin_R_simple_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_simple_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_R_simple_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_simple_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_R_simple_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_simple_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_R_trapezoid_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_trapezoid_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_R_trapezoid_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_trapezoid_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_R_trapezoid_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_trapezoid_c", resourceCulture); }
        }

        /// <summary>
        /// without_1 and without_2 are distinct keys. The getters do no arithmetic on the number,
        /// so each numbered set needs its own resource and its own property.
        /// </summary>
        internal static Bitmap BMP_Anchors_Pin_R_without_1_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_without_1_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_R_without_1_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_without_1_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_R_without_1_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_without_1_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_R_without_2_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_without_2_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_R_without_2_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_without_2_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_R_without_2_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_R_without_2_c", resourceCulture); }
        }

        /// <summary>
        /// The plain BMP_Anchors_Pin_ stem runs simple_1 to simple_3 and trapezoid_1 to
        /// trapezoid_3. Then come without_1, without_2 with an extra _CM key for each letter, and
        /// an unnumbered without triple: thirty keys in all.
        /// </summary>
        internal static Bitmap BMP_Anchors_Pin_simple_1_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_simple_1_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_simple_1_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_simple_1_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_simple_1_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_simple_1_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_simple_2_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_simple_2_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_simple_2_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_simple_2_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_simple_2_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_simple_2_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_simple_3_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_simple_3_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_simple_3_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_simple_3_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_simple_3_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_simple_3_c", resourceCulture); }
        }

        /// <summary>
        /// The trapezoid triples here are numbered 1 to 3, while the Pin _R_ stem has a single
        /// unnumbered trapezoid triple.
        /// </summary>
        internal static Bitmap BMP_Anchors_Pin_trapezoid_1_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_trapezoid_1_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_trapezoid_1_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_trapezoid_1_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_trapezoid_1_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_trapezoid_1_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_trapezoid_2_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_trapezoid_2_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_trapezoid_2_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_trapezoid_2_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_trapezoid_2_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_trapezoid_2_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_trapezoid_3_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_trapezoid_3_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_trapezoid_3_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_trapezoid_3_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_trapezoid_3_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_trapezoid_3_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_without_1_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_1_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_without_1_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_1_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_without_1_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_1_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_without_2_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_2_a", resourceCulture); }
        }

        /// <summary>
        /// The _CM keys put the suffix after the letter (..._2_a_CM, not ..._CM_2_a) and end in _CM
        /// rather than the _CM66 used elsewhere, so a key built by adding _CM66 would not reach
        /// them. Only without_2 has these keys.
        /// </summary>
        internal static Bitmap BMP_Anchors_Pin_without_2_a_CM
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_2_a_CM", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_without_2_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_2_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_without_2_b_CM
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_2_b_CM", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_without_2_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_2_c", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_without_2_c_CM
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_2_c_CM", resourceCulture); }
        }

        /// <summary>
        /// This stem is the only anchor stem that holds both numbered without sets and an
        /// unnumbered without triple.
        /// </summary>
        internal static Bitmap BMP_Anchors_Pin_without_a
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_a", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_without_b
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_b", resourceCulture); }
        }

        internal static Bitmap BMP_Anchors_Pin_without_c
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Anchors_Pin_without_c", resourceCulture); }
        }

        /// <summary>
        /// BMP_Angles and BMP_Bearing are single images with no suffix set; each getter still goes
        /// through the shared ResourceManager and culture.
        /// </summary>
        internal static Bitmap BMP_Angles
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Angles", resourceCulture); }
        }

        internal static Bitmap BMP_Bearing
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Bearing", resourceCulture); }
        }

        /// <summary>
        /// Most BMP_Column_ keys join a stiffener word with a trailing letter I, O or R.
        /// BMP_Column_CM66_LRdiag, BMP_Column_angles and BMP_Column_complex have no trailing
        /// letter.
        /// </summary>
        internal static Bitmap BMP_Column_CM66_LRdiag
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_CM66_LRdiag", resourceCulture); }
        }

        internal static Bitmap BMP_Column_angles
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_angles", resourceCulture); }
        }

        internal static Bitmap BMP_Column_complex
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_complex", resourceCulture); }
        }

        internal static Bitmap BMP_Column_simple_stiffs_I
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_simple_stiffs_I", resourceCulture); }
        }

        internal static Bitmap BMP_Column_simple_stiffs_O
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_simple_stiffs_O", resourceCulture); }
        }

        internal static Bitmap BMP_Column_simple_stiffs_R
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_simple_stiffs_R", resourceCulture); }
        }

        internal static Bitmap BMP_Column_simple_stiffs_plate_I
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_simple_stiffs_plate_I", resourceCulture); }
        }

        internal static Bitmap BMP_Column_trapezoid_stiffs_I
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_trapezoid_stiffs_I", resourceCulture); }
        }

        internal static Bitmap BMP_Column_trapezoid_stiffs_R
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_trapezoid_stiffs_R", resourceCulture); }
        }

        internal static Bitmap BMP_Column_trapezoid_stiffs_plate_I
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_trapezoid_stiffs_plate_I", resourceCulture); }
        }

        /// <summary>
        /// without_stiffs has the same three letters I, O and R as simple_stiffs.
        /// </summary>
        internal static Bitmap BMP_Column_without_stiffs_I
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_without_stiffs_I", resourceCulture); }
        }

        internal static Bitmap BMP_Column_without_stiffs_O
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_without_stiffs_O", resourceCulture); }
        }

        internal static Bitmap BMP_Column_without_stiffs_R
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Column_without_stiffs_R", resourceCulture); }
        }

        /// <summary>
        /// BMP_Foot and BMP_Foot_tg are two independent keys, and neither getter falls back to the
        /// other's image.
        /// </summary>
        internal static Bitmap BMP_Foot
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Foot", resourceCulture); }
        }

        internal static Bitmap BMP_Foot_tg
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Foot_tg", resourceCulture); }
        }

        /// <summary>
        /// The BMP_Plates_ keys come in a plain form, and down_only and with_simple_stiffs also
        /// have a _base form. complex and with_trapezoid_stiffs have only the plain form.
        /// </summary>
        internal static Bitmap BMP_Plates_complex
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Plates_complex", resourceCulture); }
        }

        internal static Bitmap BMP_Plates_down_only
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Plates_down_only", resourceCulture); }
        }

        /// <summary>
        /// The _base keys are separate resources; each plain getter looks up only its own key,
        /// whatever Culture is set to.
        /// </summary>
        internal static Bitmap BMP_Plates_down_only_base
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Plates_down_only_base", resourceCulture); }
        }

        internal static Bitmap BMP_Plates_with_simple_stiffs
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Plates_with_simple_stiffs", resourceCulture); }
        }

        internal static Bitmap BMP_Plates_with_simple_stiffs_base
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Plates_with_simple_stiffs_base", resourceCulture); }
        }

        internal static Bitmap BMP_Plates_with_trapezoid_stiffs
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Plates_with_trapezoid_stiffs", resourceCulture); }
        }

        /// <summary>
        /// There are seven BMP_Stiff_CM66_ keys: none, Li, Ri, LRi, Ldiag, Rdiag and LRdiag. The
        /// straight ones end in a lowercase i, so under the default case-sensitive lookup a key
        /// spelled LI, RI or LRI, as in the member names of PinnComplStiffTypes, finds nothing.
        /// </summary>
        internal static Bitmap BMP_Stiff_CM66_LRdiag
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_CM66_LRdiag", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_CM66_LRi
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_CM66_LRi", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_CM66_Ldiag
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_CM66_Ldiag", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_CM66_Li
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_CM66_Li", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_CM66_Rdiag
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_CM66_Rdiag", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_CM66_Ri
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_CM66_Ri", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_CM66_none
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_CM66_none", resourceCulture); }
        }

        /// <summary>
        /// The BMP_Stiff_I_ keys are simple_1 to simple_3 and simple_plate, then trapezoid_1,
        /// trapezoid_2 and trapezoid_plate. None of them has _a/_b/_c forms.
        /// </summary>
        internal static Bitmap BMP_Stiff_I_simple_1
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_I_simple_1", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_I_simple_2
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_I_simple_2", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_I_simple_3
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_I_simple_3", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_I_simple_plate
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_I_simple_plate", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_I_trapezoid_1
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_I_trapezoid_1", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_I_trapezoid_2
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_I_trapezoid_2", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_I_trapezoid_plate
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_I_trapezoid_plate", resourceCulture); }
        }

        /// <summary>
        /// BMP_Stiff_O_ runs from 1 to 4, with one extra key, BMP_Stiff_O_2_PN90, which exists only
        /// for number 2; a PN90 key for any other number would not be found.
        /// </summary>
        internal static Bitmap BMP_Stiff_O_1
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_O_1", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_O_2
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_O_2", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_O_2_PN90
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_O_2_PN90", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_O_3
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_O_3", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_O_4
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_O_4", resourceCulture); }
        }

        /// <summary>
        /// BMP_Stiff_R_ runs from 1 to 3, one short of the O series, and again has a PN90 key only
        /// for number 2.
        /// </summary>
        internal static Bitmap BMP_Stiff_R_1
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_R_1", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_R_2
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_R_2", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_R_2_PN90
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_R_2_PN90", resourceCulture); }
        }

        internal static Bitmap BMP_Stiff_R_3
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Stiff_R_3", resourceCulture); }
        }

        /// <summary>
        /// BMP_Wedge is the last BMP_ key; the Combo_ keys that follow form a second naming family,
        /// read the same way.
        /// </summary>
        internal static Bitmap BMP_Wedge
        {
            get { return (Bitmap)ResourceManager.GetObject("BMP_Wedge", resourceCulture); }
        }

        /// <summary>
        /// The Combo_Anchor_Type_ keys are numbered 1 to 5, with no 0 key. Code that counts from 0
        /// must add 1 before building a key; for example, 2 becomes Combo_Anchor_Type_3.
        /// </summary>
        internal static Bitmap Combo_Anchor_Type_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchor_Type_1", resourceCulture); }
        }

        internal static Bitmap Combo_Anchor_Type_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchor_Type_2", resourceCulture); }
        }

        internal static Bitmap Combo_Anchor_Type_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchor_Type_3", resourceCulture); }
        }

        internal static Bitmap Combo_Anchor_Type_4
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchor_Type_4", resourceCulture); }
        }

        internal static Bitmap Combo_Anchor_Type_5
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchor_Type_5", resourceCulture); }
        }

        /// <summary>
        /// Combo_Anchorage_Pin_CM66_ has one key each for I, O and R, with no number. The PN90 keys
        /// after it add a number from 1 to 3 to each letter.
        /// </summary>
        internal static Bitmap Combo_Anchorage_Pin_CM66_I
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_CM66_I", resourceCulture); }
        }

        internal static Bitmap Combo_Anchorage_Pin_CM66_O
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_CM66_O", resourceCulture); }
        }

        internal static Bitmap Combo_Anchorage_Pin_CM66_R
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_CM66_R", resourceCulture); }
        }

        /// <summary>
        /// There are nine PN90 keys: the letters I, O and R crossed with the numbers 1 to 3. The
        /// letter comes before the number, so the key is Combo_Anchorage_Pin_PN90_O_2, not ..._2_O.
        /// </summary>
        internal static Bitmap Combo_Anchorage_Pin_PN90_I_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_PN90_I_1", resourceCulture); }
        }

        internal static Bitmap Combo_Anchorage_Pin_PN90_I_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_PN90_I_2", resourceCulture); }
        }

        internal static Bitmap Combo_Anchorage_Pin_PN90_I_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_PN90_I_3", resourceCulture); }
        }

        internal static Bitmap Combo_Anchorage_Pin_PN90_O_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_PN90_O_1", resourceCulture); }
        }

        internal static Bitmap Combo_Anchorage_Pin_PN90_O_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_PN90_O_2", resourceCulture); }
        }

        internal static Bitmap Combo_Anchorage_Pin_PN90_O_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_PN90_O_3", resourceCulture); }
        }

        internal static Bitmap Combo_Anchorage_Pin_PN90_R_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_PN90_R_1", resourceCulture); }
        }

        internal static Bitmap Combo_Anchorage_Pin_PN90_R_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_PN90_R_2", resourceCulture); }
        }

        internal static Bitmap Combo_Anchorage_Pin_PN90_R_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Anchorage_Pin_PN90_R_3", resourceCulture); }
        }

        /// <summary>
        /// The Combo_Stiff_ProfI_ keys form five series plus one Bracket_1 key: Simple 1 to 7,
        /// Simple_Top 1 to 7, Trapezoid 1 to 8, Trapezoid_Top 1 to 8 and Welded 1 to 6.
        /// </summary>
        internal static Bitmap Combo_Stiff_ProfI_Bracket_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Bracket_1", resourceCulture); }
        }

        /// <summary>
        /// Bracket has only number 1; every ProfI series starts at 1 and has no 0 key.
        /// </summary>
        internal static Bitmap Combo_Stiff_ProfI_Simple_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_1", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_2", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_3", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_4
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_4", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_5
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_5", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_6
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_6", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_7
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_7", resourceCulture); }
        }

        /// <summary>
        /// Each Simple_Top number from 1 to 7 has a Simple key with the same number, so the two
        /// series line up one to one.
        /// </summary>
        internal static Bitmap Combo_Stiff_ProfI_Simple_Top_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_Top_1", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_Top_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_Top_2", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_Top_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_Top_3", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_Top_4
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_Top_4", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_Top_5
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_Top_5", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_Top_6
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_Top_6", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Simple_Top_7
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Simple_Top_7", resourceCulture); }
        }

        /// <summary>
        /// Trapezoid runs to 8, one more than Simple, and Trapezoid_Top also runs to 8, so number 8
        /// exists only in the trapezoid series.
        /// </summary>
        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_1", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_2", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_3", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_4
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_4", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_5
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_5", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_6
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_6", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_7
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_7", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_8
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_8", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_Top_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_Top_1", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_Top_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_Top_2", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_Top_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_Top_3", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_Top_4
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_Top_4", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_Top_5
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_Top_5", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_Top_6
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_Top_6", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_Top_7
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_Top_7", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Trapezoid_Top_8
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Trapezoid_Top_8", resourceCulture); }
        }

        /// <summary>
        /// Welded runs from 1 to 6 and has no Top series.
        /// </summary>
        internal static Bitmap Combo_Stiff_ProfI_Welded_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Welded_1", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Welded_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Welded_2", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Welded_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Welded_3", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Welded_4
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Welded_4", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Welded_5
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Welded_5", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfI_Welded_6
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfI_Welded_6", resourceCulture); }
        }

        /// <summary>
        /// Combo_Stiff_ProfO_ runs from 1 to 7, but its Top series runs only from 1 to 3, so the
        /// two do not pair one to one: Combo_Stiff_ProfO_Top_5 is not a key.
        /// </summary>
        internal static Bitmap Combo_Stiff_ProfO_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfO_1", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfO_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfO_2", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfO_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfO_3", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfO_4
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfO_4", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfO_5
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfO_5", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfO_6
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfO_6", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfO_7
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfO_7", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfO_Top_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfO_Top_1", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfO_Top_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfO_Top_2", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfO_Top_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfO_Top_3", resourceCulture); }
        }

        /// <summary>
        /// Combo_Stiff_ProfR_ runs from 1 to 5 and its Top series from 1 to 4, so
        /// Combo_Stiff_ProfR_5 has no Top counterpart.
        /// </summary>
        internal static Bitmap Combo_Stiff_ProfR_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfR_1", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfR_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfR_2", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfR_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfR_3", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfR_4
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfR_4", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfR_5
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfR_5", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfR_Top_1
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfR_Top_1", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfR_Top_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfR_Top_2", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfR_Top_3
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfR_Top_3", resourceCulture); }
        }

        internal static Bitmap Combo_Stiff_ProfR_Top_4
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Stiff_ProfR_Top_4", resourceCulture); }
        }

        /// <summary>
        /// There are three Combo_Wedge_ keys, No, Prof and X, as many as the members of
        /// WedgeParams.Types. Those members are spelled no, prof and x, so a key built from their
        /// names differs in case and finds nothing under the default case-sensitive lookup.
        /// </summary>
        internal static Bitmap Combo_Wedge_No
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Wedge_No", resourceCulture); }
        }

        internal static Bitmap Combo_Wedge_Prof
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Wedge_Prof", resourceCulture); }
        }

        internal static Bitmap Combo_Wedge_X
        {
            get { return (Bitmap)ResourceManager.GetObject("Combo_Wedge_X", resourceCulture); }
        }

        /// <summary>
        /// The key xml is read and cast to Bitmap like every other entry; the type of the stored
        /// object, not its name, decides whether the cast succeeds.
        /// </summary>
        internal static Bitmap xml
        {
            get { return (Bitmap)ResourceManager.GetObject("xml", resourceCulture); }
        }
    }
}
