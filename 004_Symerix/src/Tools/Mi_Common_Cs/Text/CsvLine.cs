/*
 * Parses CSV text into fields and builds CSV lines from fields. To parse, SetLine loads a line and
 * each NextWord call returns one field and moves m_cursor. When the line is used up the cursor is
 * set to -1, after which NextWord returns null. EncodeLine loops over NextWord, and Encode applies
 * EncodeLine to every line of a text. To build, each Decode call appends one field to m_encode,
 * and DecodeLine returns the joined line and resets it. The two directions share only Delimiter
 * and Quotation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Symerix.Text {
	/// <summary>
	/// csvデータ１行分を扱うクラス
	/// Decodeで文字列の設定ができる
	/// Quotationで囲む文字を指定可能
	/// 空白を指定した場合は""で囲まれないと削除されてしまう
	/// </summary>
	public class CsvLine {
		/// <summary>
		/// Kind of position under m_cursor as chkPos reports it: Empty means no more fields, and
		/// End means the cursor is past the last character.
		/// </summary>
		enum Ecurpos { Empty, Word, End, Quotation, Delimita } // カーソルの位置ﾀｲﾌﾟ

		string m_line = string.Empty; // 編集文字列
		int m_length = 0; // 文字列長さ
		/// <summary>
		/// -1 marks an empty or finished line; otherwise the value is an index from 0 to m_length.
		/// </summary>
		int m_cursor = -1; // コーソル位置
		string m_encode = string.Empty; // エンコード文字列

		/// <summary>Shift-JISを使うなら真</summary>
		public bool FlgShiftJis { get; set; } = false;
		/// <summary>区切り文字</summary>
		public char Delimiter { get; set; } = ',';
		/// <summary>引用符</summary>
		public char Quotation { get; set; } = '"';


		/// <summary>カーソル位置のタイプを判定</summary>
		private Ecurpos chkPos {
			get {
				if ( m_cursor < 0 ) { return Ecurpos.Empty; }
				if ( m_cursor >= m_length ) { return Ecurpos.End; }
				// If only spaces stand before a quotation mark, the cursor jumps to that mark.
				// Leading spaces before a quoted field are therefore dropped, while spaces before
				// a plain word are kept.
				seekToQuotation();
				char c = m_line[m_cursor];
				if ( c == Quotation ) { return Ecurpos.Quotation; }
				if ( c == Delimiter ) { return Ecurpos.Delimita; }
				return Ecurpos.Word;
			}
		}
		/// <summary>区切り文字までの文字数</summary>
		private int countDEnd {
			get {
				int cou = 0;
				for ( int pos = m_cursor; pos < m_length && m_line[pos] != Delimiter ; pos++ ) { cou++; }
				return cou;
			}
		}
		/// <summary>引用符終端までの文字数</summary>
		private int countQEnd {
			get {
				int cou = 0;
				int pos = m_cursor;
				while ( true ) {
					if ( pos >= m_length ) { break; }
					// A doubled mark counts as two content characters and does not end the field.
					// For x""y",z read after the opening mark, this returns 4.
					if ( m_line[pos] == Quotation ) {
						if ( isEscQuotation(pos) == false ) { break; }
						pos++;
						cou++;
					}
					cou++;
					pos++;
				} //while
				return cou;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CsvLine() { ClearLine(); }

		/// <summary>
		/// エンコード文字列クリア
		/// </summary>
		public void ClearDecode() { m_encode = string.Empty; }

		/// <summary>
		/// エンコードした文字列取得＋エンコード文字列クリア
		/// </summary>
		/// <returns>エンコードした文字列</returns>
		public string DecodeLine() {
			var istr = m_encode;
			m_encode = string.Empty;
			return istr;
		}

		/// <summary>
		/// 文字列データを編集
		/// </summary>
		/// <param name="item">文字列データ</param>
		public void Decode(string item) {
			var istr = IsNeedQuotation(item) ? "\"" + item + "\"" : item;
			// Example: Decode("a") followed by Decode("b,c") builds a,"b,c".
			if ( m_encode.Length > 0 ) { m_encode += Delimiter; }
			m_encode += istr;
		} //Decode()

		/// <summary>
		/// 文字列に引用符が必要かどうかを判定する
		/// </summary>
		/// <param name="item">文字列</param>
		/// <returns>引用符の必要性</returns>
		public bool IsNeedQuotation(string item) {
			return (item.IndexOf(Delimiter) >= 0 || item.IndexOf(Quotation) >= 0);
		} //IsNeedQuotation()

		/// <summary>
		/// ファイルを開く
		/// </summary>
		/// <param name="filepath">ファイルパス</param>
		public StreamReader OpenFile(string filepath) {
			StreamReader sr = null;
			if ( FlgShiftJis ) {
				// エンコードのプロパイダを登録(文字化け、文字列短い問題対処)
				Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
				sr = new StreamReader(filepath, Encoding.GetEncoding("shift_jis"));
			}
			else {
				sr = new StreamReader(filepath);
			}
			return sr;
		}

		/// <summary>
		/// 内部文字列をcsvデコードする
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>デコードされた文字列の行列</returns>
		public List<List<string>> Encode(string str) {
			var strs = new List<List<string>>();
			// CRLF is changed to LF first so it counts as one break, not two. A trailing newline
			// still leaves a final empty string, which EncodeLine turns into an empty list.
			string[] lines = str.Replace("\r\n", "\n").Split('\n', '\r');
			foreach ( var item in lines ) {
				var line = EncodeLine(item);
				strs.Add(line);
			}
			return strs;
		} //Encode()

		/// <summary>
		/// 文字列をcsvデコードする
		/// </summary>
		/// <param name="line">文字列</param>
		/// <returns>デコードされた文字列</returns>
		public List<string> EncodeLine(string line) {
			var strs = new List<string>();
			ClearLine();
			SetLine(line);
			// Example: a,,b gives a, an empty field and b, while a, gives a and one trailing empty
			// field.
			for ( var item = NextWord() ; item != null ; item = NextWord() ) {
				strs.Add(item);
			}
			return strs;
		} //EncodeLine()

		/// <summary>
		/// 文字列クリア
		/// </summary>
		public void ClearLine() {
			m_line = string.Empty;
			m_length = 0;
			m_cursor = -1;
		} //ClearLine()

		/// <summary>
		/// 文字列設定
		/// </summary>
		/// <param name="line">文字列</param>
		public void SetLine(string line) {
			ClearLine();
			if ( line == null ) { return; }
			m_line = line;
			m_length = m_line.Length;
			// An empty line starts at -1, so NextWord returns null at once.
			m_cursor = ( m_length <= 0 ) ? -1 : 0;
		} //SetLine()

		/// <summary>
		/// cur位置から末尾までを取得
		/// curの順次移動
		/// </summary>
		/// <returns>1つのデータ、なければnullを返す</returns>
		public string NextWord() {
			switch ( chkPos ) {
				case Ecurpos.Empty: return null;
				case Ecurpos.Word: { // 単語
					var cou = countDEnd; // 単語？区切りまでの長さ
					var word = m_line.Substring(m_cursor, cou);
					m_cursor += cou;
					skipDelimiter(); // 区切りをスキップ
					return word;
				}
				case Ecurpos.Quotation: { // 引用符
					m_cursor++; // 引用符分を進める
					// A quotation mark as the last character yields an empty field.
					if ( m_cursor >= m_length ) { return string.Empty; } // 引用終端
					var cou = countQEnd; // 引用符データ終端までの長さ
					// The doubled marks are collapsed here, so x""y becomes x"y.
					var word = m_line.Substring(m_cursor, cou).Replace("\"\"", "\""); ;
					m_cursor += cou;
					// An unterminated field has no closing mark to step past.
					if ( m_cursor < m_length && m_line[m_cursor] == Quotation ) { m_cursor++; } // 引用符終端を進める. end>まで移動する.
					skipDelimiter(); // 区切りをスキップ
					skipSpace(); // 空白をスキップ
					return word;
				}
				// A cursor left at the end, as after a trailing delimiter, yields one last empty
				// field and then clears the line.
				case Ecurpos.End: ClearLine(); return string.Empty;
				// A delimiter under the cursor means an empty field between two delimiters.
				case Ecurpos.Delimita: m_cursor++; updateCursor(); return string.Empty;
			}
			return string.Empty;
		} //NextWord()

		/// <summary>
		/// "" 引用符エスケープされているか判定
		/// </summary>
		/// <param name="idx">先頭文字位置</param>
		/// <returns>エスケープされているならtrue</returns>
		private bool isEscQuotation(int idx) {
			if ( idx >= m_length ) { return false; }
			if ( m_line[idx] != Quotation ) { return false; }
			idx++;
			if ( idx >= m_length ) { return false; }
			return (m_line[idx] == Quotation);
		} //isEscQuotation()

		/// <summary>
		/// 区切り文字分移動
		/// </summary>
		private void skipDelimiter() {
			// Moves forward one character, taken to be the delimiter after the field.
			if ( m_cursor < m_length ) { m_cursor++; }
			updateCursor();
		} //skipDelimit()

		/// <summary>
		/// 空白文字分移動
		/// </summary>
		private void skipSpace() {
			for ( ; m_cursor >= 0 && m_cursor < m_length && m_line[m_cursor] == ' ' ; m_cursor++ ) { }
			updateCursor();
		} //skipSpace()

		/// <summary>
		/// 引用符まで移動
		/// </summary>
		private void seekToQuotation() {
			if ( m_cursor >= m_length ) { return; }
			int tmpPos = m_cursor;
			for ( ; tmpPos < m_length && m_line[tmpPos] == ' ' ; tmpPos++ ) { }
			if ( tmpPos < m_length && m_line[tmpPos] == Quotation ) { m_cursor = tmpPos; }
		} //seekToQuatation()

		/// <summary>
		/// curとmlDatのクリア判定
		/// </summary>
		private void updateCursor() {
			if ( m_cursor < m_length ) { return; }
			// If the line ends with the delimiter the cursor is kept at the end, so the next
			// NextWord reports End and returns the trailing empty field instead of null.
			if ( m_line[m_length - 1] == Delimiter ) { return; }
			ClearLine();
		} //updateCursor()
	} //class
} //namespace
