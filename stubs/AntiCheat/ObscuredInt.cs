// Replacement for Code Stage Anti-Cheat's ObscuredInt: an int kept in plain form (no hiding from
// memory scanners), converting to and from int. It also compares with true and false as with 1 and
// 0, which src does for its 0/1 option flags (e.g. Common.Option_3DSound == true).
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		readonly int value;

		ObscuredInt(int value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredInt(int value)
		{
			return new ObscuredInt(value);
		}

		public static implicit operator int(ObscuredInt obscured)
		{
			return obscured.value;
		}

		public static ObscuredInt operator ++(ObscuredInt obscured)
		{
			return new ObscuredInt(obscured.value + 1);
		}

		public static bool operator ==(ObscuredInt obscured, bool flag)
		{
			return obscured.value == (flag ? 1 : 0);
		}

		public static bool operator !=(ObscuredInt obscured, bool flag)
		{
			return !(obscured == flag);
		}

		public override bool Equals(object obj)
		{
			return obj is ObscuredInt && ((ObscuredInt)obj).value == value;
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public override string ToString()
		{
			return value.ToString();
		}
	}
}
