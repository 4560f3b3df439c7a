/*
 * Builds the Word calculation report for a rockfall protection fence and checks its footing cover,
 * including the snow-load checks. It does this by writing headings, text lines, formulas and
 * figures through the WordBase output members. All numbers come precomputed from the fence model
 * (and, for snow loads, the wall model) picked in the constructor, so this class only formats and
 * lays out values. The public entry points (出力ルート, 吸収エネルギー, 柵かぶり, 積雪時柵かぶり and the standalone
 * snow-section writers) each drive private 〇1/〇2 section methods. Those methods share the heading
 * counter (Number or NumLa) and the indent level, so each Sub must meet an Up(1) and each Indent
 * an UnIndent in the same method.
 */
using System;
using Symerix;


namespace ElroRex
{
    /// <summary>
    /// Report writer for the fence calculation. Section numbering, indentation and paging state
    /// live in WordBase and carry over between consecutive calls on the same instance.
    /// </summary>
    public class WordFence : WordBase
    {
        /// <summary>
        /// Source counter. Its Type decides which model the fence and wall fields come from, and it
        /// also supplies the slope angle, fall height, target stone and target energy for the
        /// rockfall conditions.
        /// </summary>
        private readonly Counter ctr;
        /// <summary>
        /// Fence model whose precomputed values (R, Fy, EP, ER, EN, ET, footing-cover models, snow
        /// values) are printed throughout. It is null when the counter type matches neither case in
        /// the constructor.
        /// </summary>
        private readonly ModelFence fence;
        /// <summary>
        /// Wall model, set only for the retaining-wall-footing counter type. 積雪荷重の算出 reads it
        /// directly, so that method needs the retaining-wall type.
        /// </summary>
        private readonly ModelWall wall;
        /// <summary>
        /// Casts the counter to the concrete model for its type and keeps that model's Fence (and
        /// Wall, for the retaining-wall case). A counter of any other type leaves fence and wall
        /// null, and any later method that reads them throws a NullReferenceException.
        /// </summary>
        public WordFence(BraleLio.Docx docx, Counter counter) : base(docx)
        {
            ctr = counter;                        
            // The cast in each case must match the Type value; a mismatched object would throw
            // InvalidCastException here.
            switch (ctr.Type)
            {
                case ECounterType.落石防護柵擁壁:
                    fence = ((CtFwall.ModelFwall)ctr).Fence;
                    wall = ((CtFwall.ModelFwall)ctr).Wall;
                    break;
                case ECounterType.落石防護柵土中:
                    fence = ((CtFunder.ModelFunder)ctr).Fence;
                    break;
            }
        }
        public override void 計算書(StoneClass a)
        {
            throw new Exception();
        }
        public override void 計算一覧(StoneClass a)
        {
            throw new Exception();
        }
        /// <summary>
        /// Full report path: design conditions, total kinetic energy, fence energy calculation,
        /// then the footing cover check. Each section ends with Number.Next so the next top-level
        /// heading gets the next circled number, and starts on a fresh page.
        /// </summary>
        public void 出力ルート()
        {

            〇1防護柵設計条件();
            Number.Next();
            NewPage();
            〇1落石の全運動エネルギー();
            Number.Next();
            NewPage();
            〇1落石防護柵の算定();
            Number.Next();
            NewPage();
            〇1柵かぶり();
        }

        /// <summary>
        /// Standalone output of only the fence energy calculation, preceded by a caption line with
        /// the stone number and weight. ClearNumber resets the heading counter, so the section is
        /// numbered from the start regardless of earlier output.
        /// </summary>
        public void 吸収エネルギー()
        {
            ParContTabStop(new int[] { 4200, 4900, 5500, 6200 });
            // The tab stops set just above align the stone number and weight fields that are
            // separated by the `{t} tab markers.
            LN = "落石防護柵(擁壁基礎)の計算`{t}岩塊番号:" + ctr.TargetStone.StoneNo + "`{t}`{t}W = " + PmStone.Weight.ToWord(ctr.TargetStone.Weight) + " kN";
            NewLine(1);
            Number.ClearNumber();
            〇1落石防護柵の算定();
        }
        /// <summary>
        /// Standalone footing cover check with numbering reset. Uses the normal (rockfall) 柵かぶり
        /// model through 〇1柵かぶり.
        /// </summary>
        public void 柵かぶり()
        {
            Number.ClearNumber();
            〇1柵かぶり();
        }
        /// <summary>
        /// Standalone snow-case footing cover check. Its sections are numbered with NumLa, which
        /// 〇1柵かぶり_積雪 clears itself, so the ClearNumber on Number here affects only the top heading.
        /// </summary>
        public void 積雪時柵かぶり()
        {
            Number.ClearNumber();
            〇1柵かぶり_積雪();
        }
        #region //////////防護柵設計条件//////////
        /// <summary>
        /// Design conditions section: fence specification, then rockfall conditions, as
        /// sub-headings one level down.
        /// </summary>
        private void 〇1防護柵設計条件()
        {
            HD = Number.Title("防護柵設計条件", BraleLio.EnumberChar.circle);
            Indent();
            // Sub opens a numbering level for the two sub-headings; the Up(1) at the end returns
            // to the caller's level so the caller's Number.Next advances the top-level number.
            Number.Sub();

            〇2防護柵仕様();
            Number.Next();
            NewLine(1);
            〇2落石条件();
            // Closes the level opened by Sub above; omitting it would leave later top-level
            // headings numbered as sub-items.
            Number.Up(1);
            UnIndent();
        }
        private void 〇2防護柵仕様()
        {
            HD = Number.Title("防護柵仕様", BraleLio.EnumberChar.circle);
            Indent();
            設計条件();
            UnIndent();
        }
        /// <summary>
        /// Prints slope angle, fall height and equivalent friction coefficient from the counter,
        /// the coefficient table, then the stone weight calculation delegated to WordStone on the
        /// same document.
        /// </summary>
        private void 〇2落石条件()
        {
            HD = Number.Title("落石条件", BraleLio.EnumberChar.circle);
            Indent();
            ParContTabStop(new int[] { 2700, 3200, 3700, 4700 });
            LN = "斜面勾配`{t}θ`{t}＝`{t}" + PmEnergy.Theta.ToWord(ctr.θ) + "`{t}°";
            LN = "落下高さ`{t}Ｈ`{t}＝`{t}" + PmEnergy.H.ToWord(ctr.H) + "`{t}ｍ";
            LN = "等価摩擦係数`{t}μ`{t}＝`{t}" + PmEnergy.Mu.ToWord(ctr.TargetEnergy.Mu);
            // Writes the friction coefficient table with the current coefficient passed in, drawn
            // at the position given by the first argument.
            等価摩擦係数表(100, ctr.TargetEnergy.Mu);
            NewLine(1);
            LN = "落石重量";
            Indent();
            // A new WordStone on the same docx appends its stone weight lines at the current
            // position, inside the extra Indent opened just before.
            new WordStone(GetDocx()).岩塊重量計算(ctr.TargetStone);
            UnIndent();
            // The second UnIndent closes the Indent opened at the start of this method; the one
            // above closes the stone-weight indent.
            UnIndent();

        }
        #endregion
        #region //////////落石の全運動エネルギー//////////
        /// <summary>
        /// Prints the rock's total kinetic energy through WordStone, then states the design rule
        /// that the fence must be sized so that Ei is less than the possible absorbed energy ET.
        /// </summary>
        private void 〇1落石の全運動エネルギー()
        {
            HD = Number.Title("落石の全運動エネルギー", BraleLio.EnumberChar.circle);
            Indent();
            new WordStone(GetDocx()).岩塊運動エネルギー(ctr);
            LN = "ここで、";
            Indent();
            LN= "落石の全運動エネルギー：Ｅ`{_|ｉ} ＜ 柵の可能吸収エネルギー：Ｅ`{_|Ｔ}";
            UnIndent();
            LN = "となるように落石防護柵を算定する。";
            UnIndent();
        }
        #endregion
        #region //////////落石防護柵の算定//////////
        /// <summary>
        /// Fence calculation section. It always prints the three preliminary sub-sections: the
        /// energy formula, the post reaction R when the ropes reach yield tension, and the force Fy
        /// that forms a plastic hinge at the post base. It then compares R with Fy to decide which
        /// member yields first, and the energy sub-sections that follow depend on that outcome.
        /// </summary>
        private void 〇1落石防護柵の算定()
        {
            HD = Number.Title("落石防護柵の算定", BraleLio.EnumberChar.circle);
            Indent();
            Number.Sub();
            〇2落石防護柵の吸収エネルギー計算();
            NewLine(1);
            Number.Next();
            〇2ワイヤロープに降伏張力Tyが作用した時の支柱への反力();
            NewLine(1);
            Number.Next();
            〇2支柱下端での塑性ヒンジ形成に要する力();
            Number.Next();
            NewLine(1);
            // R and Fy are read from the fence model; this method does not compute them.
            var R = fence.R;
            var Fy = fence.Fy;

            // If either value is missing, only a notice is printed and none of the energy
            // sub-sections or the final check appear. The Number.Up and UnIndent below still run,
            // so the numbering and indent stay balanced on both paths.
            if (Symerix.VmD.IsNotNull(R) && Symerix.VmD.IsNotNull(Fy))
            {
                // R ≧ Fy means the post reaches its plastic hinge before the ropes yield
                // (post-first case); otherwise the ropes yield first. 支柱吸収エネルギー and ワイヤロープの吸収エネルギー
                // repeat this same R ≧ Fy test, so the case named here and the formulas printed
                // there stay in step.
                if (R >= Fy)
                    LN = "■ R ≧ Fy [" + PmFence.R.ToWord(R) + " kN ≧ " + PmFence.Fy.ToWord(Fy) + " kN]のため、支柱が先に塑性変形するものとして計算する。";
                else
                    LN = "■ R ＜ Fy [" + PmFence.R.ToWord(R) + " kN ＜ " + PmFence.Fy.ToWord(Fy) + " kN]のため、ロープが先に降伏するものとして計算する。";

                // The energy sub-sections start on a new page after the decision line.
                NewPage();
                〇2支柱吸収エネルギー();
                NewLine(1);
                Number.Next();
                〇2ワイヤロープの吸収エネルギー();
                Number.Next();
                〇2金網の吸収エネルギー();
                Number.Next();
                〇2吸収エネルギー合計();
                Number.Next();
                〇2落石防護柵の可能吸収エネルギー照査();
            }
            else LN = "■ R あるいは Fy が求まりません。";

            // Returns to the level above the Sub at the start of this method.
            Number.Up(1);
            UnIndent();
        }
        /// <summary>
        /// Wraps the explanation of ET = EP + ER + EN under its own circled sub-heading.
        /// </summary>
        private void 〇2落石防護柵の吸収エネルギー計算()
        {
            HD = Number.Title("落石防護柵の吸収エネルギー計算", BraleLio.EnumberChar.circle);
            Indent();
            落石防護柵の吸収エネルギー計算();
            UnIndent();
        }
        /// <summary>
        /// Sub-heading wrapper for the post reaction R when both ropes carry their yield tension.
        /// </summary>
        private void 〇2ワイヤロープに降伏張力Tyが作用した時の支柱への反力()
        {
            HD = Number.Title("ワイヤロープに降伏張力Ｔ`{_|ｙ}が作用した時の支柱への反力：Ｒ", BraleLio.EnumberChar.circle);
            Indent();
            ワイヤロープに降伏張力Tyが作用した時の支柱への反力();
            UnIndent();

        }
        /// <summary>
        /// Sub-heading wrapper for the hinge force Fy at the post base.
        /// </summary>
        private void 〇2支柱下端での塑性ヒンジ形成に要する力()
        {
            HD = Number.Title("支柱下端での塑性ヒンジ形成に要する力：Ｆ`{_|ｙ}", BraleLio.EnumberChar.circle);
            Indent();
            支柱下端での塑性ヒンジ形成に要する力();
            UnIndent();

        }
        /// <summary>
        /// Sub-heading wrapper for the post absorbed energy EP.
        /// </summary>
        private void 〇2支柱吸収エネルギー()
        {
            HD = Number.Title("支柱吸収エネルギー：Ｅ`{_|ｐ}", BraleLio.EnumberChar.circle);
            Indent();
            支柱吸収エネルギー();
            UnIndent();

        }
        /// <summary>
        /// Sub-heading wrapper for the wire rope absorbed energy ER.
        /// </summary>
        private void 〇2ワイヤロープの吸収エネルギー()
        {
            HD = Number.Title("ワイヤロープの吸収エネルギー：Ｅ`{_|Ｒ}", BraleLio.EnumberChar.circle);
            Indent();
            ワイヤロープの吸収エネルギー();
            UnIndent();

        }
        /// <summary>
        /// Sub-heading wrapper for the wire net absorbed energy EN.
        /// </summary>
        private void 〇2金網の吸収エネルギー()
        {
            HD = Number.Title("金網の吸収エネルギー：Ｅ`{_|Ｎ}", BraleLio.EnumberChar.circle);
            Indent();
            金網の吸収エネルギー();
            UnIndent();

        }
        /// <summary>
        /// Sub-heading wrapper for the total ET.
        /// </summary>
        private void 〇2吸収エネルギー合計()
        {
            HD = Number.Title("吸収エネルギー合計：Ｅ`{_|Ｔ}", BraleLio.EnumberChar.circle);
            Indent();
            吸収エネルギー合計();
            UnIndent();

        }
        /// <summary>
        /// Sub-heading wrapper for the final check of Ei against ET.
        /// </summary>
        private void 〇2落石防護柵の可能吸収エネルギー照査()
        {
            HD = Number.Title("落石防護柵の可能吸収エネルギー照査", BraleLio.EnumberChar.circle);
            Indent();
            可能吸収エネルギー照査();
            UnIndent();
        }
        #endregion

        /// <summary>
        /// Footing cover check for the rockfall load. It prints design conditions, the bending
        /// check and the punching shear check as numbered sub-items, with the shear check on its
        /// own page.
        /// </summary>
        public void 〇1柵かぶり()
        {
            HD = Number.Title("擁壁または直接基礎による柵かぶりの照査", BraleLio.EnumberChar.circle);
            Indent();
            // Opens a numbering level for the three sub-items; it is closed by the Up(1) before
            // UnIndent.
            Number.Sub();
            〇2柵かぶり設計条件();
            NewLine(1);
            Number.Next();
            〇2柵かぶり曲げモーメント検討();
            NewPage();
            Number.Next();
            〇2押し抜きせん断検討_柵かぶり();
            Number.Up(1);
            UnIndent();
        }
        public void 〇2柵かぶり設計条件()
        {
            HD = Number.Title("設計条件", BraleLio.EnumberChar.circle);
            Indent();
            柵かぶり設計条件();
            UnIndent();
        }
        public void 〇2柵かぶり曲げモーメント検討()
        {
            HD = Number.Title("曲げモーメントの検討", BraleLio.EnumberChar.circle);
            Indent();
            柵かぶり曲げモーメント();
            UnIndent();
        }
        public void 〇2押し抜きせん断検討_柵かぶり()
        {
            HD = Number.Title("押し抜きせん断検討", BraleLio.EnumberChar.circle);
            Indent();
            柵かぶり押抜きせん断();
            UnIndent();
        }
        /// <summary>
        /// Snow-case footing cover check. It numbers its three sub-items with the separate NumLa
        /// counter, reset here, so the main Number sequence is left as it was. Unlike 〇1柵かぶり it
        /// does not call Sub or Up.
        /// </summary>
        public void 〇1柵かぶり_積雪()
        {
            HD = Number.Title("柵かぶりの照査(積雪時)", BraleLio.EnumberChar.circle);
            Indent();
            NumLa.ClearNumber();
            〇2水平力の算出_積雪();
            NewLine(1);
            NumLa.Next();
            〇2柵かぶり曲げモーメント検討_積雪();
            NewPage();
            NumLa.Next();
            〇2押し抜きせん断検討_柵かぶり_積雪();
            UnIndent();
        }
        /// <summary>
        /// Prints the snow horizontal force Ph = σsa × Z / h'.
        /// </summary>
        public void 〇2水平力の算出_積雪()
        {
            HD = NumLa.Title("水平力の算出", BraleLio.EnumberChar.circle);
            Indent();
            // The FM pieces up to WriteFM form one formula with the inch offset passed to WriteFM.
            // Each @frac{ must be closed by a later piece, so the order of the FM lines matters.
            // The ×10^-3, ×10^3 factors show the unit conversion: σsa × 10^-3 × Z × 10^3 over h' ×
            // 10^3.
            FM = "Ｐ_ｈ ＝ @frac{σ_{sa}×Ｚ}{ｈ'} ＝ @frac{";
            FM = PmFence.σsa.ToWord(fence.σsa) + "×10^{-3}×";
            FM = PmFence.Z.ToWord(fence.Z) + "×10^3}{";
            FM = PmFence.h_d.ToWord(fence.h_d) + "×10^3} ＝ ";
            FM = PmFence.Ph.ToWord(fence.Ph) + " kN";
            WriteFM(BraleLio.Emu.inch(0.15f));
            NewLine(2);
            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "ここに、";
            LN = "`{t}σ`{_|sa}`{t}：鋼材の許容引張応力度(N/m`{^|2})";
            LN = "`{t}Ｚ`{t}：支柱の断面係数(cm`{^|3})";
            LN = "`{t}ｈ'`{t}：天端からの作用位置(m)";
            UnIndent();
        }
        public void 〇2柵かぶり曲げモーメント検討_積雪()
        {
            HD = NumLa.Title("曲げモーメントの検討", BraleLio.EnumberChar.circle);
            Indent();
            // Shares the bending check writer with the rockfall case, passing the snow-case cover
            // model whose Flg積雪時 switches the symbols to Ph and h'.
            曲げモーメント検討_柵かぶり(fence.積雪柵かぶり);
            UnIndent();
        }
        public void 〇2押し抜きせん断検討_柵かぶり_積雪()
        {
            HD = NumLa.Title("押し抜きせん断検討", BraleLio.EnumberChar.circle);
            Indent();
            // Shares the punching shear writer with the rockfall case, passing the snow-case cover
            // model.
            押し抜きせん断検討_柵かぶり(fence.積雪柵かぶり);
            UnIndent();
        }

        /// <summary>
        /// Lists the fence height, post spacing, total length, rope member with its area and yield
        /// tension, and post member with section modulus, moment of inertia and yield stress, each
        /// aligned by the tab stops set first.
        /// </summary>
        public void 設計条件()
        {
            ParContTabStop(new int[] { 2700, 3200, 3700, 4700 });
            LN = "落石防護柵高`{t}ｈ`{t}=`{t}" + PmFence.h.ToWord(fence.h) + "`{t}m";
            LN = "支柱間隔`{t}ａ`{t}=`{t}" + PmFence.a.ToWord(fence.a) + "`{t}m";
            LN = "柵全長`{t}Ｌ`{t}=`{t}" + PmFence.L.ToWord(fence.L) + "`{t}m";

            LN = "ワイヤロープ`{t}" + PmFence.ワイヤロープ部材.ToText(fence.ワイヤロープ部材);
            Indent();
            LN = "断面積`{t}Ａ`{t}=`{t}" + PmFence.A.ToWord(fence.A) + "`{t}mm`{^|2}";
            LN = "降伏応力度`{t}Ｔ`{_|ｙ}`{t}=`{t}" + PmFence.Tr.ToWord(fence.Tr) + "`{t}kN";
            UnIndent();
            LN = "支柱`{t}" + PmFence.支柱部材.ToText(fence.支柱部材);
            Indent();
            LN = "断面係数`{t}Ｚ`{t}=`{t}" + PmFence.Z.ToWord(fence.Z) + "`{t}cm`{^|3}";
            LN = "断面二次モーメント`{t}Ｉ`{t}=`{t}" + PmFence.I.ToWord(fence.I) + "`{t}cm`{^|4}";
            LN = "降伏応力度`{t}σ`{_|y}`{t}=`{t}" + PmFence.σy.ToWord(fence.σy) + "`{t}N/mm`{^|2}";

            UnIndent();
        }
        /// <summary>
        /// Text-only explanation of ET = EP + ER + EN, noting that each term's formula depends on
        /// the relation between R and Fy.
        /// </summary>
        public void 落石防護柵の吸収エネルギー計算()
        {
            ParContTabStop(new int[] { 200, 800, SVW_VAL });
            LN = "落石防護柵の可能吸収エネルギー：Ｅ`{_|Ｔ} は次式により計算する。";
            LN = "`{t}Ｅ`{_|Ｔ}`{t}＝`{t}Ｅ`{_|Ｐ} ＋ Ｅ`{_|Ｒ} ＋ Ｅ`{_|Ｎ}";
            Indent();
            LN = "ここに、`{t}Ｅ`{_|Ｐ}：支柱の吸収エネルギー";
            LN = "\u3000\u3000\u3000\u3000`{t}Ｅ`{_|Ｒ}：ワイヤロープの吸収エネルギー";
            LN = "\u3000\u3000\u3000\u3000`{t}Ｅ`{_|Ｎ}：金網の吸収エネルギー";
            UnIndent();
            LN = "また各吸収エネルギーは、Ｒ：支柱反力とＦ`{_|ｙ}：支柱下端に塑性ヒンジが形成される力 の関係で求め方が変わる。よってＲとＦ`{_|ｙ}から計算する。";

        }
        /// <summary>
        /// Prints R = 2 × Ty × sinθ1 with the ropes assumed to act as a pair, then the relation
        /// that defines θ1, (a/2 + Ty·L/(2E·A)) × cosθ1 = a/2. Both θ1 and R are taken from the
        /// model. Example: Ty = 100 kN and θ1 = 10° give R = 2 × 100 × 0.1736 ≈ 34.7 kN.
        /// </summary>
        public void ワイヤロープに降伏張力Tyが作用した時の支柱への反力()
        {
            string path = PathRes("FenceA反力R.svg");
            // The figure height is scaled from a 400×150 aspect to the 3-inch width.
            ImageLn(path, BraleLio.Emu.inch(3.5f), BraleLio.Emu.inch(3f), BraleLio.Emu.inch(new Size2F(400, 150).PropHeight(3f)));
            LN = "2本のワイヤロープが共同して働くものとする。";
            var θ1 = fence.θ1;
            var r = fence.R;

            ParContTabStop(new int[] { 200, 800, SVW_VAL });
            LN = "`{t}Ｒ`{t}＝`{t}2 × Ｔ`{_|ｙ} × sinθ`{_|1}";
            LN = "`{t}`{t}＝`{t}2 × " + PmFence.Ty.ToWord(fence.Ty) + " × sin" + PmFence.θ1.ToWord(θ1) + "°";
            LN = "`{t}`{t}＝`{t}" + PmFence.R.ToWord(r) + " kN";
            NewLine(1);
            Indent();
            LN = "ここで、θ`{_|1}は下式より算出する。";
            NewLine(1);
            // FormulaLn writes the symbolic form; the FM block below writes the same relation with
            // numbers.
            FormulaLn("@bracket{@frac{ａ}{2}＋@frac{Ｔ_ｙ×Ｌ}{2Ｅ×Ａ}}×cosθ_1 ＝ @frac{ａ}{2}", BraleLio.Emu.inch(1.64f));
            NewLine(2);
            // Units as printed: a and L in m × 10^3 (mm), Ty in kN × 10^3 (N), E × 10^5 in N/mm²,
            // A in mm², so both fractions are in mm.
            FM = "@bracket{@frac{" + PmFence.a.ToWord(fence.a);
            FM = "×10^3}{2}＋@frac{" + PmFence.Ty.ToWord(fence.Ty) + "×10^3×" + PmFence.L.ToWord(fence.L);
            FM = "×10^3}{2×" + PmFence.E.ToWord(fence.E) + "×10^5×" + PmFence.A.ToWord(fence.A);
            FM = "}}×cosθ_1 ＝ @bracket{@frac{" + PmFence.a.ToWord(fence.a) + "×10^3}{2}}";
            WriteFM(BraleLio.Emu.inch(0.05f));
            NewLine(3);
            UnIndent();
            LN = "`{t}θ`{_|1}`{t}＝`{t}" + PmFence.θ1.ToWord(θ1) + "°";
            Indent();
            LN = "ここに、Ｅ ： ワイヤロープの弾性係数(N/mm`{^|2})";
            UnIndent();
        }
        /// <summary>
        /// Prints Fy = M0 / h2 = σy × Z / h2, first in N and then in kN. Example: σy = 235 N/mm², Z
        /// = 200 cm³ (200×10^3 mm³) and h2 = 1.0 m (1000 mm) give 47,000 N, printed as 47 kN.
        /// </summary>
        public void 支柱下端での塑性ヒンジ形成に要する力()
        {
            string path = PathRes("FenceAFy.svg");
            ImageLn(path, BraleLio.Emu.inch(4f), BraleLio.Emu.inch(1.5f), BraleLio.Emu.inch(1.5f));

            // Symbolic formula; the FM block after it fills in σy, Z × 10^3 and h2 × 10^3 and ends
            // with FyN in newtons.
            FormulaLn("Ｆ_ｙ＝ @frac{Ｍ_０}{ｈ_２} ＝ @frac{σ_ｙ×Ｚ}{ｈ_２}", BraleLio.Emu.inch(0.25f));
            NewLine(2);
            FM = "   ＝ @frac{" + PmFence.σy.ToWord(fence.σy) + "×" + PmFence.Z.ToWord(fence.Z) + "×10^3}{";
            FM = PmFence.h2.ToWord(fence.h2) + "×10^3}";
            FM = " ＝ " + PmFence.FyN.ToWord(fence.FyN) + " N";
            WriteFM(BraleLio.Emu.inch(0.45f));
            NewLine(2);

            var fy = fence.Fy;
            LN = "`{t}`{t}＝`{t}" + PmFence.Fy.ToWord(fy) + " kN";
            Indent();
            LN = "ここに、ｈ`{_|２} ： 作用点までの高さ";
            UnIndent();

        }
        /// <summary>
        /// Prints EP using the same R ≧ Fy test as 〇1落石防護柵の算定. Post-first: EP = 2 × Fy × h2 ×
        /// tan15° ≈ 0.54 × h2 × Fy, so h2 = 1.0 m and Fy = 47 kN give about 25.4 kJ. Rope-first: EP
        /// = R² × h2³ / (3 × E' × I).
        /// </summary>
        public void 支柱吸収エネルギー()
        {
            var R = fence.R;
            var Fy = fence.Fy;
            // No null check is made here; this method is reached only inside the branch that has
            // already confirmed R and Fy exist.
            if (R >= Fy)
            {
                LN = "■支柱が先に塑性変形する場合の計算";
                LN = "`{t}Ｅ`{_|Ｐ}`{t}＝`{t}２×Ｆ`{_|ｙ}×σ ＝ ２×Ｆ`{_|ｙ}×ｈ`{_|２}×tan15°＝ 0.54×ｈ`{_|２}×Ｆ`{_|ｙ}";
                string path = PathRes("柵の吸収エネルギー.svg");
                ImageLn(path, BraleLio.Emu.inch(4f), BraleLio.Emu.inch(2.5f), BraleLio.Emu.inch(new Size2F(260, 220).PropHeight(2.5f)));
                LN = "`{t}`{t}＝`{t}0.54×" + PmFence.h2.ToWord(fence.h2) + "×" + PmFence.Fy.ToWord(fence.Fy);
                LN = "`{t}`{t}＝`{t}" + PmFence.EP.ToWord(fence.EP) + " kJ";
            }
            else
            {
                LN = "■ロープが先に降伏する場合の計算";
                // Rope-first case. The FM pieces close the fraction opened here with the trailing
                // "}" after I.
                FM = "Ｅ_Ｐ ＝ @frac{Ｒ^２×ｈ_２^３}{３×Ｅ'×Ｉ} ＝ @frac{" + PmFence.R.ToWord(fence.R);
                FM = "^２×" + PmFence.h2.ToWord(fence.h2);
                FM = "^３}{３×" + PmFence.E_d.ToWord(fence.E_d);
                FM = "×" + PmFence.I.ToWord(fence.I) + "}";
                WriteFM(BraleLio.Emu.inch(0.25f));
                NewLine(2);
                LN = "`{t}`{t}＝`{t}" + PmFence.EP.ToWord(fence.EP) + " kJ";
            }
        }
        /// <summary>
        /// Prints ER. Post-first: ER = L/(E·A) × (T² − T0²), where T is the rope tension that
        /// matches Fy. Rope-first: ER = 2 × Ty × L × S / 100, where S = Ty/(E·A) is the rope
        /// elongation at yield.
        /// </summary>
        public void ワイヤロープの吸収エネルギー()
        {
            var R = fence.R;
            var Fy = fence.Fy;
            // Same R ≧ Fy split as for EP, so both energy terms use the same yield order.
            if (R >= Fy)
            {
                LN = "■支柱が先に塑性変形する場合の計算";
                
                FormulaLn("E_R ＝ @frac{L}{E×A}(T^2－T_0@back^2)", BraleLio.Emu.inch(0.33f));
                NewLine(2);
                LN = "ここに、Ｔ：Ｆ`{_|ｙ}に見合ったロープ張力";
                LN = "\u3000\u3000\u3000   T`{_|0}：初期張力( " + PmFence.T0.ToWord(fence.T0) + " kN )";
                LN = "次の2式を解いて求める。";

                // T = Fy / (2 sinθ2) and the length relation in θ2 are combined into one equation
                // in T by replacing cosθ2 with √(1 − Fy²/(4T²)). That equation is printed next,
                // and the solved T is read from the model.
                FormulaLn("T ＝ @frac{F_ｙ}{2sinθ_2}", BraleLio.Emu.inch(0.38f));
                NewLine(2);
                FormulaLn("@bracket{@frac{a}{2}＋@frac{T×L}{2E×A}}×cosθ_2 ＝ @frac{a}{2}", BraleLio.Emu.inch(0.4f));
                NewLine(2);
                LN = "上記2式を変形すると以下の式となる。";
                FormulaLn("@bracket{@frac{a}{2}＋@frac{T×L}{2E×A}}×@sqrt{1－@frac{Fy^2}{4T^2}} ＝ @frac{a}{2}", BraleLio.Emu.inch(0.4f));
                NewLine(2);
                // Numeric form of the combined equation, with Fy in newtons (FyN) to match a and L
                // in mm and E × 10^5 N/mm².
                FM = "@bracket{@frac{" + PmFence.a.ToWord(fence.a) + "×10^3}{2}＋@frac{T×";
                FM = PmFence.L.ToWord(fence.L) + "×10^3}{2×";
                FM = PmFence.E.ToWord(fence.E) + "×10^5×";
                FM = PmFence.A.ToWord(fence.A) + "}}×@sqrt{1－@frac{";
                FM = PmFence.FyN.ToWord(fence.FyN) + "^2}{4T^2}} ＝ @frac{";
                FM = PmFence.a.ToWord(fence.a) + "×10^3}{2}";
                WriteFM(BraleLio.Emu.inch(0.4f));
                NewLine(2);
                ParContTabStop(new int[] { 600, 800, SVW_VAL, 2300, 2700 });
                // The solved tension is shown both in N (TN) and in kN (T).
                LN = "`{t}T`{t}＝`{t}" + PmFence.TN.ToWord(fence.TN) + " N`{t}＝`{t}" + PmFence.T.ToWord(fence.T) + " kN";

                // ER numeric formula: L over E × 10^2 × A, times (T² − T0²), giving kJ as printed.
                FM = "E_R ＝ @frac{" + PmFence.L.ToWord(fence.L);
                FM = "}{" + PmFence.E.ToWord(fence.E);
                FM = "×10^2×" + PmFence.A.ToWord(fence.A);
                FM = "}×(" + PmFence.T.ToWord(fence.T) + "^2－" + PmFence.T0.ToWord(fence.T0) + "^2)";
                WriteFM(BraleLio.Emu.inch(0.34f));
                NewLine(2);
                LN = "`{t}`{t}＝`{t}" + PmFence.ER.ToWord(fence.ER) + " kJ`{t}";
            }
            else
            {
                LN = "■ロープが先に降伏する場合の計算";
                // Rope-first case. The ÷100 converts S, which the printed formula treats as a
                // percentage.
                LN = "`{t}Ｅ`{_|Ｒ}`{t}＝`{t}2Ｔ`{_|ｙ} × Ｌ × Ｓ ÷ 100";
                LN = "ここに、Ｓ：Ｔ＝Ｔ`{_|ｙ}のときのワイヤの伸び率";
                // S is printed as Ty / (E × A), with its value taken from the model.
                FM = "Ｓ ＝ @frac{Ｔ_ｙ}{Ｅ×Ａ} ＝ @frac{" + PmFence.Ty.ToWord(fence.Ty);
                FM = "}{" + PmFence.E.ToWord(fence.E);
                FM = "×" + PmFence.A.ToWord(fence.A) + "} ＝ " + PmFence.S.ToWord(fence.S);
                WriteFM(BraleLio.Emu.inch(0.35f));
                NewLine(2);
                LN = "`{t}Ｅ`{_|Ｒ}`{t}＝`{t}2×" + PmFence.Ty.ToWord(fence.Ty) + "×" + PmFence.L.ToWord(fence.L) + "×" + PmFence.S.ToWord(fence.S) + " ÷ 100";
                LN = "`{t}`{t}＝`{t}" + PmFence.ER.ToWord(fence.ER) + " kJ";
            }
        }
        /// <summary>
        /// EN is printed directly from the model, with no formula, followed by the cited reference
        /// line.
        /// </summary>
        public void 金網の吸収エネルギー()
        {
            ParContTabStop(new int[] { 500, 800, SVW_VAL });
            LN = "`{t}E`{_|N}`{t}＝`{t}" + PmFence.EN.ToWord(fence.EN) + " kJ";
            LN = "`{t}※落石対策便覧(平成29年12月)P.186より";
        }
        /// <summary>
        /// Prints the sum ET = EP + ER + EN with each term's model value.
        /// </summary>
        public void 吸収エネルギー合計()
        {
            ParContTabStop(new int[] { 500, 800, SVW_VAL });
            LN = "`{t}E`{_|T}`{t}＝`{t}E`{_|P}＋E`{_|R}＋E`{_|N}";
            LN = "`{t}`{t}＝`{t}" + PmFence.EP.ToWord(fence.EP) + "＋" + PmFence.ER.ToWord(fence.ER) + "＋" + PmFence.EN.ToWord(fence.EN);
            LN = "`{t}`{t}＝`{t}" + PmFence.ET.ToWord(fence.ET) + " kJ";
        }
        /// <summary>
        /// Final check of the rock energy Ei against ET, printed according to the model's
        /// precomputed judgement.
        /// </summary>
        public void 可能吸収エネルギー照査()
        {
            // A negative height difference on the parent's target energy prints a red "cannot
            // check" line and returns before the judgement switch. A null TargetEnergy skips this
            // test.
            if (fence.Parent.TargetEnergy != null && fence.Parent.TargetEnergy.IsHMinus)
            {
                LN = "`{c(red)|比高差がマイナスのため、照査不能}`{c(black)}";
                return;
            }
            // Each EJudge value has its own line: Good prints Ei ≦ ET with OK, NoGood prints Ei >
            // ET with OUT. Any other value prints nothing.
            switch (fence.結果_吸収可能エネルギ)
            {
                case EJudge.Impossible:
                    LN = "`{c(red)|照査不能}";
                    break;
                case EJudge.Good:
                    LN = "`{t}Ei`{t}≦`{t}E`{_|T}`{t}[" + PmEnergy.Energy.ToWord(fence.Ei) + " ≦ " + PmFence.ET.ToWord(fence.ET) + "]`{t}...`{t}`{c(blue)|OK}";
                    break;
                case EJudge.NoGood:
                    LN = "`{t}Ei`{t}＞`{t}E`{_|T}`{t}[" + PmEnergy.Energy.ToWord(fence.Ei) + " ＞ " + PmFence.ET.ToWord(fence.ET) + "]`{t}...`{t}`{c(red)|OUT}";
                    break;
                case EJudge.Unnecessary:
                    LN = "`{c(green)|照査不要}";
                    break;
            }
        }
        /// <summary>
        /// Design conditions for the footing cover check: load Fy, fence height, embedment d,
        /// eccentricity e, footing top width B1, flange width b, web width Hw and the concrete
        /// strengths σck, σca, τa.
        /// </summary>
        public void 柵かぶり設計条件()
        {
            ParContTabStop(new int[] { 3000, SVW_FIG, 4000, 5000 });
            LN = "落石荷重`{t}Ｆ`{_|y}`{t}＝`{t}" + PmFence.Fy.ToWord(fence.Fy) + "`{t}kN";
            LN = "落石防護柵高`{t}ｈ`{t}＝`{t}" + PmFence.h.ToWord(fence.h) + "`{t}m";
            LN = "防護柵の根入長`{t}ｄ`{t}＝`{t}" + PmFence.d.ToWord(fence.d) + "`{t}m";
            // The eccentricity line is omitted for a cylindrical footing, where the shear formula
            // below uses the diameter instead of e.
            if (fence.Get基礎形状() != Model.EbaseForm.円柱)
                LN = "支柱の天端中心からの偏心量`{t}ｅ`{t}＝`{t}" + PmFence.e.ToWord(fence.e) + "`{t}m";
            LN = "基礎工天端幅`{t}Ｂ`{_|1}`{t}＝`{t}" + PmWall.B1.ToWord(fence.B1) + "`{t}m";
            LN = "支柱のフランジ幅`{t}ｂ`{t}＝`{t}" + PmFence.b.ToWord(fence.b) + "`{t}m";
            LN = "支柱のウェブ幅`{t}Ｈ`{_|ｗ}`{t}＝`{t}" + PmFence.Hw.ToWord(fence.Hw) + "`{t}m";
            LN = "設計基準強度`{t}σ`{_|ck}`{t}＝`{t}" + PmFence.σck.ToWord(fence.σck) + "`{t}N/mm`{^|2}";
            LN = "許容圧縮応力度`{t}σ`{_|ca}`{t}＝`{t}" + PmFence.σca.ToWord(fence.σca) + "`{t}N/mm`{^|2}";
            LN = "許容せん断応力度`{t}τ`{_|ａ}`{t}＝`{t}" + PmFence.τa.ToWord(fence.τa) + "`{t}N/mm`{^|2}";
        }
        public void 柵かぶり曲げモーメント()
        {
            // Rockfall-case bending check using the fence's normal cover model.
            曲げモーメント検討_柵かぶり(fence.柵かぶり);
        }
        public void 柵かぶり押抜きせん断()
        {
            押し抜きせん断検討_柵かぶり(fence.柵かぶり);
        }

        /// <summary>
        /// Bending check of the post footing. It assumes rotation about point A at half the
        /// embedment, so M = H × (h + d/2), with H = Fy or Ph. It then gives σ = H/(b·d) +
        /// 6M/(b·d²) at point B and compares σ with σca × the bending increase factor, using the
        /// model's judgement. Example: H = 100 kN, h2 = 1.0 m, d = 0.8 m, b = 0.5 m give M = 140
        /// kN·m and σ = 0.25 + 2.625 = 2.875 N/mm².
        /// </summary>
        public void 曲げモーメント検討_柵かぶり(Model.Model柵かぶり kaburi)
        {
            LN = "支柱の根入れ深さの半分の点(A点)を中心として回転すると仮定すると、支柱の曲げモーメントＭは下式で表される。";
            string a = string.Empty;
            // The dimension figure depends on the parent counter type: retaining-wall footing or
            // in-ground footing.
            switch (fence.Parent.Type)
            {
                case ECounterType.落石防護柵擁壁:
                    a = "FenceA柵寸法.svg";
                    break;
                case ECounterType.落石防護柵土中:
                    a = "Fence寸法_土中.svg";
                    break;
            }
            string path = PathRes(a);
            ImageLn(path, BraleLio.Emu.inch(3.7f), BraleLio.Emu.inch(2.7f), BraleLio.Emu.inch(new Size2F(350, 250).PropHeight(2.7f)));

            // The snow flag changes only the printed symbols (Ph, h' instead of Fy, h2); the
            // values always come from the cover model's 水平力, 作用高さ and d.
            if (kaburi.Flg積雪時)
                FM = "Ｍ ＝ Ｐ_ｈ×@bracket{ｈ’＋@frac{ｄ}{2}} ＝ ";
            else
                FM = "Ｍ ＝ Ｆ_ｙ×@bracket{ｈ_2＋@frac{ｄ}{2}} ＝ ";

            // These FM pieces continue the formula started by the branch above, so the branch must
            // run first.
            FM = Model.Pm柵かぶり.水平力.ToWord(kaburi.水平力);
            FM = "×@bracket{" + Model.Pm柵かぶり.作用位置.ToWord(kaburi.作用高さ);
            FM = "＋@frac{" + Model.Pm柵かぶり.d.ToWord(kaburi.d) + "}{2}}";
            WriteFM(BraleLio.Emu.inch(0.2f));
            NewLine(2);

            ParContTabStop(new int[] { 600, RSW_CNT });
            LN = "`{t}＝`{t}" + Model.Pm柵かぶり.M.ToWord(kaburi.M) + " kN・m";
            NewLine(6);
            LN = "したがって支柱基礎のB点における曲げ圧縮応力度σは、";

            // σ is read once and used in both the printed result and the judgement line so the two
            // match.
            var tmpσ = kaburi.σ;
            if (kaburi.Flg積雪時)
                FM = "σ ＝ @frac{Ｐ_ｈ}{ｂ×ｄ}＋@frac{6×Ｍ}{ｂ×ｄ^2} ＝ @frac{" + PmFence.Fy.ToWord(kaburi.水平力);
            else
                FM = "σ ＝ @frac{Ｆ_ｙ}{ｂ×ｄ}＋@frac{6×Ｍ}{ｂ×ｄ^2} ＝ @frac{" + PmFence.Fy.ToWord(kaburi.水平力);
            FM = "×10^3}{" + Model.Pm柵かぶり.b.ToWord(kaburi.b) + "×10^3×" + Model.Pm柵かぶり.d.ToWord(kaburi.d) + "×10^3";
            FM = "}＋@frac{6×" + Model.Pm柵かぶり.M.ToWord(kaburi.M);
            FM = "×10^6}{" + Model.Pm柵かぶり.b.ToWord(kaburi.b) + "×10^3×(" +
                Model.Pm柵かぶり.d.ToWord(kaburi.d) + "×10^3)^2}";
            WriteFM(BraleLio.Emu.inch(0.2f));
            NewLine(2);
            // The result line formats σ with Normalize and ToString instead of the ToWord
            // formatter used elsewhere.
            LN = "`{t}＝`{t}" + PmFence.σ.Normalize(tmpσ).ToString() + " N/mm`{^|2}";
            NewLine(1);
            LN = "このσがコンクリートの許容曲げ圧縮応力度σ`{_|ca} × 割増係数より小さければよい。";
            NewLine(1);
            // σlimit is the model's σca × increase factor. It is printed beside the factor and
            // reused in the OK/OUT line.
            var σLimit = kaburi.σlimit;
            LN = "σ`{_|ca} × 割増係数 ＝ " + Model.Pm柵かぶり.σca.ToWord(kaburi.σca) + "×" + Model.Pm柵かぶり.割増係数_曲モ.ToWord(kaburi.割増係数_曲モ) +
                " ＝ " + Model.Pm柵かぶり.σ.ToWord(σLimit) + " N/mm`{^|2}" +
                " なので、";
            NewLine(1);
            // Maps the model's bending judgement to a coloured result line. Any EJudge value not
            // listed prints nothing.
            switch (kaburi.結果_曲げモーメント)
            {
                case EJudge.Impossible:
                    LN = "`{c(red)|照査不能}";
                    break;
                case EJudge.Good:
                    LN = "σ ≦ σ`{_|ca} × 割増係数" +
                        "`{t}[ " + Model.Pm柵かぶり.σ.ToWord(tmpσ) + " ≦ " + Model.Pm柵かぶり.σ.ToWord(σLimit) + " ]" +
                        "`{t}…`{t}`{c(blue)|OK}";
                    break;
                case EJudge.NoGood:
                    LN = "σ ＞ σ`{_|ca} × 割増係数" +
                        "`{t}[ " + Model.Pm柵かぶり.σ.ToWord(tmpσ) + " ＞ " + Model.Pm柵かぶり.σ.ToWord(σLimit) + " ]" +
                        "`{t}…`{t}`{c(red)|OUT}";
                    break;
                case EJudge.Unnecessary:
                    LN = "`{c(green)|照査不要}";
                    break;
            }
        }
        /// <summary>
        /// Punching shear check τ = H / (2 × l × d), printed in kN/m² and again in N/mm² (divided
        /// by 1000). The shear length l depends on the footing shape, and τ is compared with τa ×
        /// the punching increase factor. Example: H = 100 kN, l = 0.25 m, d = 0.8 m give 250 kN/m²
        /// = 0.25 N/mm².
        /// </summary>
        public void 押し抜きせん断検討_柵かぶり(Model.Model柵かぶり kaburi)
        {
            // The snow case labels the stress τs, and this symbol is reused in the limit and
            // judgement lines of both branches.
            string 記号 = kaburi.Flg積雪時 ? "τ`{_|ｓ}" : "τ";
            // A cylindrical footing derives l from the diameter D; every other shape uses the top
            // width B1 and the eccentricity e.
            if (kaburi.基礎形状 == Model.EbaseForm.円柱)
            {
                var tmpτ = kaburi.τ;
                if (kaburi.Flg積雪時)
                {
                    LN = "基礎にせん断面が形成されると仮定すると、せん断面に発生するせん断応力度τ`{_|ｓ}は下式で表される。";
                    FM = "τ_ｓ ＝ @frac{Ｐ_ｈ}{2×ｌ×ｄ} ＝ @frac{";
                }
                else
                {
                    LN = "落石時、基礎にせん断面が形成されると仮定すると、せん断面に発生するせん断応力度τは下式で表される。";
                    FM = "τ ＝ @frac{Ｆ_y}{2×ｌ×ｄ} ＝ @frac{";
                }
                // Continues the formula opened inside the snow/rockfall branch just above.
                FM = Model.Pm柵かぶり.水平力.ToWord(kaburi.水平力) + "}{2×";
                FM = Model.Pm柵かぶり.l.ToWord(kaburi.l) + "×" + Model.Pm柵かぶり.d.ToWord(kaburi.d);
                FM = "} ＝ " + Model.Pm柵かぶり.τkNpm.ToWord(kaburi.τkNpm);
                FM = " kN/m^2 ＝ " + Model.Pm柵かぶり.τ.ToWord(tmpτ) + " N/mm^2";
                WriteFM(BraleLio.Emu.inch(0.5f));
                NewLine(2);

                LN = "ここに、";
                var path = PathRes("FenceAせん断面円柱.svg");
                ImageLn(path, BraleLio.Emu.inch(5f), BraleLio.Emu.inch(1.5f), BraleLio.Emu.inch(1.5f));
                // For the cylinder, l = (−(b + Hw) + √(2D² − (Hw − b)²)) / 4, with D taken from
                // the model's 天端幅.
                FormulaLn("ｌ ＝ @frac{－(ｂ＋Ｈ_ｗ)＋@sqrt{2×Ｄ^2－(Ｈ_ｗ－ｂ)^2}}{4}", BraleLio.Emu.inch(0.5f));
                NewLine(2);
                FM = "＝ @frac{－(" + Model.Pm柵かぶり.b.ToWord(kaburi.b);
                FM = "＋" + Model.Pm柵かぶり.Hw.ToWord(kaburi.Hw);
                FM = ")＋@sqrt{2×" + PmFence.Dm.ToWord(kaburi.天端幅);
                FM = "^2－(" + Model.Pm柵かぶり.Hw.ToWord(kaburi.Hw);
                FM = "－" + Model.Pm柵かぶり.b.ToWord(kaburi.b) + ")^2}}{4}";
                WriteFM(BraleLio.Emu.inch(0.68f));
                NewLine(2);
                ParContTabStop(new int[] { 1030, 1350 });
                LN = "`{t}＝`{t}" + Model.Pm柵かぶり.l.ToWord(kaburi.l) + " m";
                NewLine(1);
                LN = "この" + 記号 + "がコンクリートの許容せん断応力度τ`{_|ａ} × 割増係数より";
                LN = "小さければよい。";
                NewLine(1);


                // τlimit is the model's τa × increase factor, read once for the judgement line.
                var τLimit = kaburi.τlimit;
                LN = "τ`{_|ａ} × 割増係数"
                   + " ＝ " + PmFence.τ.ToWord(kaburi.τa) + "×" + Model.Pm柵かぶり.割増係数_押せ.ToWord(kaburi.割増係数_押せ)
                   + " ＝ " + Model.Pm柵かぶり.τ.ToWord(kaburi.τlimit) + " N/mm`{^|2}"
                   + " なので、";
                NewLine(1);
                switch (kaburi.結果_押抜せん断)
                {
                    case EJudge.Impossible:
                        LN = "`{c(red)|照査不能}";
                        break;
                    case EJudge.Good:
                        LN = 記号 + " ≦ τ`{_|ａ} × 割増係数" +
                            "`{t}[ " + Model.Pm柵かぶり.τ.ToWord(tmpτ) + " ≦ " + Model.Pm柵かぶり.τ.ToWord(τLimit) + " ]" +
                            "`{t}…`{t}`{c(blue)|OK}";
                        break;
                    case EJudge.NoGood:
                        LN = 記号 + " ＞ τ`{_|ａ} × 割増係数" +
                            "`{t}[ " + Model.Pm柵かぶり.τ.ToWord(tmpτ) + " ＞ " + Model.Pm柵かぶり.τ.ToWord(τLimit) + " ]" +
                            "`{t}…`{t}`{c(red)|OUT}";
                        break;
                    case EJudge.Unnecessary:
                        LN = "`{c(green)|照査不要}";
                        break;
                }
            }
            else
            {
                // Non-cylindrical footing branch; the stress text and formula are the same as for
                // the cylinder, and only the l derivation and layout offsets differ.
                var tmpτ = kaburi.τ;
                if (kaburi.Flg積雪時) {
                    LN = "基礎にせん断面が形成されると仮定すると、せん断面に発生するせん断応力度τ`{_|ｓ}は下式で表される。";
                    FM = "τ_ｓ ＝ @frac{Ｐ_ｈ}{2×ｌ×ｄ} ＝ @frac{";
                }
                else
                {
                    LN = "落石時、基礎にせん断面が形成されると仮定すると、せん断面に発生するせん断応力度τは下式で表される。";
                    FM = "τ ＝ @frac{Ｆ_y}{2×ｌ×ｄ} ＝ @frac{";
                }
                FM = Model.Pm柵かぶり.水平力.ToWord(kaburi.水平力) + "}{2×";
                FM = Model.Pm柵かぶり.l.ToWord(kaburi.l) + "×" + Model.Pm柵かぶり.d.ToWord(kaburi.d);
                FM = "} ＝ " + Model.Pm柵かぶり.τkNpm.ToWord(kaburi.τkNpm);
                FM = " kN/m^2 ＝ " + Model.Pm柵かぶり.τ.ToWord(tmpτ) + " N/mm^2";
                WriteFM(BraleLio.Emu.inch(0.12f));
                NewLine(2);

                LN = "ここに、";
                NewLine(1);
                var path = PathRes("FenceAせん断面.svg");
                ImageLn(path, BraleLio.Emu.inch(5f), BraleLio.Emu.inch(1.5f), BraleLio.Emu.inch(new Size2F(120, 160).PropHeight(1.5f)));

                // l = (B1 − Hw)/2 − e. Example: B1 = 1.0 m, Hw = 0.3 m, e = 0.1 m give 0.35 − 0.1
                // = 0.25 m. B1 comes from the cover model and e from the fence model.
                FM = "ｌ ＝ (Ｂ_1－Ｈ_ｗ)÷2－ｅ ＝ (" + PmWall.B1.ToWord(kaburi.天端幅);
                FM = "－" + Model.Pm柵かぶり.Hw.ToWord(kaburi.Hw);
                FM = ")÷2－" + PmFence.e.ToWord(fence.e) + "＝ " + Model.Pm柵かぶり.l.ToWord(kaburi.l) + " m";
                WriteFM(BraleLio.Emu.inch(0.12f));
                NewLine(2);


                LN = "この" + 記号 + "がコンクリートの許容せん断応力度τ`{_|ａ} × 割増係数より";
                LN = "小さければよい。";
                NewLine(1);



                double τLimit = kaburi.τlimit;
                LN = "τ`{_|ａ} × 割増係数"
                   + " ＝ " + PmFence.τa.ToWord(kaburi.τa) + "×" + Model.Pm柵かぶり.割増係数_押せ.ToWord(kaburi.割増係数_押せ)
                   + " ＝ " + Model.Pm柵かぶり.τ.ToWord(kaburi.τlimit) + " N/mm`{^|2}"
                   + " なので、";
                NewLine(1);

                switch (kaburi.結果_押抜せん断)
                {
                    case EJudge.Impossible:
                        LN = "`{c(red)|照査不能}";
                        break;
                    case EJudge.Good:
                        LN = 記号 + " ≦ τ`{_|ａ} × 割増係数" +
					        "`{t}[ " + Model.Pm柵かぶり.τ.ToWord(tmpτ) + " ≦ " + Model.Pm柵かぶり.τ.ToWord(τLimit) + " ]" +
					        "`{t}…`{t}`{c(blue)|OK}";
                        break;
                    case EJudge.NoGood:
                        LN = 記号 + " ＞ τ`{_|ａ} × 割増係数" +
					        "`{t}[ " + Model.Pm柵かぶり.τ.ToWord(tmpτ) + " ＞ " + Model.Pm柵かぶり.τ.ToWord(τLimit) + " ]" +
					        "`{t}…`{t}`{c(red)|OUT}";
                        break;
                    case EJudge.Unnecessary:
                        LN = "`{c(green)|照査不要}";
                        break;
                }
            }
        }

        /// <summary>
        /// Snow-case post bending Mmax = ½ × a × PHS × h1'. h1' is the lower of fence height and
        /// snow depth, measured from the footing top. Example: a = 3 m, PHS = 2 kN/m, h1' = 1.5 m
        /// give 4.5 kN·m.
        /// </summary>
        public void 曲げモーメントの算出_積雪防護柵Hs()
        {
            FM = "Ｍ_{max} ＝ @frac{1}{2}×ａ×Ｐ_{HS}×ｈ_１' ＝ @frac{1}{2}×";
            FM = PmFence.a.ToWord(fence.a) + "×";
            FM = PmWall.PHS.ToWord(fence.PHS) + "×";
            FM = PmFence.h1_d.ToWord(fence.h1_d) + " ＝ ";
            FM = PmFence.Mmax.ToWord(fence.Mmax) + " kN・m";
            WriteFM(BraleLio.Emu.inch(0.1f));
            NewLine(2);

            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "ここに、";
            LN = "`{t}ａ`{t}：支柱間隔(m)";
            LN = "`{t}Ｐ`{_|HS}`{t}：柵に直角な積雪荷重分力(kN/m)";
            LN = "`{t}ｈ`{_|１}'`{t}：柵高と積雪深のうち低い方(m)";
            LN = "`{t}`{t}※積雪深は基礎天端からの高さ";
        }
        /// <summary>
        /// Same output as the method above, but labels the load PHS'; both read the same fence
        /// fields.
        /// </summary>
        public void 曲げモーメントの算出_積雪防護柵Hs_d()
        {
            FM = "Ｍ_{max} ＝ @frac{1}{2}×ａ×Ｐ_{HS}'×ｈ_１' ＝ @frac{1}{2}×";
            FM = PmFence.a.ToWord(fence.a) + "×";
            FM = PmWall.PHS.ToWord(fence.PHS) + "×";
            FM = PmFence.h1_d.ToWord(fence.h1_d) + " ＝ ";
            FM = PmFence.Mmax.ToWord(fence.Mmax) + " kN・m";
            WriteFM(BraleLio.Emu.inch(0.1f));
            NewLine(2);
            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "ここに、";
            LN = "`{t}ａ`{t}：支柱間隔(m)";
            LN = "`{t}Ｐ`{_|HS}'`{t}：柵に直角な積雪荷重分力(kN/m)";
            LN = "`{t}ｈ`{_|１}'`{t}：柵高と積雪深のうち低い方(m)";
            LN = "`{t}`{t}※積雪深は基礎天端からの高さ";
        }
        /// <summary>
        /// Snow axial force on the post Ns = a × PVS. Example: a = 3 m and PVS = 2 kN/m give 6 kN.
        /// </summary>
        public void 軸力の算出_積雪防護柵Hs()
        {

            ParContTabStop(new int[] { 300, 700, RSW_CNT });
            LN = "`{t}Ｎ`{_|ｓ}`{t}＝`{t}ａ×Ｐ`{_|VS}"
                + " ＝ " + PmFence.a.ToWord(fence.a)  //ａ
                + "×" + PmWall.PVS.ToWord(fence.PVS) //Ｐ`{_|VS}
                + " ＝ " + PmFence.Ns.ToWord(fence.Ns) + " kN";
            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "ここに、";
            LN = "`{t}Ｐ`{_|VS}`{t}：柵に平行な積雪荷重分力(kN/m)"; 
        }
        public void 軸力の算出_積雪防護柵Hs_d()
        {
            ParContTabStop(new int[] { 300, 700, RSW_CNT });
            LN = "`{t}Ｎ`{_|ｓ}`{t}＝`{t}ａ×Ｐ`{_|VS}'"
                + " ＝ " + PmFence.a.ToWord(fence.a)  //ａ
                + "×" + PmWall.PVS.ToWord(fence.PVS) //Ｐ`{_|VS}'
                + " ＝ " + PmFence.Ns.ToWord(fence.Ns) + " kN";
            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "ここに、";
            LN = "`{t}Ｐ`{_|VS}'`{t}：柵に平行な積雪荷重分力(kN/m)";   
        }
        /// <summary>
        /// Snow-case post stress σc = Ns/As + Mmax/Z, compared with the model's allowable snow post
        /// stress through its precomputed judgement.
        /// </summary>
        public void 応力度の照査_積雪防護柵()
        {
            // Unit conversion as printed: Ns kN×10^3 over As cm²×10^2, plus Mmax kN·m×10^6 over Z
            // cm³×10^3, both in N/mm². Example: Ns = 10, As = 50, Mmax = 4.5, Z = 200 give 2 +
            // 22.5 = 24.5 N/mm².
            FM = "σ_ｃ ＝ @frac{Ｎ_ｓ}{Ａ_ｓ}＋@frac{Ｍ_{max}}{Ｚ} ＝ @frac{";
            FM = PmFence.Ns.ToWord(fence.Ns) + "×10^3}{";
            FM = Parts.PmHtypesteel.CrossSectionArea.ToWord(fence.As) + "×10^2}＋@frac{";
            FM = PmFence.Mmax.ToWord(fence.Mmax) + "×10^6}{";
            FM = PmFence.Z.ToWord(fence.Z) + "×10^3} ＝ ";
            FM = PmFence.σc.ToWord(fence.σc) + " N/mm^2";
            WriteFM(BraleLio.Emu.inch(0.15f));
            NewLine(2);

            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "ここに、";
            LN = "`{t}Ａ`{_|ｓ}`{t}：支柱の断面積(cm`{^|2})";
            LN = "`{t}Ｚ`{t}：支柱の断面係数(cm`{^|3})";
            LN = "これが許容値 (" + PmFence.許容積雪支柱応力.ToWord(fence.許容積雪支柱応力) + " N/mm`{^|2})より小さければよい。";
            NewLine(1);
            // The judgement field is shared with 応力度の照査b_積雪防護柵.
            switch (fence.結果_積雪時防護柵_支柱応力度)
            {
                case EJudge.Impossible:
                    LN = "`{c(red)|照査不能}";
                    break;
                case EJudge.Good:
                    LN = "σ`{_|ｃ} ≦ " + PmFence.許容積雪支柱応力.ToWord(fence.許容積雪支柱応力) + " N/mm`{^|2}" +
				    "`{t}...`{t}`{c(blue)|OK}";
                    break;
                case EJudge.NoGood:
                    LN = "σ`{_|ｃ} ＞ " + PmFence.許容積雪支柱応力.ToWord(fence.許容積雪支柱応力) + " N/mm`{^|2}" + 
				    "`{t}...`{t}`{c(red)|OUT}";
                    break;
                case EJudge.Unnecessary:
                    LN = "`{c(green)|照査不要}";
                    break;
            }
        }
        /// <summary>
        /// Snow settlement force Fmax = 1.7 × (h2' × γss)^(3/2) × 9.8. The printed note sets a 0.5
        /// m minimum for h2', and the value is read from the model. Example: h2' = 1.0 and γss =
        /// 0.4 give 1.7 × 0.253 × 9.8 ≈ 4.22.
        /// </summary>
        public void 沈降力の算出_積雪防護柵()
        {
            // @pow takes the base and exponent as two brace groups, so the parentheses and braces
            // in the numeric FM pieces must pair up the same way.
            FM = "Ｆ_{max} ＝ 1.7×@pow{(ｈ_2'×γ_{ss})}{@frac{3}{2}}×9.8";
            FM = " ＝ 1.7×@pow{(" + CtFwall.PmFwall.h2_d.ToWord(fence.h2_d);
            FM = "×" + PmFence.γs_d.ToWord(fence.γss_d) + ")}{@frac{3}{2}}×9.8";
            FM = " ＝ " + PmFence.Fmax.ToWord(fence.Fmax) + " kN・m";
            WriteFM(BraleLio.Emu.inch(0.1f));
            NewLine(2);

            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "ここに、";
            LN = "`{t}ｈ`{_|2}'`{t}:上弦材より上の積雪高(m)";
            LN = "`{t}`{t}ただし、0.5m未満の場合はｈ`{_|2}'＝0.5mとする";
            LN = "`{t}`{t}ここでのγ`{_|ｓ}は従来単位として取り扱う";
        }
        /// <summary>
        /// Bending from the settlement force, Mmaxb = ⅛ × Fmax × a². Example: Fmax = 4.2 and a = 3
        /// m give 4.725 kN·m.
        /// </summary>
        public void 曲げモーメントの算出b_積雪防護柵()
        {
            // A single concatenated FM holds the whole formula, unlike the piecewise FM blocks
            // elsewhere.
            FM = "Ｍ_{maxb} ＝ @frac{1}{8}×Ｆ_{max}×ａ^2 ＝ @frac{1}{8}×" +
                    PmFence.Fmax.ToWord(fence.Fmax) + "×" +
                    PmFence.a.ToWord(fence.a) + "^2 ＝ " +
                    PmFence.Mmaxb.ToWord(fence.Mmaxb) + " kN・m";
            WriteFM(BraleLio.Emu.inch(0.05f));
            NewLine(2);


            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "ここに、";
            LN = "`{t}ａ`{t}:支柱間隔(m)";
        }
        /// <summary>
        /// Second snow stress check. It prints the same Ns/As + Mmax/Z expression, with Z formatted
        /// by the H-steel section modulus formatter, and ends with the σcb result. The judgement
        /// comes from the same field as 応力度の照査_積雪防護柵.
        /// </summary>
        public void 応力度の照査b_積雪防護柵()
        {
            FM = "σ_ｃ ＝ @frac{Ｎ_ｓ}{Ａ_ｓ}＋@frac{Ｍ_{max}}{Ｚ} ＝ @frac{";
            FM = PmFence.Ns.ToWord(fence.Ns) + "×10^3}{";
            FM = Parts.PmHtypesteel.CrossSectionArea.ToWord(fence.As) + "×10^2}＋@frac{";
            FM = PmFence.Mmax.ToWord(fence.Mmax) + "×10^6}{";
            FM = Parts.PmHtypesteel.SectionModulus.ToWord(fence.Z) + "×10^3} ＝ ";
            FM = PmFence.σcb.ToWord(fence.σcb) + " N/mm^2";
            WriteFM(BraleLio.Emu.inch(0.15f));
            NewLine(2);

            ParContTabStop(new int[] { 400, RSW_CNT});
            LN = "ここに、";
            LN = "`{t}Ａ`{_|ｓ}`{t}：支柱の断面積(cm`{^|2})";
            LN = "`{t}Ｚ`{t}：支柱の断面係数(cm`{^|3})";
            LN = "これが許容値 (" + PmFence.許容積雪支柱応力.ToWord(fence.許容積雪支柱応力) + " N/mm`{^|2})より小さければよい。";
            NewLine(1);
            switch (fence.結果_積雪時防護柵_支柱応力度)
            {
                case EJudge.Impossible:
                    LN = "`{c(red)|照査不能}";
                    break;
                case EJudge.Good:
                    LN = "σｃ ≦ " + PmFence.許容積雪支柱応力.ToWord(fence.許容積雪支柱応力) + " N/mm`{^|2}" + 
				    "`{t}...`{t}`{c(blue)|OK}";
                    break;
                case EJudge.NoGood:
                    LN = "σｃ ＞ " + PmFence.許容積雪支柱応力.ToWord(fence.許容積雪支柱応力) + " N/mm`{^|2}" + 
				    "`{t}...`{t}`{c(red)|OUT}";
                    break;
                case EJudge.Unnecessary:
                    LN = "`{c(green)|照査不要}";
                    break;
            }
        }
        /// <summary>
        /// Snow load derivation on the fence. It uses a' = (1 − 2νc)/(2(1 − νc)), the
        /// slope-parallel SN' = γss × Hs'²/2 × K × Ns and the perpendicular SQ' = a'/(Ns × tanθs) ×
        /// SN'. These give the resultant R' = √(SN'² + SQ'²) and its angle ξR' = tan⁻¹(SQ'/SN'),
        /// which are split into PVS' and PHS'. This method reads wall, so it works only for the
        /// retaining-wall counter type.
        /// </summary>
        public void 積雪荷重の算出()
        {
            LN = "設計条件";
            NewLine(1);
            Indent();
            ParContTabStop(new int[] { 3000, SVW_FIG, 4000, 6000 });
            // Inputs are mixed: snow depth from the fence model, and glide, unit weight, creep and
            // Poisson coefficients from the wall model.
            LN = "基礎天端より上の積雪深`{t}Ｈ`{_|ｓ}'`{t}＝`{t}" + CtFwall.PmFwall.Hs_d.ToWord(fence.Hs_d) + " ｍ";
            LN = "グライド係数`{t}Ｎ`{_|ｓ}`{t}＝`{t}" + PmWall.Ns.ToWord(wall.Ns);
            LN = "雪の単位体積重量`{t}γ`{_|ss}`{t}＝`{t}" + PmWall.γs.ToWord(wall.γs) + " kN/m`{^|3}";
            LN = "クリープ係数`{t}Ｋ`{t}＝`{t}" + PmWall.K.ToWord(wall.K);
            LN = "積雪の粘性ポアソン比`{t}ν`{_|ｃ}`{t}＝`{t}" + PmWall.νc.ToWord(wall.νc) + "`{t}※ ν`{_|ｃ}" + " ＝ 0.04 × γ`{_|ss}";


            UnIndent();
            NewLine(1);

            // Example: νc = 0.12 gives a' = (1 − 0.24)/(2 × 0.88) = 0.76/1.76 ≈ 0.432.
            FM = "ａ' ＝ @frac{ 1 － 2 × ν_ｃ }{ 2 × ( 1 － ν_ｃ) }";
            string 比 = PmWall.νc.ToWord(wall.νc);
            FM = " ＝ @frac{ 1 － 2 × " + 比 + "}{ 2 × ( 1 －" + 比 + ")}";
            FM = " ＝ " + PmWall.a.ToWord(fence.a_d);
            WriteFM(BraleLio.Emu.cm(0.31f));
            NewLine(3);
            LN = "以上により斜面に平行な成分Ｓ`{_|Ｎ}'および斜面に直角な成分Ｓ`{_|Ｑ}'を次式から算出する。";

            NewLine(1);

            // The Hs'^2/2 term squares the snow depth above the footing top, so SN' grows with the
            // square of the depth.
            FM = "Ｓ_Ｎ'＝γ_{ss}×@frac{Ｈ_ｓ'^2}{2}×Ｋ×Ｎ_ｓ";
            FM = "＝" + PmWall.γs.ToWord(wall.γs)+"×@frac{"+ CtFwall.PmFwall.Hs_d.ToWord(fence.Hs_d)+ "^2}{2}×" + PmWall.K.ToWord(wall.K) + "×"+PmWall.Ns.ToWord(wall.Ns);
            FM = "＝" + PmWall.SN_d.ToWord(fence.SN_d)+" kN/m";
            WriteFM(BraleLio.Emu.cm(0.12f));
            NewLine(2);

            // SQ' is proportional to SN', scaled by a' over Ns × tanθs.
            FM = "Ｓ_Ｑ'＝@frac{ａ'}{Ｎ_ｓ×tanθ_ｓ}×Ｓ_Ｎ'";
            FM = "＝@frac{" + PmWall.a_d.ToWord(wall.a_d) + "}{" + PmWall.Ns.ToWord(wall.Ns) + "×tan" + PmWall.θs.ToWord(wall.θs) + "}×" + PmWall.SN_d.ToWord(fence.SN_d);
            FM = "＝" + PmWall.SQ_d.ToWord(fence.SQ_d)+" kN/m";
            WriteFM(BraleLio.Emu.cm(0.12f));
            NewLine(2);

            LN = "よって、合力Ｒ'は次のようになる。";
            NewLine(1);
            // The resultant and its angle are read from the fence model; only the formulas are
            // shown here.
            FM = "Ｒ'＝@sqrt{Ｓ_Ｎ'^2＋Ｓ_Ｑ'^2}";
            FM = "＝@sqrt{" + PmWall.SN_d.ToWord(fence.SN_d) + "^2＋" + PmWall.SQ_d.ToWord(fence.SQ_d) +"^2}";
            FM = "＝" + PmWall.R_d.ToWord(fence.R_d) + " kN/m"; 
            WriteFM(BraleLio.Emu.cm(0.35f));
            NewLine(2);

            // The angle is printed in degrees and used in the 90 − ξR' − θs split below.
            FM = "ξ_Ｒ'＝tan^{-1 } @bracket{@frac{Ｓ_Ｑ'}{Ｓ_Ｎ'}}";
            FM = "＝tan^{-1 } @bracket{@frac{" + PmWall.SQ_d.ToWord(fence.SQ_d) + "}{" + PmWall.SN_d.ToWord(fence.SN_d) + "}}";
            FM = "＝" + PmWall.ξR_d.ToWord(fence.ξR_d) + " °";
            WriteFM(BraleLio.Emu.cm(0.12f));
            NewLine(3);

            LN = "よって、支持面に直角な分力Ｐ`{_|ＶＳ}'、支持面に平行な分力Ｐ`{_|ＨＳ}'が防護柵に作用する。";
            NewLine(1);

            // PVS' uses the cosine and PHS' the sine of (90 − ξR' − θs), so the two components
            // together make up R'.
            LN = "Ｐ`{_|ＶＳ}'＝Ｒ'×cos(90－ξ`{_|Ｒ}'－θ`{_|ｓ})＝" + PmWall.PVS_d.ToWord(fence.PVS)+ " kN/m";
            LN = "Ｐ`{_|ＨＳ}'＝Ｒ'×sin(90－ξ`{_|Ｒ}'－θ`{_|ｓ})＝" + PmWall.PHS_d.ToWord(fence.PHS)+ " kN/m";
        }
        /// <summary>
        /// Snow load per rope Ws = PHS / n, for n ropes. Example: PHS = 6 kN/m and n = 3 give 2
        /// kN/m.
        /// </summary>
        public void ワイヤロープ1本当たりの雪荷重の算出_積雪防護柵Hs()
        {
            FM = "Ｗ_ｓ ＝ @frac{Ｐ_{HS}}{ｎ} ＝ @frac{";
            FM = PmWall.PHS.ToWord(fence.PHS) + "}{";
            FM = PmFence.n.ToWord(fence.n) + "} ＝ ";
            FM = PmFence.Ws.ToWord(fence.Ws) + " kN/m";
            WriteFM(BraleLio.Emu.inch(0.15f));
            NewLine(2);
        }
        /// <summary>
        /// Same output as the method above with the PHS' label; both read the same fields.
        /// </summary>
        public void ワイヤロープ1本当たりの雪荷重の算出_積雪防護柵Hs_d()
        {
            FM = "Ｗ_ｓ ＝ @frac{Ｐ_{HS}'}{ｎ} ＝ @frac{";
            FM = PmWall.PHS.ToWord(fence.PHS) + "}{";
            FM = PmFence.n.ToWord(fence.n) + "} ＝ ";
            FM = PmFence.Ws.ToWord(fence.Ws) + " kN/m";
            WriteFM(BraleLio.Emu.inch(0.15f));
            NewLine(2);
        }
        /// <summary>
        /// Rope tension increase from snow T1 = Ws × a² / (8 × f), where the sag f is 10% of the
        /// spacing as noted. Example: Ws = 2 kN/m, a = 3 m, f = 0.3 m give 18/2.4 = 7.5 kN.
        /// </summary>
        public void ワイヤロープの増加量_積雪防護柵()
        {
            // All values in this formula come from the fence model, including f; the 10% rule
            // appears only as printed text.
            FM = "Ｔ_1 ＝ @frac{Ｗ_ｓ×ａ^2}{8×ｆ} ＝ @frac{";
            FM = PmFence.Ws.ToWord(fence.Ws) + "×";
            FM = PmFence.a.ToWord(fence.a) + "^2}{8×";
            FM = PmFence.f.ToWord(fence.f) + "} ＝ ";
            FM = PmFence.T1.ToWord(fence.T1) + " kN";
            WriteFM(BraleLio.Emu.inch(0.17f));
            NewLine(2);

            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "ここに、";
            LN = "`{t}ｆ`{t}：サグ量(m) ※支柱間隔の10%";
        }
        /// <summary>
        /// Snow-case rope check Ts = T0 + T1 against the break load Tb, printed with the model's
        /// precomputed judgement. Example: T0 = 10 kN and T1 = 7.5 kN give Ts = 17.5 kN.
        /// </summary>
        public void ワイヤロープの照査_積雪防護柵()
        {
            // Ts is read once so the sum line and the judgement line print the same value.
            var T_テイルダ = fence.Ts;
            ParContTabStop(new int[] { 300, 700, RSW_CNT });
            LN = "`{t}Ｔ`{_|ｓ}`{t}＝`{t}Ｔ`{_|0}＋Ｔ`{_|1} ＝ " + PmFence.T0.ToWord(fence.T0) + "＋" + PmFence.T1.ToWord(fence.T1) + " ＝ " + PmFence.Ts.ToWord(T_テイルダ) + " kN";
            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "ここに、";
            LN = "`{t}Ｔ`{_|0}`{t}：初期張力(kN)";
            NewLine(1);

            // Tb is formatted with the Tr (rope tension) formatter.
            LN = "これがワイヤロープの破断荷重 Ｔ`{_|ｂ} ＝ " + PmFence.Tr.ToWord(fence.Tb) + " (kN)より小さければよい。";
            NewLine(1);

            // Maps the rope tension judgement to a coloured line; any EJudge value not listed
            // prints nothing.
            switch (fence.結果_積雪時防護柵_ワイヤロープ張力)
            {
                case EJudge.Impossible:
                    LN = "`{c(red)|照査不能}";
                    break;
                case EJudge.Good:
                    LN = "Ｔ`{_|ｓ} ≦ Ｔ`{_|ｂ}`{t}[" + PmFence.Ts.ToWord(T_テイルダ) + " ≦ " + PmFence.Tr.ToWord(fence.Tb) + "]" +
				    "`{t}...`{t}`{c(blue)|OK}";
                    break;
                case EJudge.NoGood:
                    LN = "Ｔ`{_|ｓ} ＞ Ｔ`{_|ｂ}`{t}[" + PmFence.Ts.ToWord(T_テイルダ) + " ＞ " + PmFence.Tr.ToWord(fence.Tb) + "]" +
				    "`{t}...`{t}`{c(red)|OUT}";
                    break;
                case EJudge.Unnecessary:
                    LN = "`{c(green)|照査不要}";
                    break;
            }
        }
    }
}
