/*
 * Writes the design calculation report for a covered rockfall protection net into a Word document,
 * taking every value, flag and name from the ModelCover it holds and never computing results
 * itself. 計算書 writes the full report in a fixed section order and adds the anchor pull-out section
 * only when the anchor flag asks for it; ロープと金網検討 runs the same order but stops after the wire
 * mesh section. Each top-level section brackets its subsections with Number.Sub, Number.Next and
 * Number.Up(1), so heading numbers depend on that call order. Anchor text is delegated to new
 * WordAnchorBolt writers over the same Docx, and 計算一覧 builds a one-page summary from two tables.
 */
using System;
using Symerix;
using BraleLio;
using ElroRex;
using ElroRex.Parts;
using static ElroRex.CtCover.PmCover;
using static ElroRex.PmAnchorBolt;

namespace ElroRex.CtCover
{
    public class WordCover : WordBase
    {
        /// <summary>
        /// Source of every number, flag and name printed here; set once in the constructor and only
        /// read afterwards, so the model must already hold its computed results before any writer
        /// method runs.
        /// </summary>
        private readonly ModelCover model;

        /// <summary>
        /// The Docx goes to WordBase; the model is kept for all sections and is also passed on to
        /// each WordAnchorBolt writer.
        /// </summary>
        public WordCover(Docx docx, ModelCover project) : base(docx) { model = project; }

        /// <summary>
        /// The StoneClass argument is not read. Number.ClearNumber restarts top-level numbering and
        /// each Number.Next before a section advances it, so adding or removing a section shifts
        /// every later heading number. The K section is followed only by NewLine, so the vertical
        /// rope section can start on the same page.
        /// </summary>
        public override void 計算書(StoneClass a)
        {
            LN = "覆式落石防護網工の設計計算";
            NewLine();
            Number.ClearNumber();
            〇1設計条件();
            NewPage();
            Number.Next();
            〇1斜面勾配による補正K();
            NewLine();
            Number.Next();
            〇1縦ロープの検討();
            NewPage();
            Number.Next();
            〇1横ロープの検討();
            NewPage();
            Number.Next();
            〇1金網の検討();
            NewPage();
            Number.Next();
            〇1アンカーの破断検討();
            // The pull-out section is written only when model.Anchorbolts.Flg引抜検討行う is set;
            // otherwise the report ends after the rupture check, with no page break and no number
            // advance.
            if (model.Anchorbolts.Flg引抜検討行う)
            {
                NewPage();
                Number.Next();
                〇1アンカーの引抜検討();
            }
        }

        #region　計算書

        /// <summary>
        /// 1.　設計条件
        /// </summary>
        public void 〇1設計条件()
        {
            // Number.Sub before the first subsection and Number.Up(1) after the last keep the two
            // subsections one level below this heading; every top-level section repeats this
            // bracket, and a missing Up would push all later headings down a level.
            HD = Number.Title("設計条件");
            NewLine();
            Indent();
            Number.Sub();
            〇2許容応力度();
            Number.Next();
            NewLine();
            〇2覆式落石防護網の寸法形状();
            Number.Up(1);
            UnIndent();
        }

        /// <summary>
        /// 1.1　許容応力度
        /// </summary>
        public void 〇2許容応力度()
        {
            // NumLa is a second counter, separate from Number, restarted here for the mesh and
            // wire rope items; 〇2荷重 and 〇2引抜抵抗力の算出 restart it again before they use it.
            ParContTabStop(3900, 4400, 5000, 5900);
            HD = Number.Title("許容応力度");
            NumLa.ClearNumber();
            Indent();
            HD = NumLa.Title("金網");
            Indent();
            LN = "素線径`{t}" + model.WiremeshName;
            LN = "金網張力`{t}Ｗ`{_|ａ}`{t}＝`{t}" + Wa.ToWord(model.Wa) + "`{t}kN/m";
            UnIndent();
            NumLa.Next();
            HD = NumLa.Title("ワイヤロープ");
            Indent();
            LN = "主ロープ規格`{t}" + model.WireropeName;
            LN = "主ロープ破断荷重`{t}Ｔ`{_|ｂ}`{t}＝`{t}" + Tb.ToWord(model.Tb) + " kN";
            LN = "補助ロープ規格`{t}" + model.WireropeSubName;
            UnIndent();
            UnIndent();
        }

        /// <summary>
        /// Builds the label prefix for span i with an offset of 11: i = 0 gives the subscript 11
        /// label and i = 9 gives 20. These are the same W11 to W20 symbols used in the per-span
        /// table and in the strings built by W1str1 and W1str2.
        /// </summary>
        private string W1str(int i)
        {
            int no = 11 + i;
            return "W`{_|" + no.ToString() + "}:";
        }

        /// <summary>
        /// 1.2　落石防護網の寸法形状
        /// </summary>
        public void 〇2覆式落石防護網の寸法形状()
        {
            HD = Number.Title("覆式落石防護網の形状寸法");
            Indent();
            NewLine();
            var fn = PathRes("Cover寸法.svg");
            // The figure is placed 0.2 inch in and is 3.8 inches wide, with its height derived
            // from a 480 by 460 size at that width; the NewLine(16) that follows pushes the
            // dimension lines further down the page.
            ImageLn(fn, Emu.inch(0.2f), Emu.inch(3.8f), Emu.inch(new Size2F(480, 460).PropHeight(3.8f)));
            NewLine(16);
            LN = "落石防護網法長`{t}Ｈ`{_|ｌ}`{t}＝`{t}" + Hl.ToWord(model.Hl) + " m";
            LN = "縦主ロープ間隔`{t}ｌ`{t}＝`{t}" + l.ToWord(model.l) + " m";
            LN = "横主ロープ間隔`{t}ｈ`{t}＝`{t}" + h.ToWord(model.h) + " m";
            LN = "アンカーまでの距離`{t}Ｙ`{t}＝`{t}" + Y.ToWord(model.Y) + " m";
            LN = "斜面勾配`{t}θ`{_|ｓ}`{t}＝`{t}" + θs.ToWord(model.θs) + " °";
            UnIndent();
        }

        /// <summary>
        /// 2.　斜面勾配による補正K
        /// </summary>
        public void 〇1斜面勾配による補正K()
        {
            HD = Number.Title("斜面勾配による補正係数：Ｋ");
            NewLine();
            Indent();
            Number.Sub();
            // The slope correction is written as K = sinθs − μ × cosθs, with μ described in the
            // legend as the friction between ground and rock.
            LN = "実際に作用する荷重は、地山と落石の間の摩擦力および斜面勾配によって次のように補正する。";
            NewLine();
            ParContTabStop(400, 800);
            LN = "Ｋ`{t}＝`{t}sinθ`{_|ｓ} － μ × cosθ`{_|ｓ}";
            // The substitution line always prints the literal 0.5 for μ, while the result line
            // prints model.K, which is computed elsewhere; for θs = 45° the formula gives 0.707 −
            // 0.5 × 0.707 ≈ 0.354.
            LN = "`{t}＝`{t}sin" + θs.ToWord(model.θs) + "° － " + PmEnergy.Mu.ToWord(0.5) + " × cos" + θs.ToWord(model.θs) + "°";
            LN = "`{t}＝`{t}" + K.ToWord(model.K);
            ParContTabStop(400, 800);
            LN = "ここに、";
            LN = "`{t}θ`{_|ｓ}`{t}：斜面角度(°)";
            LN = "`{t}μ`{t}：地山と落石の摩擦係数(≒0.5)";
            LN = "`{t}`{t}" + "　" + "※μは経験的に0.5程度を用いることが多い。";
            LN = "`{t}`{t}" + "　　" + "落石対策便覧 平成29年12月 P136より";
            Number.Up(1);
            UnIndent();
        }

        /// <summary>
        /// 3.１　縦ロープの検討
        /// </summary>
        public void 〇1縦ロープの検討()
        {
            HD = Number.Title("縦ロープの検討");
            NewLine();
            Indent();
            ParContTabStop(400, 800);
            // model.Flg雪荷重考慮 picks the formula and legend here; the same flag later decides
            // whether the snow subsection is written and which WI formula 〇2縦ロープにかかる重量WI prints,
            // so these three places must agree.
            if (model.Flg雪荷重考慮)
            {
                LN = "Ｗ`{_|Ｉ}`{t}＝`{t}(Ｗ`{_|１}＋Ｗ`{_|２})×Ｋ＋Ｗ`{_|ｓ}";
                LN = "ここに、";
                LN = "`{t}Ｗ`{_|Ｉ}`{t}：縦ロープにかかる荷重(kN)";
                LN = "`{t}Ｗ`{_|１}`{t}：縦ロープ１スパンの法長全長分の落石重量(kN)";
                LN = "`{t}Ｗ`{_|２}`{t}：ｌの幅の落石防護網全体の自重(kN)";
                LN = "`{t}Ｗ`{_|ｓ}`{t}：雪荷重(kN)";
            }
            else
            {
                LN = "Ｗ`{_|Ｉ}`{t}＝`{t}(Ｗ`{_|１}＋Ｗ`{_|２})×Ｋ";
                LN = "ここに、";
                LN = "`{t}Ｗ`{_|Ｉ}`{t}：縦ロープにかかる荷重(kN)";
                LN = "`{t}Ｗ`{_|１}`{t}：縦ロープ１スパンの法長全長分の落石重量(kN)";
                LN = "`{t}Ｗ`{_|２}`{t}：ｌの幅の落石防護網全体の自重(kN)";
            }
            NewLine();
            // Subsections follow as W1, W2, optional Ws, WI and F1. When snow is off, the
            // Number.Next inside the if is skipped too, so WI takes the number Ws would have had.
            Number.Sub();
            〇2落石荷重W1();
            Number.Next();
            NewPage();
            〇2落石防護網全体の自重W2();
            NewLine();
            Number.Next();
            if (model.Flg雪荷重考慮)
            {
                〇2雪荷重Ws();
                NewLine();
                Number.Next();
            }
            〇2縦ロープにかかる重量WI();
            NewLine();
            Number.Next();
            〇2縦ロープの安全率();
            Number.Up(1);
            UnIndent();
        }

        /// <summary>
        /// 3.1.1　落石荷重：W１
        /// </summary>
        public void 〇2落石荷重W1()
        {
            HD = Number.Title("落石荷重：Ｗ`{_|1}");
            Indent();
            // Picks one of three write-ups by model.Enum落石重量入力; any other value leaves only the
            // heading.
            switch (model.Enum落石重量入力)
            {
                case ECover落石重量入力.単位面積重量入力:
                    sub落石荷重W1_単位面積重量入力();
                    break;

                case ECover落石重量入力.単位面積重量計算:
                    sub落石荷重W1_単位面積重量計算();
                    break;

                case ECover落石重量入力.スパン毎指定:
                    sub落石荷重W1_スパン毎入力();
                    break;
            }

            UnIndent();
        }

        /// <summary>
        /// 3.1.1　落石荷重：W１
        /// （単位面積重量入力の場合）
        /// </summary>
        public void sub落石荷重W1_単位面積重量入力()
        {
            // W1 = Wn × l × Hl; with Wn = 0.5 kN/m², l = 3 m and Hl = 20 m the formula gives 30
            // kN. The result line prints model.W1 and does not recompute it.
            ParContTabStop(400, 800);
            NewLine();
            LN = "単位面積当たりの落石重量：Ｗ`{_|ｎ}は、" + Wn.ToWord(model.Wn) + " kN/m`{^|2} として計算する。";
            NewLine();
            LN = "Ｗ`{_|1}`{t}＝`{t}Ｗ`{_|ｎ}×ｌ×Ｈ`{_|ｌ}";
            LN = "`{t}＝`{t}" + Wn.ToWord(model.Wn) + "×" + l.ToWord(model.l) + "×" + Hl.ToWord(model.Hl);
            LN = "`{t}＝`{t}" + W1.ToWord(model.W1) + " kN";
            NewLine();
            LN = "ここに、";
            LN = "`{t}Ｗ`{_|ｎ}`{t}：単位面積当たりの落石重量(kN/m`{^|2})";
            LN = "`{t}ｌ`{t}：縦ロープ間隔 (m)";
            LN = "`{t}Ｈ`{_|ｌ}`{t}：防護網法長 (m)";
        }

        /// <summary>
        /// 3.1.1　落石荷重：W１
        /// （単位面積重量計算の場合）
        /// </summary>
        public void sub落石荷重W1_単位面積重量計算()
        {
            // Uses the same W1 formula as the direct-input case, preceded by the rock table from
            // sub落石荷重算入表 that shows how Wn was reached.
            LN = "ｌの幅とｈの高さに囲まれる岩塊として下表の岩塊を想定し、単位面積重量：Ｗ`{_|ｎ}を求める。";
            var tbl = sub落石荷重算入表();
            Table(tbl);
            ParContTabStop(400, 800);
            NewLine();
            LN = "Ｗ`{_|1}`{t}＝`{t}Ｗ`{_|ｎ}×ｌ×Ｈ`{_|ｌ}";
            LN = "`{t}＝`{t}" + Wn.ToWord(model.Wn) + "×" + l.ToWord(model.l) + "×" + Hl.ToWord(model.Hl);
            LN = "`{t}＝`{t}" + W1.ToWord(model.W1) + " kN";
            NewLine();
            LN = "ここに、";
            LN = "`{t}Ｗ`{_|ｎ}`{t}：単位面積当たりの落石重量(kN/m`{^|2})";
            LN = "`{t}ｌ`{t}：縦ロープ間隔 (m)";
            LN = "`{t}Ｈ`{_|ｌ}`{t}：防護網法長 (m)";
        }

        /// <summary>
        /// 3.1.1　落石荷重：W１
        /// （スパン毎指定入力の場合）
        /// </summary>
        public void sub落石荷重W1_スパン毎入力()
        {
            var fn = PathRes("Cover落石荷重.svg");
            ImageLn(fn, Emu.inch(2.2f), Emu.inch(3.2f), Emu.inch(new Size2F(480, 460).PropHeight(3.2f)));
            NewLine();
            // Twelve rows: one header, ten span rows for W11 to W20, and a total row. The 9 + 2 +
            // 1 count must match the fixed ten-row loop below and the use of RowCount - 1 for the
            // total row.
            FactoryTable tbl = new FactoryTable(9 + 2 + 1, 3);
            tbl.Rows[0].Fill = COLOR_HEADER;
            tbl.Rows[tbl.RowCount - 1].Fill = COLOR_HEADER;
            tbl.SetBorderStandard();     // 外枠は標準、内枠は無し
            tbl.Properties.Indentation = RSW_CNT;
            tbl.FontName = "游ゴシック";
            tbl.FontSize = 9;
            int ir;
            ir = 0;
            tbl[ir, 0].Lines.AddText("スパンNo"); tbl[ir, 1].Lines.AddText("記号"); tbl[ir, 2].Lines.AddText("落石荷重(kN)");
            tbl[0, 0].CellWidth = 600; tbl[0, 1].CellWidth = 600; tbl[0, 2].CellWidth = RSW_CNT;
            int dan;
            // The span count is truncated to int, and a row gets a value only when its zero-based
            // index is below it. With 縦スパン数 = 3, rows 1 to 3 show WnnTable[0] to WnnTable[2] and
            // rows 4 to 10 show dashes; the loop never shows more than ten spans.
            dan = (int)model.縦スパン数;
            for (ir = 1; ir <= 10; ir++)
            {
                tbl[ir, 0].Lines.AddText(ir.ToString());
                tbl[ir, 0].Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                string s;
                s = "Ｗ`{_|" + (ir + 10).ToString() + "}";
                tbl[ir, 1].Lines.AddText(s);
                tbl[ir, 1].Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                if ((ir - 1) < dan)
                {
                    tbl[ir, 2].Lines.AddText(Wnn.ToWord(model.WnnTable[ir - 1]));
                    tbl[ir, 2].Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                }
                else
                {
                    tbl[ir, 2].Lines.AddText("---");
                    tbl[ir, 2].Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                }
            }
            tbl[tbl.RowCount - 1, 1].Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            // The total row shows model.W1 under the W1 symbol; it is not a sum of the cells shown
            // above it.
            tbl[tbl.RowCount - 1, 1].Lines.AddText("Ｗ`{_|１}"); tbl[tbl.RowCount - 1, 2].Lines.AddText(W1.ToWord(model.W1));
            tbl[tbl.RowCount - 1, 2].Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
            // Header cells are centred and bottom-aligned. The body cells were given their own
            // alignment as they were filled.
            for (int ic = 0; ic < tbl.ColumnCount; ic++)
            {
                FactoryTableCell tbcl;
                tbcl = tbl[0, ic];
                tbcl.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                tbcl.VerticalAlignment = DocumentFormat.OpenXml.Wordprocessing.TableVerticalAlignmentValues.Bottom;
            }
            // Double borders on row 1 and on the total row set the span rows apart from the header
            // and from the total.
            tbl.BorderRow(1, DocumentFormat.OpenXml.Wordprocessing.BorderValues.Double);
            tbl.BorderRow(tbl.RowCount - 1, DocumentFormat.OpenXml.Wordprocessing.BorderValues.Double);
            Table(tbl);
            ParContTabStop(400, 800);
            // The closing legend names W11 to W20 whatever the span count, because the table
            // always lists ten rows.
            LN = "ここに、Ｗ`{_|11},Ｗ`{_|12}…Ｗ`{_|20}：ｌの幅とhの長さで囲まれる落石重量";
        }

        /// <summary>
        /// 3.1.2　落石防護網全体の自重：W２
        /// </summary>
        public void 〇2落石防護網全体の自重W2()
        {
            HD = Number.Title("落石防護網全体の自重：Ｗ`{_|2}");
            Indent();
            // In automatic mode a member table lists mesh, main rope and auxiliary rope quantities
            // and weights, and WN is derived from their total. In the other mode only W2 = WN × l
            // × Hl is printed, using the WN the model holds.
            if (model.Enum自重計算 == ECover自重計算.自動)
            {
                ParContTabStop(400, 800);
                // Six rows by five columns: header, mesh, main rope, auxiliary rope, total and
                // weight per square metre. The header and the last two rows are shaded. In those
                // last two rows the borders between columns 1 and 3 are removed, so the label runs
                // across them.
                FactoryTable tab = new FactoryTable(6, 5);
                tab.Rows[0].Fill = COLOR_HEADER;
                tab.Rows[tab.RowCount - 1].Fill = COLOR_HEADER;
                tab.Rows[tab.RowCount - 2].Fill = COLOR_HEADER;
                tab.SetBorderStandard();     // 外枠は標準、内枠は無し
                tab.Properties.Indentation = RSW_CNT;
                tab.FontName = "游ゴシック";
                tab.FontSize = 9;
                int ir, ic;
                ir = 0;
                tab[ir, 0].Lines.AddText("部材名称"); tab[ir, 1].Lines.AddText("規格"); tab[ir, 2].Lines.AddText("単位重量(kN)");
                tab[ir, 3].Lines.AddText("数量"); tab[ir, 4].Lines.AddText("重量(kN)");
                ir++;
                tab[ir, 0].Lines.AddText("金網");
                // Unit weights are looked up by name in the project's catalogues when the table is
                // written; quantities and weights come from the model.
                tab[ir, 1].Lines.AddText(model.WiremeshName); tab[ir, 2].Lines.AddText(PmWiremesh.UnitWeight.ToWord(model.Project.WiremeshCover.UnitWeight(model.WiremeshName)));
                tab[ir, 3].Lines.AddText(金網数量.ToWord(model.金網数量) + " m`{^|2}");
                tab[ir, 4].Lines.AddText(金網重量.ToWord(model.金網重量));
                ir++;
                tab[ir, 0].Lines.AddText("主ロープ");
                tab[ir, 1].Lines.AddText(model.WireropeName); tab[ir, 2].Lines.AddText(PmWirerope.UnitWeight.ToWord(model.Project.Wireropes.UnitWeight(model.WireropeName)));
                tab[ir, 3].Lines.AddText(主ロープ数量.ToWord(model.主ロープ数量) + " m ");
                tab[ir, 4].Lines.AddText(主ロープ重量.ToWord(model.主ロープ重量));
                ir++;
                tab[ir, 0].Lines.AddText("補助ロープ");
                tab[ir, 1].Lines.AddText(model.WireropeSubName); tab[ir, 2].Lines.AddText(PmWirerope.UnitWeight.ToWord(model.Project.Wireropes.UnitWeight(model.WireropeSubName)));
                tab[ir, 3].Lines.AddText(補助ロープ数量.ToWord(model.補助ロープ数量) + " m ");
                tab[ir, 4].Lines.AddText(補助ロープ重量.ToWord(model.補助ロープ重量));
                ir++;
                tab[ir, 0].Lines.AddText("計"); tab[ir, 1].Borders.Right = DocumentFormat.OpenXml.Wordprocessing.BorderValues.None;
                tab[ir, 2].Borders.Left = DocumentFormat.OpenXml.Wordprocessing.BorderValues.None; tab[ir, 2].Borders.Right = DocumentFormat.OpenXml.Wordprocessing.BorderValues.None;
                tab[ir, 3].Borders.Left = DocumentFormat.OpenXml.Wordprocessing.BorderValues.None;
                tab[ir, 4].Lines.AddText(W2.ToWord(model.W2sum));
                ir++;
                tab[ir, 0].Lines.AddText("1m`{^|2}当り重量"); tab[ir, 1].Borders.Right = DocumentFormat.OpenXml.Wordprocessing.BorderValues.None;
                tab[ir, 2].Borders.Left = DocumentFormat.OpenXml.Wordprocessing.BorderValues.None; tab[ir, 2].Borders.Right = DocumentFormat.OpenXml.Wordprocessing.BorderValues.None;
                tab[ir, 3].Borders.Left = DocumentFormat.OpenXml.Wordprocessing.BorderValues.None;
                tab[ir, 4].Lines.AddText(WN.ToText(model.WN));
                tab[0, 0].CellWidth = 1500; tab[0, 1].CellWidth = 2000; tab[0, 2].CellWidth = 1500;
                tab[0, 3].CellWidth = 1500; tab[0, 4].CellWidth = 1500;
                for (ic = 0; ic < tab.ColumnCount; ic++)
                {
                    FactoryTableCell tbcl;
                    tbcl = tab[0, ic];
                    tbcl.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                    tbcl.VerticalAlignment = DocumentFormat.OpenXml.Wordprocessing.TableVerticalAlignmentValues.Bottom;
                }
                // Every body cell ends up centred, since each column case sets the same value.
                for (ir = 1; ir < tab.RowCount; ir++)
                {
                    for (ic = 0; ic < tab.ColumnCount; ic++)
                    {
                        FactoryTableCell tbcl;
                        tbcl = tab[ir, ic];
                        switch (ic)
                        {
                            case 0:
                                tbcl.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                                break;
                            case 1:
                                tbcl.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                                break;
                            case 2:
                                tbcl.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                                break;
                            case 3:
                                tbcl.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                                break;
                            case 4:
                                tbcl.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                                break;
                        }
                    }
                }
                // Double borders on rows 1 and 4 separate the member lines from the header and
                // from the totals.
                tab.BorderRow(1, DocumentFormat.OpenXml.Wordprocessing.BorderValues.Double);
                tab.BorderRow(4, DocumentFormat.OpenXml.Wordprocessing.BorderValues.Double);
                Table(tab);
                ParContTabStop(600, 2300, 6200);
                LN = "ここに、";
                LN = "`{t}金網数量`{t}＝ Ｈ`{_|ｌ} × ｌ";
                LN = "`{t}主ロープ数量`{t}＝ 2×Ｈ`{_|ｌ}＋(Ｈ`{_|ｌ}÷ｈ＋1)×ｌ＋2×Ｙ`{t}※(Ｈ`{_|ｌ}÷ｈ＋1)は整数切り上げ";
                // Flg横補強ロープ picks the printed formula for the auxiliary rope quantity; this is
                // text only, and the table figure comes from model.補助ロープ数量.
                if (model.Flg横補強ロープ)
                {
                    LN = "`{t}補助ロープ数量`{t}＝ Ｈ`{_|ｌ}＋ｌ×(Ｈ`{_|ｌ}÷ｈ)`{t}※(Ｈ`{_|ｌ}÷ｈ)は整数切り上げ";
                }
                else
                {
                    LN = "`{t}補助ロープ数量`{t}＝ Ｈ`{_|ｌ}";
                }
                ParContTabStop(1500, 2300, 2800);
                LN = "単位面積あたり重量は、";
                // WN = W2sum ÷ mesh area. For example, 1.2 kN over 60 m² gives 0.02 kN/m², and W2
                // = WN × l × Hl follows from it.
                LN = "`{t}Ｗ`{_|N}`{t}＝`{t}" + W2.ToWord(model.W2sum) + " ÷ " + 金網数量.ToWord(model.金網数量);
                LN = "`{t}`{t}＝`{t}" + ElroRex.CtPocket.PmPocket.WN.ToText(model.WN) + " kN/m`{^|2}";
                LN = "よって、落石防護網自重は、";
                LN = "`{t}Ｗ`{_|２}`{t}＝`{t}Ｗ`{_|Ｎ}×ｌ×Ｈ`{_|ｌ}";
                LN = "`{t}`{t}＝`{t}" + WN.ToWord(model.WN) + "×" + l.ToWord(model.l) + "×" + Hl.ToWord(model.Hl);
                LN = "`{t}`{t}＝`{t}" + W2.ToWord(model.W2) + " kN";
            }
            else
            {
                ParContTabStop(400, 800, SVW_VAL);
                LN = "Ｗ`{_|２}`{t}＝`{t}Ｗ`{_|Ｎ}×ｌ×Ｈ`{_|ｌ}";
                LN = "`{t}＝`{t}" + WN.ToWord(model.WN) + "×" + l.ToWord(model.l) + "×" + Hl.ToWord(model.Hl);
                LN = "`{t}＝`{t}" + W2.ToWord(model.W2) + " kN";
                LN = "ここに、";
                LN = "`{t}Ｗ`{_|Ｎ}`{t}：落石防護網の単位面積あたり自重";
                LN = "`{t}`{t}＝`{t}" + WN.ToWord(model.WN) + " kN/m`{^|2}";
            }
            UnIndent();
        }

        /// <summary>
        /// 3.1.3　雪荷重：Ｗｓ
        /// </summary>
        public void 〇2雪荷重Ws()
        {
            HD = Number.Title("雪荷重：Ｗ`{_|ｓ}");
            Indent();
            ParContTabStop(400, 800);
            // Ws = Ws' × l; with Ws' = 1.5 kN/m and l = 3 m the formula gives 4.5 kN.
            LN = "Ｗ`{_|ｓ}`{t}＝`{t}Ｗ`{_|ｓ}’×ｌ";
            LN = "`{t}＝`{t}" + Ws_d.ToWord(model.Ws_d) + "×" + l.ToWord(model.l);
            LN = "`{t}＝`{t}" + Ws.ToWord(model.Ws) + " kN";
            LN = "ここに、";
            LN = "`{t}Ｗ`{_|ｓ}’`{t}：幅1m当りの雪荷重による引込力の分布荷重強度(kN/m)";
            UnIndent();
        }

        /// <summary>
        /// 3.1.4　縦ロープにかかる重量：WI
        /// </summary>
        public void 〇2縦ロープにかかる重量WI()
        {
            HD = Number.Title("縦ロープにかかる重量：Ｗ`{_|Ｉ}");
            Indent();
            ParContTabStop(400, 800);
            // WI = (W1 + W2) × K, plus Ws when snow is considered. For example, W1 = 30, W2 = 2
            // and K = 0.354 give about 11.3 kN without snow. The printed result is model.WI.
            if (model.Flg雪荷重考慮)
            {
                LN = "Ｗ`{_|Ｉ}`{t}＝`{t}(Ｗ`{_|1}＋Ｗ`{_|2})×Ｋ＋Ｗ`{_|ｓ}";
                LN = "`{t}＝`{t}(" + W1.ToWord(model.W1) + "＋" + W2.ToWord(model.W2) + ")×" + K.ToWord(model.K) + "＋" + Ws.ToWord(model.Ws);
                LN = "`{t}＝`{t}" + WI.ToWord(model.WI) + " kN";
            }
            else
            {
                LN = "Ｗ`{_|Ｉ}`{t}＝`{t}(Ｗ`{_|1}＋Ｗ`{_|2})×Ｋ";
                LN = "`{t}＝`{t}(" + W1.ToWord(model.W1) + "＋" + W2.ToWord(model.W2) + ")×" + K.ToWord(model.K);
                LN = "`{t}＝`{t}" + WI.ToWord(model.WI) + " kN";
            }
            UnIndent();
        }

        /// <summary>
        /// 3.1.5　縦ロープの安全率：Ｆ１
        /// </summary>
        public void 〇2縦ロープの安全率()
        {
            // F1 = Tb ÷ WI, so Tb = 100 kN and WI = 20 kN give 5.0. The verdict line follows
            // model.結果_縦ロープ安全率 and does not compare f and fa here; a value outside the four cases
            // prints no verdict.
            HD = Number.Title("縦ロープの安全率：Ｆ`{_|1}");
            var f = model.F1;
            var fa = model.縦ロープ許容安全率;
            Indent();
            ParContTabStop(400, 800);
            LN = "Ｆ`{_|1}`{t}＝`{t}Ｔ`{_|ｂ}÷Ｗ`{_|Ｉ}";
            LN = "`{t}＝`{t}" + Tb.ToWord(model.Tb) + "÷" + WI.ToWord(model.WI);
            LN = "`{t}＝`{t}" + F1.ToWord(f);
            LN = "これが安全率許容値 [" + 縦ロープ許容安全率.ToWord(fa) + "]以上であればよい。";
            switch (model.結果_縦ロープ安全率)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "縦ロープ安全率 ≧ 安全率許容値`{t}[ " + F1.ToWord(f) + " ≧ " + 縦ロープ許容安全率.ToWord(fa) + " ]`{t}…`{t}`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "縦ロープ安全率 ＜ 安全率許容値`{t}[ " + F1.ToWord(f) + " ＜ " + 縦ロープ許容安全率.ToWord(fa) + " ]`{t}…`{t}`{c(red)|OUT}"; break;
                case EJudge.Unnecessary: LN = "`{c(green)|照査不要}"; break;
            }
            UnIndent();
        }

        /// <summary>
        /// 4.　横ロープの検討
        /// </summary>
        public void 〇1横ロープの検討()
        {
            HD = Number.Title("横ロープの検討");
            NewLine();
            Indent();

            // This condition is true when the flag is set and there are fewer than three vertical
            // spans. It is repeated in the legend below, in 〇2落石重量W1d and in 〇2落石防護網の自重W2d. When
            // it holds, the horizontal rope carries the whole net's load; otherwise it carries
            // three spans of height h. All copies must change together.
            if (model.Flg網全長3スパン未満時実際長 && model.縦スパン数 < 3)
            {
                LN = "横ロープは、落石防護網の自重および落石の重量を等分布荷重として受けるものとする。";
            }
            else
            {
                LN = "横ロープは、のり長方向３スパンの自重および落石の重量を等分布荷重として受けるものとする。";
            }

            LN = "なお、垂下量：ｆはスパンの10%と仮定する。";

            NewLine();
            var fn = PathRes("Cover横ロープ.svg");
            ImageLn(fn, Emu.inch(0.5f), Emu.inch(5.7f), Emu.inch(new Size2F(670, 130).PropHeight(5.7f)));

            NewLine(5);
            float indFra;
            indFra = 0.25f;
            // These formulas tie the horizontal rope values together. With l = 2 m and WII = 10
            // kN: ω = 5 kN/m, f = 0.2 m, VA = 5 kN, HA = 5 × 4 ÷ 1.6 = 12.5 kN and TA = √(25 +
            // 156.25) ≈ 13.46 kN.
            FormulaLn("Ｔ_Ａ ＝ Ｔ_Ｂ ＝ @sqrt{Ｖ_Ａ^2 ＋ Ｈ_Ａ^2}", Emu.inch(indFra));
            NewLine();
            FormulaLn("Ｖ_Ａ ＝ Ｖ_Ｂ ＝ @frac{ω×ｌ}{2}", Emu.inch(indFra));
            NewLine(2);
            FormulaLn("Ｈ_Ａ ＝ Ｈ_Ｂ ＝ Ｔ_Ｃ ＝ @frac{ω×ｌ^2}{8ｆ}", Emu.inch(indFra));
            NewLine(2);
            FormulaLn("ω ＝ @frac{Ｗ_{II}}{ｌ}", Emu.inch(indFra + 0.1f));
            NewLine(2);
            FormulaLn("Ｗ_{II} ＝ Ｋ×(Ｗ_1'＋Ｗ_2')＋Ｗ_ｓ'×ｌ", Emu.inch(indFra + 0.02f));
            NewLine(2);
            ParContTabStop(800, 1700);
            Indent();
            LN = "ここに、";
            LN = "`{t}Ｔ`{_|Ａ},Ｔ`{_|Ｂ}`{t}：横ロープ端部の張力 (kN)";
            LN = "`{t}Ｔ`{_|Ｃ}`{t}：横ロープスパン中央の張力 (kN)";
            LN = "`{t}Ｈ`{_|Ａ},Ｈ`{_|Ｂ}`{t}：横ロープ端部張力の水平分力 (kN)";
            LN = "`{t}Ｖ`{_|Ａ},Ｖ`{_|Ｂ}`{t}：横ロープ端部張力の鉛直分力 (kN)";
            LN = "`{t}ω`{t}：横ロープに作用する等分布荷重 (kN/m)";
            LN = "`{t}ｆ`{t}：垂下量 (m)";
            // The sag line prints f = l × 0.1 with the model's l and f values; the result comes
            // from model.f.
            LN = "`{t}`{t}ｆ ＝ ｌ × 0.1 ＝ " + l.ToWord(model.l) + " × 0.1 ＝ " + f.ToWord(model.f) + " (m)";
            LN = "`{t}Ｗ`{_|II}`{t}：横ロープにかかる荷重 (kN)";
            if (model.Flg網全長3スパン未満時実際長 && model.縦スパン数 < 3)
            {
                LN = "`{t}Ｗ`{_|1}'`{t}：ｌの幅と防護網の法長で囲まれる斜面内の落石重量 (kN)";
                LN = "`{t}Ｗ`{_|2}'`{t}：ｌの幅と防護網の法長で囲まれる斜面内の落石防護網の自重 (kN)";
            }
            else
            {
                LN = "`{t}Ｗ`{_|1}'`{t}：ｌの幅と3hの長さで囲まれる斜面内の落石重量 (kN)";
                LN = "`{t}Ｗ`{_|2}'`{t}：ｌの幅と3hの長さで囲まれる斜面内の落石防護網の自重 (kN)";
            }
            // The snow legend line is added only with Flg雪荷重考慮, to match the Ws' term used in
            // 〇2落石防護網の自重W2d.
            if (model.Flg雪荷重考慮)
            {
                LN = "`{t}Ｗ`{_|ｓ}'`{t}：幅１ｍあたりの雪荷重による引込力の分布荷重強度 (kN/m)";
            }
            UnIndent();
            NewPage();

            // Subsections W1', W2' and F2 follow in that order. W2' also prints WII, ω, VA, HA and
            // TA, and F2 then uses TA.
            Number.Sub();
            〇2落石重量W1d();
            NewLine();
            Number.Next();
            〇2落石防護網の自重W2d();
            Number.Next();
            〇2横ロープの安全率();
            Number.Up(1);
            UnIndent();
        }

        /// <summary>
        /// 4.1　落石重量：W１'
        /// </summary>
        public void 〇2落石重量W1d()
        {
            HD = Number.Title("落石重量：Ｗ`{_|1}'");
            NewLine();
            Indent();
            ParContTabStop(600, RSW_CNT);
            // Under the short-net condition W1' is just W1. Otherwise the unit-area modes use Wn ×
            // 3 × h × l, and the per-span mode adds up the per-span weights, starting at 横ロープ開始段.
            if (model.Flg網全長3スパン未満時実際長 && model.縦スパン数 < 3)
            {
                LN = "横ロープにかかる落石重量は以下となる。";
                LN = "Ｗ`{_|1}'`{t}＝`{t}Ｗ`{_|1}";
            }
            else
            {
                switch (model.Enum落石重量入力)
                {
                    case ECover落石重量入力.単位面積重量計算:
                    case ECover落石重量入力.単位面積重量入力:
                        LN = "Ｗ`{_|1}'`{t}＝`{t}Ｗ`{_|ｎ}×3×ｈ×ｌ";
                        LN = "`{t}＝`{t}" + Wn.ToWord(model.Wn) + "× 3 ×" + h.ToWord(model.h) + "×" + l.ToWord(model.l);
                        break;
                    case ECover落石重量入力.スパン毎指定:
                        int dan;
                        dan = (int)model.縦スパン数;
                        // At most three spans are added. Fewer are added only when the net has
                        // fewer spans and the short-net flag is off; in that case all spans are
                        // added and a lead-in line is printed.
                        if (dan >= 3)
                        {
                            dan = 3;
                        }
                        else
                        {
                            LN = "横ロープにかかる落石重量は以下となる。";
                        }
                        int ii;
                        ii = model.横ロープ開始段;
                        // A null start row is reported in red and the method returns at once, so
                        // the closing W1' result line is not written.
                        if (VmI.IsNull(ii))
                        {
                            LN = "`{c(red)}計算不可。※重量の記入がない段がある。`{c(black)}";
                            return;
                        }
                        string str;
                        str = "Ｗ`{_|1}'`{t}＝`{t}";
                        // Labels and values come from the same start index. With 横ロープ開始段 = 2 and
                        // three spans, the lines read W13 + W14 + W15 and WnnTable[2] +
                        // WnnTable[3] + WnnTable[4]. WnnTable must therefore hold at least start +
                        // count entries.
                        for (int i = 0; i < dan; i++)
                        {
                            if (i != 0) { str += " ＋ "; }
                            str += "Ｗ`{_|" + ((int)(ii + 11 + i)).ToString() + "}";
                        }
                        LN = str;
                        str = "`{t}＝`{t}";
                        for (int i = 0; i < dan; i++)
                        {
                            if (i != 0) { str += " ＋ "; }
                            str += Wnn.ToWord(model.WnnTable[ii + i]);
                        }
                        LN = str;
                        break;
                }
            }
            // Every branch that reaches here prints model.W1_d as the result, whichever formula
            // was shown above.
            LN = "`{t}＝`{t}" + W1_d.ToWord(model.W1_d) + " kN";
            UnIndent();
        }

        /// <summary>
        /// 4.2　落石防護網の自重：Ｗ２'
        /// </summary>
        public void 〇2落石防護網の自重W2d()
        {
            HD = Number.Title("落石防護網の自重：Ｗ`{_|2}'");
            NewLine();
            Indent();
            ParContTabStop(600, RSW_CNT);
            // Under the short-net condition W2' equals W2; otherwise it is WN × 3 × h × l, for
            // example 0.02 × 3 × 2 × 3 = 0.36 kN.
            if (model.Flg網全長3スパン未満時実際長 && model.縦スパン数 < 3)
            {
                LN = "Ｗ`{_|2}'`{t}＝`{t}Ｗ`{_|2}";
            }
            else
            {
                LN = "Ｗ`{_|2}'`{t}＝`{t}Ｗ`{_|Ｎ}×3×ｈ×ｌ";
                LN = "`{t}＝`{t}" + WN.ToWord(model.WN) + "×3×" + h.ToWord(model.h) + "×" + l.ToWord(model.l);
            }
            LN = "`{t}＝`{t}" + W2_d.ToWord(model.W2_d) + " kN";
            NewLine();
            // WII = K × (W1' + W2'), plus Ws' × l when snow is considered. This value feeds ω
            // below, and through ω every horizontal rope force.
            if (model.Flg雪荷重考慮)
            {
                LN = "Ｗ`{_|II}`{t}＝`{t}Ｋ×(Ｗ`{_|1}'＋Ｗ`{_|2}')＋Ｗ`{_|ｓ}'×ｌ";
                LN = "`{t}＝`{t}" + K.ToWord(model.K) + "×(" + W1_d.ToWord(model.W1_d) + "＋" + W2_d.ToWord(model.W2_d) + ")＋" + Ws_d.ToWord(model.Ws_d) + "×" + l.ToWord(model.l);
                LN = "`{t}＝`{t}" + WII.ToWord(model.WII) + " kN";
            }
            else
            {
                LN = "Ｗ`{_|II}`{t}＝`{t}Ｋ×(Ｗ`{_|1}'＋Ｗ`{_|2}')";
                LN = "`{t}＝`{t}" + K.ToWord(model.K) + "×(" + W1_d.ToWord(model.W1_d) + "＋" + W2_d.ToWord(model.W2_d) + ")";
                LN = "`{t}＝`{t}" + WII.ToWord(model.WII) + " kN";
            }
            NewLine();
            // Each formula is built from two FM assignments and then written by WriteFM. For HA
            // the split falls inside the fraction, so the two pieces form a valid formula only
            // when both are written, in this order.
            FM = "ω＝ @frac{Ｗ_{II}}{ｌ} ＝ @frac{" + WII.ToWord(model.WII) + "}" + "{" + l.ToWord(model.l) + "} ＝ ";
            FM = ω.ToWord(model.ω) + " kN/m";
            WriteFM(Emu.inch(0.24f));
            NewLine(2);
            FM = "Ｖ_Ａ＝ @frac{ω×ｌ}{2} ＝ @frac{" + ω.ToWord(model.ω) + "×" + l.ToWord(model.l) + "}{2} ＝ ";
            FM = VA.ToWord(model.VA) + " kN";
            WriteFM(Emu.inch(0.13f));
            NewLine(2);
            FM = "Ｈ_Ａ＝ @frac{ω×ｌ^2}{8×f} ＝ @frac{" + ω.ToWord(model.ω) + "×" + l.ToWord(model.l);
            FM = "^2}{8×" + f.ToWord(model.f) + "} ＝ " + HA.ToWord(model.HA) + " kN";
            WriteFM(Emu.inch(0.13f));
            NewLine(2);
            FM = "Ｔ_Ａ＝ @sqrt{Ｖ_Ａ^2＋Ｈ_Ａ^2} ＝ @sqrt{" + VA.ToWord(model.VA) + "^2＋" + HA.ToWord(model.HA) + "^2}";
            FM = " ＝ " + TA.ToWord(model.TA) + " kN";
            WriteFM(Emu.inch(0.13f));
            NewLine(2);
            UnIndent();
        }

        /// <summary>
        /// 4.3　横ロープの安全率：Ｆ２
        /// </summary>
        public void 〇2横ロープの安全率()
        {
            HD = Number.Title("横ロープの安全率：Ｆ`{_|2}");
            NewLine();
            var f = model.F2;
            var fa = model.横ロープ許容安全率;
            Indent();
            ParContTabStop(600, RSW_CNT);
            // F2 = Tb ÷ TA; with Tb = 100 kN and TA = 13.46 kN, F2 ≈ 7.43. The verdict comes from
            // model.結果_横ロープ安全率.
            LN = "Ｆ`{_|2}`{t}＝`{t}Ｔ`{_|ｂ}÷Ｔ`{_|Ａ}";
            LN = "`{t}＝`{t}" + Tb.ToWord(model.Tb) + "÷" + TA.ToWord(model.TA);
            LN = "`{t}＝`{t}" + F2.ToWord(f);
            LN = "これが安全率許容値 [" + 横ロープ許容安全率.ToWord(fa) + "]以上であればよい。";
            switch (model.結果_横ロープ安全率)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "横ロープ安全率 ≧ 安全率許容値`{t}[ " + F2.ToWord(f) + " ≧ " + 横ロープ許容安全率.ToWord(fa) + " ]`{t}…`{t}`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "横ロープ安全率 ＜ 安全率許容値`{t}[ " + F2.ToWord(f) + " ＜ " + 横ロープ許容安全率.ToWord(fa) + " ]`{t}…`{t}`{c(red)|OUT}"; break;
                case EJudge.Unnecessary: LN = "`{c(green)|照査不要}"; break;
            }
            UnIndent();
        }

        /// <summary>
        /// 5.　金網の検討
        /// </summary>
        public void 〇1金網の検討()
        {
            HD = Number.Title("金網の検討");
            NewLine();
            Indent();
            Number.Sub();
            〇2金網にかかる荷重();
            Number.Next();
            NewLine();
            〇2金網の安全率();
            Number.Up(1);
            UnIndent();
        }

        /// <summary>
        /// 5.1　金網にかかる荷重：TＮ
        /// </summary>
        public void 〇2金網にかかる荷重()
        {
            HD = Number.Title("金網にかかる荷重：Ｔ`{_|ｎ}");
            NewLine();
            Indent();
            ParContTabStop(400, 800);
            LN = "金網にかかる荷重は、横ロープと同様とする。";
            NewLine();
            // Tn is shown as ω, the distributed load on the horizontal rope, with the value from
            // model.ω.
            LN = "Ｔ`{_|ｎ}`{t}＝`{t}ω`{t}＝`{t}" + ω.ToWord(model.ω) + " kN/m";
            UnIndent();
        }

        /// <summary>
        /// 5.2　金網の安全率：Ｆ３
        /// </summary>
        public void 〇2金網の安全率()
        {
            HD = Number.Title("金網の安全率：Ｆ`{_|3}");
            NewLine();
            Indent();
            var f = model.F3;
            var fa = model.金網許容安全率;
            // F3 = Wa ÷ Tn; Wa = 40 kN/m and Tn = 5 kN/m give 8.0. The verdict comes from
            // model.結果_金網安全率, and a value outside the four cases prints nothing.
            LN = "Ｆ`{_|3}`{t}＝`{t}Ｗ`{_|ａ}÷Ｔ`{_|ｎ}";
            LN = "`{t}＝`{t}" + Wa.ToWord(model.Wa) + "÷" + Tn.ToWord(model.Tn);
            LN = "`{t}＝`{t}" + F3.ToWord(f);
            NewLine();
            LN = "これが安全率許容値 [" + 金網許容安全率.ToWord(fa) + "]以上であればよい。";
            NewLine();
            switch (model.結果_金網安全率)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "金網安全率 ≧ 安全率許容値`{t}[ " + F3.ToWord(f) + " ≧ " + 金網許容安全率.ToWord(fa) + " ]`{t}…`{t}`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "金網安全率 ＜ 安全率許容値`{t}[ " + F3.ToWord(f) + " ＜ " + 金網許容安全率.ToWord(fa) + " ]`{t}…`{t}`{c(red)|OUT}"; break;
                case EJudge.Unnecessary: LN = "`{c(green)|照査不要}"; break;
            }
            UnIndent();
        }

        /// <summary>
        /// ６　アンカーの検討（破断）
        /// </summary>
        public void 〇1アンカーの破断検討()
        {
            // Three subsections follow: allowable shear, loads and the result. The first two
            // contain only a heading plus text from WordAnchorBolt.
            HD = Number.Title("アンカーの検討");
            NewLine();
            Indent();
            Number.Sub();
            〇2せん断力許容値();
            NewLine();
            Number.Next();
            〇2荷重();
            Number.Next();
            〇2破断検討結果();
            Number.Up(1);
            UnIndent();
        }

        /// <summary>
        /// ６．１　せん断力許容値
        /// </summary>
        public void 〇2せん断力許容値()
        {
            HD = Number.Title("許容せん断力：τ");
            NewLine();
            Indent();
            // A new WordAnchorBolt is built over the Docx from GetDocx for each delegated block;
            // the call sits between this method's Indent and UnIndent.
            new WordAnchorBolt(GetDocx(), model).許容せん断力(model.Anchorbolts);
            UnIndent();
        }

        /// <summary>
        /// ６．１　荷重算出
        /// </summary>
        public void 〇2荷重()
        {
            HD = Number.Title("荷重");
            NewLine();
            Indent();
            // NumLa is restarted before the delegated load block; the last to use it was 〇2許容応力度
            // or the pull-out subsections.
            NumLa.ClearNumber();
            new WordAnchorBolt(GetDocx(), model).アンカー荷重(model);
            UnIndent();
            NewLine();
        }

        /// <summary>
        /// ６．２　破断検討結果
        /// </summary>
        public void 〇2破断検討結果()
        {
            HD = Number.Title("アンカーの検討結果");
            NewLine();
            Indent();
            LN = "荷重が許容せん断力 τ以下であればよい。";
            NewLine();
            new WordAnchorBolt(GetDocx(), model).アンカー破断照査(model);
            NewLine();
            // The closing sentence follows model.Anchorbolts.結果_破断検討(model). Unnecessary, or any
            // other value, produces a red line instead of a verdict.
            switch (model.Anchorbolts.結果_破断検討(model))
            {
                case EJudge.Impossible: LN = "よって、検討の結果は出せず、安全とはいえない。"; break;
                case EJudge.Good: LN = "よって、せん断方向の荷重に対して安全である。"; break;
                case EJudge.NoGood: LN = "よって、せん断方向の荷重に対して安全ではない。"; break;
                case EJudge.Unnecessary: LN = "`{c(red)}ここには来ないはず`{c(black)}"; break;
                default: LN = "`{c(red)}未知の検討結果。`{c(black)}"; break;
            }
            UnIndent();
        }

        /// <summary>
        /// 7.　アンカーの検討（引抜）
        /// </summary>
        public void 〇1アンカーの引抜検討()
        {
            HD = Number.Title("アンカーボルトの引抜検討");
            NewLine();
            Indent();
            // IndentFirstLine is set before each of the two introductory paragraphs.
            IndentFirstLine = 120;
            LN = "アンカーボルトの引抜きに対する検討を行う。";
            IndentFirstLine = 120;
            LN = "なお検討方法は「道路土工　切土工・斜面安定工指針（平成21年度版）」(日本道路協会)に準じて行う。";
            NewLine();
            Number.Sub();
            〇2引抜力の算出();
            NewLine();
            Number.Next();
            〇2引抜抵抗力の算出();
            NewLine();
            Number.Next();
            〇2引抜検討結果();
            UnIndent();
        }

        /// <summary>
        /// 7.1　引抜力
        /// </summary>
        public void 〇2引抜力の算出()
        {
            HD = Number.Title("引抜力：Ｔ`{_|ｖ}");
            NewLine();
            Indent();
            new WordAnchorBolt(GetDocx(), model).アンカ引抜力(model);
            UnIndent();
        }

        /// <summary>
        /// 7.2　引抜抵抗力
        /// </summary>
        public void 〇2引抜抵抗力の算出()
        {
            HD = Number.Title("引抜抵抗力：Ｔ`{_|pa}");
            NewLine();
            Indent();
            LN = "引抜抵抗力は、許容付着力と不動地山の有効定着長によって算出する。";
            NewLine();
            // The three pull-out resistance subsections are counted with NumLa, which is restarted
            // here, while the surrounding headings stay on Number.
            NumLa.ClearNumber();
            〇3地山と注入材の許容付着力();
            NewPage();
            NumLa.Next();
            〇3アンカーボルトと注入材の許容付着力();
            NumLa.Next();
            NewLine();
            〇3引抜抵抗力();
            UnIndent();
        }

        /// <summary>
        /// 7.2.1　地山と注入材の許容付着力：ｔ`{_|pa}
        /// </summary>
        public void 〇3地山と注入材の許容付着力()
        {
            HD = NumLa.Title("地山と注入材の許容付着力：ｔ`{_|pa}");
            Indent();
            NewLine();
            LN = "地山と注入材の許容付着力は、下記の式により算出する。";
            // The formula tpa = τpa × π × D ÷ Fsa is shown before WordAnchorBolt writes the
            // numbers.
            FM = "ｔ_{pa} ＝ @frac{τ_{pa} × π × Ｄ}{Ｆ_{sa}}";
            WriteFM(1000);
            NewLine();
            NewLine();
            NewLine();
            new WordAnchorBolt(GetDocx(), model).地山注入材許容付着力(model);
            UnIndent();
        }

        /// <summary>
        /// 7.2.2　アンカーボルトと注入材の許容付着力：ｔ`{_|ca}
        /// </summary>
        public void 〇3アンカーボルトと注入材の許容付着力()
        {
            HD = NumLa.Title("アンカーボルトと注入材の許容付着力：ｔ`{_|ca}");
            Indent();
            NewLine();
            LN = "アンカーボルトと注入材の許容付着力は、下記より算出する。";
            LN = "ｔ`{_|ca} ＝ τ`{_|ca} × π × d";
            new WordAnchorBolt(GetDocx(), model).アンカ注入材許容付着力(model);
            UnIndent();
        }

        /// <summary>
        /// 7.2.3　引抜抵抗力
        /// </summary>
        public void 〇3引抜抵抗力()
        {
            HD = NumLa.Title("引抜抵抗力：Ｔ`{_|pa}");
            Indent();
            NewLine();
            LN = "引抜抵抗力は、下記の式により算出する。";
            // Tpa = L × ta, with ta the smaller of tpa and tca. For example, L = 1.5 m, tpa = 40
            // kN/m and tca = 60 kN/m give ta = 40 and Tpa = 60 kN. The figures are written by
            // WordAnchorBolt.引抜抵抗力の算出.
            LN = "Ｔ`{_|pa} ＝ Ｌ × ｔ`{_|a}";
            LN = "ただし許容付着力 ｔ`{_|a} は、ｔ`{_|pa} とｔ`{_|ca}のうち、小さい方の値を採用する。";
            new WordAnchorBolt(GetDocx(), model).引抜抵抗力の算出(model);
            UnIndent();
        }

        /// <summary>
        /// 7.3　引抜検討結果
        /// </summary>
        public void 〇2引抜検討結果()
        {
            HD = Number.Title("アンカーボルトの引抜検討結果");
            NewLine();
            Indent();
            LN = "引抜力が引抜抵抗力以下であればよい。";
            new WordAnchorBolt(GetDocx(), model).検討結果(model);
            NewLine();
            // The closing sentence follows model.Anchorbolts.結果_引抜検討(model), handled the same way
            // as in the rupture result.
            switch (model.Anchorbolts.結果_引抜検討(model))
            {
                case EJudge.Impossible: LN = "よって、引抜検討の結果は出せず、安全とはいえない。"; break;
                case EJudge.Good: LN = "よって、引抜きに対して安全である。"; break;
                case EJudge.NoGood: LN = "よって、引抜きに対して安全ではない。"; break;
                case EJudge.Unnecessary: LN = "`{c(red)}ここには来ないはず`{c(black)}"; break;
                default: LN = "`{c(red)}未知の検討結果。`{c(black)}"; break;
            }
            UnIndent();
        }
        #endregion
        #region 落石荷重算出表

        /// <summary>
        /// 落石荷重算出一覧表の作成
        /// </summary>
        public FactoryTable sub落石荷重算入表()
        {
            // Rows are two header rows, one per listed stone id, then a total row and a Wn row.
            // The eight columns are number, form, sizes a, b and c, unit weight, volume and
            // weight.
            int cnt;
            cnt = model.CountWeightStone;
            FactoryTable tbl = new FactoryTable(2 + cnt + 2, 8);
            tbl.SetBorderStandard();
            tbl.FontSize = 9f;

            tbl.RowHeight = 300;
            tbl.Rows[0].Fill = COLOR_HEADER;
            tbl.Rows[1].Fill = COLOR_HEADER;
            FactoryTableCell tblcel;
            tblcel = tbl[0, 0];
            tblcel.CellWidth = RSW_CNT;
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.Lines.AddText("岩塊番号");
            tblcel = tbl[0, 1];
            tblcel.CellWidth = 900;
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.Lines.AddText("形状");
            tblcel = tbl[0, 2];
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.Lines.AddText("サイズ(m)");
            tblcel = tbl[0, 5];
            tblcel.FontSize = 8f;
            tblcel.CellWidth = SVW_VAL;
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.Lines.AddText("単位体積重量");
            tblcel = tbl[0, 6];
            tblcel.FontSize = 8f;
            tblcel.CellWidth = RSW_CNT;
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.Lines.AddText("体積");
            tblcel = tbl[0, 7];
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.CellWidth = RSW_CNT;
            tblcel.Lines.AddText("重量");
            tblcel = tbl[1, 2];
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.CellWidth = 600;
            tblcel.Lines.AddText("a");
            tblcel = tbl[1, 3];
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.CellWidth = 600;
            tblcel.Lines.AddText("b");
            tblcel = tbl[1, 4];
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.CellWidth = 600;
            tblcel.Lines.AddText("c");
            tblcel = tbl[1, 5];
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.Lines.AddText("(kN/m`{^|3})");
            tblcel = tbl[1, 6];
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.Lines.AddText("(m`{^|3})");
            tblcel = tbl[1, 7];
            tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
            tblcel.Lines.AddText("(kN)");
            // The merges make the number and form labels span both header rows, and make the size
            // label span the a, b and c columns.
            tbl.VerticalMerge(0, 0, 2); tbl.VerticalMerge(0, 1, 2); tbl.HorizontalMerge(0, 2, 3);
            int rwno;
            rwno = 2;
            // rwno advances only for ids the model reports as existing, so the total and Wn rows
            // come straight after the last stone row written.
            for (int i = 0; i < cnt; i++)
            {
                int id;
                id = model.WeightStoneIds[i];
                if (model.IsExistWeightStone(id))
                {
                    Stone stone;
                    stone = model.Project.Stones.GetById(id);
                    tblcel = tbl[rwno, 0];
                    tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
                    tblcel.Lines.AddText(stone.StoneNo);
                    tblcel = tbl[rwno, 1];
                    tblcel.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                    // Each form fills only the size columns it uses and greys the rest: a sphere
                    // uses a, a cylinder a and b, a rectangular block or ellipsoid a, b and c.
                    // Volume input greys all sizes, and weight input also greys unit weight and
                    // volume. An unset form shades every data cell pink, and a form outside these
                    // cases leaves the row blank after the number.
                    switch (stone.Form)
                    {
                        case EStoneForm.球体:
                            tblcel.Lines.AddText("球体");
                            tblcel = tbl[rwno, 2];
                            tblcel.Lines.AddText(PmStone.SizeW.ToWord(stone.SizeW));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 3];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 4];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 5];
                            tblcel.Lines.AddText(PmStone.Gamma.ToWord(stone.Gamma));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 6];
                            tblcel.Lines.AddText(PmStone.Volume.ToWord(stone.Volume));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 7];
                            tblcel.Lines.AddText(PmStone.Weight.ToWord(stone.Weight));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            break;
                        case EStoneForm.直方体:
                            tblcel.Lines.AddText("直方体");
                            tblcel = tbl[rwno, 2];
                            tblcel.Lines.AddText(PmStone.SizeW.ToWord(stone.SizeW));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 3];
                            tblcel.Lines.AddText(PmStone.SizeH.ToWord(stone.SizeH));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 4];
                            tblcel.Lines.AddText(PmStone.SizeD.ToWord(stone.SizeD));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 5];
                            tblcel.Lines.AddText(PmStone.Gamma.ToWord(stone.Gamma));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 6];
                            tblcel.Lines.AddText(PmStone.Volume.ToWord(stone.Volume));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 7];
                            tblcel.Lines.AddText(PmStone.Weight.ToWord(stone.Weight));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            break;
                        case EStoneForm.円柱:
                            tblcel.Lines.AddText("円柱");
                            tblcel = tbl[rwno, 2];
                            tblcel.Lines.AddText(PmStone.SizeW.ToWord(stone.SizeW));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 3];
                            tblcel.Lines.AddText(PmStone.SizeH.ToWord(stone.SizeH));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 4];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 5];
                            tblcel.Lines.AddText(PmStone.Gamma.ToWord(stone.Gamma));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 6];
                            tblcel.Lines.AddText(PmStone.Volume.ToWord(stone.Volume));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 7];
                            tblcel.Lines.AddText(PmStone.Weight.ToWord(stone.Weight));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            break;
                        case EStoneForm.楕円体:
                            tblcel.Lines.AddText("楕円体");
                            tblcel = tbl[rwno, 2];
                            tblcel.Lines.AddText(PmStone.SizeW.ToWord(stone.SizeW));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 3];
                            tblcel.Lines.AddText(PmStone.SizeH.ToWord(stone.SizeH));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 4];
                            tblcel.Lines.AddText(PmStone.SizeD.ToWord(stone.SizeD));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 5];
                            tblcel.Lines.AddText(PmStone.Gamma.ToWord(stone.Gamma));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 6];
                            tblcel.Lines.AddText(PmStone.Volume.ToWord(stone.Volume));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 7];
                            tblcel.Lines.AddText(PmStone.Weight.ToWord(stone.Weight));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            break;
                        case EStoneForm.体積入力:
                            tblcel.Lines.AddText("体積入力");
                            tblcel = tbl[rwno, 2];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 3];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 4];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 5];
                            tblcel.Lines.AddText(PmStone.Gamma.ToWord(stone.Gamma));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 6];
                            tblcel.Lines.AddText(PmStone.Volume.ToWord(stone.Volume));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            tblcel = tbl[rwno, 7];
                            tblcel.Lines.AddText(PmStone.Weight.ToWord(stone.Weight));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            break;
                        case EStoneForm.重量入力:
                            tblcel.Lines.AddText("重量入力");
                            tblcel = tbl[rwno, 2];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 3];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 4];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 5];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 6];
                            tblcel.Fill = "gainsboro";
                            tblcel = tbl[rwno, 7];
                            tblcel.Lines.AddText(PmStone.Weight.ToWord(stone.Weight));
                            tblcel.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                            break;

                        case EStoneForm.未設定:
                            tblcel.Lines.AddText("未設定");
                            tblcel = tbl[rwno, 2];
                            tblcel.Fill = "lightpink";
                            tblcel = tbl[rwno, 3];
                            tblcel.Fill = "lightpink";
                            tblcel = tbl[rwno, 4];
                            tblcel.Fill = "lightpink";
                            tblcel = tbl[rwno, 5];
                            tblcel.Fill = "lightpink";
                            tblcel = tbl[rwno, 6];
                            tblcel.Fill = "lightpink";
                            tblcel = tbl[rwno, 7];
                            tblcel.Fill = "lightpink";
                            break;
                    }
                    rwno++;
                }
            }
            // The total row shows model.SumWeightStone in the weight column. The next row shows
            // Wn, the value used by the W1 formula after this table.
            tbl.HorizontalMerge(rwno, 0, 7);
            tbl[rwno, 0].Lines.AddText("合計");
            tbl[rwno, 0].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
            tbl.Rows[rwno].Fill = COLOR_HEADER;
            tbl[rwno, 7].Lines.AddText(W1.ToWord(model.SumWeightStone));
            tbl[rwno, 7].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
            rwno++;

            tbl.HorizontalMerge(rwno, 0, 7);
            tbl[rwno, 0].Lines.AddText("単位面積当たりの重量 Ｗ`{_|ｎ}(kN/m`{^|3})");
            tbl[rwno, 0].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
            tbl.Rows[rwno].Fill = COLOR_HEADER;
            tbl[rwno, 7].Lines.AddText(Wn.ToWord(model.Wn));
            tbl[rwno, 7].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
            // Every cell, headers included, gets bottom alignment and 50-unit left and right
            // margins.
            for (int ir = 0; ir < tbl.RowCount; ir++)
            {
                for (int ic = 0; ic < tbl.ColumnCount; ic++)
                {
                    tbl[ir, ic].VerticalAlignment = DocumentFormat.OpenXml.Wordprocessing.TableVerticalAlignmentValues.Bottom;
                    tbl[ir, ic].LeftMargin = 50; tbl[ir, ic].RightMargin = 50;
                }
            }
            return tbl;
        }

        #endregion
        #region　ロープと金網の検討のみ計算書出力

        /// <summary>
        /// 各項目の検討を出力
        /// </summary>
        public void ロープと金網検討()
        {
            // Writes the same sections as 計算書, ending at the wire mesh check: no anchor sections
            // and no page break after the mesh.
            LN = "覆式落石防護網の設計計算";
            NewLine();
            Number.ClearNumber();
            〇1設計条件();
            NewPage();
            Number.Next();
            〇1斜面勾配による補正K();
            NewLine();
            Number.Next();
            〇1縦ロープの検討();
            NewPage();
            Number.Next();
            〇1横ロープの検討();
            NewPage();
            Number.Next();
            〇1金網の検討();
        }

        #endregion

        #region　計算一覧

        /// <summary>
        /// The StoneClass argument is not read. The summary places the figure at 13.3 cm and 4 cm,
        /// 6 cm wide, then writes the design condition table and the results table.
        /// </summary>
        public override void 計算一覧(StoneClass a)
        {
            LN = "覆式落石防護網工の計算一覧";
            NewLine();
            Image(
                PathRes("Cover落石荷重.svg"),
                Emu.cm(13.3f), Emu.cm(4f),
                Emu.cm(6f), Emu.cm(new Size2F(480, 460).PropHeight(6f))
            );
            LN = "■設計条件表";
            Table(設計条件());
            NewLine();
            LN = "■計算結果";
            Table(計算結果());
        }

        public FactoryTable 設計条件()
        {
            // The table is built on a 25-row frame from 設計条件表枠. Rows are filled from row 1
            // downwards by advancing ir, ending with the anchor rows.
            var tab = 設計条件表枠(25);
            var ir = 1;
            tab[ir, 0].CellWidth = SVW_IT1;
            tab[ir, 1].CellWidth = 2000;
            tab[ir, 2].CellWidth = 800;
            tab[ir, 3].CellWidth = SVW_VAL;
            tab[ir, 4].CellWidth = 800;
            tab[0, 5].CellWidth = SVW_FIG;

            tab[ir, 0].WD = "落石重量";
            tab.VerticalMerge(ir, 0, 3);
            tab[ir, 1].WD = "単位面積重量";
            tab.HorizontalMerge(ir + 1, 1, 3);
            // The two per-span text rows are merged across and set in a smaller font, since each
            // can hold five labelled values.
            tab[ir + 1, 1].FontSize = 7;
            tab.HorizontalMerge(ir + 2, 1, 3);
            tab[ir + 2, 1].FontSize = 7;
            tab[ir, 2].WD = "Ｗ`{_|ｎ}";
            string str1 = string.Empty;
            string str2 = string.Empty;
            // In the unit-area modes Wn is filled in, and the two per-span rows stay blank and
            // greyed. In per-span mode the Wn cell is greyed, and the rows hold the strings from
            // W1str1 and W1str2.
            switch (model.Enum落石重量入力)
            {
                case ECover落石重量入力.単位面積重量入力:
                case ECover落石重量入力.単位面積重量計算:
                    tab[ir, 3].WD = Wn.ToWord(model.Wn);
                    tab[ir + 1, 1].WD = str1;
                    tab[ir + 2, 1].WD = str2;
                    tab[ir + 1, 1].Fill = COLOR_NOUSE;
                    tab[ir + 2, 1].Fill = COLOR_NOUSE;
                    break;
                case ECover落石重量入力.スパン毎指定:
                    str1 = W1str1();
                    str2 = W1str2();
                    tab[ir, 3].Fill = COLOR_NOUSE;
                    tab[ir + 1, 1].WD = str1;
                    tab[ir + 2, 1].WD = str2;
                    break;
            }
            tab[ir, 4].WD = "kN/m`{^|2}";
            tab[ir + 1, 4].WD = "kN";
            tab[ir + 2, 4].WD = "kN";

            ir += 3;

            tab[ir, 0].WD = "斜面勾配";
            tab.HorizontalMerge(ir, 0, 2);
            tab[ir, 2].WD = "θ`{_|ｓ}";
            tab[ir, 3].WD = θs.ToWord(model.θs);
            tab[ir, 4].WD = "°";

            ir++;

            tab[ir, 0].WD = "寸法";
            tab.VerticalMerge(ir, 0, 4);
            tab[ir, 1].WD = "落石防護網法長";
            tab[ir, 2].WD = "Ｈ`{_|ｌ}";
            tab[ir, 3].WD = Hl.ToWord(model.Hl);
            tab[ir, 4].WD = "ｍ";

            ir++;

            tab[ir, 1].WD = "縦主ロープ間隔";
            tab[ir, 2].WD = "ｌ";
            tab[ir, 3].WD = l.ToWord(model.l);
            tab[ir, 4].WD = "ｍ";

            ir++;

            tab[ir, 1].WD = "横主ロープ間隔";
            tab[ir, 2].WD = "ｈ";
            tab[ir, 3].WD = h.ToWord(model.h);
            tab[ir, 4].WD = "ｍ";

            ir++;

            tab[ir, 1].WD = "アンカーまでの距離";
            tab[ir, 2].WD = "Ｙ";
            tab[ir, 3].WD = Y.ToWord(model.Y);
            tab[ir, 4].WD = "ｍ";

            ir++;

            tab[ir, 0].WD = "金網";
            tab.HorizontalMerge(ir, 0, 2);
            tab[ir, 2].WD = model.WiremeshName;
            tab[ir, 2].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
            tab.HorizontalMerge(ir, 2, 3);

            ir++;

            tab[ir, 0].WD = "主ロープ";
            tab.HorizontalMerge(ir, 0, 2);
            tab[ir, 2].WD = model.WireropeName;
            tab[ir, 2].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
            tab.HorizontalMerge(ir, 2, 3);

            ir++;

            tab[ir, 0].WD = "補助ロープ";
            tab.HorizontalMerge(ir, 0, 2);
            tab[ir, 2].WD = model.WireropeSubName;
            tab[ir, 2].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
            tab.HorizontalMerge(ir, 2, 3);

            // GetAnchors gives a set indexed by EanchorAreaDetail, covering horizontal and
            // vertical rock anchors and horizontal and vertical soil anchors. Its Flg引抜検討行う is
            // passed to each rock anchor block.
            var atcs = model.GetAnchors();

            ir++;

            var atc = atcs[EanchorAreaDetail.横岩盤];
            tab[ir, 0].WD = "岩盤用アンカー";
            // The rock anchor label is merged over twelve rows, which must cover both rock anchor
            // blocks, including the rows that Write設計条件岩盤アンカ adds.
            tab.VerticalMerge(ir, 0, 12);
            tab[ir, 1].WD = "横ロープ用";
            tab[ir, 2].WD = atc.AnchorName;
            tab[ir, 2].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
            tab.HorizontalMerge(ir, 2, 3);

            ir++;
            // Write設計条件岩盤アンカ moves ir forward through ref by the rows it writes; the ir++ after it
            // then moves on to the next free row.
            Write設計条件岩盤アンカ(tab, ref ir, atc, atcs.Flg引抜検討行う);
            ir++;

            atc = atcs[EanchorAreaDetail.縦岩盤];
            tab[ir, 1].WD = "縦ロープ用";
            tab[ir, 2].WD = atc.AnchorName;
            tab[ir, 2].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
            tab.HorizontalMerge(ir, 2, 3);

            ir++;
            Write設計条件岩盤アンカ(tab, ref ir, atc, atcs.Flg引抜検討行う);
            ir++;

            atc = atcs[EanchorAreaDetail.横土中];
            tab[ir, 0].WD = "土中用アンカー";
            tab.VerticalMerge(ir, 0, 2);
            tab[ir, 1].WD = "横ロープ用";
            tab[ir, 2].FontSize = 7;
            tab[ir, 2].WD = atc.AnchorName;
            tab[ir, 2].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
            tab.HorizontalMerge(ir, 2, 3);

            ir++;

            atc = atcs[EanchorAreaDetail.縦土中];
            tab[ir, 1].WD = "縦ロープ用";
            tab[ir, 2].FontSize = 7;
            tab[ir, 2].WD = atc.AnchorName;
            tab[ir, 2].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
            tab.HorizontalMerge(ir, 2, 3);
            return tab;
        }

        public FactoryTable 計算結果()
        {
            // Nine data rows follow the frame's header: horizontal rope, vertical rope, mesh, two
            // rows each for horizontal and vertical rock anchors, and one each for the soil
            // anchors. Columns 3 to 5 hold the value, the allowable value and the verdict.
            var tab = 計算結果枠(9);
            var ir = 1;
            tab[ir, 0].CellWidth = 2000;
            tab[ir, 1].CellWidth = 2000;
            tab[ir, 2].CellWidth = RSW_CNT;
            tab[ir, 3].CellWidth = 800;
            tab[ir, 4].CellWidth = 800;
            tab[ir, 5].CellWidth = 800;

            tab[ir, 0].WD = "ワイヤロープ";
            tab.VerticalMerge(ir, 0, 2);
            tab[ir, 1].WD = "横ロープ";
            tab[ir, 2].WD = "破断検討";
            tab[ir, 3].WD = F2.ToWord(model.F2);
            tab[ir, 4].WD = 横ロープ許容安全率.ToWord(model.横ロープ許容安全率);
            tab[ir, 5].WD = Judge.ToWord(model.結果_横ロープ安全率);

            ir++;

            tab[ir, 1].WD = "縦ロープ";
            tab[ir, 2].WD = "破断検討";
            tab[ir, 3].WD = F1.ToWord(model.F1);
            tab[ir, 4].WD = 縦ロープ許容安全率.ToWord(model.縦ロープ許容安全率);
            tab[ir, 5].WD = Judge.ToWord(model.結果_縦ロープ安全率);

            ir++;

            tab[ir, 0].WD = "金網";
            tab.HorizontalMerge(ir, 0, 2);
            tab[ir, 2].WD = "破断検討";
            tab[ir, 3].WD = F3.ToWord(model.F3);
            tab[ir, 4].WD = 金網許容安全率.ToWord(model.金網許容安全率);
            tab[ir, 5].WD = Judge.ToWord(model.結果_金網安全率);

            var atcs = model.GetAnchors();

            ir++;

            tab[ir, 0].WD = "岩盤用アンカー";
            tab.VerticalMerge(ir, 0, 4);
            tab[ir, 1].WD = "横ロープ用";
            tab.VerticalMerge(ir, 1, 2);
            tab[ir, 2].WD = "破断検討";
            tab[ir, 3].WD = アンカ荷重.ToWord(model.アンカ荷重(EanchorAreaDetail.横岩盤));
            tab[ir, 4].WD = τ.ToWord(atcs[EanchorAreaDetail.横岩盤].τ);
            tab[ir, 5].WD = Judge.ToWord(model.結果_アンカ破断(EanchorAreaDetail.横岩盤));
            var atc = atcs[EanchorAreaDetail.横岩盤];

            ir++;

            tab[ir, 2].WD = "引抜検討";
            // When pull-out checks are on, the row shows Tv for the acting force from 作用力, then
            // Tpa, then the anchor's own verdict. When they are off, the value cells are greyed
            // and the verdict comes from model.結果_アンカ引抜().
            if (atcs.Flg引抜検討行う)
            {
                var qaq = model.作用力(EanchorAreaDetail.横岩盤);
                tab[ir, 3].WD = Tv.ToWord(atcs[EanchorAreaDetail.横岩盤].Tv(qaq));
                tab[ir, 4].WD = Tpa.ToWord(atcs[EanchorAreaDetail.横岩盤].Tpa);
                tab[ir, 5].WD = Judge.ToWord(atc.結果_引抜検討(qaq));
            }
            else
            {
                tab[ir, 3].Fill = COLOR_NOUSE;
                tab[ir, 4].Fill = COLOR_NOUSE;
                tab[ir, 5].WD = Judge.ToWord(model.結果_アンカ引抜());
            }
            ir++;

            tab[ir, 1].WD = "縦ロープ用";
            tab.VerticalMerge(ir, 1, 2);
            tab[ir, 2].WD = "破断検討";
            tab[ir, 3].WD = アンカ荷重.ToWord(model.アンカ荷重(EanchorAreaDetail.縦岩盤));
            tab[ir, 4].WD = τ.ToWord(atcs[EanchorAreaDetail.縦岩盤].τ);
            tab[ir, 5].WD = Judge.ToWord(model.結果_アンカ破断(EanchorAreaDetail.縦岩盤));
            atc = atcs[EanchorAreaDetail.縦岩盤];

            ir++;

            tab[ir, 2].WD = "引抜検討";
            if (atcs.Flg引抜検討行う)
            {
                var aq = model.作用力(EanchorAreaDetail.縦岩盤);
                tab[ir, 3].WD = Tv.ToWord(atcs[EanchorAreaDetail.縦岩盤].Tv(aq));
                tab[ir, 4].WD = Tpa.ToWord(atcs[EanchorAreaDetail.縦岩盤].Tpa);
                tab[ir, 5].WD = Judge.ToWord(atc.結果_引抜検討(aq));
            }
            else
            {
                tab[ir, 3].Fill = COLOR_NOUSE;
                tab[ir, 4].Fill = COLOR_NOUSE;
                tab[ir, 5].WD = Judge.ToWord(model.結果_アンカ引抜());
            }
            ir++;

            // Soil anchors get rupture rows only; nothing in this table checks their pull-out.
            tab[ir, 0].WD = "土中用アンカー";
            tab.VerticalMerge(ir, 0, 2);
            tab[ir, 1].WD = "横ロープ用";
            tab[ir, 3].WD = アンカ荷重.ToWord(model.アンカ荷重(EanchorAreaDetail.横土中));
            tab[ir, 4].WD = τ.ToWord(atcs[EanchorAreaDetail.横土中].τ);
            tab[ir, 2].WD = "破断検討";
            tab[ir, 5].WD = Judge.ToWord(model.結果_アンカ破断(EanchorAreaDetail.横土中));
            ir++;

            tab[ir, 1].WD = "縦ロープ用";
            tab[ir, 3].WD = アンカ荷重.ToWord(model.アンカ荷重(EanchorAreaDetail.縦土中));
            tab[ir, 4].WD = τ.ToWord(atcs[EanchorAreaDetail.縦土中].τ);
            tab[ir, 2].WD = "破断検討";
            tab[ir, 5].WD = Judge.ToWord(model.結果_アンカ破断(EanchorAreaDetail.縦土中));
            return tab;
        }
        #endregion
        #region　private
        /// <summary>
        /// Ｗ１算入文字列
        /// </summary>
        private string W1str1()
        {
            // The all-dash default for W11 to W15 is returned when the span count is null or the
            // mode is not per-span. In per-span mode with 縦スパン数 = 3, values are shown for W11 to
            // W13 and dashes for W14 and W15.
            string str = "W`{_|11}:－,W`{_|12}:－,W`{_|13}:－,W`{_|14}:－,W`{_|15}:－";
            double dan;
            dan = model.縦スパン数;
            if (VmD.IsNull(dan)) { return str; }

            ECover落石重量入力 w1;
            w1 = model.Enum落石重量入力;
            switch (w1)
            {
                case ECover落石重量入力.スパン毎指定:
                    str = string.Empty;
                    for (int i = 0; i < 5; i++)
                    {
                        if (i > 0) { str += ","; }
                        str += W1str(i);
                        if (i < dan)
                        {
                            str += Wnn.ToWord(model.WnnTable[i]);
                        }
                        else
                        {
                            str += "－";
                        }
                    }
                    break;

                case ECover落石重量入力.単位面積重量入力: break;
                case ECover落石重量入力.単位面積重量計算: break;
            }
            return str;
        }

        private string W1str2()
        {
            // Works like W1str1 for indices 5 to 9, labelled W16 to W20. With 縦スパン数 = 7 only W16
            // and W17 get values from WnnTable[5] and WnnTable[6]; the rest show dashes.
            string str = "W`{_|16}:－,W`{_|17}:－,W`{_|18}:－,W`{_|19}:－,W`{_|20}:－";
            double dan;
            dan = model.縦スパン数;
            if (VmD.IsNull(dan)) { return str; }

            ECover落石重量入力 w1;
            w1 = model.Enum落石重量入力;
            switch (w1)
            {
                case ECover落石重量入力.スパン毎指定:
                    str = string.Empty;
                    for (int i = 5; i < 10; i++)
                    {
                        if (i > 5) { str += ","; }
                        str += W1str(i);
                        if (i < dan)
                        {
                            str += Wnn.ToWord(model.WnnTable[i]);
                        }
                        else
                        {
                            str += "－";
                        }
                    }
                    break;

                case ECover落石重量入力.単位面積重量入力: break;
                case ECover落石重量入力.単位面積重量計算: break;
            }
            return str;
        }
        #endregion
    }
}
