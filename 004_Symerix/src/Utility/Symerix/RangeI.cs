/*
 * Integer counterpart of RangeF: two ends B and T in either order, with shift, scale, covering (|)
 * and overlap (&) operators that keep the left operand's direction, plus queries based on Min and
 * Max. It has no Power or tolerance-based inclusion, and its zero-width test is exact.
 */
using System;
using System.Linq;

namespace Symerix {
	public class RangeI : ICloneable , IEquatable<RangeI> {
		public int B { get; set; }
		public int T { get; set; }

		public RangeI() {}
		public RangeI(int b,int t) {
			B = b; T = t;
		}
		public object Clone() {
			return this.MemberwiseClone();
		}
		/// <summary>
		/// Exact comparison of both ends, so direction matters and (1,5) differs from (5,1).
		/// </summary>
		public bool Equals(RangeI range) {
			return (
				this.B == range.B &&
				this.T == range.T);
		}
		public override bool Equals(object obj) {
			RangeI? o = obj as RangeI;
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

		public static RangeI operator + (RangeI r,int v) {
			return new RangeI( r.B + v , r.T + v );
		}
		public static RangeI operator - (RangeI r,int v) {
			return new RangeI( r.B - v , r.T - v );
		}
		public static RangeI operator * (RangeI r,int v) {
			return new RangeI( r.B * v , r.T * v );
		}
		/// <summary>
		/// Integer division truncates each end toward zero: (3,7)/2 gives (1,3).
		/// </summary>
		public static RangeI operator / (RangeI r,int v) {
			return new RangeI( r.B / v , r.T / v );
		}

		public static RangeI operator | (RangeI r,int v) {
			// 包絡
			int nrmn = Math.Min( r.Min() , v );
			int nrmx = Math.Max( r.Max() , v );
			return ( r.B <= r.T ) ?
				new RangeI( nrmn , nrmx ) :
				new RangeI( nrmx , nrmn ) ;
		}
		public static RangeI operator | (RangeI r1,RangeI r2) {
			// 包絡
			int nrmn = Math.Min( r1.Min() , r2.Min() );
			int nrmx = Math.Max( r1.Max() , r2.Max() );
			return ( r1.B <= r1.T ) ?
				new RangeI( nrmn , nrmx ) :
				new RangeI( nrmx , nrmn ) ;
		}
		public static RangeI operator & (RangeI r,int v) {
			// 重複
			int nrmn = Math.Min( r.Max() , v );
			int nrmx = Math.Max( r.Min() , v );
			return ( r.B <= r.T ) ?
				new RangeI( nrmn , nrmx ) :
				new RangeI( nrmx , nrmn ) ;
		}
		/// <summary>
		/// Sorting the larger minimum and the smaller maximum yields the overlap, so (0,4) &amp;
		/// (2,6) gives (2,4); disjoint inputs yield the gap, so (0,1) &amp; (3,5) gives (1,3).
		/// </summary>
		public static RangeI operator & (RangeI r1,RangeI r2) {
			// 重複
			int nmx = Math.Max( r1.Min() , r2.Min() );
			int nmn = Math.Min( r1.Max() , r2.Max() );
			int nrmn = Math.Min( nmx , nmn );
			int nrmx = Math.Max( nmx , nmn );
			return ( r1.B <= r1.T ) ?
				new RangeI( nrmn , nrmx ) :
				new RangeI( nrmx , nrmn ) ;
		}

		public int Vector() { return T - B; }
		public int Min() { return ( B <= T ) ? B : T ; }
		public int Max() { return ( B <= T ) ? T : B ; }
		/// <summary>
		/// Division truncates: (1,4) gives 2 and (-1,-4) gives -2.
		/// </summary>
		public int Center() { return ( B + T ) / 2 ; }
		public int Width() { return Math.Abs( this.Vector() ); }
		public int Sign() { return Math.Sign( this.Vector() ); }

		/// <summary>
		/// Clamps val into the range in either direction: (5,1).Trim(9) returns 5.
		/// </summary>
		public int Trim(int val) {
			return ( B <= T ) ?
				( val < B ) ? B : ( ( T < val ) ? T : val ) :
				( val < T ) ? T : ( ( B < val ) ? B : val ) ;
		}
		/// <summary>
		/// Inclusive at both ends; the direction decides which end is the lower bound.
		/// </summary>
		public bool IsInclude(int val) {
			return ( Vector() >= 0.0f ) ?
				( B <= val && val <= T ) :
				( T <= val && val <= B ) ;
		}
		public bool IsInclude(RangeI range) {
			return (
				( this.Min() <= range.Min() ) &&
				( range.Max() <= this.Max() ) );
		}
		/// <summary>
		/// Ends that merely touch count as overlap, because inclusion is inclusive.
		/// </summary>
		public bool IsOverlap(RangeI range) {
			return (
				IsInclude( range.Min() ) || 
				IsInclude( range.Max() ) ||
				range.IsInclude( this.Min() ) ||
				range.IsInclude( this.Max() )
			);
		}
		public bool IsZeroWidth() { return this.Vector() == 0 ; }

		/// <summary>
		/// Returns a new ascending copy and leaves the original range unchanged.
		/// </summary>
		public RangeI Abs() {
			return ( B <= T ) ? new RangeI(B,T) : new RangeI(T,B) ;
		}
		public RangeI Swap() {
			return new RangeI(T,B);
		}

		public void Set(int b,int t) {
			B = b;
			T = t;
		}
		public void Clear() {
			this.Set( 0 , 0 );
		}
	}
}
