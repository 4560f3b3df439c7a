/*
 * Declares shared calculation state for anchor bolt and fence checks as public static,
 * non-readonly fields of the Symerix holders VmB, VmE, VmD, VmS and VmI. Each holder is built with
 * a starting value; each VmD also gets a second number, an EFrac mode (四捨五入, 切上 or 切捨) and a
 * trailing pair of numbers. Because the fields are static, one copy of each exists per process and
 * keeps its value until code assigns a new one. Many fields start at -1.71e+308 rather than at a
 * usable default.
 */
using Symerix;

namespace ElroRex
{
    public static class PmAnchorBolt
    {
        //========================================================
        //アンカーボルトの検討
        //--------------------------------------------------------
        public static VmB Flg引抜検討行う = new VmB(false);
        public static VmB Flg引抜力を直接入力する = new VmB(false);

        public static VmE<ElroRex.EanchorCalcTv> Enum引抜力算出方法 = new VmE<EanchorCalcTv>(ElroRex.EanchorCalcTv.作用力);

        /// <summary>
        /// Unlike most later fields, these factors carry real defaults. Their trailing pairs are
        /// 0.0 to 99.9, 1.0 or 9.9, and the [I:=0~1.0] note on 岩部低減係数 matches its own pair.
        /// </summary>
        public static VmD 許容応力割増係数 = new VmD(1.000, 1, EFrac.四捨五入, 0.0, 99.9);
        public static VmD 岩部低減係数 = new VmD(1.000, 1, EFrac.四捨五入, 0.0, 1.0);//[I:=0~1.0]
        /// <summary>
        /// The two break-load safety factors differ only in default, 3.0 for the 吊 variant against
        /// 2.0, and share the pair 0.0 to 9.9.
        /// </summary>
        public static VmD 破断荷重安全率_吊 = new VmD(3.0, 1, EFrac.四捨五入, 0.0, 9.9);
        public static VmD 破断荷重安全率 = new VmD(2.0, 1, EFrac.四捨五入, 0.0, 9.9);

        public static VmE<EloadType> LoadType = new VmE<EloadType>(EloadType.Breaking);

        /// <summary>
        /// τ_N takes 0 as its second number where τ takes 1, and both use 切上. Here, as in TpaN and
        /// AnchorCount, the trailing pair equals the starting value instead of forming a range.
        /// </summary>
        public static VmD τ_N = new VmD(-1.71e+308, 0, EFrac.切上, -1.71e+308, -1.71e+308);//せん断応力度[N/mm2]
        public static VmD τ = new VmD(-1.71e+308, 1, EFrac.切上, -1.71e+308, -1.71e+308);
        /// <summary>
        /// アンカ荷重 and Tv use 切捨, and their pair reaches down to -99999.9, where most fields in this
        /// class start their pair at 0.0.
        /// </summary>
        public static VmD アンカ荷重 = new VmD(-1.71e+308, 1, EFrac.切捨, -99999.9, 99999.9);


        public static VmD Tv = new VmD(-1.71e+308, 1, EFrac.切捨, -99999.9, 99999.9);

        public static VmS AnchorName = new VmS();

        public static VmD AnchorFactor = new VmD(1.5, 1, EFrac.四捨五入, 0.0, 99.9);

        /// <summary>
        /// Theta1 and Theta2 share the pair 0.0 to 90, the same as θ1, ξRs and θs in PmFence.
        /// </summary>
        public static VmD Theta1 = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 90);
        public static VmD Theta2 = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 90);

        public static VmD τpa = new VmD(-1.71e+308, 2, EFrac.四捨五入, 0.0, 9.99);
        public static VmD D = new VmD(-1.71e+308, 0, EFrac.四捨五入, 0.0, 999);
        public static VmD Fsa = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 999.9);
        public static VmD ta = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 99999.9);
        /// <summary>
        /// ConcreteBasisStrength is one of the few measured values given a default, 24.0. Its
        /// counterpart-looking σck in PmFence defaults to 18 instead.
        /// </summary>
        public static VmD ConcreteBasisStrength = new VmD(24.0, 0, EFrac.四捨五入, 0, 999);
        public static VmD τca = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 99.9);
        public static VmD L = new VmD(-1.71e+308, 0, EFrac.四捨五入, 0.0, 99999);
        /// <summary>
        /// TpaN and Tpa follow the τ_N and τ pattern: the _N field takes 0 as its second number and
        /// has no range, while Tpa takes 1 with the pair 0.0 to 9999.9.
        /// </summary>
        public static VmD TpaN = new VmD(-1.71e+308, 0, EFrac.切上, -1.71e+308, -1.71e+308);
        public static VmD Tpa = new VmD(-1.71e+308, 1, EFrac.切上, 0.0, 9999.9);

        public static VmD AnchorRatio = new VmD(-1.71e+308, 0, EFrac.四捨五入, 0.0, 100);
        public static VmD AnchorCount = new VmD(-1.71e+308, 0, EFrac.切捨, -1.71e+308, -1.71e+308);
    }

    //--------------------------------------------------
    public static class PmFence
    {
        /// <summary>
        /// Several lines in this class declare two fields each. Dm's pair begins at 0.1, while τ,
        /// like the anchor τ, has a pair equal to its starting value.
        /// </summary>
        public static VmD τ = new VmD(-1.71e+308, 3, EFrac.切捨, -1.71e+308, -1.71e+308);    public static VmD Dm = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.1, 99.9);
        /// <summary>
        /// a defaults to 3.0, which is also the top of its pair 0.01 to 3.00. h starts at
        /// -1.71e+308 with the pair 0.5 to 4.0.
        /// </summary>
        public static VmD h = new VmD(-1.71e+308, 2, EFrac.四捨五入, 0.5, 4.0);  public static VmD a = new VmD(3.0, 2, EFrac.四捨五入, 0.01, 3.00);
        public static VmD L = new VmD(10, 2, EFrac.四捨五入, 0.01, 999.99); public static VmD h2 = new VmD(-1.71e+308, 2, EFrac.四捨五入, 0.00, 9.99);
        /// <summary>
        /// e defaults to 0.0 and its pair -9.99 to 9.99 admits negatives.
        /// </summary>
        public static VmD e = new VmD(0.0, 2, EFrac.四捨五入, -9.99, 9.99);  public static VmD A = new VmD(-1.71e+308, 2, EFrac.四捨五入, 0.00, 999.99);
        /// <summary>
        /// ワイヤロープ部材 is the only VmS in either class given a starting string; AnchorName and 支柱部材
        /// use the parameterless constructor.
        /// </summary>
        public static VmD Tr = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.00, 999.9);   public static VmS ワイヤロープ部材 = new VmS("3×7 G/O 18φ");
        public static VmD T0 = new VmD(5.0, 1, EFrac.四捨五入, 0.0, 999.9);
        public static VmS 支柱部材 = new VmS();
        /// <summary>
        /// The second number written 00 here, and for FyN, A2, Z2 and σck, is simply the integer 0
        /// in C#.
        /// </summary>
        public static VmD Z = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0, 99999.9); public static VmD I = new VmD(-1.71e+308, 00, EFrac.四捨五入, 0.0, 99999);

        public static VmD σy = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 9999.9);      public static VmD E = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0, 99.0);
        public static VmD Ty = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 999.9);  public static VmD E_d = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0, 99.999);
        public static VmD S = new VmD(-1.71e+308, 4, EFrac.四捨五入, 0, 999.9999);  public static VmD θ1 = new VmD(-1.71e+308, 3, EFrac.切上, 0.0, 90);
        public static VmD R = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 9999.9);   public static VmD FyN = new VmD(-1.71e+308, 00, EFrac.四捨五入, 0.0, 999999);
        public static VmD Fy = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);
        /// <summary>
        /// TN is the only field in this group whose pair starts at 1 rather than 0.0.
        /// </summary>
        public static VmD EP = new VmD(-1.71e+308, 3, EFrac.切上, 0.0, 999.999);      public static VmD TN = new VmD(-1.71e+308, 0, EFrac.四捨五入, 1, 999999);
        /// <summary>
        /// ER, like Ei below, has a pair that reaches into negative values.
        /// </summary>
        public static VmD T = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 9999.999);     public static VmD ER = new VmD(-1.71e+308, 3, EFrac.切上, -999.999, 999.999);
        public static VmD EN = new VmD(-1.71e+308, 3, EFrac.切上, 0.0, 999.999);   public static VmD ET = new VmD(-1.71e+308, 3, EFrac.切上, 0.0, 999.999);
        public static VmD Ei = new VmD(-1.71e+308, 3, EFrac.四捨五入, -9999.999, 9999.999);

        public static VmD d = new VmD(-1.71e+308, 2, EFrac.四捨五入, 0.01, 9.99);

        public static VmD b = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.00, 999.999);
        public static VmD Hw = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.00, 9.999);

        public static VmD σck = new VmD(18,00,EFrac.四捨五入,0.00, 99);
        public static VmD σca = new VmD(-1.71e+308, 2, EFrac.四捨五入, 0.00, 99.99);
        public static VmD τa = new VmD(-1.71e+308, 2, EFrac.四捨五入, 0.00, 99.99);

        public static VmD M = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.00, 999.999);   public static VmD A2 = new VmD(-1.71e+308, 00, EFrac.四捨五入, 0.0, 999999);
        public static VmD Z2 = new VmD(-1.71e+308, 00, EFrac.四捨五入, 0.0, 999999999);   public static VmD σ = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);
        public static VmD σlimit = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 99.999);
        /// <summary>
        /// 割増係数_曲モ defaults to 1.5, while 割増係数_押せ starts at -1.71e+308 with the same pair 0.0 to
        /// 9.9.
        /// </summary>
        public static VmD 割増係数_曲モ = new VmD(1.5, 1, EFrac.四捨五入, 0.0, 9.9);  public static VmD 割増係数_押せ = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 9.9);
        /// <summary>
        /// n is the only VmI and takes three integers with no EFrac mode. Its start, -2100000000,
        /// lies just inside int's minimum of -2147483648.
        /// </summary>
        public static VmD z = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999); public static VmI n = new VmI(-2100000000, 0, 99);
        public static VmD σsa = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 999.9);
        public static VmD h_d = new VmD(-1.71e+308, 2, EFrac.四捨五入, 0.0, 99.99);   public static VmD σc = new VmD(-1.71e+308, 3, EFrac.切捨, 0.00, 999.999);
        public static VmD σcb = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 99999.999);   public static VmD σsb = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 9999.999);
        public static VmD τs = new VmD(-1.71e+308, 3, EFrac.切捨, 0.0, 999.999);
        public static VmD 許容積雪支柱応力 = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 9999.999);
        public static VmD 許容積雪上弦応力 = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 9999.999);
        public static VmD Ts = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 9999.999);
        public static VmD Tb = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 9999.999);
        //
        public static VmB Flg積雪防護柵検討 = new VmB(false);
        public static VmB Flg積雪柵かぶり検討 = new VmB(false);
        


        /// <summary>
        /// The snow-depth choice starts at 設計積雪深.
        /// </summary>
        public static VmE<ElroRex.E防護柵に作用する積雪深> Enum柵作用積雪深 = new VmE<E防護柵に作用する積雪深>(ElroRex.E防護柵に作用する積雪深.設計積雪深);


        public static VmD ap = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);     public static VmD SN = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);
        public static VmD SQ = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);     public static VmD Rs = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);
        /// <summary>
        /// ξRs has the pair 0.0 to 90.000, matching the other angle-like fields Theta1, θ1 and θs.
        /// </summary>
        public static VmD ξRs = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 90.000);   public static VmD ys = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 99.999);
        public static VmD Mes = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);    public static VmD Ph = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);
        public static VmD Mmax = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);    public static VmD h1_d = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 99.999);
        public static VmD Ns = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);    public static VmD γs_d = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 99.999);
        public static VmD Fmax = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 99.999);   public static VmD Mmaxb = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 99.999);
        public static VmD Ws = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);    public static VmD T1 = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);
        public static VmD f = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 999.999);     public static VmD N = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 99.9);
        /// <summary>
        /// γss takes 1 as its second number where its neighbours take 3.
        /// </summary>
        public static VmD K = new VmD(-1.71e+308, 3, EFrac.四捨五入, 0.0, 99.999);     public static VmD γss = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 999.9);
        public static VmD θs = new VmD(-1.71e+308, 1, EFrac.四捨五入, 0.0, 90.0);



    }

}
