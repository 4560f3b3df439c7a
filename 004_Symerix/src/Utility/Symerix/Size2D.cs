/*
 * A mutable width and height pair of doubles with addition, scaling, value equality and
 * aspect-ratio helpers. Equality compares both fields exactly, and the hash combines the same two
 * fields, so equal sizes hash alike.
 */
using System;

namespace Symerix {
	public class Size2D : ICloneable, IEquatable<Size2D> {
		public double Width { get; set; }
		public double Height { get; set; }

		public static Size2D operator + (Size2D size,Size2D val) {
			return new Size2D( size.Width + val.Width , size.Height + val.Height );
		}
		public static Size2D operator * (Size2D size,double val) {
			return new Size2D( size.Width * val , size.Height * val );
		}
		public static Size2D operator / (Size2D size,double val) {
			return new Size2D( size.Width / val , size.Height / val );
		}

		public Size2D() { }
		public Size2D(double w,double h) {Width=w;Height=h;}

		public object Clone() {
			return this.MemberwiseClone();
		}
		public bool Equals(Size2D sz) {
			return (
				this.Width == sz.Width &&
				this.Height == sz.Height);
		}
		public override bool Equals(object? obj) {
			// Any argument that is not a Size2D, null included, gives false.
			if(obj is Size2D == false) return false;
			return this.Equals((Size2D)obj);
		}
		public override int GetHashCode() {
			int hashCode = 859600377;
			hashCode = hashCode * -1521134295 + Width.GetHashCode();
			hashCode = hashCode * -1521134295 + Height.GetHashCode();
			return hashCode;
		}

		public override string ToString() {
			return "S(" + Width.ToString() + "," +Height.ToString() + ")";
		}

		public void Set(double width , double height) {
			this.Width = width;
			this.Height = height;
		}
		/// <summary>
		/// Returns the width that keeps this size's aspect ratio at the given height: for a (4,2)
		/// size, PropWidth(6) returns 6/2*4 = 12. A zero Height gives infinity or NaN under double
		/// division.
		/// </summary>
		public double PropWidth(double height) {
			return height / this.Height * this.Width;
		}
		public double PropHeight(double width) {
			return width / this.Width * this.Height;
		}
	}
}
