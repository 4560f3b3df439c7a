/*
 * Double helpers: a tolerance, a NULL sentinel, zero tests, Atanh, Sec and decimal rounding.
 */
using System;

namespace Symerix
{
	public static class ValueD
	{
		public const double EPS  = 1.0e-14;
		public const double NULL = -1.71e308;

		public static bool IsNull(double v) { return ( v == NULL ) ; }
		public static bool IsLeZero(double v,double eps=EPS) { return ( v <= eps ) ; }
		public static bool IsZero(double v,double eps=EPS) { return Math.Abs(v) <= eps ; }

		public static double Atanh(double x) { return Math.Log(( 1 + x) / ( 1 - x ) ) / 2; }
		public static double Sec(double theta) { return 1.0 / Math.Cos( theta ); }

		/// <summary>
		/// Scales by 10^Under, rounds, then scales back. Round on 1.25 at Under 1 gives 12.5, then
		/// 13, then 1.3. Floor first rounds to a tenth, so 2.99 at Under 0 gives 3. Iviup rounds
		/// the magnitude up, so -1.21 at Under 1 gives -1.3.
		/// </summary>
		public static double Fraction(double value,EFrac eFrac,int Under=0) {
			if(eFrac==EFrac.None) return value;
			double mult = Math.Pow( 10 , Under ) ;
			double big = value * mult ;
			switch(eFrac) {
			case EFrac.Ceiling: big = Math.Floor( big * 1.0e5 ) / 1.0e5 ; big = Math.Ceiling( big ) ; break;
			case EFrac.Floor  : big = Math.Round( big * 1.0e1 ) / 1.0e1 ; big = Math.Floor  ( big ) ; break;
			case EFrac.Round  : big = Math.Round( big , MidpointRounding.AwayFromZero ) ; break;
			case EFrac.Iviup  : { int sign = Math.Sign( value ) ; double abs = Math.Ceiling( Math.Abs( big ) ) ; big = sign * abs ; } break;
			}
			return big / mult ;
		}
	}
}
