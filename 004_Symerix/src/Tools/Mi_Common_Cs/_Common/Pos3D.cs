/*
 * Holds a mutable point in three dimensions as X, Y and Z doubles.
 */
namespace Symerix._Common
{
    public class Pos3D {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Pos3D(double x, double y, double z) {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
