/*
 * Holds the shared inputs of a wire-rope hanging design with rock bolts for one case, and owns
 * OneWires, the per-stone records whose calculations read these values back through their Common
 * reference. Each numeric input passes through the matching PmWireR Normalize on every set,
 * including during Clear and Load. Tauca, SigmaSa1 and SigmaSa2 are looked up from the project's
 * concrete and rebar tables on each read rather than stored. The same model feeds report output
 * through WordWireR, the estimate rows built in CostCreate, and binary persistence, where Save and
 * Load must keep one field order.
 */
using Symerix;
using System;

namespace ElroRex.CtWireR
{
    public class ModelWireR : Counter
    {
        /// <summary>
        /// 各ワイヤーロープノードデータ配列	 
        /// </summary>
        public OneWireAry OneWires;

        /// <summary>
        /// 地山－岩塊間の摩擦係数
        /// </summary>
        private double m_MuWire;

        /// <summary>
        /// 設計震度
        /// </summary>
        private double m_kh;

        /// <summary>
        /// 水平面とワイヤーロープとの角度
        /// </summary>
        private double m_Thita;

        /// <summary>
        /// ワイヤーロープの安全率
        /// </summary>
        private double m_WireropeFs;

        /// <summary>
        /// ロックボルトの許容引張応力度（常時）
        /// </summary>
        private double m_Fsa;

        /// <summary>
        /// ロックボルトの許容引張応力度（地震時）
        /// </summary>
        private double m_Fsb;

		/// <summary>
		/// Only the memo is compared: a memo that differs from the case's current memo makes the
		/// model inconsistent.
		/// </summary>
		public override bool CheckConsistency(string memo)
		{
			if(this.Case.Memo != memo) return false;
			return true;
		}

		#region 継承関数

		public override ECounterClass Class { get { return ECounterClass.予防工; } }

		public override ECounterType Type { get { return ECounterType.掛工ボルト; } }

		// 選択リストボックスに出る文章
		public override string GetTypeName() { return "ワイヤロープ掛工(ロックボルト)"; }

		public override string TypeNameShort => "掛工ボルト";

		public override EBookout Bookout { get { return EBookout.Select; } }

		/// <summary>
		/// 計算書の対象となる岩塊が適切か判定する	岩塊が未選択なら×
		/// </summary>
		/// <returns></returns>
		public override ECalcbook IsCalcbookAble(int stoneId)
		{
			// A report is possible only for a stone listed in StoneIds, and any other id gets the
			// not-selected verdict.
			if(!StoneIds.IsTaget(stoneId)){ return ECalcbook.不_岩塊未選択; }
			return ECalcbook.可_岩塊の計算書;
		}

		/// <summary>
		/// 部材の照査判定
		/// </summary>
		protected override EJudge GetJudgePartStone()
		{
			// Reads the record of the current target stone, so SetTargetStone must have been
			// called before the verdict is requested.
			var stoneid = m_TargetStone.Id;
			return OneWires.GetByStoneId(stoneid).結果;
		}

		/// <summary>
		/// 対象外岩塊の判定
		/// </summary>
		protected override EJudge JudgePartOtherStone => EJudge.Unnecessary;

		/// <summary>
		/// 計算書作成
		/// </summary>
		public override void CreateCalcbook(string path, uint bookOption, StoneClass sc)
		{
			using(var docx = new BraleLio.Docx(path, WordBase.ElroRexSectionProp().Build()))
			{
				var wa = new WordWireR(docx, this);
				// With no target stone, the report header gets an empty stone number instead of
				// failing.
				string stno = (TargetStone != null) ? TargetStone.StoneNo : string.Empty;
				wa.計算書生成(bookOption, this.Project.Site, "ワイヤロープ掛工 設計計算書", stno, Comment, this.Case.Memo, sc);
			}
		}

		/// <summary>
		/// 計算結果一覧出力	
		/// </summary>
		/// <param name="docx">Docx インスタンス</param>
		/// <param name="sc">結果表現のためのクラス</param>
		public override void 計算一覧出力(BraleLio.Docx docx, StoneClass sc)
        {
            WordWireR wa = new WordWireR(docx, this);

			wa.計算一覧中表紙(this.Project.Site, GetTypeName(), Comment);

			// Stone ids with no matching stone in the project are skipped and produce no page, and
			// the target stone is switched before each page is written.
			for(int j = 0; j < StoneIds.Length; ++j)
			{
				int sid = StoneIds[j];
				if(this.Project.Stones.GetById(sid) != null)
				{
					// 対象岩塊の設定
					SetTargetStone(sid);
					wa.NewPage();

					wa.計算一覧(sc);
				}
			}
		}
		#endregion

		#region 内部で使うプロパティ
		/// <summary>
		/// 引抜力を張力とする
		/// </summary>
		public bool Flg引抜力を張力とする { get; set; }

		/// <summary>
		/// 地山岩塊間摩擦考慮
		/// </summary>
		public bool Flg地山岩塊摩擦考慮 { get; set; }

		/// <summary>
		/// 地山－岩塊間の摩擦係数
		/// </summary>
		public double MuWire
		{
			get { return m_MuWire; }
			set { m_MuWire = PmWireR.MuWire.Normalize(value); }
		}

		/// <summary>
		/// 設計震度
		/// </summary>
		public double kh
		{
			get { return m_kh; }
			set { m_kh = PmWireR.kh.Normalize(value); }
		}

		/// <summary>
		/// 水平面とワイヤーロープとの角度
		/// </summary>
		public double Thita
		{
			get { return m_Thita; }
			set { m_Thita = PmWireR.Thita.Normalize(value); }
		}

		/// <summary>
		/// ワイヤーロープの安全率
		/// </summary>
		public double WireropeFs
		{
			get { return m_WireropeFs; }
			set { m_WireropeFs = PmWireR.WireropwFs.Normalize(value); }
		}

		/// <summary>
		/// ロックボルトの鉄筋名称
		/// </summary>
		public string RebarName { get; set; }

		/// <summary>
		/// ロックボルトの許容引張応力度（常時）
		/// </summary>
		public double Fsa
		{
			get { return m_Fsa; }
			set { m_Fsa = PmWireR.Fsa.Normalize(value); }
		}

		/// <summary>
		/// ロックボルトの許容引張応力度（地震時）
		/// </summary>
		public double Fsb
		{
			get { return m_Fsb; }
			set { m_Fsb = PmWireR.Fsb.Normalize(value); }
		}

		/// <summary>
		/// ロックボルトの定着部の強度に高炉セメントコンクリート強度
		/// </summary>
		public double SigmaCk { get; set; }

		/// <summary>
		/// ロックボルトの定着部のコンクリート強度から算出・・・許容付着応力度（常時）
		/// </summary>
		public double Tauca
		{
			get
			{
				// The concrete grade is found by SigmaCk, and when none matches, -1.71e+308 is
				// returned instead of a stress.
				var con = Project.Concretes.GetAtBasisStrength(SigmaCk);
				if(con == null) return -1.71e+308;
				return con.AdhesionStress; 
			}
		}

		/// <summary>
		/// ロックボルトの鉄筋強度から、許容引張応力度を取り出す...常時
		/// </summary>
		public double SigmaSa1
		{
			get
			{
				// The rebar is looked up by RebarName on each read, so changing RebarName or the
				// project's rebar table changes the result with no stored copy to refresh.
				var reb = Project.Rebars.GetAtName(RebarName);
				if(reb == null) return -1.71e+308;
				return reb.TensileStressAlway;
			}
		}

		/// <summary>
		/// ロックボルトの鉄筋強度から、許容引張応力度を取り出す...地震時
		/// </summary>
		public double SigmaSa2
		{
			get
			{
				var reb = Project.Rebars.GetAtName(RebarName);
				if(reb == null) return -1.71e+308;
				return reb.TensileStressSeismic;
			}
		}
		#endregion

		public ModelWireR(int id, Case _case) : base(id, _case) {}

		/// <summary>
		/// クリア
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			// Every input is reset through its setter, so the PmWireR initial values are
			// normalized the same way as user input.
			Flg引抜力を張力とする = PmWireR.FlgTension.Initial;
			Flg地山岩塊摩擦考慮 = PmWireR.Flg地山岩塊摩擦考慮.Initial;
			MuWire = PmWireR.MuWire.Initial;
			kh = PmWireR.kh.Initial;
			Thita = PmWireR.Thita.Initial;
			WireropeFs = PmWireR.WireropwFs.Initial;
			Fsa = PmWireR.Fsa.Initial;
			Fsb = PmWireR.Fsb.Initial;
			RebarName = PmWireR.RevarName.Initial;
			SigmaCk = PmWireR.SigmaCk.Initial;
			// OneWires is created on the first Clear and only emptied afterwards, so later resets
			// keep the same collection object.
			if(OneWires == null)
			{
				OneWires = new OneWireAry(this);
			}
			else OneWires.Clear();
		}
		public override int GetHashCode()
		{ unchecked {
			var v = base.GetHashCode();
			// The multiply-and-add chain runs unchecked, so overflow wraps instead of throwing;
			// RebarName must be non-null here, or GetHashCode throws.
			v = v * -1521134295 + Flg引抜力を張力とする.GetHashCode();
			v = v * -1521134295 + Flg地山岩塊摩擦考慮.GetHashCode();
			v = v * -1521134295 + MuWire.GetHashCode();
			v = v * -1521134295 + kh.GetHashCode();
			v = v * -1521134295 + Thita.GetHashCode();
			v = v * -1521134295 + WireropeFs.GetHashCode();
			v = v * -1521134295 + RebarName.GetHashCode();
			v = v * -1521134295 + Fsa.GetHashCode();
			v = v * -1521134295 + Fsb.GetHashCode();
			v = v * -1521134295 + SigmaCk.GetHashCode();
			v = v * -1521134295 + OneWires.GetHashCode();
			return v;
		}}

		/// <summary>
		/// 要因をコピー
		/// </summary>
		/// <param name="fm">Base Class</param>
		public void CopyFrom(ModelWireR fm)
		{
			// OneWires is cloned rather than shared, so editing the copy leaves fm untouched;
			// several inputs copy backing fields directly and skip normalization.
			CopyBase(fm);
			OneWires = (OneWireAry)fm.OneWires.Clone();
            Flg引抜力を張力とする = fm.Flg引抜力を張力とする;
            Flg地山岩塊摩擦考慮 = fm.Flg地山岩塊摩擦考慮;
            m_MuWire = fm.m_MuWire;
            m_kh = fm.m_kh;
            Thita = fm.Thita;
            m_WireropeFs = fm.m_WireropeFs;
            RebarName = fm.RebarName;
            m_Fsa = fm.m_Fsa;
            m_Fsb = fm.m_Fsb;
            SigmaCk = fm.SigmaCk;
        }

		/// <summary>
		/// 岩塊の更新	
		/// </summary>
		public override void StoneUpdate(bool flgRemove = false)
		{
			base.StoneUpdate(flgRemove);
			// Per-stone records are cleaned against the current StoneIds only when a stone was
			// removed.
			if(flgRemove)
			{
				OneWires.Cleaning(StoneIds);
			}
		}

		/// <summary>
		/// セーブ
		/// </summary>
		public override void Save(System.IO.BinaryWriter bw)
		{
			base.Save(bw);
			// This write order is the file layout and must match Load exactly, with the per-stone
			// records following the shared inputs.
			bw.Write(Flg引抜力を張力とする);
            bw.Write(Flg地山岩塊摩擦考慮);
            bw.Write(MuWire);
            bw.Write(kh);
            bw.Write(Thita);
            bw.Write(WireropeFs);
            bw.Write(RebarName);
            bw.Write(Fsa);
            bw.Write(Fsb);
            bw.Write(SigmaCk);
            OneWires.Save(bw);
		}
		/// <summary>
		/// セーブ読み込み
		/// </summary>
		public override void Load(System.IO.BinaryReader br, int ver)
		{
			base.Load(br, ver);
			// Values read back go through the setters, so numbers from a file are normalized on
			// load.
			Flg引抜力を張力とする = br.ReadBoolean();
			Flg地山岩塊摩擦考慮 = br.ReadBoolean();
			MuWire = br.ReadDouble();
			kh = br.ReadDouble();
			Thita = br.ReadDouble();
			WireropeFs = br.ReadDouble();
			RebarName = br.ReadString();
			Fsa = br.ReadDouble();
			Fsb = br.ReadDouble();
			SigmaCk = br.ReadDouble();
			OneWires.Load(br, ver);
		}

		/// <summary>
		/// 見積作成	
		/// </summary>
		public override void CostCreate()
		{
			m_cost.PreCreate();

			var rows = m_cost.AutoList;
			// One lump-sum item row with quantity 1 is added per selected stone that still exists,
			// then one subtotal row closes the list; two existing stones give three rows.
			foreach(int sid in StoneIds)
			{
				var st = this.Project.Stones.GetById(sid);
				if(st != null)
				{
					var r = new Estimate.PrRow(Estimate.EprRowKind.Item);
					r.ClassName = "ワイヤロープ掛工";
					r.TypeName = "岩塊番号：" + st.StoneNo;
					r.Unit = "式";
					r.Number = 1;
					rows.Add(r);
				}
			}
			var last = new Estimate.PrRow(Estimate.EprRowKind.Subtotal);
			rows.Add(last);

			m_cost.PostCreate();

			// Prices are applied only after PostCreate, using the project's calendar-day
			// conversion rate.
			CostUpdate();
		}

		/// <summary>
		/// 見積更新
		/// </summary>
		public override void CostUpdate()
		{
			m_cost.Update(this.Project.Setting.暦日換算率);
		}
	}
}
