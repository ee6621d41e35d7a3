namespace REX.DSteelConnB2C.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }

        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DSteelConnB2C.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_BMP_col_bolted_beam_bolted_long_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_BMP_col_bolted_beam_bolted_long_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_BMP_col_bolted_beam_bolted_short_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_BMP_col_bolted_beam_bolted_short_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_BMP_col_bolted_beam_welded_long_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_BMP_col_bolted_beam_welded_long_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_BMP_col_bolted_beam_welded_short_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_BMP_col_bolted_beam_welded_short_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_BMP_col_welded_beam_bolted_long_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_BMP_col_welded_beam_bolted_long_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_BMP_col_welded_beam_bolted_short_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_BMP_col_welded_beam_bolted_short_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_BMP_col_welded_beam_welded_long_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_BMP_col_welded_beam_welded_long_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_BMP_col_welded_beam_welded_short_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_BMP_col_welded_beam_welded_short_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_bolted_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_bolted_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_bolted_to_beam_web {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_bolted_to_beam_web", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_bolted_to_beam_web_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_bolted_to_beam_web_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_bolted_to_col {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_bolted_to_col", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_bolted_to_col_web {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_bolted_to_col_web", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_long_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_long_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_long_arm_to_beam_web {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_long_arm_to_beam_web", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_long_arm_to_beam_web_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_long_arm_to_beam_web_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_short_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_short_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_short_arm_to_beam_web {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_short_arm_to_beam_web", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_short_arm_to_beam_web_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_short_arm_to_beam_web_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_welded_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_welded_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_welded_to_beam_web {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_welded_to_beam_web", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_welded_to_beam_web_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_welded_to_beam_web_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_welded_to_col {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_welded_to_col", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColFlange_Combo_welded_to_col_web {
            get {
                object obj = ResourceManager.GetObject("Angle_ColFlange_Combo_welded_to_col_web", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_bolted_beam_bolted_long_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_bolted_beam_bolted_long_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_bolted_beam_bolted_long_arm_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_bolted_beam_bolted_long_arm_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_bolted_beam_bolted_short_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_bolted_beam_bolted_short_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_bolted_beam_bolted_short_arm_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_bolted_beam_bolted_short_arm_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_bolted_beam_welded_long_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_bolted_beam_welded_long_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_bolted_beam_welded_long_arm_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_bolted_beam_welded_long_arm_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_bolted_beam_welded_short_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_bolted_beam_welded_short_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_bolted_beam_welded_short_arm_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_bolted_beam_welded_short_arm_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_welded_beam_bolted_long_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_welded_beam_bolted_long_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_welded_beam_bolted_long_arm_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_welded_beam_bolted_long_arm_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_welded_beam_bolted_short_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_welded_beam_bolted_short_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_welded_beam_bolted_short_arm_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_welded_beam_bolted_short_arm_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_welded_beam_welded_long_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_welded_beam_welded_long_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_welded_beam_welded_long_arm_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_welded_beam_welded_long_arm_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_welded_beam_welded_short_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_welded_beam_welded_short_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_BMP_col_welded_beam_welded_short_arm_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_BMP_col_welded_beam_welded_short_arm_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_Combo_bolted_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_Combo_bolted_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_Combo_bolted_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_Combo_bolted_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_Combo_bolted_to_col {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_Combo_bolted_to_col", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_Combo_long_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_Combo_long_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_Combo_long_arm_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_Combo_long_arm_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_Combo_short_arm_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_Combo_short_arm_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_Combo_short_arm_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_Combo_short_arm_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_Combo_welded_to_beam {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_Combo_welded_to_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_Combo_welded_to_beam_left {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_Combo_welded_to_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Angle_ColWeb_Combo_welded_to_col {
            get {
                object obj = ResourceManager.GetObject("Angle_ColWeb_Combo_welded_to_col", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_flange_r_table {
            get {
                object obj = ResourceManager.GetObject("bc_flange_r_table", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_flange_r_table_angle {
            get {
                object obj = ResourceManager.GetObject("bc_flange_r_table_angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_flange_r_table_plate {
            get {
                object obj = ResourceManager.GetObject("bc_flange_r_table_plate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_flange_r_tableT {
            get {
                object obj = ResourceManager.GetObject("bc_flange_r_tableT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_flange_r_tableT_angle {
            get {
                object obj = ResourceManager.GetObject("bc_flange_r_tableT_angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_flange_r_tableT_plate {
            get {
                object obj = ResourceManager.GetObject("bc_flange_r_tableT_plate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_L_table_angle_R_table_angle {
            get {
                object obj = ResourceManager.GetObject("bc_web_L_table_angle_R_table_angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_L_table_plate_R_table_plate {
            get {
                object obj = ResourceManager.GetObject("bc_web_L_table_plate_R_table_plate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_L_table_R_table {
            get {
                object obj = ResourceManager.GetObject("bc_web_L_table_R_table", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_L_tableT_angle_R_tableT_angle {
            get {
                object obj = ResourceManager.GetObject("bc_web_L_tableT_angle_R_tableT_angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_L_tableT_plate_R_tableT_plate {
            get {
                object obj = ResourceManager.GetObject("bc_web_L_tableT_plate_R_tableT_plate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_L_tableT_R_tableT {
            get {
                object obj = ResourceManager.GetObject("bc_web_L_tableT_R_tableT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_R_table {
            get {
                object obj = ResourceManager.GetObject("bc_web_R_table", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_R_table_angle {
            get {
                object obj = ResourceManager.GetObject("bc_web_R_table_angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_R_table_plate {
            get {
                object obj = ResourceManager.GetObject("bc_web_R_table_plate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_R_tableT {
            get {
                object obj = ResourceManager.GetObject("bc_web_R_tableT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_R_tableT_angle {
            get {
                object obj = ResourceManager.GetObject("bc_web_R_tableT_angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bc_web_R_tableT_plate {
            get {
                object obj = ResourceManager.GetObject("bc_web_R_tableT_plate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Bolts_Bracket_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Bolts_Bracket_BeamLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Bolts_Bracket_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Bolts_Bracket_BeamRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Bolts_Main_SeatL {
            get {
                object obj = ResourceManager.GetObject("Bolts_Main_SeatL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Bolts_Seat_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Bolts_Seat_BeamLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Bolts_Seat_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Bolts_Seat_BeamRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Brackets_bracket_down_bolted_beam_left {
            get {
                object obj = ResourceManager.GetObject("Brackets_bracket_down_bolted_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Brackets_bracket_down_bolted_beam_right {
            get {
                object obj = ResourceManager.GetObject("Brackets_bracket_down_bolted_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Brackets_bracket_down_welded_beam_left {
            get {
                object obj = ResourceManager.GetObject("Brackets_bracket_down_welded_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Brackets_bracket_down_welded_beam_right {
            get {
                object obj = ResourceManager.GetObject("Brackets_bracket_down_welded_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Brackets_bracket_up_bolted_beam_left {
            get {
                object obj = ResourceManager.GetObject("Brackets_bracket_up_bolted_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Brackets_bracket_up_bolted_beam_right {
            get {
                object obj = ResourceManager.GetObject("Brackets_bracket_up_bolted_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Brackets_bracket_up_welded_beam_left {
            get {
                object obj = ResourceManager.GetObject("Brackets_bracket_up_welded_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Brackets_bracket_up_welded_beam_right {
            get {
                object obj = ResourceManager.GetObject("Brackets_bracket_up_welded_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Flange_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Column_Flange_BeamRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Flange_BeamRight_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Flange_BeamRight_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Flange_Bolts_Angle_Beam {
            get {
                object obj = ResourceManager.GetObject("Column_Flange_Bolts_Angle_Beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Flange_Bolts_Angle_Long_Beam_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Flange_Bolts_Angle_Long_Beam_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Flange_Bolts_Angle_Short_Beam_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Flange_Bolts_Angle_Short_Beam_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Flange_Bolts_Main_Angle {
            get {
                object obj = ResourceManager.GetObject("Column_Flange_Bolts_Main_Angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Flange_Bolts_Main_Angle_Long_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Flange_Bolts_Main_Angle_Long_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Flange_Bolts_Main_Angle_Short_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Flange_Bolts_Main_Angle_Short_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Flange_Bolts_Plate_Beam {
            get {
                object obj = ResourceManager.GetObject("Column_Flange_Bolts_Plate_Beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Bolts_Angle_Beam {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Bolts_Angle_Beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Bolts_Angle_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Bolts_Angle_BeamLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Bolts_Angle_Long_Beam_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Bolts_Angle_Long_Beam_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Bolts_Angle_Short_Beam_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Bolts_Angle_Short_Beam_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Bolts_Main_Angle {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Bolts_Main_Angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Bolts_Main_Angle_Long_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Bolts_Main_Angle_Long_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Bolts_Main_Angle_Short_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Bolts_Main_Angle_Short_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Bolts_Plate_Beam {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Bolts_Plate_Beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Bolts_Plate_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Bolts_Plate_BeamLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Profiles_BeamLeft {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Profiles_BeamLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Profiles_BeamLeft_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Profiles_BeamLeft_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Profiles_BeamRight {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Profiles_BeamRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Column_Web_Profiles_BeamRight_CM66 {
            get {
                object obj = ResourceManager.GetObject("Column_Web_Profiles_BeamRight_CM66", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Combo_Angle_Long {
            get {
                object obj = ResourceManager.GetObject("Combo_Angle_Long", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Combo_Angle_Short {
            get {
                object obj = ResourceManager.GetObject("Combo_Angle_Short", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap combo_bolts_bracket_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_bolts_bracket_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap combo_bolts_table_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_bolts_table_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap combo_column_web_bolts_table_up {
            get {
                object obj = ResourceManager.GetObject("combo_column_web_bolts_table_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap combo_column_web_table_up_pos_long_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_column_web_table_up_pos_long_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap combo_column_web_table_up_pos_short_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_column_web_table_up_pos_short_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap combo_column_web_welds_table_up {
            get {
                object obj = ResourceManager.GetObject("combo_column_web_welds_table_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap combo_welds_bracket_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_welds_bracket_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap combo_welds_table_beam_right {
            get {
                object obj = ResourceManager.GetObject("combo_welds_table_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_flange_to_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_flange_to_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_flange_to_brackets_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_flange_to_brackets_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_flange_to_brackets_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_flange_to_brackets_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_flange_to_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_flange_to_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_flange_to_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_flange_to_seats", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_flange_to_seats_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_flange_to_seats_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_flange_to_seats_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_flange_to_seats_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_flange_to_seatsT {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_flange_to_seatsT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_flange_to_seatsT_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_flange_to_seatsT_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_flange_to_seatsT_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_flange_to_seatsT_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_brackets_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_brackets_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_brackets_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_brackets_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_angles_R_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_angles_R_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_brackets_angles_R_brackets_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_brackets_angles_R_brackets_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_brackets_plates_R_brackets_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_brackets_plates_R_brackets_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_plates_R_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_plates_R_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seats_angles_R_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seats_angles_R_seats", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seats_angles_R_seats_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seats_angles_R_seats_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seats_plates_R_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seats_plates_R_seats", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seats_plates_R_seats_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seats_plates_R_seats_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seats_R_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seats_R_seats", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seats_R_seats_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seats_R_seats_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seats_R_seats_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seats_R_seats_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seatsT_angles_R_seatsT_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seatsT_angles_R_seatsT_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seatsT_plates_R_seatsT_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seatsT_plates_R_seatsT_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seatsT_R_seat {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seatsT_R_seat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_L_seatsT_R_seatsT {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_L_seatsT_R_seatsT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_seats {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_seats", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_seats_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_seats_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_seats_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_seats_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_seatsT {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_seatsT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_seatsT_angles {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_seatsT_angles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Geom_BMP_web_to_seatsT_plates {
            get {
                object obj = ResourceManager.GetObject("Geom_BMP_web_to_seatsT_plates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_Angle {
            get {
                object obj = ResourceManager.GetObject("List_Angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_Bolts {
            get {
                object obj = ResourceManager.GetObject("List_Bolts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_BoltsAngle {
            get {
                object obj = ResourceManager.GetObject("List_BoltsAngle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_BoltsBrackets {
            get {
                object obj = ResourceManager.GetObject("List_BoltsBrackets", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_BoltsPlate {
            get {
                object obj = ResourceManager.GetObject("List_BoltsPlate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_BoltsSeats {
            get {
                object obj = ResourceManager.GetObject("List_BoltsSeats", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_Brackets {
            get {
                object obj = ResourceManager.GetObject("List_Brackets", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_Geom {
            get {
                object obj = ResourceManager.GetObject("List_Geom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_Plate {
            get {
                object obj = ResourceManager.GetObject("List_Plate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_Profiles {
            get {
                object obj = ResourceManager.GetObject("List_Profiles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_Seats {
            get {
                object obj = ResourceManager.GetObject("List_Seats", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_Stiffs {
            get {
                object obj = ResourceManager.GetObject("List_Stiffs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WebAngle {
            get {
                object obj = ResourceManager.GetObject("List_WebAngle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WebBoltsAngle {
            get {
                object obj = ResourceManager.GetObject("List_WebBoltsAngle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WebBoltsBrackets {
            get {
                object obj = ResourceManager.GetObject("List_WebBoltsBrackets", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WebBoltsPlate {
            get {
                object obj = ResourceManager.GetObject("List_WebBoltsPlate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WebBoltsSeats {
            get {
                object obj = ResourceManager.GetObject("List_WebBoltsSeats", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WebBrackets {
            get {
                object obj = ResourceManager.GetObject("List_WebBrackets", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WebGeom {
            get {
                object obj = ResourceManager.GetObject("List_WebGeom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WebPlate {
            get {
                object obj = ResourceManager.GetObject("List_WebPlate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WebProfiles {
            get {
                object obj = ResourceManager.GetObject("List_WebProfiles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WebSeats {
            get {
                object obj = ResourceManager.GetObject("List_WebSeats", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_Welds {
            get {
                object obj = ResourceManager.GetObject("List_Welds", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WeldsAnglePlate {
            get {
                object obj = ResourceManager.GetObject("List_WeldsAnglePlate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_WeldsSeatBracket {
            get {
                object obj = ResourceManager.GetObject("List_WeldsSeatBracket", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NULL {
            get {
                object obj = ResourceManager.GetObject("NULL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColFlange_BMP_beam_bolted {
            get {
                object obj = ResourceManager.GetObject("Plate_ColFlange_BMP_beam_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColFlange_BMP_beam_bolted_one_sided {
            get {
                object obj = ResourceManager.GetObject("Plate_ColFlange_BMP_beam_bolted_one_sided", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColFlange_BMP_beam_welded {
            get {
                object obj = ResourceManager.GetObject("Plate_ColFlange_BMP_beam_welded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColFlange_BMP_beam_welded_one_sided {
            get {
                object obj = ResourceManager.GetObject("Plate_ColFlange_BMP_beam_welded_one_sided", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColFlange_Combo_bolted {
            get {
                object obj = ResourceManager.GetObject("Plate_ColFlange_Combo_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColFlange_Combo_bolted_left {
            get {
                object obj = ResourceManager.GetObject("Plate_ColFlange_Combo_bolted_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColFlange_Combo_bolted_web {
            get {
                object obj = ResourceManager.GetObject("Plate_ColFlange_Combo_bolted_web", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColFlange_Combo_welded {
            get {
                object obj = ResourceManager.GetObject("Plate_ColFlange_Combo_welded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColFlange_Combo_welded_left {
            get {
                object obj = ResourceManager.GetObject("Plate_ColFlange_Combo_welded_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColFlange_Combo_welded_web {
            get {
                object obj = ResourceManager.GetObject("Plate_ColFlange_Combo_welded_web", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_BMP_beam_bolted {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_BMP_beam_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_BMP_beam_bolted_one_sided {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_BMP_beam_bolted_one_sided", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_BMP_beam_left_bolted {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_BMP_beam_left_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_BMP_beam_left_bolted_one_sided {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_BMP_beam_left_bolted_one_sided", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_BMP_beam_left_welded {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_BMP_beam_left_welded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_BMP_beam_left_welded_one_sided {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_BMP_beam_left_welded_one_sided", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_BMP_beam_welded {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_BMP_beam_welded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_BMP_beam_welded_one_sided {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_BMP_beam_welded_one_sided", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_Combo_bolted {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_Combo_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_Combo_bolted_left {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_Combo_bolted_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_Combo_welded {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_Combo_welded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plate_ColWeb_Combo_welded_left {
            get {
                object obj = ResourceManager.GetObject("Plate_ColWeb_Combo_welded_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_down_bolted_main_bolted_beam_left {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_bolted_main_bolted_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_down_bolted_main_welded_beam_left {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_bolted_main_welded_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_down_welded_main_bolted_beam_left {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_welded_main_bolted_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_down_welded_main_welded_beam_left {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_down_welded_main_welded_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_up_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_up_bolted_main_bolted_beam_left {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_bolted_main_bolted_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_up_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_up_bolted_main_welded_beam_left {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_bolted_main_welded_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_up_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_up_welded_main_bolted_beam_left {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_welded_main_bolted_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_up_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Seats_seat_up_welded_main_welded_beam_left {
            get {
                object obj = ResourceManager.GetObject("Seats_seat_up_welded_main_welded_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_welded_main_bolted_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_welded_main_bolted_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_welded_main_welded_beam {
            get {
                object obj = ResourceManager.GetObject("SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_welded_main_welded_beam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TOOLBAR_calculate {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_calculate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TOOLBAR_close {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TOOLBAR_help {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TOOLBAR_info {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TOOLBAR_open {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TOOLBAR_print {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TOOLBAR_save {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TOOLBAR_save_as {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_save_as", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Angle_Bolted_ColFlange_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Angle_Bolted_ColFlange_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Angle_Bolted_ColWeb_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Angle_Bolted_ColWeb_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Angle_Bolted_ColWeb_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Angle_Bolted_ColWeb_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Angle_ColFlange_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Angle_ColFlange_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Angle_ColFlange_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Angle_ColFlange_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Angle_ColFlange_beam_right_bolted {
            get {
                object obj = ResourceManager.GetObject("Welds_Angle_ColFlange_beam_right_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Angle_ColWeb_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Angle_ColWeb_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Angle_ColWeb_beam_left_bolted {
            get {
                object obj = ResourceManager.GetObject("Welds_Angle_ColWeb_beam_left_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Angle_ColWeb_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Angle_ColWeb_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Angle_ColWeb_beam_right_bolted {
            get {
                object obj = ResourceManager.GetObject("Welds_Angle_ColWeb_beam_right_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Down_ColFlange_bolted_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Down_ColFlange_bolted_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Down_ColFlange_welded_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Down_ColFlange_welded_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Down_ColWeb_bolted_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Down_ColWeb_bolted_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Down_ColWeb_bolted_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Down_ColWeb_bolted_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Down_ColWeb_welded_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Down_ColWeb_welded_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Down_ColWeb_welded_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Down_ColWeb_welded_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Up_ColFlange_bolted_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Up_ColFlange_bolted_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Up_ColFlange_welded_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Up_ColFlange_welded_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Up_ColWeb_bolted_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Up_ColWeb_bolted_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Up_ColWeb_bolted_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Up_ColWeb_bolted_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Up_ColWeb_welded_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Up_ColWeb_welded_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Bracket_Up_ColWeb_welded_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Bracket_Up_ColWeb_welded_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Plate_ColFlange_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Plate_ColFlange_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Plate_ColFlange_beam_right_bolted {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Plate_ColFlange_beam_right_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Plate_ColWeb_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Plate_ColWeb_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Plate_ColWeb_beam_left_bolted {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Plate_ColWeb_beam_left_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Plate_ColWeb_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Plate_ColWeb_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Butt_Plate_ColWeb_beam_right_bolted {
            get {
                object obj = ResourceManager.GetObject("Welds_Butt_Plate_ColWeb_beam_right_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Down_ColFlange_bolted_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Down_ColFlange_bolted_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Down_ColFlange_welded_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Down_ColFlange_welded_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Down_ColWeb_bolted_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Down_ColWeb_bolted_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Down_ColWeb_bolted_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Down_ColWeb_bolted_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Down_ColWeb_welded_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Down_ColWeb_welded_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Down_ColWeb_welded_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Down_ColWeb_welded_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Up_ColFlange_bolted_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Up_ColFlange_bolted_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Up_ColFlange_welded_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Up_ColFlange_welded_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Up_ColWeb_bolted_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Up_ColWeb_bolted_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Up_ColWeb_bolted_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Up_ColWeb_bolted_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Up_ColWeb_welded_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Up_ColWeb_welded_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Bracket_Up_ColWeb_welded_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Bracket_Up_ColWeb_welded_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Plate_ColFlange_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Plate_ColFlange_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Plate_ColFlange_beam_right_bolted {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Plate_ColFlange_beam_right_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Plate_ColWeb_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Plate_ColWeb_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Plate_ColWeb_beam_left_bolted {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Plate_ColWeb_beam_left_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Plate_ColWeb_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Plate_ColWeb_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Fillet_Plate_ColWeb_beam_right_bolted {
            get {
                object obj = ResourceManager.GetObject("Welds_Fillet_Plate_ColWeb_beam_right_bolted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Seats_ColFlange_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Seats_ColFlange_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Seats_ColFlange_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Seats_ColFlange_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Seats_ColWeb_beam_left {
            get {
                object obj = ResourceManager.GetObject("Welds_Seats_ColWeb_beam_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованного ресурса типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Welds_Seats_ColWeb_beam_right {
            get {
                object obj = ResourceManager.GetObject("Welds_Seats_ColWeb_beam_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
