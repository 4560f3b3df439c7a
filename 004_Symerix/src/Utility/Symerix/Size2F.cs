/*
 * Float version of Size2D: a mutable width and height with addition, scaling, exact value equality
 * and aspect-ratio helpers.
 */
using System;

namespace Symerix {
	public class Size2F : ICloneable, IEquatable<Size2F> {
		public float Width { get; set; }
		public float Height { get; set; }

		public static Size2F operator + (Size2F size,Size2F val) {
			return new Size2F( size.Width + val.Width , size.Height + val.Height );
		}
		public static Size2F operator * (Size2F size,float val) {
			return new Size2F( size.Width * val , size.Height * val );
		}
		public static Size2F operator / (Size2F size,float val) {
			return new Size2F( size.Width / val , size.Height / val );
		}

		public Size2F() { }
		public Size2F(float w,float h) { Width=w; Height=h; }

		public object Clone() {
			return this.MemberwiseClone();
		}
		public bool Equals(Size2F sz) {
			return (
				this.Width == sz.Width &&
				this.Height == sz.Height);
		}
		/// <summary>
		/// Returns false for null or any object that is not a Size2F, before the cast is reached.
		/// </summary>
		public override bool Equals(object? obj) {
			return (
				obj is Size2F &&
				this.Equals((Size2F)obj));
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

		public void Set(float width , float height) {
			this.Width = width;
			this.Height = height;
		}
		/// <summary>
		/// Returns the width matching the given height at this aspect ratio: a (4,2) size with
		/// height 6 gives 12. A zero Height yields infinity or NaN.
		/// </summary>
		public float PropWidth(float height) {
			return height / this.Height * this.Width;
		}
		/// <summary>
		/// Returns the height matching the given width: a (4,2) size with width 8 gives 4.
		/// </summary>
		public float PropHeight(float width) {
			return width / this.Width * this.Height;
		}
	}
}
