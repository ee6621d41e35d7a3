/*
 * Gives typed access to the module's pictures, each a Bitmap in the Resources resource set
 * embedded in this assembly. Every static property looks up the key equal to its own name through
 * one shared ResourceManager, created on first use, in the culture held by Culture, and casts the
 * result to Bitmap. No property keeps an image of its own, so each access repeats the lookup.
 * Entries follow the ordinal order of their keys, capitals first, so the BMP_Welds_ entries come
 * before BMP_bracket_ and BMP_welded_.
 */
namespace REX.DSteelConnB2CEP.Properties
{
    /// <summary>The module's pictures (the pages' joint drawings, the haunch choices, the toolbar), read from the embedded Resources.</summary>
    internal class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read; after that, this one manager serves every
        /// property below.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Because it is internal, other code in the assembly can also use it to look up entries by
        /// a key it builds, not only through the properties.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource name exactly; if no resources
                    // with that name exist in this assembly or its satellites, the first lookup
                    // throws MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("REX.DSteelConnB2CEP.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, which makes each lookup use the current UI culture; because it is
        /// static, a value set here applies to every property at once.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Each getter uses a direct cast: a key missing from an existing resource set gives null,
        /// and an entry of another type under the key throws InvalidCastException.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_BC_geom_bolted => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_geom_bolted", Culture);

        /// <summary>
        /// Like every entry, this key string must match its resource entry letter for letter;
        /// renaming the property alone doesn't affect the lookup.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_BC_geom_welded => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_geom_welded", Culture);

        /// <summary>
        /// The BMP_BC_up_ keys combine one of bracket, none and stiff after up_ with one of the
        /// same three after low_; all nine pairs are present, in key order.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_BC_up_bracket_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_up_bracket_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_up_bracket_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_up_bracket_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_up_bracket_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_up_bracket_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_up_none_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_up_none_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_up_none_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_up_none_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_up_none_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_up_none_low_stiff", Culture);

        /// <summary>
        /// A key built at run time from the up_ and low_ parts must use the same lower-case words
        /// and underscores, or ResourceManager returns null.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_BC_up_stiff_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_up_stiff_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_up_stiff_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_up_stiff_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_up_stiff_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_up_stiff_low_stiff", Culture);

        /// <summary>
        /// The BMP_BC_web_ keys end in no, in plate, or in stiff_diag_ followed by double, left or
        /// right.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_BC_web_no => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_web_no", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_web_stiff_diag_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_web_stiff_diag_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_web_stiff_diag_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_web_stiff_diag_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_web_stiff_diag_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_web_stiff_diag_right", Culture);

        /// <summary>
        /// The BMP_BC_welded_up_ entries repeat the nine up_/low_ pairs of the BMP_BC_up_ set
        /// behind the welded_ prefix.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_BC_welded_up_bracket_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_up_bracket_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_up_bracket_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_up_bracket_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_up_bracket_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_up_bracket_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_up_none_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_up_none_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_up_none_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_up_none_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_up_none_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_up_none_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_up_stiff_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_up_stiff_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_up_stiff_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_up_stiff_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_up_stiff_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_up_stiff_low_stiff", Culture);

        /// <summary>
        /// Welded counterparts of the five BMP_BC_web_ keys, with the same endings.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_BC_welded_web_no => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_web_no", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_web_stiff_diag_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_web_stiff_diag_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_web_stiff_diag_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_web_stiff_diag_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_BC_welded_web_stiff_diag_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_BC_welded_web_stiff_diag_right", Culture);

        /// <summary>
        /// The BMP_Bracket_BC_up_ keys end in bracket, bracket_plate, none, plate or stiff; the
        /// BMP_Bracket_ sets below use the same five endings after their own prefixes.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Bracket_BC_up_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_BC_up_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_BC_up_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_BC_up_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_BC_up_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_BC_up_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_BC_up_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_BC_up_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_BC_up_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_BC_up_stiff", Culture);

        /// <summary>
        /// The same five endings behind BMP_Bracket_BC_welded_up_.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Bracket_BC_welded_up_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_BC_welded_up_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_BC_welded_up_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_BC_welded_up_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_BC_welded_up_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_BC_welded_up_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_BC_welded_up_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_BC_welded_up_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_BC_welded_up_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_BC_welded_up_stiff", Culture);

        /// <summary>
        /// The BMP_Bracket_low_ keys carry no BC_ part; in ordinal order BC_ sorts before low_
        /// because capitals come first.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Bracket_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_low_stiff", Culture);

        /// <summary>
        /// Five endings behind BMP_Bracket_up_, sorted after the low_ set because u follows l.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Bracket_up_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_up_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_up_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_up_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_up_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_up_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_up_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_up_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_up_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_up_stiff", Culture);

        /// <summary>
        /// The welded low_ and up_ sets end the BMP_Bracket_ group, since welded_ sorts after up_.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Bracket_welded_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_welded_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_welded_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_welded_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_welded_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_welded_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_welded_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_welded_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_welded_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_welded_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_welded_up_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_welded_up_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_welded_up_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_welded_up_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_welded_up_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_welded_up_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_welded_up_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_welded_up_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Bracket_welded_up_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Bracket_welded_up_stiff", Culture);

        /// <summary>
        /// The BMP_Plate_BC_up_ keys pair an up_ part (bracket, bracket_plate, none, plate, stiff
        /// or stiff_plate) with a low_ part of the same kinds. Because of ordinal order, each low_X
        /// entry sorts directly before low_X_plate.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_bracket_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_bracket_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_bracket_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_bracket_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_bracket_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_bracket_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_bracket_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_bracket_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_bracket_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_bracket_low_stiff_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_bracket_plate_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_bracket_plate_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_bracket_plate_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_bracket_plate_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_bracket_plate_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_bracket_plate_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_bracket_plate_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_bracket_plate_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_bracket_plate_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_bracket_plate_low_stiff_plate", Culture);

        /// <summary>
        /// The up_none_ entries of the BMP_Plate_BC_ set, sorted after every up_bracket_ key
        /// because n follows b.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_none_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_none_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_none_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_none_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_none_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_none_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_none_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_none_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_none_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_none_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_none_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_none_low_stiff_plate", Culture);

        /// <summary>
        /// up_plate_ entries sort before up_stiff_ ones, and each up_X_ run before its up_X_plate_
        /// run.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_plate_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_plate_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_plate_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_plate_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_plate_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_plate_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_plate_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_plate_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_plate_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_plate_low_stiff_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_low_stiff_plate", Culture);

        /// <summary>
        /// The up_stiff_plate_ entries close the BMP_Plate_BC_ set.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_plate_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_plate_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_plate_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_plate_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_plate_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_plate_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_plate_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_plate_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_plate_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_plate_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_BC_up_stiff_plate_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_BC_up_stiff_plate_low_stiff_plate", Culture);

        /// <summary>
        /// The BMP_Plate_up_ keys follow the same up_/low_ pattern without the BC_ part and sort
        /// after all BMP_Plate_BC_ keys.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_low_stiff_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_plate_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_plate_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_plate_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_plate_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_plate_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_plate_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_plate_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_plate_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_bracket_plate_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_bracket_plate_low_stiff_plate", Culture);

        /// <summary>
        /// The up_none_ run of the BMP_Plate_up_ set; its low_ endings use the same words as in the
        /// BC_ set.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Plate_up_none_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_none_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_none_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_none_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_none_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_none_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_none_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_none_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_none_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_none_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_none_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_none_low_stiff_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_plate_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_plate_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_plate_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_plate_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_plate_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_plate_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_plate_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_plate_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_plate_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_plate_low_stiff_plate", Culture);

        /// <summary>
        /// The up_stiff_ and up_stiff_plate_ runs end the BMP_Plate_ group.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_low_stiff_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_plate_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_plate_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_plate_low_bracket_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_plate_low_bracket_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_plate_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_plate_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_plate_low_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_plate_low_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_plate_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_plate_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Plate_up_stiff_plate_low_stiff_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Plate_up_stiff_plate_low_stiff_plate", Culture);

        /// <summary>
        /// BMP_StiffDet sorts before the BMP_Stiff_ keys because a capital D comes before the
        /// underscore in ordinal order.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_StiffDet => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_StiffDet", Culture);

        /// <summary>
        /// Four keys ending in _web_view_up_low, for Double_Plate and One_Plate, each with and
        /// without _no_stiff.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Stiff_Double_Plate_web_view_up_low => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_Double_Plate_web_view_up_low", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_Double_Plate_web_view_up_low_no_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_Double_Plate_web_view_up_low_no_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_One_Plate_web_view_up_low => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_One_Plate_web_view_up_low", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_One_Plate_web_view_up_low_no_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_One_Plate_web_view_up_low_no_stiff", Culture);

        /// <summary>
        /// The BMP_Stiff_up_X_low_Y keys take X and Y from bracket, none and stiff. The four with
        /// bracket or none on both sides also have _web_ variants ending in double, hor,
        /// hor_double, hor_left, hor_plate, hor_right, left, plate or right.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_bracket_web_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_bracket_web_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_bracket_web_hor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_bracket_web_hor", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_bracket_web_hor_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_bracket_web_hor_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_bracket_web_hor_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_bracket_web_hor_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_bracket_web_hor_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_bracket_web_hor_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_bracket_web_hor_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_bracket_web_hor_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_bracket_web_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_bracket_web_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_bracket_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_bracket_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_bracket_web_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_bracket_web_right", Culture);

        /// <summary>
        /// The up_bracket_low_none base entry is followed by its nine _web_ variants in the same
        /// order as above.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_none_web_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_none_web_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_none_web_hor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_none_web_hor", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_none_web_hor_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_none_web_hor_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_none_web_hor_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_none_web_hor_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_none_web_hor_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_none_web_hor_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_none_web_hor_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_none_web_hor_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_none_web_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_none_web_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_none_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_none_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_none_web_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_none_web_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_bracket_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_bracket_low_stiff", Culture);

        /// <summary>
        /// The up_none_ run repeats the web variants for low_bracket and low_none;
        /// up_none_low_stiff has none.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_bracket_web_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_bracket_web_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_bracket_web_hor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_bracket_web_hor", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_bracket_web_hor_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_bracket_web_hor_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_bracket_web_hor_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_bracket_web_hor_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_bracket_web_hor_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_bracket_web_hor_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_bracket_web_hor_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_bracket_web_hor_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_bracket_web_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_bracket_web_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_bracket_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_bracket_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_bracket_web_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_bracket_web_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_none_web_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_none_web_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_none_web_hor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_none_web_hor", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_none_web_hor_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_none_web_hor_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_none_web_hor_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_none_web_hor_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_none_web_hor_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_none_web_hor_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_none_web_hor_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_none_web_hor_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_none_web_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_none_web_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_none_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_none_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_none_web_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_none_web_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_none_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_none_low_stiff", Culture);

        /// <summary>
        /// The up_stiff_ entries take only the three low_ words, without web variants.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Stiff_up_stiff_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_stiff_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_stiff_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_stiff_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_up_stiff_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_up_stiff_low_stiff", Culture);

        /// <summary>
        /// BMP_Stiff_vertical_ keys come as low_bracket and up_bracket, each with a view_ variant,
        /// and view_front; BMP_Stiff_web_view_up_low ends the BMP_Stiff_ group.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Stiff_vertical_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_vertical_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_vertical_low_bracket_view_low => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_vertical_low_bracket_view_low", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_vertical_up_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_vertical_up_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_vertical_up_bracket_view_up => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_vertical_up_bracket_view_up", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_vertical_view_front => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_vertical_view_front", Culture);

        internal static global::System.Drawing.Bitmap BMP_Stiff_web_view_up_low => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Stiff_web_view_up_low", Culture);

        /// <summary>
        /// BMP_Welds_ keys ending in _web_view_up_low mirror the Double_Plate and One_Plate keys of
        /// BMP_Stiff_, followed by Stiff_web_view_up_low.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Welds_Double_Plate_web_view_up_low => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_Double_Plate_web_view_up_low", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_Double_Plate_web_view_up_low_no_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_Double_Plate_web_view_up_low_no_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_One_Plate_web_view_up_low => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_One_Plate_web_view_up_low", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_One_Plate_web_view_up_low_no_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_One_Plate_web_view_up_low_no_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_Stiff_web_view_up_low => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_Stiff_web_view_up_low", Culture);

        /// <summary>
        /// The BMP_Welds_up_X_low_Y_web_ keys cover the same four bracket/none pairs and the same
        /// nine web endings as the BMP_Stiff_ variants, but with no base entry lacking _web_.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_bracket_web_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_bracket_web_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_bracket_web_hor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_bracket_web_hor", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_bracket_web_hor_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_bracket_web_hor_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_bracket_web_hor_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_bracket_web_hor_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_bracket_web_hor_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_bracket_web_hor_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_bracket_web_hor_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_bracket_web_hor_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_bracket_web_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_bracket_web_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_bracket_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_bracket_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_bracket_web_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_bracket_web_right", Culture);

        /// <summary>
        /// The nine web endings for up_bracket_low_none.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_none_web_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_none_web_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_none_web_hor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_none_web_hor", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_none_web_hor_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_none_web_hor_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_none_web_hor_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_none_web_hor_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_none_web_hor_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_none_web_hor_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_none_web_hor_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_none_web_hor_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_none_web_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_none_web_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_none_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_none_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_bracket_low_none_web_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_bracket_low_none_web_right", Culture);

        /// <summary>
        /// The nine web endings for up_none_low_bracket.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_bracket_web_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_bracket_web_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_bracket_web_hor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_bracket_web_hor", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_bracket_web_hor_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_bracket_web_hor_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_bracket_web_hor_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_bracket_web_hor_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_bracket_web_hor_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_bracket_web_hor_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_bracket_web_hor_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_bracket_web_hor_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_bracket_web_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_bracket_web_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_bracket_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_bracket_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_bracket_web_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_bracket_web_right", Culture);

        /// <summary>
        /// The nine web endings for up_none_low_none, the last of the capitalised BMP_Welds_ keys.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_none_web_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_none_web_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_none_web_hor => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_none_web_hor", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_none_web_hor_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_none_web_hor_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_none_web_hor_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_none_web_hor_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_none_web_hor_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_none_web_hor_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_none_web_hor_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_none_web_hor_right", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_none_web_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_none_web_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_none_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_none_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_Welds_up_none_low_none_web_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_Welds_up_none_low_none_web_right", Culture);

        /// <summary>
        /// Lower-case keys sort after every capitalised BMP_ key; bracket_down, bracket_up and
        /// no_brackets start that part.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_bracket_down => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_bracket_down", Culture);

        internal static global::System.Drawing.Bitmap BMP_bracket_up => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_bracket_up", Culture);

        internal static global::System.Drawing.Bitmap BMP_no_brackets => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_no_brackets", Culture);

        /// <summary>
        /// This key and the picture_ keys after it are used exactly as they stand in the resource
        /// set.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_paramsPN90_omega => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_paramsPN90_omega", Culture);

        /// <summary>
        /// picture_bolts comes plain and with PN90, each also with a _symetric ending; the key
        /// strings must keep that spelling for the lookup to succeed.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_picture_bolts => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_picture_bolts", Culture);

        internal static global::System.Drawing.Bitmap BMP_picture_boltsPN90 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_picture_boltsPN90", Culture);

        internal static global::System.Drawing.Bitmap BMP_picture_boltsPN90_symetric => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_picture_boltsPN90_symetric", Culture);

        internal static global::System.Drawing.Bitmap BMP_picture_bolts_symetric => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_picture_bolts_symetric", Culture);

        /// <summary>
        /// picture_geom_bolds and picture_geom_welds are keyed exactly as written here.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_picture_geom_bolds => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_picture_geom_bolds", Culture);

        internal static global::System.Drawing.Bitmap BMP_picture_geom_welds => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_picture_geom_welds", Culture);

        internal static global::System.Drawing.Bitmap BMP_section_AA => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_section_AA", Culture);

        /// <summary>
        /// vstiff_down and vstiff_up come first, then web_ keys with the same endings as
        /// BMP_BC_web_.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_vstiff_down => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_vstiff_down", Culture);

        internal static global::System.Drawing.Bitmap BMP_vstiff_up => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_vstiff_up", Culture);

        internal static global::System.Drawing.Bitmap BMP_web_no => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_web_no", Culture);

        internal static global::System.Drawing.Bitmap BMP_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_web_stiff_diag_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_web_stiff_diag_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_web_stiff_diag_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_web_stiff_diag_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_web_stiff_diag_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_web_stiff_diag_right", Culture);

        /// <summary>
        /// The BMP_welded_Stiff_ keys carry the nine up_/low_ pairs of bracket, none and stiff; the
        /// lower-case w places them after all capitalised keys.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_welded_Stiff_up_bracket_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_Stiff_up_bracket_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_Stiff_up_bracket_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_Stiff_up_bracket_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_Stiff_up_bracket_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_Stiff_up_bracket_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_Stiff_up_none_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_Stiff_up_none_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_Stiff_up_none_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_Stiff_up_none_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_Stiff_up_none_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_Stiff_up_none_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_Stiff_up_stiff_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_Stiff_up_stiff_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_Stiff_up_stiff_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_Stiff_up_stiff_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_Stiff_up_stiff_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_Stiff_up_stiff_low_stiff", Culture);

        /// <summary>
        /// BMP_welded_web_ reuses the five web endings.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_welded_web_no => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_web_no", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_web_plate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_web_plate", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_web_stiff_diag_double => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_web_stiff_diag_double", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_web_stiff_diag_left => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_web_stiff_diag_left", Culture);

        internal static global::System.Drawing.Bitmap BMP_welded_web_stiff_diag_right => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welded_web_stiff_diag_right", Culture);

        /// <summary>
        /// The BMP_welds_th_ keys give the nine up_/low_ pairs; they sort after BMP_welded_ because
        /// s follows e.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_welds_th_up_bracket_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_th_up_bracket_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_th_up_bracket_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_th_up_bracket_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_th_up_bracket_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_th_up_bracket_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_th_up_none_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_th_up_none_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_th_up_none_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_th_up_none_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_th_up_none_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_th_up_none_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_th_up_stiff_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_th_up_stiff_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_th_up_stiff_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_th_up_stiff_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_th_up_stiff_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_th_up_stiff_low_stiff", Culture);

        /// <summary>
        /// BMP_welds_welded_th_ entries use the same pair words behind welded_th_.
        /// </summary>
        internal static global::System.Drawing.Bitmap BMP_welds_welded_th_up_bracket_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_welded_th_up_bracket_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_welded_th_up_bracket_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_welded_th_up_bracket_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_welded_th_up_bracket_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_welded_th_up_bracket_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_welded_th_up_none_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_welded_th_up_none_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_welded_th_up_none_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_welded_th_up_none_low_stiff", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_welded_th_up_stiff_low_bracket => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_welded_th_up_stiff_low_bracket", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_welded_th_up_stiff_low_none => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_welded_th_up_stiff_low_none", Culture);

        internal static global::System.Drawing.Bitmap BMP_welds_welded_th_up_stiff_low_stiff => (global::System.Drawing.Bitmap)ResourceManager.GetObject("BMP_welds_welded_th_up_stiff_low_stiff", Culture);

        /// <summary>
        /// Combo_ keys sort after all BMP_ keys. They come as bc_, bc_welded_ and welded_ sets,
        /// each ending in bracket_down, bracket_up, no_brackets, stiff_down and stiff_up.
        /// </summary>
        internal static global::System.Drawing.Bitmap Combo_bc_bracket_down => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_bc_bracket_down", Culture);

        internal static global::System.Drawing.Bitmap Combo_bc_bracket_up => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_bc_bracket_up", Culture);

        internal static global::System.Drawing.Bitmap Combo_bc_no_brackets => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_bc_no_brackets", Culture);

        internal static global::System.Drawing.Bitmap Combo_bc_stiff_down => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_bc_stiff_down", Culture);

        internal static global::System.Drawing.Bitmap Combo_bc_stiff_up => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_bc_stiff_up", Culture);

        /// <summary>
        /// The bc_welded_ set sorts after bc_ entries with the same endings because w follows b, s
        /// and n.
        /// </summary>
        internal static global::System.Drawing.Bitmap Combo_bc_welded_bracket_down => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_bc_welded_bracket_down", Culture);

        internal static global::System.Drawing.Bitmap Combo_bc_welded_bracket_up => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_bc_welded_bracket_up", Culture);

        internal static global::System.Drawing.Bitmap Combo_bc_welded_no_brackets => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_bc_welded_no_brackets", Culture);

        internal static global::System.Drawing.Bitmap Combo_bc_welded_stiff_down => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_bc_welded_stiff_down", Culture);

        internal static global::System.Drawing.Bitmap Combo_bc_welded_stiff_up => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_bc_welded_stiff_up", Culture);

        /// <summary>
        /// The welded_ set without bc_ ends the Combo_ keys.
        /// </summary>
        internal static global::System.Drawing.Bitmap Combo_welded_bracket_down => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_welded_bracket_down", Culture);

        internal static global::System.Drawing.Bitmap Combo_welded_bracket_up => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_welded_bracket_up", Culture);

        internal static global::System.Drawing.Bitmap Combo_welded_no_brackets => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_welded_no_brackets", Culture);

        internal static global::System.Drawing.Bitmap Combo_welded_stiff_down => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_welded_stiff_down", Culture);

        internal static global::System.Drawing.Bitmap Combo_welded_stiff_up => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Combo_welded_stiff_up", Culture);

        /// <summary>
        /// The TOOLBAR_ keys end in calculate, close, help and info, and close the list in key
        /// order.
        /// </summary>
        internal static global::System.Drawing.Bitmap TOOLBAR_calculate => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_calculate", Culture);

        internal static global::System.Drawing.Bitmap TOOLBAR_close => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_close", Culture);

        internal static global::System.Drawing.Bitmap TOOLBAR_help => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_help", Culture);

        internal static global::System.Drawing.Bitmap TOOLBAR_info => (global::System.Drawing.Bitmap)ResourceManager.GetObject("TOOLBAR_info", Culture);
    }
}
