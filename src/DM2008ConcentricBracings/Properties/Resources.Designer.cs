namespace REX.DM2008ConcentricBracings.Properties {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per ricerche stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce la cache dell'istanza ResourceManager utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DM2008ConcentricBracings.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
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

        internal static global::System.Drawing.Bitmap ICON_Columns {
            get {
                object obj = ResourceManager.GetObject("ICON_Columns", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap ICON_Controventi {
            get {
                object obj = ResourceManager.GetObject("ICON_Controventi", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ICON_Note {
            get {
                object obj = ResourceManager.GetObject("ICON_Note", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap ICON_SteelElement {
            get {
                object obj = ResourceManager.GetObject("ICON_SteelElement", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        internal static global::System.Drawing.Bitmap REX_logo {
            get {
                object obj = ResourceManager.GetObject("REX_logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
