namespace REX.DSteelConnB2G.Properties {
    /// <summary>
    ///   Klasa zasobu wyszukująca lokalizowane zasoby itp.
    /// </summary>
    // Ten kod został automatycznie wygenerowany przez klasę StronglyTypedResourceBuilder
    // za pomocą narzędzia, takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik należy ponownie uruchomić biblioteki ResGen
    // z opcją /str lub ponownie skompilować projekt programu Visual Studio.
    /// <summary>
/// A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie elementu ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DSteelConnB2G.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobu za pomocą tej silnie typizowanej klasy zasobu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap Angle_beam_left_Bolts {
            get {
                object obj = ResourceManager.GetObject("Angle_beam_left_Bolts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Angle_beam_left_Welds {
            get {
                object obj = ResourceManager.GetObject("Angle_beam_left_Welds", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Angle_beam_right_Bolts {
            get {
                object obj = ResourceManager.GetObject("Angle_beam_right_Bolts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Angle_beam_right_Welds {
            get {
                object obj = ResourceManager.GetObject("Angle_beam_right_Welds", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Angle_girder_Bolts {
            get {
                object obj = ResourceManager.GetObject("Angle_girder_Bolts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Angle_girder_Welds {
            get {
                object obj = ResourceManager.GetObject("Angle_girder_Welds", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Bolts_Main_SeatL {
            get {
                object obj = ResourceManager.GetObject("Bolts_Main_SeatL", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Bolts_Seat_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Bolts_Seat_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Bolts_Seat_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Bolts_Seat_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Combo_Angle_Long {
            get {
                object obj = ResourceManager.GetObject("Combo_Angle_Long", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_angle_pos_long_arm_beam_left {
            get {
                object obj = ResourceManager.GetObject("combo_angle_pos_long_arm_beam_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_angle_pos_long_arm_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_angle_pos_long_arm_beam_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_angle_pos_short_arm_beam_left {
            get {
                object obj = ResourceManager.GetObject("combo_angle_pos_short_arm_beam_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_angle_pos_short_arm_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_angle_pos_short_arm_beam_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Combo_Angle_Short {
            get {
                object obj = ResourceManager.GetObject("Combo_Angle_Short", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_bolts_table_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_bolts_table_beam_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_flange_angle_girder_bolts {
            get {
                object obj = ResourceManager.GetObject("combo_flange_angle_girder_bolts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_flange_angle_girder_welds {
            get {
                object obj = ResourceManager.GetObject("combo_flange_angle_girder_welds", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_flange_angle_pos_long_arm_beam {
            get {
                object obj = ResourceManager.GetObject("combo_flange_angle_pos_long_arm_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_flange_angle_pos_short_arm_beam {
            get {
                object obj = ResourceManager.GetObject("combo_flange_angle_pos_short_arm_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_flange_girder_angle_bolts_beam {
            get {
                object obj = ResourceManager.GetObject("combo_flange_girder_angle_bolts_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_flange_girder_angle_welds_beam {
            get {
                object obj = ResourceManager.GetObject("combo_flange_girder_angle_welds_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_flange_girder_plate_bolts_beam {
            get {
                object obj = ResourceManager.GetObject("combo_flange_girder_plate_bolts_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_flange_girder_plate_welds_beam {
            get {
                object obj = ResourceManager.GetObject("combo_flange_girder_plate_welds_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_girder_web_bolts_table_up {
            get {
                object obj = ResourceManager.GetObject("combo_girder_web_bolts_table_up", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_girder_web_table_up_pos_long_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_girder_web_table_up_pos_long_beam_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_girder_web_table_up_pos_short_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_girder_web_table_up_pos_short_beam_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_girder_web_welds_table_up {
            get {
                object obj = ResourceManager.GetObject("combo_girder_web_welds_table_up", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_stiff_long_bolts {
            get {
                object obj = ResourceManager.GetObject("combo_stiff_long_bolts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_stiff_long_weld {
            get {
                object obj = ResourceManager.GetObject("combo_stiff_long_weld", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_stiff_short_bolts {
            get {
                object obj = ResourceManager.GetObject("combo_stiff_short_bolts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_stiff_short_weld {
            get {
                object obj = ResourceManager.GetObject("combo_stiff_short_weld", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_web_girder_plate_bolts_beam_left {
            get {
                object obj = ResourceManager.GetObject("combo_web_girder_plate_bolts_beam_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_web_girder_plate_bolts_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_web_girder_plate_bolts_beam_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_web_girder_plate_welds_beam_left {
            get {
                object obj = ResourceManager.GetObject("combo_web_girder_plate_welds_beam_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_web_girder_plate_welds_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_web_girder_plate_welds_beam_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap combo_welds_table_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_welds_table_beam_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_Flange_to_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_Flange_to_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_Flange_to_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_Flange_to_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_angles_R_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_angles_R_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_plates_R_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_plates_R_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_seats_angles_R_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_seats_angles_R_seats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_seats_angles_R_seats_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_seats_angles_R_seats_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_seats_plates_R_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_seats_plates_R_seats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_seats_plates_R_seats_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_seats_plates_R_seats_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_seats_R_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_seats_R_seats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_seats_R_seats_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_seats_R_seats_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_seats_R_seats_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_seats_R_seats_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_stiff_long_R_stiff_long {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_stiff_long_R_stiff_long", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_stiff_long_R_stiff_short {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_stiff_long_R_stiff_short", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_stiff_short_R_stiff_long {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_stiff_short_R_stiff_long", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_L_stiff_short_R_stiff_short {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_L_stiff_short_R_stiff_short", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_seats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_seats_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_seats_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_seats_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_seats_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_stiff_long {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_stiff_long", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_BMP_to_stiff_short {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_to_stiff_short", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_angles_R_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_angles_R_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_plates_R_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_plates_R_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_seats_angles_R_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_seats_angles_R_seats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_seats_angles_R_seats_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_seats_angles_R_seats_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_seats_plates_R_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_seats_plates_R_seats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_seats_plates_R_seats_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_seats_plates_R_seats_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_seats_R_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_seats_R_seats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_seats_R_seats_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_seats_R_seats_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_seats_R_seats_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_seats_R_seats_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_stiff_long_R_stiff_long {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_stiff_long_R_stiff_long", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_stiff_long_R_stiff_short {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_stiff_long_R_stiff_short", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_stiff_short_R_stiff_long {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_stiff_short_R_stiff_long", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_L_stiff_short_R_stiff_short {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_L_stiff_short_R_stiff_short", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_seats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_seats_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_seats_angles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_seats_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_seats_plates", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_stiff_long {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_stiff_long", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Geom_Combo_to_stiff_short {
            get {
                object obj = ResourceManager.GetObject("Geom_Combo_to_stiff_short", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_BeamRight_CM66 {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_BeamRight_CM66", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Bolts_Angle_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Bolts_Angle_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Bolts_Angle_Long_Beam_CM66 {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Bolts_Angle_Long_Beam_CM66", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Bolts_Angle_Short_Beam_CM66 {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Bolts_Angle_Short_Beam_CM66", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Bolts_Main_Angle {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Bolts_Main_Angle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Bolts_Main_Angle_Long_CM66 {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Bolts_Main_Angle_Long_CM66", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Bolts_Main_Angle_Short_CM66 {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Bolts_Main_Angle_Short_CM66", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Bolts_Plate_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Bolts_Plate_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Bolted_Angles_LongBeam_Bolted_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Bolted_Angles_LongBeam_Bolted_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Bolted_Angles_LongBeam_Bolted_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Bolted_Angles_LongBeam_Bolted_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Bolted_Angles_LongBeam_Welded_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Bolted_Angles_LongBeam_Welded_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Bolted_Angles_LongBeam_Welded_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Bolted_Angles_LongBeam_Welded_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Bolted_Angles_ShortBeam_Bolted_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Bolted_Angles_ShortBeam_Bolted_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Bolted_Angles_ShortBeam_Bolted_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Bolted_Angles_ShortBeam_Bolted_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Bolted_Angles_ShortBeam_Welded_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Bolted_Angles_ShortBeam_Welded_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Welded_Angles_LongBeam_Bolted_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Welded_Angles_LongBeam_Bolted_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Welded_Angles_LongBeam_Welded_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Welded_Angles_LongBeam_Welded_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Welded_Angles_ShortBeam_Bolted_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Welded_Angles_ShortBeam_Bolted_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Girder_Welded_Angles_ShortBeam_Welded_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Girder_Welded_Angles_ShortBeam_Welded_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Plate_BoltedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Plate_BoltedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Plate_BoltedBeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Plate_BoltedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Plate_WeldedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Plate_WeldedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Plate_WeldedBeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Plate_WeldedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Plates_BoltedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Plates_BoltedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Plates_BoltedBeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Plates_BoltedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Flange_Plates_WeldedBeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Flange_Plates_WeldedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_Angle_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_Angle_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_Angle_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_Angle_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_Angle_Long_Beam_CM66 {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_Angle_Long_Beam_CM66", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_Angle_Short_Beam_CM66 {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_Angle_Short_Beam_CM66", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_Main_Angle {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_Main_Angle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_Main_Angle_Long_CM66 {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_Main_Angle_Long_CM66", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_Main_Angle_Short_CM66 {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_Main_Angle_Short_CM66", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_Plate_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_Plate_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_Plate_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_Plate_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_StiffLong_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_StiffLong_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_StiffLong_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_StiffLong_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_StiffShort_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_StiffShort_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Bolts_StiffShort_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Bolts_StiffShort_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Bolted_Angles_LongBeam_Bolted_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Bolted_Angles_LongBeam_Bolted_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Bolted_Angles_LongBeam_Bolted_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Bolted_Angles_LongBeam_Bolted_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Bolted_Angles_LongBeam_Welded_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Bolted_Angles_LongBeam_Welded_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Bolted_Angles_LongBeam_Welded_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Bolted_Angles_LongBeam_Welded_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Bolted_Angles_ShortBeam_Bolted_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Bolted_Angles_ShortBeam_Bolted_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Bolted_Angles_ShortBeam_Bolted_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Bolted_Angles_ShortBeam_Bolted_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Bolted_Angles_ShortBeam_Welded_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Bolted_Angles_ShortBeam_Welded_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Bolted_Angles_ShortBeam_Welded_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Bolted_Angles_ShortBeam_Welded_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Welded_Angles_LongBeam_Bolted_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Welded_Angles_LongBeam_Bolted_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Welded_Angles_LongBeam_Bolted_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Welded_Angles_LongBeam_Bolted_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Welded_Angles_LongBeam_Welded_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Welded_Angles_LongBeam_Welded_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Welded_Angles_LongBeam_Welded_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Welded_Angles_LongBeam_Welded_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Welded_Angles_ShortBeam_Bolted_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Welded_Angles_ShortBeam_Bolted_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Welded_Angles_ShortBeam_Bolted_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Welded_Angles_ShortBeam_Bolted_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Welded_Angles_ShortBeam_Welded_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Welded_Angles_ShortBeam_Welded_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Girder_Welded_Angles_ShortBeam_Welded_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Girder_Welded_Angles_ShortBeam_Welded_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Plate_BoltedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Plate_BoltedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Plate_BoltedBeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Plate_BoltedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Plate_WeldedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Plate_WeldedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Plate_WeldedBeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Plate_WeldedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Plates_BoltedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Plates_BoltedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Plates_BoltedBeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Plates_BoltedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Plates_WeldedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Plates_WeldedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Plates_WeldedBeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Plates_WeldedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Profiles_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Profiles_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Profiles_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Profiles_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Angle_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Angle_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Angle_BeamLeft_Bolted {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Angle_BeamLeft_Bolted", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Angle_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Angle_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Angle_BeamRight_Bolted {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Angle_BeamRight_Bolted", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Bolted_Angle_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Bolted_Angle_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Bolted_Angle_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Bolted_Angle_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Butt_Plate_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Butt_Plate_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Butt_Plate_BeamLeft_Bolted {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Butt_Plate_BeamLeft_Bolted", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Butt_Plate_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Butt_Plate_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Butt_Plate_BeamRight_Bolted {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Butt_Plate_BeamRight_Bolted", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Fillet_Plate_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Fillet_Plate_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Fillet_Plate_BeamLeft_Bolted {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Fillet_Plate_BeamLeft_Bolted", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Fillet_Plate_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Fillet_Plate_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Fillet_Plate_BeamRight_Bolted {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Fillet_Plate_BeamRight_Bolted", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Seats_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Seats_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_Seats_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_Seats_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_StiffLong_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_StiffLong_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_StiffLong_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_StiffLong_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_StiffShort_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_StiffShort_BeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Girder_Web_Welds_StiffShort_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Girder_Web_Welds_StiffShort_BeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap GirderWeb_StiffLong_BoltedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("GirderWeb_StiffLong_BoltedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap GirderWeb_StiffLong_BoltedBeamRight {
            get {
                object obj = ResourceManager.GetObject("GirderWeb_StiffLong_BoltedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap GirderWeb_StiffLong_WeldedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("GirderWeb_StiffLong_WeldedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap GirderWeb_StiffLong_WeldedBeamRight {
            get {
                object obj = ResourceManager.GetObject("GirderWeb_StiffLong_WeldedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap GirderWeb_StiffShort_BoltedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("GirderWeb_StiffShort_BoltedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap GirderWeb_StiffShort_BoltedBeamRight {
            get {
                object obj = ResourceManager.GetObject("GirderWeb_StiffShort_BoltedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap GirderWeb_StiffShort_WeldedBeamLeft {
            get {
                object obj = ResourceManager.GetObject("GirderWeb_StiffShort_WeldedBeamLeft", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap GirderWeb_StiffShort_WeldedBeamRight {
            get {
                object obj = ResourceManager.GetObject("GirderWeb_StiffShort_WeldedBeamRight", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_Angle {
            get {
                object obj = ResourceManager.GetObject("List_Angle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_Bolts {
            get {
                object obj = ResourceManager.GetObject("List_Bolts", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_BoltsAngle {
            get {
                object obj = ResourceManager.GetObject("List_BoltsAngle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_BoltsAngle1 {
            get {
                object obj = ResourceManager.GetObject("List_BoltsAngle1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_BoltsPlate {
            get {
                object obj = ResourceManager.GetObject("List_BoltsPlate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_BoltsSeats {
            get {
                object obj = ResourceManager.GetObject("List_BoltsSeats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_BoltsStiff {
            get {
                object obj = ResourceManager.GetObject("List_BoltsStiff", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_FlangeAngle {
            get {
                object obj = ResourceManager.GetObject("List_FlangeAngle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_FlangeBoltsAngle {
            get {
                object obj = ResourceManager.GetObject("List_FlangeBoltsAngle", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_FlangeBoltsPlate {
            get {
                object obj = ResourceManager.GetObject("List_FlangeBoltsPlate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_FlangeGeom {
            get {
                object obj = ResourceManager.GetObject("List_FlangeGeom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_FlangePlate {
            get {
                object obj = ResourceManager.GetObject("List_FlangePlate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_FlangeProfiles {
            get {
                object obj = ResourceManager.GetObject("List_FlangeProfiles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_FlangeWeldsAnglePlate {
            get {
                object obj = ResourceManager.GetObject("List_FlangeWeldsAnglePlate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_Geom {
            get {
                object obj = ResourceManager.GetObject("List_Geom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_Plate {
            get {
                object obj = ResourceManager.GetObject("List_Plate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_Profiles {
            get {
                object obj = ResourceManager.GetObject("List_Profiles", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_Seats {
            get {
                object obj = ResourceManager.GetObject("List_Seats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_Stiffs {
            get {
                object obj = ResourceManager.GetObject("List_Stiffs", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_Welds {
            get {
                object obj = ResourceManager.GetObject("List_Welds", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_WeldsAnglePlate {
            get {
                object obj = ResourceManager.GetObject("List_WeldsAnglePlate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_WeldsSeats {
            get {
                object obj = ResourceManager.GetObject("List_WeldsSeats", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap List_Zone {
            get {
                object obj = ResourceManager.GetObject("List_Zone", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NULL {
            get {
                object obj = ResourceManager.GetObject("NULL", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Seats_seat_down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_bolted_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Seats_seat_down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_bolted_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Seats_seat_down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_welded_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Seats_seat_down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_welded_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Seats_seat_up_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_bolted_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Seats_seat_up_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_bolted_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Seats_seat_up_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_welded_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Seats_seat_up_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_welded_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_bolted_main_welded_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_bolted_main_welded_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_welded_main_bolted_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_welded_main_bolted_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_welded_main_welded_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_welded_main_welded_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_welded_main_welded_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_welded_main_welded_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsLeft_Up_welded_main_welded_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_Up_welded_main_welded_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_bolted_main_welded_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_bolted_main_welded_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_welded_main_bolted_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_welded_main_bolted_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_welded_main_welded_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_welded_main_welded_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_welded_main_welded_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_welded_main_welded_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SeatsRight_Up_welded_main_welded_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_Up_welded_main_welded_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TOOLBAR_calculate {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_calculate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TOOLBAR_close {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TOOLBAR_help {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_help", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TOOLBAR_info {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_info", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TOOLBAR_open {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_open", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TOOLBAR_print {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_print", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TOOLBAR_save {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_save", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TOOLBAR_save_as {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_save_as", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
