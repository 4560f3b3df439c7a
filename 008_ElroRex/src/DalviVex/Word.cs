/*
 * Writes a rock-fall net design report into a Word document for one target stone, in one of two
 * variants chosen by the model's Kind: a plus net or a rope net (rnet). The entry points 計算書, 計算一覧
 * and 計算詳細 guard or dispatch on ModelFusetsk, then call a tree of section writers whose heading
 * labels come from two counters: Number for the numbered chapter levels and NumLa for the lettered
 * items under them. Each section takes its figures and OK/OUT verdicts from the CalcPlus or
 * CalcRnet built in the constructor, and looks up rope, grip and anchor records by name in those
 * classes' static lists. The equations in the text are display only; no arithmetic is done in this
 * file. Output lines are written by assigning strings to LN and HD, with inline codes such as `{t}
 * for the tab stops set just before and `{c(...)} for coloured text.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using ElroRex.DalviVex.Plus;
using ElroRex.DalviVex.Rnet;
using Symerix;
using BraleLio;

namespace ElroRex.DalviVex
{
    /// <summary>
    /// Report writer on top of WordBase that overrides 計算書 and 計算一覧 for the rope-laying works. Each
    /// public section method assumes the base writer's indent and numbering state is already set up
    /// by its caller, so the order in which the chapter methods call them matters for headings and
    /// layout.
    /// </summary>
    public class WordFusetsk : WordBase
    {
        #region stc Field

        /// <summary>
        /// Model that supplies Kind, TargetStone and μ. It also builds both calculators in the
        /// constructor. The stone-condition section reads this model directly rather than going
        /// through a calculator.
        /// </summary>
        private readonly ModelFusetsk fusetsk;
        /// <summary>
        /// Calculator for the plus net. Every _plus method reads its values, part names and
        /// verdicts from it. It is created in the constructor even when the model's Kind is Rnet.
        /// </summary>
        private readonly CalcPlus plus;
        /// <summary>
        /// Calculator for the rope net, read by every _rnet method. Like plus, it exists whichever
        /// Kind the model holds.
        /// </summary>
        private readonly CalcRnet rnet;

        #region 計算書_plus(StoneClass sc)

        /// <summary>
        /// Writes the full plus report: a title line with stone number and weight, an introduction
        /// whose rope-spacing sentence depends on Enum製品, then four numbered chapters.
        /// Number.ClearNumber restarts chapter numbering so the structure drawing comes first, and
        /// each Number.Next before a later chapter moves to the next number. The first two chapters
        /// end with NewPage.
        /// </summary>
        public void 計算書_plus(StoneClass sc)
        {
            // The stone comes from the calculator, not from fusetsk.TargetStone, so the header
            // shows whichever stone plus was built with.
            Stone st = plus.GetStone();
            LN = "プラスネット工の設計計算" + "`{t}" + "岩塊番号:" + st.StoneNo + "`{t}`{t}Ｗ = " + PmStone.Weight.ToWord(st.Weight) + " kN";
            NewLine(1);
            Indent();
            IndentFirstLine = 120.0F;
            // Kind A describes 3 m × 3 m blocks (9 m²) and kind B describes 2 m × 2 m blocks (4
            // m²). Any other value prints a red placeholder instead of a spacing, and the second
            // paragraph is still written.
            switch (plus.Enum製品)
            {
                case EPlusKind.A:
                    LN = "主ロープ(縦ロープ及び横ロープ)間隔、3m×3m＝9m`{^|2}当たりの各ブロック(面積)に主ロープ自身と補強ロープを介し、" +
                         "落石荷重を受けるものとする。";
                    break;
                case EPlusKind.B:
                    LN = "主ロープ(縦ロープ及び横ロープ)間隔、2m×2m＝4m`{^|2}当たりの各ブロック(面積)に主ロープ自身と補強ロープを介し、" +
                         "落石荷重を受けるものとする。";
                    break;
                default:
                    LN = "`{c(red)}未知のロープ間隔`{c(black)}";
                    break;
            }
            IndentFirstLine = 120.0F;
            LN = "プラスネット工は各ブロックの中心にアンカーを設置することで、１ブロックが負担する荷重を" +
                 "半減させることにより効果を発揮する。";
            UnIndent();
            NewLine(1);

            // word
            Number.ClearNumber();
            // Chapter order is fixed: structure drawing, design conditions, allowable capacities
            // and loads, then member checks. Number.Next between them advances the chapter number
            // that Number.Title reads for each heading.
            〇1構造図_plus();
            NewPage();
            Number.Next();
            〇1設計条件_plus();
            NewPage();
            Number.Next();
            〇1部材の許容耐力と荷重_plus();
            NewLine(1);
            Number.Next();
            〇1主要部材の強度チェック_plus();
        }
        /// <summary>
        /// Picks the standard drawing from PlusType. For a given kind and size, the G and Z
        /// variants share one SVG. All T variants of kind A share the ATF drawing, and all T
        /// variants of kind B share the BTF drawing, whatever the size. The drawing is inserted 5.5
        /// inches wide and followed by sixteen blank lines.
        /// </summary>
        public void 〇1構造図_plus()
        {
            // Number.Title builds the numbered heading text from the counter's current position,
            // and assigning it to HD writes the heading. The Number calls made by the caller
            // therefore decide the label this section gets.
            HD = Number.Title("構造図", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            string fp = string.Empty;
            // There is no default branch. A PlusType outside these twelve cases leaves fp as
            // string.Empty, and that value is still passed to PathRes.
            switch (plus.PlusType)
            {
                case EPlusType.A12G:
                case EPlusType.A12Z:
                    fp = "PlusA12標準図.svg"; break;
                case EPlusType.A12T:
                    fp = "PlusATF標準図.svg"; break;
                case EPlusType.A14G:
                case EPlusType.A14Z:
                    fp = "PlusA14標準図.svg"; break;
                case EPlusType.A14T:
                    fp = "PlusATF標準図.svg"; break;
                case EPlusType.B12G:
                case EPlusType.B12Z:
                    fp = "PlusB12標準図.svg"; break;
                case EPlusType.B12T:
                    fp = "PlusBTF標準図.svg"; break;
                case EPlusType.B14G:
                case EPlusType.B14Z:
                    fp = "PlusB14標準図.svg"; break;
                case EPlusType.B14T:
                    fp = "PlusBTF標準図.svg"; break;
            }
            // The height argument comes from a 1 × 1 Size2F through PropHeight(5.5F); the rope-net
            // drawing uses a 950 × 800 Size2F here instead.
            ImageLn(PathRes(fp), Emu.inch(0.50F), Emu.inch(5.50F), Emu.inch(new Symerix.Size2F(1F, 1F).PropHeight(5.5F)));
            NewLine(16);
            UnIndent();
        }
        /// <summary>
        /// Chapter with two sub-sections. Number.Sub opens the child level before the first child
        /// heading, Number.Next moves to the second child, and Number.Up(1) returns to chapter
        /// level. That way the caller's next Number.Next numbers the following chapter, not another
        /// child.
        /// </summary>
        public void 〇1設計条件_plus()
        {
            HD = Number.Title("設計条件", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            Number.Sub();
            〇2落石斜面条件();
            Number.Next();
            NewLine(1);
            〇2プラスネット構成();
            Number.Up(1);
            UnIndent();
        }
        /// <summary>
        /// Builds the plus composition table. Single-item rows are merged across the first two
        /// columns so their value lands in column 2. The three anchor rows keep column 1 for the
        /// ground type under an anchor label merged downward.
        /// </summary>
        public void 〇2プラスネット構成()
        {
            HD = Number.Title("プラスネット構成", EnumberChar.TDBD14);

            // table
            NewLine(1);
            Indent();
            // The row count 8 must match the rows filled below: R runs from 0 to 7, giving a
            // header plus seven items (spacing, self-weight, main rope, grip and three anchors).
            // Adding an item needs this count raised as well.
            FactoryTable t = new FactoryTable(8, 3);
            t.Rows[0].Fill = COLOR_HEADER;  // 灰
            t.RowHeight = 300;
            t.Properties.Indentation = RSW_CNT;

            t.FontName = "游ゴシック";
            t.FontSize = 10.5F;
            t.SetBorderStandard();
            //
            t[4, 0].CellWidth = 3000;
            t[4, 1].CellWidth = RSW_CNT;
            t[4, 2].CellWidth = 3000;
            //
            t[0, 0].Lines.Justifi = JustificationValues.Center;
            t[0, 2].Lines.Justifi = JustificationValues.Center;
            // From row 1 on, every cell gets a left margin of 50 and the value column is
            // left-justified. The header row keeps the centring set just above.
            for (int r = 1; r < t.RowCount; r++)
            {
                t[r, 0].LeftMargin = 50;
                t[r, 1].LeftMargin = 50;
                t[r, 2].LeftMargin = 50;
                t[r, 2].Lines.Justifi = JustificationValues.Left;
            }
            //
            int R;
            //
            R = 0;
            t.HorizontalMerge(R, 0, 2);
            t[R, 0].Lines.AddText("項目");
            t[R, 2].Lines.AddText("構成");
            //
            R++;
            t[R, 0].Lines.AddText("ロープ間隔");
            t.HorizontalMerge(R, 0, 2);
            // Any kind other than A is shown as 2m here, whereas the summary table prints ？ for an
            // unknown kind.
            t[R, 2].Lines.AddText(plus.Enum製品 == EPlusKind.A ? "3m" : "2m");
            //
            R++;
            t[R, 0].Lines.AddText("プラスネット自重 Ｗ`{_|２}");
            t.HorizontalMerge(R, 0, 2);
            t[R, 2].Lines.AddText(PmPlus.W2.ToWord(plus.W2) + " kN/m`{^|2}");
            //
            R++;
            t[R, 0].Lines.AddText("主ロープ");
            t.HorizontalMerge(R, 0, 2);
            t[R, 2].Lines.AddText(plus.RopeName);
            //
            R++;
            t[R, 0].Lines.AddText("アンカーグリップ");
            t.HorizontalMerge(R, 0, 2);
            t[R, 2].Lines.AddText(plus.GripName);
            //
            R++;
            t[R, 0].Lines.AddText("アンカー　");
            // VerticalMerge with a count of 3 covers this row and the next two, one per ground
            // type: 岩部, 土被り部 and 土砂部.
            t.VerticalMerge(R, 0, 3);
            t[R, 1].Lines.AddText("岩部");
            t[R, 2].Lines.AddText(plus.AnchorName(EFusetskGround.岩部));
            //
            R++;
            t[R, 1].Lines.AddText("土被り部");
            t[R, 2].Lines.AddText(plus.AnchorName(EFusetskGround.土被り部));
            //
            R++;
            t[R, 1].Lines.AddText("土砂部");
            t[R, 2].Lines.AddText(plus.AnchorName(EFusetskGround.土砂部));
            //
            Table(t);
            UnIndent();
        }
        /// <summary>
        /// Chapter holding the allowable-capacity section and the load section, separated by a page
        /// break, with the same Sub/Next/Up(1) numbering pattern. 計算詳細 also calls this chapter
        /// directly, without the two chapters that precede it in the full report.
        /// </summary>
        public void 〇1部材の許容耐力と荷重_plus()
        {
            HD = Number.Title("許容耐力および荷重の計算", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            IndentFirstLine = 120.0F;
            LN = "主要部材の許容耐力および、縦ロープ・横ロープに作用する荷重を求める。";
            NewLine(1);
            Number.Sub();
            〇2許容耐力_plus();
            NewPage();
            Number.Next();
            〇2荷重_plus();
            Number.Up(1);

            UnIndent();
        }
        /// <summary>
        /// Lists five component capacities in a fixed order: rope, grip, then the rock,
        /// soil-covered and sand anchors. NumLa.ClearNumber restarts the item counter so the list
        /// starts at its first label, and NumLa.Next before each later item advances it.
        /// </summary>
        public void 〇2許容耐力_plus()
        {
            HD = Number.Title("許容耐力", EnumberChar.TDBD14);

            NewLine(1);
            Indent();

            NumLa.ClearNumber();
            〇3主ロープ_plus();
            NewLine(1);
            NumLa.Next();
            〇3十字アンカーグリップ_plus();
            NewLine(1);
            NumLa.Next();
            〇3岩部用アンカー_plus();
            NewLine(1);
            NumLa.Next();
            〇3土被り部用アンカー_plus();
            NewLine(1);
            NumLa.Next();
            〇3土砂部用アンカー_plus();

            UnIndent();
        }
        /// <summary>
        /// Looks up the rope named by plus.RopeName in the static CalcPlus.PlusRopes list. If
        /// GetAtName returns null, the heading shows an empty name and the breaking load is
        /// formatted from prtr's starting value of -1.71E+308.
        /// </summary>
        public void 〇3主ロープ_plus()
        {
            PlusRope pr = CalcPlus.PlusRopes.GetAtName(plus.RopeName);
            string prn = string.Empty;
            double prtr = -1.71E+308;
            if (pr != null)
            {
                prn = pr.Name;
                prtr = pr.TR;
            }
            HD = NumLa.Title("主ロープ（ " + prn + " ）", EnumberChar.TDBD14);

            Indent();
            // The tab stops at 3000, 3600 and 4000 line up the four tab-separated parts of each
            // line that follows: label, symbol, colon and value.
            ParContTabStop(3000, 3600, 4000);
            LN = "破断荷重" + "`{t}" + "Ｔ`{_|Ｒ}" + "`{t}" + "：" + "`{t}" + PmPlusParts.TR.ToWord(prtr) + " kN";
            // The expression printed is TR ÷ 3, matching the safety factor of 3 named in the next
            // paragraph. The quotient itself is plus.TRa, computed by the calculator. For example,
            // with TR = 300 kN and TRa = 100 kN the line reads 300 ÷ 3 = 100 kN.
            LN = "設計許容荷重" + "`{t}" + "Ｔ`{_|Ra}" + "`{t}" + "：" + "`{t}" + "Ｔ`{_|R}" + " ÷ ３ ＝ " + PmPlusParts.TR.ToWord(prtr) + " ÷ ３ ＝ " + PmPlus.TRa.ToWord(plus.TRa) + " kN";
            Indent();
            IndentFirstLine = 120;
            LN = "ワイヤロープは構造全体を支える重要な部材であるため、安全率を3とする。";
            UnIndent();
            UnIndent();
        }
        /// <summary>
        /// Prints only the grip's allowable clamping force Gp, followed by 以上 (a lower bound). A
        /// name missing from PlusGripes leaves the heading name empty and Gp at its starting value.
        /// </summary>
        public void 〇3十字アンカーグリップ_plus()
        {
            PlusGrip pg = CalcPlus.PlusGripes.GetAtName(plus.GripName);
            string pgn = string.Empty;
            double pggp = -1.71E+308;
            if (pg != null)
            {
                pgn = pg.Name;
                pggp = pg.Gp;
            }
            HD = NumLa.Title("十字アンカーグリップ（ " + pgn + " ）", EnumberChar.TDBD14);

            Indent();
            ParContTabStop(3000, 3600, 4000);
            LN = "許容締結力" + "`{t}" + "Ｇ`{_|ｐ}" + "`{t}" + "：" + "`{t}" + PmPlusParts.Gp.ToWord(pggp) + " kN 以上";
            UnIndent();
        }
        /// <summary>
        /// Shows the rock anchor's section data and its allowable shear force. A, σa, fs, TA1N and
        /// TA1 are all read from the PlusAnchor record; the σa/√3 formula and the A × fs line only
        /// display stored results. A record with σa = 200 N/mm², fs = 115.5 and A = 100 mm² reads
        /// 200/√3 ≈ 115.5 and 11,550 N = 11.55 kN.
        /// </summary>
        public void 〇3岩部用アンカー_plus()
        {
            string da = string.Empty;
            double da_a = -1.71E+308;
            double da_fs = -1.71E+308;
            PlusAnchor ai1 = CalcPlus.PlusAnchors.GetAtName(plus.AnchorName(EFusetskGround.岩部));
            double da_ai1n = -1.71E+308;
            double da_ai1 = -1.71E+308;
            double da_sigmaa = -1.71E+308;
            if (ai1 != null)
            {
                da = ai1.Name;
                da_a = ai1.A;
                da_fs = ai1.fs;
                da_ai1n = ai1.TA1N;
                da_ai1 = ai1.TA1;
                da_sigmaa = ai1.σa;
            }
            HD = NumLa.Title("岩部用アンカー", EnumberChar.TDBD14);

            Indent();
            ParContTabStop(3000, 3600, 4000);
            LN = "アンカー部材" + "`{t}" + "`{t}" + "：" + "`{t}" + da;
            LN = "有効断面積" + "`{t}" + "Ａ" + "`{t}" + "：" + "`{t}" + PmPlusParts.A.ToWord(da_a) + " mm`{^|2}";
            LN = "許容引張応力度" + "`{t}" + "σ`{_|ａ}" + "`{t}" + "：" + "`{t}" + PmPlusParts.σa.ToWord(da_sigmaa) + " N/mm`{^|2}";
            FormulaLn("@frac{σａ}{@sqrt{3}} ＝ @frac{" + PmPlusParts.σa.ToWord(da_sigmaa) + "}{@sqrt{3}} ≒ " + PmPlusParts.fs.ToWord(da_fs) + "  N/mm^2", Emu.cm(7F));
            LN = "許容せん断応力度(常時)" + "`{t}" + "ｆ`{_|ｓ}" + "`{t}" + "：";
            NewLine(1);
            LN = "許容せん断力" + "`{t}" + "Ｔ`{_|A1}" + "`{t}" + "：" + "`{t}" + "Ａ" + " × ｆ`{_|ｓ}" + " ＝ " + PmPlusParts.TA1N.ToWord(da_ai1n) + " N ＝ " + PmPlusParts.TA1.ToWord(da_ai1) + " kN";
            UnIndent();
        }
        /// <summary>
        /// For the soil-covered ground, only a standard design capacity Ta1 from the PlusAnchor
        /// record is printed; no shear or anchorage working is shown. A missing record leaves the
        /// name empty and Ta1 at its starting value.
        /// </summary>
        public void 〇3土被り部用アンカー_plus()
        {
            string da = string.Empty;
            double da_ta1 = -1.71E+308;
            PlusAnchor ai1 = CalcPlus.PlusAnchors.GetAtName(plus.AnchorName(EFusetskGround.土被り部));
            if (ai1 != null)
            {
                da = ai1.Name;
                da_ta1 = ai1.Ta1;
            }
            HD = NumLa.Title("土被り部用アンカー", EnumberChar.TDBD14);

            Indent();
            ParContTabStop(3000, 3600, 4000);
            LN = "アンカー部材" + "`{t}" + "`{t}" + "：" + "`{t}" + da;
            LN = "標準設計耐力(社内実験値)" + "`{t}" + "Ｔ`{_|a1}" + "`{t}" + "：" + "`{t}" + PmPlusParts.Ta1.ToWord(da_ta1) + " kN";
            UnIndent();
        }
        /// <summary>
        /// Same as the soil-covered anchor but for 土砂部. The symbol carries a trailing prime (Ta1')
        /// to keep it apart from the soil-covered value in the later checks.
        /// </summary>
        public void 〇3土砂部用アンカー_plus()
        {
            string da = string.Empty;
            double da_ta1 = -1.71E+308;
            PlusAnchor ai1 = CalcPlus.PlusAnchors.GetAtName(plus.AnchorName(EFusetskGround.土砂部));
            if (ai1 != null)
            {
                da = ai1.Name;
                da_ta1 = ai1.Ta1;
            }
            HD = NumLa.Title("土砂部用アンカー", EnumberChar.TDBD14);

            Indent();
            ParContTabStop(3000, 3600, 4000);
            LN = "アンカー部材" + "`{t}" + "`{t}" + "：" + "`{t}" + da;
            LN = "標準設計耐力(社内実験値)" + "`{t}" + "Ｔ`{_|a1}'" + "`{t}" + "：" + "`{t}" + PmPlusParts.Ta1.ToWord(da_ta1) + " kN";
            UnIndent();
        }
        /// <summary>
        /// Prints the load chain W → W1 → Wa → Wb → Wt and the horizontal-rope tension T. The text
        /// states W1 = W ÷ loaded area, K = sinθ − μcosθ, Wa = K(W1 + W2), Wb = Wa × block area and
        /// Wt = Wb ÷ 2; each result is read from plus. For W = 40 kN over 4 m², W1 reads 10 kN/m².
        /// With θ = 45° and μ = 0.5, K reads 0.707 − 0.354 ≈ 0.354.
        /// </summary>
        public void 〇2荷重_plus()
        {
            HD = Number.Title("荷重計算", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            IndentFirstLine = 120.0F;
            LN = "ロープ伏工の計算モデルは２m×２m＝４m`{^|2}を基本面積としているため、単位面積当たりの落石荷重" +
                 "Ｗ`{_|１}は落石荷重Ｗを４m`{^|2}で除して算出する。";
            NewLine(1);
            ParContTabStop(3300, 3900, 4200);

            // Sa_ holds the block area used in the Wb line, and menseki the loaded area used in
            // the W1 line. Each is formatted once and reused in both the symbolic and the numeric
            // half of its line.
            string Sa_= PmPlus.ブロック面積.ToWord(plus.ブロック面積);
            string menseki = PmPlus.荷重面積.ToWord(plus.荷重面積);

            LN = "単位面積当たりの落石荷重" + "`{t}" + "Ｗ`{_|１}" + "`{t}" + "：" + "`{t}" + "Ｗ ÷ " + menseki + " ＝ "
                + PmStone.Weight.ToWord(plus.W) + " ÷ " + menseki + " ＝ " + PmPlus.W1.ToWord(plus.W1) + " kN/m`{^|2}";
            LN = "斜面勾配補正係数" + "`{t}" + "Ｋ" + "`{t}" + "：" + "`{t}" + "sinθ － μ × cosθ ＝ " + PmPlus.K.ToWord(plus.K);
            LN = "補正後重量" + "`{t}" + "Ｗ`{_|ａ}" + "`{t}" + "：" + "`{t}" + "Ｋ × (Ｗ`{_|１} + Ｗ`{_|２})";
            LN = "`{t}`{t}`{t}" + "＝ " + PmPlus.K.ToWord(plus.K) + " × (" + PmPlus.W1.ToWord(plus.W1) + " + " + PmPlus.W2.ToWord(plus.W2) + ") ＝ " + PmPlus.Wa.ToWord(plus.Wa) + " kN/m`{^|2}";
            // Kinds A and B write the same lines apart from the (9m²) or (4m²) label. For any
            // other kind the Wb and Wt lines are skipped, while the note and the tension formula
            // after the switch are still written.
            switch (plus.Enum製品)
            {
                case EPlusKind.A:
                    LN = "1ブロックあたりの";
                    LN = "　　　　　　" + "補正後重量(9m`{^|2})" + "`{t}" + "Ｗ`{_|ｂ}" + "`{t}" + "：" + "`{t}" + "Ｗ`{_|ａ} × " + Sa_
                        + " ＝ " + PmPlus.Wa.ToWord(plus.Wa) + " × " + Sa_ + " ＝ " + PmPlus.Wb.ToWord(plus.Wb) + " kN";
                    LN = "縦ロープに作用する荷重" + "`{t}" + "Ｗ`{_|ｔ}" + "`{t}" + "：" + "`{t}" + "Ｗ`{_|ｂ} ÷ 2 ＝ " + PmPlus.Wb.ToWord(plus.Wb)
                        + " ÷ 2 ＝ " + PmPlus.Wt.ToWord(plus.Wt) + " kN";
                    break;
                case EPlusKind.B:
                    LN = "1ブロックあたりの";
                    LN = "　　　　　　" + "補正後重量(4m`{^|2})" + "`{t}" + "Ｗ`{_|ｂ}" + "`{t}" + "：" + "`{t}" + "Ｗ`{_|ａ} × " + Sa_
                        + " ＝ " + PmPlus.Wa.ToWord(plus.Wa) + " × " + Sa_ + " ＝ " + PmPlus.Wb.ToWord(plus.Wb) + " kN";
                    LN = "縦ロープに作用する荷重" + "`{t}" + "Ｗ`{_|ｔ}" + "`{t}" + "：" + "`{t}" + "Ｗ`{_|ｂ} ÷ 2 ＝ " + PmPlus.Wb.ToWord(plus.Wb)
                        + " ÷ 2 ＝ " + PmPlus.Wt.ToWord(plus.Wt) + " kN";
                    break;
            }
            LN = "　※プラスネットの構造の効果により、縦ロープに作用する荷重は1/2となる。";
            // The tension formula is printed once symbolically and once with numbers. By the
            // printed relations w = Wt ÷ L and f = 0.1 L, the ratio L/(4f) is 2.5 whatever L is,
            // so T = (Wt/2) × √7.25 ≈ 1.35 × Wt. With Wt = 10 kN, T reads about 13.5 kN.
            FormulaLn("@frac{ｗ×Ｌ}{2}×@sqrt{1＋@bracket{@frac{Ｌ}{４×ｆ}}^{ 2}}", Emu.cm(7.5F));

            LN = "横ロープに作用する荷重" + "`{t}" + "Ｔ`{t}" + "：";
            NewLine(1);
            // L is formatted once into l because it appears twice in the numeric formula: in wL/2
            // and in L/(4f).
            string l = PmPlus.L.ToWord(plus.L);
            FormulaLn("＝ @frac{" + PmPlus.w.ToWord(plus.w) + "×" + l + "}{2}×@sqrt{1＋@bracket{@frac{" + l + "}{４×" + PmPlus.f.ToWord(plus.f) + "}}^{ 2}} ＝ " + PmPlus.T.ToWord(plus.T) + " kN", Emu.cm(7.5F));
            NewLine(2);
            LN = "`{t}" + "ここに、";
            LN = "`{t}`{t}" + "ｗ`{t}" + "：" + "`{t}" + "等分布荷重 ＝ Ｗ`{_|ｔ} ÷ Ｌ ＝ "
                + PmPlus.w.ToWord(plus.w) + " kN/m";
            LN = "`{t}`{t}" + "Ｌ`{t}" + "：" + "`{t}" + "縦ロープ間隔 ＝ " + PmPlus.L.ToWord(plus.L) + " m";
            LN = "`{t}`{t}" + "ｆ`{t}" + "：" + "`{t}" + "垂下量 ＝ " + PmPlus.f.ToWord(plus.f) + " m (Ｌの10%とする。)";

            UnIndent();
        }
        /// <summary>
        /// Chapter of pass/fail checks in a fixed order: vertical rope, horizontal rope, grip, then
        /// one section per anchor ground. Page breaks set the rock-anchor check apart from the
        /// sections on either side of it. Sub and Up(1) bracket the children as in the other
        /// chapters.
        /// </summary>
        public void 〇1主要部材の強度チェック_plus()
        {
            HD = Number.Title("主要部材の強度チェック", EnumberChar.TDBD14);

            Indent();
            Number.Sub();
            〇2縦ロープ照査_plus();
            Number.Next();
            NewLine(1);
            〇2横ロープ照査_plus();
            Number.Next();
            NewLine(1);
            〇2十字アンカーグリップ照査_plus();
            Number.Next();
            NewPage();
            〇2岩部用アンカー照査_plus();
            NewPage();
            Number.Next();
            〇2土被り部用アンカー照査_plus();
            NewLine(1);
            Number.Next();
            〇2土砂部用アンカー照査_plus();
            Number.Up(1);

            UnIndent();
        }
        /// <summary>
        /// Compares the design allowable TRa with the vertical-rope load Wt. The verdict comes from
        /// plus.結果_縦ロープ強度; this method only formats it. Good prints ≧ with a blue OK, NoGood prints
        /// ＜ with a red OUT, Impossible prints 照査不能 in red, and any other value prints 照査不要 in
        /// green.
        /// </summary>
        public void 〇2縦ロープ照査_plus()
        {
            PlusRope pr = CalcPlus.PlusRopes.GetAtName(plus.RopeName);
            string prn = string.Empty;
            if (pr != null)
            {
                prn = pr.Name;
            }
            HD = Number.Title("縦ロープ（ " + prn + " ）", EnumberChar.TDBD14);

            Indent();
            // Ｔ`{_｜Ｒa} ≥ Ｗ`{_｜ｔ}（ 804 kN≥ 16 kN） …ＯＫ
            var SH = PmPlus.TRa.ToWord(plus.TRa);
            var SV = PmPlus.Wt.ToWord(plus.Wt);
            // The check line has three `{t} separators, splitting it into four parts aligned to
            // these stops: the inequality, the bracketed numbers, the ellipsis and the verdict.
            ParContTabStop(2200, 5000, 5500);
            switch (plus.結果_縦ロープ強度)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "Ｔ`{_|Ra} ≧ Ｗ`{_|ｔ}" + "`{t}" + "[" + SH + " kN ≧ " + SV + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "Ｔ`{_|Ra} ＜ Ｗ`{_|ｔ}" + "`{t}" + "[" + SH + " kN ＜ " + SV + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                default: LN = "`{c(green)|照査不要}"; break;
            }
            UnIndent();
        }
        /// <summary>
        /// Same layout as the vertical check, but compares TRa with the horizontal-rope tension T
        /// and reads 結果_横ロープ強度. Both rope checks use the single rope named by plus.RopeName.
        /// </summary>
        public void 〇2横ロープ照査_plus()
        {
            PlusRope pr = CalcPlus.PlusRopes.GetAtName(plus.RopeName);
            string prn = string.Empty;
            if (pr != null)
            {
                prn = pr.Name;
            }
            HD = Number.Title("横ロープ（ " + prn + " ）", EnumberChar.TDBD14);

            Indent();
            // Ｔ`{_｜Ｒa} ≥ Ｔ（ 866 kN ≥ 66 kN） …ＯＫ
            var SH = PmPlus.TRa.ToWord(plus.TRa);
            var SV = PmPlus.T.ToWord(plus.T);
            ParContTabStop(2200, 5000, 5500);
            switch (plus.結果_横ロープ強度)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "Ｔ`{_|Ra} ≧ Ｔ" + "`{t}" + "[" + SH + " kN ≧ " + SV + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "Ｔ`{_|Ra} ＜ Ｔ" + "`{t}" + "[" + SH + " kN ＜ " + SV + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                default: LN = "`{c(green)|照査不要}"; break;
            }
            UnIndent();
        }
        /// <summary>
        /// Checks Gp against MaxWtT, shown as Max(Wt, T). If no grip record matches plus.GripName,
        /// a red message replaces the check and the method returns at once without reading the
        /// verdict.
        /// </summary>
        public void 〇2十字アンカーグリップ照査_plus()
        {
            PlusGrip pg = CalcPlus.PlusGripes.GetAtName(plus.GripName);
            string pgn = string.Empty;
            if (pg != null)
            {
                pgn = pg.Name;
            }
            HD = Number.Title("十字アンカーグリップ（ " + pgn + " ）", EnumberChar.TDBD14);

            Indent();
            if (pg == null)
            {
                LN = "`{c(red)|十字アンカーグリップが指定されておらず、照査不能}";
                return;
            }
            //Ｇｐ≧ Ｗｔ か Ｔ のＭａｘ（ 100 kN ≧ 66 kN） …ＯＫ
            var SH = PmPlusParts.Gp.ToWord(pg.Gp);
            var SV = PmPlus.MaxWtT.ToWord(plus.MaxWtT);
            ParContTabStop(2200, 5000, 5500);
            switch (plus.結果_十字アンカーグリップ強度)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "Ｇ`{_|ｐ} ≧ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + SH + " kN ≧ " + SV + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "Ｇ`{_|ｐ} ＜ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + SH + " kN ＜ " + SV + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                default: LN = "`{c(green)|照査不要}"; break;
            }
            UnIndent();
        }
        /// <summary>
        /// Full rock-anchor check. It lists A, σa, fs, TA1 = A × fs and TA2 = A × σa from the
        /// anchor record, then the anchorage forces R1 and R2 as NumLa items, and finally the
        /// conclusion, which takes the governing value and compares it with MaxWtT.
        /// NumLa.ClearNumber restarts the item labels so R1 comes first.
        /// </summary>
        public void 〇2岩部用アンカー照査_plus()
        {
            HD = Number.Title("岩部用アンカー", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            LN = "せん断および引抜方向に荷重が作用した場合を考慮する。";
            LN = "許容せん断力Ｔ`{_|A1}・許容引張力Ｔ`{_|A2}・定着力：Ｒ`{_|１}, Ｒ`{_|２}を求め、最も小さい値を許容荷重とする。";
            NewLine(1);
            PlusAnchor ai1 = CalcPlus.PlusAnchors.GetAtName(plus.AnchorName(EFusetskGround.岩部));

            double da_a = -1.71E+308;
            double da_sigmaa = -1.71E+308;
            double da_fs = -1.71E+308;
            double da_ai1n = -1.71E+308;
            double da_ai1 = -1.71E+308;
            double da_ai2n = -1.71E+308;
            double da_ai2 = -1.71E+308;
            string da = string.Empty;
            if (ai1 != null)
            {
                da = ai1.Name;
                da_a = ai1.A;
                da_sigmaa = ai1.σa;
                da_fs = ai1.fs;
                da_ai1n = ai1.TA1N;
                da_ai1 = ai1.TA1;
                da_ai2n = ai1.TA2N;
                da_ai2 = ai1.TA2;
            }
            ParContTabStop(3300, 3900, 4400);
            LN = "アンカー部材" + "`{t}" + da;
            LN = "有効断面積" + "`{t}" + "Ａ" + "`{t}" + "：" + "`{t}" + PmPlusParts.A.ToWord(da_a) + "mm`{^|2}";
            LN = "許容引張応力度" + "`{t}" + "σ`{_|ａ}" + "`{t}" + "：  " + PmPlusParts.σa.ToWord(da_sigmaa) + " N/mm`{^|2}";
            FormulaLn("@frac{σａ}{@sqrt{3}} ＝ @frac{" + PmPlusParts.σa.ToWord(da_sigmaa) + "}{@sqrt{3}} ≒ " + PmPlusParts.fs.ToWord(da_fs) + " N/mm^2", Emu.cm(7.5F));
            LN = "許容せん断応力度(常時)" + "`{t}" + "ｆ`{_|ｓ}" + "`{t}" + "：";
            NewLine(1);
            LN = "許容せん断力" + "`{t}" + "Ｔ`{_|A1}" + "`{t}" + "：" + "`{t}" + "Ａ" + " × ｆ`{_|ｓ}" + " ＝ " + PmPlusParts.TA1N.ToWord(da_ai1n) + " N ＝ " + PmPlusParts.TA1.ToWord(da_ai1) + " kN";
            // TA2 uses σa where TA1 uses fs = σa/√3, so by the printed expressions TA2 is √3 times
            // TA1 for the same area. With A = 100 mm² and σa = 200 N/mm², that is 20,000 N = 20 kN
            // against 11.55 kN.
            LN = "許容引張力" + "`{t}" + "Ｔ`{_|A2}" + "`{t}" + "：" + "`{t}" + "Ａ" + " × σ`{_|ａ}" + " ＝ " + PmPlusParts.TA2N.ToWord(da_ai2n) + " N ＝ " + PmPlusParts.TA2.ToWord(da_ai2) + " kN";
            NewLine(1);
            NumLa.ClearNumber();
            〇3定着力R1_plus(EFusetskGround.岩部);
            NumLa.Next();
            〇3定着力R2_plus(EFusetskGround.岩部);
            NewLine(1);
            Sub許容荷重結論_plus(EFusetskGround.岩部);

            UnIndent();
        }
        /// <summary>
        /// Short check for the soil-covered anchor. It prints the anchor name and standard capacity
        /// Ta1 with a note that an on-site test confirms it, then passes the verdict to
        /// Sub許容荷重結論_簡易_plus. The name line uses plus.AnchorName directly, so it is written even
        /// when no PlusAnchor record matches; only Ta1 falls back to its starting value.
        /// </summary>
        public void 〇2土被り部用アンカー照査_plus()
        {
            EFusetskGround efg = EFusetskGround.土被り部;
            HD = Number.Title("土被り部用アンカー", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            LN = "土被り部用アンカーはせん断力および引抜力に抵抗するものとする。";
            NewLine(1);
            ParContTabStop(2900, 3900, 4400);
            LN = "アンカー部材" + "`{t}" + plus.AnchorName(efg);
            double da_ta1 = -1.71E+308;
            PlusAnchor ai1 = CalcPlus.PlusAnchors.GetAtName(plus.AnchorName(efg));
            if (ai1 != null)
            {
                da_ta1 = ai1.Ta1;
            }
            LN = "標準耐力" + "`{t}" + "Ｔ`{_|a1}" + " ＝ " + PmPlusParts.Ta1.ToWord(da_ta1) + " kN";
            LN = "`{t}" + "(現地にて耐力確認試験を行うこととする。)";
            NumLa.ClearNumber();
            NewLine(1);
            Sub許容荷重結論_簡易_plus(efg);

            UnIndent();
        }
        /// <summary>
        /// Identical to the soil-covered check except for the ground (土砂部) and the primed symbol
        /// Ta1'.
        /// </summary>
        public void 〇2土砂部用アンカー照査_plus()
        {
            EFusetskGround efg = EFusetskGround.土砂部;
            HD = Number.Title("土砂部用アンカー", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            LN = "土砂部用アンカーはせん断力および引抜力に抵抗するものとする。";
            NewLine(1);
            ParContTabStop(2900, 3900, 4400);
            LN = "アンカー部材" + "`{t}" + plus.AnchorName(efg);
            double da_ta1 = -1.71E+308;
            PlusAnchor ai1 = CalcPlus.PlusAnchors.GetAtName(plus.AnchorName(efg));
            if (ai1 != null)
            {
                da_ta1 = ai1.Ta1;
            }
            LN = "標準耐力" + "`{t}" + "Ｔ`{_|a1}'" + " ＝ " + PmPlusParts.Ta1.ToWord(da_ta1) + " kN";
            LN = "`{t}" + "(現地にて耐力確認試験を行うこととする。)";
            NumLa.ClearNumber();
            NewLine(1);
            Sub許容荷重結論_簡易_plus(efg);

            UnIndent();
        }

        /// <summary>
        /// Writes the bond force between the ground and the grout, R1 = π × da × τ × La. The
        /// heading wording depends on grd; da is per ground, while τ and La are shared. For da = 40
        /// mm, τ = 1 N/mm² and La = 810 mm the line reads π×40×1×810 ≈ 101,788 N ≈ 101.8 kN. Only
        /// the rock ground prints the La line and the embedment rule.
        /// </summary>
        public void 〇3定着力R1_plus(EFusetskGround grd)
        {
            switch (grd)
            {
                case EFusetskGround.岩部: HD = NumLa.Title("岩盤と注入材(セメントカプセル)との定着力：Ｒ`{_|１}", EnumberChar.TDBD14); break;
                case EFusetskGround.土被り部: HD = NumLa.Title("岩盤とセメントカプセルとの定着力：Ｒ`{_|１}", EnumberChar.TDBD14); break;
                case EFusetskGround.土砂部: HD = NumLa.Title("土砂と注入材との定着力：Ｒ`{_|１}", EnumberChar.TDBD14); break;
            }

            Indent();
            ParContTabStop(3000, 3600, 4000);
            string da = PmPlus.da.ToWord(plus.da(grd));
            string tau = PmPlus.τ.ToWord(plus.τ);
            string la = PmPlus.La.ToWord(plus.La);
            if (grd == EFusetskGround.岩部)
            {
                LN = "有効定着長" + "`{t}" + "Ｌ`{_|ａ}" + "`{t}" + "：" + "`{t}" + la + " mm";
                Indent();
                // The embedment length is the literal 900 passed through the formatter, not a
                // calculator value. The sentence states that La is 90% of it (810 mm for 900), but
                // La itself is read from plus.La and is not derived here.
                string db = PmPlus.根入長.ToWord(900);
                LN = "アンカーの根入れ長は" + db + "mm 以上とし、有効定着長をその90%とする。";
            }
            UnIndent();

            LN = "穿孔径" + "`{t}" + "ｄ`{_|ａ}" + "`{t}" + "：" + "`{t}" + da + " mm";
            LN = "極限周面摩擦抵抗" + "`{t}" + "τ" + "`{t}" + "：" + "`{t}" + tau + " N/mm`{^|2}";
            LN = "定着力" + "`{t}" + "Ｒ`{_|１}" + "`{t}" + "：" + "`{t}" + "π×ｄ`{_|ａ}×τ×Ｌ`{_|ａ}";
            LN = "`{t}`{t}`{t}" + "＝ π×" + da + "×" + tau + "×" + la + " ＝ "
                + PmPlus.R1N.ToWord(plus.R1N(grd)) + " N" + " ＝" + PmPlus.R1.ToWord(plus.R1(grd)) + " kN";
            Indent();
            LN = "なおＲ`{_|１}の式は次の式を変形して求めている。";
            // The closing formula shows the same relation solved for La, La = R1 ÷ (π × da × τ),
            // which the preceding sentence cites as the source of R1's expression.
            FormulaLn("Ｌ_ａ ＝ @frac{Ｒ_１}{π×ｄ_ａ×τ}", Emu.cm(1F));

            NewLine(2);
            UnIndent();
            UnIndent();
        }
        /// <summary>
        /// Bond force between bar and grout, R2 = l × τa × Lsa. l is the bar's nominal perimeter
        /// from the anchor record, and Lsa is printed from plus.La. A missing record shows 不定 in
        /// red for l, while R2N and R2 are still read from plus. With l = 50 mm, τa = 1.6 N/mm² and
        /// La = 810 mm the line reads 50×1.6×810 = 64,800 N = 64.8 kN.
        /// </summary>
        public void 〇3定着力R2_plus(EFusetskGround grd)
        {
            HD = NumLa.Title("アンカー材と注入材(セメントカプセル)との定着力：Ｒ`{_|２}", EnumberChar.TDBD14);

            Indent();
            string la = PmPlus.La.ToWord(plus.La);
            string dagh = "`{c(red)}不定`{c(black)}";
            PlusAnchor ai1 = CalcPlus.PlusAnchors.GetAtName(plus.AnchorName(grd));
            if (ai1 != null)
            {
                dagh = PmPlusParts.l.ToWord(ai1.l);
            }
            string taua = PmPlus.τa.ToWord(plus.τa);
            LN = "有効定着長" + "`{t}" + "Ｌ`{_|sa}" + "`{t}" + "：" + "`{t}" + la + " mm";
            LN = "アンカー棒公称周長" + "`{t}" + "ｌ" + "`{t}" + "：" + "`{t}" + dagh + " mm";
            LN = "異形鉄筋の許容付着応力度" + "`{t}" + "τ`{_|ａ}" + "`{t}" + "：" + "`{t}" + taua + " N/mm`{^|2}";
            LN = "定着力" + "`{t}" + "Ｒ`{_|２}" + "`{t}" + "：" + "`{t}" + "ｌ×τ`{_|ａ}×Ｌ`{_|sa}";
            LN = "`{t}`{t}`{t}" + "＝ " + dagh + "×" + taua + "×" + la + " ＝ " + PmPlus.R2N.ToWord(plus.R2N(grd)) + " N" + " ＝" + PmPlus.R2.ToWord(plus.R2(grd)) + " kN";
            Indent();
            LN = "なおＲ`{_|２}の式は次の式を変形して求めている。";
            FormulaLn("Ｌ_{sa} ＝ @frac{Ｒ_２}{ｌ×τ_ａ}", Emu.cm(1F));
            NewLine(2);
            UnIndent();
            UnIndent();
        }
        /// <summary>
        /// Concludes an anchor check. The heading names Min over the two capacities and R1, R2,
        /// with symbols chosen per ground. plus.許容選択許容値 returns which term governs and writes its
        /// value into d by ref. None prints a red cannot-check note and stops; an enum value not
        /// listed returns without output. Otherwise a Good verdict prints, for example, [11.55 kN ≧
        /// 10 kN] with OK.
        /// </summary>
        public void Sub許容荷重結論_plus(EFusetskGround grd)
        {
            string sa_ai1 = string.Empty;
            string sa_ai2 = string.Empty;
            switch (grd)
            {
                case EFusetskGround.岩部: sa_ai1 = "Ｔ`{_|A1}"; sa_ai2 = "Ｔ`{_|A2}"; break;
                case EFusetskGround.土被り部: sa_ai1 = "Ｔ`{_|a1}"; sa_ai2 = "Ｔ`{_|a2}"; break;
                case EFusetskGround.土砂部: sa_ai1 = "Ｔ`{_|a1}'"; sa_ai2 = "Ｔ`{_|a2}'"; break;
            }
            string sa = "以上より、許容荷重 Min(" + sa_ai1 + ", " + sa_ai2 + ", Ｒ`{_|１}, Ｒ`{_|２} ) ＝ ";
            // d starts at -1.71E+308 and is overwritten through ref by 許容選択許容値. It is only
            // formatted after that call has picked a term.
            double d = -1.71E+308;
            string db = string.Empty;
            switch (plus.許容選択許容値(ref d, grd))
            {
                case EPlus許容選択.None:
                    sa += "`{c(red)}求まらない値があるため、照査不能`{c(black)}";
                    LN = sa;
                    return;

                case EPlus許容選択.TA1:
                    db = PmPlusParts.TA1.ToWord(d);
                    sa += sa_ai1 + " ＝ " + db + " kN";
                    LN = sa;
                    break;

                case EPlus許容選択.TA2:
                    db = PmPlusParts.TA2.ToWord(d);
                    sa += sa_ai2 + " ＝ " + db + " kN";
                    LN = sa;
                    break;

                case EPlus許容選択.R1:
                    db = PmPlus.R1.ToWord(d);
                    sa += "Ｒ`{_|１}" + " ＝ " + db + " kN";
                    LN = sa;
                    break;

                case EPlus許容選択.R2:
                    db = PmPlus.R2.ToWord(d);
                    sa += "Ｒ`{_|２}" + " ＝ " + db + " kN";
                    LN = sa;
                    break;

                default:
                    return;
            }
            // The load comes straight from plus.MaxWtT. If VmD.IsNull flags it, a red note
            // replaces the verdict, so the allowable line remains but no comparison is written.
            double f = plus.MaxWtT;
            if (VmD.IsNull(f))
            {
                LN = "`{c(red)}荷重が求まらないため、照査不能`{c(black)}";
                return;
            }
            NewLine(1);
            switch (plus.結果_アンカー(grd))
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "許容荷重 ≧ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + db + " kN ≧ " + PmPlus.MaxWtT.ToWord(f) + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "許容荷重 ＜ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + db + " kN ＜ " + PmPlus.MaxWtT.ToWord(f) + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                default: LN = "`{c(green)|照査不要}"; break;
            }
        }
        /// <summary>
        /// Short conclusion for the soil-covered and sand grounds. Only the None and TA1 outcomes
        /// are handled: None prints the red note, and TA1 runs the MaxWtT test and then the verdict
        /// line labelled with Ta1 or Ta1'. Any other outcome writes nothing. For a ground other
        /// than these two, sa_ai1 stays empty and the label shows no symbol.
        /// </summary>
        public void Sub許容荷重結論_簡易_plus(EFusetskGround grd)
        {
            string sa_ai1 = string.Empty;
            switch (grd)
            {
                case EFusetskGround.土被り部: sa_ai1 = "Ｔ`{_|a1}"; break;
                case EFusetskGround.土砂部: sa_ai1 = "Ｔ`{_|a1}'"; break;
            }
            double d = -1.71E+308;
            string db = string.Empty;
            switch (plus.許容選択許容値(ref d, grd))
            {
                case EPlus許容選択.None:
                    LN = "`{c(red)}求まらない値があるため、照査不能`{c(black)}";
                    return;

                case EPlus許容選択.TA1:
                    db = PmPlusParts.TA1.ToWord(d);
                    double f = plus.MaxWtT;
                    if (VmD.IsNull(f))
                    {
                        LN = "`{c(red)}荷重が求まらないため、照査不能`{c(black)}";
                        return;
                    }
                    NewLine(1);
                    switch (plus.結果_アンカー(grd))
                    {
                        case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                        case EJudge.Good: LN = "許容荷重 " + sa_ai1 + "\u3000≧ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + db + " kN ≧ " + PmPlus.MaxWtT.ToWord(f) + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                        case EJudge.NoGood: LN = "許容荷重 " + sa_ai1 + "\u3000＜ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + db + " kN ＜ " + PmPlus.MaxWtT.ToWord(f) + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                        default: LN = "`{c(green)|照査不要}"; break;
                    }
                    break;
            }
        }
        /// <summary>
        /// One-page summary: a title line with stone number and weight at tab stops 4200 and 7000,
        /// the same drawing as the structure chapter, then the design-condition table and the
        /// result table. The PlusType switch repeats the one in 〇1構造図_plus, so a new type needs
        /// adding in both places.
        /// </summary>
        public void 計算一覧先頭_plus()
        {
            TabStop(4200, 7000);

            // Ｗ＝　　kN
            LN = "プラスネット工の計算一覧" + "`{t}" + "岩塊番号:" + plus.GetStone().StoneNo + "`{t}" + "Ｗ = " + PmStone.Weight.ToWord(plus.GetStone().Weight) + " kN";
            NewLine(1);
            string fp = string.Empty;
            switch (plus.PlusType)
            {
                case EPlusType.A12G:
                case EPlusType.A12Z:
                    fp = "PlusA12標準図.svg"; break;
                case EPlusType.A12T:
                    fp = "PlusATF標準図.svg"; break;
                case EPlusType.A14G:
                case EPlusType.A14Z:
                    fp = "PlusA14標準図.svg"; break;
                case EPlusType.A14T:
                    fp = "PlusATF標準図.svg"; break;
                case EPlusType.B12G:
                case EPlusType.B12Z:
                    fp = "PlusB12標準図.svg"; break;
                case EPlusType.B12T:
                    fp = "PlusBTF標準図.svg"; break;
                case EPlusType.B14G:
                case EPlusType.B14Z:
                    fp = "PlusB14標準図.svg"; break;
                case EPlusType.B14T:
                    fp = "PlusBTF標準図.svg"; break;
            }
            // Unlike ImageLn in the structure chapter, Image takes two more cm values, 13.20 and
            // 4.50, ahead of the 6 cm size. The height again comes from a 1 × 1 Size2F.
            Image(PathRes(fp), Emu.cm(13.20F), Emu.cm(4.50F), Emu.cm(6.0F), Emu.cm(new Symerix.Size2F(1F, 1F).PropHeight(6F)));

            // 設計条件
            LN = "■設計条件";
            Table(設計条件_plus());
            NewLine(1);
            LN = "■計算結果";
            Table(計算結果_plus());
        }
        /// <summary>
        /// Fills a frame from 設計条件表枠(15). The rows written run from R = 1 to R = 15, one per item,
        /// so the count passed must change with the items. Column 0 holds group labels merged
        /// downward (岩塊 over three rows, アンカー over three, 岩部 over four), column 1 the item, 2 the
        /// symbol, 3 the value and 4 the unit.
        /// </summary>
        public FactoryTable 設計条件_plus()
        {
            FactoryTable tbl = 設計条件表枠(15);

            int R = 1;
            //
            tbl[R, 0].CellWidth = SVW_IT1;
            tbl[R, 1].CellWidth = 2000;
            //
            tbl[R + 1, 2].CellWidth = 800;
            tbl[R + 1, 3].CellWidth = SVW_VAL;
            tbl[R + 1, 4].CellWidth = 800;
            //
            tbl[0, 5].CellWidth = SVW_FIG;

            // Stone data comes from plus.GetStone(), while the stone-condition section of the full
            // report reads fusetsk.TargetStone.
            Stone st = plus.GetStone();

            //
            // 岩塊
            tbl[R, 0].WD = "岩塊";
            tbl.VerticalMerge(R, 0, 3);
            //
            // 岩塊番号
            tbl[R, 1].WD = "岩塊番号";
            tbl.HorizontalMerge(R, 2, 3);
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl[R, 2].WD = st.StoneNo;
            R++;

            // 落石重量
            tbl[R, 1].WD = "岩塊重量";
            tbl[R, 2].WD = "Ｗ";
            tbl[R, 3].WD = PmStone.Weight.ToWord(st.Weight);
            tbl[R, 4].WD = "kN";
            R++;

            // 落石落下角度
            tbl[R, 1].WD = "岩塊底面角度";
            tbl[R, 2].WD = "θ";
            tbl[R, 3].WD = PmStone.BottomSlope.ToWord(st.BottomSlope);
            tbl[R, 4].WD = "°";
            R++;

            // ロープ間隔
            tbl[R, 0].WD = "ロープ間隔";
            // Spacing is ３ for kind A, ２ for kind B and ？ for any other kind. The symbol column
            // shows －.
            tbl.HorizontalMerge(R, 0, 2);
            switch (plus.Enum製品)
            {
                case EPlusKind.A: tbl[R, 3].WD = "３"; break;
                case EPlusKind.B: tbl[R, 3].WD = "２"; break;
                default: tbl[R, 3].WD = "？"; break;
            }
            tbl[R, 2].WD = "－";
            tbl[R, 4].WD = "m";
            R++;

            // プラスネット自重
            tbl[R, 0].WD = "プラスネット自重";
            tbl.HorizontalMerge(R, 0, 2);
            tbl[R, 2].WD = "Ｗ`{_|２}";
            tbl[R, 3].WD = PmPlus.W2.ToWord(plus.W2);
            tbl[R, 4].WD = "kN/m`{^|2}";
            R++;

            // 岩塊と地山の摩擦係数
            tbl[R, 0].WD = "岩塊と地山の摩擦係数";
            tbl.HorizontalMerge(R, 0, 2);
            tbl[R, 2].WD = "μ";
            tbl[R, 3].WD = PmPlus.μ.ToWord(plus.μ);
            tbl[R, 4].WD = string.Empty;
            R++;
            // 主ロープ名
            tbl[R, 0].WD = "主ロープ";
            tbl.HorizontalMerge(R, 0, 2);
            // A part name spans from column 2 across the value columns, via HorizontalMerge(R, 2,
            // 3), and is left-justified so long names start at the cell edge.
            tbl[R, 2].WD = plus.RopeName;
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl.HorizontalMerge(R, 2, 3);
            R++;

            // アンカーグリップ名
            tbl[R, 0].WD = "十字アンカーグリップ";
            tbl.HorizontalMerge(R, 0, 2);
            tbl[R, 2].WD = plus.GripName;
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl.HorizontalMerge(R, 2, 3);
            R++;

            // アンカー
            tbl[R, 0].WD = "アンカー";
            tbl.VerticalMerge(R, 0, 3);
            tbl[R, 1].WD = "岩部";
            tbl[R, 2].WD = plus.AnchorName(EFusetskGround.岩部);
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl.HorizontalMerge(R, 2, 3);
            R++;
            tbl[R, 1].WD = "土被り部";
            tbl[R, 2].WD = plus.AnchorName(EFusetskGround.土被り部);
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl.HorizontalMerge(R, 2, 3);
            R++;
            tbl[R, 1].WD = "土砂部";
            tbl[R, 2].WD = plus.AnchorName(EFusetskGround.土砂部);
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl.HorizontalMerge(R, 2, 3);
            R++;
            tbl[R, 0].WD = "岩部";
            tbl.VerticalMerge(R, 0, 4);
            tbl[R, 1].WD = "根入れ長";
            tbl[R, 2].WD = string.Empty;
            // Column 2 is written twice in this row, first empty and then －, so the cell ends up
            // as －. The value is the literal 900 formatted through PmPlus.根入長, the same 900 used
            // in the anchorage text.
            tbl[R, 3].WD = PmPlus.根入長.ToWord(900);
            tbl[R, 2].WD = "－";
            tbl[R, 4].WD = "mm";
            R++;

            // 穿孔径
            tbl[R, 1].WD = "穿孔径";
            tbl[R, 2].WD = "da";
            tbl[R, 3].WD = PmPlus.da.ToWord(plus.da(EFusetskGround.岩部));
            tbl[R, 4].WD = "mm";
            R++;

            // 極限周面摩擦抵抗
            tbl[R, 1].WD = "極限周面摩擦抵抗";
            tbl[R, 2].WD = "τ";
            tbl[R, 3].WD = PmPlus.τ.ToWord(plus.τ);
            tbl[R, 4].WD = "N/mm`{^|2}";
            R++;

            // 異形鉄筋の許容付着応力度
            tbl[R, 1].FontSize = 8F;
            tbl[R, 1].WD = "異形鉄筋の許容付着応力度";
            tbl[R, 2].WD = "τ`{_|ａ}";
            tbl[R, 3].WD = PmPlus.τa.ToWord(plus.τa);
            tbl[R, 4].WD = "N/mm`{^|2}";

            return tbl;
        }
        /// <summary>
        /// Six result rows in a frame from 計算結果枠(6): three member rows under 部材強度 and three anchor
        /// rows under アンカー. Each row has the acting load in column 3, the capacity in column 4 and
        /// Judge.ToWord of the verdict in column 5. The acting load is Wt for the vertical rope, T
        /// for the horizontal rope, and MaxWtT for the grip and every anchor.
        /// </summary>
        public FactoryTable 計算結果_plus()
        {
            FactoryTable tbl = 計算結果枠(6);

            int R = 1;
            //
            tbl[R, 0].CellWidth = 2000;
            tbl[R, 1].CellWidth = 2000;
            tbl[R, 2].CellWidth = RSW_CNT;
            //
            tbl[R, 3].CellWidth = 800;
            tbl[R, 4].CellWidth = 800;
            //
            tbl[R, 5].CellWidth = 800;


            // 部材強度＞縦ロープ＞破断照査
            tbl[R, 0].WD = "部材強度";
            tbl.VerticalMerge(R, 0, 3);
            tbl[R, 1].WD = "縦ロープ";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmPlus.Wt.ToWord(plus.Wt);
            tbl[R, 4].WD = PmPlus.TRa.ToWord(plus.TRa);
            tbl[R, 5].WD = Judge.ToWord(plus.結果_縦ロープ強度);
            R++;
            // 部材強度＞横ロープ＞破断照査
            tbl[R, 1].WD = "横ロープ";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmPlus.Wt.ToWord(plus.T);
            tbl[R, 4].WD = PmPlus.TRa.ToWord(plus.TRa);
            tbl[R, 5].WD = Judge.ToWord(plus.結果_横ロープ強度);
            R++;
            tbl[R, 1].WD = "十字アンカーグリップ";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmPlus.MaxWtT.ToWord(plus.MaxWtT);
            // The grip capacity is looked up again by name. When the record is missing, the same
            // starting value -1.71E+308 used by the other sections is formatted in its place.
            PlusGrip pg = CalcPlus.PlusGripes.GetAtName(plus.GripName);
            if (pg != null)
            {
                tbl[R, 4].WD = PmPlusParts.Gp.ToWord(pg.Gp);
            }
            else
            {
                tbl[R, 4].WD = PmPlusParts.Gp.ToWord(-1.71E+308);
            }
            tbl[R, 5].WD = Judge.ToWord(plus.結果_十字アンカーグリップ強度);
            R++;
            tbl[R, 0].WD = "アンカー";
            tbl.VerticalMerge(R, 0, 3);
            tbl[R, 1].WD = "岩部";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmPlus.MaxWtT.ToWord(plus.MaxWtT);
            // For each anchor ground, dr is reset before calling 許容選択許容値, whose return value is
            // not used here. If the call leaves dr unchanged, the cell shows the starting value
            // rather than the previous ground's capacity.
            double dr = -1.71E+308;
            plus.許容選択許容値(ref dr, EFusetskGround.岩部);
            tbl[R, 4].WD = PmPlus.R1.ToWord(dr);
            tbl[R, 5].WD = Judge.ToWord(plus.結果_アンカー(EFusetskGround.岩部));
            R++;
            tbl[R, 1].WD = "土被り部";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmPlus.MaxWtT.ToWord(plus.MaxWtT);
            dr = -1.71E+308;
            plus.許容選択許容値(ref dr, EFusetskGround.土被り部);
            tbl[R, 4].WD = PmPlus.R1.ToWord(dr);
            tbl[R, 5].WD = Judge.ToWord(plus.結果_アンカー(EFusetskGround.土被り部));
            R++;
            tbl[R, 1].WD = "土砂部";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmPlus.MaxWtT.ToWord(plus.MaxWtT);
            dr = -1.71E+308;
            plus.許容選択許容値(ref dr, EFusetskGround.土砂部);
            tbl[R, 4].WD = PmPlus.R1.ToWord(dr);
            tbl[R, 5].WD = Judge.ToWord(plus.結果_アンカー(EFusetskGround.土砂部));

            return tbl;
        }
        #endregion

        #region 計算書_rnet(StoneClass sc)

        /// <summary>
        /// Rope-net counterpart of 計算書_plus. It has one fixed 2 m × 2 m block description instead
        /// of a kind switch, then the same four chapters in the same order with the same page
        /// breaks.
        /// </summary>
        public void 計算書_rnet(StoneClass sc)
        {
            Stone st = rnet.GetStone();
            LN = "ロープネット工の設計計算" + "`{t}" + "岩塊番号:" + st.StoneNo + "`{t}`{t}Ｗ = " + PmStone.Weight.ToWord(st.Weight) + " kN";
            NewLine(1);
            Indent();
            IndentFirstLine = 120.0F;
            LN = "主ロープ(縦ロープ及び横ロープ)間隔、2m×2m＝4m`{^|2}当たりの各ブロック(面積)に、主ロープ自身と補強ロープを介し、" +
                 "落石荷重を受けるものとする。";
            UnIndent();
            NewLine(1);

            // word
            Number.ClearNumber();
            〇1構造図_rnet();
            NewPage();
            Number.Next();
            〇1設計条件_rnet();
            NewPage();
            Number.Next();
            〇1部材の許容耐力と荷重_rnet();
            NewLine(1);
            Number.Next();
            〇1主要部材の強度チェック_rnet();
        }
        public void 〇1構造図_rnet()
        {
            HD = Number.Title("構造図", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            string fp = string.Empty;
            // T variants use the RnetTF drawing, and G and Z variants use Rnet, for both sizes.
            // With no default, an unlisted RnetType leaves fp empty before PathRes.
            switch (rnet.RnetType)
            {
                case ERnetType.B12G: fp = "Rnet標準図.svg"; break;
                case ERnetType.B12T: fp = "RnetTF標準図.svg"; break;
                case ERnetType.B12Z: fp = "Rnet標準図.svg"; break;
                case ERnetType.B14G: fp = "Rnet標準図.svg"; break;
                case ERnetType.B14T: fp = "RnetTF標準図.svg"; break;
                case ERnetType.B14Z: fp = "Rnet標準図.svg"; break;
            }
            // The height source here is a 950 × 800 Size2F instead of the plus chapter's 1 × 1.
            ImageLn(PathRes(fp), Emu.inch(0.50F), Emu.inch(5.50F), Emu.inch(new Symerix.Size2F(950F, 800F).PropHeight(5.5F)));
            NewLine(16);
            UnIndent();
        }
        /// <summary>
        /// Same two-section layout as the plus design-condition chapter, including the shared
        /// stone-condition section, with the rope-net composition as the second child.
        /// </summary>
        public void 〇1設計条件_rnet()
        {
            HD = Number.Title("設計条件", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            Number.Sub();
            〇2落石斜面条件();
            Number.Next();
            NewLine(1);
            〇2ロープネット構成();
            Number.Up(1);
            UnIndent();
        }
        /// <summary>
        /// Same layout as the plus composition table, plus one row for the auxiliary rope named by
        /// rnet.SubRopeName. Rope spacing is always printed as 2m, with no kind test.
        /// </summary>
        public void 〇2ロープネット構成()
        {
            HD = Number.Title("ロープネット構成", EnumberChar.TDBD14);

            // table
            NewLine(1);
            Indent();
            // Nine rows: R runs from 0 to 8 below, a header plus eight items. The auxiliary-rope
            // row pushes the anchor group down by one row.
            FactoryTable t = new FactoryTable(9, 3);
            t.Rows[0].Fill = COLOR_HEADER;
            t.RowHeight = 300;
            t.Properties.Indentation = RSW_CNT;

            t.FontName = "游ゴシック";
            t.FontSize = 10.5F;
            t.SetBorderStandard();
            //
            t[4, 0].CellWidth = 3000;
            t[4, 1].CellWidth = RSW_CNT;
            t[4, 2].CellWidth = 3000;
            //
            t[0, 0].Lines.Justifi = JustificationValues.Center;
            t[0, 2].Lines.Justifi = JustificationValues.Center;
            for (int r = 1; r < t.RowCount; r++)
            {
                t[r, 0].LeftMargin = 50;
                t[r, 1].LeftMargin = 50;
                t[r, 2].LeftMargin = 50;
                t[r, 2].Lines.Justifi = JustificationValues.Left;
            }
            //
            int R;
            //
            R = 0;
            t.HorizontalMerge(R, 0, 2);
            t[R, 0].Lines.AddText("項目");
            t[R, 2].Lines.AddText("構成");
            //
            R++;
            t[R, 0].Lines.AddText("ロープ間隔");
            t.HorizontalMerge(R, 0, 2);
            t[R, 2].Lines.AddText("2m");
            //
            R++;
            t[R, 0].Lines.AddText("ロープネット自重 Ｗ`{_|２}");
            t.HorizontalMerge(R, 0, 2);
            t[R, 2].Lines.AddText(PmRnet.W2.ToWord(rnet.W2) + " kN/m`{^|2}");
            //
            R++;
            t[R, 0].Lines.AddText("主ロープ");
            t.HorizontalMerge(R, 0, 2);
            t[R, 2].Lines.AddText(rnet.RopeName);
            //
            R++;
            t[R, 0].Lines.AddText("補助ロープ");
            t.HorizontalMerge(R, 0, 2);
            t[R, 2].Lines.AddText(rnet.SubRopeName);
            //
            R++;
            t[R, 0].Lines.AddText("アンカーグリップ");
            t.HorizontalMerge(R, 0, 2);
            t[R, 2].Lines.AddText(rnet.GripName);
            //
            R++;
            t[R, 0].Lines.AddText("アンカー　");
            t.VerticalMerge(R, 0, 3);
            t[R, 1].Lines.AddText("岩部");
            t[R, 2].Lines.AddText(rnet.AnchorName(EFusetskGround.岩部));
            //
            R++;
            t[R, 1].Lines.AddText("土被り部");
            t[R, 2].Lines.AddText(rnet.AnchorName(EFusetskGround.土被り部));
            //
            R++;
            t[R, 1].Lines.AddText("土砂部");
            t[R, 2].Lines.AddText(rnet.AnchorName(EFusetskGround.土砂部));
            //
            Table(t);
            UnIndent();
        }
        /// <summary>
        /// Rope-net capacity and load chapter. It differs from the plus version only in the
        /// sub-sections it calls.
        /// </summary>
        public void 〇1部材の許容耐力と荷重_rnet()
        {
            HD = Number.Title("許容耐力および荷重の計算", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            IndentFirstLine = 120.0F;
            LN = "主要部材の許容耐力および、縦ロープ・横ロープに作用する荷重を求める。";
            NewLine(1);
            Number.Sub();
            〇2許容耐力_rnet();
            NewPage();
            Number.Next();
            〇2荷重_rnet();
            Number.Up(1);

            UnIndent();
        }
        /// <summary>
        /// Six items instead of five. The auxiliary rope is inserted after the main rope, so the
        /// grip and each anchor move down one NumLa label.
        /// </summary>
        public void 〇2許容耐力_rnet()
        {
            HD = Number.Title("許容耐力", EnumberChar.TDBD14);

            NewLine(1);
            Indent();

            NumLa.ClearNumber();
            〇3主ロープ_rnet();
            NewLine(1);
            NumLa.Next();
            〇3補助ロープ_rnet();
            NewLine(1);
            NumLa.Next();
            〇3十字アンカーグリップ_rnet();
            NewLine(1);
            NumLa.Next();
            〇3岩部用アンカー_rnet();
            NewLine(1);
            NumLa.Next();
            〇3土被り部用アンカー_rnet();
            NewLine(1);
            NumLa.Next();
            〇3土砂部用アンカー_rnet();

            UnIndent();
        }
        /// <summary>
        /// Main rope for the rope net, looked up in CalcRnet.RnetRopes. A missing name gives an
        /// empty heading and the starting value for TR, as in the plus version.
        /// </summary>
        public void 〇3主ロープ_rnet()
        {
            RnetRope rr = CalcRnet.RnetRopes.GetAtName(rnet.RopeName);
            string prn = string.Empty;
            double prtr = -1.71E+308;
            if (rr != null)
            {
                prn = rr.Name;
                prtr = rr.TR;
            }
            HD = NumLa.Title("主ロープ（ " + prn + " ）", EnumberChar.TDBD14);

            Indent();
            ParContTabStop(3000, 3600, 4000);
            LN = "破断荷重" + "`{t}" + "Ｔ`{_|Ｒ}" + "`{t}" + "：" + "`{t}" + PmRnetParts.TR.ToWord(prtr) + " kN";
            LN = "設計許容荷重" + "`{t}" + "Ｔ`{_|Ra}" + "`{t}" + "：" + "`{t}" + "Ｔ`{_|R}" + " ÷ ３ ＝ " + PmRnetParts.TR.ToWord(prtr) + " ÷ ３ ＝ " + PmRnet.TRa.ToWord(rnet.TRa) + " kN";
            Indent();
            IndentFirstLine = 120;
            LN = "ワイヤロープは構造全体を支える重要な部材であるため、安全率を3とする。";
            UnIndent();
            UnIndent();
        }
        /// <summary>
        /// Auxiliary rope section. TRa_sub is printed as its breaking load ÷ 3, and because two
        /// ropes share the load, TRb_sub is printed as 2 × TRa_sub. TR = 150 kN therefore reads 150
        /// ÷ 3 = 50, then 2 × 50 = 100 kN. Both results are read from rnet, not computed here.
        /// </summary>
        public void 〇3補助ロープ_rnet()
        {
            RnetRope rr = CalcRnet.RnetRopes.GetAtName(rnet.SubRopeName);
            string prn = string.Empty;
            double prtr = -1.71E+308;
            if (rr != null)
            {
                prn = rr.Name;
                prtr = rr.TR;
            }
            HD = NumLa.Title("補助ロープ（ " + prn + " ）", EnumberChar.TDBD14);

            Indent();
            ParContTabStop(3000, 3600, 4000);
            LN = "破断荷重" + "`{t}" + "Ｔ`{_|Ｒ}" + "`{t}" + "：" + "`{t}" + PmRnetParts.TR.ToWord(prtr) + " kN";
            LN = "設計許容荷重" + "`{t}" + "Ｔ`{_|Rb}" + "`{t}" + "：" + "`{t}" + "Ｔ`{_|Ra}"
                + " ＝ Ｔ`{_|R}" + " ÷ ３ ＝ " + PmRnetParts.TR.ToWord(prtr) + " ÷ ３ ＝ " + PmRnet.TRa.ToWord(rnet.TRa_sub) + " kN";
            LN = "`{t}`{t}`{t}" + "２本で受けるものとする。";
            LN = "`{t}`{t}`{t}" + "Ｔ`{_|Rb}" + " ＝ ２ × Ｔ`{_|Ra} ＝ ２ ×" + PmRnet.TRa.ToWord(rnet.TRa_sub) + " ＝ " + PmRnet.TRb.ToWord(rnet.TRb_sub) + " kN";
            UnIndent();
        }
        /// <summary>
        /// Grip capacity from CalcRnet.RnetGripes. The locals rr and prtr hold the grip record and
        /// its Gp.
        /// </summary>
        public void 〇3十字アンカーグリップ_rnet()
        {
            RnetGrip rr = CalcRnet.RnetGripes.GetAtName(rnet.GripName);
            string prn = string.Empty;
            double prtr = -1.71E+308;
            if (rr != null)
            {
                prn = rr.Name;
                prtr = rr.Gp;
            }
            HD = NumLa.Title("十字(アンカー)グリップ（ " + prn + " ）", EnumberChar.TDBD14);

            Indent();
            ParContTabStop(3000, 3600, 4000);
            LN = "許容締結力" + "`{t}" + "Ｇ`{_|ｐ}" + "`{t}" + "：" + "`{t}" + PmRnetParts.Gp.ToWord(prtr) + " kN 以上";
            UnIndent();
        }
        /// <summary>
        /// Rock-anchor capacity for the rope net. It reads the RnetAnchor record the same way the
        /// plus version reads PlusAnchor; the values are displayed, not computed.
        /// </summary>
        public void 〇3岩部用アンカー_rnet()
        {
            string da = string.Empty;
            double da_a = -1.71E+308;
            double da_fs = -1.71E+308;
            RnetAnchor ai1 = CalcRnet.RnetAnchors.GetAtName(rnet.AnchorName(EFusetskGround.岩部));
            double da_ai1n = -1.71E+308;
            double da_ai1 = -1.71E+308;
            double da_sigmaa = -1.71E+308;
            if (ai1 != null)
            {
                da = ai1.Name;
                da_a = ai1.A;
                da_fs = ai1.fs;
                da_ai1n = ai1.TA1N;
                da_ai1 = ai1.TA1;
                da_sigmaa = ai1.σa;
            }
            HD = NumLa.Title("岩部用アンカー", EnumberChar.TDBD14);

            Indent();
            ParContTabStop(3000, 3600, 4000);
            LN = "アンカー部材" + "`{t}" + "`{t}" + "：" + "`{t}" + da;
            LN = "有効断面積" + "`{t}" + "Ａ" + "`{t}" + "：" + "`{t}" + PmRnetParts.A.ToWord(da_a) + " mm`{^|2}";
            LN = "許容引張応力度" + "`{t}" + "σ`{_|ａ}" + "`{t}" + "：" + "`{t}" + PmRnetParts.σa.ToWord(da_sigmaa) + " N/mm`{^|2}";
            FormulaLn("@frac{σａ}{@sqrt{3}} ＝ @frac{" + PmRnetParts.σa.ToWord(da_sigmaa) + "}{@sqrt{3}} ≒ " + PmRnetParts.fs.ToWord(da_fs) + "  N/mm^2", Emu.cm(7F));
            LN = "許容せん断応力度(常時)" + "`{t}" + "ｆ`{_|ｓ}" + "`{t}" + "：";
            NewLine(1);
            LN = "許容せん断力" + "`{t}" + "Ｔ`{_|A1}" + "`{t}" + "：" + "`{t}" + "Ａ" + " × ｆ`{_|ｓ}" + " ＝ " + PmRnetParts.TA1N.ToWord(da_ai1n) + " N ＝ " + PmRnetParts.TA1.ToWord(da_ai1) + " kN";
            UnIndent();
        }
        /// <summary>
        /// Standard capacity Ta1 of the soil-covered rope-net anchor, taken from its RnetAnchor
        /// record or left at the starting value when the name has no record.
        /// </summary>
        public void 〇3土被り部用アンカー_rnet()
        {
            string da = string.Empty;
            double da_ta1 = -1.71E+308;
            RnetAnchor ai1 = CalcRnet.RnetAnchors.GetAtName(rnet.AnchorName(EFusetskGround.土被り部));
            if (ai1 != null)
            {
                da = ai1.Name;
                da_ta1 = ai1.Ta1;
            }
            HD = NumLa.Title("土被り部用アンカー", EnumberChar.TDBD14);

            Indent();
            ParContTabStop(3000, 3600, 4000);
            LN = "アンカー部材" + "`{t}" + "`{t}" + "：" + "`{t}" + da;
            LN = "標準設計耐力(社内実験値)" + "`{t}" + "Ｔ`{_|a1}" + "`{t}" + "：" + "`{t}" + PmRnetParts.Ta1.ToWord(da_ta1) + " kN";
            UnIndent();
        }
        /// <summary>
        /// Sand-ground counterpart, using the primed symbol Ta1' to keep it apart from the
        /// soil-covered value.
        /// </summary>
        public void 〇3土砂部用アンカー_rnet()
        {
            string da = string.Empty;
            double da_ta1 = -1.71E+308;
            RnetAnchor ai1 = CalcRnet.RnetAnchors.GetAtName(rnet.AnchorName(EFusetskGround.土砂部));
            if (ai1 != null)
            {
                da = ai1.Name;
                da_ta1 = ai1.Ta1;
            }
            HD = NumLa.Title("土砂部用アンカー", EnumberChar.TDBD14);

            Indent();
            ParContTabStop(3000, 3600, 4000);
            LN = "アンカー部材" + "`{t}" + "`{t}" + "：" + "`{t}" + da;
            LN = "標準設計耐力(社内実験値)" + "`{t}" + "Ｔ`{_|a1}'" + "`{t}" + "：" + "`{t}" + PmRnetParts.Ta1.ToWord(da_ta1) + " kN";
            UnIndent();
        }
        /// <summary>
        /// Rope-net load chain. Unlike the plus version there is no halving: Wt is printed equal to
        /// Wb, and Wb always carries the 4 m² label. By the printed relations, Wa = 5 kN/m² over a
        /// 4 m² block gives Wb = 20 kN and Wt = 20 kN, where the plus net's text would give 10 kN.
        /// </summary>
        public void 〇2荷重_rnet()
        {
            HD = Number.Title("荷重計算", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            IndentFirstLine = 120.0F;
            LN = "ロープ伏工の計算モデルは２m×２m＝４m`{^|2}を基本面積としているため、単位面積当たりの落石荷重" +
                 "Ｗ`{_|１}は落石荷重Ｗを４m`{^|2}で除して算出する。";
            NewLine(1);
            ParContTabStop(3300, 3900, 4200);

            string Sa_ = PmRnet.ブロック面積.ToWord(rnet.ブロック面積);
            string menseki = PmRnet.荷重面積.ToWord(rnet.荷重面積);

            LN = "単位面積当たりの落石荷重" + "`{t}" + "Ｗ`{_|１}" + "`{t}" + "：" + "`{t}" + "Ｗ ÷ " + menseki + " ＝ "
                + PmStone.Weight.ToWord(rnet.W) + " ÷ " + menseki + " ＝ " + PmRnet.W1.ToWord(rnet.W1) + " kN/m`{^|2}";
            LN = "斜面勾配補正係数" + "`{t}" + "Ｋ" + "`{t}" + "：" + "`{t}" + "sinθ － μ × cosθ ＝ " + PmRnet.K.ToWord(rnet.K);
            LN = "補正後重量" + "`{t}" + "Ｗ`{_|ａ}" + "`{t}" + "：" + "`{t}" + "Ｋ × (Ｗ`{_|１} + Ｗ`{_|２})";
            LN = "`{t}`{t}`{t}" + "＝ " + PmRnet.K.ToWord(rnet.K) + " × (" + PmRnet.W1.ToWord(rnet.W1) + " + " + PmRnet.W2.ToWord(rnet.W2) + ") ＝ " + PmRnet.Wa.ToWord(rnet.Wa) + " kN/m`{^|2}";
            LN = "1ブロックあたりの";
            LN = "　　　　　　" + "補正後重量(4m`{^|2})" + "`{t}" + "Ｗ`{_|ｂ}" + "`{t}" + "：" + "`{t}" + "Ｗ`{_|ａ} × " + Sa_
                + " ＝ " + PmRnet.Wa.ToWord(rnet.Wa) + " × " + Sa_ + " ＝ " + PmRnet.Wb.ToWord(rnet.Wb) + " kN";
            LN = "縦ロープに作用する荷重" + "`{t}" + "Ｗ`{_|ｔ}" + "`{t}" + "：" + "`{t}" + "Ｗ`{_|ｂ} ＝ " + PmPlus.Wt.ToWord(rnet.Wt) + " kN";
            FormulaLn("@frac{ｗ×Ｌ}{2}×@sqrt{1＋@bracket{@frac{Ｌ}{４×ｆ}}^{ 2}}", Emu.cm(7.5F));

            LN = "横ロープに作用する荷重" + "`{t}" + "Ｔ`{t}" + "：";
            NewLine(1);
            string l = PmRnet.L.ToWord(rnet.L);
            // The tension line follows the same printed relations as the plus net, so with f at
            // 10% of L the square-root factor is again √7.25.
            FormulaLn("＝ @frac{" + PmRnet.w.ToWord(rnet.w) + "×" + l + "}{2}×@sqrt{1＋@bracket{@frac{" + l + "}{４×" + PmRnet.f.ToWord(rnet.f) + "}}^{ 2}} ＝ " + PmRnet.T.ToWord(rnet.T) + " kN", Emu.cm(7.5F));
            NewLine(2);
            LN = "`{t}" + "ここに、";
            LN = "`{t}`{t}" + "ｗ`{t}" + "：" + "`{t}" + "等分布荷重 ＝ Ｗ`{_|ｔ} ÷ Ｌ ＝ "
                + PmRnet.w.ToWord(rnet.w) + " kN/m";
            LN = "`{t}`{t}" + "Ｌ`{t}" + "：" + "`{t}" + "縦ロープ間隔 ＝ " + PmRnet.L.ToWord(rnet.L) + " m";
            LN = "`{t}`{t}" + "ｆ`{t}" + "：" + "`{t}" + "垂下量 ＝ " + PmRnet.f.ToWord(rnet.f) + " m (Ｌの10%とする。)";

            UnIndent();
        }
        /// <summary>
        /// Adds an auxiliary-rope check between the horizontal rope and the grip, giving the rope
        /// net seven checks against the plus net's six.
        /// </summary>
        public void 〇1主要部材の強度チェック_rnet()
        {
            HD = Number.Title("主要部材の強度チェック", EnumberChar.TDBD14);

            Indent();
            Number.Sub();
            〇2縦ロープ照査_rnet();
            Number.Next();
            NewLine(1);
            〇2横ロープ照査_rnet();
            Number.Next();
            NewLine(1);
            〇2補助ロープ照査_rnet();
            Number.Next();
            NewLine(1);
            〇2十字アンカーグリップ照査_rnet();
            Number.Next();
            NewPage();
            〇2岩部用アンカー照査_rnet();
            NewPage();
            Number.Next();
            〇2土被り部用アンカー照査_rnet();
            NewLine(1);
            Number.Next();
            〇2土砂部用アンカー照査_rnet();
            Number.Up(1);

            UnIndent();
        }
        /// <summary>
        /// Vertical-rope check for the rope net: TRa against Wt, with the verdict from
        /// rnet.結果_縦ロープ強度.
        /// </summary>
        public void 〇2縦ロープ照査_rnet()
        {
            RnetRope rr = CalcRnet.RnetRopes.GetAtName(rnet.RopeName);
            string prn = string.Empty;
            if (rr != null)
            {
                prn = rr.Name;
            }
            HD = Number.Title("縦ロープ（ " + prn + " ）", EnumberChar.TDBD14);

            Indent();
            // Ｔ`{_｜Ｒa} ≥ Ｗ`{_｜ｔ}（ 804 kN≥ 16 kN） …ＯＫ
            var SH = PmRnet.TRa.ToWord(rnet.TRa);
            var SV = PmRnet.Wt.ToWord(rnet.Wt);
            ParContTabStop(2200, 5000, 5500);
            switch (rnet.結果_縦ロープ強度)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "Ｔ`{_|Ra} ≧ Ｗ`{_|ｔ}" + "`{t}" + "[" + SH + " kN ≧ " + SV + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "Ｔ`{_|Ra} ＜ Ｗ`{_|ｔ}" + "`{t}" + "[" + SH + " kN ＜ " + SV + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                default: LN = "`{c(green)|照査不要}"; break;
            }
            UnIndent();
        }
        /// <summary>
        /// Horizontal-rope check: TRa against T, using the same main rope name as the vertical
        /// check.
        /// </summary>
        public void 〇2横ロープ照査_rnet()
        {
            RnetRope rr = CalcRnet.RnetRopes.GetAtName(rnet.RopeName);
            string prn = string.Empty;
            if (rr != null)
            {
                prn = rr.Name;
            }
            HD = Number.Title("横ロープ（ " + prn + " ）", EnumberChar.TDBD14);

            Indent();
            // Ｔ`{_｜Ｒa} ≥ Ｔ（ 866 kN ≥ 66 kN） …ＯＫ
            var SH = PmRnet.TRa.ToWord(rnet.TRa);
            var SV = PmRnet.T.ToWord(rnet.T);
            ParContTabStop(2200, 5000, 5500);
            switch (rnet.結果_横ロープ強度)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "Ｔ`{_|Ra} ≧ Ｔ" + "`{t}" + "[" + SH + " kN ≧ " + SV + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "Ｔ`{_|Ra} ＜ Ｔ" + "`{t}" + "[" + SH + " kN ＜ " + SV + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                default: LN = "`{c(green)|照査不要}"; break;
            }
            UnIndent();
        }
        /// <summary>
        /// Checks the doubled auxiliary capacity TRb_sub against MaxWtT, shown as Max(Wt, T). For
        /// example, when rnet.結果_補助ロープ強度 is Good the line reads [100 kN ≧ 27 kN] with OK.
        /// </summary>
        public void 〇2補助ロープ照査_rnet()
        {
            RnetRope rr = CalcRnet.RnetRopes.GetAtName(rnet.SubRopeName);
            string prn = string.Empty;
            if (rr != null)
            {
                prn = rr.Name;
            }
            HD = Number.Title("補助ロープ（ " + prn + " ）", EnumberChar.TDBD14);

            Indent();
            // Ｔ`{_｜Ｒb} ≥ Ｔ（ 866 kN ≥ 66 kN） …ＯＫ
            var SH = PmRnet.TRb.ToWord(rnet.TRb_sub);
            var SV = PmRnet.MaxWtT.ToWord(rnet.MaxWtT);
            ParContTabStop(2200, 5000, 5500);
            switch (rnet.結果_補助ロープ強度)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "Ｔ`{_|Rb} ≧ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + SH + " kN ≧ " + SV + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "Ｔ`{_|Rb} ＜ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + SH + " kN ＜ " + SV + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                default: LN = "`{c(green)|照査不要}"; break;
            }
            UnIndent();
        }
        /// <summary>
        /// Same as the plus grip check: a missing grip record prints the red message and returns
        /// without a verdict.
        /// </summary>
        public void 〇2十字アンカーグリップ照査_rnet()
        {
            RnetGrip rr = CalcRnet.RnetGripes.GetAtName(rnet.GripName);
            string prn = string.Empty;
            if (rr != null)
            {
                prn = rr.Name;
            }
            HD = Number.Title("十字アンカーグリップ（ " + prn + " ）", EnumberChar.TDBD14);

            Indent();
            if (rr == null)
            {
                LN = "`{c(red)|十字アンカーグリップが指定されておらず、照査不能}";
                return;
            }
            //Ｇｐ≧ Ｗｔ か Ｔ のＭａｘ（ 100 kN ≧ 66 kN） …ＯＫ
            var SH = PmRnetParts.Gp.ToWord(rr.Gp);
            var SV = PmRnet.MaxWtT.ToWord(rnet.MaxWtT);
            ParContTabStop(2200, 5000, 5500);
            switch (rnet.結果_十字アンカーグリップ強度)
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "Ｇ`{_|ｐ} ≧ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + SH + " kN ≧ " + SV + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "Ｇ`{_|ｐ} ＜ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + SH + " kN ＜ " + SV + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                default: LN = "`{c(green)|照査不要}"; break;
            }
            UnIndent();
        }
        /// <summary>
        /// Rock-anchor check for the rope net, mirroring the plus version: section data, TA1 and
        /// TA2, then R1 and R2 as NumLa items and the Min-based conclusion.
        /// </summary>
        public void 〇2岩部用アンカー照査_rnet()
        {
            HD = Number.Title("岩部用アンカー", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            LN = "せん断および引抜方向に荷重が作用した場合を考慮する。";
            LN = "許容せん断力Ｔ`{_|A1}・許容引張力Ｔ`{_|A2}・定着力：Ｒ`{_|１}, Ｒ`{_|２}を求め、最も小さい値を許容荷重とする。";
            NewLine(1);
            RnetAnchor ai1 = CalcRnet.RnetAnchors.GetAtName(rnet.AnchorName(EFusetskGround.岩部));

            double da_a = -1.71E+308;
            double da_sigmaa = -1.71E+308;
            double da_fs = -1.71E+308;
            double da_ai1n = -1.71E+308;
            double da_ai1 = -1.71E+308;
            double da_ai2n = -1.71E+308;
            double da_ai2 = -1.71E+308;
            string da = string.Empty;
            if (ai1 != null)
            {
                da = ai1.Name;
                da_a = ai1.A;
                da_sigmaa = ai1.σa;
                da_fs = ai1.fs;
                da_ai1n = ai1.TA1N;
                da_ai1 = ai1.TA1;
                da_ai2n = ai1.TA2N;
                da_ai2 = ai1.TA2;
            }
            ParContTabStop(3300, 3900, 4400);
            LN = "アンカー部材" + "`{t}" + da;
            LN = "有効断面積" + "`{t}" + "Ａ" + "`{t}" + "：" + "`{t}" + PmRnetParts.A.ToWord(da_a) + "mm`{^|2}";
            LN = "許容引張応力度" + "`{t}" + "σ`{_|ａ}" + "`{t}" + "：  " + PmRnetParts.σa.ToWord(da_sigmaa) + " N/mm`{^|2}";
            FormulaLn("@frac{σａ}{@sqrt{3}} ＝ @frac{" + PmRnetParts.σa.ToWord(da_sigmaa) + "}{@sqrt{3}} ≒ " + PmRnetParts.fs.ToWord(da_fs) + " N/mm^2", Emu.cm(7.5F));
            LN = "許容せん断応力度(常時)" + "`{t}" + "ｆ`{_|ｓ}" + "`{t}" + "：";
            NewLine(1);
            LN = "許容せん断力" + "`{t}" + "Ｔ`{_|A1}" + "`{t}" + "：" + "`{t}" + "Ａ" + " × ｆ`{_|ｓ}" + " ＝ " + PmRnetParts.TA1N.ToWord(da_ai1n) + " N ＝ " + PmRnetParts.TA1.ToWord(da_ai1) + " kN";
            LN = "許容引張力" + "`{t}" + "Ｔ`{_|A2}" + "`{t}" + "：" + "`{t}" + "Ａ" + " × σ`{_|ａ}" + " ＝ " + PmRnetParts.TA2N.ToWord(da_ai2n) + " N ＝ " + PmRnetParts.TA2.ToWord(da_ai2) + " kN";
            NewLine(1);
            NumLa.ClearNumber();
            〇3定着力R1_rnet(EFusetskGround.岩部);
            NumLa.Next();
            〇3定着力R2_rnet(EFusetskGround.岩部);
            NewLine(1);
            Sub許容荷重結論_rnet(EFusetskGround.岩部);

            UnIndent();
        }
        /// <summary>
        /// Soil-covered anchor check for the rope net. It prints the standard capacity and on-site
        /// test note, then the short conclusion from Sub許容荷重結論_簡易_rnet.
        /// </summary>
        public void 〇2土被り部用アンカー照査_rnet()
        {
            EFusetskGround efg = EFusetskGround.土被り部;
            HD = Number.Title("土被り部用アンカー", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            LN = "土被り部用アンカーはせん断力および引抜力に抵抗するものとする。";
            NewLine(1);
            ParContTabStop(2900, 3900, 4400);
            LN = "アンカー部材" + "`{t}" + rnet.AnchorName(efg);
            double da_ta1 = -1.71E+308;
            RnetAnchor ai1 = CalcRnet.RnetAnchors.GetAtName(rnet.AnchorName(efg));
            if (ai1 != null)
            {
                da_ta1 = ai1.Ta1;
            }
            LN = "標準耐力" + "`{t}" + "Ｔ`{_|a1}" + " ＝ " + PmRnetParts.Ta1.ToWord(da_ta1) + " kN";
            LN = "`{t}" + "(現地にて耐力確認試験を行うこととする。)";
            NumLa.ClearNumber();
            NewLine(1);
            Sub許容荷重結論_簡易_rnet(efg);

            UnIndent();
        }
        /// <summary>
        /// Sand-ground check for the rope net. It matches the soil-covered check apart from the
        /// ground and the primed symbol.
        /// </summary>
        public void 〇2土砂部用アンカー照査_rnet()
        {
            EFusetskGround efg = EFusetskGround.土砂部;
            HD = Number.Title("土砂部用アンカー", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            LN = "土砂部用アンカーはせん断力および引抜力に抵抗するものとする。";
            NewLine(1);
            ParContTabStop(2900, 3900, 4400);
            LN = "アンカー部材" + "`{t}" + rnet.AnchorName(efg);
            double da_ta1 = -1.71E+308;
            RnetAnchor ai1 = CalcRnet.RnetAnchors.GetAtName(rnet.AnchorName(efg));
            if (ai1 != null)
            {
                da_ta1 = ai1.Ta1;
            }
            LN = "標準耐力" + "`{t}" + "Ｔ`{_|a1}'" + " ＝ " + PmRnetParts.Ta1.ToWord(da_ta1) + " kN";
            LN = "`{t}" + "(現地にて耐力確認試験を行うこととする。)";
            NumLa.ClearNumber();
            NewLine(1);
            Sub許容荷重結論_簡易_rnet(efg);

            UnIndent();
        }

        /// <summary>
        /// Same as the plus R1 section, but reads da, τ and La from rnet, so the two variants can
        /// print different anchorage forces for the same anchor.
        /// </summary>
        public void 〇3定着力R1_rnet(EFusetskGround grd)
        {
            switch (grd)
            {
                case EFusetskGround.岩部: HD = NumLa.Title("岩盤と注入材(セメントカプセル)との定着力：Ｒ`{_|１}", EnumberChar.TDBD14); break;
                case EFusetskGround.土被り部: HD = NumLa.Title("岩盤とセメントカプセルとの定着力：Ｒ`{_|１}", EnumberChar.TDBD14); break;
                case EFusetskGround.土砂部: HD = NumLa.Title("土砂と注入材との定着力：Ｒ`{_|１}", EnumberChar.TDBD14); break;
            }

            Indent();
            ParContTabStop(3000, 3600, 4000);
            string da = PmRnet.da.ToWord(rnet.da(grd));
            string tau = PmRnet.τ.ToWord(rnet.τ);
            string la = PmRnet.La.ToWord(rnet.La);
            if (grd == EFusetskGround.岩部)
            {
                LN = "有効定着長" + "`{t}" + "Ｌ`{_|ａ}" + "`{t}" + "：" + "`{t}" + la + " mm";
                Indent();
                string db = PmRnet.根入長.ToWord(900);
                LN = "アンカーの根入れ長は" + db + "mm 以上とし、有効定着長をその90%とする。";
            }
            UnIndent();

            LN = "穿孔径" + "`{t}" + "ｄ`{_|ａ}" + "`{t}" + "：" + "`{t}" + da + " mm";
            LN = "極限周面摩擦抵抗" + "`{t}" + "τ" + "`{t}" + "：" + "`{t}" + tau + " N/mm`{^|2}";
            LN = "定着力" + "`{t}" + "Ｒ`{_|１}" + "`{t}" + "：" + "`{t}" + "π×ｄ`{_|ａ}×τ×Ｌ`{_|ａ}";
            LN = "`{t}`{t}`{t}" + "＝ π×" + da + "×" + tau + "×" + la + " ＝ "
                + PmRnet.R1N.ToWord(rnet.R1N(grd)) + " N" + " ＝" + PmRnet.R1.ToWord(rnet.R1(grd)) + " kN";
            Indent();
            LN = "なおＲ`{_|１}の式は次の式を変形して求めている。";
            FormulaLn("Ｌ_ａ ＝ @frac{Ｒ_１}{π×ｄ_ａ×τ}", Emu.cm(1F));

            NewLine(2);
            UnIndent();
            UnIndent();
        }
        /// <summary>
        /// Same as the plus R2 section, but takes the perimeter l from the RnetAnchor record and τa
        /// and La from rnet.
        /// </summary>
        public void 〇3定着力R2_rnet(EFusetskGround grd)
        {
            HD = NumLa.Title("アンカー材と注入材(セメントカプセル)との定着力：Ｒ`{_|２}", EnumberChar.TDBD14);

            Indent();
            string la = PmRnet.La.ToWord(rnet.La);
            string dagh = "`{c(red)}不定`{c(black)}";
            RnetAnchor ai1 = CalcRnet.RnetAnchors.GetAtName(rnet.AnchorName(grd));
            if (ai1 != null)
            {
                dagh = PmRnetParts.l.ToWord(ai1.l);
            }
            string taua = PmRnet.τa.ToWord(rnet.τa);
            LN = "有効定着長" + "`{t}" + "Ｌ`{_|sa}" + "`{t}" + "：" + "`{t}" + la + " mm";
            LN = "アンカー棒公称周長" + "`{t}" + "ｌ" + "`{t}" + "：" + "`{t}" + dagh + " mm";
            LN = "異形鉄筋の許容付着応力度" + "`{t}" + "τ`{_|ａ}" + "`{t}" + "：" + "`{t}" + taua + " N/mm`{^|2}";
            LN = "定着力" + "`{t}" + "Ｒ`{_|２}" + "`{t}" + "：" + "`{t}" + "ｌ×τ`{_|ａ}×Ｌ`{_|sa}";
            LN = "`{t}`{t}`{t}" + "＝ " + dagh + "×" + taua + "×" + la + " ＝ " + PmRnet.R2N.ToWord(rnet.R2N(grd)) + " N" + " ＝" + PmRnet.R2.ToWord(rnet.R2(grd)) + " kN";
            Indent();
            LN = "なおＲ`{_|２}の式は次の式を変形して求めている。";
            FormulaLn("Ｌ_{sa} ＝ @frac{Ｒ_２}{ｌ×τ_ａ}", Emu.cm(1F));
            NewLine(2);
            UnIndent();
            UnIndent();
        }

        /// <summary>
        /// Rope-net conclusion. The selection enum is ERnet許容選択, and the chosen value and load
        /// MaxWtT come from rnet; the None, unlisted-value and null-load branches behave as in the
        /// plus version.
        /// </summary>
        public void Sub許容荷重結論_rnet(EFusetskGround grd)
        {
            string sa_ai1 = string.Empty;
            string sa_ai2 = string.Empty;
            switch (grd)
            {
                case EFusetskGround.岩部: sa_ai1 = "Ｔ`{_|A1}"; sa_ai2 = "Ｔ`{_|A2}"; break;
                case EFusetskGround.土被り部: sa_ai1 = "Ｔ`{_|a1}"; sa_ai2 = "Ｔ`{_|a2}"; break;
                case EFusetskGround.土砂部: sa_ai1 = "Ｔ`{_|a1}'"; sa_ai2 = "Ｔ`{_|a2}'"; break;
            }
            string sa = "以上より、許容荷重 Min(" + sa_ai1 + ", " + sa_ai2 + ", Ｒ`{_|１}, Ｒ`{_|２} ) ＝ ";
            double d = -1.71E+308;
            string db = string.Empty;
            switch (rnet.許容選択許容値(ref d, grd))
            {
                case ERnet許容選択.None:
                    sa += "`{c(red)}求まらない値があるため、照査不能`{c(black)}";
                    LN = sa;
                    return;

                case ERnet許容選択.TA1:
                    db = PmRnetParts.TA1.ToWord(d);
                    sa += sa_ai1 + " ＝ " + db + " kN";
                    LN = sa;
                    break;

                case ERnet許容選択.TA2:
                    db = PmRnetParts.TA2.ToWord(d);
                    sa += sa_ai2 + " ＝ " + db + " kN";
                    LN = sa;
                    break;

                case ERnet許容選択.R1:
                    db = PmRnet.R1.ToWord(d);
                    sa += "Ｒ`{_|１}" + " ＝ " + db + " kN";
                    LN = sa;
                    break;

                case ERnet許容選択.R2:
                    db = PmRnet.R2.ToWord(d);
                    sa += "Ｒ`{_|２}" + " ＝ " + db + " kN";
                    LN = sa;
                    break;

                default:
                    return;
            }
            double f = rnet.MaxWtT;
            if (VmD.IsNull(f))
            {
                LN = "`{c(red)}荷重が求まらないため、照査不能`{c(black)}";
                return;
            }
            NewLine(1);
            switch (rnet.結果_アンカー(grd))
            {
                case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                case EJudge.Good: LN = "許容荷重 ≧ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + db + " kN ≧ " + PmRnet.MaxWtT.ToWord(f) + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                case EJudge.NoGood: LN = "許容荷重 ＜ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + db + " kN ＜ " + PmRnet.MaxWtT.ToWord(f) + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                default: LN = "`{c(green)|照査不要}"; break;
            }
        }
        /// <summary>
        /// Short rope-net conclusion for the soil-covered and sand grounds. As in the plus version,
        /// only the None and TA1 outcomes produce output.
        /// </summary>
        public void Sub許容荷重結論_簡易_rnet(EFusetskGround grd)
        {
            string sa_ai1 = string.Empty;
            switch (grd)
            {
                case EFusetskGround.土被り部: sa_ai1 = "Ｔ`{_|a1}"; break;
                case EFusetskGround.土砂部: sa_ai1 = "Ｔ`{_|a1}'"; break;
            }
            double d = -1.71E+308;
            string db = string.Empty;
            switch (rnet.許容選択許容値(ref d, grd))
            {
                case ERnet許容選択.None:
                    LN = "`{c(red)}求まらない値があるため、照査不能`{c(black)}";
                    return;

                case ERnet許容選択.TA1:
                    db = PmRnetParts.TA1.ToWord(d);
                    double f = rnet.MaxWtT;
                    if (VmD.IsNull(f))
                    {
                        LN = "`{c(red)}荷重が求まらないため、照査不能`{c(black)}";
                        return;
                    }
                    NewLine(1);
                    switch (rnet.結果_アンカー(grd))
                    {
                        case EJudge.Impossible: LN = "`{c(red)|照査不能}"; break;
                        case EJudge.Good: LN = "許容荷重 " + sa_ai1 + "\u3000≧ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + db + " kN ≧ " + PmRnet.MaxWtT.ToWord(f) + " kN]" + "`{t}…`{t}" + "`{c(blue)|OK}"; break;
                        case EJudge.NoGood: LN = "許容荷重 " + sa_ai1 + "\u3000＜ Max(Ｗ`{_|ｔ},Ｔ)" + "`{t}" + "[" + db + " kN ＜ " + PmRnet.MaxWtT.ToWord(f) + " kN]" + "`{t}…`{t}" + "`{c(red)|OUT}"; break;
                        default: LN = "`{c(green)|照査不要}"; break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Rope-net summary page. It uses the same RnetType drawing choice as 〇1構造図_rnet and the
        /// same 950 × 800 height source, then the two rope-net tables.
        /// </summary>
        public void 計算一覧先頭_rnet()
        {
            TabStop(4200, 7000);

            // Ｗ＝　　kN
            LN = "ロープネット工の計算一覧" + "`{t}" + "岩塊番号:" + rnet.GetStone().StoneNo + "`{t}" + "Ｗ = " + PmStone.Weight.ToWord(rnet.GetStone().Weight) + " kN";
            NewLine(1);
            string fp = string.Empty;
            switch (rnet.RnetType)
            {
                case ERnetType.B12G: fp = "Rnet標準図.svg"; break;
                case ERnetType.B12T: fp = "RnetTF標準図.svg"; break;
                case ERnetType.B12Z: fp = "Rnet標準図.svg"; break;
                case ERnetType.B14G: fp = "Rnet標準図.svg"; break;
                case ERnetType.B14T: fp = "RnetTF標準図.svg"; break;
                case ERnetType.B14Z: fp = "Rnet標準図.svg"; break;
            }
            Image(PathRes(fp), Emu.cm(13.20F), Emu.cm(4.50F), Emu.cm(6.0F), Emu.cm(new Symerix.Size2F(950F, 800F).PropHeight(6F)));

            // 設計条件
            LN = "■設計条件";
            Table(設計条件_rnet());
            NewLine(1);
            LN = "■計算結果";
            Table(計算結果_rnet());
        }
        /// <summary>
        /// Same fifteen rows as the plus table. Rope spacing is fixed at ２ m with no kind switch,
        /// and the self-weight value comes from rnet.W2.
        /// </summary>
        public FactoryTable 設計条件_rnet()
        {
            FactoryTable tbl = 設計条件表枠(15);

            int R = 1;
            //
            tbl[R, 0].CellWidth = SVW_IT1;
            tbl[R, 1].CellWidth = 2000;
            //
            tbl[R + 1, 2].CellWidth = 800;
            tbl[R + 1, 3].CellWidth = SVW_VAL;
            tbl[R + 1, 4].CellWidth = 800;
            //
            tbl[0, 5].CellWidth = SVW_FIG;

            Stone st = rnet.GetStone();
            //
            // 岩塊
            tbl[R, 0].WD = "岩塊";
            tbl.VerticalMerge(R, 0, 3);
            //
            // 岩塊番号
            tbl[R, 1].WD = "岩塊番号";
            tbl.HorizontalMerge(R, 2, 3);
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl[R, 2].WD = st.StoneNo;
            R++;

            // 落石重量
            tbl[R, 1].WD = "岩塊重量";
            tbl[R, 2].WD = "Ｗ";
            tbl[R, 3].WD = PmStone.Weight.ToWord(st.Weight);
            tbl[R, 4].WD = "kN";
            R++;

            // 落石落下角度
            tbl[R, 1].WD = "岩塊底面角度";
            tbl[R, 2].WD = "θ";
            tbl[R, 3].WD = PmStone.BottomSlope.ToWord(st.BottomSlope);
            tbl[R, 4].WD = "°";
            R++;

            // ロープ間隔
            tbl[R, 0].WD = "ロープ間隔";
            tbl.HorizontalMerge(R, 0, 2);
            tbl[R, 2].WD = "－";
            tbl[R, 3].WD = "２";
            tbl[R, 4].WD = "m";
            R++;

            // プラスネット自重
            tbl[R, 0].WD = "プラスネット自重";
            tbl.HorizontalMerge(R, 0, 2);
            tbl[R, 2].WD = "Ｗ`{_|２}";
            tbl[R, 3].WD = PmRnet.W2.ToWord(rnet.W2);
            tbl[R, 4].WD = "kN/m`{^|2}";
            R++;

            // 岩塊と地山の摩擦係数
            tbl[R, 0].WD = "岩塊と地山の摩擦係数";
            tbl.HorizontalMerge(R, 0, 2);
            tbl[R, 2].WD = "μ";
            tbl[R, 3].WD = PmRnet.μ.ToWord(rnet.μ);
            tbl[R, 4].WD = string.Empty;
            R++;
            // 主ロープ名
            tbl[R, 0].WD = "主ロープ";
            tbl.HorizontalMerge(R, 0, 2);
            tbl[R, 2].WD = rnet.RopeName;
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl.HorizontalMerge(R, 2, 3);
            R++;

            // アンカーグリップ名
            tbl[R, 0].WD = "十字アンカーグリップ";
            tbl.HorizontalMerge(R, 0, 2);
            tbl[R, 2].WD = rnet.GripName;
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl.HorizontalMerge(R, 2, 3);
            R++;

            // アンカー
            tbl[R, 0].WD = "アンカー";
            tbl.VerticalMerge(R, 0, 3);
            tbl[R, 1].WD = "岩部";
            tbl[R, 2].WD = rnet.AnchorName(EFusetskGround.岩部);
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl.HorizontalMerge(R, 2, 3);
            R++;
            tbl[R, 1].WD = "土被り部";
            tbl[R, 2].WD = rnet.AnchorName(EFusetskGround.土被り部);
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl.HorizontalMerge(R, 2, 3);
            R++;
            tbl[R, 1].WD = "土砂部";
            tbl[R, 2].WD = rnet.AnchorName(EFusetskGround.土砂部);
            tbl[R, 2].Justifi = JustificationValues.Left;
            tbl.HorizontalMerge(R, 2, 3);
            R++;
            tbl[R, 0].WD = "岩部";
            tbl.VerticalMerge(R, 0, 4);
            tbl[R, 1].WD = "根入れ長";
            tbl[R, 2].WD = string.Empty;
            tbl[R, 3].WD = PmRnet.根入長.ToWord(900);
            tbl[R, 2].WD = "－";
            tbl[R, 4].WD = "mm";
            R++;

            // 穿孔径
            tbl[R, 1].WD = "穿孔径";
            tbl[R, 2].WD = "da";
            tbl[R, 3].WD = PmRnet.da.ToWord(rnet.da(EFusetskGround.岩部));
            tbl[R, 4].WD = "mm";
            R++;

            // 極限周面摩擦抵抗
            tbl[R, 1].WD = "極限周面摩擦抵抗";
            tbl[R, 2].WD = "τ";
            tbl[R, 3].WD = PmRnet.τ.ToWord(rnet.τ);
            tbl[R, 4].WD = "N/mm`{^|2}";
            R++;

            // 異形鉄筋の許容付着応力度
            tbl[R, 1].FontSize = 8F;
            tbl[R, 1].WD = "異形鉄筋の許容付着応力度";
            tbl[R, 2].WD = "τ`{_|ａ}";
            tbl[R, 3].WD = PmRnet.τa.ToWord(rnet.τa);
            tbl[R, 4].WD = "N/mm`{^|2}";

            return tbl;
        }
        /// <summary>
        /// Same six rows and columns as the plus result table, all read from rnet. The
        /// auxiliary-rope check has no row here, so it appears only in the full report.
        /// </summary>
        public FactoryTable 計算結果_rnet()
        {
            FactoryTable tbl = 計算結果枠(6);

            int R = 1;
            //
            tbl[R, 0].CellWidth = 2000;
            tbl[R, 1].CellWidth = 2000;
            tbl[R, 2].CellWidth = RSW_CNT;
            //
            tbl[R, 3].CellWidth = 800;
            tbl[R, 4].CellWidth = 800;
            //
            tbl[R, 5].CellWidth = 800;


            // 部材強度＞縦ロープ＞破断照査
            tbl[R, 0].WD = "部材強度";
            tbl.VerticalMerge(R, 0, 3);
            tbl[R, 1].WD = "縦ロープ";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmRnet.Wt.ToWord(rnet.Wt);
            tbl[R, 4].WD = PmRnet.TRa.ToWord(rnet.TRa);
            tbl[R, 5].WD = Judge.ToWord(rnet.結果_縦ロープ強度);
            R++;
            // 部材強度＞横ロープ＞破断照査
            tbl[R, 1].WD = "横ロープ";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmRnet.Wt.ToWord(rnet.T);
            tbl[R, 4].WD = PmRnet.TRa.ToWord(rnet.TRa);
            tbl[R, 5].WD = Judge.ToWord(rnet.結果_横ロープ強度);
            R++;
            tbl[R, 1].WD = "十字アンカーグリップ";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmRnet.MaxWtT.ToWord(rnet.MaxWtT);
            RnetGrip pg = CalcRnet.RnetGripes.GetAtName(rnet.GripName);
            if (pg != null)
            {
                tbl[R, 4].WD = PmRnetParts.Gp.ToWord(pg.Gp);
            }
            else
            {
                tbl[R, 4].WD = PmRnetParts.Gp.ToWord(-1.71E+308);
            }
            tbl[R, 5].WD = Judge.ToWord(rnet.結果_十字アンカーグリップ強度);
            R++;
            tbl[R, 0].WD = "アンカー";
            tbl.VerticalMerge(R, 0, 3);
            tbl[R, 1].WD = "岩部";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmRnet.MaxWtT.ToWord(rnet.MaxWtT);
            double dr = -1.71E+308;
            rnet.許容選択許容値(ref dr, EFusetskGround.岩部);
            tbl[R, 4].WD = PmRnet.R1.ToWord(dr);
            tbl[R, 5].WD = Judge.ToWord(rnet.結果_アンカー(EFusetskGround.岩部));
            R++;
            tbl[R, 1].WD = "土被り部";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmRnet.MaxWtT.ToWord(rnet.MaxWtT);
            dr = -1.71E+308;
            rnet.許容選択許容値(ref dr, EFusetskGround.土被り部);
            tbl[R, 4].WD = PmRnet.R1.ToWord(dr);
            tbl[R, 5].WD = Judge.ToWord(rnet.結果_アンカー(EFusetskGround.土被り部));
            R++;
            tbl[R, 1].WD = "土砂部";
            tbl[R, 2].WD = "破断検討";
            tbl[R, 3].WD = PmRnet.MaxWtT.ToWord(rnet.MaxWtT);
            dr = -1.71E+308;
            rnet.許容選択許容値(ref dr, EFusetskGround.土砂部);
            tbl[R, 4].WD = PmRnet.R1.ToWord(dr);
            tbl[R, 5].WD = Judge.ToWord(rnet.結果_アンカー(EFusetskGround.土砂部));

            return tbl;
        }
        #endregion

        #region Public Constructor

        /// <summary>
        /// Stores the model and builds both calculators from it at once, whatever the model's Kind.
        /// The fields are readonly, so neither calculator can be replaced for the life of this
        /// writer.
        /// </summary>
        public WordFusetsk(BraleLio.Docx docx, ModelFusetsk mdl) : base(docx)
        {
            fusetsk = mdl;
            plus = fusetsk.CreateCalcPlus();
            rnet = fusetsk.CreateCalcRnet();
        }
        #endregion Public Constructor

        #endregion Field

        #region 担当 計算書、計算書

        /// <summary>
        /// Full report entry point. A null TargetStone writes a red warning and stops before any
        /// section runs. When sc.IsMessage is true for the stone's Id, the class string from sc is
        /// written right-justified first. Kind then picks the rope-net or plus report; any other
        /// Kind writes nothing more.
        /// </summary>
        public override void 計算書(StoneClass sc)
        {
            if (fusetsk.TargetStone == null)
            {
                LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
                return;
            }
            if (sc.IsMessage(fusetsk.TargetStone.Id))
            {
                Justifi = JustificationValues.Right;
                LN = sc.GetClassString_ForWord(fusetsk.TargetStone.Id);
            }
            switch (fusetsk.Kind)
            {
                case EFusetskKind.Rnet:
                    計算書_rnet(sc);
                    break;
                case EFusetskKind.Plus:
                    計算書_plus(sc);
                    break;
            }
        }

        // 対象は、ModelFusetsk.TargetStone
        public override void 計算一覧(StoneClass sc)
        {
            // Same null guard and class line as 計算書, then the one-page summary for the model's
            // Kind instead of the full report.
            if (fusetsk.TargetStone == null)
            {
                LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
                return;
            }
            if (sc.IsMessage(fusetsk.TargetStone.Id))
            {
                Justifi = JustificationValues.Right;
                LN = sc.GetClassString_ForWord(fusetsk.TargetStone.Id);
            }
            switch (fusetsk.Kind)
            {
                case EFusetskKind.Rnet:
                    計算一覧先頭_rnet();
                    break;
                case EFusetskKind.Plus:
                    計算一覧先頭_plus();
                    break;
            }
        }
        #endregion 担当 計算書、計算書

        /// <summary>
        /// Writes only the capacity-and-load chapter and the member-check chapter for the model's
        /// Kind. There is no TargetStone test and no Number.ClearNumber, so numbering continues
        /// from whatever state the caller left Number in; the Number.Next between the two chapters
        /// advances it once.
        /// </summary>
        public void 計算詳細()
        {
            switch (fusetsk.Kind)
            {
                case EFusetskKind.Rnet:
                    〇1部材の許容耐力と荷重_rnet();
                    NewLine(1);
                    Number.Next();
                    〇1主要部材の強度チェック_rnet();
                    break;
                case EFusetskKind.Plus:
                    〇1部材の許容耐力と荷重_plus();
                    NewLine(1);
                    Number.Next();
                    〇1主要部材の強度チェック_plus();
                    break;
            }

        }

        #region private

        /// <summary>
        /// Shared by both variants' design-condition chapter. It reads fusetsk.TargetStone and
        /// fusetsk.μ directly, and uses TargetStone without a null test, relying on 計算書's early
        /// return. The stone weight part is written by a separate WordStone on the same document
        /// from GetDocx(), inside one extra indent level.
        /// </summary>
        public void 〇2落石斜面条件()
        {
            HD = Number.Title("落石・斜面条件", EnumberChar.TDBD14);

            NewLine(1);
            Indent();
            ParContTabStop(2500, 3000, 3400);
            LN = "対象岩塊番号" + "`{t}" + "`{t}" + "：" + "`{t}" + fusetsk.TargetStone.StoneNo;
            LN = "岩塊底面角度" + "`{t}" + "θ" + "`{t}" + "：" + "`{t}" + PmStone.BottomSlope.ToWord(fusetsk.TargetStone.BottomSlope) + "°";
            LN = "地山と岩塊の摩擦係数" + "`{t}" + "μ" + "`{t}" + "：" + "`{t}" + PmFusetsk.μ.ToWord(fusetsk.μ);
            LN = "落石重量";
            Indent();
            WordStone stwd = new WordStone(GetDocx());
            stwd.岩塊重量計算(fusetsk.TargetStone);
            UnIndent();
            UnIndent();
        }
        #endregion
    }
}
