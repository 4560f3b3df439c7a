/*
 * Describes and converts values of string, bool, enum, int and double settings. Each Vm class
 * keeps an initial value and converts between values and text. VmI and VmD also keep optional
 * limits and use two sentinel numbers, NULL for no value and OVER for a value outside the limits,
 * and both count as null. Normalize turns out-of-range input into OVER, while Trim clamps it to a
 * limit; VmD also rounds to Under decimals through ValueD.Fraction. ToSpread and FromSpread map
 * the sentinels to and from null objects.
 */
using System;
using System.Linq;

namespace Symerix {
	public class VmS {
		public readonly string Initial ;
		/// <summary>
		/// A non-null argument is cast to string, so any other type throws InvalidCastException;
		/// FromObject returns an empty string for it instead.
		/// </summary>
		public static string ReplaceNull(object? obj,string rep="") {
			if(obj==null) return rep;
			else          return (string)obj;
		}
		public static string FromObject(object? obj) {
			if(obj==null) return string.Empty;
			if(obj is string) return (string)obj;
			return string.Empty;
		}

		public VmS() {
			this.Initial = string.Empty;
		}
		public VmS(string ini) {
			this.Initial = ini.Trim();
		}

		public string Normalize(string value) {
			return value.Trim();
		}
		public string Normalize(object? obj) {
			if(obj!=null) { return this.Normalize((string)obj) ; }
			return string.Empty;
		}

		public string ToText(string val) {
			return this.Normalize(val);
		}
		public string FromText(string text) {
			return this.Normalize(text);
		}
	}

	/*
	 * VmI 整数型（Ｉｎｔ）
	 * VmB 真偽型（Ｂｏｏｌ）
	 * VmD 実数型（ＤｏｕｂｌｅあるいはＦｌｏａｔ）
	 * VmE 列挙型（Ｅｎｕｍ）
	 *
	 */
	public class VmB {
		public readonly bool Initial;
		public static bool ReplaceNull(object? obj,bool replace=false) {
			if(obj is bool) return (bool)obj;
			else            return replace;
		}

		public VmB(bool InitialVal) :base() {
			this.Initial = InitialVal;
		}

		public string ToText(bool val) {
			return val ? "true" : "false" ;
		}
		/// <summary>
		/// Accepts only the exact lowercase strings that ToText produces; anything else, including
		/// "True", throws.
		/// </summary>
		public bool FromText(string text) {
			switch(text) {
			case "true"  : return true;
			case "false" : return false;
			default: throw new Exception("VmB.FromText:不正な文字列");
			}
		}
	}
	public class VmE<ENUMTYPE> {
		public readonly ENUMTYPE Initial;

		public VmE(ENUMTYPE ini) :base() {
			this.Initial = ini;
		}

		public ENUMTYPE Normalize( ENUMTYPE value ) {
			return value;
		}

		public string ToText(ENUMTYPE val) {
			return val.ToString();
		}
		public ENUMTYPE FromText(string text) {
			// Enum.Parse is case-sensitive here and throws for names that are not members of
			// ENUMTYPE.
			return (ENUMTYPE)Enum.Parse(typeof(ENUMTYPE),text);
		}
	}
	public class VmI {
		public static bool IsNull(int val) { return ( val == NULL || val == OVER ) ; }	// NULLかOVER
		public static bool IsOver(int val) { return ( val == OVER ) ; }					// 範囲外
		public static bool IsNotNull(int val) { return ! IsNull(val) ; }				// 有効な値

		public const int NULL = -2100000000 ;	// 特殊値　未入力
		public const int OVER = -2100000001 ;	// 特殊値　範囲外
		public const int c_lgn = NULL ;

		public readonly int Initial ;
		public readonly int Min ;
		public readonly int Max ;

		/// <summary>
		/// Limits default to NULL, meaning unbounded on that side. Reversed limits are swapped, and
		/// Initial goes through Normalize, so an out-of-range initial value is stored as OVER.
		/// </summary>
		public VmI(int InitialVal,int LowLimit=NULL,int HighLimit=NULL) :base() {
			this.Min = LowLimit;
			this.Max = HighLimit;
			if( IsNotNull(this.Min) && IsNotNull(this.Max) && this.Min > this.Max ) {
				int tmp = this.Min;
				this.Min = this.Max;
				this.Max = tmp;
			}
			this.Initial = this.Normalize(InitialVal);
		}

		/// <summary>
		/// True when at least one limit is set, unlike VmD, which needs both.
		/// </summary>
		public bool IsValidRange { get { return IsNotNull(Min) || IsNotNull(Max) ; } }

		// 値の調整
		public int Trim(int value) {
			// With limits 0 to 10, 15 returns 10, whereas Normalize(15) returns OVER.
			if( IsNull(value) ) return NULL;
			if( ! IsNull(Min) && ( value < Min )) return Min;
			if( ! IsNull(Max) && ( value > Max )) return Max;
			return value;
		}

		// 値の補正  (VmIのみ)
		public int Normalize(int value) {
			if( IsNull(value) ) return NULL;
			if( ! IsNull(Min) && ( value < Min ) ) return OVER;
			if( ! IsNull(Max) && ( value > Max ) ) return OVER;
			return value;
		}
		// 値の補正  (VmIのみ)
		public int Normalize(object? obj) {
			return Normalize( obj == null ? NULL : (int)obj );
		}

		public string ToText(int val) {
			if( IsNull(val) ) return "null";
			return ( Normalize(val) ).ToString() ;
		}
		public string ToText(int val,string nullmsg) {
			if( IsNull(val) ) return nullmsg;
			return this.ToText(val);
		}
		public string ToTextSpc(int val) {
			if( IsNull(val) ) return string.Empty;
			return this.ToText(val);
		}
		public string ToWord(int val) {
			// Returns red-marked labels for OVER and NULL. OVER is checked first because IsNull is
			// also true for OVER.
			if( IsOver(val) ) return "`{c(red)}範囲外`{c(black)}";
			if( IsNull(val) ) return "`{c(red)}不定`{c(black)}";
			return this.ToText(val);
		}
		/// <summary>
		/// int.Parse throws on text that is not an integer, whereas FromTextBox returns NULL
		/// instead.
		/// </summary>
		public int FromText(string text) {
			if( text.Length <= 0 ) return NULL ;
			if( text == "null" ) return NULL ;
			int big = int.Parse(text) ;
			return this.Normalize(big);
		}
		public int FromTextBox(string text) {
			if( text.Length <= 0 ) return NULL ;
			if( text == "null" ) return NULL ;
			int big ;
			if(int.TryParse(text,out big)==false) return NULL;
			return Normalize(big);
		}

		public object? ToSpread(int val) {
			if (IsNull(val)) return (object?)null;
			return val;
		}
		/// <summary>
		/// A boxed double is truncated toward zero before normalizing, so 3.9 becomes 3; any other
		/// non-int type throws on the unboxing cast.
		/// </summary>
		public int FromSpread(object? obj) {
			if(obj==null) return NULL;
			else if(obj is int) return Normalize((int)obj);
			else {
				double chk=(double)obj;
				return Normalize((int)chk);
			}
		}
	}

	public class VmD {
		public const double NULL = ValueD.NULL;						// 特殊値　未入力
		public const double OVER = -1.7e308;						// 範囲外
		public const double EPS  = 1.0e-8;
		public const bool   FLG_WORD_FRAC = false;			// 印字フォーマット文字列への端数処理自動表記
		// 未入力(NULL)の呼び名の違い
		public const double DNull = NULL, DBNull = NULL, Empty = NULL, NullValue = NULL, UVALUE = NULL, MinusVallue = NULL, c_dlt = NULL;

		public static bool IsNull(double val) { return ( val == VmD.NULL || val == VmD.OVER ) ; }
		public static bool IsOver(double val) { return ( val == VmD.OVER ) ; }
		public static bool IsNotNull(double val) { return ! VmD.IsNull(val) ; }
		public static bool IsZero(double val) { return ( Math.Abs(val) < VmD.EPS ) ; }
		public static bool IsNear(double val1,double val2,double eps=VmD.EPS) {
			if(IsNull(val1)||IsNull(val2)) return false;
			return Math.Abs( val1 - val2 ) < eps;
		}
		public static double Mul(double a,double b) {
			if(IsNull(a)) return NULL;
			if(IsNull(b)) return NULL;
			return a*b;
		}
		/// <summary>
		/// Returns NULL if any input is null or OVER, and also when no values are given; otherwise
		/// returns the plain sum, so (1,2,3) gives 6.
		/// </summary>
		public static double SumNonNull(params double[] values) {
			double rstv = NULL;
			foreach(double val in values) {
				if(IsNull(val)) return NULL;
				rstv = (VmD.IsNull(rstv)) ? val : ( rstv + val );
			}
			return rstv;
		}

		public EFrac Fraction { get; private set; }

		public readonly double	Initial ;
		public readonly double	Min ;
		public readonly double	Max ;
		public readonly int		Under ;

		/// <summary>
		/// Limits default to NULL, meaning unbounded. Reversed limits are swapped before Initial is
		/// normalized, so Initial is rounded to Digit decimals or becomes NULL or OVER.
		/// </summary>
		public VmD(double InitialVal=NULL,int Digit=0,EFrac Frac=EFrac.Round,double LowLimit=NULL,double HighLimit=NULL) :base() {
			this.Min = LowLimit;
			this.Max = HighLimit;
			this.Under = Digit;
			this.Fraction = Frac;
			if(VmD.IsNotNull(this.Min)&&VmD.IsNotNull(Max)&&this.Min>this.Max) {
				double temp = this.Min;
				this.Min=this.Max;
				this.Max=temp;
			}
			this.Initial = this.Normalize(InitialVal);
		}
		public VmD(double value,int d,double min,double max) :this(value,d,EFrac.Round,min,max) { }

		/// <summary>
		/// A clamped result is the limit itself, returned without rounding; values inside the
		/// limits are rounded by Fraction and Under.
		/// </summary>
		public double Trim(double value) {
			if( VmD.IsNull(value) ) return VmD.NULL;
			if( VmD.IsNotNull(this.Min) && ( value < this.Min )) return this.Min;
			if( VmD.IsNotNull(this.Max) && ( value > this.Max )) return this.Max;

			return ValueD.Fraction( value , this.Fraction , this.Under ) ;
		}

		public bool IsValidRange { get { return VmD.IsNotNull(Min) && VmD.IsNotNull(Max) ; } }
		/// <summary>
		/// False for NULL or OVER; otherwise both limits are inclusive.
		/// </summary>
		public bool IsInRange(double val) {
			if( VmD.IsNull(val) ) return false;
			return ( val >= this.Min ) && ( val <= this.Max ) ;
		}

		// 値の補正  (VmDのみ)
		public double Normalize(double value) {
			// NaN and both sentinels become NULL, so normalizing OVER yields NULL. With Under 2
			// and Round, 3.14159 becomes 314.159, then 314, then 3.14.
			if( Double.IsNaN(value) ) return NULL;
			if( VmD.IsNull(value) ) return VmD.NULL;
			if( VmD.IsNotNull(this.Min) && ( value < this.Min ) ) return VmD.OVER;
			if( VmD.IsNotNull(this.Max) && ( value > this.Max ) ) return VmD.OVER;
			return ValueD.Fraction( value , this.Fraction , this.Under );
		}
		// 値の補正  (VmDのみ)
		public double Normalize(object? obj) {
			// A boxed value that is not a double throws on the unboxing cast; FromSpread passes
			// null in order to reach this overload.
			return Normalize( obj==null ? NULL : (double)obj );
		}

		public string ToText(double val) {
			if( IsNull(val) ) return "null";
			double rvl = Normalize(val);
			if( this.Fraction == EFrac.None ) return rvl.ToString();
			// The format string carries Under fixed decimals: Under 2 builds "{0:f2}", so 3.14159
			// prints as 3.14.
			return string.Format( ( this.Under > 0 ) ? "{0:f" + this.Under.ToString() + "}" : "{0:f0}" , rvl ) ;
		}
		public string ToText(double val,string nullmsg) {
			if( IsNull(val) ) return nullmsg;
			return this.ToText(val);
		}
		public string ToTextSpc(double val) {
			if( IsNull(val) ) return string.Empty;
			return this.ToText(val);
		}
		/// <summary>
		/// A NULL or OVER value is shown as zero in the configured format instead of the word null.
		/// </summary>
		public string ToText0(double val) {
			if(IsNull(val)) return this.ToText((double)0);
			return this.ToText(val);
		}
		public double FromText(string text) {
			if(text.Length==0) return NULL;
			if(text.Trim()=="null") return VmD.NULL;
			double big = double.Parse(text);
			return Normalize(big);
		}
		/// <summary>
		/// Empty text always gives NULL, while "null", unparsable text and values outside the
		/// limits return err.
		/// </summary>
		public double FromTextBox(string text,double err=VmD.NULL) {
			if( text.Length <= 0 ) return NULL;
			if(text=="null") return err;
			double big;
			if(double.TryParse(text,out big)==false) return err;
			if(this.IsInRange(big)==false) return err;
			return Normalize(big);
		}
		public string ToWord(double val) {
			if( VmD.IsOver(val) ) return "`{c(red)}範囲外`{c(black)}";
			if( VmD.IsNull(val) ) return "`{c(red)}不定`{c(black)}";
			if( this.Fraction == EFrac.None ) return val.ToString();
			// Unlike ToText, the value is formatted without Normalize, so there is no limit check
			// or rounding beyond the format.
			return string.Format( this.Under > 0 ? "{0:f"+this.Under+"}" : "{0:f0}" , val );
		}
		/// <summary>
		/// Gives a marked-up letter for the rounding mode; modes other than the four listed show a
		/// question mark.
		/// </summary>
		private string fracmark { get {
			switch(Fraction) {
			case EFrac.None    : return "`{c(fuchsia)}N`{c(black)}" ;
			case EFrac.Ceiling : return "`{c(fuchsia)}C`{c(black)}" ;
			case EFrac.Floor   : return "`{c(fuchsia)}F`{c(black)}" ;
			case EFrac.Round   : return "`{c(fuchsia)}R`{c(black)}" ;
			default: return "`{c(fuchsia)}?`{c(black)}";
			}
		}}

		public object? ToSpread(double val) {
			return (IsNull(val)) ? null : val;
		}
		public double FromSpread(object? obj) {
			// Anything but a boxed double, null included, is normalized as null and returns NULL.
			return (obj is double) ? Normalize((double)obj) : Normalize(null);
		}

		// Excel書き出し形式
		public string ExcelFormat {
		// Excel number format with Under decimal places: Under 3 gives "0.000", and zero or
		// negative gives "0".
		get {
			if(this.Under<=0) return "0";
			var rv = "0.";
			for(int loop=0 ; loop<this.Under ; loop++) rv+="0";
			return rv;
		}}

	}
}
