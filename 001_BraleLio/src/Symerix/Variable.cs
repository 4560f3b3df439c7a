using System;
using System.Collections.Generic;
using System.IO;

namespace Symerix
{
	/// <summary>
	/// 文書中の変数（名前→値）
	/// </summary>
	public class Variable : Dictionary<String, String>
	{
		/// <summary>「名前=値」の行からなるファイルを読み込む</summary>
		public void Load(String filepath)
		{
			foreach (String line in File.ReadAllLines(filepath))
			{
				int p = line.IndexOf('=');
				if (p <= 0) continue;
				this[line.Substring(0, p).Trim()] = line.Substring(p + 1).Trim();
			}
		}

		public int ToInt(String key) { return int.Parse(this[key]); }

		public float ToFloat(String key) { return float.Parse(this[key]); }
	}
}
