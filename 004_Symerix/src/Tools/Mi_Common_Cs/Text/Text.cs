using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Symerix.Text {
	/// <summary>
	/// １行の文字列配列
	/// 改行は強制改行する
	/// fileにそのまま書き込める
	/// </summary>
	public class TextAry : List<string> {
		private string m_line = string.Empty; // 編集１行分

		/// <summary>行頭フラグ</summary>
		public bool isLinetop { get => m_line.Length <= 0; }

		/// <summary>
		/// ｸﾘｱ
		/// </summary>
		public new void Clear() {
			base.Clear();
			m_line = string.Empty;
		}

		/// <summary>
		/// 改行
		/// </summary>
		public void Newline() {
			Add(m_line);
			m_line = string.Empty;
		}

		/// <summary>
		/// 書き込み
		/// 改行なし
		/// </summary>
		/// <param name="msg">文字列</param>
		public void Write(object msg) { m_line += (msg == null) ? "null" : msg.ToString(); }

		/// <summary>
		/// 書き込み
		/// 改行あり
		/// </summary>
		/// <param name="msg">文字列</param>
		public void WriteLine(object msg) {
			Write(msg);
			Newline();
		}

		/// <summary>
		/// 行頭でないなら改行
		/// </summary>
		public void Flash() { if ( isLinetop != true ) { Newline(); } }

		/// <summary>
		/// ファイルに書き込み
		/// </summary>
		/// <param name="sw">ストリームライター</param>
		public void Save(StreamWriter sw) {
			Flash();
			foreach(var item in this) {
				sw.WriteLine(item);
			}
		}
	} //class

	/// <summary>
	/// 文字列ユーティリティ
	/// </summary>
	public class Util {
		/// <summary>オーバーフロー文字</summary>
		public const char OVER = '*';
		/// <summary>スペーサー文字</summary>
		public const char SPACER = ' ';

		private static string m_upper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ"; // 大文字
		private static string m_lower = "abcdefghijklmnopqrstuvwxyz"; // 小文字
		private static string m_numstr = "0123456789"; // 数字
		private static string m_symbol = "-_~"; // 記号

		/// <summary>半角？</summary>
		/// <param name="text">文字列</param>
		/// <returns></returns>
		public static bool IsHankaku(string text) { return Regex.IsMatch(text, "^[0-9a-zA-Z^/*()<>=._ -]+$"); }

		/// <summary>
		/// 全角2バイト文字列の長さを取得
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>文字列長さ</returns>
		public static int TextLength(string str) {
			int ilen = 0;
			foreach ( var ch in str ) {
				ilen += IsHankaku(ch.ToString()) ? 1 : 2;
			}
			return ilen;
		}

		/// <summary>
		/// lengthに収まる分の文字列抜き出し
		/// </summary>
		/// <param name="str">文字列</param>
		/// <param name="lenLim">長さ(n)</param>
		/// <returns>検索された最後の文字列抜き出し</returns>
		public static string TextTrim(string str, int lenLim) {
			var ostr = string.Empty;
			int ilen = 0;
			foreach ( var ch in str ) {
				if ( IsHankaku(ch.ToString()) ) {
					if ( ilen + 1 > lenLim ) { break; }
					ilen++;
				} else {
					if ( ilen + 2 > lenLim ) { break; }
					ilen += 2;
				}
				ostr += ch.ToString();
			}
			return ostr;
		}

		/// <summary>
		/// 文字列のcou回連結して取得
		/// 頭に文字列付属可
		/// </summary>
		/// <param name="c">文字</param>
		/// <param name="cou">個数</param>
		/// <param name="init">先頭の文字列</param>
		/// <returns>文字列</returns>
		public static string FillString(char c, int cou, string init = "") {
			var ostr = init;
			for ( int i = 0; i < cou; i++ ) { ostr += c; }
			return ostr;
		}

		/// <summary>
		/// widthで文字揃え(オーバーフロー文字は*)
		/// </summary>
		/// <param name="istr">入力文字列</param>
		/// <param name="width">幅制限</param>
		/// <param name="alignment">文字寄せのタイプ</param>
		/// <returns>整形文字列</returns>
		public static string Formatter(string istr, int width, EhorizontalAlignment alignment) {
			int len = width - TextLength(istr);
			if ( len == 0 ) { return istr; } // 幅とぴったりの場合
			if ( len < 0 ) { // 幅オーバー
				if ( width < 4 ) { return FillString(OVER, width); }
				if ( istr.Length < width - 2 ) { return istr; }
				return istr.Substring(0, width - 2) + "..";
			}
			switch ( alignment ) {
				case EhorizontalAlignment.None: return FillString(SPACER, len, istr);
				case EhorizontalAlignment.Left: return FillString(SPACER, len, istr);//左寄せ
				case EhorizontalAlignment.Right: return FillString(SPACER, len) + istr;//右寄せ
				case EhorizontalAlignment.Center: // 中央寄せ
					var ileft = len / 2; var iright = len - ileft; // 偶数は半分,奇数2：1配分。
					return FillString(SPACER, iright) + FillString(SPACER, ileft, istr);
				default: throw new Exception("Text.Util.Formatter");
			}
		}

		/// <summary>
		/// sep文字でストリング値を分割
		/// </summary>
		/// <param name="line">ストリング値</param>
		/// <param name="sep">区切り文字</param>
		/// <returns>分割されたストリング値リスト</returns>
		public static List<string> CsvParseline(string line, char sep) {
			string[] arys = line.Split(sep);
			List<string> dsts = new List<string>();
			dsts.AddRange(arys);
			for ( int i = 0 ; i < dsts.Count ; i++ ) {
				var str = dsts[i].TrimStart();
				if ( str.Length > 0 && str[0] == '\"' ) {
					while ( dsts[i].TrimEnd()[dsts[i].TrimEnd().Length - 1] != '\"' ) {
						dsts[i] = dsts[i] + sep + dsts[i + 1];
						dsts.RemoveAt(i + 1);
					}
				}
			}
			return dsts;
		}

		/// <summary>
		/// ランダムな文字列の取得
		/// </summary>
		/// <param name="length">文字列長さ</param>
		/// <returns>文字列</returns>
		public static string RandomString(int length) {
			var ostr = string.Empty;
			if ( length <= 0 ) { return ostr; }
			var random = new Random();
			var all_cou = countChar;
			for ( int i = 0; i < length ; i++ ) {
				ostr += getChar(random.Next(0, all_cou));
			}
			return ostr;
		}
		/// <summary>総文字数</summary>
		private static int countChar {
			get {
				return (m_upper.Length + m_lower.Length + m_numstr.Length + m_symbol.Length);
			}
		}
		/// <summary>文字配列のIndex番目の文字を取得</summary>
		/// <param name="index">Index番目</param>
		/// <returns>文字</returns>
		private static char getChar(int index) {
			if ( index < m_upper.Length ) { return m_upper[index]; }
			index -= m_upper.Length;
			if ( index < m_lower.Length ) { return m_lower[index]; }
			index -= m_lower.Length;
			if ( index < m_numstr.Length ) { return m_numstr[index]; }
			index -= m_numstr.Length;
			return m_symbol[index];
		}
	} //class

} //namespace
