using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace REX.Common.Revit.Concrete
{
    /// <summary>
    /// class to store and pass data to "DrawBars_"-methods
    /// </summary>
    internal class DataDrawBars
    {
        /// <summary>
        /// from Radius to Radius = circle, from StartAngle to EndAngle as EndParam => Arch
        /// </summary>
        public REXTypeRebar Types;
        /// <summary>
        /// Only meaningful for circle and arc shapes; a straight bar keeps the default of 0.
        /// </summary>
        public double Radius;
        public double StartAng;
        public double EndAng;
        public XYZ Normal;
        public XYZArray Geom;
        public RebarBarType[] Rebar;
        public RebarHookType[] Hooks;
        public REXTypeHookOrient[] HooksOrient;
        public Element HostObj;
        public bool IsStirrup;
        public XYZ DistrDir;
        public double Height;
        public double Pitch;

        #region Methods

        /// <summary>
        /// for Stirrup Rebars. If False: this are landing Rebars => Orientation3 = Extern.
        /// !!!this method needs a Normal for Stirrup in clockwise direction (3, 6, 9, 0)
        /// and in counter clockwise direction (9, 6, 3, 0)!!!
        /// </summary>
        /// <returns></returns>
        public RebarHookOrientation RevitHooksOrient(int Index)
        {
            #region Checks

            //since this property is only available in the Revit API,
            //no checks are necessary at this point
            //result: OK

            #endregion

            if (HooksOrient[Index] == REXTypeHookOrient.Orient0 ||
                HooksOrient[Index] == REXTypeHookOrient.Orient3)
            {
                // Orient0 and Orient3 both become Left; every other value, including any added to
                // the enum later, becomes Right.
                return RebarHookOrientation.Left;
            }    
            else
            {
                return RebarHookOrientation.Right;
            }    
        }

        #endregion
        #region Constructors

        /// <summary>
        /// standard constructor
        /// </summary>
        public DataDrawBars()
        {
            #region Checks

            //each case has been checked for wheter the data is useful or not
            //result: OK

            #endregion

            Radius = 0;   
            // A new instance describes a straight bar until Types is set otherwise.
            Types = REXTypeRebar.isLine;
            // new XYZ() is the zero vector, so Normal and DistrDir have no direction until they
            // are assigned.
            Normal = new XYZ();
            Geom = new XYZArray();
            Rebar = null;
            Hooks = null;
            // Rebar, Hooks and HooksOrient start as null, so they must be filled before
            // RevitHooksOrient is called or indexing them throws.
            HooksOrient = null;   
            IsStirrup = false;    
            StartAng = 0;    
            EndAng = 0;    
            DistrDir = new XYZ();    
            Height = 0;
            Pitch = 0;
        }

        #endregion
    }
}
