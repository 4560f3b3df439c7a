/*
---------------------------------------------------------------
		Counter
---------------------------------------------------------------
管理対象：各対策工
前提条件：StoneIds に入っている Id は Stones にある。
逆の場合は、StoneIds  StoneEnergys を StoneAry で
クリーニングしなければならない。
---------------------------------------------------------------
*/
using BraleLio;
using Symerix;
using System.Collections.Generic;
using System.IO;
using ElroRex.CtIgnore;
using ElroRex.CtWireA;
using ElroRex.CtWireR;
using ElroRex.DalviVex;
using ElroRex.CtCover;
using ElroRex.CtRemoval;
using ElroRex.CtPocket;
using ElroRex.CtPwall;
using ElroRex.CtFwall;
using ElroRex.CtSpecial;
using ElroRex.Estimate;
using ElroRex.CtFunder;

namespace ElroRex
{
    public class Counter:Icost
    {
        //----
        // 付随情報
        //----
        public Case Case { get; private set; }
        /// <summary>
        /// Reads through Case on every access, so Case must be assigned before anything touches
        /// Project, including the StoneEnergys construction in the constructor.
        /// </summary>
        public Project Project => Case.Project;

        /// <summary>
        /// Id has a private setter, so only the constructor and Load can change it; CopyBase and
        /// derived CopyFrom methods cannot carry an Id over.
        /// </summary>
        public int Id { get; private set; }

        public bool FlgUse { get; set; }

        public string Comment { get; set; }
        public string WorkNotes { get; set; }

        //---
        // 適用可能な落石ID
        //--
        public StoneIdAry StoneIds { get; private set; } = new StoneIdAry();
        //---
        // 対策エネルギー
        //---
        public StoneEnergyAry StoneEnergys { get; private set; }
        //--
        // 概算作業費用
        //--
        protected CostEstimate m_cost { get; set; } = new CostEstimate();
        //---
        // 標高
        //---
        private double m_Elevation;
        /// <summary>
        /// The setter passes every value through PmStone.Elevation.Normalize, so a read can differ
        /// from what was assigned; Beta, Mu, Theta_i and HorizontalDistance_i do the same with
        /// their PmEnergy ranges. Clear, Load and CopyBase all assign through these setters, so
        /// loaded and copied values are normalized again.
        /// </summary>
        public double Elevation
        {
            get { return m_Elevation; }
            set { m_Elevation = PmStone.Elevation.Normalize(value); }
        }
        //---
        // 吸収エネルギー
        //---
        private double m_Beta;
        public double Beta
        {
            get { return m_Beta; }
            set { m_Beta = PmEnergy.Beta.Normalize(value); }
        }

        public bool H40mLimit { get; set; }

        public bool FlgEnergyReductionByCollidion { get; set; }
        //--
        // 摩擦係数
        //--
        public bool FlgMuByStone { get; set; }
        private double m_Mu;
        public double Mu
        {
            get { return m_Mu; }
            set { m_Mu = PmEnergy.Mu.Normalize(value); }
        }
        //--
        // roll放出角
        //--
        public bool FlgThitaByStone { get; set; }
        //--
        // i番衝突位置の計算方法
        //--
        public EStoneEnergyInputMethod InputThitaMethod { get; set; }
        private double m_Theta_i;
        public double Theta_i
        {
            get { return m_Theta_i; }
            set { m_Theta_i = PmEnergy.Theta.Normalize(value); }
        }
        /// <summary>
        /// Initialized here as well as in Clear, so the field holds
        /// PmEnergy.HorizontalDistance.Initial even before the constructor body runs.
        /// </summary>
        private double m_horizontalDistance = PmEnergy.HorizontalDistance.Initial;
        public double HorizontalDistance_i
        {
            get { return m_horizontalDistance; }
            set {
                m_horizontalDistance = PmEnergy.HorizontalDistance.Normalize(value);
            }
        }
        //--
        // 処理対象とする落石
        //--
        protected Stone m_TargetStone = null;

        /// <summary>
        /// TargetStone and TargetEnergy hold whatever SetTargetStone last found. JudgeStone,
        /// CountJudge and createJudgeTable move them as a side effect, so after any judging call
        /// they point at the last stone judged, not at a stone the caller chose.
        /// </summary>
        public Stone TargetStone => m_TargetStone;

        protected StoneEnergy m_TargetEnergy = null;

        public StoneEnergy TargetEnergy => m_TargetEnergy;

        /// <summary>
        /// Drops the current target without touching the stone list or energies; H and θ then
        /// return their fixed fallback value.
        /// </summary>
        public void ClearTarget()
        {
            m_TargetStone = null;
            m_TargetEnergy = null;
        }

        //---
        // カウンタ初期化
        //---
        public Counter(int id, Case _case)
        {
            // Case is assigned first because the next line reads Project.Stones through Case.
            // Clear is virtual, so a derived override runs here before the derived constructor
            // body, and it cannot rely on fields that the derived constructor sets.
            Case = _case;
            Id = id;
            StoneEnergys = new StoneEnergyAry(Project.Stones, this);
            Clear();
        }
        /// <summary>
        /// Resets every scalar setting to its Pm default and empties StoneIds and the cost.
        /// StoneEnergys is not rebuilt here, so its entries survive a Clear. Load calls this first,
        /// so values that older file versions do not contain keep these defaults.
        /// </summary>
        public virtual void Clear()
        {
            FlgUse = true;
            Comment = string.Empty;
            WorkNotes = string.Empty;

            // 適用可能な落石ID
            StoneIds.Clear();
            // 概算作業費用
            m_cost.Clear();

            // 標高
            Elevation = PmStone.Elevation.Initial;
            // 吸収エネルギー
            Beta = PmEnergy.Beta.Initial;
            H40mLimit = PmEnergy.H40mLimit.Initial;
            FlgEnergyReductionByCollidion = PmEnergy.FlgEnergyResuctionByCollidion.Initial;
            // 摩擦係数
            FlgMuByStone = false;
            Mu = PmEnergy.Mu.Initial;
            // roll放出角
            FlgThitaByStone = false;
            InputThitaMethod = PmEnergy.InputMethod.Initial;
            Theta_i = PmEnergy.Theta.Initial;
            HorizontalDistance_i = PmEnergy.HorizontalDistance.Initial;

            // 処理対象とする落石
            m_TargetStone = null;
            m_TargetEnergy = null;

            UiSelectedStoneIdClear();
        }
        /// <summary>
        /// Returns the id of the first stone in StoneIds with the largest energy, skipping energies
        /// that VmD.IsNull reports as null. Because ties fail the e &lt;= eMax test, the earliest
        /// id wins: ids 3, 7, 9 with energies 30, 50, 50 give 7. If the list is empty or every
        /// energy is null, the result is -1.
        /// </summary>
        public int StoneIdMaxEnergy
        {
            get
            {
                double eMax = double.MinValue;
                int idMax = -1;
                int N = StoneIds.Length;
                for (int i = 0; i < N; i++)
                {
                    int id = StoneIds[i];
                    double e = StoneEnergys.GetByStoneId(id).Energy;
                    if (VmD.IsNull(e))
                        continue;
                    if (e <= eMax)
                        continue;
                    eMax = e;
                    idMax = id;
                }
                return idMax;
            }
        }
        public int UiSelectedStoneId { get; set; }
        /// <summary>
        /// Puts a fixed negative value into UiSelectedStoneId. UiSelectedStoneIdUpdate keeps this
        /// value only while StoneIds is empty.
        /// </summary>
        public void UiSelectedStoneIdClear()
        {
            UiSelectedStoneId = -2100000000;
        }
        /// <summary>
        /// Keeps the current selection while StoneIds.IsTaget accepts it. Otherwise it falls back
        /// to the first listed id, or clears the selection when the list is empty. For example, if
        /// the selected id is 12 and the list is now [4, 8], the selection becomes 4.
        /// </summary>
        public void UiSelectedStoneIdUpdate()
        {
            if (StoneIds.IsTaget(UiSelectedStoneId))
                return;
            if (StoneIds.Length <= 0)
            {
                UiSelectedStoneIdClear();
                return;
            }
            UiSelectedStoneId = StoneIds[0];
        }

        /// <summary>
        /// Reads from the current target energy, so it is only meaningful after a successful
        /// SetTargetStone. With no target it returns -1.71E+308, the same value Save writes into
        /// its placeholder slot; θ below behaves the same way with Theta.
        /// </summary>
        public double H
        {
            get
            {
                if (m_TargetEnergy == null)
                    return -1.71E+308;
                return m_TargetEnergy.H;
            }
        }
        public double θ
        {
            get
            {
                if (m_TargetEnergy == null)
                    return -1.71E+308;
                return m_TargetEnergy.Theta;
            }
        }

        /*
		--------------------------------------------------------
			施工性判定メソッド
		--------------------------------------------------------
		*/
        public EJudge JudgeStone(int stoneId)
        {
            /// 
            /// ２つの施工性判定に共通する判定
            /// 
            if (!FlgUse)
                return EJudge.Unnecessary;
            // Together with the FlgUse check above, a disabled counter, an empty list, or a stone
            // not in StoneIds (IdToIndex below 0) all yield Unnecessary before any subclass logic
            // runs.
            if (StoneIds.Length <= 0)
                return EJudge.Unnecessary;
            int i = StoneIds.IdToIndex(stoneId);
            if (i < 0)
                return EJudge.Unnecessary;


            /// 
            /// 各対策工別判定に固有の判定
            /// 
            EJudge judgePartOtherStone = JudgePartOtherStone;
            // When the stone-independent part is Impossible the method returns early, before
            // SetTargetStone, so in that case the current target is left unchanged. In the base
            // class JudgePartOtherStone is Impossible, so a plain Counter returns Impossible for
            // every listed stone.
            if (judgePartOtherStone == EJudge.Impossible)
                return judgePartOtherStone;

            /// 
            /// 各対策工が適用できる落石が正しく選択されているかの判定
            /// 
            SetTargetStone(stoneId);
            // GetJudgePartStone reads the target set on the line above, so these two calls must
            // stay in this order. Judge.Counter then merges the per-stone and stone-independent
            // results.
            EJudge judgePartStone = GetJudgePartStone();

            return Judge.Counter(judgePartStone, judgePartOtherStone);
        }

        /// <summary>
        /// Judges every listed stone and tallies the results. Good and Unnecessary count as good,
        /// while NoGood and Impossible count as no-good; any other EJudge value is left out of both
        /// counts. For example, results Good, Impossible, Unnecessary give (2, 1). The judging
        /// moves TargetStone and TargetEnergy to the last stone in the list.
        /// </summary>
        public (int,int) CountJudge()
        {
            int N = StoneIds.Length;
            int nGood = 0;
            int nNoGood = 0;
            for (int i=0;i<N;i++)
            {
                int stoneId = StoneIds[i];
                EJudge judge = JudgeStone(stoneId);
                switch (judge)
                {
                    case EJudge.Good:
                        nGood++;
                        break;
                    case EJudge.NoGood:
                        nNoGood++;
                        break;
                    case EJudge.Impossible:
                        nNoGood++;
                        break;
                    case EJudge.Unnecessary:
                        nGood++;
                        break;
                }
            }
            return (nGood, nNoGood);
        }

        /// <summary>
        /// Builds a StoneClass from the ids of the highest-energy stones and the heaviest stones
        /// among this counter's StoneIds. With an empty StoneIds, both lists are empty.
        /// </summary>
        public StoneClass GetStoneClass()
        {
            List<int> maxEnergyStoneIds = GetMaxEnergyStoneIds();
            List<int> maxWeightStoneIds = GetMaxWeightStoneIds();
            return new StoneClass(maxEnergyStoneIds, maxWeightStoneIds);
        }

        private List<int> GetMaxEnergyStoneIds()
        {
            List<int> list = new List<int>();
            // Only the pocket net, the two fence types and 特殊工法 collect highest-energy stones.
            // Every other type listed here returns an empty list, and any type not listed at all
            // also returns the empty list after the switch.
            switch (this.Type)
            {
                case ECounterType.掛工アンカ:
                case ECounterType.掛工ボルト:
                case ECounterType.覆式落石防護網工:
                case ECounterType.ロープ伏工:
                case ECounterType.除去工:
                case ECounterType.無視:
                case ECounterType.落石防護擁壁:
                case ECounterType.未設定:
                    return list;

                case ECounterType.ポケット式防護網:
                case ECounterType.落石防護柵擁壁:
                case ECounterType.落石防護柵土中:
                case ECounterType.特殊工法:
                    // First pass: find the largest energy, skipping missing StoneEnergy entries
                    // and null energies. If nothing qualifies, eMax stays at double.MinValue.
                    double eMax = double.MinValue;
                    int n = StoneIds.Length;
                    for (int i = 0; i < n; i++)
                    {
                        int stoneId = StoneIds[i];
                        StoneEnergy se = StoneEnergys.GetByStoneId(stoneId);
                        if (se == null)
                            continue;
                        double e = se.Energy;
                        if (VmD.IsNull(e))
                            continue;
                        if (e <= eMax)
                            continue;
                        eMax = e;
                    }
                    // Second pass: collect every id whose energy equals the maximum, so ties are
                    // all kept. Ids 3, 7, 9 with energies 30, 50, 50 give [7, 9]. When the first
                    // pass found nothing, every entry is skipped again and the list stays empty.
                    for (int i = 0; i < n; i++)
                    {
                        int stoneId = StoneIds[i];
                        StoneEnergy se = StoneEnergys.GetByStoneId(stoneId);
                        if (se == null)
                            continue;
                        double e = se.Energy;
                        if (VmD.IsNull(e))
                            continue;
                        if (e < eMax)
                            continue;
                        list.Add(stoneId);
                    }
                    break;
            }
            return list;
        }
        /// <summary>
        /// Uses the same two-pass scheme as the energy version, but on Stone.Weight looked up in
        /// the project's stones, and for every counter type. Ids missing from Project.Stones or
        /// with null weight are skipped, and all stones tied at the largest weight are returned.
        /// </summary>
        private List<int> GetMaxWeightStoneIds()
        {
            List<int> list = new List<int>();
            StoneAry stones = this.Case.Project.Stones;
            double wMax = double.MinValue;
            int n = StoneIds.Length;
            for(int i=0;i<n;i++)
            {
                int stoneId = StoneIds[i];
                Stone stone = stones.GetById(stoneId);
                if (stone == null)
                    continue;
                double w = stone.Weight;
                if (VmD.IsNull(w))
                    continue;
                if (w <= wMax)
                    continue;
                wMax = w;
            }
            for (int i = 0; i < n; i++)
            {
                int stoneId = StoneIds[i];
                Stone stone = stones.GetById(stoneId);
                if (stone == null)
                    continue;
                double w = stone.Weight;
                if (VmD.IsNull(w))
                    continue;
                if (w < wMax)
                    continue;
                list.Add(stoneId);
            }
            return list;
        }

        /// <summary>
        /// Returns one judgement per position in StoneIds, in list order. If the counter is unused,
        /// every slot is Unnecessary; if the stone-independent part is Impossible, every slot is
        /// Impossible. Otherwise each stone is targeted and judged in turn, which leaves the target
        /// on the last stone. No IdToIndex check is needed because the ids come from StoneIds
        /// itself.
        /// </summary>
        private EJudge[] createJudgeTable()
        {
            EJudge[] a = new EJudge[StoneIds.Length];
            if (!FlgUse)
            {
                for (int i = 0; i < StoneIds.Length; i++)//全部<-配置可能ともしない
                    a[i] = EJudge.Unnecessary;
                return a;
            }
            EJudge judgePartOtherStone = JudgePartOtherStone;
            if (judgePartOtherStone == EJudge.Impossible)
            {
                for (int i = 0; i < StoneIds.Length; i++)//全部<-当てはまらないで
                    a[i] = EJudge.Impossible;
                return a;
            }
            for (int i = 0; i < StoneIds.Length; i++)//個別で判断する
            {
                int stoneId = StoneIds[i];
                SetTargetStone(stoneId);
                EJudge judgePartStone = GetJudgePartStone();
                a[i] = Judge.Counter(judgePartStone, judgePartOtherStone);
            }
            return a;
        }
        /// <summary>
        /// Brings StoneIds in line with Project.Stones. Only when flgRemove is set are StoneEnergys
        /// cleaned against the updated id list, so without it energies for dropped stones remain.
        /// </summary>
        public virtual void StoneUpdate(bool flgRemove = false)
        {
            StoneIds.StoneUpdate(Project.Stones);
            if (flgRemove)
                StoneEnergys.Cleaning(StoneIds);
        }
        /// <summary>
        /// Both targets are nulled first, so a failed lookup never leaves a stale partner from an
        /// earlier stone. Returns true only when the stone and its energy entry were both found;
        /// one of the two may still be non-null when it returns false.
        /// </summary>
        public virtual bool SetTargetStone(int stoneId)
        {
            m_TargetStone = null;
            m_TargetEnergy = null;
            m_TargetStone = Project.Stones.GetById(stoneId);
            m_TargetEnergy = StoneEnergys.GetByStoneId(stoneId);
            return (m_TargetStone != null) && (m_TargetEnergy != null);
        }

        /*
		--------------------------------------------------------
			セーブ＆ロード
		--------------------------------------------------------
		*/
        public virtual void Save(BinaryWriter bw)
        {
            // The type code is written first, but Counter.Load does not read it: CounterAry.Load
            // consumes it to pick the subclass. Everything after it must stay in the exact order
            // Load reads it.
            bw.Write((int)this.Type);
            bw.Write(Id);
            bw.Write(FlgUse);
            bw.Write(Comment);
            bw.Write(WorkNotes);
            StoneIds.Save(bw);
            m_cost.Save(bw);

            bw.Write(Elevation);
            // A fixed double is written ahead of Beta to fill a slot in the file layout. Load
            // reads the same slot into a local and leaves the object's state untouched.
            double beta = -1.71E+308;
            bw.Write(beta);
            bw.Write(Beta);
            bw.Write(H40mLimit);
            bw.Write(FlgEnergyReductionByCollidion);
            StoneEnergys.Save(bw);
            bw.Write(FlgMuByStone);
            bw.Write(Mu);
            bw.Write(FlgThitaByStone);
            // Written as the enum's integer value. Load maps only 0 and 1 back to 水平距離 and 角度, and
            // anything else to 未設定, so those two enum values must keep these integers.
            bw.Write((int)InputThitaMethod);
            bw.Write(Theta_i);
            bw.Write(HorizontalDistance_i);
        }
        public virtual void Load(BinaryReader br, int ver)
        {
            // Clear runs first so fields absent from older versions keep their defaults, and so
            // StoneIds and the cost start empty before their own Load calls.
            Clear();

            // Reading starts at Id because the caller has already consumed the type code that Save
            // put first.
            Id = br.ReadInt32();
            FlgUse = br.ReadBoolean();
            Comment = br.ReadString();
            // WorkNotes exists only from version 2 on; older streams go straight to StoneIds and
            // keep the empty string set by Clear.
            if (ver >= 2)
                WorkNotes = br.ReadString();
            StoneIds.Load(br, ver);
            m_cost.Load(br, ver);

            Elevation = br.ReadDouble();
            // Reads the placeholder slot that Save fills before Beta, so the reads stay aligned
            // with the writes.
            double beta = br.ReadDouble();
            Beta = br.ReadDouble();
            H40mLimit = br.ReadBoolean();
            FlgEnergyReductionByCollidion = br.ReadBoolean();
            StoneEnergys.Load(br, ver); //< -------------- 落石エネルギー
            FlgMuByStone = br.ReadBoolean();
            Mu = br.ReadDouble();
            FlgThitaByStone = br.ReadBoolean();
            int i = br.ReadInt32();
            switch (i)
            {
                case 0:
                    InputThitaMethod = EStoneEnergyInputMethod.水平距離;
                    break;
                case 1:
                    InputThitaMethod = EStoneEnergyInputMethod.角度;
                    break;
                default:
                    InputThitaMethod = EStoneEnergyInputMethod.未設定;
                    break;
            }
            Theta_i = br.ReadDouble();
            HorizontalDistance_i = br.ReadDouble();
        }
        /// <summary>
        /// ハッシュコード計算
        /// ver.5.3.6 StoneEnergys追加
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Mixes each field into a running value through tuple hashing, starting from a fixed
            // seed. The result depends on the order of these lines, and StoneIds and m_cost
            // contribute through their own GetHashCode.
            int x = -272294585;
            x = (x, FlgUse).GetHashCode();
            x = (x, Comment).GetHashCode();
            x = (x, WorkNotes).GetHashCode();
            x = (x, StoneIds).GetHashCode();
            x = (x, m_cost).GetHashCode();
            // For the wire, cover, rope, removal and ignore types, the energy settings and
            // StoneEnergys are left out. Changing them on those types therefore does not change
            // the hash. Every other type, including 未設定, mixes all of them in.
            switch (this.Type)
            {
                case ECounterType.掛工アンカ:
                case ECounterType.掛工ボルト:
                case ECounterType.覆式落石防護網工:
                case ECounterType.ロープ伏工:
                case ECounterType.除去工:
                case ECounterType.無視:
                    break;
                default:
                    x = (x, StoneEnergys).GetHashCode();
                    x = (x, Elevation).GetHashCode();
                    x = (x, Beta).GetHashCode();
                    x = (x, H40mLimit).GetHashCode();
                    x = (x, FlgEnergyReductionByCollidion).GetHashCode();
                    x = (x, FlgMuByStone).GetHashCode();
                    x = (x, Mu).GetHashCode();
                    x = (x, FlgThitaByStone).GetHashCode();
                    x = (x, InputThitaMethod).GetHashCode();
                    x = (x, Theta_i).GetHashCode();
                    x = (x, HorizontalDistance_i).GetHashCode();
                    break;
            }
            return x;
        }
        //---------------------------
        // ver.5.3.6 まで入力してある降下角θをやめて落石位置に依存して決める方法に変更したので、
        // StoneEnergy->Theta依存の設計は間違いであることが分かった。
        // そこで、降下角θの求め方はやめて、Counter->Theta_iを通常各落石から流用する形にし、
        // StoneEnergy->Theta をやめて、
        // 自由入力にしたい場合は、FlgThitaByStone=false にする方針に変更する。
        //---------------------------
        public void CopyBase(Counter fm)
        {
            // Copies the shared settings from fm into this counter. Id and Case stay this
            // counter's own, and the target is reset rather than copied.
            FlgUse = fm.FlgUse;
            Comment = (string)fm.Comment.Clone();
            WorkNotes = (string)fm.WorkNotes.Clone();
            // StoneIds and the cost are cloned so the two counters do not share lists.
            // StoneEnergys is cloned with this counter passed as its owner.
            StoneIds = (StoneIdAry)fm.StoneIds.Clone();
            StoneEnergys = fm.StoneEnergys.Clone(this);
            m_cost = (CostEstimate)fm.m_cost.Clone();
            Elevation = fm.Elevation;
            Beta = fm.Beta;
            H40mLimit = fm.H40mLimit;
            FlgEnergyReductionByCollidion = fm.FlgEnergyReductionByCollidion;
            m_TargetStone = null;
            m_TargetEnergy = null;
            FlgMuByStone = fm.FlgMuByStone;
            Mu = fm.Mu;
            FlgThitaByStone = fm.FlgThitaByStone;
            InputThitaMethod = fm.InputThitaMethod;
            Theta_i = fm.Theta_i;
            HorizontalDistance_i = fm.HorizontalDistance_i;
        }

        #region 対策工種類判別

        /// <summary>
        /// The base class reports 未設定 for class and type. Save, GetHashCode, GetMaxEnergyStoneIds
        /// and CounterAry's factory and cloning all branch on Type, so every subclass must override
        /// it.
        /// </summary>
        public virtual ECounterClass Class => ECounterClass.未設定;
        public virtual ECounterType Type => ECounterType.未設定;

        public virtual string GetTypeName()
        {
            return "未設定";
        }

        public virtual string TypeNameShort => "未設定";
        /// <summary>
        /// Appends the comment in parentheses when it fits. If the comment is empty, or the short
        /// name plus two characters already reaches len, the bare name is returned. Otherwise the
        /// text is cut to len characters before ")" is added. For example, name "ABC", comment
        /// "hello" and len 6 give "ABC(he)", which is seven characters.
        /// </summary>
        public virtual string TypeNameShortWithComment(int len)
        {
            string ss = this.TypeNameShort;
            if (this.Comment.Length <= 0)
                return ss;
            if (ss.Length + 2 >= len)// + 2 は (,) の分
                return ss;
            ss = ss + "(" + this.Comment;
            if (ss.Length > len)
                ss = ss.Substring(0, len - 0);
            ss = ss + ")";
            return ss;
        }

        public virtual EBookout Bookout => EBookout.None; //帳票出力対象の判定

        /// <summary>
        /// Base defaults: not printable, and a stone part of Impossible. Subclasses override these
        /// hooks to enable reports and the per-stone judgement.
        /// </summary>
        public virtual ECalcbook IsCalcbookAble(int stoneId)
        {
            return ECalcbook.不_未設定;
        }
        protected virtual EJudge GetJudgePartStone()
        {
            return EJudge.Impossible;
        }
        /// <summary>
        /// Read once per judgement pass and not per stone, so an override should not depend on the
        /// current target stone.
        /// </summary>
        protected virtual EJudge JudgePartOtherStone => EJudge.Impossible;//継承先でVirtualにすることで各々のメソッドを呼び出せる・・・

        //----
        // 対策工の種類
        //----
        public virtual void CreateCalcbook(string path, uint bookOption, StoneClass sc)
        {
            // The report, list-output and consistency methods throw in the base class. Each
            // concrete type must override them before CounterAry.CheckConsistency or report
            // generation reaches it.
            throw new System.NotImplementedException("Counter.CreateCalcbook:未実装");
        }
        public virtual void 計算一覧出力(Docx docx,StoneClass sc)
        {
            throw new System.NotImplementedException("Counter.CreateCalcbook:未実装");
        }
        public virtual bool CheckConsistency(string memo)
        {
            throw new System.NotImplementedException("Counter.CheckConsistency:未実装");
        }
        public virtual bool CheckEstimateWarning => false;
        public ECounterType GetCounterType()
        {
            return this.Type;
        }
         
        #endregion

        #region 概算作業費用
        public virtual void CostCreate()
        {
            throw new System.NotImplementedException("Counter.CostCreate:未実装");
        }
        public virtual void CostUpdate()
        {
            throw new System.NotImplementedException("Counter.CostUpdate:未実装");
        }
        //--
        // アクセサ
        //--
        public CostEstimate GetCost()
        {
            return m_cost;
        }
        //-----
        // プログラム移行に伴い、未設定があるためついてきた変数
        // 不適合のための記述
        //-----
        public virtual void FirstCostCreate()
        {
            // Builds the cost only when m_cost does not yet report itself valid, so an existing
            // estimate is kept. CostCreate throws in the base class, so this relies on a subclass
            // override.
            if (m_cost.IsValid())
                return;
            CostCreate();
        }
        #endregion
    }

    //***********************************************
    //		対策工を管理するクラス
    //***********************************************
    public class CounterAry:List<Counter>
    {
        //---
        // カウンタ情報
        //---
        private int m_counterId { get; set; }

        /// <summary>
        /// Every counter that NewCounter creates receives this Case, so all counters in the list
        /// share it.
        /// </summary>
        public Case Case { get; private set; }

        //--
        // 選択中の対策工が一つでもある時は0以上の値が入る。
        // -1は一つもないことを意味する。
        //--
        private int m_selectedIndex;
        /// <summary>
        /// The getter repairs the stored index and writes the result back. A negative index becomes
        /// 0 once the list has items, and an index past the end becomes Count - 1. With 3 items and
        /// a stored 5 it returns 2; with an empty list it returns -1.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                if (m_selectedIndex < 0)
                {
                    if (Count > 0)
                        m_selectedIndex = 0;
                }
                if (m_selectedIndex >= Count)
                    m_selectedIndex = this.Count - 1;
                return m_selectedIndex;
            }
            set => m_selectedIndex = value;
        }

        /// <summary>
        /// Returns null only when the repaired index is negative, that is, when the list is empty.
        /// </summary>
        public Counter ActiveCounter
        {
            get
            {
                if (SelectedIndex < 0)
                    return null;
                return this[SelectedIndex];
            }
        }

        //-- 上限数
        public const int MAX_NUMBER = 16;

        /// <summary>
        /// Clear runs before Case is set; it touches only the list, the selection and the id
        /// counter, so the order is harmless.
        /// </summary>
        public CounterAry(Case _case)
        {
            Clear();
            Case = _case;
        }
        /// <summary>
        /// Hides List.Clear with new, so a caller holding this as List&lt;Counter&gt; gets only the
        /// base clear, without the selection and id counter reset.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            SelectedIndex = -1;
            m_counterId = 0;
        }
        public override int GetHashCode()
        {
            int x = -272294585;
            foreach (Counter cnt in this)
                x = (x, cnt).GetHashCode();
            return x;
        }

        /// <summary>
        /// Builds a fresh list for _case and starts its id counter at this list's value. Each
        /// counter is recreated with AddNewCounter and then filled by the subclass CopyFrom.
        /// Because Id cannot be set from outside, the copies get fresh ids from the copied counter
        /// onward rather than the source ids. Counters of type 未設定 are skipped.
        /// </summary>
        public object Clone(Case _case)
        {
            CounterAry a = new CounterAry(_case);
            a.m_counterId = m_counterId;
            foreach (Counter source in this)
            {
                switch (source.Type)
                {
                    case ECounterType.掛工アンカ:
                        ModelWireA modelWireA = (ModelWireA)a.AddNewCounter(ECounterType.掛工アンカ);
                        modelWireA.CopyFrom((ModelWireA)source);
                        break;
                    case ECounterType.掛工ボルト:
                        ModelWireR modelWireR = (ModelWireR)a.AddNewCounter(ECounterType.掛工ボルト); 
                        modelWireR.CopyFrom((ModelWireR)source);
                        break;
                    case ECounterType.ロープ伏工:
                        ModelFusetsk modelFusetsk = (ModelFusetsk)a.AddNewCounter(ECounterType.ロープ伏工); 
                        modelFusetsk.CopyFrom((ModelFusetsk)source);
                        break;
                    case ECounterType.覆式落石防護網工:
                        ModelCover modelCover = (ModelCover)a.AddNewCounter(ECounterType.覆式落石防護網工);
                        modelCover.CopyFrom((ModelCover)source);
                        break;
                    case ECounterType.ポケット式防護網:
                        ModelPocket modelPocket = (ModelPocket)a.AddNewCounter(ECounterType.ポケット式防護網);
                        modelPocket.CopyFrom((ModelPocket)source);
                        break;
                    case ECounterType.落石防護柵土中:
                        ModelFunder modelFunder = (ModelFunder)a.AddNewCounter(ECounterType.落石防護柵土中);
                        modelFunder.CopyFrom((ModelFunder)source);
                        break;
                    case ECounterType.落石防護擁壁:
                        ModelPwall modelPwall = (ModelPwall)a.AddNewCounter(ECounterType.落石防護擁壁);
                        modelPwall.CopyFrom((ModelPwall)source);
                        break;
                    case ECounterType.落石防護柵擁壁:
                        ModelFwall modelFwall = (ModelFwall)a.AddNewCounter(ECounterType.落石防護柵擁壁);
                        modelFwall.CopyFrom((ModelFwall)source);
                        break;
                    case ECounterType.除去工:
                        ModelRemoval modelRemoval = (ModelRemoval)a.AddNewCounter(ECounterType.除去工);
                        modelRemoval.CopyFrom((ModelRemoval)source);
                        break;
                    case ECounterType.無視:
                        ModelIgnore modelIgnore = (ModelIgnore)a.AddNewCounter(ECounterType.無視);
                        modelIgnore.CopyFrom((ModelIgnore)source);
                        break;
                    case ECounterType.特殊工法:
                        ModelSpecial modelSpecial = (ModelSpecial)a.AddNewCounter(ECounterType.特殊工法);
                        modelSpecial.CopyFrom((ModelSpecial)source);
                        break;
                    default:
                        break;
                }
            }
            return a;
        }
        /// <summary>
        /// Appends one new counter of source's type to this list and copies source into it. The new
        /// counter takes the next id from this list; an unset type adds nothing.
        /// </summary>
        public void CopyFrom(Counter source)
        {
            switch (source.Type)
            {
                case ECounterType.無視:
                    ModelIgnore modelIgnore = (ModelIgnore)this.AddNewCounter(ECounterType.無視); modelIgnore.CopyFrom((ModelIgnore)source);
                    break;
                case ECounterType.掛工アンカ:
                    ModelWireA modelWireA = (ModelWireA)this.AddNewCounter(ECounterType.掛工アンカ); modelWireA.CopyFrom((ModelWireA)source);
                    break;
                case ECounterType.掛工ボルト:
                    ModelWireR modelWireR = (ModelWireR)this.AddNewCounter(ECounterType.掛工ボルト); modelWireR.CopyFrom((ModelWireR)source);
                    break;
                case ECounterType.ロープ伏工:
                    ModelFusetsk modelFusetsk = (ModelFusetsk)this.AddNewCounter(ECounterType.ロープ伏工); modelFusetsk.CopyFrom((ModelFusetsk)source);
                    break;
                case ECounterType.覆式落石防護網工:
                    ModelCover modelCover = (ModelCover)this.AddNewCounter(ECounterType.覆式落石防護網工); modelCover.CopyFrom((ModelCover)source);
                    break;
                case ECounterType.除去工:
                    ModelRemoval modelRemoval = (ModelRemoval)this.AddNewCounter(ECounterType.除去工); modelRemoval.CopyFrom((ModelRemoval)source);
                    break;
                case ECounterType.ポケット式防護網:
                    ModelPocket modelPocket = (ModelPocket)this.AddNewCounter(ECounterType.ポケット式防護網); modelPocket.CopyFrom((ModelPocket)source);
                    break;
                case ECounterType.落石防護擁壁:
                    ModelPwall modelPwall = (ModelPwall)this.AddNewCounter(ECounterType.落石防護擁壁); modelPwall.CopyFrom((ModelPwall)source);
                    break;
                case ECounterType.落石防護柵擁壁:
                    ModelFwall modelFwall = (ModelFwall)this.AddNewCounter(ECounterType.落石防護柵擁壁); modelFwall.CopyFrom((ModelFwall)source);
                    break;
                case ECounterType.落石防護柵土中:
                    ModelFunder modelFunder = (ModelFunder)this.AddNewCounter(ECounterType.落石防護柵土中); modelFunder.CopyFrom((ModelFunder)source);
                    break;
                case ECounterType.特殊工法:
                    ModelSpecial modelSpecial = (ModelSpecial)this.AddNewCounter(ECounterType.特殊工法); modelSpecial.CopyFrom((ModelSpecial)source);
                    break;
                case ECounterType.未設定:
                default:
                    break;
            }
        }
        /// <summary>
        /// Passes the flag on to each counter; when true, each one also cleans its StoneEnergys
        /// against its updated ids.
        /// </summary>
        public void StoneUpdate(bool flgErace = false)
        {
            foreach (Counter cnt in this)
                cnt.StoneUpdate(flgErace);
        }

        /// <summary>
        /// The int.MinValue default means the next id is drawn from m_counterId, which is then
        /// advanced. Any other id is used as given and leaves the counter alone; Load passes -1 and
        /// then overwrites it with the saved Id. Only creates the counter, without adding it.
        /// </summary>
        public Counter NewCounter(ECounterType tp, int id = int.MinValue)
        {
            if (id == int.MinValue)
                id = m_counterId++;
            Counter a = null;
            switch (tp)
            {
                case ECounterType.無視:
                    a = new ModelIgnore(id, Case);
                    break;
                case ECounterType.掛工アンカ:
                    a = new ModelWireA(id, Case);
                    break;
                case ECounterType.掛工ボルト:
                    a = new ModelWireR(id, Case);
                    break;
                case ECounterType.ロープ伏工:
                    a = new ModelFusetsk(id, Case);
                    break;
                case ECounterType.覆式落石防護網工:
                    a = new ModelCover(id, Case);
                    break;
                case ECounterType.除去工:
                    a = new ModelRemoval(id, Case);
                    break;
                case ECounterType.ポケット式防護網:
                    a = new ModelPocket(id, Case);
                    break;
                case ECounterType.落石防護擁壁:
                    a = new ModelPwall(id, Case);
                    break;
                case ECounterType.落石防護柵擁壁:
                    a = new ModelFwall(id, Case);
                    break;
                case ECounterType.落石防護柵土中:
                    a = new ModelFunder(id, Case);
                    break;
                case ECounterType.特殊工法:
                    a = new ModelSpecial(id, Case);
                    break;
                // An unset or unknown type throws here, so Load stops on a type code it cannot
                // map.
                default:
                    throw new System.Exception("CounterAry.NewCounter:未知の対策工種類");
            }
            return a;
        }
        /// <summary>
        /// Adds at the end without changing the selection or checking MAX_NUMBER.
        /// </summary>
        public Counter AddNewCounter(ECounterType tp)
        {
            Counter law = NewCounter(tp);
            Add(law);
            return law;
        }

        /// <summary>
        /// Swaps the selected counter with the one before it and moves the index with it, so the
        /// same counter stays selected. With index 2, items 1 and 2 swap and the index becomes 1.
        /// It uses the raw field, not the repaired SelectedIndex, and does nothing at index 0 or
        /// below.
        /// </summary>
        public void Up()
        {
            if (m_selectedIndex <= 0)
                return;
            Counter law1 = this[m_selectedIndex - 1];
            this[m_selectedIndex - 1] = this[m_selectedIndex];
            this[m_selectedIndex] = law1;
            m_selectedIndex--;
        }
        /// <summary>
        /// Mirror of Up: swaps with the next counter and does nothing when the selection is already
        /// last.
        /// </summary>
        public void Down()
        {
            if (m_selectedIndex >= this.Count - 1)
                return;
            Counter law1 = this[m_selectedIndex + 1];
            this[m_selectedIndex + 1] = this[m_selectedIndex];
            this[m_selectedIndex] = law1;
            m_selectedIndex++;
        }
        /// <summary>
        /// First requires Case.Memo to equal memo, then asks each counter in order and stops at the
        /// first failure. Since the base Counter throws, every element must be a subclass that
        /// overrides it.
        /// </summary>
        public bool CheckConsistency(string memo)
        {
            if (Case.Memo != memo)
                return false;
            foreach (Counter cnt in this)
            {
                if (!cnt.CheckConsistency(memo))
                    return false;
            }
            return true;
        }
        //---
        // 対策工を Id で指定して検索
        //---
        public Counter GetAtId(int id)
        {
            // Linear scan that returns the first counter with a matching Id, or null if none
            // matches.
            foreach (Counter cnt in this)
            {
                if (cnt.Id == id)
                    return cnt;
            }
            return null;
        }
        /// <summary>
        /// Combines the judgements of every used counter that targets the stone, starting from
        /// Impossible. Judge.StoneIf updates fmin by reference and returns true to stop early. With
        /// no matching counters the result stays Impossible.
        /// </summary>
        public EJudge JudgeByStoneId(int stoneId)
        {
            EJudge fmin = EJudge.Impossible;
            foreach (Counter cnt in this)
            {
                if (!cnt.FlgUse)
                    continue;
                if (!cnt.StoneIds.IsTaget(stoneId))
                    continue;
                if (Judge.StoneIf(ref fmin, cnt.JudgeStone(stoneId)))
                    return fmin;
            }
            return fmin;
        }
        public EJudgeForView JudgeByStoneIdForView(int stoneId)
        {
            // Impossible passes through, while Unnecessary and NoGood both show as NoGood. Only a
            // stone that gets through this check is tested for removal or ignore.
            EJudge ej = JudgeByStoneId(stoneId);
            switch(ej)
            {
                case EJudge.Impossible:
                    return EJudgeForView.Impossible;

                case EJudge.Unnecessary:
                case EJudge.NoGood:
                    return EJudgeForView.NoGood;
            }
            // Removal is checked before ignore, so a stone targeted by both a used removal counter
            // and a used ignore counter shows as Remove.
            foreach (Counter cnt in this)
            {
                if (!cnt.FlgUse)
                    continue;
                if (cnt.Type != ECounterType.除去工)
                    continue;
                if (cnt.StoneIds.IsTaget(stoneId))
                    return EJudgeForView.Remove;
            }
            foreach (Counter cnt in this)
            {
                if (!cnt.FlgUse)
                    continue;
                if (cnt.Type != ECounterType.無視)
                    continue;
                if (cnt.StoneIds.IsTaget(stoneId))
                    return EJudgeForView.Ignore;
            }
            return EJudgeForView.Good;
        }

        //---
        // ver.5.3.5 @2019/09/27 帳票出力項目にこの項目が必要となったので追記した。
        //---
        public int CountValidCounter
        {
            get
            {
                // Counts only counters with FlgUse set; disabled counters stay in the list but are
                // not counted.
                int nOfValidCoutners = 0;
                foreach(Counter cnt in this)
                {
                    if (cnt.FlgUse)
                        nOfValidCoutners++;
                }
                return nOfValidCoutners;
            }
        }

        //--
        // セーブ＆ロード
        //--
        public virtual void Save(BinaryWriter bw)
        {
            // Writes the id counter, the count, each counter (each starting with its own type
            // code) and then the repaired SelectedIndex. Load reads these back in the same order.
            bw.Write(m_counterId);
            bw.Write(Count);
            foreach (Counter cnt in this)
                cnt.Save(bw);
            bw.Write(SelectedIndex);
        }
        public virtual void Load(BinaryReader br, int ver)
        {
            // Restores the id counter first, so ids drawn after loading continue past the saved
            // ones.
            m_counterId = br.ReadInt32();
            int n = br.ReadInt32();
            for (int i = 0; i < n; i++)
            {
                ECounterType tp = (ECounterType)br.ReadInt32();
                // Each counter's type code is read here before its own Load, which expects the
                // stream to start at Id. Loaded counters are appended to whatever the list already
                // holds.
                Counter law = NewCounter(tp, -1);
                law.Load(br, ver);
                Add(law);
            }
            // Stored as read; the SelectedIndex getter clamps it to the list on its next read.
            SelectedIndex = br.ReadInt32();
        }
    }
}
