/*
 * Models a covering rockfall net: it holds span geometry, slope angle, mesh and rope names,
 * allowable safety factors and stone-weight inputs, and derives loads and three safety factors
 * from them. Each derived value is a getter that reads other getters and returns the Symerix.VmD
 * null marker as soon as any input is null, so one missing input turns every dependent result into
 * a null. F1 divides the rope breaking load Tb by the whole-net load WI, F2 divides Tb by the span
 * tension TA built from WII, and F3 divides the mesh tension Wa by Tn; JudgePartOtherStone chains
 * these with the anchor checks. Clear, CopyFrom, GetHashCode, Save and Load cover the same stored
 * fields, and Save and Load must keep one field order. CostCreate builds a price list whose row
 * positions CostUpdate relies on.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ElroRex.CtCover
{
    /**
 * <summary>覆式落石防護網工。</summary>
 */
    public class ModelCover : Counter, Model.IanchorBolt
    {
        /// <summary>
        /// Sets the length of WnnTable and caps 縦スパン数. It is also the exclusive upper bound for
        /// span numbers in SpanElevationU and SpanNoFromElevation, so valid spans are 0 to 9.
        /// </summary>
        public const int MAXNUMBER_VSPAN = 10;

        //----------------------------------------------
        // 摩擦係数
        //----------------------------------------------
        public const double CONST_μ = 0.5;

        //--------------------------------------
        // プロパティでは無い通常変数を記すフィールドエリア
        //--------------------------------------
        double m_WN_i;
        /// <summary>
        /// Backing fields for the numeric inputs. Each public setter passes its value through the
        /// matching PmCover entry's Normalize before storing it, so these fields only ever hold
        /// normalized values, including values read by Load or copied by CopyFrom.
        /// </summary>
        double m_Hl;
        double m_θs;
        double m_l;
        double m_h;
        double m_Y;
        double m_Top;
        double m_Wn_i;
        double m_Ws_d;
        double m_横ロープ許容安全率;
        double m_縦ロープ許容安全率;
        double m_金網許容安全率;
        /// <summary>
        /// Replaced by a new set in Clear and by a clone in CopyFrom. Load reads into the existing
        /// instance, so Clear, which the constructor runs, must have created it before Load is
        /// called.
        /// </summary>
        public ModelAnchorSet Anchorbolts;

        /// <summary>
        /// Reports consistency only when the given memo string equals Case.Memo exactly; any other
        /// memo, including a null one, gives false.
        /// </summary>
        public override bool CheckConsistency(string memo)
        {
            if (Case.Memo != memo)
            {
                return false;
            }
            return true;
        }
        //--------------------------------------------
        // 実装すべきプロパティ
        //--------------------------------------------
        public override ECounterClass Class
        {
            get { return ECounterClass.予防工; }
        }
        public override ECounterType Type
        {
            get
            {
                return ECounterType.覆式落石防護網工;
            }
        }
        public override string GetTypeName()
        {
            return "覆式落石防護網工";
        }
        public override string TypeNameShort
        {
            get
            {
                return "覆式";
            }
        }
        public override EBookout Bookout
        {
            get { return EBookout.Any; }
        }
        /// <summary>
        /// The stoneId argument is not used, so every stone gets the same answer.
        /// </summary>
        public override ECalcbook IsCalcbookAble(int stoneId)
        {
            return ECalcbook.可_領域の計算書;
        }
        protected override EJudge GetJudgePartStone()
        {
            // Per-stone judgement is not needed for this countermeasure; its checks are judged in
            // JudgePartOtherStone.
            return EJudge.Unnecessary;
        }
        protected override EJudge JudgePartOtherStone
        {
            get
            {
                // Starts from Unnecessary and feeds each check to Judge.CounterIf by reference.
                // When CounterIf returns true the accumulated result is returned at once and the
                // later checks are skipped, so the order is vertical rope, horizontal rope, mesh,
                // anchor breaking, then anchor pull-out.
                EJudge result = EJudge.Unnecessary;
                if (Judge.CounterIf(ref result, 結果_縦ロープ安全率)) return result;
                if (Judge.CounterIf(ref result, 結果_横ロープ安全率)) return result;
                if (Judge.CounterIf(ref result, 結果_金網安全率)) return result;
                if (Judge.CounterIf(ref result, Anchorbolts.結果_破断検討(this))) return result;
                if (Judge.CounterIf(ref result, Anchorbolts.結果_引抜検討(this))) return result;
                return result;
            }
        }
        //--------------------------------------------
        // その他のパブリック プロパティ
        //--------------------------------------------
        //--------------------------------------------
        // 自重荷重計算に関する部分
        //--------------------------------------------
        public ECover自重計算 Enum自重計算 { get; set; }
        //--------------------------------------------
        // 横ロープ補強ロープの部分
        //--------------------------------------------
        public bool Flg横補強ロープ { get; set; }
        //--------------------------------------------
        // 落石に関する部分
        // 個物の重量に関する部分
        //--------------------------------------------
        public double WN_i
        {
            get { return m_WN_i; }
            set { m_WN_i = PmCover.WN.Normalize(value); }
        }
        //--------------------------------------------
        // 法線方向高さ
        //--------------------------------------------
        public double Hl
        {
            get { return m_Hl; }
            set { m_Hl = PmCover.Hl.Normalize(value); }
        }
        //--------------------------------------------
        // 落石防護網勾配
        //--------------------------------------------
        public double θs
        {
            get { return m_θs; }
            set { m_θs = PmCover.θs.Normalize(value); }
        }
        //--------------------------------------------
        // スパン長
        //--------------------------------------------
        public double l
        {
            get { return m_l; }
            set { m_l = PmCover.l.Normalize(value); }
        }
        //--------------------------------------------
        // 縦ロープ間隔
        //--------------------------------------------
        public double h
        {
            get { return m_h; }
            set { m_h = PmCover.h.Normalize(value); }
        }
        //--------------------------------------------
        // 上端アンカーと斜面の距離
        //--------------------------------------------
        public double Y
        {
            get { return m_Y; }
            set { m_Y = PmCover.Y.Normalize(value); }
        }

        //--------------------------------------------
        // 金網名称に関する部分
        //--------------------------------------------
        public string WiremeshName { get; set; }
        //--------------------------------------------
        // 主(吊:縦)ロープ名称に関する部分
        //--------------------------------------------
        public string WireropeName { get; set; }
        //--------------------------------------------
        // 補助(支承)ロープ名称に関する部分
        //--------------------------------------------
        public string WireropeSubName { get; set; }

        //--------------------------------------------
        // 網全長3スパン未満時実際長
        //--------------------------------------------
        public bool Flg網全長3スパン未満時実際長 { get; set; }

        //--------------------------------------------
        // 単位面積重量に関する部分
        //--------------------------------------------
        public ECover落石重量入力 Enum落石重量入力 { get; set; }
        public double Wn_i
        {
            get { return m_Wn_i; }
            set { m_Wn_i = PmCover.Wn.Normalize(value); }
        }
        //--------------------------------------------
        // 雪荷重に関する部分
        //--------------------------------------------
        public bool Flg雪荷重考慮 { get; set; }
        public double Ws_d
        {
            get { return m_Ws_d; }
            set { m_Ws_d = PmCover.Ws_d.Normalize(value); }
        }

        //--------------------------------------------
        // 網安全率に関する部分
        //--------------------------------------------
        public double 横ロープ許容安全率
        {
            get { return m_横ロープ許容安全率; }
            set { m_横ロープ許容安全率 = PmCover.横ロープ許容安全率.Normalize(value); }
        }
        public double 縦ロープ許容安全率
        {
            get { return m_縦ロープ許容安全率; }
            set { m_縦ロープ許容安全率 = PmCover.縦ロープ許容安全率.Normalize(value); }
        }
        public double 金網許容安全率
        {
            get { return m_金網許容安全率; }
            set { m_金網許容安全率 = PmCover.金網許容安全率.Normalize(value); }
        }

        //--------------------------------------------
        // 補正係数に関する部分
        //--------------------------------------------
        // 代表傾斜角θsを用いて算出

        public double K
        {
            get
            {
                // A null slope angle gives the null marker, which makes WI, WII and everything
                // built on them null.
                double θs = this.θs;
                if (Symerix.VmD.IsNull(θs)) return Symerix.VmD.c_dlt;
                // Converts the angle from degrees to radians and returns sin θ − μ cos θ with μ =
                // 0.5. For example, θs = 45° gives 0.7071 − 0.3536 = 0.354, and θs = 60° gives
                // 0.866 − 0.25 = 0.616; below about 26.6° the raw value is negative before
                // normalizing.
                double θ = θs * Math.PI / 180;
                return PmCover.K.Normalize(Math.Sin(θ) - CONST_μ * Math.Cos(θ));
            }
        }
        //--------------------------------------------
        // 金網面積に関する部分
        //--------------------------------------------
        public double lh
        {
            get
            {
                // Multiplies the span length l by the rope spacing h; the local named Hl holds h,
                // not the net height. For example, l = 3 and h = 2 give 6.
                double l = this.l;
                if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                double Hl = this.h;
                if (Symerix.VmD.IsNull(Hl)) return Symerix.VmD.c_dlt;
                return PmCover.lh.Normalize(l * Hl);
            }
        }
        //--------------------------------------------
        // 落石重量に関する部分
        //--------------------------------------------
        public double Wn
        {
            get
            {
                double result = Symerix.VmD.c_dlt;
                // Chooses the weight per unit area by input mode. Each mode leaves result as the
                // null marker unless it assigns it.
                switch (Enum落石重量入力)
                {
                    // The value typed in as Wn_i is used as it is.
                    case ECover落石重量入力.単位面積重量入力:
                        // もっとも単純な場合
                        result = Wn_i;
                        break;
                    // Spreads the total weight of the selected stones over the area lh. For
                    // example, stones totalling 12 over lh = 6 give 2.
                    case ECover落石重量入力.単位面積重量計算:
                        // lh を使って面積を算出し、
                        // 落石の重量を算出
                        {
                            double lh = this.lh ;
                            // Rejects a null area and any area below 1e-10, so the division below
                            // never divides by zero.
                            if (Symerix.VmD.IsNull(lh) || lh < 1e-10) return Symerix.VmD.c_dlt;

                            double WN = this.SumWeightStone;
                            if (Symerix.VmD.IsNull(WN)) return Symerix.VmD.c_dlt;

                            result = WN / lh;
                        }
                        break;
                    // Per-span weights live in WnnTable and are used directly by W1 and 横ロープ開始段,
                    // so Wn stays the null marker in this mode.
                    case ECover落石重量入力.スパン毎指定:
                        break;
                }
                return PmCover.Wn.Normalize(result);
            }
        }

        //--------------------------------------------
        // 網張力に関する部分
        //--------------------------------------------
        public double Wa
        {
            get
            {
                // Looks up the mesh by WiremeshName in the project's cover mesh list; an unknown
                // or empty name gives the null marker and so makes F3 null.
                Parts.Wiremesh wiremesh = Project.WiremeshCover.GetAtName(WiremeshName);
                if (wiremesh == null) return Symerix.VmD.c_dlt;
                return wiremesh.Tension;
            }
        }
        //--------------------------------------------
        // 補助ロープ荷重に関する部分
        //--------------------------------------------
        public double Tb
        {
            get
            {
                // ここは主ロープで。
                Parts.Wirerope wireropeSub = Project.Wireropes.GetAtName(WireropeName);
                // If no rope with that name exists, Tb is the null marker, which makes F1, F2 and
                // the breaking-mode anchor loads null as well.
                if (wireropeSub == null) return Symerix.VmD.c_dlt;
                return wireropeSub.BreakingLoad;
            }
        }
        //--------------------------------------------
        // ＦＳ１用補正係数
        //--------------------------------------------
        public double 縦スパン数
        {
            get
            {
                // Both the net height Hl and the spacing h must be present before the span count
                // is computed.
                if (Symerix.VmD.IsNull(Hl)) return Symerix.VmD.c_dlt;
                if (Symerix.VmD.IsNull(h)) return Symerix.VmD.c_dlt;

                double VSpanNumber = 縦スパン数無調整;
                // Caps the count at MAXNUMBER_VSPAN so that loops over WnnTable stay inside the
                // table. For example, Hl = 25 and h = 2 give 12.5, which is capped to 10.
                if (VSpanNumber > MAXNUMBER_VSPAN)
                {
                    VSpanNumber = MAXNUMBER_VSPAN;
                }
                return PmCover.VSpanNumber.Normalize(VSpanNumber);
            }
        }
        /// <summary>
        /// Returns Hl / h without the cap, normalized twice. For example, Hl = 7 and h = 2 give 3.5
        /// before normalizing.
        /// </summary>
        public double 縦スパン数無調整
        {
            get
            {
                double Hl = this.Hl;
                if (Symerix.VmD.IsNull(Hl)) return Symerix.VmD.c_dlt;
                double h = this.h;
                if (Symerix.VmD.IsNull(h)) return Symerix.VmD.c_dlt;
                double VSpanNumber;
                VSpanNumber = PmCover.VSpanNumber.Normalize(Hl / h);
                return PmCover.VSpanNumber.Normalize(VSpanNumber);
            }
        }
        public double W1
        {
            get
            {
                double result = Symerix.VmD.c_dlt;
                // Computes the rock load on the whole net in one of two ways, depending on the
                // input mode.
                switch (Enum落石重量入力)
                {
                    case ECover落石重量入力.単位面積重量入力:
                    case ECover落石重量入力.単位面積重量計算:
                        {
                            // もっとも単純な場合
                            // W1 = Wn * l * Hl で演算可能
                            double Wn = this.Wn;
                            if (Symerix.VmD.IsNull(Wn)) return Symerix.VmD.c_dlt;
                            double l = this.l;
                            if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                            double Hl = this.Hl;
                            if (Symerix.VmD.IsNull(Hl)) return Symerix.VmD.c_dlt;
                            result = Wn * l * Hl;
                        }
                        break;
                    case ECover落石重量入力.スパン毎指定:
 
                        // 各段の重量の和から演算
                        double lnumber = this.縦スパン数;
                        if (Symerix.VmD.IsNull(lnumber)) return Symerix.VmD.c_dlt;

                        int Number = (int)lnumber;
                        // 行の初期化
                        result = 0.0;
                        // 行の計算
                        for (int i = 0; i < Number; i++)
                        {
                            // A null entry in any counted span makes the whole W1 null; entries
                            // beyond the span count are not read.
                            if (Symerix.VmD.IsNull(WnnTable[i])) return Symerix.VmD.c_dlt;

                            result += WnnTable[i];
                        }
                        break;
                }

                return PmCover.W1.Normalize(result);
            }
        }
        public double W2sum
        {
            get
            {
                // The rope and mesh self weight is only summed in automatic mode; any other mode
                // gives the null marker here, and WN then uses WN_i instead.
                if (Enum自重計算 != ECover自重計算.自動) return Symerix.VmD.c_dlt;

                double M金網重量 = this.金網重量;
                if (Symerix.VmD.IsNull(M金網重量)) return Symerix.VmD.c_dlt;
                double M主ロープ重量 = this.主ロープ重量;
                if (Symerix.VmD.IsNull(M主ロープ重量)) return Symerix.VmD.c_dlt;
                double M補助ロープ重量 = this.補助ロープ重量;
                if (Symerix.VmD.IsNull(M補助ロープ重量)) return Symerix.VmD.c_dlt;

                // Adds the mesh weight, main rope weight and auxiliary rope weight; a missing unit
                // weight for any of the three names makes the sum null.
                return PmCover.W2.Normalize(M金網重量 + M主ロープ重量 + M補助ロープ重量);
            }
        }
        public double W2
        {
            get
            {
                // もっとも単純な場合
                // WN = W2sum / 金網数量 または WN_i から
                double WN = this.WN;
                if (Symerix.VmD.IsNull(WN))
                {
                    return Symerix.VmD.c_dlt;
                }

                double l = this.l;
                if (Symerix.VmD.IsNull(l))
                {
                    return Symerix.VmD.c_dlt;
                }
                double Hl = this.Hl;
                if (Symerix.VmD.IsNull(Hl))
                {
                    return Symerix.VmD.c_dlt;
                }
                return PmCover.W2.Normalize(WN * l * Hl);
            }
        }
        public double WN
        {
            get
            {
                // In per-area input mode the typed value WN_i is returned. Otherwise the automatic
                // total self weight is spread over the mesh area; for example, W2sum = 60 over an
                // area of 30 gives 2.
                if (Enum自重計算 == ECover自重計算.単位面積当り入力)
                {
                    return WN_i;
                }
                else
                {
                    double V1 = this.金網数量;
                    if (Symerix.VmD.IsNull(V1)) return Symerix.VmD.c_dlt;
                    double V2 = this.W2sum;
                    if (Symerix.VmD.IsNull(V2)) return Symerix.VmD.c_dlt;
                    return PmCover.WN.Normalize(V2 / V1);
                }
            }
        }
        public double 金網数量
        {
            get
            {
                // The mesh area is span length times net height. For example, l = 3 and Hl = 10
                // give 30.
                double l = this.l;
                if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                double Hl = this.Hl;
                if (Symerix.VmD.IsNull(Hl)) return Symerix.VmD.c_dlt;
                return PmCover.金網数量.Normalize(l * Hl);
            }
        }
        public double 金網重量
        {
            get
            {
                // Uses the unit weight of the named mesh from the project's cover mesh list; an
                // unknown name gives the null marker.
                double WL2 = Project.WiremeshCover.UnitWeight(this.WiremeshName);
                if (Symerix.VmD.IsNull(WL2)) return Symerix.VmD.c_dlt;
                double N2 = this.金網数量;
                if (Symerix.VmD.IsNull(N2)) return Symerix.VmD.c_dlt;
                return PmCover.金網重量.Normalize(WL2 * N2);
            }
        }
        public double 主ロープ数量
        {
            get
            {
                double l = this.l;
                if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                double Hl = this.Hl;
                if (Symerix.VmD.IsNull(Hl)) return Symerix.VmD.c_dlt;
                double Y = this.Y;
                if (Symerix.VmD.IsNull(Y)) return Symerix.VmD.c_dlt;
                double h = this.h;
                // A zero spacing is rejected here so the division Hl / h below cannot divide by
                // zero.
                if (Symerix.VmD.IsNull(h) || h == 0.0) return Symerix.VmD.c_dlt;

                // k is the number of horizontal rope runs, Hl / h + 1 rounded up to a whole
                // number. The total main rope length is two net heights, k spans and two Y
                // lengths. For example, Hl = 10, h = 3, l = 3 and Y = 1 give k = ceil(4.33) = 5,
                // so 20 + 15 + 2 = 37.
                double k = Symerix.ValueD.Fraction((Hl / h) + 1, Symerix.EFrac.Ceil, 0);
                return PmCover.主ロープ数量.Normalize(2 * Hl + k * l + 2 * Y);
            }
        }
        public double 主ロープ重量
        {
            get
            {
                // The unit weight is taken from the rope named WireropeName and multiplied by the
                // main rope length.
                double WL1 = this.Project.Wireropes.UnitWeight(this.WireropeName);
                if (Symerix.VmD.IsNull(WL1)) return Symerix.VmD.c_dlt;
                double N1 = 主ロープ数量;
                if (Symerix.VmD.IsNull(N1)) return Symerix.VmD.c_dlt;
                return PmCover.主ロープ重量.Normalize(WL1 * N1);
            }
        }
        public double 補助ロープ数量
        {
            get
            {
                double Hl = this.Hl;
                if (Symerix.VmD.IsNull(Hl)) return Symerix.VmD.c_dlt;
                // With reinforcing ropes, each of ceil(Hl / h) rows adds one span length to the
                // base length Hl. For example, Hl = 10, h = 3 and l = 3 give 4 rows and 10 + 12 =
                // 22; without the flag the length is just Hl.
                if (this.Flg横補強ロープ)
                {
                    double l = this.l;
                    if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                    double h = this.h;
                    if (Symerix.VmD.IsNull(h) || h == 0.0) return Symerix.VmD.c_dlt;

                    double k = Symerix.ValueD.Fraction(Hl / h, Symerix.EFrac.Ceil, 0);
                    return PmCover.補助ロープ数量.Normalize(Hl + l * k);
                }
                else
                {
                    return PmCover.補助ロープ数量.Normalize(Hl);
                }
            }
        }
        public double 補助ロープ重量
        {
            get
            {
                // Unlike the main rope, this unit weight comes from the rope named
                // WireropeSubName.
                double WL2 = this.Project.Wireropes.UnitWeight(WireropeSubName);
                if (Symerix.VmD.IsNull(WL2)) return Symerix.VmD.c_dlt;
                double N2 = 補助ロープ数量;
                if (Symerix.VmD.IsNull(N2)) return Symerix.VmD.c_dlt;
                return PmCover.補助ロープ重量.Normalize(WL2 * N2);
            }
        }
        public double Ws
        {
            get
            {
                double l = this.l;
                if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                double Ws_d = this.Ws_d;
                if (Symerix.VmD.IsNull(Ws_d)) return Symerix.VmD.c_dlt;
                // Snow load for one span, found as the snow load per unit times the span length l.
                return PmCover.Ws.Normalize(Ws_d * l);
            }
        }
        public double WI
        {
            get
            {
                double W1 = this.W1;
                if (Symerix.VmD.IsNull(W1)) return Symerix.VmD.c_dlt;
                double W2 = this.W2;
                if (Symerix.VmD.IsNull(W2)) return Symerix.VmD.c_dlt;
                double K = this.K;
                if (Symerix.VmD.IsNull(K)) return Symerix.VmD.c_dlt;

                // Snow starts at 0 and is only read when the snow flag is set, so a null Ws_d or l
                // blocks WI only when snow is considered.
                double Ws = 0.0;
                if (Flg雪荷重考慮)
                {
                    Ws = this.Ws;
                    if (Symerix.VmD.IsNull(Ws)) return Symerix.VmD.c_dlt;
                }

                // WI = (W1 + W2) × K + Ws. For example, W1 = 15, W2 = 20, K = 0.354 and no snow
                // give 12.39.
                return PmCover.WI.Normalize((W1 + W2) * K + Ws);
            }
        }

        public double F1
        {
            get
            {
                // F1 is the rope breaking load over the whole-net load WI. For example, Tb = 100
                // and WI = 12.39 give about 8.07.
                double Tb = this.Tb;
                if (Symerix.VmD.IsNull(Tb)) return Symerix.VmD.c_dlt;
                double WI = this.WI;
                if (Symerix.VmD.IsNull(WI)) return Symerix.VmD.c_dlt;
                return PmCover.F1.Normalize(Tb / WI);
            }
        }

        //--------------------------------------------
        // ＦＳ２用補正係数
        //--------------------------------------------
        public int 横ロープ開始段
        {
            get
            {
                // Returns the integer null marker VmI.c_lgn when the span count is null, or when
                // any of the first vspnum WnnTable entries is null. This check lets 横ロープ荷重3段 add
                // entries without testing them.
                double dvspnum = 縦スパン数;
                if (Symerix.VmD.IsNull(dvspnum)) return Symerix.VmI.c_lgn;
                int vspnum = (int)dvspnum;

                for (int iwnn = 0; iwnn < vspnum; iwnn++)
                {
                    if (Symerix.VmD.IsNull(WnnTable[iwnn])) return Symerix.VmI.c_lgn;
                }
                // With three spans or fewer, the single three-span band covers the net from the
                // top, so it starts at span 0.
                if (vspnum <= 3)
                {
                    // 計算スパン数が３段以下なら０段目で間違いない。
                    return 0;
                }
                // 横ロープ荷重が最大になる初段を求める
                double MaxLoad = double.MinValue;
                int P_i = Symerix.VmI.c_lgn;
                // Slides a three-span window over start indices 0 to vspnum − 3 and keeps the
                // start with the largest sum. Only a strictly greater sum replaces the kept one,
                // so ties keep the earlier start. For example, weights 1, 4, 2, 5, 1 give window
                // sums 7, 11 and 8, so the result is 1.
                for (int i = 0; i <= vspnum - 3; i++)
                {
                    double Load = 横ロープ荷重3段(i);
                    if (MaxLoad == double.MinValue)
                    {
                        // MaxLoadの初期化と最初の値
                        P_i = i;
                        MaxLoad = Load;
                    }
                    else if (Load > MaxLoad)
                    {
                        // 取りうる値の中でMaxの値を保存する。
                        P_i = i;
                        MaxLoad = Load;
                    }
                }
                
                return P_i;
            }
        }
        public double 横ロープ荷重3段(int wnnIndex)
        {
            // Adds up to three consecutive WnnTable entries starting at wnnIndex; with fewer than
            // three spans only that many are added. The caller must keep wnnIndex + count within
            // the table, which 横ロープ開始段 does by stopping at vspnum − 3.
            double lnumber = 縦スパン数;
            if (Symerix.VmD.IsNull(lnumber)) return Symerix.VmI.c_lgn;
            int Number = (int)lnumber;
            // A span count below one has nothing to add and gives the null marker.
            if (Number < 1) return Symerix.VmD.c_dlt;
            if (Number > 3) Number = 3;

            double ret = 0.0;
            // 行の計算
            for (int i = 0; i < Number; i++)
            {
                ret += WnnTable[i + wnnIndex];
            }
            return ret;
        }
        public double W1_d
        {
            get
            {
                // When the flag is set and the net has fewer than three spans, the whole-net W1 is
                // used instead of a three-span band.
                if ((Flg網全長3スパン未満時実際長) &&
                     (縦スパン数 < 3))
                {
                    double D1 = W1;
                    if (Symerix.VmD.IsNull(W1)) return Symerix.VmD.c_dlt;
                    return PmCover.W1_d.Normalize(D1);
                }
                else
                {
                    switch (Enum落石重量入力)
                    {
                        case ECover落石重量入力.単位面積重量入力:
                        case ECover落石重量入力.単位面積重量計算:
                            {
                                // もっとも単純な場合
                                double D1 = h;
                                if (Symerix.VmD.IsNull(D1)) return Symerix.VmD.c_dlt;
                                double D2 = l;
                                if (Symerix.VmD.IsNull(D2)) return Symerix.VmD.c_dlt;
                                double D3 = Wn;
                                if (Symerix.VmD.IsNull(D3)) return Symerix.VmD.c_dlt;
                                return PmCover.W1_d.Normalize(D3 * 3 * D1 * D2);
                            }
                        case ECover落石重量入力.スパン毎指定:
                            {
                                // ３段分の荷重の和を選定する。
                                int P_i = this.横ロープ開始段;
                                if (Symerix.VmI.IsNull(P_i)) return Symerix.VmD.c_dlt;

                                return PmCover.W1_d.Normalize(this.横ロープ荷重3段(P_i));
                            }
                    }
                    // Reached only for an input mode that none of the cases handles.
                    return Symerix.VmD.c_dlt;
                }
            }
        }
        public double W2_d
        {
            get
            {
                // Same rule as W1_d: with the flag set and fewer than three spans, the whole-net
                // self weight W2 is used.
                if ((Flg網全長3スパン未満時実際長) &&
                     (縦スパン数 < 3))
                {
                    double D1 = this.W2;
                    if (Symerix.VmD.IsNull(W2)) return Symerix.VmD.c_dlt;
                    return PmCover.W2.Normalize(D1);
                }
                double h = this.h;
                if (Symerix.VmD.IsNull(h)) return Symerix.VmD.c_dlt;
                double l = this.l;
                if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                double WN = this.WN;
                if (Symerix.VmD.IsNull(WN)) return Symerix.VmD.c_dlt;
                // Otherwise the self weight of a three-span band of height h: WN × 3 × h × l.
                return PmCover.W2_d.Normalize(WN * 3 * h * l);
            }
        }
        public double WII
        {
            get
            {
                // もっとも単純な場合
                double K = this.K;
                if (Symerix.VmD.IsNull(K)) return Symerix.VmD.c_dlt;
                double W1_d = this.W1_d;
                if (Symerix.VmD.IsNull(W1_d)) return Symerix.VmD.c_dlt;
                double W2_d = this.W2_d;
                if (Symerix.VmD.IsNull(W2_d)) return Symerix.VmD.c_dlt;

                // The snow term Ws_d × l is only added when the snow flag is set; otherwise both
                // parts stay 0 and nulls in them are not checked.
                double Ws_d = 0.0 ;
                double l = 0.0;
                if (Flg雪荷重考慮)
                {
                    Ws_d = this.Ws_d;
                    if (Symerix.VmD.IsNull(Ws_d)) return Symerix.VmD.c_dlt;
                    l = this.l;
                    if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                }

                // WII = K × (W1_d + W2_d) + Ws_d × l is the load carried by the horizontal rope
                // band.
                return PmCover.WII.Normalize(
                        K * (W1_d + W2_d) + Ws_d * l);
            }
        }
        public double ω
        {
            get
            {
                // もっとも単純な場合
                double WII = this.WII;
                if (Symerix.VmD.IsNull(WII)) return Symerix.VmD.c_dlt;
                double l = this.l;
                if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                return PmCover.ω.Normalize(WII / l);
            }
        }
        public double VA
        {
            get
            {
                double ω = this.ω;
                if (Symerix.VmD.IsNull(ω)) return Symerix.VmD.c_dlt;
                double l = this.l;
                if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                // The vertical end reaction is half the span load, ω × l / 2. For example, ω =
                // 3.333 and l = 3 give 5.
                return PmCover.VA.Normalize(ω * l / 2);
            }
        }
        public double f
        {
            get
            {
                double l = this.l;
                if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                // The sag is fixed at one tenth of the span length, so l = 3 gives f = 0.3.
                return PmCover.f.Normalize(l * 0.1);
            }
        }
        public double HA
        {
            get
            {
                double ω = this.ω;
                if (Symerix.VmD.IsNull(ω)) return Symerix.VmD.c_dlt;
                double l = this.l;
                if (Symerix.VmD.IsNull(l)) return Symerix.VmD.c_dlt;
                double f = this.f;
                if (Symerix.VmD.IsNull(f)) return Symerix.VmD.c_dlt;
                // The horizontal end force of a sagging span is ω × l² / (8f). Since f = 0.1 × l,
                // this reduces to 1.25 × ω × l; for ω = 3.333 and l = 3 it gives 12.5.
                return PmCover.VA.Normalize(ω * l * l / (8 * f));
            }
        }
        public double TA
        {
            get
            {
                double VA = this.VA;
                if (Symerix.VmD.IsNull(VA)) return Symerix.VmD.c_dlt;
                double HA = this.HA;
                if (Symerix.VmD.IsNull(HA)) return Symerix.VmD.c_dlt;
                // The end tension is the resultant of VA and HA, returned without normalizing. For
                // example, √(5² + 12.5²) ≈ 13.46.
                return Math.Sqrt(VA * VA + HA * HA);
            }
        }
        public double F2
        {
            get
            {
                // F2 is the rope breaking load over the end tension. For example, Tb = 100 and TA
                // = 13.46 give about 7.43.
                double Tb = this.Tb;
                if (Symerix.VmD.IsNull(Tb)) return Symerix.VmD.c_dlt;
                double TA = this.TA;
                if (Symerix.VmD.IsNull(TA)) return Symerix.VmD.c_dlt;
                return PmCover.F2.Normalize(Tb / TA);
            }
        }
        public double Tn
        {
            get
            {
                // Tn is the same per-length load ω, normalized with the Tn entry.
                double ω = this.ω;
                if (Symerix.VmD.IsNull(ω)) return Symerix.VmD.c_dlt;
                return PmCover.Tn.Normalize(ω);
            }
        }
       
        //--------------------------------------------
        // ＦＳ３用補正係数
        //--------------------------------------------
        public double F3
        {
            get
            {
                // F3 is the mesh tension over Tn; a missing mesh name or null ω makes it null.
                double Wa = this.Wa;
                if (Symerix.VmD.IsNull(Wa)) return Symerix.VmD.c_dlt;
                double Tn = this.Tn;
                if (Symerix.VmD.IsNull(Tn)) return Symerix.VmD.c_dlt;                
                return PmCover.F3.Normalize(Wa / Tn);
            }
        }
        //--------------------------------------------
        // 上端アンカー
        //--------------------------------------------
        public double Top
        {
            get { return m_Top; }
            set { m_Top = PmCover.Top.Normalize(value); }
        }
        public double SpanElevationU(int spanNo)
        {
            // Span numbers outside 0 to MAXNUMBER_VSPAN − 1 give the null marker.
            if (spanNo < 0 || spanNo >= MAXNUMBER_VSPAN)
            {
                return Symerix.VmD.c_dlt;
            }
            double Top = this.Top;
            if (Symerix.VmD.IsNull(Top))
            {
                return Symerix.VmD.c_dlt;
            }
            double h = this.h;
            if (Symerix.VmD.IsNull(h))
            {
                return Symerix.VmD.c_dlt;
            }
            // Elevation of the upper edge of a span, counted down from Top in steps of h. For
            // example, Top = 100, h = 2 and span 3 give 94.
            return Top - spanNo * h;
        }
        public int SpanNoFromElevation(double elev)
        {
            if (Symerix.VmD.IsNull(elev))
            {
                return Symerix.VmI.c_lgn;
            }
            double Top = this.Top;
            if (Symerix.VmD.IsNull(Top))
            {
                return Symerix.VmI.c_lgn;
            }
            double h = this.h;
            if (Symerix.VmD.IsNull(h))
            {
                return Symerix.VmI.c_lgn;
            }
            double Hl = this.Hl;
            if (Symerix.VmD.IsNull(Hl))
            {
                return Symerix.VmI.c_lgn;
            }
            // Accepts only elevations inside the net, from Top down to just above Top − Hl. For
            // example, with Top = 100 and Hl = 10, an elevation of 100 is span 0, while 90 is
            // rejected.
            if (elev > Top || elev <= Top - Hl)
            {
                return Symerix.VmI.c_lgn;
            }
            // The quotient is non-negative here, so the int cast rounds down. For example, Top =
            // 100, h = 2 and elev = 95 give 2.5, which becomes span 2.
            int spanNo = (int)((Top - elev) / h);
            if (spanNo < 0 || spanNo >= MAXNUMBER_VSPAN)
            {
                return Symerix.VmI.c_lgn;
            }
            return spanNo;
        }
        //--------------------------------------------
        // 落石の質量
        //--------------------------------------------
        public double[] WnnTable { get; set; } = new double[MAXNUMBER_VSPAN];
        /// <summary>
        /// IDs of the stones whose weights feed Wn in the computed unit-area mode. An ID listed
        /// twice is counted twice by CountWeightStone and SumWeightStone.
        /// </summary>
        public List<int> WeightStoneIds = new List<int>();
        /// <summary>
        /// Returns true only for the first listed match that is also a target in StoneIds and still
        /// exists in Project.Stones; an unlisted ID gives false.
        /// </summary>
        public bool IsExistWeightStone(int stoneId)
        {
            foreach (int id in WeightStoneIds)
            {
                if (id == stoneId)
                {
                    // ターゲットになっているか
                    if (StoneIds.IsTaget(stoneId) == false)
                    {
                        return false;
                    }
                    // 個物が存在するか
                    Stone wstone = Project.Stones.GetById(stoneId);
                    if (wstone == null)
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }
        public int CountWeightStone
        {
            get
            {
                // Counts listed IDs that are still targets and still exist; others are skipped, so
                // an empty list gives 0.
                int n = 0;
                foreach (int wstoneId in this.WeightStoneIds)
                {
                    if (this.StoneIds.IsTaget(wstoneId) == false)
                    {
                        continue;
                    }
                    // 個物が存在するか
                    Stone wstone = Project.Stones.GetById(wstoneId);
                    if (wstone == null)
                    {
                        continue;
                    }
                    n++;
                }
                return n;
            }
        }
        public double SumWeightStone
        {
            get
            {
                // Applies the same skipping as CountWeightStone. An empty list gives 0, but a null
                // weight on any counted stone makes the whole sum null rather than skipping it.
                double sum = 0.0;
                foreach (int wstoneId in this.WeightStoneIds)
                {
                    if (this.StoneIds.IsTaget(wstoneId) == false)
                    {
                        continue;
                    }
                    // 個物が存在するか
                    Stone wstone = Project.Stones.GetById(wstoneId);
                    if (wstone == null)
                    {
                        continue;
                    }

                    double weight = wstone.Weight;
                    if (Symerix.VmD.IsNull(weight)) return Symerix.VmD.c_dlt;

                    sum += weight;
                }
                return PmStone.Weight.Normalize(sum);
            }

        }
        //--------------------------------------------
        // 結果に関する部分
        //--------------------------------------------
        /// <summary>
        /// <para>ＦＳ1縦ロープ安全率の結果を返す</para>
        /// <para>縦ロープの安全性を検討する</para>
        /// <para>F1 ＞ 縦ロープ許容安全率</para>
        /// </summary>
        public EJudge 結果_縦ロープ安全率
        {
            get
            {
                // Judges F1 against 縦ロープ許容安全率, whatever the local variable is called. A value
                // equal to the allowance counts as Good, and a null on either side gives
                // Impossible.
                double F1 = this.F1;
                if (Symerix.VmD.IsNull(F1)) return EJudge.Impossible;
                double 横ロープ許容安全率 = this.縦ロープ許容安全率;
                if (Symerix.VmD.IsNull(横ロープ許容安全率)) return EJudge.Impossible;
                return F1 >= 横ロープ許容安全率 ? EJudge.Good : EJudge.NoGood;
            }
        }
        /// <summary>
        /// <para>ＦＳ２横ロープ安全率の結果を返す</para>
        /// <para>横ロープの安全性を検討する</para>
        /// <para>F2 ＞ 横ロープ許容安全率</para>
        /// </summary>
        public EJudge 結果_横ロープ安全率
        {
            get
            {
                // A value equal to the allowance counts as Good; a null F2 or a null allowance
                // gives Impossible.
                double F2 = this.F2;
                if (Symerix.VmD.IsNull(F2)) return EJudge.Impossible;
                double 横ロープ許容安全率 = this.横ロープ許容安全率;
                if (Symerix.VmD.IsNull(横ロープ許容安全率)) return EJudge.Impossible;

                return F2 >= 横ロープ許容安全率 ? EJudge.Good : EJudge.NoGood;
            }
        }
        /// <summary>
        /// <para>ＦＳ3金網安全率の結果を返す</para>
        /// <para>金網の安全性を検討する</para>
        /// <para>F3 ＞ 金網許容安全率</para>
        /// </summary>
        public EJudge 結果_金網安全率
        {
            get
            {
                // F3 equal to the allowance counts as Good; a null on either side gives
                // Impossible.
                double F3 = this.F3;
                if (Symerix.VmD.IsNull(F3)) return EJudge.Impossible;
                double 金網許容安全率 = this.金網許容安全率;
                if (Symerix.VmD.IsNull(金網許容安全率)) return EJudge.Impossible;

                return F3 >= 金網許容安全率 ? EJudge.Good : EJudge.NoGood;
            }
        }
        //--------------------------------------------
        // アンカーの自動選定
        //--------------------------------------------
        public void AutoAnchor(EautoAnchor automethod)
        {
            // For each of the four anchor areas, computes the anchor load and asks the rock or
            // soil anchor list for a name. The chosen name is stored only when it is non-empty, so
            // an area with a null load or no suitable anchor keeps its previous choice.
            Parts.AnchorAry anchorRock = Project.AnchorRock;
            Parts.AnchorAry anchorSand = Project.AnchorSand;
            ModelAnchorSet anchors = GetAnchors();
            double 割増係数 = anchors.許容応力割増係数;
            // If either rock factor is null, nothing is selected or changed, including the soil
            // anchors.
            if (Symerix.VmD.IsNull(割増係数)) return;
            double 低減係数 = anchors.岩部低減係数;
            if (Symerix.VmD.IsNull(低減係数)) return;

            // 横・岩盤
            double load横岩盤 = アンカ荷重(EanchorAreaDetail.横岩盤);
            string name横岩盤 = string.Empty;
            if (Symerix.VmD.IsNotNull(load横岩盤))
            {
                name横岩盤 = anchorRock.CoverAutoAnchor(EanchorAreaDetail.横岩盤, load横岩盤, 割増係数, 低減係数);
                if (name横岩盤.Length > 0)
                {
                    anchors[EanchorAreaDetail.横岩盤].AnchorName = name横岩盤;
                }
            }
            // 横・土中
            double load横土中 = アンカ荷重(EanchorAreaDetail.横土中);
            if (Symerix.VmD.IsNotNull(load横土中))
            {
                // Soil anchors are chosen with both factors fixed at 1.0, while rock anchors use
                // the set's increase and reduction factors.
                string name横土中 = anchorSand.CoverAutoAnchor(EanchorAreaDetail.横土中, load横土中, 1.0, 1.0);
                if (name横土中.Length > 0)
                {
                    anchors[EanchorAreaDetail.横土中].AnchorName = name横土中;
                }
            }
            // 縦・岩盤
            double load縦岩盤 = アンカ荷重(EanchorAreaDetail.縦岩盤);
            string name縦岩盤 = string.Empty;
            if (Symerix.VmD.IsNotNull(load縦岩盤))
            {
                name縦岩盤 = anchorRock.CoverAutoAnchor(EanchorAreaDetail.縦岩盤, load縦岩盤, 割増係数, 低減係数);
                if (name縦岩盤.Length > 0)
                {
                    anchors[EanchorAreaDetail.縦岩盤].AnchorName = name縦岩盤;
                }
            }
            // 縦・土中
            double load縦土中 = アンカ荷重(EanchorAreaDetail.縦土中);
            if (Symerix.VmD.IsNotNull(load縦土中))
            {
                string name縦土中 = anchorSand.CoverAutoAnchor(EanchorAreaDetail.縦土中, load縦土中, 1.0, 1.0);
                if (name縦土中.Length > 0)
                {
                    anchors[EanchorAreaDetail.縦土中].AnchorName = name縦土中;
                }
            }

            // Only the same-selection method goes on to match the two rock anchors; other methods
            // keep the choices made above.
            if (automethod != EautoAnchor.同一選択) return;

            // 岩盤用は横と縦で能力の大きい方にそろえる
            if (name横岩盤.Length > 0 && name縦岩盤.Length > 0)
            {
                // Both rock anchors must have been chosen in this call and both must be found by
                // name before they are compared.
                Parts.Anchor anchor横 = Case.Project.AnchorRock.GetAtName(name横岩盤);
                Parts.Anchor anchor縦 = Case.Project.AnchorRock.GetAtName(name縦岩盤);
                if (anchor横 != null && anchor縦 != null)
                {
                    double τ横 = anchor横.τ(割増係数, 低減係数);
                    double τ縦 = anchor縦.τ(割増係数, 低減係数);
                    if (!Symerix.VmD.IsNull(τ横) && !Symerix.VmD.IsNull(τ縦))
                    {
                        // Both rock areas end up with the anchor of larger capacity τ; when the
                        // two capacities are equal, the vertical area takes the horizontal one.
                        if (τ横 < τ縦)
                        {
                            anchors[EanchorAreaDetail.横岩盤].AnchorName = anchors[EanchorAreaDetail.縦岩盤].AnchorName;
                            return;
                        }
                        anchors[EanchorAreaDetail.縦岩盤].AnchorName = anchors[EanchorAreaDetail.横岩盤].AnchorName;
                    }
                }
            }
        }
        //--------------------------------------------
        //実装
        //--------------------------------------------
        public Model.AnchorRatio AnchorRatio
        {
            // Replaced by a clone in CopyFrom, and cleared and loaded in place by Clear and Load.
            // CostUpdate uses it to split anchor counts into rock and soil.
            get;
            protected set;
        } = new Model.AnchorRatio();
        //コンストラクター
        public ModelCover(int id, Case _case) : base(id, _case)
        {
            // Running Clear here sets every input to its PmCover default and creates Anchorbolts
            // and the WnnTable contents before any getter or Load is used.
            Clear();
        }
        public override void Clear()
        {
            // Resets the base part first, then every field of this model.
            base.Clear();
            //--------------------------------------
            // 自重荷重計算に関してのクリア
            //--------------------------------------
            Enum自重計算 = PmCover.Enum自重計算.Initial;
            //--------------------------------------
            // 横ロープ補強ロープの部分のクリア
            //--------------------------------------
            Flg横補強ロープ = PmCover.Flg横補強ロープ.Initial;
            //--------------------------------------
            // 落石に関する部分
            // 個物の重量に関する部分
            //--------------------------------------
            WN_i = PmCover.WN.Initial;
            //--------------------------------------
            // 法線方向高さ
            //--------------------------------------
            Hl = PmCover.Hl.Initial;
            //--------------------------------------
            // 傾斜角
            //--------------------------------------
            θs = PmCover.θs.Initial;
            //--------------------------------------
            // スパン長
            //--------------------------------------
            l = PmCover.l.Initial;
            //--------------------------------------
            // 縦ロープ間隔
            //--------------------------------------
            h = PmCover.h.Initial;
            //--------------------------------------
            // 上端アンカーと斜面の距離
            //--------------------------------------
            Y = PmCover.Y.Initial;

            //--------------------------------------
            // 金網名称クリア
            //--------------------------------------
            WiremeshName = PmCover.WiremeshName.Initial;

            //--------------------------------------
            // ここは主ロープで。
            //--------------------------------------
            WireropeName = PmCover.WireropeName.Initial;

            //--------------------------------------
            // 補助(支承)ロープ名称のクリア
            //--------------------------------------
            WireropeSubName = PmCover.WireropeSubName.Initial;

            //--------------------------------------
            // 網全長3スパン未満時実際長のクリア
            //--------------------------------------
            Flg網全長3スパン未満時実際長 = PmCover.Flg網全長3スパン未満時実際長.Initial;

            //--------------------------------------
            // 落石重量に関する部分
            // 単位面積重量に関する部分
            //--------------------------------------
            Enum落石重量入力 = PmCover.Enum落石重量入力.Initial;
            Wn_i = PmCover.Wn.Initial;
            //--------------------------------------
            // 雪荷重に関する部分
            //--------------------------------------
            Flg雪荷重考慮 = PmCover.Flg雪荷重考慮.Initial;
            Ws_d = PmCover.Ws_d.Initial;

            // Every per-span weight starts as the null marker, so per-span mode gives null results
            // until each counted span is entered.
            for (int i = 0; i < MAXNUMBER_VSPAN; i++)
            {
                WnnTable[i] = Symerix.VmD.c_dlt;
            };

            //--------------------------------------
            // 網安全率に関する部分
            //--------------------------------------
            横ロープ許容安全率 = PmCover.横ロープ許容安全率.Initial;
            縦ロープ許容安全率 = PmCover.縦ロープ許容安全率.Initial;
            金網許容安全率 = PmCover.金網許容安全率.Initial;

            //--------------------------------------
            // アンカーボルトの限界引抜抵抗力のクリア
            //--------------------------------------

            Anchorbolts = new ModelAnchorSet(Project, EanchorPattern.縦横);
            Anchorbolts.岩部低減係数 = 0.7;
            Anchorbolts.許容応力割増係数 = 1.5;
            Anchorbolts.岩部低減係数 = 0.7;
            Anchorbolts[EanchorAreaDetail.縦岩盤].τpa = PmAnchorBolt.τpa.Initial;
            Anchorbolts[EanchorAreaDetail.横岩盤].τpa = PmAnchorBolt.τpa.Initial;

            //--------------------------------------
            // 上端アンカー
            //--------------------------------------
            Top = PmCover.Top.Initial;
            //--------------------------------------
            // 落石重量
            //--------------------------------------
            WeightStoneIds.Clear();
            //--------------------------------------
            // アンカーの配分
            //--------------------------------------
            AnchorRatio.Clear();
        }
        public override int GetHashCode()
        {
            // Combines each field into the running value by hashing a (previous, field) tuple, so
            // the order of fields, table entries and stone IDs all affect the result. The computed
            // Wn is hashed rather than the typed Wn_i.
            int ret = base.GetHashCode();
            ret = (ret, Enum自重計算).GetHashCode();
            ret = (ret, Flg横補強ロープ).GetHashCode();
            ret = (ret, WN_i).GetHashCode();
            ret = (ret, Hl).GetHashCode();
            ret = (ret, θs).GetHashCode();
            ret = (ret, l).GetHashCode();
            ret = (ret, h).GetHashCode();
            ret = (ret, Y).GetHashCode();
            ret = (ret, WiremeshName).GetHashCode();
            ret = (ret, WireropeName).GetHashCode();
            ret = (ret, WireropeSubName).GetHashCode();
            ret = (ret, Flg網全長3スパン未満時実際長).GetHashCode();
            ret = (ret, Enum落石重量入力).GetHashCode();
            ret = (ret, Wn).GetHashCode();
            ret = (ret, Flg雪荷重考慮).GetHashCode();
            ret = (ret, Ws_d).GetHashCode();
            for (int iw = 0; iw < MAXNUMBER_VSPAN; iw++)
            {
                ret = (ret, WnnTable[iw]).GetHashCode();
            }
            ret = (ret, 横ロープ許容安全率).GetHashCode();
            ret = (ret, 縦ロープ許容安全率).GetHashCode();
            ret = (ret, 金網許容安全率).GetHashCode();
            ret = (ret, Anchorbolts).GetHashCode();
            ret = (ret, AnchorRatio).GetHashCode();
            ret = (ret, Top).GetHashCode();
            foreach (var w in WeightStoneIds)
            {
                ret = (ret, w).GetHashCode();
            }
            return ret;
        }
        public void CopyFrom(ModelCover fm)
        {
            // Copies the base part first. Every assignment below goes through the setters, so
            // numeric values are normalized again.
            CopyBase(fm);

            //--------------------------------------
            // 自重荷重計算に関してのコピー
            //--------------------------------------
            Enum自重計算 = fm.Enum自重計算;
            Flg横補強ロープ = fm.Flg横補強ロープ;
            WN_i = fm.WN_i;

            // -----------------
            // 仕様に関する部分
            // -----------------
            // ――鋼材および使用するロープ―――
            WiremeshName = (string)fm.WiremeshName.Clone();
            WireropeName = (string)fm.WireropeName.Clone();
            WireropeSubName = (string)fm.WireropeSubName.Clone();

            // -----------------
            // 寸法に関する部分
            // -----------------

            // 金網高さ
            Hl = fm.Hl;
            // 傾斜角
            θs = fm.θs;
            // スパン長
            l = fm.l;
            // 縦ロープ間隔
            h = fm.h;
            // 上端アンカーと斜面の距離
            Y = fm.Y;

            //--------------------------------------
            // 網全長3スパン未満時実際長に関してのコピー
            //--------------------------------------
            Flg網全長3スパン未満時実際長 = fm.Flg網全長3スパン未満時実際長;

            //--------------------------------------
            // 落石重量入力に関してのコピー
            //--------------------------------------
            Enum落石重量入力 = fm.Enum落石重量入力;
            Wn_i = fm.Wn_i;

            // -----------------
            // 荷重低減に関する部分
            // -----------------
            // 積雪の有無
            Flg雪荷重考慮 = fm.Flg雪荷重考慮;

            // 単位面積あたりの雪の荷重
            Ws_d = fm.Ws_d;

            // 落石重量に関する部分
            for (int i= 0; i < MAXNUMBER_VSPAN; i++)
            {
                // Copies element by element into this model's own array, so the two models do not
                // share WnnTable.
                WnnTable[i] = fm.WnnTable[i];
            }

            //--------------------------------------
            // 網安全率コピー
            //--------------------------------------
            横ロープ許容安全率 = fm.横ロープ許容安全率;
            縦ロープ許容安全率 = fm.縦ロープ許容安全率;
            金網許容安全率 = fm.金網許容安全率;

            //--------------------------------------
            // アンカーボルトの限界引抜抵抗力のコピー
            //--------------------------------------
            Anchorbolts = (ModelAnchorSet)fm.Anchorbolts.Clone();
            AnchorRatio = (Model.AnchorRatio)fm.AnchorRatio.Clone();
            //--------------------------------------
            // 上端アンカー
            //--------------------------------------
            Top = fm.Top;

            //--------------------------------------
            // 落石重量
            //--------------------------------------
            WeightStoneIds.Clear();
            foreach (int wstoneId in fm.WeightStoneIds)
            {
                WeightStoneIds.Add(wstoneId);
            }
        }
        //--------------------------------------------
        // ファイル照査用の関数
        //--------------------------------------------
        #region 破綻チェック用

        /**
        * <summary>補助ロープと金網部材を比較し、組合せが妥当か調べる。</summary>
        * @return true（OK） or false（破綻してるとき）
            * @note ファイル照査用の関数
            */
        public bool CheckMeshAndRope()
        {
            //--------------------------
            // 空値なら良い
            //--------------------------
            if (CheckEmptyMeshAndRope()) return true;

            //--------------------------
            // 空値を許さない
            //--------------------------
            switch (WiremeshName)
            {
                case "線径3.2mm":
                    if (WireropeName == "3×7 G/O 16φ" &&
                        WireropeSubName == "3×7 G/O 12φ")
                    {
                        return true;
                    }
                    break;
                case "線径4.0mm":
                    if (WireropeName == "3×7 G/O 16φ" &&
                        WireropeSubName == "3×7 G/O 12φ")
                    {
                        return true;
                    }
                    break;
                case "線径2.6mm":
                    if (WireropeName == "3×7 G/O 12φ" &&
                        WireropeSubName == "3×7 G/O 12φ")
                    {
                        return true;
                    }
                    break;
                default:
                    return false;
            }
            return false;
        }
        /**
         * <summary>補助ロープと金網部材を比較し、入力値が空値かどうか</summary>
         * @return	true（空値） or false（値が入力されている）
         * @note ファイル照査用の関数
         */
        public bool CheckEmptyMeshAndRope()
        {
            // Returns true only when all three names are empty; the first non-empty name ends the
            // check with false.
            if (WiremeshName.Length > 0)
            {
                return false;
            }
            if (WireropeName.Length > 0)
            {
                return false;
            }
            if (WireropeSubName.Length > 0)
            {
                return false;
            }
            return true;
        }

        #endregion
        #region セーブロードClose
        public override void Save(BinaryWriter bw)
        {
            // Writes the base part first; the field order below must match Load exactly, or every
            // later value is read into the wrong field.
            base.Save(bw);
            //--------------------------------------
            // 自重荷重計算に関しての書き込み
            //--------------------------------------
            bw.Write((int)Enum自重計算);
            //--------------------------------------
            // 横ロープ補強ロープの部分の書き込み
            //--------------------------------------
            bw.Write(Flg横補強ロープ);
            //--------------------------------------
            // 落石に関する部分
            // 個物の重量に関する部分
            //--------------------------------------
            bw.Write(WN_i);
            //--------------------------------------
            // 法線方向高さ
            //--------------------------------------
            bw.Write(Hl);
            //--------------------------------------
            // 傾斜角
            //--------------------------------------
            bw.Write(θs);
            //--------------------------------------
            // スパン長
            //--------------------------------------
            bw.Write(l);
            //--------------------------------------
            // 縦ロープ間隔
            //--------------------------------------
            bw.Write(h);
            //--------------------------------------
            // 上端アンカーと斜面の距離
            //--------------------------------------
            bw.Write(Y);

            //--------------------------------------
            // 金網名称の書き込み
            //--------------------------------------
            bw.Write(WiremeshName);

            //--------------------------------------
            // 主(吊:縦)ロープ名称の書き込み
            //--------------------------------------
            bw.Write(WireropeName);

            //--------------------------------------
            // 補助(支承)ロープ名称の書き込み
            //--------------------------------------
            bw.Write(WireropeSubName);

            //--------------------------------------
            // 網全長3スパン未満時実際長の書き込み
            //--------------------------------------
            bw.Write(Flg網全長3スパン未満時実際長);

            //--------------------------------------
            // 落石重量入力に関しての書き込み
            //--------------------------------------
            bw.Write((int)Enum落石重量入力);
            //--------------------------------------
            // 単位面積重量に関する部分
            //--------------------------------------
            bw.Write(Wn_i);
            //--------------------------------------
            // 雪荷重に関する部分の書き込み
            //--------------------------------------
            bw.Write(Flg雪荷重考慮);
            //--------------------------------------
            // 単位面積あたりの雪の荷重
            //--------------------------------------
            bw.Write(Ws_d);
            //--------------------------------------
            // 落石重量に関する部分
            //--------------------------------------
            for (int i= 0; i < MAXNUMBER_VSPAN; i++)
            {
                // All MAXNUMBER_VSPAN entries are written whatever the span count, so the file
                // layout does not depend on Hl or h.
                bw.Write(WnnTable[i]);
            };

            //--------------------------------------
            // 網安全率に関する部分
            //--------------------------------------
            bw.Write(横ロープ許容安全率);
            bw.Write(縦ロープ許容安全率);
            bw.Write(金網許容安全率);

            //--------------------------------------
            // アンカーボルトの負担する引抜抵抗力
            //--------------------------------------
            Anchorbolts.Save(bw);
            AnchorRatio.Save(bw);

            //--------------------------------------
            // 上端アンカーの書き込み
            //--------------------------------------
            bw.Write(Top);
            //--------------------------------------
            // 落石重量の書き込み
            //--------------------------------------
            int id = WeightStoneIds.Count;
            // The ID count is written before the IDs so that Load knows how many integers to read.
            bw.Write(id);
            for (int i = 0; i < id; i++)
            {
                int wstoneId = WeightStoneIds[i];
                bw.Write(wstoneId);
            }
        }
        public override void Load(BinaryReader br, int ver)
        {
            // Reads in the same order as Save; the setters normalize each loaded value.
            base.Load(br, ver);

            //--------------------------------------
            // 自重荷重計算に関しての読み込み
            //--------------------------------------
            Enum自重計算 = (ECover自重計算)br.ReadInt32();
            //--------------------------------------
            // 横ロープ補強ロープの部分の読み込み
            //--------------------------------------
            Flg横補強ロープ = br.ReadBoolean();
            //--------------------------------------
            // 落石に関する部分
            // 個物の重量に関する部分
            //--------------------------------------
            WN_i = br.ReadDouble();
            //--------------------------------------
            // 法線方向高さ
            //--------------------------------------
            Hl = br.ReadDouble();
            //--------------------------------------
            // 傾斜角
            //--------------------------------------
            θs = br.ReadDouble();
            //--------------------------------------
            // スパン長
            //--------------------------------------
            l = br.ReadDouble();
            //--------------------------------------
            // 縦ロープ間隔
            //--------------------------------------
            h = br.ReadDouble();
            //--------------------------------------
            // 上端アンカーと斜面の距離
            //--------------------------------------
            Y = br.ReadDouble();

            //--------------------------------------
            // 金網名称の読み込み
            //--------------------------------------
            WiremeshName = br.ReadString();

            //--------------------------------------
            // 主(吊:縦)ロープ名称の読み込み
            //--------------------------------------
            WireropeName = br.ReadString();

            //--------------------------------------
            // 補助(支承)ロープ名称の読み込み
            //--------------------------------------
            WireropeSubName = br.ReadString();

            //--------------------------------------
            // 網全長3スパン未満時実際長の読み込み
            //--------------------------------------
            Flg網全長3スパン未満時実際長 = br.ReadBoolean();

            //--------------------------------------
            // 落石重量入力に関しての読み込み
            //--------------------------------------
            Enum落石重量入力 = (ECover落石重量入力)br.ReadInt32();
            //--------------------------------------
            // 単位面積重量に関する部分
            //--------------------------------------
            Wn_i = br.ReadDouble();
            //--------------------------------------
            // 雪荷重に関する部分の読み込み
            //--------------------------------------
            Flg雪荷重考慮 = br.ReadBoolean();
            //--------------------------------------
            // 単位面積あたりの雪の荷重
            //--------------------------------------
            Ws_d = br.ReadDouble();
            //--------------------------------------
            // 落石重量に関する部分
            //--------------------------------------
            for (int i = 0; i < MAXNUMBER_VSPAN; i++)
            {
                WnnTable[i] = br.ReadDouble();
            };

            //--------------------------------------
            // 網安全率に関する部分
            //--------------------------------------
            横ロープ許容安全率 = br.ReadDouble();
            縦ロープ許容安全率 = br.ReadDouble();
            金網許容安全率 = br.ReadDouble();

            //--------------------------------------
            // アンカーボルトの負担する引抜抵抗力
            //--------------------------------------
            Anchorbolts.Load(br, ver);
            AnchorRatio.Load(br, ver);
            //--------------------------------------
            // 上端アンカー
            //--------------------------------------
            Top = br.ReadDouble();
            //--------------------------------------
            // 落石重量の読み込み
            //--------------------------------------
            int id = br.ReadInt32();
            // IDs are appended to the current list, so it must be empty beforehand, as it is after
            // Clear.
            for (int i = 0; i < id; i++)
            {
                int wstoneId = br.ReadInt32();
                WeightStoneIds.Add(wstoneId);
            }
        }
        #endregion

        //----------------------------------------------
        // ここから下は工種固有
        //----------------------------------------------
        #region GetAnchors
        /**
        * <summary>アンカー配置を取得する。</summary>
        * <returns>アンカーボルトの組</returns> */
        public ModelAnchorSet GetAnchors()
        {
            // Returns the model's own set rather than a copy; AutoAnchor changes anchor names
            // through it.
            return Anchorbolts;
        }
        #endregion
        #region 覆式3ロープからModel.IanchorBoltSetのために追加
        /// <summary>吊ロープ...棒状アンカー※逆支柱式、門型式での定義。省略可能。</summary>
        /// <returns>知らないメソッドが呼ばれました</returns>
        public double 吊ロープ破断荷重()
        {
            // Throws on every call, so callers must not ask this model for a suspension-rope
            // value.
            throw new Exception("ModelCover.吊ロープ破断荷重()");
        }
        /// <summary>横ロープ...アンカー中央</summary>
        public double 横ロープ破断荷重()
        {
            // The horizontal and vertical ropes report the same breaking load Tb.
            return Tb;
        }
        /// <summary>縦ロープ...上端アンカー</summary>
        public double 縦ロープ破断荷重()
        {
            return Tb;
        }
        /// <summary>吊ロープ...棒状アンカー※逆支柱式、門型式での定義。省略可能。</summary>
        /// <returns>知らないメソッドが呼ばれました</returns>
        public double 吊ロープ安全率_入力値()
        {
            // Throws on every call, like the suspension-rope breaking load.
            throw new Exception("ModelCover.吊ロープ安全率_入力値()");
        }
        /// <summary>アンカー中央に横ロープを設置する場合。</summary>
        public double 横ロープ安全率_入力値()
        {
            return 横ロープ許容安全率;
        }
        /// <summary>上端アンカーにロープを設置する場合</summary>
        public double 縦ロープ安全率_入力値()
        {
            return 縦ロープ許容安全率;
        }
        public EloadType GetLoadType(EanchorAreaDetail areaDetail)
        {
            // The load type is looked up by the area's integer enum value.
            return Anchorbolts.LoadType[(int)areaDetail];
        }
        public void SetLoadType(EanchorAreaDetail areaDetail,EloadType loadtype)
        {
            //新条件に差し代える
            Anchorbolts.LoadType[(int)areaDetail] = loadtype;
        }
        /// <summary>アンカー荷重最大（覆式の荷重は岩塊によらない）</summary>
        public double アンカ荷重_最大(EanchorAreaDetail areaDetail)
        {
            return アンカ荷重(areaDetail);
        }
        public double アンカ荷重(EanchorAreaDetail areaDetail)
        {
            // The area picks which allowable factor and which tension to use, and the load type
            // stored for that area picks between them.
            EloadType idx = Anchorbolts.LoadType[(int)areaDetail];
            switch (areaDetail)
            {
                case EanchorAreaDetail.横岩盤:
                    switch (idx)
                    {
                        // Breaking mode divides the rope breaking load by the allowable
                        // horizontal-rope factor. For example, Tb = 100 and a factor of 2.5 give
                        // 40.
                        case EloadType.Breaking:
                            {
                                double B = Tb;
                                if (Symerix.VmD.IsNull(B)) return Symerix.VmD.c_dlt;
                                double s = 横ロープ安全率_入力値();
                                if (Symerix.VmD.IsNull(s)) return Symerix.VmD.c_dlt;
                                return PmAnchorBolt.アンカ荷重.Normalize(B / s);
                            }
                        // Tension mode on horizontal areas uses the span end tension TA.
                        case EloadType.Tension:
                            {
                                double T = TA;
                                if (Symerix.VmD.IsNull(T)) return Symerix.VmD.c_dlt;
                                return PmAnchorBolt.アンカ荷重.Normalize(T);
                            }
                    }
                    break;

                case EanchorAreaDetail.横土中:
                    switch (idx)
                    {
                        case EloadType.Breaking:
                            {
                                double B = Tb;
                                if (Symerix.VmD.IsNull(B)) return Symerix.VmD.c_dlt;
                                double s = 横ロープ安全率_入力値();
                                if (Symerix.VmD.IsNull(s)) return Symerix.VmD.c_dlt;
                                return PmAnchorBolt.アンカ荷重.Normalize(B / s);
                            }
                        case EloadType.Tension:
                            {
                                double T = TA;
                                if (Symerix.VmD.IsNull(T)) return Symerix.VmD.c_dlt;
                                return PmAnchorBolt.アンカ荷重.Normalize(T);
                            }
                    }
                    break;

                case EanchorAreaDetail.縦岩盤:
                    switch (idx)
                    {
                        case EloadType.Breaking:
                            {
                                double B = Tb;
                                if (Symerix.VmD.IsNull(B)) return Symerix.VmD.c_dlt;
                                // Vertical areas divide by the allowable vertical-rope factor
                                // instead.
                                double s = 縦ロープ安全率_入力値();
                                if (Symerix.VmD.IsNull(s)) return Symerix.VmD.c_dlt;
                                return PmAnchorBolt.アンカ荷重.Normalize(B / s);
                            }
                        case EloadType.Tension:
                            {
                                // Tension mode on vertical areas uses the whole-net load WI.
                                double WI = this.WI;
                                if (Symerix.VmD.IsNull(WI)) return Symerix.VmD.c_dlt;
                                return PmAnchorBolt.アンカ荷重.Normalize(WI);
                            }
                    }
                    break;
                case EanchorAreaDetail.縦土中:
                    switch (idx)
                    {
                        case EloadType.Breaking:
                            {
                                double B = Tb;
                                if (Symerix.VmD.IsNull(B)) return Symerix.VmD.c_dlt;
                                double s = 縦ロープ安全率_入力値();
                                if (Symerix.VmD.IsNull(s)) return Symerix.VmD.c_dlt;
                                return PmAnchorBolt.アンカ荷重.Normalize(B / s);
                            }
                        case EloadType.Tension:
                            {
                                double WI = this.WI;
                                if (Symerix.VmD.IsNull(WI)) return Symerix.VmD.c_dlt;
                                return PmAnchorBolt.アンカ荷重.Normalize(WI);
                            }
                    }
                    break;
            }
            // Reached for any other area, or for a load type other than Breaking and Tension, and
            // throws.
            throw new Exception("ModelCover.アンカ荷重");
        }
        public double 作用力(EanchorAreaDetail areaDetail)
        {
            return アンカ荷重(areaDetail);
        }

        public EJudge 結果_アンカ破断(EanchorAreaDetail areaDetail)
        {
            // Nullだったら照査対象外
            if (Anchorbolts[areaDetail] == null) return EJudge.Unnecessary;

            // アンカー荷重が計算不能だったら照査不能
            double t = アンカ荷重(areaDetail);
            if (Symerix.VmD.IsNull(t)) return EJudge.Impossible;

            // アンカー能力が計算不能だったら照査不能
            double tau = Anchorbolts[areaDetail].τ;
            if (Symerix.VmD.IsNull(tau)) return EJudge.Impossible;

            // 大小比較して結果を作る
            return t <= tau ? EJudge.Good : EJudge.NoGood;
        }
        /// <summary>アンカーの引抜検討の結果を返す。</summary>
        public EJudge 結果_アンカ引抜()
        {
            return Anchorbolts.結果_引抜検討(this);
        }

        #endregion
        /// <summary>新しい荷重記号を返す。</summary>
        public string 張力記号(EanchorArea area)
        {
            // Horizontal and suspension areas share one symbol string and the vertical area gets
            // another; any other area gets an empty string.
            switch (area)
            {
                case EanchorArea.横:
                case EanchorArea.吊:
                    return "Ｔ`{_|Ａ}";
                case EanchorArea.縦:
                    return "Ｗ`{_|Ｉ}";
            }
            return string.Empty;
        }
        //--------------------------------------------
        // 統計情報の計算
        //--------------------------------------------
        #region 積算情報に関する部分
        /// <summary>金網面積の計算</summary>
        /// <return>金網面積</return>
        public double Cost金網面積
        {
            get
            {
                double 金網面積;
                // Needs both the cost length and Hl. The area Hl × length is rounded up to one
                // decimal place; for example, Hl = 10 and length 25.34 give 253.4.
                if (Symerix.VmD.IsNotNull(m_cost.Length))
                {
                    if (Symerix.VmD.IsNotNull(Hl))
                    {
                        // 金網高さ Hl と延長から面積を求める。
                        金網面積 = Symerix.ValueD.Fraction(Hl * m_cost.Length, Symerix.EFrac.Ceil,1);
                    }
                    else return Symerix.VmD.c_dlt;
                }
                else
                {
                    return Symerix.VmD.c_dlt;
                }

                return 金網面積;
            }
        }

        /// <summary>横本数の計算</summary>
        /// <return>横本数</return>
        public double Cost横本数
        {
            get
            {
                double 横本数;
                if (Symerix.VmD.IsNotNull(Hl))
                {
                    // A null h or a non-positive l gives the null marker.
                    if (!Symerix.VmD.IsNotNull(h) || l <= 0)
                    {
                        return Symerix.VmD.c_dlt;
                    }

                    // 金網高さ Hl を 縦ロープ間隔 h で配分する。
                    // Hl / h
                    横本数 = Symerix.ValueD.Fraction(Hl / h, Symerix.EFrac.Ceil,0) + 1;
                }
                else
                {
                    return Symerix.VmD.c_dlt;
                }

                return 横本数;
            }
        }
        /// <summary>縦本数の計算</summary>
        /// <return>縦本数</return>
        public double Cost縦本数
        {
            get
            {
                double 縦本数;
                if (Symerix.VmD.IsNotNull(m_cost.Length))
                {
                    if (!Symerix.VmD.IsNotNull(l) || l <= 0)
                    {
                        return Symerix.VmD.c_dlt;
                    }

                    // 延長を スパン長 l で配分する。

                    縦本数 = Symerix.ValueD.Fraction(m_cost.Length / l, Symerix.EFrac.Ceil,0) + 1;
                }
                else
                {
                    return Symerix.VmD.c_dlt;
                }

                return 縦本数;
            }
        }
        /// <summary>ワイヤーグリップ個数の計算</summary>
        /// <return>ワイヤーグリップ個数</return>
        public double Costワイヤグリップ個数
        {
            get
            {
                double ワイヤーグリップ個数;
                double 横本数 = Cost横本数;
                if (Symerix.VmD.IsNull(横本数)) return Symerix.VmD.c_dlt;
                double 縦本数 = Cost縦本数 ;
                if (Symerix.VmD.IsNull(縦本数)) return Symerix.VmD.c_dlt;
                // Counts four grips per rope in each direction. For example, 5 horizontal and 10
                // vertical ropes give 60.
                ワイヤーグリップ個数 = 横本数 * 4 + 縦本数 * 4;
                return ワイヤーグリップ個数;
            }
        }

        /// <summary>
        /// 建設コスト
        /// </summary>
        public override void CostCreate()
        {
            // 単価
            // 条件の上準備を行う。
            m_cost.PreCreate();

            // 金網
            string 金網単価名 = string.Empty;

            // The mesh price name depends on the area condition; any other condition leaves it
            // empty.
            switch (m_cost.Condition.金網面積)
            {
                case Estimate.E金網面積.以上500m2:
                    金網単価名 = "500m2以上";
                    break;
                case Estimate.E金網面積.未満500m2:
                    金網単価名 = "500m2未満";
                    break;
            }

            // 条件をつけてリストにそろえる
            Estimate.PriceList list = m_cost.AutoList;
            Estimate.PrRow prrow;

            // 金網としてとりうる値は　線径2.6mm、線径3.2mm、線径4.0mm

            prrow = new Estimate.PrRow(Estimate.EprRowKind.Item)
            {
                ClassName = "落石防護網工",
                TypeName = "金網・ロープ設置"
            };
            // Row 0 is the mesh. CostUpdate writes quantities by row position, so the order in
            // which rows are added here must stay 0 mesh, 1 horizontal rock, 2 vertical rock, 3
            // horizontal soil, 4 vertical soil, then the subtotal.
            prrow.WriteWithItemCond(Project.UnitTable, WiremeshName, 金網単価名);

            list.Add(prrow);

            // アンカー
            prrow = new Estimate.PrRow(Estimate.EprRowKind.Item)
            {
                ClassName = "落石防護網工",
                TypeName = "アンカー設置"
            };
            prrow.WriteWithItemCond(Project.UnitTable, Anchorbolts[EanchorAreaDetail.横岩盤].AnchorName, 金網単価名);
            // TypeName and Comment are changed only after WriteWithItemCond has filled the row.
            prrow.TypeName = "アンカー設置(横)";
            prrow.Comment = "岩盤用";
            list.Add(prrow);

            prrow = new Estimate.PrRow(Estimate.EprRowKind.Item)
            {
                ClassName = "落石防護網工",
                TypeName = "アンカー設置"
            };
            prrow.WriteWithItemCond(Project.UnitTable, Anchorbolts[EanchorAreaDetail.縦岩盤].AnchorName, 金網単価名);
            prrow.TypeName = "アンカー設置(縦)";
            prrow.Comment = "岩盤用";
            list.Add(prrow);

            prrow = new Estimate.PrRow(Estimate.EprRowKind.Item)
            {
                ClassName = "落石防護網工",
                TypeName = "アンカー設置"
            };
            prrow.WriteWithItemCond(Project.UnitTable, Anchorbolts[EanchorAreaDetail.横土中].AnchorName, 金網単価名);
            prrow.TypeName = "アンカー設置(横)";
            prrow.Comment = "土中用";
            list.Add(prrow);

            prrow = new Estimate.PrRow(Estimate.EprRowKind.Item)
            {
                ClassName = "落石防護網工",
                TypeName = "アンカー設置"
            };
            prrow.WriteWithItemCond(Project.UnitTable, Anchorbolts[EanchorAreaDetail.縦土中].AnchorName, 金網単価名);
            prrow.TypeName = "アンカー設置(縦)";
            prrow.Comment = "土中用";
            list.Add(prrow);

            // 小計
            prrow = new Estimate.PrRow(Estimate.EprRowKind.Subtotal);
            list.Add(prrow);

            // 条件の上仕上げを行う。
            m_cost.PostCreate();

            CostUpdate();
        }
        public override void CostUpdate()
        {
            Estimate.PriceList list = m_cost.AutoList;

            // Each quantity is written only when it can be computed, so a null input leaves that
            // row's previous number in place.
            if (Symerix.VmD.IsNotNull(Cost金網面積))
            {
                m_cost.AutoList[0].Number = Cost金網面積;
            }
            if (Symerix.VmD.IsNotNull(Cost横本数))
            {
                // Twice the horizontal rope count is split by AnchorRatio into rock and soil
                // anchors for rows 1 and 3; the vertical rope count goes to rows 2 and 4.
                var (num岩, num土, _) = AnchorRatio.CostAnchorNumber((int)(Cost横本数 * 2));
                m_cost.AutoList[1].Number = num岩;
                m_cost.AutoList[3].Number = num土;
            }

            if (Symerix.VmD.IsNotNull(Cost縦本数))
            {
                var (num岩, num土, _) = AnchorRatio.CostAnchorNumber((int)Cost縦本数);
                m_cost.AutoList[2].Number = num岩;
                m_cost.AutoList[4].Number = num土;
            }

            // Recalculates the list using the project's calendar-day conversion rate.
            m_cost.Update(Project.Setting.暦日換算率);

        }
        #endregion
        #region 計算一覧

        /// <summary>
        /// <para>計算一覧</para>
        /// <para>このモデルにおいて、計算一覧の出力を開始できる状態にあることを保証する。</para>
        /// <para>一般工種で共通なコードを使いたいところだが、</para>
        /// <para>個別の工種で記述する必要がある</para>
        /// </summary>
        /// <param name="docx">Word.Docxオブジェクト</param>
        public override void 計算一覧出力(BraleLio.Docx docx,StoneClass sc)
        {
            // Writes an inner cover with the site, type name and comment, starts a new page, then
            // writes the calculation list for the given stone class.
            var ww = new WordCover(docx, this);
            ww.計算一覧中表紙(Project.Site, GetTypeName(), Comment);
            ww.NewPage();

            // 計算一覧
            ww.計算一覧(sc);
        }
        #endregion
        #region 設計
        /// <summary>
        /// <para>設計チェック</para>
        /// </summary>
        /// <returns></returns>
        public override bool CheckEstimateWarning
        {
            get
            {
                // A warning is raised when the mesh and rope names do not form an accepted
                // combination; all three empty raises none.
                if (!CheckMeshAndRope()) return true;
                return false;
            }
        }
        #endregion

        public override void CreateCalcbook(string path, uint bookOption,StoneClass sc)
        {
            // The using block disposes the document after WordCover has generated the full
            // calculation book titled with the type name and case memo.
            using (var docx = new BraleLio.Docx(path, WordBase.ElroRexSectionProp().Build()))
            {
                WordCover pw = new WordCover(docx, this);
                pw.計算書生成(
                    bookOption,
                    Project.Site,
                    GetTypeName() + " 設計計算書",
    				"",
                    Comment,
                    Case.Memo,sc );
            }
        }
    }
}
