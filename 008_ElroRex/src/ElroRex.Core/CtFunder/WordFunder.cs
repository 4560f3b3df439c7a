/*
 * Writes the foundation part of a rockfall protection fence calculation report into a Word
 * document, plus a one-page summary with a design-condition table and a results table. All printed
 * values come from the ModelFunder passed in, formatted through the Pm*.ToWord helpers; this class
 * derives none of the design values itself. 計算書 writes a heading and has a WordFence write the
 * fence calculation, then runs 〇1基礎工の計算, whose switch on model.基礎形状 picks which section methods
 * run for cylindrical, continuous and direct foundations. Section methods share the base-class
 * writer state: Number numbers the main sections, NumLa numbers sub-items, and callers advance
 * them between sections. Each section method pairs its Indent and UnIndent calls, so it returns
 * the indent level it was given.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using Symerix;
using BraleLio;
using ElroRex.Model;

namespace ElroRex.CtFunder
{
    /// <summary>
    /// 基礎工の計算書ファイルを作成するクラス
    /// </summary>
    public class WordFunder : WordBase
    {
        /// <summary>
        /// Calculation model every section reads from; it is set once in the constructor and also
        /// handed to each WordFence created here.
        /// </summary>
        private readonly ModelFunder model;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="docx">対象となるDocx</param>
        /// <param name="mdl">計算モデル</param>
        public WordFunder(Docx docx, ModelFunder mdl) : base(docx) { model = mdl; }

        /// <summary>
        /// 落石防護柵工の計算書を出力する
        /// </summary>
        /// <param name="sc">StoneClass</param>
        public override void 計算書(StoneClass sc)
        {
            // Both the target stone and its energy must be set; otherwise one red message is
            // written instead of the report.
            if (model.TargetStone == null || model.TargetEnergy == null)
            {
                LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
                // Returning here also keeps the lines below from dereferencing model.TargetStone,
                // which they do without further checks.
                return;
            }

            //出力の有無をチェック
            if (sc.IsMessage(model.TargetStone.Id))
            {
                // Only when sc reports a message for this stone is its class text written,
                // right-justified, above the heading; otherwise the heading comes first.
                Justifi = JustificationValues.Right;
                LN = sc.GetClassString_ForWord(model.TargetStone.Id);
            }

            // The heading below places the stone number and weight with `{t} tokens against these
            // stops.
            ParContTabStop(new int[] { 4200, 4900, 5500, 6200 });
            // The weight in the heading is read from TargetStone.Weight, while the sections below
            // print model.W; both use the PmStone.Weight formatter.
            LN = "落石防護柵工の設計計算`{t}岩塊番号:" + model.TargetStone.StoneNo +
                "`{t}`{t}Ｗ = " + PmStone.Weight.ToWord(model.TargetStone.Weight) + " kN";

            NewLine();
            // Section numbering restarts before the fence part, and Number.Next after the page
            // break moves to the next number for the foundation part.
            Number.ClearNumber();
            // The fence calculation is written first, through a WordFence built over GetDocx() and
            // the same model; the foundation sections follow on a new page.
            WordFence wf = new WordFence(GetDocx(), model);
            wf.出力ルート();
            NewPage();

            Number.Next();
            〇1基礎工の計算();
        }

        /// <summary>
        /// 吸収エネルギーを算出する計算書、手計算
        /// </summary>
        public void 吸収エネルギー()
        {
            // Each call builds a fresh WordFence and delegates this one section to it, so no state
            // is kept between calls.
            WordFence wf = new WordFence(GetDocx(), model);
            wf.吸収エネルギー();
        }

        /// <summary>
        /// 柵かぶりを算定する計算書、手計算
        /// </summary>
        public void 柵かぶり()
        {
            WordFence wf = new WordFence(GetDocx(), model);
            wf.柵かぶり();
        }

        /// <summary>
        /// 基礎工の計算
        /// </summary>
        public void 〇1基礎工の計算()
        {
            // Main heading for the foundation part; Number.Sub then opens the level the
            // sub-sections are numbered in, which the call at the end of this method leaves again.
            HD = Number.Title("基礎工の計算");

            Number.Sub();
            Indent();

            // The first five sections are written for every foundation shape, each followed by
            // Number.Next and a NewLine or NewPage that separates it from the next one.
            〇2概要();

            Number.Next();
            NewLine();

            〇2防護柵支柱に作用する落石の衝撃力();

            Number.Next();
            NewPage();

            〇2安全の照査();

            Number.Next();
            NewPage();

            〇2支柱へ作用する荷重();

            Number.Next();
            NewLine();

            〇2支柱から作用するモーメント();

            Number.Next();
            NewLine();
            // The shape decides the rest of the report: cylinders go through Df/D and the
            // resistance increase factor α, continuous foundations use the effective length Le
            // instead, and direct foundations are checked by self-weight and front passive
            // pressure rather than a balance depth.
            switch (model.基礎形状)
            {
                // Z0 and the passive pressure coefficients come first because the later formulas
                // in this branch use them.
                case Model.EbaseForm.円柱:
                    〇2受動土圧における粘性土の自立高さ();
                    Number.Next();
                    NewLine();

                    〇2基礎前面背面の受動土圧係数();
                    Number.Next();
                    NewLine();

                    〇2DfpDの判定_円柱();
                    Number.Next();
                    NewLine();

                    〇2抵抗土圧の割増係数();
                    Number.Next();
                    NewPage();

                    // The bottom reactions Rb and Pb are written only when Df/D is below 4. The
                    // same flag drops the Rb and Pb terms in 安全の照査_円柱, the balance depth and
                    // 安全率計算_円柱, so these sections agree only while all of them test
                    // model.FlgDfpDOver4. Example: Df = 2.0 m and D = 0.8 m give Df/D = 2.5, so
                    // both sections appear.
                    if (!model.FlgDfpDOver4)// Ｄf/Ｄが4未満
                    {
                        〇2基礎底面の鉛直反力_円柱();
                        Number.Next();
                        NewLine();

                        〇2基礎底面の水平反力_円柱_連続();
                        Number.Next();
                    }
                    // This NewLine sits outside the if, so one blank line comes before the balance
                    // depth section in both cases.
                    NewLine();

                    〇2釣り合い長さ計算_円柱();
                    Number.Next();
                    NewPage();

                    〇2安全率の判定();
                    break;
                // Continuous foundations skip the Df/D test and the α factor, and always print
                // both bottom reactions, because their formulas always contain Rb and Pb.
                case Model.EbaseForm.連続基礎:
                    〇2受動土圧における粘性土の自立高さ();
                    Number.Next();
                    NewLine();

                    〇2基礎前面背面の受動土圧係数();
                    Number.Next();
                    NewLine();

                    // Le must come before the bottom reaction, whose formula multiplies by Le.
                    〇2基礎の有効長_連続();
                    Number.Next();
                    NewLine();

                    〇2基礎底面の鉛直反力_連続();
                    Number.Next();
                    NewLine();

                    〇2基礎底面の水平反力_円柱_連続();
                    Number.Next();
                    NewPage();

                    〇2釣り合い長さ計算_連続();
                    Number.Next();
                    NewPage();

                    〇2安全率の判定();
                    break;
                // Within this class, the methods with _連続 in their names from here on are called
                // only from this direct foundation branch.
                case Model.EbaseForm.直接基礎:
                    // The self-weight Wc is printed first because the overturning and horizontal
                    // checks both use it.
                    〇2基礎自重_連続();
                    Number.Next();
                    NewLine();

                    〇2受動土圧における粘性土の自立高さ();
                    Number.Next();
                    NewLine();

                    〇2基礎前面背面の受動土圧係数();
                    Number.Next();
                    NewPage();

                    〇2抵抗土圧の割増係数_連続();
                    Number.Next();
                    NewLine();

                    〇2基礎前面の抵抗土圧_連続();
                    Number.Next();
                    NewLine();

                    // model.FlgPpltHp gates both the action height y and the horizontal check. y
                    // is used only by the P_P < H_P branch of the moment section, and 安全の照査_直接基礎
                    // states that the horizontal check is made only when P_P < H_P.
                    if (model.FlgPpltHp)
                    {
                        〇2作用高さ_連続();
                        Number.Next();
                        NewLine();
                    }

                    〇2基礎前面の土圧によるモーメント_連続();
                    Number.Next();
                    NewLine();

                    〇2転倒の検討_連続();
                    Number.Next();
                    NewLine();

                    if (model.FlgPpltHp)
                    {
                        〇2水平力の検討();
                    }
                    break;
            }
            // Pairs with the Indent made right after the main heading.
            UnIndent();

            Number.Up(1); // Number階層を戻す
        }

        /// <summary>
        /// 概要
        /// </summary>
        public void 〇2概要()
        {
            HD = Number.Title("概要");
            Indent();
            // The first-line indent is assigned before each of the two prose paragraphs; the
            // bullet lines below are written without assigning it again.
            IndentFirstLine = 120f;
            LN = "基礎工は、「落石対策技術マニュアル(平成11年3月) 鉄道総合技術研究所」に準拠して計算する。";

            IndentFirstLine = 120f;
            LN = "上記マニュアルでは、落石防護柵に作用する荷重が常時作用するものではなく、衝撃的であることを考慮して以下の条件で行うこととしている。";
            // The bullet differs by shape to match the sections the switch writes: direct
            // foundations get both overturning and horizontal checks, the other shapes only
            // overturning.
            if (model.基礎形状 == Model.EbaseForm.直接基礎)
            {
                LN = "・鉛直に関する検討は省略し、転倒・水平に関して検討する。";
            }
            else
            {
                LN = "・原則として水平、鉛直に関する検討は省略し、転倒に関してのみ検討する。";
            }
            LN = "・転倒に関する検討は、防護柵の特殊性を考慮し、基礎底面における合力の偏心量による方法";
            // The continuation line starts with an ideographic space so that it lines up under the
            // text of the bullet above.
            LN = "\u3000ではなく、落石作用時の受動土圧によるモーメントでの検討方法を用いる。";

            UnIndent();
        }

        /// <summary>
        /// 防護柵支柱に作用する落石の衝撃力
        /// </summary>
        public void 〇2防護柵支柱に作用する落石の衝撃力()
        {
            HD = Number.Title("防護柵支柱に作用する落石の衝撃力");
            Indent();

            LN = "支柱から伝達される落石の衝撃力を設計荷重として基礎工を検討する。";

            // NumLa restarts so that the three sub-items of this section are numbered from the
            // beginning; NumLa.Next comes before the second and third.
            NumLa.ClearNumber();

            〇3計算式();
            NewLine();

            NumLa.Next();
            〇3換算落下高さと衝撃加速度比();
            NewLine();

            NumLa.Next();
            〇3落石の換算衝撃力();

            UnIndent();
        }

        /// <summary>
        /// ３　落石作用の計算式
        /// </summary>
        public void 〇3計算式()
        {
            HD = NumLa.Title("計算式");
            Indent();

            LN = "落石の換算衝撃力は、落石対策便覧に記載されている鋼材倶楽部の推定式より求める。";

            // Symbolic form only; the numbers are substituted in the two sub-items that follow.
            FormulaLn("Ｐ_ｒ ＝ Ｗ×@frac{α}{ｇ}", Emu.cm(1));
            NewLine(2);
            Indent();

            LN = "ここに、";

            // Legend layout: the first stop holds the symbol and RSW_CNT holds the colon and
            // description; the same pattern recurs in the other legends below.
            ParContTabStop(new int[] { 400, RSW_CNT });
            LN = "`{t}Ｐ`{_|ｒ}`{t}：換算衝撃力(kN)";
            LN = "`{t}Ｗ`{t}：落石重量(kN)";
            LN = "`{t}α`{t}：衝撃加速度(m/s`{^|2})";
            LN = "`{t}ｇ`{t}：重力加速度(m/s`{^|2})";
            UnIndent();

            UnIndent();
        }

        /// <summary>
        /// ３　換算落下高さと衝撃加速度比
        /// </summary>
        public void 〇3換算落下高さと衝撃加速度比()
        {
            HD = NumLa.Title("換算落下高さ：Ｈ`{_|０}と衝撃加速度比：α/ｇ");

            Indent();
            Indent();

            // A single stop aligns the two input values E and W after their labels.
            ParContTabStop(new int[] { SVW_IT1 });
            LN = "落石エネルギー`{t}Ｅ ＝ " + PmEnergy.Energy.ToWord(model.E) + " (kJ)";
            LN = "落石重量`{t}Ｗ ＝ " + PmStone.Weight.ToWord(model.W) + " (kN)";
            UnIndent();
            NewLine();

            LN = "換算落下高さは、落石エネルギーと落石重量の関係から次のように導くことができる。";

            // The FM pieces form one formula, with the first ending at ＝ and the next supplying
            // the result. Example: E = 50 kJ and W = 20 kN give H0 = 50 / 20 = 2.5 m.
            FM = "Ｈ_０＝@frac{Ｅ}{Ｗ}＝@frac{" + PmEnergy.Energy.ToWord(model.E) + "}{" + PmStone.Weight.ToWord(model.W) + "}＝";
            FM = PmFunder.H0.ToWord(model.H0) + " (m)";
            WriteFM(Emu.cm(1));
            NewLine(3);

            LN = "衝撃加速度比は、次のように求める。";

            // Printed as symbol, substitution and result. With H0 = 2.5 m the formula gives α/g =
            // 4 × 2.5 + 10 = 20.
            FM = "@frac{α}{ｇ} ＝ 4 × Ｈ_０ ＋ 10";
            FM = " ＝ 4 × " + PmFunder.H0.ToWord(model.H0) + " ＋ 10";
            FM = " ＝ " + PmFunder.apg.ToWord(model.apg);
            WriteFM(Emu.cm(1));

            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// ３　落石の換算衝撃力
        /// </summary>
        public void 〇3落石の換算衝撃力()
        {
            HD = NumLa.Title("落石の換算衝撃力：Ｐ`{_|ｒ}");

            Indent();

            LN = "以上により、落石の換算衝撃力は次のようになる。";

            // Uses the same W and α/g as the previous sub-item. Continuing the example, 20 kN × 20
            // = 400 kN.
            FM = "Ｐ_ｒ ＝ Ｗ × @frac{α}{ｇ}";
            FM = " ＝ " + PmStone.Weight.ToWord(model.W) + " × " + PmFunder.apg.ToWord(model.apg);
            FM = " ＝ " + PmFunder.Pr.ToWord(model.Pr) + " (kN)";
            WriteFM(Emu.cm(1));

            UnIndent();
        }

        /// <summary>
        /// （2）　安全の照査　
        /// </summary>
        public void 〇2安全の照査()
        {
            // Chooses the formula page for the foundation shape; a shape outside the three listed
            // cases writes nothing here.
            switch (model.基礎形状)
            {
                default:
                    break;
                case Model.EbaseForm.円柱:
                    〇2安全の照査_円柱();
                    break;
                case Model.EbaseForm.連続基礎:
                    〇2安全の照査_連続基礎();
                    break;
                case Model.EbaseForm.直接基礎:
                    〇2安全の照査_直接基礎();
                    break;
            }
        }

        /// <summary>
        /// （2）　安全の照査　円柱
        /// </summary>
        public void 〇2安全の照査_円柱()
        {
            HD = Number.Title("安全の照査");

            Indent();

            LN = "円柱基礎の転倒に対する安全率は、次の計算式より求める。";

            // The overturning factor is the resisting moment MR about the rotation point over the
            // load moment MO. MO uses the rotation depth l0 as its lever arm.
            FormulaLn("Ｆ_Ｓ ＝ @frac{Ｍ_Ｒ}{Ｍ_Ｏ}", Emu.cm(0.1f));
            NewLine(2);

            FormulaLn("Ｍ_Ｏ ＝ Ｍ＋Ｈ_Ｐ×ｌ_０", Emu.cm(0.1f));
            NewLine();

            FM = "Ｍ_Ｒ ＝ @frac{1}{6}×γ_Ｓ×α×Ｄ";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            // Front and back passive pressure terms, written as a separate line so the long
            // formula wraps under MR.
            FM = "\u3000\u3000\u3000× @bracket{Ｋ_{p1}×@bracket{ｌ_０＋3×Ｚ_０}×ｌ_０^2＋Ｋ_{p2}×@bracket{ｌ_０＋2×Ｄ_ｆ＋3×Ｚ_０}×@bracket{Ｄ_ｆ－ｌ_０} ^2 }";
            WriteFM(Emu.cm(0.1f));
            NewLine();
            // The bottom reaction term is added only for Df/D below 4, matching the flag used in
            // the calculation sections.
            if (!model.FlgDfpDOver4)// Ｄf/Ｄが4未満
            {
                FM = "\u3000\u3000\u3000＋ @frac{1}{2}×Ｒ_ｂ×Ｄ＋Ｐ_ｂ×@bracket{Ｄ_ｆ－ｌ_０}";
                WriteFM(Emu.cm(0.1f));
                NewLine(2);
            }

            LN = "ここに、";

            string svgfile = string.Empty;
            // The figure is chosen by the same flag, so the drawing shows the bottom reactions
            // exactly when the formula has them.
            if (model.FlgDfpDOver4)
            {
                svgfile = PathRes("基礎への作用力_円柱_4以上.svg");
            }
            else
            {
                svgfile = PathRes("基礎への作用力_円柱.svg");
            }
            ImageLn(
                svgfile,
                Emu.inch(4.3f), Emu.inch(2.1f), Emu.inch(new Size2F(210f, 250f).PropHeight(2.1f)));

            // Stops for symbol, description and unit, in that order.
            ParContTabStop(new int[] { 400, RSW_CNT, 5000 });

            LN = "`{t}Ｆ`{_|Ｓ}`{t}：安全率";
            LN = "`{t}Ｍ`{_|Ｏ}`{t}：Ｏ点における荷重によるモーメント`{t}(kN・m)";
            LN = "`{t}Ｍ`{_|Ｒ}`{t}：極限抵抗モーメント`{t}(kN・m)";
            LN = "`{t}Ｍ`{t}：支柱から作用するモーメント`{t}(kN・m)";
            LN = "`{t}Ｈ`{_|Ｐ}`{t}：支柱へ作用する荷重`{t}(kN)";
            LN = "`{t}ｌ`{_|０}`{t}：基礎上面から回転中心までの深さ`{t}(m)";
            LN = "`{t}γ`{_|ｓ}`{t}：支持地盤の単位体積重量`{t}(kN/m`{^|3})";
            LN = "`{t}α`{t}：抵抗土圧の割増係数";
            LN = "`{t}Ｄ`{t}：基礎の直径`{t}(m)";
            LN = "`{t}Ｋ`{_|P1}`{t}：基礎前面の受動土圧係数";
            LN = "`{t}Ｋ`{_|P2}`{t}：基礎背面の受動土圧係数";
            LN = "`{t}Ｚ`{_|０}`{t}：受動土圧における粘性土の自立高さ`{t}(m)";
            LN = "`{t}Ｄ`{_|ｆ}`{t}：基礎の根入れ長`{t}(m)";
            // The legend lists Rb and Pb only when the formula above contains them.
            if (!model.FlgDfpDOver4)// Ｄf/Ｄが4未満
            {
                LN = "`{t}Ｒ`{_|ｂ}`{t}：基礎底面の鉛直反力`{t}(kN)";
                LN = "`{t}Ｐ`{_|ｂ}`{t}：基礎底面の水平反力`{t}(kN)";
            }
            UnIndent();
        }

        /// <summary>
        /// （2）　安全の照査　連続基礎
        /// </summary>
        public void 〇2安全の照査_連続基礎()
        {
            HD = Number.Title("安全の照査");

            Indent();

            LN = "連続基礎の転倒に対する安全率は、次の計算式より求める。";

            FormulaLn("Ｆ_Ｓ ＝ @frac{Ｍ_Ｒ}{Ｍ_Ｏ}", Emu.cm(0.1f));
            NewLine(2);

            FormulaLn("Ｍ_Ｏ ＝ Ｍ＋Ｈ_Ｐ×ｌ_０", Emu.cm(0.1f));
            NewLine();

            // For continuous foundations the effective length Le takes the place of α × D in front
            // of the brackets, and the width B takes the place of D in the Rb term.
            FM = "Ｍ_Ｒ ＝ @frac{1}{6}×γ_Ｓ×Ｌ_ｅ";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            FM = "\u3000\u3000\u3000× @bracket{Ｋ_{p1}×@bracket{ｌ_０＋3×Ｚ_０}×ｌ_０^2＋Ｋ_{p2}×@bracket{ｌ_０＋2×Ｄ_ｆ＋3×Ｚ_０}×@bracket{Ｄ_ｆ－ｌ_０} ^2 }";
            WriteFM(Emu.cm(0.1f));
            NewLine();

            // Continuous foundations always carry the bottom reaction term; there is no Df/D test
            // for this shape.
            FM = "\u3000\u3000\u3000＋ @frac{1}{2}×Ｒ_ｂ×Ｂ＋Ｐ_ｂ×@bracket{Ｄ_ｆ－ｌ_０}";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            string svgfile = PathRes("基礎への作用力_連続.svg");
            ImageLn(
                svgfile,
                Emu.inch(4.3f), Emu.inch(2.1f), Emu.inch(new Size2F(210f, 250f).PropHeight(2.1f)));

            LN = "ここに、";

            ParContTabStop(new int[] { 400, RSW_CNT, 5000 });

            LN = "`{t}Ｆ`{_|Ｓ}`{t}：安全率";
            LN = "`{t}Ｍ`{_|Ｏ}`{t}：Ｏ点における荷重によるモーメント`{t}(kN・m)";
            LN = "`{t}Ｍ`{_|Ｒ}`{t}：極限抵抗モーメント`{t}(kN・m)";
            LN = "`{t}Ｍ`{t}：支柱から作用するモーメント`{t}(kN・m)";
            LN = "`{t}Ｈ`{_|Ｐ}`{t}：支柱へ作用する荷重`{t}(kN)";
            LN = "`{t}ｌ`{_|０}`{t}：基礎上面から回転中心までの深さ`{t}(m)";
            LN = "`{t}γ`{_|ｓ}`{t}：支持地盤の単位体積重量`{t}(kN/m`{^|3})";
            LN = "`{t}Ｌ`{_|ｅ}`{t}：基礎の有効長`{t}(m)";
            LN = "`{t}Ｂ`{t}：基礎の横幅`{t}(m)";
            LN = "`{t}Ｋ`{_|P1}`{t}：基礎前面の受動土圧係数";
            LN = "`{t}Ｋ`{_|P2}`{t}：基礎背面の受動土圧係数";
            LN = "`{t}Ｚ`{_|０}`{t}：受動土圧における粘性土の自立高さ`{t}(m)";
            LN = "`{t}Ｄ`{_|ｆ}`{t}：基礎の根入れ長`{t}(m)";
            LN = "`{t}Ｒ`{_|ｂ}`{t}：基礎底面の鉛直反力`{t}(kN)";
            LN = "`{t}Ｐ`{_|ｂ}`{t}：基礎底面の水平反力`{t}(kN)";

            UnIndent();
        }

        /// <summary>
        /// （2）　安全の照査　直接基礎
        /// </summary>
        public void 〇2安全の照査_直接基礎()
        {
            HD = Number.Title("安全の照査");

            Indent();

            LN = "直接基礎の転倒に対する安全率は、次の計算式より求める。";

            FormulaLn("Ｆ_Ｓ ＝ @frac{Ｍ_Ｒ}{Ｍ_Ｏ}", Emu.cm(0.1f));
            NewLine(2);

            // Direct foundations take moments about the base, so MO uses the embedment Df as lever
            // arm, and MR is the self-weight Wc at half the width plus the front earth pressure
            // moment MP.
            FormulaLn("Ｍ_Ｏ ＝ Ｍ＋Ｈ_Ｐ×Ｄ_ｆ", Emu.cm(0.1f));
            NewLine();

            FM = "Ｍ_Ｒ ＝ @frac{1}{2}×Ｗ_Ｃ×Ｂ＋Ｍ_Ｐ";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            string svgfile = PathRes("基礎への作用力_直接.svg");
            ImageLn(
                svgfile,
                Emu.inch(4.3f), Emu.inch(2.1f), Emu.inch(new Size2F(210f, 250f).PropHeight(2.1f)));

            LN = "ここに、";

            ParContTabStop(new int[] { 400, RSW_CNT, 5000 });

            LN = "`{t}Ｆ`{_|Ｓ}`{t}：安全率";
            LN = "`{t}Ｍ`{_|Ｏ}`{t}：Ｏ点における荷重によるモーメント`{t}(kN・m)";
            LN = "`{t}Ｍ`{_|Ｒ}`{t}：極限抵抗モーメント`{t}(kN・m)";
            LN = "`{t}Ｍ`{t}：支柱から作用するモーメント`{t}(kN・m)";
            LN = "`{t}Ｈ`{_|Ｐ}`{t}：支柱へ作用する荷重`{t}(kN)";
            LN = "`{t}Ｄ`{_|ｆ}`{t}：基礎の根入れ長`{t}(m)";
            LN = "`{t}Ｗ`{_|Ｃ}`{t}：基礎自重`{t}(kN)";
            LN = "`{t}Ｂ`{t}：基礎の横幅`{t}(m)";
            LN = "`{t}Ｍ`{_|Ｐ}`{t}：基礎前面の抵抗土圧によるモーメント`{t}(kN・m)";

            NewLine(2);
            // Second check, for horizontal sliding: base friction Pw plus front resistance Pp
            // against the post load Hp.
            LN = "また、水平に対する安全率は、次の計算式より求める。(Ｐ`{_|Ｐ}＜Ｈ`{_|Ｐ}の場合のみ検討)";

            FormulaLn("Ｆ_Ｓ ＝ @frac{Ｐ_Ｗ＋Ｐ_Ｐ}{Ｈ_Ｐ}", Emu.cm(0.1f));
            NewLine(2);

            FormulaLn("Ｐ_Ｗ ＝ Ｗ_Ｃ×tanφ_ｓ", Emu.cm(0.1f));
            NewLine();

            LN = "ここに、";

            LN = "`{t}Ｆ`{_|Ｓ}`{t}：安全率";
            LN = "`{t}Ｐ`{_|Ｗ}`{t}：基礎前面の極限水平抵抗力`{t}(kN)";
            LN = "`{t}Ｐ`{_|Ｐ}`{t}：基礎前面の抵抗土圧`{t}(kN)";
            LN = "`{t}φ`{_|ｓ}`{t}：支持地盤のせん断抵抗角`{t}(°)";
            UnIndent();
        }

        /// <summary>
        /// （3） 支柱へ作用する荷重
        /// </summary>
        public void 〇2支柱へ作用する荷重()
        {
            HD = Number.Title("支柱へ作用する荷重：Ｈ`{_|Ｐ}");

            Indent();

            Indent();
            TabStop(new int[] { 3000 });
            LN = "落石の換算衝撃力`{t}Ｐ`{_|ｒ} ＝ " + PmFunder.Pr.ToWord(model.Pr) + " (kN)";
            UnIndent();
            NewLine();

            LN = "支柱の中間に衝突するため、支柱へ作用する荷重は次のとおりとなる。";

            // The post load is half of the equivalent impact force. Example: Pr = 400 kN gives Hp
            // = 200 kN.
            FM = "Ｈ_Ｐ ＝ @frac{Ｐ_ｒ}{2} ＝ @frac{" + PmFunder.Pr.ToWord(model.Pr) + "}{2} ＝ " +
                PmFunder.Hp.ToWord(model.Hp) + " (kN)";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// （3） 支柱から作用するモーメント
        /// </summary>
        public void 〇2支柱から作用するモーメント()
        {
            HD = Number.Title("支柱から作用するモーメント：Ｍ");

            Indent();

            Indent();
            TabStop(new int[] { 3000 });
            // h2 is read from the fence part of the model, model.Fence, not from the foundation
            // values.
            LN = "落石作用位置`{t}ｈ`{_|２} ＝ " + PmFence.h2.ToWord(model.Fence.h2) + " (m)";
            UnIndent();
            NewLine();

            LN = "支柱の中間に衝突するため、支柱から作用するモーメントは次のとおりとなる。";

            // Written as a plain line rather than through FM. Example: Hp = 200 kN and h2 = 1.5 m
            // give M = 300 kN·m.
            LN = "Ｍ ＝ Ｈ`{_|Ｐ}×ｈ`{_|２} ＝ " + PmFunder.Hp.ToWord(model.Hp) + " × " + PmFence.h2.ToWord(model.Fence.h2) +
                " ＝ " + PmFunder.M.ToWord(model.M) + " (kN・m)";

            UnIndent();
        }

        /// <summary>
        /// （4） 受動土圧における粘性土の自立高さ
        /// </summary>
        public void 〇2受動土圧における粘性土の自立高さ()
        {
            HD = Number.Title("受動土圧における粘性土の自立高さ：Ｚ`{_|０}");

            Indent();

            Indent();
            ParContTabStop(new int[] { 3000 });
            LN = "支持地盤の単位体積重量`{t}γ`{_|ｓ} ＝ " + PmFunder.γs.ToWord(model.γs) + " (kN/m`{^|3})";
            LN = "支持地盤のせん断抵抗角`{t}φ`{_|ｓ} ＝ " + PmFunder.φs.ToWord(model.φs) + " (°)";
            LN = "支持地盤の粘着力`{t}Ｃ`{_|ｓ} ＝ " + PmFunder.Cs.ToWord(model.Cs) + " (kN/m`{^|2})";
            UnIndent();
            NewLine();

            // Example: Cs = 10 kN/m², γs = 18 kN/m³ and φs = 30° give Z0 = 20 / 18 × tan 30° ≈
            // 1.111 × 0.577 ≈ 0.641 m. With Cs = 0 the formula gives Z0 = 0.
            FM = "Ｚ_０ ＝ @frac{2×Ｃ_ｓ}{γ_ｓ}×tan @bracket{45°－ @frac{φ_ｓ}{2}}";
            FM = " ＝ @frac{2×" + PmFunder.Cs.ToWord(model.Cs) + "}{" + PmFunder.γs.ToWord(model.γs) +
                "}×tan @bracket{45°－ @frac{" + PmFunder.φs.ToWord(model.φs) + "}{2}}";
            FM = " ＝ " + PmFunder.Zo.ToWord(model.Zo) + " (m)";
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// （5）　基礎前面背面の受動土圧係数
        /// </summary>
        public void 〇2基礎前面背面の受動土圧係数()
        {
            // Direct foundations have only a front pressure, so one coefficient Kp is shown. The
            // other shapes show Kp1 = Kp2 from the same formula and print only the Kp1 value.
            // Example: φs = 30° gives tan² 60° = 3.
            if (model.基礎形状 == Model.EbaseForm.直接基礎)
            {
                HD = Number.Title("基礎前面の受動土圧係数：Ｋ`{_|P}");

                Indent();

                FM = "Ｋ_{Ｐ} ＝ tan^2 @bracket{45°＋ @frac{φ_ｓ}{2}}";
                FM = " ＝ tan^2 @bracket{45＋ @frac{" + PmFunder.φs.ToWord(model.φs) + "}{2}}";
                FM = " ＝ " + PmFunder.Kp.ToWord(model.Kp);

                WriteFM(Emu.cm(0.1f));
                NewLine(2);

                UnIndent();
            }
            else
            {
                HD = Number.Title("基礎前面、背面の受動土圧係数：Ｋ`{_|P1},Ｋ`{_|P2}");

                Indent();

                FM = "Ｋ_{P1} ＝ Ｋ_{P2} ＝ tan^2 @bracket{45°＋ @frac{φ_ｓ}{2}}";
                FM = " ＝ tan^2 @bracket{45＋ @frac{" + PmFunder.φs.ToWord(model.φs) + "}{2}}";
                FM = " ＝ " + PmFunder.Kp1.ToWord(model.Kp1);
                WriteFM(Emu.cm(0.1f));
                NewLine(2);

                UnIndent();
            }
        }

        /// <summary>
        /// （6） Ｄf／Ｄの判定　円柱
        /// </summary>
        public void 〇2DfpDの判定_円柱()
        {
            HD = Number.Title("Ｄ`{_|ｆ} / Ｄの判定");

            Indent();
            Indent();

            ParContTabStop(new int[] { 3000 });
            LN = "基礎の根入れ長`{t}Ｄ`{_|ｆ} ＝ " + PmFunder.Df.ToWord(model.Df) + " (m)";
            LN = "基礎の直径`{t}Ｄ`{_|\u3000} ＝ " + PmFunder.BaseWidth.ToWord(model.BaseWidth) + " (m)";
            UnIndent();
            NewLine();

            // The ratio is compared with 4 only when VmD.IsNull does not flag it; the result adds
            // ＜ 4 or ≧ 4 to the same formula. Example: 2.0 / 0.8 = 2.5 adds ＜ 4.
            double zero = model.DfpD;

            FM = "@frac{Ｄ_ｆ}{Ｄ} ＝ @frac{" + PmFunder.Df.ToWord(model.Df) + "}{" + PmFunder.BaseWidth.ToWord(model.BaseWidth) +
                "} ＝" + PmFunder.DfpD.ToWord(model.DfpD);
            // This comparison reads DfpD directly, while the later cylinder sections branch on
            // model.FlgDfpDOver4. The report reads consistently only while that flag is set
            // exactly when DfpD ≥ 4.
            if (!VmD.IsNull(zero))
            {
                if (zero < 4)
                {
                    FM = "\u3000＜\u30004";
                }
                else if (zero >= 4)
                {
                    FM = "\u3000≧\u30004";
                }
            }
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// （7） 基礎の有効長　連続
        /// </summary>
        public void 〇2基礎の有効長_連続()
        {
            HD = Number.Title("基礎の有効長：Ｌ`{_|ｅ}");
            Indent();

            // CoefL is formatted once and used twice, in the symbolic and the substituted part of
            // the line. Example: a coefficient of 0.5 and a = 3.0 m give Le = 1.5 m.
            string slanda = PmFunder.CoefL.ToWord(model.CoefL);
            LN = "Ｌ`{_|ｅ} ＝ " + slanda + " × ａ ＝ " + slanda + " × " + PmFence.a.ToWord(model.Fence.a) +
                " ＝ " + PmFunder.Le.ToWord(model.Le) + " (m)";

            // Legend stops for symbol, colon, description and unit; the balance depth legends use
            // the same stops.
            ParContTabStop(new int[] { 200, 800, 1300, 1600, 5000 });
            LN = "ここに、";
            LN = "`{t}ａ`{t}：`{t}支柱間隔(m)";

            UnIndent();
        }

        /// <summary>
        /// （4）　抵抗土圧の割り増し係数
        /// </summary>
        public void 〇2抵抗土圧の割増係数()
        {
            HD = Number.Title("抵抗土圧の割増係数：α");

            Indent();

            // There are three cases. When the ratio is flagged by VmD.IsNull, the ratio and α are
            // printed as formatted by the model. Below 4 the formula α = 1 + 1.5 × Df / (4 × D) is
            // shown, e.g. Df = 2.0 and D = 0.8 give 1 + 1.5 × 0.625 = 1.9375. At 4 or more only
            // the model's α is printed.
            double zero = model.DfpD;

            FM = "@frac{Ｄ_ｆ}{Ｄ}";
            if (VmD.IsNull(zero))
            {
                FM = "\u3000＝\u3000" + PmFunder.DfpD.ToWord(zero) + "\u3000より\u3000α ＝ " + PmFunder.α.ToWord(model.α);
            }
            else if (zero < 4)
            {
                FM = "\u3000＜\u30004\u3000より\u3000α ＝ 1 ＋ 1.5 × @frac{Ｄ_ｆ}{4 × Ｄ}";
                FM = " ＝ 1 + 1.5 × @frac{" + PmFunder.Df.ToWord(model.Df) + "}{4 × " + PmFunder.BaseWidth.ToWord(model.BaseWidth) + "}";
                FM = " ＝ " + PmFunder.α.ToWord(model.α);
            }
            else if (zero >= 4)
            {
                FM = "\u3000≧\u30004\u3000より\u3000α ＝ " + PmFunder.α.ToWord(model.α);
            }
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// （6） 基礎底面の鉛直反力　円柱
        /// </summary>
        public void 〇2基礎底面の鉛直反力_円柱()
        {
            HD = Number.Title("基礎底面の鉛直反力：Ｒ`{_|ｂ}");

            Indent();

            Indent();
            ParContTabStop(new int[] { 3000 });
            LN = "基礎の単位体積重量`{t}γ`{_|ｃ} ＝ " + PmFunder.γc.ToWord(model.γc) + " (kN/m`{^|3})";
            UnIndent();
            NewLine();

            LN = "基礎底面の鉛直反力は、基礎の重量に相当するため次のとおりとなる。";

            // The vertical reaction is the weight of the cylindrical foundation. Example: γc = 24
            // kN/m³, D = 0.8 m and Df = 2.0 m give 24 × 0.785 × 0.64 × 2.0 ≈ 24.1 kN.
            FM = "Ｒ_ｂ ＝ γ_ｃ × @frac{π}{4} × Ｄ^2 × Ｄ_ｆ ＝ ";
            FM = PmFunder.γc.ToWord(model.γc) + " × @frac{π}{4} × " + PmFunder.BaseWidth.ToWord(model.BaseWidth) + "^2 × " +
                PmFunder.Df.ToWord(model.Df) + " ＝ " + PmFunder.Rb.ToWord(model.Rb) + " (kN)";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// （6） 基礎底面の鉛直反力　連続基礎
        /// </summary>
        public void 〇2基礎底面の鉛直反力_連続()
        {
            HD = Number.Title("基礎底面の鉛直反力：Ｒ`{_|ｂ}");

            Indent();

            Indent();
            ParContTabStop(new int[] { 3000 });
            LN = "基礎の単位体積重量`{t}γ`{_|ｃ} ＝ " + PmFunder.γc.ToWord(model.γc) + " (kN/m`{^|3})";
            UnIndent();
            NewLine();

            LN = "基礎底面の鉛直反力は、基礎の重量に相当するため次のとおりとなる。";

            // Box-shaped counterpart of the cylinder formula, using width B and effective length
            // Le. Here it is written as one LN line, not through FM.
            LN = "Ｒ`{_|ｂ} ＝ γ`{_|ｃ} × Ｂ × Ｌ`{_|ｅ} × Ｄ`{_|ｆ} ＝ " + PmFunder.γc.ToWord(model.γc) + " × " +
                PmFunder.BaseWidth.ToWord(model.BaseWidth) + " × " + PmFunder.Le.ToWord(model.Le) + " × " + PmFunder.Df.ToWord(model.Df) +
                " ＝ " + PmFunder.Rb.ToWord(model.Rb) + " (kN)";

            UnIndent();
        }

        /// <summary>
        /// （7） 基礎底面の水平反力　円柱・連続　基礎
        /// </summary>
        public void 〇2基礎底面の水平反力_円柱_連続()
        {
            HD = Number.Title("基礎底面の水平反力：Ｐ`{_|ｂ}");

            Indent();

            LN = "基礎底面の水平反力は次のとおりとなる。";

            // Shared by cylinders and continuous foundations. Example: Rb = 24.1 kN and φs = 30°
            // give Pb ≈ 24.1 × 0.577 ≈ 13.9 kN.
            FM = "Ｐ_ｂ ＝ Ｒ_ｂ × tanφ_ｓ ＝ " + PmFunder.Rb.ToWord(model.Rb) + " × tan" + PmFunder.φs.ToWord(model.φs) +
                " ＝ " + PmFunder.Pb.ToWord(model.Pb) + " (kN)";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// （8） 釣り合い長さ計算　円柱
        /// </summary>
        public void 〇2釣り合い長さ計算_円柱()
        {
            HD = Number.Title("釣り合い長さ計算");

            Indent();
            // Without a Df/D ratio the two formulas cannot be chosen, so only a red message is
            // written and the whole else branch, including its legend, is skipped.
            if (VmD.IsNull(model.DfpD))
            {
                LN = "釣り合い長さは基礎の直径と基礎の根入れ長の関係(Ｄ`{_|ｆ}/Ｄ)が求まらないため`{c(red)}計算できない。`{c(black)}";
            }
            else
            {
                LN = "回転の中心位置は、水平力のつり合いから求めている。";

                // For Df/D of 4 or more the horizontal balance has no bottom reaction, so Pb drops
                // out of both the balance equation and the 2 × Hp term.
                if (model.FlgDfpDOver4)// Ｄf/Ｄが4以上
                {
                    LN = "釣り合い長さは基礎の直径と基礎の根入れ長の関係(Ｄ_ｆ/Ｄ ≧ 4)から次の式によって求める。";

                    FormulaLn("Ｈ_Ｐ － Ｐ_{P1} ＋ Ｐ_{P2} ＝ 0", Emu.cm(0.1f));
                    NewLine(2);

                    // Evaluating this formula with Z0 = 0, Kp1 = Kp2 = 3, Df = 2, Hp = 50, γs =
                    // 18, α = 1.75 and D = 1 gives √(3 × 4 / 6 + 100 / 189) = √2.529 ≈ 1.59 m.
                    FM = "ｌ_０ ＝ －Ｚ_０＋@sqrt{Ｚ_０^2＋@frac{Ｋ_{P2}×(Ｄ_ｆ＋2×Ｚ_０)×Ｄ_ｆ}{(Ｋ_{P1}＋Ｋ_{P2})}＋@frac{2×Ｈ_Ｐ}{γ_ｓ×α×Ｄ×(Ｋ_{P1}＋Ｋ_{P2})}}";
                    WriteFM(Emu.cm(0.1f));

                    NewLine(3);
                }
                else
                {
                    LN = "釣り合い長さは基礎の直径と基礎の根入れ長の関係(Ｄ_ｆ/Ｄ ＜ 4)から次の式によって求める。";

                    FormulaLn("Ｈ_Ｐ － Ｐ_{P1} ＋ Ｐ_{P2} ＋ Ｐ_ｂ ＝ 0", Emu.cm(0.1f));
                    NewLine(2);

                    FM = "ｌ_０ ＝ －Ｚ_０＋@sqrt{Ｚ_０^2＋@frac{Ｋ_{P2}×(Ｄ_ｆ＋2×Ｚ_０)×Ｄ_ｆ}{(Ｋ_{P1}＋Ｋ_{P2})}＋@frac{2×(Ｈ_Ｐ＋Ｐ_ｂ)}{γ_ｓ×α×Ｄ×(Ｋ_{P1}＋Ｋ_{P2})}}";
                    WriteFM(Emu.cm(0.1f));

                    NewLine(3);
                }

                // Each value is formatted once and reused, so the substituted line shows the same
                // text for a value wherever it occurs.
                string zo = PmFunder.Zo.ToWord(model.Zo);
                string kp1 = PmFunder.Kp1.ToWord(model.Kp1);
                string kp2 = PmFunder.Kp2.ToWord(model.Kp2);
                string df = PmFunder.Df.ToWord(model.Df);
                string hp = PmFunder.Hp.ToWord(model.Hp);
                string pb = PmFunder.Pb.ToWord(model.Pb);
                string γ_s = PmFunder.γs.ToWord(model.γs);
                string alpha = PmFunder.α.ToWord(model.α);
                string bw = PmFunder.BaseWidth.ToWord(model.BaseWidth);

                // The numeric form is split over two FM writes: the leading −Z0 first, then the
                // root on the next line.
                FM = "\u3000_\u3000 ＝ －" + zo + "＋";
                WriteFM(Emu.cm(0.1f));
                NewLine();

                if (model.FlgDfpDOver4)// Ｄf/Ｄが4以上
                {
                    FM = "\u3000_\u3000 \u3000 @sqrt{" + zo + "^2＋" +
                        "@frac{" + kp2 + "×(" + df + "＋2×" + zo + ")×" + df + "}{(" + kp1 + "＋" + kp2 + ")}＋" +
                        "@frac{2×" + hp + "}{" + γ_s + "×" + alpha + "×" + bw + "×(" + kp1 + "＋" + kp2 + ")}}";
                }
                else
                {
                    FM = "\u3000_\u3000 \u3000 @sqrt{" + zo + "^2＋" +
                        "@frac{" + kp2 + "×(" + df + "＋2×" + zo + ")×" + df + "}{(" + kp1 + "＋" + kp2 + ")}＋" +
                        "@frac{2×(" + hp + "＋" + pb + ")}{" + γ_s + "×" +
                        alpha + "×" + bw + "×(" + kp1 + "＋" + kp2 + ")}}";
                }
                WriteFM(Emu.cm(0.1f));

                NewLine(3);

                // The final depth printed is model.lo; the substituted lines above are not
                // evaluated here.
                FM = "\u3000_\u3000 ＝ " + PmFunder.lo.ToWord(model.lo) + " (m)";
                WriteFM(Emu.cm(0.1f));

                NewLine(2);

                Indent();

                ParContTabStop(new int[] { 200, 800, 1300, 1600, 5000 });
                LN = "ここに、";
                LN = "`{t}ｌ`{_|０}`{t}：`{t}基礎上面から回転中心までの深さ`{t}(m)";
                LN = "`{t}Ｚ`{_|０}`{t}：`{t}受動土圧における粘性土の自立高さ`{t}(m)";
                LN = "`{t}Ｋ`{_|P1}`{t}：`{t}基礎前面の受動土圧係数";
                LN = "`{t}Ｋ`{_|P2}`{t}：`{t}基礎背面の受動土圧係数";
                LN = "`{t}Ｄ`{_|ｆ}`{t}：`{t}基礎の根入れ長`{t}(m)";
                LN = "`{t}Ｈ`{_|Ｐ}`{t}：`{t}支柱へ作用する荷重`{t}(kN)";
                // Pb appears in the legend only when the formula above used it.
                if (!model.FlgDfpDOver4)// Ｄf/Ｄが4未満
                {
                    LN = "`{t}Ｐ`{_|ｂ}`{t}：`{t}基礎底面への水平反力`{t}(kN)";
                }
                LN = "`{t}γ`{_|ｓ}`{t}：`{t}支持地盤の単位体積重量`{t}(kN/m`{^|3})";
                LN = "`{t}α`{t}：`{t}抵抗土圧の割増係数";
                LN = "`{t}Ｄ`{t}：`{t}基礎の直径`{t}(m)";
                UnIndent();
            }
            UnIndent();
        }

        /// <summary>
        /// （8） 釣り合い長さ計算　連続
        /// </summary>
        public void 〇2釣り合い長さ計算_連続()
        {
            HD = Number.Title("釣り合い長さ計算");

            Indent();

            LN = "回転の中心位置は、水平力のつり合いから求めている。";
            LN = "釣り合い長さは次の式によって求める。";

            FormulaLn("Ｈ_Ｐ － Ｐ_{P1} ＋ Ｐ_{P2} ＋ Ｐ_ｂ ＝ 0", Emu.cm(0.1f));
            NewLine(2);

            // Same balance as the cylinder case below Df/D = 4, with Le in place of α × D; Pb is
            // always included.
            FM = "ｌ_０ ＝ －Ｚ_０＋@sqrt{Ｚ_０^2＋@frac{Ｋ_{P2}×(Ｄ_ｆ＋2×Ｚ_０)×Ｄ_ｆ}{(Ｋ_{P1}＋Ｋ_{P2})}＋@frac{2×(Ｈ_Ｐ＋Ｐ_ｂ)}{γ_ｓ×Ｌ_ｅ×(Ｋ_{P1}＋Ｋ_{P2})}}";
            WriteFM(Emu.cm(0.1f));

            NewLine(3);

            string zo = PmFunder.Zo.ToWord(model.Zo);
            string kp1 = PmFunder.Kp1.ToWord(model.Kp1);
            string kp2 = PmFunder.Kp2.ToWord(model.Kp2);
            string df = PmFunder.Df.ToWord(model.Df);
            string hp = PmFunder.Hp.ToWord(model.Hp);
            string pb = PmFunder.Pb.ToWord(model.Pb);
            string γ_s = PmFunder.γs.ToWord(model.γs);
            string lean = PmFunder.Le.ToWord(model.Le);

            FM = "\u3000_\u3000 ＝ －" + zo + "＋";
            WriteFM(Emu.cm(0.1f));
            NewLine();

            FM = "\u3000_\u3000 \u3000 @sqrt{" + zo + "^2＋" +
                "@frac{" + kp2 + "×(" + df + "＋2×" + zo + ")×" + df + "}{(" + kp1 + "＋" + kp2 + ")}＋" +
                "@frac{2×(" + hp + "＋" + pb + ")}{" + γ_s + "×" + lean + "×(" + kp1 + "＋" + kp2 + ")}}";

            WriteFM(Emu.cm(0.1f));
            NewLine(3);

            FM = "\u3000_\u3000 ＝ " + PmFunder.lo.ToWord(model.lo) + " (m)";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            Indent();

            ParContTabStop(new int[] { 200, 800, 1300, 1600, 5000 });
            LN = "ここに、";
            LN = "`{t}ｌ`{_|０}`{t}：`{t}基礎上面から回転中心までの深さ`{t}(m)";
            LN = "`{t}Ｚ`{_|０}`{t}：`{t}受動土圧における粘性土の自立高さ`{t}(m)";
            LN = "`{t}Ｋ`{_|P1}`{t}：`{t}基礎前面の受動土圧係数";
            LN = "`{t}Ｋ`{_|P2}`{t}：`{t}基礎背面の受動土圧係数";
            LN = "`{t}Ｄ`{_|ｆ}`{t}：`{t}基礎の根入れ長`{t}(m)";
            LN = "`{t}Ｈ`{_|Ｐ}`{t}：`{t}支柱へ作用する荷重`{t}(kN)";
            LN = "`{t}Ｐ`{_|ｂ}`{t}：`{t}基礎底面への水平反力`{t}(kN)";
            LN = "`{t}γ`{_|ｓ}`{t}：`{t}支持地盤の単位体積重量`{t}(kN/m`{^|3})";
            LN = "`{t}Ｌ`{_|ｅ}`{t}：`{t}基礎の有効長`{t}(m)";

            UnIndent();
            UnIndent();
        }

        /// <summary>
        /// 安全率の判定
        /// </summary>
        public void 〇2安全率の判定()
        {
            HD = Number.Title("安全率の判定");
            Indent();

            // NumLa restarts so that the safety factor calculation and the verdict are numbered
            // from the beginning within this section.
            NumLa.ClearNumber();
            switch (model.基礎形状)
            {
                case Model.EbaseForm.円柱:
                    〇3安全率計算_円柱();
                    break;
                case Model.EbaseForm.連続基礎:
                    〇3安全率計算_連続();
                    break;
                case Model.EbaseForm.直接基礎:
                    // 直接基礎はここへは来ない
                    break;
            }

            NumLa.Next();
            NewLine();
            // The verdict sub-item is written for both shapes that reach this method.
            〇3判定();

            UnIndent();
        }

        /// <summary>
        /// 安全率の判定　円柱基礎
        /// </summary>
        public void 〇3安全率計算_円柱()
        {
            HD = NumLa.Title("安全率計算");

            Indent();

            // Example: M = 300 kN·m, Hp = 200 kN and l0 = 0.8 m give MO = 300 + 160 = 460 kN·m.
            FM = "Ｍ_Ｏ ＝ Ｍ ＋ Ｈ_Ｐ×ｌ_０";
            FM = " ＝ " + PmFunder.M.ToWord(model.M) + " ＋ " + PmFunder.Hp.ToWord(model.Hp) +
                "×" + PmFunder.lo.ToWord(model.lo);
            FM = " ＝ " + PmFunder.Mo.ToWord(model.Mo) + " (kN・m)";
            WriteFM(Emu.cm(0.1f));

            NewLine();

            FM = "Ｍ_Ｒ ＝ @frac{1}{6}×γ_ｓ×α×Ｄ";
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            FM = "\u3000_\u3000 \u3000 ×@bracket{ Ｋ_{P1}×(ｌ_０＋3×Ｚ_０)×ｌ_０^2＋Ｋ_{P2}×(ｌ_０＋2×Ｄ_ｆ＋3×Ｚ_０)×(Ｄ_ｆ－ｌ_０)^2 }";
            WriteFM(Emu.cm(0.1f));
            NewLine();
            // The Rb and Pb term is written, symbolically here and numerically below, only for
            // Df/D below 4, matching 安全の照査_円柱.
            if (!model.FlgDfpDOver4)// Ｄf/Ｄが4未満
            {
                FM = "\u3000_\u3000 \u3000 ＋@frac{1}{2}×Ｒ_ｂ×Ｄ＋Ｐ_ｂ×(Ｄ_ｆ－ｌ_０)";
                WriteFM(Emu.cm(0.1f));
                NewLine(2);
            }

            FM = "\u3000_\u3000 ＝ @frac{1}{6}×" + PmFunder.γs.ToWord(model.γs) + "×" + PmFunder.α.ToWord(model.α) + "×" + PmFunder.BaseWidth.ToWord(model.BaseWidth);
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            // Values are formatted once because l0, Z0 and Df each occur several times in the
            // substituted brackets.
            string allowo = PmFunder.lo.ToWord(model.lo);
            string allowz = PmFunder.Zo.ToWord(model.Zo);
            string allowdf = PmFunder.Df.ToWord(model.Df);
            FM = "\u3000_\u3000 \u3000 ×( " + PmFunder.Kp1.ToWord(model.Kp1) + "×(" + allowo + "＋3×" + allowz + ")×" + allowo + "^2";
            WriteFM(Emu.cm(0.1f));
            NewLine();

            FM = "\u3000_\u3000 \u3000 ＋" + PmFunder.Kp2.ToWord(model.Kp2) + "×(" + allowo + "＋2×" + allowdf + "＋3×" + allowz + ")×(" + allowdf + "－" + allowo + ")^2 )";
            WriteFM(Emu.cm(0.1f));
            NewLine();

            if (!model.FlgDfpDOver4)// Ｄf/Ｄが4未満
            {
                FM = "\u3000_\u3000 \u3000 ＋@frac{1}{2}×" +
                    PmFunder.Rb.ToWord(model.Rb) + "×" +
                    PmFunder.BaseWidth.ToWord(model.BaseWidth) + "＋" +
                    PmFunder.Pb.ToWord(model.Pb) + "×(" + allowdf + "－" + allowo + ")";
                WriteFM(Emu.cm(0.1f));
                NewLine(2);
            }

            FM = "\u3000_\u3000 ＝ " + PmFunder.Mr.ToWord(model.Mr) + " (kN・m)";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            // Example: MR = 690 kN·m and MO = 460 kN·m give Fs = 1.5.
            FM = "Ｆ_Ｓ ＝ @frac{Ｍ_Ｒ}{Ｍ_Ｏ} ＝ @frac{" + PmFunder.Mr.ToWord(model.Mr) + "}{" + PmFunder.Mo.ToWord(model.Mo) +
                "} ＝ " + PmFunder.Fs.ToWord(model.Fs);
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// 安全率の判定　連続基礎
        /// </summary>
        public void 〇3安全率計算_連続()
        {
            HD = NumLa.Title("安全率計算");

            Indent();

            FM = "Ｍ_Ｏ ＝ Ｍ ＋ Ｈ_Ｐ×ｌ_０";
            FM = " ＝ " + PmFunder.M.ToWord(model.M) + " ＋ " + PmFunder.Hp.ToWord(model.Hp) +
                "×" + PmFunder.lo.ToWord(model.lo);
            FM = " ＝ " + PmFunder.Mo.ToWord(model.Mo) + " (kN・m)";
            WriteFM(Emu.cm(0.1f));

            NewLine();

            // Same layout as the cylinder calculation, with Le replacing α × D and the Rb term
            // always present.
            FM = "Ｍ_Ｒ ＝ @frac{1}{6}×γ_ｓ×Ｌ_ｅ";
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            FM = "\u3000_\u3000 \u3000 ×@bracket{ Ｋ_{P1}×(ｌ_０＋3×Ｚ_０)×ｌ_０^2＋Ｋ_{P2}×(ｌ_０＋2×Ｄ_ｆ＋3×Ｚ_０)×(Ｄ_ｆ－ｌ_０)^2 }";
            WriteFM(Emu.cm(0.1f));
            NewLine();

            FM = "\u3000_\u3000 \u3000 ＋@frac{1}{2}×Ｒ_ｂ×Ｂ＋Ｐ_ｂ×(Ｄ_ｆ－ｌ_０)";
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            FM = "\u3000_\u3000 ＝ @frac{1}{6}×" + PmFunder.γs.ToWord(model.γs) + "×" + PmFunder.Le.ToWord(model.Le);
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            string allowo = PmFunder.lo.ToWord(model.lo);
            string allowz = PmFunder.Zo.ToWord(model.Zo);
            string allowdf = PmFunder.Df.ToWord(model.Df);
            FM = "\u3000_\u3000 \u3000 ×( " + PmFunder.Kp1.ToWord(model.Kp1) + "×(" + allowo + "＋3×" + allowz + ")×" + allowo + "^2";
            WriteFM(Emu.cm(0.1f));
            NewLine();

            FM = "\u3000_\u3000 \u3000 ＋" + PmFunder.Kp2.ToWord(model.Kp2) + "×(" + allowo + "＋2×" + allowdf + "＋3×" + allowz + ")×(" + allowdf + "－" + allowo + ")^2 )";
            WriteFM(Emu.cm(0.1f));
            NewLine();

            FM = "\u3000_\u3000 \u3000 ＋@frac{1}{2}×" + PmFunder.Rb.ToWord(model.Rb) + "×" + PmFunder.BaseWidth.ToWord(model.BaseWidth) + "＋" + PmFunder.Pb.ToWord(model.Pb) + "×(" + allowdf + "－" + allowo + ")";
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            FM = "\u3000_\u3000 ＝ " + PmFunder.Mr.ToWord(model.Mr) + " (kN・m)";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            FM = "Ｆ_Ｓ ＝ @frac{Ｍ_Ｒ}{Ｍ_Ｏ} ＝ @frac{" + PmFunder.Mr.ToWord(model.Mr) + "}{" + PmFunder.Mo.ToWord(model.Mo) +
                "} ＝ " + PmFunder.Fs.ToWord(model.Fs);
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// ３　判定
        /// </summary>
        public void 〇3判定()
        {
            HD = NumLa.Title("判定");

            Indent();

            // The required factor 1.2 is fixed text here; the verdict below does not compare Fs
            // with it.
            LN = "Ｆ`{_|Ｓ} ≧ 1.2 となることを確認する。";
            NewLine();

            string fs = PmFunder.Fs.ToWord(model.Fs);
            TabStop(new int[] { 2000, 3800, 4800 });
            // The verdict comes from the judgement stored in the model; Fs is only inserted as
            // text. The Impossible and Unnecessary cases print a status without the factor, and a
            // value outside the four listed cases writes no verdict line.
            switch (model.結果_基礎工の計算)
            {
                case EJudge.Impossible:
                    LN = "`{c(red)|照査不能}";
                    break;
                case EJudge.Good:
                    LN = "安全率 Ｆ`{_|Ｓ} ≧ 1.2`{t}[" + fs + " ≧ 1.2]`{t}…`{t}`{c(blue)|OK}";
                    break;
                case EJudge.NoGood:
                    LN = "安全率 Ｆ`{_|Ｓ} ＜ 1.2`{t}[" + fs + " ＜ 1.2]`{t}…`{t}`{c(red)|OUT}";
                    break;
                case EJudge.Unnecessary:
                    LN = "`{c(green)|照査不要}";
                    break;
            }

            UnIndent();
        }

        /// <summary>
        /// （4） 基礎自重　連続
        /// </summary>
        public void 〇2基礎自重_連続()
        {
            HD = Number.Title("基礎自重：Ｗ`{_|Ｃ}");

            Indent();

            Indent();
            ParContTabStop(new int[] { 3000 });
            // Width, embedment and depth are listed because all three enter the self-weight
            // formula below.
            LN = "基礎の横幅`{t}Ｂ ＝ " + PmFunder.BaseWidth.ToWord(model.BaseWidth) + " (m)";
            LN = "基礎の根入れ長`{t}Ｄ`{_|ｆ} ＝ " + PmFunder.Df.ToWord(model.Df) + " (m)";
            LN = "基礎の奥行き`{t}Ｄ`{_|１} ＝ " + PmFunder.D1.ToWord(model.D1) + " (m)";
            LN = "基礎の単位体積重量`{t}γ`{_|ｃ} ＝ " + PmFunder.γc.ToWord(model.γc) + " (kN/m`{^|3})";
            UnIndent();
            NewLine();

            LN = "基礎自重は次のとおりとなる。";

            // Example: B = 1.0 m, Df = 1.0 m, D1 = 2.0 m and γc = 24 kN/m³ give Wc = 48 kN.
            FM = "Ｗ_Ｃ ＝ Ｂ×Ｄ_ｆ×Ｄ_１×γ_ｃ ＝ ";
            FM = PmFunder.BaseWidth.ToWord(model.BaseWidth) + " × " + PmFunder.Df.ToWord(model.Df) + "×" + PmFunder.D1.ToWord(model.D1) + "×" + PmFunder.γc.ToWord(model.γc);
            FM = " ＝ " + PmFunder.Wc.ToWord(model.Wc) + " (kN)";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// （5） 抵抗土圧の割増係数　連続
        /// </summary>
        public void 〇2抵抗土圧の割増係数_連続()
        {
            HD = Number.Title("抵抗土圧の割増係数：α");

            Indent();

            // Unlike the cylinder version, there is no Df/D test and the depth D1 takes the place
            // of the diameter. Example: Df = 1.0 and D1 = 2.0 give α = 1 + 1.5 × 0.125 = 1.1875.
            FM = "α ＝ 1 ＋ 1.5 × @frac{Ｄ_ｆ}{4×Ｄ_１} ＝ 1 ＋ 1.5 × @frac{" + PmFunder.Df.ToWord(model.Df) + "}{4×" + PmFunder.D1.ToWord(model.D1) + "} ＝ ";
            FM = PmFunder.α.ToWord(model.α);
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// （7） 基礎前面の抵抗土圧　連続
        /// </summary>
        public void 〇2基礎前面の抵抗土圧_連続()
        {
            HD = Number.Title("基礎前面の抵抗土圧：Ｐ`{_|Ｐ}");

            Indent();

            // Passive pressure on the front face over the embedded depth, increased by α and
            // including the cohesion height Z0.
            FM = "Ｐ_Ｐ ＝ @frac{1}{2}×γ_ｓ×α×Ｄ_１×Ｋ_Ｐ×(Ｄ_ｆ＋2×Ｚ_０)×Ｄ_ｆ";
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            // Df is formatted once because it occurs twice in the substituted formula.
            string dfstr = PmFunder.Df.ToWord(model.Df);
            FM = "\u3000_\u3000 ＝ @frac{1}{2}×" + PmFunder.γs.ToWord(model.γs) + "×" + PmFunder.α.ToWord(model.α) + "×" +
                PmFunder.D1.ToWord(model.D1) + "×" + PmFunder.Kp.ToWord(model.Kp) + "×(" + dfstr + "＋2×" + PmFunder.Zo.ToWord(model.Zo) + ")×" + dfstr;
            FM = " ＝ " + PmFunder.Pp.ToWord(model.Pp) + " (kN)";
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// （8）作用高さ　連続
        /// </summary>
        public void 〇2作用高さ_連続()
        {
            HD = Number.Title("作用高さ：ｙ");

            Indent();

            LN = "作用高さは、基礎底面から抵抗土圧の作用中心までの距離であるから次の通りとなる。";

            string df = PmFunder.Df.ToWord(model.Df);
            string zo = PmFunder.Zo.ToWord(model.Zo);
            // Height of the resultant of the front pressure above the base. With Z0 = 0 this
            // reduces to y = Df / 3, e.g. 0.333 m for Df = 1.0 m.
            FM = "ｙ ＝ @frac{Ｄ_ｆ×(Ｄ_ｆ＋3×Ｚ_０)}{3×(Ｄ_ｆ＋2×Ｚ_０)} ＝ ";
            FM = " ＝ @frac{" + df + "×(" + df + "＋3×" + zo + ")}{3×(" + df + "＋2×" + zo + ")}";
            FM = " ＝ " + PmFunder.y.ToWord(model.y) + " (m)";
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// （9） 基礎前面の土圧によるモーメント　連続
        /// </summary>
        public void 〇2基礎前面の土圧によるモーメント_連続()
        {
            HD = Number.Title("基礎前面の土圧によるモーメント：Ｍ`{_|Ｐ}");

            Indent();

            // P_P and H_P are read once. When either is flagged by VmD.IsNull only a red message
            // is written, and otherwise the larger of the two decides which formula gives MP.
            double zero = model.Pp;
            double one = model.Hp;
            if (VmD.IsNull(zero) || VmD.IsNull(one))
            {
                LN = "Ｐ`{_|Ｐ}あるいはＨ`{_|Ｐ}の値が求まらないため、基礎前面の抵抗土圧：Ｍ`{_|Ｐ}は`{c(red)}求まらない。`{c(black)}";
            }
            else if (zero >= one)
            {
                // When the front resistance reaches the post load, the moment uses Hp over half
                // the depth. Example: Hp = 200 kN and Df = 1.0 m give MP = 100 kN·m.
                LN = "Ｐ`{_|Ｐ}≧Ｈ`{_|Ｐ}となるため、基礎前面の抵抗土圧は次のとおりとなる。";

                FM = "Ｍ_Ｐ ＝ @frac{1}{2}×Ｈ_Ｐ×Ｄ_ｆ ＝ @frac{1}{2}×" + PmFunder.Hp.ToWord(model.Hp) + "×" + PmFunder.Df.ToWord(model.Df) +
                    " ＝" + PmFunder.Mp.ToWord(model.Mp) + " (kN・m)";
                WriteFM(Emu.cm(0.1f));
                NewLine(2);
            }
            else
            {
                // Otherwise the full resistance Pp acts at the height y, which is the case in
                // which the action height section was written.
                LN = "Ｐ`{_|Ｐ}＜Ｈ`{_|Ｐ}となるため、基礎前面の抵抗土圧は次のとおりとなる。";

                FM = "Ｍ_Ｐ ＝ Ｐ_Ｐ×ｙ ＝ " + PmFunder.Pp.ToWord(model.Pp) + "×" + PmFunder.y.ToWord(model.y) +
                    " ＝ " + PmFunder.Mp.ToWord(model.Mp) + " (kN・m)";
                WriteFM(Emu.cm(0.1f));
                NewLine(2);
            }
            UnIndent();
        }

        /// <summary>
        /// （11）　転倒の検討
        /// </summary>
        public void 〇2転倒の検討_連続()
        {
            HD = Number.Title("転倒の検討");

            Indent();

            NumLa.ClearNumber();

            // Reuses 〇3判定, so the overturning verdict of direct foundations reads model.結果_基礎工の計算,
            // the same field the other shapes use.
            〇3安全率計算_直接();

            NumLa.Next();
            NewLine();
            〇3判定();

            UnIndent();

        }

        /// <summary>
        /// １　安全率計算 基礎工の計算
        /// </summary>
        public void 〇3安全率計算_直接()
        {
            HD = NumLa.Title("安全率計算");

            Indent();

            // Lever arm Df rather than l0, as in the direct foundation formula page.
            FM = "Ｍ_Ｏ ＝ Ｍ ＋ Ｈ_Ｐ×Ｄ_ｆ";
            FM = " ＝ " + PmFunder.M.ToWord(model.M) + " ＋ " + PmFunder.Hp.ToWord(model.Hp) + "×" + PmFunder.Df.ToWord(model.Df);
            FM = " ＝ " + PmFunder.Mo.ToWord(model.Mo) + " (kN・m)";
            WriteFM(Emu.cm(0.1f));
            NewLine();

            // Example: Wc = 48 kN, B = 1.0 m and MP = 100 kN·m give MR = 24 + 100 = 124 kN·m.
            FM = "Ｍ_Ｒ ＝ @frac{1}{2}×Ｗ_Ｃ×Ｂ＋Ｍ_Ｐ ＝ @frac{1}{2}×";
            FM = PmFunder.Wc.ToWord(model.Wc) + "×" + PmFunder.BaseWidth.ToWord(model.BaseWidth) + "＋" + PmFunder.Mp.ToWord(model.Mp);
            FM = " ＝ " + PmFunder.Mr.ToWord(model.Mr) + " (kN・m)";
            WriteFM(Emu.cm(0.1f));
            NewLine(2);

            FM = "Ｆ_Ｓ ＝ @frac{Ｍ_Ｒ}{Ｍ_Ｏ} ＝ @frac{" + PmFunder.Mr.ToWord(model.Mr) + "}{" + PmFunder.Mo.ToWord(model.Mo) +
                "} ＝ " + PmFunder.Fs.ToWord(model.Fs);
            WriteFM(Emu.cm(0.1f));
            NewLine(2);
            UnIndent();
        }

        /// <summary>
        /// （12）　水平力の検討
        /// </summary>
        public void 〇2水平力の検討()
        {
            HD = Number.Title("水平力の検討");

            Indent();

            NumLa.ClearNumber();

            〇3安全率計算_水平力_直接();

            NumLa.Next();
            NewLine();
            〇3判定_水平力_直接();

            UnIndent();
        }

        /// <summary>
        ///１　安全率計算 基礎工の計算
        /// </summary>
        public void 〇3安全率計算_水平力_直接()
        {
            HD = NumLa.Title("安全率計算");

            Indent();

            // Example: Wc = 48 kN and φs = 30° give Pw ≈ 27.7 kN; with Pp = 150 kN and Hp = 200
            // kN, Fs = 177.7 / 200 ≈ 0.89.
            FM = "Ｐ_Ｗ ＝ Ｗ_Ｃ × tanφ_ｓ";
            FM = " ＝ " + PmFunder.Wc.ToWord(model.Wc) + " × tan" + PmFunder.φs.ToWord(model.φs) + " ＝ " + PmFunder.Pw.ToWord(model.Pw) + " (kN)";
            WriteFM(Emu.cm(0.1f));
            NewLine();

            // The horizontal factor is printed from model.Fsh, which is kept apart from the
            // overturning factor Fs.
            FM = "Ｆ_Ｓ ＝ @frac{Ｐ_Ｗ＋Ｐ_Ｐ}{Ｈ_Ｐ} ＝ @frac{" + PmFunder.Pw.ToWord(model.Pw) + "＋" + PmFunder.Pp.ToWord(model.Pp) +
                "}{" + PmFunder.Hp.ToWord(model.Hp) + "} ＝ " + PmFunder.Fsh.ToWord(model.Fsh);
            WriteFM(Emu.cm(0.1f));

            NewLine(2);

            UnIndent();
        }

        /// <summary>
        /// ３　判定
        /// </summary>
        public void 〇3判定_水平力_直接()
        {
            HD = NumLa.Title("判定");

            Indent();

            LN = "Ｆ`{_|Ｓ} ≧ 1.2 となることを確認する。";
            NewLine();

            string fsh = PmFunder.Fsh.ToWord(model.Fsh);
            TabStop(new int[] { 2000, 3800, 4800 });
            // Same layout as 〇3判定, but it reads the horizontal judgement field and Fsh.
            switch (model.結果_基礎工の計算_水平力)
            {
                case EJudge.Impossible:
                    LN = "`{c(red)|照査不能}";
                    break;
                case EJudge.Good:
                    LN = "安全率 Ｆ`{_|Ｓ} ≧ 1.2`{t}[" + fsh + " ≧ 1.2]`{t}…`{t}`{c(blue)|OK}";
                    break;
                case EJudge.NoGood:
                    LN = "安全率 Ｆ`{_|Ｓ} ＜ 1.2`{t}[" + fsh + " ＜ 1.2]`{t}…`{t}`{c(red)|OUT}";
                    break;
                case EJudge.Unnecessary:
                    LN = "`{c(green)|照査不要}";
                    break;
            }

            UnIndent();
        }

        /// <summary>
        /// 計算一覧を出力する
        /// </summary>
        /// <param name="sc">StoneClass</param>
        public override void 計算一覧(StoneClass sc)
        {
            // Same guard as in 計算書; the header and both tables dereference TargetStone.
            if (model.TargetStone == null || model.TargetEnergy == null)
            {
                LN = "`{c(red)} 対象の岩塊が設定されていません`{c(black)}";
                return;
            }

            //出力の有無をチェック
            if (sc.IsMessage(model.TargetStone.Id))
            {
                Justifi = JustificationValues.Right;
                LN = sc.GetClassString_ForWord(model.TargetStone.Id);
            }

            // The summary header uses its own tab stops, different from those of the report
            // heading.
            TabStop(new int[] { 4200, 7000 });
            LN = "落石防護柵工の計算一覧`{t}岩塊番号:" + model.TargetStone.StoneNo +
                "`{t}Ｗ = " + PmStone.Weight.ToWord(model.TargetStone.Weight) + " kN";
            NewLine();

            // Two figures are placed next to the tables: a fixed fence dimension drawing and a
            // foundation drawing chosen by shape.
            Image(PathRes("Fence寸法説明_土中.svg"),
                Emu.cm(13.3f), Emu.cm(4.5f),
                Emu.cm(5.8f), Emu.cm(new Size2F(250f, 250f).PropHeight(5.8f)));

            string svgname = string.Empty;
            switch (model.基礎形状)
            {
                case Model.EbaseForm.円柱:
                    svgname = PathRes("土中基礎形状_円柱.svg");
                    break;
                case Model.EbaseForm.連続基礎:
                    svgname = PathRes("土中基礎形状_連続.svg");
                    break;
                case Model.EbaseForm.直接基礎:
                    svgname = PathRes("土中基礎形状_直接.svg");
                    break;
            }
            Image(svgname,
                Emu.cm(13.3f), Emu.cm(10.5f),
                Emu.cm(5.8f), Emu.cm(new Size2F(200f, 160f).PropHeight(5.8f)));

            LN = "■設計条件";
            Table(設計条件(), 0);

            NewLine();

            LN = "■計算結果";
            Table(落石防護柵計算結果(), 0);
        }

        /// <summary>
        /// 設計条件表
        /// </summary>
        /// <returns></returns>
        public FactoryTable 設計条件()
        {
            // The frame is built for 22 rows; r starts at 1, the first data row.
            FactoryTable ft = 設計条件表枠(22);
            int r = 1;

            // Column widths are set on a single data row and on row 0 for the figure column.
            ft[r + 5, 0].CellWidth = SVW_IT1;
            ft[r + 5, 1].CellWidth = 2000;
            ft[r + 5, 2].CellWidth = 800;
            ft[r + 5, 3].CellWidth = SVW_VAL;
            ft[r + 5, 4].CellWidth = 800;
            ft[0, 5].CellWidth = SVW_FIG;

            Stone stone = model.TargetStone;
            StoneEnergy stoneEnergy = model.TargetEnergy;

            ft[r, 0].WD = "落石条件";
            // The merge count matches the five rows written for this group; adding or removing a
            // row here requires changing it.
            ft.VerticalMerge(r, 0, 5);
            ft[r, 1].WD = "岩塊番号";
            ft.HorizontalMerge(r, 2, 3);
            ft[r, 2].Justifi = JustificationValues.Left;
            ft[r, 2].WD = stone.StoneNo;
            r++;
            ft[r, 1].WD = "岩塊重量";
            ft[r, 2].WD = "Ｗ";
            ft[r, 3].WD = PmStone.Weight.ToWord(stone.Weight);
            ft[r, 4].WD = "kN";
            r++;
            ft[r, 1].WD = "比高差";
            ft[r, 2].WD = "Ｈ";
            ft[r, 3].WD = PmEnergy.H.ToWord(stoneEnergy.H);
            ft[r, 4].WD = "m";
            r++;
            ft[r, 1].WD = "等価摩擦係数";
            ft[r, 2].WD = "μ";
            ft[r, 3].WD = PmEnergy.Mu.ToWord(stoneEnergy.Mu);
            ft[r, 4].WD = string.Empty;
            r++;
            ft[r, 1].WD = "落石エネルギー";
            ft[r, 2].WD = "Ｅ`{_|ｉ}";
            ft[r, 3].WD = PmEnergy.Energy.ToWord(stoneEnergy.Energy);
            ft[r, 4].WD = "kJ";
            r++;

            // The fence conditions are written from the current row, with r passed by reference,
            // and r is advanced once more before the foundation group starts.
            Write落石防護柵設計条件(ft, ref r, model.Fence);

            r++;
            ft[r, 0].WD = "基礎";
            // Five rows again: shape, embedment, width or diameter, depth and unit weight.
            ft.VerticalMerge(r, 0, 5);
            ft[r, 1].WD = "基礎形状";
            ft.HorizontalMerge(r, 2, 3);
            ft[r, 2].Justifi = JustificationValues.Left;

            switch (model.基礎形状)
            {
                case EbaseForm.円柱:
                    ft[r, 2].WD = "円柱";
                    break;
                case EbaseForm.連続基礎:
                    ft[r, 2].WD = "連続基礎";
                    break;
                case EbaseForm.直接基礎:
                    ft[r, 2].WD = "直接基礎";
                    break;
            }
            r++;
            ft[r, 1].WD = "根入れ長";
            ft[r, 2].WD = "Ｄ`{_|ｆ}";
            ft[r, 3].WD = PmFunder.Df.ToWord(model.Df);
            ft[r, 4].WD = "m";
            r++;
            // The label depends on the shape but the value is always BaseWidth: diameter D for
            // cylinders, width B otherwise.
            switch (model.基礎形状)
            {
                case EbaseForm.円柱:// 直径
                    ft[r, 1].WD = "直径";
                    ft[r, 2].WD = "Ｄ";
                    break;
                case EbaseForm.連続基礎:   // 幅
                case EbaseForm.直接基礎: // 幅
                    ft[r, 1].WD = "幅";
                    ft[r, 2].WD = "Ｂ";
                    break;
            }
            ft[r, 3].WD = PmFunder.BaseWidth.ToWord(model.BaseWidth);
            ft[r, 4].WD = "m";
            r++;
            ft[r, 1].WD = "奥行";
            ft[r, 2].WD = "Ｄ`{_|１}";
            // The depth D1 is used only by direct foundations; for the other shapes the row stays
            // in the table with a filled, empty value cell.
            switch (model.基礎形状)
            {
                case EbaseForm.直接基礎:
                    ft[r, 3].WD = PmFunder.D1.ToWord(model.D1);
                    break;
                case EbaseForm.円柱:
                case EbaseForm.連続基礎:
                    ft[r, 3].Fill = COLOR_NOUSE;
                    break;
            }
            ft[r, 4].WD = "m";
            r++;
            ft[r, 1].WD = "単位体積重量";
            ft[r, 2].WD = "γ`{_|ｃ}";
            ft[r, 3].WD = PmFunder.γc.ToWord(model.γc);
            ft[r, 4].WD = "kN/m`{^|3}";
            r++;

            ft[r, 0].WD = "支持地盤";
            // Three rows: unit weight, shear resistance angle and cohesion.
            ft.VerticalMerge(r, 0, 3);
            ft[r, 1].WD = "単位体積重量";
            ft[r, 2].WD = "γ`{_|ｓ}";
            ft[r, 3].WD = PmFunder.γs.ToWord(model.γs);
            ft[r, 4].WD = "kN/m`{^|3}";
            r++;
            ft[r, 1].WD = "せん断抵抗角";
            ft[r, 2].WD = "φ`{_|ｓ}";
            ft[r, 3].WD = PmFunder.φs.ToWord(model.φs);
            ft[r, 4].WD = "°";
            r++;
            ft[r, 1].WD = "粘着力";
            ft[r, 2].WD = "Ｃ`{_|ｓ}";
            ft[r, 3].WD = PmFunder.Cs.ToWord(model.Cs);
            ft[r, 4].WD = "kN/m`{^|2}";

            return ft;
        }

        /// <summary>
        /// 落石防護柵計算結果
        /// </summary>
        /// <returns></returns>
        public FactoryTable 落石防護柵計算結果()
        {
            // The results frame has five rows, and widths for its six columns are set on the first
            // data row.
            FactoryTable ft = 計算結果枠(5);
            int r = 1;

            ft[r, 0].CellWidth = 2000;
            ft[r, 1].CellWidth = 2000;
            ft[r, 2].CellWidth = RSW_CNT;
            ft[r, 3].CellWidth = 800;
            ft[r, 4].CellWidth = 800;
            ft[r, 5].CellWidth = 800;

            Write防護柵計算結果(ft, ref r, model.Fence);

            r++;
            ft[r, 0].WD = "基礎";
            // The foundation group spans the two rows for overturning and horizontal force, in the
            // first and second columns.
            ft.VerticalMerge(r, 0, 2);
            ft[r, 1].WD = "安定計算";
            ft.VerticalMerge(r, 1, 2);
            ft[r, 2].WD = "転倒";
            ft[r, 3].WD = PmFunder.Fs.ToWord(model.Fs);
            // The allowable factor 1.2 is fixed text here, the same value 〇3判定 states.
            ft[r, 4].WD = "1.2";
            ft[r, 5].WD = Judge.ToWord(model.結果_基礎工の計算);
            r++;
            ft[r, 2].WD = "水平力";
            EJudge eJudge = model.結果_基礎工の計算_水平力;
            // When the horizontal check is not needed its value cell is filled instead of printed,
            // but the verdict cell is still written from the judgement.
            if (eJudge == EJudge.Unnecessary)
            {
                ft[r, 3].Fill = COLOR_NOUSE;
            }
            else
            {
                ft[r, 3].WD = PmFunder.Fsh.ToWord(model.Fsh);
            }
            ft[r, 4].WD = "1.2";
            ft[r, 5].WD = Judge.ToWord(eJudge);

            return ft;
        }
    }
}
