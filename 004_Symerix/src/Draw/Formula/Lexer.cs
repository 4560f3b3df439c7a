/*
 * Turns formula source text into a flat token list for the parser. Analysis clears the list,
 * splits the text on Environment.NewLine and tokenizes each line in turn, stamping every token
 * with the 1-based line number kept in m_lineNo. Within a line each space, ^, _, @, {, } and the
 * two-character pair `{ becomes a token of its own, and each run of other characters between them
 * becomes one Text token.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Symerix.Draw;


namespace Symerix.Formula
{
	/// <summary>
	/// テキストの字句解析
	/// </summary>
	public class Lexer
	{
		/// <summary>
		/// Line number given to the tokens of the line being scanned; 0 until Analysis starts, then
		/// counting from 1.
		/// </summary>
		private int m_lineNo;
		public List<Token> Tokens { get; private set; } = new List<Token>();

		public Lexer()
		{
			Clear();
		}

		/// <summary>クリア</summary>
		public void Clear()
		{
			Tokens.Clear();
			m_lineNo = 0;
		}

		public override String ToString()
		{
			string result = "";
			bool flg = true;
			foreach (var token in Tokens)
			{
				if (!flg)
				{
					result += ",";
				}
				flg = false;
				result += token.ToString();
			}
			return result;
		}

		/// <summary>
		/// 字句解析
		/// </summary>
		/// <param name="text">テキスト</param>
		public void Analysis(string text)
		{
			Clear();
			// テキストを一行ごとに分割
			var lines = Regex.Split(text, Environment.NewLine);
			m_lineNo = 1;
			foreach (var line in lines)
			{
				lineAnalysis(line);
				++m_lineNo;
			}
		}

		/// <summary>
		/// 一行の字句解析
		/// </summary>
		/// <param name="line">１行</param>
		private void lineAnalysis(string line)
		{
			// sp marks where the pending run of ordinary characters starts; each delimiter flushes
			// line[sp..ep) as a Text token, adds its own token and moves sp past itself. For "a^b
			// c" this gives Text a, Upper, Text b, Space, Text c.
			int sp = 0;

			for (int ep = 0; ep < line.Length; ++ep)
			{
				switch (line[ep])
				{
					case ' ': // スペース
						{
							if (sp != ep)
							{
								Tokens.Add(new Token(EToken.Text, m_lineNo, line.Substring(sp, ep - sp)));
							}
							Tokens.Add(new Token(EToken.Space, m_lineNo));
							sp = ep + 1;
						}
						break;
					case '^':
						{
							if (sp != ep)
							{
								Tokens.Add(new Token(EToken.Text, m_lineNo, line.Substring(sp, ep - sp)));
							}
							Tokens.Add(new Token(EToken.Upper, m_lineNo));
							sp = ep + 1;
						}
						break;
					case '_':
						{
							if (sp != ep)
							{
								Tokens.Add(new Token(EToken.Text, m_lineNo, line.Substring(sp, ep - sp)));
							}
							Tokens.Add(new Token(EToken.Bottom, m_lineNo));
							sp = ep + 1;
						}
						break;
					case '@':
						{
							if (sp != ep)
							{
								Tokens.Add(new Token(EToken.Text, m_lineNo, line.Substring(sp, ep - sp)));
							}
							Tokens.Add(new Token(EToken.Command, m_lineNo));
							sp = ep + 1;
						}
						break;
					case '{':
						{
							if (sp != ep)
							{
								Tokens.Add(new Token(EToken.Text, m_lineNo, line.Substring(sp, ep - sp)));
							}
							Tokens.Add(new Token(EToken.GroupS, m_lineNo));
							sp = ep + 1;
						}
						break;
					case '}':
						{
							if (sp != ep)
							{
								Tokens.Add(new Token(EToken.Text, m_lineNo, line.Substring(sp, ep - sp)));
							}
							Tokens.Add(new Token(EToken.GroupE, m_lineNo));
							sp = ep + 1;
						}
						break;
					case '`':
						{
							// A backtick counts only when a '{' follows; otherwise it stays part
							// of the surrounding text.
							if ((ep < line.Length - 1) && (line[ep + 1] == '{'))
							{
								if (sp != ep)
								{
									Tokens.Add(new Token(EToken.Text, m_lineNo, line.Substring(sp, ep - sp)));
								}
								Tokens.Add(new Token(EToken.Compatible, m_lineNo));
								// Skips the '{' so that `{ yields one Compatible token and no
								// GroupS.
								++ep;
								sp = ep + 1;
							}
						}
						break;

				}

			}

			// Flushes text left after the last delimiter; an empty line adds no tokens.
			if (sp < line.Length)
			{
				Tokens.Add(new Token(EToken.Text, m_lineNo, line.Substring(sp, line.Length - sp)));
			}
		}
	}
}
