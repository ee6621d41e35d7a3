/*
 * Converts support conditions between the TypeSupportConnect and eBeamSupport enumerations in both
 * directions, one value at a time or over an array. The array overloads allocate a result of the
 * same length and pass each entry to the single-value overload, so an empty array yields an empty
 * one.
 */
namespace REX.DReinfBeam
{
	public static class AsdBeamSupport
	{
		public static eBeamSupport[] GetSupportTypeFromConnectionType(TypeSupportConnect[] typeConnect)
		{
			eBeamSupport[] result = new eBeamSupport[typeConnect.Length];

			for (int i = 0; i < typeConnect.Length; i++)
			{
				result[i] = GetSupportTypeFromConnectionType(typeConnect[i]);
			}

			return result;
		}

		/// <summary>
		/// Any value without a branch here, including NULL, maps to eBeamSupport.Null.
		/// </summary>
		public static eBeamSupport GetSupportTypeFromConnectionType(TypeSupportConnect typeConnect)
		{
			if (typeConnect == TypeSupportConnect.DOWN_SEPERATE)
			{
				return eBeamSupport.NotConnected;
			}
			else if (typeConnect == TypeSupportConnect.DOWN_JOINT)
			{
				return eBeamSupport.Connected;
			}
			else if (typeConnect == TypeSupportConnect.DOWN_JOINT_UP)
			{
				return eBeamSupport.ConnectedBoth;
			}
			else if (typeConnect == TypeSupportConnect.DOWN_INCLUDE)
			{
				return eBeamSupport.Beam;
			}
			else if (typeConnect == TypeSupportConnect.FREE)
			{
				return eBeamSupport.Free;
			}
			else
			{
				return eBeamSupport.Null;
			}
		}

		public static TypeSupportConnect[] GetConnectionTypeFromSupportType(eBeamSupport[] typeSupport)
		{
			TypeSupportConnect[] result = new TypeSupportConnect[typeSupport.Length];

			for (int i = 0; i < typeSupport.Length; i++)
			{
				result[i] = GetConnectionTypeFromSupportType(typeSupport[i]);
			}

			return result;
		}

		/// <summary>
		/// Free has no branch here, so FREE converted forward and back comes out as NULL rather
		/// than FREE, and every other unmatched value also yields NULL.
		/// </summary>
		public static TypeSupportConnect GetConnectionTypeFromSupportType(eBeamSupport typeSupport)
		{
			if (typeSupport == eBeamSupport.NotConnected)
			{
				return TypeSupportConnect.DOWN_SEPERATE;
			}
			else if (typeSupport == eBeamSupport.Connected)
			{
				return TypeSupportConnect.DOWN_JOINT;
			}
			else if (typeSupport == eBeamSupport.ConnectedBoth)
			{
				return TypeSupportConnect.DOWN_JOINT_UP;
			}
			else if (typeSupport == eBeamSupport.Beam)
			{
				return TypeSupportConnect.DOWN_INCLUDE;
			}
			else
			{
				return TypeSupportConnect.NULL;
			}
		}
	}
}
