/*
 * Holds 32 on/off flags in one uint and reads or changes them by bit number, 0 being the lowest
 * bit. Instance members pass the stored value to the static helpers, which build a mask with a
 * shift and return a new value, and the result is written back to the field.
 */
namespace Symerix.Cad
{
	// unit bin
	public struct Binary
	{
		uint c;
		public Binary(uint value)
		{
			c = value;
		}
		public uint Value
		{
			get => c;
			private set => c = value;
		}
		public override string ToString()
		{
			return ToBinString(Value);
		}
		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}
		public bool IsOn(int bno)
		{
			return BitIsOn(bno, Value);
		}
		public bool IsOff(int bno)
		{
			return !BitIsOn(bno, Value);
		}
		/// <summary>
		/// Being a struct, setting a bit through a copy, such as one returned from a property,
		/// leaves the original unchanged.
		/// </summary>
		public bool this[int bitno]
		{
			get { return BitIsOn(bitno, Value); }
			set
			{
				Value = BitSet(bitno, Value, value);
			}
		}
		public void On(int bno)
		{
			Value = BitOn(bno, Value);
		}
		public void Off(int bno)
		{
			Value = BitOff(bno, Value);
		}

		public static Binary AllOff { get { return new Binary(0x0); } }
		public static Binary AllOn { get { return new Binary(0xFFFFFFFF); } }
		public static Binary BitsOn(params int[] bitNos)
		{
			uint val = 0;
			for (int i = 0; i < bitNos.Length; i++)
			{
				val |= BitOn(bitNos[i]);
			}
			return new Binary(val);
		}
		// static
		public static uint BitOn(int bitno)
		{
			// C# masks the shift count to its low five bits, so bitno 33 gives the same mask as 1,
			// while bitno 31 gives 0x80000000.
			return (uint)(1 << bitno);
		}
		public static uint BitOn(int bitno, uint val)
		{
			return val | BitOn(bitno);
		}
		public static uint BitOff(int bitno)
		{
			// XOR with all ones inverts the mask, e.g. bitno 2 gives 0xFFFFFFFB, so the AND in the
			// overload below clears just that bit.
			return BitOn(bitno) ^ 0xFFFFFFFF;
		}
		public static uint BitOff(int bitno, uint val)
		{
			return val & BitOff(bitno);
		}
		public static uint BitSet(int bitno, uint val, bool b)
		{
			if (!b) return BitOff(bitno, val);
			return BitOn(bitno, val);
		}
		public static uint BitGet(int bitno, uint value)
		{
			return value & BitOn(bitno);
		}
		public static bool BitIsOn(int bitno, uint value)
		{
			return BitGet(bitno, value) != 0;
		}
		public static string ToBinString(uint value)
		{
			char[] c = new char[32];
			for (int i = 0; i < 32; i++)
			{
				// Bit 0 fills the last character, so the value 5 is written as 29 zeros followed
				// by 101.
				c[32 - i - 1] = BitIsOn(i, value) ? '1' : '0';
			}
			return new string(c);
		}
	}
}
