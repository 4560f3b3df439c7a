/*
 * Writes the wire-rope anchoring design into a Word document for the model's target stone. 計算書
 * builds the detailed calculation report and 計算一覧 builds the summary with two tables. Each section
 * looks up the OneWire record for model.TargetStone and prints values already stored on it as
 * formula lines, so the class formats results rather than computing them. Sections share the
 * document cursor, the Indent/UnIndent level and the Number heading counter, so they must be
 * called in the order the two entry points use. Only the entry points check for a missing target
 * stone.
 */
namespace ElroRex.CtWireR {
    public class WordWireR : WordBase {
        private readonly ModelWireR model;
        /// <summary>
        /// The project model is kept as the single source of the target stone and its OneWire data,
        /// and every section reads from it.
        /// </summary>
        public WordWireR(BraleLio.Docx docx, ModelWireR project) : base(docx) {
            model = project;
            return;
        }

        #region 計算書

        /// <summary>
        /// 張力計算書
        /// </summary>
        public override void 計算書(StoneClass sc) {
            // This null guard exists only here and in 計算一覧. The section methods dereference
            // model.TargetStone.Id directly, so calling one with no target set throws a
            // NullReferenceException.
            if(model.TargetStone == null) {
                LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
                return;
            }
            // The classification text is written right-aligned above the title, and only when sc
            // reports a message for this stone's id.
            if(sc.IsMessage(model.TargetStone.Id)) {
                Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                LN = sc.GetClassString_ForWord(model.TargetStone.Id);
            }

            OneWire o = model.OneWires.GetByStoneId(model.TargetStone.Id);
            // These tab stops place the stone number and the weight on the title line; each `{t}
            // marker jumps to the next stop.
            ParContTabStop(new int[] { 4200, 4800, 5300, 6000 });
            LN = "ワイヤロープ掛工の設計計算"
                + "`{t}"
                + "岩塊番号:" + o.Stone.StoneNo
                + "`{t}`{t}"
                + "W = " + PmStone.Weight.ToWord(o.Stone.Weight)
                + " kN"
                ;

            // Sections run in this order: design conditions, then the support wire rope, then the
            // rock bolt.
            〇1設計条件();
            // 〇1設計条件 leaves the heading counter one level down after calling Number.Sub.
            // Number.Up(1) returns it to the top level so that Next numbers the next chapter, not
            // another subsection.
            Number.Up(1);
            Number.Next();
            NewPage();

            〇1支保ワイヤロープの設計();
            NewPage();

            Number.Next();
            〇1ロックボルトの設計();
            return;
        }
        /// <summary>
        /// Writes the numbered heading and then moves the counter down with Number.Sub. Each later
        /// 〇2 section is preceded by Number.Next so its subsection numbers run in sequence.
        /// </summary>
        public void 〇1設計条件() {
            NewLine(1);
            HD = Number.Title("設計条件");
            Number.Sub();
            NewLine(1);
            Indent();
            〇2部材();
            Number.Next();
            〇2斜面条件();
            NewLine(1);
            Number.Next();
            〇2設計水平震度();
            NewPage();
            Number.Next();
            〇2落石条件();
            Number.Next();
            〇2抑止力();
            return;
        }
        /// <summary>
        /// 部材
        /// </summary>
        public void 〇2部材() {
            HD = Number.Title("部材");
            OneWire o = model.OneWires.GetByStoneId(model.TargetStone.Id);
            Indent();
            // Item labels for the bullet-level entries are separate from the chapter Number
            // counter. Level 0 labels use the "{0})" format and advance with it.Next().
            BraleLio.ItemNumber it = new BraleLio.ItemNumber(10);
            it[0].CharKind = BraleLio.EnumberChar.Chi;
            it[0].FormatStr = "{0})";
            LN = it.Title("ワイヤロープ");
            Indent();
            LN = "規格`{t}" + o.WireropeName;
            // The breaking load Tb shown here is the same value later divided by Fs in the
            // wire-rope check.
            LN = "破断荷重`{t}" + "Ｔ`{_|ｂ}`{t}＝`{t}" + Parts.PmWirerope.BreakingLoad.ToWord(o.Tb) + "`{t}kN";
            UnIndent();
            it.Next();

            LN = it.Title("ロックボルト");
            Indent();
            LN = "材質`{t}" + o.Common.RebarName;
            LN = "許容引張応力度(常時)`{t}" + "σ`{_|sa1}`{t}＝`{t}" + PmWireR.SigmaSa1.ToWord(o.Common.SigmaSa1) + "`{t}N/mm`{^|2}";
            LN = "許容引張応力度(地震時)`{t}" + "σ`{_|sa2}`{t}＝`{t}" + PmWireR.SigmaSa2.ToWord(o.Common.SigmaSa2) + "`{t}N/mm`{^|2}";
            UnIndent();
            it.Next();

            LN = it.Title("注入材");
            Indent();
            LN = "設計基準強度`{t}" + "σ`{_|ck}`{t}＝`{t}" + Parts.PmConcrete.BasisStrength.ToWord(o.Common.SigmaCk) + "`{t}N/mm`{^|2}";
            LN = "許容付着応力度`{t}" + "τ`{_|ca}`{t}＝`{t}" + Parts.PmConcrete.AdhesionStress.ToWord(o.Common.Tauca) + "`{t}N/mm`{^|2}";
            UnIndent();

            NewLine(1);

            UnIndent();
            return;
        }
        /// <summary>
        /// 斜面条件
        /// </summary>
        public void 〇2斜面条件() {
            HD = Number.Title("斜面条件");

            Indent();
            OneWire o = model.OneWires.GetByStoneId(model.TargetStone.Id);
            LN = "極限周面摩擦抵抗`{t}" + "τ`{_|pa}`{t}＝`{t}" + Parts.PmTaupa.Value.ToWord(o.Taupa) + "`{t}N/mm`{^|2}";
            // The friction flag only switches what is shown: the μ value when friction is
            // considered, otherwise a "not considered" line. The same flag also picks the
            // sliding-force formula in 〇2抑止力.
            if(o.Common.Flg地山岩塊摩擦考慮) {
                LN = "地山と岩塊の摩擦力`{t}" + "μ`{t}＝`{t}" + PmWireR.MuWire.ToWord(o.Common.MuWire);
            }
            else {
                LN = "地山と岩塊の摩擦力`{t}" + "考慮しない";
            }
            UnIndent();
            return;
        }
        /// <summary>
        /// 設計水平震度
        /// </summary>
        public void 〇2設計水平震度() {
            HD = Number.Title("設計水平震度");
            Indent();
            OneWire o = model.OneWires.GetByStoneId(model.TargetStone.Id);
            LN = "設計水平震度`{t}" + "kh`{t}＝`{t}" + PmWireR.kh.ToWord(o.Common.kh);
            UnIndent();
            return;
        }
        /// <summary>
        /// 落石条件
        /// </summary>
        public void 〇2落石条件() {
            HD = Number.Title("落石条件");
            Indent();
            OneWire o = model.OneWires.GetByStoneId(model.TargetStone.Id);
            BraleLio.ItemNumber it = new BraleLio.ItemNumber(10);
            it[0].CharKind = BraleLio.EnumberChar.Chi;
            it[0].FormatStr = "{0})";

            // The item labels restart so that this section's first entry gets the first label.
            it.ClearNumber();
            LN = it.Title("岩塊重量");
            Indent();
            // 1)岩塊重量
            new WordStone(GetDocx()).岩塊重量計算(o.Stone);
            UnIndent();

            it.Next();
            NewLine(1);
            // These tab stops align the symbol, the equals sign and the value on the α and θ lines
            // below.
            ParContTabStop(new int[] { 2100, 2700, 3200, 3900 });
            LN = it.Title("岩塊底面勾配");
            Indent();
            LN = "`{t}" + "α`{t}＝`{t}" + PmStone.BottomSlope.ToWord(o.Stone.BottomSlope) + "`{t}°";
            UnIndent();

            it.Next();
            NewLine(1);
            LN = it.Title("ワイヤロープ取付角度");
            Indent();
            LN = "`{t}" + "θ`{t}＝`{t}" + PmWireR.Thita.ToWord(o.Common.Thita) + "`{t}°";
            UnIndent();

            NewLine(1);
            string path = PathRes("Wire_αθ.svg");
            ImageLn(path, BraleLio.Emu.inch(0.40f), BraleLio.Emu.inch(5.0f), BraleLio.Emu.inch(1.25f));
            NewLine(7);

            UnIndent();
            return;
        }
        /// <summary>
        /// 抑止力：Ｐ_sd
        /// </summary>
        public void 〇2抑止力() {
            HD = Number.Title("抑止力：Ｐ`{_|sd}");
            Indent();
            OneWire o = model.OneWires.GetByStoneId(model.TargetStone.Id);
            BraleLio.ItemNumber it = new BraleLio.ItemNumber(10);
            it[0].CharKind = BraleLio.EnumberChar.Chi;
            it[0].FormatStr = "{0})";
            ParContTabStop(new int[] { 2100, 2700, 3200, 3900 });

            it.ClearNumber();
            LN = it.Title("滑落時荷重");
            Indent();
            // With friction, the text shows S = W(sinα − μ·cosα). For example W = 100 kN, α = 30°,
            // μ = 0.5 gives 100 × (0.5 − 0.433) ≈ 6.7 kN. Without friction it shows S = W·sinα =
            // 50 kN. Only the formula text is built here; the result is o.S.
            if(o.Common.Flg地山岩塊摩擦考慮) {
                LN = "すべり力`{t}" + "Ｓ`{t}＝`{t}" + "W × ( sinα - μ×cosα )";
                LN = "`{t}`{t}＝`{t}" + PmStone.Weight.ToWord(o.Stone.Weight) + " × ( sin " + PmStone.BottomSlope.ToWord(o.Stone.BottomSlope) + "° - " + PmWireR.MuWire.ToWord(o.Common.MuWire) + " × cos" + PmStone.BottomSlope.ToWord(o.Stone.BottomSlope) + "°)";
            }
            else {
                LN = "すべり力`{t}" + "Ｓ`{t}＝`{t}" + "W × sinα";
                LN = "`{t}`{t}＝`{t}" + PmStone.Weight.ToWord(o.Stone.Weight) + " × sin " + PmStone.BottomSlope.ToWord(o.Stone.BottomSlope) + "°";
            }
            // The final value is printed from the stored o.S, whatever branch produced the formula
            // text above.
            LN = "`{t}`{t}＝`{t}" + PmWireR.S.ToWord(o.S) + " kN";
            string path = PathRes("Wire_抑止力.svg");
            // The image height comes from Size2F(400, 300).PropHeight(2.0f), which ties it to the
            // 400×300 figure proportions and the 2.0 inch width.
            ImageLn(path, BraleLio.Emu.inch(3.6f), BraleLio.Emu.inch(2.0f), BraleLio.Emu.inch(new Symerix.Size2F(400, 300).PropHeight(2.0f)));

            NewLine(1);
            // The resisting force is the sliding force over cosα. Continuing the frictionless
            // example, 50 ÷ cos30° ≈ 57.7 kN, read from o.Ps.
            LN = "抑止力`{t}" + "Ｐ`{_|ｓ}`{t}＝`{t}" + "S ÷ cosα";
            LN = "`{t}`{t}＝`{t}" + PmWireR.S.ToWord(o.S) + " ÷ cos " + PmStone.BottomSlope.ToWord(o.Stone.BottomSlope) + "°";
            LN = "`{t}`{t}＝`{t}" + PmWireR.Ps.ToWord(o.Ps) + " kN";
            UnIndent();

            NewLine(1);
            it.Next();
            LN = it.Title("地震荷重");
            // The seismic load is kh × W; for example kh = 0.2 and W = 100 kN give 20 kN, read
            // from o.Pse.
            LN = "`{t}" + "Ｐ`{_|se}`{t}＝`{t}" + "kh × W";
            LN = "`{t}`{t}＝`{t}" + PmWireR.kh.ToWord(o.Common.kh) + " × " + PmStone.Weight.ToWord(o.Stone.Weight);
            LN = "`{t}`{t}＝`{t}" + PmWireR.Pse.ToWord(o.Pse) + " kN";

            NewLine(1);
            // Ps and Pse are compared only to choose the wording (≧ or ＜). Both branches print the
            // stored o.Psd as the design load. If either value is null by VmD.IsNull, only the
            // "cannot be determined" line is written. With Ps = 57.7 and Pse = 20, the first
            // branch is taken.
            double ps = o.Ps, pse = o.Pse;
            if(!Symerix.VmD.IsNull(ps) && !Symerix.VmD.IsNull(pse)) {
                if(ps >= pse) {
                    LN = "Ｐ`{_|ｓ} ≧ Ｐ`{_|se}のため、設計荷重" + "`{t}" + "Ｐ`{_|sd}`{t}＝`{t}" + PmWireR.Psd.ToWord(o.Psd) + " kN とする。";
                }
                else { //ps < pse
                    LN = "Ｐ`{_|ｓ} ＜ Ｐ`{_|se}のため、設計荷重" + "`{t}" + "Ｐ`{_|sd}`{t}＝`{t}" + PmWireR.Psd.ToWord(o.Psd) + " kN とする。";
                }
            }
            else {
                LN = "不定値があるため、設計荷重は決定できない。";
            }

            UnIndent();
            UnIndent();
            return;
        }
        /// <summary>
        /// 支保ワイヤロープの設計
        /// </summary>
        public void 〇1支保ワイヤロープの設計() {
            HD = Number.Title("支保ワイヤロープの設計");
            Indent();
            OneWire o = model.OneWires.GetByStoneId(model.TargetStone.Id);
            NewLine(1);

            // 最初の文章
            string line;
            // The intro sentence shows the rope name, breaking load, count n and safety factor Fs,
            // all used by the tension formula and the check below.
            line = "ワイヤロープは " + o.WireropeName + " [ 破断荷重:" + Parts.PmWirerope.BreakingLoad.ToWord(o.Tb);
            line += " kN ] をｎ＝" + PmWireR.WireropeNumber.ToWord(o.WireropeNumber) + "本使用し";
            line += "安全率を" + PmWireR.WireropwFs.ToWord(o.Common.WireropeFs) + "とする。";
            LN = line;

            // 支保ワイヤロープの張力式
            line = "Ｔ ＝  @frac{P_{sd}}{2n×sinθ} ＝ ";
            line += "@frac{" + PmWireR.Psd.ToWord(o.Psd) + "}";
            line += "{2×" + PmWireR.WireropeNumber.ToWord(o.WireropeNumber) + "×sin" + PmWireR.Thita.ToWord(o.Common.Thita) + "°}";
            line += "  ＝  " + PmWireR.T.ToWord(o.T) + " kN";
            FormulaLn(line, BraleLio.Emu.inch(0.18f));

            NewLine(1);
            NewLine(1);
            TabStop(new int[] { 4800, 5300 });
            Indent();
            // The allowable tension Tb ÷ Fs is the only value computed in this class. For example
            // Tb = 150 kN and Fs = 3 gives 50 kN.
            double t = o.Tb, fs = o.Common.WireropeFs;
            // The verdict comes from the stored o.結果_ワイヤロープ照査; this code only picks the matching
            // text and comparison sign. An enum value outside these four cases writes no line.
            switch(o.結果_ワイヤロープ照査) {
                case EJudge.Impossible:
                    LN = "`{c(red)|照査不能}";
                    break;
                case EJudge.Good:
                    line = "T ≦ Ｔ`{_|ｂ} ÷ Fs ＝ ";
                    line += PmWireR.Tb.ToWord(o.Tb) + " ÷ " + PmWireR.WireropwFs.ToWord(o.Common.WireropeFs);
                    line += " ＝ " + PmWireR.T.ToWord(t / fs) + " kN`{t}...`{t}";
                    line += "`{c(blue)|OK}";
                    LN = line;
                    break;
                case EJudge.NoGood:
                    line = "Ｔ ＞ Ｔ`{_|ｂ} ÷ Fs ＝ ";
                    line += PmWireR.Tb.ToWord(o.Tb) + " ÷ " + PmWireR.WireropwFs.ToWord(o.Common.WireropeFs);
                    line += " = " + PmWireR.T.ToWord(t / fs) + " kN`{t}...`{t}";
                    line += "`{c(red)|OUT}";
                    LN = line;
                    break;
                case EJudge.Unnecessary:
                    LN = "`{c(blue)|照査不要}";
                    break;
            }

            UnIndent();

            NewLine(1);
            // These tab stops align the symbol and its description in the legend under the figure.
            ParContTabStop(new int[] { 400, 800 });
            string path = PathRes("Wire_固定.svg");
            ImageLn(path, BraleLio.Emu.inch(3.30f), BraleLio.Emu.inch(2.5f), BraleLio.Emu.inch(1.25f));
            LN = "ここに、";
            LN = "`{t}" + "Ｔ`{t}: ワイヤロープの張力";
            LN = "`{t}" + "ｎ`{t}: ワイヤロープの本数";
            LN = "`{t}" + "θ`{t}: ワイヤロープの固定角度";
            LN = "`{t}" + "Fs`{t}: 安全率";
            NewLine(1);

            UnIndent();
            return;
        }
        /// <summary>
        /// 横設ロックボルトの設計
        /// </summary>
        public void 〇1ロックボルトの設計() {
            // Lock-bolt design proceeds as planned safety factor, then allowable pull force (tpa,
            // tca, ta, Tsa), then acting tension TR, then the pull-out check. nmtab is the tab
            // stop shared by the item titles here and in both 〇2 sections called at the end.
            HD = Number.Title("ロックボルトの設計");
            Indent();
            NewLine(1);
            OneWire o = model.OneWires.GetByStoneId(model.TargetStone.Id);
            int nmtab = 4800;
            BraleLio.ItemNumber it = new BraleLio.ItemNumber(10);
            it[0].CharKind = BraleLio.EnumberChar.Chi;
            it[0].FormatStr = "{0})";

            ParContTabStop(new int[] { RSW_CNT, 1500, 1900 });
            LN = "ロックボルトの設計は切土補強土工の考え方(「道路土工-切土工・斜面安定工指針」参照)に準じて行うこととする。";
            NewLine(1);

            // Number.Sub moves the counter down for this chapter's subsections. The Number.Next
            // calls at 322, 373 and 376 step through them.
            Number.Sub(); TabStop(new int[] { nmtab });
            LN = Number.Title("極限周面摩擦抵抗の計画安全率：Ｆ`{_|sa}");
            Indent();
            LN = "計画安全率は以下のように定める。";
            LN = "`{t}" + "Ｆ`{_|sa}`{t}＝`{t}" + PmWireR.Fsa.ToWord(o.Common.Fsa);
            UnIndent();
            NewLine(1);

            Number.Next();
            LN = Number.Title("ロックボルトの許容引張力");
            Indent();

            // ｔｐａ
            TabStop(new int[] { nmtab });
            LN = it.Title("注入材と地山の許容付着力：ｔ`{_|pa}");
            Indent();
            // The bond between grout and ground is tpa = τpa·π·D ÷ Fsa, per unit length. For
            // example τpa = 0.3 N/mm², D = 65 mm, Fsa = 2.5 gives about 24.5 N/mm. N/mm and kN/m
            // are numerically equal, so the ≒ shows only the rounding of the stored tpa.
            LN = "`{t}ｔ`{_|pa}`{t}＝`{t}" + "τ`{_|pa}" + "  × π × Ｄ ÷ Fsa";
            LN = "`{t}`{t}＝`{t}" + Parts.PmTaupa.Value.ToWord(o.Taupa) + " × π × " + PmWireR.D.ToWord(o.D) + " ÷ " + PmWireR.Fsa.ToWord(o.Common.Fsa)
                + " ＝ " + PmWireR.tpaNpmm.ToWord(o.tpaNpmm) + " N/mm ≒ " + PmWireR.tpa.ToWord(o.tpa) + " kN/m";
            LN = "`{t}Ｄ`{t}:`{t}削孔径";
            LN = "`{t}τ`{_|pa}`{t}:`{t}極限周面摩擦抵抗";
            UnIndent();

            // ｔｃａ
            it.Next();
            TabStop(new int[] { nmtab });
            LN = it.Title("注入材とロックボルトの許容付着力：ｔ`{_|ca}");
            Indent();
            // The bond between grout and bolt is tca = τca·π·d with no safety factor. The note
            // below records the σck the τca value belongs to.
            LN = "`{t}ｔ`{_|ca}`{t}＝`{t}" + "τ`{_|ca}" + "  × π × ｄ";
            LN = "`{t}`{t}＝`{t}" + PmWireR.Tauca.ToWord(o.Common.Tauca) + " × π × " + PmWireR.d.ToWord(o.d)
                + " ＝ " + PmWireR.tcaNpmm.ToWord(o.tcaNpmm) + " N/mm ≒ " + PmWireR.tca.ToWord(o.tca) + " kN/m";
            LN = "`{t}τ`{_|ca}`{t}:`{t}注入材と異形鉄筋の極限周面摩擦抵抗(σ`{_|ck} ＝ " + PmWireR.SigmaCk.ToWord(o.Common.SigmaCk) + " N/mm`{^|2})";
            LN = "`{t}ｄ`{t}:`{t}ロックボルト径";

            UnIndent();

            // ta
            it.Next();
            TabStop(new int[] { nmtab });
            LN = it.Title("許容付着強度：ｔ`{_|a}");
            Indent();
            // The governing bond ta is the smaller of tpa and tca. The result shown is the stored
            // o.ta; the min() is not evaluated here.
            double tpa = o.tpa, tca = o.tca;
            LN = "`{t}ｔ`{_|a}`{t}＝`{t}" + "min( t`{_|pa}" + " , " + "t`{_|ca}" + " )" + " ＝ " + "min( " + PmWireR.tpa.ToWord(tpa) + " , " + PmWireR.tpa.ToWord(tca) + " ) ＝ " + PmWireR.ta.ToWord(o.ta) + " kN/m";
            UnIndent();


            // Tsa
            it.Next();
            TabStop(new int[] { nmtab });
            LN = it.Title("ロックボルトの許容引張力：Ｔ`{_|sa}");
            Indent();
            // The bolt's allowable tensile force is the normal-condition stress σsa1 times the
            // section area As, shown in N and in kN.
            LN = "`{t}Ｔ`{_|sa}`{t}＝`{t}σ`{_|sa1} × As ＝ "
                + PmWireR.SigmaSa1.ToWord(o.Common.SigmaSa1) + " × " + PmWireR.As.ToWord(o.As) + " ＝ " + PmWireR.TsaN.ToWord(o.TsaN) + " N ＝ " + PmWireR.Tsa.ToWord(o.Tsa) + " kN";
            LN = "`{t}As`{t}:`{t}ロックボルトの断面積";
            UnIndent();

            NewLine(1);
            UnIndent();

            Number.Next();
            〇2ロックボルトに作用する引張力(nmtab);

            Number.Next();
            〇2ロックボルトの引抜耐性判定(nmtab);

            UnIndent();
            UnIndent();
            return;
        }
        /// <summary>
        /// ロックボルトに作用する引張力：Ｔ_Ｒ
        /// </summary>
        /// <param name="nmtab"></param>
        public void 〇2ロックボルトに作用する引張力(int nmtab) {
            HD = Number.Title("ロックボルトに作用する引張力：Ｔ`{_|Ｒ}");
            TabStop(new int[] { nmtab });
            Indent();
            OneWire o = model.OneWires.GetByStoneId(model.TargetStone.Id);

            // The model flag selects the acting tension. When set, TR is the wire-rope tension o.T
            // itself. Otherwise the formula TR = Psd / (n × 2) is printed; for example Psd = 57.7
            // kN and n = 1 gives about 28.9 kN, read from o.TR.
            if(model.Flg引抜力を張力とする) {
                LN = "引張力にはワイヤロープの張力を用いる。";
                LN = "`{t}" + "Ｔ`{_|Ｒ}`{t}＝ Ｔ ＝ " + PmWireR.TR.ToWord(o.T) + " kN";

                NewLine(1);
            }
            else {
                FM = "Ｔ_Ｒ  ＝  @frac{Ｐ_{sd}}{n×2}"
                    + "  ＝  @frac{" + PmWireR.Psd.ToWord(o.Psd) + "}" + "{" + PmWireR.WireropeNumber.ToWord(o.WireropeNumber) + "  ×  2}"
                    + "  ＝  " + PmWireR.TR.ToWord(o.TR) + " kN";
                // The formula is written from FM at the given height. The NewLine(3) after it
                // leaves more room below than the one-line text branch does.
                WriteFM(BraleLio.Emu.inch(0.48f));
                NewLine(3);
            }

            UnIndent();
            return;
        }

        /// <summary>
        /// ロックボルトの引抜耐性判定
        /// </summary>
        /// <param name="nmtab"></param>
        public void 〇2ロックボルトの引抜耐性判定(int nmtab) {
            HD = Number.Title("ロックボルトの引抜耐性判定");
            Indent();
            OneWire o = model.OneWires.GetByStoneId(model.TargetStone.Id);

            BraleLio.ItemNumber it = new BraleLio.ItemNumber(10);
            it[0].CharKind = BraleLio.EnumberChar.Chi;
            it[0].FormatStr = "{0})";

            // Ｌ
            TabStop(new int[] { nmtab });
            LN = it.Title("必要ロックボルト長さ：Ｌ");
            // The required length is TR ÷ ta, shown as the raw Lcal and the adopted L. For example
            // 28.9 ÷ 24.5 ≈ 1.18 m; L is read from o.L rather than rounded here.
            FM = "Ｌ  =  @frac{T_R}{ta}"
                + "  ＝  @frac{" + PmWireR.TR.ToWord(o.TR) + "}" + "{" + PmWireR.ta.ToWord(o.ta) + "}"
                + "  ＝  " + PmWireR.Lcal.ToWord(o.Lcal) + "  m"
                + "  ≒  " + PmWireR.L.ToWord(o.L) + "  m"
                ;
            WriteFM(BraleLio.Emu.inch(0.60f));
            NewLine(1);

            // Ｔｐａ
            NewLine(1);
            it.Next();
            TabStop(new int[] { nmtab });
            LN = it.Title("ロックボルトの許容引張耐力：T`{_|pa}");
            Indent();
            // The bolt's pull-out capacity is min(ta × L, Tsa), using the adopted L rather than
            // Lcal.
            LN = "`{t}Ｔ`{_|pa}`{t}＝`{t}" + "min( " + "ta × Ｌ" + " , " + "Ｔ`{_|sa}" + " )"
                + "  ＝  " + "min( " + PmWireR.ta.ToWord(o.ta) + "×" + PmWireR.L.ToWord(o.L) + " , " + PmWireR.Tsa.ToWord(o.Tsa) + " )"
                + "  ＝  " + PmWireR.Tpa.ToWord(o.Tpa) + " kN";
            UnIndent();

            // 判定
            it.Next();
            LN = it.Title("ロックボルトの引抜耐性判定");
            Indent();
            ParContTabStop(new int[] { 400, 900, 1300, 4000 });
            // As with the wire rope, the verdict text follows the stored o.結果_ロックボルト照査. A value
            // outside the four cases writes nothing.
            switch(o.結果_ロックボルト照査) {
                case EJudge.Impossible:
                    LN = "`{c(red)|照査不能}";
                    break;
                case EJudge.Good:
                    LN = "`{t}" + "Ｔ`{_|Ｒ}`{t}≦`{t}Ｔ`{_|pa}`{t}...`{t}" + "`{c(blue)|OK}";
                    break;
                case EJudge.NoGood:
                    LN = "`{t}" + "Ｔ`{_|Ｒ}`{t}＞`{t}Ｔ`{_|pa}`{t}...`{t}" + "`{c(red)|OUT}";
                    break;
                case EJudge.Unnecessary:
                    LN = "`{c(blue)|照査不要}";
                    break;
            }


            UnIndent();
            return;
        }
        #endregion
        #region 計算一覧

        /// <summary>
        /// 張力計算一覧
        /// </summary>
        public override void 計算一覧(StoneClass sc) {
            // The summary uses the same guards as the detailed report. Its header reads StoneNo
            // and Weight from model.TargetStone directly rather than through OneWire.
            if(model.TargetStone == null) {
                LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
                return;
            }
            if(sc.IsMessage(model.TargetStone.Id)) {
                Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                LN = sc.GetClassString_ForWord(model.TargetStone.Id);
            }

            TabStop(new int[] { 4200, 7000 });
            LN = "ワイヤロープ掛工の計算一覧"
                + "`{t}"
                + "岩塊番号:" + model.TargetStone.StoneNo
                + "`{t}"
                + "Ｗ = " + PmStone.Weight.ToWord(model.TargetStone.Weight)
                + " kN"
                ;

            NewLine(1);
            // The figure is placed with Image rather than ImageLn. Its height comes from the
            // 408×500 proportions at 5.0 cm.
            Image(PathRes("Wire_θα.svg"), BraleLio.Emu.cm(14.0f), BraleLio.Emu.cm(4f), BraleLio.Emu.cm(5.0f), BraleLio.Emu.cm(new Symerix.Size2F(408f, 500f).PropHeight(5.0f)));

            LN = "■設計条件";
            Table(設計条件(), 0);
            NewLine(1);

            LN = "■計算結果";
            Table(計算結果(), 0);
            return;
        }

        /// <summary>
        /// 設計条件表
        /// </summary>
        public BraleLio.FactoryTable 設計条件() {
            // The fills below use rows 1 to 14, the same count passed in, so adding a row means
            // raising this number.
            BraleLio.FactoryTable table = 設計条件表枠(14);

            int r = 1, c;
            // Widths for columns 2 to 4 are set on row r + 1 because row 1 merges those columns
            // for the stone number. The figure column width is set on the header row 0.
            c = 0; table[r, c].CellWidth = SVW_IT1;
            c = 1; table[r, c].CellWidth = 2000;
            c = 2; table[r + 1, c].CellWidth = 800;
            c = 3; table[r + 1, c].CellWidth = SVW_VAL;
            c = 4; table[r + 1, c].CellWidth = 800;
            c = 5; table[0, c].CellWidth = SVW_FIG;

            Stone stone = model.TargetStone;
            OneWire o = model.OneWires.GetByStoneId(stone.Id);

            c = 0; table[r, c].WD = "岩塊";
            // The group label in column 0 is merged down over its rows: 3 for the stone, 4 for the
            // wire rope, and 5 for the rock bolt.
            table.VerticalMerge(r, c, 3);
            c = 1; table[r, c].WD = "岩塊番号";
            table.HorizontalMerge(r, c + 1, 3);
            c += 1;
            table[r, c].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
            table[r, c].WD = stone.StoneNo;

            r += 1;
            c = 1; table[r, c].WD = "岩塊重量";
            c += 1; table[r, c].WD = "Ｗ";
            c += 1; table[r, c].WD = PmStone.Weight.ToWord(stone.Weight);
            c += 1; table[r, c].WD = "kN";

            r += 1;
            c = 1; table[r, c].WD = "岩塊底面角度";
            c += 1; table[r, c].WD = "α";
            c += 1; table[r, c].WD = PmStone.BottomSlope.ToWord(stone.BottomSlope);
            c += 1; table[r, c].WD = "°";

            // 斜面条件，摩擦係数
            r += 1;
            c = 0; table[r, c].WD = "斜面条件";
            c = 1; table[r, c].WD = "摩擦係数";
            c += 1; table[r, c].WD = "μ";
            // This table reads the friction flag, μ and kh from the model's own fields and formats
            // them with the PmWireA formatters. When friction is not considered, the value cell is
            // filled with COLOR_NOUSE instead of text.
            if(model.Flg地山岩塊摩擦考慮) {
                c += 1; table[r, c].WD = ElroRex.CtWireA.PmWireA.MuWire.ToWord(model.MuWire);
            }
            else {
                c += 1; table[r, c].Fill = COLOR_NOUSE;
            }

            // 設計水平震度
            r += 1;
            c = 0; table[r, c].WD = "設計水平震度";
            table.HorizontalMerge(r, c, 2);
            c += 2; table[r, c].WD = "kh";
            c += 1; table[r, c].WD = ElroRex.CtWireA.PmWireA.kh.ToWord(model.kh);

            // ワイヤロープ
            r += 1;
            c = 0; table[r, c].WD = "ワイヤロープ";
            table.VerticalMerge(r, c, 4);
            // The heading row spans columns 0 to 1, and the rope name then spans the symbol, value
            // and unit columns.
            table.HorizontalMerge(r, c, 2);
            c += 2; table[r, c].WD = o.WireropeName;
            table[r, c].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
            table.HorizontalMerge(r, c, 3);
            r += 1;
            c = 1; table[r, c].WD = "取付角度";
            c += 1; table[r, c].WD = "θ";
            c += 1; table[r, c].WD = PmWireR.Thita.ToWord(model.Thita);
            c += 1; table[r, c].WD = "°";
            r += 1;
            c = 1; table[r, c].WD = "安全率";
            c += 1; table[r, c].WD = "Ｆ`{_|ｓ}";
            c += 1; table[r, c].WD = PmWireR.WireropwFs.ToWord(model.WireropeFs);
            r += 1;
            c = 1; table[r, c].WD = "本数";
            c += 1; table[r, c].WD = "ｎ";
            c += 1; table[r, c].WD = PmWireR.WireropeNumber.ToWord(o.WireropeNumber);
            c += 1; table[r, c].WD = "本";

            // ロックボルト
            r += 1;
            c = 0; table[r, c].WD = "ロックボルト";
            table.VerticalMerge(r, c, 5);
            table.HorizontalMerge(r, c, 2);
            c += 2; table[r, c].WD = model.RebarName;
            table[r, c].Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
            table.HorizontalMerge(r, c, 3);
            r += 1;
            c = 1; table[r, c].WD = "極限周面摩擦抵抗";
            c += 1; table[r, c].WD = "τ`{_|pa}";
            c += 1; table[r, c].WD = Parts.PmTaupa.Value.ToWord(o.Taupa);
            c += 1; table[r, c].WD = "N/mm`{^|2}";
            r += 1;
            c = 1; table[r, c].WD = "削孔径";
            c += 1; table[r, c].WD = "Ｄ";
            c += 1; table[r, c].WD = PmWireR.D.ToWord(o.D);
            c += 1; table[r, c].WD = "mm";
            r += 1;
            c = 1; table[r, c].WD = "安全率";
            c += 1; table[r, c].WD = "Ｆ`{_|sa}";
            c += 1; table[r, c].WD = PmWireR.Fsa.ToWord(model.Fsa);
            r += 1;
            c = 1; table[r, c].WD = "注入材設計基準強度";
            // c skips the symbol column because the grout strength row has no symbol.
            c += 2; table[r, c].WD = PmWireR.SigmaCk.ToWord(model.SigmaCk);
            c += 1; table[r, c].WD = "N/mm`{^|2}";

            return table;
        }
        /// <summary>
        /// 張力計算結果
        /// </summary>
        public BraleLio.FactoryTable 計算結果() {
            // The frame has two data rows: row 1 for the wire rope and row 2 for the rock bolt.
            BraleLio.FactoryTable table = 計算結果枠(2);

            int r = 1, c;
            // Widths of columns 0 and 1 are set on row r + 1 because row 1 merges them for the
            // wire-rope label.
            c = 0; table[r + 1, c].CellWidth = 2000;
            c = 1; table[r + 1, c].CellWidth = 2000;
            c = 2; table[r, c].CellWidth = RSW_CNT;
            c = 3; table[r, c].CellWidth = 800;
            c = 4; table[r, c].CellWidth = 800;
            c = 5; table[r, c].CellWidth = 800;

            Stone s = model.TargetStone;
            OneWire o = model.OneWires.GetByStoneId(s.Id);

            // ワイヤロープ
            c = 0; table[r, c].WD = "ワイヤロープ";
            table.HorizontalMerge(r, c, 2);
            c += 2; table[r, c].WD = "破断検討";
            // Each result row shows the acting value, the limit and the stored verdict: T against
            // Tlimit for the rope, and TR against Tpa for the bolt.
            c += 1; table[r, c].WD = ElroRex.CtWireA.PmWireA.T.ToWord(o.T);
            c += 1; table[r, c].WD = ElroRex.CtWireA.PmWireA.T.ToWord(o.Tlimit);
            c += 1; table[r, c].WD = Judge.ToWord(o.結果_ワイヤロープ照査);


            // ロックボルト
            r += 1;
            c = 0; table[r, c].WD = "ロックボルト";
            c = 1; table[r, c].WD = "横ロープ用";
            c = 2; table[r, c].WD = "引抜検討";
            c += 1; table[r, c].WD = ElroRex.CtWireA.PmWireA.T.ToWord(o.TR);
            c += 1; table[r, c].WD = ElroRex.CtWireA.PmWireA.T.ToWord(o.Tpa);
            c += 1; table[r, c].WD = Judge.ToWord(o.結果_ロックボルト照査);
            return table;
        }
        #endregion
    }
}
