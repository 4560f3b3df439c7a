/*
 * Checks a PLUS rope net against the load of one stone. It starts from the stone's weight and
 * bottom slope and derives the tension in the vertical and horizontal ropes. It then compares
 * those demands with the allowable strengths of the rope, the cross anchor grip and the anchors,
 * which are looked up by name in shared static tables. PlusType selects every product-specific
 * constant and name-table entry, FlgMesh selects the infill mass, and μ, τ and τa are fixed at
 * construction. The stone is held in m_Stone, set by Judge or SetStone, and every derived property
 * is recomputed from it on each read. A failed input is returned as -1.71e+308, and each step
 * tests its inputs with VmD.IsNull before going on.
 */
using System;

namespace ElroRex.DalviVex.Plus
{
	/// <summary>
	/// PLUSの計算
	/// </summary>
	public class CalcPlus
	{
		/// <summary>
		/// ロープ　主ロープ安全率 縦ロープ・横ロープは共通
		/// </summary>
		public const double ロープ安全率 = 3.0;

		/// <summary>
		/// ロープ　岩部根入長
		/// </summary>
		public const double 岩部根入長 = 900.0;

		/// <summary>
		/// ロープ　根入長係数
		/// </summary>
		public const double 根入長係数 = 0.90;

		/// <summary>
		/// Source of W and K through Weight and BottomSlope. While it is null, W and K return
		/// -1.71e+308, and every strength check then reports Impossible.
		/// </summary>
		Stone m_Stone;

		/// <summary>
		/// PLUSの形式　PLUS-G,PLUS-ZA,教　
		/// </summary>
		public EPlusType PlusType
		{
			get; private set;
		} ///< PLUSの形式　PLUS-G,PLUS-ZA,教　

		/// <summary>
		/// 中詰めはメッシュか
		/// </summary>
		public bool FlgMesh
		{
			get; private set;
		} ///< 中詰めはメッシュか

		/// <summary>
		/// ロープ名称
		/// </summary>
		public string RopeName
		{
			// Indexes a 12-entry table by the numeric value of PlusType, so every name table below
			// must keep the same order as EPlusType. A value outside 0 to 11 throws
			// IndexOutOfRangeException.
			get { return RopeNames[(int)PlusType]; }
		} ///< ロープ名称

		/// <summary>
		/// 副ロープ名称
		/// </summary>
		public string SubRopeName
		{
			get { return m_subropename[(int)PlusType]; }
		} ///< 副ロープ名称

		/// <summary>
		/// 十字アンカー金具名称
		/// </summary>
		public string GripName
		{
			get { return AgripNames[(int)PlusType]; }
		}///< 十字アンカー金具名称

		/// <summary>
		/// T字金具
		/// </summary>
		public string TgripNameM
		{
			get { return m_tgripnameM[(int)PlusType]; }
		} ///< T字金具

		/// <summary>
		/// T字金具
		/// </summary>
		public string TgripNameS
		{
			get { return m_tgripnameS[(int)PlusType]; }
		} ///< T字金具

		/// <summary>
		/// (小)3.2t×92クリップ名称
		/// </summary>
		public string VclipSName
		{
			get { return m_vclips[(int)PlusType]; }
		} ///< (小)3.2t×92クリップ

		/// <summary>
		/// (大)4.0t×109クリップ名称
		/// </summary>
		public string VclipLName
		{
			get { return m_vclipl[(int)PlusType]; }
		} ///< (大)4.0t×109クリップ名称

		/// <summary>
		/// メッシュ名称
		/// </summary>
		public string MeshName
		{
			get { return m_mesh[(int)PlusType]; }
		} ///< メッシュ名称

		/// <summary>
		/// コイル名称
		/// </summary>
		public string CoilName
		{
			get { return m_coil[(int)PlusType]; }
		} ///< コイル名称

		/// <summary>
		/// アンカー名称
		/// </summary>
		/// <param name="grd">地層</param>
		public string AnchorName(EFusetskGround grd)
		{
			// Picks the name table by ground layer, then the entry by PlusType. Any layer other
			// than the three listed falls through to the exception.
			switch (grd)
			{
				case EFusetskGround.岩部:
					return GanchorNames[(int)PlusType];
				case EFusetskGround.土被り部:
					return DanchorNames[(int)PlusType];
				case EFusetskGround.土砂部:
					return SanchorNames[(int)PlusType];
			}

			throw new Exception("ElroRex.CtPlus.ModelPlus.UanchorName");
		} ///< アンカー名称

		public EJudge Judge(Stone stone)
		{
			// The stone is stored before any check, because every check reads W and K through
			// m_Stone. It stays set after Judge returns, so later property reads use the same
			// stone.
			m_Stone = stone;
			if (Symerix.VmD.IsNull(W))
				return EJudge.Impossible;

			// Checks run in a fixed order: vertical rope, horizontal rope, cross anchor grip, then
			// the rock, covered-soil and soil anchors. rt starts at Unnecessary and is passed by
			// ref to CounterIf with each result. A true return ends the sequence with rt as it
			// stands.
			var rt = EJudge.Unnecessary;
			if (ElroRex.Judge.CounterIf(ref rt, 結果_縦ロープ強度))
				return rt;
			if (ElroRex.Judge.CounterIf(ref rt, 結果_横ロープ強度))
				return rt;
			if (ElroRex.Judge.CounterIf(ref rt, 結果_十字アンカーグリップ強度))
				return rt;
			if (ElroRex.Judge.CounterIf(ref rt, 結果_アンカー(EFusetskGround.岩部)))
				return rt;
			if (ElroRex.Judge.CounterIf(ref rt, 結果_アンカー(EFusetskGround.土被り部)))
				return rt;

			// The return value of the last CounterIf is not needed, since rt is returned either
			// way.
			ElroRex.Judge.CounterIf(ref rt, 結果_アンカー(EFusetskGround.土砂部));

			return rt;
		}

		/// <summary>
		/// () 縦ロープの判定
		/// </summary>
		public EJudge 結果_縦ロープ強度
		{
			get {
				if (Symerix.VmD.IsNull(W))
					return EJudge.Impossible;

				// Demand here is the vertical tension Wt, set against the allowable rope strength
				// TRa. A missing value on either side gives Impossible rather than NoGood.
				var ra = TRa;
				if (Symerix.VmD.IsNull(ra))
					return EJudge.Impossible;

				var wt = Wt;
				if(Symerix.VmD.IsNull(wt))
					return EJudge.Impossible;

				// Written as !(ra >= wt) so that a NaN comparison also lands on NoGood. Equality
				// passes.
				if (!(ra >= wt))
					return EJudge.NoGood;

				return EJudge.Good;
			}
		} ///< () 縦ロープの判定

		/// <summary>
		/// () 横ロープの判定
		/// </summary>
		public EJudge 結果_横ロープ強度
		{
			get {
				if (Symerix.VmD.IsNull(W))
					return EJudge.Impossible;

				var ra = TRa;
				if (Symerix.VmD.IsNull(ra))
					return EJudge.Impossible;

				// The horizontal rope uses the catenary tension T as its demand instead of Wt.
				var T1 = T;
				if (Symerix.VmD.IsNull(T1))
					return EJudge.Impossible;

				if (!(ra >= T1))
					return EJudge.NoGood;

				return EJudge.Good;
			}
		} ///< () 横ロープの判定

		/// <summary>
		/// 十字アンカーグリップ強度
		/// </summary>
		public EJudge 結果_十字アンカーグリップ強度
		{
			get {
				if (Symerix.VmD.IsNull(W))
					return EJudge.Impossible;

				// Grip strength comes from the shared PlusGripes table by GripName. Its demand is
				// MaxWtT, the larger of Wt and T.
				var tg = PlusGripes.GetAtName(GripName);
				if (tg == null)
					return EJudge.Impossible;

				var tgp = tg.Gp;
				if (Symerix.VmD.IsNull(tgp))
					return EJudge.Impossible;

				var max = MaxWtT;
				if (Symerix.VmD.IsNull(max))
					return EJudge.Impossible;

				if (!(tgp >= max))
					return EJudge.NoGood;

				return EJudge.Good;
			}
		} ///< 十字アンカーグリップ強度

		/// <summary>
		/// アンカー強度
		/// </summary>
		public EJudge 結果_アンカー(EFusetskGround grd)
		{
			if (Symerix.VmD.IsNull(W))
				return EJudge.Impossible;

			// val starts at -1.71e+308. If 許容選択許容値 returns without writing val, the IsNull test
			// below then reports Impossible.
			var val = -1.71e+308;
			許容選択許容値(ref val, grd);
			if (Symerix.VmD.IsNull(val))
				return EJudge.Impossible;

			var max = MaxWtT;
			if (Symerix.VmD.IsNull(max))
				return EJudge.Impossible;

			if (!(val >= max))
				return EJudge.NoGood;

			return EJudge.Good;
		} ///< アンカー強度

		/// <summary>
		/// L
		/// </summary>
		public double L
		{
			get {
				// Span is 3.0 for every A type and 2.0 for every B type. Any other PlusType
				// throws.
				switch (PlusType)
				{
					case EPlusType.A12G:
					case EPlusType.A12Z:
					case EPlusType.A12T:
					case EPlusType.A14G:
					case EPlusType.A14Z:
					case EPlusType.A14T:
						return 3.0;
					case EPlusType.B12G:
					case EPlusType.B12Z:
					case EPlusType.B12T:
					case EPlusType.B14G:
					case EPlusType.B14Z:
					case EPlusType.B14T:
						return 2.0;
				}

				throw new Exception("CalcPlus.L");
			}
		} ///< L

		/// <summary>
		/// ブロック面積
		/// </summary>
		public double ブロック面積
		{
			get {
				// L squared, e.g. 9.0 for an A product and 4.0 for a B product, before
				// normalization.
				var l = L;
				return PmPlus.L.Normalize(l * l);
			}
		} ///< ブロック面積

		/// <summary>
		/// 荷重面積
		/// </summary>
		public double 荷重面積 => 4.0;

		/// <summary>
		/// W2 中詰め材総質量(kg/m²)
		/// </summary>
		public double W2
		{
			get {
				// Infill mass depends on the product size and on whether the infill is mesh, e.g.
				// 0.061 for A12 with mesh against 0.035 without. A type missing from the chosen
				// branch reaches the throw.
				if(FlgMesh)
				{
					switch (PlusType)
					{
						case EPlusType.A12G:
						case EPlusType.A12Z:
						case EPlusType.A12T:
							return 0.061;
						case EPlusType.A14G:
						case EPlusType.A14Z:
						case EPlusType.A14T:
							return 0.066;
						case EPlusType.B12G:
						case EPlusType.B12Z:
						case EPlusType.B12T:
							return 0.061;
						case EPlusType.B14G:
						case EPlusType.B14Z:
						case EPlusType.B14T:
							return 0.071;
					}
				}
				else
				{
					switch (PlusType)
					{
						case EPlusType.A12G:
						case EPlusType.A12Z:
						case EPlusType.A12T:
							return 0.035;
						case EPlusType.A14G:
						case EPlusType.A14Z:
						case EPlusType.A14T:
							return 0.040;
						case EPlusType.B12G:
						case EPlusType.B12Z:
						case EPlusType.B12T:
							return 0.035;
						case EPlusType.B14G:
						case EPlusType.B14Z:
						case EPlusType.B14T:
							return 0.045;
					}
				}

				throw new Exception("CalcPlus.W2");
			}
		} ///< W2 中詰め材総質量(kg/m²)

		/// <summary>
		/// W
		/// </summary>
		public double W
		{
			get {
				// Returns the stone's Weight unchanged, or -1.71e+308 when no stone is set or its
				// Weight is missing.
				if (m_Stone == null)
					return -1.71e+308;

				if (Symerix.VmD.IsNull(m_Stone.Weight))
					return -1.71e+308;

				return m_Stone.Weight;
			}
		} ///< W

		/// <summary>
		/// TRa
		/// TR(kN) = ロープ切断強度[kN]/安全率[3] = TRa
		/// </summary>
		public double TRa
		{
			get {
				// Looks the rope up by RopeName in the shared PlusRopes table and divides its TR
				// by 3.0, so TR 60 gives TRa 20.
				var rp = PlusRopes.GetAtName(RopeName);
				if (rp == null)
					return -1.71e+308;

				var v = rp.TR;
				if (Symerix.VmD.IsNull(v))
					return -1.71e+308;

				return PmPlus.TRa.Normalize(v / 3.0);
			}
		} ///< TRa

		/// <summary>
		/// Wb(kgf) = ブロック質量[kg] × ブロック面積[m²]
		/// </summary>
		public double Wb
		{
			get {
				// Demand chain is W → W1 → Wa → Wb → Wt. Each step returns -1.71e+308 as soon as
				// one of its inputs is missing.
				var wa = Wa;
				if (Symerix.VmD.IsNull(wa))
					return -1.71e+308;

				var blockarea = ブロック面積;
				if (Symerix.VmD.IsNull(blockarea))
					return -1.71e+308;

				return PmPlus.Wb.Normalize(wa * blockarea);
			}
		} ///< Wb(kgf) = ブロック質量[kg] × ブロック面積[m²]

		/// <summary>
		/// Wt(kgf) = 発生張力(kgf)
		/// </summary>
		public double Wt
		{
			get {
				var wb = Wb;
				if (Symerix.VmD.IsNull(wb))
					return -1.71e+308;

				// Half the block load goes to each rope. Trace for W 200, an A12 type without
				// mesh, a 45° slope and μ 0.5: W1 = 50, Wa ≈ 0.354 × 50.035 ≈ 17.7, Wb ≈ 17.7 × 9
				// ≈ 159.2, Wt ≈ 79.6.
				return PmPlus.Wt.Normalize(wb / 2.0);
			}
		} ///< Wt(kgf) = 発生張力(kgf)

		/// <summary>
		/// Wa(kgf/m²) = [W1 +W2]×K
		/// </summary>
		public double Wa
		{
			get {
				var w1 = W1;
				if (Symerix.VmD.IsNull(w1))
					return -1.71e+308;

				var w2 = W2;
				if (Symerix.VmD.IsNull(w2))
					return -1.71e+308;

				var k = K;
				if (Symerix.VmD.IsNull(k))
					return -1.71e+308;

				// A negative K makes Wa negative, and that sign carries through Wb, Wt, w and T.
				return PmPlus.Wa.Normalize(k * (w1 + w2));
			}
		} ///< Wa(kgf/m²) = [W1 +W2]×K

		/// <summary>
		/// W1(kg/m²) = W(1個の質量kg)÷A
		/// </summary>
		public double W1
		{
			get {
				var w = W;
				if (Symerix.VmD.IsNull(w))
					return -1.71e+308;

				// The load area is the fixed 4.0 from 荷重面積, so W1 = W / 4, e.g. 200 gives 50.
				var 荷重面積 = this.荷重面積;
				if (Symerix.VmD.IsNull(荷重面積))
					return -1.71e+308;

				return PmPlus.W1.Normalize(w / 荷重面積);
			}
		} ///< W1(kg/m²) = W(1個の質量kg)÷A

		/// <summary>
		/// K
		/// </summary>
		public double K
		{
			get {
				if (m_Stone == null)
					return -1.71e+308;

				var bs = m_Stone.BottomSlope;
				if (Symerix.VmD.IsNull(bs))
					return -1.71e+308;

				// BottomSlope is converted to radians before Math.Sin and Math.Cos are applied.
				var bsr = Symerix.Angle.ToRad(bs);

				var myu = μ;
				if (Symerix.VmD.IsNull(myu))
					return -1.71e+308;

				// K = sin θ − μ cos θ, e.g. θ = 45° and μ = 0.5 give 0.707 − 0.354 ≈ 0.354. K
				// turns negative once μ exceeds tan θ.
				return PmPlus.K.Normalize(Math.Sin(bsr) - myu * Math.Cos(bsr));
			}
		} ///< K

		/// <summary>
		/// T(kgf) = wL√(1+（L／4f)²)／2
		/// </summary>
		public double T
		{
			get {
				var w1 = w;
				if (Symerix.VmD.IsNull(w1))
					return -1.71e+308;

				var l = L;
				if (Symerix.VmD.IsNull(l))
					return -1.71e+308;

				var f1 = f;
				// A zero sag is rejected here, before the division by 4f.
				if (Symerix.VmD.IsNull(f1) || Symerix.VmD.IsZero(f))
					return -1.71e+308;

				var tmp = l / (4.0 * f1);
				// f is 0.1·L, so L/(4f) is 2.5 before normalization, and T = w·L·√7.25/2 ≈
				// 1.35·Wt. For example, Wt 79.6 and L 3 give w ≈ 26.5 and T ≈ 107.
				return PmPlus.T.Normalize(w1 * l / 2.0 * Math.Sqrt(1 + tmp * tmp));
			}
		} ///< T(kgf) = wL√(1+（L／4f)²)／2

		public double w
		{
			get {
				var wt1 = Wt;
				if (Symerix.VmD.IsNull(wt1))
					return -1.71e+308;

				var l = L;
				if (Symerix.VmD.IsNull(l))
					return -1.71e+308;

				// Rope load per unit span: Wt spread evenly over L.
				return PmPlus.w.Normalize(wt1 / l);
			}
		}

		/// <summary>
		/// Sag is one tenth of the span, e.g. 0.3 for an A product and 0.2 for a B product.
		/// </summary>
		public double f => PmPlus.f.Normalize(L * 0.1);

		public double MaxWtT
		{
			get {
				var wt1 = Wt;
				if (Symerix.VmD.IsNull(wt1))
					return -1.71e+308;

				var t1 = T;
				if (Symerix.VmD.IsNull(t1))
					return -1.71e+308;

				// Demand for the grip and anchor checks. With a positive Wt this is normally T,
				// given the 1.35 ratio between T and Wt.
				return Math.Max(wt1, t1);
			}
		}

		public EPlus許容選択 許容選択許容値(ref double val , EFusetskGround grd)
		{
			// Finds the anchor for the layer's name. If the name is not in PlusAnchors, returns
			// None and leaves val untouched.
			var ac = PlusAnchors.GetAtName(AnchorName(grd));
			if (ac == null)
				return EPlus許容選択.None;

			var ta1 = -1.71e+308;
			var ta2 = -1.71e+308;
			switch (grd)
			{
				case EFusetskGround.岩部:
					ta1 = ac.TA1;
					ta2 = ac.TA2;
					break;
				case EFusetskGround.土被り部:
					// The covered-soil and soil layers hand back the anchor's stored Ta1 as it is.
					// Only the rock layer goes on to the four-way minimum.
					ta1 = ac.Ta1;
					val = ta1;
					return EPlus許容選択.TA1;
				case EFusetskGround.土砂部:
					ta1 = ac.Ta1;
					val = ta1;
					return EPlus許容選択.TA1;
			}

			if(Symerix.VmD.IsNull(ta1)) return EPlus許容選択.None;
			if (Symerix.VmD.IsNull(ta2)) return EPlus許容選択.None;

			var r1 = R1(grd);
			if (Symerix.VmD.IsNull(r1)) return EPlus許容選択.None;
			var r2 = R2(grd);
			if (Symerix.VmD.IsNull(r2)) return EPlus許容選択.None;

			// Rock takes the smallest of the computed TA1, TA2, R1 and R2 and reports which one
			// governs. Comparisons are strict, so on a tie the earlier candidate wins. For
			// D22(M20)×1000, TA1 ≈ 25.5 kN and TA2 = 44.1 kN, so TA1 governs unless R1 or R2 is
			// lower.
			val = ta1;
			var rt = EPlus許容選択.TA1;
			if(ta2 < val)
			{
				val = ta2;
				rt = EPlus許容選択.TA2;
			}
			if(r1 < val)
			{
				val = r1;
				rt = EPlus許容選択.R1;
			}
			if(r2 < val)
			{
				val = r2;
				rt = EPlus許容選択.R2;
			}

			return rt;
		}

		/// <summary>
		/// R1　定着部周面摩擦力の計算（1次）H22年変更PLUSマニュアル-56
		/// </summary>
		public double R1(EFusetskGround grd)
		{
			var r1n = R1N(grd);
			if (Symerix.VmD.IsNull(r1n))
				return -1.71e+308;

			// Converts R1N from N to kN.
			return PmPlus.R1.Normalize(r1n / 1000.0);
		} ///< R1　定着部周面摩擦力の計算（1次）H22年変更PLUSマニュアル-56

		/// <summary>
		/// R1N[N] = π×da×τ×La
		/// </summary>
		public double R1N(EFusetskGround grd)
		{
			var da = this.da(grd);
			if (Symerix.VmD.IsNull(da))
				return -1.71e+308;

			var tu = τ;
			if (Symerix.VmD.IsNull(tu))
				return -1.71e+308;

			var l = La;
			if (Symerix.VmD.IsNull(l))
				return -1.71e+308;

			// Bond resistance along the anchor. With da 40 and La 810, R1N = π·40·τ·810 ≈
			// 101,788·τ N, so R1 ≈ 101.8·τ.
			return PmPlus.R1N.Normalize(Math.PI * da * tu * l);
		} ///< R1N = π×da×τ×La

		/// <summary>
		/// da
		/// </summary>
		/// <param name="grd">地層</param>
		public double da(EFusetskGround grd)
		{
			// Diameter depends on layer and size. Rock uses 40 for the 12 sizes and 44 for the 14
			// sizes, covered soil always uses 40 and soil always 85. An unmatched layer or type
			// returns -1.71e+308 instead of throwing.
			switch (grd)
			{
				case EFusetskGround.岩部:
					switch (PlusType)
					{
						case EPlusType.A12G:
						case EPlusType.A12Z:
						case EPlusType.A12T:
							return 40.0;
						case EPlusType.A14G:
						case EPlusType.A14Z:
						case EPlusType.A14T:
							return 44.0;
						case EPlusType.B12G:
						case EPlusType.B12Z:
						case EPlusType.B12T:
							return 40.0;
						case EPlusType.B14G:
						case EPlusType.B14Z:
						case EPlusType.B14T:
							return 44.0;
					}
					break;
				case EFusetskGround.土被り部:
					switch (PlusType)
					{
						case EPlusType.A12G:
						case EPlusType.A12Z:
						case EPlusType.A12T:
							return 40.0;
						case EPlusType.A14G:
						case EPlusType.A14Z:
						case EPlusType.A14T:
							return 40.0;
						case EPlusType.B12G:
						case EPlusType.B12Z:
						case EPlusType.B12T:
							return 40.0;
						case EPlusType.B14G:
						case EPlusType.B14Z:
						case EPlusType.B14T:
							return 40.0;
					}
					break;
				case EFusetskGround.土砂部:
					switch (PlusType)
					{
						case EPlusType.A12G:
						case EPlusType.A12Z:
						case EPlusType.A12T:
							return 85.0;
						case EPlusType.A14G:
						case EPlusType.A14Z:
						case EPlusType.A14T:
							return 85.0;
						case EPlusType.B12G:
						case EPlusType.B12Z:
						case EPlusType.B12T:
							return 85.0;
						case EPlusType.B14G:
						case EPlusType.B14Z:
						case EPlusType.B14T:
							return 85.0;
					}
					break;
			}
			return -1.71e+308;
		} ///< da

		/// <summary>
		/// 定着長
		/// </summary>
		public double La
		{
			get {
				var l = 岩部根入長;
				if (Symerix.VmD.IsNull(l))
					return -1.71e+308;

				// Always 900 × 0.90 = 810, whatever the layer or product.
				return PmPlus.La.Normalize(l * 根入長係数);
			}
		} ///< 定着長

		/// <summary>
		/// R2N[N] = l×τa×La  H22年変更PLUSマニュアル-60
		/// </summary>
		public double R2N(EFusetskGround grd)
		{
			var la = La;
			if (Symerix.VmD.IsNull(la))
				return -1.71e+308;

			var taua = τa;
			if (Symerix.VmD.IsNull(taua))
				return -1.71e+308;

			// Uses the l of the anchor for the same layer. For D22 with l 69.8 and La 810, R2N =
			// 69.8·τa·810 ≈ 56,538·τa N.
			var ac = PlusAnchors.GetAtName(AnchorName(grd));
			if (ac == null)
				return -1.71e+308;

			var l1 = ac.l;
			if (Symerix.VmD.IsNull(l1))
				return -1.71e+308;

			return PmPlus.R1N.Normalize(l1 * taua * la);
		} ///< R2N[N] = l×τa×La  H22年変更PLUSマニュアル-60

		/// <summary>
		/// R2[kN] = R2N／1000
		/// </summary>
		public double R2(EFusetskGround grd)
		{
			// Converts R2N from N to kN, the same way R1 converts R1N.
			var r2n = R2N(grd);
			if (Symerix.VmD.IsNull(r2n))
				return -1.71e+308;

			return PmPlus.R1.Normalize(r2n / 1000.0);
		} ///< R2[kN] = R2N／1000

		/// <summary>
		/// 許容耐力照査対象
		/// </summary>
		public EPlus照査対象 許容耐力照査対象(ref double val)
		{
			// Finds the part with the lowest allowable strength. It starts from TRa as the main
			// rope, then moves val and rt whenever grip Gp, rock TA1, covered-soil Ta1 or soil Ta1
			// is strictly smaller. Rock uses the computed TA1, while the two soil layers use the
			// stored Ta1.
			var rt = EPlus照査対象.None;

			var tra = TRa;
			if (Symerix.VmD.IsNull(tra))
				return EPlus照査対象.None;
			rt = EPlus照査対象.主ロープ;
			val = tra;

			var grip = PlusGripes.GetAtName(GripName);
			// Returning None here, or at any later return, leaves val holding the minimum found so
			// far, not -1.71e+308.
			if (grip == null)
				return EPlus照査対象.None;

			var gp = grip.Gp;
			if (Symerix.VmD.IsNull(gp))
				return EPlus照査対象.None;

			if (gp < val)
			{
				val = gp;
				rt = EPlus照査対象.十字アンカーグリップ;
			}

			var ac岩 = PlusAnchors.GetAtName(AnchorName(EFusetskGround.岩部));
			if (ac岩 == null)
				return EPlus照査対象.None;

			var ta1 = ac岩.TA1;
			if (Symerix.VmD.IsNull(ta1))
				return EPlus照査対象.None;

			if (ta1 < val)
			{
				val = ta1;
				rt = EPlus照査対象.岩部アンカ;
			}

			var ac土被 = PlusAnchors.GetAtName(AnchorName(EFusetskGround.土被り部));
			if (ac土被 == null)
				return EPlus照査対象.None;

			var tat1 = ac土被.Ta1;
			if (Symerix.VmD.IsNull(tat1))
				return EPlus照査対象.None;

			if (tat1 < val)
			{
				val = tat1;
				rt = EPlus照査対象.土被り部アンカ;
			}

			var ac土砂 = PlusAnchors.GetAtName(AnchorName(EFusetskGround.土砂部));
			if (ac土砂 == null)
				return EPlus照査対象.None;

			var ta1つち = ac土砂.Ta1;
			if (Symerix.VmD.IsNull(ta1つち))
				return EPlus照査対象.None;

			if (ta1つち < val)
			{
				val = ta1つち;
				rt = EPlus照査対象.土砂部アンカ;
			}

			return rt;
		} ///< 許容耐力照査対象

		/// <summary>
		/// μ　摩擦係数
		/// </summary>
		public double μ
		{
			// Set only by the constructor, which overwrites the -1.71e+308 initializer.
			get;private set;
		} = -1.71e+308;///< μ　摩擦係数

		/// <summary>
		/// τ　付着力
		/// </summary>
		public double τ
		{
			get; private set;
		} = -1.71e+308;///< τ　付着力

		/// <summary>
		/// τa　平均付着力
		/// </summary>
		public double τa
		{
			get; private set;
		} = -1.71e+308;///< τa　平均付着力

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CalcPlus(EPlusType tp, bool _flgMesh, double _μ, double _τ, double _τa)
		{
			// Every calculation input except the stone is fixed here. The stone arrives later
			// through Judge or SetStone.
			PlusType = tp;
			FlgMesh = _flgMesh;
			μ = _μ;
			τ = _τ;
			τa = _τa;
		}

		public void SetStone(Stone stone)
			=> m_Stone = stone;

		public Stone GetStone()
			=> m_Stone;

		public EPlusKind Enum製品
		{
			get {
				// Same A/B split as L, but an unlisted type falls back to B instead of throwing.
				switch (PlusType)
				{
					case EPlusType.A12G:
					case EPlusType.A12Z:
					case EPlusType.A12T:
					case EPlusType.A14G:
					case EPlusType.A14Z:
					case EPlusType.A14T:
						return EPlusKind.A;
					case EPlusType.B12G:
					case EPlusType.B12Z:
					case EPlusType.B12T:
					case EPlusType.B14G:
					case EPlusType.B14Z:
					case EPlusType.B14T:
						return EPlusKind.B;
				}
				return EPlusKind.B;
			}
		}

		/// <summary>
		/// ロープテーブル
		/// </summary>
		public static PlusRopeAry PlusRopes { get; set; } = new PlusRopeAry();

		/// <summary>
		/// グリップテーブル
		/// </summary>
		public static PlusGripAry PlusGripes { get; set; } = new PlusGripAry();

		/// <summary>
		/// アンカーテーブル
		/// </summary>
		public static PlusAnchorAry PlusAnchors { get; set; } = new PlusAnchorAry();

		/// <summary>
		/// ロープ名称
		/// </summary>
		public static readonly string[] RopeNames = new string[]
		{
			"3×7 G/O 12φ",				///< ロープ名称
			"3×7 ZA/O 12φ",			///< ロープ名称
			"TF3×7 G/O 12φ",			///< ロープ名称
			"3×7 G/O 14φ",				///< ロープ名称
			"3×7 ZA/O 14φ",			///< ロープ名称
			"TF3×7 G/O 14φ",			///< ロープ名称
			"3×7 G/O 12φ",				///< ロープ名称
			"3×7 ZA/O 12φ",			///< ロープ名称
			"TF3×7 G/O 12φ",			///< ロープ名称
			"3×7 G/O 14φ",				///< ロープ名称
			"3×7 ZA/O 14φ",			///< ロープ名称
			"TF3×7 G/O 14φ"			///< ロープ名称
			};

		/// <summary>
		/// Secondary ropes are 12φ for every product, in the same G, ZA and TF rotation as
		/// RopeNames.
		/// </summary>
		static string[] m_subropename = new string[]	///< 副ロープ名称
			{
				"3×7 G/O 12φ",				///< 副ロープ名称
				"3×7 ZA/O 12φ",			///< 副ロープ名称
				"TF3×7 G/O 12φ",			///< 副ロープ名称
				"3×7 G/O 12φ",				///< 副ロープ名称
				"3×7 ZA/O 12φ",			///< 副ロープ名称
				"TF3×7 G/O 12φ",			///< 副ロープ名称
				"3×7 G/O 12φ",				///< 副ロープ名称
				"3×7 ZA/O 12φ",			///< 副ロープ名称
				"TF3×7 G/O 12φ",			///< 副ロープ名称
				"3×7 G/O 12φ",				///< 副ロープ名称
				"3×7 ZA/O 12φ",			///< 副ロープ名称
				"TF3×7 G/O 12φ"			///< 副ロープ名称
			};

		/// <summary>
		/// Main T grips follow the rope diameter, 12φ or 14φ by product, while m_tgripnameS below
		/// stays 12φ throughout.
		/// </summary>
		static string[] m_tgripnameM = new string[]	///< T字金具
			{
				"12φ用-800",				///< T字金具
				"12φ用-800ZA"	,			///< T字金具
				"12φ用-1000TF",			///< T字金具
				"14φ用-1100",				///< T字金具
				"14φ用-1100ZA",			///< T字金具
				"14φ用-1300TF",			///< T字金具
				"12φ用-800",				///< T字金具
				"12φ用-800ZA",			///< T字金具
				"12φ用-1000TF",			///< T字金具
				"14φ用-1100",				///< T字金具
				"14φ用-1100ZA",			///< T字金具
				"14φ用-1300TF"			///< T字金具
			};

		static string[] m_tgripnameS = new string[]///< T字金具
				{
				"12φ用-800",				///< T字金具
				"12φ用-800ZA",			///< T字金具
				"12φ用-1000TF",			///< T字金具
				"12φ用-800",				///< T字金具
				"12φ用-800ZA",			///< T字金具
				"12φ用-1000TF",			///< T字金具
				"12φ用-800",				///< T字金具
				"12φ用-800ZA",			///< T字金具
				"12φ用-1000TF",			///< T字金具
				"12φ用-800",				///< T字金具
				"12φ用-800ZA",			///< T字金具
				"12φ用-1000TF"			///< T字金具
				};

		/// <summary>
		/// 縦アンカー名称
		/// </summary>
		public static readonly string[] GanchorNames = new string[]
		{
			"D22(M20)×1000",			///< 縦アンカー名称
			"D22(M20)×1000",			///< 縦アンカー名称
			"D22(M20)×1000TF",		///< 縦アンカー名称
			"D25(M24)×1000",			///< 縦アンカー名称
			"D25(M24)×1000",			///< 縦アンカー名称
			"D25(M24)×1000TF",		///< 縦アンカー名称
			"D22(M20)×1000",			///< 縦アンカー名称
			"D22(M20)×1000",			///< 縦アンカー名称
			"D22(M20)×1000TF",		///< 縦アンカー名称
			"D25(M24)×1000",			///< 縦アンカー名称
			"D25(M24)×1000",			///< 縦アンカー名称
			"D25(M24)×1000TF"		///< 縦アンカー名称
		};

		/// <summary>
		/// 土被り部アンカー名称
		/// </summary>
		public static readonly string[] DanchorNames = new string[]
		{
			"土被り部特殊アンカー12P",	///< 土被り部アンカー名称
			"土被り部特殊アンカー12P",	///< 土被り部アンカー名称
			"土被り部特殊アンカー12PTF",///< 土被り部アンカー名称
			"土被り部特殊アンカー14P",	///< 土被り部アンカー名称
			"土被り部特殊アンカー14P",	///< 土被り部アンカー名称
			"土被り部特殊アンカー14PTF",///< 土被り部アンカー名称
			"土被り部特殊アンカー12P",	///< 土被り部アンカー名称
			"土被り部特殊アンカー12P",	///< 土被り部アンカー名称
			"土被り部特殊アンカー12PTF",///< 土被り部アンカー名称
			"土被り部特殊アンカー14P",	///< 土被り部アンカー名称
			"土被り部特殊アンカー14P",	///< 土被り部アンカー名称
			"土被り部特殊アンカー14PTF"///< 土被り部アンカー名称
		};

		/// <summary>
		/// 土砂部アンカー名称
		/// </summary>
		public static readonly string[] SanchorNames = new string[]
		{
			"土砂部特殊アンカー12P",	///< 土砂部アンカー名称
			"土砂部特殊アンカー12P",	///< 土砂部アンカー名称
			"土砂部特殊アンカー12PTF",	///< 土砂部アンカー名称
			"土砂部特殊アンカー14P",	///< 土砂部アンカー名称
			"土砂部特殊アンカー14P",	///< 土砂部アンカー名称
			"土砂部特殊アンカー14PTF",	///< 土砂部アンカー名称
			"土砂部特殊アンカー12P",	///< 土砂部アンカー名称
			"土砂部特殊アンカー12P",	///< 土砂部アンカー名称
			"土砂部特殊アンカー12PTF",	///< 土砂部アンカー名称
			"土砂部特殊アンカー14P",	///< 土砂部アンカー名称
			"土砂部特殊アンカー14P",	///< 土砂部アンカー名称
			"土砂部特殊アンカー14PTF"	///< 土砂部アンカー名称
		};

		/// <summary>
		/// 十字アンカー金具名称
		/// </summary>
		public static readonly string[] AgripNames = new string[]
		{
			"50×95",					///< 十字アンカー金具名称
			"50×95",					///< 十字アンカー金具名称
			"50×95TF",					///< 十字アンカー金具名称
			"70×102",					///< 十字アンカー金具名称
			"70×102",					///< 十字アンカー金具名称
			"70×102TF",				///< 十字アンカー金具名称
			"50×95",					///< 十字アンカー金具名称
			"50×95",					///< 十字アンカー金具名称
			"50×95TF",					///< 十字アンカー金具名称
			"70×102",					///< 十字アンカー金具名称
			"70×102",					///< 十字アンカー金具名称
			"70×102TF"				///< 十字アンカー金具名称
		};

		static string[] m_vclips = new string[]///< (小)3.2t×92クリップ
		{
			"(小)3.2t×92",				///< (小)3.2t×92クリップ
			"(小)3.2t×92",				///< (小)3.2t×92クリップ
			"(小)3.2t×92TF",			///< (小)3.2t×92クリップ
			"(小)3.2t×92",				///< (小)3.2t×92クリップ
			"(小)3.2t×92",				///< (小)3.2t×92クリップ
			"(小)3.2t×92TF",			///< (小)3.2t×92クリップ
			"(小)3.2t×92",				///< (小)3.2t×92クリップ
			"(小)3.2t×92",				///< (小)3.2t×92クリップ
			"(小)3.2t×92TF",			///< (小)3.2t×92クリップ
			"(小)3.2t×92",				///< (小)3.2t×92クリップ
			"(小)3.2t×92",				///< (小)3.2t×92クリップ
			"(小)3.2t×92TF"			///< (小)3.2t×92クリップ
		};

		static string[] m_vclipl = new string[] ///< (大)4.0t×109クリップ名称
		{
			"(大)4.0t×109",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109TF",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109TF",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109TF",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109",			///< (大)4.0t×109クリップ名称
			"(大)4.0t×109TF"			///< (大)4.0t×109クリップ名称
		};

		/// <summary>
		/// メッシュ名称
		/// </summary>
		static string[] m_mesh = new string[]
		{
			"3.2φ×50×50",				///< メッシュ名称
			"3.2φ×50×50ZA",			///< メッシュ名称
			"3.2φ×50×50TF",			///< メッシュ名称
			"3.2φ×50×50",				///< メッシュ名称
			"3.2φ×50×50ZA",			///< メッシュ名称
			"3.2φ×50×50TF",			///< メッシュ名称
			"3.2φ×50×50",				///< メッシュ名称
			"3.2φ×50×50ZA",			///< メッシュ名称
			"3.2φ×50×50TF",			///< メッシュ名称
			"3.2φ×50×50",				///< メッシュ名称
			"3.2φ×50×50ZA",			///< メッシュ名称
			"3.2φ×50×50TF"				///< メッシュ名称
		};

		/// <summary>
		/// コイル名称
		/// </summary>
		static string[] m_coil = new string[]
		{
			"3.2φ×50×300",				///< コイル名称
			"3.2φ×50×300ZA",			///< コイル名称
			"3.2φ×50×300TF",			///< コイル名称
			"3.2φ×50×300",				///< コイル名称
			"3.2φ×50×300ZA",			///< コイル名称
			"3.2φ×50×300TF",			///< コイル名称
			"3.2φ×50×300",				///< コイル名称
			"3.2φ×50×300ZA",			///< コイル名称
			"3.2φ×50×300TF",			///< コイル名称
			"3.2φ×50×300",				///< コイル名称
			"3.2φ×50×300ZA",			///< コイル名称
			"3.2φ×50×300TF"			///< コイル名称
		};
	} // CalcPlus
} // ElroRex.DalviVex.Plus
