using System;

namespace Symerix
{
	/// <summary>
	/// 書式付きテキストの分解（開始記号～終了記号で囲まれた部分をコマンドとして取り出す）
	/// </summary>
	public class ParserFormatText
	{
		private readonly string m_begin;
		private readonly string m_end;
		private string m_text = "";
		private int m_pos;

		/// <param name="begin">コマンドの開始記号</param>
		/// <param name="end">コマンドの終了記号</param>
		public ParserFormatText(String begin, String end)
		{
			m_begin = begin;
			m_end = end;
		}

		/// <summary>分解するテキスト（設定すると先頭から取り出す）</summary>
		public String Text
		{
			get { return m_text; }
			set { m_text = value ?? ""; m_pos = 0; PrePickIsCommand = false; }
		}

		/// <summary>直前に取り出したものがコマンドか</summary>
		public Boolean PrePickIsCommand { get; private set; }

		/// <summary>次の文字列またはコマンドを取り出す（終わりなら空文字）</summary>
		public String Pick()
		{
			while (m_pos < m_text.Length)
			{
				if (String.CompareOrdinal(m_text, m_pos, m_begin, 0, m_begin.Length) == 0)
				{
					int s = m_pos + m_begin.Length;
					int e = m_text.IndexOf(m_end, s, StringComparison.Ordinal);
					if (e < 0) e = m_text.Length;
					String command = m_text.Substring(s, e - s);
					m_pos = Math.Min(e + m_end.Length, m_text.Length);
					PrePickIsCommand = true;
					if (command.Length > 0) return command;
					continue;
				}
				int b = m_text.IndexOf(m_begin, m_pos, StringComparison.Ordinal);
				if (b < 0) b = m_text.Length;
				String str = m_text.Substring(m_pos, b - m_pos);
				m_pos = b;
				PrePickIsCommand = false;
				return str;
			}
			return String.Empty;
		}

		/// <summary>次の1文字を取り出す（終わりなら空文字）</summary>
		public String PickChar()
		{
			if (m_pos >= m_text.Length) return String.Empty;
			PrePickIsCommand = false;
			return m_text[m_pos++].ToString();
		}

		/// <summary>残りをすべて取り出す</summary>
		public String PickAll()
		{
			String str = m_text.Substring(m_pos);
			m_pos = m_text.Length;
			PrePickIsCommand = false;
			return str;
		}
	}
}
