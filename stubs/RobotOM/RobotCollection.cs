// Stand-in for the analysis host's COM object model (type library RobotOM): the 1-based collections its servers return.
using System;
using System.Collections.Generic;

namespace RobotOM
{
    public interface IRobotCollection
    {
        int Count { get; }

        /// <summary>Item at a 1-based index.</summary>
        object Get(int idx);
    }

    public class RobotCollection : IRobotCollection
    {
        private readonly List<object> m_Items;

        internal RobotCollection(IEnumerable<object> items)
        {
            m_Items = new List<object>(items);
        }

        public int Count
        {
            get { return m_Items.Count; }
        }

        public object Get(int idx)
        {
            if (idx < 1 || idx > m_Items.Count)
            {
                throw new ArgumentOutOfRangeException("idx", idx, "Collection index out of range (1.." + m_Items.Count + ").");
            }

            return m_Items[idx - 1];
        }
    }
}
