/*
 * Draws nothing and only advances the cursor by a quarter of the width of "0" per space; Number
 * counts consecutive space tokens, so three spaces with "0" 8 wide move 6.
 */
using System;

namespace Symerix.Formula
{
	public class NodeSpace : INode
	{
		/// <summary>要素の型</summary>
		public ENodeType Type { get { return ENodeType.Space; } }
		public int Number = 1;

		public NodeSpace()
		{
		}

		public override string ToString()
		{
			string str = string.Empty;
			for (int i = 0; i < Number; ++i)
			{
				str += "#";
			}
			return str;
		}

		public void Clear()
		{
			Number = 1;
		}

		/// <summary>描画と描画範囲の計算</summary>
		/// <param name="ctx">描画オブジェクト</param>
		/// <param name="flgDraw">true:描画する、false:スルーする</param>
		public Range2D Draw(Render ctx, bool flgDraw)
		{
			// カーソルを指定分だけ送る

			var dx = ctx.Canvas.MeasureString("0").Width * Number / 4f;

			Range2D rr = new Range2D(ctx.Cursor.X, ctx.Cursor.Y, ctx.Cursor.X + dx, ctx.Cursor.Y);
			ctx.CursorFoward(dx);
			return rr;
		}
	}
}
