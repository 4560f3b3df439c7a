/*
 * Models one anchor bolt entry of a ModelAnchorSet. Input setters pass each value through its
 * PmAnchorBolt parameter's Normalize. Computed properties look up catalog data by AnchorName in
 * the owning set's Project, choosing the rock or sand table by the kind fixed at construction or
 * Load. A missing input or lookup is returned as the NullValue sentinel. The chain runs from τpa,
 * D and Fsa to tpa, and from τca and d to tca; the smaller becomes ta, which times L gives TpaN in
 * N and Tpa in kN, and 結果_引抜検討 compares Tpa with Tv. Save and Load use one fixed field order.
 */
using System;
using System.IO;
using ElroRex.Parts;
using Symerix;


namespace ElroRex
{
    /// <summary>
    /// アンカーボルトを表します。
    /// </summary>
    public class ModelAnchor
    {

        /// <summary>
        /// アンカーボルトを作成します。
        /// </summary>
        /// <param name="ary"></param>
        /// <param name="kind"></param>
        public ModelAnchor(ModelAnchorSet ary, EanchorKind kind)
        {
            // Clear only resets the input fields to their PmAnchorBolt initial values and does no
            // lookup, so it can run before the owner and kind are stored.
            Clear();

            m_kind = kind; //アンカーボルトの種類によっては、マスターのついてもいそうでついていない物が存在するのでそれをみるため種類を保持しておく
            m_anchorbolts = ary;
        }
        #region ユーザープロパティ

        /// <summary>
        /// The name is normalized on assignment; every catalog lookup below uses the normalized
        /// name.
        /// </summary>
        public string AnchorName { get => this.m_AnchorName; set => this.m_AnchorName = PmAnchorBolt.AnchorName.Normalize(value); }

        /// <summary>
        /// θ1
        /// </summary>
        public double Theta1 { get => this.m_Theta1; set => this.m_Theta1 = PmAnchorBolt.Theta1.Normalize(value); }

        /// <summary>
        /// θ2
        /// </summary>
        public double Theta2 { get => this.m_Theta2; set => this.m_Theta2 = PmAnchorBolt.Theta2.Normalize(value); }

        /// <summary>
        /// 引き抜き力
        /// </summary>
        public double Tv_i { get => this.m_Tv_i; set => this.m_Tv_i = PmAnchorBolt.Tv.Normalize(value); }

        /// <summary>
        /// 付着応力度τpa
        /// </summary>
        public double τpa { get => this.m_τpa; set => this.m_τpa = PmAnchorBolt.τpa.Normalize(value); }

        /// <summary>
        /// 側面径
        /// </summary>
        public double D { get => this.m_D; set => this.m_D = PmAnchorBolt.D.Normalize(value); }

        /// <summary>
        /// 側面安全率
        /// </summary>
        public double Fsa { get => this.m_Fsa; set => this.m_Fsa = PmAnchorBolt.Fsa.Normalize(value); }

        /// <summary>
        /// 定着長
        /// </summary>
        public double L { get => this.m_L; set => this.m_L = PmAnchorBolt.L.Normalize(value); }

        /// <summary>
        /// 基準強度
        /// </summary>
        public double ConcreteBasisStrength { get => this.m_ConcreteBasisStrength; set => m_ConcreteBasisStrength = PmAnchorBolt.ConcreteBasisStrength.Normalize(value); }

        #endregion


        #region システムプロパティ
        /// <summary>
        /// Resolved through the owning set on each access, so lookups follow that set's current
        /// Project.
        /// </summary>
        private Project project { get => m_anchorbolts.Project; }

        /// <summary>
        /// アンカーボルトの外径[mm]を返却
        /// </summary>
        public double d
        {
            get
            {
                Anchor anchor = null;

                switch (this.m_kind)
                {
                    case EanchorKind.岩盤用: anchor = this.project.AnchorRock.GetAtName(AnchorName); break;
                    case EanchorKind.土中用: anchor = this.project.AnchorSand.GetAtName(AnchorName); break;
                    default:
                        break;
                }
                // Kinds other than 岩盤用 and 土中用, or a name not in the table, give NullValue;
                // CrossArea, Taua, 標準耐力 and τ_N follow the same rule.
                if (anchor is null) return NullValue;

                return anchor.Diameter;
            }
        }

        /// <summary>
        /// アンカーボルトの横断面積[mm^2]を返却
        /// </summary>
        public double CrossArea
        {
            get
            {
                Anchor anchor = null;

                switch (this.m_kind)
                {
                    case EanchorKind.岩盤用: anchor = this.project.AnchorRock.GetAtName(AnchorName); break;
                    case EanchorKind.土中用: anchor = this.project.AnchorSand.GetAtName(AnchorName); break;
                    default:
                        break;
                }
                if (anchor is null) return NullValue;

                return anchor.CrossArea;
            }
        }

        /// <summary>
        /// アンカーボルトの付着応力度τa[N/mm^2]を返却
        /// </summary>
        public double Taua
        {
            get
            {
                Anchor anchor = null;

                switch (this.m_kind)
                {
                    case EanchorKind.岩盤用: anchor = this.project.AnchorRock.GetAtName(AnchorName); break;
                    case EanchorKind.土中用: anchor = this.project.AnchorSand.GetAtName(AnchorName); break;
                    default:
                        break;
                }
                if (anchor is null) return NullValue;

                return anchor.Taua;
            }
        }

        /// <summary>
        /// 耐力が直接指定されているかを返却
        /// </summary>
        public bool 耐力指定
        {
            get
            {
                Anchor anchor = null;

                switch (this.m_kind)
                {
                    case EanchorKind.岩盤用: anchor = this.project.AnchorRock.GetAtName(AnchorName); break;
                    case EanchorKind.土中用: anchor = this.project.AnchorSand.GetAtName(AnchorName); break;
                    default:
                        break;
                }
                // A missing entry reads as false rather than a sentinel, since the result is a
                // bool.
                if (anchor is null) return false;
                return anchor.Flg直接指定;
            }
        }

        /// <summary>
        /// 標準密設計（r = 80B）による設計耐力
        /// </summary>
        public double 標準耐力
        {
            get
            {
                Anchor anchor = null;

                switch (this.m_kind)
                {
                    case EanchorKind.岩盤用: anchor = this.project.AnchorRock.GetAtName(AnchorName); break;
                    case EanchorKind.土中用: anchor = this.project.AnchorSand.GetAtName(AnchorName); break;
                    default:
                        break;
                }
                if (anchor is null) return NullValue;
                return anchor.標準耐力;
            }
        }

        /// <summary>
        /// 標準密設計（r = 80B）における許容引張応力度[N/mm<sup>2</sup>]
        /// </summary>
        public double τ_N
        {
            get
            {
                Anchor anchor = null;

                switch (this.m_kind)
                {
                    case EanchorKind.岩盤用: anchor = this.project.AnchorRock.GetAtName(AnchorName); break;
                    case EanchorKind.土中用: anchor = this.project.AnchorSand.GetAtName(AnchorName); break;
                    default:
                        break;
                }
                if (anchor is null) return NullValue;

                // Only rock anchors apply the set's 許容応力割増係数 and 岩部低減係数; sand anchors pass 1 and
                // 1. Any other kind already returned NullValue above, so the throw is not reached.
                switch (this.m_kind)
                {
                    case EanchorKind.岩盤用: return PmAnchorBolt.τ_N.Normalize(anchor.τ_N( m_anchorbolts.許容応力割増係数,  m_anchorbolts.岩部低減係数));
                    case EanchorKind.土中用: return PmAnchorBolt.τ_N.Normalize(anchor.τ_N(1, 1));
                    default:
                        throw new Exception("ModelAnchor.τ_N:ここには来ない");
                }
            }
        }

        /// <summary>
        /// 許容引張応力度
        /// </summary>
        public double τ
        {
            get
            {
                Anchor anchor = null;

                switch (this.m_kind)
                {
                    case EanchorKind.岩盤用:
                        anchor = this.project.AnchorRock.GetAtName(AnchorName);
                        // Unlike τ_N, the lookup and the calculation are done in the same branch,
                        // and any other kind returns NullValue.
                        return anchor is null ? NullValue : PmAnchorBolt.τ.Normalize(anchor.τ(m_anchorbolts.許容応力割増係数, m_anchorbolts.岩部低減係数));
                    case EanchorKind.土中用:
                        anchor = this.project.AnchorSand.GetAtName(AnchorName);
                        return anchor is null ? NullValue : PmAnchorBolt.τ.Normalize(anchor.τ(1, 1));
                    default:
                        return NullValue;
                }
            }
        }

        /// <summary>
        /// アンカーボルトに生ずる引抜力を取得
        /// </summary>
        /// <param name="T">作用力</param>
        /// <returns>アンカーボルトに生ずる引抜力</returns>
        public double Tv(double T)
        {
            double retVal = NullValue;
            var kind = this.m_anchorbolts.Enum引抜力算出方法;
            // The set-wide method picks the source. With 角度を考慮, T = 100, θ1 = 20 and θ2 = 10 give
            // 100·sin 30° = 50. With 直接入力 the stored Tv_i is used, and a method not listed leaves
            // NullValue before normalizing.
            switch (kind)
            {
                case EanchorCalcTv.作用力:
                    retVal = T;
                    break;
                case EanchorCalcTv.角度を考慮:
                    var t = T;
                    if (t.IsNull()) { return NullValue; }
                    var theta1 = this.Theta1;
                    if (theta1.IsNull()) { return NullValue; }
                    var theta2 = this.Theta2;
                    if (theta2.IsNull()) { return NullValue; }
                    retVal = t * Math.Sin((theta1 + theta2) * Math.PI / 180);
                    break;
                case EanchorCalcTv.直接入力:
                    retVal = this.Tv_i;
                    break;
            }

            return PmAnchorBolt.Tv.Normalize(retVal);
        }

        /// <summary>
        /// アンカーボルトの引抜き許容引張力tpa[N/mm^2]を返却
        /// </summary>
        public double tpa
        {
            get
            {
                double v_τpa = this.τpa;
                if (v_τpa.IsNull()) return NullValue;
                double v_D = this.D;
                if (v_D.IsNull()) return NullValue;
                double v_Fsa = this.Fsa;
                // A zero Fsa is treated as missing, so the division below never divides by zero.
                if (v_Fsa.IsNull() || v_Fsa == 0) return NullValue;

                // tpa = τpa·π·D / Fsa; for example, τpa = 1.0, D = 100 and Fsa = 2 give about
                // 157.08.
                return PmAnchorBolt.ta.Normalize(v_τpa * Math.PI * v_D / v_Fsa);
            }
        }

        /// <summary>
        /// 地山との付着応力度τca[N/mm^2]を返却
        /// </summary>
        public double τca
        {
            get
            {
                double v_ConcreteBasisStrength = this.ConcreteBasisStrength;
                if (v_ConcreteBasisStrength.IsNull()) return NullValue;
                // The concrete entry is looked up by basis strength in the owning set's Project;
                // no match gives NullValue.
                var concrete = this.m_anchorbolts.Project.Concretes.GetAtBasisStrength(v_ConcreteBasisStrength);

                if (concrete is null) return NullValue;
                return concrete.AdhesionStress;
            }
        }

        /// <summary>
        /// 地山とアンカーボルトのせん断応力度τca[N/mm^2]を返却
        /// </summary>
        public double tca
        {
            get
            {
                double τca = this.τca;
                if (τca.IsNull()) return NullValue;

                double v_d = this.d;
                if (v_d.IsNull()) return NullValue;
                // tca = τca·π·d, with d taken from the anchor catalog.
                return PmAnchorBolt.ta.Normalize(τca * Math.PI * v_d);
            }
        }

        /// <summary>
        /// アンカーボルトの付着力ta[N/mm^2]を返却
        /// </summary>
        public double ta
        {
            get
            {
                double tpa = this.tpa;
                if (tpa.IsNull()) return NullValue;
                double tca = this.tca;
                if (tca.IsNull()) return NullValue;

                // ta is the smaller of the two capacities; for example, tpa = 157.08 and tca = 120
                // give 120.
                if (tpa < tca)
                {
                    return tpa;
                }

                return tca;
            }
        }

        /// <summary>
        /// アンカーボルト１本あたりの定着長から求まる許容付着力Tpa[N]を返却
        /// </summary>
        public double TpaN
        {
            get
            {
                double v_L = this.L;
                if (v_L.IsNull()) return NullValue;
                double v_ta = this.ta;
                if (v_ta.IsNull()) return NullValue;

                // TpaN = L·ta; continuing the example, L = 1000 gives 120000 N, and Tpa below
                // gives 120 kN.
                return PmAnchorBolt.TpaN.Normalize(v_L * v_ta);
            }
        }

        /// <summary>
        /// アンカーボルト１本あたりの定着長から求まる許容付着力Tpa[kN]を返却
        /// </summary>
        public double Tpa
        {
            get
            {
                double TpaN = this.TpaN;
                if (TpaN.IsNull()) return NullValue;

                return PmAnchorBolt.Tpa.Normalize(TpaN / 1000d);
            }
        }

        /// <summary>
        /// 引抜検討結果を返却
        /// </summary>
        /// <param name="T">作用力</param>
        /// <returns>0:未入力　1:NG  2:OK</returns>
        public EJudge 結果_引抜検討(double T)
        {
            double v_Tv = this.Tv(T);
            if (v_Tv.IsNull()) return EJudge.Impossible;
            double v_Tpa = this.Tpa;
            if (v_Tpa.IsNull()) return EJudge.Impossible;

            // Equality counts as NoGood; Tv = 120 against Tpa = 120 is NoGood, and any missing
            // value gives Impossible.
            if (v_Tv >= v_Tpa) return EJudge.NoGood;

            return EJudge.Good;
        }
        #endregion
        #region メソッド

        /// <summary>
        /// 各プロパティを初期状態に戻します。
        /// </summary>
        public void Clear()
        {
            AnchorName = PmAnchorBolt.AnchorName.Initial;
            Theta1 = PmAnchorBolt.Theta1.Initial;
            Theta2 = PmAnchorBolt.Theta2.Initial;
            Tv_i = PmAnchorBolt.Tv.Initial;
            τpa = PmAnchorBolt.τpa.Initial;
            D = PmAnchorBolt.D.Initial;
            Fsa = PmAnchorBolt.Fsa.Initial;
            L = PmAnchorBolt.L.Initial;
            ConcreteBasisStrength = PmAnchorBolt.ConcreteBasisStrength.Initial;
        }


        /// <summary>
        /// プロパティから生成されたハッシュコードを返します。
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Combines the nine input fields from a fixed seed in a fixed order; the kind and the
            // owner set are not part of the hash.
            var hash = (-272294585, AnchorName).GetHashCode();
            hash = (hash, Theta1).GetHashCode();
            hash = (hash, Theta2).GetHashCode();
            hash = (hash, Tv_i).GetHashCode();
            hash = (hash, τpa).GetHashCode();
            hash = (hash, D).GetHashCode();
            hash = (hash, Fsa).GetHashCode();
            hash = (hash, L).GetHashCode();
            return (hash, ConcreteBasisStrength).GetHashCode();
        }


        /// <summary>
        /// このインスタンスのプロパティの同じ内容で新しいアンカーボルトを作成して返します。
        /// </summary>
        /// <returns></returns>
        public ModelAnchor Clone(ModelAnchorSet ary)
        {
            // The copy takes the new owner but keeps this kind, and every value passes through the
            // setters and is normalized again.
            var model = new ModelAnchor(ary, m_kind)
            {
                AnchorName = AnchorName,
                Theta1 = Theta1,
                Theta2 = Theta2,
                Tv_i = Tv_i,
                τpa = τpa,
                D = D,
                Fsa = Fsa,
                L = L,
                ConcreteBasisStrength = ConcreteBasisStrength
            };
            return model;
        }

        /// <summary>
        /// バイナリに保存します。
        /// </summary>
        /// <param name="bw">バイナリに書き込む <see cref="BinaryWriter"/></param>
        public void Save(BinaryWriter bw)
        {
            // Writes the kind as an int, the name, then eight doubles; Load must read them back in
            // exactly this order.
            bw.Write((int)m_kind);
            bw.Write(AnchorName);
            bw.Write(Theta1);
            bw.Write(Theta2);
            bw.Write(Tv_i);
            bw.Write(τpa);
            bw.Write(D);
            bw.Write(Fsa);
            bw.Write(L);
            bw.Write(ConcreteBasisStrength);
        }


        /// <summary>
        /// バイナリから初期化します。
        /// </summary>
        /// <param name="br">バイナリファイルを <see cref="BinaryReader"/></param>
        /// <param name="ver">バイナリファイルを生成したときのバージョン</param>
        public void Load(BinaryReader br, int ver)
        {
            // Clear runs first and every field is then overwritten from the stream; the owner set
            // is kept, and the kind is replaced by the stored one.
            Clear();
            m_kind = (EanchorKind)br.ReadInt32();
            AnchorName = br.ReadString();
            Theta1 = br.ReadDouble();
            Theta2 = br.ReadDouble();
            Tv_i = br.ReadDouble();
            τpa = br.ReadDouble();
            D = br.ReadDouble();
            Fsa = br.ReadDouble();
            L = br.ReadDouble();
            ConcreteBasisStrength = br.ReadDouble();
        }
        #endregion

        #region 構築メンバ
        /// <summary>
        /// Sentinel returned when an input or lookup is missing; the chained properties test one
        /// another's results with IsNull before continuing.
        /// </summary>
        private const double NullValue = -1.71e+308;

        /// <summary>
        /// Owner set that supplies the Project, the calculation method for Tv and the factors used
        /// by τ and τ_N.
        /// </summary>
        private ModelAnchorSet m_anchorbolts;
        private EanchorKind m_kind;



        private string m_AnchorName;

        /// <summary> 
        /// θ1
        /// </summary>
        private double m_Theta1;

        /// <summary> 
        /// θ2
        /// </summary>
        private double m_Theta2;

        /// <summary>
        /// 引き抜き力
        /// </summary>
        private double m_Tv_i;

        /// <summary> 
        /// 付着応力度τpa
        /// </summary>
        private double m_τpa;

        /// <summary> 
        /// 側面径
        /// </summary>
        private double m_D;

        /// <summary> 
        /// 側面安全率
        /// </summary>
        private double m_Fsa;

        /// <summary> 
        /// 定着長
        /// </summary>
        private double m_L;

        /// <summary> 
        /// 基準強度
        /// </summary>
        private double m_ConcreteBasisStrength;
        #endregion
    }
}
