/*
 * Computes a dimensionless factor Nq from a friction angle φ (radians) and tanθ using a
 * closed-form arc formula. When that formula cannot be evaluated, it falls back to a
 * piecewise-linear table. FncNq owns one FncNq1, which holds φ with its cached sine, tangent and
 * 1−sinφ, and one FncNqQpc, whose Init uses that same FncNq1 to build five linear curves. SetFai
 * and IndexQPC select the angle and the curve. After Clear, φ is 30° and the curve index is 0.
 * Failures come back as -1.71E+308.
 */
using System;
using Symerix;
using Symerix.Draw;

namespace ElroRex.Ubcap {
public class FncNq {
  private FncNq1      m_fncNq1;
  private FncNqQpc    m_fncQpc;

  public FncNq() { Clear(); }
  public void Clear() {
    m_fncNq1= new FncNq1();
    m_fncQpc= new FncNqQpc();
    // Init overwrites φ of the shared FncNq1 with 30°, so φ stays at 30° until SetFai is called.
    m_fncQpc.Init(m_fncNq1);
  }
  public void SetFai(double fai) { m_fncNq1.φ= fai; }
  public int IndexQPC {
    get { return m_fncQpc.IndexQPC; }
    set { m_fncQpc.IndexQPC= value; }
  }

  /// <summary>
  /// Nqを求める(板厚が有限の場合の公式A)
  /// </summary>
  /// <param name="tanθ">道路中心線から橋台前面までの角度のthan</param>
  /// <returns>
  /// 円弧の曲線の形状により、評価ができないなら -1.71E+308 を返す。
  /// 評価ができたなら Nqの値を返す。
  /// </returns>
  public double Nq(double tanθ) {
    // With φ zero the formula path is skipped: the factor is 1 below the selected curve's start,
    // and evaluation fails otherwise.
    if (m_fncNq1.φ == 0) {
      return tanθ < m_fncQpc.MinTanθ ? 1 : -1.71E+308;
    }

    // Nq1 fails when sinθ exceeds sinφ (θ > φ), because Math.Asin then yields NaN; only in that
    // case is the curve-based Nq2 tried.
    var nq1= Nq1(tanθ);
    if (nq1.IsNotNull()) { return nq1; }

    var ret= Nq2(tanθ);
    return ret;
  }
  public double Nq1(double tanθ) {
    return m_fncNq1.Nq(tanθ);
  }
  /// <summary>
  /// 版厚が無限と見なした場合のNq.
  /// </summary>
  /// <param name="tanθ"></param>
  /// <returns></returns>
  public double Nq2(double tanθ) {
    // A value exists only for φ ≤ 30° and tanθ below the selected curve's end.
    if (m_fncNq1.φ> 30.0.DegToRad()) { return -1.71E308; }
    if (tanθ >= m_fncQpc.MaxTanθ)     { return -1.71E308; }

    // Tcr(tanφ) evaluates the formula at θ = φ; for φ = 30° this is about 2.75, the same value
    // Init gives the upper ends of the curves.
    var qp1= Tcr(System.Math.Tan(m_fncNq1.φ));
    if (tanθ< m_fncQpc.MinTanθ) {
      return qp1;
    }

    // Returns qp1 only while the interpolated curve value qp0 does not exceed it; once the curve
    // rises above qp1, evaluation fails.
    var qp0= m_fncQpc.Map(tanθ);
    if (qp0.IsNull()) {
      return -1.71E308;
    }
    if (qp1 >= qp0) { // =の場合はφ≦30°の場合なので、どちらを返してもよい。
      return qp1;
    }
    return -1.71E308;
  }
  /// <summary>
  /// 背面形状による補正係数（=Nq）を求める。tcrの式は以下のpdfの202ページ。
  /// https://www.mlit.go.jp/common/000227606.pdf
  /// </summary>
  /// <param name="tanθ"></param>
  /// <returns></returns>
  public double Tcr(double tanθ) {
    // Temporarily replaces φ with atan(tanθ) so Nq is evaluated with φ = θ, then restores the
    // caller's φ. The restore has to go through the setter so the cached sin, tan and 1−sinφ match
    // again.
    var wφ= m_fncNq1.φ;
    var θ= Math.Atan(tanθ);

    SetFai(θ);
    var r= m_fncNq1.Nq(tanθ);
    SetFai(wφ);

    return r;
  }
  /// <summary>
  /// 実験値から得られた Qpc。
  /// tanθから道路中心から換算しているが、Qpcは道路中心からみたもの。
  /// </summary>
  /// <param name="tanθ"></param>
  /// <returns></returns>
  public double Qpc(double tanθ) {
    return m_fncQpc.Map(tanθ);
  }

  /// <summary>
  /// Of the five curves built in Init, curve 4 starts lowest (0.153) and curve 0 ends highest
  /// (0.890), so these two give the whole table's tanθ span whatever IndexQPC is.
  /// </summary>
  public double MinTanθ4 { get { return m_fncQpc.MinTanθ4; } }
  public double MaxTanθ0 { get { return m_fncQpc.MaxTanθ0; } }
}
//--------------------------------------------------------------
public class FncNq1 {
  const   double      DEGtoRAD= Math.PI/180;

  /// <summary>
  /// φ starts at -1.71E+308 until it is assigned. The setter recomputes sinφ, tanφ and 1−sinφ
  /// (m_分母), so every formula below reads matching cached values.
  /// </summary>
  private double      m_φ = -1.71E+308, m_sinφ, m_tanφ, m_分母;

  public double φ {
    get { return m_φ; }
    set { m_φ= value; m_sinφ= Math.Sin(φ); m_tanφ= Math.Tan(φ); m_分母= 1.0-m_sinφ; }
  }

  // ほんとは板厚が無限であっても、Nqはここであってもいいのだが
  // Poulos&Davisの式より、Nqr2が簡便に求められるため、それを使っている。
  public double Nq(double tanθ) {
    if (φ == 0) { return 1; }

    // At θ = 0 this is (1+sinφ)/(1−sinφ)·e^(π tanφ); for example φ = 30° gives 3 × e^1.814 ≈ 18.4.
    // The general branch gives the same value at θ = 0, since ω = π/4+φ/2 makes sin(2ω−φ) = 1 and
    // α = π/2.
    if (tanθ == 0) {
      var nq=(1+m_sinφ)/m_分母*Math.Exp(Math.PI*m_tanφ);
      if (!double.IsNaN(nq)) { return nq; }
      return -1.71E308;
    }

    // If sinθ/sinφ exceeds 1, the Asin in ω gives NaN. That NaN flows through to the result and is
    // turned into the failure value below.
    var _ω= ω(tanθ); if (_ω.IsNull()) { return -1.71E308; }
    var _α= α(_ω);
    var Sin2ωα= Math.Sin(2*_ω-φ);
    var 成分0= 1+m_sinφ*Sin2ωα;
    var 指数= 2 * _α * m_tanφ;
    var 非数値= 成分0 / m_分母 * Math.Exp(指数);

    if (!double.IsNaN(非数値)) { return 非数値; }
    return -1.71E308;
  }
  public double ω(double tanθ) {
    var θ= Math.Atan(tanθ);       if (double.IsNaN(θ)) { return -1.71E308; }
    var asinθsinφ= Math.Sin(θ);
    var 指数= θ+Math.Asin(asinθsinφ/m_sinφ);

    // ω = π/4 + φ/2 + (θ + asin(sinθ/sinφ))/2; at θ = φ = 30° this is 2π/3, and α is then π/6.
    return Math.PI/4 + φ/2 + 指数/2;
  }
  public double α(double _ω) {
    return 3*Math.PI/4 + φ/2 - _ω;
  }
}
 // Nqを求める圧縮域の中心角が極値を持つので、簡にして要を得た区間マップを作っておく
public class FncNqQpc {
  private int      m_qpcIndex;
  public  int      IndexQPC {
    get { return m_qpcIndex; }
    // Indexes outside 0..4 are stored as -2100000000 rather than clamped; until the index is set,
    // the field keeps its default 0.
    set { m_qpcIndex= value >= 0 && value <= 4 ? value : -2100000000; }
  }
  public  FncLinear[]  m_fnc= new FncLinear[5];

  // 30度固定にしておく。
  public  void    Init(FncNq1 fncNq1) {
    var     fai= 30.0.DegToRad();
    fncNq1.φ= fai;
    var     qpc30= fncNq1.Nq(System.Math.Tan(fai));

    // Each curve runs linearly from Nq = 1 at its first tanθ to qpc30 at its second; qpc30 is
    // about 2.75, the value of Nq at φ = θ = 30°.
    m_fnc[0]= new FncLinear(new Pos2D(0.405, 1), new Pos2D(0.890, qpc30));
    m_fnc[1]= new FncLinear(new Pos2D(0.285, 1), new Pos2D(0.735, qpc30));
    m_fnc[2]= new FncLinear(new Pos2D(0.218, 1), new Pos2D(0.675, qpc30));
    m_fnc[3]= new FncLinear(new Pos2D(0.190, 1), new Pos2D(0.650, qpc30));
    m_fnc[4]= new FncLinear(new Pos2D(0.153, 1), new Pos2D(0.625, qpc30));
  }
  public double Map(double tanθ) {
    if (m_qpcIndex.IsNull()) { return -1.71E+308; }

    return m_fnc[m_qpcIndex].Map(tanθ);
  }
  public double MinTanθ { get {
    if (m_qpcIndex.IsNull()) { return -1.71E+308; }
    return m_fnc[m_qpcIndex].PosMinX.X;
  }}
  public double MaxTanθ { get {
    if (m_qpcIndex.IsNull()) { return -1.71E+308; }
    return m_fnc[m_qpcIndex].PosMaxX.X;
  }}
  public  double     MinTanθ4   { get { return m_fnc[4].PosMinX.X; } }
  public  double     MaxTanθ0   { get { return m_fnc[0].PosMaxX.X; } }
}
}
