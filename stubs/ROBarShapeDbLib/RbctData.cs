// Stand-in for the analysis host's bar shape database COM library ROBarShapeDbLib: a bar's shape editor (IROBarEditor)
// and the bar's data (IRbctData): named attributes, several of one name by index, each holding named parameter values
// (numbers, texts, points, matrices, nested data). It stores what the calls set and gives it back; it draws nothing.
using System;
using System.Collections.Generic;

namespace ROBarShapeDbLib
{
    public interface IRbctAttribute
    {
        double GetDoubleValue(string name);
        void SetDoubleValue(string name, double value);
        int GetLongValue(string name);
        void SetLongValue(string name, int value);
        string GetStringValue(string name);
        object GetPoint3dValue(string name);
        void SetPoint3dValue(string name, object value);
        void SetMatrix3dValue(string name, object value);
        IRbctData GetDataPointerValue(string name);
    }

    public interface IRbctData
    {
        /// <summary>The attribute of the name at the index (0 when not given), created empty when missing.</summary>
        IRbctAttribute GetAttribute(string name, short index = 0);
        short GetAttributeNumber(string name);
        /// <summary>Sets how many attributes of the name the data holds (adding empty ones or dropping the last).</summary>
        void SetAttributeNumber(string name, short number);
    }

    public interface IROBarEditor
    {
        IRbctData GetData();
        /// <summary>Ends the edit; the data stays with the bar.</summary>
        void Close(bool apply = true);
        void RefreshObject();
    }

    public class RbctAttribute : IRbctAttribute
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        private T Get<T>(string name, T empty)
        {
            object value;
            return m_Values.TryGetValue(name, out value) && value is T ? (T)value : empty;
        }

        public double GetDoubleValue(string name) { return Get(name, 0.0); }
        public void SetDoubleValue(string name, double value) { m_Values[name] = value; }
        public int GetLongValue(string name) { return Get(name, 0); }
        public void SetLongValue(string name, int value) { m_Values[name] = value; }
        public string GetStringValue(string name) { return Get(name, ""); }

        public object GetPoint3dValue(string name)
        {
            double[] point = Get<double[]>(name, null);
            return point == null ? new double[3] : (double[])point.Clone();
        }

        public void SetPoint3dValue(string name, object value) { m_Values[name] = ToDoubles(value); }

        public void SetMatrix3dValue(string name, object value) { m_Values[name] = ToDoubles(value); }

        public IRbctData GetDataPointerValue(string name)
        {
            RbctData data = Get<RbctData>(name, null);
            if (data == null)
            {
                data = new RbctData();
                m_Values[name] = data;
            }
            return data;
        }

        private static double[] ToDoubles(object value)
        {
            Array array = value as Array;
            if (array == null)
            {
                return new double[0];
            }
            double[] doubles = new double[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                doubles[i] = Convert.ToDouble(array.GetValue(i));
            }
            return doubles;
        }
    }

    public class RbctData : IRbctData
    {
        private readonly Dictionary<string, List<RbctAttribute>> m_Attributes = new Dictionary<string, List<RbctAttribute>>();

        public IRbctAttribute GetAttribute(string name, short index = 0)
        {
            SetAttributeNumber(name, (short)Math.Max(GetAttributeNumber(name), index + 1));
            return m_Attributes[name][index];
        }

        public short GetAttributeNumber(string name)
        {
            List<RbctAttribute> list;
            return (short)(m_Attributes.TryGetValue(name, out list) ? list.Count : 0);
        }

        public void SetAttributeNumber(string name, short number)
        {
            List<RbctAttribute> list;
            if (!m_Attributes.TryGetValue(name, out list))
            {
                m_Attributes[name] = list = new List<RbctAttribute>();
            }
            while (list.Count < number)
            {
                list.Add(new RbctAttribute());
            }
            if (list.Count > number)
            {
                list.RemoveRange(number, list.Count - number);
            }
        }
    }

    /// <summary>The editor of one bar's shape data.</summary>
    public class ROBarEditor : IROBarEditor
    {
        private readonly RbctData m_Data;

        public ROBarEditor(RbctData data)
        {
            m_Data = data;
        }

        public IRbctData GetData() { return m_Data; }
        public void Close(bool apply = true) { }
        public void RefreshObject() { }
    }
}
