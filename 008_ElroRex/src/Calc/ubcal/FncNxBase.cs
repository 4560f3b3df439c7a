/*
 * Base for tabulated coefficients: ten InterLogY curves indexed by friction angle in steps of 5,
 * filled by the derived Regist during construction. Map falls back to Map2 beyond the selected
 * curve's last point.
 */
using System;
using System.Collections.Generic;
using Symerix;

namespace ElroRex.Ubcap
{
public abstract class FncNxBase {
  protected   int     m_faiIdx;
  public List<InterLogY>  Fais = new List<InterLogY>();

  protected abstract
  void Regist();
  public FncNxBase() {
    for (var i= 0; i < 10; i++) { Fais.Add(new InterLogY()); }
    Regist();
  }
  public  virtual
  void SetFai(int fai) {
    // Integer division, then clamped to 0..9: 23 gives 4 and 50 gives 9.
    var idx= fai / 5;
    if (idx < 0) { idx= 0; }
    if (idx > 9) { idx= 9; }
    m_faiIdx= idx;
  }
  public  virtual
  void SetQpC(int qpc) {
    throw new NotSupportedException();
  }
  public  virtual
  double Map(double tant) {
    var v= Fais[m_faiIdx];
    var r= v.Points[v.Points.Count-1];

    if (tant> r.X) { return Map2(tant); };
    return Fais[m_faiIdx].Map(tant);
  }

  public abstract
  double Map2(double tant);
  public  virtual
  double GraphMap(double tant) {
    return Fais[m_faiIdx].Map(tant);
  }
}
}
