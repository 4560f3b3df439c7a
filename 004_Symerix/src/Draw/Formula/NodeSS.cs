/*
 * Draws the single child of a ^ or _ item as a superscript or subscript. Kind selects the
 * direction; either way the cursor is shifted vertically by a share of the current font height,
 * the font steps one size smaller unless already at the last size, the child is drawn, the size is
 * restored, and after Pop the cursor advances by the child's width along the original line.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Formula
{
	public class NodeSS : INode
	{
		/// <summary>
		/// Superscript lifts by 30% and subscript lowers by 25% of the current font height.
		/// </summary>
		private const float SUPER_SHIFT_RATIO = 0.3f;  // 右肩上げの上げ幅
		private const float SUB_SHIFT_RATIO = 0.25f;    // 右肩下げの下げ幅

		/// <summary>要素の型</summary>
		public ENodeType Type { get { return ENodeType.SuperSub; } }
		/// <summary>上付き下付き文字の区分</summary>
		public string Kind { get; set; } = string.Empty;
		/// <summary>子要素</summary>
		public List<INode> Child { get; private set; } = new List<INode>();

		public NodeSS()
		{
		}

		public override string ToString()
		{
			// スクリプタ名
			string str = Kind + "{";

			// 子要素
			bool flg = true;
			foreach (var item in Child)
			{
				if (!flg)
				{
					str += ",";
				}
				flg = false;
				str += item.ToString();
			}
			return str + "}";
		}

		public void Clear()
		{
			Kind = string.Empty;
			Child.Clear();
		}

		/// <summary>描画と描画範囲の計算</summary>
		/// <param name="ctx">描画オブジェクト</param>
		/// <param name="flgDraw">true:描画する、false:スルーする</param>
		public Range2D Draw(Render ctx, bool flgDraw)
		{
			switch (Kind)
			{
				case "^":
					// 右肩上がり表示
					return drawSuperScript(ctx, flgDraw);

				case "_":
					// 右肩下がり表示
					return drawSubScript(ctx, flgDraw);

				default:
					throw new Exception("未知のスクリプト種類");
			}
		}

		/// <summary>右肩上がりタグを描画</summary>
		/// <param name="ctx">描画オブジェクト</param>
		/// <param name="flgDraw">true:描画する、false:スルーする</param>
		private Range2D drawSuperScript(Render ctx, bool flgDraw)
		{
			// 描画状態を保存
			ctx.Push();

			// 文字送り++
			var f1 = ctx.Canvas.Font.Height * SUPER_SHIFT_RATIO;
			// The shift is taken before the font shrinks, so it follows the base text's size.
			ctx.Cursor.Y -= f1;	// フォントの上端から30%分上げる

			// フォントサイズを下げる
			int k = 0;
			// k records whether the size actually changed so the decrement below undoes exactly
			// that step.
			if (ctx.FontSizeNo < ctx.FontSizeNumber - 1)
			{
				k = 1;
			}
			ctx.FontSizeNo += k;

			// -----------------
			var r1 = Child[0].Draw(ctx, flgDraw);
			// -----------------

			// フォントサイズを上げる
			ctx.FontSizeNo -= k;

			ctx.Pop();

			ctx.CursorFoward(r1.X.Width());
			return r1;
		}


		/// <summary>右肩下がりタグを描画</summary>
		/// <param name="ctx">描画オブジェクト</param>
		/// <param name="flgDraw">true:描画する、false:スルーする</param>
		private Range2D drawSubScript(Render ctx, bool flgDraw)
		{
			// 描画状態を保存
			ctx.Push();

			// 文字送り++
			var f1 = ctx.Canvas.Font.Height * SUB_SHIFT_RATIO;
			ctx.Cursor.Y += f1;	// フォントの下端から25%分下げる

			// フォントサイズを下げる
			int k = 0;
			if (ctx.FontSizeNo < ctx.FontSizeNumber - 1)
			{
				k = 1;
			}
			ctx.FontSizeNo += k;

			// -----------------
			var r1 = Child[0].Draw(ctx, flgDraw);
			// -----------------

			// フォントサイズを上げる
			ctx.FontSizeNo -= k;

			ctx.Pop();

			ctx.CursorFoward(r1.X.Width());
			return r1;
		}

	}
}
