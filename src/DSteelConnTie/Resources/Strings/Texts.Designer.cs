namespace REX.DSteelConnTie.Resources.Strings {
    using System;
    
    
    /// <summary>
    ///   Klasa powiązania zasobów o ścisłym typie do wyszukiwania zlokalizowanych ciągów itd.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana przez klasę StronglyTypedResourceBuilder
    // narzędzia StronglyTypedResourceBuilder za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik .ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie elementu ResourceManager używanego przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DSteelConnTie.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Zastępuje bieżącą wartość CurrentCulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów przy użyciu tej klasy powiązań zasobów o ścisłym typie.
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
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do AlongAnArcSpacing.
        /// </summary>
        internal static string AlongAnArcSpacing {
            get {
                return ResourceManager.GetString("AlongAnArcSpacing", resourceCulture);
            }
        }

        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Array.
        /// </summary>
        internal static string ControlBolts_Arrangement_Edge {
            get {
                return ResourceManager.GetString("ControlBolts_Arrangement_Edge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Rectangle .
        /// </summary>
        internal static string ControlBolts_Arrangement_Rectangular {
            get {
                return ResourceManager.GetString("ControlBolts_Arrangement_Rectangular", resourceCulture);
            }
        }

        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Staggered.
        /// </summary>
        internal static string ControlBolts_Arrangement_Staggered {
            get {
                return ResourceManager.GetString("ControlBolts_Arrangement_Staggered", resourceCulture);
            }
        }

        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do DEMO VERSION. 
        ///Try out for 30 days..
        /// </summary>
        internal static string DemoVersionInfo {
            get {
                return ResourceManager.GetString("DemoVersionInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Distance From edge.
        /// </summary>
        internal static string DistanceFromEdge {
            get {
                return ResourceManager.GetString("DistanceFromEdge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Distance from edge.
        /// </summary>
        internal static string DistanceFromEdgePlate {
            get {
                return ResourceManager.GetString("DistanceFromEdgePlate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Distance from horizontal edge.
        /// </summary>
        internal static string DistanceFromHorizontalEdge {
            get {
                return ResourceManager.GetString("DistanceFromHorizontalEdge", resourceCulture);
            }
        }

        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Edge distance from plate.
        /// </summary>
        internal static string DistanceFromHorizontalEdgePlate {
            get {
                return ResourceManager.GetString("DistanceFromHorizontalEdgePlate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Distance from horizontal edge.
        /// </summary>
        internal static string DistanceFromHorizontalEdgeSection {
            get {
                return ResourceManager.GetString("DistanceFromHorizontalEdgeSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Edge distance from plate.
        /// </summary>
        internal static string DistanceFromVerticalEdgePlate {
            get {
                return ResourceManager.GetString("DistanceFromVerticalEdgePlate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Distance from vertical edge.
        /// </summary>
        internal static string DistanceFromVerticalEdgeSection {
            get {
                return ResourceManager.GetString("DistanceFromVerticalEdgeSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do &lt;pusta&gt;.
        /// </summary>
        internal static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz materiały belki!.
        /// </summary>
        internal static string Error_BeamMaterial {
            get {
                return ResourceManager.GetString("Error_BeamMaterial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie wybrano typu przegubu doczołowego!.
        /// </summary>
        internal static string Error_BeamNotSelected {
            get {
                return ResourceManager.GetString("Error_BeamNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wybierz materiały słupa!.
        /// </summary>
        internal static string Error_ColumnMaterial {
            get {
                return ResourceManager.GetString("Error_ColumnMaterial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie wybrano typu przegubu stopowego!.
        /// </summary>
        internal static string Error_ColumnNotSelected {
            get {
                return ResourceManager.GetString("Error_ColumnNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Sprawdź poprawność geometrii przegubu!.
        /// </summary>
        internal static string Error_ElementGeometry {
            get {
                return ResourceManager.GetString("Error_ElementGeometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nie wybrano typu słupa lub belki doczołowej!.
        /// </summary>
        internal static string Error_SectionIncomplete {
            get {
                return ResourceManager.GetString("Error_SectionIncomplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd sprawdzania geometrii przegubu!.
        /// </summary>
        internal static string ErrorCheckGeom {
            get {
                return ResourceManager.GetString("ErrorCheckGeom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błąd wyboru elementów!.
        /// </summary>
        internal static string ErrorSelect {
            get {
                return ResourceManager.GetString("ErrorSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieprawidłowy typ elementu. Proszę wybrać płytę!.
        /// </summary>
        internal static string ErrorSelectType {
            get {
                return ResourceManager.GetString("ErrorSelectType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Horizontal spacing.
        /// </summary>
        internal static string HorizontalSpacing {
            get {
                return ResourceManager.GetString("HorizontalSpacing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Niepoprawne dane początkowe!.
        /// </summary>
        internal static string Layout_CodeParams {
            get {
                return ResourceManager.GetString("Layout_CodeParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błędne parametry obszarów pinów!.
        /// </summary>
        internal static string Layout_Connectors {
            get {
                return ResourceManager.GetString("Layout_Connectors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Błędne parametry geometrycze przegubu!.
        /// </summary>
        internal static string Layout_Geometry {
            get {
                return ResourceManager.GetString("Layout_Geometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Nieprawidłowa geometria przegubu!.
        /// </summary>
        internal static string Layout_Plates {
            get {
                return ResourceManager.GetString("Layout_Plates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Dane.
        /// </summary>
        internal static string LIST_Data {
            get {
                return ResourceManager.GetString("LIST_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wyniki.
        /// </summary>
        internal static string LIST_Results {
            get {
                return ResourceManager.GetString("LIST_Results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do REX - Moduł połączenia przegubowego.
        /// </summary>
        internal static string MessageBox_CaptionQuestion {
            get {
                return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do REX - Moduł połączenia przegubowego..
        /// </summary>
        internal static string MessageBox_ErrorQuestion {
            get {
                return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Number of bolts.
        /// </summary>
        internal static string NumberOfBolts {
            get {
                return ResourceManager.GetString("NumberOfBolts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Diameter.
        /// </summary>
        internal static string Plates_Label_Diameter {
            get {
                return ResourceManager.GetString("Plates_Label_Diameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Height.
        /// </summary>
        internal static string Plates_Label_Height {
            get {
                return ResourceManager.GetString("Plates_Label_Height", resourceCulture);
            }
        }

        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Moduł Connection Unit to narzędzie dedykowanego projektowania połączeń konstrukcji stalowych zgodnie z normami EN 1993-1-8. Moduł integruje funkcjonalność obliczeniową oraz rysunkową..
        /// </summary>
        internal static string REX_ModuleDescription {
            get {
                return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Connection Unit 
        ///Version number: 2025.xx.xx 
        ///Module &quot;Beam to beam and beam to column connection&quot;.
        /// </summary>
        internal static string REX_VersionInfo {
            get {
                return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do ROBOT - Połączenie przegubowe. 
        ///REX - Moduł połączenia przegubowego.
        /// </summary>
        internal static string ROBOT_Tie {
            get {
                return ResourceManager.GetString("ROBOT_Tie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Internal forces.
        /// </summary>
        internal static string WeldsCalculationType_InternalForces {
            get {
                return ResourceManager.GetString("WeldsCalculationType_InternalForces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Section capacity.
        /// </summary>
        internal static string WeldsCalculationType_SectionCapacity {
            get {
                return ResourceManager.GetString("WeldsCalculationType_SectionCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Butt.
        /// </summary>
        internal static string WeldsType_Butt {
            get {
                return ResourceManager.GetString("WeldsType_Butt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Fillet.
        /// </summary>
        internal static string WeldsType_Fillet {
            get {
                return ResourceManager.GetString("WeldsType_Fillet", resourceCulture);
            }
        }
    }
}
