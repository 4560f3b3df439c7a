/*
 * Converts between Excel A1 addresses such as "Z100" and zero-based (row, column) pairs. Both
 * public methods split the work into a row part and a column part handled by separate private
 * helpers, and these helpers return "?" for strings or -1 for indexes when a part is out of range
 * or unreadable.
 */
using System;
using System.Text.RegularExpressions;

namespace SeltaTro
{
// Excelセルアドレスの変換を管理するクラス
//----------------------------------------------------------------------
// 使用方法の例
//   A1形式のアドレスをローカルセル座標に変換する
//      A1   -> (0,0)
//      Z100 -> (99,25)
//   ローカルセル座標をA1形式のアドレスに変換する
//      (0,0) -> A1
//      (99,25) -> Z100
//----------------------------------------------------------------------
	public class Celladr
	{
		// ローカル座標をA1形式のアドレスに変換する
		public static string IndexToA1(int row, int col)
		{
			// The column letters come first and the row number follows, e.g. (99,25) gives "Z" +
			// "100" = "Z100".
			return colToA1(col) + rowToA1(row);
		}
		// A1形式のアドレスをローカル座標に変換する
		public static (int, int) A1ToIndex(string adr)
		{
			// detachA1 returns the digit part first, so tag1 is the row text and tag2 is the
			// column letters.
			var(tag1, tag2) = detachA1(adr);
			return (a1ToRow(tag1), a1ToCol(tag2));
		}

		// A1形式のアドレスから数字とアルファベットを分離する
		// 0〜9
		private static (string, string) detachA1(string adr)
		{
			// n marks the first digit; it stays 0 when no digit is found, so the whole string goes
			// to the row part and the letter part is empty, which makes a1ToCol return -1.
			int n = 0;
			for(int i = 0 ; i < adr.Length ; i++) {
				char c = adr[i];
				if(c >= '0' && c <= '9') {
					n = i;
					break;
				}
			}
			// Only true for an empty string, where both parts come back empty and both conversions
			// give -1.
			if(n >= adr.Length) return ("", "");
			return (adr.Substring(n), adr.Substring(0, n));
		}

		// 座標(0〜16383)をA1形式のアルファベットに変換する
		private static string colToA1(int column)
		{
			if(column < 0 || column >= 16384) return "?";
			// Shifting to 1-based lets the loop treat letters as a base-26 system with no zero
			// digit; e.g. 27 becomes 28, then 27%26=1 gives "B", 28/26=1, then 0%26=0 gives "A",
			// producing "AB".
			column++;
			string s = string.Empty;
			for(; column > 0 ; column /= 26) {
				column--;
				s = Convert.ToChar((column % 26) + 65) + s;
			}
			return s;
		}

		// 座標(0〜1048575)をA1形式の数字に変換する
		private static string rowToA1(int row)
		{
			// The range checked here is 0 to 1048575, and a valid index is shown one-based.
			if(row < 0 || row >= 1048576) return "?";
			return (row + 1).ToString();
		}

		// A1形式のアルファベットを列の座標(0〜16383)に変換する
		private static int a1ToCol(string tag)
		{
			if(string.IsNullOrEmpty(tag)) return -1;
			// Only uppercase letters are accepted, and there is no upper bound, so results past
			// column 16383 are possible.
			Regex regex = new Regex("^[A-Z]+$");
			if(regex.IsMatch(tag)) {
				int col = 0;
				for(int i = 0 ; i < tag.Length ; i++) {
					// Reads letters from the right, so i is the power of 26; "AB" gives 2*1 + 1*26
					// = 28, minus one is 27.
					int n = Convert.ToChar(tag[tag.Length - i - 1]) - 65;
					n++;
					col += (int)(n * Math.Pow(26, i));
				}
				return col - 1;
			}
			return -1;
		}

		// A1形式の数字を行の座標(0〜1048575)に変換する
		private static int a1ToRow(string tag)
		{
			if(string.IsNullOrEmpty(tag)) return -1;
			int row;
			// Any integer parses, including zero or negative numbers, which map below zero.
			if(!int.TryParse(tag, out row)) return -1;
			return row - 1;
		}
	}

}
