/*
 * Models a pocket-type rockfall net as a Counter: it holds the geometry, the material names and
 * the design options, derives the absorbed energy and the rope tensions from them, and judges the
 * results against the rock energy and the allowed safety factors. Almost every result is a
 * computed property that reads the selected target stone, so a value depends on which stone was
 * selected last. The stone loops call SetTargetStone for each stone and do not restore the earlier
 * selection. Missing inputs and names not found in the catalogs are passed on as VmD.DNull. Save
 * and Load must keep the same field order, and CostUpdate must match the row order that CostCreate
 * builds.
 */
using System;
using Symerix;
using BraleLio;
using System.IO.Compression;
using System.IO;
using DocumentFormat.OpenXml.Wordprocessing;
using Symerix.Optimum;

namespace ElroRex.CtPocket
{
    /// <summary>
    /// As a Counter, the model supplies its identity, the per-stone judgement, the calculation
    /// books and the cost rows. As IanchorBolt, it gives rope loads and allowed safety factors to
    /// its anchor set, and the set's checks receive this model as an argument.
    /// </summary>
    public class ModelPocket : Counter, Model.IanchorBolt
    {
        /// <summary>
        /// Upper bound on iterations of the tension search in T; past it, T gives up and returns
        /// DNull.
        /// </summary>
        private const int LOOPLIMIT = 1000;

        public const EendMethod EnumENd = EendMethod.球換算;

        #region ==============四角形荷重面の定数==============

        /// <summary>
        /// 地山の長さLi(m) (支柱外縁間距離)
        /// </summary>
        private double m_Li;

        /// <summary>
        /// 突出長d(m)
        /// </summary>
        private double m_d;

        /// <summary>
        /// 設置幅L1(m)
        /// </summary>
        private double m_L1;

        /// <summary>
        /// 資料横幅lR(m)
        /// </summary>
        private double m_lR;

        /// <summary>
        /// ワイヤロープ（脚部角度）Βp(°)
        /// </summary>
        private double m_Betap;

        /// <summary>
        /// ポケット防護網の支柱角度
        /// </summary>
        public EpillerAngle PillerAngle { get; set; }

        /// <summary>
        /// ポケット防護網の支柱角度方向(°)
        /// </summary>
        private double m_PillerTheta;

        /// <summary>
        /// 金網高さh(m)
        /// </summary>
        private double m_h;

        /// <summary>
        /// 金網横幅l(m)
        /// </summary>
        private double m_l;

        /// <summary>
        /// 補強鋼材の長さlp(m)
        /// </summary>
        private double m_lp;

        /// <summary>
        /// 補強鋼材名
        /// </summary>
        public string HtypesteelName { get; set; }
        /// <summary>
        /// 金網名
        /// </summary>
        public string WiremeshName { get; set; }

        /// <summary>
        /// フラグ：金網単位質量WN(kg/m2)
        /// </summary>
        public bool FlgWNinput { get; set; }

        /// <summary>
        /// 金網単位質量WN(kg/m2)[任意設定値]
        /// </summary>
        private double m_WN_i;

        /// <summary>
        /// 横ロープ補強ロープを考慮するか
        /// </summary>
        public bool Flg横補強ロープを考慮する { get; set; }

        /// <summary>
        /// 吸収エネルギー(JL)の算定方法。基本は差を考えない。
        /// </summary>
        public EelMethod EnumEL { get; set; }

        /// <summary>
        /// 横ロープ名
        /// </summary>
        public string WireropeHName { get; set; }

        /// <summary>
        /// 吊ロープ名
        /// </summary>
        public string WireropeVName { get; set; }

        /// <summary>
        /// 横補強ロープ名
        /// </summary>
        public string WireropeSubName { get; set; }

        /// <summary>
        /// ロープの初期張力T0(kN)
        /// </summary>
        private double m_T0;

        /// <summary>
        /// 鉛直荷重による横ロープ張力T0d(kN)[任意設定値]
        /// </summary>
        private double m_T0d_i;

        /// <summary>
        /// T0dの算出方法
        /// </summary>
        public Et0dMethod Enum_t0d { get; set; }

        /// <summary>
        /// 横ロープ安全率の許容値
        /// </summary>
        private double m_横ロープ安全率_許容値;

        /// <summary>
        /// 吊ロープ安全率の許容値
        /// </summary>
        private double m_吊ロープ安全率_許容値;

        /// <summary>
        /// Public field for the anchor set. Clear replaces it with a new set, CopyFrom replaces it
        /// with a clone, and Save/Load stream it between the safety factors and AnchorRatio.
        /// </summary>
        public ModelAnchorSet Anchorbolts;

        /// <summary>
        /// 吸収エネルギーを150kJで制限するか
        /// </summary>
        public bool FlgEtLimit150 { get; set; }

        /// <summary>
        /// βを計算するか
        /// </summary>
        public bool Flgβ { get; set; }

        #endregion ==============四角形荷重面の定数==============

        /// <summary>
        /// Gives true only when the memo matches Case.Memo exactly, by ordinal string equality.
        /// </summary>
        public override bool CheckConsistency(string memo)
        {
            if (Case.Memo != memo)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fixed classification used by the base Counter to group this structure among protection
        /// works.
        /// </summary>
        public override ECounterClass Class => ECounterClass.防護工;

        public override ECounterType Type => ECounterType.ポケット式防護網;

        public override string GetTypeName() => "ポケット式落石防護網";

        public override string TypeNameShort => "ポケット";

        /// <summary>
        /// For len above 6, or for an empty comment, the base text is used. Otherwise the
        /// six-character half-width prefix is followed by the comment, cut to len + 3 characters,
        /// and then closed. Example with len 5 and comment "ABCDEF": the 12 characters are cut to
        /// 8, giving "ﾎﾟｹｯﾄ(AB", and the result is "ﾎﾟｹｯﾄ(AB)".
        /// </summary>
        public override string TypeNameShortWithComment(int len)
        {
            if (len > 6 || Comment.Length <= 0) return base.TypeNameShortWithComment(len);
            string s = "ﾎﾟｹｯﾄ(";
            if (Comment.Length > 0) s += Comment;
            if (s.Length > len + 3) s = s.Substring(0, len + 3);
            s += ")";

            return s;
        }

        public override EBookout Bookout => EBookout.MaxEnergy;

        /// <summary>
        /// Only checks that the stone is one of this structure's targets; whether any calculation
        /// for it succeeds is not checked here.
        /// </summary>
        public override ECalcbook IsCalcbookAble(int stoneId)
        {
            if (!StoneIds.IsTaget(stoneId)) return ECalcbook.不_岩塊未選択;
            return ECalcbook.可_岩塊の計算書;
        }

        /// <summary>
        /// Runs the checks in a fixed order: rock energy, horizontal rope, suspension rope, anchor
        /// breaking and anchor pull-out. It returns as soon as Judge.CounterIf returns true, and
        /// otherwise returns the judge built up by all five. The anchor checks receive this model,
        /// so they read its loads for the current stone.
        /// </summary>
        protected override EJudge GetJudgePartStone()
        {
            EJudge judge = EJudge.Unnecessary;
            if (Judge.CounterIf(ref judge, 結果_Energy)) return judge;
            if (Judge.CounterIf(ref judge, 結果_WireropeH)) return judge;
            if (Judge.CounterIf(ref judge, 結果_WireropeD)) return judge;
            if (Judge.CounterIf(ref judge, Anchorbolts.結果_破断検討(this))) return judge;
            if (Judge.CounterIf(ref judge, Anchorbolts.結果_引抜検討(this))) return judge;

            return judge;
        }

        protected override EJudge JudgePartOtherStone => EJudge.Unnecessary;

        /// <summary>
        /// The using block disposes the document after the whole book is written. With no target
        /// stone, the stone number passed on is empty. The title is the type name followed by the
        /// design calculation book suffix.
        /// </summary>
        public override void CreateCalcbook(string path, uint bookOption, StoneClass sc)
        {
            using (BraleLio.Docx docx = new Docx(path, WordBase.ElroRexSectionProp().Build()))
            {
                WordPocket wf = new WordPocket(docx, this);
                string stoneNo = (this.TargetStone != null) ? this.TargetStone.StoneNo : string.Empty;
                wf.計算書生成(bookOption, this.Project.Site, this.GetTypeName() + "工 設計計算書", stoneNo, Comment, this.Case.Memo, sc);
            }
        }

        /// <summary>
        /// Writes one cover page and then one page per stone. Stone ids that the project cannot
        /// resolve are skipped without a page. Each page is written after SetTargetStone, because
        /// every result property reads the selected stone.
        /// </summary>
        public override void 計算一覧出力(Docx docx, StoneClass sc)
        {
            WordPocket wf = new WordPocket(docx, this);
            wf.計算一覧中表紙(this.Project.Site, GetTypeName(), this.Comment);
            for (int i = 0; i < this.StoneIds.Length; i++)
            {
                int stonid = StoneIds[i];
                if (this.Project.Stones.GetById(stonid) != null)
                {
                    SetTargetStone(stonid);
                    wf.NewPage();
                    wf.計算一覧(sc);
                }
            }
        }

        /// <summary>
        /// Warns when lp is not one of the listed standard lengths, or when the mesh and rope names
        /// are not one of the combinations that the estimate accepts.
        /// </summary>
        public override bool CheckEstimateWarning
        {
            get
            {
                if (!CheckLp()) return true;
                if (!CheckMeshAndRope()) return true;

                return false;
            }
        }

        /// <summary>
        /// 地山の長さLi(m) (支柱外縁間距離)
        /// </summary>
        public double Li
        {
            get => m_Li;
            // Each setter below passes the value through the matching PmPocket parameter's
            // Normalize, so the backing fields hold values that are already normalized. CopyFrom
            // writes the fields directly and skips this step.
            set => m_Li = PmPocket.Li.Normalize(value);
        }

        /// <summary>
        /// 突出d(m)
        /// </summary>
        public double d
        {
            get => m_d;
            set => m_d = PmPocket.d.Normalize(value);
        }

        /// <summary>
        /// 設置幅L1(m)
        /// </summary>
        public double L1
        {
            get => m_L1;
            set => m_L1 = PmPocket.L1.Normalize(value);
        }

        /// <summary>
        /// 資料横幅lR(m)
        /// </summary>
        public double lR
        {
            get => m_lR;
            set => m_lR = PmPocket.lR.Normalize(value);
        }

        /// <summary>
        /// ワイヤロープ（脚部角度）Βp(°)
        /// </summary>
        public double Betap
        {
            get => m_Betap;
            set => m_Betap = PmPocket.Betap.Normalize(value);
        }

        /// <summary>
        /// ポケット防護網の支柱角度方向(°)
        /// </summary>
        public double PillerTheta
        {
            get => m_PillerTheta;
            // Normalized with PmEnergy.Theta, while Clear takes its initial value from
            // PmPocket.PillerTheta.
            set => m_PillerTheta = PmEnergy.Theta.Normalize(value);
        }

        /// <summary>
        /// 金網高さh(m)
        /// </summary>
        public double h
        {
            get => m_h;
            set => m_h = PmPocket.h.Normalize(value);
        }

        /// <summary>
        /// 金網横幅l(m)
        /// </summary>
        public double l
        {
            get => m_l;
            set => m_l = PmPocket.l.Normalize(value);
        }

        /// <summary>
        /// 補強鋼材の長さlp(m)
        /// </summary>
        public double lp
        {
            get => m_lp;
            set => m_lp = PmPocket.lp.Normalize(value);
        }

        /// <summary>
        /// 金網単位質量WN(kg/m2)[任意設定値]
        /// </summary>
        public double WN_i
        {
            get => m_WN_i;
            // Uses the same PmPocket.WN parameter as the computed WN, so the input and computed
            // unit masses share one range.
            set => m_WN_i = PmPocket.WN.Normalize(value);
        }

        /// <summary>
        /// ロープの初期張力T0(kN)
        /// </summary>
        public double T0
        {
            get => m_T0;
            set => m_T0 = PmPocket.T0.Normalize(value);
        }

        /// <summary>
        /// 鉛直荷重による横ロープ張力T0d(kN)[任意設定値]
        /// </summary>
        public double T0d_i
        {
            get => m_T0d_i;
            // Shares the PmPocket.T0d parameter with T0dc. T0d picks between the two values, or
            // takes the larger one, depending on Enum_t0d.
            set => m_T0d_i = PmPocket.T0d.Normalize(value);
        }

        /// <summary>
        /// 横ロープ安全率の許容値
        /// </summary>
        public double 横ロープ安全率_許容値
        {
            get => m_横ロープ安全率_許容値;
            set => m_横ロープ安全率_許容値 = PmPocket.横ロープ安全率.Normalize(value);
        }

        /// <summary>
        /// 吊ロープ安全率の許容値
        /// </summary>
        public double 吊ロープ安全率_許容値
        {
            get => m_吊ロープ安全率_許容値;
            set => m_吊ロープ安全率_許容値 = PmPocket.吊ロープ安全率.Normalize(value);
        }

        /// <summary>
        /// Gives Impossible when there is no target energy, when it is flagged IsHMinus, or when EW
        /// or ET is missing. Equality passes: ET 150 against EW 150 gives Good.
        /// </summary>
        public EJudge 結果_Energy
        {
            get
            {
                if (this.m_TargetEnergy == null) return EJudge.Impossible;
                if (this.m_TargetEnergy.IsHMinus) return EJudge.Impossible;
                double W = EW;
                if (VmD.IsNull(W)) return EJudge.Impossible;
                double ET = this.ET;
                if (VmD.IsNull(ET)) return EJudge.Impossible;

                if (ET < W) return EJudge.NoGood;
                else return EJudge.Good;
            }
        }

        /// <summary>
        /// Compares the computed safety factor Tbh / T with the allowed value; a value equal to the
        /// allowed one counts as Good.
        /// </summary>
        public EJudge 結果_WireropeH
        {
            get
            {
                if (VmD.IsNull(横ロープ安全率_許容値)) return EJudge.Impossible;
                double Fs = 横ロープ安全率;
                if (VmD.IsNull(Fs)) return EJudge.Impossible;

                if (Fs < 横ロープ安全率_許容値) return EJudge.NoGood;
                else return EJudge.Good;
            }
        }

        /// <summary>
        /// Same rule as the horizontal rope, but with Tbs / THR for the suspension rope.
        /// </summary>
        public EJudge 結果_WireropeD
        {
            get
            {
                if (VmD.IsNull(吊ロープ安全率_許容値)) return EJudge.Impossible;
                double Fs = 吊ロープ安全率;
                if (VmD.IsNull(Fs)) return EJudge.Impossible;

                if (Fs < 吊ロープ安全率_許容値) return EJudge.NoGood;
                else return EJudge.Good;
            }
        }

        #region ==========Guess分==========
        /// <summary>
        /// 支柱外縁間隔Li
        /// </summary>
        public double L
        {
            // Span between the outer edges of the posts: Li plus d on each side. With Li 10 and d
            // 0.5, L is 11. The result goes through Li's range again.
            get
            {
                double Li = this.Li;
                if (VmD.IsNull(Li)) return VmD.DNull;
                double d = this.d;
                if (VmD.IsNull(d)) return VmD.DNull;

                return PmPocket.Li.Normalize(Li + d * 2);
            }
        }

        /// <summary>
        /// Strips the two overhangs from L again and divides by the mesh width l. With Li 10, d 0.5
        /// and l 2: L is 11, temp is 10, and the span count is 5. A zero width or a negative
        /// remainder gives DNull.
        /// </summary>
        public double スパン数
        {
            get
            {
                double L = this.L;
                if (VmD.IsNull(L)) return VmD.DNull;
                double d = this.d;
                if (VmD.IsNull(d)) return VmD.DNull;
                double l = this.l;
                if (VmD.IsNull(l) || VmD.IsZero(l)) return VmD.DNull;

                double temp = L - 2 * d;
                if (temp < 0) return VmD.DNull;

                return PmPocket.スパン数.Normalize(temp / l);
            }
        }

        /// <summary>
        /// 吸収エネルギー算定値
        /// </summary>
        public double ET
        {
            // With FlgEtLimit150 set, the uncapped value is clamped to 150 before normalizing, so
            // an ET_pre of 180 gives 150.
            get
            {
                double temp = ET_pre;
                if (FlgEtLimit150 && temp > 150) temp = 150;
                return PmPocket.ET.Normalize(temp);
            }
        }

        /// <summary>
        /// 吸収エネルギー算定値(150kJで制限しない算定値)
        /// </summary>
        public double ET_pre
        {
            // Adds the energies of the mesh, the horizontal rope, the reinforcing steel and the
            // suspension rope. EL is added only under the two methods that consider the energy
            // difference; the other methods add 0. A missing component makes the whole sum DNull.
            get
            {
                double EN = this.EN;
                if (VmD.IsNull(EN)) return VmD.DNull;
                double ER = this.ER;
                if (VmD.IsNull(ER)) return VmD.DNull;
                double EP = this.EP;
                if (VmD.IsNull(EP)) return VmD.DNull;
                double EHR = this.EHR;
                if (VmD.IsNull(EHR)) return VmD.DNull;
                // Starts at 0 so that methods that ignore the energy difference add nothing, since
                // EL itself returns DNull for them.
                double EL = 0.0;
                switch (EnumEL)
                {
                    case EelMethod.エネルギー差考慮有:
                    case EelMethod.エネルギー差考慮有範囲制限:
                        EL = this.EL;
                        if(VmD.IsNull(EL)) return VmD.DNull;
                        break;
                    case EelMethod.エネルギー差考慮無:
                        break;
                    default:
                        break;
                }

                double temp = EN + ER + EP + EHR + EL;
                return PmPocket.ET.Normalize(temp);
            }
        }
        #region ==========吸収エネルギー==========
        /// <summary>
        /// 金網の吸収エネルギー
        /// </summary>
        public double EN
        {
            // EN = 0.22 · P · h. Example: with P 30 kN and h 1 m, EN is 6.6.
            get
            {
                double P = this.P;
                if (VmD.IsNull(P)) return VmD.DNull;
                double h = this.h;
                if (VmD.IsNull(h)) return VmD.DNull;

                double temp = 0.22 * P * h;
                return PmPocket.EN.Normalize(temp);
            }
        }

        /// <summary>
        /// 横ロープの吸収エネルギー
        /// </summary>
        public double ER
        {
            // Stretch energy of the horizontal rope: (2L)/(2E·Ah)·(T² − T0²), which equals L(T² −
            // T0²)/(E·Ah). Unlike EHR, a negative result is not clamped. E is not checked for zero
            // here; T already returns DNull when E is zero.
            get
            {
                double L = this.L;
                if (VmD.IsNull(L)) return VmD.DNull;
                double E = this.E;
                if (VmD.IsNull(E)) return VmD.DNull;
                double Ah = this.Ah;
                if (VmD.IsNull(Ah) || Ah == 0) return VmD.DNull;
                double T0 = this.T0;
                if (VmD.IsNull(T0)) return VmD.DNull;
                double T = this.T;
                if (VmD.IsNull(T)) return VmD.DNull;

                double temp = ((2 * L) / (2 * E * Ah)) * (T * T - T0 * T0);
                return PmPocket.ER.Normalize(temp);
            }
        }

        /// <summary>
        /// 補強鋼材の吸収エネルギー
        /// </summary>
        public double EP
        {
            // Fixed at zero, so the reinforcing steel adds nothing to ET_pre.
            get
            {
                double temp = 0.0;
                return PmPocket.EP.Normalize(temp);
            }
        }

        /// <summary>
        /// 吊ロープの吸収エネルギー(直接岩盤アンカーに取り付けた場合)
        /// </summary>
        public double EHR
        {
            // Stretch energy of the suspension rope: lR(THR² − T0d²)/(E·Av), clamped to 0 when T0d
            // exceeds THR. Here E and Av are checked because nothing earlier guards these
            // divisions.
            get
            {
                if (VmD.IsNull(lR)) return VmD.DNull;
                double THR = this.THR;
                if (VmD.IsNull(THR)) return VmD.DNull;
                double T0d = this.T0d;
                if (VmD.IsNull(T0d)) return VmD.DNull;
                double E = this.E;
                if (VmD.IsNull(E) || E == 0) return VmD.DNull;
                double Av = this.Av;
                if (VmD.IsNull(Av) || Av == 0) return VmD.DNull;

                double temp = lR * (THR * THR - T0d * T0d) / E / Av;
                if (temp < 0) temp = 0;

                return PmPocket.EHR.Normalize(temp);
            }
        }

        /// <summary>
        /// 落石エネルギー
        /// </summary>
        public double EW
        {
            // Falling-rock energy of the selected target energy entry; it is DNull when none is
            // selected.
            get
            {
                if (m_TargetEnergy != null)
                    return m_TargetEnergy.Energy;
                else return VmD.DNull;
            }
        }

        /// <summary>
        /// 金網横2本の吸収エネルギー格差
        /// </summary>
        public double EL
        {
            // Only the two methods that consider the energy difference compute a value: EW ·
            // m2/(m1 + m2). Example: with m1 2 t, m2 1 and EW 90, EL is 30.
            get
            {
                switch (EnumEL)
                {
                    case EelMethod.エネルギー差考慮無:
                        return VmD.DNull;
                    case EelMethod.エネルギー差考慮有:
                    case EelMethod.エネルギー差考慮有範囲制限:
                        double m1 = this.m1;
                        if (VmD.IsNull(m1)) return VmD.DNull;
                        double m2 = this.m2;
                        if (VmD.IsNull(m2)) return VmD.DNull;
                        double EW = this.EW;
                        if (VmD.IsNull(EW)) return VmD.DNull;

                        // The m2 used here already includes the 12 m limits of the range-limited
                        // method.
                        double temp = m2 / (m1 + m2) * EW;
                        return PmPocket.EL.Normalize(temp);
                    default:
                        return VmD.DNull;
                }
            }
        }
        #endregion ==========吸収エネルギー==========

        /// <summary>
        /// 設計引張強度(kN/m)
        /// </summary>
        public double p
        {
            // Design tensile strength of the mesh named WiremeshName in the project's mesh
            // catalog; an unknown name gives DNull.
            get
            {
                var data = this.Project.WiremeshPocket.GetAtName(WiremeshName);
                if (data == null) return VmD.DNull;
                return data.Tension;
            }
        }

        /// <summary>
        /// 金網荷重(kN)
        /// </summary>
        public double P
        {
            // Mesh load P = 1.5 · D · p, using the target stone's diameter. Example: with D 1 m
            // and p 40 kN/m, P is 60 kN.
            get
            {
                if (m_TargetStone == null) return VmD.DNull;
                double D = VmD.DNull;
                D = m_TargetStone.Diameter;
                if (VmD.IsNull(D)) return VmD.DNull;
                double p = this.p;
                if (VmD.IsNull(p)) return VmD.DNull;

                return PmPocket.P.Normalize(1.5 * D * p);
            }
        }

        /// <summary>
        /// 金網数量
        /// </summary>
        public double WiremeshNumber
        {
            // Mesh quantity as the product of L1 and l. It is used both as an area for the weight
            // and as the divisor in WN.
            get
            {
                double L1 = this.L1;
                if (VmD.IsNull(L1)) return VmD.DNull;
                double l = this.l;
                if (VmD.IsNull(l)) return VmD.DNull;

                return PmPocket.WiremeshNumber.Normalize(L1 * l);
            }
        }

        /// <summary>
        /// 金網単位質量
        /// </summary>
        public double WiremeshUnitWeight
        {
            get
            {
                var data = this.Project.WiremeshPocket.GetAtName(WiremeshName);
                if (data == null) return VmD.DNull;
                return data.UnitWeight;
            }
        }

        /// <summary>
        /// 金網重量
        /// </summary>
        public double WiremeshWeight
        {
            // Mesh weight = quantity × the catalog unit weight, normalized with the shared weight
            // parameter.
            get
            {
                double temp = WiremeshNumber;
                if (VmD.IsNull(temp)) return VmD.DNull;
                double unit = WiremeshUnitWeight;
                if (VmD.IsNull(unit)) return VmD.DNull;

                return PmPocket.Weight.Normalize(temp * unit);
            }
        }

        /// <summary>
        /// 横ロープの破断荷重(kN)
        /// </summary>
        public double Tbh
        {
            get
            {
                // Breaking load of the horizontal rope, looked up by WireropeHName in the rope
                // catalog.
                var data = this.Project.Wireropes.GetAtName(WireropeHName);
                if (data == null) return VmD.DNull;
                return data.BreakingLoad;
            }
        }

        /// <summary>
        /// 横ロープ安全率
        /// </summary>
        public double 横ロープ安全率
        {
            get
            {
                // Safety factor of the horizontal rope. Example: with Tbh 150 kN and T 50 kN, it
                // is 3.0. It reruns the iterative T on each read.
                double Tbh = this.Tbh;
                if (VmD.IsNull(Tbh)) return VmD.DNull;
                double T = this.T;
                if (VmD.IsNull(T)) return VmD.DNull;

                return PmPocket.横ロープ安全率.Normalize(Tbh / T);
            }
        }

        /// <summary>
        /// 吊ロープ安全率
        /// </summary>
        public double 吊ロープ安全率
        {
            get
            {
                // Safety factor of the suspension rope, Tbs / THR, with both values taken for the
                // suspension rope name.
                double Tbs = this.Tbs;
                if (VmD.IsNull(Tbs)) return VmD.DNull;
                double THR = this.THR;
                if (VmD.IsNull(THR)) return VmD.DNull;

                return PmPocket.吊ロープ安全率.Normalize(Tbs / THR);
            }
        }

        /// <summary>
        /// 本締切荷重(kN)
        /// </summary>
        public double Ty
        {
            // Read from the suspension rope (WireropeVName), not from the horizontal one.
            get
            {
                var data = this.Project.Wireropes.GetAtName(WireropeVName);
                if (data == null) return VmD.DNull;

                return data.YieldTension;
            }
        }

        /// <summary>
        /// 吊ロープの破断荷重
        /// </summary>
        public double Tbs
        {
            get
            {
                var data = this.Project.Wireropes.GetAtName(WireropeVName);
                if (data == null) return VmD.DNull;

                return data.BreakingLoad;
            }
        }

        /// <summary>
        /// 横ロープの断面積Ah(mm2)
        /// </summary>
        public double Ahmm2
        {
            // Cross-section of the horizontal rope from the catalog in mm²; Ah converts it for the
            // tension formulas.
            get
            {
                var data = this.Project.Wireropes.GetAtName(WireropeHName);
                if (data == null) return VmD.DNull;

                return data.CrossArea;
            }
        }

        /// <summary>
        /// 横ロープの断面積Ah(m2)
        /// </summary>
        public double Ah
        {
            // mm² to m²: 100 mm² becomes 1.0e-4 m², which matches E in kN/m² so that T·L/(E·Ah)
            // has length units.
            get
            {
                double v = Ahmm2;
                if (VmD.IsNull(v)) return VmD.DNull;

                return v * 1.0e-6;
            }
        }

        /// <summary>
        /// 吊りロープの断面積Av(mm2)
        /// </summary>
        public double Avmm2
        {
            // Cross-section of the suspension rope in mm², converted by Av for EHR.
            get
            {
                var data = this.Project.Wireropes.GetAtName(WireropeVName);
                if (data == null) return VmD.DNull;

                return data.CrossArea;
            }
        }

        /// <summary>
        /// 吊りロープの断面積Av(m2)
        /// </summary>
        public double Av
        {
            get
            {
                double v = Avmm2;
                if (VmD.IsNull(v)) return VmD.DNull;

                return v * 1.0e-6;
            }
        }

        /// <summary>
        /// 最大荷重算定位置からの道のり(m)
        /// </summary>
        public double R
        {
            // Half of the mesh load, R = P/2. It feeds both the horizontal tension T and the
            // suspension tension THR.
            get
            {
                double P = this.P;
                if (VmD.IsNull(P)) return VmD.DNull;

                return PmPocket.R.Normalize(P / 2.0);
            }
        }

        /// <summary>
        /// ロープのヤング係数(kN/m2)
        /// </summary>
        public double E
        {
            // The project-wide rope modulus is scaled by 1.0e8 to the kN/m² stated above. It is
            // one value for all ropes, not taken from each catalog entry.
            get
            {
                if (VmD.IsNull(this.Project.Wireropes.Ep10_5)) return VmD.DNull;
                return this.Project.Wireropes.Ep10_5 * 1.0e8;
            }
        }

        /// <summary>
        /// 横ロープ張力T（接線投影法）(kN)
        /// </summary>
        public double T
        {
            // Searches for the T at which the angle from asin(R/T) equals the angle from acos(l/(l
            // + T·L/(E·Ah))). The search runs again on every read, and ER, the safety factor and
            // the anchor loads all read T.
            get
            {
                double R = this.R;
                if (VmD.IsNull(R)) return VmD.DNull;
                if (VmD.IsNull(l)) return VmD.DNull;
                if (VmD.IsNull(L)) return VmD.DNull;
                double E = this.E;
                if (VmD.IsNull(E) || E == 0) return VmD.DNull;
                double Ah = this.Ah;
                if (VmD.IsNull(Ah) || Ah == 0) return VmD.DNull;

                //Sinθ=R/T
                //Cosθ=l/(l+T・L/(E・Ah))
                //θが一致するTを繰り返し計算
                int cnt = 0;
                // The search starts at the lower bound of the T range, and the result goes through
                // the same parameter when normalized.
                double temp = PmPocket.T.Min;

                // SimpleSolver decides when the search is done (IsSolved) and which guess comes
                // next (NextValue), using the errors registered in the loop.
                SimpleSolver s = new SimpleSolver(1, 1e-7);
                while (!s.IsSolved)
                {
                    //収束しない場合は強制離脱。
                    if (cnt > LOOPLIMIT) return VmD.DNull;
                    // The count rises after the check, so up to 1001 guesses are tried before
                    // DNull is returned.
                    ++cnt;
                    // The variables named sin and cos hold angles in radians. Asin gives NaN while
                    // the guess is below R, because R/temp is then above 1; such guesses register
                    // no error, and the solver only steps on.
                    double sin = Math.Asin(R / temp);
                    if (!double.IsNaN(sin))
                    {
                        // The argument l/(l + stretch) falls as the rope lengthens, so this angle
                        // grows with T while the asin angle shrinks; the search looks for the
                        // point where they meet.
                        double cos = Math.Acos(l / (l + temp * L / E / Ah));
                        if (!double.IsNaN(cos))
                        {
                            s.RegistError(Math.Abs(sin - cos));
                        }
                    }
                    // NextValue runs on every pass, including passes whose angles were NaN, so the
                    // guess keeps moving.
                    temp = s.NextValue(temp);
                }

                return PmPocket.T.Normalize(temp);
            }
        }

        /// <summary>
        /// 吊りロープ張力T'(kN)
        /// </summary>
        public double THR
        {
            // THR = R / sin βp. Example: with R 30 kN and βp 30°, THR is 60 kN. Only an exact zero
            // sine, as at 0°, is refused.
            get
            {
                double R = this.R;
                if (VmD.IsNull(R)) return VmD.DNull;
                if (VmD.IsNull(Betap)) return VmD.DNull;
                double sin = Math.Sin(Betap * Math.PI / 180.0);
                if (sin == 0) return VmD.DNull;

                return PmPocket.THR.Normalize(R / sin);
            }
        }

        /// <summary>
        /// 鉛直荷重による横ロープ張力T0d(kN)[任意計算値]
        /// </summary>
        public double T0d
        {
            get
            {
                // Chooses the T0d source: the input value, the computed T0dc, or the larger of the
                // two. An unknown method gives DNull.
                switch (Enum_t0d)
                {
                    case Et0dMethod.任意入力:
                        return T0d_i;
                    case Et0dMethod.防護網と支柱重量:
                        return T0dc;
                    case Et0dMethod.上記２つの大きい方:
                        double d1 = T0dc;
                        double d2 = T0d_i;

                        // On a tie, d1, the computed value, is returned.
                        return (d1 < d2) ? d2 : d1;
                    default:
                        return VmD.DNull;
                }
            }
        }

        /// <summary>
        /// 横ロープ張力T0d
        /// </summary>
        public double T0dc
        {
            // T0dc = (l·L1·WN + Wp/100 · lp/2) / sin βp. Example: with l 2, L1 5, WN 0.5, Wp 50,
            // lp 3 and βp 30°, it is (5 + 0.75) × 2 = 11.5.
            get
            {
                if (VmD.IsNull(l)) return VmD.DNull;
                if (VmD.IsNull(L1)) return VmD.DNull;
                if (VmD.IsNull(Betap)) return VmD.DNull;
                if (VmD.IsNull(lp)) return VmD.DNull;
                double Wp = this.Wp;
                if (VmD.IsNull(Wp)) return VmD.DNull;
                double WN = this.WN;
                if (VmD.IsNull(WN)) return VmD.DNull;

                double temp1 = l * L1 * WN;
                // Half the length of the reinforcing steel is applied, after its unit mass is
                // divided by 10 twice.
                double temp2 = Wp / 10 / 10 * lp / 2;
                double temp3 = 1.0 / Math.Sin(Betap * Math.PI / 180.0);

                return PmPocket.T0d.Normalize((temp1 + temp2) * temp3);
            }
        }

        /// <summary>
        /// 横ロープ本数
        /// </summary>
        public double WireropeHNumber
        {
            get
            {
                if (VmD.IsNull(L1)) return VmD.DNull;
                if (VmD.IsNull(h)) return VmD.DNull;
                if (VmD.IsNull(l)) return VmD.DNull;

                // The count of horizontal ropes is ceil(L1/h + 1). It is multiplied by the width l
                // to give a rope length. Example: with L1 5, h 2 and l 2, ceil(3.5) is 4, and the
                // result is 8.
                int cnt = (int)Math.Ceiling(L1 / h + 1.0);

                //補強ロープ
                return PmPocket.WireropeHNumber.Normalize(cnt * l);
            }
        }

        /// <summary>
        /// 吊ロープ本数
        /// </summary>
        public double WireropeVNumber
        {
            get
            {
                if (VmD.IsNull(L1)) return VmD.DNull;
                // Suspension rope amount: twice L1.
                return PmPocket.WireropeVNumber.Normalize(L1 * 2.0);
            }
        }

        /// <summary>
        /// 横補強ロープ本数
        /// </summary>
        public double WireropeSubNumber
        {
            // With the horizontal reinforcement option off, the result is L1, unnormalized. With
            // it on, the result is H + V − L1 − l. Example: with L1 5, h 2 and l 2, the result is
            // 8 + 10 − 5 − 2 = 11.
            get
            {
                if (VmD.IsNull(L1)) return VmD.DNull;
                if (!Flg横補強ロープを考慮する) return L1;
                if (VmD.IsNull(l)) return VmD.DNull;
                double WireropeHNumber = this.WireropeHNumber;
                if (VmD.IsNull(WireropeHNumber)) return VmD.DNull;
                double WireropeVNumber = this.WireropeVNumber;
                if (VmD.IsNull(WireropeVNumber)) return VmD.DNull;

                return PmPocket.WireropeSubNumber.Normalize(WireropeHNumber + WireropeVNumber - L1 - l);
            }
        }

        /// <summary>
        /// 横ロープ(横)単位質量
        /// </summary>
        public double WireropeHUnitWeight
        {
            get
            {
                // Unit masses of the horizontal, suspension and reinforcing ropes come from the
                // same catalog, each under its own name. An empty or unknown name gives DNull and
                // then blocks TotalWeight.
                var data = this.Project.Wireropes.GetAtName(WireropeHName);
                if (data == null) return VmD.DNull;
                return data.UnitWeight;
            }
        }

        /// <summary>
        /// 吊ロープ(縦)単位質量
        /// </summary>
        public double WireropeVUnitWeight
        {
            get
            {
                var data = this.Project.Wireropes.GetAtName(WireropeVName);
                if (data == null) return VmD.DNull;
                return data.UnitWeight;
            }
        }

        /// <summary>
        /// 横補強ロープ単位質量
        /// </summary>
        public double WireropeSubUnitWeight
        {
            get
            {
                var data = this.Project.Wireropes.GetAtName(WireropeSubName);
                if (data == null) return VmD.DNull;
                return data.UnitWeight;
            }
        }

        /// <summary>
        /// ロープ重量(横)Wrh(kN)
        /// </summary>
        public double WireropeHWeight
        {
            get
            {
                double temp = WireropeHNumber;
                if (VmD.IsNull(temp)) return VmD.DNull;
                double unit = WireropeHUnitWeight;
                if (VmD.IsNull(unit)) return VmD.DNull;

                // Each rope weight is the amount from its count property times the catalog unit
                // mass, all normalized with the shared Weight parameter.
                return PmPocket.Weight.Normalize(temp * unit);
            }
        }

        /// <summary>
        /// ロープ重量(縦)Wrs(kN)
        /// </summary>
        public double WireropeVWeight
        {
            get
            {
                double temp = WireropeVNumber;
                if (VmD.IsNull(temp)) return VmD.DNull;
                double unit = WireropeVUnitWeight;
                if (VmD.IsNull(unit)) return VmD.DNull;

                return PmPocket.Weight.Normalize(temp * unit);
            }
        }

        /// <summary>
        /// ロープ重量(横補強)
        /// </summary>
        public double WireropeSubWeight
        {
            get
            {
                double temp = WireropeSubNumber;
                if (VmD.IsNull(temp)) return VmD.DNull;
                double unit = WireropeSubUnitWeight;
                if (VmD.IsNull(unit)) return VmD.DNull;

                return PmPocket.Weight.Normalize(temp * unit);
            }
        }
        /// <summary>
        /// 全重量
        /// </summary>
        public double TotalWeight
        {
            // Adds the mesh weight and all three rope weights. Any missing part makes the total
            // DNull, and this also blocks the computed WN.
            get
            {
                double w1 = WiremeshWeight;
                if (VmD.IsNull(w1)) return VmD.DNull;
                double w2 = WireropeHWeight;
                if (VmD.IsNull(w2)) return VmD.DNull;
                double w3 = WireropeVWeight;
                if (VmD.IsNull(w3)) return VmD.DNull;
                double w4 = WireropeSubWeight;
                if (VmD.IsNull(w4)) return VmD.DNull;

                return PmPocket.Weight.Normalize(w1 + w2 + w3 + w4);
            }
        }

        /// <summary>
        /// 金網単位質量WN(kg/m2)=(全ロープ重量＋全金網重量)/(金網数量)
        /// </summary>
        public double WN
        {
            get
            {
                // With FlgWNinput set, the input value is returned; the catalog weights and the
                // rope names are then not needed.
                if (FlgWNinput) return WN_i;

                double WiremeshNumber = this.WiremeshNumber;
                if (VmD.IsNull(WiremeshNumber)) return VmD.DNull;
                double TotalWeight = this.TotalWeight;
                if (VmD.IsNull(TotalWeight)) return VmD.DNull;

                // Mass per unit area. Example: a total weight of 40 over a quantity of 10 gives 4.
                return PmPocket.WN.Normalize(TotalWeight / WiremeshNumber);
            }
        }

        /// <summary>
        /// Mass of the net taking part in the impact: L1 · (l × span count) · WN. Under the
        /// range-limited method, both L1 and the width product are capped at 12. Example: with L1
        /// 15, l 2 and 8 spans, both become 12, and m2 is 144 · WN.
        /// </summary>
        public double m2
        {
            get
            {
                double l = this.l;
                if (VmD.IsNull(l)) return VmD.DNull;
                double n = スパン数;
                if (VmD.IsNull(n)) return VmD.DNull;
                double temp = l * n;
                double L1 = this.L1;
                if (VmD.IsNull(L1)) return VmD.DNull;

                // Methods without a listed case leave L1 and the width product uncapped.
                switch (EnumEL)
                {
                    case EelMethod.エネルギー差考慮有範囲制限:
                        L1 = L1 > 12 ? 12 : L1;
                        temp = temp > 12 ? 12 : temp;
                        break;
                    case EelMethod.エネルギー差考慮有:
                        break;
                    case EelMethod.エネルギー差考慮無:
                        break;
                }

                double WN = this.WN;
                if (VmD.IsNull(WN)) return VmD.DNull;

                return PmPocket.WN.Normalize(L1 * temp * WN);
            }
        }

        /// <summary>
        /// 岩塊の質量m1(t)
        /// </summary>
        public double m1
        {
            // Mass of the selected target stone in t. It is DNull when no stone is selected.
            get
            {
                if (this.m_TargetStone == null) return VmD.DNull;

                return this.m_TargetStone.Weight;
            }
        }

        /// <summary>
        /// 補強鋼材質量
        /// </summary>
        public double Wp
        {
            // Unit mass of the reinforcing steel named HtypesteelName, from the project's steel
            // catalog. It is used in T0dc.
            get
            {
                var data = this.Project.Htypesteels.GetAtName(this.HtypesteelName);
                if (data == null) return VmD.DNull;
                double unit = data.UnitWeight;
                if (VmD.IsNull(unit)) return VmD.DNull;

                return PmPocket.Wp.Normalize(unit);
            }
        }

        #endregion ==========Guess==========

        /// <summary>
        /// アンカー自動設定
        /// </summary>
        /// <param name="automethod"></param>
        public void AutoAnchor(EautoAnchor automethod)
        {
            // Picks anchor names from the catalogs for each of the four areas. It uses the largest
            // load over all target stones, so the last stone is left selected. A missing stress
            // factor or reduction factor stops the method before anything changes.
            ElroRex.Parts.AnchorAry ancRock = this.Project.AnchorRock;
            ElroRex.Parts.AnchorAry ancSand = this.Project.AnchorSand;
            var anchors = this.GetAnchors();
            double k = anchors.許容応力割増係数;
            if (VmD.IsNull(k)) return;
            double s = anchors.岩部低減係数;
            if (VmD.IsNull(s)) return;
            double n = 0.0;
            string s1 = string.Empty;
            // The rock anchors use the set's stress factor k and rock reduction factor s, while
            // the soil anchors below pass 1 and 1. A name is replaced only when the catalog
            // returns a non-empty one, so an empty result keeps the earlier choice.
            n = アンカ荷重_最大(EanchorAreaDetail.吊岩盤);
            if (VmD.IsNotNull(n))
            {
                s1 = ancRock.PocketAutoAnchor(EanchorAreaDetail.吊岩盤, n, k, s);
                if (s1.Length > 0) anchors[EanchorAreaDetail.吊岩盤].AnchorName = s1;
            }

            n = アンカ荷重_最大(EanchorAreaDetail.吊土中);
            if (VmD.IsNotNull(n))
            {
                string name = ancSand.PocketAutoAnchor(EanchorAreaDetail.吊土中, n, 1, 1);
                if (name.Length > 0) anchors[EanchorAreaDetail.吊土中].AnchorName = name;
            }

            string s2 = string.Empty;
            n = アンカ荷重_最大(EanchorAreaDetail.横岩盤);
            if (VmD.IsNotNull(n))
            {
                s2 = ancRock.PocketAutoAnchor(EanchorAreaDetail.横岩盤, n, k, s);
                if (s2.Length > 0) anchors[EanchorAreaDetail.横岩盤].AnchorName = s2;
            }

            n = アンカ荷重_最大(EanchorAreaDetail.横土中);
            if (VmD.IsNotNull(n))
            {
                string name = ancSand.PocketAutoAnchor(EanchorAreaDetail.横土中, n, 1, 1);
                if (name.Length > 0) anchors[EanchorAreaDetail.横土中].AnchorName = name;
            }

            // In the 同一選択 mode, when both rock areas got a new name, both take the name of the
            // anchor with the larger τ, computed with k and s. On a tie, the suspension area's
            // anchor is used.
            switch (automethod)
            {
                case EautoAnchor.同一選択:
                    if (s1.Length > 0 && s2.Length > 0)
                    {
                        var ancAsm1 = this.Case.Project.AnchorRock.GetAtName(s1);
                        var ancAsm2 = this.Case.Project.AnchorRock.GetAtName(s2);
                        if (ancAsm1 != null && ancAsm2 != null)
                        {
                            double anq1 = ancAsm1.τ(k, s);
                            double anq2 = ancAsm2.τ(k, s);
                            if (VmD.IsNull(anq1) == false && VmD.IsNull(anq2) == false)
                            {
                                if (anq1 < anq2)
                                {
                                    anchors[EanchorAreaDetail.吊岩盤].AnchorName = anchors[EanchorAreaDetail.横岩盤].AnchorName;
                                }
                                else
                                {
                                    anchors[EanchorAreaDetail.横岩盤].AnchorName = anchors[EanchorAreaDetail.吊岩盤].AnchorName;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Splits anchor counts for the cost rows in CostUpdate. It is reset in Clear, cloned in
        /// CopyFrom, and saved right after Anchorbolts.
        /// </summary>
        public ElroRex.Model.AnchorRatio AnchorRatio { get; protected set; } = new Model.AnchorRatio();

        /// <summary>
        /// Clear gives every setting its PmPocket initial value and creates the anchor set, so the
        /// model is usable as soon as it is constructed.
        /// </summary>
        public ModelPocket(int id, Case _case)
            : base(id, _case)
        {
            Clear();
        }

        public override void Clear()
        {
            // The base reset runs first, and the pocket-specific settings are assigned after it.
            base.Clear();
            this.Li = PmPocket.Li.Initial;
            this.d = PmPocket.d.Initial;
            this.L1 = PmPocket.L1.Initial;
            this.lR = PmPocket.lR.Initial;
            this.Betap = PmPocket.Betap.Initial;
            this.PillerAngle = PmPocket.PillerAngle.Initial;
            this.PillerTheta = PmPocket.PillerTheta.Initial;
            this.h = PmPocket.h.Initial;
            this.l = PmPocket.l.Initial;
            this.lp = PmPocket.lp.Initial;
            this.HtypesteelName = PmPocket.HtypesteelName.Initial;
            this.EnumEL = PmPocket.EnumEL.Initial;
            this.WiremeshName = PmPocket.WiremeshName.Initial;
            this.FlgWNinput = PmPocket.FlgWNinput.Initial;
            this.WN_i = PmPocket.WN.Initial;
            this.Flg横補強ロープを考慮する = PmPocket.Flg横補強ロープを考慮する.Initial;
            this.WireropeHName = PmPocket.WireropeHName.Initial;
            this.WireropeVName = PmPocket.WireropeVName.Initial;
            this.WireropeSubName = PmPocket.WireropeSubName.Initial;
            this.T0 = PmPocket.T0.Initial;
            this.T0d_i = PmPocket.T0d.Initial;
            this.Enum_t0d = PmPocket.Enumt0d.Initial;
            this.横ロープ安全率_許容値 = PmPocket.横ロープ安全率.Initial;
            this.吊ロープ安全率_許容値 = PmPocket.吊ロープ安全率.Initial;
            // A new anchor set replaces the old one, so any reference to the old set held
            // elsewhere no longer follows this model. Its factors are then set to 1.5 and 0.7, and
            // the initial τpa is given to the two rock areas.
            this.Anchorbolts = new ModelAnchorSet(this.Project,EanchorPattern.吊横);
            this.Anchorbolts.許容応力割増係数 = 1.5;
            this.Anchorbolts.岩部低減係数 = 0.7;
            this.Anchorbolts[EanchorAreaDetail.吊岩盤].τpa = PmAnchorBolt.τpa.Initial;
            this.Anchorbolts[EanchorAreaDetail.横岩盤].τpa = PmAnchorBolt.τpa.Initial;
            this.FlgEtLimit150 = PmPocket.FlgEtLimit150.Initial;
            this.Flgβ = PmPocket.Flgβ.Initial;
            // Beta is reset to 0 here, and Flgβ just above decides whether β is to be calculated.
            this.Beta = 0;
            this.AnchorRatio.Clear();
        }

        /// <summary>
        /// Folds the base hash and each setting into one value, pair by pair, with tuple hashing.
        /// It hashes the T0d property rather than T0d_i, so, depending on Enum_t0d, the hash can
        /// include a value computed from the catalog weights.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            hash = (hash, Li).GetHashCode();
            hash = (hash, d).GetHashCode();
            hash = (hash, L1).GetHashCode();
            hash = (hash, lR).GetHashCode();
            hash = (hash, Betap).GetHashCode();
            hash = (hash, PillerAngle).GetHashCode();
            hash = (hash, PillerTheta).GetHashCode();
            hash = (hash, h).GetHashCode();
            hash = (hash, l).GetHashCode();
            hash = (hash, lp).GetHashCode();
            hash = (hash, HtypesteelName).GetHashCode();
            hash = (hash, WiremeshName).GetHashCode();
            hash = (hash, FlgWNinput).GetHashCode();
            hash = (hash, WN_i).GetHashCode();
            hash = (hash, Flg横補強ロープを考慮する).GetHashCode();
            hash = (hash, EnumEL).GetHashCode();
            hash = (hash, WireropeHName).GetHashCode();
            hash = (hash, WireropeVName).GetHashCode();
            hash = (hash, WireropeSubName).GetHashCode();
            hash = (hash, T0).GetHashCode();
            hash = (hash, T0d).GetHashCode();
            hash = (hash, Enum_t0d).GetHashCode();
            hash = (hash, 横ロープ安全率_許容値).GetHashCode();
            hash = (hash, 吊ロープ安全率_許容値).GetHashCode();
            hash = (hash, Anchorbolts).GetHashCode();
            hash = (hash, FlgEtLimit150).GetHashCode();
            hash = (hash, Flgβ).GetHashCode();
            return (hash, AnchorRatio).GetHashCode();
        }

        /// <summary>
        /// コピーする
        /// </summary>
        /// <param name="fm">コピー元オブジェクト</param>
        public void CopyFrom(ModelPocket fm)
        {
            // The backing fields are copied directly and are not normalized again, while
            // PillerTheta passes through its setter. Anchorbolts and AnchorRatio are cloned, so
            // the copy can change its anchors without changing the source.
            this.CopyBase(fm);
            this.m_Li = fm.m_Li;
            this.m_d = fm.m_d;
            this.m_L1 = fm.m_L1;
            this.m_lR = fm.m_lR;
            this.m_Betap = fm.m_Betap;
            this.PillerAngle = fm.PillerAngle;
            this.PillerTheta = fm.PillerTheta;
            this.m_h = fm.m_h;
            this.m_l = fm.m_l;
            this.m_lp = fm.m_lp;
            this.HtypesteelName = fm.HtypesteelName;
            this.WiremeshName = fm.WiremeshName;
            this.FlgWNinput = fm.FlgWNinput;
            this.m_WN_i = fm.m_WN_i;
            this.Flg横補強ロープを考慮する = fm.Flg横補強ロープを考慮する;
            this.EnumEL = fm.EnumEL;
            this.WireropeHName = fm.WireropeHName;
            this.WireropeVName = fm.WireropeVName;
            this.WireropeSubName = fm.WireropeSubName;
            this.m_T0 = fm.m_T0;
            this.m_T0d_i = fm.m_T0d_i;
            this.Enum_t0d = fm.Enum_t0d;
            this.m_横ロープ安全率_許容値 = fm.m_横ロープ安全率_許容値;
            this.m_吊ロープ安全率_許容値 = fm.m_吊ロープ安全率_許容値;
            this.Anchorbolts = (ModelAnchorSet)fm.Anchorbolts.Clone();
            this.FlgEtLimit150 = fm.FlgEtLimit150;
            this.Flgβ = fm.Flgβ;
            this.AnchorRatio = (Model.AnchorRatio)fm.AnchorRatio.Clone();
        }

        /// <summary>
        /// True when lp is missing or near one of the standard lengths from 2.0 to 4.0 in steps of
        /// 0.5. For example, lp 2.7 gives false, so CheckEstimateWarning reports a warning.
        /// </summary>
        public bool CheckLp()
        {
            if (VmD.IsNull(this.lp)) return true;
            if (VmD.IsNear(this.lp,2.0) ||
                VmD.IsNear(this.lp, 2.5) ||
                VmD.IsNear(this.lp, 3.0) ||
                VmD.IsNear(this.lp, 3.5) ||
                VmD.IsNear(this.lp, 4.0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An all-empty selection is accepted. Otherwise only three mesh names are accepted, each
        /// with a required horizontal rope, the same rope for suspension, and a fixed reinforcing
        /// rope. Any other mesh name gives false.
        /// </summary>
        public bool CheckMeshAndRope()
        {
            if (CheckEmptyMeshAndRope()) return true;

            //見積に載せられるかどうか
            switch (this.WiremeshName)
            {
                case "線径3.2mm":
                    if (this.WireropeHName == "3×7 G/O 14φ" &&
                        this.WireropeVName == this.WireropeHName &&
                        this.WireropeSubName == "3×7 G/O 12φ")
                    {
                        return true;
                    }
                    break;
                case "線径4.0mm":
                    if (this.WireropeHName == "3×7 G/O 16φ" &&
                        this.WireropeVName == this.WireropeHName &&
                        this.WireropeSubName == "3×7 G/O 12φ")
                    {
                        return true;
                    }
                    break;
                case "線径5.0mm":
                    if (this.WireropeHName == "3×7 G/O 18φ" &&
                        this.WireropeVName == this.WireropeHName &&
                        this.WireropeSubName == "3×7 G/O 14φ")
                    {
                        return true;
                    }
                    break;
                default:
                    return false;
            }

            return false;
        }

        /// <summary>
        /// True only when all four names are empty; a single non-empty name gives false.
        /// </summary>
        public bool CheckEmptyMeshAndRope()
        {
            if (this.WiremeshName.Length > 0) return false;
            if (this.WireropeHName.Length > 0) return false;
            if (this.WireropeVName.Length > 0) return false;
            if (this.WireropeSubName.Length > 0) return false;

            return true;
        }

        /// <summary>
        /// The order of writes defines the file layout, and Load reads in exactly this order. The
        /// enums are written as Int32. The anchor set and AnchorRatio come before the two trailing
        /// flags.
        /// </summary>
        public override void Save(BinaryWriter bw)
        {
            base.Save(bw);
            bw.Write(this.Li);
            bw.Write(this.d);
            bw.Write(this.L1);
            bw.Write(this.lR);
            bw.Write(this.Betap);
            bw.Write((int)this.PillerAngle);
            bw.Write(this.PillerTheta);
            bw.Write(this.h);
            bw.Write(this.l);
            bw.Write(this.lp);
            bw.Write(this.HtypesteelName);
            bw.Write(this.WiremeshName);
            bw.Write(this.FlgWNinput);
            bw.Write(this.WN_i);
            bw.Write(this.Flg横補強ロープを考慮する);
            bw.Write((int)this.EnumEL);
            bw.Write(this.WireropeHName);
            bw.Write(this.WireropeVName);
            bw.Write(this.WireropeSubName);
            bw.Write(this.T0);
            bw.Write(this.T0d_i);
            bw.Write((int)this.Enum_t0d);
            bw.Write(this.横ロープ安全率_許容値);
            bw.Write(this.吊ロープ安全率_許容値);
            this.Anchorbolts.Save(bw);
            this.AnchorRatio.Save(bw);
            bw.Write(this.FlgEtLimit150);
            bw.Write(this.Flgβ);
        }

        /// <summary>
        /// Values pass through the setters, so they are normalized on load. Streams older than
        /// version 2 have no PillerAngle or PillerTheta, and both keep their current values.
        /// </summary>
        public override void Load(BinaryReader br, int ver)
        {
            base.Load(br, ver);
            this.Li = br.ReadDouble();
            this.d = br.ReadDouble();
            this.L1 = br.ReadDouble();
            this.lR = br.ReadDouble();
            this.Betap = br.ReadDouble();
            if (ver >= 2)
            {
                this.PillerAngle = (EpillerAngle)br.ReadInt32();
                this.PillerTheta = br.ReadDouble();
            }
            this.h = br.ReadDouble();
            this.l = br.ReadDouble();
            this.lp = br.ReadDouble();
            this.HtypesteelName = br.ReadString();
            this.WiremeshName = br.ReadString();
            this.FlgWNinput = br.ReadBoolean();
            this.WN_i = br.ReadDouble();
            this.Flg横補強ロープを考慮する = br.ReadBoolean();
            this.EnumEL = (EelMethod)br.ReadInt32();
            this.WireropeHName = br.ReadString();
            this.WireropeVName = br.ReadString();
            this.WireropeSubName = br.ReadString();
            this.T0 = br.ReadDouble();
            this.T0d_i = br.ReadDouble();
            this.Enum_t0d = (Et0dMethod)br.ReadInt32();
            this.横ロープ安全率_許容値 = br.ReadDouble();
            this.吊ロープ安全率_許容値 = br.ReadDouble();
            // Loads into the existing anchor set, which the constructor's Clear created, so the
            // set must exist before Load runs.
            this.Anchorbolts.Load(br, ver);
            this.AnchorRatio.Load(br, ver);
            this.FlgEtLimit150 = br.ReadBoolean();
            this.Flgβ = br.ReadBoolean();
        }

        #region ==========IanchorBoltsモデル as Counter専用

        /// <summary>
        /// アンカーボルトデータ
        /// </summary>
        /// <returns>アンカーボルトデータ</returns>
        public ModelAnchorSet GetAnchors()
        {
            // Returns the field itself, so changes made by the caller, as in AutoAnchor, act on
            // this model's anchors.
            return this.Anchorbolts;
        }


        /// <summary>
        /// The model has only suspension and horizontal ropes, so the interface members for
        /// vertical ropes throw when called.
        /// </summary>
        public double 吊ロープ破断荷重() => Tbs;
        public double 横ロープ破断荷重() => Tbh;
        public double 縦ロープ破断荷重()
        {
            throw new Exception("ModelPocket.縦ロープ破断荷重()");
        }

        public double 吊ロープ安全率_入力値() => 吊ロープ安全率_許容値;

        public double 横ロープ安全率_入力値() => 横ロープ安全率_許容値;
        public double 縦ロープ安全率_入力値()
        {
            throw new Exception("ModelPocket.縦ロープ安全率_入力値()");
        }

        /// <summary>
        /// Stores and reads the load type by the integer value of the area, in the anchor set's
        /// LoadType array.
        /// </summary>
        public EloadType GetLoadType(EanchorAreaDetail areaDetail) => Anchorbolts.LoadType[(int)areaDetail];

        public void SetLoadType(EanchorAreaDetail areaDetail, EloadType loadtype)
        {
            Anchorbolts.LoadType[(int)areaDetail] = loadtype;
        }

        /// <summary>
        /// アンカー荷重（解析結果）荷重タイプによって切り分けし、荷重を返す。
        /// </summary>
        /// <param name="areaDetail">対象アンカー</param>
        /// <returns></returns>
        public double アンカ荷重(EanchorAreaDetail areaDetail)
        {
            // For each area, a Breaking load is the rope's breaking load divided by the allowed
            // safety factor, and a Tension load is the computed tension. Example: Tbs 120 kN with
            // an allowed factor of 2.5 gives 48 kN. Any area or load type not handled falls
            // through to the exception.
            EloadType type = Anchorbolts.LoadType[(int)areaDetail];
            switch (areaDetail)
            {
                case EanchorAreaDetail.吊岩盤:
                    switch (type)
                    {
                        case EloadType.Breaking:
                            double Tbs = this.Tbs;
                            if (VmD.IsNull(Tbs)) return VmD.DNull;
                            // The allowed input value is used here, not the computed safety
                            // factor.
                            double FsH = this.吊ロープ安全率_入力値();
                            if (VmD.IsNull(FsH)) return VmD.DNull;

                            return PmAnchorBolt.アンカ荷重.Normalize(Tbs / FsH);
                        case EloadType.Tension:
                            double THR = this.THR;
                            if (VmD.IsNull(THR)) return VmD.DNull;

                            return PmAnchorBolt.アンカ荷重.Normalize(THR);
                    }
                    break;
                case EanchorAreaDetail.吊土中:
                    switch (type)
                    {
                        case EloadType.Breaking:
                            double Tbs = this.Tbs;
                            if (VmD.IsNull(Tbs)) return VmD.DNull;
                            double FsH = this.吊ロープ安全率_入力値();
                            if (VmD.IsNull(FsH)) return VmD.DNull;

                            return PmAnchorBolt.アンカ荷重.Normalize(Tbs / FsH);
                        case EloadType.Tension:
                            double THR = this.THR;
                            if (VmD.IsNull(THR)) return VmD.DNull;

                            return PmAnchorBolt.アンカ荷重.Normalize(THR);
                    }
                    break;
                case EanchorAreaDetail.横岩盤:
                    switch (type)
                    {
                        case EloadType.Breaking:
                            double Tbh = this.Tbh;
                            if (VmD.IsNull(Tbh)) return VmD.DNull;
                            double FsH = this.横ロープ安全率_入力値();
                            if (VmD.IsNull(FsH)) return VmD.DNull;

                            return PmAnchorBolt.アンカ荷重.Normalize(Tbh / FsH);
                        case EloadType.Tension:
                            // The horizontal areas use the iterative T, so each call runs the
                            // tension search again.
                            double T = this.T;
                            if (VmD.IsNull(T)) return VmD.DNull;

                            return PmAnchorBolt.アンカ荷重.Normalize(T);
                    }
                    break;
                case EanchorAreaDetail.横土中:
                    switch (type)
                    {
                        case EloadType.Breaking:
                            double Tbh = this.Tbh;
                            if (VmD.IsNull(Tbh)) return VmD.DNull;
                            double FsH = this.横ロープ安全率_入力値();
                            if (VmD.IsNull(FsH)) return VmD.DNull;

                            return PmAnchorBolt.アンカ荷重.Normalize(Tbh / FsH);
                        case EloadType.Tension:
                            double T = this.T;
                            if (VmD.IsNull(T)) return VmD.DNull;

                            return PmAnchorBolt.アンカ荷重.Normalize(T);
                    }
                    break;
            }
            throw new System.Exception("ModelPocket.アンカ荷重");
        }

        /// <summary>
        /// The acting force is the anchor load itself, with the same rules and the same exception.
        /// </summary>
        public double 作用力(EanchorAreaDetail areaDetail)
        {
            return アンカ荷重(areaDetail);
        }


        /// <summary>
        /// アンカー荷重最大（解析結果で最大になる岩塊を検索し、その荷重を返す）
        /// </summary>
        /// <param name="areaDetail">対象アンカー</param>
        /// <returns></returns>
        public double アンカ荷重_最大(EanchorAreaDetail areaDetail)
        {
            // Selects each target stone in turn and keeps the largest load. Example: loads of 40,
            // 55 and 50 give 55. A missing load for any stone makes the result DNull, and no
            // stones also gives DNull.
            double max = VmD.DNull;

            //全ての解析結果を見る
            for (int i = 0; i < this.StoneIds.Length; i++)
            {
                int stoneId = StoneIds[i];
                SetTargetStone(stoneId);

                double aNow = this.アンカ荷重(areaDetail);
                if (VmD.IsNull(aNow)) return VmD.DNull;
                if (VmD.IsNull(max))
                {
                    max = aNow;
                    continue;
                }

                if (max < aNow)
                {
                    max = aNow;
                    continue;
                }
            }

            return max;

        }

        /// <summary>
        /// アンカーボルト破断検討を行う
        /// </summary>
        /// <param name="areaDetail">エリア</param>
        /// <returns></returns>
        public EJudge 結果_アンカ破断(EanchorAreaDetail areaDetail)
        {
            // An area with no anchor entry gives Unnecessary. Otherwise the check passes when the
            // load is at most the anchor's τ; for example, 48 against 60 gives Good.
            if (this.Anchorbolts[areaDetail] == null)
            {
                //施工区域が設定されていない
                return EJudge.Unnecessary;
            }

            double Na = アンカ荷重(areaDetail);
            if (VmD.IsNull(Na)) return EJudge.Impossible;
            double T = this.Anchorbolts[areaDetail].τ;
            if (VmD.IsNull(T)) return EJudge.Impossible;

            if (Na <= T) return EJudge.Good;
            else return EJudge.NoGood;
        }

        /// <summary>
        /// アンカーボルト引き抜き検討を行う
        /// </summary>
        /// <returns></returns>
        public EJudge 結果_アンカ引抜()
        {
            // Passes this model to the anchor set, which performs the pull-out check.
            return this.Anchorbolts.結果_引抜検討(this);
        }

        #endregion ==========IanchorBoltsモデル as Counter専用

        /// <summary>
        /// Tension symbols for the reports: the suspension area uses the notation for THR, the
        /// horizontal area uses T, and the vertical and unknown areas get an empty string.
        /// </summary>
        public string 張力記号(EanchorArea area)
        {
            switch(area)
            {
                case EanchorArea.吊:
                    return "Ｔ`{_|HR}";
                case EanchorArea.横:
                    return "Ｔ";
                case EanchorArea.縦:
                    return string.Empty;
                default:
                    break;
            }
            return string.Empty;
        }

        public override void CostCreate()
        {

            // PreCreate and PostCreate enclose the building of the automatic price list, and
            // CostUpdate then fills in the quantities. The rows are appended in a fixed order, and
            // CostUpdate addresses AutoList by position, so adding or reordering rows changes
            // which quantity each row receives.
            m_cost.PreCreate();

            //工型からリストを作成する。
            string itemC = string.Empty;
            // Maps the mesh-area condition to the item condition string. Other values leave it
            // empty.
            switch (m_cost.Condition.金網面積)
            {
                case Estimate.E金網面積.以上500m2:
                    itemC = "500m2以上";
                    break;
                case Estimate.E金網面積.未満500m2:
                    itemC = "500m2未満";
                    break;
                default:
                    break;
            }

            Estimate.PriceList pl = m_cost.AutoList;
            // The m in the format is a literal, so lp 3.5 becomes "3.5m" and the post item becomes
            // "岩盤用支柱高3.5m". A missing lp leaves only the prefix.
            string StrL = (VmD.IsNotNull(this.lp)) ? string.Format("{0:0.0m}", this.lp) : "";

            Estimate.PrRow row = new Estimate.PrRow(Estimate.EprRowKind.Item) { ClassName = "落石防護網工", TypeName = "金網・ロープ設置" };
            row.WriteWithItemCond(this.Project.UnitTable, this.WiremeshName, itemC);
            pl.Add(row);

            //アンカー設置(吊・岩盤)
            row = new Estimate.PrRow(Estimate.EprRowKind.Item) { ClassName = "落石防護網工", TypeName = "アンカー設置" };
            row.WriteWithItemCond(this.Project.UnitTable, this.Anchorbolts[EanchorAreaDetail.吊岩盤].AnchorName, itemC);
            // TypeName is relabeled only after WriteWithItemCond has run with the shared name
            // "アンカー設置".
            row.TypeName = "アンカー設置(吊)";
            row.Comment = "岩盤用";
            pl.Add(row);

            //アンカー設置(横・岩盤)
            row = new Estimate.PrRow(Estimate.EprRowKind.Item) { ClassName = "落石防護網工", TypeName = "アンカー設置" };
            row.WriteWithItemCond(this.Project.UnitTable, this.Anchorbolts[EanchorAreaDetail.横岩盤].AnchorName, itemC);
            row.TypeName = "アンカー設置(横)";
            row.Comment = "岩盤用";
            pl.Add(row);

            //支柱(岩盤)
            row = new Estimate.PrRow(Estimate.EprRowKind.Item) { ClassName = "落石防護網工", TypeName = "支柱設置" };
            // The post item name is built from the fixed prefix and the formatted lp.
            row.WriteWithItemCond(this.Project.UnitTable, "岩盤用支柱高" + StrL, itemC);
            row.Comment = "岩盤用";
            pl.Add(row);

            //土中

            //アンカー設置(吊・土中)
            row = new Estimate.PrRow(Estimate.EprRowKind.Item) { ClassName = "落石防護網工", TypeName = "アンカー設置" };
            row.WriteWithItemCond(this.Project.UnitTable, this.Anchorbolts[EanchorAreaDetail.吊土中].AnchorName, itemC);
            row.TypeName = "アンカー設置(吊)";
            row.Comment = "土中用";
            pl.Add(row);

            //アンカー設置(横・土中)
            row = new Estimate.PrRow(Estimate.EprRowKind.Item) { ClassName = "落石防護網工", TypeName = "アンカー設置" };
            row.WriteWithItemCond(this.Project.UnitTable, this.Anchorbolts[EanchorAreaDetail.横土中].AnchorName, itemC);
            row.TypeName = "アンカー設置(横)";
            row.Comment = "土中用";
            pl.Add(row);

            //支柱(土中)
            row = new Estimate.PrRow(Estimate.EprRowKind.Item) { ClassName = "落石防護網工", TypeName = "支柱設置" };
            row.WriteWithItemCond(this.Project.UnitTable, "土中用支柱高" + StrL, itemC);
            row.Comment = "土中用";
            pl.Add(row);

            //小計
            row = new Estimate.PrRow(Estimate.EprRowKind.Subtotal);
            pl.Add(row);

            m_cost.PostCreate();

            // Fills in the quantities right away, so a newly built list is never left without
            // them.
            this.CostUpdate();
        }

        public override void CostUpdate()
        {
            Estimate.PriceList pl = m_cost.AutoList;

            // Each quantity is written only when its source is available, so a missing value
            // leaves that row's previous number in place.
            if (VmD.IsNotNull(this.Cost金網面積)) m_cost.AutoList[0].Number = this.Cost金網面積;

            if (VmD.IsNotNull(this.Cost吊本数))
            {
                // CostAnchorNumber splits a count into a pair. Item1 goes to the earlier position
                // and Item2 to the later one, so the suspension count sets positions 1 and 4.
                var tp = AnchorRatio.CostAnchorNumber((int)this.Cost吊本数);
                double rateD = tp.Item1; double conD = tp.Item2;
                m_cost.AutoList[1].Number = rateD;
                m_cost.AutoList[4].Number = conD;
            }

            if (VmD.IsNotNull(this.Cost横本数))
            {
                // The horizontal count is doubled before the split and sets positions 2 and 5.
                var tp = AnchorRatio.CostAnchorNumber((int)(this.Cost横本数 * 2));
                double rateH = tp.Item1; double conH = tp.Item2;
                m_cost.AutoList[2].Number = rateH;
                m_cost.AutoList[5].Number = conH;
            }

            if (VmD.IsNotNull(this.Cost吊本数))
            {
                // The suspension count is split again for positions 3 and 6.
                var tp = AnchorRatio.CostAnchorNumber((int)this.Cost吊本数);
                double rateD = tp.Item1; double conD = tp.Item2;
                m_cost.AutoList[3].Number = rateD;
                m_cost.AutoList[6].Number = conD;
            }

            if (VmD.IsNotNull(this.Costワイヤグリップ個数)) m_cost.AutoList[7].Number = this.Costワイヤグリップ個数;

            // Recalculates the prices with the project's calendar-day conversion rate after all
            // quantities are in place.
            m_cost.Update(Project.Setting.暦日換算率);
        }

        public double Cost金網面積
        {
            get
            {
                if (!VmD.IsNotNull(m_cost.Length)) return VmD.DNull;
                if (!VmD.IsNotNull(this.L1)) return VmD.DNull;
                // Mesh area for the cost: L1 times the cost length, passed through ValueD.Fraction
                // with EFrac.Floor and 1 as the last argument.
                return Symerix.ValueD.Fraction(this.L1 * m_cost.Length, Symerix.EFrac.Floor, 1);
            }
        }

        public double Cost吊本数
        {
            get
            {
                if (!VmD.IsNotNull(m_cost.Length)) return VmD.DNull;
                if (!VmD.IsNotNull(this.l)) return VmD.DNull;
                if (this.l <= 0) return VmD.DNull;
                // floor(Length / l) + 1. With a cost length of 20 and l 3, Fraction floors 20/3 to
                // 6, and the count is 7. A zero or negative l gives DNull before the division.
                return (Symerix.ValueD.Fraction(m_cost.Length / this.l, Symerix.EFrac.Floor)) + 1;            
            }
        }

        public double Cost横本数
        {
            get
            {
                if (!VmD.IsNotNull(this.L1)) return VmD.DNull;
                if (!VmD.IsNotNull(this.h)) return VmD.DNull;
                if (this.l <= 0) return VmD.DNull;
                if (this.h <= 0) return VmD.DNull;
                // floor(L1 / h) + 1, after l and h have both been checked as positive. Example:
                // with L1 5 and h 2, the count is 3.
                return (Symerix.ValueD.Fraction(this.L1 / this.h, Symerix.EFrac.Floor)) + 1;
            }
        }

        public double Costワイヤグリップ個数
        {
            get
            {
                double h = Cost横本数;
                if (VmD.IsNull(h)) return VmD.DNull;
                double l = Cost吊本数;
                if (VmD.IsNull(l)) return VmD.DNull;

                // Four grips for each horizontal rope and four for each suspension rope. Example:
                // 3 horizontal and 7 suspension ropes need 40.
                return h * 4 + l * 4;
            }
        }
    }
}
