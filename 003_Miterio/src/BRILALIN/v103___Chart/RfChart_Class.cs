/*
 * Holds an editable list of chart documents and the two-dimensional value types used with them.
 * RfChartAry creates each chart from one ResourceInfo owned by the list, passing its UnitSize to
 * CreateChart. It marks flows as selected, either a fixed starting set (InitChart) or a named
 * pattern (Preset). It also writes and reads the whole list as a count followed by each chart.
 * Pos2D, Pos2F and Pos2I are double, float and int points with vector arithmetic. Range2D and
 * Range2F pair two axis ranges, built on RangeD, whose ends B and T may come in either order and
 * whose operators keep the first operand's orientation.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace Miterio
{
    public class RfChartAry : List<Miterio.Chart.Document>, ICloneable
    { //RCCMのためにリストで構成、クローンを作るときは初期化と描画に利用するResourceInfoはコピーしない
        /// <summary>
        /// Created once per list in the constructor. Its UnitSize is the only part read here, and
        /// it sizes every chart made by SetDefault, AddNew and Load.
        /// </summary>
        public Draw.ResourceInfo Resource;
        public RfChartAry() : base()
        {
            Resource = Miterio.落石対策工選定図.CreateResourceInfoForGDIP();
        }
        public object Clone()
        {
            // The new list runs its own constructor, so it gets a fresh Resource instead of
            // sharing this one. Each chart is copied through its own Clone and cast back to
            // Document.
            RfChartAry ret = new RfChartAry();
            foreach (var chart in this)
            {
                ret.Add((Miterio.Chart.Document)chart.Clone());
            }
            return ret;
        }
        public override int GetHashCode()
        {
            // Each chart's hash is folded into the running value through a tuple, so the result
            // depends on chart order. An empty list returns the seed -542545746 unchanged.
            int hcode = -542545746;
            foreach (var chart in this)
            {
                hcode = (hcode, chart).GetHashCode();
            }
            return hcode;
        }

        public void SetDefault()
        {
            //デフォルトリストセット
            {
                // SetDefault appends one chart and then runs InitChart over every chart in the
                // list, so any charts already present also have their selection reset.
                Miterio.Chart.Document chart = Miterio.落石対策工選定図.CreateChart(Resource.UnitSize);
                chart.Name = "名称未設定";
                Add(chart);
            }

            //デフォルト各色設定
            foreach (var chart in this) InitChart(chart);
        }
        public void AddNew()
        {
            // Unlike SetDefault, only the new chart is initialised, and it is initialised before
            // it joins the list.
            Miterio.Chart.Document chart = Miterio.落石対策工選定図.CreateChart(Resource.UnitSize);
            chart.Name = "名称未設定";
            InitChart(chart);
            Add(chart);
        }
        public void Up(int index)
        {
            // Index 0 has no predecessor and out-of-range indexes are ignored. For example, Up(2)
            // on a three-item list swaps items 1 and 2.
            if (index <= 0) return;
            if (index >= this.Count) return;

            int index2 = index - 1;
            Miterio.Chart.Document tmp = this[index2];
            this[index2] = this[index];
            this[index] = tmp;
        }
        public void Down(int index)
        {
            if (index < 0) return;
            // The last index, Count-1, has no successor, so it is ignored along with negative and
            // out-of-range indexes.
            if (index >= this.Count - 1) return;

            int index2 = index + 1;
            Miterio.Chart.Document tmp = this[index2];
            this[index2] = this[index];
            this[index] = tmp;
        }
        public void InitChart(Chart.Document doc)
        {
            // Clearing first makes the result independent of any earlier selection. Each of the
            // three flows is selected only if a flow with exactly that text is found, so a chart
            // lacking one still initialises.
            doc.ClearSelect();
            Chart.Flow flow;
            flow = doc.SearchFlowByText("ＳＴＡＲＴ");
            if (flow != null) flow.Selected = true;
            flow = doc.SearchFlowByText("斜面調査");
            if (flow != null) flow.Selected = true;
            flow = doc.SearchFlowByText("上記工種で\n対策が可能か");
            if (flow != null) flow.Selected = true;
            // SelectLink runs after all flow selections so it sees the final selected set.
            doc.SelectLink();
        }
        public void Preset(Chart.Document doc, PresetPattern pattern)
        {
            // Starts from the InitChart selection and then adds the flows shared by every pattern,
            // followed by the pattern-specific ones.
            InitChart(doc);
            // Unlike InitChart, the search results are used without a null check here. Every text
            // or tag listed for the chosen pattern must exist in the chart, or a
            // NullReferenceException is thrown.
            doc.SearchFlowByText("ＥＮＤ").Selected = true;
            doc.SearchFlowByText("工種の決定").Selected = true;
            // A pattern with no case here leaves only the common selection from the lines above.
            switch (pattern)
            {
                case PresetPattern.覆式:
                    doc.SearchFlowByText("落石予防工").Selected = true;
                    doc.SearchFlowByText("複数の落石を\n同時に抑止").Selected = true;
                    doc.SearchFlowByText("覆式落石防護網工").Selected = true;
                    doc.SearchFlowByText("落石の\n個別処理が\n可能か").Selected = true;
                    doc.SearchFlowByText("落石崩壊が\n予想される部分の\n切土が可能か").Selected = true;
                    doc.SearchFlowByText("浸食・\n風化防止が\n効果的か").Selected = true;
                    doc.SearchFlowByText("斜面の\n抑止工が\n効果的か").Selected = true;
                    break;
                case PresetPattern.伏工:
                    doc.SearchFlowByText("落石予防工").Selected = true;
                    doc.SearchFlowByText("複数の落石を\n同時に抑止").Selected = true;
                    doc.SearchFlowByText("ロープ伏せ工").Selected = true;
                    doc.SearchFlowByText("落石の\n個別処理が\n可能か").Selected = true;
                    doc.SearchFlowByText("落石崩壊が\n予想される部分の\n切土が可能か").Selected = true;
                    doc.SearchFlowByText("浸食・\n風化防止が\n効果的か").Selected = true;
                    doc.SearchFlowByText("斜面の\n抑止工が\n効果的か").Selected = true;
                    break;
                case PresetPattern.掛工:
                    doc.SearchFlowByText("落石予防工").Selected = true;
                    doc.SearchFlowByText("複数の落石を\n同時に抑止").Selected = true;
                    doc.SearchFlowByText("落石の\n個別処理が\n可能か").Selected = true;
                    doc.SearchFlowByText("ワイヤロープ掛工").Selected = true;
                    doc.SearchFlowByText("落石崩壊が\n予想される部分の\n切土が可能か").Selected = true;
                    doc.SearchFlowByText("浸食・\n風化防止が\n効果的か").Selected = true;
                    doc.SearchFlowByText("斜面の\n抑止工が\n効果的か").Selected = true;
                    break;
                case PresetPattern.除去工:
                    doc.SearchFlowByText("落石予防工").Selected = true;
                    doc.SearchFlowByText("複数の落石を\n同時に抑止").Selected = true;
                    doc.SearchFlowByText("落石の\n個別処理が\n可能か").Selected = true;
                    doc.SearchFlowByText("除去工").Selected = true;
                    doc.SearchFlowByText("落石崩壊が\n予想される部分の\n切土が可能か").Selected = true;
                    doc.SearchFlowByText("浸食・\n風化防止が\n効果的か").Selected = true;
                    doc.SearchFlowByText("斜面の\n抑止工が\n効果的か").Selected = true;
                    break;
                case PresetPattern.ポケット:
                    doc.SearchFlowByText("落石防護工").Selected = true;
                    doc.SearchFlowByText("落石のもつ\nエネルギー").Selected = true;
                    // This flow and the similar ones below are looked up by tag, where the
                    // trailing 1 or 2 tells apart the flows the pattern needs.
                    doc.SearchFlowByTag("落石の跳躍高2").Selected = true;
                    doc.SearchFlowByText("ポケット式落石防護網工").Selected = true;
                    break;
                case PresetPattern.防護擁壁:
                    doc.SearchFlowByText("落石防護工").Selected = true;
                    doc.SearchFlowByText("落石のもつ\nエネルギー").Selected = true;
                    doc.SearchFlowByTag("落石の跳躍高1").Selected = true;
                    doc.SearchFlowByText("落石防護擁壁工").Selected = true;
                    break;
                case PresetPattern.防護柵:
                    doc.SearchFlowByText("落石防護工").Selected = true;
                    doc.SearchFlowByText("落石のもつ\nエネルギー").Selected = true;
                    doc.SearchFlowByTag("落石の跳躍高2").Selected = true;
                    doc.SearchFlowByTag("落石防護柵工2").Selected = true;
                    break;
            }
            doc.SelectLink();
        }

        public void Save(BinaryWriter bw)
        {
            // Format: an Int32 chart count followed by each chart's own data. Load reads it back
            // in the same order.
            bw.Write(Count);
            foreach (var chart in this)
            {
                chart.Save(bw);
            }
        }
        public void Load(BinaryReader br, int ver)
        {
            // The list is emptied before reading, so charts from a partly read stream stay in the
            // list if chart.Load throws.
            Clear();
            int cnt = br.ReadInt32();
            for (int i = 0; i < cnt; i++)
            {
                // Each chart is created with this list's UnitSize before its contents are read
                // with the given version number.
                Miterio.Chart.Document chart = Miterio.落石対策工選定図.CreateChart(Resource.UnitSize);
                chart.Load(br, ver);
                Add(chart);
            }
        }
    }

    //------------------------------------------------------------------------------
    //２次元ポジション
    public class Pos2D : ICloneable, IEquatable<Pos2D>
    {
        /// <summary>
        /// Plain settable double coordinates. The arithmetic operators return new objects, while
        /// Set, SetXY, SetPolar, SetDistance, SetAngle and Clear change this instance in place.
        /// </summary>
        public double X { set; get; }
        public double Y { set; get; }

        public Pos2D() { }
        public Pos2D(double x, double y)
        {
            this.X = x; this.Y = y;
        }
        public object Clone()
        {
            return new Pos2D(X, Y);
        }
        /// <summary>
        /// Exact floating comparison; use IsEq for a tolerance. A null argument throws
        /// NullReferenceException here, while Equals(object) returns false for null through the
        /// type test.
        /// </summary>
        public bool Equals(Pos2D pos) { return (this.X == pos.X && this.Y == pos.Y); }
        public override bool Equals(object obj)
        {
            return obj is Pos2D && Equals((Pos2D)obj);
        }
        public override int GetHashCode()
        {
            // Combines the X and Y hashes the same way as the other types in this file, so equal
            // coordinates always hash equally.
            return (unchecked(859600377 * -1521134295) + X.GetHashCode()) * -1521134295 + Y.GetHashCode();
        }
        public override String ToString()
        {
            return "P(" + X.ToString() + "," + Y.ToString() + ")";
        }
        public static Pos2D operator +(Pos2D p1, Pos2D p2)
        {
            return new Pos2D((p1.X + p2.X), (p1.Y + p2.Y));
        }
        public static Pos2D operator -(Pos2D p1, Pos2D p2)
        {
            return new Pos2D((p1.X - p2.X), (p1.Y - p2.Y));
        }
        public static Pos2D operator *(Pos2D pos, double val)
        {
            return new Pos2D((pos.X * val), (pos.Y * val));
        }
        public static Pos2D operator /(Pos2D pos, double val)
        {
            return new Pos2D((pos.X / val), (pos.Y / val));
        }
        public bool IsZero(double eps = 1e-14)
        {
            // Both coordinates must lie within eps of zero, inclusive.
            return Math.Abs(X) <= eps && Math.Abs(Y) <= eps;
        }
        public bool IsEq(Pos2D pos, double eps = 1e-14)
        {
            return Math.Abs(X - pos.X) <= eps && Math.Abs(Y - pos.Y) <= eps;
        }
        public double Distance() //デカルト距離
        {
            return Math.Sqrt(X * X + Y * Y);
        }
        public double Distance(Pos2D pos) //デカルト距離
        {
            double w = X - pos.X, h = Y - pos.Y;
            return Math.Sqrt(w * w + h * h);
        }
        public double Angle() //デカルト角度0～2π、X軸基準反時計回り
        {
            // Atan2 returns values in (-π, π]; adding 2π for negative Y maps the result into [0,
            // 2π). For example, (0,-1) gives -π/2 + 2π = 3π/2, while (-1,0) stays at π.
            return (Y < 0) ? Math.Atan2(Y, X) + 2 * Math.PI : Math.Atan2(Y, X);
        }
        public double Angle(Pos2D pos)
        {
            // Angle of the vector from this point to pos, measured in the same 0 to 2π convention.
            Pos2D tmp = pos - this;
            return tmp.Angle();
        }
        public int Quadrant() //座標がどの象限にあるか(0:原点,5:X+,6:Y+,7:X-,8:Y-),1:X+Y+,2:X-Y+,3:X-Y-,4:X+Y-
        {
            // The axes are tested before the quadrants, so a point on an axis never reports 1 to
            // 4. For example, (0,3) gives 6, (-2,0) gives 7 and (-1,-1) gives 3.
            if (X == 0.0)
            {
                if (Y > 0.0) return 6; else if (Y < 0.0) return 8;
                return 0;
            }
            else if (Y == 0.0)
            {
                if (X > 0.0) return 5;
                return 7;
            }
            else if (X > 0.0)
            {
                if (Y > 0.0) return 1;
                return 4;
            }
            else
            {
                if (Y > 0.0) return 2;
                return 3;
            }
        }
        public EDir Direction()  //座標がどの方向にあるか(0:原点,1:左,2:右,3:下,4:上)
        {
            // The larger absolute component decides the direction, and a tie such as (1,1) goes to
            // the horizontal result, Right. Here positive Y maps to Down, so (0.5,2) gives Down
            // and (0.5,-2) gives Up.
            if (X == 0.0 && Y == 0.0) return EDir.Origin;
            if (Math.Abs(X) >= Math.Abs(Y)) return (X > 0.0 ? EDir.Right : EDir.Left);
            else return (Y > 0.0 ? EDir.Down : EDir.Up);
        }
        public double Dot(Pos2D pos)
        {
            return X * pos.X + Y * pos.Y;
        }
        public double Cross(Pos2D pos)
        {
            // Positive when pos lies counterclockwise from this vector with Y pointing up. For
            // example, (1,0)×(0,1) = 1.
            return X * pos.Y - Y * pos.X;
        }

        public void Clear()
        {
            this.SetXY(0.0, 0.0);
        }
        public void Set(Pos2D pos)
        {
            this.X = pos.X; this.Y = pos.Y;
        }
        public void SetXY(double x, double y)
        {
            X = x; Y = y;
        }
        public void SetPolar(double distance, double angle)
        {
            // Angle in radians measured from the X axis; a negative distance points the opposite
            // way.
            SetXY(distance * Math.Cos(angle), distance * Math.Sin(angle));
        }
        public void SetDistance(double tolen)
        {
            double len = this.Distance();
            // A near-zero vector has no direction to keep, so it becomes the origin instead of
            // being divided by a length of about 0.
            if (ValueD.IsLeZero(len, 1e-14))
            {
                this.Clear(); return;
            }
            // Scales both components by tolen/len. For example, (3,4) with tolen 10 has len 5 and
            // becomes (6,8); a negative tolen reverses the direction.
            X = X * tolen / len; Y = Y * tolen / len;
        }
        public void SetAngle(double angle)
        {
            // Keeps the current length, so a zero vector stays at the origin whatever the angle.
            double len = this.Distance();
            X = len * Math.Cos(angle); Y = len * Math.Sin(angle);
        }
        public Pos2D Unit()
        {
            double len = this.Distance();
            // A near-zero vector returns (1,0) rather than dividing by its length.
            if (ValueD.IsLeZero(len, 1e-14)) return new Pos2D(1.0, 0.0);
            else return new Pos2D(X / len, Y / len);
        }
        public Pos2D Rotate(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            // Standard rotation matrix, counterclockwise for positive angles with Y up. For
            // example, (1,0) rotated by π/2 gives about (0,1).
            return new Pos2D(X * c - Y * s, X * s + Y * c);
        }
        public Pos2F CastToFloat()
        {
            // Each coordinate is narrowed to float, so precision beyond float's roughly 7
            // significant digits is lost.
            return new Pos2F((float)X, (float)Y);
        }
    };

    //２次元ポジション
    public class Pos2F : ICloneable, IEquatable<Pos2F>
    {
        /// <summary>
        /// Float version of Pos2D, with the same equality and hashing rules but fewer setters.
        /// </summary>
        public float X { set; get; }
        public float Y { set; get; }

        public Pos2F() { }
        public Pos2F(float x, float y)
        {
            this.X = x; this.Y = y;
        }
        public object Clone()
        {
            return new Pos2F(X, Y);
        }
        public bool Equals(Pos2F pos) { return (this.X == pos.X && this.Y == pos.Y); }
        public override bool Equals(object obj)
        {
            return obj is Pos2F && Equals((Pos2F)obj);
        }
        public override int GetHashCode()
        {
            return (unchecked(859600377 * -1521134295) + X.GetHashCode()) * -1521134295 + Y.GetHashCode();
        }
        public override String ToString()
        {
            return X.ToString() + "," + Y.ToString();
        }
        public static Pos2F operator +(Pos2F p1, Pos2F p2)
        {
            return new Pos2F((p1.X + p2.X), (p1.Y + p2.Y));
        }
        public static Pos2F operator -(Pos2F p1, Pos2F p2)
        {
            return new Pos2F((p1.X - p2.X), (p1.Y - p2.Y));
        }
        public static Pos2F operator *(Pos2F pos, float val)
        {
            return new Pos2F((pos.X * val), (pos.Y * val));
        }
        public static Pos2F operator /(Pos2F pos, float val)
        {
            return new Pos2F((pos.X / val), (pos.Y / val));
        }
        public bool IsZero(float eps = 1e-14f)
        {
            // The default eps of 1e-14f is far below float resolution for most values, so in
            // practice this is close to an exact zero test.
            return Math.Abs(X) <= eps && Math.Abs(Y) <= eps;
        }
        public bool IsEq(Pos2F pos, float eps = 1e-14f)
        {
            return Math.Abs(X - pos.X) <= eps && Math.Abs(Y - pos.Y) <= eps;
        }
        public double Distance() //デカルト距離
        {
            // The squares are computed in float and only the square root in double.
            return Math.Sqrt(X * X + Y * Y);
        }
        public double Distance(Pos2F pos) //デカルト距離
        {
            float w = X - pos.X, h = Y - pos.Y;
            return Math.Sqrt(w * w + h * h);
        }
        public double Angle() //デカルト角度0～2π、X軸基準反時計回り
        {
            // Same mapping into [0, 2π) as Pos2D.Angle.
            return (Y < 0) ? Math.Atan2(Y, X) + 2 * Math.PI : Math.Atan2(Y, X);
        }
        public double Angle(Pos2F pos)
        {
            Pos2F tmp = pos - this;
            return tmp.Angle();
        }

        public int Quadrant() //座標がどの象限にあるか(0:原点,5:X+,6:Y+,7:X-,8:Y-),1:X+Y+,2:X-Y+,3:X-Y-,4:X+Y-
        {
            if (X == 0.0)
            {
                if (Y > 0.0) return 6; else if (Y < 0.0) return 8;
                return 0;
            }
            else if (Y == 0.0)
            {
                if (X > 0.0) return 5;
                return 7;
            }
            else if (X > 0.0)
            {
                if (Y > 0.0) return 1;
                return 4;
            }
            else
            {
                if (Y > 0.0) return 2;
                return 3;
            }
        }

        public EDir Direction()  //座標がどの方向にあるか(0:原点,1:左,2:右,3:下,4:上)
        {
            // Unlike Pos2D.Direction, positive Y maps to Up here and negative Y to Down. Ties
            // still go to the horizontal result.
            if (X == 0.0 && Y == 0.0) return EDir.Origin;
            if (Math.Abs(X) >= Math.Abs(Y)) return (X > 0.0 ? EDir.Right : EDir.Left);
            else return (Y > 0.0 ? EDir.Up : EDir.Down);
        }
        public float Dot(Pos2F pos)
        {
            return X * pos.X + Y * pos.Y;
        }
        public float Cross(Pos2F pos)
        {
            // X·pos.Y − Y·pos.X in float; positive when pos lies counterclockwise with Y pointing
            // up.
            return X * pos.Y - Y * pos.X;
        }
        public void SetXY(float x, float y)
        {
            X = x; Y = y;
        }
        public void Clear()
        {
            this.SetXY(0, 0);
        }

        public Pos2D CastToDouble()
        {
            // Every float value is exactly representable as a double, so this widening loses
            // nothing.
            return new Pos2D((double)X, (double)Y);
        }
    };

    //２次元ポジション
    public class Pos2I : ICloneable, IEquatable<Pos2I>
    {
        /// <summary>
        /// Integer version of the point types, with exact equality and hashing on X and Y.
        /// </summary>
        public int X { set; get; }
        public int Y { set; get; }

        public Pos2I() { }
        public Pos2I(int x, int y)
        {
            this.X = x; this.Y = y;
        }
        public object Clone()
        {
            return new Pos2I(X, Y);
        }
        public bool Equals(Pos2I pos) { return (this.X == pos.X && this.Y == pos.Y); }
        public override bool Equals(object obj)
        {
            return obj is Pos2I && Equals((Pos2I)obj);
        }
        public override int GetHashCode()
        {
            return (unchecked(859600377 * -1521134295) + X.GetHashCode()) * -1521134295 + Y.GetHashCode();
        }
        public override String ToString()
        {
            return X.ToString() + "," + Y.ToString();
        }
        public static Pos2I operator +(Pos2I p1, Pos2I p2)
        {
            return new Pos2I((p1.X + p2.X), (p1.Y + p2.Y));
        }
        public static Pos2I operator -(Pos2I p1, Pos2I p2)
        {
            return new Pos2I((p1.X - p2.X), (p1.Y - p2.Y));
        }
        public static Pos2I operator *(Pos2I pos, int val)
        {
            return new Pos2I((pos.X * val), (pos.Y * val));
        }
        public static Pos2I operator /(Pos2I pos, int val)
        {
            // Integer division truncates toward zero, so (7,-7)/2 gives (3,-3). A val of 0 throws
            // DivideByZeroException.
            return new Pos2I((pos.X / val), (pos.Y / val));
        }
        public bool IsZero()
        {
            return X == 0 && Y == 0;
        }
        public bool IsEq(Pos2I pos, int eps = 0)
        {
            // With the default eps of 0 this is an exact match; a positive eps allows that many
            // units of difference on each axis.
            return Math.Abs(X - pos.X) <= eps && Math.Abs(Y - pos.Y) <= eps;
        }
        public double Distance() //デカルト距離
        {
            // X*X + Y*Y is evaluated in int before Sqrt, so it overflows once the sum exceeds
            // int.MaxValue, for example when both coordinates are around 32768.
            return Math.Sqrt(X * X + Y * Y);
        }
        public double Distance(Pos2I pos) //デカルト距離
        {
            int w = X - pos.X, h = Y - pos.Y;
            // The differences and their squares are int as well, so points far apart can overflow
            // before Sqrt.
            return Math.Sqrt(w * w + h * h);
        }
        public double Angle() //デカルト角度0～2π、X軸基準反時計回り
        {
            return (Y < 0) ? Math.Atan2(Y, X) + 2 * Math.PI : Math.Atan2(Y, X);
        }
        public double Angle(Pos2I pos)
        {
            Pos2I tmp = pos - this;
            return tmp.Angle();
        }

        public int Quadrant() //座標がどの象限にあるか(0:原点,5:X+,6:Y+,7:X-,8:Y-),1:X+Y+,2:X-Y+,3:X-Y-,4:X+Y-
        {
            if (X == 0)
            {
                if (Y > 0) return 6; else if (Y < 0) return 8;
                return 0;
            }
            else if (Y == 0)
            {
                if (X > 0) return 5;
                return 7;
            }
            else if (X > 0)
            {
                if (Y > 0) return 1;
                return 4;
            }
            else
            {
                if (Y > 0) return 2;
                return 3;
            }
        }

        public EDir Direction()  //座標がどの方向にあるか(0:原点,1:左,2:右,3:下,4:上)
        {
            // Same rules as Pos2F.Direction: positive Y is Up, and ties go to Left or Right.
            if (X == 0 && Y == 0) return EDir.Origin;
            if (Math.Abs(X) >= Math.Abs(Y)) return (X > 0 ? EDir.Right : EDir.Left);
            else return (Y > 0 ? EDir.Up : EDir.Down);
        }
        public int Dot(Pos2I pos)
        {
            return X * pos.X + Y * pos.Y;
        }
        public int Cross(Pos2I pos)
        {
            // Integer cross product; the products can overflow for large coordinates.
            return X * pos.Y - Y * pos.X;
        }

        public void SetXY(int x, int y)
        {
            X = x; Y = y;
        }
        public void Clear()
        {
            this.SetXY(0, 0);
        }
        public Pos2D CastToDouble()
        {
            return new Pos2D((double)X, (double)Y);
        }
    };

    /// <summary>
    /// X and Y are RangeD objects. Clone and the RangeD constructor store the given references, so
    /// a clone shares its axis ranges with the original, and Set(xo, yo, xf, yf) on either one
    /// changes both.
    /// </summary>
    public class Range2D : ICloneable, IEquatable<Range2D>
    {//２次元レンジ
        public RangeD X { set; get; } = new RangeD();
        public RangeD Y { set; get; } = new RangeD();

        public Range2D() { }
        public Range2D(RangeD x, RangeD y) { Set(x, y); }
        public Range2D(double xo, double yo, double xf, double yf) { Set(xo, yo, xf, yf); }
        public object Clone()
        {
            return new Range2D(X, Y);
        }
        public bool Equals(Range2D range) { return (this.X.Equals(range.X) && this.Y.Equals(range.Y)); }
        public override bool Equals(object obj)
        {
            Range2D range = obj as Range2D;
            return range != null && Equals(range);
        }
        public override int GetHashCode()
        {
            // Mixes the two axis hashes the same way as the point types.
            return (unchecked(859600377 * -1521134295) + X.GetHashCode()) * -1521134295 + Y.GetHashCode();
        }
        public override String ToString()
        {
            return X.ToString() + "," + Y.ToString();
        }
        public static Range2D operator *(Range2D r, double v)
        {
            // Scales both ends of both axes about zero, not about the centre; Power scales about a
            // chosen point.
            return new Range2D(r.X * v, r.Y * v);
        }
        public static Range2D operator /(Range2D r, double v)
        {
            return new Range2D(r.X / v, r.Y / v);
        }
        public static Range2D operator |(Range2D r1, Range2D r2) //和
        {
            // Combines per axis with RangeD's | and &, so each axis keeps the orientation of r1's
            // axis.
            return new Range2D(r1.X | r2.X, r1.Y | r2.Y);
        }
        public static Range2D operator &(Range2D r1, Range2D r2) //積
        {
            return new Range2D(r1.X & r2.X, r1.Y & r2.Y);
        }

        public bool IsZero()
        {
            // True if either axis has zero width, so a line-shaped rectangle counts as zero.
            return X.IsZeroWidth() || Y.IsZeroWidth();
        }
        public bool IsInclude(double x, double y)
        {
            // Inclusive on both axes and orientation-aware through RangeD.IsInclude.
            return X.IsInclude(x) && Y.IsInclude(y);
        }
        public bool IsInclude(double x, double y, double eps)
        {
            return X.IsInclude(x, eps) && Y.IsInclude(y, eps);
        }
        public bool IsInclude(Range2D rng)
        {
            return X.IsInclude(rng.X) && Y.IsInclude(rng.Y);
        }
        public bool IsOverlap(Range2D rect)
        {
            // Touching edges count as overlap because RangeD.IsOverlap is inclusive.
            return X.IsOverlap(rect.X) && Y.IsOverlap(rect.Y);
        }
        public double AspectRatio() //アスペクト比
        {
            // Width divided by height. For example, X 0..4 and Y 2..4 give 4/2 = 2; zero height
            // returns 0 instead of dividing.
            double h = Y.Width();
            if (h <= 0.0) return 0.0; else return X.Width() / h;
        }
        public void Clear()
        {
            X.Clear(); Y.Clear();
        }
        public void Set(RangeD x, RangeD y)
        {
            X = x; Y = y;
        }
        public void Set(double xo, double yo, double xf, double yf)
        {
            // Writes into the existing RangeD objects instead of replacing them, so any object
            // sharing them sees the change.
            X.Set(xo, xf); Y.Set(yo, yf);
        }
        public Range2D Power(double ratio, Pos2D pos)
        {
            // Scales each axis about the matching coordinate of pos. The overloads without a point
            // scale about each axis's own centre.
            return new Range2D(X.Power(ratio, pos.X), Y.Power(ratio, pos.Y));
        }
        public Range2D PowerX(double ratio, double centerX)
        {
            return new Range2D(X.Power(ratio, centerX), Y);
        }
        public Range2D PowerY(double ratio, double centerY)
        {
            return new Range2D(X, Y.Power(ratio, centerY));
        }
        public Range2D Power(double ratio)
        {
            return new Range2D(X.Power(ratio), Y.Power(ratio));
        }
        public Range2D PowerX(double ratio)
        {
            return new Range2D(X.Power(ratio), Y);
        }
        public Range2D PowerY(double ratio)
        {
            return new Range2D(X, Y.Power(ratio));
        }
    };
    /// <summary>
    /// Float counterpart of Range2D with the same reference-sharing behaviour in Clone and
    /// Set(RangeF, RangeF).
    /// </summary>
    public class Range2F : ICloneable, IEquatable<Range2F>
    {//２次元フレーム
        public RangeF X { set; get; } = new RangeF();
        public RangeF Y { set; get; } = new RangeF();

        public Range2F() { }
        public Range2F(RangeF x, RangeF y) { Set(x, y); }
        public Range2F(float xo, float yo, float xf, float yf) { Set(xo, yo, xf, yf); }
        public object Clone()
        {
            return new Range2F(X, Y);
        }
        public bool Equals(Range2F range) { return (this.X.Equals(range.X) && this.Y.Equals(range.Y)); }
        public override bool Equals(object obj)
        {
            Range2F range = obj as Range2F;
            return range != null && Equals(range);
        }
        public override int GetHashCode()
        {
            return (unchecked(859600377 * -1521134295) + X.GetHashCode()) * -1521134295 + Y.GetHashCode();
        }
        public override String ToString()
        {
            return X.ToString() + "," + Y.ToString();
        }
        public static Range2F operator *(Range2F r, float v)
        {
            return new Range2F(r.X * v, r.Y * v);
        }
        public static Range2F operator /(Range2F r, float v)
        {
            return new Range2F(r.X / v, r.Y / v);
        }
        public static Range2F operator |(Range2F r1, Range2F r2) //和
        {
            return new Range2F(r1.X | r2.X, r1.Y | r2.Y);
        }
        public static Range2F operator &(Range2F r1, Range2F r2) //積
        {
            return new Range2F(r1.X & r2.X, r1.Y & r2.Y);
        }

        public bool IsZero()
        {
            // Passes an explicit 1e-14f tolerance, which is below float resolution for most
            // widths.
            return X.IsZeroWidth(1e-14f) || Y.IsZeroWidth(1e-14f);
        }
        public bool IsInclude(float x, float y)
        {
            return X.IsInclude(x) && Y.IsInclude(y);
        }
        public bool IsInclude(float x, float y, float eps)
        {
            return X.IsInclude(x, eps) && Y.IsInclude(y, eps);
        }
        public bool IsInclude(Range2F rng)
        {
            return X.IsInclude(rng.X) && Y.IsInclude(rng.Y);
        }
        public bool IsOverlap(Range2F rect)
        {
            return X.IsOverlap(rect.X) && Y.IsOverlap(rect.Y);
        }
        public float AspectRatio() //アスペクト比
        {
            float h = Y.Width();
            // Width over height, returning 0 when the height is not positive.
            if (h <= 0.0) return 0.0f; else return X.Width() / h;
        }
        public void Clear()
        {
            X.Clear(); Y.Clear();
        }
        public void Set(RangeF x, RangeF y)
        {
            X = x; Y = y;
        }
        public void Set(float xo, float yo, float xf, float yf)
        {
            X.Set(xo, xf); Y.Set(yo, yf);
        }
    }


    //------------------------------------------------------------------------------
    //レンジ型
    public class RangeD : ICloneable, IEquatable<RangeD>
    {
        /// <summary>
        /// B and T need not be ordered. B &gt; T describes a descending range, and Trim, IsInclude
        /// and the | and &amp; operators respect that orientation.
        /// </summary>
        public double B { set; get; } //Bottom,Begin
        public double T { set; get; } //Top,End

        public RangeD() { }
        public RangeD(double b, double t) { this.B = b; this.T = t; }
        public object Clone()
        {
            return new RangeD(B, T);
        }
        /// <summary>
        /// Exact comparison of both ends, so (1,3) and (3,1) are not equal even though they cover
        /// the same values.
        /// </summary>
        public bool Equals(RangeD range) { return (this.B == range.B && this.T == range.T); }
        public override bool Equals(object obj)
        {
            RangeD range = obj as RangeD;
            return range != null && Equals(range);
        }
        public override int GetHashCode()
        {
            return (unchecked(859600377 * -1521134295) + B.GetHashCode()) * -1521134295 + T.GetHashCode();
        }
        public override String ToString()
        {
            return B.ToString() + "," + T.ToString();
        }
        public static RangeD operator +(RangeD r, double v)
        {
            return new RangeD((r.B + v), (r.T + v));
        }
        public static RangeD operator -(RangeD r, double v)
        {
            return new RangeD((r.B - v), (r.T - v));
        }
        public static RangeD operator *(RangeD r, double v)
        {
            // Multiplying by a negative value reverses the orientation; for example, (1,3)*-1
            // gives (-1,-3).
            return new RangeD((r.B * v), (r.T * v));
        }
        public static RangeD operator /(RangeD r, double v)
        {
            return new RangeD((r.B / v), (r.T / v));
        }
        public static RangeD operator |(RangeD r, double v)
        {
            // Widens the range to take in v while keeping r's orientation. For example, (5,1)|7
            // gives min 1 and max 7 and returns the descending (7,1).
            var min = Math.Min(r.Min(), v); var max = Math.Max(r.Max(), v);
            return r.B <= r.T ? new RangeD(min, max) : new RangeD(max, min);
        }
        public static RangeD operator |(RangeD r1, RangeD r2)
        {
            // Takes the smallest minimum and the largest maximum, so any gap between disjoint
            // inputs is included: (0,2)|(5,8) gives (0,8). The orientation follows r1.
            var min = Math.Min(r1.Min(), r2.Min()); var max = Math.Max(r1.Max(), r2.Max());
            return r1.B <= r1.T ? new RangeD(min, max) : new RangeD(max, min);
        }
        public static RangeD operator &(RangeD r, double v)
        {
            // Traced with r = (0,10) and v = 4: min = Min(10,4) = 4 and max = Max(0,4) = 4, so the
            // result is (4,4).
            var min = Math.Min(r.Max(), v); var max = Math.Max(r.Min(), v);
            return r.B <= r.T ? new RangeD(min, max) : new RangeD(max, min);
        }
        public static RangeD operator &(RangeD r1, RangeD r2)
        {
            // max1 is the larger lower end and min1 the smaller upper end. For overlapping
            // (0,5)&(3,8) they are 3 and 5, giving (3,5). For disjoint (0,2)&(5,8) they are 5 and
            // 2, and the sort on the next line gives (2,5).
            var max1 = Math.Max(r1.Min(), r2.Min()); var min1 = Math.Min(r1.Max(), r2.Max());
            var min = Math.Min(max1, min1); var max = Math.Max(max1, min1);
            return r1.B <= r1.T ? new RangeD(min, max) : new RangeD(max, min);
        }

        public double Vector()
        {
            // Signed length, T − B, negative for a descending range; Width is its absolute value.
            return T - B;
        }
        public double Min()
        {
            return B < T ? B : T;
        }
        public double Max()
        {
            return B < T ? T : B;
        }
        public double Center()
        {
            return (B + T) / 2;
        }
        public double Width()
        {
            return Math.Abs(this.Vector());
        }
        public double Sign()
        {
            // Returns -1, 0 or 1 as a double.
            return Math.Sign(T - B);
        }

        //判定
        public double Trim(double val)
        {
            // Clamps val into the range in either orientation. When B equals T the descending
            // branch runs, and every val comes back as B.
            if(B < T)
            {//昇順
                if (val < B) return B;
                if (val > T) return T;
                return val;
            }
            else //B > T
            {//降順
                if (val > B) return B;
                if (val < T) return T;
                return val;
            }
        }
        public bool IsInclude(double val)
        {
            // Inclusive at both ends. A zero Vector is handled by the ascending branch.
            return (this.Vector() >= 0) ? (B <= val && val <= T) : (T <= val && val <= B);
        }
        public bool IsInclude(double val, double eps)
        {
            // Works on the sorted ends and widens both by eps, so orientation does not matter
            // here.
            return (Min() - eps <= val && val <= Max() + eps);
        }
        public bool IsInclude(RangeD range)
        {
            // True when range lies inside this one, ends included.
            return (Min() <= range.Min() && range.Max() <= Max());
        }
        public bool IsOverlap(RangeD range)
        {
            // Tests each end of both ranges against the other, so ranges that only touch, such as
            // (0,2) and (2,5), count as overlapping.
            return (IsInclude(range.Min()) || IsInclude(range.Max())
                 || range.IsInclude(Min()) || range.IsInclude(Max()));
        }
        public bool IsZeroWidth(double eps = 1e-14)
        {
            return ValueD.IsZero(Vector(), eps);
        }

        public double InMinValue(double bs, double step)
        {
            step = Math.Abs(step);
            // With a step of about zero there is no grid to align to, and -1.71e+308 is returned.
            if (ValueD.IsLeZero(step, 1e-14)) return -1.71e+308;

            double min = Min();
            double valu = bs;
            // Finds the smallest value of the form bs + k·step that is not below Min. For range
            // (3,10), bs 0 and step 2: 0 + 2·(int)(3/2) = 2, which is below 3, so the result is 4.
            // From bs 9 it steps down: 9 − 2·(int)(6/2) = 3.
            if (bs < min)
            {
                valu += step * (int)((min - bs) / step);
                if (valu < min) valu += step;
            }
            else valu -= step * (int)((bs - min) / step);

            // If no grid value fits inside the range, Min itself is returned.
            if (valu <= this.Max()) return valu; else return min;
        }
        public double InMaxValue(double bs, double step)
        {
            step = Math.Abs(step);
            // Same zero-step result as InMinValue.
            if (ValueD.IsLeZero(step, 1e-14)) return -1.71e+308;

            double max = Max();
            double valu = bs;
            // Finds the largest value of the form bs + k·step that does not exceed Max. For range
            // (3,10), bs 0 and step 4: 0 − 4·(int)(−10/4) = 8. From bs 13: 13 + 4·(int)(−3/4) =
            // 13, which is above 10, so the result is 9.
            if (bs > max)
            {
                valu += step * (int)((max - bs) / step);
                if (valu > max) valu -= step;
            }
            else valu -= step * (int)((bs - max) / step);

            // If no grid value fits inside the range, Max itself is returned.
            if (valu >= Min()) return valu; else return max;
        }

        //基準線で拡大率で拡縮したレンジを返す
        public RangeD Power(double ratio, double val)
        {
            // Scales each end's distance from val by ratio. For example, (2,6) with ratio 2 about
            // 4 gives (0,8); a negative ratio also reverses the orientation.
            return new RangeD((B - val) * ratio + val, (T - val) * ratio + val);
        }
        //上下限値の中央を基準線で拡大率で拡縮したレンジを返す
        public RangeD Power(double ratio)
        {
            // Scales about the midpoint, so the centre stays fixed and only the width changes.
            return Power(ratio, this.Center());
        }
        public RangeD Abs()
        {
            // Always returns a new ascending copy; Swap returns a new reversed one.
            return (B <= T) ? new RangeD(B, T) : new RangeD(T, B);
        }
        public RangeD Swap() //上下限入替
        {
            return new RangeD(T, B);
        }
        public void Set(double b, double t)
        {
            B = b; T = t;
        }

        public void Clear()
        {
            Set(0, 0);
        }
    };

}
