/*
 * Turns the token list from Lexer into a tree of formula nodes rooted at a NodeGroup. Parsing is
 * recursive descent over the shared index m_idx: getGroup loops until its closing '}', and the
 * other get methods each consume their own tokens and leave m_idx on the next unread one. Command
 * arguments are whole items read by getItem, while a ^ or _ operand is read by getItemChar, which
 * takes only one character of a text token. Errors are thrown as exceptions whose message begins
 * with a line number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Symerix.Formula
{
	/// <summary>
	/// 数式の構文解析分
	/// </summary>
	public class Parser
	{
		public NodeGroup Root { get; private set; } = new NodeGroup();
		/// <summary>解析中のトークン位置</summary>
		private int m_idx;
		/// <summary>解析対象トークン列</summary>
		public List<Token> m_tokens = new List<Token>();


		/// <summary>構築子</summary>
		public Parser()
		{
			Clear();
		}

		public override string ToString()
		{
			return Root.ToString();
		}

		/// <summary>クリア</summary>
		public void Clear()
		{
			Root.Clear();
			m_tokens = new List<Token>();
			m_idx = 0;
		}

		/// <summary>
		/// 構文解析
		/// </summary>
		/// <param name="tokens">トークンリスト</param>
		public void Analysis(List<Token> tokens)
		{
			Clear();
			// m_tokens is the caller's list itself, so braces inserted below and text trimmed by
			// getChar change that list and its tokens.
			m_tokens = tokens;
			if (m_tokens.Count == 0)
			{
				return;
			}

			// Without a leading '{' the whole list is wrapped in one group. With one, only that
			// first group is parsed, so input like {a}{b} leaves tokens over and throws below.
			if (m_tokens[0].Kind != EToken.GroupS)
			{
				m_tokens.Insert(0, new Token(EToken.GroupS, 0));
				m_tokens.Add(new Token(EToken.GroupE, 0));
			}

			// ルートはグループ型
			Root = getGroup();

			// }の取りすぎ
			if (m_idx < m_tokens.Count)
			{
				throw new Exception("}が多くないか?");
			}
		}

		/// <summary>
		/// 項目の取得
		/// </summary>
		public INode getItem()
		{
			switch (m_tokens[m_idx].Kind)
			{
				case EToken.Upper: return getSS("^");
				case EToken.Bottom: return getSS("_");
				case EToken.GroupS: return getGroup();
				case EToken.GroupE:
					errorThrow("}に対応する{がない"); break;
				case EToken.Command: return getCommand();
				case EToken.Text: return getText();
				case EToken.Compatible: return getCompatible();
				case EToken.Space: return getSpace();
				default:
					errorThrow("未定義のトークン種別");
					break;
			}
			return null;
		}

		/// <summary>
		/// １項目の取得、ＸＹコードではテキスト要素を１文字単位にするため取得後テキスト要素は分割しておく
		/// </summary>
		public INode getItemChar()
		{
			// For x^23 the superscript is only "2" and the token is left holding "3", which the
			// enclosing group then adds as plain text.
			switch (m_tokens[m_idx].Kind)
			{
				case EToken.Upper: return getSS("^");
				case EToken.Bottom: return getSS("_");
				case EToken.GroupS: return getGroup();
				case EToken.GroupE:
					errorThrow("}が記述不可の位置に記載"); break;
				case EToken.Command: return getCommand();
				case EToken.Text: return getChar();
				case EToken.Compatible:
					errorThrow("`{が記述不可の位置に記載"); break;
				case EToken.Space:
					errorThrow("#が記述不可の位置に記載"); break;
				default:
					errorThrow("未定義のトークン種別");
					break;
			}
			return null;
		}

		/// <summary>
		/// グループ処理
		/// </summary>
		public NodeGroup getGroup()
		{
			// グループ生成
			NodeGroup g = new NodeGroup();

			// {を消費
			m_idx++;
			checkEnd();

			// If tokens run out before a matching '}', the group built so far is returned without
			// error.
			while (m_idx < m_tokens.Count)
			{
				switch (m_tokens[m_idx].Kind)
				{
					case EToken.GroupS:
						// {はグループ(再帰処理)
						g.Child.Add( getGroup());
						break;

					case EToken.GroupE:
						// }はグループを抜ける
						m_idx++;
						return g;

					case EToken.Command:
						// @はcommand
						g.Child.Add( getCommand());
						break;

					case EToken.Upper:
						// ^は上付き
						g.Child.Add( getSS("^"));
						break;

					case EToken.Bottom:
						// _は下付き
						g.Child.Add( getSS("_"));
						break;

					case EToken.Text:
						// 文字列は要素を追加リスト
						g.Child.Add( new NodeText() { Text = m_tokens[m_idx].Text } );
						m_idx++;
						break;

					case EToken.Compatible:
						// 互換の色指定
						g.Child.Add( getCompatible());
						break;

					case EToken.Space:
						// スペース
						g.Child.Add( getSpace());
						break;

					default:
						// 不明の選択肢は例外
						errorThrow("未定義のトークン");
						break;
				}
			}
			return g;
		}

		/// <summary>
		/// 空白処理
		/// </summary>
		public NodeSpace getSpace()
		{
			// 空白要素生成
			var s = new NodeSpace();

			// #を消費
			m_idx++;
			checkEnd();

			int number = 1;
			// Merges a run of Space tokens into one node: "a   b" gives Number 3.
			while ((m_idx < m_tokens.Count) && (m_tokens[m_idx].Kind == EToken.Space))
			{
				++m_idx;
				++number;
			}

			s.Number = number;
			return s;
		}

		/// <summary>
		/// 互換処理
		/// </summary>
		public NodeCompatible getCompatible()
		{
			// 互換要素生成
			var s = new NodeCompatible();

			// `を消費
			m_idx++;
			checkEnd();

			// 次は文字列でなければならない
			if (m_tokens[m_idx].Kind != EToken.Text)
			{
				errorThrow("`{の次に色指定がない");
			}

			// 文字列
			if (m_tokens[m_idx].Text.Length <= 1)
			{
				errorThrow("`{の次に色指定がない");
			}
			// For `{c2} the tokens are Compatible, Text "c2", GroupE; the text needs at least two
			// characters and the '}' must follow directly.
			s.Text = m_tokens[m_idx].Text;
			m_idx++;
			checkEnd();

			// 次は}でなければならない
			if (m_tokens[m_idx].Kind != EToken.GroupE)
			{
				errorThrow("`{に対応する}がない");
			}
			m_idx++;

			return s;
		}

		/// <summary>
		/// 文字列要素を返す
		/// </summary>
		public NodeText getText()
		{
			// 文字列要素生成
			NodeText t = new NodeText();

			//---------
			// 文字列取得
			t.Text = m_tokens[m_idx].Text;
			//---------

			// 次のトークン
			m_idx++;

			// 戻り値を返す
			return t;
		}

		/// <summary>
		/// 文字列要素を返す
		/// </summary>
		public NodeText getChar()
		{
			// 文字列要素生成
			NodeText t = new NodeText();

			//---------
			// 文字列を取得
			if ( m_tokens[m_idx].Text.Length <= 0 )
            {
				throw (new Exception("テキストがない"));
            }

			// 先頭の文字だけとって文字列を調整
			t.Text = m_tokens[m_idx].Text.Substring(0, 1);
			// With characters left over, the token is shortened in place and m_idx stays put, so
			// the next read sees the rest of the same token.
			if (m_tokens[m_idx].Text.Length > 1)
            {
				m_tokens[m_idx].Text = m_tokens[m_idx].Text.Substring(1, m_tokens[m_idx].Text.Length - 1);		// 先頭の文字を削除
				return t;
			}
			//---------

			// 次のトークン
			m_idx++;

			// 戻り値を返す
			return t;
		}

		/// <summary>
		/// 上付き・下付き文字処理
		/// </summary>
		public NodeSS getSS(string kind)
		{
			// 上付き・下付き要素生成
			NodeSS s = new NodeSS() { Kind = kind };

			// ^または_を消費
			m_idx++;
			checkEnd();

			switch (s.Kind)
			{
				case "^":
					// 右肩上げ
					s.Child.Add(getItemChar());
					break;
				case "_":
					// 右肩下げ
					s.Child.Add(getItemChar());
					break;
				default:
					// エラー
					errorThrow("未定義のスクリプト種類");
					break;
			}

			return s;
		}

		/// <summary>
		/// 命令文処理
		/// </summary>
		public NodeCommand getCommand()
		{
			// 命令要素生成
			NodeCommand cmd = new NodeCommand();

			// @の消化
			m_idx++;

			// 命令名が取得できない
			checkEnd();
			// The name is the whole Text token after @, so letters written straight after the name
			// become part of it.
			if (m_tokens[m_idx].Kind != EToken.Text)
			{
				errorThrow("@の後にコマンド名がない");
			}
			cmd.Name = m_tokens[m_idx].Text;
			m_idx++;


			// frac and pow read two items, abs, sqrt, color and bracket one, back none; for
			// @frac{1}{2} the two items are the groups {1} and {2}.
			switch (cmd.Name)
			{
				case "frac":
					// 分数
					cmd.Child.Add(getItem());
					cmd.Child.Add(getItem());
					break;

				case "abs":
					// 絶対値つまり縦棒で囲まれた数値
					cmd.Child.Add(getItem());
					break;

				case "sqrt":
					// 平方根
					cmd.Child.Add(getItem());
					break;

				case "color":
					// 色指定
					cmd.Child.Add(getItem());
					break;

				case "bracket":
					// 括弧で囲まれた数値
					cmd.Child.Add(getItem());
					break;

				case "pow":
					// 累乗
					cmd.Child.Add(getItem());
					cmd.Child.Add(getItem());
					break;

				case "back":
					// ひとつ戻る
					break;

				default:
					errorThrow("未定義のコマンド");
					break;
			}
			return cmd;
		}

		/// <summary>
		/// 例外発生処理
		/// </summary>
		private void checkEnd()
		{
			if (m_idx >= m_tokens.Count)
			{
				// The line number comes from the last token in the list, whichever token was being
				// read.
				throw (new Exception(m_tokens[m_tokens.Count - 1].LineNo + "行目 トークンが尽きた"));
			}
		}

		/// <summary>
		/// 例外発生処理
		/// </summary>
		private void errorThrow(string Message)
		{
			throw (new Exception(m_tokens[m_tokens.Count - 1].LineNo + "行目 " + Message));
		}
	}
}
