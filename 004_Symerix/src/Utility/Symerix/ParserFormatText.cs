/*
 * Splits text into plain runs and bracketed commands, one piece per call. A read position is reset
 * by setting Text and is advanced by each Pick method. PrePickIsCommand records whether the last
 * piece was a command.
 */
using System;

namespace Symerix {
	/// <summary>
	/// 書式付きテキストを、開き括弧～閉じ括弧で囲まれた部分(コマンド)とそれ以外の文に切り分ける.
	/// 例: new ParserFormatText("`{","}") で "abc`{b}def" は "abc" , "b"(コマンド) , "def" の順に取り出す.
	/// </summary>
	public class ParserFormatText {
		private readonly string m_open;
		private readonly string m_close;
		private string m_text = string.Empty;
		private int m_pos;

		public ParserFormatText(string open,string close) {
			m_open = open;
			m_close = close;
		}

		/// <summary>解析する文。設定すると先頭から取り出し直す</summary>
		public string Text {
			get { return m_text; }
			set { m_text = value ?? string.Empty; m_pos = 0; PrePickIsCommand = false; }
		}

		/// <summary>直前に取り出したものが括弧内(コマンド)ならtrue</summary>
		public bool PrePickIsCommand { get; private set; }

		/// <summary>次の文またはコマンドを取り出す。終わりなら空文字</summary>
		public string Pick() {
			// The empty string is returned both at the end and for an empty command such as "`{}".
			// PrePickIsCommand tells them apart: false at the end, true for the command.
			if(m_pos >= m_text.Length) { PrePickIsCommand = false; return string.Empty; }
			// An ordinal check for the opener at the current position. If no closer follows, the
			// command runs to the end of the text, e.g. "a`{b" gives "a", then command "b".
			if(string.CompareOrdinal(m_text, m_pos, m_open, 0, m_open.Length) == 0) {
				int start = m_pos + m_open.Length;
				int end = m_text.IndexOf(m_close, start, StringComparison.Ordinal);
				if(end < 0) end = m_text.Length;
				// Math.Min keeps the position at the text length when no closer was found and end
				// equals the length.
				m_pos = Math.Min(end + m_close.Length, m_text.Length);
				PrePickIsCommand = true;
				return m_text.Substring(start, end - start);
			}
			// A plain run stops just before the next opener, so the following Pick sees the opener
			// and returns a command.
			int next = m_text.IndexOf(m_open, m_pos, StringComparison.Ordinal);
			if(next < 0) next = m_text.Length;
			string ret = m_text.Substring(m_pos, next - m_pos);
			m_pos = next;
			PrePickIsCommand = false;
			return ret;
		}

		/// <summary>次の1文字を取り出す。終わりなら空文字</summary>
		public string PickChar() {
			PrePickIsCommand = false;
			if(m_pos >= m_text.Length) return string.Empty;
			return m_text.Substring(m_pos++, 1);
		}

		/// <summary>残りすべてを取り出す</summary>
		public string PickAll() {
			PrePickIsCommand = false;
			string ret = m_pos < m_text.Length ? m_text.Substring(m_pos) : string.Empty;
			m_pos = m_text.Length;
			return ret;
		}
	}
}
