/*
 * Writes a Word report section that checks, by energy, a wall foundation under a rockfall impact.
 * It compares the ground deformation energy at the wall's elastic response with the energy the
 * ground can absorb once plastic deformation is allowed for. 〇1出力ルート runs three 〇2 sections, and
 * each calls its 〇3 and 〇4 parts in a fixed order that sets heading numbers and page breaks. The
 * code computes nothing: every number is read from the wall model, its Parent or the project
 * settings, and is formatted through a Pm descriptor's ToWord next to the symbolic formula.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using Symerix;
using ElroRex.CtFwall;
using ElroRex.CtPwall;
using BraleLio;

namespace ElroRex.Model
{
    /// <summary>
    /// Holds the project and its wall for the whole report. The methods lay out text with WordBase
    /// helpers such as Indent, NewLine, NewPage, TabStop, WriteFM and Table, pairing each Indent
    /// with an UnIndent inside the same method.
    /// </summary>
    public class WordWallCollision : WordBase
    {
        /// <summary>
        /// Kept for the type test in the constructor and for the gravity value in Project.Setting,
        /// which the velocity and dynamic-displacement formulas read.
        /// </summary>
        readonly Counter m_prj;
        /// <summary>
        /// Assigned only in the constructor. It stays null when the project is neither a ModelFwall
        /// nor a ModelPwall, and every output method reads its members.
        /// </summary>
        readonly ModelWall wall;
        /// <summary>
        /// Takes the Wall of whichever of the two project types is passed in. The ModelFwall test
        /// runs first, so a project matching it never reaches the ModelPwall branch.
        /// </summary>
        public WordWallCollision(BraleLio.Docx docx,Counter project) :base(docx)
        {
            m_prj = project;
            if (m_prj is ModelFwall )
            {
                wall = (m_prj as ModelFwall).Wall;
            }
            else if (m_prj is ModelPwall)
            {
                wall = (m_prj as ModelPwall).Wall;
            }
        }

        public override void 計算書(StoneClass a) { throw new System.Exception(); }
        public override void 計算一覧(StoneClass a) { throw new System.Exception(); }

        /// <summary>
        /// Top-level entry. Sub is called before the children and Up after them, so the three 〇2
        /// sections are numbered one level below this title, with Next between them.
        /// </summary>
        public void 〇1出力ルート()
        {
            HD = Number.Title("基礎の落石衝突によるエネルギー検討");
            Number.Sub();


            #region ここから
            Indent();
            {
                〇2落石衝突による擁壁の弾性応答時の地盤の変形エネルギーの算定();
                Number.Next();
                // The plastic-deformation section starts on a fresh page. The stability check
                // follows it directly because it quotes Ｅ_ＭＬ and Ｅ_Ｍ from the two preceding
                // sections.
                NewPage();

                〇2擁壁基礎地盤の塑性変形を考慮した可能吸収エネルギーの算定();
                Number.Next();
                〇2落石衝突時の安定性の検討();
            }
            UnIndent();
            #endregion

            Number.Up();
        }

        /// <summary>
        /// Elastic-response part: a figure, then four 〇3 subsections numbered at the NumLa level.
        /// The counter is cleared first and advanced with Next between them, and each subsection
        /// after the first starts on a new page.
        /// </summary>
        public void 〇2落石衝突による擁壁の弾性応答時の地盤の変形エネルギーの算定()
        {
            HD = Number.Title("落石衝突による擁壁の弾性応答時の地盤変形エネルギーの算定");

            #region ここから
            Indent();
            {
                NumLa.ClearNumber();
                // The figure comes from a resource path given by PathRes. It is placed with a 0.2
                // inch offset and a 5.5 inch width, and its third size comes from a 640 by 240
                // shape passed through PropHeight with that same 5.5.
                var file = PathRes("擁壁弾性応答.svg");
                ImageLn(file, Emu.inch((float)0.2), Emu.inch((float)5.5), Emu.inch( new Size2F(640,240).PropHeight(5.5f)));
                NewLine(10);


                〇3回転中心と擁壁重心との距離の計算();
                NumLa.Next();

                NewPage();
                〇3落石衝突後の衝突点Aでの擁壁速度Vの計算();
                NumLa.Next();

                NewPage();
                〇3落石衝突による擁壁の弾性応答時の回転角および底面の変位量の計算();
                NumLa.Next();

                NewPage();
                〇3落石の衝突による弾性応答時の回転変形エネルギーおよび水平変形エネルギーの計算();

            }
            UnIndent();
            #endregion

        }
        /// <summary>
        /// Leads up to Ｚ_１ in nine NumLn-numbered steps. The final step combines S, I, ｍ, Ｋ_ｒ and
        /// Ｋ_ｓ, which the earlier steps print.
        /// </summary>
        public void 〇3回転中心と擁壁重心との距離の計算()
        {
            HD = NumLa.Title("回転中心(P)と擁壁重心(G)との距離Ｚ`{_|１}の計算");

            #region
            Indent();
            {
                // The NumLn counter is cleared here and in every 〇3 method that has 〇4 children,
                // so their numbering restarts in each subsection.
                NumLn.ClearNumber();

                〇4擁壁有効長の重量();
                NewLine();

                NumLn.Next();
                〇4擁壁重心に関する慣性モーメント();

                NumLn.Next();
                NewPage();
                〇4擁壁底面の断面二次モーメント();

                NumLn.Next();
                〇4擁壁底面の底面積();

                NumLn.Next();
                〇4擁壁から重心までの距離();

                NumLn.Next();
                〇4鉛直地盤反力係数();

                NewPage();
                NumLn.Next();
                〇4せん断ばね係数();

                NumLn.Next();
                〇4割線回転バネ係数();
                NewLine();

                NumLn.Next();
                〇回転中心と擁壁の重心との距離();
            }
            UnIndent();
            #endregion
        }






        /// <summary>
        /// Prints the formula (Ｂ_１＋Ｂ_２)/２×Ｈ_１×Ｌ_１×γ_ｃ, its substituted form, and the stored result.
        /// For example, B1=0.5, B2=1.5, H1=2.0, L1=10 and γc=23 give 1.0×2.0×10×23 = 460. The shown
        /// result is whatever wall.m holds.
        /// </summary>
        public void 〇4擁壁有効長の重量()
        {
            HD = NumLn.Title("擁壁有効長の質量：ｍ");


            #region ここから
            Indent();
            {
                FormulaLn("ｍ＝@frac{Ｂ_１＋Ｂ_２}{２}×Ｈ_１×Ｌ_１×γ_ｃ");
                NewLine(2);
                // The substituted form is assembled over two FM assignments, and one WriteFM then
                // places it 0.15 inch in.
                FM = "＝@frac{" + PmWall.B1.ToWord(wall.B1) + "＋" + PmWall.B2.ToWord(wall.B2) + "}{２}×";
                FM = PmWall.H1.ToWord(wall.H1) + "×" + PmWall.L1.ToWord(wall.L1) + "×" + PmWall.γc.ToWord(wall.γc) + @"";
                WriteFM(Emu.inch((float)0.15));
                NewLine(2);

                FormulaLn("＝" + PmWall.m.ToWord(wall.m) + @" kN", Emu.inch((float)0.15));
                NewLine();
                LN = "ここに、";
                Indent();
                {
                    LN = "Ｌ`{_|１}：擁壁の有効長";
                    LN = "Ｂ`{_|１}：擁壁の天端幅";
                    LN = "Ｂ`{_|２}：擁壁の底面幅";
                    LN = "Ｈ`{_|１}：擁壁の高さ";
                }
                UnIndent();
            }
            UnIndent();
            #endregion
        }
        public void 〇4擁壁重心に関する慣性モーメント()
        {
            HD = NumLn.Title("擁壁重心に関する慣性モーメント：Ｉ");


            #region ここから
            Indent();
            {
                // The symbolic expression is too long for one line. It goes out as two formula
                // writes, with the second offset 0.3 inch so it reads as the continuation starting
                // with the minus term. The substituted form below repeats the same split.
                FM = "Ｉ＝@frac{ｍ}{３}" +
                    "×@bracket{ @frac{Ｂ_１^２＋Ｂ_２^２}{２}＋Ｈ_１^２" +
                    "－@frac{Ｂ_２－Ｂ_１}{２×(Ｂ_１＋Ｂ_２)}" +
                    "×Ｈ_１^２}";
                WriteFM(0);
                NewLine(2);
                FM = @"－@frac{ｍ}{３}" +
                    "×@bracket{@frac{(２×Ｂ_１＋Ｂ２)^２×Ｈ_１^２" +
                    "＋(Ｂ_１^２＋Ｂ_２^２＋Ｂ_１×Ｂ_２)^２}" +
                    "{３×(Ｂ_１＋Ｂ_２)^２}}";
                WriteFM(Emu.inch((float)0.3));
                NewLine(2);

                // Formatted once and reused, so every place B1, B2 and H1 appear in the long
                // substituted expression shows identical text.
                var b1 = PmWall.B1.ToWord(wall.B1);
                var b2 = PmWall.B2.ToWord(wall.B2);
                var h1 = PmWall.H1.ToWord(wall.H1);
                FM = "＝@frac{" + PmWall.m.ToWord(wall.m) + "}{３}" +
                    "×@bracket{ @frac{" + b1 + "^２＋" + b2;
                FM = @"^２}{２}＋" + h1 + @"^２" +
                    "－@frac{" + b2 + "－" + b1 + "}{２×(" + b1 + "＋" +
                    b2 + ")}" + "×" + h1 + "^２" + "}";
                WriteFM(Emu.inch((float)0.15));
                NewLine(2);

                FM = @"－@frac{" + PmWall.m.ToWord(wall.m) + "}{３}"
                + "×@bracket{@frac{(２×" + b1 + "＋" + b2 + ")^２×" + h1 + @"^２"
                + "＋(" + b1 + "^２＋" + b2 + "^２＋" + b1 + "×" + b2 + ")^２" + "}{３×(" + b1 + "＋" + b2 + @")^２}}";
                WriteFM(Emu.inch((float)0.3));
                NewLine(2);

                // The result line starts with the `{t} marker, so the value lines up at the tab
                // stop set just before it.
                TabStop(280);
                LN = "`{t}＝" + PmWall.I.ToWord(wall.I) + @" kN・m";
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// Ｉ_ｏ＝Ｂ_２³×Ｌ_１/12. With B2=1.5 and L1=10 that is 3.375×10/12 = 2.8125.
        /// </summary>
        public void 〇4擁壁底面の断面二次モーメント()
        {
            HD = NumLn.Title("擁壁底面の断面二次モーメント：Ｉ`{_|ｏ}");


            #region
            Indent();
            {
                FM = "Ｉ_ｏ＝@frac{Ｂ_２^３" + "×Ｌ_１}{12}＝" + @"@frac{" + PmWall.B2.ToWord(wall.B2)
                    + @"^３" + "×" + PmWall.L1.ToWord(wall.L1) + @"}{12}";
                WriteFM(0);
                NewLine(2);


                TabStop(400);
                LN = "`{t}＝" + (PmWall.Io.ToWord(wall.Io)) + @" m`{^|4}";
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// Ａ_ｕ＝Ｂ_２×Ｌ_１, so B2=1.5 and L1=10 give 15. The same value later appears under the square
        /// root for Ｂ_ｖ and in Ｋ_Ｓ.
        /// </summary>
        public void 〇4擁壁底面の底面積()
        {
            HD = NumLn.Title("擁壁底面の底面積：Ａ`{_|ｕ}");


            #region ここから
            Indent();
            {
                TabStop(400);
                LN = "Ａ`{_|ｕ}`{t}＝Ｂ`{_|２}×Ｌ`{_|１}＝"
                    + PmWall.B2.ToWord(wall.B2) + "×" + PmWall.L1.ToWord(wall.L1) + "";

                TabStop(400);
                LN = "`{t}＝" + PmWall.Au.ToWord(wall.Au) + " m`{^|2}";
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// Ｓ＝Ｈ_１/３×(２Ｂ_１＋Ｂ_２)/(Ｂ_１＋Ｂ_２). With H1=2.0, B1=0.5 and B2=1.5 that is 2.0/3×2.5/2.0 ≈
        /// 0.833.
        /// </summary>
        public void 〇4擁壁から重心までの距離()
        {
            HD = NumLn.Title("擁壁から重心までの距離：Ｓ");

            #region ここから
            Indent();
            {
                var b1 = PmWall.B1.ToWord(wall.B1);
                var b2 = PmWall.B2.ToWord(wall.B2);
                FM = @"Ｓ＝@frac{Ｈ_１}{３}×@frac{２×Ｂ_１＋Ｂ_２}{Ｂ_１＋Ｂ_２}" + "";
                FM = @"＝@frac{" + PmWall.H1.ToWord(wall.H1) + @"}{３}×@frac{２×" + b1 + "＋" + b2 + @"}{" + b1 + "＋" + b2 + "}";
                WriteFM(Emu.inch((float)0.1));
                NewLine(2);

                TabStop(400);
                LN = "`{t}＝" + (PmWall.S.ToWord(wall.S)) + " m";
            }
            UnIndent();

            #endregion
        }
        /// <summary>
        /// Ｋ_ｖ＝(1/0.3)×α_ｎ×Ｅ_ｏ×(Ｂ_ｖ/0.3)^(−3/4), followed by a legend and the table of α values.
        /// Ｂ_ｖ is printed as √Ａ_ｕ, so Ａ_ｕ=15 would give about 3.873.
        /// </summary>
        public void 〇4鉛直地盤反力係数()
        {
            HD = NumLn.Title("鉛直地盤反力係数：Ｋ`{_|ｖ}");


            #region ここから
            Indent();
            {
                var bv = PmWall.Bv.ToWord(wall.Bv);
                var eo = PmWall.Eo.ToWord(wall.Eo);
                FM = @"Ｋ_ｖ＝@frac{1}{0.3}×α_ｎ×Ｅ_ｏ×@bracket{@frac{Ｂ_ｖ}{0.3}}^{－3/4}" + "";
                FM = @"＝@frac{1}{0.3}×" + PmWall.αn.ToWord(wall.αn) + "" +
                "×" + eo + "×@bracket{@frac{" + bv + @"}{0.3}}^{－3/4}";
                WriteFM(0);
                NewLine(2);

                TabStop(400);
                LN = "`{t}＝" + (PmWall.Kv.ToWord(wall.Kv)) + @" kN/m`{^|3}";
                LN = "ここに、";
                Indent();
                {
                    LN = "Ｂ`{_|ｖ}：基礎の換算載荷幅";
                    Indent();
                    {
                        FM = "Ｂ_ｖ＝@sqrt{Ａ_ｕ}＝@sqrt{" + PmWall.Au.ToWord(wall.Au) + "} ＝" + bv + " m";
                        WriteFM(0);
                        NewLine();
                    }
                    UnIndent();
                    LN = "α`{_|ｎ}：地盤反力係数の推定に用いる定数";
                    // The first three estimation methods only state the value of Ｅ_ｏ. The
                    // standard-penetration case also prints Ｅ_ｏ＝2800×Ｎ_ｕ (for example, Ｎ_ｕ=10
                    // gives 28000) and the Ｎ_ｕ legend. Any other enum value adds no Ｅ_ｏ line.
                    switch (wall.Enum変形係数推定方法)
                    {
                        case E変形係数推定方法.平板戴荷試験:
                            LN = "Ｅ`{_|ｏ}：変形係数＝" + eo + " kN/m`{^|2}";
                            break;
                        case E変形係数推定方法.孔内水平戴荷試験:
                            LN = "Ｅ`{_|ｏ}：変形係数＝" + eo + " kN/m`{^|2}";
                            break;
                        case E変形係数推定方法.圧縮試験:
                            LN = "Ｅ`{_|ｏ}：変形係数＝" + eo + " kN/m`{^|2}";
                            break;
                        case E変形係数推定方法.標準貫入試験:
                            LN = "Ｅ`{_|ｏ}：変形係数";
                            Indent();
                            {
                                FM = "Ｅ_ｏ＝2800×Ｎ_ｕ＝2800×" + PmWall.Nu.ToWord(wall.Nu) + "＝" + eo + " kN/m^2";
                                WriteFM(0);
                                NewLine();
                            }
                            UnIndent();
                            LN = "Ｎ`{_|ｕ}：標準貫入試験のＮ値";
                            break;
                        default:
                            break;
                    }
                }
                UnIndent();

                NewLine();
                // The full-width spaces push the table caption to the right by hand; no alignment
                // is applied to this line.
                LN = "　　　　　　　　　　　　変形係数Ｅ`{_|ｏ}とα`{_|ｎ}";
                変形係数Eoとα表(100);

            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// Builds a table with 5 rows and 3 columns: a header row plus one row for each estimation
        /// method of Ｅ_ｏ with its α value. The row matching wall.Enum変形係数推定方法 gets a ◎ mark. left
        /// becomes the table's indentation, and the caller passes 100.
        /// </summary>
        public void 変形係数Eoとα表(int left)
        {
            FactoryTable t = new FactoryTable(5, 3);
            t.Rows[0].Fill = COLOR_HEADER;

            t.Properties.Indentation = left;
            t.FontName = "游ゴシック";
            t.FontSize = 9;
            t.SetBorderStandard();
            t.ColumnWidth = SVW_FIG;
            for (int i = 0; i < 5; i++)
            {
                // Only the first column, which holds the ◎ mark, gets a fixed narrow width. The
                // other columns keep the width set through ColumnWidth.
                t[i, 0].CellWidth = 500;
            }
            int r;
            r = 0;
            {
                t[r, 0].Lines.AddText(@"今回");
                t[r, 1].Lines.AddText(@"変形係数Ｅ`{_|ｏ}の推定方法");
                t[r, 2].Lines.AddText(@"地盤反力係数の推定に用いる係数α");
                r++;
            }
            {
                // This row is marked when the method enum's underlying value is 0. The three rows
                // after it compare with the named members 孔内水平戴荷試験, 圧縮試験 and 標準貫入試験.
                t[r, 0].Lines.AddText((int)wall.Enum変形係数推定方法 == 0 ? "◎" : "");
                t[r, 1].Lines.AddText(@"直径0.3mの剛体円板による平板載荷試験の繰り返し曲線から求めた変形係数の1/2");
                t[r, 2].Lines.AddText(@"１");
                t[r, 2].VerticalAlignment = TableVerticalAlignmentValues.Center;
                r++;
            }
            {
                t[r, 0].Lines.AddText(wall.Enum変形係数推定方法 == E変形係数推定方法.孔内水平戴荷試験 ? "◎" : "");
                t[r, 1].Lines.AddText(@"孔内水平載荷試験で測定した変形係数");
                t[r, 2].Lines.AddText(@"４");
                t[r, 2].VerticalAlignment = TableVerticalAlignmentValues.Center;
                r++;
            }
            {
                t[r, 0].Lines.AddText(wall.Enum変形係数推定方法 == E変形係数推定方法.圧縮試験 ? "◎" : "");
                t[r, 1].Lines.AddText(@"供試体の一軸圧縮試験又は三軸圧縮試験から求めた変形係数");
                t[r, 2].Lines.AddText(@"４");
                t[r, 2].VerticalAlignment = TableVerticalAlignmentValues.Center;
                r++;
            }
            {
                t[r, 0].Lines.AddText(wall.Enum変形係数推定方法 == E変形係数推定方法.標準貫入試験 ? "◎" : "");
                t[r, 1].Lines.AddText(@"標準貫入試験のN値よりEo=2800Nで推定した変形係数");
                t[r, 2].Lines.AddText(@"１");
                t[r, 2].VerticalAlignment = TableVerticalAlignmentValues.Center;
                r++;
            }

            // Header cells are centred and bottom-aligned, so the multi-word headings sit on a
            // common baseline.
            for (int i = 0; i < t.ColumnCount; i++)
            {
                FactoryTableCell c = t[0, i];
                c.Lines.Justifi = JustificationValues.Center;
                c.VerticalAlignment = TableVerticalAlignmentValues.Bottom;
            }
            // Starts at row 1 so the header keeps its own formatting. The method text in column 1
            // is left-aligned, and the mark and α columns are centred.
            for (int i = 1; i < t.RowCount; i++)
            {
                for (int j = 0; j < t.ColumnCount; j++)
                {
                    FactoryTableCell c = t[i, j];
                    switch (j)
                    {
                        case 0: c.Lines.Justifi = JustificationValues.Center; break;
                        case 1: c.Lines.Justifi = JustificationValues.Left; break;
                        case 2: c.Lines.Justifi = JustificationValues.Center; break;
                        default: break;
                    }
                }
            }
            Table(t);

        }
        /// <summary>
        /// Ｋ_Ｓ＝Ａ_ｕ×Ｋ_Ｖ/４. For example, Ａ_ｕ=15 and Ｋ_Ｖ=20000 give 75000.
        /// </summary>
        public void 〇4せん断ばね係数()
        {
            HD = NumLn.Title("せん断バネ係数：Ｋ`{_|Ｓ}");

            #region ここから
            Indent();
            {
                FM = "Ｋ_Ｓ＝@frac{Ａ_ｕ×Ｋ_Ｖ}{４}＝@frac{"
                    + PmWall.Au.ToWord(wall.Au) + "×" + PmWall.Kv.ToWord(wall.Kv) + @"}{４}";
                WriteFM(0);
                NewLine(2);

                TabStop(400);
                LN = "`{t}＝" + (PmWall.Ks.ToWord(wall.Ks)) + @" kN/m";
                NewLine();
            }
            UnIndent();
            #endregion

        }
        /// <summary>
        /// Ｋ_ｒ＝(Ｍ_ｕ－Ｍ_Ｗ)/(θ_ｙ－θ_ｏ). These four values are only derived later in the document, in
        /// the plastic-deformation section. That order is possible because the numbers are read
        /// from wall rather than computed during output. Mu=300, Mw=50, θy=0.006 and θo=0.001 would
        /// give 250/0.005 = 50000.
        /// </summary>
        public void 〇4割線回転バネ係数()
        {
            HD = NumLn.Title("割線回転バネ係数：Ｋ`{_|ｒ}");


            #region ここから
            Indent();
            {
                FM = "Ｋ_ｒ＝@frac{Ｍ_ｕ－Ｍ_Ｗ}{θ_ｙ－θ_ｏ}";
                FM = "＝@frac{" + PmWall.Mu.ToWord(wall.Mu) + "－" + PmWall.Mw.ToWord(wall.Mw) + "}" +
                    "{" + PmWall.θyrad.ToWord(wall.θyrad) + "－" + PmWall.θorad.ToWord(wall.θorad) + "}";
                WriteFM(0);
                NewLine(2);

                TabStop(400);
                LN = "`{t}＝" + PmWall.Kr.ToWord(wall.Kr) + "kN・m";

                LN = "ここに、";
                Indent();
                {
                    LN = "Ｍ`{_|ｕ}：最大抵抗モーメント";
                    LN = "Ｍ`{_|ｗ}：擁壁の自重による擁壁底面中心のモーメント";
                    LN = "θ`{_|ｙ}：降伏回転角";
                    LN = "θ`{_|ｏ}：Ｍ`{_|ｗ}による回転角";
                }
                UnIndent();
            }
            UnIndent();
            #endregion

        }
        /// <summary>
        /// First prints ｅ_ｏ²＝Ｋ_ｒ/Ｋ_ｓ and ｉ_ｏ²＝Ｉ/ｍ, then Ｚ_１. With S=1.0, eo²=0.5 and io²=0.3, the
        /// bracket is 1.2, the first term is 0.6, and the root is √(0.36+0.3) ≈ 0.812, so Ｚ_１ ≈
        /// 1.412.
        /// </summary>
        public void 〇回転中心と擁壁の重心との距離()
        {
            HD = NumLn.Title("回転中心(Ｐ)と擁壁の重心(Ｇ)との距離：Ｚ`{_|１}");


            #region ここから
            Indent();
            {
                var eo2 = PmWall.eo2.ToWord(wall.eo2);
                var io2 = PmWall.io2.ToWord(wall.io2);
                FM = "ｅ_ｏ^２＝@frac{Ｋ_ｒ}{Ｋ_ｓ}" + "＝@frac{" + PmWall.Kr.ToWord(wall.Kr) + "}{" + PmWall.Ks.ToWord(wall.Ks) + "}＝" + eo2 + "";
                WriteFM(0);
                NewLine(2);
                FM = "ｉ_ｏ^２＝@frac{Ｉ}{ｍ}" + "＝@frac{" + PmWall.I.ToWord(wall.I) + "}{" + PmWall.m.ToWord(wall.m) + "}＝" + io2 + "";
                WriteFM(0);
                NewLine(2);

                // The Ｚ_１ expression and its substituted form are each split into pieces written
                // at growing offsets (0.11, 0.35, 0.4 inch). The square-root term therefore
                // appears as a continuation line.
                FM = @"Ｚ_１＝@frac{１}{２×Ｓ}@bracket{Ｓ^２＋ｅ_ｏ^２－ｉ_ｏ^２}＋" +
                    @"@sqrt{@frac{１}{４×Ｓ^２}@bracket{Ｓ^２＋ｅ_ｏ^２－ｉ_ｏ^２}^２＋ｉ_ｏ^２}";
                WriteFM(Emu.inch((float)0.11));
                NewLine(2);

                var s = PmWall.S.ToWord(wall.S);
                FM = @"＝@frac{１}{２×" + s + @"}@bracket{" + s + "^２＋" + eo2 + "－" + io2 + @"}";
                WriteFM(Emu.inch((float)0.35));
                NewLine(2);

                FM = @"＋@sqrt{@frac{１}{４×" + s + "^２}@bracket{" + s + "^２＋" + eo2 + "－" + io2 + @"}^２＋" + io2 + @"}";
                WriteFM(Emu.inch((float)0.4));
                NewLine(3);

                TabStop(520);
                LN = "`{t}＝" + PmWall.Z1.ToWord(wall.Z1) + " ｍ";
            }
            UnIndent();
            #endregion
        }

        /// <summary>
        /// Derives, in this order, the distances ｌ_１, ｌ_２ and ｌ from the rotation centre, the
        /// factor α´, and finally Ｖ_ａ, which uses α´ together with ｍ.
        /// </summary>
        public void 〇3落石衝突後の衝突点Aでの擁壁速度Vの計算()
        {
            HD = NumLa.Title("落石衝突後の衝突点Ａでの擁壁の速度Ｖの計算");

            #region
            Indent();
            {
                NumLn.ClearNumber();

                〇4擁壁底面と回転中心との距離();
                NumLn.Next();
                〇4擁壁天端と回転中心との距離();

                NumLn.Next();
                〇4衝突点と回転中心との距離();
                NumLn.Next();
                〇4補正係数();

                NumLn.Next();
                NewPage();
                〇4落石衝突後の衝突点での擁壁の速度();
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// ｌ_１＝Ｚ_１－Ｓ. Continuing the example, 1.412−1.0 = 0.412.
        /// </summary>
        public void 〇4擁壁底面と回転中心との距離()
        {
            HD = NumLn.Title("擁壁底面と回転中心(Ｐ)との距離：ｌ`{_|１}");


            #region
            Indent();
            {
                FM = "ｌ_１＝Ｚ_１－Ｓ＝" + PmWall.Z1.ToWord(wall.Z1) + "－" + PmWall.S.ToWord(wall.S) + "";
                WriteFM(0);
                NewLine();

                TabStop(400);
                LN = "`{t}＝" + PmWall.l1.ToWord(wall.l1) + " ｍ";
                NewLine();
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// ｌ_２＝ｌ_１＋Ｈ_１, so 0.412+2.0 = 2.412.
        /// </summary>
        public void 〇4擁壁天端と回転中心との距離()
        {
            HD = NumLn.Title("擁壁天端と回転中心(Ｐ)との距離：ｌ`{_|２}");


            #region
            Indent();
            {
                FM = "ｌ_２＝ｌ_１＋Ｈ_１＝" + PmWall.l1.ToWord(wall.l1) + "＋" + PmWall.H1.ToWord(wall.H1) + "";
                WriteFM(0);
                NewLine();

                TabStop(400);
                LN = "`{t}＝" + PmWall.l2.ToWord(wall.l2) + " ｍ";
                NewLine();
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// ｌ＝ｌ_１＋ｈ', using the rockfall impact height ｈ'. With ｈ'=1.5 this gives 1.912.
        /// </summary>
        public void 〇4衝突点と回転中心との距離()
        {
            HD = NumLn.Title("衝突点(Ａ)と回転中心(Ｐ)との距離：ｌ");


            #region
            Indent();
            {
                FM = "ｌ＝ｌ_１＋ｈ'＝" + PmWall.l1.ToWord(wall.l1) + "＋" + PmWall.h_d.ToWord(wall.h_d);
                WriteFM(Emu.inch((float)0.1));
                NewLine();

                TabStop(400);
                LN = "`{t}＝" + PmWall.l.ToWord(wall.l) + " ｍ";
                LN = "ここに、";
                Indent();
                {
                    LN = "ｈ'：落石衝突位置";
                    NewLine();
                }
                UnIndent();
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// α´ takes two symbolic lines and two substituted lines, the minus term being the
        /// continuation at a 0.55 inch offset. The first line uses a small negative centimetre
        /// offset.
        /// </summary>
        public void 〇4補正係数()
        {
            HD = NumLn.Title("補正係数：α´");


            #region
            Indent();
            {
                FM = @"α´＝@frac{４×(Ｂ_２×ｌ_２－Ｂ_１×ｌ_１)(ｌ_２^２＋ｌ_１×ｌ_２＋ｌ_１^２)}{６×ｌ^２×(Ｂ_１＋Ｂ_２)×Ｈ１}";
                WriteFM(Emu.cm((float)-0.1));
                NewLine(3);

                FM = @"－@frac{３×(Ｂ_２－Ｂ_１)×(ｌ_２＋ｌ_１)×(ｌ_２^２＋ｌ_１^２)}{６×ｌ^２×(Ｂ_１＋Ｂ_２)×Ｈ１}";
                WriteFM(Emu.inch((float)0.55));
                NewLine(3);

                var b1 = PmWall.B1.ToWord(wall.B1);
                var b2 = PmWall.B2.ToWord(wall.B2);
                var l = PmWall.l.ToWord(wall.l);
                var l1 = PmWall.l1.ToWord(wall.l1);
                var l2 = PmWall.l2.ToWord(wall.l2);
                var h1 = PmWall.H1.ToWord(wall.H1);
                FM = @"＝@frac{４×(" + b2 + "×" + l2 + "－" + b1 + "×" + l1 + ")(" + l2 + @"^２" + "＋" + l1 + "×" + l2
                    + "＋" + l1 + @"^２)}{６×" + l + "^２×(" + b1 + "＋" + b2 + @")×" + h1 + "}";
                WriteFM(Emu.inch((float)0.25));
                NewLine(3);

                FM = "－@frac{３×(" + b2 + "－" + b1 + ")×(" + l2 + "＋" + l1 + @")×(" + l2 + @"^２＋" + l1 + @"^２)}{６×" + l + "^２×(" + b1 + "＋" + b2 + @")×" + h1 + @"}";
                WriteFM(Emu.inch((float)0.55));
                NewLine(3);

                TabStop(400);
                LN = "`{t}＝" + PmWall.α_d.ToWord(wall.α_d) + "";
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// Ｖ_ａ＝２ｍ_ｏ/(ｍ_ｏ＋α´ｍ)×Ｖ_ｏ. With mo=10, α´=0.5, m=460 and Vo=15 this is 20/240×15 = 1.25.
        /// The legend then explains how Ｖ_ｏ is obtained.
        /// </summary>
        public void 〇4落石衝突後の衝突点での擁壁の速度()
        {
            HD = NumLn.Title("落石衝突後の衝突点(Ａ)での擁壁の速度：Ｖ`{_|ａ}");



            #region ここから
            Indent();
            {
                FM = "Ｖ_ａ＝@frac{２×ｍ_ｏ}{ｍ_ｏ＋α'×ｍ}×Ｖ_ｏ＝";
                // wall.mo is formatted through PmStone.Weight, not a PmWall descriptor.
                FM = "@frac{２×" + PmStone.Weight.ToWord(wall.mo) + "}";
                FM = "{" + PmStone.Weight.ToWord(wall.mo) +
                    "＋" + PmWall.α_d.ToWord(wall.α_d) + "×" + PmWall.m.ToWord(wall.m) + "}×" + PmWall.Vo.ToWord(wall.Vo);
                WriteFM(0);
                NewLine(2);

                TabStop(400);
                LN = "`{t}＝" + PmWall.Va.ToWord(wall.Va) + " m/sec";
                NewLine();

                LN = "ここに、";
                Indent();
                {
                    ParContTabStop(460);
                    LN = "ｍ`{_|ｏ}`{t}：落石の質量";
                    LN = "Ｖ`{_|ｏ}`{t}：落石の速度";

                    // When the flag is set, the fall height is shown as Ｈ´＝Ｈ＋ｈ_２＋Ｈ_１－ｈ' and used
                    // for Ｖ_ｏ. For example, H=20, h2=1.0, H1=2.0 and h'=1.5 give 21.5. Otherwise
                    // the parent's TargetEnergy.H is used directly.
                    if (wall.FlgVo算出落石落下高H_d)
                    {
                        LN = "Ｈ´`{t}：落石落下高";
                        Indent();
                        {
                            // In this branch Ｈ is read from wall.Parent.H and ｈ_２ from
                            // wall.Fenceh2. The else branch reads TargetEnergy.H instead.
                            LN = "Ｈ´＝Ｈ＋ｈ`{_|２}＋Ｈ`{_|１}－ｈ'" +
                                "＝" + PmEnergy.H.ToWord(wall.Parent.H) + "＋" + PmFence.h2.ToWord(wall.Fenceh2) + "＋" + PmWall.H1.ToWord(wall.H1) + "－" + PmWall.h_d.ToWord(wall.h_d) + "";
                            TabStop(435);
                            LN = "`{t}＝" + PmWall.H_d.ToWord(wall.H_d) + " ｍ";

                            // Ｖ_ｏ＝√(２ｇ(１－μ_ｗ/tanθ_ｓ)Ｈ'). With g=9.8, μw=0.15, θs=45° and H'=20
                            // that is √(2×9.8×0.85×20) ≈ 18.25.
                            FM = "Ｖ_ｏ＝@sqrt{２×ｇ×@bracket{１－@frac{μ_ｗ}{tanθ_ｓ}}×Ｈ'}";
                            WriteFM(0);
                            NewLine(3);

                            // g comes from the project settings and μ from the parent's
                            // TargetEnergy. θ_ｓ is written after "tan" with a degree sign
                            // appended.
                            FM = "＝@sqrt{２×" + PmConst.g.ToWord(m_prj.Project.Setting.g) + "×@bracket{１－@frac{"
                                + PmEnergy.Mu.ToWord(wall.Parent.TargetEnergy.Mu) + "}{tan" + PmWall.θs.ToWord(wall.θs) + @"°}}×"
                                + PmWall.H_d.ToWord(wall.H_d) + @"}";
                            WriteFM(Emu.inch((float)0.25));
                            NewLine(3);

                            TabStop(400);
                            LN = "`{t}＝" + PmWall.Vo.ToWord(wall.Vo) + " m/sec";
                        }
                        UnIndent();
                    }
                    else
                    {
                        // Without the flag, the fall height and the Ｖ_ｏ substitution both use
                        // TargetEnergy.H. The substituted line is offset in centimetres rather
                        // than inches.
                        LN = "Ｈ`{t}：落石落下高 ＝" + PmEnergy.H.ToWord(wall.Parent.TargetEnergy.H) + " ｍ";
                        Indent();
                        {
                            FM = "Ｖ_ｏ＝@sqrt{２×ｇ×@bracket{１－@frac{μ_ｗ}{tanθ_ｓ}}×Ｈ}" + "";
                            WriteFM(0);
                            NewLine(3);

                            FM = "＝@sqrt{２×" + PmConst.g.ToWord(m_prj.Project.Setting.g) + "×@bracket{１－@frac{"
                                + PmEnergy.Mu.ToWord(wall.Parent.TargetEnergy.Mu) + "}{tan" + PmWall.θs.ToWord(wall.θs) + @"°}}×"
                                + PmEnergy.H.ToWord(wall.Parent.TargetEnergy.H) + @"}";
                            WriteFM(Emu.cm((float)0.68));
                            NewLine(3);

                            TabStop(400);
                            LN = "`{t}＝" + PmWall.Vo.ToWord(wall.Vo) + " m/sec";
                        }
                        UnIndent();
                    }
                }
                UnIndent();
            }
            UnIndent();

            #endregion
        }
        /// <summary>
        /// Four NumLn steps: Ｋ_ｒ１, the dynamic displacement δ_ｄ at point Ａ, the rotation θ_Ｌ, and
        /// the horizontal displacement δ_Ｌ. Each step feeds the next.
        /// </summary>
        public void 〇3落石衝突による擁壁の弾性応答時の回転角および底面の変位量の計算()
        {
            HD = NumLa.Title("落石衝突による擁壁の弾性応答時の回転角θ`{_|Ｌ}および底面の変位量δ`{_|Ｌ}の計算");


            #region
            Indent();
            {
                NumLn.ClearNumber();

                〇4換算バネ係数();
                NewLine();
                NumLn.Next();

                〇4A点の動的変異();
                NewLine();

                NumLn.Next();
                〇4擁壁の回転角();
                NewLine();

                NumLn.Next();
                〇4擁壁の水平変位();
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// Ｋ_ｒ１＝Ｋ_ｓ(ｅ_ｏ²＋ｌ_１²). With Ks=75000, eo²=0.5 and l1=0.412 that is 75000×0.670 ≈ 50255.
        /// </summary>
        public void 〇4換算バネ係数()
        {
            HD = NumLn.Title("換算バネ係数：Ｋ`{_|ｒ１}");



            #region
            Indent();
            {
                LN = @"Ｋ`{_|ｒ１}＝Ｋ`{_|ｓ}×(ｅ`{_|ｏ}`{^|２}＋ｌ`{_|１}`{^|２})＝"
                    + PmWall.Ks.ToWord(wall.Ks) + @"×(" + PmWall.eo2.ToWord(wall.eo2) + "＋" + PmWall.l1.ToWord(wall.l1) + "`{^|２}" + ")";
                TabStop(480);
                LN = "`{t}＝" + (PmWall.Kr1.ToWord(wall.Kr1)) + @" kN・m";
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// δ_ｄ＝√(α´×ｍ÷ｇ×ｌ²×Ｖ_ａ²/Ｋ_ｒ１). With α´=0.5, m=460, g=9.8, l=1.912, Va=1.25 and Kr1=50255:
        /// 23.47×3.657×1.5625 ≈ 134.1, divided by Kr1 gives about 0.00267, and the root is about
        /// 0.0517.
        /// </summary>
        public void 〇4A点の動的変異()
        {
            HD = NumLn.Title("Ａ点の動的変異：δ`{_|ｄ}");


            #region ここから
            Indent();
            {
                FM = @"δ_ｄ＝@sqrt{@frac{α´×ｍ÷ｇ×ｌ^２×Ｖ_ａ^２}{Ｋ_{ｒ１}}}";
                FM = @"＝@sqrt{@frac{" + PmWall.α_d.ToWord(wall.α_d) + "×" + PmWall.m.ToWord(wall.m) + "÷"
                    + PmConst.g.ToWord(m_prj.Project.Setting.g) + "×" + PmWall.l.ToWord(wall.l) + "^２×"
                    + PmWall.Va.ToWord(wall.Va) + "^２}{" + PmWall.Kr1.ToWord(wall.Kr1) + "}}";
                WriteFM(Emu.inch((float)0.05));
                NewLine(3);

                TabStop(480);
                LN = "`{t}＝" + (PmWall.δd.ToWord(wall.δd)) + @" ｍ";
            }
            UnIndent();

            #endregion
        }
        /// <summary>
        /// θ_Ｌ＝δ_ｄ/ｌ, shown in radians and in degrees. For example, 0.0517/1.912 ≈ 0.0270 rad.
        /// </summary>
        public void 〇4擁壁の回転角()
        {
            HD = NumLn.Title("擁壁の回転角：θ`{_|Ｌ}");


            #region
            Indent();
            {
                FM = "θ_Ｌ＝@frac{δ_ｄ}{ｌ}＝@frac{" + PmWall.δd.ToWord(wall.δd) + "}{" + PmWall.l.ToWord(wall.l) + "}" + "";
                WriteFM(Emu.inch((float)0.05));
                NewLine(2);

                TabStop(480);
                LN = "`{t}＝" + (PmWall.θLrad.ToWord(wall.θLrad)) + " rad" + " ＝" + PmWall.θL.ToWord(wall.θL) + " °";
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// δ_Ｌ＝δ_ｄ(１－ｈ´/ｌ). For example, 0.0517×(1−1.5/1.912) ≈ 0.0111.
        /// </summary>
        public void 〇4擁壁の水平変位()
        {
            HD = NumLn.Title("擁壁の水平変位：δ`{_|Ｌ}");


            #region
            Indent();
            {
                FM = @"δ_Ｌ＝δ_ｄ－ｈ×θ＝δ_ｄ×@bracket{１－@frac{ｈ´}{ｌ}}＝"
                    + PmWall.δd.ToWord(wall.δd) + @"×@bracket{１－@frac{"
                    + PmWall.h_d.ToWord(wall.h_d) + "}{" + PmWall.l.ToWord(wall.l) + "}}";
                WriteFM(Emu.inch((float)0.05));
                NewLine(2);

                TabStop(480);
                LN = "`{t}＝" + (PmWall.δL.ToWord(wall.δL)) + @" m";
            }
            UnIndent();
            #endregion
        }

        /// <summary>
        /// Two NumLn steps giving Ｅ_ＭＬ from Ｋ_ｒ and θ_Ｌ, and Ｅ_ＨＬ from Ｋ_ｓ and δ_Ｌ.
        /// </summary>
        public void 〇3落石の衝突による弾性応答時の回転変形エネルギーおよび水平変形エネルギーの計算()
        {
            HD = NumLa.Title("落石衝突による弾性応答時の回転変形エネルギーＥ`{_|ＭＬ}と水平変形エネルギーＥ`{_|ＨＬ}の計算");

            #region
            Indent();
            {
                NumLn.ClearNumber();

                〇4落石の衝突による弾性応答時の回転変形エネルギー();
                NewLine();

                NumLn.Next();
                〇4水平変形エネルギー();
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// Ｅ_ＭＬ＝½Ｋ_ｒθ_Ｌ². Kr=50000 and θL=0.0270 give about 18.2. This is the value the stability
        /// check compares with Ｅ_Ｍ.
        /// </summary>
        public void 〇4落石の衝突による弾性応答時の回転変形エネルギー()
        {
            HD = NumLn.Title("落石衝突による弾性応答時の回転変形エネルギー：Ｅ`{_|ＭＬ}");



            #region
            Indent();
            {
                FM = @"Ｅ_{ＭＬ}＝@frac{１}{２}×Ｋ_ｒ×θ_Ｌ^２＝@frac{１}{２}×"
                    + PmWall.Kr.ToWord(wall.Kr) + @"×" + PmWall.θLrad.ToWord(wall.θLrad) + "^２";
                WriteFM(0);
                NewLine(2);

                TabStop(560);
                LN = "`{t}＝" + (PmWall.EML.ToWord(wall.EML)) + @" kJ";
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// Ｅ_ＨＬ＝½Ｋ_ｓδ_Ｌ². Ks=75000 and δL=0.0111 give about 4.6. This value is not quoted in the
        /// stability check.
        /// </summary>
        public void 〇4水平変形エネルギー()
        {
            HD = NumLn.Title("水平変形エネルギー：Ｅ`{_|ＨＬ}");



            #region
            Indent();
            {
                FM = @"Ｅ_{ＨＬ}＝@frac{１}{２}×Ｋ_ｓ×δ_Ｌ^２＝@frac{１}{２}×"
                    + PmWall.Ks.ToWord(wall.Ks) + "×" + PmWall.δL.ToWord(wall.δL) + "^２";
                WriteFM(0);
                NewLine(2);

                TabStop(560);
                LN = "`{t}＝" + (PmWall.EHL.ToWord(wall.EHL)) + @" kJ";
            }
            UnIndent();
            #endregion
        }

        /// <summary>
        /// Plastic-deformation part: a load–displacement figure, then nine 〇3 steps. The steps run
        /// from Ｍ_ｗ through Ｍ_ｙ, Ｍ_ｕ, the spring constants and the rotation angles to Ｅ_Ｍ, with
        /// NumLa cleared first and advanced between steps.
        /// </summary>
        public void 〇2擁壁基礎地盤の塑性変形を考慮した可能吸収エネルギーの算定()
        {
            HD = Number.Title("擁壁基礎地盤の塑性変形を考慮した可能吸収エネルギーの算定");


            #region ここから
            Indent();
            {
                NumLa.ClearNumber();

                var file = PathRes("荷重変位曲線.svg");
                ImageLn(file, Emu.inch((float)0.2), Emu.inch((float)5.5), Emu.inch((float)new Size2F(450, 250).PropHeight(5.5f)));
                NewLine(15);

                〇3擁壁の自重による擁壁底面中心のモーメント();
                NumLa.Next();

                NewPage();
                〇3設計降伏モーメントと最大抵抗モーメント();

                NumLa.Next();
                NewPage();
                〇3初期回転バネ定数();
                NewLine();

                NumLa.Next();
                〇3回転バネ定数();
                NewLine();

                NumLa.Next();
                〇3Mwによる回転角();

                NumLa.Next();
                NewPage();
                〇3M1に達した時の回転角();
                NewLine();

                NumLa.Next();
                〇3降伏回転角();
                NewLine();

                NumLa.Next();
                〇3許容回転角();
                NewLine();

                NumLa.Next();
                〇3可能吸収エネルギー();
            }
            UnIndent();
            #endregion
        }

        /// <summary>
        /// Ｍ_ｗ＝ｍ×ｄｘ, where ｄｘ＝－Ｈ_１(２Ｂ_１＋Ｂ_２)Ｎ_１/(６(Ｂ_１＋Ｂ_２)). With H1=2, B1=0.5, B2=1.5 and N1=0.3,
        /// ｄｘ = −1.5/12 = −0.125 and Ｍ_ｗ = 460×−0.125 = −57.5.
        /// </summary>
        public void 〇3擁壁の自重による擁壁底面中心のモーメント()
        {
            HD = NumLa.Title("擁壁の自重による擁壁底面中心のモーメント：Ｍ`{_|ｗ}");


            #region
            Indent();
            {
                NumLn.ClearNumber();

                LN = "Ｍ`{_|ｗ}＝ｍ×ｄｘ＝" + PmWall.m.ToWord(wall.m) + "×" + PmWall.dx.ToWord(wall.dx) + "";
                TabStop(360);
                LN = "`{t}＝" + PmWall.Mw.ToWord(wall.Mw) + " kN・m";
                NewLine();

                LN = "ここに、";
                Indent();
                {
                    TabStop(600, 900);
                    LN = "ｄｘ`{t}：`{t}底版中心から擁壁重心位置の離れ";
                    Indent();
                    {
                        FM = @"ｄｘ＝－@frac{Ｈ_１×(２×Ｂ_１＋Ｂ_２)×Ｎ_１}{６×(Ｂ_１＋Ｂ_２)}＝";
                        var b1 = PmWall.B1.ToWord(wall.B1);
                        var b2 = PmWall.B2.ToWord(wall.B2);
                        // In the substituted line Ｎ_１ is left as a symbol. Its value is given
                        // separately on the legend line below.
                        FM = @"－@frac{" + PmWall.H1.ToWord(wall.H1) + @"×(２×" + b1 + "＋" + b2 + @")×Ｎ_１}{６×(" + b1 + "＋" + b2 + @")}";
                        WriteFM(0);
                        NewLine(2);

                        TabStop(480);
                        LN = "`{t}＝" + PmWall.dx.ToWord(wall.dx) + @" ｍ";
                    }
                    UnIndent();

                    TabStop(600, 900);
                    LN = "Ｎ`{_|１}`{t}：`{t}擁壁前面勾配＝" + PmWall.N1.ToWord(wall.N1);
                }
                UnIndent();
            }
            UnIndent();
            #endregion
        }

        /// <summary>
        /// Explains how Ｈ_ｒ is found from the balance of ｍ and Ｑ_ｕ, prints Ｑ_ｕ with every factor
        /// substituted, then gives Ｍ_ｙ and Ｍ_ｕ and a long legend for each factor. The search
        /// described in the text is not performed here; its results are read from wall.
        /// </summary>
        public void 〇3設計降伏モーメントと最大抵抗モーメント()
        {
            HD = NumLa.Title("設計降伏モーメント：Ｍ`{_|ｙ}、最大抵抗モーメント：Ｍ`{_|ｕ}");


            #region ここから
            Indent();
            {
                NumLn.ClearNumber();

                LN = "まず、擁壁重量ｍと極限支持力Ｑ`{_|ｕ}が釣り合うような水平力Ｈ`{_|ｒ}を求める。";
                NewLine();
                LN = "水平力Ｈ`{_|ｒ}徐々に変化させ、最も擁壁重量ｍに近づく極限支持力Ｑ`{_|ｕ}は以下となる。";
                NewLine();

                FM = @"Ｑ_ｕ＝Ａ_ｅ@bracket{α_ｕ×κ×ｃ_ｕ×Ｎ_ｃ×Ｓ_ｃ＋κ×ｑ_ｕ×Ｎ_ｑ×Ｓ_ｑ＋@frac{１}{２}γ_{ｕ１}×β_ｕ×Ｂ_ｅ×Ｎ_ｒ×Ｓ_ｒ}";
                WriteFM(0);
                NewLine(2);

                var k = PmWall.κ.ToWord(wall.κ);
                FM = "＝" + PmWall.Ae.ToWord(wall.Ae) + "×(" + PmWall.αu.ToWord(wall.αu) + "×" +
                    k + "×" + PmWall.cu.ToWord(wall.cu) + "×" + PmWall.Nc.ToWord(wall.Nc) + "×" + PmWall.Sc.ToWord(wall.Sc);
                FM = "＋" + k + "×" + PmWall.qu.ToWord(wall.qu) + "×" + PmWall.Nq.ToWord(wall.Nq) + "×" + PmWall.Sq.ToWord(wall.Sq);
                WriteFM(Emu.inch((float)0.25));
                NewLine();

                FM = @"＋@frac{１}{２}×" + PmWall.γu1.ToWord(wall.γu1) + "×" + PmWall.βu.ToWord(wall.βu) + "×" + PmWall.Be.ToWord(wall.Be) + "×" + PmWall.Nr.ToWord(wall.Nr) + "×" + PmWall.Sr.ToWord(wall.Sr) + ")";
                WriteFM(Emu.inch((float)0.5));
                NewLine(2);

                TabStop(420);
                // Read once, so the printed value and the null test below use the same Ｑ_ｕ.
                var qu = wall.QuCalc;
                LN = "`{t}＝" + PmWall.Qu.ToWord(qu) + " kN";
                NewLine();

                // Three outcomes. With no Ｑ_ｕ, neither Ｑ_ｕ nor Ｈ_ｒ is stated. With Ｑ_ｕ present,
                // the text follows wall.Hr確定: either Ｑ_ｕ balances ｍ and Ｈ_ｒ is quoted, or it does
                // not balance and Ｈ_ｒ is not found.
                if (VmD.IsNotNull(qu))
                {
                    if (wall.Hr確定)
                    {
                        LN = "このＱ`{_|ｕ}は擁壁重量ｍ：" + PmWall.m.ToWord(wall.m) + " kN と釣り合い、この際の水平力Ｈ`{_|ｒ}は" + PmWall.Hr.ToWord(wall.Hr) + " kNとなる。";
                    }
                    else
                    {
                        LN = "このＱ`{_|ｕ}は擁壁重量ｍ：" + PmWall.m.ToWord(wall.m) + " kN と釣り合わず、水平力Ｈ`{_|ｒ}も求まらない。";
                    }
                }
                else
                {
                    LN = "Ｑ`{_|ｕ}は求まらず、水平力Ｈ`{_|ｒ}も求まらない。";
                }

                NewLine(3);
                LN = "設計降伏モーメントＭ`{_|ｙ}および地盤の最大抵抗モーメントＭ`{_|ｕ}は次のようになる。";
                NewLine();
                // Ｍ_ｙ＝Ｈ_ｒ×ｈ´ and Ｍ_ｕ＝Ｍ_ｙ＋Ｍ_Ｗ. For example, Hr=100 and h'=1.5 give 150, and adding
                // Mw=−57.5 gives 92.5.
                LN = "Ｍ`{_|ｙ}＝Ｈ`{_|ｒ}×ｈ´＝" + PmWall.Hr.ToWord(wall.Hr) + "×" + PmWall.h_d.ToWord(wall.h_d) + "＝" + PmWall.My.ToWord(wall.My) + " kN・m";
                LN = "Ｍ`{_|ｕ}＝Ｍ`{_|ｙ}＋Ｍ`{_|Ｗ}＝" + PmWall.My.ToWord(wall.My) + "＋" + PmWall.Mw.ToWord(wall.Mw) + "＝" + PmWall.Mu.ToWord(wall.Mu) + " kN・m";
                NewLine();


                LN = "ここに、";
                Indent();
                {
                    TabStop(800, RSW_CNT);
                    LN = "ｈ´：落石の衝突位置 ＝ " + PmWall.h_d.ToWord(wall.h_d) + " m";
                }
                UnIndent();
                // The legend of the Ｑ_ｕ terms starts on its own page with a separate two-column
                // tab layout.
                NewPage();
                {
                    ParContTabStop(900, SVW_VAL);
                    LN = "ここに、";
                    Indent();
                    {
                        LN = "Ｑ`{_|ｕ}`{t}：`{t}荷重の偏心傾斜、支持力係数の寸法効果を考慮した地盤の極限支持力(kN)";
                        LN = "φ`{_|ｕ}`{t}：`{t}支持地盤のせん断角(°) ＝" + PmWall.φu.ToWord(wall.φu) + " °";
                        LN = "ｃ`{_|ｕ}`{t}：`{t}地盤の粘着力(kN/m`{^|2}) ＝" + PmWall.cu.ToWord(wall.cu) + " kN/m`{^|2}";
                        LN = "γ`{_|ｕ１}`{t}：`{t}支持地盤の単位体積重量(kN/m`{^|3}) ＝" + PmWall.γu1.ToWord(wall.γu1) + " kN/m`{^|3}";
                        LN = "γ`{_|ｕ２}`{t}：`{t}根入地盤の単位体積重量(kN/m`{^|3}) ＝" + PmWall.γu2.ToWord(wall.γu2) + " kN/m`{^|3}";
                        LN = "Ｂ`{_|２}`{t}：`{t}基礎幅(m) ＝" + PmWall.B2.ToWord(wall.B2) + " m";
                        LN = "ｅ`{_|Ｂ}`{t}：`{t}荷重の偏心量(m)";
                        Indent();
                        {
                            // ｅ_Ｂ＝|Ｍ_ｕ/ｍ|, so 92.5/460 ≈ 0.201. The next lines give Ｂ_ｅ＝Ｂ_２－２ｅ_Ｂ ≈
                            // 1.098 and, further down, Ａ_ｅ＝Ｂ_ｅ×Ｌ_１ ≈ 10.98.
                            FM = "ｅ_Ｂ＝@abs{@frac{Ｍ_ｕ}{ｍ}}" +
                                "＝@abs{@frac{" + PmWall.Mu.ToWord(wall.Mu) +
                                @"}{" + PmWall.m.ToWord(wall.m) + "}}＝" + PmWall.eB.ToWord(wall.eB) + " ｍ";
                            WriteFM(0);
                            NewLine(2);
                        }
                        UnIndent();
                        LN = "Ｂ`{_|ｅ}`{t}：`{t}荷重の偏心を考慮した基礎の有効戴荷幅(m)";
                        Indent();
                        {
                            LN = "Ｂ`{_|ｅ}＝Ｂ`{_|２}－２×ｅ`{_|Ｂ}＝" +
                                PmWall.B2.ToWord(wall.B2) + "－２×" + PmWall.eB.ToWord(wall.eB) + "＝" + PmWall.Be.ToWord(wall.Be) + " ｍ";
                        }
                        UnIndent();
                        LN = "α`{_|ｕ}`{t}：`{t}形状係数 ＝ " + PmWall.αu.ToWord(wall.αu);
                        LN = "β`{_|ｕ}`{t}：`{t}形状係数 ＝ " + PmWall.βu.ToWord(wall.βu);
                        LN = "Ｄ`{_|ｆ}`{t}：`{t}基礎有効根入れ深さ ＝ " + PmWall.Df.ToWord(wall.Df) + @" ｍ";
                        // The depth Ｄ_ｆ' is listed only when the embedment bonus applies. The same
                        // flag later selects how κ is shown.
                        if (wall.Flg根入効果割増す)
                        {
                            LN = "Ｄ`{_|ｆ}'`{t}：`{t}支持地盤と同等程度良質な地盤の根入れ深さ ＝ " + PmWall.Df_d.ToWord(wall.Df_d) + " ｍ";
                        }
                        LN = "ｑ`{_|ｏ}`{t}：`{t}上載荷重(kN/m)";
                        Indent();
                        {
                            // This line is labelled ｑ_ｏ, but the value shown is wall.qu, the same
                            // one used for ｑ_ｕ in the Ｑ_ｕ substitution above.
                            LN = "ｑ`{_|ｏ}＝γ`{_|ｕ２}×Ｄ`{_|ｆ}＝" + PmWall.γu2.ToWord(wall.γu2) +
                                "×" + PmWall.Df.ToWord(wall.Df) + "＝" + PmWall.qu.ToWord(wall.qu) + " kN/m`{^|2}";
                        }
                        UnIndent();
                        LN = "κ`{t}：`{t}根入れ効果に対する割増係数";
                        Indent();
                        {
                            // With the bonus, κ＝1＋0.3Ｄ_ｆ'/Ｂ_ｅ is written out. For example, Df'=1.0
                            // and Be=1.098 give about 1.273. Without it, only κ's value is
                            // printed.
                            if (wall.Flg根入効果割増す)
                            {
                                LN = "κ＝1 + 0.3 ×Ｄ`{_|ｆ}'÷Ｂ`{_|ｅ}＝1 + 0.3 ×" +
                                    PmWall.Df_d.ToWord(wall.Df_d) + "÷" + PmWall.Be.ToWord(wall.Be) + "＝" + PmWall.κ.ToWord(wall.κ);
                            }
                            else
                            {
                                LN = "κ＝" + PmWall.κ.ToWord(wall.κ);
                            }
                        }
                        UnIndent();
                        LN = "Ａ`{_|ｅ}`{t}：`{t}有効戴荷面積(ｍ`{^|２})";
                        Indent();
                        {
                            LN = "Ａ`{_|ｅ}＝Ｂ`{_|ｅ}×Ｌ`{_|１}＝" + PmWall.Be.ToWord(wall.Be) + "×" + PmWall.L1.ToWord(wall.L1) + "＝" + PmWall.Ae.ToWord(wall.Ae) + " ｍ`{^|２}";
                        }
                        UnIndent();
                        LN = "tanθ`{t}：`{t}荷重の傾斜";
                        Indent();
                        {
                            // tanθ＝Ｈ_ｒ/ｍ. For example, 100/460 ≈ 0.217.
                            FM = "tanθ＝@frac{Ｈ_ｒ}{ｍ}" +
                                "＝@frac{" + PmWall.Hr.ToWord(wall.Hr) +
                                @"}{" + PmWall.m.ToWord(wall.m) + "}＝" + PmWall.tanθ.ToWord(wall.tanθ);
                            WriteFM(0);
                            NewLine(2);
                        }
                        UnIndent();
                        ParContTabStop(SVW_IT1, 2100);
                        LN = "Ｎ`{_|ｃ}，Ｎ`{_|ｑ}，Ｎ`{_|ｒ}`{t}：`{t}支持力係数";
                        Indent();
                        {
                            LN = "Ｎ`{_|ｃ}＝" + PmWall.Nc.ToWord(wall.Nc) + "，Ｎ`{_|ｑ}＝" + PmWall.Nq.ToWord(wall.Nq) + "，Ｎ`{_|ｒ}＝" + PmWall.Nr.ToWord(wall.Nr);
                        }
                        UnIndent();
                        LN = "λ，ν，μ`{t}：`{t}寸法効果の程度を表す係数 λ＝ν＝μ＝ -1/3 とする";
                        LN = "Ｓ`{_|ｃ}，Ｓ`{_|ｑ}，Ｓ`{_|γ}`{t}：`{t}寸法効果に関する補正係数";
                        Indent();
                        {
                            // Each size-effect factor divides by its reference value (10.0, 10.0
                            // and 1.0) and raises the result to −1/3. cu=27 gives 2.7^(−1/3) ≈
                            // 0.718. The bounds listed after these lines are text only; whether
                            // they were applied depends on the values in wall.
                            FM = "Ｓ_ｃ＝(ｃ’)^λ＝(ｃ_ｕ÷ｃ_０)^λ＝(" +
                                PmWall.cu.ToWord(wall.cu) + "÷10.0)^{-1/3}＝" + PmWall.Sc.ToWord(wall.Sc);
                            WriteFM(0);
                            NewLine(2);

                            FM = "Ｓ_ｑ＝(ｑ’)^ν＝(ｑ_ｕ÷ｑ_０)^ν＝(" +
                                PmWall.qu.ToWord(wall.qu) + "÷10.0)^{-1/3}＝" + PmWall.Sq.ToWord(wall.Sq);
                            WriteFM(0);
                            NewLine(2);

                            FM = "Ｓ_γ＝(Ｂ’)^μ＝(Ｂ_ｅ÷Ｂ_０)^μ＝(" +
                                PmWall.Be.ToWord(wall.Be) + "÷1.0)^{-1/3}＝" + PmWall.Sr.ToWord(wall.Sr);
                            WriteFM(0);
                            NewLine();

                            LN = "ただし、";
                            Indent();
                            {
                                LN = "1≦ ｃ’≦10 ，1≦ ｑ’≦10 ，1≦Ｂ’ ，";
                                LN = "ｃ`{_|０}＝10.0 kN/m`{^|2} ， ｑ`{_|０}＝10.0 kN/m`{^|2} ， Ｂ`{_|０}＝1.0 m";
                            }
                            UnIndent();
                            LN = "とする。";
                        }
                        UnIndent();
                    }
                    UnIndent();
                }
            }
            UnIndent();
            #endregion
        }

        /// <summary>
        /// Ｋ_ｒｏ＝Ｉ_ｏ×Ｋ_Ｖ. For example, 2.8125×20000 = 56250. The uplift moment Ｍ_１＝ｍ×Ｂ_２/６ follows,
        /// so 460×1.5/6 = 115.
        /// </summary>
        public void 〇3初期回転バネ定数()
        {
            HD = NumLa.Title("初期回転バネ定数：Ｋ`{_|ｒｏ}");


            Indent();
            {
                #region 
                LN = "Ｋ`{_|ｒｏ}＝Ｉ`{_|ｏ}×Ｋ`{_|Ｖ}＝" + PmWall.Io.ToWord(wall.Io) + "×" + PmWall.Kv.ToWord(wall.Kv);
                TabStop(470);
                LN = "`{t}＝" + PmWall.Kro.ToWord(wall.Kro) + " kN・m";
                NewLine();
                #endregion

                #region
                LN = "擁壁の浮上りモーメント(Ｍ`{_|１})";
                TabStop(420);
                LN = "Ｍ`{_|１}`{t}＝ｍ×Ｂ`{_|２}÷６＝" + PmWall.m.ToWord(wall.m) + "×" + PmWall.B2.ToWord(wall.B2) + "÷６";
                TabStop(420);
                LN = "`{t}＝" + PmWall.M1.ToWord(wall.M1) + " kN・m";
                #endregion
            }
            UnIndent();
        }


        /// <summary>
        /// Ｋ_ｒ'＝Ｋ_ｒｏ/２, so 56250 gives 28125.
        /// </summary>
        public void 〇3回転バネ定数()
        {
            HD = NumLa.Title("初期回転バネ定数：Ｋ`{_|ｒ}’");


            #region
            Indent();
            {
                LN = "Ｋ`{_|ｒ}’＝Ｋ`{_|ｒｏ}÷２＝" + PmWall.Kro.ToWord(wall.Kro) + "÷２";
                TabStop(410);
                LN = "`{t}＝" + PmWall.Kr_d.ToWord(wall.Kr_d) + " kN・m";
            }
            UnIndent();
            #endregion
        }

        /// <summary>
        /// θ_Ｏ＝Ｍ_Ｗ/Ｋ_ｒｏ, shown in radians in the formula and in degrees on the next line.
        /// </summary>
        public void 〇3Mwによる回転角()
        {
            HD = NumLa.Title("Ｍ`{_|Ｗ}による回転角：θ`{_|Ｏ}");


            #region
            Indent();
            {
                FM = "θ_Ｏ＝@frac{Ｍ_Ｗ}{Ｋ_{ｒｏ}}＝@frac{" + PmWall.Mw.ToWord(wall.Mw) + "}{" + PmWall.Kro.ToWord(wall.Kro) + @"}＝" + PmWall.θorad.ToWord(wall.θorad) + " rad";
                WriteFM(0);
                NewLine(2);

                TabStop(420);
                LN = "`{t}＝" + PmWall.θo.ToWord(wall.θo) + " °";
            }
            UnIndent();
            #endregion
        }

        /// <summary>
        /// θ_ｉ＝Ｍ_１/Ｋ_ｒｏ. For example, 115/56250 ≈ 0.00204 rad.
        /// </summary>
        public void 〇3M1に達した時の回転角()
        {
            HD = NumLa.Title("Ｍ`{_|１}に達したときの回転角：θ`{_|ｉ}");

            #region
            Indent();
            {
                FM = "θ_ｉ＝@frac{Ｍ_１}{Ｋ_{ｒｏ}}＝@frac{" + PmWall.M1.ToWord(wall.M1) + "}{" + PmWall.Kro.ToWord(wall.Kro) + @"}＝" + PmWall.θirad.ToWord(wall.θirad) + " rad";
                WriteFM(0);
                NewLine(2);

                TabStop(410);
                LN = "`{t}＝" + PmWall.θi.ToWord(wall.θi) + " °";
            }
            UnIndent();
            #endregion
        }

        /// <summary>
        /// θ_ｙ＝(２Ｍ_ｕ/Ｍ_１－１)×Ｍ_１/Ｋ_ｒｏ. The symbolic form, the substitution and the radian result are
        /// three FM assignments before one WriteFM, and the degree value follows on its own line.
        /// </summary>
        public void 〇3降伏回転角()
        {
            HD = NumLa.Title("降伏回転角：θ`{_|ｙ}");


            #region
            Indent();
            {
                FM = "θ_ｙ＝@bracket{@frac{２×Ｍ_ｕ}{Ｍ_１}－１}" +
                    "×@frac{Ｍ_１}{Ｋ_{ｒｏ}}";

                FM = "＝@bracket{@frac{２×" + PmWall.Mu.ToWord(wall.Mu) + "}{" + PmWall.M1.ToWord(wall.M1) + @"}－１}×@frac{"
                    + PmWall.M1.ToWord(wall.M1) + "}{" + PmWall.Kro.ToWord(wall.Kro) + @"}";
                FM = "＝" + PmWall.θyrad.ToWord(wall.θyrad) + " rad";
                WriteFM(0);
                NewLine(2);

                TabStop(410);
                LN = "`{t}＝" + PmWall.θy.ToWord(wall.θy) + " °";
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// With the manual-input flag, θ_ａ is simply stated in degrees and radians. Otherwise
        /// θ_ａ＝μ_ｕ×θ_ｙ is shown unlimited, compared with the upper limit, and the value finally
        /// adopted is stated.
        /// </summary>
        public void 〇3許容回転角()
        {
            HD = NumLa.Title("許容回転角：θ`{_|ａ}");

            #region
            Indent();
            {
                if (wall.Flg許容回転角任意入力)
                {
                    LN = "θ`{_|ａ}＝" + PmWall.θa.ToWord(wall.θa) + "°＝ " + PmWall.θarad.ToWord(wall.θarad) + " rad";
                }
                else
                {
                    #region　計算値
                    {
                        LN = "θ`{_|ａ}＝μ`{_|ｕ}×θ`{_|ｙ}＝"
                            + PmWall.μu.ToWord(wall.μu) + "×"
                            + PmWall.θyrad.ToWord(wall.θyrad) + "＝"
                            + PmWall.θarad.ToWord(wall.θarad_nolim) + " rad";
                        // a is the unlimited angle in degrees and b the upper limit. The
                        // comparison sentence is written only when both are present.
                        var a = wall.θa_nolim;
                        TabStop(360);
                        LN = "`{t}＝" + PmWall.θa.ToWord(wall.θa_nolim) + " °";
                        NewLine();
                        var b = wall.θamax;
                        if (VmD.IsNotNull(a) && VmD.IsNotNull(b))
                        {
                            // For example, a=1.5 and b=2.0 print "within the limit", while a=3.2
                            // and b=2.0 print "exceeds the limit". In both cases the adopted line
                            // below shows wall.θa, not a.
                            if (a <= b)
                            {
                                LN = "この値は許容回転角の上限値" +
                            "(" + PmWall.θamax.ToWord(wall.θamax) + "°)以下であるので、";
                            }
                            else
                            {
                                LN = "この値は許容回転角の上限値" +
                            "(" + PmWall.θamax.ToWord(wall.θamax) + "°)を超えているので、";
                            }

                        }
                        LN = "θ`{_|ａ}＝" + PmWall.θa.ToWord(wall.θa) + " °＝"
                            + PmWall.θarad.ToWord(wall.θarad) + " rad とする。";
                        NewLine();

                        LN = "ここに、";
                        Indent();
                        {
                            LN = "μ`{_|ｕ}`{t}：`{t}許容塑性率";
                        }
                        UnIndent();
                    }
                    #endregion
                }
            }
            UnIndent();

            #endregion
        }

        /// <summary>
        /// Ｅ_Ｍ＝½Ｍ_ｙ(θ_ｙ－θ_ｏ)＋Ｍ_ｙ(θ_ａ－θ_ｙ). With My=100, θy=0.004, θo=0.001 and θa=0.02 this is
        /// 0.15+1.6 = 1.75.
        /// </summary>
        public void 〇3可能吸収エネルギー()
        {
            HD = NumLa.Title("可能吸収エネルギー：Ｅ`{_|Ｍ}");


            #region
            Indent();
            {
                FM = "Ｅ_Ｍ＝@frac{１}{２}×Ｍ_ｙ×(θ_ｙ－θ_ｏ)＋Ｍ_ｙ×(θ_ａ－θ_ｙ)";
                WriteFM(0);
                NewLine(2);

                var my = PmWall.My.ToWord(wall.My);
                var θy = PmWall.θyrad.ToWord(wall.θyrad);
                var θo = PmWall.θorad.ToWord(wall.θorad);
                var θa = PmWall.θarad.ToWord(wall.θarad);
                FM = @"＝@frac{１}{２}×" + my + "×(" + θy + @"－" + θo + @")＋"
                    + my + @"×(" + θa + @"－" + θy + @")";
                WriteFM(Emu.inch((float)0.25));
                NewLine(2);

                TabStop(400);
                LN = "`{t}＝" + PmWall.EM.ToWord(wall.EM) + " kJ";
            }
            UnIndent();
            #endregion
        }
        /// <summary>
        /// Lists Ｅ_ＭＬ and Ｅ_Ｍ, then writes the verdict wall.結果_落石衝突時の安定性 returns. Ｅ_ＭＬ ≦ Ｅ_Ｍ is
        /// marked OK in blue, and Ｅ_ＭＬ ＞ Ｅ_Ｍ is marked OUT in red.
        /// </summary>
        public void 〇2落石衝突時の安定性の検討()
        {
            HD = Number.Title("落石衝突時の安定性の検討");


            #region ここから
            Indent();
            {
                ParContTabStop(500);
                LN = "Ｅ`{_|ＭＬ}`{t}：落石衝突による擁壁の弾性応答時の地盤の変形エネルギー＝" + PmWall.EML.ToWord(wall.EML) + " kJ";
                LN = "Ｅ`{_|Ｍ}`{t}：擁壁基礎地盤の塑性変形を考慮した可能吸収エネルギー＝" + PmWall.EM.ToWord(wall.EM) + " kJ";
                NewLine();

                ParContTabStop(1400, 2200);
                // Impossible prints "cannot be checked" in red and Unnecessary prints "not
                // required" in green. Any other value writes no verdict line.
                switch (wall.結果_落石衝突時の安定性())
                {
                    case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                    case EJudge.Good: LN = "Ｅ`{_|ＭＬ} ≦ Ｅ`{_|Ｍ}`{t}…`{t}`{c(blue)|OK}"; break;
                    case EJudge.NoGood: LN = "Ｅ`{_|ＭＬ} ＞ Ｅ`{_|Ｍ}`{t}…`{t}`{c(red)|OUT}"; break;
                    case EJudge.Unnecessary: LN = "`{c(green)|照査不要}"; break;
                    default: break;
                }
            }
            UnIndent();
            #endregion
        }
    }
}
