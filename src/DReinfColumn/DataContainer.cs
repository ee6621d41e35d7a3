using System;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Data container class.
    /// </summary>      
    public class DataContainer: REX.API.REXElementData
    {
        private object m_Data;

        private string m_description;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataContainer()
        {
            // A new container has no data object yet, so this only resets the description.
            Clear();
        }

        /// <summary>
        /// Clears all data.
        /// </summary>
        public void Clear()
        {
            m_description = "";
            if (m_Data != null)
            {
                // The data object must be null or a Data; any other type makes this cast throw.
                Data _Data = (Data)m_Data;
                if (_Data != null)
                {
                    _Data.Clear();
                }
            }
        }

        /// <summary>
        /// Set description of column.
        /// </summary>
        public string SetShortDescription
        {
            set
            {
                this.m_description = value;
            }
        }

        /// <summary>
        /// Contained data object.
        /// </summary>
        public object DataObject
        {
            get
            {
                return m_Data;
            }
            set
            {
                m_Data = value;
            }
        }

        /// <summary>
        /// Returns if input atribut is equal.
        /// </summary>            
        public static bool operator == (DataContainer d1, DataContainer d2)  
        {
            // Two non-null containers compare by their data objects, both cast to Data. Two null
            // containers are equal.
            if ((object)d1 != null && (object)d2 != null)
            {
                Data D1 = (Data)d1.DataObject;
                Data D2 = (Data)d2.DataObject;
                return D1 == D2;
            }
            else if ((object)d1 != null && (object)d2 == null)
                return false;
            else if ((object)d2 != null && (object)d1 == null)
                return false;
            return true;
        }

        /// <summary>
        /// Compare two input.
        /// </summary>            
        public static bool operator != (DataContainer d1, DataContainer d2) 
        {
            // Always the exact negation of ==.
            if (d1 == d2)
                return false;
            return true;
        }

        /// <summary>
        /// Compare with another object.
        /// </summary>            
        public override bool Equals(object obj) 
        {
            // Equals and GetHashCode keep the base behaviour and do not follow the == operator.
            return base.Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>            
        public override int GetHashCode() 
        {
            return base.GetHashCode();
        }
    }
}
