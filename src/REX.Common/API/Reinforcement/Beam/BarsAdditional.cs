using System.Collections.Generic;
using REX_FRAME = Autodesk.REX.Framework;

namespace REX.API.Reinforcement.Beam
{
    /// <summary>
    /// Keeps additional bars in two pairs of parallel lists: support numbers with m_ReinfEdge, span
    /// numbers with m_ReinfCenter. Entry i of a number list belongs to entry i of its parameter
    /// list, so every insert or removal must change both lists at the same index.
    /// </summary>
    public class BarsAdditional
    {
        List<int> m_numSpanEdge;
        List<int> m_numSpanCenter;
        List<ReinforcementParam> m_ReinfEdge;
        List<ReinforcementParam> m_ReinfCenter;

        public BarsAdditional()
        {
            this.m_numSpanCenter = new List<int>();
            this.m_numSpanEdge = new List<int>();
            this.m_ReinfCenter = new List<ReinforcementParam>();
            this.m_ReinfEdge = new List<ReinforcementParam>();
        }

        /// <summary>
        /// Clears all additional reinforcement on support
        /// </summary>
        public void ClearOnSupport()
        {
            this.m_numSpanEdge.Clear();
            this.m_ReinfEdge.Clear();
        }

        /// <summary>
        /// Clears all additional reinforcement on span
        /// </summary>
        public void ClearOnSpan()
        {
            this.m_numSpanCenter.Clear();
            this.m_ReinfCenter.Clear();
        }

        /// <summary>
        /// Returns the number of additional reinforcement on supports.
        /// </summary>
        public int CountOnSupport
        {
            get { return this.m_numSpanEdge.Count; }
        }

        /// <summary>
        /// Returns the number of additional reinforcement on spans.
        /// </summary>
        public int CountOnSpan
        {
            get { return this.m_numSpanCenter.Count; }
        }

        /// <summary>
        /// Removes an additional required reinforcement on the specified support.
        /// </summary>
        /// <param name="noSupport">Support number.</param>
        public void DeleteOnSupport(int noSupport)
        {
            // Numbers are unique within a list because adding goes through the setter first, so
            // removing the first match removes the only one. An unknown number is ignored.
            for (var i = 0; i < m_numSpanEdge.Count; i++)
            {
                if (m_numSpanEdge[i] == noSupport)
                {
                    m_numSpanEdge.RemoveAt(i);
                    m_ReinfEdge.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Removes an additional required reinforcement on the specified span.
        /// </summary>
        /// <param name="noSpan">Span number.</param>
        public void DeleteOnSpan(int noSpan)
        {
            for (var i = 0; i < m_numSpanCenter.Count; i++)
            {
                if (m_numSpanCenter[i] == noSpan)
                {
                    m_numSpanCenter.RemoveAt(i);
                    m_ReinfCenter.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Defines an additional reinforcement on the specified support.
        /// </summary>
        /// <param name="noSupport">Support number.</param>
        /// <param name="reinfParam">Reinforcement parameters.</param>
        public void AddOnSupport(int noSupport, ReinforcementParam reinfParam)
        {
            // Acts as an upsert. A support number already defined has its parameters replaced in
            // place and keeps its position; only a new number is appended. Adding support 2 twice
            // leaves CountOnSupport at 1.
            if (!this.SetOnSupport(noSupport, reinfParam))
            {
                this.m_numSpanEdge.Add(noSupport);
                this.m_ReinfEdge.Add(reinfParam);
            }
        }

        /// <summary>
        /// Defines an additional reinforcement on the specified span.
        /// </summary>
        /// <param name="noSpan">Span number.</param>
        /// <param name="reinfParam">Reinforcement parameters.</param>
        public void AddOnSpan(int noSpan, ReinforcementParam reinfParam)
        {
            // Same upsert rule as AddOnSupport, applied to span numbers.
            if (!this.SetOnSpan(noSpan, reinfParam))
            {
                this.m_numSpanCenter.Add(noSpan);
                this.m_ReinfCenter.Add(reinfParam);
            }
        }

        /// <summary>
        /// Returns an additional required reinforcement on the specified support.
        /// </summary>
        /// <param name="noSupport">Support number.</param>
        /// <returns>Reinforcement parameters, or null if none is defined.</returns>
        public ReinforcementParam GetOnSupport(int noSupport)
        {
            // Linear search; a null stored for a support reads the same as no entry.
            for (var i = 0; i < m_numSpanEdge.Count; i++)
            {
                if (m_numSpanEdge[i] == noSupport)
                    return m_ReinfEdge[i];
            }
            return null;
        }

        /// <summary>
        /// Returns an additional required reinforcement on the specified span.
        /// </summary>
        /// <param name="noSpan">Span number.</param>
        /// <returns>Reinforcement parameters, or null if none is defined.</returns>
        public ReinforcementParam GetOnSpan(int noSpan)
        {
            // Bounded by the parameter list, which always has the same length as m_numSpanCenter.
            for (var i = 0; i < m_ReinfCenter.Count; i++)
            {
                if (m_numSpanCenter[i] == noSpan)
                    return m_ReinfCenter[i];
            }
            return null;
        }

        /// <summary>
        /// Modifies the additional reinforcement defined on the specified support.
        /// </summary>
        /// <param name="noSupport">Support number.</param>
        /// <param name="reinfParam">Reinforcement parameters.</param>
        public bool SetOnSupport(int noSupport, ReinforcementParam reinfParam)
        {
            // Returns false without adding anything when the support is not defined; AddOnSupport
            // relies on this to decide whether to append.
            for (var i = 0; i < m_numSpanEdge.Count; i++)
            {
                if (m_numSpanEdge[i] == noSupport)
                {
                    m_ReinfEdge[i] = reinfParam;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Modifies the additional reinforcement defined on the specified span.
        /// </summary>
        /// <param name="noSpan">Span number.</param>
        /// <param name="reinfParam">Reinforcement parameters.</param>
        public bool SetOnSpan(int noSpan, ReinforcementParam reinfParam)
        {
            // Same as SetOnSupport, for span numbers.
            for (var i = 0; i < m_numSpanCenter.Count; i++)
            {
                if (m_numSpanCenter[i] == noSpan)
                {
                    m_ReinfCenter[i] = reinfParam;
                    return true;
                }
            }
            return false;
        }
    }
}
