using ROBarNormDbLib;
using System.Collections.Generic;

namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// Wrapper class for the bar norm database COM library.
    /// </summary>
    internal class RobotBarNormDb
    {
        #region Fields
        private bool isLoaded = false;

        /// <summary>
        /// Accuracy of numbers comparison.
        /// </summary>
        public const double RC_BAR_DIAM_EPS = 0.0001;
        /// <summary>
        /// Inch to meter multiplier constant.
        /// </summary>
        public const double IN2M = 0.0254;
        /// <summary>
        /// Millimeter to meter multiplier constant.
        /// </summary>
        public const double MM2M = 0.001;

        private struct SDiamLen
        {
            public double BendDiam;
            public double HookLength;

            public SDiamLen(double d)
            {
                BendDiam = d;
                HookLength = 0;
            }
            public SDiamLen(double d, double l)
            {
                BendDiam = d;
                HookLength = l;
            }
        }

        /// <summary>
        /// Cache of values from the database, in metres, with the bend diameter stored before the
        /// bar diameter is added.
        /// </summary>
        private Dictionary<string, SDiamLen> barNormHooks = new Dictionary<string, SDiamLen>();

        /// <summary>
        /// COM access to the underlying library.
        /// </summary>
        public BarNormDbAccess Access = new BarNormDbAccessClass();
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether a bar norm DB is currently loaded.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return isLoaded;
            }
            set
            {
                isLoaded = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns whether the steel specified is smooth or ribbed.
        /// </summary>
        /// <param name="steelName">Steel type.</param>
        /// <returns>True if bars of the steel specified are ribbed.</returns>
        public bool IsSteelRibbed(string steelName)
        {
            if (IsLoaded)
            {
                int steelSize = Access.SteelSize();
                for (int i = 0; i < steelSize; ++i)
                {
                    if (Access.GetSteel(i) == steelName)
                    {
                        // A zero IsPlain value for the first diameter of the matching steel means
                        // ribbed bars.
                        return (Access.GetSteelDiam_IsPlain(i,0)==0);
                    }
                }
            }
            // Also returned when no database is loaded or the steel name is not found.
            return false;
        }

        /// <summary>
        /// Opens a new bar norm database.
        /// </summary>
        /// <param name="path">DB file path.</param>
        /// <returns>True on success.</returns>
        public bool Open(string path)
        {
            // A negative Load result means failure. Cached hooks from any previous database are
            // dropped before loading.
            barNormHooks.Clear();
            isLoaded = Access.Load(path) >= 0;
            return isLoaded;
        }

        /// <summary>
        /// Closes the current bar norm database.
        /// </summary>
        public void Close()
        {
            isLoaded = false;
            // Cached hooks belong to the closed database, so they are dropped.
            barNormHooks.Clear();
        }

        /// <summary>
        /// Routine computing bar bend diameter for a hook.
        /// </summary>
        /// <param name="steelName">Steel type name.</param>
        /// <param name="isRibbed">Flag whether the steel is ribbed (or smooth).</param>
        /// <param name="diam">Bar diameter.</param>
        /// <param name="angDeg">Hook angle in degrees.</param>
        /// <returns>Bar bend diameter.</returns>
        public double GetBarHookBendDiam(string steelName, bool isRibbed, double diam, double angDeg)
        {
            double hookLen = 0, axeBendDiam = 0;
            // The database query takes a smooth flag, so the ribbed flag is inverted here. The
            // last argument requests hook values, as opposed to GetBarBendDiam.
            NORM_Hook(steelName, !isRibbed, false, diam, angDeg, out axeBendDiam, out hookLen, false, true);
            return axeBendDiam;
        }

        /// <summary>
        /// Routine computing bar hook length.
        /// </summary>
        /// <param name="steelName">Steel type name.</param>
        /// <param name="isRibbed">Flag whether the steel is ribbed (or smooth).</param>
        /// <param name="diam">Bar diameter.</param>
        /// <param name="angDeg">Hook angle in degrees.</param>
        /// <returns>Bar hook length.</returns>
        public double GetBarHookLength(string steelName, bool isRibbed, double diam, double angDeg)
        {
            double hookLen = 0, axeBendDiam = 0;
            NORM_Hook(steelName, !isRibbed, false, diam, angDeg, out axeBendDiam, out hookLen, false, true);
            return hookLen;
        }

        /// <summary>
        /// Routine computing stirrup hook length.
        /// </summary>
        /// <param name="steelName">Steel type name.</param>
        /// <param name="isRibbed">Flag whether the steel is ribbed (or smooth).</param>
        /// <param name="diam">Bar diameter.</param>
        /// <param name="angDeg">Hook angle in degrees.</param>
        /// <returns>Stirrup hook length.</returns>
        public double GetStirrupHookLength(string steelName, bool isRibbed, double diam, double angDeg)
        {
            double hookLen = 0, axeBendDiam = 0;
            NORM_Hook(steelName, !isRibbed, true, diam, angDeg, out axeBendDiam, out hookLen, false, true);
            return hookLen;
        }

        /// <summary>
        /// Routine computing stirrup bend diameter.
        /// </summary>
        /// <param name="steelName">Steel type name.</param>
        /// <param name="isRibbed">Flag whether the steel is ribbed (or smooth).</param>
        /// <param name="diam">Bar diameter.</param>
        /// <param name="angDeg">Hook angle in degrees.</param>
        /// <returns>Stirrup bend diameter.</returns>
        public double GetStirrupBendDiam(string steelName, bool isRibbed, double diam, double angDeg)
        {
            double hookLen = 0, axeBendDiam = 0;
            NORM_Hook(steelName, !isRibbed, true, diam, angDeg, out axeBendDiam, out hookLen, false, true);
            return axeBendDiam;
        }

        /// <summary>
        /// Routine computing bar axe bend diameter.
        /// </summary>
        /// <param name="steelName">Steel type name.</param>
        /// <param name="isRibbed">Flag whether the steel is ribbed (or smooth).</param>
        /// <param name="diam">Bar diameter.</param>
        /// <param name="angDeg">Hook angle in degrees.</param>
        /// <returns>Bar axe bend diameter.</returns>
        public double GetBarBendDiam(string steelName, bool isRibbed, double diam, double angDeg)
        {
            double hookLen = 0, axeBendDiam = 0;
            // The last argument is false, so this reads the plain bend diameter rather than the
            // hook bend diameter.
            NORM_Hook(steelName, !isRibbed, false, diam, angDeg, out axeBendDiam, out hookLen, false, false);
            return axeBendDiam;
        }

        /// <summary>
        /// Results come back in metres, and the bend diameter is measured at the bar axis. Returns
        /// false and zero outputs when no database is loaded.
        /// </summary>
        private bool NORM_Hook(
            string steelName, bool isPlain,
            bool isStirrup, double diam, double angDeg,
            out double axeBendDiam, out double hookLen, bool isSeismic, bool isHook)
        {
            hookLen = 0;
            axeBendDiam = 0;
            if (IsLoaded)
            {
                bool isMetric = Access.IsMetric() != 0;
                // The key joins every input that changes the result, so two calls differing in any
                // one of them get separate cache entries. The parts are concatenated without
                // separators and formatted with the current culture.
                string key = steelName.ToString() + isPlain.ToString() + diam.ToString() + angDeg.ToString() + isSeismic.ToString()+isStirrup.ToString()+ isHook.ToString();
                if (!barNormHooks.ContainsKey(key))
                {
                    int cntSteel = Access.SteelSize();
                    if (cntSteel > 0)
                    {
                        int steel = 0;
                        for (; steel < cntSteel; ++steel)
                        {
                            string steel_Name = Access.GetSteel(steel);
                            // A steel matches only when both its name and its smooth/ribbed flag
                            // of diameter 0 agree with the request.
                            if (Access.GetSteelDiam_IsPlain(steel,0) != 0 == isPlain && steel_Name == steelName)
                            {
                                break;
                            }
                        }
                        // An unknown steel name falls back to the first steel in the database
                        // instead of failing.
                        if (steel == cntSteel) steel = 0;

                        // The database takes -1 for true and 0 for false. These flags are set on
                        // the shared access object before the diameter and hook queries that
                        // follow.
                        Access.SetIsStirrup(isStirrup ? -1 : 0);
                        Access.SetIsSeismic(isSeismic ? -1 : 0);

                        int cntDiam = Access.Steel_DiamSize(steel);
                        if (cntDiam > 0)
                        {
                            int closestDia_idx = -1;
                            double closestDia = 0;
                            int diam_idx = 0;
                            for (; diam_idx < cntDiam; ++diam_idx)
                            {
                                // Database diameters are in millimetres or inches, depending on
                                // IsMetric, and are scaled to metres to compare with the requested
                                // diameter.
                                double currDiam = Access.GetSteelDiam(steel, diam_idx) * (isMetric ? MM2M : IN2M);
                                // An exact match within 0.0001 m stops the search; otherwise the
                                // loop tracks the nearest listed diameter.
                                if (System.Math.Abs(currDiam - diam) < RC_BAR_DIAM_EPS) break;
                                if (closestDia_idx == -1 || System.Math.Abs(currDiam - diam) < System.Math.Abs(closestDia - diam))
                                {
                                    closestDia = currDiam;
                                    closestDia_idx = diam_idx;
                                }
                            }
                            // With no match inside the tolerance, the nearest diameter is used.
                            // For example, a 0.0155 m request against 0.012 m and 0.016 m entries
                            // picks 0.016 m.
                            if (diam_idx == cntDiam) diam_idx = closestDia_idx;
                            double units = isMetric ? MM2M : IN2M;
                            // A plain bend diameter has no hook length, so it is stored with a
                            // length of zero.
                            if (isHook == false)
                            {
                                SDiamLen el = new SDiamLen(
                                    Access.GetSteelDiam_BendDiam(steel, diam_idx) * units);
                                barNormHooks[key] = el;
                            }
                            else
                            {
                                int hookAngSize = Access.HookAngleSize();
                                if (hookAngSize > 0)
                                {
                                    int hookAng = 0;
                                    for (; hookAng < hookAngSize; ++hookAng)
                                    {
                                        // Angles are compared after rounding to whole degrees, so
                                        // 89.6 and 90 match.
                                        if (System.Math.Round(Access.GetHookAngle(hookAng)) == System.Math.Round(angDeg))
                                            break;
                                    }
                                    // An angle not listed in the database falls back to the first
                                    // hook angle.
                                    if (hookAng == hookAngSize) hookAng = 0;
                                    SDiamLen el = new SDiamLen(
                                        Access.GetSteelDiam_HookBendDiam(steel, diam_idx) * units,
                                        Access.GetSteelDiam_HookLength(steel, diam_idx, hookAng)* units);
                                    // In this mode the stored length includes the bend, so half
                                    // the bend diameter plus the bar diameter is subtracted. For
                                    // example, 0.200 - (0.064 * 0.5 + 0.016) = 0.152 m.
                                    if (Access.GetHookLenMode() == 1)
                                    {
                                        el.HookLength -= el.BendDiam * 0.5 + diam;
                                    }
                                    barNormHooks[key] = el;
                                }
                            }
                        }
                    }
                }
                // If the lookup above stored nothing (no steels, no diameters or no hook angles),
                // the key is absent here and the indexer throws KeyNotFoundException.
                SDiamLen axeBendDiam_hookLen = barNormHooks[key];
                double __axeBendDiam = axeBendDiam_hookLen.BendDiam;
                // The cached value is the inner bend diameter; adding the bar diameter gives the
                // diameter at the bar axis, e.g. 0.064 m + 0.016 m = 0.080 m.
                __axeBendDiam += diam;
                axeBendDiam = __axeBendDiam;
                hookLen = axeBendDiam_hookLen.HookLength;
                // True only when the database gave a non-zero bend diameter or hook length.
                return axeBendDiam_hookLen.BendDiam != 0 || axeBendDiam_hookLen.HookLength != 0;
            }
            return false;
        }
        #endregion
    }
}
