/*
 * Stores a set of analysis situations as bits in the BitAry base, indexed by casting each
 * Esituation to int, and writes or reads that bit word as one UInt32 in binary files.
 */
namespace ElroRex
{
	using Symerix.Number;
	using System;
	using System.IO;
	public class WallSituation : BitAry, ICloneable
	{ 
		public static string[] 検討状況名 = new string[] { "常時", "地震時", "堆積時", "積雪時", "落石時", "堆積+落石時", "堆積+積雪時" };
		#region コンストラクタ
		public WallSituation(params Esituation[] modes)
		{
			foreach (var mode in modes)
				On(mode);
		}
		public object Clone()
		{
			var clone = new WallSituation();
			clone.m_table = m_table;
			return clone;
		}
		#endregion
		#region 値
		public override int GetHashCode() { return Value.GetHashCode(); }
		#endregion
		#region 要素アクセス
		public bool this[Esituation mode]
		{
            get { return base[(int)mode]; }
            set {base[(int)mode] = value;}
		}
		#endregion
		#region 値の操作
		public int CountSelect()
		{
			int result = 0;
			// Checks indices 0 to 6, the same count as the seven entries of 検討状況名; a bit above 6
			// is not counted.
			for (int i = 0; i < 7; ++i)
				if (IsOn((Esituation)i)) ++result;
			return result;
		}
		public bool IsOn(Esituation mode) { return base.IsOn((int)mode); }
		public bool IsOff(Esituation mode) { return base.IsOff((int)mode); }
		/// <summary>
		/// A combined situation switches on its parts: with only 堆積と積雪時 set, 堆積時 and 積雪時 report
		/// true but 落石時 stays false.
		/// </summary>
		public bool IsOnTidy(Esituation situ)
		{
			switch (situ)
			{
				case Esituation.常時: return IsOn(situ);
				case Esituation.地震時: return IsOn(situ);
				case Esituation.堆積時: return IsOn(situ) || IsOn(Esituation.堆積と積雪時) || IsOn(Esituation.堆積と落石時);
				case Esituation.積雪時: return IsOn(situ) || IsOn(Esituation.堆積と積雪時);
				case Esituation.落石時: return IsOn(situ) || IsOn(Esituation.堆積と落石時);
				case Esituation.堆積と落石時: return IsOn(situ);
				case Esituation.堆積と積雪時: return IsOn(situ);
				default: return false;
			}
		}
		public bool IsOffTidy(Esituation situ) { return !IsOnTidy(situ); }
		public bool IsAlloff() { return m_table == 0x0; }
		public void On(Esituation mode) { base.On((int)mode); }
		public void Off(Esituation mode) { base.Off((int)mode); }
		public void Set(Esituation mode, bool flg) { base.Set((int)mode, flg); }
		#endregion
		#region 入出力
		public void Save(BinaryWriter bw)
		{
			bw.Write(m_table);
		}
		public void Load(BinaryReader br, int ver)
		{
			// ver is not read; the stored word replaces whatever Clear left.
			Clear();
			m_table = br.ReadUInt32();
		}
		#endregion
	}
}
