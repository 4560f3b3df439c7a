/*
 * Checks a net of ropes, grips and anchors holding a Stone. The stone's weight and bottom slope
 * become an area load (W1, Wa). That load becomes a rope load Wt and a sag-based tension T. These
 * are compared with capacities looked up by name in the static RnetRopes, RnetGripes and
 * RnetAnchors catalogs. The ERnetType given to the constructor picks every part name from parallel
 * static arrays. The constructor's μ, τ and τa feed the slope factor and the anchor bond
 * resistances. Every value is recomputed on each read from m_Stone, and a missing input propagates
 * as Symerix.VmD.MinusVallue until a check turns it into Impossible or None.
 */
using System;
using System.Collections.Generic;

namespace ElroRex.DalviVex.Rnet
{
    /// <summary>
    /// The constants divide each rope's TR by 3.0 in TRa and TRa_sub, and give La = 900 × 0.9 =
    /// 810.
    /// </summary>
    public class CalcRnet
    {
        //ロープ安全率
        public const double ロープ安全率 = 3.0;
        //必要根入長
        public const double 岩部根入長 = 900.0;
        //根入長係数
        public const double 根入長係数 = 0.9;

        #region メンバー

        /// <summary>
        /// This is the stone every design value reads. It stays null until SetStone or Judge
        /// assigns it, and while it is null W and K return MinusVallue, so every check reports
        /// Impossible.
        /// </summary>
        private Stone m_Stone = null;
        public ERnetType RnetType { get; private set; }
        public bool FlgMesh { get; private set; }
        /// <summary>
        /// The name properties index six-entry arrays by the integer value of RnetType. The arrays
        /// must keep the enum's order, and a value outside 0–5 throws IndexOutOfRangeException.
        /// </summary>
        public string RopeName { get { return RopeNames[(int)RnetType]; } }
        public string SubRopeName { get { return SubRopeNames[(int)RnetType]; } }
        public string GripName { get { return GripNames[(int)RnetType]; } }
        /// <summary>
        /// Picks the anchor name array by ground kind; any other EFusetskGround value throws.
        /// 許容選択許容値, R2N and 許容耐力照査対象 call this first, so the exception also escapes from them.
        /// </summary>
        public string AnchorName(EFusetskGround grd)
        {
            switch (grd)
            {
                case EFusetskGround.岩部: return GanchorNames[(int)RnetType];
                case EFusetskGround.土被り部: return DanchorNames[(int)RnetType];
                case EFusetskGround.土砂部: return SanchorNames[(int)RnetType];
                default: throw new System.Exception("ElroRex.CtRnet.ModelRnet.UanchorName");
            }
        }
        public string TgripNameM { get { return m_tgripnameM[(int)RnetType]; } }
        public string TgripNameS { get { return m_tgripnameS[(int)RnetType]; } }
        public string VclipSName { get { return m_vclips[(int)RnetType]; } }
        public string VclipLName { get { return m_vclipl[(int)RnetType]; } }
        public string MeshName { get { return m_mesh[(int)RnetType]; } }
        public string CoilName { get { return m_coil[(int)RnetType]; } }
        #region 照査
        /// <summary>
        /// Stores the stone, replacing any set by SetStone, and it stays assigned afterwards. The
        /// checks then run in fixed order: main rope vertical, main rope horizontal, auxiliary
        /// rope, cross anchor grip, then anchors on rock, cover soil and soil. Judge stops at the
        /// first check for which ElroRex.Judge.CounterIf returns true.
        /// </summary>
        public EJudge Judge(Stone stone)
        {
            m_Stone = stone;
            if (Symerix.VmD.IsNull(W)) return EJudge.Impossible;
            EJudge result = EJudge.Unnecessary;
            if (ElroRex.Judge.CounterIf(ref result, 結果_縦ロープ強度)) return result;
            if (ElroRex.Judge.CounterIf(ref result, 結果_横ロープ強度)) return result;
            if (ElroRex.Judge.CounterIf(ref result, 結果_補助ロープ強度)) return result;
            if (ElroRex.Judge.CounterIf(ref result, 結果_十字アンカーグリップ強度)) return result;
            if (ElroRex.Judge.CounterIf(ref result, 結果_アンカー(EFusetskGround.岩部))) return result;
            if (ElroRex.Judge.CounterIf(ref result, 結果_アンカー(EFusetskGround.土被り部))) return result;
            // The last CounterIf result is not tested because result is returned either way.
            ElroRex.Judge.CounterIf(ref result, 結果_アンカー(EFusetskGround.土砂部));
            return result;
        }
        /// <summary>
        /// 縦ロープ強度
        /// </summary>
        public EJudge 結果_縦ロープ強度
        {
            // Compares the main rope's allowable TRa with the vertical load Wt.
            get
            {
                if (Symerix.VmD.IsNull(W)) return EJudge.Impossible;
                double Wta = TRa;
                if (Symerix.VmD.IsNull(Wta)) return EJudge.Impossible;
                double Wtm = Wt;
                if (Symerix.VmD.IsNull(Wtm)) return EJudge.Impossible;
                // The test is written as a negated >=, so a NaN on either side yields NoGood
                // rather than Good.
                if (!(Wta >= Wtm)) return EJudge.NoGood;
                return EJudge.Good;
            }
        }
        /// <summary>
        /// 横ロープ強度
        /// </summary>
        public EJudge 結果_横ロープ強度
        {
            // Uses the same main-rope capacity TRa as the vertical check, but compares it with the
            // sag tension T.
            get
            {
                if (Symerix.VmD.IsNull(W)) return EJudge.Impossible;
                double Ta = TRa;
                if (Symerix.VmD.IsNull(Ta)) return EJudge.Impossible;
                double T1 = T;
                if (Symerix.VmD.IsNull(T1)) return EJudge.Impossible;
                if (!(Ta >= T1)) return EJudge.NoGood;
                return EJudge.Good;
            }
        }
        /// <summary>
        /// 補助ロープ強度
        /// </summary>
        public EJudge 結果_補助ロープ強度
        {
            // TRb_sub is twice one auxiliary rope's allowable value, and it is compared with the
            // larger of Wt and T.
            get
            {
                if (Symerix.VmD.IsNull(W)) return EJudge.Impossible;
                double Ta = TRb_sub;
                if (Symerix.VmD.IsNull(Ta)) return EJudge.Impossible;
                double Tt = MaxWtT;
                if (Symerix.VmD.IsNull(Tt)) return EJudge.Impossible;
                if (!(Ta >= Tt)) return EJudge.NoGood;
                return EJudge.Good;
            }
        }
        /// <summary>
        /// 十字アンカーグリップ強度
        /// </summary>
        public EJudge 結果_十字アンカーグリップ強度
        {
            get
            {
                if (Symerix.VmD.IsNull(W)) return EJudge.Impossible;
                // The grip is found by GripName in the shared RnetGripes catalog; an unknown name
                // gives Impossible rather than an exception.
                RnetGrip grip = RnetGripes.GetAtName(GripName);
                if (grip == null) return EJudge.Impossible;
                double Ta = grip.Gp;
                if (Symerix.VmD.IsNull(Ta)) return EJudge.Impossible;
                double Tt = MaxWtT;
                if (Symerix.VmD.IsNull(Tt)) return EJudge.Impossible;
                if (!(Ta >= Tt)) return EJudge.NoGood;
                return EJudge.Good;
            }
        }
        /// <summary>
        /// アンカー
        /// </summary>
        /// <param name="grd"></param>
        /// <returns></returns>
        public EJudge 結果_アンカー(EFusetskGround grd)
        {
            if (Symerix.VmD.IsNull(W)) return EJudge.Impossible;
            // val starts as MinusVallue, and 許容選択許容値 overwrites it only when it finds an allowable
            // value. A None selection therefore leaves val null, and the check reports Impossible;
            // the returned selection kind is not used here.
            double val = Symerix.VmD.MinusVallue;
            許容選択許容値(ref val, grd);
            if (Symerix.VmD.IsNull(val)) return EJudge.Impossible;
            double Tt = MaxWtT;
            if (Symerix.VmD.IsNull(Tt)) return EJudge.Impossible;
            if (!(val >= Tt)) return EJudge.NoGood;
            return EJudge.Good;
        }
        #endregion

        #region 設計値
        /// <summary>
        /// The span is fixed at 2.0 and is used for both areas, the per-length load w and the sag
        /// f.
        /// </summary>
        public double L { get { return 2.0; } }
        public double W
        {
            get
            {
                // The weight comes only from m_Stone; a missing stone or a null weight yields
                // MinusVallue.
                if (m_Stone == null) return Symerix.VmD.MinusVallue;
                if (Symerix.VmD.IsNull(m_Stone.Weight)) return Symerix.VmD.MinusVallue;
                return m_Stone.Weight;
            }
        }
        /// <summary>
        /// Bｙ
        /// </summary>
        public double ブロック面積
        {
            get
            {
                // L² = 4.0, passed through PmRnet.L's Normalize. Wb multiplies by this value,
                // while W1 divides by the un-normalized 荷重面積.
                return (PmRnet.L.Normalize(L * L));
            }
        }
        /// <summary>
        /// # L * # L
        /// </summary>
        public double 荷重面積
        {
            get
            {
                return L * L;
            }
        }
        public double W2
        {
            get
            {
                // The extra area load added to W1 in Wa is chosen by mesh flag and rope group.
                // With mesh it is 0.096 for the 12 group or 0.106 for the 14 group; without mesh
                // it is 0.035 or 0.040.
                if (FlgMesh)
                {
                    switch (RnetType)
                    {
                        case ERnetType.B12Z:
                        case ERnetType.B12G:
                        case ERnetType.B12T:
                            return 0.096;
                        case ERnetType.B14Z:
                        case ERnetType.B14G:
                        case ERnetType.B14T:
                            return 0.106;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (RnetType)
                    {
                        case ERnetType.B12Z:
                        case ERnetType.B12G:
                        case ERnetType.B12T:
                            return 0.035;
                        case ERnetType.B14Z:
                        case ERnetType.B14G:
                        case ERnetType.B14T:
                            return 0.040;
                        default:
                            break;
                    }
                }
                // Any other RnetType reaches this line, which nulls Wa and everything built on it.
                return Symerix.VmD.MinusVallue;
            }
        }
        /// <summary>
        /// TRa
        /// </summary>
        public double TRa
        {
            get
            {
                // Looks up the main rope by RopeName in RnetRopes and divides its TR by 3.0; a
                // missing rope or TR gives MinusVallue.
                var rope = RnetRopes.GetAtName(RopeName);
                if (rope == null) return Symerix.VmD.MinusVallue;
                double tr = rope.TR;
                if (Symerix.VmD.IsNull(tr)) return Symerix.VmD.MinusVallue;
                return PmRnet.TRa.Normalize(tr / ロープ安全率);
            }
        }
        /// <summary>
        /// #Wa * #ブロック面積
        /// →0.18025[kN]*4.0[m`]=0.72100[kN]
        /// </summary>
        public double Wb
        {
            get
            {
                double wa = Wa;
                if (Symerix.VmD.IsNull(wa)) return Symerix.VmD.MinusVallue;
                double area = ブロック面積;
                if (Symerix.VmD.IsNull(area)) return Symerix.VmD.MinusVallue;
                // Wa × 4.0, so the block carries four times the area load.
                return PmRnet.Wb.Normalize(wa * area);
            }
        }
        /// <summary>
        /// #Wb・L / 2.0 = 0.72100[kN]*2.0[m]/2.0=0.72100[kN]
        /// </summary>
        public double Wt
        {
            get
            {
                double wb = Wb;
                if (Symerix.VmD.IsNull(wb)) return Symerix.VmD.MinusVallue;
                // No L factor is applied here. With L fixed at 2.0, Wb·L/2 equals Wb, so Wt is Wb
                // normalized again through PmRnet.Wt.
                return PmRnet.Wt.Normalize(wb);
            }
        }

        /// <summary>
        /// #K(W1 + W2)
        /// →0.5853553390593274[-]*(0.090130434782608695[kN/m*2]+0.10600000000000001[kN/m*2])=0.11433564653948509[kN/m*2]
        /// </summary>
        public double Wa
        {
            get
            {
                // Each input is checked in turn, so a missing stone weight, an unknown RnetType
                // (via W2) or a missing slope or μ (via K) all end as MinusVallue.
                double W1f = W1;
                if (Symerix.VmD.IsNull(W1f)) return Symerix.VmD.MinusVallue;
                double W2f = W2;
                if (Symerix.VmD.IsNull(W2f)) return Symerix.VmD.MinusVallue;
                double Kf = K;
                if (Symerix.VmD.IsNull(Kf)) return Symerix.VmD.MinusVallue;
                return PmRnet.Wa.Normalize
                    (
                    Kf * (W1f + W2f)
                    );
            }
        }
        /// <summary>
        /// # W / # L^2
        /// </summary>
        public double W1
        {
            get
            {
                // Spreads the weight over 荷重面積 = 4.0; for example, a weight of 10 gives 2.5.
                double Wf = W;
                if (Symerix.VmD.IsNull(Wf)) return Symerix.VmD.MinusVallue;
                double Af = 荷重面積;
                if (Symerix.VmD.IsNull(Af)) return Symerix.VmD.MinusVallue;
                return PmRnet.W1.Normalize(Wf / Af);
            }
        }
        /// <summary>
        /// #sin(θ) - #μ cos(θ)
        /// →sin(θ=36[°])=0.5877852522924731[-]
        /// →cos(θ=36[°])=0.8090169943749474[-]
        /// </summary>
        public double K
        {
            get
            {
                if (m_Stone == null) return Symerix.VmD.MinusVallue;
                // BottomSlope is converted with Symerix.Angle.ToRad before sin and cos are taken.
                double tanθ = m_Stone.BottomSlope;
                if (Symerix.VmD.IsNull(tanθ)) return Symerix.VmD.MinusVallue;
                double θ = Symerix.Angle.ToRad(tanθ);
                double μ = this.μ;
                if (Symerix.VmD.IsNull(μ)) return Symerix.VmD.MinusVallue;
                // With the commented θ = 36° and a μ of 0.3, K = 0.5878 − 0.3 × 0.8090 ≈ 0.345.
                return PmRnet.K.Normalize(System.Math.Sin(θ) - μ * System.Math.Cos(θ));
            }
        }
        /// <summary>
        /// W[kN]*L[m]/2*√(1+(L[m] / ( 4 * f ))^2 )
        /// →0.72100[kN/m]*2.0[m]/2.0*√(1+(2.0[m]/(4*0.2))^2)
        /// =1.25221[kN]
        /// </summary>
        public double T
        {
            get
            {
                // With L = 2.0 and f = 0.2, L/(4f) = 2.5 and the root is √7.25 ≈ 2.693. So T ≈
                // 2.693 × w ≈ 1.346 × Wt before normalization.
                double wf = w;
                if (Symerix.VmD.IsNull(wf)) return Symerix.VmD.MinusVallue;
                double Lf = L;
                if (Symerix.VmD.IsNull(Lf)) return Symerix.VmD.MinusVallue;
                double ff = f;
                // Guards the division in Cn; f is L × 0.10, so it is zero only if L is.
                if (Symerix.VmD.IsNull(ff) || Symerix.VmD.IsZero(f)) return Symerix.VmD.MinusVallue;
                double Cn = Lf / (4.0 * ff);
                return PmRnet.T.Normalize
                    (
                    wf * Lf / 2.0
                    * System.Math.Sqrt(1.0 + Cn * Cn)
                    );
            }
        }
        /// <summary>
        /// # Wt / # L
        /// </summary>
        public double w
        {
            get
            {
                // The load per unit length is Wt divided by the span L.
                double Wtf = Wt;
                if (Symerix.VmD.IsNull(Wtf)) return Symerix.VmD.MinusVallue;
                double Lf = L;
                if (Symerix.VmD.IsNull(Lf)) return Symerix.VmD.MinusVallue;
                return PmRnet.w.Normalize(Wtf / Lf);
            }
        }
        /// <summary>
        /// # L * 10%
        /// </summary>
        public double f
        {
            get
            {
                // The sag is 10% of the span, which is 0.2 for L = 2.0; a smaller f raises T
                // through L/(4f).
                return PmRnet.f.Normalize(L * 0.10);
            }
        }
        /// <summary>
        /// TRa
        /// </summary>
        public double TRa_sub
        {
            get
            {
                // Works like TRa but uses SubRopeName, which is a 12φ rope for every net type, and
                // it shares PmRnet.TRa's Normalize.
                var rope = RnetRopes.GetAtName(SubRopeName);
                if (rope == null) return Symerix.VmD.MinusVallue;
                double tr = rope.TR;
                if (Symerix.VmD.IsNull(tr)) return Symerix.VmD.MinusVallue;
                return PmRnet.TRa.Normalize(tr / ロープ安全率);
            }
        }
        /// <summary>
        /// TRa_sub * 2
        /// </summary>
        public double TRb_sub
        {
            get
            {
                double Ta = TRa_sub;
                if (Symerix.VmD.IsNull(Ta)) return Symerix.VmD.MinusVallue;
                // Doubles TRa_sub; for example, a TRa_sub of 10 gives 20.
                return PmRnet.TRa.Normalize(Ta * 2.0);
            }
        }
        public double MaxWtT
        {
            get
            {
                double wt = Wt;
                if (Symerix.VmD.IsNull(wt)) return Symerix.VmD.MinusVallue;
                double t1 = T;
                if (Symerix.VmD.IsNull(t1)) return Symerix.VmD.MinusVallue;
                // This is the governing load for the auxiliary rope, grip and anchor checks. Since
                // T ≈ 1.346 × Wt before normalization, T is the larger value for any positive
                // load.
                return Math.Max(wt, t1);
            }
        }
        #endregion
        /// <summary>
        /// Writes the smallest allowable anchor value for a ground kind to val and reports which
        /// candidate won. On rock (岩部) it compares the anchor's TA1 and TA2 with the bond
        /// resistances R1 and R2. On cover soil and soil it returns the catalog Ta1 directly.
        /// </summary>
        public ERnet許容選択 許容選択許容値(ref double val, EFusetskGround grd)
        {
            // The anchor name depends on both RnetType and ground; a name missing from RnetAnchors
            // returns None and leaves val unchanged.
            var anchor = RnetAnchors.GetAtName(AnchorName(grd));
            if (anchor == null) return ERnet許容選択.None;
            double TA1 = Symerix.VmD.MinusVallue, TA2 = Symerix.VmD.MinusVallue;
            switch (grd)
            {
                case EFusetskGround.岩部:
                    TA1 = anchor.TA1;
                    TA2 = anchor.TA2;
                    break;
                case EFusetskGround.土被り部:
                    TA1 = anchor.Ta1;
                    // Ta1 goes to val without its own null test; the caller's IsNull check handles
                    // a missing value.
                    val = TA1;
                    return ERnet許容選択.TA1;
                case EFusetskGround.土砂部:
                    TA1 = anchor.Ta1;
                    val = TA1;
                    return ERnet許容選択.TA1;
            }
            // Only the rock case reaches this point, and any null candidate returns None before
            // val is touched.
            if (Symerix.VmD.IsNull(TA1)) return ERnet許容選択.None;
            if (Symerix.VmD.IsNull(TA2)) return ERnet許容選択.None;
            double R1f = R1(grd);
            if (Symerix.VmD.IsNull(R1f)) return ERnet許容選択.None;
            double R2f = R2(grd);
            if (Symerix.VmD.IsNull(R2f)) return ERnet許容選択.None;
            // Keeps the minimum, and a tie stays with the earlier candidate in the order TA1, TA2,
            // R1, R2. For D22(M20)×1000 with τ = τa = 1.0, TA1 ≈ 25.46, TA2 = 44.1, R1 ≈ 101.8 and
            // R2 ≈ 56.5, so TA1 is chosen.
            val = TA1;
            var result = ERnet許容選択.TA1;
            if (TA2 < val) { val = TA2; result = ERnet許容選択.TA2; }
            if (R1f < val) { val = R1f; result = ERnet許容選択.R1; }
            if (R2f < val) { val = R2f; result = ERnet許容選択.R2; }
            return result;
        }
        public double R1N(EFusetskGround grd)
        {
            // Computes π × da × τ × La; for a B12 rock anchor, π × 40 × 810 ≈ 101,788 per unit of
            // τ.
            double Φa = da(grd);
            if (Symerix.VmD.IsNull(Φa)) return Symerix.VmD.MinusVallue;
            double τf = τ;
            if (Symerix.VmD.IsNull(τf)) return Symerix.VmD.MinusVallue;
            double Laf = La;
            if (Symerix.VmD.IsNull(Laf)) return Symerix.VmD.MinusVallue;
            return PmRnet.R1N.Normalize
                (
                    System.Math.PI * Φa * τf * Laf
                );
        }
        public double R1(EFusetskGround grd)
        {
            double R1f = R1N(grd);
            if (Symerix.VmD.IsNull(R1f)) return Symerix.VmD.MinusVallue;
            // Divides by 1000, the same scaling RnetAnchor uses to turn TA1N into TA1.
            return PmRnet.R1.Normalize(R1f / 1000.0);
        }
        public double da(EFusetskGround grd)
        {
            // Returns 40 or 44 for rock, 40 for cover soil and 85 for soil, by rope group; an
            // unknown ground or RnetType returns MinusVallue.
            switch (grd)
            {
                case EFusetskGround.岩部:
                    switch (RnetType)
                    {
                        case ERnetType.B12Z:
                        case ERnetType.B12G:
                        case ERnetType.B12T:
                            return 40.0;
                        case ERnetType.B14Z:
                        case ERnetType.B14G:
                        case ERnetType.B14T:
                            return 44.0;
                        default:
                            break;
                    }
                    break;
                case EFusetskGround.土被り部:
                    switch (RnetType)
                    {
                        case ERnetType.B12Z:
                        case ERnetType.B12G:
                        case ERnetType.B12T:
                            return 40.0;
                        case ERnetType.B14Z:
                        case ERnetType.B14G:
                        case ERnetType.B14T:
                            return 40.0;
                        default:
                            break;
                    }
                    break;
                case EFusetskGround.土砂部:
                    switch (RnetType)
                    {
                        case ERnetType.B12Z:
                        case ERnetType.B12G:
                        case ERnetType.B12T:
                            return 85.0;
                        case ERnetType.B14Z:
                        case ERnetType.B14G:
                        case ERnetType.B14T:
                            return 85.0;
                        default:
                            break;
                    }
                    break;
            }
            return Symerix.VmD.MinusVallue;
        }
        /// <summary>
        /// 必要根入長
        /// </summary>
        public double La
        {
            get
            {
                double val = 岩部根入長;
                if (Symerix.VmD.IsNull(val)) return Symerix.VmD.MinusVallue;
                return PmRnet.La.Normalize(val * 根入長係数);
            }
        }
        public double R2N(EFusetskGround grd)
        {
            // Computes l × τa × La from the catalog perimeter l, normalized through the same
            // PmRnet.R1N as R1N. For D22(M20)×1000, 69.8 × 810 ≈ 56,538 per unit of τa.
            double Laf = La;
            if (Symerix.VmD.IsNull(Laf)) return Symerix.VmD.MinusVallue;
            double τa = this.τa;
            if (Symerix.VmD.IsNull(τa)) return Symerix.VmD.MinusVallue;
            var anchor = RnetAnchors.GetAtName(AnchorName(grd));
            if (anchor == null) return Symerix.VmD.MinusVallue;
            double l = anchor.l;
            if (Symerix.VmD.IsNull(l)) return Symerix.VmD.MinusVallue;
            return PmRnet.R1N.Normalize(l * τa * Laf);
        }
        public double R2(EFusetskGround grd)
        {
            double R2f = R2N(grd);
            if (Symerix.VmD.IsNull(R2f)) return Symerix.VmD.MinusVallue;
            // Uses the same 1/1000 scaling and PmRnet.R1 descriptor as R1.
            return PmRnet.R1.Normalize(R2f / 1000.0);
        }
        /// <summary>
        /// μ feeds K, τ feeds R1N and τa feeds R2N. Their MinusVallue defaults are always
        /// overwritten by the constructor.
        /// </summary>
        public double μ { get; private set; } = Symerix.VmD.MinusVallue;
        public double τ { get; private set; } = Symerix.VmD.MinusVallue;
        public double τa { get; private set; } = Symerix.VmD.MinusVallue;

        /// <summary>
        /// Finds the weakest part capacity without reference to load. It starts from the main rope
        /// TRa and replaces val whenever the doubled auxiliary rope, the grip, the rock anchor's
        /// TA1 or the cover and soil anchors' Ta1 is strictly smaller. Any missing value returns
        /// None at once, but val may already hold an earlier candidate.
        /// </summary>
        public ERnet照査対象 許容耐力照査対象(ref double val)
        {
            var result = ERnet照査対象.None;
            double Ta = TRa;
            if (Symerix.VmD.IsNull(Ta)) return ERnet照査対象.None;
            result = ERnet照査対象.主ロープ;
            val = Ta;
            double Tb = TRb_sub;
            if (Symerix.VmD.IsNull(Tb)) return ERnet照査対象.None;
            if (Tb < val) { val = Tb; result = ERnet照査対象.補助ロープ; }
            var grip = RnetGripes.GetAtName(GripName);
            if (grip == null) return ERnet照査対象.None;
            double Gp = grip.Gp;
            if (Symerix.VmD.IsNull(Gp)) return ERnet照査対象.None;
            if (Gp < val) { val = Gp; result = ERnet照査対象.十字アンカーグリップ; }
            var 岩部 = RnetAnchors.GetAtName(AnchorName(EFusetskGround.岩部));
            if (岩部 == null) return ERnet照査対象.None;
            double 岩部Ta = 岩部.TA1;
            if (Symerix.VmD.IsNull(岩部Ta)) return ERnet照査対象.None;
            if (岩部Ta < val) { val = 岩部Ta; result = ERnet照査対象.岩部アンカ; }
            var 土被り部 = RnetAnchors.GetAtName(AnchorName(EFusetskGround.土被り部));
            if (土被り部 == null) return ERnet照査対象.None;
            double 土被り部Ta = 土被り部.Ta1;
            if (Symerix.VmD.IsNull(土被り部Ta)) return ERnet照査対象.None;
            if (土被り部Ta < val) { val = 土被り部Ta; result = ERnet照査対象.土被り部アンカ; }
            var 土砂部 = RnetAnchors.GetAtName(AnchorName(EFusetskGround.土砂部));
            if (土砂部 == null) return ERnet照査対象.None;
            double 土砂部Ta = 土砂部.Ta1;
            if (Symerix.VmD.IsNull(土砂部Ta)) return ERnet照査対象.None;
            if (土砂部Ta < val) { val = 土砂部Ta; result = ERnet照査対象.土砂部アンカ; }
            return result;
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Fixes the net type, mesh flag and soil parameters for the instance's lifetime; the stone
        /// comes later from SetStone or Judge.
        /// </summary>
        public CalcRnet(ERnetType rnetType, bool _flgMesh, double _μ, double _τ, double _τa)
        {
            RnetType = rnetType;
            FlgMesh = _flgMesh;
            μ = _μ;
            τ = _τ;
            τa = _τa;
        }
        /// <summary>
        /// Replaces the stone every design value reads, as Judge also does.
        /// </summary>
        public void SetStone(Stone stone)
        {
            m_Stone = stone;
        }
        public Stone GetStone()
        {
            return m_Stone;
        }
        #endregion


        /// <summary>
        /// These catalogs are shared by all instances, so replacing or editing them changes every
        /// lookup. The grip and anchor catalogs start with their SetDefault entries, whose names
        /// match the arrays below.
        /// </summary>
        public static RnetRopeAry RnetRopes { get; set; } = new RnetRopeAry();
        public static RnetGripAry RnetGripes { get; set; } = new RnetGripAry();
        public static RnetAnchorAry RnetAnchors { get; set; } = new RnetAnchorAry();

        public static string[] RopeNames = new string[]{
                "3×7 G/O 12φ"
            ,   "3×7 ZA/O 12φ"
            ,   "TF3×7 G/O 12φ"
            ,   "3×7 G/O 14φ"
            ,   "3×7 ZA/O 14φ"
            ,   "TF3×7 G/O 14φ"
        };
        /// <summary>
        /// The 14φ net types still use 12φ auxiliary ropes, so TRa_sub is the same for both sizes
        /// of one finish.
        /// </summary>
        public static string[] SubRopeNames = new string[]{
                "3×7 G/O 12φ"
            ,   "3×7 ZA/O 12φ"
            ,   "TF3×7 G/O 12φ"
            ,   "3×7 G/O 12φ"
            ,   "3×7 ZA/O 12φ"
            ,   "TF3×7 G/O 12φ"
        };
        #region Dictionary
        /// <summary>
        /// Only TgripNameM reads this array; TgripNameS uses the 12φ names for every type.
        /// </summary>
        static string[] m_tgripnameM = new string[]
        {
                "12φ用-800"
            ,   "12φ用-800"
            ,   "12φ用-1000TF"
            ,   "14φ用-1100"
            ,   "14φ用-1100"
            ,   "14φ用-1300TF"
        };
        static string[] m_tgripnameS = new string[]
        {
                "12φ用-800"
            ,   "12φ用-800"
            ,   "12φ用-1000TF"
            ,   "12φ用-800"
            ,   "12φ用-800"
            ,   "12φ用-1000TF"
        };
        /// <summary>
        /// Each rock, cover-soil and soil anchor name must match a Name in RnetAnchors, or the
        /// anchor checks report Impossible.
        /// </summary>
        public static string[] GanchorNames = new string[]
        {
                "D22(M20)×1000"
            ,   "D22(M20)×1000"
            ,   "D22(M20)×1000TF"
            ,   "D25(M24)×1000"
            ,   "D25(M24)×1000"
            ,   "D25(M24)×1000TF"
        };
        public static string[] DanchorNames = new string[]
        {
                "土被り部特殊アンカー12R"
            ,   "土被り部特殊アンカー12R"
            ,   "土被り部特殊アンカー12RTF"
            ,   "土被り部特殊アンカー14R"
            ,   "土被り部特殊アンカー14R"
            ,   "土被り部特殊アンカー14RTF"
        };
        public static string[] SanchorNames = new string[]
        {
                "土砂部特殊アンカー12R"
            ,   "土砂部特殊アンカー12R"
            ,   "土砂部特殊アンカー12RTF"
            ,   "土砂部特殊アンカー14R"
            ,   "土砂部特殊アンカー14R"
            ,   "土砂部特殊アンカー14RTF"
        };
        /// <summary>
        /// These names match RnetGripAry's defaults, with Gp 24 for the 12 group and 34 for the 14
        /// group.
        /// </summary>
        public static string[] GripNames = new string[]
        {
                "50×95"
            ,   "50×95"
            ,   "50×95TF"
            ,   "70×102"
            ,   "70×102"
            ,   "70×102TF"
        };
        static string[] m_vclips = new string[]
        {
                "(小)3.2t×92"
            ,   "(小)3.2t×92"
            ,   "(小)3.2t×92TF"
            ,   "(小)3.2t×92"
            ,   "(小)3.2t×92"
            ,   "(小)3.2t×92TF"
        };
        static string[] m_vclipl = new string[]
        {
                "(大)4.0t×109"
            ,   "(大)4.0t×109"
            ,   "(大)4.0t×109TF"
            ,   "(大)4.0t×109"
            ,   "(大)4.0t×109"
            ,   "(大)4.0t×109TF"
        };
        static string[] m_mesh = new string[]
        {
                "3.2φ×50×50"
            ,   "3.2φ×50×50ZA"
            ,   "3.2φ×50×50TF"
            ,   "3.2φ×50×50"
            ,   "3.2φ×50×50ZA"
            ,   "3.2φ×50×50TF"
        };
        static string[] m_coil = new string[]
        {
                "3.2φ×50×300"
            ,   "3.2φ×50×300ZA"
            ,   "3.2φ×50×300TF"
            ,   "3.2φ×50×300"
            ,   "3.2φ×50×300ZA"
            ,   "3.2φ×50×300TF"
        };
        #endregion

    }

}
