using DM2008Steel.DM2008GenericBar;
using RobotOM;

namespace DM2008Steel.DM2008MRFColumns
{
    public partial class MRFColumn
    {
        /// <summary>
        /// Takes the plan directions of the column's local y and z axes from the bar's local system
        /// (rows 2 and 3 of Robot's local matrix); beams framing into the top node are sorted by them.
        /// </summary>
        private void InitializeHorizontalDirection()
        {
            double xx, xy, xz, yx, yy, yz, zx, zy, zz;
            ((IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber)).GetLocalMtx(out xx, out xy, out xz, out yx, out yy, out yz, out zx, out zy, out zz);
            localYAxisHorizontalDirection = new HorizontalDirection(yx, yy);
            localZAxisHorizontalDirection = new HorizontalDirection(zx, zy);
        }
    }
}
