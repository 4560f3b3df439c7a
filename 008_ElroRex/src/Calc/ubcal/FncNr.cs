/*
 * Holds tabulated curves of a coefficient against tant, one per friction-angle bucket, and reads
 * them by log interpolation through InterLogY. Regist fills buckets 1 to 9 and leaves bucket 0
 * empty. It then builds fncZline from the last point of each curve plus three extra points, giving
 * a line through the curve ends. Map returns 0 for bucket 0 and for tant beyond the selected
 * curve's last point, and the failure value for tant outside 0 to 1.2. Nr1 returns the raw
 * interpolation, failure value included.
 */
using Symerix;
using Symerix.Draw;

namespace ElroRex.Ubcap {
public class FncNr : FncNxBase {
  public  InterLogY   fncZline= new InterLogY();

  /// <summary>
  /// Each curve's points must be in ascending X, because InterLogY's index search stops at the
  /// first point past the input. Values fall as tant grows; for example, bucket IV goes from 3.100
  /// at 0 to 0.330 at 0.360.
  /// </summary>
  protected override void Regist() {
    var  I= Fais[1];
    I.Points.Add(new Pos2D( 0.000, 0.160));
    I.Points.Add(new Pos2D( 0.031, 0.142));
    I.Points.Add(new Pos2D( 0.045, 0.132));
    I.Points.Add(new Pos2D( 0.073, 0.112));
    I.Points.Add(new Pos2D( 0.090, 0.100));

    var II= Fais[2];
    II.Points.Add(new Pos2D( 0.000, 0.530));
    II.Points.Add(new Pos2D( 0.050, 0.436));
    II.Points.Add(new Pos2D( 0.100, 0.332));
    II.Points.Add(new Pos2D( 0.124, 0.280));
    II.Points.Add(new Pos2D( 0.150, 0.220));
    II.Points.Add(new Pos2D( 0.170, 0.170));

    var III= Fais[3];
    III.Points.Add(new Pos2D( 0.000, 1.300));
    III.Points.Add(new Pos2D( 0.050, 1.070));
    III.Points.Add(new Pos2D( 0.100, 0.850));
    III.Points.Add(new Pos2D( 0.150, 0.650));
    III.Points.Add(new Pos2D( 0.200, 0.468));
    III.Points.Add(new Pos2D( 0.250, 0.310));
    III.Points.Add(new Pos2D( 0.270, 0.250));

    var IV= Fais[4];
    IV.Points.Add(new Pos2D( 0.000, 3.100));
    IV.Points.Add(new Pos2D( 0.050, 2.600));
    IV.Points.Add(new Pos2D( 0.100, 2.110));
    IV.Points.Add(new Pos2D( 0.150, 1.650));
    IV.Points.Add(new Pos2D( 0.200, 1.250));
    IV.Points.Add(new Pos2D( 0.250, 0.925));
    IV.Points.Add(new Pos2D( 0.300, 0.635));
    IV.Points.Add(new Pos2D( 0.350, 0.390));
    IV.Points.Add(new Pos2D( 0.360, 0.330));

    var V= Fais[5];
    V.Points.Add(new Pos2D( 0.000, 6.650));
    V.Points.Add(new Pos2D( 0.050, 5.650));
    V.Points.Add(new Pos2D( 0.100, 4.700));
    V.Points.Add(new Pos2D( 0.200, 3.000));
    V.Points.Add(new Pos2D( 0.250, 2.300));
    V.Points.Add(new Pos2D( 0.300, 1.700));
    V.Points.Add(new Pos2D( 0.350, 1.230));
    V.Points.Add(new Pos2D( 0.400, 0.850));
    V.Points.Add(new Pos2D( 0.425, 0.650));
    V.Points.Add(new Pos2D( 0.450, 0.480));
    V.Points.Add(new Pos2D( 0.460, 0.400));

    var VI= Fais[6];
    VI.Points.Add(new Pos2D(0.000, 14.500));
    VI.Points.Add(new Pos2D(0.100,  9.800));
    VI.Points.Add(new Pos2D(0.200,  6.400));
    VI.Points.Add(new Pos2D(0.300,  3.950));
    VI.Points.Add(new Pos2D(0.350,  3.050));
    VI.Points.Add(new Pos2D(0.400,  2.300));
    VI.Points.Add(new Pos2D(0.450,  1.650));
    VI.Points.Add(new Pos2D(0.500,  1.090));
    VI.Points.Add(new Pos2D(0.525,  0.850));
    VI.Points.Add(new Pos2D(0.550,  0.590));
    VI.Points.Add(new Pos2D(0.560,  0.480));

    var VII= Fais[7];
    VII.Points.Add(new Pos2D( 0.000, 34.00));
    VII.Points.Add(new Pos2D( 0.100, 23.00));
    VII.Points.Add(new Pos2D( 0.200, 15.00));
    VII.Points.Add(new Pos2D( 0.300, 9.50));
    VII.Points.Add(new Pos2D( 0.400, 5.850));
    VII.Points.Add(new Pos2D( 0.500, 3.300));
    VII.Points.Add(new Pos2D( 0.550, 2.400));
    VII.Points.Add(new Pos2D( 0.600, 1.630));
    VII.Points.Add(new Pos2D( 0.650, 1.030));
    VII.Points.Add(new Pos2D( 0.675, 0.740));
    VII.Points.Add(new Pos2D( 0.690, 0.570));

    var VIII= Fais[8];
    VIII.Points.Add(new Pos2D(  0.000, 87.00));
    VIII.Points.Add(new Pos2D(  0.100, 57.50));
    VIII.Points.Add(new Pos2D(  0.200, 36.00));
    VIII.Points.Add(new Pos2D(  0.300, 23.00));
    VIII.Points.Add(new Pos2D(  0.400, 14.00));
    VIII.Points.Add(new Pos2D(  0.500, 8.200));
    VIII.Points.Add(new Pos2D(  0.600, 4.500));
    VIII.Points.Add(new Pos2D(  0.700, 2.200));
    VIII.Points.Add(new Pos2D(  0.750, 1.470));
    VIII.Points.Add(new Pos2D(  0.800, 0.920));
    VIII.Points.Add(new Pos2D(  0.830, 0.650));

    var IX= Fais[9];
    IX.Points.Add(new Pos2D( 0.000, 210.0));
    IX.Points.Add(new Pos2D( 0.100, 138.0));
    IX.Points.Add(new Pos2D( 0.200, 89.00));
    IX.Points.Add(new Pos2D( 0.300, 56.00));
    IX.Points.Add(new Pos2D( 0.400, 35.00));
    IX.Points.Add(new Pos2D( 0.500, 21.00));
    IX.Points.Add(new Pos2D( 0.600, 12.20));
    IX.Points.Add(new Pos2D( 0.700, 6.700));
    IX.Points.Add(new Pos2D( 0.800, 3.500));
    IX.Points.Add(new Pos2D( 0.900, 1.660));
    IX.Points.Add(new Pos2D( 1.000, 0.700));

    // Zを求めるためのアンカー
    for (var i= 1; i <= 9; i++) {
      fncZline.Points.Add(Fais[i].Points[Fais[i].Points.Count-1]);
      switch (i) {
      case 1:   fncZline.Points.Add(new Pos2D(0.130, 0.135)); break;
      case 2:   fncZline.Points.Add(new Pos2D(0.220, 0.211)); break;
      case 3:   fncZline.Points.Add(new Pos2D(0.320, 0.295)); break;
      }
    }
  }
  /// <summary>
  /// This override replaces the base Map, so Map2 is never reached through it.
  /// </summary>
  public override double Map(double tant) {
    if (m_faiIdx == 0) { return 0; }
    if (tant < 0 || tant > 1.2) { return -1.71E+308; }

    // Past the curve's last point InterLogY finds no right neighbour and fails, which falls
    // through to 0. For example, SetFai(20) selects bucket IV, and tant 0.4 then yields 0.
    var r= Fais[m_faiIdx].Map(tant); if (!r.IsNull()) { return r; }

    return 0;
  }
  public  override double Map2(double tant) {
    return 0;
  }
  public  double  Nr1(double tanθ) {
    if (m_faiIdx == 0) { return 0; }
    return Fais[m_faiIdx].Map(tanθ);
  }
  public  double  Zline(double tanθ) {
    return fncZline.Map(tanθ);
  }
}
}
