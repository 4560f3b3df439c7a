/*
 * Represents a segment from S to E. It offers arithmetic that returns new segments, measurements,
 * point-on-segment tests, endpoint extension, side classification and segment intersection. The
 * constructors, SetSE and Clone copy coordinates into the segment's own Pos2D objects, while the S
 * and E setters store whatever object is assigned. IsOnSide pairs a bounding-box check with
 * Distance, because Distance alone measures to the whole line.
 */
using System;
namespace Miterio.Geometry {
  /// <summary>
  /// 線分クラス
  /// </summary>
  public class Lseg : ICloneable, IEquatable<Lseg> {
    public Pos2D S { get; set; } = new Pos2D();
    public Pos2D E { get; set; } = new Pos2D();
    public Lseg() { }
    public Lseg(Pos2D spos, Pos2D epos) { SetSE(spos, epos); }
    public Lseg(double sx, double sy, double ex, double ey) { SetXY(sx, sy, ex, ey); }
    public object Clone() { return new Lseg(S, E); }
    public bool Equals(Lseg lseg) { return S.Equals(lseg.S) && E.Equals(lseg.E); }
    public override bool Equals(object obj) { return obj is Lseg && this.Equals((Lseg)obj); }
    public override int GetHashCode() {
      var hashCode = 1861411795;
      hashCode = hashCode * -1521134295 + base.GetHashCode();
      hashCode = hashCode * -1521134295 + S.GetHashCode();
      hashCode = hashCode * -1521134295 + E.GetHashCode();
      return hashCode;
    }
    public override string ToString() { return S.ToString() + "," + E.ToString(); }
    public static Lseg operator +(Lseg lseg, Pos2D pos) { return new Lseg((lseg.S + pos), (lseg.E + pos)); }
    public static Lseg operator -(Lseg lseg, Pos2D pos) { return new Lseg((lseg.S - pos), (lseg.E - pos)); }
    public static Lseg operator *(Lseg lseg, double v) { return new Lseg((lseg.S * v), (lseg.E * v)); }
    public static Lseg operator /(Lseg lseg, double v) { return new Lseg((lseg.S / v), (lseg.E / v)); }
    public bool IsZero(double eps = ValueD.EPS) { return (S - E).IsZero(eps); }
    public bool IsEq(Lseg lseg, double eps = ValueD.EPS) { return S.IsEq(lseg.S, eps) && E.IsEq(lseg.E, eps); }
    public Line GetLine() { return new Line(S, E); }
    // 直線の長さ
    public double Length() { return S.Distance(E); }
    // Ｘ方向長さ
    public double WidthX() { return Math.Abs(E.X - S.X); }
    // Ｙ方向長さ
    public double WidthY() { return Math.Abs(E.Y - S.Y); }
    // Ｘ軸から線分までの角度（単位ラジアン、-Π～Π）
    public double Angle() { return (E - S).Angle(); }
    // 範囲
    public Range2D Bounds() { return new Range2D(S.X, S.Y, E.X, E.Y); }
    // 中点
    public Pos2D Center() { return (S + E) / 2; }
    // 座標と線分の距離を求める
    public double Distance(Pos2D pos) {
      // Vertical and horizontal segments take shortcuts, and a zero-length segment falls back to
      // point distance. In every case the result is the distance to the infinite line, so for
      // (0,0)-(10,0) the point (20,3) gives 3.
      if (ValueD.IsZero((double)(S.X - E.X))) { // 垂直線に対して判定
        if (ValueD.IsZero((double)(S.Y - E.Y))) return pos.Distance(S); // S点とEが同一点
        return Math.Abs((double)(pos.X - S.X));
      } else if (ValueD.IsZero((double)(S.Y - E.Y))) { // 水平線に対して判定
        return Math.Abs((double)(pos.Y - S.Y));
      }
      return GetLine().Distance(pos);
    }
    // 座標がが線分上にあるか
    public bool IsOnSide(Pos2D pos, double eps = ValueD.EPS) {
      // The bounds check with eps rejects points on the line's extension beyond either end, which
      // Distance alone would accept.
      if (!Bounds().IsInclude(pos.X, pos.Y, eps)) return false;
      return Distance(pos) <= eps;
    }
    // 線分が線分の上にあるか
    public bool IsOnSide(Lseg lseg, double eps = ValueD.EPS) { return IsOnSide(lseg.S, eps) && IsOnSide(lseg.E, eps); }
    // 線分を指定のＳ側に延長する
    public Pos2D ExtendS(double extlen) {
      double len = Length();
      if (ValueD.IsLeZero(len)) return (Pos2D)S.Clone();
      // Moves from S away from E by extlen along the unit direction, so S(0,0), E(3,4) and extlen
      // 10 give (-6,-8). A negative extlen moves toward E, and a zero-length segment returns a
      // copy of S.
      double dx = extlen * +(S.X - E.X) / len;
      double dy = extlen * (S.Y - E.Y) / len;
      return new Pos2D(S.X + dx, S.Y + dy);
    }
    // 線分を指定のＥ側に延長する
    public Pos2D ExtendE(double extlen) {
      double len = Length();
      if (ValueD.IsLeZero(len)) return (Pos2D)E.Clone();
      double dx = extlen * +(E.X - S.X) / len;
      double dy = extlen * (E.Y - S.Y) / len;
      return new Pos2D(E.X + dx, E.Y + dy);
    }
    // 点が線分の左側か右側かを判断する
    public Eside Side(Pos2D pos, double eps = ValueD.EPS) {
      // Takes the cross product of pos-S and pos-E. For S(0,0), E(1,0) and pos (0,1) it is 1,
      // which gives Left; values within eps of zero count as Center.
      double side = (pos.X - S.X) * (pos.Y - E.Y) - (pos.Y - S.Y) * (pos.X - E.X);
      if (ValueD.IsZero(side, eps)) return Eside.Center;
      if (side > 0) return Eside.Left;
      return Eside.Right;
    }
    private double Ccw(Pos2D pos) { return (E - S).Cross(pos - E); }
    // 線分を左右にシフトさせる　右が－
    Lseg MoveLR(double mv) {
      Pos2D p = ((E - S).Unit()).Rotate(ValueD.ToRad(-90) * Math.Sign(mv)) * Math.Abs(mv);
      return new Lseg(S + p, E + p);
    }
    // 線分同士の交点を求める(未確認)
    public bool CrossPos(ref Pos2D cross, Lseg lseg) {
      // A cheap bounding-box rejection runs before the exact tests.
      if (!Bounds().IsOverlap(lseg.Bounds())) return false; // 領域が重なっていない
      double sx = S.X - E.X;
      double sy = S.Y - E.Y;
      // This test and the next multiply the cross products for the other segment's endpoints. A
      // product of zero or more means both endpoints lie on one side or touch, so segments meeting
      // only at an endpoint, or overlapping on one line, return false.
      if ((sx * (lseg.S.Y - S.Y) + sy * (S.X - lseg.S.X)) * (sx * (lseg.E.Y - S.Y) + sy * (S.X - lseg.E.X)) >= 0) return false; // 領域が重なっているが線分は交差しない 
      double lx = lseg.S.X - lseg.E.X;
      double ly = lseg.S.Y - lseg.E.Y;
      if ((lx * (S.Y - lseg.S.Y) + ly * (lseg.S.X - S.X)) * (lx * (E.Y - lseg.S.Y) + ly * (lseg.S.X - E.X)) >= 0) return false; // 領域が重なっているが線分は交差しない 
      // 交点を求める
      if (ValueD.IsZero(sx)) cross.X = S.X; // 垂直線 D,E 
      else if (ValueD.IsZero(lx)) cross.X = lseg.S.X; //  垂直線 S,T 
      else cross.X = ((lseg.S.Y - S.Y) - lseg.S.X * ly / lx + S.X * sy / sx) / (sy / sx - ly / lx);
      // X and Y are solved separately from slope forms, taking a vertical segment's X or a
      // horizontal one's Y directly. (0,0)-(2,2) against (0,2)-(2,0) yields (1,1).
      if (ValueD.IsZero(sy)) cross.Y = S.Y;
      else if (ValueD.IsZero(ly)) cross.Y = lseg.S.Y;
      else cross.Y = ((lseg.S.X - S.X) - lseg.S.Y * lx / ly + S.Y * sx / sy) / (sx / sy - lx / ly);
      return true;
    }
    public void Clear() { S.Clear(); E.Clear(); }
    public void SetSE(Pos2D spos, Pos2D epos) { S.SetXY(spos.X, spos.Y); E.SetXY(epos.X, epos.Y); }
    public void SetXY(double sx, double sy, double ex, double ey) {
      S.SetXY(sx, sy);
      E.SetXY(ex, ey);
    }
    public void SwapSE() {
      // S is copied first because setting S overwrites the values E still needs.
      Pos2D p = (Pos2D)S.Clone();
      S.SetXY(E.X, E.Y);
      E.SetXY(p.X, p.Y);
    }
  }
}
