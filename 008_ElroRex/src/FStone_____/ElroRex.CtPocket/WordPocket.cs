/*
 * Writes the calculation report for a pocket-type rockfall net into a Word document through the
 * WordBase writing members (LN, HD, NewLine, Indent), taking every value and judgement from the
 * ModelPocket given to the constructor. 計算書 writes the full report in a fixed order: target stone,
 * the breakdown of absorbable energy ET, the energy check, the rope safety factors, the anchor
 * shear check and, when the flag is set, the anchor pull-out check. 計算一覧 writes the same
 * judgements as one summary table. Headings are numbered by Number, which is cleared once and
 * advanced with Next; Sub and Up nest it, and NumLa numbers the items below those nested headings.
 * The anchor details are written by new WordAnchorBolt instances that share this Docx and model.
 */
using Symerix;
using BraleLio;
using ElroRex.Parts;

namespace ElroRex.CtPocket
{
    /// <summary>
    /// ポケット式落石防護網の計算書
    /// </summary>
    public class WordPocket : ElroRex.WordBase
    {
        /// <summary>
        /// The only data source for every section; it is set once in the constructor and never
        /// replaced.
        /// </summary>
        private readonly ModelPocket model;

        public WordPocket(Docx docx, ModelPocket project) : base(docx)
        {
            model = project;
        }

        #region 計算書
        /// <summary>
        /// Stops after a red warning when no target stone is set, because the message check and the
        /// later sections read TargetStone.
        /// </summary>
        public override void 計算書(StoneClass sc)
        {
            if (model.TargetStone == null)
            {
                LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
                return;
            }

            // When the StoneClass reports a message for this stone's Id, its text is written
            // right-justified before the title.
            if (sc.IsMessage(model.TargetStone.Id))
            {
                Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                LN = sc.GetClassString_ForWord(model.TargetStone.Id);
            }

            LN = "ポケット式落石防護網の設計計算";
            NewLine();
            // Resets heading numbers so the section titles run in order: ET is the first, then
            // Next gives energy 2, ropes 3, anchor shear 4 and pull-out 5.
            Number.ClearNumber();
            対象岩塊記載();
            NewLine();
            〇1可能吸収エネルギ_ET_の算定();
            NewPage();
            Number.Next();
            〇1エネルギーの検討();
            NewLine();
            Number.Next();
            〇1ワイヤロープの検討();
            NewPage();
            Number.Next();
            〇1アンカーの破断検討();
            // Without Flg引抜検討行う, the report ends after the anchor shear check.
            if (model.Anchorbolts.Flg引抜検討行う)
            {
                NewPage();
                Number.Next();
                〇1アンカーの引抜検討();
            }
        }

        /// <summary>
        /// 対象岩塊
        /// </summary>
        public void 対象岩塊記載()
        {
            // Checks for null again because this public method can also be called on its own.
            var stone = model.TargetStone;
            if (stone == null)
            {
                LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
                return;
            }
            // Tab stops line up the label, symbol, colon and value columns of the three lines
            // below.
            ParContTabStop(2500, 3000, 3400);
            LN = "対象岩塊番号`{t}`{t}：`{t}" + stone.StoneNo;
            LN = "落石重量`{t}Ｗ`{t}：`{t}" + PmStone.Weight.ToWord(stone.Weight) + " kN";
            LN = "落石エネルギー`{t}Ｅ`{_|Ｗ}`{t}：`{t}" + PmPocket.EW.ToWord(model.EW) + " kJ";
        }

        /// <summary>
        /// 1.　可能吸収エネルギー：ＥＴ
        /// </summary>
        public void 〇1可能吸収エネルギ_ET_の算定()
        {
            // Title takes the current Number value, so 計算書 must have cleared or advanced Number
            // before this call.
            HD = Number.Title("可能吸収エネルギー：Ｅ`{_|Ｔ}");
            NewLine();
            Indent();
            ParContTabStop(400, 800);
            // The EL term is listed here in every case, but its own block below is written only
            // when EnumEL is not エネルギー差考慮無.
            LN = "Ｅ`{_|Ｔ}`{t}＝`{t}Ｅ`{_|Ｎ} ＋ Ｅ`{_|Ｒ} ＋ Ｅ`{_|Ｐ} ＋ Ｅ`{_|ＨＲ} ＋ Ｅ`{_|Ｌ}";
            NewLine();

            LN = "金網の吸収エネルギー：Ｅ`{_|Ｎ}";
            Indent();
            // With no target stone the diameter is written as VmD.NULL, so this line can still be
            // printed; the result shown is model.P as read from the model and is not recomputed
            // from the factors shown.
            LN = "Ｐ`{t}＝`{t}1.5 × Ｄ × ｐ ＝ 1.5 × " + PmStone.Diameter.ToWord(model.TargetStone == null ? VmD.NULL : model.TargetStone.Diameter)
               + " × " + PmPocket.P.ToWord(model.p) + "`{t}＝ " + PmPocket.P.ToWord(model.P) + " kN";
            // Worked example: with P = 36 and h = 2 the line reads 0.22 × 36 × 2, and model.EN
            // should be 15.84 kJ.
            LN = "Ｅ`{_|Ｎ}`{t}＝`{t}0.22 × Ｐ × ｈ ＝ 0.22 × " + PmPocket.P.ToWord(model.P) + " × " + PmPocket.h.ToWord(model.h)
               + "`{t}＝ " + PmPocket.EN.ToWord(model.EN) + " kJ";
            UnIndent();
            NewLine();

            LN = "横ロープの吸収エネルギー：Ｅ`{_|Ｒ}";
            Indent();
            LN = "Ｒ`{t}＝`{t}Ｐ ／ 2 ＝ " + PmPocket.R.ToWord(model.R) + " kN";
            // T is the solved value the model holds; the bracketed text only states the conditions
            // it meets.
            LN = "Ｔ`{t}＝`{t}" + PmPocket.T.ToWord(model.T) + " kN`{t}(sinθ ＝ Ｒ／Ｔ、cosθ ＝ ｌ／(ｌ＋Ｔ・Ｌ／(Ｅ・Ａ`{_|ｈ})) を満たす値)";
            LN = "Ｅ`{_|Ｒ}`{t}＝`{t}2Ｌ ／ (2Ｅ・Ａ`{_|ｈ}) × (Ｔ`{^|2} － Ｔ`{_|0}`{^|2})`{t}＝ " + PmPocket.ER.ToWord(model.ER) + " kJ";
            LN = "`{t}Ｌ ＝ " + PmPocket.L.ToWord(model.L) + " m、Ｔ`{_|0} ＝ " + PmPocket.T0.ToWord(model.T0) + " kN";
            UnIndent();
            NewLine();

            // EP is printed as a single value with no formula.
            LN = "補強鋼材の吸収エネルギー：Ｅ`{_|Ｐ}`{t}＝`{t}" + PmPocket.EP.ToWord(model.EP) + " kJ";
            NewLine();

            LN = "吊ロープの吸収エネルギー：Ｅ`{_|ＨＲ}";
            Indent();
            // T_HR = R / sin β'; the angle is printed in degrees.
            LN = "Ｔ`{_|ＨＲ}`{t}＝`{t}Ｒ ／ sinβ' ＝ " + PmPocket.R.ToWord(model.R) + " ／ sin" + PmPocket.Betap.ToWord(model.Betap)
               + "°`{t}＝ " + PmPocket.THR.ToWord(model.THR) + " kN";
            LN = "Ｅ`{_|ＨＲ}`{t}＝`{t}ｌ`{_|Ｒ} × (Ｔ`{_|ＨＲ}`{^|2} － Ｔ`{_|0d}`{^|2}) ／ (Ｅ・Ａ`{_|ｖ})`{t}＝ " + PmPocket.EHR.ToWord(model.EHR) + " kJ";
            LN = "`{t}ｌ`{_|Ｒ} ＝ " + PmPocket.lR.ToWord(model.lR) + " m、Ｔ`{_|0d} ＝ " + PmPocket.T0d.ToWord(model.T0d) + " kN";
            UnIndent();
            NewLine();

            if (model.EnumEL != EelMethod.エネルギー差考慮無)
            {
                LN = "金網横2本の吸収エネルギー格差：Ｅ`{_|Ｌ}";
                Indent();
                LN = "Ｅ`{_|Ｌ}`{t}＝`{t}ｍ`{_|2} ／ (ｍ`{_|1} ＋ ｍ`{_|2}) × Ｅ`{_|Ｗ}`{t}＝ " + PmPocket.EL.ToWord(model.EL) + " kJ";
                UnIndent();
                NewLine();
            }

            LN = "Ｅ`{_|Ｔ}`{t}＝`{t}" + PmPocket.ET.ToWord(model.ET_pre) + " kJ";
            // The cap line appears only when FlgEtLimit150 is set and ET_pre is above 150. For
            // example, ET_pre = 180 adds the line with the adopted model.ET, and ET_pre = 140
            // prints nothing more; the energy check then uses model.ET.
            if (model.FlgEtLimit150 && model.ET_pre > 150)
                LN = "`{t}`{t}150 kJ を上限とするので、Ｅ`{_|Ｔ} ＝ " + PmPocket.ET.ToWord(model.ET) + " kJ";
            // Closes the Indent opened right after the title; the inner Indent/UnIndent pairs are
            // already balanced.
            UnIndent();
        }

        /// <summary>
        /// 2.　エネルギーの検討
        /// </summary>
        public void 〇1エネルギーの検討()
        {
            HD = Number.Title("エネルギーの検討");
            NewLine();
            Indent();
            LN = "落石エネルギーＥ`{_|Ｗ}が可能吸収エネルギーＥ`{_|Ｔ}以下であればよい。";
            NewLine();
            // Impossible prints only a red marker with no values; Good and NoGood print EW and ET
            // with the comparison sign that matches.
            switch (model.結果_Energy)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good:
                    LN = "Ｅ`{_|Ｗ} ≦ Ｅ`{_|Ｔ}`{t}[ " + PmPocket.EW.ToWord(model.EW) + " ≦ " + PmPocket.ET.ToWord(model.ET) + " ]`{t}…`{t}`{c(blue)|OK}";
                    break;
                case EJudge.NoGood:
                    LN = "Ｅ`{_|Ｗ} ＞ Ｅ`{_|Ｔ}`{t}[ " + PmPocket.EW.ToWord(model.EW) + " ＞ " + PmPocket.ET.ToWord(model.ET) + " ]`{t}…`{t}`{c(red)|OUT}";
                    break;
            }
            UnIndent();
        }

        /// <summary>
        /// 3.　ワイヤロープの検討
        /// </summary>
        public void 〇1ワイヤロープの検討()
        {
            HD = Number.Title("ワイヤロープの検討");
            NewLine();
            Indent();
            LN = "横ロープ`{t}" + model.WireropeHName;
            // Safety factor is the breaking load Tb over the rope tension T, printed next to its
            // allowable value and the model's judgement.
            LN = "安全率 ＝ Ｔ`{_|ｂ} ／ Ｔ ＝ " + PmPocket.横ロープ安全率.ToWord(model.横ロープ安全率)
               + "`{t}許容値 " + PmPocket.横ロープ安全率.ToWord(model.横ロープ安全率_許容値) + "`{t}…`{t}" + Judge.ToWord(model.結果_WireropeH);
            NewLine();
            LN = "吊ロープ`{t}" + model.WireropeVName;
            LN = "安全率 ＝ Ｔ`{_|ｂ} ／ Ｔ`{_|ＨＲ} ＝ " + PmPocket.吊ロープ安全率.ToWord(model.吊ロープ安全率)
               + "`{t}許容値 " + PmPocket.吊ロープ安全率.ToWord(model.吊ロープ安全率_許容値) + "`{t}…`{t}" + Judge.ToWord(model.結果_WireropeD);
            UnIndent();
        }
        #endregion

        #region アンカーの破断検討
        /// <summary>
        /// Number.Sub opens a nested level for the three subsections (allowable shear, load,
        /// result), and Number.Up(1) at the end returns to the top level so the next Number.Next in
        /// 計算書 carries on there.
        /// </summary>
        public void 〇1アンカーの破断検討()
        {
            HD = Number.Title("アンカーの検討");
            NewLine();
            Indent();
            Number.Sub();
            HD = Number.Title("許容せん断力：τ");
            NewLine();
            Indent();
            // Each call makes a new WordAnchorBolt on GetDocx(), so its text is written into this
            // same document at the current position.
            new WordAnchorBolt(GetDocx(), model).許容せん断力(model.Anchorbolts);
            UnIndent();
            NewLine();
            Number.Next();
            HD = Number.Title("荷重");
            NewLine();
            Indent();
            // Restarts NumLa so the load items are numbered from the beginning.
            NumLa.ClearNumber();
            new WordAnchorBolt(GetDocx(), model).アンカー荷重(model);
            UnIndent();
            NewLine();
            Number.Next();
            HD = Number.Title("アンカーの検討結果");
            NewLine();
            Indent();
            LN = "荷重が許容せん断力 τ以下であればよい。";
            NewLine();
            new WordAnchorBolt(GetDocx(), model).アンカー破断照査(model);
            NewLine();
            // The closing sentence follows 結果_破断検討(model), which is evaluated here apart from the
            // table WordAnchorBolt wrote above.
            switch (model.Anchorbolts.結果_破断検討(model))
            {
                case EJudge.Impossible: LN = "よって、検討の結果は出せず、安全とはいえない。"; break;
                case EJudge.Good: LN = "よって、せん断方向の荷重に対して安全である。"; break;
                case EJudge.NoGood: LN = "よって、せん断方向の荷重に対して安全ではない。"; break;
            }
            UnIndent();
            Number.Up(1);
            // Matches the Indent right after the section title.
            UnIndent();
        }
        #endregion

        #region アンカーの引抜検討
        public void 〇1アンカーの引抜検討()
        {
            HD = Number.Title("アンカーボルトの引抜検討");
            NewLine();
            Indent();
            // IndentFirstLine is set again before each of the two paragraphs.
            IndentFirstLine = 120;
            LN = "アンカーボルトの引抜きに対する検討を行う。";
            IndentFirstLine = 120;
            LN = "なお検討方法は「道路土工　切土工・斜面安定工指針（平成21年度版）」(日本道路協会)に準じて行う。";
            NewLine();
            // Nested numbering for the force, resistance and result subsections; this section ends
            // without Number.Up.
            Number.Sub();
            HD = Number.Title("引抜力：Ｔ`{_|ｖ}");
            NewLine();
            Indent();
            new WordAnchorBolt(GetDocx(), model).アンカ引抜力(model);
            UnIndent();
            NewLine();
            Number.Next();
            HD = Number.Title("引抜抵抗力：Ｔ`{_|pa}");
            NewLine();
            Indent();
            LN = "引抜抵抗力は、許容付着力と不動地山の有効定着長によって算出する。";
            NewLine();
            // Restarts NumLa for the three bond items: ground/grout, bolt/grout and resistance.
            NumLa.ClearNumber();
            HD = NumLa.Title("地山と注入材の許容付着力：ｔ`{_|pa}");
            Indent();
            FM = "ｔ_{pa} ＝ @frac{τ_{pa} × π × Ｄ}{Ｆ_{sa}}";
            // Writes the formula in FM, then three blank lines before the values WordAnchorBolt
            // writes.
            WriteFM(1000);
            NewLine(3);
            new WordAnchorBolt(GetDocx(), model).地山注入材許容付着力(model);
            UnIndent();
            NumLa.Next();
            HD = NumLa.Title("アンカーボルトと注入材の許容付着力：ｔ`{_|ca}");
            Indent();
            LN = "ｔ`{_|ca} ＝ τ`{_|ca} × π × d";
            new WordAnchorBolt(GetDocx(), model).アンカ注入材許容付着力(model);
            UnIndent();
            NumLa.Next();
            HD = NumLa.Title("引抜抵抗力：Ｔ`{_|pa}");
            Indent();
            LN = "Ｔ`{_|pa} ＝ Ｌ × ｔ`{_|a}";
            // Worked example: t_pa = 30 and t_ca = 25 give t_a = 25, and with L = 2 that gives
            // T_pa = 2 × 25 = 50.
            LN = "ただし許容付着力 ｔ`{_|a} は、ｔ`{_|pa} とｔ`{_|ca}のうち、小さい方の値を採用する。";
            new WordAnchorBolt(GetDocx(), model).引抜抵抗力の算出(model);
            UnIndent();
            // Closes the Indent opened under the resistance heading; the one just before closes
            // the third item.
            UnIndent();
            NewLine();
            Number.Next();
            HD = Number.Title("アンカーボルトの引抜検討結果");
            NewLine();
            Indent();
            LN = "引抜力が引抜抵抗力以下であればよい。";
            new WordAnchorBolt(GetDocx(), model).検討結果(model);
            NewLine();
            switch (model.Anchorbolts.結果_引抜検討(model))
            {
                case EJudge.Impossible: LN = "よって、引抜検討の結果は出せず、安全とはいえない。"; break;
                case EJudge.Good: LN = "よって、引抜きに対して安全である。"; break;
                case EJudge.NoGood: LN = "よって、引抜きに対して安全ではない。"; break;
            }
            UnIndent();
            // The two UnIndents close the result subsection and then the section title.
            UnIndent();
        }
        #endregion

        #region 計算一覧
        /// <summary>
        /// Writes a one-table summary with the same null guard and stone message as 計算書.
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
            LN = "ポケット式落石防護網の計算一覧`{t}岩塊番号:" + model.TargetStone.StoneNo
                + "`{t}Ｗ = " + PmStone.Weight.ToWord(model.TargetStone.Weight) + " kN";
            NewLine();
            LN = "■計算結果";
            // Row 0 of the frame is left to 計算結果枠; the four data rows start at ins = 1. Columns
            // are name (cells 0–1 merged), item, computed value, allowable value and judgement.
            var tb = 計算結果枠(4);
            int ins = 1;
            tb[ins, 0].WD = "エネルギー";
            tb.HorizontalMerge(ins, 0, 2);
            tb[ins, 2].WD = "吸収エネルギー";
            tb[ins, 3].WD = PmPocket.EW.ToWord(model.EW);
            tb[ins, 4].WD = PmPocket.ET.ToWord(model.ET);
            tb[ins, 5].WD = Judge.ToWord(model.結果_Energy);
            ins++;
            tb[ins, 0].WD = "横ロープ";
            tb.HorizontalMerge(ins, 0, 2);
            tb[ins, 2].WD = "安全率";
            tb[ins, 3].WD = PmPocket.横ロープ安全率.ToWord(model.横ロープ安全率);
            tb[ins, 4].WD = PmPocket.横ロープ安全率.ToWord(model.横ロープ安全率_許容値);
            tb[ins, 5].WD = Judge.ToWord(model.結果_WireropeH);
            ins++;
            tb[ins, 0].WD = "吊ロープ";
            tb.HorizontalMerge(ins, 0, 2);
            tb[ins, 2].WD = "安全率";
            tb[ins, 3].WD = PmPocket.吊ロープ安全率.ToWord(model.吊ロープ安全率);
            tb[ins, 4].WD = PmPocket.吊ロープ安全率.ToWord(model.吊ロープ安全率_許容値);
            tb[ins, 5].WD = Judge.ToWord(model.結果_WireropeD);
            ins++;
            tb[ins, 0].WD = "アンカー";
            tb.HorizontalMerge(ins, 0, 2);
            tb[ins, 2].WD = "破断・引抜";
            // The anchor row has no values, only the two judgements combined by Judge.Counter; the
            // pull-out result is included even when Flg引抜検討行う is off.
            tb[ins, 5].WD = Judge.ToWord(Judge.Counter(model.Anchorbolts.結果_破断検討(model), model.Anchorbolts.結果_引抜検討(model)));
            Table(tb);
        }
        #endregion
    }
}
