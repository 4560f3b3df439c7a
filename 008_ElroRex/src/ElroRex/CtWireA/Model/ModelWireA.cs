/*
 * Models a wire-rope 掛工 countermeasure for one Case. It keeps four scalar parameters, each
 * normalized through a PmWireA rule, and a Rocks collection with one entry per stone, each entry
 * holding a rope (ModelRope) and an anchor set (ModelAnchorSet). The Counter overrides cover
 * judging, calculation-book output, clearing, hashing, copying, binary Save/Load and cost
 * estimation. The IanchorBolt members compute anchor loads and judgments. Most per-stone members
 * read TargetStone, so SetTargetStone has to be called before GetAnchors, アンカ荷重 or 結果_アンカ破断;
 * 計算一覧出力 and AutoAnchorSetting call it themselves in their loops. Load ends by aligning load types
 * across rocks, and CostCreate builds the cost rows that CostUpdate then prices.
 */
using System;
using System.Linq;
using System.IO;
using Symerix;
using BraleLio;
using ElroRex.Model;
using ElroRex.Estimate;

namespace ElroRex.CtWireA
{
    /// <summary>
    /// Per-stone data is found by stone id through Rocks.GetRockByStoneId, and many members use the
    /// base class's current target stone rather than taking an id, so the result depends on which
    /// stone was last set.
    /// </summary>
    public class ModelWireA : Counter, IanchorBolt
    {
        #region Fields
        /// <summary>
        /// 摩擦係数
        /// </summary>
        double m_MuWire;
        /// <summary>
        /// 地震波形の向きに対する岩塊の振動方向を表すパラメータ
        /// </summary>
        double m_kh;
        /// <summary>
        /// 岩盤面と斜面とのなす角度
        /// </summary>
        double m_Thita;
        /// <summary>
        /// ワイヤロープの安全率
        /// </summary>
        double m_WireropeFs;
        #endregion
        #region Objects
        /// <summary>
        /// 岩塊
        /// </summary>
        public ModelRockAry Rocks;
        #endregion
        #region Virtual methods for Counter

        /// <summary>
        /// 会計計算書の検証
        /// </summary>
        /// <param name="memo">検証する勘定書</param>
        /// <returns>真なら検証を通過したことを示す</returns>
        public override bool CheckConsistency(string memo)
        {
            // Plain string equality: any difference in the memo, including a null on only one
            // side, fails the check.
            if(Case.Memo != memo)
            {
                return false;//会計とケースが一致しない
            }
            return true;
        }

        public override ECounterClass Class { get { return ECounterClass.予防工; } }
        public override ECounterType Type { get { return ECounterType.掛工アンカ; } }
        public override String GetTypeName() { return "ワイヤロープ掛工"; }
        public override string TypeNameShort { get { return "掛工"; } }
        /// <summary>
        /// The output choice is fixed to Select for this countermeasure, whatever the data holds.
        /// </summary>
        public override EBookout Bookout
        {
            get
            {
                return EBookout.Select;
            }
        }

        /// <summary>
        /// Only membership of stoneId in StoneIds is tested; whether a rock entry exists for that
        /// stone is not checked here.
        /// </summary>
        public override ECalcbook IsCalcbookAble(int stoneId)
        {
            //岩塊の選択がされていない
            if (!(StoneIds.IsTaget(stoneId)))
                return ECalcbook.不_岩塊未選択;
            return ECalcbook.可_岩塊の計算書;
        }

        /// <summary>
        /// The rock of m_TargetStone is used without a null check, so a rock entry must exist for
        /// the target stone. The rope check and the anchor breaking and pulling checks are merged
        /// by Judge.CounterIntegrate into one verdict.
        /// </summary>
        protected override EJudge GetJudgePartStone()
        {
            int id = this.m_TargetStone.Id;

            ModelRock i_Rock = Rocks.GetRockByStoneId(id);

            //ワイヤロープの照査
            EJudge JRope = i_Rock.Rope.結果_ワイヤロープ照査;
            //アンカの照査
            EJudge JBreaking = i_Rock.Anchor.結果_破断検討(this);
            EJudge JDrawal = i_Rock.Anchor.結果_引抜検討(this);

            return Judge.CounterIntegrate(JRope, JBreaking, JDrawal);
        }

        /// <summary>
        /// Stones other than the target are never judged for this countermeasure.
        /// </summary>
        protected override EJudge JudgePartOtherStone { get { return EJudge.Unnecessary; } }

        /// <summary>
        /// 計算書生成
        /// </summary>
        /// <param name="path">生成先のパス</param>
        /// <param name="bookOption">計算書のタイプ</param>
        public override void CreateCalcbook(string path, uint bookOption, StoneClass sc)
        {
            // The using block disposes the Docx once 計算書生成 returns, and also if it throws.
            using (Docx docx = new BraleLio.Docx(path, WordBase.ElroRexSectionProp().Build()))
            {
                WordWireA ww = new WordWireA(docx, this);

                // When no stone is targeted, the stone number passed to the book is an empty
                // string.
                string sn = (TargetStone != null) ? TargetStone.StoneNo : String.Empty;

                ww.計算書生成(bookOption, this.Project.Site, this.GetTypeName() + " 設計計算書", sn
                                , this.Comment, this.Case.Memo, sc);
            }
        }

        /// <summary>
        /// 計算一覧確認資料の作成
        /// </summary>
        /// <param name="docx">出力先の文書</param>
        public override void 計算一覧出力(Docx docx, StoneClass sc)
        {
            // Writes into the caller's document and does not dispose it; the caller owns docx.
            WordWireA ww = new WordWireA(docx, this);

            ww.計算一覧中表紙(Project.Site, this.GetTypeName(), Comment);
            
            
            // Ids whose stone no longer exists in Project.Stones are skipped. For each remaining
            // id, SetTargetStone runs before NewPage and 計算一覧 so that the writer, which holds this
            // counter, reads the right stone. After the loop the target is left at the last
            // existing stone.
            for(int i = 0; i < StoneIds.Length; i++)
            {
                int id = StoneIds[i];
                if (Project.Stones.GetById(id) != null)
                {
                    SetTargetStone(id);
                    ww.NewPage();                        
                    ww.計算一覧(sc);
                }                
            }            
        }
        #endregion

        #region Virtual methods for IanchorBolt

        /// <summary>
        /// Requires a non-null TargetStone and a rock entry for it; neither is checked, so both
        /// must hold before calling.
        /// </summary>
        public ModelAnchorSet GetAnchors()
        {
            Stone i_Stone = this.TargetStone;
            ModelRock i_Rock = Rocks.GetRockByStoneId(i_Stone.Id);
            return i_Rock.Anchor;
        }

        #endregion

        #region Abstract methods for IanchorBolt

        /// <summary>
        /// Only the 横 rope members return values. This member and the other 吊 and 縦 members below
        /// throw a plain Exception, so callers must not use them for this type.
        /// </summary>
        public double 吊ロープ破断荷重()
        {
            throw new Exception("ModelWireA.吊ロープ破断荷重()");
        }

        /// <summary>
        /// Returns Tb of the target stone's rope, or VmD.NullValue when that stone has no rock.
        /// TargetStone itself must be non-null.
        /// </summary>
        public double 横ロープ破断荷重()
        {
            ModelRope i_Rope = this.GetRopeByStoneId(this.TargetStone.Id);
            if (i_Rope == null)
                return VmD.NullValue;
            return i_Rope.Tb;
        }

        public double 縦ロープ破断荷重()
        {
            throw new Exception("ModelWireA.縦ロープ破断荷重()");
        }

        public double 吊ロープ安全率_入力値()
        {
            throw new Exception("ModelWireA.吊ロープ安全率_入力値()");
        }

        /// <summary>
        /// The same WireropeFs applies to every stone; there is no per-rope value.
        /// </summary>
        public double 横ロープ安全率_入力値()
        {
            return WireropeFs;
        }

        public double 縦ロープ安全率_入力値()
        {
            throw new Exception("ModelWireA.縦ロープ安全率_入力値()");
        }

        // アンカ荷重制御 ここから
        public EloadType GetLoadType(EanchorAreaDetail areaDetail)
        {
            // With no rocks, 横岩盤 and 横土中 default to Breaking and any other area throws. Otherwise
            // only Rocks[0] is read, which holds because SetLoadType writes every rock and Load
            // aligns them afterwards.
            if(Rocks.Count <= 0)
            {
                switch (areaDetail)
                {
                    case EanchorAreaDetail.横岩盤: return EloadType.Breaking;
                    case EanchorAreaDetail.横土中: return EloadType.Breaking;
                }
                throw new Exception("ModelWireA.GetLoadType");
            }
            return Rocks[0].Anchor.LoadType[(int)areaDetail];
        }
        /// <summary>
        /// Writes the same value into every existing rock. With an empty Rocks nothing is stored,
        /// and GetLoadType then keeps returning its Breaking defaults.
        /// </summary>
        public void SetLoadType(EanchorAreaDetail areaDetail, EloadType loadtype)
        {
            for(int i=0; i < Rocks.Count; i++)
                Rocks[i].Anchor.LoadType[(int)areaDetail] = loadtype;
        }

        // 正規化
        private void NormalizeLoadType()
        {
            // Copies the entries at indexes 2 and 3 from the first rock to every other rock; all
            // other indexes keep their loaded values. Zero rocks is a no-op.
            if(Rocks.Count <= 0)
                return;
            EloadType loadtype2 = Rocks[0].Anchor.LoadType[2];
            EloadType loadtype3 = Rocks[0].Anchor.LoadType[3];
            for (int i = 1; i < Rocks.Count; i++)
            {
                Rocks[i].Anchor.LoadType[2] = loadtype2;
                Rocks[i].Anchor.LoadType[3] = loadtype3;
            }
        }

        /// <summary>
        /// GetAnchors()で得られるアンカーセットの示す配置領域にあるアンカーに作用する荷重
        /// </summary>
        /// <param name="areaDetail">アンカーセットの配置領域</param>
        /// <returns>アンカーに作用する荷重</returns>
        public double アンカ荷重(EanchorAreaDetail areaDetail)
        {
            // Breaking gives Normalize(Tb / WireropeFs) and Tension gives Normalize(rope T). A
            // missing target stone, a missing rock, a null Tb or a null safety factor all return
            // VmD.NullValue.
            ModelAnchorSet anchors = GetAnchors();
            Stone stone = this.TargetStone;
            if (stone == null)
                return VmD.NullValue;
            ModelRock rock = Rocks.GetRockByStoneId(stone.Id);
            if(rock == null)
                return VmD.NullValue;

            // The load type comes from the target stone's own anchor set, which matches every
            // other rock when the load types are aligned.
            EloadType loadtype = anchors.LoadType[(int)areaDetail];
            //横荷重 -- !!!
            switch (areaDetail)
            {
                case EanchorAreaDetail.横岩盤:
                    switch (loadtype)
                    {
                        case EloadType.Breaking:
                            {
                                //破断荷重
                                double tb = rock.Rope.Tb;
                                if (VmD.IsNull(tb))
                                    return VmD.NullValue;
                                //ワイヤーロープの安全率
                                double fs = 横ロープ安全率_入力値();
                                if (VmD.IsNull(fs))
                                    return VmD.NullValue;
                                // Example: Tb = 60 and fs = 3 give 60 / 3 = 20, which then passes
                                // through the PmAnchorBolt.アンカ荷重 normalization.
                                return PmAnchorBolt.アンカ荷重.Normalize(tb / fs);
                            }
                        case EloadType.Tension:
                            {
                                // The rope's T is passed on without a null test, unlike the
                                // Breaking branch.
                                return PmAnchorBolt.アンカ荷重.Normalize(rock.Rope.T);
                            }
                    }
                    break;
                // The soil-side area uses exactly the same formulas as 横岩盤, so a change to one
                // branch has to be repeated here.
                case EanchorAreaDetail.横土中:
                    switch (loadtype)
                    {
                        case EloadType.Breaking:
                            {
                                //破断荷重
                                double tb = rock.Rope.Tb;
                                if (VmD.IsNull(tb))
                                    return VmD.NullValue;
                                //ワイヤーロープの安全率
                                double fs = 横ロープ安全率_入力値();
                                if (VmD.IsNull(fs))
                                    return VmD.NullValue;
                                return PmAnchorBolt.アンカ荷重.Normalize(tb / fs);
                            }
                        case EloadType.Tension:
                            {
                                return PmAnchorBolt.アンカ荷重.Normalize(rock.Rope.T);
                            }
                    }
                    break;
            }
            // Reached for any area other than the two 横 areas, or for a load type other than
            // Breaking or Tension.
            throw new Exception("ModelWireA.アンカ荷重");
        }
        /// <summary>
        /// Both names return the same value.
        /// </summary>
        public double 作用力(EanchorAreaDetail areaDetail) { return アンカ荷重(areaDetail); }
        public double アンカ荷重_最大(EanchorAreaDetail area)
        {
            throw new Exception("ModelWireA.アンカ荷重_最大");
        }
        // アンカ荷重制御 ここまで

        public EJudge 結果_アンカ破断(EanchorAreaDetail areaDetail)
        {
            // Returns Unnecessary when the area has no anchor, and Impossible when either the load
            // or the anchor's τ is null. It is NoGood only when the load strictly exceeds τ.
            // Example: a load of 20 against τ 20 is Good, while 20.1 is NoGood.
            ModelAnchorSet anchors = GetAnchors();
            if (anchors[areaDetail] == null)
                return EJudge.Unnecessary;

            double load = アンカ荷重(areaDetail);
            if(VmD.IsNull(load))
                return EJudge.Impossible;
            double perrmiss = anchors[areaDetail].τ;
            if (VmD.IsNull(perrmiss))
                return EJudge.Impossible;

            if (load > perrmiss)
                return EJudge.NoGood;
            return EJudge.Good;
        }

        /// <summary>
        /// Delegates to the target stone's anchor set and passes this counter to it.
        /// </summary>
        public EJudge 結果_アンカ引抜()
        {
            ModelAnchorSet anchors = GetAnchors();
            return anchors.結果_引抜検討(this);
        }

        /// <summary>
        /// フレーム等にかかる張力記号Ｔ
        /// ワイヤロープの仕様では'Ｔ'とする
        /// </summary>
        /// <param name="area">'U','D'を指定する。ワイヤロープでは無視する</param>
        /// <returns>"Ｔ"を返す</returns>
        public string 張力記号(EanchorArea area)
        {
            // Always returns the full-width Ｔ, whatever area is passed.
            return "Ｔ";
        }
        #endregion

        #region Properties
        /// <summary>
        /// ワイヤロープ掛工の地震時の検討において枕石を考慮する
        /// </summary>
        public Boolean Flg地山岩塊摩擦考慮 { get; set; }

        /// <summary>
        /// ワイヤ方向の摩擦係数
        /// </summary>
        public double MuWire
        {
            get { return m_MuWire; }
            // Each of these setters stores the value after PmWireA normalization. Clear and Load
            // assign through the setters, so their values are normalized as well.
            set { m_MuWire = PmWireA.MuWire.Normalize(value); }
        }
        
        /// <summary>
        /// 地震波形の向きに対する岩塊の振動方向を表すパラメータ
        /// </summary>
        public double kh
        {
            get { return m_kh; }
            // The stored kh is the PmWireA.kh-normalized form of the assigned value.
            set { m_kh = PmWireA.kh.Normalize(value); }
        }

        /// <summary>
        /// 岩盤面と斜面とのなす角度
        /// </summary>
        public double Thita
        {
            get { return m_Thita; }
            // The stored Thita is the PmWireA.Thita-normalized form of the assigned value.
            set { m_Thita = PmWireA.Thita.Normalize(value); }
        }

        /// <summary>
        /// ワイヤロープの安全率
        /// </summary>
        public double WireropeFs
        {
            get { return m_WireropeFs; }
            // The normalization rule is named PmWireA.WireropwFs, spelled as it stands.
            set { m_WireropeFs = PmWireA.WireropwFs.Normalize(value); }
        }
        #endregion
        #region Public methods
        /// <summary>
        /// 指定した岩塊のアンカー引き抜き設定を全岩塊にコピー
        /// </summary>
        /// <param name="fromId">コピー元の岩塊ID</param>
        public void CopyAnchorPullSetting(int fromId)
        {
            // Copies the pull-check flag, the pull-force method and the 横岩盤 anchor's values from
            // one rock to the rock of every other selected stone. A missing source rock means
            // nothing is copied. Stones without a rock are skipped, and 横土中 anchors are left
            // untouched.
            ModelRock rock = Rocks.GetRockByStoneId(fromId);
            if (rock == null)
                return;

            // The source's 横岩盤 anchor is dereferenced below for every target rock, so it must
            // exist whenever another rock is found.
            ModelAnchor fma = rock.Anchor[EanchorAreaDetail.横岩盤];

            // The loop runs over StoneIds rather than Rocks, so rock entries for stones outside
            // the current selection are never changed.
            for (int i = 0; i < StoneIds.Length; i++)
            {
                int toId = StoneIds[i];
                if (toId == fromId) continue;
                ModelRock r = Rocks.GetRockByStoneId(toId);
                if (r == null) continue;

                r.Anchor.Flg引抜検討行う = rock.Anchor.Flg引抜検討行う;
                r.Anchor.Enum引抜力算出方法 = rock.Anchor.Enum引抜力算出方法;
                ModelAnchor cpy = r.Anchor[EanchorAreaDetail.横岩盤];
                cpy.Theta1 = fma.Theta1;
                cpy.Theta2 = fma.Theta2;
                cpy.Tv_i = fma.Tv_i;
                cpy.τpa = fma.τpa;
                cpy.D = fma.D;
                cpy.Fsa = fma.Fsa;
                cpy.ConcreteBasisStrength = fma.ConcreteBasisStrength;
            }
        }

        /// <summary>
        /// ワイヤロープ自動設計
        /// </summary>
        /// <param name="target">自動設計の対象</param>
        public void AutoWireSetting(EautoTarget target)
        {
            // Filter by target: 判定が未 redesigns only ropes judged Impossible, 判定がOK以外 redesigns
            // every rope not judged Good, and 全て redesigns all of them. Any other target skips
            // every stone.
            for(int i = 0; i < StoneIds.Length; i++)
            {
                int stoneid = StoneIds[i];
                ModelRope modelRope = GetRopeByStoneId(stoneid);
                if (modelRope == null) continue;

                switch (target)
                {
                    case EautoTarget.判定が未:
                        EJudge judge = modelRope.結果_ワイヤロープ照査;
                        if (judge != EJudge.Impossible)
                            continue;
                        break;
                    case EautoTarget.判定がOK以外:
                        {
                            EJudge judge2 = modelRope.結果_ワイヤロープ照査;
                            if (judge2 == EJudge.Good)
                                continue;
                        }
                        break;
                    case EautoTarget.全て:
                        break;
                    default:
                        continue;
                }
                // Reached only for ropes that passed the filter above.
                modelRope.AutomaticSetting();
            }
        }

        /// <summary>
        /// アンカー自動設計
        /// </summary>
        public void AutoAnchorSetting(EautoTarget target)
        {
            // For each stone with both a rope and an anchor set, the two 横 areas are judged and
            // filtered separately, and a selected area gets an anchor name taken from the rope
            // name. SetTargetStone is required because 結果_アンカ破断 finds the anchors through
            // TargetStone. The last processed stone is left as the target.
            for(int i = 0; i < StoneIds.Length; i++)
            {
                int stoneid = StoneIds[i];
                ModelRope rope = GetRopeByStoneId(stoneid);
                if (rope == null)
                    continue;
                ModelAnchorSet anchorSet = GetAnchorByStoneId(stoneid);
                if (anchorSet == null)
                    continue;

                // 横岩盤
                SetTargetStone(stoneid);
                // The judgment is taken before any renaming, so the filter reflects the anchor
                // currently set for 横岩盤.
                EJudge judge = this.結果_アンカ破断(EanchorAreaDetail.横岩盤);
                // flgAuto starts true so that 全て, and the passing cases of the other targets,
                // rename the anchor.
                bool flgAuto = true;
                switch (target)
                {
                    case EautoTarget.判定が未:
                        if (judge == EJudge.Impossible)
                            break;
                        flgAuto = false;
                        break;
                    case EautoTarget.判定がOK以外:

                        if (judge == EJudge.Good)
                            flgAuto = false;
                        break;
                    case EautoTarget.全て:
                        break;
                    default:
                        // An unknown target skips the whole stone, including its 横土中 anchor.
                        continue;
                }
                
                if (flgAuto)
                {
                    // Only these four rope names map to an anchor, for example "3×7 G/O 14φ" to
                    // "D25(M24)×1000". Any other rope name leaves the existing anchor name
                    // unchanged.
                    switch (rope.WireropeName)
                    {
                        case "3×7 G/O 12φ": anchorSet[EanchorAreaDetail.横岩盤].AnchorName = "D22(M20)×1000"; break;
                        case "3×7 G/O 14φ": anchorSet[EanchorAreaDetail.横岩盤].AnchorName = "D25(M24)×1000"; break;
                        case "3×7 G/O 16φ": anchorSet[EanchorAreaDetail.横岩盤].AnchorName = "D29(M27)×1000"; break;
                        case "3×7 G/O 18φ": anchorSet[EanchorAreaDetail.横岩盤].AnchorName = "D32(M30)×1000"; break;
                        default:
                            break;
                    }
                }

                // 横土中
                judge = this.結果_アンカ破断(EanchorAreaDetail.横土中);
                // Reset for the second area so that the 横岩盤 decision does not carry over.
                flgAuto = true;
                switch (target)
                {
                    case EautoTarget.判定が未:
                        if (judge == EJudge.Impossible)
                            break;
                        flgAuto = false;
                        break;
                    case EautoTarget.判定がOK以外:

                        if (judge == EJudge.Good)
                            flgAuto = false;
                        break;
                    case EautoTarget.全て:
                        break;
                    default:
                        continue;
                }

                if (flgAuto)
                {
                    switch (rope.WireropeName)
                    {
                        // This table must stay in step with the 横土中 names in AutoAnchor.
                        case "3×7 G/O 12φ": anchorSet[EanchorAreaDetail.横土中].AnchorName = "高耐力アンカー(プレート羽付)1500mmB"; break;
                        case "3×7 G/O 14φ": anchorSet[EanchorAreaDetail.横土中].AnchorName = "高耐力アンカー(プレート羽付)1500mm"; break;
                        case "3×7 G/O 16φ": anchorSet[EanchorAreaDetail.横土中].AnchorName = "高耐力アンカー(プレート羽付)2000mm"; break;
                        case "3×7 G/O 18φ": anchorSet[EanchorAreaDetail.横土中].AnchorName = "高耐力アンカー(溝型鋼羽付)1500mm"; break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets both 横 anchors from the rope name with no judgment filter and without changing the
        /// target stone. It returns silently when the stone has no rope or no anchor set.
        /// </summary>
        public void AutoAnchor(int stoneId)
        {  
            ModelRope rope = GetRopeByStoneId(stoneId);
            if (rope == null)
                return;
            ModelAnchorSet anchorSet = GetAnchorByStoneId(stoneId);
            if (anchorSet == null)
                return;

            switch (rope.WireropeName)
            {
                case "3×7 G/O 12φ":
                    anchorSet[EanchorAreaDetail.横岩盤].AnchorName = "D22(M20)×1000";
                    anchorSet[EanchorAreaDetail.横土中].AnchorName = "高耐力アンカー(プレート羽付)1500mmB";
                    break;
                case "3×7 G/O 14φ":
                    anchorSet[EanchorAreaDetail.横岩盤].AnchorName = "D25(M24)×1000";
                    anchorSet[EanchorAreaDetail.横土中].AnchorName = "高耐力アンカー(プレート羽付)1500mm";
                    break;
                case "3×7 G/O 16φ":
                    anchorSet[EanchorAreaDetail.横岩盤].AnchorName = "D29(M27)×1000";
                    anchorSet[EanchorAreaDetail.横土中].AnchorName = "高耐力アンカー(プレート羽付)2000mm";
                    break;
                case "3×7 G/O 18φ":
                    anchorSet[EanchorAreaDetail.横岩盤].AnchorName = "D32(M30)×1000";
                    anchorSet[EanchorAreaDetail.横土中].AnchorName = "高耐力アンカー(溝型鋼羽付)1500mm";
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region IanchorBoltの実装
        /// <summary>
        /// Created once with the instance. It is reset in Clear, cloned in CopyFrom, and saved and
        /// loaded after Rocks.
        /// </summary>
        public AnchorRatio AnchorRatio{ get; protected set; } = new AnchorRatio();
        #endregion

        #region Constructor
        /// <summary>
        /// Adds nothing to the base constructor; Rocks is only created in Clear.
        /// </summary>
        public ModelWireA(int id, Case _case)
            : base(id, _case)
        {
        }
        #endregion

        #region Abstract methods for Counter
        /// <summary>
        /// Resets the flag and the four parameters to their PmWireA initial values. An existing
        /// Rocks instance is cleared and reused, and a new one is built only when Rocks is null.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            this.Flg地山岩塊摩擦考慮 = PmWireA.Flg地山岩塊摩擦考慮.Initial;
            this.MuWire = PmWireA.MuWire.Initial;
            this.kh = PmWireA.kh.Initial;
            this.Thita = PmWireA.Thita.Initial;
            this.WireropeFs = PmWireA.WireropwFs.Initial;

            if (Rocks == null)
                Rocks = new ModelRockAry(this);
            else
            {
                Rocks.Clear();
            }
            AnchorRatio.Clear();
        }

        /// <summary>
        /// ハッシュコードを求める
        /// 直接、ハッシュ化に参加するメンバにしか影響を受けない
        /// タプルを入れ子にして、メンバを一つずつ加えている
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            // Each step wraps the previous hash in a two-item tuple with the next member, so both
            // the member values and their order affect the result. Rocks and AnchorRatio
            // contribute through their own GetHashCode.
            var thisHash = (base.GetHashCode(), this.Flg地山岩塊摩擦考慮).GetHashCode();
            thisHash = (thisHash, this.MuWire).GetHashCode();
            thisHash = (thisHash, this.kh).GetHashCode();
            thisHash = (thisHash, this.Thita).GetHashCode();
            thisHash = (thisHash, this.WireropeFs).GetHashCode();
            thisHash = (thisHash, this.Rocks).GetHashCode();

            return (thisHash, AnchorRatio).GetHashCode();
        }

        /// <summary>
        /// ◇交換は慎重に！！！
        /// Memberwiseにて、浅いポインタコピーであるが、配列のコピーまで実現しているので安全性は常に留意
        /// つまり、新たにメンバを追加したら、必ずCopyFromを修正する
        /// プロパティもメンバ変数を介しているなら、同様だが、算出する式が入っているならその限りでは無い。
        /// ハッシュコード==の時、全てのメンバについてReferences.Equalsかを確認し、
        /// Equalsオーバーライドに条件を追加すること。
        /// Equalsは要素数が多いので、先にハッシュを用いて高速にはじいている。
        /// </summary>
        /// <param name="fm">コピー元</param>
        public void CopyFrom(ModelWireA fm)
        {
            // After CopyBase, most values are copied field to field, which skips the setters'
            // normalization; Thita and the flag go through their properties. Rocks is cloned with
            // this instance as its new owner, and AnchorRatio is cloned too.
            CopyBase(fm);

            // 地山岩塊の摩擦を考慮するかどうか
            Flg地山岩塊摩擦考慮 = fm.Flg地山岩塊摩擦考慮; 
            // 摩擦係数
            m_MuWire = fm.m_MuWire;
            // 水平震度
            m_kh = fm.m_kh;
            // 岩盤面と斜面とのなす角度
            Thita = fm.Thita;
            // 安全率
            m_WireropeFs = fm.m_WireropeFs;

            // アンカーボルトの配置情報
            Rocks = (ModelRockAry)fm.Rocks.Clone(this);
            // 横方向スクリュー式アンカーボルトの配置情報
            AnchorRatio = (AnchorRatio)fm.AnchorRatio.Clone();
        }
        #endregion

        public ModelRope GetRopeByStoneId(int stoneId)
        {
            // Returns null when no rock exists for the id, which callers such as AutoWireSetting
            // treat as "skip".
            return Rocks.GetRockByStoneId(stoneId)?.Rope;
        }

        public ModelAnchorSet GetAnchorByStoneId(int stoneId)
        {
            // Returns null when no rock exists for the id, in the same way as GetRopeByStoneId.
            return Rocks.GetRockByStoneId(stoneId)?.Anchor;
        }

        /// <summary>
        /// 岩塊情報の更新
        /// </summary>
        /// <param name="flgRemove">真なら岩塊情報に残っている不要なデータを消す</param>
        public override void StoneUpdate(bool flgRemove = false)
        {
            // 基本クラスを呼ぶ
            base.StoneUpdate(flgRemove);
            // ここからは、派生元独自の更新
            // StoneUpdateで更新が行われた時、真がflgRemove渡される
            if (flgRemove)
                Rocks.Cleaning(this.StoneIds);
        }

        /// <summary>
        /// 計算結果の書き込み
        /// </summary>
        /// <param name="bw">バイナリライタ</param>
        public override void Save(BinaryWriter bw)
        {
            // Write order: base data, the flag, MuWire, kh, Thita, WireropeFs, Rocks, then
            // AnchorRatio. Load reads in exactly this order, so any new member must be added to
            // both at the same position.
            base.Save(bw);

            // ここからが、個別処理
            // 地山岩塊の摩擦を考慮するかどうか
            bw.Write(Flg地山岩塊摩擦考慮);
            // 摩擦係数
            bw.Write(MuWire);
            // 水平震度
            bw.Write(kh);
            // 岩盤面と斜面とのなす角度
            bw.Write(Thita);
            // 安全率
            bw.Write(WireropeFs);

            Rocks.Save(bw);

            AnchorRatio.Save(bw);
        }

        /// <summary>
        /// 計算結果の読み込み
        /// </summary>
        /// <param name="br">バイナリリーダ</param>
        public override void Load(BinaryReader br, int ver)
        {
            // 基本クラス
            base.Load(br, ver);
            // 地山岩塊の摩擦を考慮するかどうか
            Flg地山岩塊摩擦考慮 = br.ReadBoolean();
            // 摩擦係数
            MuWire = br.ReadDouble();
            // 水平震度
            kh = br.ReadDouble(); 
            // 岩盤面と斜面とのなす角度
            Thita = br.ReadDouble();
            // 安全率
            WireropeFs = br.ReadDouble();
            // ロープ
            Rocks.Load(br, ver);

            // Read last, mirroring Save, with the file version passed through.
            AnchorRatio.Load(br, ver);

            // Runs after Rocks is loaded so that every rock's load types at indexes 2 and 3 match
            // the first rock, whatever the file held.
            NormalizeLoadType();
        }

        #region Estimate init method of Counter
        /// <summary>
        /// 初期費 ― 工事設置直後、ケース作成後、岩塊設定後点検後の積算
        /// この回数分の積算は、新規作成以外では有り得ない
        /// </summary>
        public override void FirstCostCreate()
        {
            // Each selected stone that still exists and has a rock gets its own FirstCostCreate;
            // missing stones or rocks are skipped.
            foreach(int key in StoneIds )
            {
                Stone stn = this.Project.Stones.GetById(key);
                if (stn == null) continue;

                ModelRock r  = this.Rocks.GetRockByStoneId(key);
                if (r == null) continue; 
                r.FirstCostCreate();
            }

            // The price list is rebuilt only when m_cost is not already valid, so an existing list
            // survives this call.
            if (m_cost.IsValid()) return;
            CostCreate();
        }

        /// <summary>
        /// 価格表初期値の作成
        /// </summary>
        public override void CostCreate()
        {
            // Builds one Item row per selected stone that still exists and has a rock, then one
            // Subtotal row. After PostCreate, CostUpdate fills in prices and days.
            m_cost.PreCreate();

            // 初期状態の作成
            var l = m_cost.AutoList;
            foreach (int key in StoneIds)
            {
                Stone stn = this.Project.Stones.GetById(key);
                if (stn == null) continue;

                ModelRock r = this.Rocks.GetRockByStoneId(key);
                if (r == null) continue;
                r.CostCreate();

                // Each row costs one 式 at the rock's own cost total; for a stone number "5" the
                // TypeName becomes "岩塊番号：5".
                var item = new PrRow(EprRowKind.Item) { ClassName = "ワイヤロープ掛工", TypeName = "岩塊番号：" + stn.StoneNo, Unit = "式", UnitPrice = r.GetCost().Total, Number = 1, StoneId = key };
                l.Add(item);
            }

            // 集計
            var subtotal = new PrRow(EprRowKind.Subtotal);
            l.Add(subtotal);

            m_cost.PostCreate();

            // Prices are computed here so the list is complete as soon as it is created.
            CostUpdate();
        }

        /// <summary>
        /// 積算更新
        /// </summary>
        public override void CostUpdate()
        {
            // 歩掛補正係数 - Setting
            var r = this.Project.Setting.暦日換算率;

            // ulist[i] is paired with alist[i], so the two lists must have the same length and row
            // order.
            var alist = m_cost.AutoList;
            var ulist = m_cost.UseList;
            // Total is rebuilt from zero by the Subtotal and Total rows below.
            m_cost.Total = 0.0;

            // 集計行の集計値
            double subtotal = 0.0, 
                subdays = 0.0, subtotalT = 0.0,
                subdays2 = 0.0, subtotal2T = 0.0;

            // 単価行，内訳行までか測量対象か
            bool flgIn = true;

            // flgIn stays true until the first Subtotal row. Item rows before it take their days
            // from the rock's cost, and later Item rows compute days from Number and Parday.
            for (int i = 0; i < alist.Count; i++)
            {
                var ar = alist[i];      // 自動リスト
                var ur = ulist[i];      // 使用リスト
                switch (ar.Kind)
                {
                    // Unit-price rows add nothing to price or day totals.
                    case EprRowKind.UnitPrice:
                        break;
                    case EprRowKind.Item:
                        {
                            // Price is Normalize(n × up). For example, n = 1 and up = 250000 give
                            // 250000, which is added to the running subtotal; a null n or up makes
                            // the price null and leaves the subtotal unchanged.
                            var n = m_cost.Number(i);
                            var up = m_cost.UnitPrice(i);
                            if (Symerix.VmD.IsNull(n) || Symerix.VmD.IsNull(up))
                                ur.Price = VmD.NullValue;
                            else
                            {
                                double p = PmEstimate.Price.Normalize(n * up);
                                ur.Price = p;
                                subtotal += p;
                            }

                            // 歩掛集計
                            if (flgIn)
                            {
                                // 集計すべき歩掛
                                ModelRock rock = Rocks.GetRockByStoneId(ar.StoneId);
                                // The rock's cost is updated with the calendar-day rate before its
                                // Day and Day2 are read. Null values are stored on the row but
                                // kept out of the sums.
                                if (rock != null)
                                {
                                    var w = rock.GetCost();
                                    w.Update(r);
                                    ur.Days = w.Day;
                                    if (VmD.IsNotNull(ur.Days))
                                        subdays += ur.Days;
                                    ur.Days2 = w.Day2;
                                    if (VmD.IsNotNull(ur.Days2))
                                        subtotalT += ur.Days2;
                                }
                                else
                                {
                                    ur.Days = VmD.NullValue;
                                    ur.Days2 = VmD.NullValue;
                                }
                            }
                            else
                            {
                                // 純工事対象外
                                var parday = m_cost.Parday(i);
                                // A null or zero Parday, a null count or a null rate makes both
                                // day values null, which also avoids dividing by zero.
                                if (Symerix.VmD.IsNull(n) || Symerix.VmD.IsNull(parday) || Symerix.VmD.IsNull(r) || Symerix.VmD.IsZero(parday))
                                {
                                    ur.Days = VmD.NullValue;
                                    ur.Days2 = VmD.NullValue;
                                }
                                else
                                {
                                    // Example: n = 2 and parday = 4 give d = 0.5. With a rate of
                                    // 1.5, d2 = 0.75, and each value is normalized before it is
                                    // added.
                                    double d = PmEstimate.Days.Normalize(n / parday);
                                    ur.Days = d;
                                    subdays += d;
                                    double d2 = PmEstimate.Days2.Normalize(d * r);
                                    ur.Days2 = d2;
                                    subtotalT += d2;
                                }
                            }
                        }
                        break;
                    case EprRowKind.Subtotal:
                        // 集計行
                        subtotal = PmEstimate.Price.Normalize(subtotal);
                        ur.Price = subtotal;

                        m_cost.Total += subtotal;
                        subtotal = 0.0;

                        subdays = PmEstimate.DaysTotal.Normalize(subdays);
                        ur.Days = subdays;
                        subdays2 += subdays;
                        subdays = 0.0;

                        subtotalT = PmEstimate.Days2Total.Normalize(subtotalT);
                        ur.Days2 = subtotalT;
                        subtotal2T += subtotalT;
                        subtotalT = 0.0;

                        flgIn = false;

                        break;
                    case EprRowKind.Total:
                        // 合計行
                        m_cost.Total = PmEstimate.Price.Normalize(m_cost.Total + subtotal);
                        ur.Price = m_cost.Total;
                        ur.Days = subdays2 + subdays;
                        ur.Days2 = subtotal2T + subtotalT;
                        break;
                }
            }
        }
        #endregion
    }
}
