/*
 * Model柵かぶり takes its inputs (水平力, 作用高さ, d, b, Hw, 天端幅, τa, σca, 基礎形状) from an I柵かぶり counter and
 * derives M, σ, l, τkNpm and τ from them. For 水平力 and 作用高さ it uses the snow-case getters when
 * Flg積雪時 is set. σ and τ are compared against limits built from σca or τa times the two stored
 * coefficients, which gives the two EJudge results. Only those two coefficients are state the
 * model owns: they are reset on construction, copied by Clone and stored by Save/Load. Every
 * derived value is recomputed on each read and passed through the matching Pm柵かぶり descriptor's
 * Normalize.
 */
using Symerix;
using System;
using System.IO;

namespace ElroRex.Model
{
    public class Model柵かぶり
    {
        /// <summary>
        /// Sole source of every input value; it is set once in the constructor, and Clone binds the
        /// copy to the counter passed in rather than to this one.
        /// </summary>
        private I柵かぶり m_counter { get; set; }
        public bool Flg積雪時 { get; private set; }
        double m_割増係数_曲モ;
        /// <summary>
        /// Every assignment, including those in Clear, Clone and Load, goes through Normalize of
        /// the Pm柵かぶり descriptor of the same name.
        /// </summary>
        public double 割増係数_曲モ
        {
            get { return m_割増係数_曲モ; }
            set { m_割増係数_曲モ = Pm柵かぶり.割増係数_曲モ.Normalize(value); }
        }
        double m_割増係数_押せ;
        public double 割増係数_押せ
        {
            get { return m_割増係数_押せ; }
            set { m_割増係数_押せ = Pm柵かぶり.割増係数_押せ.Normalize(value); }
        }
        public Model柵かぶり(I柵かぶり counter, bool flgSnow)
        {
            m_counter = counter;
            Flg積雪時 = flgSnow;
            // Runs after the counter and flag are set, so the two coefficients start from their
            // Pm柵かぶり Initial values.
            this.Clear();
        }
        public Model柵かぶり Clone(I柵かぶり counter)
        {
            // The object initializer runs after the constructor's Clear, so the copied
            // coefficients replace the initial ones.
            return new Model柵かぶり(counter, Flg積雪時)
            {
                割増係数_曲モ = 割増係数_曲モ,
                割増係数_押せ = 割増係数_押せ,
            };
        }
        public override int GetHashCode()
        {
            // Only the two coefficients feed the hash; Flg積雪時 and the counter do not.
            return ((-1521134295 + this.割増係数_曲モ.GetHashCode()) * -1521134295 +
                    this.割増係数_押せ.GetHashCode());
        }
        public void Clear()
        {
            割増係数_曲モ = Pm柵かぶり.割増係数_曲モ.Initial;
            割増係数_押せ = Pm柵かぶり.割増係数_押せ.Initial;
        }
        public void Save(BinaryWriter bw)
        {
            bw.Write(割増係数_曲モ);
            bw.Write(割増係数_押せ);
        }
        public void Load(BinaryReader br, int ver)
        {
            // Resets first, then reads the two doubles in the order Save wrote them.
            Clear();
            割増係数_曲モ = br.ReadDouble();
            割増係数_押せ = br.ReadDouble();
        }
        public bool CheckConsistency(String memo)
        {
            // True when memo equals the Memo reached through the counter's ParentCounter.Case.
            return m_counter.ParentCounter.Case.Memo == memo;
        }
        public double 水平力
        {
            get
            {
                // Flg積雪時 picks between the normal and snow-case getters; 作用高さ below switches the
                // same way.
                if (!Flg積雪時) return m_counter.Get水平力();
                else return m_counter.Get積雪時水平力();
            }
        }
        public double 作用高さ
        {
            get
            {
                if (!Flg積雪時) return m_counter.Get作用高さ();
                else return m_counter.Get積雪時作用高さ();
            }
        }
        public double d
        {
            get { return m_counter.Getd(); }
        }
        public double 天端幅
        {
            get { return m_counter.Get天端幅(); }
        }
        public double Hw
        {
            get { return m_counter.GetHw(); }
        }
        public double b
        {
            get { return m_counter.Getb(); }
        }
        public double τa
        {
            get { return m_counter.Getτa(); }
        }
        public EbaseForm 基礎形状
        {
            get { return m_counter.Get基礎形状(); }
        }
        public double σca
        {
            get { return m_counter.Getσca(); }
        }
        public EJudge 結果_曲げモーメント
        {
            get
            {
                if (Flg積雪時)
                {
                    // In the snow case, a known Hs_d of zero or less ends the check as Unnecessary
                    // before σ is computed; a null Hs_d falls through to the normal check.
                    var Hs_d = m_counter.Get柵かぶりHs_d();
                    if (!VmD.IsNull(Hs_d) && Hs_d <= 0) return EJudge.Unnecessary;
                }

                var a = σ;
                if (VmD.IsNull(a)) return EJudge.Impossible;
                var c = σlimit;
                if (VmD.IsNull(c)) return EJudge.Impossible;
                // Written as !(a <= c) so that a NaN σ or limit counts as NoGood rather than Good;
                // for example σ 0.0575 against σlimit 0.09 gives Good.
                if (!(a <= c)) return EJudge.NoGood;
                return EJudge.Good;
            }
        }

        public double M
        {
            get
            {
                var a = 水平力;
                if (VmD.IsNull(a)) return VmD.UVALUE;
                var b = 作用高さ;
                if (VmD.IsNull(b)) return VmD.UVALUE;
                var c = d;
                if (VmD.IsNull(c)) return VmD.UVALUE;

                // M = 水平力 × (作用高さ + d/2); e.g. 水平力 2, 作用高さ 0.5 and d 0.4 give 2 × 0.7 = 1.4 before
                // Normalize.
                return Pm柵かぶり.M.Normalize(a * (b + c / 2.0));
            }
        }
        public double σ
        {
            get
            {
                var a = 水平力;
                if (VmD.IsNull(a)) return VmD.UVALUE;
                var b = this.b;
                if (VmD.IsNull(b)) return VmD.UVALUE;
                var c = d;
                if (VmD.IsNull(c)) return VmD.UVALUE;
                var e = M;
                if (VmD.IsNull(e)) return VmD.UVALUE;
                
                // The first term is 水平力 over d·b and the second is M over b·d²/6, with each length
                // scaled by 1000 and M by 1000·1000. With 水平力 2, b 1, d 0.4 and M 1.4: 2000/400000
                // = 0.005, plus 1400000/26666667 ≈ 0.0525, so σ ≈ 0.0575.
                return Pm柵かぶり.σ.Normalize(a * 1000 / (c * 1000 * b * 1000) 
                                                   + e * 1000 * 1000 / (b * 1000 * c * 1000 * c * 1000 / 6));
            }
        }
        public EJudge 結果_押抜せん断
        {
            get
            {
                if (Flg積雪時)
                {
                    var Hs_d = m_counter.Get柵かぶりHs_d();
                    if (!VmD.IsNull(Hs_d) && Hs_d <= 0) return EJudge.Unnecessary;
                }

                var a = τ;
                if (VmD.IsNull(a)) return EJudge.Impossible;
                var c = τlimit;
                if (VmD.IsNull(c)) return EJudge.Impossible;
                if (!(a <= c)) return EJudge.NoGood;
                return EJudge.Good;
            }
        }
        public double l
        {
            get
            {
                double a = VmD.UVALUE;
                // The 円柱 form uses a square-root formula in b, Hw and 天端幅; every other form uses
                // (天端幅 − Hw)/2 − e, with e read from the counter.
                if (基礎形状 == EbaseForm.円柱)
                {
                    var b0 = this.b;
                    if (VmD.IsNull(b0)) return VmD.UVALUE;
                    var hw = this.Hw;
                    if (VmD.IsNull(hw)) return VmD.UVALUE;
                    var wt = 天端幅;
                    if (VmD.IsNull(wt)) return VmD.UVALUE;
                    var t = hw - b0;
                    // With b 0.5, Hw 0.7 and 天端幅 1.2: t = 0.2, √(2.88 − 0.04) ≈ 1.685, and (−1.2 +
                    // 1.685)/4 ≈ 0.121. When 2·天端幅² < t², Math.Sqrt yields NaN and that NaN
                    // reaches Normalize.
                    a = (-(b0 + hw) + Math.Sqrt(2 * wt * wt - t * t)) / 4;
                }
                else
                {
                    var wt = 天端幅;
                    if (VmD.IsNull(wt)) return VmD.UVALUE;
                    var hw = Hw;
                    if (VmD.IsNull(hw)) return VmD.UVALUE;
                    var e = m_counter.Gete();
                    if (VmD.IsNull(e)) return VmD.UVALUE;
                    // E.g. 天端幅 1.2, Hw 0.6 and e 0.1 give 0.3 − 0.1 = 0.2.
                    a = (wt - hw) / 2.0 - e;
                }
                return Pm柵かぶり.l.Normalize(a);
            }
        }
        public double τkNpm
        {
            get
            {
                var h = 水平力;
                if (VmD.IsNull(h)) return VmD.UVALUE;
                var l = this.l;
                if (VmD.IsNull(l)) return VmD.UVALUE;
                var d = this.d;
                if (VmD.IsNull(d)) return VmD.UVALUE;
                // With 水平力 2, l 0.2 and d 0.4: 2 / 0.16 = 12.5. An l or d of zero makes this
                // double division infinite or NaN.
                return Pm柵かぶり.τkNpm.Normalize(h / (2.0 * l * d));
            }
        }
        public double τ
        {
            get
            {
                var a = τkNpm;
                if (VmD.IsNull(a)) return VmD.UVALUE;
                // Divides τkNpm by 1000, so 12.5 becomes 0.0125; τ and τlimit share the Pm柵かぶり.τ
                // descriptor.
                return Pm柵かぶり.τ.Normalize(a / 1000);
            }
        }
        public double τlimit
        {
            get
            {
                var a = τa;
                if (VmD.IsNull(a)) return VmD.UVALUE;
                var b = 割増係数_押せ;
                if (VmD.IsNull(b)) return VmD.UVALUE;
                return Pm柵かぶり.τ.Normalize(a * b);
            }
        }
        public double σlimit
        {
            get
            {
                // Reads σca straight from the counter, which is the same source the σca property
                // uses.
                var a = m_counter.Getσca();
                if (VmD.IsNull(a)) return VmD.UVALUE;
                var b = 割増係数_曲モ;
                if (VmD.IsNull(b)) return VmD.UVALUE;
                return Pm柵かぶり.σlimit.Normalize(a * b);
            }
        }
    }
}
