/*
 * Holds an untyped payload, expected to be a Data instance, plus a short description, and compares
 * two containers by their payloads.
 */
using System;
using REX.API;
using REX.Geometry.Structure;

namespace REX.DReinfBeam
{
	public class DataContainer : REXElementData
	{
		private Object m_Data;
		private String m_description = "";

		public DataContainer()
		{
			Clear();
		}

		public void Clear()
		{
			m_description = "";
			if (m_Data != null)
			{
				// Throws InvalidCastException if the payload was set to anything other than Data.
				Data data = (Data)m_Data;
				if (data != null)
				{
					data.Clear();
				}
			}
		}

		#region properties
		public String SetShortDescription
		{
			set { m_description = value; }
		}

		public Object DataObject
		{
			get => m_Data;
			set => m_Data = value;
		}
		#endregion

		public static bool operator ==(DataContainer d1, DataContainer d2)
		{
			// Casting to object keeps these null checks from calling this operator again, and two
			// null containers count as equal.
			if ((object)d1 != null && (object)d2 != null)
			{
				Data data = (Data)d1.DataObject;
				Data data2 = (Data)d2.DataObject;

				// Uses whatever equality Data defines, while Equals and GetHashCode below use the
				// base class instead.
				return (data == data2);
			}
			else if ((object)d1 != null && (object)d2 == null)
			{
				return false;
			}
			else if ((object)d2 != null && (object)d1 == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public static bool operator !=(DataContainer d1, DataContainer d2)
		{
			if (d1 == d2)
			{
				return false;
			}
			return true;
		}

		public override bool Equals(Object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
