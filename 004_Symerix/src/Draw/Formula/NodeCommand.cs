/*
 * Lays out and paints the formula commands written as @name: absolute value, fraction, square
 * root, bracket, power, colour change and a cursor return. Draw picks one routine by Name and
 * throws for any other name. Each routine runs with flgDraw false to measure only and with true to
 * paint. To size a child it draws it unpainted inside a Push/Pop pair so the cursor goes back,
 * then places the child relative to the start cursor, draws its own strokes in the font colour,
 * advances the cursor by the width used and returns a Range2D of what it placed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Symerix.Draw;
using Pos2AryD = Symerix.Geometry.Pos2AryD;

namespace Symerix.Formula
{
	public class NodeCommand : INode
	{
		/// <summary>
		/// The fraction bar extends past the wider part by this ratio of the two parts' summed
		/// heights.
		/// </summary>
		private const double FRACTION_BAR_ADDR = 0.2f;  // 分数の分子と分母のマージン
		/// <summary>
		/// Gap between the bar and each part, as a ratio of the height of "0".
		/// </summary>
		private const double FRACTION_UD_SEP = 0.2f;    // 分数の文字サイズとの比率つまり分数の上下間隔
		/// <summary>
		/// Extra width between the two bars as a ratio of the content height, half on each side;
		/// the next ratio shortens each bar at both ends.
		/// </summary>
		private const double ABS_WIDTH_RATIO = 0.3f;    // 絶対値の左右長さはフォントサイズの何倍か	
		private const double ABS_HEIGHT_MARGIN_RATIO = 0.07f;   // 絶対値の太さ(横棒0.5倍、縦棒1.0倍)
		private const double BRACKET_WIDTH_RATIO = 0.3f;    // 括弧の左右長さはフォントサイズの何倍か	
		private const double BRACKET_BEND_RATIO = 0.15f;    // 括弧の湾曲比率
		private const double BRACKET_HEIGHT_MARGIN_RATIO = 0.07f; // 括弧のマージン
		private const double SQRT_TOP_MARGIN_RATIO = 0.1f;  // Sqrtのマージン
		/// <summary>
		/// All SQRT_ ratios scale the content height: FR is where the stroke reaches the top, AR
		/// the content's indent after it, BR the bar's overhang past the content, HR the half
		/// height added to the returned range, DR the lead-in tick's length and GR how far the tick
		/// sits above the cursor.
		/// </summary>
		private const double SQRT_FR = 0.5f;
		private const double SQRT_AR = 0.1f;
		private const double SQRT_BR = 0.2f;
		private const double SQRT_HR = 0.6f;
		private const double SQRT_DR = 0.1f;
		private const double SQRT_GR = 0.05f;

		/// <summary>要素の型</summary>
		public ENodeType Type { get { return ENodeType.Command; } }
		/// <summary>コマンド名</summary>
		public string Name { get; set; } = string.Empty;
		/// <summary>子要素</summary>
		public List<INode> Child { get; private set; } = new List<INode>();

		public NodeCommand()
		{
		}

		public override string ToString()
		{
			// コマンド名
			string str = Name + "{";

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
			Name = string.Empty;
			Child.Clear();
		}

		/// <summary>描画と描画範囲の計算</summary>
		/// <param name="ctx">描画オブジェクト</param>
		/// <param name="flgDraw">true:描画する、false:スルーする</param>
		public Range2D Draw(Render ctx, bool flgDraw)
		{
			switch (Name)
			{
				case "abs":
					return drawAbs(ctx, flgDraw);

				case "frac":
					return drawFrac(ctx, flgDraw);

				case "back":
					return drawBack(ctx, flgDraw);

				case "sqrt":
					return drawSqrt(ctx, flgDraw);

				case "color":
					return changeColor(ctx, flgDraw);

				case "bracket":
					return drawBracket(ctx, flgDraw);

				case "pow":
					return drawPow(ctx, flgDraw);

				default:
					throw new Exception("未知のコマンド");
			}
		}

		/// <summary>数式のルート描画</summary>
		/// <param name="ctx">値</param>
		/// <param name="flgDraw">真:描画実施、偽:計算のみ</param>
		private Range2D drawSqrt(Render ctx, bool flgDraw)
		{
			// 描画開始ポジションを保存 (X, Yは 左端エリア上端)
			ctx.Push();

			// ルートの中身の大きさを求める
			ctx.Push();
			var r0 = Child[0].Draw(ctx, false);
			// addr, 10% of the height of "A", lifts the top bar clear of the content.
			var addr = ctx.Canvas.MeasureString("A").Height * SQRT_TOP_MARGIN_RATIO;		// ルート記号と中身とのマージン
			ctx.Pop();

			// Example with content 10 wide and 20 high: iw=10, q1=10, sqrt_dx=20, so p1=(x, y-1),
			// p2=(x+2, y-1), p3=(x+5, y+10), p4=(x+10, y-10-addr), p5=(x+24, y-10-addr), the
			// content starts at p6=(x+12, y) and the cursor finally advances 24.
			var iw = r0.Y.Width() / 2f;
			var q1 = r0.X.Width();
			var sqrt_dx = r0.Y.Width();

			double px0 = ctx.Cursor.X + 0;
			double py0 = ctx.Cursor.Y;

			var gpx1 = sqrt_dx * SQRT_GR;
			Pos2D sqrt_p1 = new Pos2D(px0 + sqrt_dx * 0.0f, py0 - gpx1);
			Pos2D sqrt_p2 = new Pos2D(px0 + sqrt_dx * SQRT_DR, py0 - gpx1);
			Pos2D sqrt_p3 = new Pos2D(px0 + sqrt_dx * SQRT_FR / 2, py0 + iw);
			Pos2D sqrt_p4 = new Pos2D(px0 + sqrt_dx * SQRT_FR, py0 - iw - addr);
			Pos2D sqrt_p5 = new Pos2D(px0 + sqrt_dx * SQRT_FR + q1 + sqrt_dx * SQRT_BR, py0 - iw - addr);
			Pos2D sqrt_p6 = new Pos2D(px0 + sqrt_dx * SQRT_FR + (sqrt_dx * SQRT_AR), py0 + 0);

			// ルートの上の棒を引く
			if (flgDraw)
			{
				ctx.Canvas.Pen = new Symerix.Draw.Pen((ctx.Canvas.FontColor));
				ctx.Canvas.Line(sqrt_p1.X, sqrt_p1.Y, sqrt_p2.X, sqrt_p2.Y);
				ctx.Canvas.Line(sqrt_p2.X, sqrt_p2.Y, sqrt_p3.X, sqrt_p3.Y);
				ctx.Canvas.Line(sqrt_p3.X, sqrt_p3.Y, sqrt_p4.X, sqrt_p4.Y);
				ctx.Canvas.Line(sqrt_p4.X, sqrt_p4.Y, sqrt_p5.X, sqrt_p5.Y);
			}

			// ルートの中身を描画
			ctx.Cursor = sqrt_p6;
			var rr = Child[0].Draw(ctx, flgDraw);

			// Restores the start cursor so the advance is measured from the sign's left edge, not
			// from where the content ended.
			ctx.Pop();
			ctx.CursorFoward(sqrt_dx * SQRT_FR + q1 + sqrt_dx * SQRT_BR);  // 各要素のマージン

			// The two extra points pad the range to HR times the height above and below the cursor
			// line.
			return rr | sqrt_p1 | sqrt_p2 | sqrt_p3 | sqrt_p4 | sqrt_p5 | sqrt_p6
				| (new Pos2D(px0, py0 - sqrt_dx * SQRT_HR))
				| (new Pos2D(px0, py0 + sqrt_dx * SQRT_HR));
		}

		/// <summary>数式の絶対値描画(|≪∈範囲∋≫|)</summary>
		/// <param name="ctx">値</param>
		/// <param name="flgDraw">真:描画実施、偽:計算のみ</param>
		private Range2D drawAbs(Render ctx, bool flgDraw)
		{
			// 描画開始ポジションを保存 (X, Yは 左端エリア上端)
			ctx.Push();

			ctx.Push();
			// 絶対値の中身の大きさを求める
			var r0 = Child[0].Draw(ctx, false);
			// r2 is the distance between the bars. With content 10 wide and 20 high, r2=16, the
			// content starts 3 right of the left bar and h2 below is 10-1.4=8.6.
			var r2 = r0.X.Width() + r0.Y.Width() * ABS_WIDTH_RATIO;
			ctx.Pop();

			// 中身の横向きに半分ずらす幅を計算
			ctx.Push();
			ctx.Cursor.X = ctx.Cursor.X + r2 / 2f - r0.X.Width() / 2;
			var rr = Child[0].Draw(ctx, flgDraw); // 絶対値の中身を描画
			ctx.Pop();

			var h2 = r0.Y.Width() / 2 - r0.Y.Width() * ABS_HEIGHT_MARGIN_RATIO;
			if (flgDraw)
			{
				// 絶対値の縦棒を書く
				ctx.Canvas.Pen = new Symerix.Draw.Pen((ctx.Canvas.FontColor));
				ctx.Canvas.Line(ctx.Cursor.X, ctx.Cursor.Y - h2, ctx.Cursor.X, ctx.Cursor.Y + h2);
				ctx.Canvas.Line(ctx.Cursor.X + r2, ctx.Cursor.Y - h2, ctx.Cursor.X + r2, ctx.Cursor.Y + h2);
			}

			// 絶対値の範囲を求める
			Range2D ret = rr
				| new Range2D(ctx.Cursor.X, ctx.Cursor.Y - h2, ctx.Cursor.X, ctx.Cursor.Y + h2)
				| new Range2D(ctx.Cursor.X + r2, ctx.Cursor.Y - h2, ctx.Cursor.X + r2, ctx.Cursor.Y + h2);

			//---------------
			ctx.Pop();
			// Pop has put the cursor back on the left bar, so this leaves it on the right bar.
			ctx.CursorFoward(r2);  // /の右側のマージン

			return ret;
		}

		/// <summary>分数分子・分母描画(\≪分子≫≪分母≫)</summary>
		/// <param name="ctx">値</param>
		/// <param name="flgDraw">真:描画実施、偽:計算のみ</param>
		private Range2D drawFrac(Render ctx, bool flgDraw)
		{
			// The range starts as the start point and grows only by the right end, the numerator's
			// top and the denominator's bottom, not by the children's full ranges.
			var rr = new Range2D(ctx.Cursor.X, ctx.Cursor.Y, ctx.Cursor.X, ctx.Cursor.Y);	// 戻り値

			// 分子領域
			ctx.Push();

			// 分子部分の大きさを求める
			var c0 = Child[0].Draw(ctx, false);

			ctx.Pop();

			// 分母領域
			ctx.Push();

			// 分母部分の大きさを求める
			var c1 = Child[1].Draw(ctx, false);

			ctx.Pop();

			var fs = ctx.Canvas.MeasureString("0").Height;
			var e = fs * FRACTION_UD_SEP;
			// r2 is the bar length. A numerator 10 wide and 20 high over a denominator 6 wide and
			// 20 high gives r2 = 10 + 40*0.2 = 18, so the numerator starts 4 and the denominator 6
			// right of the cursor.
			var r2 = Math.Max(c0.X.Width(), c1.X.Width())
					+ (c0.Y.Width() + c1.Y.Width()) * FRACTION_BAR_ADDR;
			rr |= new Pos2D(ctx.Cursor.X + r2, ctx.Cursor.Y);
			// 分子部分の描画
			ctx.Push(); ;
			ctx.Cursor.X = ctx.Cursor.X + r2 / 2f - c0.X.Width() / 2;
			// The numerator's cursor line sits half its height plus e above the bar; the
			// denominator mirrors this below.
			ctx.Cursor.Y = ctx.Cursor.Y - c0.Y.Width() / 2f - e;
			rr |= new Pos2D(ctx.Cursor.X, ctx.Cursor.Y - c0.Y.Width() / 2f);
			Child[0].Draw(ctx, flgDraw);

			ctx.Pop();

			// 分母部分の描画
			ctx.Push();

			ctx.Cursor.X = ctx.Cursor.X + r2 / 2 - c1.X.Width() / 2;
			ctx.Cursor.Y = ctx.Cursor.Y + c1.Y.Width() / 2f + e;
			rr |= new Pos2D(ctx.Cursor.X, ctx.Cursor.Y + c1.Y.Width() / 2);
			Child[1].Draw(ctx, flgDraw);

			ctx.Pop();

			// 分数中央線
			if (flgDraw)
			{
				ctx.Canvas.Pen = new Symerix.Draw.Pen((ctx.Canvas.FontColor));
				// Each child was drawn inside Push/Pop, so the cursor is back at the start and the
				// bar lies on its line.
				ctx.Canvas.Line(ctx.Cursor.X, ctx.Cursor.Y, ctx.Cursor.X + r2, ctx.Cursor.Y);
			}

			ctx.CursorFoward(r2);
			return rr;
		}

		/// <summary>カーソルを直前の位置に戻す</summary>
		/// <param name="ctx">値</param>
		/// <param name="flgDraw">真:描画実施、偽:計算のみ</param>
		private Range2D drawBack(Render ctx, bool flgDraw)
		{
			Range2D rr = new Range2D(ctx.Cursor.X, ctx.Cursor.Y, ctx.Cursor.X, ctx.Cursor.Y);	// 戻り値

			// Jumps to the position held in PreCursor and clears it, so a second @back with
			// nothing newly stored does nothing; the range returned is the point where the cursor
			// was before the jump.
			if (ctx.PreCursor != null)
			{
				ctx.Cursor = (Pos2D)ctx.PreCursor.Clone();
				ctx.PreCursor = null;
			}

			return rr;
		}

		/// <summary>文字色の変更</summary>
		/// <param name="ctx">値</param>
		/// <param name="flgDraw">真:描画実施、偽:計算のみ</param>
		private Range2D changeColor(Render ctx, bool flgDraw)
		{
			// 描画時のみ
			if (flgDraw)
			{
				// 先頭はグループでなければならない
				if (Child.Count <= 0)
				{
					// Checked only on the painting pass. The argument must be a group whose first
					// child is a text node, as in @color{2} or @color{(red)}; any other first node
					// type makes the cast below throw InvalidCastException.
					throw (new Exception("@colorに色指定がありません"));
				}

				// 型はグループ
				if (Child[0].Type != ENodeType.Group)
				{
					throw (new Exception("@colorに色指定がありません"));
				}

				// キャスト
				NodeGroup p1 = (NodeGroup)Child[0];

				// グループの先頭に項目がない
				if (p1.Child.Count <= 0)
				{
					throw (new Exception("@colorに色指定がありません"));
				}

				// 文字列を判定
				var stringColor = ((NodeText)(p1.Child[0])).Text;

				// 数値指定は黒～白
				int num;
				// A number selects 0 black through 7 white in the order below and any other number
				// throws; otherwise the text must be a lowercase colour name in parentheses.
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

		/// <summary>数式の括弧描画</summary>
		/// <param name="ctx">値</param>
		/// <param name="flgDraw">真:描画実施、偽:計算のみ</param>
		private Range2D drawBracket(Render ctx, bool flgDraw)
		{
			// 描画開始ポジションを保存 (X, Yは 左端エリア上端)
			ctx.Push();

			ctx.Push();
			// 括弧の中身の大きさを求める
			var r0 = Child[0].Draw(ctx, false);
			// Same layout as drawAbs, with r2 the span between the two bracket tips.
			var r2 = r0.X.Width() + r0.Y.Width() * BRACKET_WIDTH_RATIO;
			ctx.Pop();

			// 中身の横向きに半分ずらす幅を計算
			ctx.Push();
			ctx.Cursor.X = ctx.Cursor.X + r2 / 2f - r0.X.Width() / 2;
			var rr = Child[0].Draw(ctx, flgDraw); // 括弧の中身を描画
			ctx.Pop();

			// 括弧のペンを設定
			ctx.Canvas.Pen = new Symerix.Draw.Pen((ctx.Canvas.FontColor));

			var h2 = r0.Y.Width() / 2 - r0.Y.Width() * BRACKET_HEIGHT_MARGIN_RATIO;
			var p1x = ctx.Cursor.X;
			var p2x = ctx.Cursor.X + r2;
			var p1y = ctx.Cursor.Y - h2;
			var p2y = ctx.Cursor.Y + h2;
			double rate = r0.Y.Width() * BRACKET_BEND_RATIO;

			if (flgDraw)
			{
				var x3d = new Pos2AryD();
				double p1 = p1x;
				double p2 = p2x;
				double p3 = p1y;
				double p4 = p2y;
				double k1 = rate;

				double h = p4 - p3;
				double x = k1 / 8;
				// Each bracket is a 10-point polyline on a grid of rate/8 across and h/32 down: it
				// starts rate inward of its side, bows out to the side between 15/32 and 17/32 of
				// the height and turns back inward at the bottom. Content 20 high gives h2=8.6,
				// h=17.2 and a bow of 3.
				double y = h / 32;
				// 左括弧の始点から時計回りに描画
				x3d.Add(new Pos2D(p1 + x * 8, p3 + y * 0));
				x3d.Add(new Pos2D(p1 + x * 6, p3 + y * 2));
				x3d.Add(new Pos2D(p1 + x * 3, p3 + y * 6));
				x3d.Add(new Pos2D(p1 + x * 1, p3 + y * 10));
				x3d.Add(new Pos2D(p1 + x * 0, p3 + y * 15));
				x3d.Add(new Pos2D(p1 + x * 0, p3 + y * 17));
				x3d.Add(new Pos2D(p1 + x * 1, p3 + y * 22));
				x3d.Add(new Pos2D(p1 + x * 3, p3 + y * 26));
				x3d.Add(new Pos2D(p1 + x * 6, p3 + y * 30));
				x3d.Add(new Pos2D(p1 + x * 8, p3 + y * 32));
				ctx.Canvas.Polyline(x3d);

				// 右括弧の始点から時計回りに描画
				x3d.Clear();
				x3d.Add(new Pos2D(p2 - x * 8, p3 + y * 0));
				x3d.Add(new Pos2D(p2 - x * 6, p3 + y * 2));
				x3d.Add(new Pos2D(p2 - x * 3, p3 + y * 6));
				x3d.Add(new Pos2D(p2 - x * 1, p3 + y * 10));
				x3d.Add(new Pos2D(p2 - x * 0, p3 + y * 15));
				x3d.Add(new Pos2D(p2 - x * 0, p3 + y * 17));
				x3d.Add(new Pos2D(p2 - x * 1, p3 + y * 22));
				x3d.Add(new Pos2D(p2 - x * 3, p3 + y * 26));
				x3d.Add(new Pos2D(p2 - x * 6, p3 + y * 30));
				x3d.Add(new Pos2D(p2 - x * 8, p3 + y * 32));
				ctx.Canvas.Polyline(x3d);

			}

			// 括弧の範囲を求める
			Range2D ret = rr
				| new Range2D(ctx.Cursor.X, ctx.Cursor.Y - h2, ctx.Cursor.X, ctx.Cursor.Y + h2)
				| new Range2D(ctx.Cursor.X + r2, ctx.Cursor.Y - h2, ctx.Cursor.X + r2, ctx.Cursor.Y + h2);


			//---------------
			ctx.Pop();
			// Pop returns the cursor to the left bracket, so the advance leaves it on the right
			// one.
			ctx.CursorFoward(r2);  // /の右側のマージン

			return ret;
		}

		/// <summary>
		/// 数式のAの肩にB(累乗)を描画
		/// </summary>
		/// <param name="ctx">値</param>
		/// <param name="flgDraw">真:描画実施、偽:計算のみ</param>
		private Range2D drawPow(Render ctx, bool flgDraw)
		{
			ctx.Push();

			// Aのサイズを計算
			ctx.Push();
			// The base is measured first; a null range, which a group with no children returns, is
			// rejected.
			var r0 = Child[0].Draw(ctx, false);
			ctx.Pop();
			if (r0 == null)
			{
				throw new Exception("a^bのaがない");
			}

			// 以下はAの描画
			Child[0].Draw(ctx, flgDraw);
			// Drawing the base inside Push/Pop and then advancing by its measured width starts the
			// exponent right after it.
			ctx.Pop();

			// 次はAの右上に書くので右に進める
			ctx.CursorFoward(r0.X.Width());

			// フォントサイズを下げる
			ctx.Push();
			int k = 0;
			// Steps one font size smaller unless already at the last; k records whether a step was
			// taken so exactly that step is undone.
			if (ctx.FontSizeNo < ctx.FontSizeNumber - 1)
			{
				k = 1;
			}
			ctx.FontSizeNo += k;

			// カーソルを肩の位置に移動
			double sp = r0.Y.Width() / 3;
			ctx.Cursor.Y -= sp;

			// Bのサイズを計算
			ctx.Push();
			var r1 = Child[1].Draw(ctx, false);
			ctx.Pop();
			if (r1 == null)
			{
				throw new Exception("a^bのbがない");
			}

			Child[1].Draw(ctx, flgDraw);
			ctx.FontSizeNo -= k;
			ctx.Pop();
			ctx.CursorFoward(r1.X.Width());

			// Unites the base's range with the exponent's range measured at its raised position.
			return r0 | r1;
		}
	}
}
