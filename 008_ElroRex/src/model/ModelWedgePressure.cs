/*
 * Computes the earth pressure a single trial wedge puts on a wall. Calc takes a load case and a
 * wedge angle ω and clears all results first. calc1 asks the wall model for the wedge areas and
 * turns them into weights, with per-case area parts, a seismic correction and a snow surcharge.
 * calc2 then picks one pressure routine by the wall's formula choice and the load case, and writes
 * P with its horizontal part PH and vertical part PV. Any result that cannot be formed stays at
 * the NullValue marker.
 */
using System;
using Symerix;

namespace ElroRex.Model {
    public class WedgePressure {
        /// <summary>
        /// NullValue marks a result that is unset or could not be formed. It is a huge negative
        /// number, so the `&gt;= 0` tests on A2a and A2b treat a missing area like a negative one.
        /// </summary>
        private const double NullValue = -1.71e+308;
        #region 入力値
        /// <summary>
        /// The wall supplies every input. The computed properties below read it on each access, so
        /// they follow the wall's current values rather than a snapshot taken at Calc time.
        /// </summary>
        private ModelWall m_wall;
        #endregion
        #region 中間値や結果
        /// <summary>
        /// Load case of the last Calc. Clear sets it to 検討状況数, which matches no case in the q
        /// switch, so q is NullValue until Calc runs.
        /// </summary>
        public Esituation Mode { get; private set; }
        /// <summary>
        /// Trial wedge angle in degrees, as passed to Calc. Every pressure formula converts it with
        /// ToRad.
        /// </summary>
        public double ω { get; private set; }
        /// <summary>
        /// 作用面とくさび面（地表面）が交わる距
        /// 単位：m
        /// </summary>
        public double A1a { get; private set; }
        /// <summary>
        /// 堆積土との境界面とくさび面（地表面）が交わる距
        /// 単位：m
        /// </summary>
        public double A1b { get; private set; }
        /// <summary>
        /// 作用面とくさび面（地山線）が交わる距
        /// 単位：m
        /// </summary>
        public double A2a { get; private set; }
        /// <summary>
        /// 堆積土との境界面とくさび面（地山線）が交わる距
        /// 単位：m
        /// </summary>
        public double A2b { get; private set; }
        /// <summary>
        /// 安定計算で使われるくさび断面積（A1）地表面
        /// </summary>
        public double A1 { get; private set; }
        /// <summary>
        /// 安定計算で使われるくさび断面積（A2）地表面
        /// </summary>
        public double A2 { get; private set; }
        /// <summary>
        /// W1 starts as V1 and only differs in the two snow cases, where b1 times q is added.
        /// </summary>
        public double W1 { get; private set; }
        public double W2 { get; private set; }
        /// <summary>
        /// V1 is the weight from the area parts: A1a times γs1, plus A1b times γs2 when A1b is
        /// present.
        /// </summary>
        public double V1 { get; private set; }
        public double V2 { get; private set; }
        /// <summary>
        /// b1 and b2 are the horizontal widths of the wedge area outlines. They are set only in the
        /// two snow cases and otherwise stay NullValue.
        /// </summary>
        public double b1 { get; private set; }
        public double b2 { get; private set; }
        /// <summary>
        /// P is the resultant pressure. PH is P times cos(δ+α) and PV is P times sin(δ+α), using
        /// the friction angle that the chosen routine reads.
        /// </summary>
        public double P { get; private set; }
        public double PH { get; private set; }
        public double PV { get; private set; }
        /// <summary>
        /// calc1 sets l to 0, and only the 地震時 case replaces it from the wall. The c·l·cosφ term in
        /// the seismic formulas therefore vanishes in every other case.
        /// </summary>
        public double l { get; private set; }
        /// <summary>
        /// Seismic angle in degrees, the arctangent of the wall's kh. For example, kh = 0.2 gives
        /// atan(0.2) ≈ 11.31° before normalizing. A missing kh gives NullValue.
        /// </summary>
        public double θe {
            get {
                double v = m_wall.kh;
                if (v.IsNull()) { return NullValue; }
                double ret = Math.Atan(v).ToDeg();
                return PmWedgePressure.θe.Normalize(ret);
            }
        }
        /// <summary>
        /// Angle in degrees from Atan2(1, N), which is the angle whose tangent is 1/N. For example,
        /// N = 1 gives 45°, and as N approaches 0 the angle approaches 90°.
        /// </summary>
        public double θn {
            get {
                double v = m_wall.N;
                if (v.IsNull()) { return NullValue; }
                double ret = Math.Atan2(1, v).ToDeg();
                return PmWedgePressure.θn.Normalize(ret);
            }
        }
        /// <summary>
        /// Surcharge added to the wedge weight. It is 0 whenever the wall's Flg上載荷重土圧反映 flag is
        /// off. Only 積雪時 and 堆積と積雪時 pass the wall's q through. Any other mode value returns
        /// NullValue.
        /// </summary>
        public double q {
            get {
                if (m_wall.Flg上載荷重土圧反映 == false) { return 0; }
                switch (this.Mode) {
                    case Esituation.常時: return 0;
                    case Esituation.落石時: return 0;
                    case Esituation.地震時: return 0;
                    case Esituation.堆積時: return 0;
                    case Esituation.積雪時: return m_wall.q;
                    case Esituation.堆積と落石時: return 0;
                    case Esituation.堆積と積雪時: return m_wall.q;
                }
                return NullValue;
            }
        }
        /// <summary>
        /// Force from the second wedge part, sin(ε−δd)·W2 / cos(ε−δd−δ1). A missing W2 yields 0
        /// rather than NullValue, so later formulas simply lose that term. For example, ε = 60°, δd
        /// = 30°, δ1 = 0 gives 0.5/0.866, so X ≈ 0.577·W2. A near-zero divisor yields NullValue.
        /// </summary>
        public double X {
            get {
                double _W2 = this.W2;
                if (_W2.IsNull()) { return 0; }
                double _ε = m_wall.ε;
                if (_ε.IsNull()) { return NullValue; }
                double _δd = m_wall.δ_d;
                if (_δd.IsNull()) { return NullValue; }
                double _δ1 = m_wall.δ1;
                if (_δ1.IsNull()) { return NullValue; }
                double a = Math.Sin((_ε - _δd).ToRad()) * _W2;
                double b = Math.Cos((_ε - _δd - _δ1).ToRad());
                if (Math.Abs(b) < 1E-12) { return NullValue; }
                var ret = a / b;
                return PmWedgePressure.X.Normalize(ret);
            }
        }
        /// <summary>
        /// Same form as X, but with θs and φ in place of ε and δd. The h24 堆積 routine uses it when
        /// Isθsφ holds.
        /// </summary>
        public double Xθs {
            get {
                double _W2 = this.W2;
                if (_W2.IsNull()) { return 0; }
                double _θs = m_wall.θs;
                if (_θs.IsNull()) { return NullValue; }
                double _φ = m_wall.φ;
                if (_φ.IsNull()) { return NullValue; }
                double _δ1 = m_wall.δ1;
                if (_δ1.IsNull()) { return NullValue; }
                double a = Math.Sin((_θs - _φ).ToRad()) * _W2;
                double b = Math.Cos((_θs - _φ - _δ1).ToRad());
                if (Math.Abs(b) < 1E-12) { return NullValue; }
                var ret = a / b;
                return PmWedgePressure.X.Normalize(ret);
            }
        }
        /// <summary>
        /// Tilt angle in degrees, atan(X·cosδ1 / (W1 + X·sinδ1)). With δ1 = 0 this reduces to
        /// atan(X/W1), so X = W1 gives 45°. When W2 is missing, X is 0 and the angle comes out as 0
        /// before normalizing.
        /// </summary>
        public double λ {
            get {
                double _X = this.X;
                if (_X.IsNull()) { return NullValue; }
                double _δ1 = m_wall.δ1;
                if (_δ1.IsNull()) { return NullValue; }
                double _W1 = this.W1;
                if (_W1.IsNull()) { return NullValue; }
                var a = _X * Math.Cos(_δ1.ToRad());
                var b = _W1 + _X * Math.Sin(_δ1.ToRad());
                if (Math.Abs(b) < 1E-12) { return NullValue; }
                var ret = Math.Atan(a / b);
                return PmWedgePressure.λ.Normalize(ret.ToDeg());
            }
        }
        /// <summary>
        /// Same as λ, but built from Xθs, for the Isθsφ branch of the h24 堆積 routine.
        /// </summary>
        public double λθs {
            get {
                double _Xθs = this.Xθs;
                if (_Xθs.IsNull()) { return NullValue; }
                double _δ1 = m_wall.δ1;
                if (_δ1.IsNull()) { return NullValue; }
                double _W1 = this.W1;
                if (_W1.IsNull()) { return NullValue; }
                var a = _Xθs * Math.Cos(_δ1.ToRad());
                var b = _W1 + _Xθs * Math.Sin(_δ1.ToRad());
                if (Math.Abs(b) < 1E-12) { return NullValue; }
                var ret = Math.Atan(a / b);
                return PmWedgePressure.λ.Normalize(ret.ToDeg());
            }
        }
        /// <summary>
        /// Seismic counterpart of X using θs. Like XEh24, it yields 0 when W2 is missing or not
        /// positive. Unlike X, there is no guard on a near-zero divisor.
        /// </summary>
        public double XE {
            get {
                double _W2 = this.W2;
                if (_W2.IsNull() || _W2 <= 0) { return 0; }
                double _θs = m_wall.θs;
                if (_θs.IsNull()) { return NullValue; }
                double _θE = this.θe;
                if (_θE.IsNull()) { return NullValue; }
                double _δE_d = m_wall.δE_d;
                if (_δE_d.IsNull()) { return NullValue; }
                double _δE1 = m_wall.δE1;
                if (_δE1.IsNull()) { return NullValue; }
                var a = ValueD.Sec(_θE.ToRad());
                var b = _W2 * a * Math.Sin((_θs - _δE_d + _θE).ToRad());
                var c = Math.Cos((_θs - _δE_d - _δE1).ToRad());
                var ret = b / c;
                return PmWedgePressure.XE.Normalize(ret);
            }
        }

        /// <summary>
        /// Seismic counterpart of X built on ε and θe, scaled by Sec of θe. calc2切土部圧_地震時_h24 adds
        /// it to the load as XE·cos(ω−φ−δE1).
        /// </summary>
        public double XEh24 {
            get {
                double _W2 = this.W2;
                if (_W2.IsNull() || _W2 <= 0) { return 0; }
                double _ε = m_wall.ε;
                if (_ε.IsNull()) { return NullValue; }
                double _δE_d = m_wall.δE_d;
                if (_δE_d.IsNull()) { return NullValue; }
                double _θeh24 = this.θe;
                if (_θeh24.IsNull()) { return NullValue; }
                var a = ValueD.Sec(_θeh24.ToRad());
                double _δE1 = m_wall.δE1;
                if (_δE1.IsNull()) { return NullValue; }
                var b = _W2 * a * Math.Sin((_ε - _δE_d + _θeh24).ToRad());
                var c = Math.Cos((_ε - _δE_d - _δE1).ToRad());
                var ret = b / c;
                return PmWedgePressure.XE.Normalize(ret);
            }
        }

        /// <summary>
        /// Starts true and stays true until calc1 runs. It is set back to true when the wall
        /// reports a bad wedge, which makes calc2 skip all pressure work.
        /// </summary>
        public bool IsAbnormal { get; private set; } = true;
        #endregion
        /// <summary>
        /// Clear is called before m_wall is assigned. This is harmless because Clear only resets
        /// result fields and never touches the wall.
        /// </summary>
        public WedgePressure(ModelWall wall) {
            this.Clear();
            m_wall = wall;
        }
        /// <summary>
        /// True once calc1 has produced a second-part weight. Formulas that need W2 read it
        /// directly rather than through this flag.
        /// </summary>
        public bool IsValidW2 {
            get {
                return W2.IsNotNull();
            }
        }
        /// <summary>
        /// Holds when A1a is set, A2a is missing and A2b is set. This can only happen in the 堆積
        /// cases, because A2b is copied only there. The 堆積 routines then use θs and φ instead of θn
        /// and δ_d.
        /// </summary>
        public bool Isθsφ {
            get {
                return A1a.IsNotNull() && A2a.IsNull() && A2b.IsNotNull();
            }
        }
        /// <summary>
        /// A1a is required. A1b is added only when present, so outside the 堆積 cases the sum is A1a
        /// alone.
        /// </summary>
        private double mA1 {
            get {
                if (A1a.IsNull()) { return NullValue; }
                double sum = A1a;
                if (A1b.IsNotNull()) { sum += A1b; }
                return PmWedgePressure.A.Normalize(sum);
            }
        }
        /// <summary>
        /// Sums whichever of A2a and A2b are present. If both are missing, NullValue is handed to
        /// Normalize.
        /// </summary>
        private double mA2 {
            get {
                double sum = NullValue;
                if (A2a.IsNotNull()) { sum = A2a; }
                if (A2b.IsNotNull()) {
                    if (sum.IsNotNull()) { sum += A2b; }
                    else { sum = A2b; }
                }
                return PmWedgePressure.A.Normalize(sum);
            }
        }
        /// <summary>
        /// If A1b is present but γs2 is missing, the whole weight becomes NullValue, not just the
        /// A1a·γs1 part.
        /// </summary>
        private double mV1 {
            get {
                double _γs1 = m_wall.γs1;
                if (_γs1.IsNull()) { return NullValue; }
                double _A1a = A1a;
                if (_A1a.IsNull()) { return NullValue; }
                double v1 = _A1a * _γs1;
                double _A1b = A1b;
                if (_A1b.IsNull()) { return PmWedgePressure.V.Normalize(v1); }
                double _γs2 = m_wall.γs2;
                if (_γs2.IsNull()) { return NullValue; }
                double v2 = _A1b * _γs2;
                return PmWedgePressure.V.Normalize(v1 + v2);
            }
        }
        /// <summary>
        /// Unlike mV1, a part whose area or unit weight is missing is silently dropped, and the
        /// other part still counts. It returns NullValue only when both parts drop out.
        /// </summary>
        private double mV2 {
            get {
                double _γs1 = m_wall.γs1;
                double _A2a = A2a;
                double v1 = NullValue;
                if (_A2a.IsNotNull() && _γs1.IsNotNull()) { v1 = _A2a * _γs1; }
                double _γs2 = m_wall.γs2;
                double _A2b = A2b;
                double v2 = NullValue;
                if (_A2b.IsNotNull() && _γs2.IsNotNull()) { v2 = _A2b * _γs2; }
                double v = NullValue;
                if (v1.IsNotNull()) { v = v1; }
                if (v2.IsNotNull()) {
                    if (v.IsNotNull()) { v += v2; }
                    else { v = v2; }
                }
                return PmWedgePressure.V.Normalize(v);
            }
        }
        /// <summary>
        /// Resets every stored result to NullValue and marks the wedge abnormal. It leaves the wall
        /// reference untouched.
        /// </summary>
        public void Clear() {
            this.IsAbnormal = true;
            this.Mode = Esituation.検討状況数;
            this.ω = NullValue;
            this.A1a = NullValue;
            this.A1b = NullValue;
            this.A2a = NullValue;
            this.A2b = NullValue;
            this.A1 = NullValue;
            this.A2 = NullValue;
            this.W1 = NullValue;
            this.W2 = NullValue;
            this.V1 = NullValue;
            this.V2 = NullValue;
            this.b1 = NullValue;
            this.b2 = NullValue;
            this.P = NullValue;
            this.PH = NullValue;
            this.PV = NullValue;
            this.l = NullValue;
        }
        /// <summary>
        /// The order matters. Clear wipes the previous trial, and ω must be stored before calc1
        /// asks the wall for areas at that angle. calc2 reads the W1, W2 and l that calc1 leaves
        /// behind.
        /// </summary>
        public void Calc(Esituation mode, double _ω) {
            this.Clear();
            this.Mode = mode;
            this.ω = _ω;
            calc1();
            calc2();
        }
        /// <summary>
        /// IsAbnormal is cleared first. The wall's Isくさび異常 flag is read only after くさび面積(ω)
        /// returns; if it is set, every result stays as Clear wrote it.
        /// </summary>
        private void calc1() {
            IsAbnormal = false;
            (double A1a, double A2a, double A1b, double A2b) ret = m_wall.くさび面積(ω);
            double _A1a = ret.A1a;
            double _A2a = ret.A2a;
            double _A1b = ret.A1b;
            double _A2b = ret.A2b;
            if (m_wall.Isくさび異常) {
                this.IsAbnormal = true;
                return;
            }
            // Default for the non-seismic cases. The 地震時 branch below overwrites l and replaces
            // A1a and A2a with the wall's seismic correction.
            this.l = 0;
            this.A1a = _A1a;
            this.A2a = _A2a;
            switch (this.Mode) {
                case Esituation.常時: break;
                case Esituation.落石時:
                    break;
                case Esituation.地震時:
                    this.l = m_wall.地震時l(ω);
                    (double A1a, double A2a) ret2 = m_wall.くさび面積_地震時補正(ω, this.A1a, this.A2a);
                    this.A1a = ret2.A1a;
                    this.A2a = ret2.A2a;
                    break;
                case Esituation.堆積時:
                    // Only the 堆積 cases keep the boundary parts A1b and A2b. In the other cases
                    // they stay NullValue, so mA1, mA2, mV1 and mV2 see only the a parts.
                    this.A1b = _A1b;
                    this.A2b = _A2b;
                    break;
                case Esituation.積雪時:
                    break;
                case Esituation.堆積と落石時:
                    this.A1b = _A1b;
                    this.A2b = _A2b;
                    break;
                case Esituation.堆積と積雪時:
                    this.A1b = _A1b;
                    this.A2b = _A2b;
                    break;
            }
            // The sums read the properties just assigned above, so they must run after the switch.
            this.A1 = mA1;
            this.A2 = mA2;
            this.V1 = mV1;
            this.V2 = mV2;
            this.W1 = V1;
            this.W2 = V2;
            // Snow cases add a surcharge band as wide as the wedge area's outline. 積雪時 measures
            // AreaA1a and AreaA2a, and 堆積と積雪時 measures AreaA1b and AreaA2b. If an area object is
            // null, its width stays NullValue and that W keeps the plain V value.
            if (this.Mode == Esituation.積雪時 || this.Mode == Esituation.堆積と積雪時) {
                if (this.Mode == Esituation.積雪時) {
                    if (m_wall.AreaA1a != null) {
                        Range2D rng = m_wall.AreaA1a.Bounds();
                        b1 = PmWedgePressure.b.Normalize(rng.X.Width());
                    }
                    if (m_wall.AreaA2a != null) {
                        Range2D rng = m_wall.AreaA2a.Bounds();
                        b2 = PmWedgePressure.b.Normalize(rng.X.Width());
                    }
                } else if (this.Mode == Esituation.堆積と積雪時) {
                    if (m_wall.AreaA1b != null) {
                        Range2D rng = m_wall.AreaA1b.Bounds();
                        b1 = PmWedgePressure.b.Normalize(rng.X.Width());
                    }
                    if (m_wall.AreaA2b != null) {
                        Range2D rng = m_wall.AreaA2b.Bounds();
                        b2 = PmWedgePressure.b.Normalize(rng.X.Width());
                    }
                }
                // For example, V1 = 100, b1 = 4 and q = 5 give W1 = 100 + 4·5 = 120. When the
                // surcharge flag is off, q is 0 and W1 stays 100. A NullValue q turns the weight
                // into NullValue.
                double _q = q;
                if (V1.IsNotNull() && b1.IsNotNull()) {
                    if (_q.IsNotNull()) {
                        W1 = PmWedgePressure.W.Normalize(V1 + b1 * _q);
                    } else {
                        W1 = NullValue;
                    }
                }
                if (V2.IsNotNull() && b2.IsNotNull()) {
                    if (_q.IsNotNull()) {
                        W2 = PmWedgePressure.W.Normalize(V2 + b2 * _q);
                    } else {
                        W2 = NullValue;
                    }
                }
            }
        }
        /// <summary>
        /// Dispatches on the wall's formula choice. A choice outside these five cases leaves P, PH
        /// and PV at NullValue.
        /// </summary>
        private void calc2() {
            if (this.IsAbnormal) { return; }
            switch (m_wall.Enum土圧式) {
                case E土圧算出式.切土部土圧1: calc2切土部圧1(); break;
                case E土圧算出式.切土部土圧2: calc2切土部圧2(); break;
                case E土圧算出式.盛土部圧: calc2盛土部圧(); break;
                case E土圧算出式.切土部圧H24: calc2切土部圧_h24(); break;
                case E土圧算出式.盛土部圧H24: calc2盛土部圧_h24(); break;
            }
        }
        /// <summary>
        /// For this formula, every case except 地震時 uses the 常時 routine.
        /// </summary>
        private void calc2盛土部圧() {
            switch (this.Mode) {
                case Esituation.常時: calc2盛土部圧_常時(); break;
                case Esituation.落石時: calc2盛土部圧_常時(); break;
                case Esituation.地震時: calc2盛土部圧_地震時(); break;
                case Esituation.堆積時: calc2盛土部圧_常時(); break;
                case Esituation.積雪時: calc2盛土部圧_常時(); break;
                case Esituation.堆積と落石時: calc2盛土部圧_常時(); break;
                case Esituation.堆積と積雪時: calc2盛土部圧_常時(); break;
            }
        }
        /// <summary>
        /// P = W1·sin(ω−φ) / cos(ω−φ−α−δ). For example, W1 = 100, ω = 60°, φ = 30° and α = δ = 0
        /// give P = 50/0.866 ≈ 57.7, with PH ≈ 57.7 and PV = 0.
        /// </summary>
        private void calc2盛土部圧_常時() {
            P = NullValue;
            PH = NullValue;
            PV = NullValue;
            // Missing parts hold the negative marker and pass this test. The routine goes on only
            // when neither A2a nor A2b is a non-negative area.
            if (A2a >= 0 || A2b >= 0) { return; }
            if (W1.IsNull()) { return; }
            double _φ = m_wall.φ;
            if (_φ.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            double _δ = m_wall.δ;
            if (_δ.IsNull()) { return; }
            var a = W1 * Math.Sin((ω - _φ).ToRad());
            var b = Math.Cos((ω - _φ - _α - _δ).ToRad());
            var ret = a / b;
            P = PmWedgePressure.P.Normalize(ret);
            var ret1 = P * Math.Cos((_δ + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret1);
            var ret2 = P * Math.Sin((_δ + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret2);
        }

        /// <summary>
        /// Seismic form of the routine above. The weight is scaled by Sec of θe, θe is added inside
        /// the sine, and the cohesion term c·l·cosφ is subtracted. It uses δE as the wall friction
        /// angle.
        /// </summary>
        private void calc2盛土部圧_地震時() {
            P = NullValue;
            PH = NullValue;
            PV = NullValue;
            if (A2a >= 0 || A2b >= 0) { return; }
            if (W1.IsNull()) { return; }
            double _φ = m_wall.φ;
            if (_φ.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            double _δ = m_wall.δE;
            if (_δ.IsNull()) { return; }
            double _θe = this.θe;
            if (_θe.IsNull()) { return; }
            double _c = m_wall.c;
            if (_c.IsNull()) { return; }
            double _l = l;
            if (_l.IsNull()) { return; }
            var _sec = ValueD.Sec(_θe.ToRad());
            var a = W1 * _sec * Math.Sin((ω - _φ + _θe).ToRad()) - _c * _l * Math.Cos(_φ.ToRad());
            var b = Math.Cos((ω - _φ - _α - _δ).ToRad());
            var ret = a / b;
            P = PmWedgePressure.P.Normalize(ret);
            var ret1 = P * Math.Cos((_δ + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret1);
            var ret2 = P * Math.Sin((_δ + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret2);
        }

        /// <summary>
        /// Every case except 地震時 goes to the shared routine.
        /// </summary>
        private void calc2切土部圧2() {
            switch (this.Mode) {
                case Esituation.常時: calc2切土部圧2_常時落石積雪(); break;
                case Esituation.落石時: calc2切土部圧2_常時落石積雪(); break;
                case Esituation.地震時: calc2切土部圧2_地震時(); break;
                case Esituation.堆積時: calc2切土部圧2_常時落石積雪(); break;
                case Esituation.積雪時: calc2切土部圧2_常時落石積雪(); break;
                case Esituation.堆積と落石時: calc2切土部圧2_常時落石積雪(); break;
                case Esituation.堆積と積雪時: calc2切土部圧2_常時落石積雪(); break;
            }
        }
        /// <summary>
        /// Same shape as the 盛土部圧 常時 formula, but with δ_d in place of φ in both angles. There is
        /// no check on A2a or A2b here.
        /// </summary>
        private void calc2切土部圧2_常時落石積雪() {
            P = NullValue;
            PH = NullValue;
            PV = NullValue;
            if (W1.IsNull()) { return; }
            double _δd = m_wall.δ_d;
            if (_δd.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            double _δ = m_wall.δ;
            if (_δ.IsNull()) { return; }
            var a = W1 * Math.Sin((ω - _δd).ToRad());
            var ret = Math.Cos((ω - _δd - _α - _δ).ToRad());
            var ret1 = a / ret;
            P = PmWedgePressure.P.Normalize(ret1);
            var ret2 = P * Math.Cos((_δ + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret2);
            var ret3 = P * Math.Sin((_δ + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret3);
        }
        /// <summary>
        /// Seismic version of the routine above, using δE, Sec of θe and θe inside the sine. Unlike
        /// the 盛土部圧 seismic form, it has no cohesion term.
        /// </summary>
        private void calc2切土部圧2_地震時() {
            P = NullValue;
            PH = NullValue;
            PV = NullValue;
            if (W1.IsNull()) { return; }
            double _δd = m_wall.δ_d;
            if (_δd.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            double _δ = m_wall.δE;
            if (_δ.IsNull()) { return; }
            double _θe = this.θe;
            if (_θe.IsNull()) { return; }
            var _sec = ValueD.Sec(_θe.ToRad());
            var a = W1 * _sec * Math.Sin((ω - _δd + _θe).ToRad());
            var ret = Math.Cos((ω - _δd - _α - _δ).ToRad());
            var ret1 = a / ret;
            P = PmWedgePressure.P.Normalize(ret1);
            var ret2 = P * Math.Cos((_δ + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret2);
            var ret3 = P * Math.Sin((_δ + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret3);
        }

        /// <summary>
        /// The three 堆積 cases get their own routine. 常時, 落石時 and 積雪時 share one routine.
        /// </summary>
        private void calc2切土部圧1() {
            switch (this.Mode) {
                case Esituation.常時: calc2切土部圧1_常時落石積雪(); break;
                case Esituation.落石時: calc2切土部圧1_常時落石積雪(); break;
                case Esituation.地震時: calc2切土部圧1_地震時(); break;
                case Esituation.堆積時: calc2切土部圧1_堆積時(); break;
                case Esituation.積雪時: calc2切土部圧1_常時落石積雪(); break;
                case Esituation.堆積と落石時: calc2切土部圧1_堆積時(); break;
                case Esituation.堆積と積雪時: calc2切土部圧1_堆積時(); break;
            }
        }
        /// <summary>
        /// Extends the fill formula with a term W2·cos(ω−φ)·tan(θn−δd) from the second wedge part.
        /// When W2 is missing, that term is 0 and the result matches the 盛土部圧 常時 formula.
        /// </summary>
        private void calc2切土部圧1_常時落石積雪() {
            P = NullValue;
            PH = NullValue;
            PV = NullValue;
            if (W1.IsNull()) { return; }
            double _δ = m_wall.δ;
            if (_δ.IsNull()) { return; }
            double _φ = m_wall.φ;
            if (_φ.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            var a = W1 * Math.Sin((ω - _φ).ToRad());
            var b = 0.0;
            if (W2.IsNotNull()) {
                double _θn = this.θn;
                if (_θn.IsNull()) { return; }
                double _δd = m_wall.δ_d;
                if (_δd.IsNull()) { return; }
                b = W2 * Math.Cos((ω - _φ).ToRad()) * Math.Tan((_θn - _δd).ToRad());
            }
            var c = Math.Cos((ω - _φ - _α - _δ).ToRad());
            // A near-zero divisor leaves P, PH and PV at NullValue.
            if (Math.Abs(c) < 1E-12) { return; }
            var ret = (a + b) / c;
            P = PmWedgePressure.P.Normalize(ret);
            var ret1 = P * Math.Cos((_δ + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret1);
            var ret2 = P * Math.Sin((_δ + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret2);
        }
        /// <summary>
        /// Does not reset P, PH and PV itself. It relies on the Clear in Calc for the NullValue
        /// start when it returns early. The W2 term here carries Sec of θe and has θe inside the
        /// cosine.
        /// </summary>
        private void calc2切土部圧1_地震時() {
            if (W1.IsNull()) { return; }
            double _δ = m_wall.δE;
            if (_δ.IsNull()) { return; }
            double _φ = m_wall.φ;
            if (_φ.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            double _θe = this.θe;
            if (_θe.IsNull()) { return; }
            double _c = m_wall.c;
            if (_c.IsNull()) { return; }
            double _l = l;
            if (_l.IsNull()) { return; }
            var _sec = ValueD.Sec(_θe.ToRad());
            var a = W1 * _sec * Math.Sin((ω - _φ + _θe).ToRad()) - _c * _l * Math.Cos(_φ.ToRad());
            var b = 0.0;
            if (W2.IsNotNull()) {
                double _θn = this.θn;
                if (_θn.IsNull()) { return; }
                double _δd = m_wall.δ_d;
                if (_δd.IsNull()) { return; }
                b = W2 * _sec * Math.Cos((ω - _φ + _θe).ToRad()) * Math.Tan((_θn - _δd).ToRad());
            }
            var c = Math.Cos((ω - _φ - _α - _δ).ToRad());
            var ret = (a + b) / c;
            P = PmWedgePressure.P.Normalize(ret);
            var ret1 = P * Math.Cos((_δ + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret1);
            var ret2 = P * Math.Sin((_δ + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret2);
        }
        /// <summary>
        /// Same as the 常時 form of this formula, except for the angle pair in the W2 term. It uses
        /// θs with φ when Isθsφ holds, and θn with δ_d otherwise.
        /// </summary>
        private void calc2切土部圧1_堆積時() {
            P = NullValue;
            PH = NullValue;
            PV = NullValue;
            if (W1.IsNull()) { return; }
            double _δ = m_wall.δ;
            if (_δ.IsNull()) { return; }
            double _φ = m_wall.φ;
            if (_φ.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            var a = W1 * Math.Sin((ω - _φ).ToRad());
            double b = 0.0;
            if (W2.IsNotNull()) {
                double θaa = NullValue;
                double φaa = NullValue;
                if (Isθsφ) {
                    θaa = m_wall.θs;
                    φaa = m_wall.φ;
                } else {
                    θaa = this.θn;
                    φaa = m_wall.δ_d;
                }
                if (θaa.IsNull() || φaa.IsNull()) { return; }
                b = W2 * Math.Cos((ω - _φ).ToRad()) * Math.Tan((θaa - φaa).ToRad());
            }
            var c = Math.Cos((ω - _φ - _α - _δ).ToRad());
            if (Math.Abs(c) < 1E-12) { return; }
            var ret = (a + b) / c;
            P = PmWedgePressure.P.Normalize(ret);
            var ret1 = P * Math.Cos((_δ + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret1);
            var ret2 = P * Math.Sin((_δ + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret2);
        }

        /// <summary>
        /// Every case except 地震時 goes to the 常時 routine of this formula.
        /// </summary>
        private void calc2盛土部圧_h24() {
            switch (this.Mode) {
                case Esituation.常時: calc2盛土部圧_常時_h24(); break;
                case Esituation.落石時: calc2盛土部圧_常時_h24(); break;
                case Esituation.地震時: calc2盛土部圧_地震時_h24(); break;
                case Esituation.堆積時: calc2盛土部圧_常時_h24(); break;
                case Esituation.積雪時: calc2盛土部圧_常時_h24(); break;
                case Esituation.堆積と落石時: calc2盛土部圧_常時_h24(); break;
                case Esituation.堆積と積雪時: calc2盛土部圧_常時_h24(); break;
            }
        }
        /// <summary>
        /// Computes the same result as calc2盛土部圧_常時, including the A2a/A2b check.
        /// </summary>
        private void calc2盛土部圧_常時_h24() {
            P = NullValue;
            PH = NullValue;
            PV = NullValue;
            if (A2a >= 0 || A2b >= 0) { return; }
            if (W1.IsNull()) { return; }
            double _φ = m_wall.φ;
            if (_φ.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            double _δ = m_wall.δ;
            if (_δ.IsNull()) { return; }
            var a = W1 * Math.Sin((ω - _φ).ToRad());
            var b = Math.Cos((ω - _φ - _α - _δ).ToRad());
            var ret = a / b;
            P = PmWedgePressure.P.Normalize(ret);
            var ret1 = P * Math.Cos((_δ + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret1);
            var ret2 = P * Math.Sin((_δ + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret2);
        }
        /// <summary>
        /// Matches calc2盛土部圧_地震時, written as (a − b)/c with b as the cohesion term.
        /// </summary>
        private void calc2盛土部圧_地震時_h24() {
            P = NullValue;
            PH = NullValue;
            PV = NullValue;
            if (A2a >= 0 || A2b >= 0) { return; }
            if (W1.IsNull()) { return; }
            double _φ = m_wall.φ;
            if (_φ.IsNull()) { return; }
            double _c = m_wall.c;
            if (_c.IsNull()) { return; }
            double _l = l;
            if (_l.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            double _δE = m_wall.δE;
            if (_δE.IsNull()) { return; }
            double _θeh24 = this.θe;
            if (_θeh24.IsNull()) { return; }
            var _se = ValueD.Sec(_θeh24.ToRad());
            var a = W1 * _se * Math.Sin((ω - _φ + _θeh24).ToRad());
            var b = _c * _l * Math.Cos(_φ.ToRad());
            var c = Math.Cos((ω - _φ - _α - _δE).ToRad());
            var ret = (a - b) / c;
            P = PmWedgePressure.P.Normalize(ret);
            var ret1 = P * Math.Cos((_δE + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret1);
            var ret2 = P * Math.Sin((_δE + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret2);
        }
        /// <summary>
        /// As with 切土部土圧1, the three 堆積 cases take a separate routine.
        /// </summary>
        private void calc2切土部圧_h24() {
            switch (this.Mode) {
                case Esituation.常時: calc2切土部圧_常時落石積雪_h24(); break;
                case Esituation.落石時: calc2切土部圧_常時落石積雪_h24(); break;
                case Esituation.地震時: calc2切土部圧_地震時_h24(); break;
                case Esituation.堆積時: calc2切土部圧_堆積時_h24(); break;
                case Esituation.積雪時: calc2切土部圧_常時落石積雪_h24(); break;
                case Esituation.堆積と落石時: calc2切土部圧_堆積時_h24(); break;
                case Esituation.堆積と積雪時: calc2切土部圧_堆積時_h24(); break;
            }
        }
        /// <summary>
        /// P = sin(ω−φ+λ)·(W1 + X·sinδ1) / (cos(ω−φ−α−δ)·cosλ). When W2 is missing, X = 0 and λ =
        /// 0, so this reduces to W1·sin(ω−φ)/cos(ω−φ−α−δ).
        /// </summary>
        private void calc2切土部圧_常時落石積雪_h24() {
            P = NullValue;
            PH = NullValue;
            PV = NullValue;
            if (W1.IsNull()) { return; }
            double _φ = m_wall.φ;
            if (_φ.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            double _δ = m_wall.δ;
            if (_δ.IsNull()) { return; }
            double _δ1 = m_wall.δ1;
            if (_δ1.IsNull()) { return; }
            double _X = this.X;
            if (_X.IsNull()) { return; }
            double _λ = this.λ;
            if (_λ.IsNull()) { return; }
            var a = Math.Sin((ω - _φ + _λ).ToRad()) * (W1 + _X * Math.Sin(_δ1.ToRad()));
            var b = Math.Cos((ω - _φ - _α - _δ).ToRad()) * Math.Cos(_λ.ToRad());
            var ret = a / b;
            P = PmWedgePressure.P.Normalize(ret);
            var ret1 = P * Math.Cos((_δ + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret1);
            var ret2 = P * Math.Sin((_δ + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret2);
        }
        /// <summary>
        /// Does not reset P, PH and PV itself; it relies on the Clear in Calc. Any missing input,
        /// including XEh24, stops it before P is set.
        /// </summary>
        private void calc2切土部圧_地震時_h24() {
            if (W1.IsNull()) { return; }
            double _θeh24 = this.θe;
            if (_θeh24.IsNull()) { return; }
            double _φ = m_wall.φ;
            if (_φ.IsNull()) { return; }
            double _δE = m_wall.δE;
            if (_δE.IsNull()) { return; }
            double _δE_d = m_wall.δE_d;
            if (_δE_d.IsNull()) { return; }
            double _δE1 = m_wall.δE1;
            if (_δE1.IsNull()) { return; }
            double _ε = m_wall.ε;
            if (_ε.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            double _c = m_wall.c;
            if (_c.IsNull()) { return; }
            double _l = l;
            if (_l.IsNull()) { return; }
            double _XE = XEh24;
            if (_XE.IsNull()) { return; }
            var _sec = ValueD.Sec(_θeh24.ToRad());
            // The seismic weight term, plus the second-part force XE projected by cos(ω−φ−δE1),
            // minus the cohesion term c·l·cosφ.
            var a = W1 * _sec * Math.Sin((ω - _φ + _θeh24).ToRad()) + _XE * Math.Cos((ω - _φ - _δE1).ToRad()) - _c * _l * Math.Cos(_φ.ToRad());
            var b = Math.Cos((ω - _φ - _α - _δE).ToRad());
            var ret = a / b;
            P = PmWedgePressure.P.Normalize(ret);
            var ret1 = P * Math.Cos((_δE + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret1);
            var ret2 = P * Math.Sin((_δE + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret2);
        }

        /// <summary>
        /// Same formula as the h24 常時 routine. When Isθsφ holds, it uses the θs-based pair Xθs and
        /// λθs instead of X and λ.
        /// </summary>
        private void calc2切土部圧_堆積時_h24() {
            P = NullValue;
            PH = NullValue;
            PV = NullValue;
            if (W1.IsNull()) { return; }
            double _α = m_wall.α;
            if (_α.IsNull()) { return; }
            double _δ = m_wall.δ;
            if (_δ.IsNull()) { return; }
            double _δ1 = m_wall.δ1;
            if (_δ1.IsNull()) { return; }
            double _X = Isθsφ ? Xθs : X;
            if (_X.IsNull()) { return; }
            double _λ = Isθsφ ? λθs : λ;
            if (_λ.IsNull()) { return; }
            double _φ = m_wall.φ;
            if (_φ.IsNull()) { return; }
            var a = Math.Sin((ω - _φ + _λ).ToRad()) * (W1 + _X * Math.Sin(_δ1.ToRad()));
            var b = Math.Cos((ω - _φ - _α - _δ).ToRad()) * Math.Cos(_λ.ToRad());
            var ret = a / b;
            P = PmWedgePressure.P.Normalize(ret);
            var ret1 = P * Math.Cos((_δ + _α).ToRad());
            PH = PmWedgePressure.PH.Normalize(ret1);
            var ret2 = P * Math.Sin((_δ + _α).ToRad());
            PV = PmWedgePressure.PV.Normalize(ret2);
        }
    }
}
