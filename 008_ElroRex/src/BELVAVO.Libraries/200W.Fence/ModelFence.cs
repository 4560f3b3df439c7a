/*
 * Holds the input values of a protection fence made of posts and wire ropes, and derives from them
 * the energy-absorption check and the snow-load checks on posts, top chords and ropes. Each
 * derived property reads its inputs from other properties, from the parent fence, from the wall,
 * or from the project's steel, rope and concrete tables. Any Empty input makes the property return
 * VmD.Empty, so one missing value empties every result built on it. The 結果_ properties turn those
 * numbers into EJudge values. Clear, Clone, GetHashCode, Save and Load walk the same field list in
 * the same order, and the two cost methods write and later update three price rows that are
 * matched by position.
 */
using c = ElroRex.Parts.Concrete;
using e = ElroRex.Estimate.CostEstimate;
using i = Symerix.Optimum.SimpleSolver;
using M = Symerix.VmD;
using MI = Symerix.VmI;
using w = System.IO.BinaryWriter;
using r = System.IO.BinaryReader;
using DM = System.Math;
using ElroRex.CtFwall;
using ElroRex.Parts;
using Symerix;
using Symerix.Optimum;
using ElroRex.Estimate;
using ElroRex.Model;

namespace ElroRex
{
    /// <summary>
    /// Setters of the stored inputs pass each value through the matching PmFence (or PmWall)
    /// Normalize, so every field holds a normalized value; derived values are recomputed on every
    /// read and nothing is cached.
    /// </summary>
    public class ModelFence : I柵かぶり
    {
        /// <summary>
        /// Upper bound on iterations for the θ1 and TN solver loops; once it is passed, those
        /// properties give up and return Empty.
        /// </summary>
        private const int LOOPLIMIT = 10000000;

        /// <summary>
        /// Backing fields for the normalized inputs; each is written only through its property
        /// setter, so the Normalize call in the setter is applied on Clear, Clone and Load as well.
        /// </summary>
        private double m_h;
        private double m_a;
        private double m_L;
        private double m_h2;
        private double m_e;
        private double m_T0;
        private double m_d;
        private double m_σsa;
        private double m_h_d;
        private double m_z;
        private int m_n;
        private double m_許容積雪支柱応力;
        private double m_許容積雪上弦応力;

        /// <summary>
        /// Parallel tables indexed by EfencePattern: entry c gives the height, action height,
        /// embedment and post section of pattern c, and all four arrays have six entries.
        /// </summary>
        public static readonly double[] 柵高群 = new double[] { 1.50, 2.00, 2.50, 3.00, 3.50, 4.00 };
        /// <summary>
        /// Each action height is two thirds of the fence height at the same index, rounded to two
        /// places, e.g. 2.50 × 2/3 = 1.667 → 1.67.
        /// </summary>
        public static readonly double[] 作用位置群 = new double[] { 1.00, 1.33, 1.67, 2.00, 2.33, 2.67 };
        public static readonly double[] 根入長群 = new double[] { 0.85, 0.85, 0.85, 0.85, 0.85, 1.00 };
        public static readonly string[] 支柱群 =
            new string[] { "H-200×100×5.5×8", "H-200×100×5.5×8", "H-200×100×5.5×8", "H-200×100×5.5×8", "H-200×100×5.5×8", "H-200×200×8.0×12" };

        /// <summary>
        /// Finds the first index whose height, embedment and post name all match exactly and
        /// returns it as the pattern; EfencePattern.Count means no match or a missing input.
        /// Example: h = 2.50, d = 0.85 and "H-200×100×5.5×8" return pattern 2. The double
        /// comparison is exact, so inputs must already be normalized to the table's precision.
        /// </summary>
        public static EfencePattern CnvFencePatternWithoutH2(double _h, double _d, string _支柱部材)
        {
            if (_h.IsNull() || _d.IsNull() || _支柱部材.Length == 0) return EfencePattern.Count;

            // The bound 6 is the length of the four tables; adding a pattern means extending all
            // four arrays and this bound together.
            int c = 0;
            while (c < 6)
            {
                if (柵高群[c] == _h && 根入長群[c] == _d && 支柱群[c].Equals(_支柱部材))
                    return (EfencePattern)c;
                c++;
            }

            return EfencePattern.Count;
        }

        /// <summary>
        /// Adds an action-height check to the table match: h2 must equal two thirds of h after h2
        /// normalization. Example: h = 3.00 gives 2.00, so only h2 = 2.00 keeps the pattern, and
        /// any other h2 returns Count.
        /// </summary>
        public static EfencePattern CnvFencePattern(double _h, double _d, double _h2, string _支柱部材)
        {
            EfencePattern e_pattern = CnvFencePatternWithoutH2(_h, _d, _支柱部材);
            if (e_pattern == EfencePattern.Count) return e_pattern;

            if (_h2.IsNull()) return EfencePattern.Count;

            if (PmFence.h2.Normalize(_h * 2.0 / 3.0) != _h2) return EfencePattern.Count;

            return e_pattern;
        }

        public Counter Parent { get; private set; }

        /// <summary>
        /// The cast requires Parent to be a ModelFwall; any other Counter makes this throw
        /// InvalidCastException.
        /// </summary>
        public ModelWall Wall { get { return ((ModelFwall)Parent).Wall; } }

        /// <summary>
        /// Same parent seen through Model.Ifence; the getters below delegate their inputs to it.
        /// </summary>
        Model.Ifence m_parentFence { get { return (Model.Ifence)Parent; } }

        public Project Project { get { return Parent.Project; } }

        /// <summary>
        /// B1 and σck are not stored here; reading and writing them goes straight to the parent
        /// fence.
        /// </summary>
        public double B1 { get { return m_parentFence.GetB1(); } set { m_parentFence.SetB1(value); } }

        public double σck { get { return m_parentFence.Getσck(); } set { m_parentFence.Setσck(value); } }

        public double PHS
        {
            // Picks the horizontal snow load by Enum柵作用積雪深: the parent's design value, or PHS_d
            // computed from the wall geometry; any other enum value yields Empty.
            get
            {
                double a = Symerix.VmD.Empty;
                switch (Enum柵作用積雪深)
                {
                    case E防護柵に作用する積雪深.設計積雪深:
                        a = m_parentFence.GetPHS();
                        break;
                    case E防護柵に作用する積雪深.基礎天端より上:
                        a = PHS_d;
                        break;
                }
                return a;
            }
        }

        public double PVS
        {
            // Vertical counterpart of PHS, with the same choice of source and the same Empty for
            // an unlisted enum value.
            get
            {
                double a = Symerix.VmD.Empty;
                switch (Enum柵作用積雪深)
                {
                    case E防護柵に作用する積雪深.設計積雪深:
                        a = m_parentFence.GetPVS();
                        break;
                    case E防護柵に作用する積雪深.基礎天端より上:
                        a = PVS_d;
                        break;
                }
                return a;
            }
        }

        public double h1_d { get { return m_parentFence.Geth1_d(); } }

        public double Hs_d { get { return m_parentFence.GetHs_d(); } }

        public double h2_d { get { return m_parentFence.Geth2_d(); } }

        public double h2_dd { get { return m_parentFence.Geth2_dd(); } }
        public Counter ParentCounter { get { return Parent; } }

        /// <summary>
        /// These Get methods expose properties of this class under the interface's names, e.g. the
        /// action height is h2, the snow action height is h_d, the horizontal force is Fy and the
        /// snow horizontal force is Ph.
        /// </summary>
        public double Get作用高さ()
        {
            return h2;
        }

        public double Get積雪時作用高さ()
        {
            return h_d;
        }

        public double Getσca()
        {
            return σca;
        }

        public double Get水平力()
        {
            return Fy;
        }

        public double Get積雪時水平力()
        {
            return Ph;
        }

        public double Getd()
        {
            return d;
        }

        public double Get天端幅()
        {
            return B1;
        }

        public double GetHw()
        {
            return Hw;
        }

        public double Getb()
        {
            return b;
        }

        public double Getτa()
        {
            return τa;
        }

        public Model.EbaseForm Get基礎形状()
        {
            return m_parentFence.Get基礎形状();
        }

        public double Gete()
        {
            return e;
        }

        public double Get柵かぶりHs_d()
        {
            return m_parentFence.GetHs_d();
        }

        /// <summary>防護柵の設置高さ(m)</summary>
        public double h { get { return m_h; } set { m_h = PmFence.h.Normalize(value); } }

        /// <summary>支柱間隔(m)</summary>
        public double a { get { return m_a; } set { m_a = PmFence.a.Normalize(value); } }

        /// <summary>支間長(m)</summary>
        public double L { get { return m_L; } set { m_L = PmFence.L.Normalize(value); } }

        /// <summary>設計水平力の作用位置(m)</summary>
        public double h2 { get { return m_h2; } set { m_h2 = PmFence.h2.Normalize(value); } }

        /// <summary>ワイヤロープ中心に対する水平力の回転腕(m)</summary>
        public double e { get { return m_e; } set { m_e = PmFence.e.Normalize(value); } }

        /// <summary>ワイヤロープ部材名</summary>
        public string ワイヤロープ部材 { get; set; }

        /// <summary>設計ロープ張力(kN)</summary>
        public double T0 { get { return m_T0; } set { m_T0 = PmFence.T0.Normalize(value); } }

        /// <summary>支柱部材名</summary>
        public string 支柱部材 { get; set; }

        /// <summary>柵かぶり(m)</summary>
        public double d { get { return m_d; } set { m_d = PmFence.d.Normalize(value); } }

        public Model.Model柵かぶり 柵かぶり { get; private set; }

        public Model.Model柵かぶり 積雪柵かぶり { get; private set; }

        /// <summary>積雪深の影響</summary>
        public E防護柵に作用する積雪深 Enum柵作用積雪深 { get; set; }

        /// <summary>積雪防護柵の検討有無</summary>
        public bool Flg積雪防護柵検討 { get; set; }

        /// <summary>積雪柵かぶりの検討有無</summary>
        public bool Flg積雪柵かぶり検討 { get; set; }

        /// <summary>防護柵材料の許容水平応力度 σsa(N/mm2)</summary>
        public double σsa { get { return m_σsa; } set { m_σsa = PmFence.σsa.Normalize(value); } }

        /// <summary>積雪時の支柱の作用高さ(m)</summary>
        public double h_d { get { return m_h_d; } set { m_h_d = PmFence.h_d.Normalize(value); } }

        /// <summary>上弦材の断面係数(cm3)</summary>
        public double z { get { return m_z; } set { m_z = PmFence.z.Normalize(value); } }

        /// <summary>積雪時の上弦材の段数</summary>
        public int n { get { return m_n; } set { m_n = PmFence.n.Normalize(value); } }

        /// <summary>設計積雪時の防護柵の支柱に対する許容応力度 σc(N/mm2)</summary>
        public double 許容積雪支柱応力 { get { return m_許容積雪支柱応力; } set { m_許容積雪支柱応力 = PmFence.許容積雪支柱応力.Normalize(value); } }

        /// <summary>設計積雪時の防護柵の上弦材に対する許容応力度 σc(N/mm2)</summary>
        public double 許容積雪上弦応力 { get { return m_許容積雪上弦応力; } set { m_許容積雪上弦応力 = PmFence.許容積雪上弦応力.Normalize(value); } }

        /// <summary>
        /// Recomputed from h, d, h2 and 支柱部材 on every read, so it follows later edits to those
        /// inputs.
        /// </summary>
        public EfencePattern FencePattern { get { return CnvFencePattern(h, d, h2, 支柱部材); } }

        public bool GetIsValidFencePattern()
        {
            return
                M.IsNotNull(h) ||
                M.IsNotNull(d) ||
                M.IsNotNull(h2) ||
                支柱部材.Length > 0;
        }

        public EJudge 結果_吸収可能エネルギ
        {
            get
            {
                // No target energy, or one flagged IsHMinus, makes the energy check impossible
                // rather than failing it.
                if (Parent.TargetEnergy == null) return EJudge.Impossible;

                if (Parent.TargetEnergy.IsHMinus) return EJudge.Impossible;

                double a = Ei;
                if (a.IsNull()) return EJudge.Impossible;

                double b = ET;
                if (b.IsNull()) return EJudge.Impossible;

                // Passes when the required energy Ei does not exceed the total absorbable energy
                // ET.
                return (a <= b) ? EJudge.Good : EJudge.NoGood;
            }
        }

        public EJudge 結果_積雪時防護柵_支柱応力度
        {
            get
            {
                // The three snow checks share this gate: an Empty snow depth is Impossible, and a
                // depth of zero or less means the check is Unnecessary.
                double a = Hs_d;
                if (a.IsNull()) return EJudge.Impossible;
                if (a <= 0.0) return EJudge.Unnecessary;

                double b = σc;
                if (b.IsNull()) return EJudge.Impossible;

                double c = 許容積雪支柱応力;
                if (c.IsNull()) return EJudge.Impossible;

                // Post stress σc (axial plus bending) must not exceed the allowed snow post
                // stress.
                return (b <= c) ? EJudge.Good : EJudge.NoGood;
            }
        }

        public EJudge 結果_積雪時防護柵_上弦材
        {
            get
            {
                double a = Hs_d;
                if (a.IsNull()) return EJudge.Impossible;
                if (a <= 0.0) return EJudge.Unnecessary;
                // The top-chord check also needs a positive h2_dd; otherwise it is Unnecessary
                // even when there is snow depth.
                if (h2_dd <= 0.0) return EJudge.Unnecessary;

                double b = σcb;
                if (b.IsNull()) return EJudge.Impossible;

                double c = 許容積雪上弦応力;
                if (c.IsNull()) return EJudge.Impossible;

                return (b <= c) ? EJudge.Good : EJudge.NoGood;
            }
        }

        public EJudge 結果_積雪時防護柵_ワイヤロープ張力
        {
            get
            {
                double a = Hs_d;
                if (a.IsNull()) return EJudge.Impossible;
                if (a <= 0.0) return EJudge.Unnecessary;

                double b = Tb;
                if (b.IsNull()) return EJudge.Impossible;

                double c = Ts;
                if (c.IsNull()) return EJudge.Impossible;

                // Here the comparison runs the other way: the rope tension under snow, Ts, must
                // not exceed the breaking load Tb.
                return (c <= b) ? EJudge.Good : EJudge.NoGood;
            }
        }

        /// <summary>ワイヤロープの断面積(mm2)</summary>
        public double A
        {
            get
            {
                // Looks up the rope by its stored name; an unknown name gives Empty, which then
                // empties S, θ1, TN and everything built on them.
                var d = Project.Wireropes.GetAtName(ワイヤロープ部材);
                if (null == d) return Symerix.VmD.Empty;

                return d.CrossArea;
            }
        }

        /// <summary>ワイヤロープの降伏引張力(KN)</summary>
        public double Tr
        {
            get
            {
                var d = Project.Wireropes.GetAtName(ワイヤロープ部材);
                if (null == d) return Symerix.VmD.Empty;

                return d.YieldTension;
            }
        }

        /// <summary>ワイヤロープの破断荷重(KN)</summary>
        public double Tb
        {
            get
            {
                var d = Project.Wireropes.GetAtName(ワイヤロープ部材);
                if (null == d) return Symerix.VmD.Empty;

                return d.BreakingLoad;
            }
        }

        /// <summary>支柱の断面係数(cm3)</summary>
        public double Z
        {
            get
            {
                // Post properties Z, I, As, b and Hw all come from the project's H-section table
                // by the name in 支柱部材.
                var d = Project.Htypesteels.GetAtName(支柱部材);
                if (null == d) return Symerix.VmD.Empty;

                return d.SectionModulus;
            }
        }

        /// <summary>支柱断面の断面２次モーメント(cm4)</summary>
        public double I
        {
            get
            {
                var d = Project.Htypesteels.GetAtName(支柱部材);
                if (null == d) return Symerix.VmD.Empty;

                return d.MomentOfInertiaOfArea;
            }
        }

        /// <summary>支柱の降伏強度(N/mm2)</summary>
        public double σy { get { return Project.Htypesteels.Sigmay; } }

        /// <summary>支柱に使用する部材の断面積(cm2)</summary>
        public double As
        {
            get
            {
                var d = Project.Htypesteels.GetAtName(支柱部材);
                if (null == d) return Symerix.VmD.Empty;

                return d.CrossSectionArea;
            }
        }

        /// <summary>ワイヤロープの公称弾性係数(kN/mm2)</summary>
        public double E { get { return PmFence.E.Normalize(Project.Wireropes.Ep10_5); } }

        /// <summary>ワイヤロープの降伏張力(kN)</summary>
        public double Ty
        {
            get
            {
                var d = Project.Wireropes.GetAtName(ワイヤロープ部材);
                if (null == d) return Symerix.VmD.Empty;

                return d.YieldTension;
            }
        }

        /// <summary>支柱のヤング係数(N/cm2)</summary>
        public double E_d { get { return Project.Htypesteels.E_d; } }

        /// <summary>ワイヤロープのrate[%]</summary>
        public double S
        {
            get
            {
                // S is Ty / E / A, the yield strain of the rope, normalized by PmFence.S.
                double a = Ty;
                if (a.IsNull()) return Symerix.VmD.Empty;

                double b = E;
                if (b.IsNull()) return Symerix.VmD.Empty;

                double c = A;
                if (c.IsNull()) return Symerix.VmD.Empty;

                return PmFence.S.Normalize(a / b / c);
            }
        }

        /// <summary>(θ0-θ1)の角度(度)</summary>
        public double θ1
        {
            get
            {
                double Ty = this.Ty;
                if (Ty.IsNull()) return Symerix.VmD.Empty;

                double E = this.E;
                if (E.IsNull()) return Symerix.VmD.Empty;

                double A = this.A;
                if (A.IsNull()) return Symerix.VmD.Empty;

                double a = this.a;
                if (a.IsNull()) return Symerix.VmD.Empty;

                if (L.IsNull()) return Symerix.VmD.Empty;

                // c2 is half the post spacing, a × 1000 / 2 (e.g. a = 3.0 gives 1500), and c1 adds
                // the rope's elastic elongation at yield tension over the span L to that half
                // length.
                double c2 = a * 1000.0 / 2.0;
                double c1 = c2 + Ty * L * 1000.0 * 1000.0 / (2.0 * E * A * 100000.0);

                // The loop searches for the θ1 at which c1·cos θ1 equals c2, i.e. cos θ1 = c2 /
                // c1. Example: c1 = 1600 and c2 = 1500 give cos θ1 = 0.9375, so θ1 is about 20.4
                // degrees.
                double a1 = 0.0;

                int loopCount = 0;
                // The search starts at the lowest allowed angle. Each pass registers the error |a1
                // − c2| with the SimpleSolver and takes the solver's next angle, until the solver
                // reports IsSolved or LOOPLIMIT passes run out.
                double θ1 = PmFence.θ1.Min;
                SimpleSolver s = new SimpleSolver(1.0, 0.001);
                while (!s.IsSolved)
                {
                    if (loopCount > LOOPLIMIT) return Symerix.VmD.Empty;
                    loopCount++;

                    a1 = c1 * DM.Cos(θ1 * DM.PI / 180.0);
                    s.RegistError(DM.Abs(a1 - c2));

                    θ1 = s.NextValue(θ1);
                }

                return PmFence.θ1.Normalize(θ1);
            }
        }

        /// <summary>水平力(Fnod)の鉛直成分を支えるロープ張力の鉛直成分の和(KN)</summary>
        public double R
        {
            get
            {
                double Ty = this.Ty;
                if (Ty.IsNull()) return Symerix.VmD.Empty;

                double θ1 = this.θ1;
                if (θ1.IsNull()) return Symerix.VmD.Empty;

                // Vertical components of two yielded ropes at angle θ1: 2·Ty·sin θ1. Example: Ty =
                // 100 at θ1 = 30° gives R = 100.
                return PmFence.R.Normalize(2.0 * Ty * DM.Sin(θ1 * DM.PI / 180.0));
            }
        }

        /// <summary>支柱の断面係数Zが降伏応力度σYに到達した時の許容たわみからの計算式による水平力(N)</summary>
        public double FyN
        {
            get
            {
                // Horizontal force at which the post reaches yield: σy·Z / h2. A zero h2 returns
                // Empty to avoid dividing by zero. Example: 235 × 181 / 2.00 = 21267.5.
                double σy = this.σy;
                if (σy.IsNull()) return Symerix.VmD.Empty;

                double Z = this.Z;
                if (Z.IsNull()) return Symerix.VmD.Empty;

                if (h2.IsNull()) return Symerix.VmD.Empty;
                if (h2 == 0.0) return Symerix.VmD.Empty;

                // 単位換算（Z はcm3）
                return PmFence.FyN.Normalize(σy * Z / h2);
            }
        }

        /// <summary>支柱の断面係数Zが降伏応力度σYに到達した時の許容たわみからの計算式による水平力 FY(KN)</summary>
        public double Fy
        {
            get
            {
                double FyN = this.FyN;
                if (FyN.IsNull()) return Symerix.VmD.Empty;

                // Same force as FyN, scaled by 1/1000; Fy = 21.2675 for the example above.
                return PmFence.Fy.Normalize(FyN / 1000.0);
            }
        }

        /// <summary>Fy作用時支柱に生ずる最大たわみ(N・mm)</summary>
        public double EP
        {
            get
            {
                double Fy = this.Fy;
                if (Fy.IsNull()) return Symerix.VmD.Empty;
                double R = this.R;
                if (R.IsNull()) return Symerix.VmD.Empty;
                double h2 = this.h2;
                if (h2.IsNull()) return Symerix.VmD.Empty;

                double EP;
                // The branch is chosen by comparing the rope force R with the post yield force Fy:
                // R ≥ Fy uses the 0.54·Fy·h2 form, and otherwise the cantilever formula R²·h2³ /
                // (3·E_d·I).
                if (R >= Fy)
                {
                    // ロープが降伏する場合
                    EP = 0.54 * Fy * h2;
                }
                else
                {
                    // E_d is only needed on the cantilever branch, so it is read and checked only
                    // there.
                    double E_d = this.E_d;
                    if (E_d.IsNull()) return Symerix.VmD.Empty;
                    double I = this.I;

                    // ロープが降伏する前に支柱が降伏する場合
                    EP = R * R * h2 * h2 * h2 / (3.0 * E_d * I); //  P*h2*h2*h2/(3.0*E_d*I) ⇔ P*h2/(3.0*E_d*I)*h2*h2
                }

                return PmFence.EP.Normalize(EP);
            }
        }

        /// <summary>支柱がFy作用時に降伏する場合の張力TNの算出(N)</summary>
        public double TN
        {
            get
            {
                double _a = a;
                if (_a.IsNull()) return Symerix.VmD.Empty;

                double _L = L;
                if (_L.IsNull()) return Symerix.VmD.Empty;

                double _E = E;
                if (_E.IsNull()) return Symerix.VmD.Empty;
                if (_E == 0.0) return Symerix.VmD.Empty;

                double _A = A;
                if (_A.IsNull()) return Symerix.VmD.Empty;
                if (_A == 0.0) return Symerix.VmD.Empty;

                double _FyN = FyN;
                if (_FyN.IsNull()) return Symerix.VmD.Empty;

                // _Ia is half the post spacing in the same scale as c2 in θ1; the loop looks for
                // the tension T at which the stretched half span, projected by the rope angle,
                // equals _Ia again.
                double _Ia = _a * 1000.0 / 2.0;

                // Tを定める
                int loopCount = 0;
                // The search starts from the highest allowed tension. Each pass, for T ≠ 0,
                // computes x = (FyN / 2T)², the squared sine of the rope angle, so y = √(1 − x) is
                // its cosine. Abs keeps the root real when FyN exceeds 2T.
                double T = PmFence.TN.Max;
                SimpleSolver s = new SimpleSolver(100000.0, 0.0001);
                while (!s.IsSolved)
                {
                    if (T != 0.0)
                    {
                        if (loopCount > LOOPLIMIT) return Symerix.VmD.Empty;
                        loopCount++;

                        double x = _FyN * _FyN / (4.0 * T * T);
                        double y = DM.Sqrt(DM.Abs(1.0 - x));
                        double Larg = (_Ia + T * _L * 1000.0 / (2.0 * _E * 100000.0 * _A)) * y;

                        // The error registered is the gap between the projected stretched length
                        // and the half spacing; the solver adjusts T until it reports IsSolved,
                        // and LOOPLIMIT returns Empty.
                        s.RegistError(DM.Abs(_Ia - Larg));
                    }

                    T = s.NextValue(T);
                }

                return PmFence.TN.Normalize(T);
            }
        }

        /// <summary>支柱がΔ1作用時に降伏する場合の張力T(KN)</summary>
        public double T
        {
            get
            {
                double TN = this.TN;
                if (TN.IsNull()) return Symerix.VmD.Empty;

                // T is TN scaled by 1/1000 and feeds the ER branch in which the rope yields.
                return PmFence.T.Normalize(TN / 1000.0);
            }
        }

        /// <summary>水平力Fyが作用して支柱に塑性変形が生じる時の外荷重エネルギER(KJ)</summary>
        public double ER
        {
            get
            {
                double Fy = this.Fy;
                if (Fy.IsNull()) return Symerix.VmD.Empty;
                double R = this.R;
                if (R.IsNull()) return Symerix.VmD.Empty;

                double ER;
                // Uses the same R ≥ Fy split as EP: when the rope yields, the energy comes from
                // the rise in tension from T0 to T, L/(E·A)·(T² − T0²)/100; otherwise it is
                // 2·Ty·L·S/100.
                if (R >= Fy)
                {
                    // ロープが降伏する場合
                    double _L = L;
                    if (_L.IsNull()) return Symerix.VmD.Empty;
                    double _E = E;
                    if (_E.IsNull()) return Symerix.VmD.Empty;
                    double _A = A;
                    if (_A.IsNull()) return Symerix.VmD.Empty;
                    double _T0 = T0;
                    if (_T0.IsNull()) return Symerix.VmD.Empty;
                    double _T = T;
                    if (_T.IsNull()) return Symerix.VmD.Empty;

                    // T,T0 (KN)
                    ER = _L / (_E * _A) * (_T * _T - _T0 * _T0) / 100.0; // ⇔ *1000/E/1000/A/1000*(T*T-T0*T0)/2.0 ⇔ *T
                }
                else
                {
                    // ロープが破断する前に支柱が降伏する場合
                    double Ty = this.Ty;
                    if (Ty.IsNull()) return Symerix.VmD.Empty;
                    double L = this.L;
                    if (L.IsNull()) return Symerix.VmD.Empty;
                    double S = this.S;
                    if (S.IsNull()) return Symerix.VmD.Empty;

                    ER = 2.0 * Ty * L * S / 100.0; // ⇔ 2.0*Ty*1000*1000.0*L/1000.0*1000.0*1000.0*S ⇔ Ty*L*S
                }

                return PmFence.ER.Normalize(ER);
            }
        }

        /// <summary>落石の落下エネルギーEN(KN・m)</summary>
        public double EN { get { return PmFence.EN.Normalize(25.0); } }

        /// <summary>全吸収エネルギー=柵の支柱の塑性による吸収エネルギー+ロープの塑性による吸収エネルギー+落石の落下エネルギー(KN・m)</summary>
        public double ET
        {
            get
            {
                // Any Empty among EP, ER and EN empties ET, which makes 結果_吸収可能エネルギ Impossible.
                double Ep = EP;
                if (Ep.IsNull()) return Symerix.VmD.Empty;
                double ER = this.ER;
                if (ER.IsNull()) return Symerix.VmD.Empty;
                double EN = this.EN;
                if (EN.IsNull()) return Symerix.VmD.Empty;

                return PmFence.ET.Normalize(Ep + ER + EN);
            }
        }

        /// <summary>弾性吸収エネルギー(KJ)</summary>
        public double Ei { get { return (Parent.TargetEnergy == null) ? Symerix.VmD.Empty : Parent.TargetEnergy.Energy; } }

        /// <summary>支柱の表面幅(m)</summary>
        public double b
        {
            get
            {
                var d = Project.Htypesteels.GetAtName(支柱部材);
                if (null == d) return Symerix.VmD.Empty;

                // Section dimensions B and H are divided by 1000 to give the post width and
                // height.
                return PmFence.b.Normalize(d.B / 1000.0);
            }
        }

        /// <summary>支柱の高さ(m)</summary>
        public double Hw
        {
            get
            {
                var d = Project.Htypesteels.GetAtName(支柱部材);
                if (null == d) return Symerix.VmD.Empty;

                return PmFence.Hw.Normalize(d.H / 1000.0);
            }
        }

        /// <summary>σccaは基礎コンクリートの許容圧縮応力度(kN/m2)</summary>
        public double σca
        {
            get
            {
                // Both concrete allowables are read from the project's concrete row for the
                // current σck; an unmatched σck gives Empty.
                var d = Project.Concretes.GetAtBasisStrength(σck);
                if (null == d) return Symerix.VmD.Empty;

                return d.CompressiveStress;
            }
        }

        /// <summary>τaは基礎コンクリートの許容せん断応力度(kN/m2)</summary>
        public double τa
        {
            get
            {
                var d = Project.Concretes.GetAtBasisStrength(σck);
                if (null == d) return Symerix.VmD.Empty;

                return d.ShearStress;
            }
        }

        /// <summary>設計水平力(KN)</summary>
        public double Ph
        {
            get
            {
                // Design horizontal force from the allowed stress: σsa·Z / h_d / 1000. Example:
                // σsa = 140, Z = 181 and h_d = 2.00 give 12.67.
                double σsa = this.σsa;
                if (σsa.IsNull()) return Symerix.VmD.Empty;
                double Z = this.Z;
                if (Z.IsNull()) return Symerix.VmD.Empty;
                double h_d = this.h_d;
                if (h_d.IsNull()) return Symerix.VmD.Empty;

                // KN(単位換算は全て実施)
                return PmFence.Ph.Normalize(σsa * Z / h_d / 1000.0); // ⇔ σsa* N/mm2 * (Z cm3 / h_d m) * (1/1000) / 1000 * 1000
            }
        }

        /// <summary>設計最大曲げモーメント(KN・m)</summary>
        public double Mmax
        {
            get
            {
                // The switch gives the same value PHS itself would return: the parent's design
                // value for 設計積雪深, PHS_d for 基礎天端より上, and Empty otherwise.
                double a = this.a;
                if (a.IsNull()) return Symerix.VmD.Empty;

                double PHS = Symerix.VmD.Empty;
                switch (Enum柵作用積雪深)
                {
                    case E防護柵に作用する積雪深.設計積雪深:
                        PHS = this.PHS;
                        break;
                    case E防護柵に作用する積雪深.基礎天端より上:
                        PHS = PHS_d;
                        break;
                }
                if (PHS.IsNull()) return Symerix.VmD.Empty;

                double h1 = h1_d;
                if (h1.IsNull()) return Symerix.VmD.Empty;

                // Mmax = 0.5·a·PHS·h1; e.g. a = 3.0, PHS = 2.0 and h1 = 1.5 give 4.5.
                return PmFence.Mmax.Normalize(0.5 * a * PHS * h1); // ⇔ (1.0/2.0) * N/1000 * m * KN / 2.0
            }
        }

        /// <summary>鉛直力(KN)</summary>
        public double Ns
        {
            get
            {
                double _a = a;
                if (_a.IsNull()) return Symerix.VmD.Empty;

                double _PVS = Symerix.VmD.Empty;
                switch (Enum柵作用積雪深)
                {
                    case E防護柵に作用する積雪深.設計積雪深:
                        _PVS = PVS;
                        break;
                    case E防護柵に作用する積雪深.基礎天端より上:
                        _PVS = PVS_d;
                        break;
                }
                if (_PVS.IsNull()) return Symerix.VmD.Empty;

                // Vertical force on one post is the spacing times the vertical snow load, a·PVS.
                return PmFence.Ns.Normalize(_a * _PVS); // ⇔ m * KN
            }
        }

        /// <summary>支柱の発生応力度σc(N/mm2)</summary>
        public double σc
        {
            get
            {
                // σc sums an axial part Ns / As × 10 and a bending part Mmax / Z × 1000. Example:
                // Ns = 10, As = 26.67, Mmax = 5 and Z = 181 give 3.75 + 27.62 = 31.37. A zero As
                // or Z returns Empty instead of dividing.
                double _Ns = Ns;
                if (_Ns.IsNull()) return Symerix.VmD.Empty;

                double As = this.As;
                if (As.IsNull()) return Symerix.VmD.Empty;
                if (As == 0.0) return Symerix.VmD.Empty;

                double Mmax = this.Mmax;
                if (Mmax.IsNull()) return Symerix.VmD.Empty;

                double Z = this.Z;
                if (Z.IsNull()) return Symerix.VmD.Empty;
                if (Z == 0.0) return Symerix.VmD.Empty;

                // MPa
                double σ1 = _Ns / As * 10.0; // ⇔ KN / mm2
                double σ2 = Mmax / Z * 1000.0; // ⇔ KN・m / cm3

                return PmFence.σc.Normalize(σ1 + σ2);
            }
        }

        /// <summary>
        /// The snow unit weight from the parent fence divided by 10; it feeds Fmax.
        /// </summary>
        public double γss_d
        {
            get
            {
                // KN/m3→KN/cm3(単位換算)
                double γs = m_parentFence.Getγs();
                if (γs.IsNull()) return Symerix.VmD.Empty;

                return PmFence.γs_d.Normalize(γs / 10.0); // ⇔ KN/m3*(1/dm3)*(m3/dm3)*(m3/dm3)
            }
        }

        /// <summary>Fmax(KN)</summary>
        public double Fmax
        {
            get
            {
                double h2_d = m_parentFence.Geth2_d();
                if (h2_d.IsNull()) return Symerix.VmD.Empty;
                double γss_d = this.γss_d;
                if (γss_d.IsNull()) return Symerix.VmD.Empty;

                // Fmax = 1.7·(h2_d·γss_d)^1.5·9.8, so it grows with the 1.5 power of the snow
                // depth term.
                return PmFence.Fmax.Normalize(1.7 * DM.Pow(h2_d * γss_d, 1.5) * 9.8);
            }
        }

        /// <summary>M1(上弦材を、上部を連結ピン、下部を固定ピンとした単純梁と仮定して求めた上弦材の曲げモーメント)(KN・m)</summary>
        public double Mmaxb
        {
            get
            {
                double Fmax = this.Fmax;
                if (Fmax.IsNull()) return Symerix.VmD.Empty;

                double a = this.a;
                if (a.IsNull()) return Symerix.VmD.Empty;

                // Bending moment of a simply supported span of length a under Fmax: Fmax·a²/8.
                return PmFence.Mmaxb.Normalize(Fmax * a * a / 8.0);
            }
        }

        /// <summary>上弦材の曲げモーメントによる発生応力度σcb(N/mm2)</summary>
        public double σcb
        {
            get
            {
                double Mmaxb = this.Mmaxb;
                if (Mmaxb.IsNull()) return Symerix.VmD.Empty;

                double z = this.z;
                if (z.IsNull()) return Symerix.VmD.Empty;

                // KN・m / cm3 → KN・m / m3 可変部
                // Mmaxが KN・m、zが cm3 であり、長さ換算のみが単位に出現している式であるが 単位換算が発生していたための可変部
                return PmFence.σcb.Normalize(Mmaxb / z * 1000.0); // ⇔ (KN・m/m3)*(m/cm)*(m/cm)*(m/cm)
            }
        }

        /// <summary>設計水平力による積雪時防護柵上弦材の水平荷重WS(KN/m）</summary>
        public double Ws
        {
            get
            {
                double PHS = this.PHS;
                if (PHS.IsNull()) return Symerix.VmD.Empty;

                // n is checked with the integer Empty test, and zero is rejected so that the
                // division by the number of chord tiers cannot fail.
                int n = this.n;
                if (MI.IsNull(n)) return Symerix.VmD.Empty;
                if (n == 0) return Symerix.VmD.Empty;

                return PmFence.Ws.Normalize(PHS / n); // ⇔ KN/段数 = KN/段*段数
            }
        }

        /// <summary>ロープの張力T1(KN)</summary>
        public double T1
        {
            get
            {
                double Ws = this.Ws;
                if (Ws.IsNull()) return Symerix.VmD.Empty;

                double a = this.a;
                if (a.IsNull()) return Symerix.VmD.Empty;

                double f = this.f;
                if (f.IsNull()) return Symerix.VmD.Empty;

                // Cable tension from the uniform load Ws and sag f: Ws·a²/(8·f). With f = a/10
                // this reduces to Ws·a/0.8; e.g. Ws = 2 and a = 3 give f = 0.3 and T1 = 7.5.
                return PmFence.T1.Normalize(Ws * a * a / 8.0 / f);
            }
        }

        /// <summary>ロープの張力T1を求めるときに用いる支柱間隔に対する上弦材たわみ比f（saf=L/10）</summary>
        public double f
        {
            get
            {
                double a = this.a;
                if (a.IsNull()) return Symerix.VmD.Empty;

                return PmFence.f.Normalize(a * 0.1);
            }
        }

        /// <summary>ロープの張力T（KN）</summary>
        public double Ts // 記号が重複している
        {
            get
            {
                // kN
                double T0 = this.T0;
                if (T0.IsNull()) return Symerix.VmD.Empty;
                double T1 = this.T1;
                if (T1.IsNull()) return Symerix.VmD.Empty;

                // The rope tension under snow adds the design tension T0 to the snow-induced T1,
                // and 結果_積雪時防護柵_ワイヤロープ張力 compares the sum with Tb.
                return PmFence.Ts.Normalize(T0 + T1);
            }
        }

        /// <summary>柵かぶりのない端の支柱間隔</summary>
        public double a_d
        {
            get
            {
                // a_d = (1 − 2νc) / (2(1 − νc)); νc = 1 is rejected because the denominator would
                // be zero. Example: νc = 0.25 gives 0.5 / 1.5 = 0.333.
                double νc = Wall.νc;
                if (νc.IsNull()) return Symerix.VmD.Empty;
                if (νc == 1.0) return Symerix.VmD.Empty;

                return PmWall.a_d.Normalize((1.0 - 2.0 * νc) / (2.0 * (1.0 - νc)));
            }
        }

        /// <summary>積雪時の落石作用幅の鉛直方向の設計荷重</summary>
        public double SN_d
        {
            get
            {
                // SN_d = γs·Hs_d²/2·K·Ns, taking the unit weight, coefficient K and Ns from the
                // wall and the snow depth from the parent fence.
                double Hs_d = this.Hs_d;
                if (Hs_d.IsNull()) return Symerix.VmD.Empty;

                double γs = Wall.γs; // kN/m3
                if (γs.IsNull()) return Symerix.VmD.Empty;

                double K = Wall.K;
                if (K.IsNull()) return Symerix.VmD.Empty;

                double Ns = Wall.Ns;
                if (Ns.IsNull()) return Symerix.VmD.Empty;

                // dimension:m
                return PmWall.SN_d.Normalize(γs * Hs_d * Hs_d / 2.0 * K * Ns);
            }
        }

        /// <summary>積雪時の落石作用幅の鉛直方向の設計荷重(N)</summary>
        public double SQ_d
        {
            get
            {
                // SQ_d scales SN_d by a_d / (Ns·tan θs), with θs converted from degrees to
                // radians.
                double a_d = this.a_d;
                if (a_d.IsNull()) return Symerix.VmD.Empty;

                double Ns = Wall.Ns;
                if (Ns.IsNull()) return Symerix.VmD.Empty;

                double SN_d = this.SN_d;
                if (SN_d.IsNull()) return Symerix.VmD.Empty;

                double θs = Wall.θs;
                if (θs.IsNull()) return Symerix.VmD.Empty;

                return PmWall.SQ_d.Normalize(a_d / (Ns * DM.Tan(θs * DM.PI / 180.0)) * SN_d);
            }
        }

        /// <summary>積雪時の合力(N)</summary>
        public double R_d
        {
            get
            {
                // R_d is the length of the (SN_d, SQ_d) vector, and ξR_d below is its angle in
                // degrees measured from the SN_d direction.
                double SN_d = this.SN_d;
                if (SN_d.IsNull()) return Symerix.VmD.Empty;

                double SQ_d = this.SQ_d;
                if (SQ_d.IsNull()) return Symerix.VmD.Empty;

                return PmWall.R.Normalize(DM.Sqrt(SN_d * SN_d + SQ_d * SQ_d));
            }
        }

        /// <summary>積雪時の合力の角度(度)</summary>
        public double ξR_d
        {
            get
            {
                double SN_d = this.SN_d;
                if (SN_d.IsNull()) return Symerix.VmD.Empty;

                double SQ_d = this.SQ_d;
                if (SQ_d.IsNull()) return Symerix.VmD.Empty;

                return PmWall.ξR.Normalize(DM.Atan(SQ_d / SN_d) * 180.0 / DM.PI);
            }
        }

        /// <summary>鉛直方向の設計積雪荷重(N)</summary>
        double PVS_d
        {
            get
            {
                // The resultant R_d is projected onto the angle 90 − ξR_d − θs: the cosine gives
                // the vertical load here and the sine gives the horizontal load in PHS_d. These
                // two feed PVS and PHS when Enum柵作用積雪深 is 基礎天端より上.
                double R_d = this.R_d;
                if (R_d.IsNull()) return Symerix.VmD.Empty;

                double ξR_d = this.ξR_d;
                if (ξR_d.IsNull()) return Symerix.VmD.Empty;

                double θs = Wall.θs;
                if (θs.IsNull()) return Symerix.VmD.Empty;

                double A = 90.0 - ξR_d - θs;

                return PmWall.PVS.Normalize(R_d * DM.Cos(A * DM.PI / 180.0));
            }
        }

        /// <summary>水平方向の設計積雪荷重(N)</summary>
        double PHS_d
        {
            get
            {
                double R_d = this.R_d;
                if (R_d.IsNull()) return Symerix.VmD.Empty;

                double ξR_d = this.ξR_d;
                if (ξR_d.IsNull()) return Symerix.VmD.Empty;

                double θs = Wall.θs;
                if (θs.IsNull()) return Symerix.VmD.Empty;

                double A = 90.0 - ξR_d - θs;

                return PmWall.PVS.Normalize(R_d * DM.Sin(A * DM.PI / 180.0));
            }
        }

        /// <summary>
        /// Parent is set first, then Clear gives every input its PmFence initial value and builds
        /// the two 柵かぶり sub-models.
        /// </summary>
        public ModelFence(Counter parent)
        {
            Parent = parent;
            Clear();
        }

        public ModelFence Clone(Counter parent)
        {
            // The new instance starts cleared, and every stored input is then copied through its
            // setter. The two sub-models are cloned with the new fence as their owner, so the copy
            // does not share them with this one.
            ModelFence m = new ModelFence(parent);

            m.h = h;
            m.a = a;
            m.L = L;
            m.h2 = h2;
            m.e = e;
            m.ワイヤロープ部材 = (string)ワイヤロープ部材.Clone();
            m.T0 = T0;
            m.支柱部材 = (string)支柱部材.Clone();
            m.d = d;
            m.柵かぶり = 柵かぶり.Clone(m);
            m.積雪柵かぶり = 積雪柵かぶり.Clone(m);
            m.Enum柵作用積雪深 = Enum柵作用積雪深;
            m.Flg積雪防護柵検討 = Flg積雪防護柵検討;
            m.Flg積雪柵かぶり検討 = Flg積雪柵かぶり検討;
            m.σsa = σsa;
            m.h_d = h_d;
            m.z = z;
            m.n = n;
            m.許容積雪支柱応力 = 許容積雪支柱応力;
            m.許容積雪上弦応力 = 許容積雪上弦応力;

            return m;
        }

        /// <summary>
        /// Combines every stored input, the two sub-models included, in the same order Save writes
        /// them; derived properties are not part of the hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = h.GetHashCode();
            hash = (hash, a).GetHashCode();
            hash = (hash, L).GetHashCode();
            hash = (hash, h2).GetHashCode();
            hash = (hash, e).GetHashCode();
            hash = (hash, ワイヤロープ部材).GetHashCode();
            hash = (hash, T0).GetHashCode();
            hash = (hash, 支柱部材).GetHashCode();
            hash = (hash, d).GetHashCode();
            hash = (hash, 柵かぶり).GetHashCode();
            hash = (hash, 積雪柵かぶり).GetHashCode();
            hash = (hash, Enum柵作用積雪深).GetHashCode();
            hash = (hash, Flg積雪防護柵検討).GetHashCode();
            hash = (hash, Flg積雪柵かぶり検討).GetHashCode();
            hash = (hash, σsa).GetHashCode();
            hash = (hash, h_d).GetHashCode();
            hash = (hash, z).GetHashCode();
            hash = (hash, n).GetHashCode();
            hash = (hash, 許容積雪支柱応力).GetHashCode();
            hash = (hash, 許容積雪上弦応力).GetHashCode();
            return hash;
        }

        public bool CheckConsistency(string memo)
        {
            // Consistent only when the parent case's memo matches and both sub-models also report
            // consistency for the same memo.
            if (Parent.Case.Memo != memo) return false;
            if (!柵かぶり.CheckConsistency(memo)) return false;
            if (!積雪柵かぶり.CheckConsistency(memo)) return false;

            return true;
        }

        /// <summary>
        /// Resets every stored input to its PmFence initial value and replaces both sub-models with
        /// new ones, the ordinary one built with false and the snow one with true.
        /// </summary>
        public void Clear()
        {
            h = PmFence.h.Initial;
            a = PmFence.a.Initial;
            L = PmFence.L.Initial;
            h2 = PmFence.h2.Initial;
            e = PmFence.e.Initial;
            ワイヤロープ部材 = PmFence.ワイヤロープ部材.Initial;
            T0 = PmFence.T0.Initial;
            支柱部材 = PmFence.支柱部材.Initial;
            d = PmFence.d.Initial;
            柵かぶり = new Model.Model柵かぶり(this, false);
            積雪柵かぶり = new Model.Model柵かぶり(this, true);

            Enum柵作用積雪深 = PmFence.Enum柵作用積雪深.Initial;
            Flg積雪防護柵検討 = PmFence.Flg積雪防護柵検討.Initial;
            Flg積雪柵かぶり検討 = PmFence.Flg積雪柵かぶり検討.Initial;

            σsa = PmFence.σsa.Initial;
            h_d = PmFence.h_d.Initial;
            z = PmFence.z.Initial;
            n = PmFence.n.Initial;
            許容積雪支柱応力 = PmFence.許容積雪支柱応力.Initial;
            許容積雪上弦応力 = PmFence.許容積雪上弦応力.Initial;
        }

        /// <summary>
        /// The write order here is the file format: Load reads the same fields in the same order.
        /// The enum is written as an int and n as an Int32. Any field added here must also be added
        /// to Load, Clear, Clone and GetHashCode.
        /// </summary>
        public void Save(w bw)
        {
            bw.Write(h);
            bw.Write(a);
            bw.Write(L);
            bw.Write(h2);
            bw.Write(e);
            bw.Write(ワイヤロープ部材);
            bw.Write(T0);
            bw.Write(支柱部材);
            bw.Write(d);
            柵かぶり.Save(bw);
            積雪柵かぶり.Save(bw);

            bw.Write((int)Enum柵作用積雪深);
            bw.Write(Flg積雪防護柵検討);
            bw.Write(Flg積雪柵かぶり検討);

            bw.Write(σsa);
            bw.Write(h_d);
            bw.Write(z);
            bw.Write(n);
            bw.Write(許容積雪支柱応力);
            bw.Write(許容積雪上弦応力);
        }

        public void Load(r br, int ver)
        {
            // Clearing first rebuilds the sub-models, so their Load calls fill new objects; ver is
            // passed only to the sub-models, and this class reads a fixed layout.
            Clear();

            h = br.ReadDouble();
            a = br.ReadDouble();
            L = br.ReadDouble();
            h2 = br.ReadDouble();
            e = br.ReadDouble();
            ワイヤロープ部材 = br.ReadString();
            T0 = br.ReadDouble();
            支柱部材 = br.ReadString();
            d = br.ReadDouble();
            柵かぶり.Load(br, ver);
            積雪柵かぶり.Load(br, ver);

            // The int written by Save is cast back to the enum without a range check.
            Enum柵作用積雪深 = (E防護柵に作用する積雪深)br.ReadInt32();
            Flg積雪防護柵検討 = br.ReadBoolean();
            Flg積雪柵かぶり検討 = br.ReadBoolean();

            σsa = br.ReadDouble();
            h_d = br.ReadDouble();
            z = br.ReadDouble();
            n = br.ReadInt32();
            許容積雪支柱応力 = br.ReadDouble();
            許容積雪上弦応力 = br.ReadDouble();
        }

        /// <summary>
        /// Appends three rows to the cost's automatic list in a fixed order: rope and net
        /// installation by length, two end posts, and intermediate posts. CostUpdate防護柵工 relies on
        /// that order.
        /// </summary>
        public void CostCreate防護柵工(e cost)
        {
            PriceList p = cost.AutoList;

            PrRow c1 = new PrRow(EprRowKind.Item);
            c1.ClassName = "落石防護柵工";
            c1.TypeName = "ロープ・金網設置";
            c1.Unit = "m";
            // When h is Empty the row keeps no item name, is not written against the unit table,
            // and is still added, so the row count stays three.
            if (M.IsNotNull(h))
            {
                c1.ItemName = string.Format("柵高 {0:0.000}m", h);
                switch (cost.Condition.FenceType)
                {
                    case EfenceType.標準型:
                        c1.ItemName += " 標準型";
                        break;
                    case EfenceType.耐雪型:
                        c1.ItemName += " 耐雪型";
                        break;
                }
                c1.Number = cost.Length;
                c1.Write(Project.UnitTable);
            }
            p.Add(c1);

            PrRow c2 = new PrRow(EprRowKind.Item);
            c2.ClassName = "落石防護柵工";
            c2.TypeName = "端末支柱設置";
            c2.Number = 2;
            c2.Unit = "本";
            if (M.IsNotNull(h))
            {
                c2.ItemName = string.Format("柵高 {0:0.000}m", h);
                c2.Write(Project.UnitTable);
            }
            p.Add(c2);

            PrRow c3 = new PrRow(EprRowKind.Item);
            c3.ClassName = "落石防護柵工";
            c3.TypeName = "中間支柱設置";
            if (M.IsNotNull(a) && M.IsNotNull(cost.Length) && a > 0.0)
            {
                // Intermediate posts here are Floor(Length / a); e.g. Length = 20 and a = 3 give
                // 6. With no usable spacing the count is left as the row's default.
                c3.Number = DM.Floor(cost.Length / a);
            }
            c3.Unit = "本";
            if (M.IsNotNull(h))
            {
                c3.ItemName = string.Format("柵高 {0:0.000}m", h);
                c3.Write(Project.UnitTable);
            }
            p.Add(c3);
        }

        /// <summary>
        /// Reads the three rows created by CostCreate防護柵工, starting at index, and advances index
        /// past all three so the caller can continue with the next group.
        /// </summary>
        public void CostUpdate防護柵工(e cost, ref int index)
        {
            PrRow r;

            r = cost.AutoList[index++];
            if (M.IsNotNull(h)) r.Number = cost.Length;

            r = cost.AutoList[index++];
            // End posts are 2 for any positive length and 0 otherwise.
            r.Number = (cost.Length > 0.0) ? 2 : 0;

            r = cost.AutoList[index++];
            if (M.IsNotNull(a) && M.IsNotNull(cost.Length) && a > 0.0)
            {
                // Counts spacing intervals rounded up, adds one for the post count, then subtracts
                // the two end posts, with a floor of 0. Example: Length = 20 and a = 3 give
                // Ceiling(6.67) = 7, 7 + 1 − 2 = 6.
                var i0 = (int)(DM.Ceiling(cost.Length / a) + 1.0) - 2;
                r.Number = (i0 > 0) ? i0 : 0;
            }
        }
    }
}
