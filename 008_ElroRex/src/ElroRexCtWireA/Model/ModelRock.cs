/*
 * Holds the wire-rope cover data for one stone: its ModelRope, a ModelAnchorSet created with the 横
 * pattern, horizontal and vertical rope lengths, a vertical rope count, and a cost estimate built
 * from them. The CostCount and CostLength properties derive material quantities from the rope
 * counts and lengths, and CostCreate turns those quantities into price rows looked up in the
 * project's unit table. Save and Load stream the same fields in the same order. The stone id that
 * starts each record is written by ModelRope.Save but is read by the owning collection before Load
 * is called. A missing input propagates as -1.71e+308, which each step tests with VmD or VmI
 * IsNull.
 */
using System.IO;

namespace ElroRex.CtWireA
{
    public class ModelRock : Icost
    {
        public ModelWireA Common { get; private set; }
        /// <summary>
        /// Shared by reference with clones: Clone passes this same Stone to the new instance
        /// instead of copying it.
        /// </summary>
        public Stone Stone { get; private set; }

        public ModelRope Rope { get; private set; }
        public ModelAnchorSet Anchor { get; private set; }

        public double RopeLengthH
        {
            get { return m_RopeLengthH; }
            // Every assignment, including those made in Load and Clone, goes through
            // PmWireA.RopeLength.Normalize, so the stored length is always a normalized value.
            set { m_RopeLengthH = PmWireA.RopeLength.Normalize(value); }
        }
        private double m_RopeLengthH = PmWireA.RopeLength.Initial;

        public double RopeLengthV
        {
            get { return m_RopeLengthV; }
            set { m_RopeLengthV = PmWireA.RopeLength.Normalize(value); }
        }
        private double m_RopeLengthV = PmWireA.RopeLength.Initial;

        /// <summary>
        /// Vertical rope count used for costing. The horizontal count is not stored here;
        /// CostCountRopeH reads it from the rope's WireropeNumber.
        /// </summary>
        public int RopeNumberV
        {
            get { return m_RopeNumberV; }
            set { m_RopeNumberV = PmWireA.WireropeNumber.Normalize(value); }
        }
        private int m_RopeNumberV = PmWireA.WireropeNumber.Initial;

        public ECounterType GetCounterType() { return ECounterType.掛工アンカ; }

        /// <summary>
        /// Cost estimate owned by this rock. Clone copies it, Load replaces it, and GetCost hands
        /// out this same instance rather than a copy.
        /// </summary>
        private ElroRex.Estimate.CostEstimate m_cost { get; set; } = new Estimate.CostEstimate();

        /// <summary>
        /// Builds a default rope and a 横-pattern anchor set bound to the given common data, and
        /// resets the 横岩盤 anchor's τpa to its initial value. Clone and Load later replace both of
        /// these objects.
        /// </summary>
        public ModelRock(ModelWireA common, Stone stone)
        {
            Common = common;
            Stone = stone;
            Rope = new ModelRope(Common, Stone);
            Anchor = new ModelAnchorSet(Common.Project, EanchorPattern.横);
            Anchor[EanchorAreaDetail.横岩盤].τpa = PmAnchorBolt.τpa.Initial;
        }

        /// <summary>
        /// Folds each field into a running value through tuple hashing, starting from a fixed seed,
        /// so the result depends on field order. Common and Stone take no part; only the rope,
        /// anchors, lengths, vertical count and cost do.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = -1521134295;
            hash = (hash, Rope).GetHashCode();
            hash = (hash, Anchor).GetHashCode();
            hash = (hash, RopeLengthH).GetHashCode();
            hash = (hash, RopeLengthV).GetHashCode();
            hash = (hash, RopeNumberV).GetHashCode();
            hash = (hash, m_cost).GetHashCode();
            return hash;
        }

        /// <summary>
        /// Copy bound to another ModelWireA. The constructor's default rope and anchors are
        /// replaced by clones, the rope clone is rebound to the new common, and the cost estimate
        /// is cloned, while the Stone stays shared.
        /// </summary>
        public object Clone(ModelWireA common)
        {
            ModelRock clon = new ModelRock(common, Stone);

            clon.Rope = (ModelRope)Rope.Clone(common);
            clon.Anchor = (ModelAnchorSet)Anchor.Clone();
            clon.RopeLengthH = RopeLengthH;
            clon.RopeLengthV = RopeLengthV;
            clon.RopeNumberV = RopeNumberV;
            clon.m_cost = (Estimate.CostEstimate)m_cost.Clone();

            return clon;
        }
        /// <summary>
        /// Write order must match Load: rope, anchors, cost, horizontal length, vertical length,
        /// vertical count. Rope.Save begins with the stone id, which ModelRockAry.Load reads before
        /// it calls Load here.
        /// </summary>
        public void Save(BinaryWriter bw)
        {
            Rope.Save(bw);
            Anchor.Save(bw);
            m_cost.Save(bw);
            bw.Write(RopeLengthH);
            bw.Write(RopeLengthV);
            bw.Write(RopeNumberV);
        }
        /// <summary>
        /// Reads the fields in Save's order into fresh objects. The caller has already consumed the
        /// stone id, so Rope.Load starts at the rope name, and the lengths and count pass through
        /// their normalizing setters.
        /// </summary>
        public void Load(BinaryReader br, int ver)
        {
            Rope = new ModelRope(Common, Stone);
            Rope.Load(br, ver);
            Anchor = new ModelAnchorSet(Common.Project, EanchorPattern.横);
            Anchor.Load(br, ver);
            m_cost = new Estimate.CostEstimate();
            m_cost.Load(br, ver);
            RopeLengthH = br.ReadDouble();
            RopeLengthV = br.ReadDouble();
            RopeNumberV = br.ReadInt32();
        }

        public Estimate.CostEstimate GetCost()
        {
            return m_cost;
        }
        /// <summary>
        /// Builds the estimate only when it is not yet valid, so an existing estimate survives.
        /// CostCreate, by contrast, rebuilds unconditionally.
        /// </summary>
        public void FirstCostCreate()
        {
            if (m_cost.IsValid()) return;
            CostCreate();
        }

        /// <summary>
        /// Rebuilds the automatic price list between PreCreate and PostCreate, then recomputes
        /// totals through CostUpdate. Each row comes from unit.GetRow, and its class, type,
        /// quantity, unit or comment is then overwritten here.
        /// </summary>
        public void CostCreate()
        {
            m_cost.PreCreate();
            ElroRex.Estimate.UnitPriceList unit = Common.Project.UnitTable;
            int id = Stone.Id;
            // Rope and anchors are fetched through Common by stone id rather than from this
            // instance's Rope and Anchor properties. The rope's wirerope name selects every size
            // below.
            ModelRope r = Common.GetRopeByStoneId(id);
            ModelAnchorSet a = Common.GetAnchorByStoneId(id);
            
            string ct = "ワイヤロープ掛工";
            Estimate.PriceList prk = m_cost.AutoList;

            // Section header row for members; a second header for labour follows later in the
            // list.
            prk.Add(new ElroRex.Estimate.PrRow(ct, "■ 部材", ""));
            ElroRex.Estimate.PrRow row;


            // Both main-rope rows use the same rope name and take total lengths, so their
            // quantities are metres from CostLengthRopeV and CostLengthRopeH.
            row = unit.GetRow(ct, "ワイヤロープ", r.WireropeName, "");
            row.TypeName = "主ロープ(縦)";
            row.ClassName = ct;
            row.Number = CostLengthRopeV;
            prk.Add(row);

            row = unit.GetRow(ct, "ワイヤロープ", r.WireropeName, "");
            row.ClassName = ct;
            row.TypeName = "主ロープ(横)";
            row.Number = CostLengthRopeH;
            prk.Add(row);


            string gunm = string.Empty, ganm = string.Empty;
            string gsiz = string.Empty, gasiz = string.Empty;
            // Grip sizes differ for rock and soil use and depend on the rope diameter. A rope name
            // not listed keeps the grip name but gets no size from this switch.
            switch (r.WireropeName)
            {
                case "3×7 G/O 12φ":
                    gunm = "巻付グリップ";
                    gsiz = "12φ用-800";
                    ganm = "巻付グリップ";
                    gasiz = "12φ用-975";
                    break;
                case "3×7 G/O 14φ":
                    gunm = "巻付グリップ";
                    gsiz = "14φ用-1100";
                    ganm = "巻付グリップ";
                    gasiz = "14φ用-1280";
                    break;
                case "3×7 G/O 16φ":
                    gunm = "巻付グリップ";
                    gsiz = "16φ用-1200";
                    ganm = "巻付グリップ";
                    gasiz = "16φ用-1385";
                    break;
                case "3×7 G/O 18φ":
                    gunm = "巻付グリップ";
                    gsiz = "18φ用-1350";
                    ganm = "巻付グリップ";
                    gasiz = "18φ用-1560";
                    break;
                default:
                    gunm = "巻付グリップ";
                    ganm = "巻付グリップ";
                    break;
            }


            row = unit.GetRow(ct, gunm, gsiz, "");
            row.ClassName = ct;
            (int an, int xn, int ln) = Common.AnchorRatio.CostAnchorNumber((int)CostCountAnchor);
            // CostAnchorNumber splits the anchor count into a rock part (an) and a soil part (xn);
            // the third part is not used. The same an and xn give the quantities for the grips,
            // the anchors and their installation labour, so these rows agree with each other.
            row.Number = an;
            row.Comment = "岩部用";  //岩部用と加える
            prk.Add(row);

            row = unit.GetRow(ct, ganm, gasiz, "");
            row.ClassName = ct;
            row.Number = xn;
            row.Comment = "土中用";  //土中用と加える
            prk.Add(row);

            ModelAnchor rockAnchor = a[EanchorAreaDetail.横岩盤];
            row = unit.GetRow(ct, "岩部アンカー", rockAnchor.AnchorName, "");
            row.ClassName = ct;
            row.Number = an;
            row.Comment = "岩部用";  //岩部用と加える
            prk.Add(row);

            ModelAnchor soilAnchor = a[EanchorAreaDetail.横土中];
            row = unit.GetRow(ct, "土中部アンカー", soilAnchor.AnchorName, "");
            row.ClassName = ct;
            row.Number = xn;
            row.Comment = "土中用";  //土中用と加える
            prk.Add(row);


            // 12φ and 14φ ropes take the small clip, and 16φ and 18φ ropes take the large one. Any
            // other name leaves the size unset.
            string cnm = string.Empty;
            switch (r.WireropeName)
            {
                case "3×7 G/O 12φ":
                    cnm = "(小)3.2t×60×60";
                    break;
                case "3×7 G/O 14φ":
                    cnm = "(小)3.2t×60×60";
                    break;
                case "3×7 G/O 16φ":
                    cnm = "(大)4.5t×75×60";
                    break;
                case "3×7 G/O 18φ":
                    cnm = "(大)4.5t×75×60";
                    break;
            }
            row = unit.GetRow(ct, "クロスクリップ", cnm, "");
            row.ClassName = ct;
            row.Number = CostCountCrossClip;
            prk.Add(row);


            // Turnbuckle size follows the same 12/14 versus 16/18 split; the quantity is
            // CostCountTurnBackle.
            string tnm = string.Empty;
            switch (r.WireropeName)
            {
                case "3×7 G/O 12φ":
                    tnm = "22φ×325";
                    break;
                case "3×7 G/O 14φ":
                    tnm = "22φ×325";
                    break;
                case "3×7 G/O 16φ":
                    tnm = "25φ×350";
                    break;
                case "3×7 G/O 18φ":
                    tnm = "25φ×350";
                    break;
            }
            row = unit.GetRow(ct, "ターンバックル", tnm, "");
            row.ClassName = ct;
            row.Number = CostCountTurnBackle;
            row.Unit = "本";
            prk.Add(row);

            // ターンバックル取付け金具 【厳密では岩部用縦ロープの本数のみ帳尻が合わないが 誤差の範囲と予想】

            row = unit.GetRow(ct, "ターンバックル取付金具", "(小)岩部用", "");
            row.ClassName = ct;
            (int an2, int xn2, int ln2) = Common.AnchorRatio.CostAnchorNumber((int)CostCountTurnBackle);
            // The fitting count is the turnbuckle count split by the same anchor ratio, which
            // gives rock-side fittings an2 and soil-side fittings xn2.
            row.Number = an2;
            row.Unit = "個";
            row.Comment = "岩部用";  //岩部用と加える
            prk.Add(row);

            row = unit.GetRow(ct, "ターンバックル取付金具", "(大)土中部用", "");
            row.ClassName = ct;
            row.Number = xn2;
            row.Unit = "個";
            row.Comment = "土中用";  //土中用と加える
            prk.Add(row);


            prk.Add(new ElroRex.Estimate.PrRow(ct, "■ 労務費", ""));
            row = unit.GetRow(ct, "ロープ設置", r.WireropeName, "");
            // Installation length is the vertical total plus the horizontal total, for example 40
            // m + 30 m = 70 m. If either total is missing, the row keeps the number GetRow
            // returned.
            if (Symerix.VmD.IsNotNull(CostLengthRopeV)
                && Symerix.VmD.IsNotNull(CostLengthRopeH))
            {
                row.Number = CostLengthRopeV + CostLengthRopeH;
            }
            row.Unit = "m";
            prk.Add(row);

            row = unit.GetRow(ct, "アンカー設置", rockAnchor.AnchorName, "");
            row.Comment = "岩部用";  //岩部用と加える
            row.Number = an;
            row.Unit = "本";
            prk.Add(row);
            row = unit.GetRow(ct, "アンカー設置", soilAnchor.AnchorName, "");
            row.Comment = "土中用";  //土中用と加える
            row.Number = xn;
            row.Unit = "本";
            prk.Add(row);


            // Closing subtotal row for the whole list.
            row = new ElroRex.Estimate.PrRow(Estimate.EprRowKind.Subtotal);
            prk.Add(row);

            // Every call keeps the same order: PreCreate, then the rows, then PostCreate, then
            // CostUpdate.
            m_cost.PostCreate();
            CostUpdate();
        }

        public void CostUpdate()
        {
            // Recomputes the estimate with the project's 暦日換算率 without touching its rows;
            // CostCreate calls this as its last step.
            m_cost.Update(Common.Project.Setting.暦日換算率);
        }

        // ワイヤロープ 必要本数 横
        public double CostCountRopeH
        {
            get
            {
                // The horizontal count is the rope's WireropeNumber, looked up through Common by
                // stone id. A missing rope or a null count returns -1.71e+308.
                int id = Stone.Id;
                ModelRope r = Common.GetRopeByStoneId(id);
                if (r == null) return -1.71e+308;
                if (Symerix.VmI.IsNull(r.WireropeNumber)) return -1.71e+308;
                return r.WireropeNumber;
            }
        }
        // ワイヤロープ 必要本数 縦
        public double CostCountRopeV
        {
            get
            {
                // Returns RopeNumberV as a double unless VmI reports it as null.
                if (!Symerix.VmI.IsNull(RopeNumberV))
                    return RopeNumberV;
                return -1.71e+308;
            }
        }

        // ワイヤロープ 総延長 横
        public double CostLengthRopeH
        {
            get
            {
                // Total length is count times length, then normalized: 3 ropes at 12.5 m give 37.5
                // before Normalize. If either input is missing, it returns -1.71e+308.
                double nm = CostCountRopeH;
                if (Symerix.VmD.IsNull(nm)) return -1.71e+308;
                double l = RopeLengthH;
                if (Symerix.VmD.IsNull(l)) return -1.71e+308;

                return PmWireA.RopeLength.Normalize(nm * l);
            }
        }
        // ワイヤロープ 総延長 縦
        public double CostLengthRopeV
        {
            get
            {
                double nm = CostCountRopeV;
                if (Symerix.VmD.IsNull(nm)) return -1.71e+308;
                double l = RopeLengthV;
                if (Symerix.VmD.IsNull(l)) return -1.71e+308;

                return PmWireA.RopeLength.Normalize(nm * l);
            }
        }

        // アンカー 必要本数
        public double CostCountAnchor
        {
            // (H + V) × 2: 3 horizontal and 4 vertical ropes give 14 anchors.
            get
            {
                double nmh = CostCountRopeH;
                if (Symerix.VmD.IsNull(nmh)) return -1.71e+308;
                double nmv = CostCountRopeV;
                if (Symerix.VmD.IsNull(nmv)) return -1.71e+308;

                return (nmh + nmv) * 2;
            }
        }
        //クロスクリップ 必要本数
        public double CostCountCrossClip
        {
            // H × V: 3 horizontal by 4 vertical ropes give 12 clips.
            get
            {
                double nmh = CostCountRopeH;
                if (Symerix.VmD.IsNull(nmh)) return -1.71e+308;
                double nmv = CostCountRopeV;
                if (Symerix.VmD.IsNull(nmv)) return -1.71e+308;
                return nmh * nmv;
            }
        }
        // ターンバックル 必要本数
        public double CostCountTurnBackle
        {
            // H × 2 + V: 3 horizontal and 4 vertical ropes give 10 turnbuckles.
            get
            {
                double nmh = CostCountRopeH;
                if (Symerix.VmD.IsNull(nmh)) return -1.71e+308;
                double nmv = CostCountRopeV;
                if (Symerix.VmD.IsNull(nmv)) return -1.71e+308;

                return nmh * 2 + nmv;
            }
        }
        // ターンバックル取付金具 必要本数
        public double CostCountTurnBackleJoint
        {
            // Uses the same H × 2 + V formula as CostCountTurnBackle.
            get
            {
                double nmh = CostCountRopeH;
                if (Symerix.VmD.IsNull(nmh)) return -1.71e+308;
                double nmv = CostCountRopeV;
                if (Symerix.VmD.IsNull(nmv)) return -1.71e+308;

                return nmh * 2 + nmv;
            }
        }
    }
}
