/*
 * Models a ロープ伏工 work attached to a case, in either a rope-net or a plus-net variant chosen by
 * EnumFuseType. The normalized design inputs flow into a CalcRnet or CalcPlus object for per-stone
 * judgement and calculation books, and into an AreaRnet or AreaPlus object whose counts drive the
 * cost rows built by the CostCreate methods. Kind, derived from EnumFuseType, picks the branch in
 * each of these paths and throws for an unlisted type. Clear, CopyFrom, Save, Load and GetHashCode
 * keep the stored state together, and Save and Load must agree on one field order.
 */
using System;
using System.IO;
using Symerix;
using BraleLio;
using SeltaTro;
using ElroRex.DalviVex.Rnet;
using ElroRex.DalviVex.Plus;

namespace ElroRex.DalviVex
{
    // **********************************************************************************
    //                                                            ModelFusetsk
    // **********************************************************************************
    /// <summary> 防護工 ロープ伏工 リモデル </summary>
    public class ModelFusetsk : ElroRex.Counter
    {
        #region private 変数.型
        /// <summary>
        /// These three backing fields are public, so assigning them directly skips the PmFusetsk
        /// normalization that the μ, τ and τa properties apply; go through the properties to keep
        /// values in range.
        /// </summary>
        public double m_μ;         /// <summary>摩擦係数 [-]</summary>
        public double m_τ;         /// <summary>作用力係数 [-]</summary>
        public double m_τa;        /// <summary>作用力係数 [-]</summary>
        /// <summary>
        /// Block counts in the two directions; both setters pass values through
        /// PmFusetsk.BlockNumber.Normalize, and in this class the counts feed only the AreaPlus and
        /// AreaRnet constructors.
        /// </summary>
        int m_BlockNumberH;         /// <summary>ブロック数 [-]縦方向 </summary>
        int m_BlockNumberW;         /// <summary>ブロック数 [-]横方向</summary>
        /// <summary>
        /// The four extra rope lengths are used only when building AreaRnet, so they change
        /// rope-net quantities but have no effect on plus-net quantities.
        /// </summary>
        double m_ExRopeLeft;      /// <summary>余長 左 [m]</summary>
        double m_ExRopeRight;     /// <summary>余長 右 [m]</summary>
        double m_ExRopeTop;       /// <summary>余長 上 [m]</summary>
        double m_ExRopeBottom;    /// <summary>余長 下 [m]</summary>

        #endregion

        #region 定数

        /// <summary>概算値 ロープ長 割増係数 = 1.05</summary> 
        public const double ROPE_PREMIUM_FACTOR = 1.05;

        #endregion

        #region インターフェース

        /// <summary>
        /// Reports consistency only when the case memo string equals the given memo exactly; any
        /// difference, including letter case or whitespace, returns false.
        /// </summary>
        public override bool CheckConsistency(string memo)
        {
            if (this.Case.Memo != memo) return false;
            return true;
        }
        // 3. プロパティ  (MakeDllでの必須条件)

        public override ECounterClass Class {
            get { return ECounterClass.予防工; }
        }
        public override ECounterType Type {
            get { return ECounterType.ロープ伏工; }
        }
        public override string GetTypeName()
        {
            // Maps each of the six listed EnumFuseType values to the name used in calculation-book
            // titles; any other value throws, so an unlisted type read by Load surfaces here.
            switch (this.EnumFuseType)
            {
                case EFusetskType.Rnet12:
                    return "ロープ伏工(ロープネット 12型)";
                case EFusetskType.Rnet14:
                    return "ロープ伏工(ロープネット 14型)";
                case EFusetskType.PlusA12:
                    return "ロープ伏工(プラスネット PSA-12型)";
                case EFusetskType.PlusA14:
                    return "ロープ伏工(プラスネット PSA-14型)";
                case EFusetskType.PlusB12:
                    return "ロープ伏工(プラスネット PSB-12型)";
                case EFusetskType.PlusB14:
                    return "ロープ伏工(プラスネット PSB-14型)";
                default:
                    throw new Exception("ModelFusetsk.TypeName");
            }
        }

        public override string TypeNameShort
        {
            get { return "伏工"; }
        }

        public override EBookout Bookout
        {
            get { return EBookout.Select; }
        }

        /// <summary>選択された一つの石に対する計算書出力の可不可</summary>
        /// <remarks>peformance に影響するためpublic とした</remarks> 
        public override ECalcbook IsCalcbookAble(int stoneId)
        {
            // 書式上計算書は不可ではあるが、集計画面への記載がされないため
            // 不可判定は需要の可否判定のみ、未判定、未選択で帳票出力作成画面に表示しないことが要件である。
            if (!this.StoneIds.IsTaget(stoneId)) return ECalcbook.不_岩塊未選択;
            // A stone that is in StoneIds is always reported as printable; whether its calculation
            // succeeds is left to the judgement path.
            return ECalcbook.可_岩塊の計算書;
        }




        /// <summary>単独判定 計算をしたうえでの判定 仕様制約などによる不可は UnSupportedで表現</summary>
        protected override EJudge GetJudgePartStone()
        {
            // Kind throws before this switch is reached when EnumFuseType is not one of the six
            // listed types.
            switch (Kind)
            {
                case EFusetskKind.Rnet:
                    {
                        // The calculator is built from the current inputs and bound to
                        // TargetStone, so the judgement reflects the stone that is currently
                        // targeted; a null calculator is reported as Impossible instead of being
                        // used.
                        CalcRnet calc = CreateCalcRnet();
                        if (calc == null) return EJudge.Impossible;
                        return calc.Judge(TargetStone);
                    }
                case EFusetskKind.Plus:
                    {
                        CalcPlus calc = CreateCalcPlus();
                        if (calc == null) return EJudge.Impossible;
                        return calc.Judge(TargetStone);
                    }
                default:
                    return EJudge.Impossible;
            }
        }

        /// <summary>ファイル内 他石、他橋 比較判定</summary>　　
        protected override EJudge JudgePartOtherStone
        {
            // Returning Unnecessary means no comparison against other stones in the file is made
            // for this work.
            get { return EJudge.Unnecessary; }
        }

        /// <summary>計算書本体をfilePathに出力 詳細は地すべり同等</summary>
        public override void CreateCalcbook(string path, uint bookOption, StoneClass sc)
        {
            // The Docx is disposed when the using block ends, so the document is finished only
            // after 計算書生成 returns.
            using (Docx docx = new Docx(path, WordBase.ElroRexSectionProp().Build()))
            {
                WordFusetsk word = new WordFusetsk(docx, this);
                // When no target stone is set, an empty string is printed as the stone number.
                string stoneNo = (this.TargetStone != null) ? this.TargetStone.StoneNo : string.Empty;
                word.計算書生成(bookOption, this.Project.Site, GetTypeName() + " 設計計算書", stoneNo, this.Comment, this.Case.Memo, sc);
            }
        }

        /// <summary>岩塊毎の計算一覧 docxに出力 * docx.Close()はしない</summary>
        public override void 計算一覧出力(BraleLio.Docx docx, StoneClass sc)
        {
            // Writes one section cover, then one page per stone id that still resolves to a stone
            // in the project.
            WordFusetsk word = new WordFusetsk(docx, this);
            word.計算一覧中表紙(this.Project.Site, this.GetTypeName(), this.Comment);
            for (int i = 0; i < this.StoneIds.Length; i++)
            {
                int stoneId = StoneIds[i];
                // Ids with no matching stone in the project are skipped and get no page.
                if (this.Project.Stones.GetById(stoneId) != null)
                {
                    // SetTargetStone changes this model's target, so after the loop the target is
                    // the last stone found, not the one that was selected before the call.
                    this.SetTargetStone(stoneId);
                    word.NewPage();
                    word.計算一覧(sc);
                }
            }
        }

        #endregion


        #region フィールド

        /// <summary>
        /// Selects both the net family, through Kind, and the rope diameter; most derived members
        /// and both cost builders switch on it.
        /// </summary>
        public EFusetskType EnumFuseType { get; set; }

        public double μ
        {
            get { return m_μ; }
            // The assigned value is passed through PmFusetsk.μ.Normalize before storing, so the
            // getter returns the normalized value rather than the raw one assigned.
            set { m_μ = PmFusetsk.μ.Normalize(value); }
        }

        public double τ
        {
            get { return m_τ; }
            set { m_τ = PmFusetsk.τ.Normalize(value); }
        }

        public double τa
        {
            get { return m_τa; }
            set { m_τa = PmFusetsk.τa.Normalize(value); }
        }
        /// <summary>
        /// Passed to the calculators and area objects; in cost creation the mesh rows appear only
        /// when the area object's mesh quantity, once normalized, is positive.
        /// </summary>
        public bool FlgMesh { get; set; }

        public int BlockNumberH
        {
            get { return m_BlockNumberH; }
            set { m_BlockNumberH = PmFusetsk.BlockNumber.Normalize(value); }
        }
        public int BlockNumberW
        {
            get { return m_BlockNumberW; }
            set { m_BlockNumberW = PmFusetsk.BlockNumber.Normalize(value); }
        }
        /// <summary>
        /// Combined with EnumFuseType to choose the EPlusType or ERnetType code; only the surfaces
        /// G, ZA and TF are mapped, and any other makes those lookups throw.
        /// </summary>
        public EFusetskSurface EnumSurface { get; set; }
        public double ExRopeLeft
        {
            get { return m_ExRopeLeft; }
            set { m_ExRopeLeft = PmFusetsk.ExRopeX.Normalize(value); }
        }
        public double ExRopeRight
        {
            get { return m_ExRopeRight; }
            set { m_ExRopeRight = PmFusetsk.ExRopeX.Normalize(value); }
        }
        public double ExRopeTop
        {
            get { return m_ExRopeTop; }
            set { m_ExRopeTop = PmFusetsk.ExRopeTop.Normalize(value); }
        }
        public double ExRopeBottom
        {
            get { return m_ExRopeBottom; }
            set { m_ExRopeBottom = PmFusetsk.ExRopeBottom.Normalize(value); }
        }



        #endregion // フィールド


        #region プロパティ

        /// <summary>タイプ</summary>
        public EFusetskKind Kind
        {
            get
            {
                // Rnet12 and Rnet14 belong to the rope-net family and the four Plus types to the
                // plus-net family; for example PlusB14 gives EFusetskKind.Plus.
                switch (EnumFuseType)
                {
                    case EFusetskType.Rnet12:
                    case EFusetskType.Rnet14:
                        return EFusetskKind.Rnet;
                    case EFusetskType.PlusA12:
                    case EFusetskType.PlusA14:
                    case EFusetskType.PlusB12:
                    case EFusetskType.PlusB14:
                        return EFusetskKind.Plus;
                    default: throw new Exception("ModelFusetsk.Kind");
                }
            }
        }

        /// <summary> プラスネット計算クラス </summary>
        public CalcPlus CreateCalcPlus()
        {
            // Returns null for a rope-net type; for an unlisted type Kind throws before this check
            // completes.
            if (Kind != EFusetskKind.Plus) return null;
            CalcPlus calc = null;
            switch (this.EnumFuseType)
            {
                // All four plus-net cases build the calculator the same way; the variant is
                // carried by PlusType, which encodes series, diameter and surface in one code.
                case EFusetskType.PlusA12:
                    calc = new CalcPlus(this.PlusType, this.FlgMesh, this.μ, this.τ, this.τa);
                    // Binds the new calculator to the model's current TargetStone before it is
                    // returned, so callers must target the stone first.
                    calc.SetStone(TargetStone);
                    break;
                case EFusetskType.PlusA14:
                    calc = new CalcPlus(this.PlusType, this.FlgMesh, this.μ, this.τ, this.τa);
                    calc.SetStone(TargetStone);
                    break;
                case EFusetskType.PlusB12:
                    calc = new CalcPlus(this.PlusType, this.FlgMesh, this.μ, this.τ, this.τa);
                    calc.SetStone(TargetStone);
                    break;
                case EFusetskType.PlusB14:
                    calc = new CalcPlus(this.PlusType, this.FlgMesh, this.μ, this.τ, this.τa);
                    calc.SetStone(TargetStone);
                    break;
                default:
                    break;
            }
            return calc;
        }

        private EPlusType PlusType
        {
            get
            {
                // Two-level lookup: the fuse type picks series and diameter, the surface picks the
                // suffix; for example PlusA14 with surface ZA yields EPlusType.A14Z.
                switch (this.EnumFuseType)
                {
                    case EFusetskType.PlusA12:
                        switch (this.EnumSurface)
                        {
                            case EFusetskSurface.G : return EPlusType.A12G; 
                            case EFusetskSurface.ZA: return EPlusType.A12Z; 
                            case EFusetskSurface.TF: return EPlusType.A12T; 
                        }
                        break;
                    case EFusetskType.PlusA14:
                        switch (this.EnumSurface)
                        {
                            case EFusetskSurface.G : return EPlusType.A14G; 
                            case EFusetskSurface.ZA: return EPlusType.A14Z; 
                            case EFusetskSurface.TF: return EPlusType.A14T; 
                        }
                        break;
                    case EFusetskType.PlusB12:
                        switch (this.EnumSurface)
                        {
                            case EFusetskSurface.G : return EPlusType.B12G; 
                            case EFusetskSurface.ZA: return EPlusType.B12Z; 
                            case EFusetskSurface.TF: return EPlusType.B12T; 
                        }
                        break;
                    case EFusetskType.PlusB14:
                        switch (this.EnumSurface)
                        {
                            case EFusetskSurface.G : return EPlusType.B14G; 
                            case EFusetskSurface.ZA: return EPlusType.B14Z; 
                            case EFusetskSurface.TF: return EPlusType.B14T; 
                        }
                        break;
                    default:
                        break;
                }
                // Reached when the fuse type is not a plus-net type or the surface is not G, ZA or
                // TF, so this property must be read only for plus-net types.
                throw new Exception("ModelFusetsk.PlusType");
            }
        }

        /// <summary>ロープネット計算クラス</summary>
        public CalcRnet CreateCalcRnet()
        {
            // Returns null for a plus-net type; for an unlisted type Kind throws before this check
            // completes.
            if (Kind != EFusetskKind.Rnet) return null;
            CalcRnet calc = null;
            switch (this.EnumFuseType)
            {
                // Both rope-net cases build the calculator identically; the diameter and surface
                // reach CalcRnet only through RnetType.
                case EFusetskType.Rnet12:
                    calc = new CalcRnet(this.RnetType, this.FlgMesh, this.μ, this.τ, this.τa);
                    calc.SetStone(TargetStone);
                    break;
                case EFusetskType.Rnet14:
                    calc = new CalcRnet(this.RnetType, this.FlgMesh, this.μ, this.τ, this.τa);
                    calc.SetStone(TargetStone);
                    break;
                default:
                    break;
            }
            return calc;
        }

        private ERnetType RnetType
        {
            get
            {
                // Rope-net types map onto ERnetType codes with a B prefix; for example Rnet12 with
                // surface TF yields ERnetType.B12T.
                switch (this.EnumFuseType)
                {
                    case EFusetskType.Rnet12:
                        switch (this.EnumSurface)
                        {
                            case EFusetskSurface.G : return ERnetType.B12G; 
                            case EFusetskSurface.ZA: return ERnetType.B12Z; 
                            case EFusetskSurface.TF: return ERnetType.B12T; 
                        }
                        break;
                    case EFusetskType.Rnet14:
                        switch (this.EnumSurface)
                        {
                            case EFusetskSurface.G : return ERnetType.B14G; 
                            case EFusetskSurface.ZA: return ERnetType.B14Z; 
                            case EFusetskSurface.TF: return ERnetType.B14T; 
                        }
                        break;
                    default: 
                        break;
                }
                // Reached for a non-rope-net type or an unmapped surface, so this property must be
                // read only for rope-net types.
                throw new Exception("ModelFusetsk.RnetType");
            }
        }

        /// <summary>電卓用のオブジェクト　計算書とは演算式が異なる可能性があるので、なるべく避けるようにする。</summary>
        public AreaPlus CreateAreaPlus() 
        {
            AreaPlus calc = null;
            // The plus-net area object receives series A or B and the rope diameter from the fuse
            // type, plus surface, block counts and mesh flag; the extra rope lengths are not
            // passed, and rope-net types return null without throwing.
            switch (EnumFuseType)
            {
                case EFusetskType.PlusA12: calc = new AreaPlus(EPlusKind.A, EFusetskRope.φ12, EnumSurface, BlockNumberH, BlockNumberW, FlgMesh); break;
                case EFusetskType.PlusA14: calc = new AreaPlus(EPlusKind.A, EFusetskRope.φ14, EnumSurface, BlockNumberH, BlockNumberW, FlgMesh); break;
                case EFusetskType.PlusB12: calc = new AreaPlus(EPlusKind.B, EFusetskRope.φ12, EnumSurface, BlockNumberH, BlockNumberW, FlgMesh); break;
                case EFusetskType.PlusB14: calc = new AreaPlus(EPlusKind.B, EFusetskRope.φ14, EnumSurface, BlockNumberH, BlockNumberW, FlgMesh); break;
                default: break;
            }
            return calc; 
        }

        /// <summary>電卓用のオブジェクト　計算書とは演算式が異なる可能性があるので、なるべく避けるようにする。</summary>
        public AreaRnet CreateAreaRnet() 
        {
            AreaRnet calc = null;
            // Unlike AreaPlus, the rope-net area object also takes the four extra rope lengths;
            // plus-net types return null without throwing.
            switch (EnumFuseType)
            {
                case EFusetskType.Rnet12: calc = new AreaRnet(EFusetskRope.φ12, EnumSurface, BlockNumberH, BlockNumberW, ExRopeLeft, ExRopeRight, ExRopeTop, ExRopeBottom, FlgMesh); break;
                case EFusetskType.Rnet14: calc = new AreaRnet(EFusetskRope.φ14, EnumSurface, BlockNumberH, BlockNumberW, ExRopeLeft, ExRopeRight, ExRopeTop, ExRopeBottom, FlgMesh); break;
                default: break;
            }
            return calc;
        }

        /// <summary> アンカー比率　ロープネット工と同じものをコピーして利用 アンカーの種類は同じ</summary>
        public ElroRex.Model.AnchorRatio AnchorRatio { get; protected set; } = new ElroRex.Model.AnchorRatio();
        #endregion

        #region IO
        /// <summary> コンストラクタ </summary>
        public ModelFusetsk(int id, Case _case)
            : base(id, _case)
        {
            // Clear runs after the base constructor, so each new model starts from the PmFusetsk
            // initial values.
            this.Clear();
        }

        /// <summary> 消去 </summary>
        public override void Clear()
        {
            base.Clear();
            // Initial values go through the same normalizing setters as user input, so they are
            // held in normalized form.
            this.EnumFuseType = PmFusetsk.EnumFuseType.Initial;
            this.μ = PmFusetsk.μ.Initial;
            this.τ = PmFusetsk.τ.Initial;
            this.τa = PmFusetsk.τa.Initial;
            this.FlgMesh = PmFusetsk.FlgMesh.Initial;
            this.BlockNumberH = PmFusetsk.BlockNumber.Initial;
            this.BlockNumberW = PmFusetsk.BlockNumber.Initial;
            this.EnumSurface = PmFusetsk.Enum表面処理.Initial;
            this.ExRopeLeft = PmFusetsk.ExRopeX.Initial;
            this.ExRopeRight = PmFusetsk.ExRopeX.Initial;
            this.ExRopeTop = PmFusetsk.ExRopeTop.Initial;
            this.ExRopeBottom = PmFusetsk.ExRopeBottom.Initial;
            // AnchorRatio is cleared in place rather than replaced, so anything already holding
            // this AnchorRatio object sees the cleared state.
            this.AnchorRatio.Clear();
        }
        public override int GetHashCode()
        {
            // Folds the base hash and each listed field into one value by hashing nested tuples in
            // sequence; the order of the steps matters, since reordering them changes the result.
            int hash = (base.GetHashCode(), this.EnumFuseType).GetHashCode();
            hash = (hash, this.τ).GetHashCode();
            hash = (hash, this.τa).GetHashCode();
            hash = (hash, this.FlgMesh).GetHashCode();
            hash = (hash, this.BlockNumberH).GetHashCode();
            hash = (hash, this.BlockNumberW).GetHashCode();
            hash = (hash, this.EnumSurface).GetHashCode();
            return (hash, AnchorRatio).GetHashCode();
        }

        /// <summary> 他のインスタンスの値にする </summary>
        public void CopyFrom(ModelFusetsk fm)
        {
            // Base state is copied first; the remaining assignments go through the normalizing
            // setters of this instance.
            this.CopyBase(fm);
            this.EnumFuseType = fm.EnumFuseType;
            this.τ = fm.τ;
            this.τa = fm.τa;
            this.FlgMesh = fm.FlgMesh;
            this.BlockNumberH = fm.BlockNumberH;
            this.BlockNumberW = fm.BlockNumberW;
            this.EnumSurface = fm.EnumSurface;
            // Assigns a Clone of the source's AnchorRatio rather than the same reference, so the
            // two models hold separate AnchorRatio objects.
            this.AnchorRatio = (ElroRex.Model.AnchorRatio)fm.AnchorRatio.Clone();
        }
        public override void Save(BinaryWriter bw)
        {
            // The order of writes after base.Save is the stored layout that Load reads back; any
            // change here needs the same change in Load, or every later field is misread.
            base.Save(bw);
            bw.Write((int)this.EnumFuseType);
            bw.Write(this.τ);
            bw.Write(this.τa);
            bw.Write(this.FlgMesh);
            // A zero int fills this slot; Load reads it and discards it, which keeps the later
            // fields aligned.
            int lbA = 0;
            bw.Write(lbA);
            bw.Write(this.BlockNumberH);
            bw.Write(this.BlockNumberW);
            bw.Write((int)this.EnumSurface);
            this.AnchorRatio.Save(bw);
        }

        public override void Load(BinaryReader br, int ver)
        {
            // Reads in exactly the order Save writes, starting with the base state.
            base.Load(br, ver);
            int lbA;
            lbA = br.ReadInt32();
            // The int is cast to the enum without a range check; an unlisted value makes Kind,
            // GetTypeName and the type lookups throw when they are later used.
            this.EnumFuseType = (EFusetskType)lbA;
            this.τ = br.ReadDouble();
            this.τa = br.ReadDouble();
            this.FlgMesh = br.ReadBoolean();
            // Reads the int slot that Save fills with zero; the value is overwritten right after
            // and not used.
            lbA = br.ReadInt32();
            this.BlockNumberH = br.ReadInt32();
            this.BlockNumberW = br.ReadInt32();
            lbA = br.ReadInt32();
            // The surface is cast without a check as well; a value other than G, ZA or TF makes
            // PlusType or RnetType throw later.
            this.EnumSurface = (EFusetskSurface)lbA;
            this.AnchorRatio.Load(br, ver);
        }
        #endregion

        #region 数量計算
        public override void CostCreate()
        {
            // Dispatches to the family-specific builder; Kind throws first for an unlisted fuse
            // type.
            switch (Kind) 
            {
                case EFusetskKind.Rnet: CostCreate_rnet(); break;
                case EFusetskKind.Plus: CostCreate_plus(); break;
            }
        }

        public override void CostUpdate() 
        {
            // Dispatches the recalculation by family; both branches currently call the same
            // m_cost.Update.
            switch (Kind) 
            {
                case EFusetskKind.Rnet: CostUpdate_rnet(); break;
                case EFusetskKind.Plus: CostUpdate_plus(); break;
            }
        }

        /// <summary>ロープ長の割増計算</summary>
        public double CostRope(double _rope)
        {
            // A null length yields -1.71e+308 instead of a premium length; otherwise the length is
            // multiplied by 1.05 and normalized, so 100 m becomes 105 m before
            // RopeLength.Normalize applies its own range and rounding.
            if (VmD.IsNull(_rope)) return -1.71e+308;
            return PmFusetsk.RopeLength.Normalize(_rope * ROPE_PREMIUM_FACTOR);  
        }

        /// <summary>プラスネット 積算数量自動計算</summary>
        public void CostCreate_plus()
        {
            // Rows are appended to AutoList between PreCreate and PostCreate, and CostUpdate runs
            // at the end so the new rows are recalculated with the calendar-day conversion rate.
            m_cost.PreCreate();
            // Both objects are built from current inputs and are null for a rope-net type, so this
            // method must be called only for the plus-net kind, as CostCreate does.
            CalcPlus calc = this.CreateCalcPlus();
            AreaPlus data = this.CreateAreaPlus();
            ElroRex.Estimate.UnitPriceList utList = this.Project.UnitTable;
            ElroRex.Estimate.PriceList autoList = m_cost.AutoList;
            string fn = "プラスネット工";
            // The section header row carries the block area only as text; it has no quantity of
            // its own.
            autoList.Add(new ElroRex.Estimate.PrRow(fn, "■ 材料費", "架設面積 A = " + DalviVex.Plus.PmPlus.A.ToTextSpc(data.BlockArea) + " m2"));

            // Material rope quantities include the premium through CostRope, and the comment shows
            // the length before the premium and the factor, for example 100 ×1.05 for a quantity
            // of 105.
            double zsVL = this.CostRope(data.CountRopeV);
            ElroRex.Estimate.PrRow prRow = utList.GetRow(fn, "ロープ", calc.RopeName, "");
            prRow.TypeName = "縦ロープ";
            prRow.Number = zsVL;
            prRow.Comment = PmFusetsk.RopeLength.ToTextSpc(data.CountRopeV) + "×" + DalviVex.Plus.PmPlus.RopePremiumFactor.ToText(ROPE_PREMIUM_FACTOR);
            autoList.Add(prRow);

            double zsSL = this.CostRope(data.CountRopeH);
            prRow = utList.GetRow(fn, "ロープ", calc.RopeName, "");
            prRow.TypeName = "横ロープ";
            prRow.Number = zsSL;
            prRow.Comment = PmFusetsk.RopeLength.ToTextSpc(data.CountRopeH) + "×" + DalviVex.Plus.PmPlus.RopePremiumFactor.ToText(ROPE_PREMIUM_FACTOR);
            autoList.Add(prRow);

            double zsVs = this.CostRope(data.CountSubRopeV);
            prRow = utList.GetRow(fn, "ロープ", calc.SubRopeName, "");
            prRow.TypeName = "縦補強ロープ";
            prRow.Number = zsVs;
            prRow.Comment = PmFusetsk.RopeLength.ToTextSpc(data.CountSubRopeV) + "×" + DalviVex.Plus.PmPlus.RopePremiumFactor.ToText(ROPE_PREMIUM_FACTOR);
            autoList.Add(prRow);

            double zsSs = this.CostRope(data.CountSubRopeH);
            prRow = utList.GetRow(fn, "ロープ", calc.SubRopeName, "");
            prRow.TypeName = "横補強ロープ";
            prRow.Number = zsSs;
            prRow.Comment = PmFusetsk.RopeLength.ToTextSpc(data.CountSubRopeH) + "×" + DalviVex.Plus.PmPlus.RopePremiumFactor.ToText(ROPE_PREMIUM_FACTOR);
            autoList.Add(prRow);

            // Grip counts for main and reinforcing ropes come straight from the area object, with
            // no premium.
            prRow = utList.GetRow(fn, "巻付グリップ", calc.TgripNameM, "");  
            prRow.Number = data.CountTgripM;
            prRow.Comment = "主ロープ用";
            autoList.Add(prRow);
            prRow = utList.GetRow(fn, "巻付グリップ", calc.TgripNameS, "");  
            prRow.Number = data.CountTgripS;
            prRow.Comment = "補強ロープ用";
            autoList.Add(prRow);

            // Only the first value of the triple returned by CostAnchorNumber is used; it becomes
            // both the material count and the installation count for rock anchors.
            var(aaa, _, _) = this.AnchorRatio.CostAnchorNumber(data.CountAnchor);
            prRow = utList.GetRow(fn, "アンカー", calc.AnchorName(EFusetskGround.岩部), "");  
            prRow.TypeName = "岩部アンカー";
            prRow.Number = aaa;
            autoList.Add(prRow);

            prRow = utList.GetRow(fn, "十字アンカーグリップ", calc.GripName, "");  
            prRow.Number = data.CountGrip;
            autoList.Add(prRow);
            
            prRow = utList.GetRow(fn, "Ｖクリップ", calc.VclipLName, "");  
            prRow.Number = data.CountClipL;
            autoList.Add(prRow);
            prRow = utList.GetRow(fn, "Ｖクリップ", calc.VclipSName, "");  
            prRow.Number = data.CountClipS;
            autoList.Add(prRow);

            // The mesh area is normalized first, and both mesh rows, material and installation,
            // are skipped when the result is zero or negative.
            double zsM = DalviVex.Plus.PmPlus.A.Normalize(data.CountMesh);
            if(zsM > 0.0) 
            {
                prRow = utList.GetRow(fn, "金網", calc.MeshName, "");  
                // The material quantity adds 15 percent, so 40 m2 becomes 46 m2 before
                // normalizing, while the installation row below uses the area without that
                // increase.
                prRow.Number = DalviVex.Plus.PmPlus.A.Normalize(zsM * 1.15);
                prRow.Comment = DalviVex.Rnet.PmRnet.A.ToTextSpc(zsM) + "×1.15";
                autoList.Add(prRow);
            }

            // The coil row is added only for a positive count, so a zero count leaves no empty
            // row.
            int zsMK = data.CountCoil;
            if(zsMK > 0) 
            {
                prRow = utList.GetRow(fn, "結合コイル", calc.CoilName, "");  
                prRow.Number = zsMK;
                autoList.Add(prRow);
            }

            autoList.Add(new ElroRex.Estimate.PrRow(fn, "■ 架設費", "架設面積 A = " + DalviVex.Plus.PmPlus.A.ToTextSpc(data.BlockArea) + " m2"));
            string mRos = String.Empty;
            string sRos = String.Empty;
            string mKa = String.Empty;
            // The rope type picks the lookup keys for the installation rows; the reinforcing rope
            // key stays 12φ for both diameters, and if the rope type matches neither case all
            // three keys stay empty strings.
            switch (data.Enumロープ種類)
            {
                case EFusetskRope.φ12: mRos = "3×7 12φ"; sRos = "3×7 12φ"; mKa = "12型"; break;
                case EFusetskRope.φ14: mRos = "3×7 14φ"; sRos = "3×7 12φ"; mKa = "14型"; break;
            }
            prRow = utList.GetRow(fn, "架設費", "斜面整理工" , "");  
            // For installation rows the looked-up item name is moved into TypeName and ItemName is
            // replaced, here with an empty string and in later rows with the material name from
            // the calculator.
            prRow.TypeName = prRow.ItemName; prRow.ItemName = String.Empty;
            prRow.Number = data.BlockArea;
            autoList.Add(prRow);

            prRow = utList.GetRow(fn, "架設費", "ワイヤロープ張り工", mRos);  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = calc.RopeName;
            // The installation length is the plain sum of vertical and horizontal lengths without
            // the premium, for example 60 + 40 = 100; if either length is null the row gets
            // -1.71e+308.
            if(VmD.IsNotNull(data.CountRopeV) && VmD.IsNotNull(data.CountRopeH)) prRow.Number = data.CountRopeV + data.CountRopeH; else prRow.Number = -1.71e+308;
            prRow.Comment = "主ロープ";
            autoList.Add(prRow);

            prRow = utList.GetRow(fn, "架設費", "ワイヤロープ張り工", sRos);  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = calc.SubRopeName;
            if(VmD.IsNotNull(data.CountSubRopeV) && VmD.IsNotNull(data.CountSubRopeH)) prRow.Number = data.CountSubRopeV + data.CountSubRopeH; else prRow.Number = -1.71e+308;
            prRow.Comment = "補強ロープ";
            autoList.Add(prRow);

            prRow = utList.GetRow(fn, "架設費", "岩部アンカー設置工", mKa);  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = calc.AnchorName(EFusetskGround.岩部);
            // Reuses the anchor count taken from AnchorRatio above, so material and installation
            // anchor quantities always match.
            prRow.Number = aaa;
            autoList.Add(prRow);
           
            prRow = utList.GetRow(fn, "架設費", "十字アンカーグリップ取付工", "");  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = calc.GripName;
            prRow.Number = data.CountGrip;
            autoList.Add(prRow);

            if(zsM > 0.0) 
            {
                prRow = utList.GetRow(fn, "架設費", "金網設置", "");
                prRow.TypeName = prRow.ItemName; prRow.ItemName = calc.MeshName;
                prRow.Number = zsM;
                autoList.Add(prRow);
            }

            prRow = utList.GetRow(fn, "架設費", "現場内小運搬費", "");  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = String.Empty;
            // Small on-site transport is quantified by the block area, the same value used for
            // slope preparation.
            prRow.Number = data.BlockArea;
            autoList.Add(prRow);

            // A subtotal row closes the list after all material and installation rows.
            prRow = new ElroRex.Estimate.PrRow(ElroRex.Estimate.EprRowKind.Subtotal); // 小計
            autoList.Add(prRow);

            m_cost.PostCreate();
            CostUpdate();
        }

        public void CostUpdate_plus()
        {
            // Recalculates the existing cost rows with the project's calendar-day conversion rate;
            // it does not rebuild or reorder rows.
            m_cost.Update(this.Project.Setting.暦日換算率);
        }

        /// <summary> ロープネット 積算数量自動計算</summary>
        public void CostCreate_rnet()
        {
            // Same sequence as the plus-net builder, using the rope-net calculator and area
            // object, which are null unless the kind is rope-net.
            m_cost.PreCreate();
            CalcRnet calc = this.CreateCalcRnet();
            AreaRnet data = this.CreateAreaRnet();
            ElroRex.Estimate.UnitPriceList utList = this.Project.UnitTable;
            ElroRex.Estimate.PriceList autoList = m_cost.AutoList;

            string fn = "ロープネット工";
            autoList.Add(new ElroRex.Estimate.PrRow(fn, "■ 材料費", "架設面積 A = " + DalviVex.Rnet.PmRnet.A.ToTextSpc(data.BlockArea) + " m2"));

            // Main and reinforcing rope rows follow the same premium rule as the plus-net builder,
            // through CostRope.
            double zsVL = this.CostRope(data.CountRopeV);
            ElroRex.Estimate.PrRow prRow = utList.GetRow(fn, "ロープ", calc.RopeName, "");
            prRow.TypeName = "縦ロープ";
            prRow.Number = zsVL;
            prRow.Comment = PmFusetsk.RopeLength.ToTextSpc(data.CountRopeV) + "×" + DalviVex.Rnet.PmRnet.RopePremiumFactor.ToText(ROPE_PREMIUM_FACTOR);
            autoList.Add(prRow);

            double zsSL = this.CostRope(data.CountRopeH);
            prRow = utList.GetRow(fn, "ロープ", calc.RopeName, "");
            prRow.TypeName = "横ロープ";
            prRow.Number = zsSL;
            prRow.Comment = PmFusetsk.RopeLength.ToTextSpc(data.CountRopeH) + "×" + DalviVex.Rnet.PmRnet.RopePremiumFactor.ToText(ROPE_PREMIUM_FACTOR);
            autoList.Add(prRow);

            double zsVs = this.CostRope(data.CountSubRopeV);
            prRow = utList.GetRow(fn, "ロープ", calc.SubRopeName, "");
            prRow.TypeName = "縦補強ロープ";
            prRow.Number = zsVs;
            prRow.Comment = PmFusetsk.RopeLength.ToTextSpc(data.CountSubRopeV) + "×" + DalviVex.Rnet.PmRnet.RopePremiumFactor.ToText(ROPE_PREMIUM_FACTOR);
            autoList.Add(prRow);

            double zsSs = this.CostRope(data.CountSubRopeH);
            prRow = utList.GetRow(fn, "ロープ", calc.SubRopeName, "");
            prRow.TypeName = "横補強ロープ";
            prRow.Number = zsSs;
            prRow.Comment = PmFusetsk.RopeLength.ToTextSpc(data.CountSubRopeH) + "×" + DalviVex.Rnet.PmRnet.RopePremiumFactor.ToText(ROPE_PREMIUM_FACTOR);
            autoList.Add(prRow);

            prRow = utList.GetRow(fn, "巻付グリップ", calc.TgripNameM, "");  
            prRow.Number = data.CountTgripM;
            prRow.Comment = "主ロープ用";
            autoList.Add(prRow);
            prRow = utList.GetRow(fn, "巻付グリップ", calc.TgripNameS, "");  
            prRow.Number = data.CountTgripS;
            prRow.Comment = "補強ロープ用";
            autoList.Add(prRow);

            // Rope-net anchors come straight from the area object as two kinds, A and B;
            // AnchorRatio is not applied here.
            int aaa = data.CountAnchorA;
            prRow = utList.GetRow(fn, "岩部アンカーA", calc.AnchorName(EFusetskGround.岩部), "");  
            prRow.Number = aaa;
            autoList.Add(prRow);
            int aab = data.CountAnchorB;
            prRow = utList.GetRow(fn, "岩部アンカーB", calc.AnchorName(EFusetskGround.岩部), "");  
            prRow.Number = aab;
            autoList.Add(prRow);

            // Cross grips and cross anchor grips are listed as separate materials but are combined
            // into one installation row below.
            prRow = utList.GetRow(fn, "十字グリップ", calc.GripName, "");  
            prRow.Number = data.CountCrossGrip;
            autoList.Add(prRow);
            prRow = utList.GetRow(fn, "十字アンカーグリップ", calc.GripName, "");  
            prRow.Number = data.CountCrossAnchorGrip;
            autoList.Add(prRow);
            
            prRow = utList.GetRow(fn, "Ｖクリップ", calc.VclipSName, "");  
            prRow.Number = data.CountClipS;
            autoList.Add(prRow);
            prRow = utList.GetRow(fn, "Ｖクリップ", calc.VclipLName, "");  
            prRow.Number = data.CountClipL;
            autoList.Add(prRow);

            // Same mesh rule as the plus-net builder: rows only for a positive normalized area,
            // with the 1.15 increase only on the material row.
            double zsM = DalviVex.Rnet.PmRnet.A.Normalize(data.CountMesh);
            if(zsM > 0.0) 
            {
                prRow = utList.GetRow(fn, "金網", calc.MeshName, "");  
                prRow.Number = DalviVex.Rnet.PmRnet.A.Normalize(zsM * 1.15);
                prRow.Comment = DalviVex.Rnet.PmRnet.A.ToTextSpc(zsM) + "×1.15";
                autoList.Add(prRow);
            }

            int zsMK = data.CountCoil;
            if(zsMK > 0) 
            {
                prRow = utList.GetRow(fn, "結合コイル", calc.CoilName, "");  
                prRow.Number = zsMK;
                autoList.Add(prRow);
            }

            autoList.Add(new ElroRex.Estimate.PrRow(fn, "■ 架設費", "架設面積 A = " + DalviVex.Plus.PmPlus.A.ToTextSpc(data.BlockArea) + " m2"));

            string mRos = String.Empty;
            string sRos = String.Empty;
            string mKa = String.Empty;
            // Same key choice as the plus-net builder; the reinforcing rope key stays 12φ for both
            // diameters.
            switch (data.Enumロープ種類)
            {
                case EFusetskRope.φ12: mRos = "3×7 12φ"; sRos = "3×7 12φ"; mKa = "12型"; break;
                case EFusetskRope.φ14: mRos = "3×7 14φ"; sRos = "3×7 12φ"; mKa = "14型"; break;
            }
            prRow = utList.GetRow(fn, "架設費", "斜面整理工", "");  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = String.Empty;
            prRow.Number = data.BlockArea;
            autoList.Add(prRow);
            prRow = utList.GetRow(fn, "架設費", "ワイヤロープ張り工", mRos);  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = calc.RopeName;
            // Sum of vertical and horizontal main rope lengths without the premium, or -1.71e+308
            // if either is null.
            if(VmD.IsNotNull(data.CountRopeV) && VmD.IsNotNull(data.CountRopeH)) prRow.Number = data.CountRopeV + data.CountRopeH; else prRow.Number = -1.71e+308;
            prRow.Comment = "主ロープ";
            autoList.Add(prRow);
            prRow = utList.GetRow(fn, "架設費", "ワイヤロープ張り工", sRos);  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = calc.SubRopeName;
            if(VmD.IsNotNull(data.CountSubRopeV) && VmD.IsNotNull(data.CountSubRopeH)) prRow.Number = data.CountSubRopeV + data.CountSubRopeH; else prRow.Number = -1.71e+308;
            prRow.Comment = "補強ロープ";
            autoList.Add(prRow);

            prRow = utList.GetRow(fn, "架設費", "岩部アンカーA・B設置", mKa);  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = calc.AnchorName(EFusetskGround.岩部);
            // One installation row covers both anchor kinds, so 10 A anchors and 6 B anchors give
            // a quantity of 16.
            prRow.Number = aaa + aab;
            autoList.Add(prRow);

            prRow = utList.GetRow(fn, "架設費", "十字(アンカー)グリップ取付", "");  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = calc.GripName;
            // Combined grip quantity, for example 20 cross grips and 8 cross anchor grips give 28.
            prRow.Number = data.CountCrossGrip + data.CountCrossAnchorGrip;
            autoList.Add(prRow);

            if(zsM > 0.0) 
            {
                prRow = utList.GetRow(fn, "架設費", "金網設置", "");  
                prRow.TypeName = prRow.ItemName; prRow.ItemName = calc.MeshName;
                prRow.Number = zsM;
                autoList.Add(prRow);
            }

            prRow = utList.GetRow(fn, "架設費", "現場内小運搬費", "");  
            prRow.TypeName = prRow.ItemName; prRow.ItemName = String.Empty;
            prRow.Number = data.BlockArea;
            autoList.Add(prRow);
            // A subtotal row closes the rope-net list after all material and installation rows.
            prRow = new ElroRex.Estimate.PrRow(ElroRex.Estimate.EprRowKind.Subtotal); // 小計
            autoList.Add(prRow);

            m_cost.PostCreate();
            CostUpdate();
        }

        public void CostUpdate_rnet()
        {
            // Recalculates the existing rope-net cost rows with the project's calendar-day
            // conversion rate without rebuilding them.
            m_cost.Update(this.Project.Setting.暦日換算率);
        }
        #endregion
    }
}
