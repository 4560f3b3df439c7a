/*
 * Holds an ordered list of points used as a polyline or polygon. It provides deep copying,
 * translation and scaling of the whole list into new lists, bounds, area and a ray-casting inside
 * test. A polygon counts as closed when it has more than two points and the last equals the first.
 * Close appends a copy of the first point to make that so, and Area and IsInclude depend on it
 * because they only use edges between consecutive points.
 */
using System;
using System.Collections.Generic;

namespace Miterio.Geometry {
  /// <summary>
  /// Pos2Dの配列クラス
  /// </summary>
  public class Pos2AryD : List<Pos2D>, ICloneable {
    public Pos2AryD() { }
    public Pos2AryD(Pos2AryD poses) { foreach (Pos2D m in poses) Add((Pos2D)m.Clone()); }
    public object Clone() { return new Pos2AryD(this); }
    public override string ToString() {
      string ans = "PARY[";
      foreach (Pos2D p in this) ans += p.ToString();
      return ans + "]";
    }
    public static Pos2AryD operator +(Pos2AryD pary, Pos2D pos) {
      Pos2AryD ans = new Pos2AryD();
      foreach (Pos2D p in pary) ans.Add(p + pos);
      return ans;
    }
    public static Pos2AryD operator -(Pos2AryD pary, Pos2D pos) {
      Pos2AryD ans = new Pos2AryD();
      foreach (Pos2D p in pary) ans.Add(p - pos);
      return ans;
    }
    public static Pos2AryD operator *(Pos2AryD pary, double val) {
      Pos2AryD ans = new Pos2AryD();
      foreach (Pos2D p in pary) ans.Add(p * val);
      return ans;
    }
    public static Pos2AryD operator /(Pos2AryD pary, double val) {
      Pos2AryD ans = new Pos2AryD();
      foreach (Pos2D p in pary) ans.Add(p / val);
      return ans;
    }
    // 範囲取得
    public Range2D Bounds() {
      // An empty list returns an inverted range, with MaxValue minimums and MinValue maximums.
      double minx = double.MaxValue, maxx = double.MinValue, miny = double.MaxValue, maxy = double.MinValue;
      foreach (Pos2D p in this) {
        if (minx > p.X) minx = p.X;
        if (maxx < p.X) maxx = p.X;
        if (miny > p.Y) miny = p.Y;
        if (maxy < p.Y) maxy = p.Y;
      }
      return new Range2D(minx, miny, maxx, maxy);
    }
    public bool IsClose() { // 多角形がクローズされているか
      if (Count <= 2) return false; // 2点以下は実質１本の直線
      return this[0].Equals(this[Count - 1]);
    }
    // 指定の座標からＲ方向へ直線を延長、全線分(最後の座標と最初の座標がクローズしているとして検証)と交差する数を求める。
    // ((最後の座標と最初の座標がクローズしていない場合でも)比較方法はクローズしていると想定して行う。
    private int CountCrossLineR(Pos2D pos) {
      int crosscnt = 0;
      for (int i = 0, imax = Count - 1; i < imax; i++) {
        Pos2D s0 = base[i]; // 線分の開始点
        Pos2D e0 = base[i + 1]; // 線分の終了点
                                // 線分が交点とX座標が同じ領域にあることを確認する
        if ((s0.Y <= pos.Y && e0.Y > pos.Y)
          || (s0.Y > pos.Y && e0.Y <= pos.Y)) { // 線分の間に有れば
          // The half-open height test counts a vertex at the ray's height once and ensures e0.Y
          // differs from s0.Y, so the divisor is never zero. For the square
          // (0,0),(2,0),(2,2),(0,2),(0,0) and pos (1,1), only the edge at x = 2 lies to the right,
          // giving one crossing, so IsInclude returns true.
          double xintersect = (e0.X - s0.X) * (pos.Y - s0.Y) / (e0.Y - s0.Y) + s0.X; // Y=高さの交点を求める
          if (pos.X < xintersect) crosscnt++;  // 交点がＲ方向ならカウントする
        }
      }
      return crosscnt;
    }
    // 座標が多角形の中にあるかどうか
    public bool IsInclude(Pos2D pos) { return (CountCrossLineR(pos) % 2 == 1); }
    // 面積 反時計回りで行って正
    public double Area() {
      if (Count <= 2) return 0;
      double ans = 0;
      for (int i = 0; i < Count - 1; i++)
        ans += (base[i].Y + base[i + 1].Y) * (base[i].X - base[i + 1].X);
      return ans / 2;
    }
    private void AddUnique(Pos2D pos) { // 重複座標は排除
      foreach (Pos2D m in this)
        if (pos.Equals(m))
          return;
      Add(pos);
    }
    // 多角形をクローズする
    public void Close() {
      if (Count <= 1) return;
      if (IsClose()) return;
      Add((Pos2D)base[0].Clone());
    }
  }
}
