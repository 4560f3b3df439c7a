/*
 * Writes a Word calculation report for a wire-rope restraint on one target rock block. Every
 * number and judgement comes from the ModelWireA given to the constructor and is laid out as
 * headings, formula lines, tables and resource figures through WordBase members such as LN, HD and
 * Table. 計算書 writes the full report: design conditions, the wire rope tension check, the anchor
 * shear check and, when the anchor set asks for it, the anchor pull-out check. 計算一覧 writes a
 * one-page summary built from two tables. Section numbers come from the shared Number and NumLa
 * counters, so each section opens a level with Sub, steps with Next and closes with Up in a fixed
 * order. Anchor-specific text is handed to new WordAnchorBolt writers that share this document and
 * model.
 */
using System.Xml.Serialization;
using Symerix;
using DocumentFormat.OpenXml.Wordprocessing;
using BraleLio;
using ElroRex.Parts;

namespace ElroRex.CtWireA
{
    /// <summary>
    /// 計算書の出力
    /// 共通化してあるPartsを対象プロパティに入れる
    /// PartsのParts単位の出力プロパティを使って、計算書を作る形で進める
    /// </summary>
    public class WordWireA : ElroRex.WordBase
    {
        #region コンストラクタ

        /// <summary>
        /// Source of every value in the report. It is set once in the constructor and never
        /// replaced, so all sections describe the same project state.
        /// </summary>
        private readonly ElroRex.CtWireA.ModelWireA model;

        /// <summary>
        /// The Docx is passed to WordBase. Helper writers created later get it back through
        /// GetDocx, so their text goes into the same document.
        /// </summary>
        public WordWireA(BraleLio.Docx docx, ElroRex.CtWireA.ModelWireA project)
            : base(docx)
        {
            model = project;
        }
        #endregion

        #region 計算書
        /// <summary>
        /// Entry point for the detailed report. Sections run in a fixed order, and each Number.Next
        /// comes before a section so its heading takes the next top-level number.
        /// </summary>
        public override void 計算書(StoneClass sc)
        {
            // Without a target stone nothing can be looked up, so one red line is written and the
            // report stops here. The methods called below use TargetStone without checking it
            // again.
            if (model.TargetStone == null)
            {
                LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
                return;
            }

            // When the stone classification has a message for this stone, it is written
            // right-aligned above the title.
            if (sc.IsMessage(model.TargetStone.Id))
            {
                Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                LN = sc.GetClassString_ForWord(model.TargetStone.Id);
            }

            // The rope record is looked up by stone id, and its Stone supplies the block number
            // and weight for the title line.
            var rope = model.GetRopeByStoneId(model.TargetStone.Id);
            // Tab positions for the title line, whose `{t} markers separate the title, block
            // number and weight.
            ParContTabStop(new int[] { 4200, 4800, 5300, 6000 });
            LN = "ワイヤロープ掛工の設計計算`{t}岩塊番号:" + rope.Stone.StoneNo
               + "`{t}`{t}W = " + PmStone.Weight.ToWord(rope.Stone.Weight) + " kN";
            〇1設計条件();
            Number.Next();
            NewLine(1);
            〇1支保ワイヤロープの設計();
            NewPage();
            Number.Next();
            〇1アンカーの破断検討();
            // The pull-out section, on its own page, is added only when the anchor set has its
            // pull-out flag on. 計算一覧 uses the same flag to shade the pull-out values.
            if (model.GetAnchors().Flg引抜検討行う)
            {
                NewPage();
                Number.Next();
                〇1アンカーの引抜検討();
            }
        }
        #endregion

        #region 1.設計条件
        /// <summary>
        /// Opens a sub-level for the three condition sections and returns with Up(1) at the end, so
        /// the caller's next Number.Next continues at the top level.
        /// </summary>
        public void 〇1設計条件()
        {
            NewLine(1);
            HD = Number.Title("設計条件");
            Number.Sub();
            Indent();
            〇2施設斜面条件();
            NewLine(1);
            Number.Next();
            〇2落石条件();
            NewPage();
            Number.Next();
            〇2抑止力();

            UnIndent();
            Number.Up(1);
        }
        #region 2.施設条件
        /// <summary>
        /// Builds an 11-row, 4-column table with the header in row 0. Column 0 holds the group
        /// label, column 1 the item, column 2 the symbol and column 3 the value.
        /// </summary>
        public void 〇2施設斜面条件()
        {
            HD = Number.Title("施設斜面条件");
            Indent();
            FactoryTable tb = new FactoryTable(11, 4);
            tb.Rows[0].Fill = COLOR_HEADER;
            tb.VerticalAlignment = TableVerticalAlignmentValues.Center;
            tb.Borders.SetThin();
            // The border between columns 1 and 2 is removed on every row, so the item name and its
            // centred symbol read as one cell.
            for (int i = 0; i < 11; i++)
            {
                tb[i, 1].Borders.Right = BorderValues.Nil;
                tb[i, 2].Borders.Left = BorderValues.Nil;
                tb[i, 2].Lines.Justifi = JustificationValues.Center;
            }
            tb.RowHeight = 400;
            tb.FontSize = 10.5f;
            tb[0, 0].CellWidth = 1600;
            tb[2, 1].CellWidth = RSW_CNT;
            tb[2, 2].CellWidth = 600;
            tb[0, 3].CellWidth = 5000;
            // The merges give rows that have no symbol one wide item cell. They also let each
            // group label in column 0 cover its rows: five wire-rope rows from row 1, two anchor
            // rows from row 6 and two slope rows from row 8.
            tb.HorizontalMerge(0, 0, 3);
            tb.HorizontalMerge(10, 0, 3);
            tb.HorizontalMerge(1, 1, 2);
            tb.HorizontalMerge(4, 1, 2);
            tb.HorizontalMerge(6, 1, 2);
            tb.HorizontalMerge(7, 1, 2);
            tb.HorizontalMerge(8, 1, 2);
            tb.VerticalMerge(1, 0, 5);
            tb.VerticalMerge(6, 0, 2);
            tb.VerticalMerge(8, 0, 2);
            tb.Rows[0].Justifi = JustificationValues.Center;
            tb[0, 0].Lines.AddText("項目");
            tb[0, 3].Lines.AddText("設計条件");

            tb[1, 0].Lines.AddText("ワイヤロープ");
            tb[1, 1].Lines.AddText("規格");
            tb[2, 1].Lines.AddText("破断荷重");
            tb[3, 1].Lines.AddText("取付角度");
            tb[4, 1].Lines.AddText("本数");
            tb[5, 1].Lines.AddText("安全率");
            tb[6, 0].Lines.AddText("アンカーボルト");
            tb[6, 1].Lines.AddText("岩盤用");
            tb[7, 1].Lines.AddText("土中用");
            tb[8, 0].Lines.AddText("斜面条件");
            tb[8, 1].Lines.AddText("摩擦考慮");
            tb[9, 1].Lines.AddText("摩擦係数");
            tb[10, 0].Lines.AddText("設計水平震度");
            tb[2, 2].Lines.AddText("Tb");
            tb[3, 2].Lines.AddText("θ");
            tb[5, 2].Lines.AddText("Fs");
            tb[9, 2].Lines.AddText("μ");
            tb[10, 2].Lines.AddText("kh");
            int id = model.TargetStone.Id;
            // Values are filled only when the stone id is among the model's target ids. Otherwise
            // the table is written with its labels and an empty value column.
            if (model.StoneIds.IsTaget(id))
            {
                var rope = model.GetRopeByStoneId(id);
                tb[1, 3].Lines.AddText(" " + rope.WireropeName);
                tb[2, 3].Lines.AddText(" " + PmWireA.Tb.ToWord(rope.Tb) + " kN");
                tb[3, 3].Lines.AddText(" " + PmWireA.Thita.ToWord(model.Thita) + " °");
                tb[4, 3].Lines.AddText(" " + PmWireA.WireropeNumber.ToWord(rope.WireropeNumber) + " 本");
                tb[5, 3].Lines.AddText(" " + PmWireA.WireropwFs.ToWord(model.WireropeFs));
                // The anchor set is indexed by area. Rows 6 and 7 show the rock anchor and the
                // soil anchor used on the horizontal rope.
                var anchor = model.GetAnchorByStoneId(id);
                tb[6, 3].Lines.AddText(" " + anchor[EanchorAreaDetail.横岩盤].AnchorName);
                tb[7, 3].Lines.AddText(" " + anchor[EanchorAreaDetail.横土中].AnchorName);
                tb[8, 3].Lines.AddText(" " + (model.Flg地山岩塊摩擦考慮 ? "考慮する" : "考慮しない"));
                // The friction coefficient is shown only when friction between ground and block is
                // considered. Otherwise a dash marks it as unused, matching the 考慮しない text in the
                // row above.
                tb[9, 3].Lines.AddText(" " + (model.Flg地山岩塊摩擦考慮 ? PmWireA.MuWire.ToWord(model.MuWire) : "－"));
                tb[10, 3].Lines.AddText(" " + PmWireA.kh.ToWord(model.kh));
            }

            // Margins are applied from row 1, so the centred header row is left as it is.
            for (int i = 1; i < tb.RowCount; i++)
            {
                tb[i, 0].LeftMargin = 50;
                tb[i, 1].LeftMargin = 50;
                tb[i, 3].LeftMargin = (int)(100);
            }
            Table(tb);
            UnIndent();
        }
        public void 〇2落石条件()
        {
            HD = Number.Title("落石条件");
            Indent();
            var stone = model.TargetStone;
            // A local ItemNumber numbers the item headings with the "{0})" format. ClearNumber
            // restarts it for this section only and leaves Number untouched.
            ItemNumber num = new ItemNumber(10);
            num[0].CharKind = EnumberChar.Aru;
            num[0].FormatStr = "{0})";
            num.ClearNumber();
            LN = num.Title("岩塊重量");
            Indent();
            // The weight calculation text comes from a WordStone writer on the same document,
            // written indented under the first item.
            var st = new ElroRex.WordStone(GetDocx());
            st.岩塊重量計算(stone);
            UnIndent();
            num.Next();
            NewLine(1);
            // These tab stops line up the symbol, equals sign, value and unit in the α and θ lines
            // below.
            ParContTabStop(new int[] { 2100, 2700, 3200, 3900 });
            LN = num.Title("岩塊底面勾配");
            Indent();
            LN = "`{t}α`{t}＝`{t}"
               + PmStone.BottomSlope.ToWord(stone.BottomSlope) + "`{t}°";
            UnIndent();

            num.Next();
            NewLine(1);
            LN = num.Title("ワイヤロープ取付角度");
            Indent();
            LN = "`{t}θ`{t}＝`{t}"
               + PmWireA.Thita.ToWord(model.Thita) + "`{t}°";
            UnIndent();
            NewLine(1);
            string path = base.PathRes("Wire_αθ.svg");
            ImageLn(path, Emu.inch(0.4f), Emu.inch(5.0f), Emu.inch(1.25f));
            NewLine(6);
            UnIndent();

        }

        /// <summary>
        /// Prints the sliding force S, the restraining force Ps, the seismic load Pse and the
        /// chosen design load Psd. All results are read from the rope record; these lines show the
        /// formulas with the inputs substituted and do no arithmetic.
        /// </summary>
        public void 〇2抑止力()
        {
            HD = Number.Title("抑止力：Ｐ`{_|sd}");
            Indent();
            var stone = model.TargetStone;
            var rp = model.GetRopeByStoneId(stone.Id);
            ItemNumber num = new ItemNumber(10);
            num[0].CharKind = EnumberChar.Aru;
            num[0].FormatStr = "{0})";
            ParContTabStop(new int[] { 2100, 2700, 3200, 3900 });
            num.ClearNumber();
            LN = num.Title("滑落時荷重");
            Indent();
            // With friction, S = W × (sinα − μ × cosα); for example W = 100, α = 30° and μ = 0.5
            // give 100 × (0.5 − 0.433) ≈ 6.7. Without friction, S = W × sinα, which gives 50 for
            // the same block.
            if (model.Flg地山岩塊摩擦考慮)
            {
                LN = "すべり力`{t}Ｓ`{t}＝`{t}W × ( sinα - μ×cosα )";
                LN = "`{t}`{t}＝`{t}"
                    + PmStone.Weight.ToWord(stone.Weight) + " × ( sin "
                    + PmStone.BottomSlope.ToWord(stone.BottomSlope) + "° - "
                    + PmWireA.MuWire.ToWord(model.MuWire) + " × cos"
                    + PmStone.BottomSlope.ToWord(stone.BottomSlope) + "°)";
            }
            else
            {
                LN = "すべり力`{t}Ｓ`{t}＝`{t}W × sinα";
                LN = "`{t}`{t}＝`{t}"
                    + PmStone.Weight.ToWord(stone.Weight) + " × sin "
                    + PmStone.BottomSlope.ToWord(stone.BottomSlope) + "°";
            }
            LN = "`{t}`{t}＝`{t}"
                + PmWireA.S.ToWord(rp.S) + " kN";

            var path0 = PathRes("Wire_抑止力.svg");
            ImageLn(path0, Emu.inch(3.6f), Emu.inch(2), Emu.inch(new Size2F(400, 300).PropHeight(2)));
            NewLine(1);
            // Ps = S ÷ cosα; for S = 50 and α = 30° that is 50 ÷ 0.866 ≈ 57.7.
            LN = "抑止力`{t}Ｐ`{_|ｓ}`{t}＝`{t}S ÷ cosα";
            LN = "`{t}`{t}＝`{t}"
                + PmWireA.S.ToWord(rp.S) + " ÷ cos "
                + PmStone.BottomSlope.ToWord(stone.BottomSlope) + "°";
            LN = "`{t}`{t}＝`{t}"
                + PmWireA.Ps.ToWord(rp.Ps) + " kN";
            UnIndent();
            NewLine(1);

            num.Next();
            LN = num.Title("地震荷重");
            // Seismic load Pse = kh × W; kh = 0.2 with W = 100 gives 20.
            LN = "`{t}Ｐ`{_|se}`{t}＝`{t}kh × W";
            LN = "`{t}`{t}＝`{t}"
                + PmWireA.kh.ToWord(model.kh) + " × "
                + PmStone.Weight.ToWord(stone.Weight);
            LN = "`{t}`{t}＝`{t}"
                + PmWireA.Pse.ToWord(rp.Pse) + " kN";
            NewLine(1);
            var p1 = rp.Ps;
            var p2 = rp.Pse;
            // The comparison needs both values. If either one is indeterminate, no design load is
            // stated. Otherwise the text names the larger of Ps and Pse as governing, and both
            // branches print rp.Psd, so the number shown is whatever the model stored.
            if (!VmD.IsNull(p1) && !VmD.IsNull(p2))
            {
                // A tie, where Ps equals Pse, falls into this branch and is described with ≧.
                if (p1 >= p2)
                {
                    LN = "Ｐ`{_|ｓ} ≧ Ｐ`{_|se}のため、設計荷重`{t}Ｐ`{_|sd}`{t}＝`{t}"
                        + PmWireA.Psd.ToWord(rp.Psd) + " kN とする。";
                }
                else
                {
                    LN = "Ｐ`{_|ｓ} ＜ Ｐ`{_|se}のため、設計荷重`{t}Ｐ`{_|sd}`{t}＝`{t}"
                        + PmWireA.Psd.ToWord(rp.Psd) + " kN とする。";
                }
            }
            else
            {
                LN = "不定値があるため、設計荷重は決定できない。";
            }

            UnIndent();
        }

        #endregion
        #endregion

        #region 支保ワイヤロープの設計
        /// <summary>
        /// States the rope, the rope count and the safety factor, prints the tension formula with
        /// values substituted, then prints the judgement stored in the rope record.
        /// </summary>
        public void 〇1支保ワイヤロープの設計()
        {
            HD = Number.Title("支保ワイヤロープの設計");
            Indent();
            var stone = model.TargetStone;
            var rp = model.GetRopeByStoneId(stone.Id);
            NewLine(1);

            string str = "ワイヤロープは " + rp.WireropeName +" [ 破断荷重:" + Parts.PmWirerope.BreakingLoad.ToWord(rp.Tb);
            str += " kN ] をｎ＝" + PmWireA.WireropeNumber.ToWord(rp.WireropeNumber) + "本使用する。";
            LN = str;
            LN = "また、ワイヤロープは構造全体を支える重要な部材であるため、安全率 Fs ＝ " + PmWireA.WireropwFs.ToWord(model.WireropeFs) + "とする。";
            NewLine(1);
            // Formula text for FormulaLn: T = Psd ÷ (2n × sinθ). With Psd = 100, n = 2 and θ = 30°
            // the line reads 100 ÷ (2 × 2 × 0.5) = 50. The numerator formats the Psd value with
            // the Ps formatter.
            str = "Ｔ ＝  @frac{P_{sd}}{2n×sinθ} ＝ ";
            str += "@frac{" + PmWireA.Ps.ToWord(rp.Psd) + "}";
            str += "{2×" + PmWireA.WireropeNumber.ToWord(rp.WireropeNumber) + "×sin" + PmWireA.Thita.ToWord(model.Thita) + "°}";
            str += "  ＝  " + PmWireA.T.ToWord(rp.T) + " kN";
            FormulaLn(str, Emu.inch(0.15f));
            NewLine(1);
            NewLine(1);
            TabStop(new int[] {4800,5300});
            Indent();
            // The judgement comes from the model. Good and NoGood print the limit Tb ÷ Fs from
            // rp.Tlimit; for example Tb = 150 and Fs = 3 give 50. A value outside the four cases
            // prints nothing.
            switch (rp.結果_ワイヤロープ照査)
            {
                case EJudge.Impossible:
                    LN = "`{c(red)|照査不能}";
                    break;
                case EJudge.Good:
                    str = "T ≦ Ｔ`{_|ｂ} ÷ Fs ＝ ";
                    str += PmWireA.Tb.ToWord(rp.Tb) + " ÷ " + PmWireA.WireropwFs.ToWord(model.WireropeFs);  
                    str += " ＝ " + PmWireA.T.ToWord(rp.Tlimit) + " kN`{t}...`{t}";
                    str += "`{c(blue)|OK}";
                    LN = str;
                    break;
                case EJudge.NoGood:
                    str = "Ｔ ＞ Ｔ`{_|ｂ} ÷ Fs ＝ ";
                    str += PmWireA.Tb.ToWord(rp.Tb) + " ÷ " + PmWireA.WireropwFs.ToWord(model.WireropeFs);  
                    str += " = " + PmWireA.T.ToWord(rp.Tlimit) + " kN`{t}...`{t}";
                    str += "`{c(red)|OUT}";
                    LN = str;
                    break;
                case EJudge.Unnecessary:
                    LN = "`{c(blue)|照査不要}";
                    break;
            }
            UnIndent();
            NewLine(1);
            // Tab stops for the symbol legend under the figure.
            ParContTabStop(new int[] { 400, 800 });
            var path0 = PathRes("Wire_固定.svg");
            ImageLn(path0, Emu.inch(3.3f), Emu.inch(2.5f), Emu.inch(1.25f));
            LN = "ここに、";
            LN = "`{t}Ｔ`{t}: ワイヤロープの張力";
            LN = "`{t}ｎ`{t}: ワイヤロープの本数";
            LN = "`{t}θ`{t}: ワイヤロープの固定角度";
            LN = "`{t}Fs`{t}: 安全率";

            NewLine(1);
            UnIndent();
        }
        #endregion

        #region 1.アンカーの破断検討
        /// <summary>
        /// Opens a sub-level for allowable shear, load and result. Up(1) then returns to the top
        /// level so the pull-out section takes the next number after this one.
        /// </summary>
        public void 〇1アンカーの破断検討()
        {
            HD = Number.Title("アンカーの検討");
            NewLine(1);
            Indent();
            Number.Sub();
            〇2せん断力許容値();
            NewLine(1);
            Number.Next();
            〇2荷重();
            Number.Next();
            〇2破断検討結果();
            Number.Up(1);
            UnIndent();
        }
        #region 2.許容せん断力
        public void 〇2せん断力許容値()
        {
            HD = Number.Title("許容せん断力：τ");
            NewLine(1);
            Indent();
            // Each subsection creates its own WordAnchorBolt on the same document and model, so no
            // writer object is carried from one section to the next.
            var wb = new ElroRex.WordAnchorBolt(GetDocx(),model);
            wb.許容せん断力(model.GetAnchors());
            UnIndent();
        }
        #endregion
        #region 2.荷重
        public void 〇2荷重()
        {
            HD = Number.Title("荷重");
            NewLine(1);
            Indent();
            NumLa.ClearNumber();
            var wb = new ElroRex.WordAnchorBolt(GetDocx(),model);
            wb.アンカー荷重(model);
            UnIndent();
            NewLine(1);
        }
        #endregion
        #region 2.検討結果
        /// <summary>
        /// The detailed check lines come from WordAnchorBolt. The closing sentence depends on the
        /// anchor set's break judgement for this model.
        /// </summary>
        public void 〇2破断検討結果()
        {
            HD = Number.Title("アンカーの検討結果");
            NewLine(1);
            Indent();
            LN = "荷重が許容せん断力 τ以下であればよい。";
            var wb = new ElroRex.WordAnchorBolt(GetDocx(),model);
            wb.アンカー破断照査(model);
            NewLine(1);
            // Unnecessary is not an expected outcome of a break check and is flagged in red, as is
            // any value outside the named cases.
            switch (model.GetAnchors().結果_破断検討(model))
            {
                case ElroRex.EJudge.Impossible:
                    LN = "よって、検討の結果は出せず、安全とはいえない。";
                    break;
                case ElroRex.EJudge.Good:
                    LN = "よって、せん断方向の荷重に対して安全である。";
                    break;
                case ElroRex.EJudge.NoGood:
                    LN = "よって、せん断方向の荷重に対して安全ではない。";
                    break;
                case ElroRex.EJudge.Unnecessary:
                    LN = "`{c(red)}ここには来ないはず`{c(black)}";
                    break;
                default:
                    LN = "`{c(red)}未知の検討結果。`{c(black)}";
                    break;
            }
            UnIndent();
        }
        #endregion
        #endregion

        #region アンカーの引抜検討
        /// <summary>
        /// Writes an introduction, then three numbered subsections in order: pull-out force,
        /// pull-out resistance and the result.
        /// </summary>
        public void 〇1アンカーの引抜検討()
        {
            HD = Number.Title("アンカーボルトの引抜検討");
            NewLine(1);
            Indent();
            IndentFirstLine = 120;
            LN = "アンカーボルトの引抜きに対する検討を行う。";
            IndentFirstLine = 120;
            LN = "なお検討方法は「道路土工　切土工・斜面安定工指針（平成21年度版）」(日本道路協会)に準じて行う。";
            NewLine(1);
            Number.Sub();
            〇2引抜力の算出();
            NewLine(1);
            Number.Next();
            〇2引抜抵抗力の算出();
            NewLine(1);
            Number.Next();
            〇2引抜検討結果();
            UnIndent();
        }
        #region 引抜力の算出
        public void 〇2引抜力の算出()
        {
            HD = Number.Title("引抜力：Ｔ`{_|ｖ}");
            NewLine(1);
            Indent();
            var anw = new ElroRex.WordAnchorBolt(GetDocx(), model);
            anw.アンカ引抜力(model);
            UnIndent();
        }
        #endregion
        #region アンカーの引抜抵抗力
        /// <summary>
        /// The resistance is built from two bond strengths numbered with NumLa, one level below
        /// Number. ClearNumber restarts NumLa so the first of the three items gets the first
        /// number.
        /// </summary>
        public void 〇2引抜抵抗力の算出()
        {
            HD = Number.Title("引抜抵抗力：Ｔ`{_|pa}");
            NewLine(1);
            Indent();
            LN = "引抜抵抗力は、許容付着力と不動地山の有効定着長によって算出する。";
            NewLine(1);
            NumLa.ClearNumber();
            〇3地山と注入材の許容付着力();
            NewPage();
            NumLa.Next();
            〇3アンカーボルトと注入材の許容付着力();
            NewLine(1);
            NumLa.Next();
            〇3引抜抵抗力();
            UnIndent();
        }
        #endregion
        #region 地山と注入材の許容付着力
        /// <summary>
        /// The formula is set in FM and written by WriteFM: tpa = τpa × π × D ÷ Fsa. For example
        /// τpa = 0.3, D = 0.065 and Fsa = 2.5 give 0.3 × 3.1416 × 0.065 ÷ 2.5 ≈ 0.0245.
        /// </summary>
        public void 〇3地山と注入材の許容付着力()
        {
            HD = NumLa.Title("地山と注入材の許容付着力：t`{_|pa}");
            Indent();
            NewLine(1);
            LN = "地山と注入材の許容付着力は、下記の式により算出する。";
            FM = "ｔ_{pa} ＝ @frac{τ_{pa} × π × Ｄ}{Ｆ_{sa}}";
            WriteFM(1000);
            NewLine(3);
            var anw = new ElroRex.WordAnchorBolt(GetDocx(), model);
            anw.地山注入材許容付着力(model);
            UnIndent();
        }
        #endregion
        #region アンカーボルトと注入材の許容付着力
        /// <summary>
        /// Writes tca = τca × π × d as plain text. The values and their substitution come from
        /// WordAnchorBolt.
        /// </summary>
        public void 〇3アンカーボルトと注入材の許容付着力()
        {
            HD = NumLa.Title("アンカーボルトと注入材の許容付着力：t`{_|ca}");
            Indent();
            NewLine(1);
            LN = "アンカーボルトと注入材の許容付着力は、下記より算出する。";
            LN = "ｔ`{_|ca} ＝ τ`{_|ca} × π × d";
            var anw = new ElroRex.WordAnchorBolt(GetDocx(), model);
            anw.アンカ注入材許容付着力(model);
            UnIndent();
        }
        #endregion
        #region 引抜抵抗力
        /// <summary>
        /// Tpa = L × ta, where ta is the smaller of tpa and tca; for example tpa = 30, tca = 40 and
        /// L = 2 give ta = 30 and Tpa = 60.
        /// </summary>
        public void 〇3引抜抵抗力()
        {
            HD = NumLa.Title("引抜抵抗力：Ｔ`{_|pa}");
            Indent();
            NewLine(1);
            LN = "引抜抵抗力は、下記の式により算出する。";
            LN = "Ｔ`{_|pa} ＝ Ｌ × ｔ`{_|a}";
            LN = "ただし許容付着力 ｔ`{_|a} は、ｔ`{_|pa} とｔ`{_|ca}のうち、小さい方の値を採用する。";
            var anw = new ElroRex.WordAnchorBolt(GetDocx(), model);
            anw.引抜抵抗力の算出(model);
            UnIndent();
        }
        #endregion

        #region 検討結果
        public void 〇2引抜検討結果()
        {
            HD = Number.Title("アンカーボルトの引抜検討結果");
            NewLine(1);
            Indent();
            LN = "引抜力が引抜抵抗力以下であればよい。";
            var anw = new ElroRex.WordAnchorBolt(GetDocx(), model);
            anw.検討結果(model);
            NewLine(1);
            // Same closing pattern as the break result, driven by the pull-out judgement.
            // Unnecessary and any unnamed value are flagged in red.
            switch (model.GetAnchors().結果_引抜検討(model))
            {
                case ElroRex.EJudge.Impossible:
                    LN = "よって、引抜検討の結果は出せず、安全とはいえない。";
                    break;
                case ElroRex.EJudge.Good:
                    LN = "よって、引抜きに対して安全である。";
                    break;
                case ElroRex.EJudge.NoGood:
                    LN = "よって、引抜きに対して安全ではない。";
                    break;
                case ElroRex.EJudge.Unnecessary:
                    LN = "`{c(red)}ここには来ないはず`{c(black)}";
                    break;
                default:
                    LN = "`{c(red)}未知の検討結果。`{c(black)}";
                    break;
            }
            UnIndent();
        }
        #endregion
        #endregion

        #region 計算一覧
        /// <summary>
        /// Summary version of the report. It uses the same guard and classification line as 計算書,
        /// then writes a figure and two tables.
        /// </summary>
        public override void 計算一覧(StoneClass sc)
        {
            if (model.TargetStone == null)
            {
                LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
                return;
            }

            if (sc.IsMessage(model.TargetStone.Id))
            {
                Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                LN = sc.GetClassString_ForWord(model.TargetStone.Id);
            }

            TabStop(new int[] { 4200, 7000 });
            LN = "ワイヤロープ掛工の計算一覧`{t}岩塊番号:" + model.TargetStone.StoneNo
                + "`{t}Ｗ = " + PmStone.Weight.ToWord(model.TargetStone.Weight) + " kN";
            NewLine(1);
            Image(PathRes("Wire_θα.svg"),Emu.cm(13.7f), Emu.cm(4.0f), Emu.cm(5.0f), Emu.cm(new Size2F(408,500).PropHeight(5)));
            LN = "■設計条件";
            Table(設計条件());
            NewLine(1);
            LN = "■計算結果";
            Table(計算結果());
        }
        /// <summary>
        /// Fills a 16-row frame from 設計条件表枠. ins is a row cursor that starts under header row 0,
        /// and each ins++ moves it to the next item, so a row can be added without renumbering the
        /// rest.
        /// </summary>
        public FactoryTable 設計条件()
        {
            var tb = 設計条件表枠(16);
            int ins = 1;
            tb[ins, 0].CellWidth = SVW_IT1;
            tb[ins, 1].CellWidth = 2000;
            tb[ins + 1, 2].CellWidth = 800;
            tb[ins + 1, 3].CellWidth = SVW_VAL;
            tb[ins + 1, 4].CellWidth = 800;
            tb[0, 5].CellWidth = SVW_FIG;
            var st = model.TargetStone;
            var rp = model.GetRopeByStoneId(st.Id);
            var anset = model.GetAnchorByStoneId(st.Id);
            tb[ins, 0].WD = "岩塊";
            // The stone label spans three rows: number, weight and bottom angle.
            tb.VerticalMerge(ins, 0, 3);
            tb[ins, 1].WD = "岩塊番号";
            tb.HorizontalMerge(ins, 2, 3);
            tb[ins, 2].Justifi = JustificationValues.Left;
            tb[ins, 2].WD = st.StoneNo;

            ins++;
            tb[ins, 1].WD = "岩塊重量";
            tb[ins, 2].WD = "Ｗ";
            tb[ins, 3].WD = PmStone.Weight.ToWord(st.Weight);
            tb[ins, 4].WD = "kN";

            ins++;
            tb[ins, 1].WD = "岩塊底面角度";
            tb[ins, 2].WD = "α";
            tb[ins, 3].WD = PmStone.BottomSlope.ToWord(st.BottomSlope);
            tb[ins, 4].WD = "°";

            ins++;
            tb[ins, 0].WD = "斜面条件";
            tb[ins, 1].WD = "摩擦係数";
            tb[ins, 2].WD = "μ";
            // When friction is not considered, the μ value cell is shaded with COLOR_NOUSE instead
            // of being left blank.
            if (model.Flg地山岩塊摩擦考慮)
            {
                tb[ins, 3].WD = PmWireA.MuWire.ToWord(model.MuWire);
            }
            else
            {
                tb[ins,3].Fill = WordBase.COLOR_NOUSE;
            }
            ins++;
            tb[ins, 0].WD = "設計水平震度";
            tb.HorizontalMerge(ins, 0, 2);
            tb[ins, 2].WD = "kh";
            tb[ins, 3].WD = PmWireA.kh.ToWord(model.kh);


            ins++;
            tb[ins, 0].WD = "ワイヤロープ";
            // The wire rope label spans four rows: name, angle, safety factor and count.
            tb.VerticalMerge(ins, 0, 4);
            tb.HorizontalMerge(ins, 0, 2);
            tb[ins, 2].WD = rp.WireropeName;
            tb[ins, 2].Justifi = JustificationValues.Left;
            tb.HorizontalMerge(ins, 2, 3);

            ins++;
            tb[ins, 1].WD = "取付角度";
            tb[ins, 2].WD = "θ";
            tb[ins, 3].WD = PmWireA.Thita.ToWord(model.Thita);
            tb[ins, 4].WD = "°";

            ins++;
            tb[ins, 1].WD = "安全率";
            tb[ins, 2].WD = "Ｆ`{_|ｓ}";
            tb[ins, 3].WD = PmWireA.WireropwFs.ToWord(model.WireropeFs);

            ins++;
            tb[ins, 1].WD = "本数";
            tb[ins, 2].WD = "ｎ";
            tb[ins, 3].WD = PmWireA.WireropeNumber.ToWord(rp.WireropeNumber);
            tb[ins, 4].WD = "本";


            ins++;
            var anr = anset[EanchorAreaDetail.横岩盤];
            tb[ins, 0].WD = "岩盤用アンカー";
            // The rock-anchor label spans six rows starting at its name row. Write設計条件岩盤アンカ writes
            // the rows under it.
            tb.VerticalMerge(ins, 0, 6);
            tb.HorizontalMerge(ins, 0, 2);
            tb[ins, 2].WD = anr.AnchorName;
            tb[ins, 2].Justifi = JustificationValues.Left;
            tb.HorizontalMerge(ins, 2, 3);
            ins++;
            // ins is passed by ref, so the helper moves the cursor through the rows it writes; the
            // pull-out flag is passed along too. The soil-anchor row goes one row after wherever
            // the helper leaves ins.
            this.Write設計条件岩盤アンカ(tb, ref ins, anr, anset.Flg引抜検討行う);
            ins++;
            var ant = anset[EanchorAreaDetail.横土中];
            tb[ins, 0].WD = "土中用アンカー";
            tb.HorizontalMerge(ins, 0, 2);
            tb[ins, 2].FontSize = 7;
            tb[ins, 2].WD = ant.AnchorName;
            tb[ins, 2].Justifi = JustificationValues.Left;
            tb.HorizontalMerge(ins, 2, 3);
            return tb;
        }
        /// <summary>
        /// Fills four result rows under the header: wire rope break, rock anchor break, rock anchor
        /// pull-out and soil anchor break. Column 3 holds the acting value, column 4 the limit and
        /// column 5 the judgement.
        /// </summary>
        public FactoryTable 計算結果()
        {
            var tb = 計算結果枠(4);
            int ins = 1;
            tb[ins+1, 0].CellWidth = 2000;
            tb[ins+1, 1].CellWidth = 2000;
            tb[ins , 2].CellWidth = RSW_CNT;
            tb[ins, 3].CellWidth = 800;
            tb[ins, 4].CellWidth = 800;
            tb[ins, 5].CellWidth = 800;
            var st = model.TargetStone;
            var rp = model.GetRopeByStoneId(st.Id);
            var anset = model.GetAnchorByStoneId(st.Id);
            tb[ins, 0].WD = "ワイヤロープ";
            tb.HorizontalMerge(ins, 0, 2);
            tb[ins, 2].WD = "破断検討";
            tb[ins, 3].WD = PmWireA.T.ToWord(rp.T);
            tb[ins, 4].WD = PmWireA.T.ToWord(rp.Tlimit);
            tb[ins, 5].WD = Judge.ToWord(rp.結果_ワイヤロープ照査);
            ins++;
            tb[ins, 0].WD = "岩盤用アンカー";
            // The rock-anchor label and the horizontal-rope label both span the break row and the
            // pull-out row.
            tb.VerticalMerge(ins, 0, 2);
            tb[ins, 1].WD = "横ロープ用";
            tb.VerticalMerge(ins, 1, 2);
            tb[ins, 3].WD = PmAnchorBolt.アンカ荷重.ToWord(model.アンカ荷重(EanchorAreaDetail.横岩盤));
            tb[ins, 4].WD = PmAnchorBolt.τ.ToWord(anset[EanchorAreaDetail.横岩盤].τ);
            tb[ins, 2].WD = "破断検討";
            tb[ins, 5].WD = Judge.ToWord(model.結果_アンカ破断(EanchorAreaDetail.横岩盤));
            ins++;
            tb[ins, 2].WD = "引抜検討";
            // When pull-out is not checked, the value cells are shaded, but the judgement cell is
            // still filled from model.結果_アンカ引抜().
            if (anset.Flg引抜検討行う)
            {
                // Tv depends on the acting force on the rock anchor, which is fetched first and
                // then passed in.
                var 作用力 = model.作用力(EanchorAreaDetail.横岩盤);
                tb[ins, 3].WD = PmAnchorBolt.Tv.ToWord(anset[EanchorAreaDetail.横岩盤].Tv(作用力));
                tb[ins, 4].WD = PmAnchorBolt.Tpa.ToWord(anset[EanchorAreaDetail.横岩盤].Tpa);
                tb[ins, 5].WD = Judge.ToWord(model.結果_アンカ引抜());
            }
            else
            {
                tb[ins, 3].Fill = WordBase.COLOR_NOUSE;
                tb[ins, 4].Fill = WordBase.COLOR_NOUSE;
                tb[ins, 5].WD = Judge.ToWord(model.結果_アンカ引抜());
            }
            ins++;
            tb[ins, 0].WD = "土中用アンカー";
            tb[ins, 1].WD = "横ロープ用";
            tb[ins, 3].WD = PmAnchorBolt.アンカ荷重.ToWord(model.アンカ荷重(EanchorAreaDetail.横土中));
            tb[ins, 4].WD = PmAnchorBolt.τ.ToWord(anset[EanchorAreaDetail.横土中].τ);
            tb[ins, 2].WD = "破断検討";
            tb[ins, 5].WD = Judge.ToWord(model.結果_アンカ破断(EanchorAreaDetail.横土中));

            return tb;
        }
        #endregion
    }

}
