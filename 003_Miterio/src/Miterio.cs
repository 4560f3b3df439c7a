/*
 * Small value types for a 2D drawing library. RangeF is a float interval whose ends B and T may
 * come in either order. Size2D and Size2F hold mutable width and height pairs. ValueD and ValueF
 * supply tolerance checks, a sentinel value, angle conversions and angle normalisation. The
 * classes are reference types with value equality: Clone and every operator return new instances,
 * while Set and the property setters change the shared object in place.
 */
namespace Miterio
{
    /// <summary>
    /// The order of B and T carries meaning: B &lt;= T is an ascending range and B &gt; T a
    /// descending one. Min and Max sort the two ends. The union and intersection operators return
    /// their result in the orientation of the left operand, so (5,2) | 8 gives (8,2) rather than
    /// (2,8).
    /// </summary>
    public class RangeF : System.ICloneable, System.IEquatable<RangeF>
    {
        public float B { get; set; }

        public float T { get; set; }

        public RangeF() { }

        public RangeF(float b, float t)
        {
            this.B = b;
            this.T = t;
        }

        public object Clone() { return new RangeF(this.B, T); }

        /// <summary>
        /// Both ends are compared exactly, so a range and its Swap are unequal, and a range with a
        /// NaN end never equals anything.
        /// </summary>
        public bool Equals(RangeF range) { return B == range.B && T == range.T; }

        public override bool Equals(object obj)
        {
            var range = obj as RangeF;
            // The as-cast yields null for null and for other types, which makes the result false
            // before the typed Equals is reached.
            return range != null && Equals(range);
        }

        public override int GetHashCode()
        {
            // B and then T are folded in a fixed order, so a range and its Swap usually hash
            // differently.
            var hashCode = 859600377;
            hashCode = hashCode * -1521134295 + B.GetHashCode();
            hashCode = hashCode * -1521134295 + T.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Each number uses the current culture's format, so the decimal separator inside each
        /// number can differ between machines; the comma between the two ends is fixed.
        /// </summary>
        public override string ToString() { return B.ToString() + "," + T.ToString(); }

        //! 加算
        public static RangeF operator +(RangeF r, float v) { return new RangeF(r.B + v, r.T + v); }

        //! 減算
        public static RangeF operator -(RangeF r, float v) { return new RangeF(r.B - v, r.T - v); }

        //! 拡大
        public static RangeF operator *(RangeF r, float v) { return new RangeF(r.B * v, r.T * v); }

        //! 縮小
        public static RangeF operator /(RangeF r, float v) { return new RangeF(r.B / v, r.T / v); }

        //! 和
        public static RangeF operator |(RangeF r, float v)
        {
            var b = System.Math.Min(r.Min(), v);
            var t = System.Math.Max(r.Max(), v);
            return r.B <= r.T ? new RangeF(b, t) : new RangeF(t, b);
        }

        //! 和
        public static RangeF operator |(RangeF r1, RangeF r2)
        {
            // Only r1's orientation decides the order of the result, and r2 contributes just its
            // sorted ends. For example, (0,3) | (6,4) gives b 0 and t 6, and because r1 is
            // ascending the result is (0,6).
            var b = System.Math.Min(r1.Min(), r2.Min());
            var t = System.Math.Max(r1.Max(), r2.Max());
            return r1.B <= r1.T ? new RangeF(b, t) : new RangeF(t, b);
        }

        //! 積
        public static RangeF operator &(RangeF r, float v)
        {
            var b = System.Math.Min(r.Max(), v);
            var t = System.Math.Max(r.Min(), v);
            return r.B <= r.T ? new RangeF(b, t) : new RangeF(t, b);
        }

        //! 積
        public static RangeF operator &(RangeF r1, RangeF r2)
        {
            // x1 is the larger of the two lower ends and x2 the smaller of the two upper ends, so
            // (0,5) & (3,8) gives x1 3, x2 5 and the range (3,5). When the spans do not meet, x1
            // exceeds x2 and the sort below orders them, so (0,2) & (5,8) gives (2,5).
            var x1 = System.Math.Max(r1.Min(), r2.Min());
            var x2 = System.Math.Min(r1.Max(), r2.Max());
            var b = System.Math.Min(x1, x2);
            var t = System.Math.Max(x1, x2);
            return r1.B <= r1.T ? new RangeF(b, t) : new RangeF(t, b);
        }

        //! ベクトル
        public float Vector() { return this.T - this.B; }

        //! 最小値
        public float Min() { return this.B <= this.T ? this.B : this.T; }

        //! 最大値
        public float Max() { return this.B <= this.T ? this.T : this.B; }

        //! 中心値
        public float Center() { return (this.B + this.T) / 2; }

        //! 幅
        public float Width() { return System.Math.Abs(Vector()); }

        //! 符号
        public float Sign() { return System.Math.Sign(Vector()); }

        //! 範囲内に制限
        public float Trim(float val)
        {
            // Clamps val in either orientation. For (2,5), 7 becomes 5 and 0 becomes 2. For the
            // descending (5,2), 7 becomes B (5) and 0 becomes T (2).
            return B <= T ? (val < B ? B : (val > T ? T : val)) : (val > B ? B : (val < T ? T : val));
        }

        //! 中に含んでいるか
        public bool IsInclude(float val) { return Vector() >= 0 ? (this.B <= val && val <= this.T) : (this.T <= val && val <= this.B); }

        //! 中に含んでいるか
        public bool IsInclude(float val, float eps) { return (this.Min() - eps <= val && val <= this.Max() + eps); }

        //! 中に含んでいるか
        public bool IsInclude(RangeF range) { return (this.Min() <= range.Min() && range.Max() <= this.Max()); }

        //! 含む重なりを含むか
        public bool IsOverlap(RangeF range) { return IsInclude(range.Min()) || IsInclude(range.Max()) || range.IsInclude(Min()) || range.IsInclude(Max()); }

        //! 幅がゼロか
        public bool IsZeroWidth(float eps = ValueF.EPS) { return ValueF.IsZero(this.Vector(), eps); }

        //! 拡張
        public RangeF Power(float ratio, float val) { return new RangeF((B - val) * ratio + val, (T - val) * ratio + val); }

        //! 拡張
        public RangeF Power(float ratio) { return Power(ratio, Center()); }

        //! 絶対値
        public RangeF Abs() { return this.B <= this.T ? new RangeF(B, T) : new RangeF(T, B); }

        //! 上下反転
        public RangeF Swap() { return new RangeF(this.T, this.B); }

        /// <summary>
        /// Changes this instance in place, unlike the operators and Power, Abs and Swap, which
        /// return new ranges; every holder of the same reference sees the change.
        /// </summary>
        public void Set(float b, float t)
        {
            this.B = b;
            this.T = t;
        }

        public void Clear() { Set(0.0f, 0.0f); }
    }
}

namespace Miterio
{
    /// <summary>
    /// Width and Height are stored as given, including negative values. Dividing by zero follows
    /// double arithmetic and yields infinity or NaN instead of throwing.
    /// </summary>
    public class Size2D : System.ICloneable, System.IEquatable<Size2D>
    {
        public double Width { get; set; }
        public double Height { get; set; }

        public static Size2D operator +(Size2D size, Size2D val) { return new Size2D(size.Width + val.Width, size.Height + val.Height); }

        public static Size2D operator *(Size2D size, double val) { return new Size2D(size.Width * val, size.Height * val); }

        public static Size2D operator /(Size2D size, double val) { return new Size2D(size.Width / val, size.Height / val); }

        public Size2D()
        {
            this.Width = 0;
            this.Height = 0;
        }

        public Size2D(double w, double h)
        {
            this.Width = w;
            this.Height = h;
        }

        public object Clone() { return new Size2D(this.Width, this.Height); }

        public bool Equals(Size2D sz) { return this.Width == sz.Width && this.Height == sz.Height; }

        /// <summary>
        /// The is-check rejects null and other types before the cast, so those inputs return false.
        /// </summary>
        public override bool Equals(object obj) { return obj is Size2D && Equals((Size2D)obj); }

        public override int GetHashCode()
        {
            var hashCode = 859600377;
            hashCode = hashCode * -1521134295 + Width.GetHashCode();
            hashCode = hashCode * -1521134295 + Height.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Formats as S(width,height), with each number in the current culture's format.
        /// </summary>
        public override string ToString() { return "S(" + this.Width.ToString() + "," + Height.ToString() + ")"; }

        public void Set(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }
    }
}

namespace Miterio
{
    /// <summary>
    /// Single-precision counterpart of Size2D, with the same operators, equality, hashing and text
    /// form.
    /// </summary>
    public class Size2F : System.ICloneable, System.IEquatable<Size2F>
    {
        public float Width { get; set; }
        public float Height { get; set; }

        public static Size2F operator +(Size2F size, Size2F val) { return new Size2F(size.Width + val.Width, size.Height + val.Height); }

        public static Size2F operator *(Size2F size, float val) { return new Size2F(size.Width * val, size.Height * val); }

        public static Size2F operator /(Size2F size, float val) { return new Size2F(size.Width / val, size.Height / val); }

        public Size2F()
        {
            this.Width = 0;
            this.Height = 0;
        }

        public Size2F(float w, float h)
        {
            this.Width = w;
            this.Height = h;
        }

        public object Clone() { return new Size2F(this.Width, this.Height); }

        public bool Equals(Size2F sz) { return this.Width == sz.Width && this.Height == sz.Height; }

        public override bool Equals(object obj) { return obj is Size2F && Equals((Size2F)obj); }

        public override int GetHashCode()
        {
            var hashCode = 859600377;
            hashCode = hashCode * -1521134295 + Width.GetHashCode();
            hashCode = hashCode * -1521134295 + Height.GetHashCode();
            return hashCode;
        }

        public override string ToString() { return "S(" + this.Width.ToString() + "," + Height.ToString() + ")"; }

        public void Set(float width, float height)
        {
            this.Width = width;
            this.Height = height;
        }
    }
}

namespace Miterio
{
    /// <summary>
    /// IsZero and IsLeZero take an explicit tolerance and default to EPS, so callers working at
    /// larger scales can pass their own.
    /// </summary>
    public static class ValueD
    {
        /// <summary>
        /// Default tolerance applied to the absolute value in IsZero: IsZero(1e-15) is true and
        /// IsZero(1e-13) is false.
        /// </summary>
        public const double EPS = 1e-14;

        //! NULL判定用のダミー値
        public const double NULL = -1.71e308;

        //! ゼロ以下か
        public static bool IsLeZero(double v, double eps = ValueD.EPS) { return v <= eps; }

        //! ゼロか
        public static bool IsZero(double v, double eps = ValueD.EPS) { return System.Math.Abs(v) <= eps; }


        //! ダミー値か
        public static bool IsNull(double v) { return v == ValueD.NULL; }

        //! ラジアンに変換
        public static double ToRad(double degree) { return degree * System.Math.PI / 180.0; }

        //! 角度に変換
        public static double ToDeg(double radian) { return radian * 180.0 / System.Math.PI; }

        //! ＤＭＳから６０進法角度に変換
        public static double ToDegFromDMS(double d, double m, double s) { return d + m / 60.0 + s / 3600.0; }

        //! 双曲線アークタンジェント
        public static double Atanh(double x) { return System.Math.Log((1 + x) / (1 - x)) / 2; }

        //! 角度を0から360°以内で正規化
        public static double AngleNormalize(double angle)
        {
            // Results fall in [0, 360): 725 gives 5 and -30 gives 360 - 30 = 330. Negative input
            // is reduced through its absolute value because the C# remainder keeps the sign of the
            // dividend.
            if (angle >= 0)
            {
                return angle % 360;
            }
            var ret = 360 - System.Math.Abs(angle) % 360;
            // Catches a result of 360, as for -720, where 360 - 0 would otherwise fall outside the
            // range.
            if (ret >= 360)
            {
                return 0;
            }
            return ret;
        }
    }
}

namespace Miterio
{
    public static class ValueF
    {
        public const float EPS = 1e-14f;

        //! ゼロ以下か
        public static bool IsLeZero(float v, float eps = ValueF.EPS) { return v <= eps; }

        //! ゼロか
        public static bool IsZero(float v, float eps = ValueF.EPS) { return System.Math.Abs(v) <= eps; }

        //! 角度を0から360°以内で正規化
        public static float AngleNormalize(float angle)
        {
            // Follows the same rule as ValueD.AngleNormalize in single precision: -30 gives 330
            // and -360 gives 0.
            if (angle >= 0)
            {
                return angle % 360;
            }
            var ret = 360 - System.Math.Abs(angle) % 360;
            if (ret >= 360)
            {
                return 0;
            }
            return ret;
        }
    }
}
