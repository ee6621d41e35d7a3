/*
 * Splits a polyline reinforcement bar into overlapping pieces no longer than a maximum length,
 * where consecutive pieces overlap by a lap splice length. Analyze measures each span's chord, the
 * straight part left after bend allowances, and the arc of each bend. Divide walks those values
 * from the first or the last point and cuts wherever the running length passes a target length.
 * SubBar or SubBarReversed builds each cut piece as a new AREXRnfBar, which gets hooks only where
 * it touches an original bar end. Divide either plans a fresh division or replays a list of
 * lengths passed in, and writes the actual lengths back into that same list; it runs Analyze
 * first, so the cached lists always match the current points.
 */
using System;
using System.Collections.Generic;
using REX.Common;
using REX.Common.Geometry;
namespace REX.Common.Reinforcement
{
    /// <summary>
    /// This class is responsible for dividing RnfBar.
    /// </summary>
    internal class AREXRnfDividedBar : AREXRnfBar
    {
        /// <summary>
        /// Pieces built by the last Divide call, in walking order: from the first point, or from
        /// the last point when reversed. The list stays empty when the bar fits in one piece. The
        /// copy constructor deep-copies it, and Transform moves it with the bar.
        /// </summary>
        public List<AREXRnfBar> Segments;

        /// <summary>
        /// Chord length of each span between consecutive points, filled by Analyze; it also bounds
        /// every offset passed to SubBar and SubBarReversed.
        /// </summary>
        private List<double> _seg;
        /// <summary>
        /// Straight part of each span: the chord less half of bend plus diameter at each end that
        /// meets a bend. For example, chords 5 and 3 with bend 0.2 and diameter 0.02 give 4.89 and
        /// 2.89.
        /// </summary>
        private List<double> _straight;
        private List<double> _angle;
        /// <summary>
        /// Arc allowance of each bend, equal to its angle times half of bend plus diameter; entry k
        /// belongs to the bend between span k and span k+1.
        /// </summary>
        private List<double> _angleLen;
        /// <summary>
        /// Divide uses it to reject short requested lengths, and Analyze uses it to mark short end
        /// spans; a new value takes effect at the next Analyze.
        /// </summary>
        private double _minSegmentLen = 0.5;
        private bool _straightBar = false;
        /// <summary>
        /// Sum of all straight parts and bend arcs; it is zero until Analyze has run.
        /// </summary>
        private double _completeLength = 0;
        /// <summary>
        /// One flag per span saying whether the copying passes of Divide may cut inside it.
        /// </summary>
        private List<bool> _forDivision;

        public AREXRnfDividedBar()
        {
            // Starts with an empty RnfBar and no pieces.
            this.rcBar = new RnfBar();
            Segments = new List<AREXRnfBar>();
        }
        public AREXRnfDividedBar(AREXRnfDividedBar Source)
            : base(Source)
        {     
            // Each piece is rebuilt through the AREXRnfBar copy constructor, so the new object
            // holds its own piece instances; the cached analysis lists are not copied and are
            // rebuilt by the next Analyze or Divide.
            Segments = new List<AREXRnfBar>();
            foreach (AREXRnfBar b in Source.Segments)
            {
                Segments.Add(new AREXRnfBar(b));
            }
        }
        public AREXRnfDividedBar(AREXRnfBar Source)
            : base(Source)
        {
            // Only the base bar is taken; pieces appear after Divide.
            Segments = new List<AREXRnfBar>();
        }
        public AREXRnfDividedBar(RnfBar Source)
            : base(Source)
        {
            Segments = new List<AREXRnfBar>();
        }
        public int SegmentCount
        {
            get
            {
                if (Segments != null)
                    return Segments.Count;
                return 0;
            }
        }
        public double MinSegmentLength
        {
            get
            {
                return _minSegmentLen;
            }
            set
            {
                _minSegmentLen = value;
            }
        }
        public double BarLength
        {
            get
            {
                return _completeLength;
            }
        }
        /// <summary>
        /// Divide a bar into segments.
        ///</summary>
        /// <param name="segment">The segment lengths.</param>
        /// <param name="lapsplice">The value of the lapposition.</param>
        /// <param name="maxSegLen">The mac segment length.</param>
        ///<returns>Returns false when the operation cannot be completed.</returns>

        public bool Divide(ref List<double> segment, double lapsplice, double maxSegLen, bool reversed)
        {
            // Rebuilds the cached lists from the current points so that every span index below
            // refers to the present geometry.
            Analyze();

            int nseg = _seg.Count;
            RnfBar bar = GetBar();

            // Every requested length except the last must reach the minimum; the last is left
            // unchecked because the walk recomputes it from whatever remains.
            for (int n = 0; n < segment.Count - 1; n++)
                if (segment[n] < _minSegmentLen)
                    return false;

            // Half of bend plus diameter: the amount trimmed from a span at each end that meets a
            // bend, and the cutoff added when a running length is turned into an offset along a
            // chord.
            double angledLen = 0.5 * (bar.dblBend + bar.dblDiam);
            double segLen = 0;
            double startOffset = 0;
            double endOffset = 0;
            int startIndex = -1;
            int endIndex = -1;

            this.Segments.Clear();

            // An empty list asks for a fresh division; a filled list is replayed as targets,
            // corrected in place and trimmed to one entry per piece.
            if (segment.Count == 0)//new division
            {
                // A bar no longer than the maximum gets no pieces: only its length is added to the
                // list, and Segments stays empty.
                if (this.BarLength > maxSegLen)
                {
                    // Reversed walk from the last span down to the first; offsets are still
                    // measured from point i toward point i+1, so the first piece starts at the
                    // full chord of the last span.
                    if (reversed)
                    {
                        //adding the first segment
                        for (int i = nseg - 1; i >= 0; i--)
                        {
                            if (i == nseg - 1)
                            {
                                startIndex = i;
                                startOffset = _seg[nseg - 1];
                            }
                            segLen += _straight[i];

                            // The check is an if, not a loop, so this pass makes at most one cut
                            // per span. Example: a straight two-point bar of 20, max 12, lap 1:
                            // delta 8 and endOffset 8, so the piece 8–20 is recorded as 12; the
                            // next piece starts at 9 with segLen 9.
                            if (segLen > maxSegLen)
                            {
                                double delta = segLen - maxSegLen;
                                endIndex = i; endOffset = (i < nseg - 1 ? angledLen : 0) + delta;
                                this.Segments.Add(SubBarReversed(startIndex, startOffset, endIndex, endOffset));
                                segment.Add(maxSegLen);
                                // The next piece starts lapsplice further toward the high end than
                                // this cut, so neighbours overlap by lapsplice.
                                startIndex = endIndex; startOffset = endOffset + lapsplice;
                                segLen = (i < nseg - 1 ? angledLen : 0) + startOffset;
                            }
                            // At the first span the last piece is closed at the bar start and its
                            // running length is recorded; for any other span the arc of the bend
                            // before it is added.
                            if (i == 0)
                            {
                                endIndex = i; endOffset = 0;
                                this.Segments.Add(SubBarReversed(startIndex, startOffset, endIndex, endOffset));
                                segment.Add(segLen);
                            }
                            else
                                segLen += _angleLen[i - 1];
                        }
                    }
                    else
                    {
                        //adding the first segment
                        for (int i = 0; i < _seg.Count; i++)
                        {
                            if (i == 0)
                            {
                                startIndex = i;
                                startOffset = 0;
                            }
                            segLen += _straight[i];

                            // Example: a straight two-point bar of 20, max 12, lap 1: delta 8,
                            // endOffset 0 + 20 − 8 = 12, piece 0–12; the next start is 11 and
                            // segLen 9, so the closing piece 11–20 is recorded as 9.
                            if (segLen > maxSegLen)
                            {
                                double delta = segLen - maxSegLen;
                                // The cut's distance from point i is the bend cutoff (only when
                                // the span begins at a bend), plus the straight part, less the
                                // overshoot.
                                endIndex = i; endOffset = (i > 0 ? angledLen : 0) + _straight[i] - delta;
                                this.Segments.Add(SubBar(startIndex, startOffset, endIndex, endOffset));
                                segment.Add(maxSegLen);
                                // The next piece starts lapsplice back from the cut, and segLen
                                // restarts as the length from that start to the end of span i's
                                // straight part.
                                startIndex = endIndex; startOffset = endOffset - lapsplice;
                                segLen = (i > 0 ? angledLen : 0) + _straight[i] - startOffset;
                            }
                            // On the last span the final piece runs to the end of the last chord;
                            // on any other span the arc of the following bend is added.
                            if (i == _seg.Count - 1)
                            {
                                endIndex = i; endOffset = _seg[i];
                                this.Segments.Add(SubBar(startIndex, startOffset, endIndex, endOffset));
                                segment.Add(segLen);
                            }
                            else
                                segLen += _angleLen[i];
                        }
                    }

                }
                else
                    segment.Add(this.BarLength);
            }
            else//copying division
            {
                //all segments are added, the last segments have exceeded maximum length, create a new segment
                int segmentIndex = 0;
                // The planned lengths are summed with one lapsplice taken off for each overlap.
                int segCount = segment.Count;
                double totalSegLen = 0;
                for (int i = 0; i < segCount; i++)
                {
                    totalSegLen += segment[i];
                    if (i < segCount - 1)
                        totalSegLen -= lapsplice;
                }
                // If the length left over is more than the last planned piece could still grow, a
                // maximum-length target is added. Example: complete 30, targets [12,12], lap 1,
                // max 12: total 23, and 7 > 0, so 12 is appended.
                if (_completeLength - totalSegLen > (maxSegLen - segment[segCount - 1]))
                {
                    segment.Add(maxSegLen);               
                    segCount += 1;
                }
                if (reversed)
                {
                    //processing division
                    for (int i = nseg - 1; i >= 0; i--)
                    {
                        if (i == nseg - 1)
                        {
                            startIndex = i;
                            startOffset = _seg[nseg - 1];
                        }
                        segLen += _straight[i];
                        // Spans that are not flagged still add their length but never receive a
                        // cut.
                        if (this._forDivision[i])
                        {
                            bool isFirst = true;
                            // A while loop, so one long span can take several cuts; a cut is made
                            // only once the overshoot passes half a lapsplice.
                            while (segLen > segment[segmentIndex] + 0.5 * lapsplice)
                            {
                                double delta = segLen - segment[segmentIndex];
                                // The overshoot is raised to at least angledLen plus lapsplice on
                                // inner spans, or lapsplice on the last span.
                                if (i < this._seg.Count - 1 && delta < angledLen + lapsplice)
                                    delta = angledLen + lapsplice;
                                else if (i == this._seg.Count - 1 && delta < lapsplice)
                                    delta = lapsplice;

                                endIndex = i;
                                // The bend cutoff applies only to the first cut in a span, and
                                // only when that span is not the last one.
                                double cutoff = i < nseg - 1 & isFirst ? angledLen : 0;
                                endOffset = delta + cutoff;
                                if (isFirst)
                                    isFirst = false;
                                // If the cut falls too close to the span start, it is pushed
                                // forward and the target is lengthened by the same amount.
                                if (endOffset < cutoff + lapsplice)
                                {
                                    double amount = (i < nseg - 1 ? angledLen : 0) + lapsplice - endOffset;
                                    endOffset += amount;
                                    segment[segmentIndex] += amount;
                                }
                                // If the cut plus its lap would run past the chord less the
                                // cutoff, amount is negative: the cut moves back, and the target
                                // changes by the opposite sign.
                                if (endOffset + lapsplice > _seg[i] - cutoff)
                                {
                                    double amount = _seg[i] - cutoff - lapsplice - endOffset;
                                    endOffset += amount;
                                    segment[segmentIndex] -= amount;
                                }

                                bool leaveLoop = false;
                                // When the last planned piece (not the first) can take the whole
                                // overshoot within the maximum, it is lengthened by delta and the
                                // span gets no further cut.
                                if (segmentIndex > 0 && (segmentIndex == segCount - 1) && (segment[segmentIndex] + delta <= maxSegLen))
                                {
                                    segment[segmentIndex] += delta;
                                    endOffset += delta;
                                    leaveLoop = true;
                                }
                                this.Segments.Add(SubBarReversed(startIndex, startOffset, endIndex, endOffset));
                                segmentIndex += 1;
                                // When the planned lengths run out, a maximum-length target is
                                // appended for the next piece.
                                if (segmentIndex > segCount - 1)
                                {
                                    segment.Add(maxSegLen);
                                    segCount += 1;
                                }
                                if (leaveLoop)
                                    break;
                                else
                                {
                                    // The next piece starts lapsplice past the cut, and its
                                    // running length starts from that offset.
                                    startIndex = endIndex; startOffset = endOffset + lapsplice;
                                    segLen = startOffset;
                                }
                            }
                        }
                        // At the first span the final piece closes at the bar start; its entry is
                        // overwritten with the actual running length.
                        if (i == 0)
                        {
                            //last segment                   
                            endIndex = i; endOffset = 0;
                            this.Segments.Add(SubBarReversed(startIndex, startOffset, endIndex, endOffset));
                            if (segment.Count - 1 < segmentIndex)
                                segment.Add(0);

                            segment[segmentIndex] = segLen;
                        }
                        else
                            segLen += _angleLen[i - 1];
                    }
                    // Planned lengths that got no piece are dropped, leaving one entry per piece
                    // built.
                    for (; segmentIndex < segCount - 1; segCount--)
                        segment.RemoveAt(segCount - 1);
                }
                else
                {
                    //processing division
                    for (int i = 0; i < _seg.Count; i++)
                    {
                        if (i == 0)
                        {
                            startIndex = i;
                            startOffset = 0;
                        }
                        segLen += _straight[i];

                        if (_forDivision[i])
                        {
                            // The forward pass cuts as soon as the target is exceeded, with no
                            // half-lap tolerance.
                            while (segLen > segment[segmentIndex])
                            {
                                double delta = segLen - segment[segmentIndex];
                                // When the overshoot is raised to its minimum, the target is
                                // shortened by the increase so the recorded length still matches
                                // the cut.
                                if (i < _seg.Count - 1 && delta < angledLen + lapsplice)
                                {
                                    double deltaNew = angledLen + lapsplice;
                                    segment[segmentIndex] -= deltaNew - delta;
                                    delta = deltaNew;
                                }
                                else if (i == _seg.Count - 1 && delta < lapsplice)
                                {
                                    double deltaNew = lapsplice;
                                    segment[segmentIndex] -= deltaNew - delta;
                                    delta = deltaNew;
                                }

                                endIndex = i;
                                // The bend cutoff applies to every cut in a span that begins at a
                                // bend.
                                double cutoff = i > 0 ? angledLen : 0;
                                endOffset = cutoff + _straight[i] - delta;
                                // These are the same two clamps as in the reversed pass. Here the
                                // negative amount of the upper clamp is added to the target.
                                if (endOffset < cutoff + lapsplice)
                                {
                                    double amount = (i > 0 ? angledLen : 0) + lapsplice - endOffset;
                                    endOffset += amount;
                                    segment[segmentIndex] += amount;
                                }
                                if (endOffset + lapsplice > _seg[i] - cutoff)
                                {
                                    double amount = _seg[i] - cutoff - lapsplice - endOffset;
                                    endOffset += amount;
                                    segment[segmentIndex] += amount;
                                }

                                bool leaveLoop = false;
                                // An overshoot below 0.02 on the last planned piece is absorbed
                                // into that piece, and the span gets no further cut.
                                if (segmentIndex > 0 && (segmentIndex == segCount - 1) && delta < 0.02)
                                {
                                    segment[segmentIndex] += delta;
                                    endOffset += delta;
                                    leaveLoop = true;
                                }

                                this.Segments.Add(SubBar(startIndex, startOffset, endIndex, endOffset));
                                segmentIndex++;
                                if (segmentIndex > segCount - 1)
                                {
                                    segment.Add(maxSegLen);
                                    segCount += 1;
                                }
                                if (leaveLoop)
                                    break;
                                else
                                {
                                    startIndex = endIndex;
                                    // The next piece starts lapsplice back from the cut, and
                                    // segLen becomes the remaining straight length from there.
                                    startOffset = endOffset - lapsplice;
                                    segLen = cutoff + _straight[i] - startOffset;
                                }
                            }
                        }
                        // On the last span the final piece closes at the bar end, and its entry is
                        // replaced by the running length.
                        if (i == _seg.Count - 1)
                        {
                            //last segment                   
                            endIndex = i; endOffset = _seg[i];
                            this.Segments.Add(SubBar(startIndex, startOffset, endIndex, endOffset));
                            if (segment.Count - 1 < segmentIndex)
                                segment.Add(0);

                            segment[segmentIndex] = segLen;
                        }
                        else
                            segLen += _angleLen[i];
                    }
                    // Trailing planned lengths that got no piece are removed.
                    for (; segmentIndex < segCount - 1; segCount--)
                        segment.RemoveAt(segCount - 1);
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a piece that runs forward from (startSegIdx, startSegOffset) to (endSegIdx,
        /// endSegOffset); each offset is a distance from point idx along span idx toward idx+1. It
        /// needs Analyze to have filled _seg, and it returns null when the start index is past the
        /// end index.
        /// </summary>
        private AREXRnfBar SubBar(int startSegIdx, double startSegOffset, int endSegIdx, double endSegOffset)
        {
            RnfBar bar = this.GetBar();
            // The piece starts as a copy of this bar; its points and outline are replaced below,
            // and its hooks are cleared so that only original bar ends keep them.
            AREXRnfBar newBar = new AREXRnfBar(this);
            int currentSegCount = _seg.Count;

            if (startSegIdx > endSegIdx)
            {
                //invalid
                return null;
            }

            RnfBar rBar = newBar.GetBar();
            rBar.intHookStart = 0;
            rBar.intHookEnd = 0;
            rBar.dblHookStartLen = 0;
            rBar.dblHookEndLen = 0;

            // The start hook is kept only when the piece begins exactly at the bar's first point.
            if (startSegIdx == 0 && startSegOffset < REXGeometry.EpsilonDouble)
            {
                rBar.intHookStart = bar.intHookStart;
                rBar.dblHookStartLen = bar.dblHookStartLen;
                rBar.dblHookDirStart = new double[3];
                bar.dblHookDirStart.CopyTo(rBar.dblHookDirStart, 0);
            }
            List<REXxyz> points = new List<REXxyz>();
            REXxyz pt;
            // The start point is the vertex itself, or the vertex moved startSegOffset along the
            // unit direction of its span.
            if (startSegOffset < REXGeometry.EpsilonDouble)
                pt = new REXxyz(REXGeometry.GetXYZ(bar.dblPoints, startSegIdx));
            else
            {
                REXxyz v = new REXxyz(REXGeometry.Subtract(REXGeometry.GetXYZ(bar.dblPoints, startSegIdx + 1), REXGeometry.GetXYZ(bar.dblPoints, startSegIdx)));
                v = REXGeometry.GetUnitVector(v);
                v = REXGeometry.Multiply(v, startSegOffset);
                pt = new REXxyz(REXGeometry.GetXYZ(bar.dblPoints, startSegIdx));
                pt = REXGeometry.Add(pt, v);
            }

            points.Add(pt);
            // The vertices between the two ends are copied; vertex endSegIdx is left out when
            // endSegOffset is about zero.
            for (int i = startSegIdx + 1; i <= endSegIdx; i++)
            {
                if (i == endSegIdx && endSegOffset < REXGeometry.EpsilonDouble)
                    break;
                pt = new REXxyz(REXGeometry.GetXYZ(bar.dblPoints, i));
                points.Add(pt);
            }
            if (endSegOffset > REXGeometry.EpsilonDouble)
            {
                REXxyz v = new REXxyz(REXGeometry.Subtract(REXGeometry.GetXYZ(bar.dblPoints, endSegIdx + 1), REXGeometry.GetXYZ(bar.dblPoints, endSegIdx)));
                v = REXGeometry.GetUnitVector(v);
                v = REXGeometry.Multiply(v, endSegOffset);
                pt = new REXxyz(REXGeometry.GetXYZ(bar.dblPoints, endSegIdx));
                pt = REXGeometry.Add(pt, v);
                points.Add(pt);
            }

            // The end hook is kept only when the piece ends at the full length of the last chord.
            if (endSegIdx == currentSegCount - 1 && Math.Abs(endSegOffset - _seg[currentSegCount - 1]) < REXGeometry.EpsilonDouble)
            {
                rBar.intHookEnd = bar.intHookEnd;
                rBar.dblHookEndLen = bar.dblHookEndLen;
                rBar.dblHookDirEnd = new double[3];
                bar.dblHookDirEnd.CopyTo(rBar.dblHookDirEnd, 0);
            }


            // Points are stored as flat x, y, z triples, and the outline gets the same points.
            rBar.intNumPts = points.Count;
            rBar.dblPoints = new double[rBar.intNumPts * 3];
            for (int i = 0; i < points.Count; i++)
            {
                REXxyz p = points[i];
                rBar.dblPoints[i * 3] = p.x;
                rBar.dblPoints[(i * 3) + 1] = p.y;
                rBar.dblPoints[(i * 3) + 2] = p.z;
            }
            rBar.intNumOutlnPts = rBar.intNumPts;
            rBar.dblOutline = new double[rBar.intNumPts * 3];
            rBar.dblPoints.CopyTo(rBar.dblOutline, 0);

            newBar.SetBar(rBar);

            return newBar;


        }
        /// <summary>
        /// Builds a piece for the reversed walk, where the start lies at a span index no lower than
        /// the end. Points still run from the low end (endSegIdx, endSegOffset) to the high end, so
        /// the piece keeps the original direction; it returns null when startSegIdx is less than
        /// endSegIdx.
        /// </summary>
        private AREXRnfBar SubBarReversed(int startSegIdx, double startSegOffset, int endSegIdx, double endSegOffset)
        {

            RnfBar bar = this.GetBar();
            AREXRnfBar newBar = new AREXRnfBar(this);
            int currentSegCount = _seg.Count;

            if (startSegIdx < endSegIdx)
            {
                //invalid
                return null;
            }

            RnfBar rBar = newBar.GetBar();
            rBar.intHookStart = 0;
            rBar.intHookEnd = 0;
            rBar.dblHookStartLen = 0;
            rBar.dblHookEndLen = 0;

            // A start at the full length of the last chord is the original bar end, so its hook
            // goes to the piece's end hook, which matches the unreversed point order.
            if (startSegIdx == currentSegCount - 1 && Math.Abs(startSegOffset - _seg[currentSegCount - 1]) < REXGeometry.EpsilonDouble)
            {
                rBar.intHookEnd = bar.intHookEnd;
                rBar.dblHookEndLen = bar.dblHookEndLen;
                rBar.dblHookDirEnd = new double[3];
                bar.dblHookDirEnd.CopyTo(rBar.dblHookDirEnd, 0);
            }
            if (endSegIdx == 0 && endSegOffset < REXGeometry.EpsilonDouble)
            {
                rBar.intHookStart = bar.intHookStart;
                rBar.dblHookStartLen = bar.dblHookStartLen;
                rBar.dblHookDirStart = new double[3];
                bar.dblHookDirStart.CopyTo(rBar.dblHookDirStart, 0);
            }
            List<REXxyz> points = new List<REXxyz>();
            REXxyz pt;
            if (endSegOffset < REXGeometry.EpsilonDouble)
                pt = new REXxyz(REXGeometry.GetXYZ(bar.dblPoints, endSegIdx));
            else
            {
                REXxyz v = new REXxyz(REXGeometry.Subtract(REXGeometry.GetXYZ(bar.dblPoints, endSegIdx + 1), REXGeometry.GetXYZ(bar.dblPoints, endSegIdx)));
                v = REXGeometry.GetUnitVector(v);
                v = REXGeometry.Multiply(v, endSegOffset);
                pt = new REXxyz(REXGeometry.GetXYZ(bar.dblPoints, endSegIdx));
                pt = REXGeometry.Add(pt, v);
            }

            points.Add(pt);
            for (int i = endSegIdx + 1; i < startSegIdx + 1; i++)
            {
                if (i == startSegIdx && startSegOffset < REXGeometry.EpsilonDouble)
                    break;
                pt = new REXxyz(REXGeometry.GetXYZ(bar.dblPoints, i));
                points.Add(pt);
            }
            // When startSegOffset equals the last chord's length, the high end is taken directly
            // as vertex startSegIdx+1. The check compares with the last chord whatever startSegIdx
            // is.
            if (Math.Abs(startSegOffset - _seg[currentSegCount - 1]) < REXGeometry.EpsilonDouble)
            {
                pt = new REXxyz(REXGeometry.GetXYZ(bar.dblPoints, startSegIdx + 1));
            }
            else
            {
                REXxyz v = new REXxyz(REXGeometry.Subtract(REXGeometry.GetXYZ(bar.dblPoints, startSegIdx + 1), REXGeometry.GetXYZ(bar.dblPoints, startSegIdx)));
                v = REXGeometry.GetUnitVector(v);
                v = REXGeometry.Multiply(v, startSegOffset);
                pt = new REXxyz(REXGeometry.GetXYZ(bar.dblPoints, startSegIdx));
                pt = REXGeometry.Add(pt, v);
            }

            points.Add(pt);
            rBar.intNumPts = points.Count;
            rBar.dblPoints = new double[rBar.intNumPts * 3];
            for (int i = 0; i < points.Count; i++)
            {
                REXxyz p = points[i];
                rBar.dblPoints[i * 3] = p.x;
                rBar.dblPoints[(i * 3) + 1] = p.y;
                rBar.dblPoints[(i * 3) + 2] = p.z;
            }
            rBar.intNumOutlnPts = rBar.intNumPts;
            rBar.dblOutline = new double[rBar.intNumPts * 3];
            rBar.dblPoints.CopyTo(rBar.dblOutline, 0);

            newBar.SetBar(rBar);

            return newBar;


        }

        /// <summary>
        /// Analyzes the straights, bends and angle values of the bars.
        /// </summary>
        public bool Analyze()
        {
            // One pass over the spans fills the chord, angle, arc and straight lists. The lengths
            // are then summed and the cut flags set, and every list is replaced, not appended to.
            RnfBar bar = this.GetBar();
            _seg = new List<double>();
            _straight = new List<double>();
            _angle = new List<double>();
            _angleLen = new List<double>();
            //Check if the bar is straight
            _straightBar = bar.intNumPts == 2;
            REXxyz buffer1 = null, buffer2 = null;

            for (int i = 0; i < bar.intNumPts - 1; i++)
            {
                double[] pt1 = REXGeometry.GetXYZ(bar.dblPoints, i);
                double[] pt2 = REXGeometry.GetXYZ(bar.dblPoints, i + 1);

                double dist = REXGeometry.GetDistance(pt1, pt2);
                _seg.Add(dist);

                // Span i's direction is compared with the previous span's direction to give the
                // bend angle between them.
                buffer2 = new REXxyz(REXGeometry.Subtract(pt2, pt1));

                if (buffer1 != null)
                {
                    double angle = REXGeometry.AngleBetween(buffer1, buffer2);
                    _angle.Add(angle);
                    _angleLen.Add(angle * 0.5 * (bar.dblBend + bar.dblDiam));
                }
                // The chord is trimmed once when a bend precedes the span and once when another
                // span follows it; a two-point bar keeps its full chord.
                double len = dist;
                if (_angle.Count > 0)
                    len -= 0.5 * (bar.dblBend + bar.dblDiam);
                if (i < bar.intNumPts - 2)
                    len -= 0.5 * (bar.dblBend + bar.dblDiam);
                _straight.Add(len);
                buffer1 = buffer2;
            }

            _completeLength = 0;
            foreach (double d in _straight)
                _completeLength += d;

            foreach (double d in _angleLen)
                _completeLength += d;

            int nseg = _seg.Count;
            _forDivision = new List<bool>();

            // On a straight bar every span can be cut. On a bent bar an end span is excluded when
            // its straight part is below the minimum, and inner spans are always included.
            if (_straightBar)
            {
                for (int i = 0; i < nseg; i++)
                    _forDivision.Add(true);
            }
            else
            {
                for (int i = 0; i < nseg; i++)
                {
                    if ((i == 0) || (i == nseg - 1))
                    {
                        if (_straight[i] < _minSegmentLen)
                            _forDivision.Add(false);
                        else
                            _forDivision.Add(true);
                    }
                    else
                        _forDivision.Add(true);
                }
            }

            return true;


        }

        /// <summary>
        /// Gets the maximum segment lengths.
        /// </summary>
        /// <param name="segmentCount">The number of wanted segments.</param>
        public List<double> GetMaxSegmentLen(int segmentCount)
        {
            List<double> maxSegLen = new List<double>();
            return maxSegLen;
        }

        /// <summary>
        /// Gets the minimum segment lengths.
        /// </summary>
        /// <param name="segmentCount">The number of wanted segments.</param>
        public List<double> GetMinSegmentLen(int segmentCount)
        {
            List<double> minSegLen = new List<double>();
            return minSegLen;
        }

        private double GetBendingLength(double angle)
        {
            return 0;
        }
        /// <summary>
        /// Transforms a bar.
        /// </summary>
        public override void Transform(REX.Common.Geometry.TransformDbl tran)
        {
            // Moves the underlying bar and then each piece with the same transform, so the pieces
            // stay on the bar.
            this.rcBar.Transform(tran);

            if (this.SegmentCount > 0)
            {
                foreach (AREXRnfBar seg in this.Segments)
                {
                    seg.Transform(tran);
                }
            }

        }
        public static bool operator ==(AREXRnfDividedBar bar1, AREXRnfDividedBar bar2)
        {
            // Both null counts as equal and one null as unequal; otherwise the bars must compare
            // equal under RnfBar ==, and the pieces must match pairwise in order under
            // AREXRnfBar's operator.
            if (((object)bar1 != null) && ((object)bar2 != null))
            {
                //Check bar
                if (bar1.GetBar() == bar2.GetBar())
                {
                    //Check SegmentCount
                    if (bar1.SegmentCount == bar2.SegmentCount)
                    {
                        for (int i = 0; i < bar1.SegmentCount; i++)
                        {
                            AREXRnfBar b = bar1.Segments[i];
                            AREXRnfBar c = bar2.Segments[i];
                            if (b != c)
                                return false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else if (((object)bar1 != null) && ((object)bar2 == null))
            {
                return false;
            }
            else if (((object)bar2 != null) && ((object)bar1 == null))
            {
                return false;
            }
            else
            {
                return true;
            }
        }//end operator
        public static bool operator !=(AREXRnfDividedBar bar1, AREXRnfDividedBar bar2)
        {
            // Defined as the exact negation of ==.
            if (bar1 == bar2)
                return false;
            else
                return true;
        }
        public override bool Equals(object obj)
        {
            // Equals and GetHashCode use the base implementations, not the == operator above.
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }//end method
    }
}
