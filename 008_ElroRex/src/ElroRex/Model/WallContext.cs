/*
 * Builds, for one load state (Mode), two tables: trial wedge earth pressures over a range of
 * angles, and a moment table of vertical and horizontal forces with their arms. From the moment
 * table's total row it then derives the resultant position, eccentricity, sliding factor and
 * bearing pressures, and judges them against the limits ModelWall gives for that state. Calc must
 * run first: it clears the moment table, fills each load row and ends with WallMoment.Calc, which
 * writes the totals. When automatic earth pressure is on, Calc takes that row from the wedge with
 * the largest P. Every later property is recomputed on each read from those totals and m_model,
 * and most return -1.71e+308 when an input fails Symerix.VmD.IsNull.
 */
using System;
using System.Collections.Generic;

namespace ElroRex.Model
{
    /// <summary>
    /// 計算モデルを元に、各設計状態の土圧表とモーメント表を作成する。そして各種安定計算を行う。
    /// 次の順序で計算すること。
    /// 1.土圧
    /// 2.モーメント
    /// 3.結果
    /// </summary>
    public class WallContext
    {
        /// <summary>
        /// Upper end of the wedge angle sweep in calcWedge when the model gives no range of its
        /// own; the loop includes this angle.
        /// </summary>
        public const double MAXANGLE = 89d;
        /// <summary>
        /// Source of geometry, material values, allowable limits and load tables, read by every
        /// calculation here.
        /// </summary>
        private ModelWall m_model;
        /// <summary>
        /// 荷重状態
        /// </summary>
        public Esituation Mode { get; private set; }

        /// <summary>
        /// 土圧表
        /// </summary>
        public List<WedgePressure> 土圧表 { get; private set; }

        /// <summary>
        /// モーメント表
        /// </summary>
        public WallMoment モーメント表 { get; private set; }

        /// <summary>
        /// 転倒の判定
        /// </summary>
        public EJudge 結果_転倒
        {
            get
            {
                // Overturning compares |e| with the allowed eccentricity for this Mode; e exactly
                // equal to eMax still counts as Good.
                double e = this.Abs_e;
                if (Symerix.VmD.IsNull(e)) return EJudge.Impossible;
                double eMax = m_model.許容偏心距離(this.Mode);
                if (Symerix.VmD.IsNull(eMax)) return EJudge.Impossible;
                if (e > eMax) return EJudge.NoGood;
                return EJudge.Good;
            }
        }

        /// <summary>
        /// 滑動の判定
        /// </summary>
        public EJudge 結果_滑動
        {
            get
            {
                // When the total horizontal force is smaller than 0.001 in size, sliding is not
                // checked, and Fss, which divides by that force, is never read.
                if (Math.Abs(this.モーメント表[EmomentRow.合計, EmomentCol.水平力]) < 0.001) return EJudge.Unnecessary;
                double fss = this.Fss;
                if (Symerix.VmD.IsNull(fss)) return EJudge.Impossible;
                double fssMin = m_model.滑動安全率(this.Mode);
                if (Symerix.VmD.IsNull(fssMin)) return EJudge.Impossible;
                // A factor equal to the minimum passes.
                if (fss < fssMin) return EJudge.NoGood;
                return EJudge.Good;
            }
        }

        /// <summary>
        /// 支持力q1の判定
        /// </summary>
        public EJudge 結果_支持力q1
        {
            get
            {
                // q1 is judged only when the resultant lies inside the base; a resultant outside
                // the base fails without any pressure being computed.
                switch (this.底版作用位置)
                {
                    case E底版内作用位置.計算不可: return EJudge.Impossible;
                    case E底版内作用位置.底版外: return EJudge.NoGood;
                    case E底版内作用位置.つま先3分の１まで:
                    case E底版内作用位置.かかとまで:
                        {
                            double q1 = this.q1;
                            if (Symerix.VmD.IsNull(q1)) return EJudge.Impossible;
                            double 許容支持力度 = this.m_model.許容支持力度(this.Mode);
                            if (Symerix.VmD.IsNull(許容支持力度)) return EJudge.Impossible;
                            if (q1 > 許容支持力度) return EJudge.NoGood;
                            return EJudge.Good;
                        }
                    default: break;
                }
                return EJudge.Impossible;
            }
        }

        /// <summary>
        /// 支持力q2の判定
        /// </summary>
        public EJudge 結果_支持力q2
        {
            get
            {
                // Inside the toe third q2 is not computed (see q2), so its check is Unnecessary;
                // between B2/3 and B2 it is checked against the same allowable value as q1.
                switch (this.底版作用位置)
                {
                    case E底版内作用位置.計算不可: return EJudge.Impossible;
                    case E底版内作用位置.つま先3分の１まで: return EJudge.Unnecessary;
                    case E底版内作用位置.底版外: return EJudge.NoGood;
                    case E底版内作用位置.かかとまで:
                        {
                            double q2 = this.q2;
                            if (Symerix.VmD.IsNull(q2)) return EJudge.Impossible;
                            double 許容支持力度 = this.m_model.許容支持力度(this.Mode);
                            if (Symerix.VmD.IsNull(許容支持力度)) return EJudge.Impossible;
                            if (q2 > 許容支持力度) return EJudge.NoGood;
                            return EJudge.Good;
                        }
                    default: break;
                }
                return EJudge.Impossible;
            }
        }

        /// <summary>
        /// 土圧表の最大を与える行Index
        /// </summary>
        public int MaxWedgeIndex()
        {
            // Scans every row, skipping abnormal rows and rows whose P fails IsNull; the strict >
            // keeps the first row when two share the largest P. If no row qualifies, -2100000000
            // is returned, and callers test it with Symerix.VmI.IsNull before indexing.
            double max = double.MinValue;
            int result = -2100000000;
            for (int row = 0; row < this.土圧表.Count; row++)
            {
                WedgePressure wedge = this.土圧表[row];
                if (wedge.IsAbnormal) continue;
                if (Symerix.VmD.IsNull(wedge.P)) continue;
                if (wedge.P > max)
                {
                    result = row;
                    max = wedge.P;
                }
            }
            return result;
        }

        /// <summary>
        /// 土圧表の最大を与える角度
        /// </summary>
        public double MaxWedgeAngle()
        {
            int row = this.MaxWedgeIndex();
            // With no usable wedge row, returns -1.71e+308 instead of an angle.
            if (Symerix.VmI.IsNull(row)) return -1.71e+308;
            return this.土圧表[row].ω;
        }

        /// <summary>
        /// 角度を元に、土圧表のrowを与える
        /// </summary>
        public int AngleToIndex(double angle)
        {
            // Angles match within 0.001, so 31.0005 finds the row built for 31; the first match
            // wins and no match returns -2100000000.
            for (int row = 0; row < this.土圧表.Count; row++)
            {
                if (Math.Abs(this.土圧表[row].ω - angle) < 0.001) return row;
            }
            return -2100000000;
        }

        /// <summary>
        /// IsValidW2
        /// </summary>
        public bool IsValidW2
        {
            get
            {
                // Reports W2 validity of the wedge chosen by MaxWedgeIndex, and false when there
                // is none.
                int row = this.MaxWedgeIndex();
                if (Symerix.VmI.IsNull(row)) return false;
                return this.土圧表[row].IsValidW2;
            }
        }

        /// <summary>
        /// 土圧表の最大を返す
        /// </summary>
        public WedgePressure Wedge
        {
            get
            {
                // The governing wedge is the usable row with the largest P; Calc copies its PV and
                // PH into the earth-pressure row.
                int row = this.MaxWedgeIndex();
                if (Symerix.VmI.IsNull(row)) return null;
                return this.土圧表[row];
            }
        }

        /// <summary>
        /// 指定した角度の土圧表を与える
        /// </summary>
        public WedgePressure WedgeByAngle(double omega)
        {
            int row = this.AngleToIndex(omega);
            if (Symerix.VmI.IsNull(row)) return null;
            return this.土圧表[row];
        }

        /// <summary>
        /// モーメント表の合計行から、作用位置を計算
        /// </summary>
        public double d
        {
            get
            {
                // d is (Mr - Mo) / V from the total row, the resultant's distance along the base
                // from the point the arms are measured from. Example: Mr 300, Mo 100, V 100 gives
                // d = 2.0 before normalization.
                double Mr = this.モーメント表[EmomentRow.合計, EmomentCol.抵抗モーメント];
                if (Symerix.VmD.IsNull(Mr)) return -1.71e+308;
                double Mo = this.モーメント表[EmomentRow.合計, EmomentCol.転倒モーメント];
                if (Symerix.VmD.IsNull(Mo)) return -1.71e+308;
                double V = this.モーメント表[EmomentRow.合計, EmomentCol.鉛直力];
                if (Symerix.VmD.IsNull(V)) return -1.71e+308;
                return PmWall.d.Normalize((Mr - Mo) / V);
            }
        }

        public E底版内作用位置 底版作用位置
        {
            get
            {
                // Classifies d against base width B2: negative or beyond B2 is outside, below B2/3
                // is the toe third, anything else is up to the heel. With B2 = 3, d = 0.6 is the
                // toe third, and d = 2.0 or exactly 1.0 falls into the heel case.
                double B2 = m_model.B2;
                if (Symerix.VmD.IsNull(B2)) return E底版内作用位置.計算不可;
                double d = this.d;
                if (Symerix.VmD.IsNull(d)) return E底版内作用位置.計算不可;
                if (d < 0.0d) return E底版内作用位置.底版外;
                if (d > B2) return E底版内作用位置.底版外;
                if (d < B2 / 3.0d) return E底版内作用位置.つま先3分の１まで;
                return E底版内作用位置.かかとまで;
            }
        }

        /// <summary>
        /// 設計断面の偏心距離
        /// </summary>
        public double e
        {
            get
            {
                double B2 = m_model.B2;
                if (Symerix.VmD.IsNull(B2)) return -1.71e+308;
                double d = this.d;
                if (Symerix.VmD.IsNull(d)) return -1.71e+308;
                // e = B2/2 - d, so its sign shows which side of the base centre the resultant lies
                // on; B2 = 3 and d = 2.0 give e = -0.5.
                return PmWall.e.Normalize(B2 / 2.0d - d);
            }
        }

        /// <summary>
        /// 設計断面の偏心距離の絶対値
        /// </summary>
        public double Abs_e
        {
            get
            {
                double e = this.e;
                if (Symerix.VmD.IsNull(e)) return -1.71e+308;
                return Math.Abs(e);
            }
        }

        /// <summary>
        /// 抵抗幅
        /// </summary>
        public double B_d
        {
            get
            {
                double B2 = m_model.B2;
                if (Symerix.VmD.IsNull(B2)) return -1.71e+308;
                double e = this.Abs_e;
                if (Symerix.VmD.IsNull(e)) return -1.71e+308;
                // Effective width B2 - 2|e|, clamped to 0 when |e| exceeds B2/2; B2 = 3 and |e| =
                // 0.5 give 2.0.
                double result = B2 - 2 * e;
                if (result < 0) return 0;
                return PmWall.B_d.Normalize(result);
            }
        }

        /// <summary>
        /// 滑動安全率
        /// </summary>
        public double Fss
        {
            get
            {
                // Fss = (μw·V + CB·B_d) / H from the total row. Example: μw 0.6, V 100, CB 10, B_d
                // 2, H 40 gives (60 + 20) / 40 = 2.0.
                double μw = m_model.μw;
                if (Symerix.VmD.IsNull(μw)) return -1.71e+308;
                double V = this.モーメント表[EmomentRow.合計, EmomentCol.鉛直力];
                if (Symerix.VmD.IsNull(V)) return -1.71e+308;
                double C = m_model.CB;
                if (Symerix.VmD.IsNull(C)) return -1.71e+308;
                double B_d = this.B_d;
                if (Symerix.VmD.IsNull(B_d)) return B_d;
                double H = this.モーメント表[EmomentRow.合計, EmomentCol.水平力];
                return PmWall.Fss.Normalize((μw * V + C * B_d) / H);
            }
        }

        public double q1
        {
            get
            {
                double V = this.モーメント表[EmomentRow.合計, EmomentCol.鉛直力];
                if (Symerix.VmD.IsNull(V)) return -1.71e+308;
                // The toe-edge formula depends on where the resultant lies; outside the base, or
                // with inputs that cannot be computed, the result is -1.71e+308.
                switch (this.底版作用位置)
                {
                    case E底版内作用位置.計算不可: return -1.71e+308;
                    case E底版内作用位置.つま先3分の１まで:
                        double d = this.d;
                        if (Symerix.VmD.IsNull(d)) return -1.71e+308;
                        // Resultant inside the toe third: q1 = 2V / (3d); V 100 and d 0.6 give
                        // about 111.1.
                        return PmWall.q1.Normalize(2 * V / (3 * d));
                    case E底版内作用位置.かかとまで:
                        double B2 = m_model.B2;
                        if (Symerix.VmD.IsNull(B2)) return -1.71e+308;
                        double e = this.e;
                        if (Symerix.VmD.IsNull(e)) return -1.71e+308;
                        // Resultant between B2/3 and B2: q1 = (V/B2)(1 + 6e/B2); V 100, B2 3, e
                        // -0.5 give 33.33 × 0 = 0.
                        return PmWall.q1.Normalize((V / B2) * (1.0d + 6.0d * e / B2));
                    case E底版内作用位置.底版外: return -1.71e+308;
                    default: break;
                }
                return -1.71e+308;
            }
        }

        /// <summary>
        /// かかと部に生じる地盤反力度
        /// </summary>
        public double q2
        {
            get
            {
                double V = this.モーメント表[EmomentRow.合計, EmomentCol.鉛直力];
                if (Symerix.VmD.IsNull(V)) return -1.71e+308;
                switch (this.底版作用位置)
                {
                    case E底版内作用位置.計算不可: return -1.71e+308;
                    case E底版内作用位置.つま先3分の１まで: return -1.71e+308;
                    case E底版内作用位置.かかとまで:
                        double B2 = m_model.B2;
                        if (Symerix.VmD.IsNull(B2)) return -1.71e+308;
                        double e = this.e;
                        if (Symerix.VmD.IsNull(e)) return -1.71e+308;
                        // Heel-side pressure (V/B2)(1 - 6e/B2); with V 100, B2 3, e -0.5 it is
                        // 33.33 × 2 ≈ 66.7. Only the up-to-heel case yields a number.
                        return PmWall.q1.Normalize((V / B2) * (1.0d - 6.0d * e / B2));
                    case E底版内作用位置.底版外: return -1.71e+308;
                    default: break;
                }
                return -1.71e+308;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WallContext(ModelWall model, Esituation mode)
        {
            // Starts with an empty wedge list and a moment table filled by WallMoment.Clear; Calc
            // must run before the result properties mean anything.
            this.m_model = model;
            this.Mode = mode;
            this.土圧表 = new List<WedgePressure>();
            this.モーメント表 = new WallMoment();
        }

        /// <summary>
        /// 重力式擁壁の安定計算
        /// </summary>
        public void Calc()
        {
            // Clearing first means any cell not written below keeps the Clear value rather than
            // data left by an earlier Calc.
            this.モーメント表.Clear();

            // Self-weight row comes from the model's V, X, H and Y, each called with 3. The
            // horizontal part and its arm are used only in the seismic state and are 0 otherwise.
            this.モーメント表[EmomentRow.自重, EmomentCol.鉛直力] = PmWedgePressure.V.Normalize(this.m_model.V(3));
            this.モーメント表[EmomentRow.自重, EmomentCol.アームX] = PmWall.X.Normalize(this.m_model.X(3));
            if (this.Mode == Esituation.地震時)
            {
                this.モーメント表[EmomentRow.自重, EmomentCol.水平力] = PmWall.H.Normalize(this.m_model.H(3));
                this.モーメント表[EmomentRow.自重, EmomentCol.アームY] = PmWall.Y.Normalize(this.m_model.Y(3));
            }
            else
            {
                this.モーメント表[EmomentRow.自重, EmomentCol.水平力] = 0.0d;
                this.モーメント表[EmomentRow.自重, EmomentCol.アームY] = 0.0d;
            }

            //地震時且つOverZの場合は作用しない
            bool over = (this.Mode == Esituation.地震時) && (this.m_model.OverZ);

            // Earth pressure enters the table only when the model enables it and the state is not
            // seismic with OverZ set; otherwise its row is all zeros.
            if (this.m_model.Flg土圧を考慮する && !over)
            {
                if (this.m_model.Flg土圧自動計算)
                {
                    // Builds the wedge table for this Mode and takes the wedge with the largest P;
                    // with no usable wedge, Calc returns here.
                    this.calcWedge();
                    WedgePressure wp = this.Wedge;
                    if (wp == null) return;

                    //有効な土圧表の行が存在
                    if (wp != null && Symerix.VmD.IsNotNull(this.m_model.B2) && Symerix.VmD.IsNotNull(this.m_model.N2) && Symerix.VmD.IsNotNull(this.m_model.H2))
                    {
                        this.モーメント表[EmomentRow.土圧, EmomentCol.鉛直力] = PmWedgePressure.PV.Normalize(wp.PV);
                        this.モーメント表[EmomentRow.土圧, EmomentCol.水平力] = PmWedgePressure.PH.Normalize(wp.PH);
                        double armX = -1.71e+308;
                        double armY = -1.71e+308;
                        // Arms of the earth-pressure resultant are armX = B2 - N2·h/3 and armY =
                        // h/3. Here h is H2 for 常時, 落石時, 地震時 and 積雪時, and H1 for the three 堆積
                        // states. Example: B2 3, N2 0.3, h 3 give armX 2.7 and armY 1.0. A Mode
                        // not listed keeps -1.71e+308.
                        switch (this.Mode)
                        {
                            case Esituation.常時:
                                armX = (this.m_model.B2 - this.m_model.N2 * this.m_model.H2 / 3.0d);
                                armY = (this.m_model.H2 / 3.0d);
                                break;
                            case Esituation.落石時:
                                armX = (this.m_model.B2 - this.m_model.N2 * this.m_model.H2 / 3.0d);
                                armY = (this.m_model.H2 / 3.0d);
                                break;
                            case Esituation.地震時:
                                armX = (this.m_model.B2 - this.m_model.N2 * this.m_model.H2 / 3.0d);
                                armY = (this.m_model.H2 / 3.0d);
                                break;
                            case Esituation.堆積時:
                                armX = (this.m_model.B2 - this.m_model.N2 * this.m_model.H1 / 3.0d);
                                armY = (this.m_model.H1 / 3.0d);
                                break;
                            case Esituation.積雪時:
                                armX = (this.m_model.B2 - this.m_model.N2 * this.m_model.H2 / 3.0d);
                                armY = (this.m_model.H2 / 3.0d);
                                break;
                            case Esituation.堆積と落石時:
                                armX = (this.m_model.B2 - this.m_model.N2 * this.m_model.H1 / 3.0d);
                                armY = (this.m_model.H1 / 3.0d);
                                break;
                            case Esituation.堆積と積雪時:
                                armX = (this.m_model.B2 - this.m_model.N2 * this.m_model.H1 / 3.0d);
                                armY = (this.m_model.H1 / 3.0d);
                                break;
                        }
                        this.モーメント表[EmomentRow.土圧, EmomentCol.アームX] = PmWall.X.Normalize(armX);
                        this.モーメント表[EmomentRow.土圧, EmomentCol.アームY] = PmWall.Y.Normalize(armY);
                    }
                }
                else
                {
                    // With automatic calculation off, the earth-pressure row is copied from the
                    // user-specified load table entry for this Mode.
                    this.モーメント表[EmomentRow.土圧, EmomentCol.鉛直力] = PmWedgePressure.PV.Normalize(this.m_model.LoadTableSpecified[Mode].V);
                    this.モーメント表[EmomentRow.土圧, EmomentCol.水平力] = PmWedgePressure.PH.Normalize(this.m_model.LoadTableSpecified[Mode].H);
                    this.モーメント表[EmomentRow.土圧, EmomentCol.アームX] = PmWall.X.Normalize(this.m_model.LoadTableSpecified[Mode].X);
                    this.モーメント表[EmomentRow.土圧, EmomentCol.アームY] = PmWall.Y.Normalize(this.m_model.LoadTableSpecified[Mode].Y);
                }
            }
            else
            {
                this.モーメント表[EmomentRow.土圧, EmomentCol.鉛直力] = 0.0d;
                this.モーメント表[EmomentRow.土圧, EmomentCol.水平力] = 0.0d;
                this.モーメント表[EmomentRow.土圧, EmomentCol.アームX] = 0.0d;
                this.モーメント表[EmomentRow.土圧, EmomentCol.アームY] = 0.0d;
            }

            // In the two rockfall states the rockfall load acts only horizontally, at 落石時作用高さ; its
            // vertical force and X arm are 0.
            if (this.Mode == Esituation.落石時 || this.Mode == Esituation.堆積と落石時)
            {
                this.モーメント表[EmomentRow.落石荷重, EmomentCol.鉛直力] = 0.0d;
                this.モーメント表[EmomentRow.落石荷重, EmomentCol.水平力] = PmWedgePressure.PH.Normalize(this.m_model.落石時土圧);
                this.モーメント表[EmomentRow.落石荷重, EmomentCol.アームX] = 0.0d;
                this.モーメント表[EmomentRow.落石荷重, EmomentCol.アームY] = PmWall.Y.Normalize(this.m_model.落石時作用高さ);
            }
            else
            {
                this.モーメント表[EmomentRow.落石荷重, EmomentCol.鉛直力] = 0.0d;
                this.モーメント表[EmomentRow.落石荷重, EmomentCol.水平力] = 0.0d;
                this.モーメント表[EmomentRow.落石荷重, EmomentCol.アームX] = 0.0d;
                this.モーメント表[EmomentRow.落石荷重, EmomentCol.アームY] = 0.0d;
            }

            // Snow load uses SnowArm for 積雪時 and SnowPlusArm for 堆積と積雪時, each giving (X arm, Y
            // arm); every other state gets zeros.
            if (this.Mode == Esituation.積雪時)
            {
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.鉛直力] = PmWedgePressure.PV.Normalize(this.m_model.PVS);
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.水平力] = PmWedgePressure.PH.Normalize(this.m_model.PHS);
                var result = this.m_model.SnowArm;
                var armX = result.Item1;
                var armY = result.Item2;
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.アームX] = PmWall.X.Normalize(armX);
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.アームY] = PmWall.Y.Normalize(armY);
            }
            else if (this.Mode == Esituation.堆積と積雪時)
            {
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.鉛直力] = PmWedgePressure.PV.Normalize(this.m_model.PVS);
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.水平力] = PmWedgePressure.PH.Normalize(this.m_model.PHS);
                var result = this.m_model.SnowPlusArm;
                var armX = result.Item1;
                var armY = result.Item2;
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.アームX] = PmWall.X.Normalize(armX);
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.アームY] = PmWall.Y.Normalize(armY);
            }
            else
            {
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.鉛直力] = 0.0d;
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.水平力] = 0.0d;
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.アームX] = 0.0d;
                this.モーメント表[EmomentRow.積雪荷重, EmomentCol.アームY] = 0.0d;
            }

            // Additional-load values for this Mode are copied one by one, each replaced by 0 when
            // it fails IsNotNull, so a partly filled entry still adds what is set.
            if (this.m_model.Flg追加荷重)
            {
                double vd = this.m_model.LoadTableAdd[Mode].V;
                this.モーメント表[EmomentRow.追加荷重, EmomentCol.鉛直力] = Symerix.VmD.IsNotNull(vd) ? PmWedgePressure.PV.Normalize(vd) : 0.0d;
                vd = this.m_model.LoadTableAdd[Mode].H;
                this.モーメント表[EmomentRow.追加荷重, EmomentCol.水平力] = Symerix.VmD.IsNotNull(vd) ? PmWedgePressure.PH.Normalize(vd) : 0.0d;
                vd = this.m_model.LoadTableAdd[Mode].X;
                this.モーメント表[EmomentRow.追加荷重, EmomentCol.アームX] = Symerix.VmD.IsNotNull(vd) ? PmWall.X.Normalize(vd) : 0.0d;
                vd = this.m_model.LoadTableAdd[Mode].Y;
                this.モーメント表[EmomentRow.追加荷重, EmomentCol.アームY] = Symerix.VmD.IsNotNull(vd) ? PmWall.Y.Normalize(vd) : 0.0d;
            }
            else
            {
                this.モーメント表[EmomentRow.追加荷重, EmomentCol.鉛直力] = 0.0d;
                this.モーメント表[EmomentRow.追加荷重, EmomentCol.水平力] = 0.0d;
                this.モーメント表[EmomentRow.追加荷重, EmomentCol.アームX] = 0.0d;
                this.モーメント表[EmomentRow.追加荷重, EmomentCol.アームY] = 0.0d;
            }

            // Fills the moment columns and the total row that d, e, Fss, q1, q2 and the judgments
            // read.
            this.モーメント表.Calc();
        }

        /// <summary>
        /// 開始角度から終了角度までの土圧を計算
        /// </summary>
        private void calcWedge()
        {
            // The table is rebuilt each call; an early return on a missing φ or angle leaves it
            // empty, so Wedge becomes null.
            this.土圧表.Clear();

            double φ = m_model.φ;
            if (Symerix.VmD.IsNull(φ)) return;

            // The default sweep starts at φ rounded by Symerix.ValueD.Fraction with EFrac.床申切上 and
            // ends at MAXANGLE. FlgUseWedgeAnyAngle replaces both bounds with the model's own.
            double StartAngle = Symerix.ValueD.Fraction(φ, Symerix.EFrac.床申切上);
            if (this.m_model.FlgUseWedgeAnyAngle)
            {
                StartAngle = this.m_model.WedgeStartAngle;
                if (Symerix.VmD.IsNull(StartAngle)) return;
            }

            double EndAngle = MAXANGLE;
            if (this.m_model.FlgUseWedgeAnyAngle)
            {
                EndAngle = this.m_model.WedgeEndAngle;
                if (Symerix.VmD.IsNull(EndAngle)) return;
            }

            // One WedgePressure per whole-degree step, both ends included: start 31 and end 89
            // give 59 rows. A start above the end gives no rows.
            for (double a = StartAngle; a <= EndAngle; a++)
            {
                WedgePressure result = new WedgePressure(this.m_model);
                result.Calc(this.Mode, a);
                this.土圧表.Add(result);
            }
        }
    }
}
