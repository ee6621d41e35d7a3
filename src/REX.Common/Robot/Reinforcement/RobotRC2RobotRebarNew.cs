/*
 * Converts reinforcing-bar collections read through RobotOM into lists of RobotRebarNew objects,
 * then merges bars that compare equal so that one bar carries all of their insertion points. Each
 * conversion loop walks the 1-based collection and drops bars that throw or fail to read. Most
 * loops also reuse the previously read bar for a run of adjacent bars with the same ROBarEditorId,
 * copying and updating it instead of reading it again. Methods ending in 2 differ only in merging
 * with IsEqual2 instead of the == operator. A null or empty input collection yields null rather
 * than an empty list.
 */
using System;
using System.Collections.Generic;
using REX.Common;
using RobotOM;
namespace REX.Common.Robot.Reinforcement
{
    class RobotRC2RobotRebarNew
    {
        /// <summary>
        /// Returns null for a null bar; otherwise fills a new RobotRebarNew through GetFromRobot
        /// and returns it without checking that call's result.
        /// </summary>
        public RobotRebarNew ConvertBar(butl.RCReinforcingBar _RCbar)
        {
            if (_RCbar == null) return null;
            RobotRebarNew robBar = new RobotRebarNew();

            robBar.GetFromRobot(_RCbar);
            return robBar;
        }
        /// <summary>
        /// Returns null when the collection is null or empty; otherwise returns a list, which may
        /// itself be empty if every bar is parametric or fails to convert.
        /// </summary>
        public List<RobotRebarNew> ConvertAbtitraryBars(butl.IRCReinforcement reinf, RobotOM.IRConcrReinforcingBars _RCbars)
        {
            if (_RCbars == null) return null;
            if (_RCbars.Count > 0)
            {
                List<RobotRebarNew> _bars = new List<RobotRebarNew>();
                bool ok = true;
                int lastbarId = 0;
                RobotRebarNew lastBar = null;
                // The collection is indexed from 1, so the loop runs from 1 to Count inclusive.
                for (int i = 1; i <= _RCbars.Count; i++)
                {
                    // Only non-parametric bars are converted; parametric ones are skipped without
                    // any other effect.
                    if (!_RCbars[i].IsParametric)
                    {
                        RobotRebarNew robBar = null;
                        ok = true;
                        try
                        {
                            // Only adjacent bars form a run: ids 5, 5, 7, 5 give one fresh read
                            // for the first two, then fresh reads for 7 and for the last 5.
                            int _id = _RCbars[i].ROBarEditorId;
                            if (_id == lastbarId)
                            {
                                // The new bar starts as a copy of lastBar and is then updated from
                                // the current Robot bar, with lastBar passed in as the reference.
                                robBar = new RobotRebarNew(lastBar);
                                robBar.UpdateFromRobot(_RCbars[i] as butl.RCReinforcingBar, lastBar);
                            }
                            else
                            {
                                robBar = new RobotRebarNew();
                                robBar.GetFromRobot(reinf, _RCbars[i]);
                                // Point set 0 is corrected only on a fresh read; bars built in the
                                // branch above get no CorrectPoints call here.
                                robBar.SetBarPoints(0, robBar.CorrectPoints(robBar.GetBarPoints(0)));
                                // lastbarId and lastBar change only on a fresh read, so every bar
                                // in a run is built from the first bar of that run.
                                lastbarId = _id;
                                lastBar = robBar;
                            }
                        }
                        catch (Exception)
                        {
                            // The exception is swallowed, the bar is left out, and lastbarId and
                            // lastBar keep their previous values.
                            ok = false;
                        }
                        if (ok)
                        {
                            _bars.Add(robBar);
                        }
                    }
                }

                if (_bars.Count > 0)
                {
                    // Merging happens in place on the list that is returned.
                    FindSameBars(ref _bars);
                }
                return _bars;
            }
            else return null;
        }

        /// <summary>
        /// Identical to ConvertAbtitraryBars except that duplicates are merged with FindSameBars2,
        /// that is with IsEqual2 instead of the == operator.
        /// </summary>
        public List<RobotRebarNew> ConvertAbtitraryBars2(butl.IRCReinforcement reinf, RobotOM.IRConcrReinforcingBars _RCbars)
        {
            if (_RCbars == null) return null;
            if (_RCbars.Count > 0)
            {
                List<RobotRebarNew> _bars = new List<RobotRebarNew>();
                bool ok = true;
                int lastbarId = 0;
                RobotRebarNew lastBar = null;
                for (int i = 1; i <= _RCbars.Count; i++)
                {
                    if (!_RCbars[i].IsParametric)
                    {
                        RobotRebarNew robBar = null;
                        ok = true;
                        try
                        {
                            int _id = _RCbars[i].ROBarEditorId;
                            if (_id == lastbarId)
                            {
                                robBar = new RobotRebarNew(lastBar);
                                robBar.UpdateFromRobot(_RCbars[i] as butl.RCReinforcingBar, lastBar);
                            }
                            else
                            {
                                robBar = new RobotRebarNew();
                                robBar.GetFromRobot(reinf, _RCbars[i]);
                                robBar.SetBarPoints(0, robBar.CorrectPoints(robBar.GetBarPoints(0)));
                                lastbarId = _id;
                                lastBar = robBar;
                            }
                        }
                        catch (Exception)
                        {
                            ok = false;
                        }
                        if (ok)
                        {
                            _bars.Add(robBar);
                        }
                    }
                }

                if (_bars.Count > 0)
                {
                    FindSameBars2(ref _bars);
                }
                return _bars;
            }
            else return null;
        }
        /// <summary>
        /// This simpler overload neither reuses bars by editor id nor corrects points nor catches
        /// exceptions; bars for which GetFromRobot returns false are simply left out.
        /// </summary>
        public List<RobotRebarNew> ConvertBars(butl.RCReinforcement reinf, butl.RCReinforcingBars _RCbars)
        {
            if (_RCbars == null) return null;
            if (_RCbars.Count > 0)
            {
                List<RobotRebarNew> _bars = new List<RobotRebarNew>();
                for (int i = 1; i <= _RCbars.Count; i++)
                {
                    RobotRebarNew robBar = new RobotRebarNew();
                    if (robBar.GetFromRobot(reinf, _RCbars[i]))
                    {
                        _bars.Add(robBar);
                    }
                }
                if (_bars.Count > 0) { FindSameBars(ref _bars); }
                return _bars;
            }
            else return null;
        }
        /// <summary>
        /// Unlike the arbitrary-bar methods, this does not skip parametric bars. A progress object,
        /// if given, is stepped once for each input bar.
        /// </summary>
        public List<RobotRebarNew> ConvertBars(butl.RCReinforcement reinf, butl.RCReinforcingBars _RCbars, Autodesk.REX.Framework.IREXProgress _Progress)
        {
            if (_RCbars == null) return null;
            RobotRebarNew lastBar = null;
            if (_RCbars.Count > 0)
            {
                List<RobotRebarNew> _bars = new List<RobotRebarNew>();
                bool ok = true;
                int lastbarId = 0;
                for (int i = 1; i <= _RCbars.Count; i++)
                {
                    RobotRebarNew robBar = null;
                    ok = true;
                    try
                    {
                        // If the element is not an IRConcrReinforcingBar, the cast yields null and
                        // reading the id throws, so the bar is dropped by the catch below.
                        int _id = (_RCbars[i] as RobotOM.IRConcrReinforcingBar).ROBarEditorId;
                        if (_id == lastbarId)
                        {
                            robBar = new RobotRebarNew(lastBar);
                            robBar.UpdateFromRobot(_RCbars[i] as butl.RCReinforcingBar, lastBar);
                        }
                        else
                        {
                            robBar = new RobotRebarNew();
                            // A false result is turned into an exception so that it follows the
                            // same drop path as a thrown error, leaving lastBar unchanged.
                            if (!robBar.GetFromRobot(reinf, _RCbars[i])) throw new InvalidOperationException();
                            robBar.SetBarPoints(0, robBar.CorrectPoints(robBar.GetBarPoints(0)));
                            lastbarId = _id;
                            lastBar = robBar;
                        }
                    }
                    catch (Exception)
                    {
                        ok = false;
                    }
                    if (ok)
                    {
                        _bars.Add(robBar);
                    }
                    // Step runs for kept and dropped bars alike, so a progress range of Count ends
                    // exactly full.
                    if (_Progress != null) _Progress.Step();
                }

                if (_bars.Count > 0)
                {
                    FindSameBars(ref _bars);
                }
                return _bars;
            }
            else return null;
        }
        /// <summary>
        /// Same as the progress overload of ConvertBars, but duplicates are merged with
        /// FindSameBars2.
        /// </summary>
        public List<RobotRebarNew> ConvertBars2(butl.RCReinforcement reinf, butl.RCReinforcingBars _RCbars, Autodesk.REX.Framework.IREXProgress _Progress)
        {
            if (_RCbars == null) return null;
            if (_RCbars.Count > 0)
            {
                List<RobotRebarNew> _bars = new List<RobotRebarNew>();
                bool ok = true;
                int lastbarId = 0;
                RobotRebarNew lastBar = null;
                for (int i = 1; i <= _RCbars.Count; i++)
                {
                    RobotRebarNew robBar = null;
                    ok = true;
                    try
                    {
                        int _id = (_RCbars[i] as RobotOM.IRConcrReinforcingBar).ROBarEditorId;
                        if (_id == lastbarId)
                        {
                            robBar = new RobotRebarNew(lastBar);
                            robBar.UpdateFromRobot(_RCbars[i] as butl.RCReinforcingBar, lastBar);
                        }
                        else
                        {
                            robBar = new RobotRebarNew();
                            if (!robBar.GetFromRobot(reinf, _RCbars[i])) throw new InvalidOperationException();
                            robBar.SetBarPoints(0, robBar.CorrectPoints(robBar.GetBarPoints(0)));
                            lastbarId = _id;
                            lastBar = robBar;
                        }
                    }
                    catch (Exception)
                    {
                        ok = false;
                    }
                    if (ok)
                    {
                        _bars.Add(robBar);
                    }
                    if (_Progress != null) _Progress.Step();
                }

                if (_bars.Count > 0)
                {
                    FindSameBars2(ref _bars);
                }
                return _bars;
            }
            else return null;
        }

        /// <summary>
        /// Merges bars that compare equal under the == operator into the first of them. Returns
        /// true when the list held at least two bars and false otherwise, in which case nothing is
        /// touched.
        /// </summary>
        public bool FindSameBars(ref List<RobotRebarNew> _bars)
        {
            if (_bars.Count > 1)
            {

                bool exist = true;
                // Each pass merges at most one pair and then restarts, because removing an item
                // while a foreach is enumerating the list would throw. The loop ends after a full
                // pass finds no pair.
                while (exist)
                {
                    exist = false;
                    foreach (RobotRebarNew bar1 in _bars)
                    {
                        int i = -1;
                        foreach (RobotRebarNew bar2 in _bars)
                        {
                            i++;
                            // The reference comparison stops a bar from matching itself, since ==
                            // here compares bars by content rather than identity.
                            if ((object)bar1 != (object)bar2 && bar1 == bar2)
                            {
                                int j = -1;
                                // Each insertion point of bar2 is appended to bar1, and bar2's
                                // point set j is stored at bar1's new last index, so points and
                                // point sets stay aligned. For example, if bar1 has 2 points and
                                // bar2 has 1, bar2's point 0 and set 0 become bar1's index 2.
                                foreach (RobotPoint pnt in bar2.InsPnt)
                                {
                                    j++;
                                    bar1.InsPnt.Add(pnt);
                                    bar1.SetBarPoints(bar1.InsPnt.Count - 1, bar2.GetBarPoints(j));
                                }
                                // i counts inner-loop positions, so it is bar2's index. The break
                                // leaves both loops before either enumerator advances over the
                                // changed list.
                                _bars.RemoveAt(i);
                                exist = true;
                                break;
                            }
                        }
                        if (exist) break;
                    }
                }
                return true;

            }
            else return false;
        }
        /// <summary>
        /// Same merge procedure as FindSameBars, but bars are matched with IsEqual2 instead of the
        /// == operator.
        /// </summary>
        public bool FindSameBars2(ref List<RobotRebarNew> _bars)
        {
            if (_bars.Count > 1)
            {

                bool exist = true;
                while (exist)
                {
                    exist = false;
                    foreach (RobotRebarNew bar1 in _bars)
                    {
                        int i = -1;
                        foreach (RobotRebarNew bar2 in _bars)
                        {
                            i++;
                            // The reference check again excludes self-matches; IsEqual2 decides
                            // whether two distinct bars count as the same.
                            if ((object)bar1 != (object)bar2 && RobotRebarNew.IsEqual2(bar1,bar2))
                            {
                                int j = -1;
                                foreach (RobotPoint pnt in bar2.InsPnt)
                                {
                                    j++;
                                    bar1.InsPnt.Add(pnt);
                                    bar1.SetBarPoints(bar1.InsPnt.Count - 1, bar2.GetBarPoints(j));
                                }
                                // Removes bar2 by its inner-loop index, after which the breaks
                                // restart the scan from the start of the list.
                                _bars.RemoveAt(i);
                                exist = true;
                                break;
                            }
                        }
                        if (exist) break;
                    }
                }
                return true;

            }
            else return false;
        }
    }
}
