/*
 * Applies an inline colour change written as `{c...}, such as `{c2} or `{c(red)}.
 * Parser.getCompatible fills Text with the token after `{, at least two characters long. Draw acts
 * only on the painting pass: the text must start with 'c' and the rest must be a number 0 to 7 or
 * a parenthesised colour name, mapped to the same colours as @color, and anything else throws. It
 * returns a zero-size range at the cursor and leaves the cursor where it is.
 */
using System;
using Pos2AryD = Symerix.Geometry.Pos2AryD;

namespace Symerix.Formula
{
	public class NodeCompatible : INode
	{
		/// <summary>要素の型</summary>
		public ENodeType Type { get { return ENodeType.Compatible; } }
		/// <summary>コマンド名</summary>
		public string Text { get; set; } = string.Empty;

		public NodeCompatible()
		{
		}

		public override string ToString()
		{
			// コマンド名
			return "互換(" + Text + ")";
		}


		public void Clear()
		{
			Text = string.Empty;
		}

		/// <summary>描画と描画範囲の計算</summary>
		/// <param name="ctx">描画オブジェクト</param>
		/// <param name="flgDraw">true:描画する、false:スルーする</param>
		public Range2D Draw(Render ctx, bool flgDraw)
		{
			// 描画時のみ
			if (flgDraw)
			{
				// 'c' is the only leading letter accepted.
				if (Text[0] != 'c')
				{
					throw (new Exception("色指定がない"));
				}

				// 文字列を判定
				var stringColor = Text.Substring(1);

				// 数値指定は黒～白
				int num;
				// For `{c3} stringColor is "3", which selects fuchsia.
				if (int.TryParse(stringColor, out num))
				{
					switch (num)
					{
						case 0: ctx.Canvas.FontColor = Symerix.Draw.Color.black; break;
						case 1: ctx.Canvas.FontColor = Symerix.Draw.Color.blue; break;
						case 2: ctx.Canvas.FontColor = Symerix.Draw.Color.red; break;
						case 3: ctx.Canvas.FontColor = Symerix.Draw.Color.fuchsia; break;
						case 4: ctx.Canvas.FontColor = Symerix.Draw.Color.green; break;
						case 5: ctx.Canvas.FontColor = Symerix.Draw.Color.cyan; break;
						case 6: ctx.Canvas.FontColor = Symerix.Draw.Color.yellow; break;
						case 7: ctx.Canvas.FontColor = Symerix.Draw.Color.white; break;

						default:
							throw new Exception("Formula.changeColor:色番号異常");
					}
				}
				else
				{
					switch (stringColor)
					{
						case "(black)": ctx.Canvas.FontColor = Symerix.Draw.Color.black; break;
						case "(blue)": ctx.Canvas.FontColor = Symerix.Draw.Color.blue; break;
						case "(red)": ctx.Canvas.FontColor = Symerix.Draw.Color.red; break;
						case "(fuchsia)": ctx.Canvas.FontColor = Symerix.Draw.Color.fuchsia; break;
						case "(green)": ctx.Canvas.FontColor = Symerix.Draw.Color.green; break;
						case "(cyan)": ctx.Canvas.FontColor = Symerix.Draw.Color.cyan; break;
						case "(yellow)": ctx.Canvas.FontColor = Symerix.Draw.Color.yellow; break;
						case "(white)": ctx.Canvas.FontColor = Symerix.Draw.Color.white; break;

						default:
							throw new Exception("Formula.changeColor:色名異常");
					}
				}
			}
			return new Range2D(ctx.Cursor.X, ctx.Cursor.Y, ctx.Cursor.X, ctx.Cursor.Y);
		}
	}
}
