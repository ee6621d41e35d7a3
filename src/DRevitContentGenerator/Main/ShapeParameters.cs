/*
 * Holds eight boolean flags, all true when default-constructed. The copy constructor copies each
 * flag, so later changes to the copy leave the pattern unchanged.
 */
using REX.Common.Modules.XML;
using REX.DRevitContentGenerator.Main;


namespace REX.DRevitContentGenerator.Main
{
    class ShapeParameters 
    {
        public bool standard;
        public bool stirrup;
        public bool angle0;
        public bool angle90;
        public bool angle135;
        public bool angle180;
        public bool left;
        public bool right;
        public ShapeParameters()
        {
            standard = true;
            stirrup = true;
            angle0 = true;
            angle90 = true;
            angle135 = true;
            angle180 = true;
            left = true;
            right = true;
        }

        /// <summary>
        /// pattern must not be null, since each flag is read from it.
        /// </summary>
        public ShapeParameters(ShapeParameters pattern)
        {
            standard = pattern.standard;
            stirrup = pattern.stirrup;
            angle0 = pattern.angle0;
            angle90 = pattern.angle90;
            angle135 = pattern.angle135;
            angle180 = pattern.angle180;
            left = pattern.left;
            right = pattern.right;
        }
    }
}
