/*
 * Holds the per-stone inputs of a wire-rope and rock-bolt check and derives every design value
 * from them on demand, with nothing cached. The chain runs from stone weight and slope to the
 * sliding force S, the horizontal forces Ps, Pse and Psd, the rope tension T and the bolt tension
 * TR, and on to anchorage length L and bolt capacity Tpa; 結果 compares T with Tlimit and TR with
 * Tpa. Shared settings come from the owning ModelWireR through Common, and tables come from its
 * project. A missing or unusable input makes a getter return -1.71e+308, and each dependent getter
 * tests its inputs with VmD.IsNull before calculating.
 */
using Symerix;
using System;
using ElroRex.Parts;
namespace ElroRex.CtWireR
{
	public class OneWire
	{
		private Project Project { get { return Common.Project; } }

		/// <summary>
		/// 共通データ：::ref ModelWireR
		/// </summary>
		public ModelWireR Common { get; private set; }

		/// <summary>
		/// 岩塊クラス
		/// </summary>
		public Stone Stone { get; private set; }

		/// <summary>
		/// ワイヤーロープ記号
		/// </summary>
		public string WireropeName { get; set; }

		/// <summary>
		/// ワイヤーロープの使用本数
		/// </summary>
		public int WireropeNumber { get; set; }

		/// <summary>
		/// ロックボルトの鉄筋記号
		/// </summary>
		public string dName { get; set; }

		/// <summary>
		/// ロックボルトの径
		/// </summary>
		private double m_D;
		/// <summary>
		/// ロックボルトの径
		/// </summary>
		public double D
		{
			get { return m_D; }
			set { m_D = PmWireR.D.Normalize(value); }
		}

		/// <summary>
		/// ロックボルトの何本分
		/// </summary>
		private double m_Taupa;
		/// <summary>
		/// ロックボルトの何本分
		/// </summary>
		public double Taupa
		{
			get { return m_Taupa; }
			set { m_Taupa = PmTaupa.Value.Normalize(value); }
		}

		#region 外部依存値
		/// <summary>
		/// 結果
		/// </summary>
		public EJudge 結果 { get { return Judge.Counter(結果_ワイヤロープ照査, 結果_ロックボルト照査); } }

		/// <summary>
		/// 結果…ワイヤロープ（張力）の照査
		/// </summary>
		public EJudge 結果_ワイヤロープ照査
		{
			get
			{
				double lhs = T;
				// Both sides are tested before comparing, and a side that fails the null test
				// makes the verdict Impossible rather than NoGood.
				if(VmD.IsNull(lhs)) return EJudge.Impossible;
				double rhs = Tlimit;
				if(VmD.IsNull(rhs)) return EJudge.Impossible;
				if(!(lhs <= rhs)) return EJudge.NoGood;
				return EJudge.Good;
			}
		}

		/// <summary>
		/// 結果…ロックボルトの照査
		/// </summary>
		public EJudge 結果_ロックボルト照査
		{
			get
			{
				double lhs = TR;
				if(VmD.IsNull(lhs)) return EJudge.Impossible;
				double rhs = Tpa;
				if(VmD.IsNull(rhs)) return EJudge.Impossible;
				if(!(lhs <= rhs)) return EJudge.NoGood;
				return EJudge.Good;
			}
		}

		/// <summary>
		/// 選択ロックボルトの呼び名（数値に変換して数値計算）
		/// </summary>
		public int d
		{
			get
			{
				// The bolt name is mapped to a table index, and an index outside the table yields
				// -2100000000 instead of a diameter.
				int k = this.Project.RebarDes.NameToIndex(dName);
				if(k < 0 || this.Project.RebarDes.Count <= k) return -2100000000;
				return this.Project.RebarDes[k].D;
			}
		}

		/// <summary>
		/// ワイヤロープの破断荷重
		/// </summary>
		public double Tb
		{
			get
			{
				var ropenode = Project.Wireropes.GetAtName(WireropeName);
				if(ropenode == null) return -1.71e+308;
				return ropenode.BreakingLoad;
			}
		}

		/// <summary>
		/// 岩塊の重量により滑動方向に生じる下向き力
		/// </summary>
		public double S
		{
			get
			{
				double tmp_weight = Stone.Weight;
				if(VmD.IsNull(tmp_weight)) return -1.71e+308;
				double tmp_lock_jyusuku_sloap = Stone.BottomSlope;
				if(VmD.IsNull(tmp_lock_jyusuku_sloap)) return -1.71e+308;

				// Without ground friction S is W·sin β; for W = 100 and β = 30° that is 50 before
				// normalization.
				if(!Common.Flg地山岩塊摩擦考慮)
				{
					return PmWireR.S.Normalize(tmp_weight * Math.Sin(Angle.ToRad(tmp_lock_jyusuku_sloap)));
				}

				double tmp_mu_wire = Common.MuWire;
				if(VmD.IsNull(tmp_mu_wire)) return -1.71e+308;
				// With friction, μ·W·cos β is subtracted; for W = 100, β = 30° and μ = 0.5, S =
				// 100 × (0.5 − 0.433) ≈ 6.7.
				return PmWireR.S.Normalize(tmp_weight * (
					Math.Sin(Angle.ToRad(tmp_lock_jyusuku_sloap)) - tmp_mu_wire * Math.Cos(Angle.ToRad(tmp_lock_jyusuku_sloap))
				));
			}
		}

		/// <summary>
		/// Sとワイヤーロープとがなす角を 90-δとした時に、岩塊に作用する横方向の力
		/// </summary>
		public double Ps
		{
			get
			{
				double tmp_S = S;
				if(VmD.IsNull(tmp_S)) return -1.71e+308;
				double tmp_lock_jyusuku_sloap = Stone.BottomSlope;
				if(VmD.IsNull(tmp_lock_jyusuku_sloap)) return -1.71e+308;
				// Dividing by cos β scales S, so S = 50 at β = 30° gives about 57.7.
				return PmWireR.Ps.Normalize(tmp_S / Math.Cos(Angle.ToRad(tmp_lock_jyusuku_sloap)));
			}
		}

		/// <summary>
		/// 重力加速度が作用する時に、岩塊に作用する横方向の力
		/// </summary>
		public double Pse
		{
			get
			{
				double tmp_kh = Common.kh;
				if(VmD.IsNull(tmp_kh)) return -1.71e+308;
				double tmp_weight = Stone.Weight;
				if(VmD.IsNull(tmp_weight)) return -1.71e+308;
				return PmWireR.Pse.Normalize(tmp_kh * tmp_weight);
			}
		}

		/// <summary>
		/// 設計上、岩塊に作用する横方向の力
		/// </summary>
		public double Psd
		{
			get
			{
				double tmp_Ps = Ps;
				if(VmD.IsNull(tmp_Ps)) return -1.71e+308;
				double tmp_Pse = Pse;
				if(VmD.IsNull(tmp_Pse)) return -1.71e+308;
				// The larger of the static and seismic forces governs, so Ps = 40 with Pse = 55
				// gives Psd = 55.
				return PmWireR.Psd.Normalize((tmp_Ps < tmp_Pse) ? tmp_Pse : tmp_Ps);
			}
		}

		/// <summary>
		/// 引抜きに要する設計用ワイヤーロープ張力
		/// </summary>
		public double T
		{
			get{
				double tmp_Psd = Psd;
				if(VmD.IsNull(tmp_Psd)) return -1.71e+308;
				int tmp_wireropenumber = WireropeNumber;
				// A rope count of zero and an angle of zero are both rejected here, because either
				// would make the denominator zero.
				if(VmI.IsNull(tmp_wireropenumber) || tmp_wireropenumber == 0) return -1.71e+308;
				double tmp_rope_thita = Common.Thita;
				if(VmD.IsNull(tmp_rope_thita) || tmp_rope_thita == 0) return -1.71e+308;

				double sinthita = Math.Sin(Angle.ToRad(tmp_rope_thita));
				// For Psd = 100, two ropes and θ = 30°, the denominator is 2 × 2 × 0.5 = 2 and T2
				// = 50 before rounding up.
				double den = 2 * tmp_wireropenumber * sinthita;
				double T2 = tmp_Psd/den;
				
				// 保守側に切り上げる
				double T3 = ValueD.Fraction(T2, EFrac.Above, PmWireR.T.Under+1);
				return PmWireR.T.Normalize(T3);
			}
		}

		/// <summary>
		/// ワイヤーロープの許容張力
		/// </summary>
		public double Tlimit
		{
			get
			{
				double tmp_Tb = Tb;
				if(VmD.IsNull(tmp_Tb)) return -1.71e+308;
				double tmp_wireropefs = Common.WireropeFs;
				if(VmD.IsNull(tmp_wireropefs)) return -1.71e+308;
				// The allowable tension is the breaking load divided by the rope safety factor, so
				// Tb = 300 with a factor of 3 gives 100.
				return PmWireR.T.Normalize(tmp_Tb / tmp_wireropefs);
			}
		}

		/// <summary>
		/// ロックボルトの降伏力
		/// </summary>
		public double tpaNpmm
		{
			get
			{
				double tmp_Taupa = Taupa;
				if(VmD.IsNull(tmp_Taupa)) return -1.71e+308;
				double tmp_D = D;
				if(VmD.IsNull(tmp_D)) return -1.71e+308;
				double tmp_Fsa = Common.Fsa;			
				if(VmD.IsNull(tmp_Fsa)) return -1.71e+308;
				return PmWireR.tpaNpmm.Normalize(tmp_Taupa*Math.PI*tmp_D/tmp_Fsa);
			}
		}

		/// <summary>
		/// ロックボルトの降伏力
		/// </summary>
		public double tpa
		{
			get
			{
				double tmp_tpaNpmm = tpaNpmm;
				if(VmD.IsNull(tmp_tpaNpmm)) return -1.71e+308;
				return PmWireR.tpa.Normalize(tmp_tpaNpmm);
			}
		}

		/// <summary>
		/// ロックボルトの許容付着力
		/// </summary>
		public double tcaNpmm
		{
			get
			{
				double tmp_Tauca = Common.Tauca;
				if(VmD.IsNull(tmp_Tauca)) return -1.71e+308;
				int tmp_d = d;
				if(VmI.IsNull(tmp_d)) return -1.71e+308;
				return PmWireR.tcaNpmm.Normalize(tmp_Tauca*Math.PI*tmp_d);
			}
		}

		/// <summary>
		/// ロックボルトの許容付着力
		/// </summary>
		public double tca
		{
			get
			{
				double tmp_tcaNpmm = tcaNpmm;
				if(VmD.IsNull(tmp_tcaNpmm)) return -1.71e+308;
				return PmWireR.tca.Normalize(tmp_tcaNpmm);
			}
		}

		/// <summary>
		/// ロックボルトの許容付着力
		/// </summary>
		public double ta
		{
			get
			{
				double tmp_tpa = tpa;
				if(VmD.IsNull(tmp_tpa)) return -1.71e+308;
				double tmp_tca = tca;
				if(VmD.IsNull(tmp_tca)) return -1.71e+308;
				// The smaller of tpa and tca governs, so the weaker of the two bolt resistances
				// sets ta.
				return Math.Min(tmp_tpa, tmp_tca);
			}
		}

		/// <summary>
		/// ボルト軸部の全断面積
		/// </summary>
		public double As
		{
			get
			{
				int tmp_d = d;
				if(VmD.IsNull(tmp_d)) return -1.71e+308;
				// The diameter from d is looked up again to get the cross-sectional area, and no
				// matching entry yields -1.71e+308.
				var rd = Project.RebarDes.GetAtD(tmp_d);
				if(rd == null) return -1.71e+308;
				return rd.CrossArea;
			}
		}

		/// <summary>
		/// ボルト降伏力
		/// </summary>
		public double TsaN
		{
			get
			{
				double tmp_sigmaSa = Common.SigmaSa1;
				if(VmD.IsNull(tmp_sigmaSa)) return -1.71e+308;
				double tmp_As = As;
				if(VmD.IsNull(tmp_As)) return -1.71e+308;
				return PmWireR.TsaN.Normalize(tmp_sigmaSa * tmp_As);
			}
		}

		/// <summary>
		/// ボルト降伏力
		/// </summary>
		public double Tsa
		{
			get
			{
				double tmp_TsaN = TsaN;
				if(VmD.IsNull(tmp_TsaN)) return -1.71e+308;
				// Dividing by 1000 turns a TsaN of 12000 into a Tsa of 12.
				return PmWireR.Tsa.Normalize(tmp_TsaN / 1000);
			}
		}

		/// <summary>
		/// ボルトに作用する張力
		/// </summary>
		public double TR
		{
			get
			{
				// With the flag set, the bolt takes the full rope tension T, including its sin θ
				// division. Otherwise Psd is split over twice the rope count, so Psd = 100 with
				// two ropes gives TR = 25.
				if(Common.Flg引抜力を張力とする)
				{
					return PmWireR.TR.Normalize(T);
				}
				else
				{
					double tmp_Psd = Psd;
					if(VmD.IsNull(tmp_Psd)) return -1.71e+308;
					int tmp_WireropeNumber = WireropeNumber;
					if(VmD.IsNull(tmp_WireropeNumber) || tmp_WireropeNumber <= 0) return -1.71e+308;
					return PmWireR.TR.Normalize(tmp_Psd / (tmp_WireropeNumber * 2));
				}
			}
		}

		/// <summary>
		/// 計算式より算定された必要定着長
		/// </summary>
		public double Lcal
		{
			get
			{
				double tmp_TR = TR;
				if(VmD.IsNull(tmp_TR)) return -1.71e+308;
				double tmp_ta = ta;
				// A non-positive ta is rejected so that the division cannot give an infinite or
				// negative length.
				if(VmD.IsNull(tmp_ta) || tmp_ta <= 0) return -1.71e+308;
				return PmWireR.Lcal.Normalize(tmp_TR / tmp_ta);
			}
		}

		/// <summary>
		/// 必要定着長
		/// </summary>
		public double L
		{
			get
			{
				double tmp_lcal = Lcal;
				if(VmD.IsNull(tmp_lcal)) return -1.71e+308;
				// Lcal is rounded up to the next 0.5 step: Lcal = 1.23 gives ceil(2.46) = 3 and L
				// = 1.50.
				double L2 = Math.Ceiling(tmp_lcal / 0.50);
				return PmWireR.L.Normalize(L2 * 0.50);
			}
		}

		/// <summary>
		/// 定着部のロックボルトが負担できる張力
		/// </summary>
		public double Tpa
		{
			get
			{
				double tmp_ta = ta;
				if(VmD.IsNull(tmp_ta)) return -1.71e+308;
				double tmp_L = L;
				if(VmD.IsNull(tmp_L)) return -1.71e+308;
				double tmp_Tsa = Tsa;
				if(VmD.IsNull(tmp_Tsa)) return -1.71e+308;
				// Capacity is the lesser of anchorage resistance ta × L and bolt strength Tsa, so
				// ta = 10, L = 1.5 and Tsa = 12 give min(15, 12) = 12.
				return Math.Min(tmp_ta*tmp_L, tmp_Tsa);
			}
		}
		#endregion

		public OneWire(ModelWireR prjw, Stone stn)
		{
			Common = prjw;
			Stone = stn;
			// Clear sets every input to its initial value, so a new record starts from the
			// defaults.
			Clear();
		}

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear()
		{
			WireropeName = PmWireR.WireropeName.Initial;
			WireropeNumber = PmWireR.WireropeNumber.Initial;
			dName = PmWireR.dName.Initial;
			D = PmWireR.D.Initial;
			Taupa = PmTaupa.Value.Initial;
		}

		/// <summary>
		/// ハッシュコード（変化検出用、キー化ではない）
		/// </summary>
		public override int GetHashCode()
		{ unchecked {
			int v = 1;
			v = v * -1521134295 + WireropeName.GetHashCode();
			v = v * -1521134295 + WireropeNumber.GetHashCode();
			v = v * -1521134295 + dName.GetHashCode();
			v = v * -1521134295 + D.GetHashCode();
			v = v * -1521134295 + Taupa.GetHashCode();
			return v;
		}}

		public object Clone()
		{
			// The copy keeps the same Common and Stone references, and the input values pass
			// through the normalizing setters again.
			return new OneWire(Common, Stone){
				WireropeName = WireropeName,
				WireropeNumber = WireropeNumber,
				dName = (string)dName.Clone(),
				D = D,
				Taupa = Taupa
            };
		}

		public void Save(System.IO.BinaryWriter bw)
		{
			// The stone is stored as its id, followed by the rope and bolt inputs.
			bw.Write(Stone.Id);
			bw.Write(WireropeName);
			bw.Write(WireropeNumber);
			bw.Write(dName);
			bw.Write(D);
			bw.Write(Taupa);
		}
		/// <summary>
		/// Fields are read in the order Save writes them after the stone id, which must already
		/// have been read by the caller to keep the stream aligned.
		/// </summary>
		public void Load(System.IO.BinaryReader br, int _1)
		{
			WireropeName = br.ReadString();
			WireropeNumber = br.ReadInt32();
			dName = br.ReadString();
			D = br.ReadDouble();
			Taupa = br.ReadDouble();
		}
	}
}
