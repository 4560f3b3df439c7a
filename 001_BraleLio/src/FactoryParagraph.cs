/*
 * Accumulates runs into an OpenXML paragraph, reading text through a small markup. `@[name]` is
 * replaced from `Variables`, and a `` `{...} `` block holds one-letter format commands, with the
 * text to print following a "|". `m_run` collects pending content, and `FlashRun` appends it to
 * `m_para` only when it has changed. `Create`, `Build` and `CreateNext` all return a clone of the
 * paragraph. `Build` and `CreateNext` then reset the state for the next paragraph, while `Create`
 * leaves it in place.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Symerix;
using BraleLio;

namespace BraleLio
{
	public class FactoryParagraph
	{
		public Boolean IsChanged { get; private set; }

		private Paragraph m_para;
		/// <summary>
		/// The handle is kept so that `Create` can fill it in place and `Build` can swap it for a
		/// freshly built element.
		/// </summary>
		private ParagraphProperties m_paraPropHandle;
		public FactoryParagraphProperties Properties { get; private set; } = new FactoryParagraphProperties();
		
		public FactoryRunProperties RunProperties
		{ get { return m_run.Properties; } }
		private FactoryRun m_run { get; set; } = new FactoryRun();
		/// <summary>
		/// This snapshot of the run properties is taken at the start of each `AddText` call.
		/// `Command` restores it, so formatting from one block never leaks into the next.
		/// </summary>
		private FactoryRunProperties m_runpropBackup;

		private Symerix.ParserFormatText m_variablePick = new ParserFormatText("@[", "]");
		private Symerix.ParserFormatText m_poolText = new ParserFormatText("`{", "}");
		private Symerix.ParserFormatText m_poolCommand = new ParserFormatText("(", ")");

		public Variable Variables { get; set; } = new Variable();

		#region	Constructor/Clear

		public FactoryParagraph()
		{
			Clear();
		}

		public void Clear()
		{
			m_para = new Paragraph();
			m_paraPropHandle = new ParagraphProperties();
			// Prepending places the properties as the first child, ahead of the runs appended
			// later, which is where a paragraph's properties must sit.
			m_para.PrependChild(m_paraPropHandle);
			Properties.Clear();
			IsChanged = false;
		}

		#endregion

		#region	Create/Build/CreateNext

		//登録OpenXML要素から，Paragraph要素と中身のOpenXML要素を作る．
		//生成後にはそのまま捨てて下さい
		public Paragraph Create()
		{
			FlashRun();
			if (Properties.IsChanged) Properties.Setup(m_paraPropHandle);
			m_para.AppendChild(m_run.Create());
			return (Paragraph)m_para.Clone();
		}

		public Paragraph Build(SectionProperties sec)
		{
			FlashRun();
			ParagraphProperties ppro = Properties.Build(sec);
			// The properties built from the section replace the placeholder at the same position.
			// `Clear` then makes a new placeholder for the next paragraph.
			m_para.ReplaceChild(ppro, m_paraPropHandle);
			m_para.AppendChild(m_run.Create());
			var par = (Paragraph)m_para.Clone();
			Clear();
			return par;
		}

		//Paragraphインスタンス作成後，クリア．属性を引き継げる
		public Paragraph CreateNext(FactoryParagraphProperties NextProp = null)
		{
			var par = Create();
			Clear();
			if (NextProp != null)
			{
				Properties.StyleId = NextProp.StyleId;
				Properties.IndentLeft = NextProp.IndentLeft;
				Properties.IndentRight = NextProp.IndentRight;
				Properties.IndentFirstLine = NextProp.IndentFirstLine;
				Properties.Justifi = NextProp.Justifi;
				Properties.Spacing = NextProp.Spacing;
				// `Tabs` receives a clone rather than the reference, so later tab edits here do
				// not change `NextProp`.
				Properties.Tabs = (FactoryTabs)NextProp.Tabs.Clone();
			}
			return par;
		}

		#endregion

		#region	AddOpenXmlItem

		//Runをパラグラフに登録
		//Text，TabChar等の登録要求時に動作
		public void FlashRun()
		{
			if (!m_run.IsChanged) return;
			m_para.AppendChild(m_run.Create());
			IsChanged = true;
		}

		//Runを別途作成してRun要素として登録
		public void AddRun(Run run)
		{
			FlashRun();
			m_para.AppendChild(run);
			IsChanged = true;
		}

		//変数置換，テキストプールへの登録
		//指定テキストにプール内括弧閉じが存在する場合は`{}でエスケープ
		public void AddText(String text)
		{
			m_runpropBackup = (FactoryRunProperties)(m_run.Properties.Clone());
			String A = "";
			m_variablePick.Text = text;
			String data = m_variablePick.Pick();
			// Each pass takes the next segment, and the loop stops at the first empty one.
			while (data.Length > 0)
			{
				if (m_variablePick.PrePickIsCommand)
				{
					if (Variables.ContainsKey(data)) A += Variables[data];
					else A += "`{c(red)_b|!" + data + "!}";
				}
				else A += data;
				data = m_variablePick.Pick();
			}


			//Text分解，引数に応じて処理変更
			m_poolText.Text = A;
			String Text = m_poolText.Pick();
			while (Text.Length > 0)
			{
				if (m_poolText.PrePickIsCommand) Command(Text);
				else
				{
					// Flushing after each plain segment puts it in its own run, so a following
					// command block cannot restyle it.
					AddRunText(Text);
					FlashRun();
				}
				Text = m_poolText.Pick();
			}
		}

		//タブ文字要素挿入
		public void AddTabChar()
		{
			// Flushing both before and after keeps pending text and the tab in separate appends.
			FlashRun();
			m_run.AddTabChar();
			FlashRun();
			IsChanged = true;
		}

		//改行挿入，改ページ挿入(BreakValues.Page)，改行挿入
		public void AddBreak(BreakValues bv)
		{
			// Unlike text, a break is not flushed here, so it joins the run still pending.
			m_run.AddBreak(bv);
			IsChanged = true;
		}

		//図形挿入
		public void AddImage(Drawing img)
		{
			m_run.AddImage(img);
			IsChanged = true;
		}


		#endregion

		#region private

		private void AddRunText(String text)
		{
			m_run.AddText(text);
			IsChanged = true;
		}

		//書式コマンド文解析
		private void Command(String text)
		{
			// Every block starts from the properties saved when `AddText` began, not from the
			// previous block's formatting.
			m_run.Properties = (FactoryRunProperties)m_runpropBackup.Clone();
			m_poolCommand.Text = text;
			String A = m_poolCommand.PickChar();
			while (A.Length > 0)
			{
				switch (A)
				{
					case "b": m_run.Properties.Bold = true; break;
					case "i": m_run.Properties.Italic = true; break;
					case "u": m_run.Properties.Underline = UnderlineValues.Single; break;
					case "/": m_run.Properties.Strike = true; break;
					case "^": m_run.Properties.VerticalPosition = VerticalPositionValues.Superscript; break;
					case "_": m_run.Properties.VerticalPosition = VerticalPositionValues.Subscript; break;
					case "f": m_run.Properties.FontName = m_poolCommand.Pick(); break;
					// A size that is not a valid number makes `float.Parse` throw, which aborts
					// the rest of the text.
					case "s": m_run.Properties.FontSize = float.Parse(m_poolCommand.Pick()); break;
					case "c":
						{
							String code = m_poolCommand.Pick();
							m_run.Properties.FontColor = code;
						}
						; break;
					case "t": m_run.AddTabChar(); break;
					// "|" prints the rest of the block with the formats gathered so far, flushes
					// it and restores the saved properties. Codes after it are never read.
					case "|": AddRunText(m_poolCommand.PickAll()); FlashRun(); m_run.Properties = (FactoryRunProperties)m_runpropBackup.Clone(); break;
					// Any letter outside this set throws, which stops processing of the whole
					// `AddText` call.
					default: throw new System.Exception("FactoryParagraph.Command:未定義の書式コード");
				}
				A = m_poolCommand.PickChar();
			}
		}

		#endregion
	}
}
