/*
 * Exposes the splice module's localized strings as static properties: page names, plate and side
 * captions, bolt choices, message box texts and the module description. Each property hands its
 * own name as the key to a single static ResourceManager over the embedded Texts resources,
 * created on first use, together with the optional Culture override. Nothing is cached here beyond
 * the manager itself, so every read goes back to the resources.
 */
namespace REX.DSteelConnSplice.Resources.Strings
{
    /// <summary>
    /// The module's texts (page names, window titles, choices, messages), read from the embedded
    /// Texts resources.
    /// </summary>
    internal class Texts
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built once and reused; its base name has to equal the embedded
                // resource's full name, because a wrong name only surfaces as
                // MissingManifestResourceException at the first GetString.
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("REX.DSteelConnSplice.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, which lets GetString follow the thread's current UI culture; assigning
        /// a culture pins every property below to that culture until it is set back to null.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// The key is the property's name spelled out as a string; renaming the property does not
        /// rename the key, and a key missing from the resources makes this return null.
        /// </summary>
        internal static string ConnectionTypeBolted
        {
            get { return ResourceManager.GetString("ConnectionTypeBolted", resourceCulture); }
        }

        internal static string ConnectionTypeWelded
        {
            get { return ResourceManager.GetString("ConnectionTypeWelded", resourceCulture); }
        }

        /// <summary>
        /// SetTheSameBoltsShearPlane selects the shear plane entry by the numeric value of
        /// BoltsParams.ShearPortionType, so whatever list shows these two captions has to be filled
        /// in that enum's order.
        /// </summary>
        internal static string ControlBolts_ShearPlane_Threaded
        {
            get { return ResourceManager.GetString("ControlBolts_ShearPlane_Threaded", resourceCulture); }
        }

        internal static string ControlBolts_ShearPlane_Unthreaded
        {
            get { return ResourceManager.GetString("ControlBolts_ShearPlane_Unthreaded", resourceCulture); }
        }

        internal static string GeometryExternalPlateParameters
        {
            get { return ResourceManager.GetString("GeometryExternalPlateParameters", resourceCulture); }
        }

        internal static string GeometryInternalPlateParameters
        {
            get { return ResourceManager.GetString("GeometryInternalPlateParameters", resourceCulture); }
        }

        /// <summary>
        /// These side and plate names come in the same two pairs, upper/lower and left/right, that
        /// MainControl.SetImageList chooses between by the joint's subType, with beam2beam taking
        /// upper/lower.
        /// </summary>
        internal static string GeometryLeftPlates
        {
            get { return ResourceManager.GetString("GeometryLeftPlates", resourceCulture); }
        }

        internal static string GeometryLeftSide
        {
            get { return ResourceManager.GetString("GeometryLeftSide", resourceCulture); }
        }

        internal static string GeometryLowerPlates
        {
            get { return ResourceManager.GetString("GeometryLowerPlates", resourceCulture); }
        }

        internal static string GeometryLowerSide
        {
            get { return ResourceManager.GetString("GeometryLowerSide", resourceCulture); }
        }

        internal static string GeometryRightPlates
        {
            get { return ResourceManager.GetString("GeometryRightPlates", resourceCulture); }
        }

        internal static string GeometryRightSide
        {
            get { return ResourceManager.GetString("GeometryRightSide", resourceCulture); }
        }

        internal static string GeometryUpperPlates
        {
            get { return ResourceManager.GetString("GeometryUpperPlates", resourceCulture); }
        }

        internal static string GeometryUpperSide
        {
            get { return ResourceManager.GetString("GeometryUpperSide", resourceCulture); }
        }

        /// <summary>
        /// The shared flange names stand beside the per-side ones; MainControl.SetImageList
        /// likewise shows one flange plates page and one flange bolts page when the joint is
        /// symmetrical, in place of the two per-side pages.
        /// </summary>
        internal static string Layout_FlangePlates
        {
            get { return ResourceManager.GetString("Layout_FlangePlates", resourceCulture); }
        }

        internal static string Layout_FlangePlatesBolts
        {
            get { return ResourceManager.GetString("Layout_FlangePlatesBolts", resourceCulture); }
        }

        internal static string Layout_GeneralSettings
        {
            get { return ResourceManager.GetString("Layout_GeneralSettings", resourceCulture); }
        }

        internal static string Layout_Geometry
        {
            get { return ResourceManager.GetString("Layout_Geometry", resourceCulture); }
        }

        internal static string Layout_LeftFlangePlates
        {
            get { return ResourceManager.GetString("Layout_LeftFlangePlates", resourceCulture); }
        }

        internal static string Layout_LeftPlateBolts
        {
            get { return ResourceManager.GetString("Layout_LeftPlateBolts", resourceCulture); }
        }

        internal static string Layout_LowerFlangePlates
        {
            get { return ResourceManager.GetString("Layout_LowerFlangePlates", resourceCulture); }
        }

        internal static string Layout_LowerPlateBolts
        {
            get { return ResourceManager.GetString("Layout_LowerPlateBolts", resourceCulture); }
        }

        internal static string Layout_RightFlangePlates
        {
            get { return ResourceManager.GetString("Layout_RightFlangePlates", resourceCulture); }
        }

        internal static string Layout_RightPlateBolts
        {
            get { return ResourceManager.GetString("Layout_RightPlateBolts", resourceCulture); }
        }

        internal static string Layout_UpperFlangePlates
        {
            get { return ResourceManager.GetString("Layout_UpperFlangePlates", resourceCulture); }
        }

        internal static string Layout_UpperPlateBolts
        {
            get { return ResourceManager.GetString("Layout_UpperPlateBolts", resourceCulture); }
        }

        /// <summary>
        /// Page name texts do not fix the page order; that order is eLayouts, whose values also
        /// index the icon list.
        /// </summary>
        internal static string Layout_WebBolts
        {
            get { return ResourceManager.GetString("Layout_WebBolts", resourceCulture); }
        }

        internal static string Layout_WebPlates
        {
            get { return ResourceManager.GetString("Layout_WebPlates", resourceCulture); }
        }

        internal static string Layout_Welds
        {
            get { return ResourceManager.GetString("Layout_Welds", resourceCulture); }
        }

        internal static string MessageBox_CaptionQuestion
        {
            get { return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture); }
        }

        /// <summary>
        /// Like all properties here, this returns what the resources hold for the chosen culture,
        /// falling back along the culture's parent chain to the neutral resources.
        /// </summary>
        internal static string MessageBox_ErrorQuestion
        {
            get { return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture); }
        }

        internal static string REX_ModuleDescription
        {
            get { return ResourceManager.GetString("REX_ModuleDescription", resourceCulture); }
        }

        internal static string REX_VersionInfo
        {
            get { return ResourceManager.GetString("REX_VersionInfo", resourceCulture); }
        }

        /// <summary>
        /// ROBOT_SpliceB2B and ROBOT_SpliceC2C are looked up independently; choosing between them
        /// is left to the caller, as nothing here reads the joint's data.
        /// </summary>
        internal static string ROBOT_SpliceB2B
        {
            get { return ResourceManager.GetString("ROBOT_SpliceB2B", resourceCulture); }
        }

        internal static string ROBOT_SpliceC2C
        {
            get { return ResourceManager.GetString("ROBOT_SpliceC2C", resourceCulture); }
        }

        internal static string Title_DistanceFromExternalEdgeBarFlange
        {
            get { return ResourceManager.GetString("Title_DistanceFromExternalEdgeBarFlange", resourceCulture); }
        }

        internal static string Title_DistanceFromLeftBarEdge
        {
            get { return ResourceManager.GetString("Title_DistanceFromLeftBarEdge", resourceCulture); }
        }

        internal static string Title_DistanceFromLowerBarAxis
        {
            get { return ResourceManager.GetString("Title_DistanceFromLowerBarAxis", resourceCulture); }
        }

        internal static string Title_DistanceFromLowerBarEdge
        {
            get { return ResourceManager.GetString("Title_DistanceFromLowerBarEdge", resourceCulture); }
        }

        internal static string Title_DistanceFromRightBarAxis
        {
            get { return ResourceManager.GetString("Title_DistanceFromRightBarAxis", resourceCulture); }
        }

        internal static string Title_DistanceFromRightBarEdge
        {
            get { return ResourceManager.GetString("Title_DistanceFromRightBarEdge", resourceCulture); }
        }

        /// <summary>
        /// The last property; adding a text means adding the key to the Texts resources as well as
        /// a property of that name here.
        /// </summary>
        internal static string Title_DistanceFromUpperBarEdge
        {
            get { return ResourceManager.GetString("Title_DistanceFromUpperBarEdge", resourceCulture); }
        }
    }
}
