/*
 * Writes the Word calculation book and the summary page for a ModelFwall, delegating sections to
 * WordFence, WordWall and WordWallCollision. All of them share the heading counters Number and
 * NumLa, so the order of Next, Sub and Up calls decides the section numbering. 計算書 writes the
 * fence first. It adds the wall, snow and collision sections only when their conditions hold. 計算一覧
 * builds the summary tables and figures for the current target stone.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using Symerix;
using Symerix.Draw;
using BraleLio;
using ElroRex.Model;


namespace ElroRex.CtFwall {
	public class WordFwall : WordBase {

		readonly ModelFwall model;
		public WordFwall( Docx docx, ModelFwall project ) : base( docx ) {
			model = project;
		}

		public override void 計算書( StoneClass sc ) {
			// Without both a target stone and its energy, only a red warning line is written, and
			// nothing else is output.
			if( model.TargetStone == null || model.TargetEnergy == null ) {
				LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
				return;
			}
			// When the stone class has a message for this stone, it is written right-aligned above
			// the title.
			if( sc.IsMessage( model.TargetStone.Id ) ) {
				Justifi = JustificationValues.Right;
				LN = sc.GetClassString_ForWord( model.TargetStone.Id );
			}
			ParContTabStop( new int[] { 4200, 4900, 5500, 6200 } );
			LN = "落石防護柵工(擁壁基礎)の設計計算" + "`{t}岩塊番号:" + model.TargetStone.StoneNo
				+ "`{t}`{t}W = " + PmStone.Weight.ToWord( model.TargetStone.Weight ) + " kN";
			NewLine( 1 );

			Number.ClearNumber();

			WordFence wFnc = new WordFence( GetDocx(), model );
			wFnc.出力ルート();

			// The wall part is skipped only when no situations are counted and no collision check
			// is requested. Either one alone is enough to continue.
			if( model.Wall.SituationCount <= 0 && !model.Wall.Flg落石衝突検討行うか ) {
				//擁壁検討なし
				return;
			}

			Number.Next();
			NewPage();

			WordWall wWall = new WordWall( GetDocx(), model );
			ItemNumber wNum = wWall.〇1出力ルート();

			// The snow section needs the snow situation to be on and at least one snow check flag
			// to be set.
			if( model.Wall.SituationIsOnTidy( Esituation.積雪時 ) ) {
				if( model.Fence.Flg積雪防護柵検討 || model.Fence.Flg積雪柵かぶり検討 ) {
					double hs = model.GetHs_d();
					// The section is skipped only when Hs_d is known and not positive. An unset
					// Hs_d still lets it through, the same rule that 積雪時防護柵検討 uses.
					if( VmD.IsNull( hs ) || ( VmD.IsNotNull( hs )  && hs > 0 ) ) {
						// Restores the numbering returned by the wall section, so the snow
						// headings continue from there.
						SetNumber = (ItemNumber)wNum.Clone();
						NewPage();
						Indent();
						if( model.Fence.Flg積雪防護柵検討 ) {
							WordFence wFnc2 = new WordFence( GetDocx(), model );
							NewPage();
							積雪時における防護柵の検討( wFnc2 );
						}
						if( model.Fence.Flg積雪柵かぶり検討 ) {
							WordFence wFnc2 = new WordFence( GetDocx(), model );
							NewPage();
							// Advances the number only when the fence snow check has already used
							// one. With a single snow check, that check keeps the current number.
							if( model.Fence.Flg積雪防護柵検討 ) {
								Number.Next();
							}
							wFnc2.〇1柵かぶり_積雪();
						}
						UnIndent();
						// Returns the numbering level that was entered for the snow section.
						Number.Up( 1 );
					}
				}
			}

			// The collision section always goes on a new page and takes the next number after
			// whatever came before.
			if( model.Wall.Flg落石衝突検討行うか ) {
				NewPage();
				Number.Next();

				WordWallCollision wC = new WordWallCollision( GetDocx(), model );
				wC.〇1出力ルート();
			}
		}


//------------------------------------------------------------------------------------------------------
//		Word計算書　
//------------------------------------------------------------------------------------------------------

		public void 吸収エネルギー() {
			WordFence word = new WordFence( GetDocx(), model );
			word.吸収エネルギー();
		}
		public void 柵かぶり() {
			WordFence word = new WordFence( GetDocx(), model );
			word.柵かぶり();
		}

		public void 基礎検討() {
			WordWall word = new WordWall( GetDocx(), model );
			word.〇1出力ルート();
		}
		public void 土圧計算出力( Esituation situation, double omega ) {
			WordWall word = new WordWall( GetDocx(), model );
			word.土圧力計算_角度指定( situation, omega );
		}

		public void 積雪時防護柵検討() {
			double hs = model.GetHs_d();
			// Writes nothing when Hs_d is known and 0 or below.
			if( VmD.IsNotNull( hs ) && hs <= 0 ) {
				return;
			}
			WordFence word = new WordFence( GetDocx(), model );
			積雪時における防護柵の検討( word );
		}
		public void ルート_基礎への落石衝突() {
			WordWallCollision word = new WordWallCollision( GetDocx(), model );
			word.〇1出力ルート();
		}
		public void Wall地盤の変形エネルギー() {
			WordWallCollision word = new WordWallCollision( GetDocx(), model );
			word.〇2落石衝突による擁壁の弾性応答時の地盤の変形エネルギーの算定();
		}
		public void Wall可能吸収エネルギー() {
			WordWallCollision word = new WordWallCollision( GetDocx(), model );
			word.〇2擁壁基礎地盤の塑性変形を考慮した可能吸収エネルギーの算定();
		}
//----------------------------------------------------------------------------------
// 積雪

		public void 積雪時における防護柵の検討( WordFence word ) {
			HD = Number.Title( "積雪時における防護柵の検討" );
			NewLine( 1 );
			Number.Sub();
			Indent();
			〇2支柱の照査( word );
			Number.Next();
			NewPage();
			〇2上弦材の照査( word );
			Number.Next();
			// A positive h2_dd means the top-chord section wrote a full calculation, so the wire
			// rope gets a new page. Otherwise that section was one sentence, and a blank line is
			// enough.
			if( model.Geth2_dd() > 0 ) {
				NewPage();
			} else {
				NewLine( 1 );
			}
			〇2ワイヤロープの照査( word );
			UnIndent();
			Number.Up( 1 );
		}

		public void 〇2支柱の照査( WordFence word ) {
			HD = Number.Title( "支柱の照査" );
			Indent();
			NumLa.ClearNumber();
			E防護柵に作用する積雪深 fha = model.Fence.Enum柵作用積雪深;
			// The snow load subsection is written, and numbered, only when the snow depth acting
			// on the fence is measured above the foundation top. In the other case, bending moment
			// is the first subsection.
			if( fha == E防護柵に作用する積雪深.基礎天端より上 ) {
				〇3積雪荷重の算出( word );
				NewPage();
				NumLa.Next();
			}
			〇3曲げモーメントの算出( word );
			NewLine( 1 );
			NumLa.Next();
			〇3軸力の算出( word );
			NumLa.Next();
			NewLine( 1 );
			〇3応力度の照査( word );
			UnIndent();
		}
		public void 〇2上弦材の照査( WordFence word ) {
			HD = Number.Title( "上弦材の照査" );
			Indent();
			// With h2_dd at 0 or below, only a sentence is written saying the top chord is not
			// checked.
			if( model.Geth2_dd() > 0 ) {
				NumLa.ClearNumber();
				〇3沈降力の算出( word );
				NewLine( 1 );
				NumLa.Next();
				〇3曲げモーメントの算出b( word );
				NumLa.Next();
				NewLine( 1 );
				〇3応力度の照査b( word );
			}  else {
				LN = "上弦材より上に積雪がないことから上弦材の照査は行わない。";
			}
			UnIndent();
		}
		public void 〇2ワイヤロープの照査( WordFence word ) {
			HD = Number.Title( "ワイヤロープの照査" );
			Indent();
			NumLa.ClearNumber();
			〇3ワイヤロープ1本当たりの雪荷重の算出( word );
			NewLine( 1 );
			NumLa.Next();
			〇3ワイヤロープの増加量( word );
			NewLine( 1 );
			NumLa.Next();
			〇3ワイヤロープの照査( word );
			UnIndent();
		}

		public void 〇3曲げモーメントの算出( WordFence word ) {
			HD = NumLa.Title( "曲げモーメントの算出" );
			Indent();
			// Any other value of Enum柵作用積雪深 writes only the heading. The axial force and wire-rope
			// switches below follow the same rule.
			switch( model.Fence.Enum柵作用積雪深 ) {
			case E防護柵に作用する積雪深.設計積雪深:
				word.曲げモーメントの算出_積雪防護柵Hs();
				break;
			case E防護柵に作用する積雪深.基礎天端より上:
				word.曲げモーメントの算出_積雪防護柵Hs_d();
				break;
			}
			UnIndent();
		}
		public void 〇3軸力の算出( WordFence word ) {
			HD = NumLa.Title( "軸力の算出" );
			Indent();
			switch( model.Fence.Enum柵作用積雪深 ) {
			case E防護柵に作用する積雪深.設計積雪深:
				word.軸力の算出_積雪防護柵Hs();
				break;
			case E防護柵に作用する積雪深.基礎天端より上:
				word.軸力の算出_積雪防護柵Hs_d();
				break;
			}
			UnIndent();
		}
		public void 〇3応力度の照査( WordFence word ) {
			HD = NumLa.Title( "応力度の照査" );
			Indent();
			word.応力度の照査_積雪防護柵();
			UnIndent();
		}
		public void 〇3積雪荷重の算出( WordFence word ) {
			HD = NumLa.Title( "積雪荷重の算出" );
			Indent();
			word.積雪荷重の算出();
			UnIndent();
		}
		public void 〇3沈降力の算出( WordFence word ) {
			HD = NumLa.Title( "沈降力の算出" );
			Indent();
			word.沈降力の算出_積雪防護柵();
			UnIndent();
		}
		public void 〇3曲げモーメントの算出b( WordFence word ) {
			HD = NumLa.Title( "曲げモーメントの算出" );
			Indent();
			word.曲げモーメントの算出b_積雪防護柵();
			UnIndent();
		}
		public void 〇3応力度の照査b( WordFence word ) {
			HD = NumLa.Title( "応力度の照査" );
			Indent();
			word.応力度の照査b_積雪防護柵();
			UnIndent();
		}
		public void 〇3ワイヤロープ1本当たりの雪荷重の算出( WordFence word ) {
			HD = NumLa.Title( "ワイヤロープ1本当たりの雪荷重の算出" );
			Indent();
			switch( model.Fence.Enum柵作用積雪深 ) {
			case E防護柵に作用する積雪深.設計積雪深:
				word.ワイヤロープ1本当たりの雪荷重の算出_積雪防護柵Hs();
				break;
			case E防護柵に作用する積雪深.基礎天端より上:
				word.ワイヤロープ1本当たりの雪荷重の算出_積雪防護柵Hs_d();
				break;
			}
			UnIndent();
		}
		public void 〇3ワイヤロープの増加量( WordFence word ) {
			HD = NumLa.Title( "ワイヤロープの増加量" );
			Indent();
			word.ワイヤロープの増加量_積雪防護柵();
			UnIndent();
		}
		public void 〇3ワイヤロープの照査( WordFence word ) {
			HD = NumLa.Title( "ワイヤロープの照査" );
			Indent();
			word.ワイヤロープの照査_積雪防護柵();
			UnIndent();
		}

//------------------------------------------------------------------------------------------------------
//		Word計算一覧
//------------------------------------------------------------------------------------------------------

		public override void 計算一覧( StoneClass sc ) {
			// Uses the same guard as 計算書. The table builders rely on it, because they dereference
			// TargetStone and TargetEnergy without checking.
			if( model.TargetStone == null || model.TargetEnergy == null ) {
				LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
				return;
			}
			if( sc.IsMessage( model.TargetStone.Id ) ) {
				Justifi = JustificationValues.Right;
				LN = sc.GetClassString_ForWord( model.TargetStone.Id );
			}
			TabStop( new int[] { 4200, 7000 } );
			LN = "落石防護柵工(擁壁基礎)の計算一覧" + "`{t}岩塊番号:" + model.TargetStone.StoneNo
				+ "`{t}Ｗ = " + PmStone.Weight.ToWord( model.TargetStone.Weight ) + " kN";
			NewLine( 1 );
			// Places the fence dimension figure at a fixed position and gives it a height
			// proportional to a square 250 by 250 source.
			Image( this.PathRes( "Fence寸法説明.svg" ), Emu.cm( 13.3f ), Emu.cm( 4.5f ), Emu.cm( 6f ), Emu.cm( new Size2F( 250f, 250f ).PropHeight( 6f ) ) );
			string path = WallFig();
			// WallFig returns an empty path on failure, in which case the wall figure is omitted.
			if( path.Length > 0 ) {
				Image( path, Emu.cm( 13.3f ), Emu.cm( 11.6f ), Emu.cm( 5.8f ), Emu.cm( new Size2F( 500f, 500f ).PropHeight( 5.8f ) ) );
			}

			LN = "■設計条件";
			Table( 設計条件(), 0 );
			NewPage();
			LN = "■落石防護柵計算結果";
			Table( 落石防護柵計算結果(), 0 );
			NewLine( 1 );
			LN = "■擁壁安定計算結果";
			Table( 擁壁安定計算結果表(), 0 );
			NewLine( 1 );
			if( model.Wall.Flg落石衝突検討 ) {
				LN = "■擁壁基礎への落石衝突";
				Table( 擁壁への落石衝突結果(), 0 );
			}
		}

		/// <summary>
		/// Draws the wall with dimensions shown and values hidden onto a 500 by 500 SVG canvas. It
		/// saves the drawing to a temporary file and returns that path.
		/// </summary>
		string WallFig() {
			string path = string.Empty;
			try {
				DrawWall drWall = new DrawWall( model.Wall );
				drWall.Flg寸法 = true;
				drWall.Flg数値 = false;
				CanvasSvg canvas = new CanvasSvg( 500, 500 );
				Symerix.Draw.View view = new Symerix.Draw.View( canvas );
				canvas.BeginDraw();
				drWall.ResetView( view );
				drWall.DrawModel( view );
				canvas.EndDraw();
				path = PathTmp( "擁壁概要図.svg" );
				canvas.Save( path );
			} catch( System.Exception ) {
				path = string.Empty;
			}
			return path;
		}

//----------------------------------------------------------------------------------
//	一覧表作成
//----------------------------------------------------------------------------------

		public FactoryTable 設計条件() {
			// Requests a 28-row frame. Column widths are set once on row 6, the last
			// stone-condition row. Rows 1 to 5 hold the stone number, weight, height difference,
			// friction coefficient and energy.
			FactoryTable ft = 設計条件表枠( 28 );
			int row = 1;
			ft[row + 5, 0].CellWidth = SVW_IT1;
			ft[row + 5, 1].CellWidth = 2000;
			ft[row + 5, 2].CellWidth = 800;
			ft[row + 5, 3].CellWidth = SVW_VAL;
			ft[row + 5, 4].CellWidth = 800;
			ft[0, 5].CellWidth = SVW_FIG;

			Stone st = this.model.TargetStone;
			StoneEnergy se = this.model.TargetEnergy;
			ft[row, 0].WD = "落石条件";
			ft.VerticalMerge( row, 0, 5 );
			ft[row, 1].WD = "岩塊番号";
			ft.HorizontalMerge( row, 2, 3 );
			ft[row, 2].Justifi = JustificationValues.Left;
			ft[row, 2].WD = st.StoneNo;
			row++;
			ft[row, 1].WD = "岩塊重量";
			ft[row, 2].WD = "Ｗ";
			ft[row, 3].WD = PmStone.Weight.ToWord( st.Weight );
			ft[row, 4].WD = "kN";
			row++;
			ft[row, 1].WD = "比高差";
			ft[row, 2].WD = "Ｈ";
			ft[row, 3].WD = PmEnergy.H.ToWord( se.H );
			ft[row, 4].WD = "m";
			row++;
			ft[row, 1].WD = "等価摩擦係数";
			ft[row, 2].WD = "μ";
			ft[row, 3].WD = PmEnergy.Mu.ToWord( se.Mu );
			ft[row, 4].WD = "";
			row++;
			ft[row, 1].WD = "落石エネルギー";
			ft[row, 2].WD = "Ｅ`{_|ｉ}";
			ft[row, 3].WD = PmEnergy.Energy.ToWord( se.Energy );
			ft[row, 4].WD = "kJ";
			row++;

			// row advances by reference through the fence conditions. One extra row is then
			// skipped before the wall conditions begin.
			Write落石防護柵設計条件( ft, ref row, model.Fence );
			row++;
			Write擁壁設計条件( ft, ref row, model.Wall );

			return ft;
		}
		public FactoryTable 擁壁安定計算結果表() {
			ModelWall w = this.model.Wall;
			FactoryTable ft = 擁壁安定計算結果( w );
			int clm;
			// Maps columns 2 to 8 to Esituation 0 to 6. For example, column 4 holds situation 2.
			// Situations that are switched off leave their column empty.
			for( clm = 2; clm <= 8; ++clm ) {
				Esituation sit = (Esituation)( clm - 2 );
				if( !w.SituationIsOff( sit ) ) {
#region 偏心距離
					ft[1, clm].WD = PmWall.e.ToWord( w.Abs_e( sit ) );
					ft[2, clm].WD = PmWall.許容偏心距離.ToWord( w.許容偏心距離( sit ) );
					ft[3, clm].WD = Judge.ToWord( w.結果_転倒( sit ) );
#endregion
					// With no horizontal force, the sliding value cell is greyed out and no values
					// are written, but the sliding judgement is still written.
					if( w.水平力が発生するか( sit ) ) {
#region 滑動
						ft[4, clm].WD = PmWall.Fss.ToWord( w.Fss( sit ) );
						ft[5, clm].WD = PmWall.滑動安全率.ToWord( w.滑動安全率( sit ) );
						ft[6, clm].WD = Judge.ToWord( w.結果_滑動( sit ) );
#endregion
					} else {
						ft[4, clm].Fill = WordBase.COLOR_NOUSE;
						ft[6, clm].WD = Judge.ToWord( w.結果_滑動( sit ) );
					}
#region 支持
					ft[7, clm].WD = PmWall.q1.ToWord( w.q1( sit ) );
					ft[8, clm].WD = PmWall.許容支持力度.ToWord( w.許容支持力度( sit ) );
					ft[9, clm].WD = Judge.ToWord( w.結果_支持q1( sit ) );
					ft[10, clm].WD = PmWall.q2.ToWord( w.q2( sit ) );
					ft[11, clm].WD = PmWall.許容支持力度.ToWord( w.許容支持力度( sit ) );
					ft[12, clm].WD = Judge.ToWord( w.結果_支持q2( sit ) );
#endregion
				}
			}
			return ft;
		}
		public FactoryTable 擁壁への落石衝突結果() {
			FactoryTable ft = 計算結果枠( 1 );

			int row = 1;
			ft[ row, 0 ].CellWidth = 2000;
			ft[ row, 1 ].CellWidth = 2000;
			ft[ row, 2 ].CellWidth = RSW_CNT;
			ft[ row, 3 ].CellWidth = 800;
			ft[ row, 4 ].CellWidth = 800;
			ft[ row, 5 ].CellWidth = 800;

			Stone stone = this.model.TargetStone;
			StoneEnergy se = this.model.StoneEnergys.GetByStoneId( stone.Id );

			ft[ row, 0 ].WD = "擁壁";
			ft[ row, 1 ].WD = "落石衝突";
			ft[ row, 2 ].WD = "エネルギー";
			ft[ row, 3 ].WD = PmWall.EML.ToWord( this.model.Wall.EML );
			ft[ row, 4 ].WD = PmWall.EM.ToWord( this.model.Wall.EM );
			ft[ row, 5 ].WD = Judge.ToWord( this.model.Wall.結果_落石衝突時の安定性() );

			return ft;
		}
		public FactoryTable 落石防護柵計算結果() {
			FactoryTable ft = 計算結果枠( 8 );

			int row = 1;
			ft[ row, 0 ].CellWidth = 2000;
			ft[ row, 1 ].CellWidth = 2000;
			ft[ row, 2 ].CellWidth = RSW_CNT;
			ft[ row, 3 ].CellWidth = 800;
			ft[ row, 4 ].CellWidth = 800;
			ft[ row, 5 ].CellWidth = 800;

			// Snow results count as relevant when either the snow situation or the combined
			// deposit-and-snow situation is on.
			bool isSekisetsu = this.model.Wall.SituationIsOn( Esituation.積雪時 ) || this.model.Wall.SituationIsOn( Esituation.堆積と積雪時 );
			Write防護柵計算結果( ft, ref row, model.Fence );
			row++;
			Write防護柵計算結果_積雪時( ft, ref row, model.Fence, isSekisetsu );
			return ft;
		}

	}
}
