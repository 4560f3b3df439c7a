/*
 * Reads key=value lines into this dictionary, splitting at the first '=' and trimming both sides;
 * a repeated key keeps its last value. ToInt and ToFloat parse a stored value with invariant
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Symerix {
	/// <summary>
	/// 文書に差し込む変数(名前→値の文字列)の一覧.
	/// </summary>
	public class Variable : Dictionary<string,string> {
		/// <summary>「名前=値」を1行ずつ書いたファイルから読み込む</summary>
		public void Load(string filepath) {
			foreach(var line in File.ReadAllLines(filepath)) {
				int sep = line.IndexOf('=');
				// Skips lines with no '=' and lines that start with '=', which would give an empty
				// key.
				if(sep <= 0) continue;
				this[line.Substring(0, sep).Trim()] = line.Substring(sep + 1).Trim();
			}
		}
		public int ToInt(string key) { return int.Parse(this[key], CultureInfo.InvariantCulture); }
		public float ToFloat(string key) { return float.Parse(this[key], CultureInfo.InvariantCulture); }
	}
}
