/*
 * Holds the wall calculation's parameters as public static VmB, VmD, VmI and VmE<T> fields,
 * grouped by #region, so any code reads and writes them through the type name and every change is
 * seen program-wide. The parameterless constructor sets nothing, and an instance carries no data
 * of its own. Each initializer runs once, when the class is first used, so bringing a field back
 * to its starting state needs code that resets it explicitly. Several names differ only by letter
 * case (n and N, z and Z, qu and Qu, l and l1), and C# treats each as a separate field.
 */
namespace ElroRex
{
	using Symerix;
	public class PmWall
	{
        /// <summary>
        /// Nothing to initialise here: every field below is static, so creating an instance neither
        /// sets nor copies any value.
        /// </summary>
        public PmWall()
        { }
        /// <summary>
        /// The bool passed to each VmB differs: the first two flags are created with true and
        /// Flg追加荷重 with false.
        /// </summary>
        public static VmB Flg土圧を考慮する = new VmB(true);
        public static VmB Flg土圧自動計算 = new VmB(true);
        public static VmB Flg追加荷重 = new VmB(false);
        /// <summary>
        /// Most VmD fields follow one pattern: a first number, an integer, an EFrac cast, then two
        /// numbers with the smaller first, such as 0 and 9 here or 0.001 and 9.999 for 滑動安全率.
        /// </summary>
        public static VmD 許容偏心距離分母 = new VmD(-1.71e+308, 0, (EFrac)3, 0, 9);
        public static VmD 許容偏心距離 = new VmD(-1.71e+308, 3, (EFrac)2, 0, 999.999);
        public static VmD 滑動安全率 = new VmD(-1.71e+308, 3, (EFrac)3, 0.001, 9.999);
        public static VmD 許容支持力度 = new VmD(-1.71e+308, 1, (EFrac)3, 0.1, 9999.9);
        /// <summary>
        /// θs and ε both end with 0 and 90, while β below stops at 89.99.
        /// </summary>
        public static VmD θs = new VmD(-1.71e+308, 2, (EFrac)3, 0, 90);
        public static VmD ε = new VmD(-1.71e+308, 3, (EFrac)3, 0, 90);
        /// <summary>
        /// μw, CB, B1 and N2 start from an ordinary first number (0.6, 0, 0.5, 0) rather than the
        /// large negative one most fields share.
        /// </summary>
        public static VmD μw = new VmD(0.6, 3, (EFrac)3, 0.001, 9.999);
        public static VmD CB = new VmD(0, 2, (EFrac)3, 0, 99.99);
        public static VmD H1 = new VmD(-1.71e+308, 2, (EFrac)3, 0.01, 9.99);
        public static VmD B1 = new VmD(0.5, 2, (EFrac)3, 0.01, 9.99);
        public static VmD B2 = new VmD(-1.71e+308, 3, (EFrac)3, 0.001, 9.999);
        public static VmD N1 = new VmD(-1.71e+308, 3, (EFrac)3, 0, 9.999);
        public static VmD N2 = new VmD(0, 3, (EFrac)3, 0, 9.999);
        public static VmD H2 = new VmD(-1.71e+308, 2, (EFrac)3, 0, 9.99);
        public static VmD B3 = new VmD(-1.71e+308, 2, (EFrac)3, 0, 9.99);
        public static VmD N = new VmD(-1.71e+308, 3, (EFrac)3, 0, 9.999);
        public static VmD B = new VmD(-1.71e+308, 2, (EFrac)3, 0, 9.99);
        public static VmD β = new VmD(-1.71e+308, 2, (EFrac)3, 0, 89.99);
        /// <summary>
        /// Enum落石荷重 is created with EloadRockfall.FyとRの小さい方; Enumδ_d and Enumδ1 below follow the
        /// same VmE&lt;T&gt; form with their own enum values.
        /// </summary>
        public static VmE<EloadRockfall> Enum落石荷重 = new VmE<EloadRockfall>(EloadRockfall.FyとRの小さい方);
        #region 落石
        public static VmD h_d = new VmD(-1.71e+308, 2, (EFrac)3, 0.01, 9.99);
        public static VmD Lb = new VmD(10, 3, (EFrac)3, 0.001, 99.999);
        /// <summary>
        /// 支柱本数 is the only VmI in this region; its three arguments are 2, 1 and 99, with 2 lying
        /// between the other two.
        /// </summary>
        public static VmI 支柱本数 = new VmI(2, 1, 99);
        public static VmD P1 = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999999.999);
        /// <summary>
        /// σck starts with 18 and has 0 as its integer argument, unlike γc below, which starts with
        /// the shared large negative number and has 1.
        /// </summary>
        public static VmD σck = new VmD(18, 0, (EFrac)3, 0, 999);
        public static VmD γc = new VmD(-1.71e+308, 1, (EFrac)3, 0, 999.9);
        public static VmE<Eδ_d> Enumδ_d = new VmE<Eδ_d>(Eδ_d.軟岩以上均一平面);
        public static VmE<Eδ1> Enumδ1 = new VmE<Eδ1>(Eδ1.自動);
        #endregion
        #region 土圧
        /// <summary>
        /// γs1 and φ start from 23 and 30, while γs2, δ, δ_d, δ1 and δE start from the large
        /// negative number; φ's fourth argument is 1 rather than the 0 its neighbours use.
        /// </summary>
        public static VmD γs1 = new VmD(23, 3, (EFrac)3, 0, 999.999);
        public static VmD γs2 = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999.999);
        public static VmD φ = new VmD(30, 3, (EFrac)3, 1, 90);
        public static VmD δ = new VmD(-1.71e+308, 3, (EFrac)3, 0, 90);
        public static VmD δ_d = new VmD(-1.71e+308, 3, (EFrac)3, 0, 90);
        public static VmD δ1 = new VmD(-1.71e+308, 3, (EFrac)3, 0, 90);
        public static VmD δE = new VmD(-1.71e+308, 3, (EFrac)3, 0, 90);
        /// <summary>
        /// くさび面積 and 土くさび重量 cast 1 to EFrac instead of 3, and くさび面積 is the one field in this region
        /// with 4 as its integer argument.
        /// </summary>
        public static VmD くさび面積 = new VmD(-1.71e+308, 4, (EFrac)1, 0, 999.9999);
        public static VmD 土くさび重量 = new VmD(-1.71e+308, 3, (EFrac)1, 0, 999.999);
        public static VmD 土塊重量 = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999.999);
        public static VmD 載荷幅 = new VmD(-1.71e+308, 3, (EFrac)3, 0, 99.999);
        public static VmD kh = new VmD(-1.71e+308, 3, (EFrac)3, 0.001, 0.999);
        public static VmD c = new VmD(0, 3, (EFrac)3, 0, 999.999);
        /// <summary>
        /// Z ends with the large negative number twice instead of two ordered numbers; the same
        /// form recurs for SN, SQ, R, PVS, PHS, the 柵高超え forces, d, e, B_d and Fss, and most fields
        /// of the last region.
        /// </summary>
        public static VmD Z = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD A = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999.999);
        public static VmD V = new VmD(-1.71e+308, 3, (EFrac)3, 0, 99999.999);
        public static VmD H = new VmD(-1.71e+308, 3, (EFrac)3, 0, 99999.999);
        public static VmD X = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999.999);
        public static VmD Y = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999.999);
        public static VmD α = new VmD(-1.71e+308, 3, (EFrac)3, 0, 90);
        /// <summary>
        /// Enum土圧式 starts as E土圧算出式.切土部圧H24.
        /// </summary>
        public static VmE<E土圧算出式> Enum土圧式 = new VmE<E土圧算出式>(E土圧算出式.切土部圧H24);
        /// <summary>
        /// WedgeStartAngle and WedgeEndAngle are created with identical arguments, ending with 1
        /// and 89, next to FlgUseWedgeAnyAngle, which starts false; nothing in this class orders
        /// the two angles against each other.
        /// </summary>
        public static VmD WedgeStartAngle = new VmD(-1.71e+308, 0, (EFrac)3, 1, 89);
        public static VmD WedgeEndAngle = new VmD(-1.71e+308, 0, (EFrac)3, 1, 89);
        public static VmB FlgUseWedgeAnyAngle = new VmB(false);
        #endregion
        #region 堆積土
        public static VmD Hs = new VmD(-1.71e+308, 2, (EFrac)3, 0, 99.99);
        public static VmD Ns = new VmD(-1.71e+308, 1, (EFrac)3, 0, 99.9);
        /// <summary>
        /// γs and νc start from 3.5 and 0.14; the other VmD fields in this region start from the
        /// large negative number.
        /// </summary>
        public static VmD γs = new VmD(3.5, 3, (EFrac)3, 0, 999.999);
        public static VmD K = new VmD(-1.71e+308, 3, (EFrac)3, 0, 99.999);
        public static VmD νc = new VmD(0.14, 3, (EFrac)3, 0, 99.999);
        public static VmD q = new VmD(-1.71e+308, 3, (EFrac)3, 0, 99.999);
        public static VmD z = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999.999);
        /// <summary>
        /// n is a VmI whose first argument, -2100000000, lies outside its other two (0 and 99); Qpc
        /// at the end of the class uses the same first argument.
        /// </summary>
        public static VmI n = new VmI(-2100000000, 0, 99);
        public static VmD σsa = new VmD(-1.71e+308, 1, (EFrac)3, 0, 999.9);
        public static VmD hs_d = new VmD(-1.71e+308, 2, (EFrac)3, 0.01, 99.99);
        #endregion
        #region 積雪
        public static VmB Flg上載荷重土圧反映 = new VmB(false);
        public static VmE<EsnowLoad> EnumSnow = new VmE<EsnowLoad>(EsnowLoad.Auto);
        /// <summary>
        /// a, like a_d below, pairs -999.999 with 999.999 as its last two arguments, reaching below
        /// zero where most neighbouring fields stop at 0.
        /// </summary>
        public static VmD a = new VmD(-1.71e+308, 3, (EFrac)3, -999.999, 999.999);
        #endregion
        #region 荷重
        public static VmD SN = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD SQ = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD R = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        /// <summary>
        /// ξR and ξR_d end with -90 and 90, the same pair θa uses near the end of the class.
        /// </summary>
        public static VmD ξR = new VmD(-1.71e+308, 3, (EFrac)3, -90, 90);
        public static VmD PVS = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD PHS = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        #endregion
        #region 柵高有効長
        public static VmD a_d = new VmD(-1.71e+308, 3, (EFrac)3, -999.999, 999.999);
        #endregion
        #region 柵高超え
        public static VmD SN_d = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD SQ_d = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD R_d = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD ξR_d = new VmD(-1.71e+308, 3, (EFrac)3, -90, 90);
        public static VmD PVS_d = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD PHS_d = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        /// <summary>
        /// Mr and Mo pair -9999.999 with 9999.999, the same last two arguments EM uses in the final
        /// region.
        /// </summary>
        public static VmD Mr = new VmD(-1.71e+308, 3, (EFrac)3, -9999.999, 9999.999);
        public static VmD Mo = new VmD(-1.71e+308, 3, (EFrac)3, -9999.999, 9999.999);
        #endregion
        #region 根入れ
        public static VmD d = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD e = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD B_d = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        /// <summary>
        /// Fss casts 2 to EFrac and q1, q2 cast 1, against 3 for most fields; 許容偏心距離, くさび面積,
        /// 土くさび重量, EML and VolumeWall also differ in this argument.
        /// </summary>
        public static VmD Fss = new VmD(-1.71e+308, 3, (EFrac)2, -1.71e+308, -1.71e+308);
        public static VmD q1 = new VmD(-1.71e+308, 3, (EFrac)1, -99999.999, 99999.999);
        public static VmD q2 = new VmD(-1.71e+308, 3, (EFrac)1, -99999.999, 99999.999);
        #endregion
        #region 落石衝突
        public static VmB Flg落石衝突検討 = new VmB(false);
        /// <summary>
        /// φu is a VmI created with 30, 0 and 45, whereas φ in the 土圧 region is a VmD; they are
        /// separate fields with no link in this class.
        /// </summary>
        public static VmI φu = new VmI(30, 0, 45);
        public static VmD cu = new VmD(0, 3, (EFrac)3, 0, 999.999);
        public static VmD γu1 = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999.999);
        public static VmD L1 = new VmD(10, 2, (EFrac)3, 0.01, 99.99);
        public static VmD hu_d = new VmD(-1.71e+308, 2, (EFrac)3, 0.01, 9.99);
        /// <summary>
        /// αu and βu are created identically, starting from 1 with 1 as integer argument and ending
        /// with 0 and 9.9.
        /// </summary>
        public static VmD αu = new VmD(1, 1, (EFrac)3, 0, 9.9);
        public static VmD βu = new VmD(1, 1, (EFrac)3, 0, 9.9);
        public static VmB Flg根入効果割増す = new VmB(false);
        public static VmD Df = new VmD(-1.71e+308, 2, (EFrac)3, 0.01, 99.99);
        public static VmD Df_d = new VmD(-1.71e+308, 2, (EFrac)3, 0.01, 99.99);
        public static VmD γu2 = new VmD(0, 3, (EFrac)3, 0, 999.999);
        /// <summary>
        /// Flg寸法効果補正係数自動計算 and Flg許容回転角任意入力 are created true; every other flag in this region is
        /// created false.
        /// </summary>
        public static VmB Flg寸法効果補正係数自動計算 = new VmB(true);
        public static VmD Sc = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999.999);
        public static VmD Sq = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999.999);
        public static VmD Sr = new VmD(-1.71e+308, 3, (EFrac)3, 0, 999.999);
        public static VmD Nu = new VmD(-1.71e+308, 0, (EFrac)3, 0, 999);
        public static VmE<E変形係数推定方法> Enum変形係数推定方法 = new VmE<E変形係数推定方法>(E変形係数推定方法.標準貫入試験);
        public static VmB Flg許容回転角任意入力 = new VmB(true);
        public static VmD μu = new VmD(-1.71e+308, 3, (EFrac)3, 0.001, 9.999);
        public static VmD θamax = new VmD(-1.71e+308, 3, (EFrac)3, 0, 89.999);
        /// <summary>
        /// The fields here with an ordinary first number are cu, L1, αu, βu, γu2 and MmQuLimit,
        /// which starts from 100; the rest start from the large negative number.
        /// </summary>
        public static VmD MmQuLimit = new VmD(100, 2, (EFrac)3, 0, 9999.99);
        public static VmB Flg積雪時防護柵検討 = new VmB(false);
        public static VmB Flg積雪時柵かぶり照査 = new VmB(false);
        #endregion
        #region 落石堆積安定計算用変数
        /// <summary>
        /// Fields from here on mostly end with the large negative number twice; Eo, θL, EHL, Hr,
        /// tanθ, θa and EM instead end with two ordinary numbers.
        /// </summary>
        public static VmD m = new VmD(-1.71e+308, 1, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD I = new VmD(-1.71e+308, 1, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Io = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Au = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD S = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Bv = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Kv = new VmD(-1.71e+308, 1, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Eo = new VmD(-1.71e+308, 1, (EFrac)3, 0, 999999.9);
        public static VmD αn = new VmD(-1.71e+308, 0, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Ks = new VmD(-1.71e+308, 1, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Kr = new VmD(-1.71e+308, 1, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD My = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Mu = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Mw = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Qu = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD eo2 = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD io2 = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Z1 = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD l1 = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD l2 = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD l = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD α_d = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Va = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Vo = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD H_d = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Kr1 = new VmD(-1.71e+308, 1, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD δd = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        /// <summary>
        /// Each rad-suffixed field (θLrad, θorad, θirad, θyrad, θarad) has 5 as integer argument
        /// while its name-matched degree field has 3; δL also uses 5.
        /// </summary>
        public static VmD θLrad = new VmD(-1.71e+308, 5, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD θL = new VmD(-1.71e+308, 3, (EFrac)3, 0, 89.999);
        public static VmD δL = new VmD(-1.71e+308, 5, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD EML = new VmD(-1.71e+308, 3, (EFrac)1, -1.71e+308, -1.71e+308);
        public static VmD EHL = new VmD(-1.71e+308, 3, (EFrac)3, 0, 9999.999);
        public static VmD dx = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Hr = new VmD(-1.71e+308, 0, (EFrac)3, 0, 9999);
        public static VmD Ae = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Be = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD eB = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD qu = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        /// <summary>
        /// κ is the only VmD in this region whose first argument is an ordinary number, 1.
        /// </summary>
        public static VmD κ = new VmD(1, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD tanθ = new VmD(-1.71e+308, 3, (EFrac)3, 0, 1.2);
        public static VmD Nc = new VmD(-1.71e+308, 2, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Nq = new VmD(-1.71e+308, 2, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Nr = new VmD(-1.71e+308, 2, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD c_dash = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD q_dash = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD b_dash = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Kro = new VmD(-1.71e+308, 1, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD M1 = new VmD(-1.71e+308, 1, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD Kr_d = new VmD(-1.71e+308, 1, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD θorad = new VmD(-1.71e+308, 5, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD θo = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD θirad = new VmD(-1.71e+308, 5, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD θi = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD θyrad = new VmD(-1.71e+308, 5, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD θy = new VmD(-1.71e+308, 3, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD θarad = new VmD(-1.71e+308, 5, (EFrac)3, -1.71e+308, -1.71e+308);
        public static VmD θa = new VmD(-1.71e+308, 3, (EFrac)3, -90, 90);
        public static VmD EM = new VmD(-1.71e+308, 3, (EFrac)3, -9999.999, 9999.999);
        /// <summary>
        /// Qpc is one of four VmI fields in the class, with 支柱本数, n and φu; it is created with
        /// -2100000000, 0 and 4.
        /// </summary>
        public static VmI Qpc = new VmI(-2100000000, 0, 4);
        public static VmD VolumeWall = new VmD(-1.71e+308, 1, (EFrac)1, -1.71e+308, -1.71e+308);
        #endregion
	}
}
