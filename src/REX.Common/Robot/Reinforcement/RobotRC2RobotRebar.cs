/*
 * Turns Robot reinforcement objects (a single RCReinforcingBar or a one-based RCReinforcingBars
 * collection) into RobotRebar instances, each filled by RobotRebar.GetFromRobot. The list
 * converters then pass their result through FindSameBars. That method folds bars that compare
 * equal into one object holding all their insertion points, so callers get one entry per distinct
 * bar. A null input yields null, and so does an empty collection, rather than an empty list.
 */
using System.Collections.Generic;
using Autodesk.REX.Framework;
using butl;

namespace REX.Common.Robot.Reinforcement
{
    internal class RobotRC2RobotRebar
    {
       
        #region Public methods

        public RobotRebar ConvertBar(RCReinforcingBar _RCbar, string _RobotVersion)
        {
            if (_RCbar == null)
                return null;

            RobotRebar rebar = new RobotRebar();
            rebar.GetFromRobot(_RCbar);
            return rebar;
        }

        public List<RobotRebar> ConvertBars(RCReinforcingBars _RCbars, string _RobotVersion)
        {
            if (_RCbars == null)
                return null;

            if (_RCbars.Count > 0)
            {
                List<RobotRebar> bars = new List<RobotRebar>();
                      
                // The Robot collection is indexed from 1 to Count, so the loop bounds are
                // one-based.
                for (int i = 1; i <= _RCbars.Count; i++)
                {
                     RobotRebar rebar = new RobotRebar();
                     rebar.GetFromRobot(_RCbars[i]);
                     bars.Add(rebar);
                }

                if (bars.Count > 0)
                    FindSameBars(ref bars);

                return bars;
            }

            return null;
        }

        public List<RobotRebar> ConvertBars(RCReinforcingBars _RCbars, string _RobotVersion, IREXProgress _Progress)
        {
            if (_RCbars == null)
                return null;
            
            if (_RCbars.Count > 0)
            {
                List<RobotRebar> bars = new List<RobotRebar>();

               
                for (int i = 1; i <= _RCbars.Count; i++)
                {
                    RobotRebar rebar = new RobotRebar();
                    rebar.GetFromRobot(_RCbars[i]);
                    bars.Add(rebar);
                    
                    // When a progress object is supplied, it advances one step per converted bar,
                    // so it should be sized to the collection's Count.
                    if (_Progress != null)
                        _Progress.Step();
                }

                if (bars.Count > 0)
                    FindSameBars(ref bars);

                return bars;
            }

            return null;
        }

        /// <summary>
        /// Repeatedly scans all pairs. At the first distinct pair where bar0 == bar1 holds, it
        /// appends bar1's insertion points to bar0, removes bar1 and restarts, until a full pass
        /// finds no match. Returns true when the list had two or more bars, false otherwise.
        /// Example: A, B, A' with A == A' ends as A, B, with A holding both sets of insertion
        /// points.
        /// </summary>
        public bool FindSameBars(ref List<RobotRebar> _bars)
        {
            if (_bars.Count > 1)
            {
                bool recheck = true;

                while (recheck)
                {
                    recheck = false;

                    foreach (RobotRebar bar0 in _bars)
                    {
                        int i = -1;

                        foreach (RobotRebar bar1 in _bars)
                        {
                            i++;

                            if (!object.ReferenceEquals(bar0, bar1))
                            {
                                if (bar0 == bar1)
                                {
                                    foreach (RobotPoint pnt in bar1.InsPnt)
                                        bar0.InsPnt.Add(pnt);

                                    // Both loops break right after RemoveAt because continuing a
                                    // List enumeration after it changes throws
                                    // InvalidOperationException. The outer while then restarts the
                                    // scan on the shortened list.
                                    _bars.RemoveAt(i);
                                    recheck = true;
                                    break;
                                }
                            }
                        }

                        if (recheck)
                            break;
                    }
                }

                return true;
            }

            return false;
        }

        #endregion
    }
}
