/*
 * Writes a rockfall-protection retaining-wall report into a Word document, either as a full
 * calculation (計算書) or as a one-page summary (計算一覧). For most sections it creates a new WordWall
 * or WordWallCollision, hands it the document from GetDocx() and the shared model, and lets it
 * write that section. Headings get their numbers from the inherited Number object, so each Sub
 * must be matched by an Up, each Indent by an UnIndent, and each Next must come between sections.
 * Both entry points write a red notice and stop when no target stone or energy is set.
 */
using System;

using Symerix;
using BraleLio;
using Symerix.Draw;
using DocumentFormat.OpenXml.Wordprocessing;

namespace ElroRex.CtPwall
{
	public class WordPwall : WordBase
	{
		/// <summary>
		/// Shared by every section writer, which reads TargetStone, TargetEnergy and Wall from it.
		/// </summary>
		private readonly ModelPwall model;
		public WordPwall(BraleLio.Docx docx,ModelPwall project) : base(docx)
		{
			model = project;
		}
		/// <summary>
		/// 計算書の出力
		/// </summary>
		/// <param name="sc"></param>
		public override void 計算書(StoneClass sc)
		{
			// Every later step reads TargetStone and TargetEnergy, so returning here avoids null
			// dereferences.
			if (model.TargetStone == null || model.TargetEnergy == null)
			{
				LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
				return;
			}
			// The class label is written right-justified above the title, and only when sc reports
			// a message for this stone.
			if (sc.IsMessage(model.TargetStone.Id))
			{
				Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
				LN = sc.GetClassString_ForWord(model.TargetStone.Id);
			}
			// Sets the tab positions that the `{t} markers in the title line align to.
			ParContTabStop(new int[] { 4200, 4900, 5500, 6200 });
			LN = "落石防護擁壁工の設計計算" + "`{t}" +
				"岩塊番号:" + model.TargetStone.StoneNo + "`{t}`{t}" +
				"W = " + PmStone.Weight.ToWord(model.TargetStone.Weight) + " kN";
			NewLine();

			// Resets numbering so the first section starts afresh. Each 〇1 section is followed by
			// Next, which advances to the following top-level number.
			Number.ClearNumber();
			〇1設計条件();
			Number.Next();
			〇1形状寸法();
			Number.Next();
			NewPage();
			〇1擁壁自重();
			Number.Next();
			NewPage();

			// Calls the stability loop directly, so no 安定計算 heading from this class is written.
			var w = new ElroRex.Model.WordWall(GetDocx(), model);
			w.〇2安定計算ループ();

			// The collision chapter is added only when this flag is set, and it starts on a new
			// page.
			if (model.Wall.Flg落石衝突検討行うか)
			{
				NewPage();
				var wc = new ElroRex.Model.WordWallCollision(GetDocx(), model);
				wc.〇1出力ルート();
			}
		}
		/// <summary>
		/// 土圧計算
		/// </summary>
		public void 土圧計算出力(Esituation situation, double omega)
		{
			// These wrappers keep no state. Each builds a fresh WordWall over the current document
			// and passes it the caller's situation and angle.
			var w = new ElroRex.Model.WordWall(GetDocx(), model);
			w.土圧力計算_角度指定(situation, omega);
		}
		/// <summary>
		/// 基礎検討
		/// </summary>
		public void 基礎検討()
		{
			var w = new ElroRex.Model.WordWall(GetDocx(), model);
			w.〇1出力ルート();
		}
		/// <summary>
		/// 設計条件
		/// </summary>
		public void 〇1設計条件()
		{
			HD = Number.Title("落石防護擁壁 設計条件");
			Indent();

			// Sub drops to the second numbering level for the 〇2 sections, and Up at the end
			// returns to the first level.
			Number.Sub();
			〇2落石条件();
			NewPage();
			Number.Next();
			〇2地盤条件();
			NewPage();
			Number.Next();

			UnIndent();
			Number.Up();
		}
		public void 〇2落石条件()
		{
			HD = Number.Title("落石条件");
			Indent();
			ParContTabStop(new int[] { 3700, 4400, 5000, 5800 });
			LN = "落下高さ" + "`{t}" +
				"Ｈ" + "`{t}" +
				"＝" + "`{t}" +
				PmEnergy.H.ToWord(model.TargetEnergy.H) + "`{t}" +
				"ｍ";
			LN = "等価摩擦係数" + "`{t}" +
				"μ" + "`{t}" +
				"＝" + "`{t}" +
				PmEnergy.Mu.ToWord(model.TargetEnergy.Mu);
			等価摩擦係数表(RSW_CNT, model.TargetEnergy.Mu);
			NewLine();
			LN = "落石重量";
			Indent();
			// The stone-weight derivation is written by WordStone, indented under the 落石重量 line.
			// The two UnIndent calls close this Indent and the one at the method start.
			new WordStone(GetDocx()).岩塊重量計算(model.TargetStone);
			UnIndent();
			UnIndent();
		}
		public void 〇2地盤条件()
		{
			HD = Number.Title("地盤条件");
			Indent();
			ParContTabStop(new int[] { 2300, 4200, 4900, 5500, 6300 });
			var w = new ElroRex.Model.WordWall(GetDocx(), model);
			w.地盤条件();
			UnIndent();
		}

		/// <summary>
		/// 形状寸法
		/// </summary>
		public void 〇1形状寸法()
		{
			var w = new ElroRex.Model.WordWall(GetDocx(), model);
			w.〇2形状寸法();
		}
		/// <summary>
		/// 擁壁自重
		/// </summary>
		public void 〇1擁壁自重()
		{
			HD = Number.Title("擁壁自重");
			Indent();
			var w = new ElroRex.Model.WordWall(GetDocx(), model);
			w.擁壁自重();
			UnIndent();
		}
		/// <summary>
		/// Same loop as in 計算書, but wrapped in its own numbered heading and indentation.
		/// </summary>
		public void 〇1安定計算()
		{
			HD = Number.Title("安定計算");
			Indent();
			var w = new ElroRex.Model.WordWall(GetDocx(), model);
			w.〇2安定計算ループ();
			UnIndent();
		}
		/// <summary>
		/// 落石衝突による
		/// 擁壁の弾性応答時の地盤の変形エネルギー
		/// </summary>
		public void Wall地盤の変形エネルギー()
		{
			var w = new ElroRex.Model.WordWallCollision(GetDocx(), model);
			w.〇2落石衝突による擁壁の弾性応答時の地盤の変形エネルギーの算定();
		}
		/// <summary>
		/// 擁壁基礎地盤の塑性変形を考慮した
		/// 可能吸収エネルギー
		/// </summary>
		public void Wall可能吸収エネルギー()
		{
			var w = new ElroRex.Model.WordWallCollision(GetDocx(), model);
			w.〇2擁壁基礎地盤の塑性変形を考慮した可能吸収エネルギーの算定();
		}

		/// <summary>
		/// 計算結果一覧
		/// </summary>
		/// <param name="sc"></param>
		public override void 計算一覧(StoneClass sc)
		{
			if (model.TargetStone == null || model.TargetEnergy == null)
			{
				LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
				return;
			}
			if (sc.IsMessage(model.TargetStone.Id))
			{
				Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
				LN = sc.GetClassString_ForWord(model.TargetStone.Id);
			}
			// Tab stops for the summary title, where stone number and weight follow the heading.
			TabStop(new[] { 4200, 7000 });
			LN = "落石防護擁壁工の計算一覧" + "`{t}" +
				"岩塊番号:" + model.TargetStone.StoneNo + "`{t}" +
				"Ｗ = " + PmStone.Weight.ToWord(model.TargetStone.Weight) + " kN";
			NewLine();

			var image = WallFig();
			// WallFig returns an empty string on failure, so the summary is still written, just
			// without the figure.
			if (image.Length > 0)
			{
				Image(image, Emu.cm(13.3F), Emu.cm(4), Emu.cm(5.8F), Emu.cm(new Size2F(500, 500).PropHeight(5.8F)));
			}

			LN = "■設計条件";
			Table(設計条件(), 0);
			NewLine();

			LN = "■擁壁安定計算結果";
			Table(擁壁安定計算結果表(), 0);
			NewLine();

			if (model.Wall.Flg落石衝突検討)
			{
				LN = "■擁壁基礎への落石衝突";
				Table(擁壁への落石衝突結果(), 0);
			}
		}
		/// <summary>
		/// Draws the wall with dimensions but without numeric labels onto a 500×500 SVG canvas,
		/// saves it under a temporary path and returns that path. Drawing must happen between
		/// BeginDraw and EndDraw, after ResetView. Any exception yields an empty string.
		/// </summary>
		private string WallFig()
		{
			string img = string.Empty;
			try
			{
				var w = new ElroRex.DrawWall(model.Wall);
				w.Flg寸法 = true;
				w.Flg数値 = false;
				var js = new CanvasSvg(500,500);
				var view = new Symerix.Draw.View(js);
				js.BeginDraw();
				w.ResetView(view);
				w.DrawModel(view);
				js.EndDraw();
				img = PathTmp("擁壁概要図.svg");
				js.Save(img);
			}
			catch (Exception)
			{
				img = string.Empty;
			}
			return img;
		}
		public FactoryTable 設計条件()
		{
			// The rows fill from rc = 1. Row 1 holds the stone number, row 2 the weight, row 3 the
			// slope angle and row 4 μ. Write擁壁設計条件 then continues at rc = 5 through ref.
			var table = 設計条件表枠(18);
			int rc = 1;
			table[rc + 2,0].CellWidth = SVW_IT1;
			table[rc + 2,1].CellWidth = 2000;
			table[rc + 2,2].CellWidth = 800;
			table[rc + 2,3].CellWidth = SVW_VAL;
			table[rc + 2,4].CellWidth = 800;
			table[0,5].CellWidth = SVW_FIG;

			var st = model.TargetStone;
			var se = model.TargetEnergy;
			/////////////////////////////
			// 落石条件
			table[rc, 0].WD = "落石条件";
			// Merges the category cell down across its two rows.
			table.VerticalMerge(rc, 0, 2);
			table[rc, 1].WD = "岩塊番号";
			// Columns 2 and 3 are merged so the stone number fills both cells.
			table.HorizontalMerge(rc, 2, 3);
			table[rc, 2].Justifi = JustificationValues.Left;
			table[rc, 2].WD = st.StoneNo;

			rc++;
			table[rc, 1].WD = "岩塊重量";
			table[rc, 2].WD = "Ｗ";
			table[rc, 3].WD = PmStone.Weight.ToWord(st.Weight);
			table[rc, 4].WD = "kN";

			rc++;
			/////////////////////////////
			// 斜面条件
			table[rc, 0].WD = "斜面条件";
			table.VerticalMerge(rc, 0, 2);

			table[rc, 1].WD = "斜面勾配";
			table[rc, 2].WD = "θ`{_|ｓ}";
			table[rc, 3].WD = PmWall.θs.ToWord(model.Wall.θs);
			table[rc, 4].WD = "°";
			rc++;
			table[rc, 1].WD = "等価摩擦係数";
			table[rc, 2].WD = "μ";
			table[rc, 3].WD = PmEnergy.Mu.ToWord(se.Mu);
			table[rc, 4].WD = "";
			rc++;
			/////////////////////////////
			// 衝突条件
			Write擁壁設計条件(table, ref rc, model.Wall);
			return table;
		}
		public FactoryTable 擁壁安定計算結果表()
		{
			var wall = model.Wall;
			var table = 擁壁安定計算結果(wall);

			// Columns 2 to 8 map to Esituation values 0 to 6 through i − 2, so column 2 is
			// situation 0 and column 8 is situation 6. Columns for situations that are switched
			// off stay blank.
			for (int i = 2; i <= 8; i++)
			{
				var situation = (Esituation)(i - 2);
				if (!wall.SituationIsOff(situation))
				{
					table[1, i].WD = PmWall.e.ToWord(wall.Abs_e(situation));
					table[2, i].WD = PmWall.許容偏心距離.ToWord(wall.許容偏心距離(situation));
					table[3, i].WD = Judge.ToWord(wall.結果_転倒(situation));
					// Rows 1–3 hold overturning, rows 4–6 sliding, and rows 7–12 bearing for q1
					// and q2. Without horizontal force, the Fss and safety-factor cells are shaded
					// unused, while the sliding judgment is still written and shaded.
					if (wall.水平力が発生するか(situation))
					{
						table[4, i].WD = PmWall.Fss.ToWord(wall.Fss(situation));
						table[5, i].WD = PmWall.滑動安全率.ToWord(wall.滑動安全率(situation));
						table[6, i].WD = Judge.ToWord(wall.結果_滑動(situation));
					}
					else
					{
						// 滑動計算は生じない
						table[4, i].Fill = COLOR_NOUSE;
						table[5, i].Fill = COLOR_NOUSE;
						table[6, i].WD = Judge.ToWord(wall.結果_滑動(situation));
						table[6, i].Fill = COLOR_NOUSE;
					}
					table[7, i].WD = PmWall.q1.ToWord(wall.q1(situation));
					table[8, i].WD = PmWall.許容支持力度.ToWord(wall.許容支持力度(situation));
					table[9, i].WD = Judge.ToWord(wall.結果_支持q1(situation));
					table[10, i].WD = PmWall.q2.ToWord(wall.q2(situation));
					table[11, i].WD = PmWall.許容支持力度.ToWord(wall.許容支持力度(situation));
					table[12, i].WD = Judge.ToWord(wall.結果_支持q2(situation));
				}
			}
			return table;
		}
		public FactoryTable 擁壁への落石衝突結果()
		{
			// A single result row: limit energy EML, acting energy EM and the collision-stability
			// judgment.
			var table = 計算結果枠(1);
			int rc = 1;
			table[rc, 0].CellWidth = 2000;
			table[rc, 1].CellWidth = 2000;
			table[rc, 2].CellWidth = RSW_CNT;
			table[rc, 3].CellWidth = 800;
			table[rc, 4].CellWidth = 800;
			table[rc, 5].CellWidth = 800;

			var st = model.TargetStone;
			var se = model.StoneEnergys.GetByStoneId(st.Id);
			/////////////////////////////
			table[rc, 0].WD = "擁壁";
			table[rc, 1].WD = "落石衝突";
			table[rc, 2].WD = "エネルギー";
			table[rc, 3].WD = PmWall.EML.ToWord(model.Wall.EML);
			table[rc, 4].WD = PmWall.EM.ToWord(model.Wall.EM);
			table[rc, 5].WD = Judge.ToWord(model.Wall.結果_落石衝突時の安定性());

			return table;
		}
	}
}
