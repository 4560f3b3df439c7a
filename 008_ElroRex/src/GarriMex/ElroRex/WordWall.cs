/*
 * Writes the retaining-wall stability calculation into a Word document through the WordBase
 * helpers. Every value comes from a ModelWall that the constructor takes from either a CtFwall or
 * a CtPwall model. 〇1出力ルート drives the report in this order: design conditions, dimensions and
 * self-weight, then for each situation that is not off, earth pressure, snow load, moments and the
 * overturning, sliding and bearing checks. The 〇-prefixed methods open numbered headings through
 * the Number, NumLa and NumLn counters and wrap their bodies in Indent and UnIndent. The
 * unprefixed methods emit the lines, formulas, tables and SVG figures, formatting values that
 * wall, its WallContext or a WedgePressure already hold, so nothing is computed here.
 */
using System;

using DocumentFormat.OpenXml.Wordprocessing;

using Symerix;
using Symerix.Geometry;
using BraleLio;
using Symerix.Draw;
using SeltaTro;
using Symerix.Graph;

using ElroRex.Parts;


namespace ElroRex.Model
{
	//========================================================================================
	//擁壁工専用のワードファクトリー
	public class WordWall : WordBase
	{
		//========================================================================================
		//プロパティー
		private readonly Counter m_prj;
		/// <summary>
		/// The wall model that every output method reads. It is set only in the constructor and
		/// stays null when the project is neither a CtFwall nor a CtPwall model.
		/// </summary>
		private readonly ModelWall wall;

		//========================================================================================
		//コンストラクタ
		public WordWall(Docx docx, Counter project)
			: base(docx)
		{
			// The project is kept as given; only the two wall model types below yield a ModelWall.
			m_prj = project;

			// Pattern matches take the Wall of whichever of the two model types the project is.
			// Any other Counter type leaves wall unassigned.
			if (m_prj is CtFwall.ModelFwall md1)
			{
				wall = md1.Wall;
			}
			else if (m_prj is CtPwall.ModelPwall md2)
			{
				wall = md2.Wall;
			}
		}

		#region 記載書orワードシート

		//計算書出力
		public override void 計算書(StoneClass a) { throw new Exception(); }

		//計算一覧出力
		public override void 計算一覧(StoneClass a) { throw new Exception(); }

		#endregion

		//--------------------------------------------------------------------------------------------
		//
		public ItemNumber 〇1出力ルート()
		{
			//擁壁の安定計算
			HD = Number.Title("擁壁の検討", EnumberChar.Circle);

			// NewLine separates the top title from the first section.
			NewLine();
			// Sub descends one numbering level so the sections below are numbered under the 擁壁の検討
			// title. Number.Up at the end returns to the outer level.
			Number.Sub();
			Indent();
			{
				//●設計条件
				〇2設計条件();
				// Each major section starts on a fresh page and advances the sub-level number
				// before the next section takes its title.
				NewPage();
				Number.Next();

				//●形状寸法
				〇2形状寸法();
				NewPage();
				Number.Next();

				//●擁壁自重
				〇2擁壁自重();
				// The situation loop is written only when at least one situation is counted. With
				// none, the report ends after the self-weight section with no trailing page break
				// or number step.
				if (wall.SituationCount > 0)
				{
					NewPage();
					Number.Next();

					//●各状況の安定計算
					〇2安定計算ループ();
				}
			}
			UnIndent();

			// The counter is cloned before Up, so the caller receives the sub-level number as it
			// stood after the last section, not the restored outer level.
			var num = (ItemNumber)Number.Clone();
			Number.Up();

			return num;
		}

		//●設計条件
		public void 〇2設計条件()
		{
			// Each 〇2 section titles itself through Number, opens one indent level and closes it
			// again, so the caller's indent level is unchanged on return.
			HD = Number.Title("設計条件", EnumberChar.Circle);
			NewLine();
			Indent();
			{
				// Tab stops are set before 地盤条件 so the label, symbol, equals sign and value
				// columns it separates with backtick-t line up.
				ParContTabStop(2300, 4200, 4900, 5500, 6300);
				//●地盤条件
				地盤条件();
			}
			UnIndent();
		}

		//●形状寸法
		public void 〇2形状寸法()
		{
			HD = Number.Title("形状寸法", EnumberChar.Circle);
			Indent();
			{
				// These tab stops align the columns of the dimension list that 形状寸法 writes below
				// its figure.
				ParContTabStop(1500, 2000, 2500, SVW_FIG);
				//●形状寸法
				形状寸法();
				NewLine(7);
			}
			UnIndent();
		}

		//擁壁自重
		public void 〇2擁壁自重()
		{
			HD = Number.Title("擁壁自重", EnumberChar.Circle);
			NewLine();
			Indent();
			{
				擁壁自重();
			}
			UnIndent();
		}

		//安定計算ループ
		public void 〇2安定計算ループ()
		{
			// flg結果１回目 becomes true after the first printed situation. Later situations therefore
			// get a page break, while the first one follows the break the caller has already
			// taken.
			bool flg結果１回目 = false;
			// The loop casts indices 0 to 6 to Esituation, so sections follow the enum order. The
			// same index picks the heading text from WallSituation.検討状況名, which must be in the
			// same order.
			for (int rno = 0; rno < 7; rno++)
			{
				var esitu = (Esituation)rno;

				if (!wall.SituationIsOff(esitu))
				{
					if (flg結果１回目)
						NewPage();

					//●〇〇〇の安定計算
					HD = Number.Title(WallSituation.検討状況名[rno] + "の安定計算", EnumberChar.Circle);
					NewLine();
					Indent();
					{
						// NumLa restarts for each situation, so the third-level items (earth
						// pressure, snow, moments, stability) are numbered afresh under every
						// situation heading.
						NumLa.ClearNumber();

						//●土圧算出
						if (wall.Flg土圧を考慮する && wall.Flg土圧自動計算 && wall.Flg土圧あるか(esitu))
						{
							〇3土圧力の算出(esitu);
							NumLa.Next();
							NewPage();
						}

						//●積雪荷重の算出
						if (esitu == Esituation.積雪時 || esitu == Esituation.堆積と積雪時)
						{
							〇3積雪荷重の算出(esitu);
							NumLa.Next();
							NewPage();
						}

						//●モーメントの算出
						〇3モーメントの算出(esitu);
						NewLine();
						NumLa.Next();

						//●安定計算
						〇3安定計算(esitu);
					}
					UnIndent();

					flg結果１回目 = true;
					// Number.Next runs only for printed situations, so situations that are off
					// leave no gaps in the numbering.
					Number.Next();
				}
			}
		}

		//●３土圧計算
		public void 〇3土圧力の算出(Esituation mode)
		{
			// Third-level headings come from NumLa, the counter that the situation loop resets and
			// advances.
			HD = NumLa.Title("土圧力の算出", EnumberChar.Circle);
			NewLine();
			Indent();
			{
				// The trial-wedge path runs for every non-seismic situation, and for the seismic
				// one unless wall.OverZ is set. In that case the report explains that the cohesion
				// height Z exceeds the embedment H2, states that no earth pressure acts, and shows
				// no wedge table.
				if (mode != Esituation.地震時 || !wall.OverZ)
				{
					試行くさび表(mode);
					NewPage();
					土圧力計算(mode);
				}
				else
				{
					// Tab stops are cleared so the explanatory sentence runs as plain text.
					ParContTabStopClear();
					LN = "粘着高：Ｚが基礎の根入れ：Ｈ`{_|２}を超える(" + PmWall.Z.ToWord(wall.Z) + " ＞ " + PmWall.H2.ToWord(wall.H2) + ")ため、土圧は作用しない。";
					NewLine();
					FM = "Ｚ ＝ @frac{２×ｃ}{γ_{s1}} × tan @bracket{45°＋ @frac{φ}{２}}";
					WriteFM(Emu.cm(0.5f));
					NewLine(2);
					// The substituted form of Z is built from two FM assignments before WriteFM
					// places it with the same 0.5 cm offset as the symbolic form.
					FM = "　 ＝ @frac{２×" + PmWall.c.ToWord(wall.c) + "}{" + PmWall.γs1.ToWord(wall.γs1);
					FM = "} × tan @bracket{45°＋ @frac{" + PmWall.φ.ToWord(wall.φ) + "}{２}}";
					WriteFM(Emu.cm(0.5f));
					NewLine(2);
					FM = "　 ＝ " + PmWall.Z.ToWord(wall.Z) + " (m)";
					WriteFM(Emu.cm(0.5f));
					NewLine(2);
					// A single tab stop aligns the symbol legend that follows.
					ParContTabStop(800);
					LN = "ここに、";
					Indent();
					LN = "Ｚ`{t}：粘着高 (m)";
					LN = "ｃ`{t}：粘着力(kN/m`{^|2})";
					LN = "γ`{_|s1}`{t}：裏込め土の内部摩擦角(°)";
					LN = "Ｈ`{_|２}`{t}：基礎の根入れ(m)";
					UnIndent();
				}
			}
			UnIndent();
		}

		//●３積雪荷重の算出
		public void 〇3積雪荷重の算出(Esituation mode)
		{
			HD = NumLa.Title("積雪荷重の算出", EnumberChar.Circle);
			NewLine();
			Indent();
			{
				// mode is not passed on, because the snow derivation prints only values held by
				// wall and none that depend on the situation.
				積雪荷重の算出();
			}
			UnIndent();
		}

		//●３モーメントの算出
		public void 〇3モーメントの算出(Esituation mode)
		{
			HD = NumLa.Title("モーメントの算出", EnumberChar.Circle);
			Indent();
			{
				モーメント算出(mode);
			}
			UnIndent();
		}

		//●３安定計算
		public void 〇3安定計算(Esituation mode)
		{
			// The stability heading is a third-level NumLa item. The three checks under it are
			// fourth-level items.
			HD = NumLa.Title("安定計算", EnumberChar.Circle);
			Indent();
			{
				//●作用位置
				作用位置(mode);
				// NumLn restarts the fourth-level numbering for the three checks of this
				// situation.
				NumLn.ClearNumber();

				//●４－１転倒に対する検討
				〇4転倒に対する検討(mode);
				NumLn.Next();

				//●４－２滑動に対する検討
				〇4滑動に対する検討(mode);
				NumLn.Next();

				//●４－３支持力に対する検討
				〇4支持力に対する検討(mode);
			}
			UnIndent();
		}

		//●４転倒に対する検討
		public void 〇4転倒に対する検討(Esituation mode)
		{
			// Fourth-level headings use NumLn, which 〇3安定計算 resets and advances between the three
			// checks.
			HD = NumLn.Title("転倒に対する検討", EnumberChar.Circle);
			Indent();
			{
				転倒に対する検討(mode);
			}
			UnIndent();
		}

		//●４滑動に対する検討
		public void 〇4滑動に対する検討(Esituation mode)
		{
			HD = NumLn.Title("滑動に対する検討", EnumberChar.Circle);
			Indent();
			{
				滑動に対する検討(mode);
			}
			UnIndent();
		}

		//●４支持力に対する検討
		public void 〇4支持力に対する検討(Esituation mode)
		{
			HD = NumLn.Title("支持力に対する検討", EnumberChar.Circle);
			Indent();
			{
				支持力に対する検討(mode);
			}
			UnIndent();
		}

		//--------------------------------------------------------------------------------------------
		//二次的な出力

		//地盤条件
		public void 地盤条件()
		{
			// Friction coefficient and adhesion are always listed. The remaining groups depend on
			// the parent type and on which situations are on.
			LN = "摩擦係数`{t}`{t}μ`{_|Ｗ}`{t}＝`{t}" + PmWall.μw.ToWord(wall.μw);
			LN = "付着力`{t}`{t}Ｃ`{_|Ｂ}`{t}＝`{t}" + PmWall.CB.ToWord(wall.CB);
			// Only the two rockfall-wall parent types list allowable bearing capacities. Any other
			// ParentType matches no case and prints none.
			switch (wall.ParentType)
			{
				case ECounterType.落石防護擁壁:
					LN = "許容支持力度";
					if (wall.SituationIsOn(Esituation.常時))
					{
						LN = "`{t}常時`{t}ｑ`{_|l１}`{t}＝`{t}" + PmWall.許容支持力度.ToWord(wall.許容支持力度(Esituation.常時)) + "`{t}kN/m`{^|2}";
					}
					if (wall.SituationIsOn(Esituation.落石時))
					{
						// For 落石防護擁壁, the rockfall-situation bearing capacity is printed as a
						// dash, not a value.
						LN = "`{t}落石時`{t}ｑ`{_|l２}`{t}＝`{t}－`{t}kN";
					}
					if (wall.SituationIsOn(Esituation.地震時))
					{
						LN = "`{t}地震時`{t}ｑ`{_|l３}`{t}＝`{t}" + PmWall.許容支持力度.ToWord(wall.許容支持力度(Esituation.地震時)) + "`{t}kN/m`{^|2}";
					}
					if (wall.SituationIsOn(Esituation.堆積時))
					{
						LN = "`{t}堆積時`{t}ｑ`{_|l４}`{t}＝`{t}" + PmWall.許容支持力度.ToWord(wall.許容支持力度(Esituation.堆積時)) + "`{t}kN/m`{^|2}";
					}
					break;

				// The fence-wall variant lists all seven situations, each with its own subscript
				// from l1 to l7.
				case ECounterType.落石防護柵擁壁:
					LN = "許容支持力度";
					if (wall.SituationIsOn(Esituation.常時))
					{
						LN = "`{t}常時`{t}ｑ`{_|l１}`{t}＝`{t}" + PmWall.許容支持力度.ToWord(wall.許容支持力度(Esituation.常時)) + "`{t}kN/m`{^|2}";
					}
					if (wall.SituationIsOn(Esituation.落石時))
					{
						LN = "`{t}落石時`{t}ｑ`{_|l２}`{t}＝`{t}" + PmWall.許容支持力度.ToWord(wall.許容支持力度(Esituation.落石時)) + "`{t}kN/m`{^|2}";
					}
					if (wall.SituationIsOn(Esituation.地震時))
					{
						LN = "`{t}地震時`{t}ｑ`{_|l３}`{t}＝`{t}" + PmWall.許容支持力度.ToWord(wall.許容支持力度(Esituation.地震時)) + "`{t}kN/m`{^|2}";
					}
					if (wall.SituationIsOn(Esituation.堆積時))
					{
						LN = "`{t}堆積時`{t}ｑ`{_|l４}`{t}＝`{t}" + PmWall.許容支持力度.ToWord(wall.許容支持力度(Esituation.堆積時)) + "`{t}kN/m`{^|2}";
					}
					if (wall.SituationIsOn(Esituation.積雪時))
					{
						LN = "`{t}積雪時`{t}ｑ`{_|l５}`{t}＝`{t}" + PmWall.許容支持力度.ToWord(wall.許容支持力度(Esituation.積雪時)) + "`{t}kN/m`{^|2}";
					}
					if (wall.SituationIsOn(Esituation.堆積と落石時))
					{
						LN = "`{t}堆積＋落石時`{t}ｑ`{_|l６}`{t}＝`{t}" + PmWall.許容支持力度.ToWord(wall.許容支持力度(Esituation.堆積と落石時)) + "`{t}kN/m`{^|2}";
					}
					if (wall.SituationIsOn(Esituation.堆積と積雪時))
					{
						LN = "`{t}堆積＋積雪時`{t}ｑ`{_|l７}`{t}＝`{t}" + PmWall.許容支持力度.ToWord(wall.許容支持力度(Esituation.堆積と積雪時)) + "`{t}kN/m`{^|2}";
					}
					break;
			}

			// Backfill unit weight and friction angle are listed only when earth pressure is
			// considered.
			if (wall.Flg土圧を考慮する)
			{
				LN = "裏込土";
				LN = "`{t}単位体積重量`{t}γ`{_|s1}`{t}＝`{t}" + PmWall.γs1.ToWord(wall.γs1) + "`{t}kN/m`{^|3}";
				LN = "`{t}内部摩擦角`{t}φ`{t}＝`{t}" + PmWall.φ.ToWord(wall.φ) + "`{t}°";
			}
			// The deposited-soil slope and unit weight are gated by SituationIsOnTidy for the
			// deposition situation, unlike the SituationIsOn checks used for the other groups.
			if (wall.SituationIsOnTidy(Esituation.堆積時))
			{
				LN = "堆積土";
				LN = "`{t}堆積勾配`{t}β`{t}＝`{t}" + PmWall.β.ToWord(wall.β) + "`{t}°";
				LN = "`{t}単位体積重量`{t}γ`{_|s2}`{t}＝`{t}" + PmWall.γs2.ToWord(wall.γs2) + "`{t}kN/m`{^|3}";
			}
			// Seismic coefficient kh and cohesion c are listed only when the seismic situation is
			// on. c is also used in the Z explanation in 〇3土圧力の算出.
			if (wall.SituationIsOn(Esituation.地震時))
			{
				LN = "地震時";
				LN = "`{t}設計水平震度`{t}ｋ`{_|ｈ}`{t}＝`{t}" + PmWall.kh.ToWord(wall.kh);
				LN = "`{t}粘着力`{t}ｃ`{t}＝`{t}" + PmWall.c.ToWord(wall.c) + "`{t}kN/m`{^|2}";
			}
			// Concrete strength and unit weight are always printed last, whatever the parent type
			// or situations.
			LN = "コンクリート";
			LN = "`{t}設計基準強度`{t}σ`{_|ck}`{t}＝`{t}" + PmWall.σck.ToWord(wall.σck) + "`{t}N/mm`{^|2}";
			LN = "`{t}単位体積重量`{t}γ`{_|ｃ}`{t}＝`{t}" + PmWall.γc.ToWord(wall.γc) + "`{t}kN/m`{^|3}";
		}

		//形状寸法
		public void 形状寸法()
		{
			//設定表
			{
				//寸法表示
				var draw = new DrawWall(wall);
				// DrawWall is set to draw dimension lines without numeric labels. The values are
				// listed as text below the figure.
				draw.Flg寸法 = true;
				draw.Flg数値 = false;

				// The canvas is 500 by 400 units. The same size is passed to PropHeight, so the
				// embedded image's height follows the canvas proportions at 5.5 inches wide.
				var cvs = new CanvasSvg(500, 400);
				var view = new Symerix.Draw.View(cvs);
				// ResetView and DrawModel run between BeginDraw and EndDraw, and the canvas is
				// saved only after EndDraw.
				cvs.BeginDraw();
				draw.ResetView(view);
				draw.DrawModel(view);
				cvs.EndDraw();

				// The SVG is saved to the temporary path for 形状寸法.svg and embedded from there by
				// ImageLn.
				var path = PathTmp("形状寸法.svg");
				cvs.Save(path);
				ImageLn(path, Emu.inch(0.2f), Emu.inch(5.5f), Emu.inch(new Size2F(500f, 400f).PropHeight(5.5f)));
				// Nineteen blank lines separate the figure from the dimension list.
				NewLine(19);

				LN = "擁壁天端幅`{t}Ｂ`{_|１}`{t}＝`{t}" + PmWall.B1.ToWord(wall.B1) + "`{t}ｍ";
				LN = "擁壁底版幅`{t}Ｂ`{_|２}`{t}＝`{t}" + PmWall.B2.ToWord(wall.B2) + "`{t}ｍ";
				LN = "擁壁高`{t}Ｈ`{_|１}`{t}＝`{t}" + PmWall.H1.ToWord(wall.H1) + "`{t}ｍ";
				// Front batter N1 is listed for both rockfall wall types. Only the fence wall adds
				// back batter N2, and other parent types list neither.
				switch (wall.ParentType)
				{
					case ECounterType.落石防護擁壁:
						LN = "前面勾配`{t}Ｎ`{_|１}`{t}＝`{t}１：" + PmWall.N1.ToWord(wall.N1);
						break;

					case ECounterType.落石防護柵擁壁:
						LN = "前面勾配`{t}Ｎ`{_|１}`{t}＝`{t}１：" + PmWall.N1.ToWord(wall.N1);
						LN = "背面勾配`{t}Ｎ`{_|２}`{t}＝`{t}１：" + PmWall.N2.ToWord(wall.N2);
						break;
				}
				// B3 is matched as a double and printed only when it is not the model's null
				// marker, so an unset excavation margin leaves its line out.
				if (wall.B3 is double b && b.IsNotNull())
				{
					LN = "掘削余裕幅`{t}Ｂ`{_|３}`{t}＝`{t}" + PmWall.B3.ToWord(b) + "`{t}ｍ";
				}

				// Embedment H2 and excavation slope N are listed only when earth pressure is
				// considered.
				if (wall.Flg土圧を考慮する)
				{
					LN = "基礎の根入長`{t}Ｈ`{_|２}`{t}＝`{t}" + PmWall.H2.ToWord(wall.H2) + "`{t}ｍ";
					LN = "掘削勾配`{t}Ｎ`{t}＝`{t}" + PmWall.N.ToWord(wall.N) + "`{t}ｍ";
				}
				// The deposition geometry (offset from the slope toe, deposited-soil slope β and
				// ground slope θs) appears when any of the three deposition situations is on.
				if (wall.SituationIsOn(Esituation.堆積時) || wall.SituationIsOn(Esituation.堆積と落石時) || wall.SituationIsOn(Esituation.堆積と積雪時))
				{
					LN = "法尻から離隔`{t}Ｂ`{t}＝`{t}" + PmWall.B.ToWord(wall.B) + "`{t}ｍ";
					LN = "堆積土砂勾配`{t}β`{t}＝`{t}" + PmWall.β.ToWord(wall.β) + "`{t}°";
					LN = "斜面勾配`{t}θ`{_|ｓ}`{t}＝`{t}" + PmWall.θs.ToWord(wall.θs) + "`{t}°";
				}
			}
		}

		//擁壁自重
		public void 擁壁自重()
		{
			// stm collects the names of the active non-seismic situations that share one
			// self-weight table.
			string stm = string.Empty;
			for (int rno = 0; rno < 7; rno++)
			{
				if (!wall.SituationIsOff((Esituation)rno))
				{
					// There is no case for 地震時, so the seismic situation is left out of this list.
					// It gets its own table below, with horizontal forces.
					switch ((Esituation)rno)
					{
						case Esituation.常時: stm += " 常時"; break;
						// Once stm is non-empty, each later name is preceded by a comma separator.
						// For example, with 常時 and 積雪時 on, stm becomes " 常時 , 積雪時".
						case Esituation.落石時: stm += (stm.Length > 0 ? " ," : " ") + "落石時"; break;
						case Esituation.堆積時: stm += (stm.Length > 0 ? " ," : " ") + " 堆積時"; break;
						case Esituation.積雪時: stm += (stm.Length > 0 ? " ," : " ") + " 積雪時"; break;
						case Esituation.堆積と落石時: stm += (stm.Length > 0 ? " ," : " ") + " 堆積＋落石時"; break;
						case Esituation.堆積と積雪時: stm += (stm.Length > 0 ? " ," : " ") + " 堆積＋積雪時"; break;
					}
				}
			}

			// The static table is written when any non-seismic situation is on, or when the
			// rockfall-impact flag is set even though no situation name was collected. In the
			// latter case the heading line is skipped.
			if (stm.Length > 0 || wall.Flg落石衝突検討行うか)
			{
				//１.　擁壁自重
				if (stm.Length > 0)
				{
					LN = "■" + stm;
					NewLine();
				}

				//自重算定表
				基礎自重表(false);
			}
			// The seismic table is separate because only it fills the horizontal force H and arm Y
			// columns.
			if (wall.SituationIsOn(Esituation.地震時))
			{
				NewLine();
				LN = "■ 地震時";
				NewLine();

				//自重算定表(地震時)
				基礎自重表(true);
			}

			//作用位置
			NewLine();
			// The area-division figure is a fixed resource image, not drawn from the model. Its
			// 200 by 250 size sets the embedded height for a width of 1.7 inches.
			var path = PathRes("擁壁自重エリア.svg");
			ImageLn(path, Emu.inch(3f), Emu.inch(1.7f), Emu.inch(new Size2F(200f, 250f).PropHeight(1.7f)));
			LN = "ここに、";
			Indent();
			// These lines state only how the table values are defined. The V, H, X and Y figures
			// themselves come from the wall model.
			LN = "鉛直力 Ｖ ＝ ΣＡ×γ`{_|ｃ}";
			NewLine();
			LN = "水平力 Ｈ ＝ ΣＶ×ｋ`{_|ｈ}";
			NewLine();
			FM = "アーム Ｘ ＝ @frac{Σ(Ａ×Ｘ)}{∑Ａ}";
			WriteFM(0);
			NewLine(2);
			FM = "アーム Ｙ ＝ @frac{Σ(Ａ×Ｙ)}{∑Ａ}";
			WriteFM(0);
			NewLine(2);
			UnIndent();
		}

		//基礎自重計算表
		public void 基礎自重表(bool flg地震)
		{
			// Six rows: two header rows, three area rows [1] to [3], and a total row. Seven
			// columns, with the row label in column 0.
			int rowcnt = 6;
			int colcnt = 7;

			//表の作成
			FactoryTable tbl = new FactoryTable(rowcnt, colcnt);
			{
				//書式を設定する
				tbl.Rows[0].Fill = COLOR_HEADER;
				tbl.Rows[1].Fill = COLOR_HEADER;
				// Row 5 is the total row, shaded like the headers.
				tbl.Rows[5].Fill = COLOR_HEADER;
				tbl.ColumnWidth = 800;
				// Data column widths are set on the first row starting at column 1, so column 0
				// keeps the ColumnWidth of 800.
				for (int c = 1; c < colcnt; c++)
				{
					tbl[0, c].CellWidth = SVW_VAL;
				}
				tbl.FontName = "游ゴシック";
				tbl.FontSize = 9; //ﾌｫﾝﾄﾀｲﾌﾟ(表)
				tbl.SetBorderStandard();

				//見出し一行
				int r = 0;
				tbl[r, 1].Lines.AddText("面積");
				tbl[r, 2].Lines.AddText("単位体積重量");
				tbl[r, 3].Lines.AddText("鉛直力");
				tbl[r, 4].Lines.AddText("水平力");
				tbl[r, 5].Lines.AddText("アーム");
				tbl[r, 6].Lines.AddText("アーム");

				//見出し二行
				r++;
				tbl[r, 1].Lines.AddText("Ａ(ｍ`{^|2})");
				tbl[r, 2].Lines.AddText("γ`{_|ｃ}(kN/m`{^|3})");
				tbl[r, 3].Lines.AddText("Ｖ(kN)");
				tbl[r, 4].Lines.AddText("Ｈ(kN)");
				tbl[r, 5].Lines.AddText("Ｘ(ｍ)");
				tbl[r, 6].Lines.AddText("Ｙ(ｍ)");

				//文章中央位置
				for (int j = 0; j < 2; j++)
				{
					for (int i = 0; i < tbl.ColumnCount; i++)
					{
						tbl[j, i].Lines.Justifi = JustificationValues.Center;
					}
				}

				//枠線
				for (int i = 0; i < tbl.ColumnCount; i++)
				{
					tbl[0, i].Borders.Bottom = BorderValues.None;
					tbl[1, i].Borders.Top = BorderValues.None;
				}

				//計算行
				tbl[2, 0].Lines.AddText("[1]");
				tbl[3, 0].Lines.AddText("[2]");
				tbl[4, 0].Lines.AddText("[3]");
				tbl[5, 0].Lines.AddText("合計");

				//項目背景塗りつぶし
				for (int j = 1; j < tbl.RowCount; j++)
				{
					tbl[j, 0].Lines.Justifi = JustificationValues.Center;
					tbl[j, 0].Fill = COLOR_HEADER;
				}

				//コンクリート単位体積重量
				var strGc = PmConcrete.GammaC.ToWord(wall.Project.Concretes.GammaC);

				//計算
				string no;
				// i runs from 0 to 3 and writes table rows 2 to 5, so the pass with i equal to 3
				// fills the total row. That row shows a dash in the unit weight column.
				for (int i = 0; i < 4; i++)
				{
					r = i + 2;

					no = PmWall.A.ToWord(wall.A(i));
					tbl[r, 1].Lines.AddText(no);

					no = (i == 3 ? "－" : strGc);
					tbl[r, 2].Lines.AddText(no);

					no = PmWall.V.ToWord(wall.V(i));
					tbl[r, 3].Lines.AddText(no);

					// Outside the seismic table, horizontal force H and arm Y are dashes. Per the
					// note below, H is ΣV times kh, so it arises only with the seismic
					// coefficient.
					no = (flg地震 ? PmWall.H.ToWord(wall.H(i)) : "－");
					tbl[r, 4].Lines.AddText(no);

					no = PmWall.X.ToWord(wall.X(i));
					tbl[r, 5].Lines.AddText(no);

					no = (flg地震 ? PmWall.Y.ToWord(wall.Y(i)) : "－");
					tbl[r, 6].Lines.AddText(no);

					tbl[r, 1].Lines.Justifi = JustificationValues.Center;
					tbl[r, 2].Lines.Justifi = JustificationValues.Center;
					tbl[r, 3].Lines.Justifi = JustificationValues.Center;
					tbl[r, 4].Lines.Justifi = JustificationValues.Center;
					tbl[r, 5].Lines.Justifi = JustificationValues.Center;
					tbl[r, 6].Lines.Justifi = JustificationValues.Center;
				}
			}

			//枠表の出力
			Table(tbl, 500);
		}

		//試行楔表
		public void 試行くさび表(Esituation mode)
		{
			LN = "試行くさび法により、最大土圧力を与えるすべり角を算出する。";
			// wall.Context(mode) supplies the per-situation results. The same context is passed to
			// 土圧グラフ, so the table and the graph draw on the same list.
			WallContext wallcont = wall.Context(mode);

			//最大すべり角
			double maxAngle = wallcont.MaxWedgeAngle();
			// When no maximum slip angle exists, the method stops after one sentence and writes
			// neither the table nor the graph.
			if (maxAngle.IsNull())
			{
				LN = "最大土圧力を与えるすべり角ωは求められない。";
				return;
			}
			LN = "下表のとおり、最大土圧力を与えるすべり角ωは" + PmWedgePressure.ω.ToWord(maxAngle) + "°となる。";
			NewLine();

			//算出根拠
			FactoryTable tbl = new FactoryTable(11, 5);
			{
				//書式を設定する
				tbl.Rows[0].Fill = COLOR_HEADER;
				tbl.Rows[1].Fill = COLOR_HEADER;
				tbl.ColumnWidth = 600;
				tbl.Justifi = JustificationValues.Center;
				for (int i = 0; i < 4; i++)
				{
					tbl[0, i].CellWidth = 1530;
				}
				tbl.FontName = "游ゴシック";
				tbl.FontSize = 9; //ﾌｫﾝﾄﾀｲﾌﾟ(表)
				tbl.SetBorderStandard();

				//枠線
				for (int i = 0; i < tbl.ColumnCount; i++)
				{
					tbl[0, i].Borders.Bottom = BorderValues.None;
					tbl[1, i].Borders.Top = BorderValues.None;
				}

				//見出し一行
				int r = 0;
				tbl[r, 0].Lines.AddText("すべり角");
				tbl[r, 1].Lines.AddText("土圧力");
				tbl[r, 2].Lines.AddText("水平土圧力");
				tbl[r, 3].Lines.AddText("鉛直土圧力");
				tbl[r, 4].Lines.AddText("最大値");

				//見出し二行
				r++;
				tbl[r, 0].Lines.AddText("ω (°)");
				tbl[r, 1].Lines.AddText("Ｐ (kN)");
				tbl[r, 2].Lines.AddText("Ｐ`{_|Ｈ} (kN)");
				tbl[r, 3].Lines.AddText("Ｐ`{_|Ｖ} (kN)");
				tbl[r, 4].Lines.AddText("");

				//書式を設定する
				int maxindex = wallcont.MaxWedgeIndex();
				// If the angle exists but the index does not, the table is written with headers
				// only and the graph is skipped.
				if (maxindex.IsNull())
				{
					Table(tbl, RSW_CNT);
					return;
				}

				//出力範囲
				//出力行はmaxindexを中心に９つ表示する。
				int ssゼロ番目 = maxindex - 4;

				//０を割らないようにする。
				if (ssゼロ番目 < 0) ssゼロ番目 = 0;

				//土くさび集計表
				var rr2 = 2;
				// The window starts four rows before the maximum, so the maximum sits in the
				// middle of nine rows. For maxindex 10, rows 6 to 14 are shown and the ◎ mark
				// lands on the fifth data row. Near the start the window is clamped to 0, not
				// shifted: for maxindex 2 it shows rows 0 to 8 and the mark lands on the third
				// data row.
				for (int r2no = ssゼロ番目; r2no <= ssゼロ番目 + 8; r2no++)
				{
					// Indices past the end of 土圧表 are skipped, but rr2 still advances. A short
					// list leaves trailing rows empty instead of moving the window back.
					if (0 <= r2no && r2no < wallcont.土圧表.Count)
					{
						WedgePressure 土圧行 = wallcont.土圧表[r2no];

						if (r2no == maxindex)
							tbl[rr2, 4].Lines.AddText("◎");

						tbl[rr2, 0].Lines.AddText(PmWedgePressure.ω.ToWord(土圧行.ω));
						tbl[rr2, 0].Properties.VerticalAlignment = TableVerticalAlignmentValues.Center;
						tbl[rr2, 1].Lines.AddText(PmWedgePressure.P.ToText0(土圧行.P));
						tbl[rr2, 1].Properties.VerticalAlignment = TableVerticalAlignmentValues.Center;
						tbl[rr2, 2].Lines.AddText(PmWedgePressure.PH.ToText0(土圧行.PH));
						tbl[rr2, 2].Properties.VerticalAlignment = TableVerticalAlignmentValues.Center;
						tbl[rr2, 3].Lines.AddText(PmWedgePressure.PV.ToText0(土圧行.PV));
						tbl[rr2, 3].Properties.VerticalAlignment = TableVerticalAlignmentValues.Center;
					}
					rr2++;
				}

				// The table is written inside the block. The graph below is reached only when both
				// the angle and the index were found.
				Table(tbl, SVW_VAL);
			}
			//土圧グラフ
			土圧グラフ(wallcont);
		}

		//土圧グラフ
		public void 土圧グラフ(WallContext wallcont)
		{
			// The graph repeats the table's window logic on its own, so it plots the same trial
			// angles the table lists, at most nine.
			int maxIndex = wallcont.MaxWedgeIndex();
			if (maxIndex.IsNull())
			{
				LN = "最大土圧が求まらないため、土圧グラフは作図できない。";
				return;
			}

			//点列
			var ps = new Pos2AryD();
			//maxIndexを中心に出力する
			int start = maxIndex - 4;

			//土圧表の9つを表記
			//maxIndexが端の場合はmaxIndexに寄せて9つ作図・出力する。
			if (start < 0) start = 0;

			//土くさび集計表
			for (int i = start; i <= start + 8; i++)
			{
				if (0 <= i && i < wallcont.土圧表.Count)
				{
					WedgePressure 土圧行 = wallcont.土圧表[i];
					// A missing P is plotted as zero so the polyline keeps one point per trial
					// angle.
					ps.Add(new Pos2D(土圧行.ω, (土圧行.P.IsNull() ? 0 : 土圧行.P)));
				}
			}

			//作図
			CanvasSvg svg = new CanvasSvg(500, 400);
			ViewGraph view = new ViewGraph(svg);

			//グラフ情報
			view.mInfo.FlgTitle = false;
			view.mInfo.mAxisX.mTitle = "すべり角ω°";
			view.mInfo.mAxisX.mTextFormat = "f1";
			view.mInfo.mAxisY.mTitle = "土圧力 kN";
			view.mInfo.mAxisY.mTextFormat = "f2";

			//描画開始から終了
			svg.BeginDraw();

			//描画範囲をセット
			var rng = ps.Bounds().SwapY().PowerY(1.1);
			// If every plotted P is equal, the Y range has zero width, so it is widened to the
			// centre plus or minus 1. For example, all P of 0 gives a range of -1 to 1, and the
			// graph can still be scaled.
			if (rng.Y.Width().IsLeZero(1e-14))
			{
				rng.Y = new RangeD(rng.Y.Center() - 1, rng.Y.Center() + 1);
			}
			// Bounds are set before GraphDrawBack so the axes and the polyline share one scale.
			// The polyline is drawn between the back and front layers.
			view.SetGraphBounds(rng);

			//背面描画
			view.GraphDrawBack();

			//土圧力のグラフ
			view.SetPen(EcolorGraph.EcBlack); //折線　黒実線
			view.PlotPolyline(ps);

			//前面描画
			view.GraphDrawFront();

			//描画終了
			svg.EndDraw();

			//名前をつくる
			var name = DOATU_FILE_NAME[(int)wallcont.Mode];
			//取り合えず保存
			var id = PathTmp(name);
			svg.Save(id);
			// The graph is drawn on a 500 by 400 canvas but embedded with its height taken from a
			// 400 by 300 size.
			ImageLn(id, Emu.inch(0.2f), Emu.inch(5.5f), Emu.inch(new Size2F(400f, 300f).PropHeight(5.5f)));
		}

		/// <summary>
		/// Eight SVG names, one for each situation index that 土圧グラフ can pass in.
		/// </summary>
		static string[] DOATU_FILE_NAME = new string[]
		{
			"土圧常時.svg", "土圧落石時柵.svg", "土圧落石時基礎.svg", "土圧地震時.svg", "土圧堆積時.svg", "土圧積雪時.svg", "土圧堆積と落石時.svg","土圧堆積と積雪時.svg"
		};

		//土くさび重量集計表
		public void 土くさび重量集計表(WedgePressure wedge)
		{
			// A null wedge prints a single sentence and no table.
			if (wedge == null)
			{
				LN = "土くさび集計表は表記できない。";
				return;
			}

			//頁を作成
			FactoryTable tbl = new FactoryTable(wedge.IsValidW2 ? 3 : 2, 10);
			{
				//書式を設定する
				tbl.VerticalAlignment = TableVerticalAlignmentValues.Center;
				tbl.Justifi = JustificationValues.Center;
				tbl.Rows[0].Fill = COLOR_HEADER;
				tbl.ColumnWidth = 400;
				int rsw = 1450;
				// Value columns, at the odd indices, get the wider 1450 width. Label columns keep
				// the 400 default.
				tbl[1, 1].CellWidth = rsw;
				tbl[1, 3].CellWidth = rsw;
				tbl[1, 5].CellWidth = rsw;
				tbl[1, 7].CellWidth = rsw;
				tbl[1, 9].CellWidth = rsw;
				tbl.FontName = "游ゴシック";
				tbl.FontSize = 9; //ﾌｫﾝﾄﾀｲﾌﾟ(表)
				tbl.SetBorderStandard();

				//見出し
				tbl[0, 0].Lines.AddText("土くさび重量(kN/m)"); tbl.HorizontalMerge(0, 0, 2);
				tbl[0, 2].Lines.AddText("土塊面積(m`{^|2})"); tbl.HorizontalMerge(0, 2, 2);
				tbl[0, 4].Lines.AddText("土塊重量(kN/m)"); tbl.HorizontalMerge(0, 4, 2);
				tbl[0, 6].Lines.AddText("上載荷重(kN/m)"); tbl.HorizontalMerge(0, 6, 2);
				tbl[0, 8].Lines.AddText("載荷幅(m)"); tbl.HorizontalMerge(0, 8, 2);

				//一行
				tbl[1, 0].Lines.AddText("W1");
				tbl[1, 2].Lines.AddText("A1");
				tbl[1, 4].Lines.AddText("V1");
				tbl[1, 6].Lines.AddText("q1");
				tbl[1, 8].Lines.AddText("b1");
				tbl[1, 1].Lines.AddText(PmWedgePressure.W.ToText(wedge.W1, "－"));
				tbl[1, 3].Lines.AddText(PmWedgePressure.A.ToText(wedge.A1, "－"));
				// Surcharge V, load q and width b are filled only in the two snow situations. In
				// every other situation they show dashes.
				if (wedge.Mode == Esituation.積雪時 || wedge.Mode == Esituation.堆積と積雪時)
				{
					tbl[1, 5].Lines.AddText(PmWedgePressure.V.ToText(wedge.V1, "－"));
					tbl[1, 7].Lines.AddText(PmWall.q.ToText(wedge.q, "－"));
					tbl[1, 9].Lines.AddText(PmWedgePressure.b.ToText(wedge.b1, "－"));
				}
				else
				{
					tbl[1, 5].Lines.AddText("－");
					tbl[1, 7].Lines.AddText("－");
					tbl[1, 9].Lines.AddText("－");
				}

				//二行
				if (wedge.IsValidW2)
				{
					tbl[2, 0].Lines.AddText("W2");
					tbl[2, 2].Lines.AddText("A2");
					tbl[2, 4].Lines.AddText("V2");
					tbl[2, 6].Lines.AddText("q2");
					tbl[2, 8].Lines.AddText("b2");
					tbl[2, 1].Lines.AddText(PmWedgePressure.W.ToText(wedge.W2, "－"));
					tbl[2, 3].Lines.AddText(PmWedgePressure.A.ToText(wedge.A2, "－"));
					if (wedge.Mode == Esituation.積雪時 || wedge.Mode == Esituation.堆積と積雪時 )
					{
						tbl[2, 5].Lines.AddText(PmWedgePressure.V.ToText(wedge.V2, "－"));
						tbl[2, 7].Lines.AddText(PmWall.q.ToText(wedge.q, "－"));
						tbl[2, 9].Lines.AddText(PmWedgePressure.b.ToText(wedge.b2, "－"));
					}
					else{
						tbl[2, 5].Lines.AddText("－");
						tbl[2, 7].Lines.AddText("－");
						tbl[2, 9].Lines.AddText("－");
					}
				}
			}

			//表記
			Table(tbl);
		}

		//土圧計算
		public void 土圧力計算(Esituation mode)
		{
			// Context(mode).Wedge is the wedge printed as the maximum earth pressure case. Null
			// means none was found, and the method stops after one sentence.
			WedgePressure wedge = wall.Context(mode).Wedge;
			if (wedge == null)
			{
				LN = "最大土圧が求まらないため、土圧計算を表記できない。";
				return;
			}

			LN = "すべり角ωが" + PmWedgePressure.ω.ToWord(wedge.ω) + "°時の土圧力の算出を以下に示す。";
			NewLine();

			//表記
			switch (wall.Enum土圧式)
			{
				case E土圧算出式.切土部土圧1:
					切土部厚1_最大土圧計算(mode, wedge);
					break;

				case E土圧算出式.切土部土圧2:
					切土部厚2_最大土圧計算(mode, wedge);
					break;

				case E土圧算出式.盛土部圧:
					盛土部圧_最大土圧計算(mode, wedge);
					break;
				case E土圧算出式.切土部圧H24:
					切土部土圧_最大土圧計算_h24(mode, wedge);
					break;
				case E土圧算出式.盛土部圧H24:
					盛土部土圧_最大土圧計算_h24(mode, wedge);
					break;
				default:
					break;
			}
			NewLine();
			土くさび重量集計表(wedge);
		}

	/// <summary>
	/// Gives the same output as 土圧力計算, but for a wedge at the slip angle omega that the caller
	/// passes in. wall.ClearTmp runs before WedgeByAngle is asked for that angle.
	/// </summary>
	public void 土圧力計算_角度指定(Esituation mode,double omega){

			wall.ClearTmp();
			WedgePressure wedge = wall.Context(mode).WedgeByAngle(omega);
			if (wedge == null)
			{
				LN = "最大土圧が求まらないため、土圧計算を表記できない。";
				return;
			}

			LN = "すべり角ωが" + PmWedgePressure.ω.ToWord(wedge.ω) + "°時の土圧力の算出を以下に示す。";
			NewLine();
			
			//表記
			switch (wall.Enum土圧式)
			{
				case E土圧算出式.切土部土圧1:
					切土部厚1_最大土圧計算(mode, wedge);
					break;

				case E土圧算出式.切土部土圧2:
					切土部厚2_最大土圧計算(mode, wedge);
					break;

				case E土圧算出式.盛土部圧:
					盛土部圧_最大土圧計算(mode, wedge);
					break;
				case E土圧算出式.切土部圧H24:
					切土部土圧_最大土圧計算_h24(mode, wedge);
					break;
				case E土圧算出式.盛土部圧H24:
					盛土部土圧_最大土圧計算_h24(mode, wedge);
					break;
				default:
					break;
			}
			NewLine();
			土くさび重量集計表(wedge);
		}

		//盛土部圧0.8(一般値)
		public void 盛土部圧_最大土圧計算(Esituation mode, WedgePressure wedge)
		{
			// A non-negative A2a or A2b means, per the message, that the wedge line does not meet
			// the ground surface. No formula is written.
			if (wedge.A2a >= 0 || wedge.A2b >= 0)
			{
				LN = "くさび線が地表面と交わらないため、土圧は計算できない。";
				return;
			}

			// Only the seismic situation uses a different formula; all six others share the static
			// one.
			switch (mode)
			{
				case Esituation.常時:
					盛土部圧_最大土圧力計算(wedge);
					break;

				case Esituation.落石時:
					盛土部圧_最大土圧力計算(wedge);
					break;

				case Esituation.地震時:
					盛土部圧_最大土圧力計算_地震時(wedge);
					break;

				case Esituation.堆積時:
					盛土部圧_最大土圧力計算(wedge);
					break;
				case Esituation.積雪時:
					盛土部圧_最大土圧力計算(wedge);
					break;
				case Esituation.堆積と落石時:
					盛土部圧_最大土圧力計算(wedge);
					break;
				case Esituation.堆積と積雪時:
					盛土部圧_最大土圧力計算(wedge);
					break;

			}
		}

		//盛土部圧_最大土圧力計算
		public void 盛土部圧_最大土圧力計算(WedgePressure wedge)
		{
			//公式
			FormulaLn("Ｐ ＝ @frac{Ｗ_１×sin(ω－φ)}{cos(ω－φ－α－δ)}", Emu.inch(0f));
			NewLine(2);

			// All values are formatted once up front and reused in the substituted formula and in
			// the PH and PV lines.
			string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
			string stα = PmWall.α.ToWord(wall.α) + "°";
			string stδ = PmWall.δ.ToWord(wall.δ) + "°";
			string stφ = PmWall.φ.ToWord(wall.φ) + "°";
			string stW = PmWedgePressure.W.ToWord(wedge.W1);
			string stP = PmWedgePressure.P.ToWord(wedge.P);

			FM = "＝ @frac{" + stW + "×sin(" + stω + "－" + stφ + ")}";
			FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδ + ")}";
			WriteFM(Emu.inch(0.17f));
			NewLine(2);

			// Tab stops at 300 and 500 align the equals signs of the continuation lines.
			ParContTabStop(300, 500);
			LN = "`{t}＝`{t}" + stP + " kN";
			NewLine();
			// UnIndent steps out one level so PH and PV start left of the formula. The Indent
			// after them restores the level before the legend.
			UnIndent();
			// PH and PV split P by the angle δ plus α. For example, P of 100 kN with δ plus α of
			// 30° gives PH 86.6 kN and PV 50 kN.
			LN = "Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
			LN = "`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
			LN = "`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
			NewLine();
			LN = "Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
			LN = "`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
			LN = "`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
			Indent();
			NewLine();
			// Legend tab stops put the symbol, colon and meaning into columns.
			ParContTabStop(SVW_VAL, 1400, 1600);

			LN = "ここに、";
			Indent();
			LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
			LN = "Ｗ`{_|１}`{t}：`{t}土くさび重量 (kN/m)";
			LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
			LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
			LN = "δ`{t}：`{t}壁面摩擦角 (°)";
			LN = "φ`{t}：`{t}埋戻土のせん断抵抗角 (°)";
			// This UnIndent closes the legend's Indent, leaving the indent level as it was on
			// entry.
			UnIndent();
		}

		//盛土部圧_最大土圧力計算_地震時
		public void 盛土部圧_最大土圧力計算_地震時(WedgePressure wedge)
		{
			//公式
			FormulaLn(@"Ｐ ＝ @frac{Ｗ_１×secθ_ｅ×sin(ω－φ＋θ_ｅ)－ｃ×ｌ×cosφ}{cos(ω－φ－α－δ_Ｅ)}", Emu.inch(0f));
			NewLine(2);

			string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
			string stα = PmWall.α.ToWord(wall.α) + "°";
			// In the seismic form, δ is replaced by the seismic wall friction angle δE, but the
			// local name stδ is kept.
			string stδ = PmWall.δ.ToWord(wall.δE) + "°";
			string stθe = PmWedgePressure.θe.ToWord(wedge.θe) + "°";
			string stφ = PmWall.φ.ToWord(wall.φ) + "°";
			string stW = PmWedgePressure.W.ToWord(wedge.W1);
			string stP = PmWedgePressure.P.ToWord(wedge.P);
			string stc = PmWall.c.ToWord(wall.c);
			string stl = PmWedgePressure.l.ToWord(wedge.l);

			// The cohesion term c times l times cos φ is subtracted in the numerator. θe is the
			// seismic composite angle taken from the wedge.
			FM = "＝ @frac{" + stW + "×sec" + stθe + "×sin(" + stω + "－" + stφ + "＋" + stθe + ")－" + stc + "×" + stl + "×cos" + stφ + "}";
			FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδ + ")}";
			WriteFM(Emu.inch(0.17f));
			NewLine(2);

			ParContTabStop(300, 500);
			LN = "`{t}＝`{t}" + stP + " kN";
			NewLine();
			UnIndent();
			LN = "Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ`{_|Ｅ}＋α)";
			LN = "`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
			LN = "`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
			NewLine();
			LN = "Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ`{_|Ｅ}＋α)";
			LN = "`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
			LN = "`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
			Indent();
			NewLine();
			ParContTabStop(SVW_VAL, 1400, 1600);

			LN = "ここに、";
			Indent();
			LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
			LN = "Ｗ`{_|１}`{t}：`{t}土くさび重量 (kN/m)";
			LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
			LN = "θ`{_|ｅ}`{t}：`{t}地震合成角 θ＝tan`{^|-1}kh(°)";
			LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
			LN = "δ`{_|Ｅ}`{t}：`{t}地震時壁面摩擦角 (°)";
			LN = "φ`{t}：`{t}埋戻土のせん断抵抗角 (°)";
			LN = "ｃ`{t}：`{t}埋戻土の粘着力 (kN/m`{^|2})";
			LN = "ｌ`{t}：`{t}仮定したすべり線の長さ (m)";
			UnIndent();
		}

		//切土部厚2_最大土圧計算
		public void 切土部厚2_最大土圧計算(Esituation mode, WedgePressure wedge)
		{
			// Every situation except 地震時 goes to the static cut form; 地震時 goes to its seismic
			// form.
			switch (mode)
			{
				case Esituation.常時:
					切土部圧2_最大土圧力計算(wedge);
					break;

				case Esituation.落石時:
					切土部圧2_最大土圧力計算(wedge);
					break;

				case Esituation.地震時:
					切土部圧2_最大土圧力計算_地震時(wedge);
					break;

				case Esituation.堆積時:
					切土部圧2_最大土圧力計算(wedge);
					break;

				case Esituation.積雪時:
					切土部圧2_最大土圧力計算(wedge);
					break;
				case Esituation.堆積と落石時:
					切土部圧2_最大土圧力計算(wedge);
					break;
				case Esituation.堆積と積雪時:
					切土部圧2_最大土圧力計算(wedge);
					break;
			}
		}

		//切土部圧2_最大土圧力計算
		public void 切土部圧2_最大土圧力計算(WedgePressure wedge)
		{
			//公式
			FormulaLn(@"Ｐ ＝ @frac{Ｗ_１×sin(ω－δ')}{cos(ω－δ'－α－δ)}", Emu.inch(0f));
			NewLine(2);

			string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
			string stα = PmWall.α.ToWord(wall.α) + "°";
			string stδ = PmWall.δ.ToWord(wall.δ) + "°";
			// In this cut form δ' takes the place of φ in the sin and cos terms, so φ is not
			// printed.
			string stδCut = PmWall.δ_d.ToWord(wall.δ_d) + "°";
			string stW = PmWedgePressure.W.ToWord(wedge.W1);
			string stP = PmWedgePressure.P.ToWord(wedge.P);

			FM = "＝ @frac{" + stW + "×sin(" + stω + "－" + stδCut + ")}";
			FM = "{cos(" + stω + "－" + stδCut + "－" + stα + "－" + stδ + ")}";
			WriteFM(Emu.inch(0.17f));
			NewLine(2);

			ParContTabStop(300, 500);
			LN = "`{t}＝`{t}" + stP + " kN";
			NewLine();
			UnIndent();
			LN = "Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
			LN = "`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
			LN = "`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
			NewLine();
			LN = "Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
			LN = "`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
			LN = "`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
			Indent();
			NewLine();
			ParContTabStop(SVW_VAL, 1400, 1600);

			LN = "ここに、";
			Indent();
			LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
			LN = "Ｗ`{_|１}`{t}：`{t}土くさび重量 (kN/m)";
			LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
			LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
			LN = "δ`{t}：`{t}壁面摩擦角 (°)";
			LN = "δ'`{t}：`{t}地山と境界における壁面摩擦角 (°)";
			UnIndent();
		}

		//切土部圧2_最大土圧力計算_地震時
		public void 切土部圧2_最大土圧力計算_地震時(WedgePressure wedge)
		{
			//公式
			FormulaLn(@"Ｐ ＝ @frac{Ｗ_１×secθ_ｅ×sin(ω－δ'＋θ_ｅ)}{cos(ω－δ'－α－δ_Ｅ)}", Emu.inch(0f));
			NewLine(2);

			string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
			string stα = PmWall.α.ToWord(wall.α) + "°";
			// The seismic variant formats δE for the wall friction slot in both the denominator
			// and the PH and PV lines.
			string stδ = PmWall.δE.ToWord(wall.δE) + "°";
			string stδCut = PmWall.δ_d.ToWord(wall.δ_d) + "°";
			string stθe = PmWedgePressure.θe.ToWord(wedge.θe) + "°";
			string stW = PmWedgePressure.W.ToWord(wedge.W1);
			string stP = PmWedgePressure.P.ToWord(wedge.P);

			FM = "＝ @frac{" + stW + "×sec" + stθe + "×sin(" + stω + "－" + stδCut + "＋" + stθe + ")}";
			FM = "{cos(" + stω + "－" + stδCut + "－" + stα + "－" + stδ + ")}";
			WriteFM(Emu.inch(0.17f));
			NewLine(2);

			ParContTabStop(300, 500);
			LN = "`{t}＝`{t}" + stP + " kN";
			NewLine();
			UnIndent();
			LN = "Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ`{_|Ｅ}＋α)";
			LN = "`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
			LN = "`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
			NewLine();
			LN = "Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ`{_|Ｅ}＋α)";
			LN = "`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
			LN = "`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
			Indent();
			NewLine();
			ParContTabStop(SVW_VAL, 1400, 1600);

			LN = "ここに、";
			Indent();
			LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
			LN = "Ｗ`{_|１}`{t}：`{t}土くさび重量 (kN/m)";
			LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
			LN = "θ`{_|ｅ}`{t}：`{t}地震合成角 θ＝tan`{^|-1}kh(°)";
			LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
			LN = "δ`{_|Ｅ}`{t}：`{t}地震時壁面摩擦角 (°)";
			LN = "δ'`{t}：`{t}地山と境界における壁面摩擦角 (°)";
			UnIndent();
		}

		//切土部厚1_最大土圧計算
		public void 切土部厚1_最大土圧計算(Esituation mode, WedgePressure wedge)
		{
			// The deposition situation and the two combined deposition situations use the
			// deposition form, 地震時 uses the seismic form, and the rest use the plain form.
			switch (mode)
			{
				case Esituation.常時:
					切土部圧1_最大土圧力計算(wedge);
					break;

				case Esituation.落石時:
					切土部圧1_最大土圧力計算(wedge);
					break;

				case Esituation.地震時:
					切土部圧1_最大土圧力計算_地震時(wedge);
					break;

				case Esituation.堆積時:
					切土部圧1_最大土圧力計算_堆積時(wedge);
					break;

				case Esituation.積雪時:
					切土部圧1_最大土圧力計算(wedge);
					break;

				case Esituation.堆積と落石時:
					切土部圧1_最大土圧力計算_堆積時(wedge);
					break;

				case Esituation.堆積と積雪時:
					切土部圧1_最大土圧力計算_堆積時(wedge);
					break;
			}
		}

		//切土部圧1_最大土圧力計算
		public void 切土部圧1_最大土圧力計算(WedgePressure wedge)
		{
			// With a valid W2 the formula gains a second wedge term, W2 cos(ω−φ) tan(θn−δ').
			// Without it the single-wedge form is shown.
			if (wedge.IsValidW2)
			{
				//公式
				FormulaLn("Ｐ ＝ @frac{Ｗ_１×sin(ω－φ)＋Ｗ_２×cos(ω－φ)×tan(θ_ｎ－δ')}{cos(ω－φ－α－δ)}", Emu.inch(0f));
				NewLine(2);

				string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
				string stφ = PmWall.φ.ToWord(wall.φ) + "°";
				string stα = PmWall.α.ToWord(wall.α) + "°";
				string stδ = PmWall.δ.ToWord(wall.δ) + "°";
				string stδdot = PmWall.δ_d.ToWord(wall.δ_d) + "°";
				string stθn = PmWedgePressure.θn.ToWord(wedge.θn) + "°";
				string stW1 = PmWedgePressure.W.ToWord(wedge.W1);
				string stW2 = PmWedgePressure.W.ToWord(wedge.W2);
				string stP = PmWedgePressure.P.ToWord(wedge.P);

				FM = "＝ @frac{" + stW1 + "×sin(" + stω + "－" + stφ + ")＋" + stW2 + "×cos(" + stω + "－" + stφ + ")×tan(" + stθn + "－" + stδdot + ")}";
				FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδ + ")}";
				WriteFM(Emu.inch(0.18f));
				NewLine(2);

				ParContTabStop(300, 600);
				LN = "`{t}＝`{t}" + stP + " kN";
				NewLine();
				UnIndent();
				LN = "\u3000Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
				NewLine();
				LN = "\u3000Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
				Indent();
				NewLine();
				ParContTabStop(SVW_VAL, 1400, 1600);

				LN = "ここに、";
				Indent();
				LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
				LN = "Ｗ`{_|１},Ｗ`{_|２}`{t}：`{t}土くさび重量 (kN/m)";
				LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
				LN = "φ`{t}：`{t}裏込土のせん断抵抗角 (°)";
				LN = "θ`{_|ｎ}`{t}：`{t}埋戻しの斜面側勾配 (°)";
				LN = "δ'`{t}：`{t}地山と境界における壁面摩擦角 (°)";
				LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
				LN = "δ`{t}：`{t}壁面摩擦角 (°)";
			}
			else
			{
				//公式（切土部１－１）
				FormulaLn("Ｐ ＝ @frac{Ｗ_１×sin(ω－φ)}{cos(ω－φ－α－δ)}", Emu.inch(0f));
				NewLine(2);

				string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
				string stφ = PmWall.φ.ToWord(wall.φ) + "°";
				string stα = PmWall.α.ToWord(wall.α) + "°";
				string stδ = PmWall.δ.ToWord(wall.δ) + "°";
				string stW1 = PmWedgePressure.W.ToWord(wedge.W1);
				string stP = PmWedgePressure.P.ToWord(wedge.P);

				FM = "＝ @frac{" + stW1 + "×sin(" + stω + "－" + stφ + ")}";
				FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδ + ")}";
				WriteFM(Emu.inch(0.17f));
				NewLine(2);

				ParContTabStop(300, 600);
				LN = "`{t}＝`{t}" + stP + " kN";
				NewLine();
				UnIndent();
				LN = "\u3000Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
				NewLine();
				LN = "\u3000Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
				Indent();
				NewLine();
				ParContTabStop(SVW_VAL, 1400, 1600);

				LN = "ここに、";
				Indent();
				LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
				LN = "Ｗ`{_|１}`{t}：`{t}土くさび重量 (kN/m)";
				LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
				LN = "φ`{t}：`{t}裏込土のせん断抵抗角 (°)";
				LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
				LN = "δ`{t}：`{t}壁面摩擦角 (°)";
			}
			// This UnIndent closes the legend indent opened in whichever branch ran.
			UnIndent();
		}

		//切土部圧1_最大土圧力計算_地震時
		public void 切土部圧1_最大土圧力計算_地震時(WedgePressure wedge)
		{
			// The two-wedge seismic formula is too wide for one line. The substituted form is
			// split into three fractions over the same denominator: the W1 term, plus the W2 term,
			// minus the cohesion term.
			if (wedge.IsValidW2)
			{
				//公式
				FormulaLn(@"Ｐ ＝ @frac{W_１×secθe×sin(ω-φ+θe)+ W_２×secθe×cos(ω-φ+θe)×tan(θn-δ')-c×l×cosφ}{cos(ω-φ-α-δ_Ｅ)}", Emu.inch(0f));
				NewLine(2);

				string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
				string stφ = PmWall.φ.ToWord(wall.φ) + "°";
				string stα = PmWall.α.ToWord(wall.α) + "°";
				string stδ = PmWall.δ.ToWord(wall.δ) + "°";
				string stθe = PmWedgePressure.θe.ToWord(wedge.θe) + "°";
				string stδdash = PmWall.δ_d.ToWord(wall.δ_d) + "°";
				string stδE = PmWall.δE.ToWord(wall.δE);
				string stθn = PmWedgePressure.θn.ToWord(wedge.θn) + "°";
				string stW1 = PmWedgePressure.W.ToWord(wedge.W1);
				string stW2 = PmWedgePressure.W.ToWord(wedge.W2);
				string stP = PmWedgePressure.P.ToWord(wedge.P);
				string stc = PmWall.c.ToWord(wall.c);
				string stl = PmWedgePressure.l.ToWord(wedge.l);

				FM = "＝ @frac{" + stW1 + "×sec" + stθe + "×sin("
					+ stω + "－" + stφ + "＋" + stθe + ")}";
				FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδE + ")}";
				WriteFM(Emu.inch(0.18f));
				NewLine(2);
				FM = "＋ @frac{" + stW2 + "×sec" + stθe + "×cos(" + stω + "－" + stφ + "＋" + stθe + ")×tan(" + stθn + "－" + stδdash + ")}";
				FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδE + ")}";
				// The continuation fractions are offset further than the first so they line up
				// under it.
				WriteFM(Emu.inch(0.3f));
				NewLine(2);
				FM = "－ @frac{" + stc + "×" + stl + "×cos " + stφ + "}";
				FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδE + ")}";
				WriteFM(Emu.inch(0.3f));
				NewLine();

				ParContTabStop(300, 600);
				LN = "`{t}＝`{t}" + stP + " kN";
				NewLine();
				UnIndent();
				LN = "\u3000Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
				NewLine();
				LN = "\u3000Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
				Indent();
				NewLine();
				ParContTabStop(SVW_VAL, 1400, 1600);

				LN = "ここに、";
				Indent();
				LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
				LN = "Ｗ`{_|１},Ｗ`{_|２}`{t}：`{t}土くさび重量 (kN/m)";
				LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
				LN = "φ`{t}：`{t}裏込土のせん断抵抗角 (°)";
				LN = "θ`{_|ｅ}`{t}：`{t}地震合成角 θ`{_|ｅ}＝tan`{^|-1}kh(°)";
				LN = "kh`{t}：`{t}設計水平震度";
				LN = "θ`{_|ｎ}`{t}：`{t}埋戻しの斜面側勾配 (°)";
				LN = "δ'`{t}：`{t}地山と境界における壁面摩擦角 (°)";
				LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
				LN = "δ`{_|Ｅ}`{t}：`{t}地震時壁面摩擦角 (°)";
				LN = "ｃ`{t}：`{t}埋戻土の粘着力 (kN/m`{^|2})";
				LN = "ｌ`{t}：`{t}仮定したすべり線の長さ (m)";
			}
			else
			{
				//公式
				FormulaLn(@"Ｐ ＝ @frac{Ｗ_１×secθ_ｅ×sin(ω－φ＋θ_ｅ)－ｃ×ｌ×cosφ}{cos(ω－φ－α－δ_Ｅ)}", Emu.inch(0f));
				NewLine(2);

				string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
				string stφ = PmWall.φ.ToWord(wall.φ) + "°";
				string stα = PmWall.α.ToWord(wall.α) + "°";
				string stδE = PmWall.δE.ToWord(wall.δE);
				string stθe = PmWedgePressure.θe.ToWord(wedge.θe) + "°";
				string stW1 = PmWedgePressure.W.ToWord(wedge.W1);
				string stP = PmWedgePressure.P.ToWord(wedge.P);
				string stc = PmWall.c.ToWord(wall.c);
				string stl = PmWedgePressure.l.ToWord(wedge.l);

				FM = "＝ @frac{" + stW1 + "×sec" + stθe + "×sin(" + stω + "－" + stφ + "＋" + stθe + ")－" + stc + "×" + stl + "×cos" + stφ + "}";
				FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδE + ")}";
				WriteFM(Emu.inch(0.17f));
				NewLine(2);

				ParContTabStop(300, 600);
				LN = "`{t}＝`{t}" + stP + " kN";
				NewLine();
				UnIndent();
				LN = "\u3000Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×cos(" + stδE + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
				NewLine();
				LN = "\u3000Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×sin(" + stδE + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
				Indent();
				NewLine();
				ParContTabStop(SVW_VAL, 1400, 1600);

				LN = "ここに、";
				Indent();
				LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
				LN = "Ｗ`{_|１}`{t}：`{t}土くさび重量 (kN/m)";
				LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
				LN = "φ`{t}：`{t}裏込土のせん断抵抗角 (°)";
				LN = "θ`{_|ｅ}`{t}：`{t}地震合成角 θ`{_|ｅ}＝tan`{^|-1}kh(°)";
				LN = "kh`{t}：`{t}設計水平震度";
				LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
				LN = "δ`{_|Ｅ}`{t}：`{t}地震時壁面摩擦角 (°)";
				LN = "ｃ`{t}：`{t}埋戻土の粘着力 (kN/m`{^|2})";
				LN = "ｌ`{t}：`{t}仮定したすべり線の長さ (m)";
			}
			UnIndent();
		}

		//切土部圧1_最大土圧力計算_堆積時
		public void 切土部圧1_最大土圧力計算_堆積時(WedgePressure wedge)
		{
			// Isθsφ switches the second wedge term between tan(ε−φ) and tan(θn−δ'). The
			// substituted values and the legend follow the same switch.
			if (wedge.IsValidW2)
			{
				//公式
				if (wedge.Isθsφ)
				{
					FormulaLn(@"Ｐ ＝ @frac{Ｗ_１×sin(ω－φ)＋Ｗ_２×cos(ω－φ)×tan(ε－φ)}{cos(ω－φ－α－δ)}", Emu.inch(0f));
				}
				else
				{
					FormulaLn(@"Ｐ ＝ @frac{Ｗ_１×sin(ω－φ)＋Ｗ_２×cos(ω－φ)×tan(θ_ｎ－δ')}{cos(ω－φ－α－δ)}", Emu.inch(0f));
				}
				NewLine(2);

				string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
				string stφ = PmWall.φ.ToWord(wall.φ) + "°";
				string stα = PmWall.α.ToWord(wall.α) + "°";
				string stδ = PmWall.δ.ToWord(wall.δ) + "°";
				string stW1 = PmWedgePressure.W.ToWord(wedge.W1);
				string stW2 = PmWedgePressure.W.ToWord(wedge.W2);
				string stP = PmWedgePressure.P.ToWord(wedge.P);

				string stθn = PmWedgePressure.θn.ToWord(wedge.θn) + "°";
				string stδfai = PmWall.δ_d.ToWord(wall.δ_d) + "°";
				// When Isθsφ holds, the θn and δ' slots are refilled with θs and φ, so the
				// substituted line shows those values.
				if (wedge.Isθsφ)
				{
					stθn = PmWall.θs.ToWord(wall.θs) + "°";
					stδfai = PmWall.φ.ToWord(wall.φ) + "°";
				}

				FM = "＝ @frac{" + stW1 + "×sin(" + stω + "－" + stφ + ")＋" + stW2 + "×cos(" + stω + "－" + stφ + ")×tan(" + stθn + "－" + stδfai + ")}";
				FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδ + ")}";
				WriteFM(Emu.inch(0.18f));
				NewLine(2);

				ParContTabStop(300, 600);
				LN = "`{t}＝`{t}" + stP + " kN";
				NewLine();
				UnIndent();
				LN = "\u3000Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
				NewLine();
				LN = "\u3000Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
				Indent();
				NewLine();
				ParContTabStop(SVW_VAL, 1400, 1600);

				LN = "ここに、";
				Indent();
				LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
				LN = "Ｗ`{_|１},Ｗ`{_|２}`{t}：`{t}土くさび重量 (kN/m)";
				LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
				LN = "φ`{t}：`{t}裏込土のせん断抵抗角 (°)";
				if (wedge.Isθsφ)
				{
					LN = "θ`{_|ｓ}`{t}：`{t}斜面勾配 (°)";
				}
				else
				{
					LN = "θ`{_|ｎ}`{t}：`{t}埋戻しの斜面側勾配 (°)";
					LN = "δ'`{t}：`{t}地山と境界における壁面摩擦角 (°)";
				}
				LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
				LN = "δ`{t}：`{t}壁面摩擦角 (°)";
			}
			else
			{
				//公式
				FormulaLn("Ｐ ＝ @frac{Ｗ_１×sin(ω－φ)}{cos(ω－φ－α－δ)}", Emu.inch(0f));
				NewLine(2);

				string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
				string stφ = PmWall.φ.ToWord(wall.φ) + "°";
				string stα = PmWall.α.ToWord(wall.α) + "°";
				string stδ = PmWall.δ.ToWord(wall.δ) + "°";
				string stW1 = PmWedgePressure.W.ToWord(wedge.W1);
				string stP = PmWedgePressure.P.ToWord(wedge.P);

				FM = "＝ @frac{" + stW1 + "×sin(" + stω + "－" + stφ + ")}";
				FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδ + ")}";
				WriteFM(Emu.inch(0.17f));
				NewLine(2);

				ParContTabStop(300, 600);
				LN = "`{t}＝`{t}" + stP + " kN";
				NewLine();
				UnIndent();
				LN = "\u3000Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
				NewLine();
				LN = "\u3000Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
				LN = "`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
				LN = "`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
				Indent();
				NewLine();
				ParContTabStop(SVW_VAL, 1400, 1600);

				LN = "ここに、";
				Indent();
				LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
				LN = "Ｗ`{_|１}`{t}：`{t}土くさび重量 (kN/m)";
				LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
				LN = "φ`{t}：`{t}裏込土のせん断抵抗角 (°)";
				LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
				LN = "δ`{t}：`{t}壁面摩擦角 (°)";
			}
			UnIndent();
		}

		//モーメント算出
		public void モーメント算出(Esituation mode)
		{
			// Every situation starts with the same introductory sentence. The two rockfall
			// situations first print how the rockfall load and its height were set.
			switch (mode)
			{
				case Esituation.常時:
					LN = "擁壁工に作用する外力は以下となる。";
					break;

				case Esituation.落石時:
					モーメント算出落石時共通部();
					LN = "擁壁工に作用する外力は以下となる。";
					break;

				case Esituation.地震時:
					LN = "擁壁工に作用する外力は以下となる。";
					break;

				case Esituation.堆積時:
					LN = "擁壁工に作用する外力は以下となる。";
					break;
				case Esituation.積雪時:
					LN = "擁壁工に作用する外力は以下となる。";
					break;
				case Esituation.堆積と落石時:
					モーメント算出落石時共通部();
					LN = "擁壁工に作用する外力は以下となる。";
					break;
				case Esituation.堆積と積雪時:
					LN = "擁壁工に作用する外力は以下となる。";
					break;
			}

			// The context's Mode, not the mode argument, decides the extra load row. The labels
			// and values below test mode directly.
			WallContext wallcont = wall.Context(mode);

			//行数
			int rowcnt = 5;
			switch (wallcont.Mode)
			{
				case Esituation.落石時:
					rowcnt++;
					break;

				case Esituation.積雪時:
					rowcnt++;
					break;

				case Esituation.堆積と落石時:
					rowcnt++;
					break;

				case Esituation.堆積と積雪時:
					rowcnt++;
					break;
			}
			//追加荷重
			if (wall.Flg追加荷重)
			{
				rowcnt++;
			}

			//列数
			int colcnt = 7;

			//作用位置
			FactoryTable tbl = new FactoryTable(rowcnt, colcnt);
			tbl.VerticalAlignment = TableVerticalAlignmentValues.Center;
			tbl.Justifi = JustificationValues.Center;
			tbl.Rows[0].Fill = COLOR_HEADER;
			tbl.Rows[1].Fill = COLOR_HEADER;
			// RSW_CNT is the default column width; the two moment columns are widened to 1500.
			tbl.ColumnWidth = RSW_CNT;
			tbl[1, 5].CellWidth = 1500;
			tbl[1, 6].CellWidth = 1500;
			tbl.FontName = "游ゴシック";
			tbl.FontSize = 9; //ﾌｫﾝﾄﾀｲﾌﾟ(表)
			tbl.SetBorderStandard();

			//枠線
			for (int i = 0; i < tbl.ColumnCount; i++)
			{
				tbl[0, i].Borders.Bottom = BorderValues.None;
				tbl[1, i].Borders.Top = BorderValues.None;
			}

			//見出し
			tbl[0, 1].Lines.AddText("鉛直力");
			tbl[0, 2].Lines.AddText("水平力");
			tbl[0, 3].Lines.AddText("アーム");
			tbl[0, 4].Lines.AddText("アーム");
			tbl[0, 5].Lines.AddText("抵抗モーメント");
			tbl[0, 6].Lines.AddText("転倒モーメント");

			//見出し二行
			tbl[1, 1].Lines.AddText("Ｖ(kN)");
			tbl[1, 2].Lines.AddText("Ｈ(kN)");
			tbl[1, 3].Lines.AddText("Ｘ(m)");
			tbl[1, 4].Lines.AddText("Ｙ(m)");
			tbl[1, 5].Lines.AddText("Ｍ`{_|ｒ}(kN・m)");
			tbl[1, 6].Lines.AddText("Ｍ`{_|Ｏ}(kN・m)");

			//荷重名
			tbl[2, 0].Lines.AddText("自重");
			tbl[3, 0].Lines.AddText("土圧");
			// The rockfall and snow labels both go to row 4. The two conditions never hold
			// together, since each tests different situations.
			if (mode == Esituation.落石時 || mode == Esituation.堆積と落石時)
			{
				tbl[4, 0].Lines.AddText("落石荷重");
			}
			if (mode == Esituation.積雪時 || mode == Esituation.堆積と積雪時)
			{
				tbl[4, 0].Lines.AddText("積雪荷重");
			}
			if (wall.Flg追加荷重)
			{
				// The extra load sits just above the total row, so its index follows from rowcnt
				// whatever load rows come before it. Its name comes from LoadTableAdd for this
				// situation.
				tbl[rowcnt - 2, 0].Lines.AddText(wall.LoadTableAdd[mode].Name);
			}
			tbl[rowcnt - 1, 0].Lines.AddText("合計");

			//値
			var op = wallcont.モーメント表;
			// 自重
			int r = 2;
			tbl[r, 1].Lines.AddText(PmWall.V.ToWord(op[EmomentRow.自重, EmomentCol.鉛直力]));
			tbl[r, 3].Lines.AddText(PmWall.X.ToWord(op[EmomentRow.自重, EmomentCol.アームX]));
			tbl[r, 5].Lines.AddText(PmWall.Mr.ToWord(op[EmomentRow.自重, EmomentCol.抵抗モーメント]));
			// Self-weight has a horizontal force, arm Y and overturning moment only in the seismic
			// situation; other situations show dashes.
			if (mode == Esituation.地震時)
			{
				tbl[r, 2].Lines.AddText(PmWall.H.ToWord(op[EmomentRow.自重, EmomentCol.水平力]));
				tbl[r, 4].Lines.AddText(PmWall.Y.ToWord(op[EmomentRow.自重, EmomentCol.アームY]));
				tbl[r, 6].Lines.AddText(PmWall.Mo.ToWord(op[EmomentRow.自重, EmomentCol.転倒モーメント]));
			}
			else
			{
				tbl[r, 2].Lines.AddText("－");
				tbl[r, 4].Lines.AddText("－");
				tbl[r, 6].Lines.AddText("－");
			}

			// 土圧
			bool flg土圧 = (wall.Flg土圧を考慮する && wall.Flg土圧あるか(mode));
			r++;
			if (flg土圧)
			{
				tbl[r, 1].Lines.AddText(PmWall.V.ToWord(op[EmomentRow.土圧, EmomentCol.鉛直力]));
				tbl[r, 2].Lines.AddText(PmWall.H.ToWord(op[EmomentRow.土圧, EmomentCol.水平力]));
				tbl[r, 3].Lines.AddText(PmWall.X.ToWord(op[EmomentRow.土圧, EmomentCol.アームX]));
				tbl[r, 4].Lines.AddText(PmWall.Y.ToWord(op[EmomentRow.土圧, EmomentCol.アームY]));
				tbl[r, 5].Lines.AddText(PmWall.Mr.ToWord(op[EmomentRow.土圧, EmomentCol.抵抗モーメント]));
				tbl[r, 6].Lines.AddText(PmWall.Mo.ToWord(op[EmomentRow.土圧, EmomentCol.転倒モーメント]));
			}
			else
			{
				tbl[r, 1].Lines.AddText("－");
				tbl[r, 2].Lines.AddText("－");
				tbl[r, 3].Lines.AddText("－");
				tbl[r, 4].Lines.AddText("－");
				tbl[r, 5].Lines.AddText("－");
				tbl[r, 6].Lines.AddText("－");
			}

			// 落石
			if (mode == Esituation.落石時 || mode == Esituation.堆積と落石時)
			{
				r++;
				tbl[r, 1].Lines.AddText("－");
				tbl[r, 2].Lines.AddText(PmWall.H.ToWord(op[EmomentRow.落石荷重, EmomentCol.水平力]));
				tbl[r, 3].Lines.AddText("－");
				tbl[r, 4].Lines.AddText(PmWall.Y.ToWord(op[EmomentRow.落石荷重, EmomentCol.アームY]));
				tbl[r, 5].Lines.AddText("－");
				tbl[r, 6].Lines.AddText(PmWall.Mo.ToWord(op[EmomentRow.落石荷重, EmomentCol.転倒モーメント]));
			}
			// 積雪
			if (mode == Esituation.積雪時 || mode == Esituation.堆積と積雪時)
			{
				r++;
				tbl[r, 1].Lines.AddText(PmWall.V.ToWord(op[EmomentRow.積雪荷重, EmomentCol.鉛直力]));
				tbl[r, 2].Lines.AddText(PmWall.H.ToWord(op[EmomentRow.積雪荷重, EmomentCol.水平力]));
				tbl[r, 3].Lines.AddText(PmWall.X.ToWord(op[EmomentRow.積雪荷重, EmomentCol.アームX]));
				tbl[r, 4].Lines.AddText(PmWall.Y.ToWord(op[EmomentRow.積雪荷重, EmomentCol.アームY]));
				tbl[r, 5].Lines.AddText(PmWall.Mr.ToWord(op[EmomentRow.積雪荷重, EmomentCol.抵抗モーメント]));
				tbl[r, 6].Lines.AddText(PmWall.Mo.ToWord(op[EmomentRow.積雪荷重, EmomentCol.転倒モーメント]));
			}
			// 追加荷重
			if (wall.Flg追加荷重)
			{
				r++;
				tbl[r, 1].Lines.AddText(PmWall.V.ToWord(op[EmomentRow.追加荷重, EmomentCol.鉛直力]));
				tbl[r, 2].Lines.AddText(PmWall.H.ToWord(op[EmomentRow.追加荷重, EmomentCol.水平力]));
				tbl[r, 3].Lines.AddText(PmWall.X.ToWord(op[EmomentRow.追加荷重, EmomentCol.アームX]));
				tbl[r, 4].Lines.AddText(PmWall.Y.ToWord(op[EmomentRow.追加荷重, EmomentCol.アームY]));
				tbl[r, 5].Lines.AddText(PmWall.Mr.ToWord(op[EmomentRow.追加荷重, EmomentCol.抵抗モーメント]));
				tbl[r, 6].Lines.AddText(PmWall.Mo.ToWord(op[EmomentRow.追加荷重, EmomentCol.転倒モーメント]));
			}
			//合計  
			r = rowcnt - 1;
			tbl[r, 1].Lines.AddText(PmWall.V.ToWord(op[EmomentRow.合計, EmomentCol.鉛直力]));
			tbl[r, 2].Lines.AddText(PmWall.H.ToWord(op[EmomentRow.合計, EmomentCol.水平力]));
			tbl[r, 3].Lines.AddText("－");
			tbl[r, 4].Lines.AddText("－");
			tbl[r, 5].Lines.AddText(PmWall.Mr.ToWord(op[EmomentRow.合計, EmomentCol.抵抗モーメント]));
			tbl[r, 6].Lines.AddText(PmWall.Mo.ToWord(op[EmomentRow.合計, EmomentCol.転倒モーメント]));

			Table(tbl);
		}

		private void モーメント算出落石時共通部()
		{
			//落石荷重の設定
			var eload = wall.Enum落石荷重;
			if (eload == EloadRockfall.FyとRの小さい方)
			{
				//FyとＲが求まっているときのみ処理
				double vfenceFy = wall.FenceFy;
				double vfenceR = wall.FenceR;
				if (vfenceFy.IsNotNull() && vfenceR.IsNotNull())
				{
					// The strict less-than picks Fy only when it is smaller: Fy 30 and R 45 give
					// Fy, while equal values give R. If either value is missing, eload stays
					// unresolved and the first case below says the load cannot be determined.
					eload = (vfenceFy < vfenceR ? EloadRockfall.Fy : EloadRockfall.R);
				}
			}

			//
			switch (eload)
			{
				case EloadRockfall.FyとRの小さい方:
					LN = "FyまたはRが求まらないため、落石荷重を決定できない。";
					break;

				case EloadRockfall.Fy:
					LN = "落石時荷重（支柱の下端が塑性ヒンジを形成するのに必要な力：Ｆ`{_|ｙ}）";
					Indent();
					// The printed formula is P = Fy × 2 ÷ Lb. The result shown is wall.落石時土圧, read
					// from the model, not computed from the printed operands.
					LN = "Ｐ＝Ｆ`{_|ｙ}×２÷Ｌ`{_|ｂ}＝" + PmFence.Fy.ToWord(wall.FenceFy) + "×２÷" + PmWall.Lb.ToWord(wall.Lb) + "＝" + PmWedgePressure.P.ToWord(wall.落石時土圧) + " kN/m";
					UnIndent();
					break;

				case EloadRockfall.R:
					LN = "落石時荷重（ワイヤロープに降伏張力が作用した時の支柱反力：Ｒ）";
					Indent();
					LN = "Ｐ＝Ｒ×２÷Ｌ`{_|ｂ}＝" + PmFence.R.ToWord(wall.FenceR) + "×２÷" + PmWall.Lb.ToWord(wall.Lb) + "＝" + PmWedgePressure.P.ToWord(wall.落石時土圧) + " kN/m";
					UnIndent();
					break;

				case EloadRockfall.任意荷重:
					LN = "落石時荷重";
					Indent();
					LN = "Ｐ＝Ｐ`{_|１}÷Ｌ`{_|ｂ}＝" + PmWedgePressure.P.ToWord(wall.P1) + "÷" + PmWall.Lb.ToWord(wall.Lb) + "＝" + PmWedgePressure.P.ToWord(wall.落石時土圧) + " kN/m";
					UnIndent();
					break;
			}
			Indent();
			LN = "ここに、Ｌ`{_|ｂ}：基礎有効量(m)";
			UnIndent();

			//作用高さ
			LN = "作用高さ";
			Indent();
			// The action height adds the fence's h2 to the wall height H1. For example, H1 2.0 m
			// and h2 1.5 m give 3.5 m.
			LN = "ｙ＝Ｈ`{_|１}＋ｈ`{_|２}＝" + PmWall.H1.ToWord(wall.H1) + "＋" + PmFence.h2.ToWord(wall.Fenceh2) + "＝" + PmWall.Y.ToWord(wall.落石時作用高さ) + " m";
			UnIndent();
		}

		//作用位置
		public void 作用位置(Esituation mode)
		{
			LN = "　作用位置(d)";
			Indent();
			WallContext wallcont = wall.Context(mode);
			// d = (ΣMr − ΣMo) ÷ ΣV, using the total row of the moment table. For example, 300 and
			// 100 kN·m over 250 kN gives 0.8 m.
			FM = "ｄ ＝ @frac{ΣＭ_ｒ－ΣＭ_Ｏ}{ΣＶ} ＝ ";
			FM = "@frac{" + PmWall.Mr.ToWord(wallcont.モーメント表[EmomentRow.合計, EmomentCol.抵抗モーメント]) + "－";
			FM = PmWall.Mo.ToWord(wallcont.モーメント表[EmomentRow.合計, EmomentCol.転倒モーメント]) + "}{";
			FM = PmWall.V.ToWord(wallcont.モーメント表[EmomentRow.合計, EmomentCol.鉛直力]) + "}";
			FM = " ＝ " + PmWall.d.ToWord(wallcont.d) + " ｍ";
			WriteFM();
			NewLine(2);
			UnIndent();
		}

		//転倒に対する検討
		public void 転倒に対する検討(Esituation mode)
		{
			WallContext wallcont = wall.Context(mode);
			// |e| measures d against half the base width: B2 2.0 m and d 0.8 m give |1.0 − 0.8| =
			// 0.2 m.
			FM = "@abs{ｅ} ＝ @abs{@frac{Ｂ_２}{２} － ｄ} ＝ ";
			FM = "@abs{@frac{" + PmWall.B2.ToWord(wall.B2) + "}{２} － " + PmWall.d.ToWord(wallcont.d) + "} ＝ " + PmWall.e.ToWord(wallcont.Abs_e) + " ｍ";
			WriteFM();
			NewLine(2);

			//許容転倒安全率
			string stB2 = PmWall.許容偏心距離分母.ToWord(wall.許容偏心距離分母(mode));
			string stB2Frac = PmWall.許容偏心距離.ToWord(wall.許容偏心距離(mode));

			string str = "|ｅ|がＢ２÷" + stB2 + "(" + PmWall.B2.ToWord(wall.B2) + "÷" + stB2 + "＝" + stB2Frac + "m)以下であればよい。";

			// The verdict comes from the context; this method only colours it: red for impossible
			// or OUT, blue for OK, green for not needed. An EJudge value outside these four adds
			// no verdict.
			switch (wallcont.結果_転倒)
			{
				case EJudge.Impossible: str += "`{t}…`{t}`{c(red)|照査不能}"; break;
				case EJudge.Good: str += "`{t}…`{t}`{c(blue)|OK}"; break;
				case EJudge.NoGood: str += "`{t}…`{t}`{c(red)|OUT}"; break;
				case EJudge.Unnecessary: str += "`{t}…`{t}`{c(green)|照査不要}"; break;
			}

			LN = str;
		}

		//滑動に対する検討
		public void 滑動に対する検討(Esituation mode)
		{
			// Without a horizontal force the sliding check is skipped with a note. ΣH is the
			// divisor of Fs.
			if (wall.水平力が発生するか(mode) == false)
			{
				LN = "水平力が発生しないため、滑動の検討は行わない。";
				return;
			}

			WallContext wallcont = wall.Context(mode);
			// Fs = (μw × ΣV + CB × B') ÷ ΣH. For example, μw 0.6, ΣV 250 kN, CB 0 and ΣH 100 kN
			// give 1.5.
			FM = "Ｆ_ｓ＝@frac{μ_Ｗ×ΣＶ＋Ｃ_Ｂ×Ｂ'}{ΣＨ}";
			FM = "＝@frac{" + PmWall.μw.ToWord(wall.μw) + "×" + PmWall.V.ToWord(wallcont.モーメント表[EmomentRow.合計, EmomentCol.鉛直力]);
			FM = "＋" + PmWall.CB.ToWord(wall.CB) + "×" + PmWall.B_d.ToWord(wallcont.B_d) + "}";
			FM = "{" + PmWall.H.ToWord(wallcont.モーメント表[EmomentRow.合計, EmomentCol.水平力]) + "}";
			FM = "＝" + PmWall.Fss.ToWord(wallcont.Fss);
			WriteFM();
			NewLine(2);

			string str = "Ｆ`{_|ｓ}が許容滑動安全率(" + PmWall.Fss.ToWord(wall.滑動安全率(mode)) + ")以上であればよい。　　　";

			switch (wallcont.結果_滑動)
			{
				case EJudge.Impossible: str += "`{t}…`{t}`{c(red)|照査不能}"; break;
				case EJudge.Good: str += "`{t}…`{t}`{c(blue)|OK}"; break;
				case EJudge.NoGood: str += "`{t}…`{t}`{c(red)|OUT}"; break;
				case EJudge.Unnecessary: str += "`{t}…`{t}`{c(green)|照査不要}"; break;
			}
			LN = str;

			LN = "ここに、Ｂ'：荷重の偏心を考慮した擁壁底面の有効戴荷幅(m)　 ※Ｂ'＜０時０とする。";
			Indent();
			// B' = B2 − 2|e|, so B2 2.0 m and |e| 0.2 m give 1.6 m. The note above says a negative
			// result counts as 0.
			LN = "Ｂ' ＝ Ｂ２－２×|ｅ| ＝" + PmWall.B2.ToWord(wall.B2) + "－２×" + PmWall.e.ToWord(wallcont.Abs_e) + " ＝ " + PmWall.B_d.ToWord(wallcont.B_d) + " (m)";
			UnIndent();
		}

		//支持力に対する検討
		public void 支持力に対する検討(Esituation mode)
		{
			var wallcont = wall.Context(mode);
			// A null context prints a note to review the output and nothing else.
			if (wallcont == null)
			{
				LN = "[このメッセージが出る際は、出力を見直すこと!]擁壁安定計算結果が見つからない";
				return;
			}

			// The model chooses the case from where the resultant lies on the base: within the toe
			// third, up to the heel, outside the base, or not computable.
			E底版内作用位置 etei = wallcont.底版作用位置;
			switch (etei)
			{
				case E底版内作用位置.計算不可:
					LN = "合力作用位置の計算不可。";
					break;

				case E底版内作用位置.つま先3分の１まで:
					// Within the toe third only the toe pressure is shown, q1 = 2ΣV ÷ (3d). ΣV 250
					// kN and d 0.5 m give 333.3 kN/m².
					FM = "ｑ_１ ＝　@frac{２×ΣＶ}{３×ｄ}";
					FM = " ＝　@frac{２×" + PmWall.V.ToWord(wallcont.モーメント表[EmomentRow.合計, EmomentCol.鉛直力]) + "}{３×" + PmWall.d.ToWord(wallcont.d) + "}";
					FM = " ＝　" + PmWall.q1.ToWord(wallcont.q1) + " kN/m^2";
					WriteFM();
					NewLine(2);

					string str1 = "ｑ`{_|１}が許容支持力(" + PmWall.q1.ToWord(wall.許容支持力度(mode)) + " kN/m`{^|2})以下であればよい。";

					switch (wallcont.結果_支持力q1)
					{
						case EJudge.Impossible: str1 += " `{t}…`{t}`{c(red)|照査不能}"; break;
						case EJudge.Good: str1 += " `{t}…`{t}`{c(blue)|OK}"; break;
						case EJudge.NoGood: str1 += " `{t}…`{t}`{c(red)|OUT}"; break;
						case EJudge.Unnecessary: str1 += " `{t}…`{t}`{c(green)|照査不要}"; break;
					}
					LN = str1;

					break;

				case E底版内作用位置.かかとまで:
					// Up to the heel the pressure is trapezoidal, with q1 and q2 = ΣV/B2 × (1 ±
					// 6e/B2). ΣV 100 kN, B2 2.0 m and e 0.2 m give q1 80 and q2 20 kN/m². The
					// signed e is used here, not |e|.
					FM = "ｑ_１ ＝　@frac{ΣＶ}{Ｂ_２}×@bracket{1＋@frac{6×ｅ}{Ｂ_２}}";
					FM = "　＝　@frac{" + PmWall.V.ToWord(wallcont.モーメント表[EmomentRow.合計, EmomentCol.鉛直力]) + "}{" + PmWall.B2.ToWord(wall.B2) + "}";
					FM = "×@bracket{1＋@frac{6×" + PmWall.e.ToWord(wallcont.e) + "}{" + PmWall.B2.ToWord(wall.B2) + "}}";
					FM = "　＝　" + PmWall.q1.ToWord(wallcont.q1) + "kN/m^2";
					WriteFM();
					NewLine(2);

					string str2 = "ｑ`{_|１}が許容支持力(" + PmWall.q1.ToWord(wall.許容支持力度(mode)) + " kN/m`{^|2})以下であればよい。";

					switch (wallcont.結果_支持力q1)
					{
						case EJudge.Impossible: str2 += "`{t}…`{t}`{c(red)|照査不能}"; break;
						case EJudge.Good: str2 += "`{t}…`{t}`{c(blue)|OK}"; break;
						case EJudge.NoGood: str2 += "`{t}…`{t}`{c(red)|OUT}"; break;
						case EJudge.Unnecessary: str2 += "`{t}…`{t}`{c(green)|照査不要}"; break;
					}
					LN = str2;
					NewLine();

					FM = "ｑ_２ ＝　@frac{ΣＶ}{Ｂ_２}×@bracket{1－@frac{6×ｅ}{Ｂ_２}}";
					FM = "　＝　@frac{" + PmWall.V.ToWord(wallcont.モーメント表[EmomentRow.合計, EmomentCol.鉛直力]) + "}{" + PmWall.B2.ToWord(wall.B2) + "}";
					FM = "×@bracket{1－@frac{6×" + PmWall.e.ToWord(wallcont.e) + "}{" + PmWall.B2.ToWord(wall.B2) + "}}";
					FM = "　＝　" + PmWall.q2.ToWord(wallcont.q2) + "kN/m^2";
					WriteFM();
					NewLine(2);

					string str3 = "ｑ`{_|２}が許容支持力(" + PmWall.q2.ToWord(wall.許容支持力度(mode)) + " kN/m`{^|2})以下であればよい。";

					switch (wallcont.結果_支持力q2)
					{
						case EJudge.Impossible: str3 += "`{t}…`{t}`{c(red)|照査不能}"; break;
						case EJudge.Good: str3 += "`{t}…`{t}`{c(blue)|OK}"; break;
						case EJudge.NoGood: str3 += "`{t}…`{t}`{c(red)|OUT}"; break;
						case EJudge.Unnecessary: str3 += "`{t}…`{t}`{c(green)|照査不要}"; break;
					}
					LN = str3;

					break;

				// A resultant outside the base is reported as OUT, with no pressure shown.
				case E底版内作用位置.底版外:
					LN = "合力作用位置が底版内に存在しない。`{t}…`{t}`{c(red)|OUT}";
					break;

				// Any other position value writes nothing.
				default:
					break;
			}
		}

		//盛土部圧1.2(近似式)
		public void 盛土部土圧_最大土圧計算_h24(Esituation mode, WedgePressure wedge)
		{
			// Same ground-surface test as the non-H24 embankment dispatcher; when it fails, no
			// formula is written.
			if (wedge.A2a >= 0 || wedge.A2b >= 0)
			{
				LN = "くさび線が地表面と交わらないため、土圧は計算できない。";
				return;
			}

			// Only 地震時 goes to the seismic H24 form; the other six situations share the static
			// one.
			switch (mode)
			{
				case Esituation.常時:
					盛土部圧_最大土圧力計算_h24(wedge);
					break;

				case Esituation.落石時:
					盛土部圧_最大土圧力計算_h24(wedge);
					break;

				case Esituation.地震時:
					盛土部圧_最大土圧力計算_地震時_h24(wedge);
					break;

				case Esituation.堆積時:
					盛土部圧_最大土圧力計算_h24(wedge);
					break;

				case Esituation.積雪時:
					盛土部圧_最大土圧力計算_h24(wedge);
					break;

				case Esituation.堆積と落石時:
					盛土部圧_最大土圧力計算_h24(wedge);
					break;

				case Esituation.堆積と積雪時:
					盛土部圧_最大土圧力計算_h24(wedge);
					break;
			}
		}

		//盛土部圧_最大土圧力計算_h24
		public void 盛土部圧_最大土圧力計算_h24(WedgePressure wedge)
		{
			string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
			string stα = PmWall.α.ToWord(wall.α) + "°";
			string stδ = PmWall.δ.ToWord(wall.δ) + "°";
			string stφ = PmWall.φ.ToWord(wall.φ) + "°";
			string stW = PmWedgePressure.W.ToWord(wedge.W1);
			string stP = PmWedgePressure.P.ToWord(wedge.P);

			//公式
			FormulaLn(@"Ｐ ＝ @frac{Ｗ_１×sin(ω－φ)}{cos(ω－φ－α－δ)}", Emu.cm(0.6f));
			NewLine(2);

			FM = "＝ @frac{" + stW + "×sin(" + stω + "－" + stφ + ")}";
			FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδ + ")}";
			WriteFM(Emu.cm(1f));
			NewLine(2);

			//値を代入
			ParContTabStop(200, 600, 900);
			LN = "`{t}`{t}＝`{t}" + stP + " kN";
			NewLine();
			LN = "`{t}Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
			LN = "`{t}`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
			LN = "`{t}`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
			NewLine();
			LN = "`{t}Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
			LN = "`{t}`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
			LN = "`{t}`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
			NewLine();
			// SVW_IT1 is the third legend tab stop in the H24 layouts, in place of 1600.
			ParContTabStop(SVW_VAL, 1500, SVW_IT1);

			//符号の説明
			LN = "ここに、";
			Indent();
			LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
			LN = "Ｗ`{_|１}`{t}：`{t}土くさび重量 (kN/m)";
			LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
			LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
			LN = "δ`{t}：`{t}壁面摩擦角 (°)";
			LN = "φ`{t}：`{t}埋戻土のせん断抵抗角 (°)";
			UnIndent();
		}

		//盛土部圧_最大土圧力計算_地震時_h24
		public void 盛土部圧_最大土圧力計算_地震時_h24(WedgePressure wedge)
		{
			string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
			string stα = PmWall.α.ToWord(wall.α) + "°";
			string stδ = PmWall.δ.ToWord(wall.δE) + "°";
			string stθe = PmWedgePressure.θe.ToWord(wedge.θe) + "°";
			string stφ = PmWall.φ.ToWord(wall.φ) + "°";
			string stW = PmWedgePressure.W.ToWord(wedge.W1);
			string stP = PmWedgePressure.P.ToWord(wedge.P);
			string stc = PmWall.c.ToWord(wall.c);
			string stl = PmWedgePressure.l.ToWord(wedge.l);

			//公式
			FormulaLn(@"Ｐ ＝ @frac{Ｗ_１×secθ_ｅ×sin(ω－φ＋θ_ｅ)－ｃ×ｌ×cosφ}{cos(ω－φ－α－δ_Ｅ)}", Emu.cm(0.6f));
			NewLine(2);

			FM = "＝ @frac{" + stW + "×sec" + stθe + "×sin(" + stω + "－" + stφ + "＋" + stθe + ")－" + stc + "×" + stl + "×cos" + stφ + "}";
			FM = "{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδ + ")}";
			WriteFM(Emu.cm(1f));
			NewLine(2);

			ParContTabStop(200, 600, 900);
			LN = "`{t}`{t}＝`{t}" + stP + " kN";
			NewLine();
			LN = "`{t}Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ`{_|Ｅ}＋α)";
			LN = "`{t}`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
			LN = "`{t}`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
			NewLine();
			LN = "`{t}Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ`{_|Ｅ}＋α)";
			LN = "`{t}`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
			LN = "`{t}`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
			NewLine();
			ParContTabStop(SVW_VAL, 1400, 1600);

			//符号の説明
			LN = "ここに、";
			Indent();
			LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
			LN = "Ｗ`{_|１}`{t}：`{t}土くさび重量 (kN/m)";
			LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
			LN = "θ`{_|ｅ}`{t}：`{t}地震合成角 θ＝tan`{^|-1}kh(°)";
			LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
			LN = "δ`{_|Ｅ}`{t}：`{t}地震時壁面摩擦角 (°)";
			LN = "φ`{t}：`{t}埋戻土のせん断抵抗角 (°)";
			LN = "ｃ`{t}：`{t}埋戻土の粘着力 (kN/m`{^|2})";
			LN = "ｌ`{t}：`{t}仮定したすべり線の長さ (m)";
			UnIndent();
		}

		//切土部土圧_最大土圧計算_h24
		public void 切土部土圧_最大土圧計算_h24(Esituation mode, WedgePressure wedge)
		{
			// The deposition situation and the two combined deposition situations use the
			// deposition H24 form, 地震時 uses the seismic form, and the rest use the plain form.
			switch (mode)
			{
				case Esituation.常時:
					切土部圧_最大土圧力計算_h24(wedge);
					break;

				case Esituation.落石時:
					切土部圧_最大土圧力計算_h24(wedge);
					break;

				case Esituation.地震時:
					切土部圧_最大土圧力計算_地震時_h24(wedge);
					break;

				case Esituation.堆積時:
					切土部圧_最大土圧力計算_堆積時_h24(wedge);
					break;

				case Esituation.積雪時:
					切土部圧_最大土圧力計算_h24(wedge);
					break;

				case Esituation.堆積と落石時:
					切土部圧_最大土圧力計算_堆積時_h24(wedge);
					break;

				case Esituation.堆積と積雪時:
					切土部圧_最大土圧力計算_堆積時_h24(wedge);
					break;
			}
		}

		//切土部圧_最大土圧力計算_h24
		public void 切土部圧_最大土圧力計算_h24(WedgePressure wedge)
		{
			string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
			string stφ = PmWall.φ.ToWord(wall.φ) + "°";
			string stα = PmWall.α.ToWord(wall.α) + "°";
			string stδ = PmWall.δ.ToWord(wall.δ) + "°";
			string stW1 = PmWedgePressure.W.ToWord(wedge.W1);
			string stλ = PmWedgePressure.λ.ToWord(wedge.λ) + "°";
			string stP = PmWedgePressure.P.ToWord(wedge.P);

			string stε = PmWall.ε.ToWord(wall.ε) + "°";
			string stδダッシュ = PmWall.δ_d.ToWord(wall.δ_d) + "°";
			string stδ1 = PmWall.δ1.ToWord(wall.δ1) + "°";
			string stX = PmWedgePressure.X.ToWord(wedge.X);

			// A missing W2 is printed as 0, so the X line still shows a value when no second wedge
			// exists.
			var w2 = wedge.W2;
			if (w2.IsNull()) w2 = 0;
			string stW2 = PmWedgePressure.W.ToWord(w2);

			// P depends on X and λ, which are printed after it. X = sin(ε−δ')/cos(ε−δ'−δ1) × W2
			// and λ = atan(X cos δ1 ÷ (W1 + X sin δ1)). With X of 0, λ is 0 and P reduces to W1
			// sin(ω−φ)/cos(ω−φ−α−δ).
			FM = "Ｐ ＝ @frac{sin(ω－φ＋λ)}{cos(ω－φ－α－δ)×cosλ}×@bracket{Ｗ_１＋Ｘ×sinδ_１}";
			WriteFM(Emu.inch(0f));
			NewLine(2);

			FM = " ＝ @frac{sin(" + stω + "－" + stφ + "＋" + stλ + ")}{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδ + ")×cos" + stλ + "}×@bracket{" + stW1 + "＋" + stX + "×sin" + stδ1 + "}";
			WriteFM(Emu.inch(0.15f));
			NewLine(2);

			FM = " ＝ " + stP + " kN";
			WriteFM(Emu.inch(0.15f));
			NewLine();

			FM = "Ｘ ＝ @frac{sin(ε－δ')}{cos(ε－δ'－δ_１)}×Ｗ_２";
			FM = " ＝ @frac{sin(" + stε + "－" + stδダッシュ + ")}{cos(" + stε + "－" + stδダッシュ + "－" + stδ1 + ")}×" + stW2 + " ＝ " + stX;
			WriteFM(Emu.inch(0f));
			NewLine(2);

			FM = "λ ＝ tan^{-1} @bracket{@frac{Ｘ×cosδ_１}{Ｗ_１＋Ｘ×sinδ_１}}";
			FM = " ＝ tan^{-1} @bracket{@frac{" + stX + "×cos" + stδ1 + "}{" + stW1 + "＋" + stX + "×sin" + stδ1 + "}}";
			FM = " ＝ " + stλ;
			WriteFM(Emu.inch(0f));
			NewLine(3);

			//値を代入
			ParContTabStop(200, 600, 900);
			LN = "`{t}Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
			LN = "`{t}`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
			LN = "`{t}`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
			NewLine();
			LN = "`{t}Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
			LN = "`{t}`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
			LN = "`{t}`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
			NewLine();

			//符号の説明
			ParContTabStop(SVW_VAL, 1500, SVW_IT1);
			LN = "ここに、";
			Indent();
			LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
			LN = "Ｗ`{_|１},Ｗ`{_|２}`{t}：`{t}土くさび重量 (kN/m)";
			LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
			LN = "φ`{t}：`{t}裏込土のせん断抵抗角 (°)";
			LN = "δ`{t}：`{t}壁面摩擦角 (°)";
			LN = "δ'`{t}：`{t}地山と境界における壁面摩擦角 (°)";
			LN = "δ`{_|１}`{t}：`{t}仮想背面における壁面摩擦角 (°)";
			LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
			LN = "ε`{t}：`{t}掘削勾配 (°)";
			UnIndent();
		}

		//切土部圧_最大土圧力計算_地震時_h24
		public void 切土部圧_最大土圧力計算_地震時_h24(WedgePressure wedge)
		{
			// As in the static H24 form, a missing W2 is printed as 0.
			var w2 = wedge.W2;
			if (w2.IsNull()) w2 = 0;
			string stW2 = PmWedgePressure.W.ToWord(w2);

			string stθe = PmWedgePressure.θe.ToWord(wedge.θe) + "°";
			string stε = PmWall.ε.ToWord(wall.ε) + "°";
			// The seismic boundary and virtual-back friction angles δE' and δE1 are formatted with
			// the δ_d and δ1 formatters.
			string stδダッシュ = PmWall.δ_d.ToWord(wall.δE_d) + "°";
			string stδ1 = PmWall.δ1.ToWord(wall.δE1) + "°";
			string stXE = PmWedgePressure.XE.ToWord(wedge.XEh24);
			string stW1 = PmWedgePressure.W.ToWord(wedge.W1);
			string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
			string stφ = PmWall.φ.ToWord(wall.φ) + "°";
			string stc = PmWall.c.ToWord(wall.c);
			string stL = PmWedgePressure.l.ToWord(wedge.l);

			string stα = PmWall.α.ToWord(wall.α) + "°";
			string stδE = PmWall.δE.ToWord(wall.δE) + "°";

			string stP = PmWedgePressure.P.ToWord(wedge.P);

			// XE adds the second wedge's seismic thrust through cos(ω−φ−δE1), and cohesion is
			// subtracted. The substituted form is split into two lines over the same denominator.
			FM = "Ｐ ＝ @frac{Ｗ_１×secθ_ｅ×sin(ω－φ＋θ_ｅ)＋Ｘ_Ｅ×cos(ω－φ－δ_{E1})－ｃ×ｌ×cosφ}{cos(ω－φ－α－δ_Ｅ)}";
			WriteFM(Emu.cm(0.6f));
			NewLine(2);
			FM = " ＝ @frac{" + stW1 + "×sec" + stθe + "×sin(" + stω + "－" + stφ + "＋" + stθe + ")}{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδE + ")}";
			WriteFM(Emu.cm(1f));
			NewLine(2);
			FM = " ＋ @frac{" + stXE + "×cos(" + stω + "－" + stφ + "－" + stδ1 + ")－" + stc + "×" + stL + "×cos" + stφ + "}{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδE + ")}";
			FM = " ＝ " + stP + " kN";
			WriteFM(Emu.cm(1.4f));
			NewLine(2);
			// XE uses the seismic composite angle θe and δE' instead of δ'. The wedge supplies its
			// value as XEh24.
			FM = "Ｘ_Ｅ ＝ @frac{Ｗ_２×secθ_ｅ×sin(ε－δ_Ｅ'＋θ_ｅ)}{cos(ε－δ_Ｅ'－δ_{E1})}";
			WriteFM(Emu.cm(0.3f));
			NewLine(2);
			FM = " ＝ @frac{" + stW2 + "×sec" + stθe + "×sin(" + stε + "－" + stδダッシュ + "＋" + stθe + ")}{cos(" + stε + "－" + stδダッシュ + "－" + stδ1 + ")}";
			FM = " ＝ " + stXE;
			WriteFM(Emu.cm(1f));
			NewLine(2);

			//値を代入
			ParContTabStop(200, 600, 900);
			LN = "`{t}Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ`{_|Ｅ}＋α)";
			LN = "`{t}`{t}＝`{t}" + stP + "×cos(" + stδE + "＋" + stα + ")";
			LN = "`{t}`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
			NewLine();
			LN = "`{t}Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ`{_|Ｅ}＋α)";
			LN = "`{t}`{t}＝`{t}" + stP + "×sin(" + stδE + "＋" + stα + ")";
			LN = "`{t}`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";

			//符号の説明
			ParContTabStop(SVW_VAL, 1500, SVW_IT1);
			LN = "ここに、";
			Indent();
			LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
			LN = "Ｗ`{_|１},Ｗ`{_|２}`{t}：`{t}土くさび重量 (kN/m)";
			LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
			LN = "φ`{t}：`{t}裏込土のせん断抵抗角 (°)";
			LN = "δ`{_|Ｅ}`{t}：`{t}地震時壁面摩擦角 (°)";
			LN = "δ`{_|Ｅ}'`{t}：`{t}切土のり面などとの境界における壁面摩擦角(°)";
			LN = "δ`{_|E1}`{t}：`{t}仮想背面における壁面摩擦角(°)";
			LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
			LN = "kh`{t}：`{t}設計水平震度";
			LN = "ε`{t}：`{t}掘削勾配(°)";
			LN = "θ`{_|ｅ}`{t}：`{t}地震合成角 θ`{_|ｅ}＝tan`{^|-1}kh(°)";
			LN = "ｃ`{t}：`{t}埋戻土の粘着力 (kN/m`{^|2})";
			LN = "ｌ`{t}：`{t}仮定したすべり線の長さ (m)";
			UnIndent();
		}

		//切土部圧_最大土圧力計算_堆積_h24
		public void 切土部圧_最大土圧力計算_堆積時_h24(WedgePressure wedge)
		{
			// stθn holds δ1, not θn. It fills every δ1 slot in the P, X and λ lines below.
			string stθn = PmWall.δ1.ToWord(wall.δ1) + "°";
			var w2 = wedge.W2;
			if (w2.IsNull()) w2 = 0;
			string stW2 = PmWedgePressure.W.ToWord(w2);
			string stφ = PmWall.φ.ToWord(wall.φ) + "°";
			// Isθsφ selects Xθs and λθs instead of X and λ. Below, the X formula switches to the
			// θs − φ form to match.
			string stX = PmWedgePressure.X.ToWord(wedge.Isθsφ ? wedge.Xθs : wedge.X);
			string stW1 = PmWedgePressure.W.ToWord(wedge.W1);
			string stλ = PmWedgePressure.λ.ToWord(wedge.Isθsφ ? wedge.λθs : wedge.λ) + "°";
			string stω = PmWedgePressure.ω.ToWord(wedge.ω) + "°";
			string stα = PmWall.α.ToWord(wall.α) + "°";
			string stδ = PmWall.δ.ToWord(wall.δ) + "°";
			string stP = PmWedgePressure.P.ToWord(wedge.P);

			FM = "Ｐ ＝ @frac{sin(ω－φ＋λ)}{cos(ω－φ－α－δ)×cosλ}×@bracket{Ｗ_１＋Ｘ×sinδ_１}";
			WriteFM(Emu.inch(0f));
			NewLine(2);
			FM = " ＝ @frac{sin(" + stω + "－" + stφ + "＋" + stλ + ")}{cos(" + stω + "－" + stφ + "－" + stα + "－" + stδ + ")×cos" + stλ + "}×@bracket{" + stW1 + "＋" + stX + "×sin" + stθn + "}";
			WriteFM(Emu.inch(0.15f));
			NewLine(2);
			FM = " ＝ " + stP + " kN";
			WriteFM(Emu.inch(0.15f));
			NewLine();

			//symbol決め
			if (wedge.Isθsφ)
			{
				string stθs = PmWall.θs.ToWord(wall.θs) + "°";
				FM = "Ｘ ＝ @frac{sin(θ_ｓ－φ)}{cos(θ_ｓ－φ－δ_１)}×Ｗ_２";
				FM = " ＝ @frac{sin(" + stθs + "－" + stφ + ")}{cos(" + stθs + "－" + stφ + "－" + stθn + ")}×" + stW2 + " ＝ " + stX;
			}
			else
			{
				string stε = PmWall.ε.ToWord(wall.ε) + "°";
				string stfaidash = PmWall.δ_d.ToWord(wall.δ_d) + "°";
				FM = "Ｘ ＝ @frac{sin(ε－δ')}{cos(ε－δ'－δ_１)}×Ｗ_２";
				FM = " ＝ @frac{sin(" + stε + "－" + stfaidash + ")}{cos(" + stε + "－" + stfaidash + "－" + stθn + ")}×" + stW2 + " ＝ " + stX;
			}
			WriteFM(Emu.inch(0f));
			NewLine(2);

			FM = "λ ＝ tan^{-1} @bracket{@frac{Ｘ×cosδ_１}{Ｗ_１＋Ｘ×sinδ_１}}";
			FM = " ＝ tan^{-1} @bracket{@frac{" + stX + "×cos" + stθn + "}{" + stW1 + "＋" + stX + "×sin" + stθn + "}}";
			FM = " ＝ " + stλ;
			WriteFM(Emu.inch(0f));
			NewLine(3);

			//値を代入
			ParContTabStop(200, 600, 900);
			LN = "`{t}Ｐ`{_|Ｈ}`{t}＝`{t}Ｐ×cos(δ＋α)";
			LN = "`{t}`{t}＝`{t}" + stP + "×cos(" + stδ + "＋" + stα + ")";
			LN = "`{t}`{t}＝`{t}" + PmWedgePressure.PH.ToWord(wedge.PH) + " kN";
			NewLine();
			LN = "`{t}Ｐ`{_|Ｖ}`{t}＝`{t}Ｐ×sin(δ＋α)";
			LN = "`{t}`{t}＝`{t}" + stP + "×sin(" + stδ + "＋" + stα + ")";
			LN = "`{t}`{t}＝`{t}" + PmWedgePressure.PV.ToWord(wedge.PV) + " kN";
			NewLine();

			//符号の説明
			ParContTabStop(SVW_VAL, 1500, SVW_IT1);
			LN = "ここに、";
			Indent();
			LN = "Ｐ`{t}：`{t}土圧合力 (kN)";
			LN = "Ｗ`{_|１},Ｗ`{_|２}`{t}：`{t}土くさび重量 (kN/m)";
			LN = "α`{t}：`{t}壁背面と鉛直面のなす角 (°)";
			LN = "φ`{t}：`{t}裏込土のせん断抵抗角 (°)";
			LN = "δ`{t}：`{t}壁面摩擦角 (°)";
			LN = "δ'`{t}：`{t}地山と境界における壁面摩擦角 (°)";
			LN = "δ`{_|１}`{t}：`{t}仮想背面における壁面摩擦角 (°)";
			LN = "ω`{t}：`{t}仮定したすべり面と水平面のなす角 (°)";
			LN = "ε`{t}：`{t}掘削勾配 (°)";
			UnIndent();
		}
		#region 積雪荷重

		//積雪荷重の算出
		public void 積雪荷重の算出()
		{
			//設計条件テーブル
			LN = "設計条件";
			NewLine();

			Indent();
			// Tab stops align the design-condition columns. The note after νc gives it as 0.04 ×
			// γs.
			ParContTabStop(3600, 4300, 4900, 6000);
			LN = "設計積雪深`{t}Ｈ`{_|ｓ}`{t}＝`{t}" + PmWall.Hs.ToWord(wall.Hs) + " ｍ";
			LN = "グライド係数`{t}Ｎ`{_|ｓ}`{t}＝`{t}" + PmWall.Ns.ToWord(wall.Ns);
			LN = "雪の単位体積重量`{t}γ`{_|ｓ}`{t}＝`{t}" + PmWall.γs.ToWord(wall.γs) + " kN/m`{^|3}";
			LN = "クリープ係数`{t}Ｋ`{t}＝`{t}" + PmWall.K.ToWord(wall.K);
			LN = "積雪の粘性ポアソン比(圧縮)`{t}ν`{_|ｃ}`{t}＝`{t}" + PmWall.νc.ToWord(wall.νc) + "`{t}※ν`{_|ｃ}＝0.04×γ`{_|ｓ}";
			UnIndent();
			NewLine();
			// a = (1 − 2νc) ÷ (2(1 − νc)). γs 5 gives νc 0.2 by the note above, and then a = 0.6 ÷
			// 1.6 = 0.375.
			FM = "ａ ＝ @frac{ 1 － 2 × ν_ｃ }{ 2 × ( 1 － ν_ｃ) }";

			string stνc = PmWall.νc.ToWord(wall.νc);

			FM = " ＝ @frac{ 1 － 2 × " + stνc + "}{ 2 × ( 1 －" + stνc + ")}";
			FM = " ＝ " + PmWall.a.ToWord(wall.a);
			WriteFM(Emu.cm(0.31f));
			NewLine(3);

			LN = "以上により斜面に平行な成分Ｓ`{_|Ｎ}および斜面に直角な成分Ｓ`{_|Ｑ}を次式から算出する。";
			NewLine();
			// SN = γs × Hs²/2 × K × Ns. For example, γs 5, Hs 2 m, K 0.8 and Ns 1.2 give 10 × 0.8
			// × 1.2 = 9.6 kN/m.
			FM = "Ｓ_Ｎ＝γ_ｓ×@frac{Ｈ_ｓ^2}{2}×Ｋ×Ｎ_ｓ";
			FM = "＝" + PmWall.γs.ToWord(wall.γs) + "×@frac{" + PmWall.Hs.ToWord(wall.Hs) + "^2}{2}×" + PmWall.K.ToWord(wall.K) + "×" + PmWall.Ns.ToWord(wall.Ns);
			FM = "＝" + PmWall.SN.ToWord(wall.SN) + " kN/m";
			WriteFM(Emu.cm(0.12f));
			NewLine(2);

			// SQ scales SN by a ÷ (Ns tan θs), so the ground slope θs enters here.
			FM = "Ｓ_Ｑ＝@frac{ａ}{Ｎ_ｓ×tanθ_ｓ}×Ｓ_Ｎ";
			FM = "＝@frac{" + PmWall.a.ToWord(wall.a) + "}{" + PmWall.Ns.ToWord(wall.Ns) + "×tan" + PmWall.θs.ToWord(wall.θs) + "}×" + PmWall.SN.ToWord(wall.SN);
			FM = "＝" + PmWall.SQ.ToWord(wall.SQ) + " kN/m";
			WriteFM(Emu.cm(0.12f));
			NewLine(2);

			LN = "よって、合力Ｒは次のようになる。";
			NewLine();

			// R and ξR combine the two components: SN 3 and SQ 4 give R 5 kN/m and ξR 53.13°.
			FM = "Ｒ＝@sqrt{Ｓ_Ｎ^2＋Ｓ_Ｑ^2}";
			FM = "＝@sqrt{" + PmWall.SN.ToWord(wall.SN) + "^2＋" + PmWall.SQ.ToWord(wall.SQ) + "^2}";
			FM = "＝" + PmWall.R.ToWord(wall.R) + " kN/m";
			WriteFM(Emu.cm(0.35f));
			NewLine(2);

			FM = "ξ_Ｒ＝tan^{-1 } @bracket{@frac{Ｓ_Ｑ}{Ｓ_Ｎ}}";
			FM = "＝tan^{-1 } @bracket{@frac{" + PmWall.SQ.ToWord(wall.SQ) + "}{" + PmWall.SN.ToWord(wall.SN) + "}}";
			FM = "＝" + PmWall.ξR.ToWord(wall.ξR) + " °";
			WriteFM(Emu.cm(0.12f));
			NewLine(2);

			LN = "よって、支持面に直角な分力Ｐ`{_|ＶＳ}、支持面に平行な分力Ｐ`{_|ＨＳ}が防護柵に作用する。";
			NewLine();

			// PVS and PHS split R by the angle 90 − ξR − θs. The values are read from wall; only
			// the symbolic form and result are printed.
			LN = "Ｐ`{_|ＶＳ}＝Ｒ×cos(90－ξ`{_|Ｒ}－θ`{_|ｓ})＝" + PmWall.PVS.ToWord(wall.PVS) + " kN/m";
			LN = "Ｐ`{_|ＨＳ}＝Ｒ×sin(90－ξ`{_|Ｒ}－θ`{_|ｓ})＝" + PmWall.PHS.ToWord(wall.PHS) + " kN/m";
		}
		#endregion
	}

}
