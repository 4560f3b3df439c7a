/*
 * A float interval whose ends B and T may come in either order, so a range also carries a
 * direction. The arithmetic operators move or scale both ends. The | and & operators build a
 * covering or overlapping range that keeps the left operand's direction. The query methods go
 * through Min and Max, so they work in either direction.
 */
using System;
using System.Linq;

namespace Symerix {
	public class RangeF : ICloneable , IEquatable<RangeF> {
		public float B { get; set; }
		public float T { get; set; }

		public RangeF() {}
		public RangeF(float b,float t) {
			B = b; T = t;
		}
		public object Clone() {
			return this.MemberwiseClone();
		}
		/// <summary>
		/// Exact float comparison of both ends, so (1,5) and (5,1) are not equal.
		/// </summary>
		public bool Equals(RangeF range) {
			return (
				this.B == range.B &&
				this.T == range.T);
		}
		public override bool Equals(object obj) {
			RangeF? o = obj as RangeF;
			if(o == null) return false;
			return Equals(o);
		}
		public override int GetHashCode() {
			int hashCode = 859600377;
			hashCode = hashCode * -1521134295 + B.GetHashCode();
			hashCode = hashCode * -1521134295 + T.GetHashCode();
			return hashCode;
		}
		public override string ToString() {
			return B.ToString() + "," + T.ToString();
		}

		public static RangeF operator + (RangeF r,float v) {
			return new RangeF( r.B + v , r.T + v );
		}
		public static RangeF operator - (RangeF r,float v) {
			return new RangeF( r.B - v , r.T - v );
		}
		public static RangeF operator * (RangeF r,float v) {
			return new RangeF( r.B * v , r.T * v );
		}
		public static RangeF operator / (RangeF r,float v) {
			return new RangeF( r.B / v , r.T / v );
		}

		/// <summary>
		/// Example: (5,1) | 7 gives Min 1 and Max 7, returned as (7,1) because the left range runs
		/// downward.
		/// </summary>
		public static RangeF operator | (RangeF r,float v) {
			// 包絡
			float nrmn = Math.Min( r.Min() , v );
			float nrmx = Math.Max( r.Max() , v );
			return ( r.B <= r.T ) ?
				new RangeF( nrmn , nrmx ) :
				new RangeF( nrmx , nrmn ) ;
		}
		public static RangeF operator | (RangeF r1,RangeF r2) {
			// 包絡
			float nrmn = Math.Min( r1.Min() , r2.Min() );
			float nrmx = Math.Max( r1.Max() , r2.Max() );
			return ( r1.B <= r1.T ) ?
				new RangeF( nrmn , nrmx ) :
				new RangeF( nrmx , nrmn ) ;
		}
		/// <summary>
		/// When v lies inside r, both ends become v, so (1,5) &amp; 3 gives (3,3).
		/// </summary>
		public static RangeF operator & (RangeF r,float v) {
			// 重複
			float nrmn = Math.Min( r.Max() , v );
			float nrmx = Math.Max( r.Min() , v );
			return ( r.B <= r.T ) ?
				new RangeF( nrmn , nrmx ) :
				new RangeF( nrmx , nrmn ) ;
		}
		/// <summary>
		/// The larger minimum and the smaller maximum are sorted before use. (0,4) &amp; (2,6)
		/// gives (2,4), while the disjoint (0,1) &amp; (3,5) gives (1,3), the gap between them.
		/// </summary>
		public static RangeF operator & (RangeF r1,RangeF r2) {
			// 重複
			float nmx = Math.Max( r1.Min() , r2.Min() );
			float nmn = Math.Min( r1.Max() , r2.Max() );
			float nrmn = Math.Min( nmx , nmn );
			float nrmx = Math.Max( nmx , nmn );
			return ( r1.B <= r1.T ) ?
				new RangeF( nrmn , nrmx ) :
				new RangeF( nrmx , nrmn ) ;
		}

		public float Vector() { return T - B; }
		public float Min() { return ( B <= T ) ? B : T ; }
		public float Max() { return ( B <= T ) ? T : B ; }
		public float Center() { return ( B + T ) / 2f ; }
		public float Width() { return Math.Abs( this.Vector() ); }
		public float Sign() { return Math.Sign( this.Vector() ); }

		/// <summary>
		/// Clamps val into the range whatever its direction: (5,1).Trim(7) returns 5 and Trim(0)
		/// returns 1.
		/// </summary>
		public float Trim(float val) {
			return ( B <= T ) ?
				( val < B ) ? B : ( ( T < val ) ? T : val ) :
				( val < T ) ? T : ( ( B < val ) ? B : val ) ;
		}
		/// <summary>
		/// Both ends are inclusive.
		/// </summary>
		public bool IsInclude(float val) {
			if( Vector() >= 0 ) return ( B <= val && val <= T ) ;
			else                return ( T <= val && val <= B ) ;
		}
		public bool IsInclude(float val,float eps) {
			return ( this.Min() - eps <= val ) && ( val <= this.Max() + eps );
		}
		public bool IsInclude(RangeF range) {
			return (
				( this.Min() <= range.Min() ) &&
				( range.Max() <= this.Max() ) );
		}
		/// <summary>
		/// True if either range holds an end of the other, so ranges that only touch, such as (0,1)
		/// and (1,2), count as overlapping.
		/// </summary>
		public bool IsOverlap(RangeF range) {
			return (
				IsInclude( range.Min() ) || 
				IsInclude( range.Max() ) ||
				range.IsInclude( this.Min() ) ||
				range.IsInclude( this.Max() )
			);
		}
		/// <summary>
		/// Delegates to ValueF.IsZero, a tolerance test on the signed length.
		/// </summary>
		public bool IsZeroWidth(float eps=(float)1.0e-14) { return ValueF.IsZero( this.Vector() , eps ); }

		// ratio倍
		public RangeF Power(float ratio,float val) {
			// Scales each end's distance from val by ratio: (2,6).Power(2,4) gives (0,8); a
			// negative ratio also reverses the direction.
			return new RangeF(
				(this.B - val) * ratio + val,
				(this.T - val) * ratio + val
			);
		}
		public RangeF Power(float ratio) {
			float center = this.Center();
			return this.Power( ratio , center );
		}

		public RangeF Abs() {
			return ( B <= T ) ? new RangeF(B,T) : new RangeF(T,B) ;
		}
		public RangeF Swap() {
			return new RangeF(T,B);
		}

		public void Set(float b,float t) {
			B = b;
			T = t;
		}
		public void Clear() {
			Set( 0 , 0 );
		}
	}
}
