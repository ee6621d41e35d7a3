namespace DM2008Steel.Resources.Other {
    /// <summary>
    ///   Classe finalizzata a risolvere localizzazione e ricerche di stringhe col tipo.
    /// </summary>
    // Questa classe è stata generata tramite gli strumenti di classe StronglyTypedResourceBuilder con Strumenti quali ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen con l'opzione /str oppure ricreare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Images {
        
        /// <summary>
        /// Created on first access to ResourceManager and reused for every later lookup; the class
        /// never resets it.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is assigned, and GetObject with a null culture falls back to
        /// the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Images() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The check and the assignment are not locked, so two threads arriving together
                // may each build a manager; the last write wins and both instances read the same
                // embedded resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the namespace and file name of the embedded .resx;
                    // renaming either makes every image lookup throw
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DM2008Steel.Resources.Other.Images", typeof(Images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di tipo, fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // Setting this changes the culture for every image property below, for all callers,
            // because the field is static.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap NotVerified {
            get {
                // GetObject returns null when no resource of this name exists in any culture in
                // the fallback chain, so the property then yields null rather than throwing.
                object obj = ResourceManager.GetObject("NotVerified", resourceCulture);
                // The cast throws InvalidCastException if a resource with this name exists but is
                // not a bitmap.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap SectionC {
            get {
                object obj = ResourceManager.GetObject("SectionC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap SectionCHS {
            get {
                object obj = ResourceManager.GetObject("SectionCHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap SectionI {
            get {
                object obj = ResourceManager.GetObject("SectionI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap SectionII {
            get {
                object obj = ResourceManager.GetObject("SectionII", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap SectionRHS {
            get {
                object obj = ResourceManager.GetObject("SectionRHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo System.Drawing.Bitmap localizzata.
        /// </summary>
        internal static System.Drawing.Bitmap Verified {
            get {
                object obj = ResourceManager.GetObject("Verified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
