/*
 * Models a rockfall protection fence whose foundation is a cylinder, a continuous footing or a
 * direct footing, and checks, reports, stores and prices it. Inputs are normalized through
 * PmFunder when set. Results are getters chained from the target stone's energy and weight through
 * the design load Hp to the moment ratio Fs and, for direct footings, the horizontal ratio Fsh,
 * and these feed the stone judgment. Any getter whose input tests IsNull returns -1.71e+308
 * instead, so a missing input carries down the chain. Cost rows are added by CostCreate and filled
 * by CostUpdate in the same order through a shared row index.
 */
using ElroRex.Estimate;
using ElroRex.Model;
using Symerix;
using BraleLio;
using System;
using System.IO;

namespace ElroRex.CtFunder
{
	public class ModelFunder : Counter, Ifence
	{
		private double m_BaseWidth;
		private double m_D1;
		private double m_Df;
		/// <summary>
		/// Unlike the other backing fields this one is public, so writing it directly bypasses the
		/// CoefL setter's normalization.
		/// </summary>
		public double m_CoefL;
		private double m_γc;
		private double m_σck;
		private double m_γs;
		private double m_φs;
		private double m_Cs;

		#region プロパティ

		/// <summary>
		/// Returns the model itself, since it is its own Counter.
		/// </summary>
		public Counter ParentCounter { get { return this; } }

		#region Ifence

		public double GetB1() { return BaseWidth; }
		public void SetB1(double val) { BaseWidth = val; }

		public double Getσck() { return σck; }
		public void Setσck(double val) { σck = val; }

		public double Geta() { return Fence.a; }
		/// <summary>
		/// Ifence values this model has no data for throw NotSupportedException, so callers must
		/// not request them from a ModelFunder.
		/// </summary>
		public double Geth1_d() { throw new NotSupportedException(); }
		public double GetPHS() { throw new NotSupportedException(); }
		public double GetPVS() { throw new NotSupportedException(); }
		public double GetAs() { return Fence.As; }
		public double GetZ() { return Fence.Z; }

		public double GetHs_d() { throw new NotSupportedException(); }
		public double Geth2_d() { throw new NotSupportedException(); }
		public double Geth2_dd() { throw new NotSupportedException(); }
		public double Getγs() { throw new NotSupportedException(); }

		public double GetT0() { return Fence.T0; }
		public double GetTb() { return Fence.Tb; }

		public EbaseForm Get基礎形状() => 基礎形状;

		/// <summary>
		/// Consistent only when the case memo matches exactly; any other memo reports false.
		/// </summary>
		public override bool CheckConsistency(string memo)
		{

			if (Case.Memo != memo) return false;
			return true;
		}
		#endregion
		#region 計算書

		public override ECounterClass Class { get { return ECounterClass.防護工; } }
		public override ECounterType Type
		{
			get { return ECounterType.落石防護柵土中; }
		}
		/// <summary>
		/// An unrecognized 基礎形状 yields an empty name, which then leaves the calculation book title
		/// as just the suffix.
		/// </summary>
		public override String GetTypeName()
		{
			switch (基礎形状)
			{
				case EbaseForm.円柱: return "落石防護柵工(円柱基礎)";
				case EbaseForm.連続基礎: return "落石防護柵工(連続基礎)";
				case EbaseForm.直接基礎: return "落石防護柵工(直接基礎)";
				default: return String.Empty;
			}
		}
		public override string TypeNameShort
		{
			get
			{
				switch (基礎形状)
				{
					case EbaseForm.円柱: return "柵円柱";
					case EbaseForm.連続基礎: return "柵連続";
					case EbaseForm.直接基礎: return "柵直接";
					default: return String.Empty;
				}
			}
		}
		public override EBookout Bookout => EBookout.MaxEnergy;
		public override ECalcbook IsCalcbookAble(int stoneId)
		{
			if (!StoneIds.IsTaget(stoneId)) return ECalcbook.不_岩塊未選択;
			return ECalcbook.可_岩塊の計算書;
		}

		/// <summary>
		/// Combines three checks into rt in a fixed order (fence energy, foundation ratio Fs,
		/// horizontal ratio Fsh) and stops as soon as Judge.CounterIf reports true for one.
		/// </summary>
		protected override EJudge GetJudgePartStone()
		{
			EJudge rt = EJudge.Unnecessary;
			if (Judge.CounterIf(ref rt, Fence.結果_吸収可能エネルギ)) return rt;
			if (Judge.CounterIf(ref rt, 結果_基礎工の計算)) return rt;
			Judge.CounterIf(ref rt, 結果_基礎工の計算_水平力);
			return rt;
		}
		protected override EJudge JudgePartOtherStone { get { return EJudge.Unnecessary; } }

		public override void CreateCalcbook(string path, UInt32 bookOption, StoneClass sc)
		{
			// The using block disposes the document after WordFunder has written every section.
			using (Docx docx = new Docx(path, WordBase.ElroRexSectionProp().Build()))
			{
				WordFunder wo = new WordFunder(docx, this);
				// Without a target stone the book is generated with an empty stone number.
				string st = (TargetStone != null) ? TargetStone.StoneNo : string.Empty;
				wo.計算書生成(bookOption,
					this.Project.Site, GetTypeName() + " 設計計算書",
					st, Comment, this.Case.Memo, sc);
			}
		}
		/// <summary>
		/// Writes one cover, then one page per stone id found in the project; ids with no stone are
		/// skipped.
		/// </summary>
		public override void 計算一覧出力(Docx docx, StoneClass sc)
		{
			WordFunder wo = new WordFunder(docx, this);
			wo.計算一覧中表紙(Project.Site, GetTypeName(), Comment);
			for (int i = 0; i < StoneIds.Length; i++)
			{
				int id = StoneIds[i];
				if (Project.Stones.GetById(id) != null)
				{
					// The result getters read TargetStone and TargetEnergy, so the target must be
					// switched before each page is written.
					this.SetTargetStone(id);
					wo.NewPage();
					wo.計算一覧(sc);
				}
			}
		}

		public override bool CheckEstimateWarning
			=> Fence.GetIsValidFencePattern()
			&& Fence.FencePattern == EfencePattern.Count;
		#endregion
		#region 防護工パラメータ

		public EbaseForm 基礎形状 { get; set; }
		public double BaseWidth
		{
			get { return m_BaseWidth; }
			// Every setter passes the value through the matching PmFunder rule, so stored inputs
			// are always normalized, including those set by Clear, CopyFrom and Load.
			set { m_BaseWidth = PmFunder.BaseWidth.Normalize(value); }

		}
		public double D1
		{
			get { return m_D1; }
			set { m_D1 = PmFunder.D1.Normalize(value); }
		}
		public double Df
		{
			get { return m_Df; }
			set { m_Df = PmFunder.Df.Normalize(value); }
		}
		public double CoefL
		{
			get { return m_CoefL; }
			set { m_CoefL = PmFunder.CoefL.Normalize(value); }
		}
		public double γc
		{
			get { return m_γc; }
			set { m_γc = PmFunder.γc.Normalize(value); }
		}
		public double σck
		{
			get { return m_σck; }
			set { m_σck = PmFunder.σck.Normalize(value); }
		}
		public double γs
		{
			get { return m_γs; }
			set { m_γs = PmFunder.γs.Normalize(value); }
		}
		public double φs
		{
			get { return m_φs; }
			set { m_φs = PmFunder.φs.Normalize(value); }
		}
		public double Cs
		{
			get { return m_Cs; }
			set { m_Cs = PmFunder.Cs.Normalize(value); }
		}
		#endregion

		#region ModelFence

		public ModelFence Fence { get; set; }

		#endregion
		#region 結果

		/// <summary>
		/// Fs below 1.2 is NoGood; the negated comparison also sends a NaN Fs to NoGood rather than
		/// Good.
		/// </summary>
		public EJudge 結果_基礎工の計算
		{
			get
			{
				double fs = Fs;
				if (fs.IsNull()) return EJudge.Impossible;
				if (!(fs >= 1.2)) return EJudge.NoGood;
				return EJudge.Good;
			}
		}
		/// <summary>
		/// Checked only for direct footings and only when Pp is less than Hp; otherwise the
		/// horizontal check is reported as not needed.
		/// </summary>
		public EJudge 結果_基礎工の計算_水平力
		{
			get
			{
				if (基礎形状 != EbaseForm.直接基礎) return EJudge.Unnecessary;
				if (!FlgPpltHp) return EJudge.Unnecessary;
				double fsh = Fsh;
				if (fsh.IsNull()) return EJudge.Impossible;      //不能
				if (!(fsh >= 1.2)) return EJudge.NoGood;      //不
				return EJudge.Good;      //可
			}
		}
		#endregion

		/// <summary>
		/// Without a target energy or stone these return -1.71e+308 so every dependent result
		/// fails.
		/// </summary>
		public double E => TargetEnergy == null ? -1.71e+308 : TargetEnergy.Energy;
		public double W => TargetStone == null ? -1.71e+308 : TargetStone.Weight;

		/// <summary>
		/// H0 is E divided by W, e.g. E 100 and W 20 give 5; then apg is 4·5+10 = 30, Pr is 20·30 =
		/// 600 and Hp is 300, before normalization at each step.
		/// </summary>
		public double H0
		{
			get
			{
				double e = E; if (e.IsNull()) return -1.71e+308;
				double w = W; if (w.IsNull() || w.IsZero()) return -1.71e+308;
				return PmFunder.H0.Normalize(e / w);
			}
		}

		public double apg
		{
			get
			{
				double h = H0; if (h.IsNull()) return -1.71e+308;
				return PmFunder.apg.Normalize(4 * h + 10);
			}
		}

		public double Pr
		{
			get
			{
				double w = W; if (w.IsNull()) return -1.71e+308;
				double ag = apg; if (ag.IsNull()) return -1.71e+308;
				return PmFunder.Pr.Normalize(w * ag);
			}
		}

		/// <summary>
		/// Le is the fence value a times CoefL and is used by continuous footings.
		/// </summary>
		public double Le
		{
			get
			{
				double a = Fence.a; if (a.IsNull()) return -1.71e+308;
				double c = CoefL; if (c.IsNull()) return -1.71e+308;
				return PmFunder.Le.Normalize(a * c);
			}
		}

		/// <summary>
		/// Wc multiplies width, depth, D1 and γc, the weight of a rectangular block, and is used by
		/// direct footings.
		/// </summary>
		public double Wc
		{
			get
			{
				double b = BaseWidth; if (b.IsNull()) return -1.71e+308;
				double f = Df; if (f.IsNull()) return -1.71e+308;
				double d = D1; if (d.IsNull()) return -1.71e+308;
				double γ = γc; if (γ.IsNull()) return -1.71e+308;
				return PmFunder.Wc.Normalize(b * f * d * γ);
			}
		}

		public double Hp
		{
			get
			{
				double pr = Pr; if (pr.IsNull()) return -1.71e+308;
				return PmFunder.Hp.Normalize(pr / 2);
			}
		}

		/// <summary>
		/// M is Hp acting at the fence height h2.
		/// </summary>
		public double M
		{
			get
			{
				double hp = Hp; if (hp.IsNull()) return -1.71e+308;
				double h2 = Fence.h2; if (h2.IsNull()) return -1.71e+308;
				return PmFunder.M.Normalize(hp * h2);
			}
		}

		/// <summary>
		/// Zo is 2·Cs/γs·tan(45−φs/2); with Cs 10, γs 18 and φs 30 this is about 2·10/18·0.577 ≈
		/// 0.64, and Cs 0 gives 0.
		/// </summary>
		public double Zo
		{
			get
			{
				double cs = Cs; if (cs.IsNull()) return -1.71e+308;
				double γ = γs; if (γ.IsNull() || γ.IsZero()) return -1.71e+308;
				double φ = φs; if (φ.IsNull()) return -1.71e+308;
				return PmFunder.Zo.Normalize(2 * cs / γ * Math.Tan(Angle.ToRad(45 - φ / 2)));

			}
		}

		/// <summary>
		/// Kp1, Kp2 and Kp all compute tan²(45+φs/2), e.g. φs 30 gives tan²60 = 3; only their
		/// normalization rules differ, and Kp uses Kp1's.
		/// </summary>
		public double Kp1
		{
			get
			{
				double φ = φs; if (φ.IsNull()) return -1.71e+308;
				double t = Math.Tan(Angle.ToRad(45 + φ / 2));
				return PmFunder.Kp1.Normalize(t * t);
			}
		}

		public double Kp2
		{
			get
			{
				double φ = φs; if (φ.IsNull()) return -1.71e+308;
				double t = Math.Tan(Angle.ToRad(45 + φ / 2));
				return PmFunder.Kp2.Normalize(t * t);
			}
		}

		public double Kp
		{
			get
			{
				double φ = φs; if (φ.IsNull()) return -1.71e+308;
				double t = Math.Tan(Angle.ToRad(45 + φ / 2));
				return PmFunder.Kp1.Normalize(t * t);
			}
		}

		/// <summary>
		/// Df over BaseWidth; a zero width returns the failure value instead of dividing.
		/// </summary>
		public double DfpD
		{
			get
			{
				double df = Df; if (df.IsNull()) return -1.71e+308;
				double b = BaseWidth; if (b.IsNull() || b.IsZero()) return -1.71e+308;
				return PmFunder.DfpD.Normalize(df / b);
			}
		}

		/// <summary>
		/// A DfpD that tests IsNull counts as not over 4.
		/// </summary>
		public bool FlgDfpDOver4
		{
			get
			{
				double dp = DfpD; if (dp.IsNull()) return false;
				return dp >= 4;
			}
		}

		/// <summary>
		/// Either value testing IsNull yields false, which also switches off the horizontal check.
		/// </summary>
		public bool FlgPpltHp
		{
			get
			{
				double pp = Pp; if (pp.IsNull()) return false;
				double hp = Hp; if (hp.IsNull()) return false;
				return pp < hp;
			}
		}

		/// <summary>
		/// For a cylinder α is 2.5 when Df/B is at least 4, else 1+1.5·Df/(4·B), e.g. Df 2, B 1
		/// gives 1.75; the formula reaches 2.5 at Df/B = 4. A direct footing uses D1 instead of B.
		/// A continuous footing leaves -1.71e+308.
		/// </summary>
		public double α
		{
			get
			{
				double a = -1.71e+308;
				switch (基礎形状)
				{
					case EbaseForm.円柱:
						{
							double v = DfpD; if (v.IsNull()) return -1.71e+308;
							a = 2.5;
							if (v < 4)
							{
								double f = Df;
								double b = BaseWidth;
								a = 1 + 1.5 * f / (4 * b);
							}
							break;
						}
					case EbaseForm.直接基礎:
						{
							double f = Df; if (f.IsNull()) return -1.71e+308;
							double d = D1; if (d.IsNull()) return -1.71e+308;
							a = 1 + 1.5 * f / (4 * d);
							break;
						}
				}
				return PmFunder.α.Normalize(a);
			}
		}

		/// <summary>
		/// Rb is footing weight: a cylinder gives γc·π/4·B²·Df, e.g. 24·0.785·1·2 ≈ 37.7 for B 1
		/// and Df 2; a continuous footing gives γc·B·Le·Df; a direct footing leaves -1.71e+308.
		/// </summary>
		public double Rb
		{
			get
			{
				double γ = γc; if (γ.IsNull()) return -1.71e+308;
				double f = Df; if (f.IsNull()) return -1.71e+308;
				double b = BaseWidth; if (b.IsNull()) return -1.71e+308;
				double rb = -1.71e+308;
				switch (基礎形状)
				{
					case EbaseForm.円柱:
						rb = γ * Math.PI / 4 * b * b * f;
						break;
					case EbaseForm.連続基礎:
						{
							double le = Le; if (le.IsNull()) return -1.71e+308;
							rb = γ * b * le * f;
							break;
						}
					case EbaseForm.直接基礎:
						break;
				}
				return PmFunder.Rb.Normalize(rb);
			}
		}

		/// <summary>
		/// Pb is Rb times tan φs.
		/// </summary>
		public double Pb
		{
			get
			{
				double rb = Rb; if (rb.IsNull()) return -1.71e+308;
				double φ = φs; if (φ.IsNull()) return -1.71e+308;
				return PmFunder.Pb.Normalize(rb * Math.Tan(Angle.ToRad(φ)));
			}
		}

		/// <summary>
		/// lo is the positive root of lo² + 2·Zo·lo − C = 0, computed as −Zo + √(Zo² + C). A
		/// negative radicand makes Math.Sqrt return NaN. A direct footing leaves -1.71e+308.
		/// </summary>
		public double lo
		{
			get
			{
				double lo = -1.71e+308;
				double z = Zo; if (z.IsNull()) return -1.71e+308;
				double kp1 = Kp1; if (kp1.IsNull()) return -1.71e+308;
				double kp2 = Kp2; if (kp2.IsNull()) return -1.71e+308;
				double f = Df; if (f.IsNull()) return -1.71e+308;
				double hp = Hp; if (hp.IsNull()) return -1.71e+308;
				double pv = Pb; if (pv.IsNull()) return -1.71e+308;
				double γ = γs; if (γ.IsNull()) return -1.71e+308;
				switch (基礎形状)
				{
					case EbaseForm.円柱:
						{
							double dp = DfpD; if (dp.IsNull()) return -1.71e+308;
							double a = α; if (a.IsNull()) return -1.71e+308;
							double b = BaseWidth; if (b.IsNull()) return -1.71e+308;
							double v = -1.71e+308;
							// With Df/B at least 4 the Pb term is dropped from the cylinder's
							// constant, matching Mr, which also drops the base terms in that case.
							if (dp >= 4) v = z * z + kp2 * (f + 2 * z) * f / (kp1 + kp2)
								   + 2 * hp / (γ * a * b * (kp1 + kp2));
							else v = z * z + kp2 * (f + 2 * z) * f / (kp1 + kp2)
									   + 2 * (hp + pv) / (γ * a * b * (kp1 + kp2));
							lo = -z + Math.Sqrt(v);
							break;
						}
					case EbaseForm.連続基礎:
						{
							double le = Le; if (le.IsNull()) return -1.71e+308;
							double v = z * z + kp2 * (f + 2 * z) * f / (kp1 + kp2) + 2 * (hp + pv) / (γ * le * (kp1 + kp2));
							lo = -z + Math.Sqrt(v);
							break;
						}
					case EbaseForm.直接基礎:
						break;
				}
				return PmFunder.lo.Normalize(lo);
			}
		}

		/// <summary>
		/// Pp applies α, D1 and Kp to the pressure over depth Df, 0.5·γs·α·D1·Kp·(Df+2Zo)·Df, for
		/// every footing form.
		/// </summary>
		public double Pp
		{
			get
			{
				double γ = γs; if (γ.IsNull()) return -1.71e+308;
				double a = α; if (a.IsNull()) return -1.71e+308;
				double d = D1; if (d.IsNull()) return -1.71e+308;
				double kp = Kp; if (kp.IsNull()) return -1.71e+308;
				double f = Df; if (f.IsNull()) return -1.71e+308;
				double z = Zo; if (z.IsNull()) return -1.71e+308;
				return PmFunder.Pp.Normalize(0.5 * γ * a * d * kp * (f + 2 * z) * f);
			}
		}

		/// <summary>
		/// For cylinders and continuous footings the lever arm below ground is lo; for direct
		/// footings it is the full depth Df.
		/// </summary>
		public double Mo
		{
			get
			{
				double mo = -1.71e+308;
				if (基礎形状 != EbaseForm.直接基礎)
				{
					double m = M; if (m.IsNull()) return -1.71e+308;
					double h = Hp; if (h.IsNull()) return -1.71e+308;
					double l = lo; if (l.IsNull()) return -1.71e+308;
					mo = m + h * l;
				}
				else
				{
					double m = M; if (m.IsNull()) return -1.71e+308;
					double h = Hp; if (h.IsNull()) return -1.71e+308;
					double f = Df; if (f.IsNull()) return -1.71e+308;
					mo = m + h * f;
				}
				return PmFunder.Mo.Normalize(mo);
			}
		}

		/// <summary>
		/// y is Df·(Df+3Zo)/(3·(Df+2Zo)); with Zo 0 it reduces to Df/3.
		/// </summary>
		public double y
		{
			get
			{
				double f = Df; if (f.IsNull()) return -1.71e+308;
				double z = Zo; if (z.IsNull()) return -1.71e+308;
				return PmFunder.y.Normalize(f * (f + 3 * z) / (3 * (f + 2 * z)));
			}
		}

		/// <summary>
		/// Direct footings resist with half the block weight times its width plus Mp; the other
		/// forms use the two passive zones above and below lo.
		/// </summary>
		public double Mr
		{
			get
			{
				double mr = -1.71e+308;
				if (基礎形状 == EbaseForm.直接基礎)
				{
					double wc = Wc; if (wc.IsNull()) return -1.71e+308;
					double b = BaseWidth; if (b.IsNull()) return -1.71e+308;
					double mp = Mp; if (mp.IsNull()) return -1.71e+308;
					mr = 0.5 * wc * b + mp;
				}
				else
				{
					double γ = γs; if (γ.IsNull()) return -1.71e+308;
					double kph = Kp1; if (kph.IsNull()) return -1.71e+308;
					double lo = this.lo; if (lo.IsNull()) return -1.71e+308;
					double z = Zo; if (z.IsNull()) return -1.71e+308;
					double kpf = Kp2; if (kpf.IsNull()) return -1.71e+308;
					double f = Df; if (f.IsNull()) return -1.71e+308;
					switch (基礎形状)
					{
						case EbaseForm.円柱:
							{
								double d = DfpD; if (d.IsNull()) return -1.71e+308;
								double a = α; if (a.IsNull()) return -1.71e+308;
								double b = BaseWidth; if (b.IsNull()) return -1.71e+308;
								double t0 = 1.0 / 6.0 * γ * a * b;
								double t1 = kph * (lo + 3 * z) * lo * lo;
								double t2 = kpf * (lo + 2 * f + 3 * z) * (f - lo) * (f - lo);
								double fk = 0;
								// The base terms are added only for shallow cylinders, Df/B below
								// 4; a continuous footing always adds them.
								if (FlgDfpDOver4 == false)
								{
									double rb = Rb; if (rb.IsNull()) return -1.71e+308;
									double pb = Pb; if (pb.IsNull()) return -1.71e+308;
									fk = 0.5 * rb * b + pb * (f - lo);
								}
								mr = t0 * (t1 + t2) + fk;
								break;
							}
						case EbaseForm.連続基礎:
							{
								double t0 = Le; if (t0.IsNull()) return -1.71e+308;
								double b = BaseWidth; if (b.IsNull()) return -1.71e+308;
								double t1 = 1.0 / 6.0 * γ * t0;
								double t2 = kph * (lo + 3 * z) * lo * lo;
								double t3 = kpf * (lo + 2 * f + 3 * z);
								double t4 = (f - lo) * (f - lo);
								double rb = Rb; if (rb.IsNull()) return -1.71e+308;
								double pb = Pb; if (pb.IsNull()) return -1.71e+308;
								double t5 = 0.5 * rb * b + pb * (f - lo);
								mr = t1 * (t2 + t3 * t4) + t5;
								break;
							}
						case EbaseForm.直接基礎:
							break;
					}
				}
				return PmFunder.Mr.Normalize(mr);
			}
		}

		/// <summary>
		/// If Pp covers Hp, Mp is 0.5·Hp·Df; otherwise Pp acts at depth y.
		/// </summary>
		public double Mp
		{
			get
			{
				double pp = Pp; if (pp.IsNull()) return -1.71e+308;
				double hp = Hp; if (hp.IsNull()) return -1.71e+308;
				double mp = -1.71e+308;
				if (pp >= hp)
				{
					double f = Df; if (f.IsNull()) return -1.71e+308;
					mp = 0.5 * hp * f;
				}
				else
				{
					double y = this.y; if (y.IsNull()) return -1.71e+308;

					mp = pp * y;
				}
				return PmFunder.Mp.Normalize(mp);
			}
		}

		/// <summary>
		/// Fs is Mr/Mo; a zero Mo returns the failure value, which the judgment maps to Impossible.
		/// </summary>
		public double Fs
		{
			get
			{
				double mr = Mr; if (mr.IsNull()) return -1.71e+308;
				double mo = Mo; if (mo.IsNull() || mo.IsZero()) return -1.71e+308;
				return PmFunder.Fs.Normalize(mr / mo);
			}
		}

		public double Pw
		{
			get
			{
				double wc = Wc; if (wc.IsNull()) return -1.71e+308;
				// 90 degrees is rejected because its tangent is unbounded.
				double φs = this.φs; if (φs.IsNull() || φs == 90) return -1.71e+308;
				return PmFunder.Pw.Normalize(wc * Math.Tan(Angle.ToRad(φs)));
			}
		}

		/// <summary>
		/// Fsh is (Pw+Pp)/Hp, e.g. Pw 50, Pp 100 and Hp 120 give 1.25, which is judged Good.
		/// </summary>
		public double Fsh
		{
			get
			{
				double pw = Pw; if (pw.IsNull()) return -1.71e+308;
				double pp = Pp; if (pp.IsNull()) return -1.71e+308;
				double hp = Hp; if (hp.IsNull() || hp.IsZero()) return -1.71e+308;
				return PmFunder.Fsh.Normalize((pw + pp) / hp);
			}
		}

		#endregion メンバ


		#region コンスタラクタ

		public ModelFunder(int id, Case _case)
			: base(id, _case)
		{
			Clear();
		}

		/// <summary>
		/// Resets every input to its PmFunder initial value and replaces Fence with a new
		/// ModelFence owned by this model.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			基礎形状 = PmFunder.基礎形状.Initial;
			BaseWidth = PmFunder.BaseWidth.Initial;
			D1 = PmFunder.D1.Initial;
			Df = PmFunder.Df.Initial;
			CoefL = PmFunder.CoefL.Initial;
			γc = PmFunder.γc.Initial;
			σck = PmFunder.σck.Initial;
			γs = PmFunder.γs.Initial;
			φs = PmFunder.φs.Initial;
			Cs = PmFunder.Cs.Initial;
			Fence = new ModelFence(this);
		}
		#endregion

		/// <summary>
		/// Folds base hash, inputs and Fence into one value with tuple hashing, in the same order
		/// as Save.
		/// </summary>
		public override int GetHashCode()
		{
			int h = (base.GetHashCode(), 基礎形状).GetHashCode();
			h = (h, BaseWidth).GetHashCode();
			h = (h, D1).GetHashCode();
			h = (h, Df).GetHashCode();
			h = (h, CoefL).GetHashCode();
			h = (h, γc).GetHashCode();
			h = (h, σck).GetHashCode();
			h = (h, γs).GetHashCode();
			h = (h, φs).GetHashCode();
			h = (h, Cs).GetHashCode();
			return (h, Fence).GetHashCode();
		}

		public void CopyFrom(ModelFunder fm)
		{
			CopyBase(fm);
			基礎形状 = fm.基礎形状;
			BaseWidth = fm.BaseWidth;
			D1 = fm.D1;
			Df = fm.Df;
			CoefL = fm.CoefL;
			γc = fm.γc;
			σck = fm.σck;
			γs = fm.γs;
			φs = fm.φs;
			Cs = fm.Cs;
			// Fence is cloned with this model as owner, so the copy does not share the source's
			// fence.
			Fence = fm.Fence.Clone(this);
		}
		/// <summary>
		/// Field order here must match Load exactly; the enum is stored as a 32-bit integer.
		/// </summary>
		public override void Save(BinaryWriter bw)
		{
			base.Save(bw);
			bw.Write((int)基礎形状);
			bw.Write(BaseWidth);
			bw.Write(D1);
			bw.Write(Df);
			bw.Write(CoefL);
			bw.Write(γc);
			bw.Write(σck);
			bw.Write(γs);
			bw.Write(φs);
			bw.Write(Cs);

			Fence.Save(bw);
		}
		/// <summary>
		/// All inputs are read whatever ver is; only base and Fence receive the version. Values
		/// pass through the setters and are normalized again.
		/// </summary>
		public override void Load(BinaryReader br, int ver)
		{
			base.Load(br, ver);

			基礎形状 = (EbaseForm)br.ReadInt32();
			BaseWidth = br.ReadDouble();
			D1 = br.ReadDouble();
			Df = br.ReadDouble();
			CoefL = br.ReadDouble();
			γc = br.ReadDouble();
			σck = br.ReadDouble();
			γs = br.ReadDouble();
			φs = br.ReadDouble();
			Cs = br.ReadDouble();

			Fence.Load(br, ver);
		}

		#region コスト

		/// <summary>
		/// Number of posts for the cost length: Length/a rounded up plus one, e.g. 10/3 = 3.33
		/// gives 5; a ratio of 1 or less gives 2 and a non-positive length gives 0.
		/// </summary>
		public double 支柱数
		{
			get
			{
				if (m_cost.Length <= 0) return 0;
				if (m_cost.Length.IsNull()) return -1.71e+308;
				if (Fence.a.IsNull() || Fence.a <= 0) return -1.71e+308;
				var n = m_cost.Length / Fence.a;
				if (n <= 1) return 2;
				return 1 + Math.Ceiling(n);
			}
		}

		/// <summary>
		/// Rows are added as fence rows, then foundation rows for the current form, then a
		/// subtotal; CostUpdate then fills their quantities.
		/// </summary>
		public override void CostCreate()
		{
			m_cost.PreCreate();
			PriceList pr = m_cost.AutoList;
			Fence.CostCreate防護柵工(m_cost);
			switch (基礎形状)
			{
				case EbaseForm.円柱: CostCreate_基礎工_円柱(); break;
				case EbaseForm.連続基礎: CostCreate_基礎工_連続(); break;
				case EbaseForm.直接基礎: CostCreate_基礎工_直接(); break;
			}
			PrRow pc = new PrRow(EprRowKind.Subtotal);
			pr.Add(pc);
			m_cost.PostCreate();
			CostUpdate();
		}
		public override void CostUpdate()
		{
			PriceList pr = m_cost.AutoList;
			// k walks AutoList in the order CostCreate added rows, continuing from the fence rows
			// into the foundation rows, so both orders must stay in step.
			int k = 0;
			Fence.CostUpdate防護柵工(m_cost, ref k);
			switch (基礎形状)
			{
				case EbaseForm.円柱: CostUpdate_基礎工_円柱(m_cost, ref k); break;
				case EbaseForm.連続基礎: CostUpdate_基礎工_連続(m_cost, ref k); break;
				case EbaseForm.直接基礎: CostUpdate_基礎工_直接(m_cost, ref k); break;
			}
			m_cost.Update(this.Project.Setting.暦日換算率);
		}

		// 円柱基礎
		public void CostCreate_基礎工_円柱()
		{
			// Adds two rows, excavation then concrete, whose quantities CostUpdate_基礎工_円柱 fills in
			// that order.
			PriceList pr = m_cost.AutoList;
			PrRow pc;
			pc = new PrRow(EprRowKind.Item);
			pc.ClassName = "基礎工";
			pc.TypeName = "掘削(円柱基礎)";
			pc.ItemName = "アースオーガ N≧20";
			pc.Write(Project.UnitTable);
			pr.Add(pc);
			pc = new PrRow(EprRowKind.Item);
			pc.ClassName = "基礎工";
			pc.TypeName = "コンクリート工";
			pc.ItemName = "小型構造物24-12-25";
			pc.Write(Project.UnitTable);
			pr.Add(pc);
		}
		// 連続基礎
		public void CostCreate_基礎工_連続()
		{
			// Adds excavation, formwork and concrete rows, filled in that order by
			// CostUpdate_基礎工_連続.
			PriceList pr = m_cost.AutoList;
			PrRow pc;
			pc = new PrRow(EprRowKind.Item);
			pc.ClassName = "基礎工";
			pc.TypeName = "床掘(連続基礎)";
			pc.ItemName = "小規模土工";
			pc.Write(Project.UnitTable);
			pr.Add(pc);
			pc = new PrRow(EprRowKind.Item);
			pc.ClassName = "基礎工";
			pc.TypeName = "型枠工";
			pc.ItemName = "小型構造物";
			pc.Write(Project.UnitTable);
			pr.Add(pc);
			pc = new PrRow(EprRowKind.Item);
			pc.ClassName = "基礎工";
			pc.TypeName = "コンクリート工";
			pc.ItemName = "小型構造物24-12-25";
			pc.Write(Project.UnitTable);
			pr.Add(pc);
		}
		// 直接基礎
		public void CostCreate_基礎工_直接()
		{
			// Adds the same three row kinds as the continuous case, filled per post by
			// CostUpdate_基礎工_直接.
			PriceList pr = m_cost.AutoList;
			PrRow pc;
			pc = new PrRow(EprRowKind.Item);
			pc.ClassName = "基礎工";
			pc.TypeName = "床掘(直接基礎)";
			pc.ItemName = "小規模土工";
			pc.Write(Project.UnitTable);
			pr.Add(pc);
			pc = new PrRow(EprRowKind.Item);
			pc.ClassName = "基礎工";
			pc.TypeName = "型枠工";
			pc.ItemName = "小型構造物";
			pc.Write(Project.UnitTable);
			pr.Add(pc);
			pc = new PrRow(EprRowKind.Item);
			pc.ClassName = "基礎工";
			pc.TypeName = "コンクリート工";
			pc.ItemName = "小型構造物24-12-25";
			pc.Write(Project.UnitTable);
			pr.Add(pc);
		}

		// 円柱基礎
		public void CostUpdate_基礎工_円柱(CostEstimate cost, ref int index)
		{
			// The first row gets the post count and the second gets π/4·B²·Df per post times that
			// count. An early return leaves the remaining rows unchanged.
			double n = 支柱数;
			if (n.IsNull()) return;
			PrRow pc;
			pc = m_cost.AutoList[index++];
			pc.Number = n;
			double b = BaseWidth; if (b.IsNull()) return;
			pc = m_cost.AutoList[index++];
			if (Df.IsNull()) return;
			var sz = Symerix.ValueD.Fraction(0.25 * Math.PI * b * b * Df, EFrac.Normal, 2);
			pc.Number = PmEstimate.Number.Normalize(sz * n);
		}
		// 連続基礎
		public void CostUpdate_基礎工_連続(CostEstimate cost, ref int index)
		{
			// Excavation and concrete use b·h·l, and formwork uses 2·(b·h + l·h); e.g. b 0.5, h 1
			// and l 10 give 5 and 21 before ValueD.Fraction and normalization.
			double b = GetB1(); if (b.IsNull()) return;
			double h = Df; if (h.IsNull()) return;
			double l = m_cost.Length; if (l.IsNull()) return;
			PrRow pc;
			pc = m_cost.AutoList[index++];
			var σ = Symerix.ValueD.Fraction(b * h * l, EFrac.Normal, 2);
			pc.Number = PmEstimate.Number.Normalize(σ);
			pc = m_cost.AutoList[index++];
			σ = Symerix.ValueD.Fraction(2 * (b * h + l * h), EFrac.Normal, 2);
			pc.Number = PmEstimate.Number.Normalize(σ);
			pc = m_cost.AutoList[index++];
			σ = Symerix.ValueD.Fraction(b * h * l, EFrac.Normal, 2);
			pc.Number = PmEstimate.Number.Normalize(σ);
		}
		// 直接基礎
		public void CostUpdate_基礎工_直接(CostEstimate cost, ref int index)
		{
			// The same three quantities are computed for one block, b·h1·h2 and 2·(b·h1 + h2·h1),
			// then multiplied by the post count.
			double b = GetB1(); if (b.IsNull()) return;
			double h1 = Df; if (h1.IsNull()) return;
			double h2 = D1; if (h2.IsNull()) return;
			double p = 支柱数; if (p.IsNull()) return;
			PrRow pc;
			pc = m_cost.AutoList[index++];
			var σ = Symerix.ValueD.Fraction(b * h1 * h2, EFrac.Normal, 2);
			pc.Number = PmEstimate.Number.Normalize(σ * p);
			pc = m_cost.AutoList[index++];
			σ = Symerix.ValueD.Fraction(2 * (b * h1 + h2 * h1), EFrac.Normal, 2);
			pc.Number = PmEstimate.Number.Normalize(σ * p);
			pc = m_cost.AutoList[index++];
			σ = Symerix.ValueD.Fraction(b * h1 * h2, EFrac.Normal, 2);
			pc.Number = PmEstimate.Number.Normalize(σ * p);
		}

		#endregion
	}
}
