// Stand-in for the analysis host's COM object model (type library RobotOM): selections of object numbers
// and their text form ("1to10 15", "2to20By2").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace RobotOM
{
    public interface IRobotSelection
    {
        int Count { get; }

        /// <summary>Number at a 1-based index, in ascending order.</summary>
        int Get(int idx);
        void AddOne(int number);
        void AddText(string text);
        void FromText(string text);
        string ToText();
    }

    /// <summary>
    /// An ordered set of numbers of one object type. Only numbers of objects that exist in the structure are kept,
    /// as the host does.
    /// </summary>
    public class RobotSelection : IRobotSelection
    {
        private readonly RobotStructure m_Structure;
        private readonly IRobotObjectType m_Type;
        private readonly SortedSet<int> m_Numbers = new SortedSet<int>();
        private int[] m_Ordered;

        internal RobotSelection(RobotStructure structure, IRobotObjectType type)
        {
            m_Structure = structure;
            m_Type = type;
        }

        public int Count
        {
            get { return m_Numbers.Count; }
        }

        public int Get(int idx)
        {
            if (m_Ordered == null)
            {
                m_Ordered = new int[m_Numbers.Count];
                m_Numbers.CopyTo(m_Ordered);
            }

            if (idx < 1 || idx > m_Ordered.Length)
            {
                throw new ArgumentOutOfRangeException("idx", idx, "Selection index out of range (1.." + m_Ordered.Length + ").");
            }

            return m_Ordered[idx - 1];
        }

        public void AddOne(int number)
        {
            if (m_Structure.ObjectExists(m_Type, number) && m_Numbers.Add(number))
            {
                m_Ordered = null;
            }
        }

        public void AddText(string text)
        {
            foreach (int number in ParseText(text))
            {
                AddOne(number);
            }
        }

        public void FromText(string text)
        {
            Clear();
            AddText(text);
        }

        private void Clear()
        {
            m_Numbers.Clear();
            m_Ordered = null;
        }

        /// <summary>
        /// Runs of three or more consecutive numbers are written "AtoB", the rest one by one: 1 2 3 4 7 9 10 gives "1to4 7 9 10".
        /// </summary>
        public string ToText()
        {
            StringBuilder text = new StringBuilder();
            int[] numbers = new int[m_Numbers.Count];
            m_Numbers.CopyTo(numbers);
            int i = 0;
            while (i < numbers.Length)
            {
                int j = i;
                while (j + 1 < numbers.Length && numbers[j + 1] == numbers[j] + 1)
                {
                    j++;
                }

                if (text.Length > 0)
                {
                    text.Append(' ');
                }

                if (j - i >= 2)
                {
                    text.Append(numbers[i].ToString(CultureInfo.InvariantCulture)).Append("to").Append(numbers[j].ToString(CultureInfo.InvariantCulture));
                    i = j + 1;
                }
                else
                {
                    text.Append(numbers[i].ToString(CultureInfo.InvariantCulture));
                    i++;
                }
            }

            return text.ToString();
        }

        /// <summary>
        /// Reads a selection text: numbers, "AtoB" ranges and "AtoBByS" stepped ranges, separated by spaces or commas.
        /// Words it cannot read are left out.
        /// </summary>
        internal static IEnumerable<int> ParseText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                yield break;
            }

            foreach (string token in text.Split(new[] { ' ', ',', ';', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] byParts = token.ToLowerInvariant().Split(new[] { "by" }, StringSplitOptions.None);
                string[] toParts = byParts[0].Split(new[] { "to" }, StringSplitOptions.None);
                int first, last, step = 1;
                if (byParts.Length > 2 || toParts.Length > 2
                    || !int.TryParse(toParts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out first)
                    || !int.TryParse(toParts[toParts.Length - 1], NumberStyles.Integer, CultureInfo.InvariantCulture, out last)
                    || (byParts.Length == 2 && (!int.TryParse(byParts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out step) || step < 1)))
                {
                    continue;
                }

                for (int number = first; number <= last; number += step)
                {
                    yield return number;
                }
            }
        }
    }

    public interface IRobotSelectionFactory
    {
        RobotSelection Create(IRobotObjectType type);
    }

    public class RobotSelectionFactory : IRobotSelectionFactory
    {
        private readonly RobotStructure m_Structure;

        internal RobotSelectionFactory(RobotStructure structure)
        {
            m_Structure = structure;
        }

        /// <summary>A new empty selection of the given object type.</summary>
        public RobotSelection Create(IRobotObjectType type)
        {
            return new RobotSelection(m_Structure, type);
        }

        private readonly Dictionary<IRobotObjectType, RobotSelection> m_Current = new Dictionary<IRobotObjectType, RobotSelection>();

        /// <summary>The objects of the given type currently selected in the model (none until a caller selects some).</summary>
        public RobotSelection Get(IRobotObjectType type)
        {
            if (!m_Current.TryGetValue(type, out RobotSelection selection))
            {
                selection = new RobotSelection(m_Structure, type);
                m_Current[type] = selection;
            }
            return selection;
        }
    }
}
