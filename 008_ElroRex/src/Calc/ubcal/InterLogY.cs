/*
 * Interpolates Y over a list of points sorted by ascending X, logarithmically between neighbours;
 * points whose Y is null are skipped.
 */
using System.Collections.Generic;
using Symerix;
using Symerix.Draw;

namespace ElroRex.Ubcap
{
public class InterLogY  // 係数Nbなどの場合に使用している。決まった領域点に対して値を得る。y=a*log(bx)+c 的
{
  public List<Pos2D>  Points= new List<Pos2D>();

  //-------------------- 計算
  public double Map(double fai) {
    var idxl= indexL(fai);            if (idxl.IsNull()) { return -1.71E+308; }
    var idxr= indexR(fai, idxl);      if (idxr.IsNull()) { return -1.71E+308; }

    // The left index is the last point with X ≤ fai, and the right index is the first point from
    // there with X ≥ fai. An exact hit or equal Y values return that Y; input below the first
    // point or above the last point fails.
    if (idxl == idxr) { return Points[idxl].Y; }
    if (Points[idxl].Y == Points[idxr].Y) { return Points[idxl].Y; }

    MapFunc log10= new MapLog10();
    log10.Set(new RangeD(Points[idxl].Y, Points[idxr].Y), new RangeD(Points[idxl].X, Points[idxr].X));

    return log10.Rmap(fai);
  }
  private int indexL(double fai) {
    var idx= VmI.NULL;
    for (var i= 0; i < Points.Count; i++) {
      var pos= Points[i];   if (pos.Y.IsNull()) { continue; }

      if (pos.X <= fai) { idx= i; }
      if (pos.X >  fai) { break; }
    }
    return idx;
  }
  private int indexR(double fai, int idxL) {
    for (var i= idxL; i < Points.Count; i++) {
      var pos= Points[i];   if (pos.Y.IsNull()) { continue; }
      if (pos.X <  fai) { continue; }
      if (pos.X >= fai) { return i; }
    }
    return VmI.NULL;
  }
}
}
