/*
 * Draws a run of text: it measures the text with PutCharsRange, paints it 0.2 to the right and
 * raised by 54% of its measured height, then advances by the measured width and returns the
 * measured range.
 */
using System;

namespace Symerix.Formula
{
	public class NodeText : INode
	{
		/// <summary>要素の型</summary>
		public ENodeType Type { get { return ENodeType.Text; } }
		/// <summary>テキスト</summary>
		public string Text { get; set; } = string.Empty;

		public NodeText()
		{
		}

		public override string ToString()
		{
			return Text;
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
			ctx.Push();
			var r1 = ctx.PutCharsRange(Text);
			ctx.Pop();

			ctx.Push();

			ctx.Cursor.X += 0.2f;

			ctx.Cursor.Y -= r1.Y.Width() * 0.54f;

			if (flgDraw)
			{
				ctx.PutChars(Text);
			}

			ctx.Pop();

			ctx.CursorFoward(r1.X.Width());

			return r1;
		}
	}
}
