/*
 * Holds the inputs of a gravity retaining wall that belongs to a rockfall countermeasure, and
 * derives from them the wall section, the soil wedge polygons, the snow and impact loads, the
 * per-situation stability results and the rockfall-impact energy check. The input setters call
 * ClearTmp, which drops the cached model points, the seven WallContext results and the Hr search
 * state, so derived values are rebuilt from the current inputs on the next read. Context builds
 * the WallContext list lazily, and モデル座標 caches the outline points that the wedge methods
 * intersect with trial lines. The impact check is a chain of getters from Kv and Qu up to EML and
 * EM, and Hr is found by an integer search that re-enters Qu through My and tanθ. Most derived
 * getters return -1.71e+308 as soon as an input fails VmD.IsNull, so a missing value spreads up
 * the chain, and Save, Load and Clone handle the inputs in one fixed order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Symerix;
using Symerix.Geometry;
using ElroRex.Estimate;
using ElroRex.Model;
using ElroRex.Ubcap;
using Geometry = Symerix.Geometry;

namespace ElroRex
{
    /// <summary> 構造モデル </summary>
    public class ModelWall
    {
        /// <summary> モデル座標の一時保存 </summary>
        private Pos2D[] m_modelPos;
        /// <summary> 荷重条件毎の計算結果 </summary>
        private List<WallContext> m_Context;
        /// <summary> Hr探索中か </summary>
        private bool m_hrsearch;

        /// <summary> 親対策工 </summary>
        public Counter Parent { get; private set; }
        /// <summary>
        /// Project is resolved through Parent on each read, so the constructor must store Parent
        /// before anything reaches γc, V, m, the cost methods or the project setting g.
        /// </summary>
        public Project Project { get { return Parent.Project; } }
        /// <summary>
        /// Unlike the other inputs this is a plain auto-property and does not call ClearTmp, so a
        /// cached モデル座標 keeps the point 5 it built under the old setting until some other setter or
        /// ClearTmp drops the cache.
        /// </summary>
        public bool TestV4 { get; set; } = false;

        #region プロパティー
        #region 基礎知識
        /// <summary>
        /// Side result of the last くさび面積 or くさび面積盛土 call: both reset all four polygons to null and
        /// then fill only the wedges the geometry produces for the trial angle ω, so a null here
        /// means that wedge did not form for the last angle. The a pair comes from the backfill on
        /// its own; the b pair is built only when the 堆積時 situation is on.
        /// </summary>
        public Geometry.Pos2AryD AreaA1a { get; private set; } = null;
        /// <summary> A2:土石（砂礫地山）の土とくさびからなる砂礫領域(7点) </summary>
        public Geometry.Pos2AryD AreaA2a { get; private set; } = null;
        /// <summary>
        /// Built only when 堆積時 is on; without it くさび面積 returns before reaching the b wedges and
        /// this stays null.
        /// </summary>
        public Geometry.Pos2AryD AreaA1b { get; private set; } = null;
        /// <summary> A2:土石（砂礫地山）の土とくさびからなる砂礫領域(7点) </summary>
        public Geometry.Pos2AryD AreaA2b { get; private set; } = null;
        /// <summary>
        /// Each wedge-area call sets this to true on entry and clears it only on its successful
        /// return paths, so it stays true after every early exit, including the くさび面積 path where
        /// the wedge line never meets the deposit surface.
        /// </summary>
        public bool Isくさび異常 { get; private set; }
        #endregion

        #region 入力値

        /// <summary> 荷重 </summary>
        private Model.WallLoadTable m_LoadTableSpecified;
        /// <summary> 指定荷重テーブル </summary>
        public Model.WallLoadTable LoadTableSpecified
        {
            get { return m_LoadTableSpecified; }
            // Clear and Clone both assign through this setter, so every table they store has its
            // loads renamed to 任意荷重; Load instead reads into the table that Clear already stored.
            set
            {
                // Caches are dropped first because the specified table feeds WallLoad when earth
                // pressure is not computed automatically.
                ClearTmp();
                m_LoadTableSpecified = value;
                m_LoadTableSpecified.SetLoadName("任意荷重");
            }
        }

        /// <summary> 選択荷重テーブル </summary>
        private Model.WallLoadTable m_LoadTableAdd;
        /// <summary> 荷重テーブル </summary>
        public Model.WallLoadTable LoadTableAdd
        {
            get { return m_LoadTableAdd; }
            // Same cache invalidation as the specified table, but the table is stored without
            // renaming its loads.
            set
            {
                ClearTmp();
                m_LoadTableAdd = value;
            }
        }

        /// <summary> 状況 </summary>
        private WallSituation m_Situation;
        /// <summary> 状況 </summary>
        public WallSituation Situation
        {
            // Write-only; reads go through SituationIsOn, SituationIsOff and the other wrappers,
            // which forward to m_Situation.
            set
            {
                ClearTmp();
                m_Situation = value;
            }
        }
        /// <summary> mode の荷重条件は True か </summary>
        public bool SituationIsOn(Esituation st) { return m_Situation.IsOn(st); }
        /// <summary> mode の荷重条件は True か(存在しない条件は未考慮とする） </summary>
        public bool SituationIsOnTidy(Esituation st) { return m_Situation.IsOnTidy(st); }
        /// <summary> mode の荷重条件は False か</summary>
        public bool SituationIsOff(Esituation st) { return m_Situation.IsOff(st); }
        /// <summary> mode の荷重条件は False か(存在しない条件は未考慮とする）</summary>
        public bool SituationIsOffTidy(Esituation st) { return m_Situation.IsOffTidy(st); }

        /// <summary> 全ての荷重条件が false か </summary>
        public bool SituationIsAllOff { get { return m_Situation.IsAlloff(); } }
        /// <summary> 真の状況の荷重条件カウント </summary>
        public int SituationCount { get { return m_Situation.CountSelect(); } }
        /// <summary> mode の荷重条件は st に設定する</summary>
        public void SetSituation(Esituation st, bool flg)
        {
            // Switching a situation changes which WallContext entries Context calculates and which
            // model points モデル座標 builds, so the caches are dropped before the flag changes.
            ClearTmp();
            m_Situation.Set(st, flg);
        }

        /// <summary> 土圧を考慮する か </summary>
        private bool m_Flg土圧を考慮する;
        /// <summary> 土圧を考慮する か </summary>
        public bool Flg土圧を考慮する { get { return m_Flg土圧を考慮する; } set { ClearTmp(); m_Flg土圧を考慮する = value; } }

        /// <summary> 土圧は自動計算か </summary>
        private bool m_Flg土圧自動計算;
        /// <summary> 土圧は自動計算か </summary>
        public bool Flg土圧自動計算 { get { return m_Flg土圧自動計算; } set { ClearTmp(); m_Flg土圧自動計算 = value; } }

        /// <summary> 追加荷重が存在するか </summary>
        private bool m_Flg追加荷重;
        /// <summary> 追加荷重が存在するか </summary>
        public bool Flg追加荷重 { get { return m_Flg追加荷重; } set { ClearTmp(); m_Flg追加荷重 = value; } }

        /// <summary> 許容偏心距離分母 </summary>
        private double[] m_許容偏心距離分母 { get; set; }
        /// <summary> 許容偏心距離分母 </summary>
        public double 許容偏心距離分母(Esituation st) { return m_許容偏心距離分母[(int)st]; }
        /// <summary> 許容偏心距離分母 </summary>
        public void Set許容偏心距離分母(Esituation st, double val) { ClearTmp(); m_許容偏心距離分母[(int)st] = val; }

        /// <summary> 滑動安全率  </summary>
        private double[] m_滑動安全率 { get; set; }
        /// <summary> 滑動安全率 </summary>
        public double 滑動安全率(Esituation st) { return m_滑動安全率[(int)st]; }
        /// <summary> 滑動安全率 </summary>
        public void Set滑動安全率(Esituation st, double val) { ClearTmp(); m_滑動安全率[(int)st] = val; }

        /// <summary> 許容支持力度 </summary>
        private double[] m_許容支持力度 { get; set; }
        /// <summary> 許容支持力度 </summary>
        public double 許容支持力度(Esituation st) { return m_許容支持力度[(int)st]; }
        /// <summary> 許容支持力度 </summary>
        public void Set許容支持力度(Esituation st, double val) { ClearTmp(); m_許容支持力度[(int)st] = val; }

        /// <summary> 擁壁形状:背面勾配[度] </summary>
        public double m_θs;
        /// <summary> 擁壁形状:背面勾配[度] </summary>
        public double θs { get { return m_θs; } set { ClearTmp(); m_θs = PmWall.θs.Normalize(value); } }

        /// <summary> 擁壁形状:背面-土間摩擦係数μ </summary>
        private double m_μw;
        /// <summary> 擁壁形状:背面-土間摩擦係数μ </summary>
        public double μw { get { return m_μw; } set { ClearTmp(); m_μw = PmWall.μw.Normalize(value); } }

        /// <summary> 擁壁形状:コンクリート部体積Cb </summary>
        private double m_CB;
        /// <summary> 擁壁形状:コンクリート部体積Cb </summary>
        public double CB { get { return m_CB; } set { ClearTmp(); m_CB = PmWall.CB.Normalize(value); } }

        /// <summary> 擁壁形状:H1 </summary>
        private double m_H1;
        /// <summary> 擁壁形状:H1 </summary>
        public double H1 { get { return m_H1; } set { ClearTmp(); m_H1 = PmWall.H1.Normalize(value); } }

        /// <summary> 擁壁形状:前底版幅枚 </summary>
        private double m_B1;
        /// <summary> 擁壁形状:前底版幅枚 </summary>
        public double B1 { get { return m_B1; } set { ClearTmp(); m_B1 = PmWall.B1.Normalize(value); } }

        /// <summary> 擁壁形状 </summary>
        private double m_N1;
        /// <summary> 擁壁形状:N1 </summary>
        public double N1 { get { return m_N1; } set { ClearTmp(); m_N1 = PmWall.N1.Normalize(value); } }

        /// <summary> 擁壁形状:N2 </summary>
        private double m_N2;
        /// <summary> 擁壁形状:N2 </summary>
        public double N2 { get { return m_N2; } set { ClearTmp(); m_N2 = PmWall.N2.Normalize(value); } }

        /// <summary> 擁壁形状:H2 </summary>
        public double m_H2;
        /// <summary> 擁壁形状:H2 </summary>
        public double H2 { get { return m_H2; } set { ClearTmp(); m_H2 = PmWall.H2.Normalize(value); } }

        /// <summary> 擁壁形状:B3 </summary>
        public double m_B3;
        /// <summary> 擁壁形状:B3 </summary>
        public double B3
        {
            get
            {
                // Under the 切土部土圧2 formula B3 reads as 0.0 whatever m_B3 holds, so モデル座標 places
                // backfill point 6 at the heel origin and the slope 6–7 starts at the wall.
                if (Enum土圧式 == E土圧算出式.切土部土圧2) return 0.0;
                return m_B3;
            }
            set
            {
                ClearTmp();
                // ClearTmp has already run, but the stored width is left as it was while 切土部土圧2 is
                // selected, and it shows again once another formula is chosen. Clone and Load
                // assign B3 before the formula, so the formula the target holds at that moment
                // decides whether the incoming width is kept.
                if (Enum土圧式 == E土圧算出式.切土部土圧2) return;
                m_B3 = PmWall.B3.Normalize(value);
            }
        }

        /// <summary> 擁壁形状:N </summary>
        public double m_N;
        /// <summary> 擁壁形状:N </summary>
        public double N { get { return m_N; } set { ClearTmp(); m_N = PmWall.N.Normalize(value); } }

        /// <summary> 擁壁形状:B </summary>
        public double m_B;
        /// <summary> 擁壁形状:B </summary>
        public double B { get { return m_B; } set { ClearTmp(); m_B = PmWall.B.Normalize(value); } }

        /// <summary> 擁壁形状:埋込勾配λ[度] </summary>
        public double m_β;
        /// <summary> 擁壁形状:埋込勾配λ[度] </summary>
        public double β { get { return m_β; } set { ClearTmp(); m_β = PmWall.β.Normalize(value); } }

        /// <summary> 擁壁形状:土被り厚h_d </summary>
        private double m_h_d;
        /// <summary> 擁壁形状:土被り厚h_d </summary>
        public double h_d { get { return m_h_d; } set { ClearTmp(); m_h_d = PmWall.h_d.Normalize(value); } }

        /// <summary> 擁壁形状:転倒ブロックの奥行きＬｂ </summary>
        private double m_Lb;
        /// <summary> 擁壁形状:転倒ブロックの奥行きＬｂ </summary>
        public double Lb { get { return m_Lb; } set { ClearTmp(); m_Lb = PmWall.Lb.Normalize(value); } }

        /// <summary> 上載荷重をランキン式土圧に反映させる か </summary>
        private bool m_Flg上載荷重土圧反映;
        /// <summary> 上載荷重をランキン式土圧に反映させる か </summary>
        public bool Flg上載荷重土圧反映 { get { return m_Flg上載荷重土圧反映; } set { ClearTmp(); m_Flg上載荷重土圧反映 = value; } }

        /// <summary> 衝突時落石荷重 </summary>
        private EloadRockfall m_Enum落石荷重;
        /// <summary> [オプション]衝突時落石荷重 </summary>
        public EloadRockfall Enum落石荷重 { get { return m_Enum落石荷重; } set { ClearTmp(); m_Enum落石荷重 = value; } }

        /// <summary> 支柱本数 </summary>
        public int m_支柱本数;
        /// <summary> 支柱本数 </summary>
        public int 支柱本数 { get { return m_支柱本数; } set { ClearTmp(); m_支柱本数 = PmWall.支柱本数.Normalize(value); } }

        /// <summary> [任意]P1:落石衝突荷重[kN] </summary>
        private double m_P1;
        /// <summary> [任意]P1:落石衝突荷重[kN] </summary>
        public double P1 { get { return m_P1; } set { ClearTmp(); m_P1 = PmWall.P1.Normalize(value); } }

        /// <summary> σck:設計基準強度[N/mm2] </summary>
        private double m_σck;
        /// <summary> σck:設計基準強度[N/mm2] </summary>
        public double σck { get { return m_σck; } set { ClearTmp(); m_σck = PmWall.σck.Normalize(value); } }

        /// <summary> γs1:背面土の飽和湿潤単位体積重量 </summary>
        private double m_γs1;
        /// <summary> γs1:背面土の飽和湿潤単位体積重量 </summary>
        public double γs1 { get { return m_γs1; } set { ClearTmp(); m_γs1 = PmWall.γs1.Normalize(value); } }

        /// <summary> γs2:うら込め土の重量 </summary>
        private double m_γs2;
        /// <summary> γs2:うら込め土の重量 </summary>
        public double γs2 { get { return m_γs2; } set { ClearTmp(); m_γs2 = PmWall.γs2.Normalize(value); } }

        /// <summary> φ:背面土の内部摩擦角 </summary>
        private double m_φ;
        /// <summary> φ:背面土の内部摩擦角 </summary>
        public double φ { get { return m_φ; } set { ClearTmp(); m_φ = PmWall.φ.Normalize(value); } }

        /// <summary> δd:擁壁背面と裏込土の摩擦角 </summary>
        private Eδ_d m_Enumδ_d;
        /// <summary> δd:擁壁背面と裏込土の摩擦角 </summary>
        public Eδ_d Enumδ_d { get { return m_Enumδ_d; } set { ClearTmp(); m_Enumδ_d = value; } }

        /// <summary> δd:擁壁背面と裏込土の摩擦角 </summary>
        public double m_δ_d_i;
        /// <summary> δd:擁壁背面と裏込土の摩擦角 </summary>
        public double δ_d_i { get { return m_δ_d_i; } set { ClearTmp(); m_δ_d_i = PmWall.δ_d.Normalize(value); } }

        /// <summary> δ1:ブロック背面の粘着力を無視した背面土ところ込め土の摩擦角 </summary>
        private Eδ1 m_Enumδ1;
        /// <summary> δ1:ブロック背面の粘着力を無視した背面土ところ込め土の摩擦角 </summary>
        public Eδ1 Enumδ1 { get { return m_Enumδ1; } set { ClearTmp(); m_Enumδ1 = value; } }

        /// <summary> δ1:ブロック背面の粘着力を無視した背面土ところ込め土の摩擦角 </summary>
        public double m_δ1_i;
        /// <summary> δ1:ブロック背面の粘着力を無視した背面土ところ込め土の摩擦角 </summary>
        public double δ1_i { get { return m_δ1_i; } set { ClearTmp(); m_δ1_i = PmWall.δ1.Normalize(value); } }


        /// <summary> 土圧算出式 </summary>
        public E土圧算出式 m_Enum土圧式;
        /// <summary> 土圧算出式 </summary>
        public E土圧算出式 Enum土圧式 { get { return m_Enum土圧式; } set { ClearTmp(); m_Enum土圧式 = value; } }

        /// <summary> くさび角度:異常崩壊面を補うための上側角度[度] </summary>
        private double m_WedgeStartAngle;
        /// <summary> くさび角度:異常崩壊面を補うための上側角度[度] </summary>
        public double WedgeStartAngle
        {
            get { return m_WedgeStartAngle; }
            set
            {
                ClearTmp();
                m_WedgeStartAngle = PmWall.WedgeStartAngle.Normalize(value);
                // WedgeAngleNormalize compares the new start angle with whatever end angle is held
                // right now and may swap the two, so the value read back can differ from the value
                // assigned.
                WedgeAngleNormalize();
            }
        }

        /// <summary> くさび角度:異常崩壊面を補うための下側角度[度] </summary>
        private double m_WedgeEndAngle;
        /// <summary> くさび角度:異常崩壊面を補うための下側角度[度] </summary>
        public double WedgeEndAngle
        {
            get { return m_WedgeEndAngle; }
            set
            {
                ClearTmp();
                m_WedgeEndAngle = PmWall.WedgeEndAngle.Normalize(value);
                // Same ordering step as the start angle: assigning an end of 40 while the start is
                // 60 leaves start 40 and end 60.
                WedgeAngleNormalize();
            }
        }

        /// <summary> くさび角度:任意角度を考慮する </summary>
        private bool m_FlgUseWedgeAnyAngle;
        /// <summary> くさび角度:任意角度を考慮する </summary>
        public bool FlgUseWedgeAnyAngle { get { return m_FlgUseWedgeAnyAngle; } set { ClearTmp(); m_FlgUseWedgeAnyAngle = value; } }

        /// <summary> khv:水平震度 </summary>
        private double m_kh;
        /// <summary> khv:水平震度 </summary>
        public double kh { get { return m_kh; } set { ClearTmp(); m_kh = PmWall.kh.Normalize(value); } }

        /// <summary> c:擁壁背面土の粘着力 </summary>
        private double m_c;
        /// <summary> c:擁壁背面土の粘着力 </summary>
        public double c { get { return m_c; } set { ClearTmp(); m_c = PmWall.c.Normalize(value); } }

        /// <summary> hs:上載積雪高 </summary>
        private double m_Hs;
        /// <summary> hs:上載積雪高 </summary>
        public double Hs { get { return m_Hs; } set { ClearTmp(); m_Hs = PmWall.Hs.Normalize(value); } }

        /// <summary> Ns:水平震度に対する鉛直震度の比 </summary>
        private double m_Ns;
        /// <summary> Ns:水平震度に対する鉛直震度の比 </summary>
        public double Ns { get { return m_Ns; } set { ClearTmp(); m_Ns = PmWall.Ns.Normalize(value); } }

        /// <summary> γs:積雪土の単位体積重量[kN/m3] </summary>
        private double m_γs;
        /// <summary> γs:積雪土の単位体積重量[kN/m3] </summary>
        public double γs { get { return m_γs; } set { ClearTmp(); m_γs = PmWall.γs.Normalize(value); } }

        /// <summary> K:積雪土の静止土圧係数 </summary>
        private double m_K;
        /// <summary> K:積雪土の静止土圧係数 </summary>
        public double K { get { return m_K; } set { ClearTmp(); m_K = PmWall.K.Normalize(value); } }

        /// <summary> q:積雪の荷重強度 </summary>
        private double m_q_i;
        /// <summary> q:積雪の荷重強度 </summary>
        public double q_i { get { return m_q_i; } set { ClearTmp(); m_q_i = PmWall.q.Normalize(value); } }

        /// <summary> z:必要とする積雪高 </summary>
        public double m_z;
        /// <summary> z:必要とする積雪高 </summary>
        public double z { get { return m_z; } set { ClearTmp(); m_z = PmWall.z.Normalize(value); } }

        /// <summary> n:コンクリート強度比 </summary>
        public int m_n;
        /// <summary> n:コンクリート強度比 </summary>
        public int n { get { return m_n; } set { ClearTmp(); m_n = PmWall.n.Normalize(value); } }

        /// <summary> σsa:鉄筋の許容応力度[N/mm2] </summary>
        public double m_σsa;
        /// <summary> σsa:鉄筋の許容応力度[N/mm2] </summary>
        public double σsa { get { return m_σsa; } set { ClearTmp(); m_σsa = PmWall.σsa.Normalize(value); } }

        /// <summary> hs_d:鉛直方向の積雪深[m] </summary>
        private double m_hs_d;
        /// <summary> hs_d:鉛直方向の積雪深[m] </summary>
        public double hs_d { get { return m_hs_d; } set { ClearTmp(); m_hs_d = PmWall.hs_d.Normalize(value); } }

        /// <summary>
        /// Selects how q is obtained: Auto multiplies γs by Hs and Input returns q_i unchanged.
        /// </summary>
        private EsnowLoad m_EnumSnow;
        public EsnowLoad EnumSnow { get { return m_EnumSnow; } set { ClearTmp(); m_EnumSnow = value; } }

        /// <summary> 落石衝突時の安定性 の検討を行う か </summary>
        private bool m_Flg落石衝突検討;
        /// <summary> 落石衝突時の安定性 の検討を行う か </summary>
        public bool Flg落石衝突検討 { get { return m_Flg落石衝突検討; } set { ClearTmp(); m_Flg落石衝突検討 = value; } }

        /// <summary> 落石衝突時の安定性の検討:φu[度]:基礎地盤の内部摩擦角[度]  </summary>
        private int m_φu;
        /// <summary> 落石衝突時の安定性の検討:φu[度]:基礎地盤の内部摩擦角[度] </summary>
        public int φu { get { return m_φu; } set { ClearTmp(); m_φu = PmWall.φu.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:cu[kN/m2]:基礎地盤の粘着力 </summary>
        private double m_cu;
        /// <summary> 落石衝突時の安定性の検討:cu[kN/m2]:基礎地盤の粘着力 </summary>
        public double cu { get { return m_cu; } set { ClearTmp(); m_cu = PmWall.cu.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:γu1:[kN/m3]:基礎地盤の水中での単位体積重量 </summary>
        private double m_γu1;
        /// <summary> 落石衝突時の安定性の検討:γu1:[kN/m3]:基礎地盤の水中での単位体積重量 </summary>
        public double γu1 { get { return m_γu1; } set { ClearTmp(); m_γu1 = PmWall.γu1.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:L1 </summary>
        private double m_L1;
        /// <summary> 落石衝突時の安定性の検討:L1 </summary>
        public double L1 { get { return m_L1; } set { ClearTmp(); m_L1 = PmWall.L1.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:hu_d </summary>
        private double m_hu_d;
        /// <summary> 落石衝突時の安定性の検討:hu_d </summary>
        public double hu_d { get { return m_hu_d; } set { ClearTmp(); m_hu_d = PmWall.hu_d.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:αu </summary>
        private double m_αu;
        /// <summary> 落石衝突時の安定性の検討:αu </summary>
        public double αu { get { return m_αu; } set { ClearTmp(); m_αu = PmWall.αu.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:βu[度] </summary>
        private double m_βu;
        /// <summary> 落石衝突時の安定性の検討:βu[度] </summary>
        public double βu { get { return m_βu; } set { ClearTmp(); m_βu = PmWall.βu.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:支持力係数にかかわる根入れ効果を割り増す </summary>
        private bool m_Flg根入効果割増す;
        /// <summary> 落石衝突時の安定性の検討:支持力係数にかかわる根入れ効果を割り増す </summary>
        public bool Flg根入効果割増す { get { return m_Flg根入効果割増す; } set { ClearTmp(); m_Flg根入効果割増す = value; } }

        /// <summary> 落石衝突時の安定性の検討:Df </summary>
        private double m_Df;
        /// <summary> 落石衝突時の安定性の検討:Df </summary>
        public double Df { get { return m_Df; } set { ClearTmp(); m_Df = PmWall.Df.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:Df_d </summary>
        private double m_Df_d;
        /// <summary> 落石衝突時の安定性の検討:Df_d </summary>
        public double Df_d { get { return m_Df_d; } set { ClearTmp(); m_Df_d = PmWall.Df_d.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:γu2:根入れ地盤の単位体積重量 </summary>
        private double m_γu2;
        /// <summary> 落石衝突時の安定性の検討:γu2:根入れ地盤の単位体積重量 </summary>
        public double γu2 { get { return m_γu2; } set { ClearTmp(); m_γu2 = PmWall.γu2.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:寸法効果補正係数を自動算出する </summary>
        private bool m_Flg寸法効果補正係数自動計算;
        /// <summary> 落石衝突時の安定性の検討:寸法効果補正係数を自動算出する </summary>
        public bool Flg寸法効果補正係数自動計算 { get { return m_Flg寸法効果補正係数自動計算; } set { ClearTmp(); m_Flg寸法効果補正係数自動計算 = value; } }

        /// <summary> 落石衝突時の安定性の検討:Sc </summary>
        private double m_Sc_i;
        /// <summary> 落石衝突時の安定性の検討:Sc </summary>
        public double Sc_i { get { return m_Sc_i; } set { ClearTmp(); m_Sc_i = PmWall.Sc.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:Sq </summary>
        private double m_Sq_i;
        /// <summary> 落石衝突時の安定性の検討:Sq </summary>
        public double Sq_i { get { return m_Sq_i; } set { ClearTmp(); m_Sq_i = PmWall.Sq.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:Sr </summary>
        private double m_Sr_i;
        /// <summary> 落石衝突時の安定性の検討:Sr </summary>
        public double Sr_i { get { return m_Sr_i; } set { ClearTmp(); m_Sr_i = PmWall.Sr.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:N値 </summary>
        public double m_Nu;
        /// <summary> 落石衝突時の安定性の検討:N値 </summary>
        public double Nu { get { return m_Nu; } set { ClearTmp(); m_Nu = PmWall.Nu.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:変形係数推定方法 </summary>
        private E変形係数推定方法 m_Enum変形係数推定方法;
        /// <summary> 落石衝突時の安定性の検討:変形係数推定方法 </summary>
        public E変形係数推定方法 Enum変形係数推定方法 { get { return m_Enum変形係数推定方法; } set { ClearTmp(); m_Enum変形係数推定方法 = value; } }

        /// <summary> 落石衝突時の安定性の検討:原位置試験から求まる変形係数 </summary>
        private double m_Eo_i;
        /// <summary> 落石衝突時の安定性の検討:原位置試験から求まる変形係数 </summary>
        public double Eo_i { get { return m_Eo_i; } set { ClearTmp(); m_Eo_i = PmWall.Eo.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:許容回転角を任意入力する </summary>
        public bool m_Flg許容回転角任意入力;
        /// <summary> 落石衝突時の安定性の検討:許容回転角を任意入力する </summary>
        public bool Flg許容回転角任意入力 { get { return m_Flg許容回転角任意入力; } set { ClearTmp(); m_Flg許容回転角任意入力 = value; } }

        /// <summary> 落石衝突時の安定性の検討:許容回転角 </summary>
        private double m_θa_i;
        /// <summary> 落石衝突時の安定性の検討:許容回転角 </summary>
        public double θa_i { get { return m_θa_i; } set { ClearTmp(); m_θa_i = PmWall.θa.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:μu </summary>
        private double m_μu;
        /// <summary> 落石衝突時の安定性の検討:μu </summary>
        public double μu { get { return m_μu; } set { ClearTmp(); m_μu = PmWall.μu.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:θamax </summary>
        private double m_θamax;
        /// <summary> 落石衝突時の安定性の検討:θamax </summary>
        public double θamax { get { return m_θamax; } set { ClearTmp(); m_θamax = PmWall.θamax.Normalize(value); } }

        /// <summary> 落石衝突時の安定性の検討:Hr逐次収束判定誤差 </summary>
        private double m_MmQuLimit;
        /// <summary> 落石衝突時の安定性の検討:Hr逐次収束判定誤差 </summary>
        public double MmQuLimit { get { return m_MmQuLimit; } set { ClearTmp(); m_MmQuLimit = PmWall.MmQuLimit.Normalize(value); } }

        #endregion
        /// <summary>
        /// Reads the total row of the situation's moment table, which builds and calculates all
        /// contexts if none are cached; it answers false only when the summed horizontal force is
        /// exactly 0.0.
        /// </summary>
        public bool 水平力が発生するか(Esituation mode)
        {
            if (this.Context(mode).モーメント表[EmomentRow.合計, EmomentCol.水平力] == 0.0) return false;
            else return true;
        }
        /// <summary> UBCAP:任意荷重 </summary>
        public Ubcap.FncNcqr Ncnqnr = new Ubcap.FncNcqr();
        /// <summary> Hr重回し:Hr </summary>
        private double m_hr = -1.71e+308;
        /// <summary> Hr重回し:Qu </summary>
        private double m_qu = -1.71e+308;
        #endregion
        #region コンストラクタ: 初期化関連

        /// <summary>
        /// Clear resets each input to its PmWall initial value and fills the seven per-situation
        /// limits, so a new wall is usable without further setup.
        /// </summary>
        public ModelWall(Counter parent)
        {
            this.Parent = parent;
            this.Clear();
        }
        /// <summary> クローン作成 </summary>
        public ModelWall Clone(Counter parent)
        {
            // The copy starts from the Clear defaults of a new ModelWall and is then overwritten
            // input by input, so anything not assigned here, such as TestV4 and the last wedge
            // polygons, keeps its default.
            ModelWall mw = new ModelWall(parent);

            // Tables go through their own Clone and then the public setters, which also renames
            // the copied specified table's loads to 任意荷重.
            mw.LoadTableSpecified = (Model.WallLoadTable)this.LoadTableSpecified.Clone();
            mw.LoadTableAdd = (Model.WallLoadTable)this.LoadTableAdd.Clone();
            // The situation is assigned to the field directly because the Situation property only
            // has a setter; later setter calls clear the caches anyway.
            mw.m_Situation = (WallSituation)this.m_Situation.Clone();
            mw.Flg土圧を考慮する = this.Flg土圧を考慮する;
            mw.Flg土圧自動計算 = this.Flg土圧自動計算;
            mw.Flg追加荷重 = this.Flg追加荷重;
            // The three per-situation arrays hold seven entries indexed by (int)Esituation, the
            // same 0..6 range used in Clear, Save, Load and GetHashCode.
            for (int i = 0; i <= 6; i++)
            {
                mw.m_許容偏心距離分母[i] = this.m_許容偏心距離分母[i];
                mw.m_滑動安全率[i] = this.m_滑動安全率[i];
                mw.m_許容支持力度[i] = this.m_許容支持力度[i];
            }
            // Scalars pass through the setters, so each value is normalized by PmWall again and
            // ClearTmp runs on every assignment.
            mw.θs = this.θs;
            mw.μw = this.μw;
            mw.CB = this.CB;
            mw.H1 = this.H1;
            mw.B1 = this.B1;
            mw.N1 = this.N1;
            mw.N2 = this.N2;
            mw.H2 = this.H2;
            mw.B3 = this.B3;
            mw.N = this.N;
            mw.B = this.B;
            mw.β = this.β;
            mw.h_d = this.h_d;
            mw.Lb = this.Lb;
            mw.Flg上載荷重土圧反映 = this.Flg上載荷重土圧反映;
            mw.Enum落石荷重 = this.Enum落石荷重;
            mw.支柱本数 = this.支柱本数;
            mw.P1 = this.P1;
            mw.σck = this.σck;
            mw.γs1 = this.γs1;
            mw.γs2 = this.γs2;
            mw.φ = this.φ;
            mw.Enumδ_d = this.Enumδ_d;
            mw.δ_d_i = this.δ_d_i;
            mw.Enumδ1 = this.Enumδ1;
            mw.δ1_i = this.δ1_i;
            mw.Enum土圧式 = this.Enum土圧式;
            // Start and end angles are copied one after the other, each time through
            // WedgeAngleNormalize, so the order check runs against the angle the copy holds at
            // that moment.
            mw.WedgeStartAngle = this.WedgeStartAngle;
            mw.WedgeEndAngle = this.WedgeEndAngle;
            mw.FlgUseWedgeAnyAngle = this.FlgUseWedgeAnyAngle;
            mw.kh = this.kh;
            mw.c = this.c;
            mw.Hs = this.Hs;
            mw.Ns = this.Ns;
            mw.γs = this.γs;
            mw.K = this.K;
            mw.q_i = this.q_i;
            mw.z = this.z;
            mw.n = this.n;
            mw.σsa = this.σsa;
            mw.hs_d = this.hs_d;
            mw.EnumSnow = this.EnumSnow;
            mw.Flg落石衝突検討 = this.Flg落石衝突検討;
            mw.φu = this.φu;
            mw.cu = this.cu;
            mw.γu1 = this.γu1;
            mw.L1 = this.L1;
            mw.hu_d = this.hu_d;
            mw.αu = this.αu;
            mw.βu = this.βu;
            mw.Flg根入効果割増す = this.Flg根入効果割増す;
            mw.Df = this.Df;
            mw.Df_d = this.Df_d;
            mw.γu2 = this.γu2;
            mw.Flg寸法効果補正係数自動計算 = this.Flg寸法効果補正係数自動計算;
            mw.Sc_i = this.Sc_i;
            mw.Sq_i = this.Sq_i;
            mw.Sr_i = this.Sr_i;
            mw.Nu = this.Nu;
            mw.Enum変形係数推定方法 = this.Enum変形係数推定方法;
            mw.Eo_i = this.Eo_i;
            mw.Flg許容回転角任意入力 = this.Flg許容回転角任意入力;
            mw.θa_i = this.θa_i;
            mw.μu = this.μu;
            mw.θamax = this.θamax;
            mw.MmQuLimit = this.MmQuLimit;

            // Final reset so the copy starts with no contexts, no model points and no Hr search
            // result, whatever the setter chain left behind.
            mw.ClearTmp();
            return mw;
        }

        /// <summary>
        /// Folds each input that Save writes, including both tables and the situation, into one int
        /// with a repeated multiply-and-add; the two δ1 fields are mixed in through tuple hashing
        /// instead. Integer overflow wraps in C#'s default unchecked context. Caches and derived
        /// values take no part, and a new input has to be added here, in Save, Load and Clone in
        /// matching positions.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = -1521134295 + this.LoadTableSpecified.GetHashCode();
            hash = hash * -1521134295 + this.LoadTableAdd.GetHashCode();
            hash = hash * -1521134295 + this.m_Situation.GetHashCode();
            hash = hash * -1521134295 + this.Flg土圧を考慮する.GetHashCode();
            hash = hash * -1521134295 + this.Flg土圧自動計算.GetHashCode();
            hash = hash * -1521134295 + this.Flg追加荷重.GetHashCode();
            for (int i = 0; i <= 6; i++)
            {
                hash = hash * -1521134295 + this.m_許容偏心距離分母[i].GetHashCode();
                hash = hash * -1521134295 + this.m_滑動安全率[i].GetHashCode();
                hash = hash * -1521134295 + this.m_許容支持力度[i].GetHashCode();
            }
            hash = hash * -1521134295 + this.θs.GetHashCode();
            hash = hash * -1521134295 + this.μw.GetHashCode();
            hash = hash * -1521134295 + this.CB.GetHashCode();
            hash = hash * -1521134295 + this.H1.GetHashCode();
            hash = hash * -1521134295 + this.B1.GetHashCode();
            hash = hash * -1521134295 + this.N1.GetHashCode();
            hash = hash * -1521134295 + this.N2.GetHashCode();
            hash = hash * -1521134295 + this.H2.GetHashCode();
            hash = hash * -1521134295 + this.B3.GetHashCode();
            hash = hash * -1521134295 + this.N.GetHashCode();
            hash = hash * -1521134295 + this.B.GetHashCode();
            hash = hash * -1521134295 + this.β.GetHashCode();
            hash = hash * -1521134295 + this.h_d.GetHashCode();
            hash = hash * -1521134295 + this.Lb.GetHashCode();
            hash = hash * -1521134295 + this.Flg上載荷重土圧反映.GetHashCode();
            hash = hash * -1521134295 + this.Enum落石荷重.GetHashCode();
            hash = hash * -1521134295 + this.支柱本数.GetHashCode();
            hash = hash * -1521134295 + this.P1.GetHashCode();
            hash = hash * -1521134295 + this.σck.GetHashCode();
            hash = hash * -1521134295 + this.γs1.GetHashCode();
            hash = hash * -1521134295 + this.γs2.GetHashCode();
            hash = hash * -1521134295 + this.φ.GetHashCode();
            hash = hash * -1521134295 + this.Enumδ_d.GetHashCode();
            hash = hash * -1521134295 + this.δ_d_i.GetHashCode();
            hash = (hash, this.Enumδ1).GetHashCode();
            hash = (hash, this.δ1_i).GetHashCode();
            hash = hash * -1521134295 + this.Enum土圧式.GetHashCode();
            hash = hash * -1521134295 + this.WedgeStartAngle.GetHashCode();
            hash = hash * -1521134295 + this.WedgeEndAngle.GetHashCode();
            hash = hash * -1521134295 + this.FlgUseWedgeAnyAngle.GetHashCode();
            hash = hash * -1521134295 + this.kh.GetHashCode();
            hash = hash * -1521134295 + this.c.GetHashCode();
            hash = hash * -1521134295 + this.Hs.GetHashCode();
            hash = hash * -1521134295 + this.Ns.GetHashCode();
            hash = hash * -1521134295 + this.γs.GetHashCode();
            hash = hash * -1521134295 + this.K.GetHashCode();
            hash = hash * -1521134295 + this.q_i.GetHashCode();
            hash = hash * -1521134295 + this.z.GetHashCode();
            hash = hash * -1521134295 + this.n.GetHashCode();
            hash = hash * -1521134295 + this.σsa.GetHashCode();
            hash = hash * -1521134295 + this.hs_d.GetHashCode();
            hash = hash * -1521134295 + this.EnumSnow.GetHashCode();
            hash = hash * -1521134295 + this.Flg落石衝突検討.GetHashCode();
            hash = hash * -1521134295 + this.φu.GetHashCode();
            hash = hash * -1521134295 + this.cu.GetHashCode();
            hash = hash * -1521134295 + this.γu1.GetHashCode();
            hash = hash * -1521134295 + this.L1.GetHashCode();
            hash = hash * -1521134295 + this.hu_d.GetHashCode();
            hash = hash * -1521134295 + this.αu.GetHashCode();
            hash = hash * -1521134295 + this.βu.GetHashCode();
            hash = hash * -1521134295 + this.Flg根入効果割増す.GetHashCode();
            hash = hash * -1521134295 + this.Df.GetHashCode();
            hash = hash * -1521134295 + this.Df_d.GetHashCode();
            hash = hash * -1521134295 + this.γu2.GetHashCode();
            hash = hash * -1521134295 + this.Flg寸法効果補正係数自動計算.GetHashCode();
            hash = hash * -1521134295 + this.Sc_i.GetHashCode();
            hash = hash * -1521134295 + this.Sq_i.GetHashCode();
            hash = hash * -1521134295 + this.Sr_i.GetHashCode();
            hash = hash * -1521134295 + this.Nu.GetHashCode();
            hash = hash * -1521134295 + this.Enum変形係数推定方法.GetHashCode();
            hash = hash * -1521134295 + this.Eo_i.GetHashCode();
            hash = hash * -1521134295 + this.Flg許容回転角任意入力.GetHashCode();
            hash = hash * -1521134295 + this.θa_i.GetHashCode();
            hash = hash * -1521134295 + this.μu.GetHashCode();
            hash = hash * -1521134295 + this.θamax.GetHashCode();
            hash = hash * -1521134295 + this.MmQuLimit.GetHashCode();
            return hash;
        }

        /// <summary> 保存して置いたものと一致するか </summary>
        public bool CheckConsistency(string memo)
        {
            // Only compares the memo string of the parent's case with the given one; no wall input
            // is examined.
            return this.Parent.Case.Memo == memo;
        }

        public void Clear()
        {
            // Caches go first so that nothing built from the previous inputs survives the reset.
            this.ClearTmp();

            this.LoadTableSpecified = new Model.WallLoadTable();
            this.LoadTableAdd = new Model.WallLoadTable();
            // A fresh situation with only 常時 switched on, so Context calculates only that entry
            // until more are enabled.
            var situation = new WallSituation();
            situation.On(Esituation.常時);
            this.m_Situation = situation;
            this.Flg土圧を考慮する = PmWall.Flg土圧を考慮する.Initial;
            this.Flg土圧自動計算 = PmWall.Flg土圧自動計算.Initial;
            this.Flg追加荷重 = PmWall.Flg追加荷重.Initial;
            // The arrays are reallocated here, which is why Load calls Clear before reading values
            // into them.
            this.m_許容偏心距離分母 = new double[7];
            this.m_滑動安全率 = new double[7];
            this.m_許容支持力度 = new double[7];
            // Per-situation defaults: 常時, 積雪時 and 堆積と積雪時 get an eccentricity denominator of 6 and
            // sliding factor 1.5; 落石時 and 堆積と落石時 get 3 and 1.5; 地震時 and 堆積時 get 3 and 1.2. With B2
            // = 1.8 a denominator of 6 allows an eccentricity of 0.3 and a denominator of 3 allows
            // 0.6.
            for (int i = 0; i <= 6; i++)
            {
                switch ((Esituation)i)
                {
                    case Esituation.常時:
                        this.m_許容偏心距離分母[i] = 6.0;
                        this.m_滑動安全率[i] = 1.5;
                        break;
                    case Esituation.落石時:
                        this.m_許容偏心距離分母[i] = 3.0;
                        this.m_滑動安全率[i] = 1.5;
                        break;
                    case Esituation.地震時:
                        this.m_許容偏心距離分母[i] = 3.0;
                        this.m_滑動安全率[i] = 1.2;
                        break;
                    case Esituation.堆積時:
                        this.m_許容偏心距離分母[i] = 3.0;
                        this.m_滑動安全率[i] = 1.2;
                        break;
                    case Esituation.積雪時:
                        this.m_許容偏心距離分母[i] = 6.0;
                        this.m_滑動安全率[i] = 1.5;
                        break;
                    case Esituation.堆積と落石時:
                        this.m_許容偏心距離分母[i] = 3.0;
                        this.m_滑動安全率[i] = 1.5;
                        break;
                    case Esituation.堆積と積雪時:
                        this.m_許容偏心距離分母[i] = 6.0;
                        this.m_滑動安全率[i] = 1.5;
                        break;
                }
                // The allowable bearing capacity starts at the same PmWall initial value in every
                // situation.
                this.m_許容支持力度[i] = PmWall.許容支持力度.Initial;
            }
            this.θs = PmWall.θs.Initial;
            this.μw = PmWall.μw.Initial;
            this.CB = PmWall.CB.Initial;
            this.H1 = PmWall.H1.Initial;
            this.B1 = PmWall.B1.Initial;
            this.N1 = PmWall.N1.Initial;
            this.N2 = PmWall.N2.Initial;
            this.H2 = PmWall.H2.Initial;
            this.B3 = PmWall.B3.Initial;
            this.N = PmWall.N.Initial;
            this.B = PmWall.B.Initial;
            this.β = PmWall.β.Initial;
            this.h_d = PmWall.h_d.Initial;
            this.Lb = PmWall.Lb.Initial;
            this.Flg上載荷重土圧反映 = PmWall.Flg上載荷重土圧反映.Initial;
            this.Enum落石荷重 = PmWall.Enum落石荷重.Initial;
            this.支柱本数 = PmWall.支柱本数.Initial;
            this.P1 = PmWall.P1.Initial;
            this.σck = PmWall.σck.Initial;
            this.γs1 = PmWall.γs1.Initial;
            this.γs2 = PmWall.γs2.Initial;
            this.φ = PmWall.φ.Initial;
            this.Enumδ_d = PmWall.Enumδ_d.Initial;
            this.δ_d_i = PmWall.δ_d.Initial;
            this.Enumδ1 = PmWall.Enumδ1.Initial;
            this.δ1_i = PmWall.δ1.Initial;
            this.Enum土圧式 = PmWall.Enum土圧式.Initial;
            // Reset through the setters like the other inputs, so the wedge angles are ordered
            // again by WedgeAngleNormalize as they are assigned.
            this.WedgeStartAngle = PmWall.WedgeStartAngle.Initial;
            this.WedgeEndAngle = PmWall.WedgeEndAngle.Initial;
            this.FlgUseWedgeAnyAngle = PmWall.FlgUseWedgeAnyAngle.Initial;
            this.kh = PmWall.kh.Initial;
            this.c = PmWall.c.Initial;
            this.Hs = PmWall.Hs.Initial;
            this.Ns = PmWall.Ns.Initial;
            this.γs = PmWall.γs.Initial;
            this.K = PmWall.K.Initial;
            this.q_i = PmWall.q.Initial;
            this.z = PmWall.z.Initial;
            this.n = PmWall.n.Initial;
            this.σsa = PmWall.σsa.Initial;
            this.hs_d = PmWall.hs_d.Initial;
            this.EnumSnow = PmWall.EnumSnow.Initial;
            this.Flg落石衝突検討 = PmWall.Flg落石衝突検討.Initial;
            this.φu = PmWall.φu.Initial;
            this.cu = PmWall.cu.Initial;
            this.γu1 = PmWall.γu1.Initial;
            this.L1 = PmWall.L1.Initial;
            this.hu_d = PmWall.hu_d.Initial;
            this.αu = PmWall.αu.Initial;
            this.βu = PmWall.βu.Initial;
            this.Flg根入効果割増す = PmWall.Flg根入効果割増す.Initial;
            this.Df = PmWall.Df.Initial;
            this.Df_d = PmWall.Df_d.Initial;
            this.γu2 = PmWall.γu2.Initial;
            this.Flg寸法効果補正係数自動計算 = PmWall.Flg寸法効果補正係数自動計算.Initial;
            this.Sc_i = PmWall.Sc.Initial;
            this.Sq_i = PmWall.Sq.Initial;
            this.Sr_i = PmWall.Sr.Initial;
            this.Nu = PmWall.Nu.Initial;
            this.Enum変形係数推定方法 = PmWall.Enum変形係数推定方法.Initial;
            this.Eo_i = PmWall.Eo.Initial;
            this.Flg許容回転角任意入力 = PmWall.Flg許容回転角任意入力.Initial;
            this.θa_i = PmWall.θa.Initial;
            this.μu = PmWall.μu.Initial;
            this.θamax = PmWall.θamax.Initial;
            this.MmQuLimit = PmWall.MmQuLimit.Initial;
        }

        /// <summary>
        /// Keeps WedgeStartAngle at or below WedgeEndAngle by swapping them, and does nothing while
        /// either angle fails VmD.IsNull. The swap assigns through both setters, which call this
        /// method again; each re-entry finds the pair ordered and returns at the comparison.
        /// </summary>
        private void WedgeAngleNormalize()
        {
            if (VmD.IsNull(this.WedgeStartAngle) || VmD.IsNull(this.WedgeEndAngle)) return;
            if (this.WedgeStartAngle <= this.WedgeEndAngle) return;

            var ang = this.WedgeStartAngle;
            this.WedgeStartAngle = this.WedgeEndAngle;
            this.WedgeEndAngle = ang;
        }

        /// <summary>
        /// Writes the two load tables, the situation and then the scalar inputs in one fixed order,
        /// with enums stored as int and the three per-situation arrays interleaved per index. Load
        /// reads the same sequence, so any change here must be mirrored there in the same position
        /// and with the same type.
        /// </summary>
        public void Save(BinaryWriter bw)
        {
            this.LoadTableSpecified.Save(bw);
            this.LoadTableAdd.Save(bw);
            this.m_Situation.Save(bw);
            bw.Write(this.Flg土圧を考慮する);
            bw.Write(this.Flg土圧自動計算);
            bw.Write(this.Flg追加荷重);
            // Interleaved by index: denominator, sliding factor and bearing capacity for situation
            // 0, then the same three for situation 1, and so on.
            for (int i = 0; i <= 6; i++)
            {
                bw.Write(this.m_許容偏心距離分母[i]);
                bw.Write(this.m_滑動安全率[i]);
                bw.Write(this.m_許容支持力度[i]);
            }
            bw.Write(this.θs);
            bw.Write(this.μw);
            bw.Write(this.CB);
            bw.Write(this.H1);
            bw.Write(this.B1);
            bw.Write(this.N1);
            bw.Write(this.N2);
            bw.Write(this.H2);
            bw.Write(this.B3);
            bw.Write(this.N);
            bw.Write(this.B);
            bw.Write(this.β);
            bw.Write(this.h_d);
            bw.Write(this.Lb);
            bw.Write(this.Flg上載荷重土圧反映);
            // Enums are stored as their int value, so changing the numeric values of EloadRockfall
            // members changes how saved data is read back.
            bw.Write((int)this.Enum落石荷重);
            // 支柱本数 is an int and goes out as a 4-byte Int32, read back with ReadInt32 at the same
            // position.
            bw.Write(this.支柱本数);
            bw.Write(this.P1);
            bw.Write(this.σck);
            bw.Write(this.γs1);
            bw.Write(this.γs2);
            bw.Write(this.φ);
            bw.Write((int)this.Enumδ_d);
            bw.Write(this.δ_d_i);
            bw.Write((int)this.Enumδ1);
            bw.Write(this.δ1_i);
            bw.Write((int)this.Enum土圧式);
            bw.Write(this.WedgeStartAngle);
            bw.Write(this.WedgeEndAngle);
            bw.Write(this.FlgUseWedgeAnyAngle);
            bw.Write(this.kh);
            bw.Write(this.c);
            bw.Write(this.Hs);
            bw.Write(this.Ns);
            bw.Write(this.γs);
            bw.Write(this.K);
            bw.Write(this.q_i);
            bw.Write(this.z);
            // n is an int field, so it is written as Int32 between doubles; Load must read it with
            // ReadInt32 at this exact point.
            bw.Write(this.n);
            bw.Write(this.σsa);
            bw.Write(this.hs_d);
            bw.Write((int)this.EnumSnow);
            bw.Write(this.Flg落石衝突検討);
            // φu is also an int, unlike the other soil parameters written around it.
            bw.Write(this.φu);
            bw.Write(this.cu);
            bw.Write(this.γu1);
            bw.Write(this.L1);
            bw.Write(this.hu_d);
            bw.Write(this.αu);
            bw.Write(this.βu);
            bw.Write(this.Flg根入効果割増す);
            bw.Write(this.Df);
            bw.Write(this.Df_d);
            bw.Write(this.γu2);
            bw.Write(this.Flg寸法効果補正係数自動計算);
            bw.Write(this.Sc_i);
            bw.Write(this.Sq_i);
            bw.Write(this.Sr_i);
            bw.Write(this.Nu);
            bw.Write((int)this.Enum変形係数推定方法);
            bw.Write(this.Eo_i);
            bw.Write(this.Flg許容回転角任意入力);
            bw.Write(this.θa_i);
            bw.Write(this.μu);
            bw.Write(this.θamax);
            bw.Write(this.MmQuLimit);
        }

        /// <summary>
        /// Clear runs first so that the arrays exist and every input starts from its initial value.
        /// ver is passed only to the tables and the situation; the scalar fields are read in the
        /// Save order with no version branches. Values go through the setters, so PmWall
        /// normalization applies and a stored value may come back altered.
        /// </summary>
        public void Load(BinaryReader br, int ver)
        {
            this.Clear();
            this.LoadTableSpecified.Load(br, ver);
            this.LoadTableAdd.Load(br, ver);
            this.m_Situation.Load(br, ver);
            this.Flg土圧を考慮する = br.ReadBoolean();
            this.Flg土圧自動計算 = br.ReadBoolean();
            this.Flg追加荷重 = br.ReadBoolean();
            for (int i = 0; i <= 6; i++)
            {
                this.m_許容偏心距離分母[i] = br.ReadDouble();
                this.m_滑動安全率[i] = br.ReadDouble();
                this.m_許容支持力度[i] = br.ReadDouble();
            }
            this.θs = br.ReadDouble();
            this.μw = br.ReadDouble();
            this.CB = br.ReadDouble();
            this.H1 = br.ReadDouble();
            this.B1 = br.ReadDouble();
            this.N1 = br.ReadDouble();
            this.N2 = br.ReadDouble();
            this.H2 = br.ReadDouble();
            // B3 is read before the formula, so the 切土部土圧2 rule applies with the formula Clear
            // just set, not with the one stored further on.
            this.B3 = br.ReadDouble();
            this.N = br.ReadDouble();
            this.B = br.ReadDouble();
            this.β = br.ReadDouble();
            this.h_d = br.ReadDouble();
            this.Lb = br.ReadDouble();
            this.Flg上載荷重土圧反映 = br.ReadBoolean();
            this.Enum落石荷重 = (EloadRockfall)br.ReadInt32();
            this.支柱本数 = br.ReadInt32();
            this.P1 = br.ReadDouble();
            this.σck = br.ReadDouble();
            this.γs1 = br.ReadDouble();
            this.γs2 = br.ReadDouble();
            this.φ = br.ReadDouble();
            this.Enumδ_d = (Eδ_d)br.ReadInt32();
            this.δ_d_i = br.ReadDouble();
            this.Enumδ1 = (Eδ1)br.ReadInt32();
            this.δ1_i = br.ReadDouble();
            this.Enum土圧式 = (E土圧算出式)br.ReadInt32();
            // WedgeAngleNormalize runs after each of these two assignments, comparing against
            // whatever the other angle holds at that moment.
            this.WedgeStartAngle = br.ReadDouble();
            this.WedgeEndAngle = br.ReadDouble();
            this.FlgUseWedgeAnyAngle = br.ReadBoolean();
            this.kh = br.ReadDouble();
            this.c = br.ReadDouble();
            this.Hs = br.ReadDouble();
            this.Ns = br.ReadDouble();
            this.γs = br.ReadDouble();
            this.K = br.ReadDouble();
            this.q_i = br.ReadDouble();
            this.z = br.ReadDouble();
            this.n = br.ReadInt32();
            this.σsa = br.ReadDouble();
            this.hs_d = br.ReadDouble();
            this.EnumSnow = (EsnowLoad)br.ReadInt32();
            this.Flg落石衝突検討 = br.ReadBoolean();
            this.φu = br.ReadInt32();
            this.cu = br.ReadDouble();
            this.γu1 = br.ReadDouble();
            this.L1 = br.ReadDouble();
            this.hu_d = br.ReadDouble();
            this.αu = br.ReadDouble();
            this.βu = br.ReadDouble();
            this.Flg根入効果割増す = br.ReadBoolean();
            this.Df = br.ReadDouble();
            this.Df_d = br.ReadDouble();
            this.γu2 = br.ReadDouble();
            this.Flg寸法効果補正係数自動計算 = br.ReadBoolean();
            this.Sc_i = br.ReadDouble();
            this.Sq_i = br.ReadDouble();
            this.Sr_i = br.ReadDouble();
            this.Nu = br.ReadDouble();
            this.Enum変形係数推定方法 = (E変形係数推定方法)br.ReadInt32();
            this.Eo_i = br.ReadDouble();
            this.Flg許容回転角任意入力 = br.ReadBoolean();
            this.θa_i = br.ReadDouble();
            this.μu = br.ReadDouble();
            this.θamax = br.ReadDouble();
            this.MmQuLimit = br.ReadDouble();
        }
        #endregion

        #region 入力済パラメータ

        /// <summary> 親対策工の型 </summary>
        public ECounterType ParentType
        {
            // Uses 'is', so subclasses of the two parent types match too; any other parent throws
            // instead of returning a value.
            get
            {
                if (this.Parent is CtFwall.ModelFwall) return ECounterType.落石防護柵擁壁;
                if (this.Parent is CtPwall.ModelPwall) return ECounterType.落石防護擁壁;
                throw new Exception("ModelWall.ParentType:擁壁を用いる対策工ではない");
            }
        }

        #endregion

        #region 計算結果(Fss,e,q1,q2,判定)

        /// <summary> 土圧を出力する荷重条件を判定する </summary>
        public bool Flg土圧あるか(Esituation st)
        {
            // When H2 fails VmD.IsNull earth pressure is reported as present. Otherwise 常時, 地震時,
            // 積雪時 and 落石時 need H2 > 0, while the situations the switch does not name, such as 堆積時
            // and the combined ones, stay true.
            double d = this.H2;
            if (VmD.IsNull(d))
                return true;
            bool flgH2 = d > 0;
            bool res = true;
            switch (st)
            {
                case Esituation.常時:
                    res = flgH2;
                    break;
                case Esituation.地震時:
                    res = flgH2;
                    break;
                case Esituation.積雪時:
                    res = flgH2;
                    break;
                case Esituation.落石時:
                    res = flgH2;
                    break;
            }
            return res;
        }

        /// <summary> 結果_転倒 </summary>
        public EJudge 結果_転倒(Esituation st) { if (this.m_Situation.IsOff(st)) return EJudge.Unnecessary; var d = Context(st); if (d == null) return EJudge.Impossible; return d.結果_転倒; }
        /// <summary> 結果_滑動 </summary>
        public EJudge 結果_滑動(Esituation st) { if (this.m_Situation.IsOff(st)) return EJudge.Unnecessary; var d = Context(st); if (d == null) return EJudge.Impossible; return d.結果_滑動; }
        /// <summary> 結果_支持q1 </summary>
        public EJudge 結果_支持q1(Esituation st) { if (this.m_Situation.IsOff(st)) return EJudge.Unnecessary; var d = Context(st); if (d == null) return EJudge.Impossible; return d.結果_支持力q1; }
        /// <summary> 結果_支持q2 </summary>
        public EJudge 結果_支持q2(Esituation st) { if (this.m_Situation.IsOff(st)) return EJudge.Unnecessary; var d = Context(st); if (d == null) return EJudge.Impossible; return d.結果_支持力q2; }

        /// <summary> Fss転倒滑動安全率F.S.ss </summary>
        public double Fss(Esituation st) { if (this.m_Situation.IsOff(st)) return -1.71e+308; var d = Context(st); if (d == null) return -1.71e+308; return d.Fss; }
        /// <summary> 荷重偏心よりq1 </summary>
        public double q1(Esituation st) { if (this.m_Situation.IsOff(st)) return -1.71e+308; var d = Context(st); if (d == null) return -1.71e+308; return d.q1; }
        /// <summary> 荷重偏心よりq2 </summary>
        public double q2(Esituation st) { if (this.m_Situation.IsOff(st)) return -1.71e+308; var d = Context(st); if (d == null) return -1.71e+308; return d.q2; }
        /// <summary> 荷重偏心よりe </summary>
        public double Abs_e(Esituation st) { if (this.m_Situation.IsOff(st)) return -1.71e+308; var d = Context(st); if (d == null) return -1.71e+308; return d.Abs_e; }
        #endregion

        #region 計算結果(荷重と有効幅と土圧と考慮土圧)

        /// <summary> 荷重 </summary>
        public WallLoadTable WallLoad
        {
            get
            {
                // Without earth pressure the property returns null, so callers must check for it.
                if (!this.Flg土圧を考慮する)
                    return null;
                var wlt = new WallLoadTable();
                // In automatic mode each row is copied from the 土圧 row of the matching WallContext
                // moment table (vertical, horizontal, arm X and arm Y). Reading Context builds all
                // seven contexts; situations that are off were created but not calculated, so
                // their rows hold whatever an uncalculated context reports. In manual mode the
                // rows are clones of the specified table.
                if (this.Flg土圧自動計算)
                {
                    for (int i = 0; i <= 6; i++)
                    {
                        var cx = Context((Esituation)i);
                        wlt[i].V = cx.モーメント表[EmomentRow.土圧, EmomentCol.鉛直力];
                        wlt[i].H = cx.モーメント表[EmomentRow.土圧, EmomentCol.水平力];
                        wlt[i].X = cx.モーメント表[EmomentRow.土圧, EmomentCol.アームX];
                        wlt[i].Y = cx.モーメント表[EmomentRow.土圧, EmomentCol.アームY];
                    }
                }
                else for (int i = 0; i < wlt.RowCount; i++) { wlt[i] = (Model.WallLoad)this.LoadTableSpecified[i].Clone(); }
                return wlt;
            }
        }
        #endregion

        #region 条件

        /// <summary> 許容偏心距離 </summary>
        public double 許容偏心距離(Esituation mode)
        {
            // Allowed eccentricity is B2 divided by the situation's denominator: B2 = 1.8 with
            // denominator 6 gives 0.3.
            double d1 = this.許容偏心距離分母(mode);
            if (VmD.IsNull(d1))
                return -1.71e+308;
            // A denominator below 1 returns the normalized 0.001 instead of dividing, which also
            // keeps a zero denominator out of the division.
            if (d1 < 1.0)
                return PmWall.許容偏心距離.Normalize(0.001);
            double d2 = this.B2;
            if (VmD.IsNull(d2))
                return -1.71e+308;
            return PmWall.許容偏心距離.Normalize(d2 / d1);
        }
        /// <summary> B2:ブロック兼剛体壁底面の幅[m] </summary>
        public double B2
        {
            get
            {
                // Bottom width is the rectangle width plus the horizontal runs of both inclined
                // faces, B1 + H1·N1 + H1·N2. With B1 = 0.5, H1 = 2.0, N1 = 0.3 and N2 = 0.35 this
                // is 0.5 + 0.6 + 0.7 = 1.8, the example used below.
                double h1 = this.H1;
                if (VmD.IsNull(h1))
                    return -1.71e+308;
                double b1 = this.B1;
                if (VmD.IsNull(b1))
                    return -1.71e+308;
                double n1 = this.N1;
                if (VmD.IsNull(n1))
                    return -1.71e+308;
                double n2 = this.N2;
                if (VmD.IsNull(n2))
                    return -1.71e+308;
                return PmWall.B2.Normalize(b1 + h1 * n1 + h1 * n2);
            }
        }
        /// <summary> ε:切土面の傾斜角[度] </summary>
        public double ε
        {
            get
            {
                // H2 only gates the result here and must be positive.
                double h2 = this.H2;
                if (VmD.IsNull(h2) || h2 <= 0.0)
                    return -1.71e+308;
                double n = this.N;
                if (VmD.IsNull(n))
                    return -1.71e+308;
                // Because w = H2·N, the angle reduces to atan(1/N): N = 1.5 gives atan(0.667) ≈
                // 33.7°. N = 0 divides by zero, which in double arithmetic gives +∞ and therefore
                // 90°.
                double w = h2 * n;
                double rad = Math.Atan(h2 / w);
                return PmWall.ε.Normalize(Angle.ToDeg(rad));
            }
        }
        /// <summary> γc:コンクリートの単位体積重量 </summary>
        public double γc
        {
            // Read from the project's concrete settings on every access rather than stored on the
            // wall.
            get { return this.Project.Concretes.GammaC; }
        }
        /// <summary> 擁壁断面の面積(0:前面三角形,1:矩形,2:背面三角形,3:合計) </summary>
        public double A(int part)
        {
            // The section is a front triangle of width H1·N1, a rectangle of width B1 and a back
            // triangle of width H1·N2, all of height H1. Part 3 sums the other three by calling A
            // recursively, and any other part number returns -1.71e+308. The example gives 0.6 +
            // 1.0 + 0.7 = 2.3.
            double h1 = this.H1;
            if (VmD.IsNull(h1))
                return -1.71e+308;
            switch (part)
            {
                case 0:
                    double n1 = this.N1;
                    if (VmD.IsNull(n1))
                        return -1.71e+308;
                    return PmWall.A.Normalize(h1 * n1 * h1 / 2.0);
                case 1:
                    double b1 = this.B1;
                    if (VmD.IsNull(b1))
                        return -1.71e+308;
                    return PmWall.A.Normalize(b1 * h1);
                case 2:
                    double n2 = this.N2;
                    if (VmD.IsNull(n2))
                        return -1.71e+308;
                    return PmWall.A.Normalize(h1 * n2 * h1 / 2.0);
                case 3:
                    double sum = 0.0;
                    for (int i = 0; i < 3; i++)
                    {
                        double ai = this.A(i);
                        if (VmD.IsNull(ai))
                            return -1.71e+308;
                        sum += ai;
                    }
                    return PmWall.A.Normalize(sum);
                default:
                    return -1.71e+308;
            }
        }
        /// <summary> 擁壁断面の重量(0:前面三角形,1:矩形,2:背面三角形,3:合計) </summary>
        public double V(int part)
        {
            // Parts 0–2 are area times the project's γc; any part of 3 or more sums V(0..2), and a
            // negative part reaches A's default branch and returns -1.71e+308.
            if (part < 3)
            {
                double a = this.A(part);
                if (VmD.IsNull(a))
                    return -1.71e+308;
                double gc = this.Project.Concretes.GammaC;
                if (VmD.IsNull(gc))
                    return -1.71e+308;
                return PmWall.V.Normalize(a * gc);
            }
            double sum = 0.0;
            for (int i = 0; i < 3; i++)
            {
                double vi = this.V(i);
                if (VmD.IsNull(vi))
                    return -1.71e+308;
                sum += vi;
            }
            return PmWall.V.Normalize(sum);
        }
        /// <summary> 擁壁断面の地震時慣性力(0:前面三角形,1:矩形,2:背面三角形,3:合計) </summary>
        public double H(int part)
        {
            // Seismic inertia is weight times kh; parts 3 and above multiply V(3) by kh and
            // normalize with PmWall.V.
            double kh = this.kh;
            if (VmD.IsNull(kh))
                return -1.71e+308;
            if (part < 3)
            {
                double v = this.V(part);
                if (VmD.IsNull(v))
                    return -1.71e+308;
                return PmWall.H.Normalize(v * kh);
            }
            return PmWall.V.Normalize(this.V(3) * kh);
        }
        /// <summary> 擁壁断面の図心X(0:前面三角形,1:矩形,2:背面三角形,3:合計) </summary>
        public double X(int part)
        {
            // Horizontal centroids are measured from the toe: the front triangle's at two thirds
            // of its width, the rectangle's at w1 + B1/2 and the back triangle's at w1 + B1 +
            // w2/3. In the example these are 0.4, 0.85 and 1.333.
            double h1 = this.H1;
            if (VmD.IsNull(h1))
                return -1.71e+308;
            double n1 = this.N1;
            if (VmD.IsNull(n1))
                return -1.71e+308;
            double b1 = this.B1;
            if (VmD.IsNull(b1))
                return -1.71e+308;
            double n2 = this.N2;
            if (VmD.IsNull(n2))
                return -1.71e+308;
            double w1 = h1 * n1;
            double w2 = h1 * n2;
            switch (part)
            {
                case 0:
                    return PmWall.X.Normalize(w1 / 3.0 * 2.0);
                case 1:
                    return PmWall.A.Normalize(w1 + b1 / 2.0);
                case 2:
                    return PmWall.A.Normalize(w1 + b1 + w2 / 3.0);
                // Area-weighted mean of the three parts: (0.6·0.4 + 1.0·0.85 + 0.7·1.333)/2.3 ≈
                // 0.880 for the example.
                case 3:
                    double sumAX = 0.0;
                    double sumA = 0.0;
                    for (int i = 0; i < 3; i++)
                    {
                        double ai = this.A(i);
                        if (VmD.IsNull(ai))
                            return -1.71e+308;
                        sumA += ai;
                        double xi = this.X(i);
                        if (VmD.IsNull(xi))
                            return -1.71e+308;
                        sumAX += ai * xi;
                    }
                    return PmWall.X.Normalize(sumAX / sumA);
                default:
                    return -1.71e+308;
            }
        }
        /// <summary> 擁壁断面の図心Y(0:前面三角形,1:矩形,2:背面三角形,3:合計) </summary>
        public double Y(int part)
        {
            // Heights are measured from the base: one third of H1 for both triangles and one half
            // for the rectangle. B1 is checked but does not enter the result.
            double h1 = this.H1;
            if (VmD.IsNull(h1))
                return -1.71e+308;
            double n1 = this.N1;
            if (VmD.IsNull(n1))
                return -1.71e+308;
            if (VmD.IsNull(this.B1))
                return -1.71e+308;
            double n2 = this.N2;
            if (VmD.IsNull(n2))
                return -1.71e+308;
            switch (part)
            {
                case 0:
                    return PmWall.X.Normalize(h1 / 3.0);
                case 1:
                    return PmWall.A.Normalize(h1 / 2.0);
                case 2:
                    return PmWall.A.Normalize(h1 / 3.0);
                // Area-weighted height: (0.6·0.667 + 1.0·1.0 + 0.7·0.667)/2.3 ≈ 0.812 for the
                // example, the same value S gives for the trapezoid.
                case 3:
                    double sumAY = 0.0;
                    double sumA = 0.0;
                    for (int i = 0; i < 3; i++)
                    {
                        double ai = this.A(i);
                        if (VmD.IsNull(ai))
                            return -1.71e+308;
                        sumA += ai;
                        double yi = this.Y(i);
                        if (VmD.IsNull(yi))
                            return -1.71e+308;
                        sumAY += ai * yi;
                    }
                    return PmWall.X.Normalize(sumAY / sumA);
                default:
                    return -1.71e+308;
            }
        }
        /// <summary> MO法継ぎ足し用N値による変形係数の割り増し係数 </summary>
        public double αn
        {
            get
            {
                // Factor 4 for 孔内水平戴荷試験 and 圧縮試験 and 1 for 平板戴荷試験 and 標準貫入試験; it multiplies Eo
                // inside Kv.
                switch (Enum変形係数推定方法)
                {
                    case E変形係数推定方法.平板戴荷試験: return 1;
                    case E変形係数推定方法.孔内水平戴荷試験: return 4;
                    case E変形係数推定方法.圧縮試験: return 4;
                    case E変形係数推定方法.標準貫入試験: return 1;
                    default: return -1.71e+308;
                }
            }
        }
        /// <summary> MO法継ぎ足し用N値による変形係数 </summary>
        public double Eo
        {
            get
            {
                // Only 標準貫入試験 derives the modulus; the other methods return the entered Eo_i as it
                // is, without a further Normalize call.
                switch (Enum変形係数推定方法)
                {
                    case E変形係数推定方法.平板戴荷試験: return this.Eo_i;
                    case E変形係数推定方法.孔内水平戴荷試験: return this.Eo_i;
                    case E変形係数推定方法.圧縮試験: return this.Eo_i;
                    // Modulus from the N value: Nu = 10 gives 2800·10 = 28000.
                    case E変形係数推定方法.標準貫入試験:
                        double n = this.Nu;
                        if (VmD.IsNull(n))
                            return -1.71e+308;
                        return PmWall.Eo.Normalize(2800.0 * n);
                    default: return -1.71e+308;
                }
            }
        }
        #endregion
        #region 落石衝突時の安定性

        #region 落石衝突時の安定性の検討(1):Kv

        /// <summary> MO法継ぎ足しKv </summary>
        public double Kv
        {
            get
            {
                // Kv = (10/3)·αn·Eo·(Bv/0.3)^-0.75 with Bv = √(B2·L1). For αn = 1, Eo = 28000, B2
                // = 1.8 and L1 = 2.0: Bv ≈ 1.897, (1.897/0.3)^-0.75 ≈ 0.251, so Kv ≈ 23,400 before
                // normalization.
                double αn = this.αn;
                if (VmD.IsNull(αn))
                    return -1.71e+308;
                double eo = this.Eo;
                if (VmD.IsNull(eo))
                    return -1.71e+308;
                double bv = this.Bv;
                if (VmD.IsNull(bv))
                    return -1.71e+308;
                return PmWall.Kv.Normalize(10 / 3.0 * αn * eo * Math.Pow(bv / 0.3, -0.75));
            }
        }
        /// <summary> MO法継ぎ足しKs </summary>
        public double Ks
        {
            get
            {
                // Ks = Au·Kv/4 with Au = B2·L1; in the example 3.6·23,400/4 ≈ 21,060.
                double au = this.Au;
                if (VmD.IsNull(au))
                    return -1.71e+308;
                double kv = this.Kv;
                if (VmD.IsNull(kv))
                    return -1.71e+308;
                return PmWall.Ks.Normalize(au * kv / 4);
            }
        }
        /// <summary> MO法継ぎ足し用回転抵抗係数 </summary>
        public double Kr
        {
            get
            {
                // Because Mu is Mw + My, the numerator mu − mw equals My, so Kr is the secant
                // slope My/(θy − θo) between the elastic and the yield rotation.
                double mu = this.Mu;
                if (VmD.IsNull(mu))
                    return -1.71e+308;
                double mw = this.Mw;
                if (VmD.IsNull(mw))
                    return -1.71e+308;
                double θyrad = this.θyrad;
                if (VmD.IsNull(θyrad))
                    return -1.71e+308;
                double θorad = this.θorad;
                if (VmD.IsNull(θorad))
                    return -1.71e+308;
                return PmWall.Kr.Normalize(((mu - mw)) / ((θyrad - θorad)));
            }
        }
        #endregion

        #region 落石衝突時の安定性の検討(2):水平変位

        /// <summary> 構造物直下部に生じる側面のせん断応力度分布を考慮しない場合の弾性係数 </summary>
        public double eo2
        {
            // Ratio Kr/Ks; it enters Z1 and Kr1, which makes Kr1 = Kr + Ks·l1².
            get { double kr = this.Kr; if (VmD.IsNull(kr)) return -1.71e+308; double ks = this.Ks; if (VmD.IsNull(ks)) return -1.71e+308; return PmWall.eo2.Normalize(kr / ks); }
        }

        /// <summary> 慣性モーメントと構造物の単位奥行き当りの質量の比 </summary>
        public double io2
        {
            get { double I = this.I; if (VmD.IsNull(I)) return -1.71e+308; double m = this.m; if (VmD.IsNull(m) || ValueD.IsZero(m, 1e-14)) return -1.71e+308; return PmWall.io2.Normalize(I / m); }
        }
        /// <summary> 回転モードのScotのパラメータ </summary>
        public double Z1
        {
            get
            {
                // Z1 is the positive root of Z² − (項1/S)·Z − io2 = 0, where 項1 = S² + eo2 − io2;
                // the second term is the square root of the discriminant over four.
                double S = this.S;
                if (VmD.IsNull(S))
                    return -1.71e+308;
                double eo2 = this.eo2;
                if (VmD.IsNull(eo2))
                    return -1.71e+308;
                double io2 = this.io2;
                if (VmD.IsNull(io2))
                    return -1.71e+308;
                // S二 holds S², reused in both terms.
                double S二 = S * S;
                double 項1 = S二 + eo2 - io2;
                double 第一項 = 0.5 / S * 項1;
                double 第二項 = Math.Sqrt(0.25 / S二 * 項1 * 項1 + io2);
                return PmWall.Z1.Normalize(第一項 + 第二項);
            }
        }

        /// <summary> 構造物幅の1/2の転動半径 </summary>
        public double l1
        {
            // l1 = Z1 − S, so it carries every dependency of Z1, including Hr through Kr.
            get { double Z1 = this.Z1; if (VmD.IsNull(Z1)) return -1.71e+308; double S = this.S; if (VmD.IsNull(S)) return -1.71e+308; return PmWall.l1.Normalize(Z1 - S); }
        }
        /// <summary> 構造物全体の回転半径 </summary>
        public double l2
        {
            // l2 = l1 + H1, normalized with the same PmWall limits as l1.
            get { double l1 = this.l1; if (VmD.IsNull(l1)) return -1.71e+308; double h1 = this.H1; if (VmD.IsNull(h1)) return -1.71e+308; return PmWall.l1.Normalize(l1 + h1); }
        }
        /// <summary> 杭頭部を基準とした転動半径 </summary>
        public double l
        {
            get
            {
                // l = l1 + h_d; it is the lever used in α_d, δd, θLrad and δL.
                double l1 = this.l1;
                if (VmD.IsNull(l1))
                    return -1.71e+308;
                double h_d = this.h_d;
                if (VmD.IsNull(h_d))
                    return -1.71e+308;
                return PmWall.l1.Normalize(l1 + h_d);
            }
        }

        /// <summary> 鋼製支柱基礎の深さ方向の抵抗分布の係数 </summary>
        public double α_d
        {
            get
            {
                // α_d = [4(B2·l2 − B1·l1)(l2² + l1·l2 + l1²) − 3(B2 − B1)(l2 + l1)(l2² + l1²)] /
                // [6·l²·(B1 + B2)·H1].
                double B1 = this.B1;
                if (VmD.IsNull(B1))
                    return -1.71e+308;
                double B2 = this.B2;
                if (VmD.IsNull(B2))
                    return -1.71e+308;
                double l = this.l;
                if (VmD.IsNull(l))
                    return -1.71e+308;
                double l1 = this.l1;
                if (VmD.IsNull(l1))
                    return -1.71e+308;
                double l2 = this.l2;
                if (VmD.IsNull(l2))
                    return -1.71e+308;
                double H1 = this.H1;
                if (VmD.IsNull(H1))
                    return -1.71e+308;
                double d1 = 4 * (B2 * l2 - B1 * l1) * (l2 * l2 + l1 * l2 + l1 * l1);
                double d2 = 3 * (B2 - B1) * (l2 + l1) * (l2 * l2 + l1 * l1);
                double d3 = 6 * l * l * (B1 + B2) * H1;
                // The denominator is tested against 1e-14, so a zero l, H1 or width sum returns
                // -1.71e+308 instead of a division.
                if (ValueD.IsZero(d3, 1e-14))
                    return -1.71e+308;
                return PmWall.α_d.Normalize((d1 - d2) / d3);
            }
        }

        /// <summary> Va:着弾点の速度[m/s] </summary>
        public double Va
        {
            get
            {
                // Va = 2·mo/(mo + α_d·m)·Vo: when mo equals α_d·m the factor is 1 and Va = Vo, and
                // a heavier wall lowers it.
                double mo = this.mo;
                if (VmD.IsNull(mo))
                    return -1.71e+308;
                double α_d = this.α_d;
                if (VmD.IsNull(α_d))
                    return -1.71e+308;
                double m = this.m;
                if (VmD.IsNull(m))
                    return -1.71e+308;
                double Vo = this.Vo;
                if (VmD.IsNull(Vo))
                    return -1.71e+308;
                return PmWall.Va.Normalize((2 * mo / ((mo + α_d * m)) * Vo));
            }
        }
        /// <summary> Vo:限界跳躍高さ落下時の速度[m/s] </summary>
        public double Vo
        {
            get
            {
                // Vo = √(2g(1 − μ/tanθs)·H). With g = 9.8, μ = 0.15, θs = 45° and H = 10 this is
                // √(2·9.8·0.85·10) ≈ 12.9.
                double g = this.Project.Setting.g;
                if (VmD.IsNull(g))
                    return -1.71e+308;
                // TargetEnergy is tested here because Mu is read from it next; the H branch below
                // tests it again.
                if (Parent.TargetEnergy == null)
                    return -1.71e+308;
                double μ = Parent.TargetEnergy.Mu;
                if (VmD.IsNull(μ))
                    return -1.71e+308;
                double θ = this.θs;
                if (VmD.IsNull(θ))
                    return -1.71e+308;
                double H;
                // A fence-wall parent uses H_d; other parents use the target energy's own H.
                if (this.FlgVo算出落石落下高H_d)
                    H = this.H_d;
                else
                {
                    var et = Parent.TargetEnergy;
                    if (et == null)
                        return -1.71e+308;
                    H = et.H;
                }
                // A negative H returns -1.71e+308; H = 0 gives Vo = 0.
                if (VmD.IsNull(H) || H < 0.0)
                    return -1.71e+308;
                return PmWall.Vo.Normalize(Math.Sqrt(2 * g * (1 - μ / Math.Tan(Angle.ToRad(θ))) * H));
            }
        }
        /// <summary> H_d:落石を受ける構造の面から上にあるすべての工作物上端までの距離 </summary>
        public double H_d
        {
            get
            {
                // H_d = H + Fenceh2 + H1 − h_d. Fenceh2 is only available when the parent is
                // exactly CtFwall.ModelFwall, so other parents get -1.71e+308 here.
                StoneEnergy et = Parent.TargetEnergy;
                if (et == null)
                    return -1.71e+308;
                double H = et.H;
                if (VmD.IsNull(H))
                    return -1.71e+308;
                double h2 = this.Fenceh2;
                if (VmD.IsNull(h2))
                    return -1.71e+308;
                double H1 = this.H1;
                if (VmD.IsNull(H1))
                    return -1.71e+308;
                double h_d = this.h_d;
                if (VmD.IsNull(h_d))
                    return -1.71e+308;
                return PmWall.H_d.Normalize(H + h2 + H1 - h_d);
            }
        }
        /// <summary> mo:落石の質量 </summary>
        public double mo
        {
            get
            {
                // The target stone's weight is returned as it is, with no Normalize; a missing
                // target stone returns -1.71e+308.
                Stone sn = Parent.TargetStone;
                if (sn == null)
                    return -1.71e+308;
                return sn.Weight;
            }
        }

        /// <summary> 擁壁全体の回転抵抗係数 </summary>
        public double Kr1
        {
            get
            {
                // Kr1 = Ks·(eo2 + l1²); since eo2 = Kr/Ks this equals Kr + Ks·l1².
                double ks = this.Ks;
                if (VmD.IsNull(ks))
                    return -1.71e+308;
                double eo2 = this.eo2;
                if (VmD.IsNull(eo2))
                    return -1.71e+308;
                double l1 = this.l1;
                if (VmD.IsNull(l1))
                    return -1.71e+308;
                return PmWall.Kr1.Normalize(ks * (eo2 + l1 * l1));
            }
        }

        /// <summary> θd:落石衝突によっておきる最大傾斜角(深さh_dにおける深さ方向に一定な転動角度） </summary>
        public double δd
        {
            get
            {
                // δd = √(α_d·m/g · l²·Va² / Kr1); every factor goes through its own guard, so a
                // missing input anywhere in the chain returns -1.71e+308.
                double a = this.α_d;
                if (VmD.IsNull(a))
                    return -1.71e+308;
                double m = this.m;
                if (VmD.IsNull(m))
                    return -1.71e+308;
                double l = this.l;
                if (VmD.IsNull(l))
                    return -1.71e+308;
                double Va = this.Va;
                if (VmD.IsNull(Va))
                    return -1.71e+308;
                double Kr1 = this.Kr1;
                if (VmD.IsNull(Kr1))
                    return -1.71e+308;
                double g = this.Project.Setting.g;
                if (VmD.IsNull(g))
                    return -1.71e+308;
                double s = a * m / g * l * l * Va * Va / Kr1;
                return PmWall.δd.Normalize(Math.Sqrt(s));
            }
        }
        /// <summary> L:任意深さh_dにおける深さ方向に一定な転動角度 </summary>
        public double θLrad
        {
            // θLrad = δd/l, with l within 1e-14 of zero rejected before the division.
            get { double δd = this.δd; if (VmD.IsNull(δd)) return -1.71e+308; double l = this.l; if (VmD.IsNull(l) || ValueD.IsZero(l, 1e-14)) return -1.71e+308; return PmWall.θLrad.Normalize(δd / l); }
        }
        /// <summary> L:任意深さh_dにおける深さ方向に一定な転動角度 </summary>
        public double θL
        {
            // Degree form of θLrad, shown alongside the radian value.
            get { double θLrad = this.θLrad; if (VmD.IsNull(θLrad)) return -1.71e+308; return PmWall.θL.Normalize(Angle.ToDeg(θLrad)); }
        }
        /// <summary> L:対策工の杭中心に生じる横方向変位量 </summary>
        public double δL
        {
            get
            {
                // δL = δd·(1 − h_d/l): h_d = l gives zero displacement and h_d = 0 gives δd
                // itself.
                double θd = this.δd;
                if (VmD.IsNull(θd))
                    return -1.71e+308;
                double hd = this.h_d;
                if (VmD.IsNull(hd))
                    return -1.71e+308;
                double l = this.l;
                if (VmD.IsNull(l))
                    return -1.71e+308;
                return PmWall.δL.Normalize(θd * (1 - hd / l));
            }
        }
        /// <summary> L:深さh_dにおける有効高さm内での運動エネルギー[J] </summary>
        public double EML
        {
            // EML = ½·Kr·θL², the energy compared against EM in 結果_落石衝突時の安定性.
            get { double Kr = this.Kr; if (VmD.IsNull(Kr)) return -1.71e+308; double θLrad = this.θLrad; if (VmD.IsNull(θLrad)) return -1.71e+308; return PmWall.EML.Normalize(0.5 * Kr * θLrad * θLrad); }
        }
        /// <summary> L:深さh_dにおける有効高さm内での弾性変形エネルギー[J] </summary>
        public double EHL
        {
            // EHL = ½·Ks·δL², formed the same way from the horizontal stiffness and displacement.
            get { double Ks = this.Ks; if (VmD.IsNull(Ks)) return -1.71e+308; double δL = this.δL; if (VmD.IsNull(δL)) return -1.71e+308; return PmWall.EHL.Normalize(0.5 * Ks * δL * δL); }
        }
        /// <summary> dx:杭頭転動回転中心～重心間距離[m] </summary>
        public double dx
        {
            get
            {
                // dx = −H1·(2B1 + B2)·N1 / (6(B1 + B2)), negative for a positive N1: with the
                // example, −2·2.8·0.3/(6·2.3) ≈ −0.122.
                double h1 = this.H1;
                if (VmD.IsNull(h1))
                    return -1.71e+308;
                double b1 = this.B1;
                if (VmD.IsNull(b1))
                    return -1.71e+308;
                double b2 = this.B2;
                if (VmD.IsNull(b2))
                    return -1.71e+308;
                double n1 = this.N1;
                if (VmD.IsNull(n1))
                    return -1.71e+308;
                return PmWall.dx.Normalize(-h1 * (2 * b1 + b2) * n1 / 6 / ((b1 + b2)));
            }
        }
        #endregion
        #region Hr重回し(1):Hr
        /// <summary> Hr重回し(1):Hr,記録用</summary>
        public double HrCalc { get { double Hr = this.Hr; return this.m_hr; } }

        /// <summary> Hr重回し(1):Hr,計算修了::記録用 </summary>
        public double QuCalc { get { return this.m_qu; } }

        /// <summary> Hr重回し(1):Hr,計算修了 </summary>
        public bool Hr確定
        {
            get
            {
                // True when the Qu kept by the last search lies within MmQuLimit of m: m = 100, Qu
                // = 98 and a limit of 5 give |98 − 100| = 2 ≤ 5. ClearTmp resets m_qu, so any
                // input change makes this false until Hr searches again.
                double m = this.m;
                if (VmD.IsNull(m))
                    return false;
                if (VmD.IsNull(this.m_qu))
                    return false;
                double MmQuLimit = this.MmQuLimit;
                if (VmD.IsNull(MmQuLimit))
                    return false;
                return Math.Abs(this.m_qu - m) <= MmQuLimit;
            }
        }

        /// <summary> Hr重回し(1):Hr </summary>
        public double Hr
        {
            get
            {
                if (VmD.IsNotNull(this.m_hr)) // 計算済みに対しては何もしない
                {
                    // While the search loop runs, Qu re-enters this getter through My (via Be, eB
                    // and Mu) and through tanθ (via HrCalc); this branch hands them the current
                    // trial value without checking convergence.
                    if (this.m_hrsearch)
                        return this.m_hr;
                    // Outside the search a stored value is returned only while Hr確定 holds.
                    if (!Hr確定)
                        return -1.71e+308;
                    return this.m_hr;
                }
                double m = this.m;
                if (VmD.IsNull(m))
                    return -1.71e+308;
                int φu = this.φu;
                if (VmI.IsNull(φu))
                    return -1.71e+308;
                // Ncnqnr is set up with φu and QpC before the loop because each trial Qu reads Nc,
                // Nq and Nr from it.
                this.Ncnqnr.SetFai(φu);
                this.Ncnqnr.IndexQPC = this.QpC;
                // minDif starts at double.MaxValue so the first usable Qu always becomes the best
                // candidate.
                double minDif = double.MaxValue;
                int bestMM = -2100000000;
                this.m_qu = -1.71e+308;
                this.m_hrsearch = true;
                // Trials are the integers from PmWall.Hr.Min up to but not including
                // PmWall.Hr.Max. Only a strictly smaller |Qu − m| replaces the best, so ties keep
                // the smaller i.
                for (int i = (int)PmWall.Hr.Min; i < (int)PmWall.Hr.Max; i++)
                {
                    // m_hr is set before Qu is read so that the re-entrant reads of Hr see this
                    // trial.
                    this.m_hr = i;
                    double mmQu = this.Qu;
                    if (VmD.IsNull(mmQu))
                        continue;
                    double dif = Math.Abs(mmQu - m);
                    // The winning Qu is kept in m_qu so that Hr確定 can later compare it with m.
                    if (dif < minDif)
                    {
                        minDif = dif;
                        bestMM = i;
                        this.m_qu = mmQu;
                    }
                }
                // Cleared before the result check so that a failed search does not leave the
                // re-entrant shortcut active.
                this.m_hrsearch = false;
                // If no trial produced a usable Qu, bestMM still holds its starting value and
                // -1.71e+308 is returned; m_hr then keeps the last trial, and m_qu keeps the value
                // set before the loop, which Hr確定 checks on later reads.
                if (VmI.IsNull(bestMM))
                    return -1.71e+308;
                // The first search returns its best trial without checking Hr確定; only later reads
                // go through the convergence test.
                this.m_hr = PmWall.Hr.Normalize((double)bestMM);
                return this.m_hr;
            }
        }
        /// <summary> 地盤に応じた支持力係数カウンタ  </summary>
        public int QpC
        {
            get
            {
                // Index into the bearing-factor table: qu/cu rounded with Math.Round's default
                // round-half-to-even and capped at PmWall.Qpc.Max. qu = 27 and cu = 10 give 2.7 →
                // 3, while 2.5 would give 2.
                double cu = this.cu;
                if (VmD.IsNull(cu))
                    return -2100000000;
                // A cohesion of zero or below returns -2100000000 rather than dividing.
                if (cu <= 0.0)
                    return -2100000000;
                double qu = this.qu;
                if (VmD.IsNull(qu))
                    return -2100000000;
                int cnt = (int)Math.Round(qu / cu);
                if (cnt > PmWall.Qpc.Max)
                    return PmWall.Qpc.Max;
                return cnt;
            }
        }
        #endregion
        #region 落石衝突時の安定性の検討(2):極限支持力

        /// <summary> 有効載荷面荷重 </summary>
        public double Ae
        {
            get
            {
                // Ae = Be·L1: Be = 1.5 and L1 = 2.0 give 3.0.
                double be = this.Be;
                if (VmD.IsNull(be))
                    return -1.71e+308;
                double l = this.L1;
                if (VmD.IsNull(l))
                    return -1.71e+308;
                return PmWall.Ae.Normalize(be * l);
            }
        }
        /// <summary> 有効載荷幅Be:貫入量を考慮した基礎有効幅 </summary>
        public double Be
        {
            get
            {
                // Be = B2 − 2·eB: B2 = 1.8 with eB = 0.15 gives 1.5. Since eB depends on Mu, Be
                // changes with each Hr trial.
                double eB = this.eB;
                if (VmD.IsNull(eB))
                    return -1.71e+308;
                double b2 = this.B2;
                if (VmD.IsNull(b2))
                    return -1.71e+308;
                return PmWall.Be.Normalize(b2 - 2 * eB);
            }
        }
        /// <summary> eB:転倒モーメントを受ける場合の偏心量の基礎幅換算値 </summary>
        public double eB
        {
            get
            {
                // eB = |Mu/m|; Mu reads My and therefore Hr, which is how the search loop changes
                // the effective width.
                double m = this.m;
                if (VmD.IsNull(m) || ValueD.IsZero(m, 1e-14))
                    return -1.71e+308;
                double mu = this.Mu;
                if (VmD.IsNull(mu))
                    return -1.71e+308;
                return PmWall.eB.Normalize(Math.Abs(mu / m));
            }
        }
        /// <summary> qu:上載荷重 </summary>
        public double qu
        {
            get
            {
                // qu = γu2·Df: 18 and 1.5 give 27.
                double γu2 = this.γu2;
                if (VmD.IsNull(γu2))
                    return -1.71e+308;
                double Df = this.Df;
                if (VmD.IsNull(Df))
                    return -1.71e+308;
                return PmWall.qu.Normalize(γu2 * Df);
            }
        }
        /// <summary> 極限支持力の算定に用いる根入れ深さ効果の割り増し係数 </summary>
        public double κ // κ:カッパ
        {
            get
            {
                // With the flag set, κ = 1 + 0.3·Df_d/Be: Df_d = 1.0 and Be = 1.5 give 1.2.
                if (this.Flg根入効果割増す)
                {
                    double Df_d = this.Df_d;
                    if (VmD.IsNull(this.Df_d))
                        return -1.71e+308;
                    double be = this.Be;
                    if (VmD.IsNull(be))
                        return -1.71e+308;
                    return PmWall.κ.Normalize(1 + 0.3 * Df_d / be);
                }
                // Without the flag the embedment bonus is off and κ is exactly 1.
                return 1.0;
            }
        }

        /// <summary> 自然堆積地盤の支持力の算定に用いる切片 </summary>
        public double tanθ
        {
            get
            {
                // Uses HrCalc, which reads Hr and then returns the stored m_hr. During the search
                // this gives tanθ = i/m for the current trial; afterwards the stored value is used
                // whether or not Hr確定 holds.
                double hr = this.HrCalc;
                if (VmD.IsNull(hr))
                    return -1.71e+308;
                double m = this.m;
                if (VmD.IsNull(m))
                    return -1.71e+308;
                return PmWall.tanθ.Normalize(hr / m);
            }
        }

        /// <summary> 地盤の形状係数と支持力係数 </summary>
        public double Nc { get { double tanθ = this.tanθ; if (VmD.IsNull(tanθ)) return -1.71e+308; return PmWall.Nc.Normalize(Ncnqnr.Nc(tanθ)); } }
        /// <summary> 地盤の形状係数と支持力係数 </summary>
        public double Nq { get { double tanθ = this.tanθ; if (VmD.IsNull(tanθ)) return -1.71e+308; return PmWall.Nq.Normalize(Ncnqnr.Nq(tanθ)); } }
        /// <summary> 地盤の形状係数と支持力係数 </summary>
        public double Nr { get { double tanθ = this.tanθ; if (VmD.IsNull(tanθ)) return -1.71e+308; return PmWall.Nr.Normalize(Ncnqnr.Nr(tanθ)); } }

        /// <summary> c_dash:基礎の幅を基礎の幅を根入れ深さにより割ったもに基づく量 </summary>
        public double c_dash
        {
            get
            {
                // cu/10 clamped to [1, 10]: cu = 5 gives 1, cu = 80 gives 8 and cu = 150 gives 10.
                double cu = this.cu;
                if (VmD.IsNull(cu))
                    return -1.71e+308;
                double c_dash = cu / 10.0;
                if (c_dash < 1.0)
                    c_dash = 1.0;
                else if (c_dash > 10.0)
                    c_dash = 10.0;
                return PmWall.c_dash.Normalize(c_dash);
            }
        }

        /// <summary> q_dash:基礎の幅を基礎の幅を根入れ深さにより割ったもに基づく量 </summary>
        public double q_dash
        {
            get
            {
                // qu/10 clamped to [1, 10]: qu = 27 gives 2.7.
                double qu = this.qu;
                if (VmD.IsNull(qu))
                    return -1.71e+308;
                double q_dash = qu / 10.0;
                if (q_dash < 1.0)
                    q_dash = 1.0;
                else if (q_dash > 10.0)
                    q_dash = 10.0;
                return PmWall.q_dash.Normalize(q_dash);
            }
        }

        /// <summary> b_dash:基礎の幅を基礎の幅を根入れ深さにより割ったもに基づく量 </summary>
        public double b_dash
        {
            get
            {
                // Be/1.0 floored at 1 with no upper limit: Be = 1.5 stays 1.5 and Be = 0.8 becomes
                // 1.
                double be = this.Be;
                if (VmD.IsNull(be))
                    return -1.71e+308;
                double b_dash = be / 1.0;
                if (b_dash < 1.0)
                    b_dash = 1.0;
                return PmWall.b_dash.Normalize(b_dash);
            }
        }

        /// <summary> Sc:基礎幅の大小に応じて地盤支持力が減少することを表す係数 </summary>
        public double Sc
        {
            get
            {
                // Automatic Sc = c′^(−1/3); with c′ held in [1, 10] it lies between about 0.464
                // and 1, e.g. c′ = 8 gives 0.5. With the flag off the entered Sc_i is returned as
                // it is.
                if (!this.Flg寸法効果補正係数自動計算) return this.Sc_i;
                double c = this.c_dash;
                if (VmD.IsNull(c))
                    return -1.71e+308;
                double Sc = Math.Pow(c, -1.0 / 3.0);
                return PmWall.Sc.Normalize(Sc);
            }
        }

        /// <summary> Sq:基礎幅の大小に応じて地盤支持力が減少することを表す係数 </summary>
        public double Sq
        {
            get
            {
                // Automatic Sq = q′^(−1/3): q′ = 2.7 gives about 0.718; with the flag off the
                // entered Sq_i is returned.
                if (!this.Flg寸法効果補正係数自動計算) return this.Sq_i;
                double q = this.q_dash;
                if (VmD.IsNull(q))
                    return -1.71e+308;
                double Sr = Math.Pow(q, -1.0 / 3.0);
                return PmWall.Sq.Normalize(Sr);
            }
        }

        /// <summary> Sr:基礎幅の大小に応じて地盤支持力が減少することを表す係数 </summary>
        public double Sr
        {
            get
            {
                // Automatic Sr = b′^(−1/3); b′ ≥ 1 keeps it at or below 1, e.g. Be = 1.5 gives
                // about 0.874.
                if (!this.Flg寸法効果補正係数自動計算) return this.Sr_i;
                double b = this.b_dash;
                if (VmD.IsNull(b))
                    return -1.71e+308;
                double Sr = Math.Pow(b, -1.0 / 3.0);
                return PmWall.Sr.Normalize(Sr);
            }
        }
        #endregion
        #region 落石衝突時の安定性の検討(3):荷重,変位の関係

        /// <summary> θ0:回転安定度算定用係数 </summary>
        public double Kro
        {
            get
            {
                // Kro = Io·Kv: with Io = 1.8³·2.0/12 = 0.972 and Kv ≈ 23,400 this is about 22,700.
                double Io = this.Io;
                if (VmD.IsNull(Io))
                    return -1.71e+308;
                double Kv = this.Kv;
                if (VmD.IsNull(Kv))
                    return -1.71e+308;
                return PmWall.Kro.Normalize(Io * Kv);
            }
        }

        /// <summary>  M1:杭の変位回転開始時の抵抗モーメント </summary>
        public double M1
        {
            get
            {
                // M1 = m·B2/6, the moment at which M1/Kro fixes the rotation θi.
                double m = this.m;
                if (VmD.IsNull(m))
                    return -1.71e+308;
                double b2 = this.B2;
                if (VmD.IsNull(b2))
                    return -1.71e+308;
                return PmWall.M1.Normalize(m * b2 / 6);
            }
        }
        /// <summary> Kω:回転方向の基礎の地盤反力係数 </summary>
        public double Kr_d
        {
            get
            {
                // Half of Kro, formed from the same Io·Kv product.
                double θ0 = this.Kro;
                if (VmD.IsNull(θ0))
                    return -1.71e+308;
                return PmWall.Kr_d.Normalize(θ0 / 2);
            }
        }

        /// <summary> θ0:杭の弾性的に挙動に対するたわみ角 </summary>
        public double θorad
        {
            get
            {
                // θo = Mw/Kro; dx is negative for a positive N1, so Mw and this angle come out
                // negative.
                double Mw = this.Mw;
                if (VmD.IsNull(Mw))
                    return -1.71e+308;
                double θ0 = this.Kro;
                if (VmD.IsNull(θ0))
                    return -1.71e+308;
                return PmWall.θorad.Normalize(Mw / θ0);
            }
        }
        /// <summary> θo:杭の弾性的に挙動に対するたわみ角[度] </summary>
        public double θo
        {
            get { double θorad = this.θorad; if (VmD.IsNull(θorad)) return -1.71e+308; return PmWall.θo.Normalize(Angle.ToDeg(θorad)); }
        }
        /// <summary> θi:回転開始時までのたわみ角 </summary>
        public double θirad
        {
            get
            {
                // θi = M1/Kro, with Kro within 1e-14 of zero rejected.
                double m1 = this.M1;
                if (VmD.IsNull(m1))
                    return -1.71e+308;
                double θ0 = this.Kro;
                if (VmD.IsNull(θ0) || ValueD.IsZero(θ0, 1e-14))
                    return -1.71e+308;
                return PmWall.θirad.Normalize(m1 / θ0);
            }
        }
        /// <summary> θi:回転開始時までのたわみ角[度] </summary>
        public double θi
        {
            get
            {
                // Degree form of θirad.
                double θi = this.θirad;
                if (VmD.IsNull(θi))
                    return -1.71e+308;
                return PmWall.θi.Normalize(Angle.ToDeg(θi));
            }
        }
        /// <summary> θy:最大モーメント時のたわみ角 </summary>
        public double θyrad
        {
            get
            {
                // (2·Mu/M1 − 1)·M1/Kro simplifies to (2·Mu − M1)/Kro; Mu includes My, so θy also
                // follows the Hr trial.
                double mu = this.Mu;
                if (VmD.IsNull(mu))
                    return -1.71e+308;
                double m1 = this.M1;
                if (VmD.IsNull(m1))
                    return -1.71e+308;
                double kro = this.Kro;
                if (VmD.IsNull(kro) || ValueD.IsZero(kro, 1e-14))
                    return -1.71e+308;
                return PmWall.θyrad.Normalize((2 * mu / m1 - 1) * m1 / kro);
            }
        }
        /// <summary> θy:最大モーメント時のたわみ角[度] </summary>
        public double θy
        {
            get
            {
                // Degree form of θyrad.
                double θyrad = this.θyrad;
                if (VmD.IsNull(θyrad))
                    return -1.71e+308;
                return PmWall.θy.Normalize(Angle.ToDeg(θyrad));
            }
        }

        /// <summary> Mu:杭に作用する最大モーメント </summary>
        public double Mu
        {
            get
            {
                // Mu = Mw + My; My brings in Hr, so reading Mu during the search uses the trial
                // value.
                double mW = this.Mw;
                if (VmD.IsNull(mW))
                    return -1.71e+308;
                double My = this.My;
                if (VmD.IsNull(My))
                    return -1.71e+308;
                return PmWall.Mu.Normalize(mW + My);
            }
        }
        /// <summary> Mw:落石衝撃による最大モーメント </summary>
        public double Mw
        {
            get
            {
                // Mw = m·dx, so it carries dx's sign.
                double m = this.m;
                if (VmD.IsNull(m))
                    return -1.71e+308;
                double dx = this.dx;
                if (VmD.IsNull(dx))
                    return -1.71e+308;
                return PmWall.Mw.Normalize(m * dx);
            }
        }
        /// <summary> My:落石衝撃が作用した後に生じると考えられる最大モーメント </summary>
        public double My
        {
            get
            {
                // My = Hr·h_d: a trial Hr of 40 with h_d = 0.5 gives 20.
                double h_d = this.h_d;
                if (VmD.IsNull(h_d))
                    return -1.71e+308;
                double hr = this.Hr;
                if (VmD.IsNull(hr))
                    return -1.71e+308;
                return PmWall.My.Normalize(hr * h_d);
            }
        }
        /// <summary> 杭の変形をθyで手計算した時の杭に作用する合力以下略 </summary>
        public double Qu
        {
            get
            {
                // Qu = Ae·(αu·κ·cu·Nc·Sc + κ·qu·Nq·Sq + ½·γu1·βu·Be·Nr·Sr), the sum of a cohesion,
                // a surcharge and a self-weight term over the loaded area. Be, Ae and the N
                // factors all follow the current Hr, which is why the search recomputes Qu for
                // each trial.
                double CQ土空 = this.cu;
                if (VmD.IsNull(CQ土空))
                    return -1.71e+308;
                double α = this.αu;
                if (VmD.IsNull(α))
                    return -1.71e+308;
                double 転β = this.βu;
                if (VmD.IsNull(転β))
                    return -1.71e+308;
                double Be = this.Be;
                if (VmD.IsNull(Be))
                    return -1.71e+308;
                double terra_qu = this.qu;
                if (VmD.IsNull(terra_qu))
                    return -1.71e+308;
                double γ1 = this.γu1;
                if (VmD.IsNull(γ1))
                    return -1.71e+308;
                double Ae = this.Ae;
                if (VmD.IsNull(Ae))
                    return -1.71e+308;
                double κ = this.κ;
                if (VmD.IsNull(κ))
                    return -1.71e+308;
                double Sc = this.Sc;
                if (VmD.IsNull(Sc))
                    return -1.71e+308;
                double Sq = this.Sq;
                if (VmD.IsNull(Sq))
                    return -1.71e+308;
                double Sr = this.Sr;
                if (VmD.IsNull(Sr))
                    return -1.71e+308;
                double Nc = this.Nc;
                if (VmD.IsNull(Nc))
                    return -1.71e+308;
                double Nq = this.Nq;
                if (VmD.IsNull(Nq))
                    return -1.71e+308;
                double Nr = this.Nr;
                if (VmD.IsNull(Nr))
                    return -1.71e+308;
                // Each term uses κ except the self-weight term, which instead scales with the
                // effective width Be.
                double c = α * κ * CQ土空 * Nc * Sc;
                double q = κ * terra_qu * Nq * Sq;
                double r = 0.5 * γ1 * 転β * Be * Nr * Sr;
                return PmWall.Qu.Normalize(Ae * ((c + q + r)));
            }
        }
        #endregion
        #region 落石衝突時の安定性の検討(4):判定

        /// <summary> 落石衝突時の安定性の判定 </summary>
        public EJudge 結果_落石衝突時の安定性()
        {
            // Only runs when the check is requested and N2 is exactly 0.
            if (!this.Flg落石衝突検討行うか)
                return EJudge.Unnecessary;
            double eml = this.EML;
            if (VmD.IsNull(eml))
                return EJudge.Impossible;
            double em = this.EM;
            if (VmD.IsNull(em))
                return EJudge.Impossible;
            // Good when the kinetic energy EML does not exceed the deformation energy EM; equality
            // counts as Good.
            if (eml <= em)
                return EJudge.Good;
            return EJudge.NoGood;
        }
        /// <summary> 落石衝突時の安定性の検討を行うか(背面勾配なしの場合のみ) </summary>
        public bool Flg落石衝突検討行うか
        {
            // Requires an exactly vertical back face; any N2 other than 0.0 turns the check off.
            get { return this.Flg落石衝突検討 && this.N2 == 0.0; }
        }
        /// <summary> Voの算出に落石落下高H_dを用いるか </summary>
        public bool FlgVo算出落石落下高H_d
        {
            // Uses 'is', so subclasses of CtFwall.ModelFwall also take the H_d path, while the
            // Fence getters below compare the exact type.
            get { return this.Parent is CtFwall.ModelFwall; }
        }
        /// <summary> 構造物直下部に生じる鉛直方向の面積 </summary>
        public double Au
        {
            get
            {
                // Au = B2·L1: 1.8·2.0 = 3.6 in the example.
                double b2 = this.B2;
                if (VmD.IsNull(b2))
                    return -1.71e+308;
                double l1 = this.L1;
                if (VmD.IsNull(l1))
                    return -1.71e+308;
                return PmWall.Au.Normalize(b2 * l1);
            }
        }
        /// <summary> 擁壁コンクリート Io:コンクリートの断面2次モーメント </summary>
        public double Io
        {
            get
            {
                // Io = B2³·L1/12, the second moment of the B2 × L1 base rectangle: 5.832·2.0/12 =
                // 0.972 in the example.
                double b2 = this.B2;
                if (VmD.IsNull(b2))
                    return -1.71e+308;
                double l1 = this.L1;
                if (VmD.IsNull(l1))
                    return -1.71e+308;
                return PmWall.Io.Normalize(b2 * b2 * b2 * l1 / 12);
            }
        }
        /// <summary> 擁壁コンクリート Au:鉛直方向の面積[m] </summary>
        public double S
        {
            get
            {
                // Height of the centroid of the trapezoidal section above its B2 side:
                // (2.0/3)·(1.0 + 1.8)/2.3 ≈ 0.812 in the example.
                double hu = this.H1;
                if (VmD.IsNull(H1))
                    return -1.71e+308;
                double bu = this.B1;
                if (VmD.IsNull(bu))
                    return -1.71e+308;
                double b2 = this.B2;
                if (VmD.IsNull(b2))
                    return -1.71e+308;
                return PmWall.S.Normalize((hu / 3.0) * ((2 * bu + b2) / ((bu + b2))));
            }
        }
        /// <summary> MO法継ぎ足し用変換巾 </summary>
        public double Bv
        {
            get
            {
                // Bv = √Au: √3.6 ≈ 1.897.
                double Au = this.Au;
                if (VmD.IsNull(Au))
                    return -1.71e+308;
                return PmWall.Bv.Normalize(Math.Sqrt(Au));
            }
        }
        /// <summary> m:重力式擁壁の質量 </summary>
        public double m
        {
            get
            {
                // m = (B1 + B2)/2·H1·L1·γc, the trapezoid area times the length L1 times γc:
                // 1.15·2.0·2.0 = 4.6 times γc in the example.
                double b1 = this.B1;
                if (VmD.IsNull(b1))
                    return -1.71e+308;
                double b2 = this.B2;
                if (VmD.IsNull(b2))
                    return -1.71e+308;
                double h1 = this.H1;
                if (VmD.IsNull(h1))
                    return -1.71e+308;
                double l1 = this.L1;
                if (VmD.IsNull(l1))
                    return -1.71e+308;
                double γc = this.γc;
                if (VmD.IsNull(γc))
                    return -1.71e+308;
                return PmWall.m.Normalize((b1 + b2) / 2.0 * h1 * l1 * γc);
            }
        }
        /// <summary> I:重力式擁壁の回転中心における回転慣性モーメント[kg・m2] </summary>
        public double I
        {
            get
            {
                // Uses only B1, B2, H1 and m; N1 and N2 reach it through B2.
                double B1 = this.B1;
                if (VmD.IsNull(B1))
                    return -1.71e+308;
                double B2 = this.B2;
                if (VmD.IsNull(B2))
                    return -1.71e+308;
                double h1 = this.H1;
                if (VmD.IsNull(h1))
                    return -1.71e+308;
                double m = this.m;
                if (VmD.IsNull(m))
                    return -1.71e+308;
                double B12 = B1 * B1;
                double B22 = B2 * B2;
                double h12 = h1 * h1;
                // The bracket combines the width and height terms and is scaled by m/3 on the next
                // line.
                double 第一項 = (B12 + B22) / 2.0 + h12 - ((B2 - B1) / ((2 * ((B1 + B2)))) * h12) - ((2 * B1 + B2) * (2 * B1 + B2) * h12 + (B12 + B22 + B1 * B2) * (B12 + B22 + B1 * B2)) / ((3 * ((B1 + B2)) * ((B1 + B2))));
                return PmWall.I.Normalize((m / 3.0) * 第一項);
            }
        }

        #region 落石衝突時の安定性の検討(4):判定(1):評価方法

        /// <summary> mθ[rad]:重心に働く荷重を支える杭頭の最大たわみ角転回角度[rad] </summary>
        public double θarad_nolim { get { double μu = this.μu; if (VmD.IsNull(μu)) return -1.71e+308; double θy = this.θyrad; if (VmD.IsNull(θy)) return -1.71e+308; return PmWall.θarad.Normalize(μu * θy); } }
        /// <summary> mθ[度]:重心に働く荷重を支える杭頭の最大たわみ角転回角度[度] </summary>
        public double θa_nolim { get { double θa_nolim = this.θarad_nolim; if (VmD.IsNull(θa_nolim)) return -1.71e+308; return PmWall.θa.Normalize(Angle.ToDeg(θa_nolim)); } }
        /// <summary> mθ[度]:重心に働く荷重を支える杭頭の最大たわみ角転回角度[度] </summary>
        public double θa
        {
            get
            {
                // A manual θa_i is returned in degrees as entered; otherwise θa_nolim is capped at
                // θamax, e.g. 3.2° with θamax = 2° gives 2°.
                if (this.Flg許容回転角任意入力)
                    return this.θa_i;
                double θamax = this.θamax;
                if (VmD.IsNull(θamax))
                    return -1.71e+308;
                double θa = this.θa_nolim;
                if (VmD.IsNull(θa))
                    return -1.71e+308;
                double ret = θa;
                if (ret > θamax)
                    ret = θamax;
                return ret;
            }
        }
        /// <summary> mθ[rad]:重心に働く荷重を支える杭頭の最大たわみ角転回角度[rad] </summary>
        public double θarad
        {
            get
            {
                // Manual input is converted from degrees to radians, or -1.71e+308 when θa_i is
                // missing.
                if (this.Flg許容回転角任意入力)
                    return VmD.IsNull(θa_i) ? -1.71e+308 : PmWall.θarad.Normalize(Angle.ToRad(θa_i));
                // The local named θarad_nolim holds the degree value θa_nolim, so the test below
                // compares two degree values to detect whether θamax capped the angle.
                double θarad_nolim = this.θa_nolim;
                if (VmD.IsNull(θarad_nolim))
                    return -1.71e+308;
                double θa_deg = this.θa;
                if (VmD.IsNull(θa_deg))
                    return -1.71e+308;
                // When the cap applied the capped degrees are converted to radians; when it did
                // not, the uncapped radian value is returned directly.
                if (!ValueD.IsZero(θa_deg - θarad_nolim, 1e-14))
                    return PmWall.θarad.Normalize(Angle.ToRad(θa_deg));
                return this.θarad_nolim;
            }
        }
        /// <summary> EM:有効高さm内での弾性変形エネルギー[J] </summary>
        public double EM
        {
            get
            {
                // EM = ½·My·(θy − θo) + My·(θa − θy): a triangular elastic part plus a rectangular
                // part at constant My. My = 50 with θy − θo = 0.002 and θa − θy = 0.01 gives 0.05
                // + 0.5 = 0.55.
                double My = this.My;
                if (VmD.IsNull(My))
                    return -1.71e+308;
                double θy = this.θyrad;
                if (VmD.IsNull(θy))
                    return -1.71e+308;
                double θo = this.θorad;
                if (VmD.IsNull(θo))
                    return -1.71e+308;
                double θa = this.θarad;
                if (VmD.IsNull(θa))
                    return -1.71e+308;
                return PmWall.EM.Normalize(0.5 * My * ((θy - θo)) + My * ((θa - θy)));
            }
        }

        #endregion

        #endregion

        #endregion

        #region 落石対策便覧P76とP90 コンクリート使用量

        /// <summary> 1廻りorコンクリート体積[m3] </summary>
        public double VolumeWall(double length)
        {
            // Concrete volume is the trapezoid area times the given length: (0.5 + 1.8)·2.0/2·10 =
            // 23.
            if (VmD.IsNull(length))
                return -1.71e+308;
            double b1 = this.B1;
            if (VmD.IsNull(b1))
                return -1.71e+308;
            double b2 = this.B2;
            if (VmD.IsNull(b2))
                return -1.71e+308;
            double h1 = this.H1;
            if (VmD.IsNull(h1))
                return -1.71e+308;
            return PmWall.VolumeWall.Normalize(((b1 + b2) * h1 / 2.0 * length));
        }
        #endregion

        #region Price List

        /// <summary>
        /// Adds one item row to the automatic price list; its quantity is filled later by
        /// CostUpdate基礎工 through its position in the list.
        /// </summary>
        public void CostCreate基礎工(CostEstimate cost)
        {
            var pl = cost.AutoList;

            var pr = new PrRow(EprRowKind.Item);
            pr.ClassName = "基礎工";
            pr.TypeName = "重力式擁壁";
            var d = this.H1;
            if (VmD.IsNotNull(d))
            {
                // The item text is picked only by H1 < 2.0: H1 = 1.5 takes the first text and 2.0
                // or more the second, with no check against an upper height.
                string item = d < 2.0 ? "1mを超え2m未満" : "2m以上5m以下";
                pr.WriteWithItemCond(this.Project.UnitTable, "重力式擁壁" , item);
                pr.ItemName = item;
            }
            else
            {
                // Without H1 the row is written without an item condition and the unit is set to
                // m3 explicitly.
                pr.Write(this.Project.UnitTable);
                pr.Unit = "m3";
            }
            pl.Add(pr);
        }
        /// <summary>
        /// index must point at the row CostCreate基礎工 added, so the update methods have to run in
        /// the same order as the create methods; index advances even when the volume is missing,
        /// leaving the row's previous Number.
        /// </summary>
        public void CostUpdate基礎工(CostEstimate cost, ref int index)
        {
            // The run length comes from the cost estimate, so the quantity is the wall volume over
            // that length.
            double Vol = this.VolumeWall(cost.Length);
            PrRow pr = cost.AutoList[index++];
            if (VmD.IsNotNull(Vol))
                pr.Number = Vol;
        }

        /// <summary>　床堀、埋戻、残土運搬、残土処分 </summary>
        public void CostCreate土工(CostEstimate cost)
        {
            // Adds four rows in a fixed order (床堀, 埋戻, 残土運搬, 残土処分), each written from the
            // project's UnitTable with fixed names and no quantity.
            var pl = cost.AutoList;
            var pr = new PrRow(EprRowKind.Item);
            pr.ClassName = "土工";
            pr.TypeName = "床堀";
            pr.ItemName = "バックホウ0.28(0.2)m3";
            pr.Write(this.Project.UnitTable);
            pl.Add(pr);

            pr = new PrRow(EprRowKind.Item);
            pr.ClassName = "土工";
            pr.TypeName = "埋戻";
            pr.ItemName = "バックホウ0.28(0.2)m3";
            pr.Write(this.Project.UnitTable);
            pl.Add(pr);

            pr = new PrRow(EprRowKind.Item);
            pr.ClassName = "土工";
            pr.TypeName = "残土運搬";
            pr.ItemName = "ダンプトラック(4t積)";
            pr.Write(this.Project.UnitTable);
            pl.Add(pr);

            pr = new PrRow(EprRowKind.Item);
            pr.ClassName = "土工";
            pr.TypeName = "残土処分";
            pr.ItemName = "残土処分";
            pr.Write(this.Project.UnitTable);
            pl.Add(pr);
        }
        /// <summary>
        /// Only steps index past the four earthwork rows so that later update methods stay aligned
        /// with their create order; no row field is changed.
        /// </summary>
        public void CostUpdate土工(CostEstimate cost, ref int index)
        {
            var pl = cost.AutoList;
            PrRow pr;
            pr = pl[index++]; // 床堀
            pr = pl[index++]; // 埋戻
            pr = pl[index++]; // 残土運搬
            pr = pl[index++]; // 残土処分
        }

        #endregion

        #region 【非使用】

        #region 任意角度による返還値
        /// <summary> 地震時のくさびの大きさ(m) </summary>
        public double 地震時l(double ω)
        {
            // Returns 0.0 rather than -1.71e+308 when the wedge end point cannot be built;
            // otherwise the Distance() of that point, whose wedge line starts at the heel origin
            // of モデル座標.
            Pos2D lineREND = this.地震時くさび線右点(ω);
            if (lineREND is null)
                return 0.0;
            return lineREND.Distance();
        }
        /// <summary> 粘着力を無視する距離 </summary>
        public Geometry.Lseg 地震時粘着高()
        {
            // Horizontal segment of length B at height H2 − Z, starting on the back face line x =
            // −y·N2; null when 地震時 is off or any input is missing.
            if (this.SituationIsOff(Esituation.地震時))
                return null;
            double Z = this.Z;
            if (VmD.IsNull(Z))
                return null;
            double H2 = this.H2;
            double N2 = this.N2;
            double B = this.B;
            if (VmD.IsNull(H2) || VmD.IsNull(N2) || VmD.IsNull(B))
                return null;
            // H is the height at which the zone ignored for cohesion begins, Z below the top of
            // the backfill.
            double H = H2 - Z;
            Pos2D ta = new Pos2D(-H * N2, H);
            Pos2D tb = ta + new Pos2D(B, 0);
            return new Geometry.Lseg(ta, tb);
        }
        #endregion

        #region 地震時の任意の角度における事前計算
        /// <summary> 地震時のくさび線の右端 </summary>
        public Pos2D 地震時くさび線右点(double ω)
        {
            // Intersects the wedge line from the heel at angle ω with the horizontal at H2 − Z.
            if (this.SituationIsOff(Esituation.地震時))
                return null;
            double H2 = this.H2;
            double B3 = this.B3;
            if (VmD.IsNull(H2) || VmD.IsNull(B3) || H2 < PmWall.H2.Min) // 擁壁高ゼロなら作成不能とする
                return null;
            double Z = this.Z;
            if (VmD.IsNull(Z))
                return null;
            // Uses the cached outline; points 4 and 7 must both exist before any intersection is
            // tried.
            var pts = this.モデル座標();
            if (Symerix.Object.ContainsNull(pts[(int)EmpWall.擁壁背面地表点4], pts[(int)EmpWall.埋戻地表点7]))
                return null;
            // The wedge line passes through the heel origin along the unit x vector rotated by ω.
            var l1 = new Geometry.Line(new Pos2D(0, 0), new Pos2D(1, 0).Rotate(Angle.ToRad(ω)));
            var l2 = new Geometry.Line(new Pos2D(0, H2 - Z), new Pos2D(1, H2 - Z));
            Pos2D cp = l1.Cross(l2);
            if (cp is null)
                return null;
            // The embankment formulas have no backfill slope to meet, so the horizontal
            // intersection is the answer.
            if (this.Enum土圧式 == E土圧算出式.盛土部圧H24 || this.Enum土圧式 == E土圧算出式.盛土部圧)
                return cp;
            // Past point 7 with no backfill width B3 there is no slope segment to fall back on.
            if (cp.X > pts[(int)EmpWall.埋戻地表点7].X && B3 <= 0)
                return null;
            var l3 = new Geometry.Line(pts[(int)EmpWall.埋戻切上開始点6], pts[(int)EmpWall.埋戻地表点7]);
            Pos2D cp2 = l1.Cross(l3);
            // If the line misses the slope 6–7 or meets it at or below ground level, the
            // horizontal intersection is used.
            if (cp2 is null || cp2.Y <= 0)
                return cp;
            // Otherwise the nearer of the two intersections, the one with the smaller X, ends the
            // wedge line.
            if (cp.X < cp2.X)
                return cp;
            return cp2;
        }
        /// <summary> 地震時粘着承度控除領域 </summary>
        public Geometry.Pos2AryD 地震時粘着高控除図形(double ω)
        {
            // Builds the region inside the wedge between heights H2 − Z and H2 whose area
            // くさび面積_地震時補正 takes off the wedge.
            if (this.SituationIsOff(Esituation.地震時))
                return null;
            double H2 = this.H2;
            double B3 = this.B3;
            if (VmD.IsNull(H2) || VmD.IsNull(B3) || H2 <= 0) // 擁壁高ゼロなら作成不能とする
                return null;
            double Z = this.Z;
            if (VmD.IsNull(Z))
                return null;
            // p2 and p3 are where the wedge line reaches H2 and H2 − Z.
            var l1 = new Geometry.Line(new Pos2D(0, 0), new Pos2D(1, 0).Rotate(Angle.ToRad(ω)));
            var l2 = new Geometry.Line(new Pos2D(0, H2), new Pos2D(1, H2));
            Pos2D p2 = l1.Cross(l2);
            var l3 = new Geometry.Line(new Pos2D(0, H2 - Z), new Pos2D(1, H2 - Z));
            Pos2D p3 = l1.Cross(l3);
            var ret = new Geometry.Pos2AryD();
            // For the embankment formulas the region is the triangle p3, p2 and the point above p3
            // at height H2.
            if (this.Enum土圧式 == E土圧算出式.盛土部圧H24 || this.Enum土圧式 == E土圧算出式.盛土部圧)
            {
                ret.Add(p3);
                ret.Add(p2);
                ret.Add(new Pos2D(p3.X, p2.Y));
                ret.Close();
                return ret;
            }
            var pts = this.モデル座標();
            if (Symerix.Object.ContainsNull(pts[(int)EmpWall.埋戻切上開始点6], pts[(int)EmpWall.埋戻地表点7]))
                return null;
            var l4 = new Geometry.Line(pts[(int)EmpWall.埋戻切上開始点6], pts[(int)EmpWall.埋戻地表点7]);
            Pos2D p4 = l1.Cross(l4);
            // The same triangle applies when the wedge line misses the backfill slope or meets it
            // at or above H2.
            if (p4 is null || p4.Y >= H2)
            {
                ret.Add(p3);
                ret.Add(p2);
                ret.Add(new Pos2D(p3.X, p2.Y));
                ret.Close();
                return ret;
            }
            var p5 = l4.CrossH(H2 - Z);
            // p5.Y is always H2 − Z, so this branch is taken when the wedge line meets the slope
            // below the strip; the region is then the triangle between the slope, point 7 and the
            // vertical through p5.
            if (p5.Y > p4.Y)
            {
                ret.Add(p5);
                ret.Add(pts[(int)EmpWall.埋戻地表点7]);
                ret.Add(new Pos2D(p5.X, H2));
                ret.Close();
                return ret;
            }
            // Otherwise the slope crossing p4 lies inside the strip, and the region is the
            // quadrilateral p3, p4, point 7 and the point above p3 at H2.
            ret.Add(p3);
            ret.Add(p4);
            ret.Add(pts[(int)EmpWall.埋戻地表点7]);
            ret.Add(new Pos2D(p3.X, H2));
            ret.Close();
            return ret;
        }
        #endregion

        /// <summary> W:くさびの重量角度毎 </summary>
        public (double S_A1a, double S_A2a, double S_A1b, double S_A2b) くさび面積(double ω)
        {
            // The embankment formulas go to くさび面積盛土; the cut formulas are handled below and return
            // the areas in the order A1a, A2a, A1b, A2b, with -1.71e+308 for each polygon that did
            // not form.
            if (this.Enum土圧式 == E土圧算出式.盛土部圧H24 || this.Enum土圧式 == E土圧算出式.盛土部圧)
                return くさび面積盛土(ω);
            Isくさび異常 = true;
            this.AreaA1a = null;
            this.AreaA2a = null;
            this.AreaA1b = null;
            this.AreaA2b = null;
            #region 計算前の準備
            double H2 = this.H2;
            double B3 = this.B3;
            if (VmD.IsNull(H2) || VmD.IsNull(B3) || H2 < PmWall.H2.Min) // 擁壁高ゼロなら作成不能とする
                return (-1.71e+308, -1.71e+308, -1.71e+308, -1.71e+308);
            var pts = this.モデル座標();
            if (Symerix.Object.ContainsNull(pts[(int)EmpWall.擁壁背面地表点4], pts[(int)EmpWall.埋戻地表点7]))
                return (-1.71e+308, -1.71e+308, -1.71e+308, -1.71e+308);

            Pos2D E = null, c = null, d = null;
            Geometry.Line lDC = null;
            #endregion
            #region くさびAa
            // E is where the trial line from the heel reaches ground level H2.
            var lineD = new Geometry.Line(new Pos2D(0, 0), new Pos2D(1, 0).Rotate(Angle.ToRad(ω)));
            E = lineD.CrossH(H2);
            // When E is no further right than backfill point 7 the whole Aa wedge is one triangle
            // (heel, E, point 4) in the backfill.
            if (E.X <= pts[(int)EmpWall.埋戻地表点7].X)
            {
                AreaA1a = new Pos2AryD(new Pos2D[] { pts[(int)EmpWall.擁壁かかと0], E, pts[(int)EmpWall.擁壁背面地表点4] });
                AreaA1a.Close();
            }
            else if (B3 > PmWall.B3.Min)
            {
                // Otherwise, when B3 exceeds its minimum, the line first meets slope 6–7 at c, and
                // the wedge splits along the vertical through c into A1a (heel, c, d, point 4) and
                // triangle A2a (c, point 7, d). With neither case AreaA1a stays null.
                lDC = new Geometry.Line(pts[(int)EmpWall.埋戻切上開始点6], pts[(int)EmpWall.埋戻地表点7]);
                c = new Pos2D();
                lineD.CrossPos(ref c, lDC);
                d = new Pos2D(c.X, pts[(int)EmpWall.埋戻地表点7].Y);
                AreaA1a = new Pos2AryD(new Pos2D[] { pts[(int)EmpWall.擁壁かかと0], c, d, pts[(int)EmpWall.擁壁背面地表点4] });
                AreaA1a.Close();
                AreaA2a = new Pos2AryD(new Pos2D[] { c, pts[(int)EmpWall.埋戻地表点7], d });
                AreaA2a.Close();
            }
            #endregion

            #region くさびAb
            // Without deposition only the Aa pair is reported; these two areas are the raw Area()
            // values, not passed through PmWedgePressure as the final return does.
            if (this.SituationIsOffTidy(Esituation.堆積時))
            {
                double area_s1 = !(AreaA1a is null) ? AreaA1a.Area() : -1.71e+308;
                double area_s2 = !(AreaA2a is null) ? AreaA2a.Area() : -1.71e+308;
                Isくさび異常 = false;
                return (area_s1, area_s2, -1.71e+308, -1.71e+308);
            }
            // Set again because the exits below, which find deposit points missing, still count as
            // failures.
            Isくさび異常 = true;
            // くさびの終了点
            if (Symerix.Object.ContainsNull(pts[(int)EmpWall.擁壁背面肩1], pts[(int)EmpWall.法尻5], pts[(int)EmpWall.堆積土地表面点8]))
                return (-1.71e+308, -1.71e+308, -1.71e+308, -1.71e+308);

            // Point a is where the wedge line meets the deposit surface from back shoulder 1 to
            // point 8; if the two are parallel, the Aa areas come back with the flag still true.
            var lineAa = new Geometry.Line(pts[(int)EmpWall.擁壁背面肩1], pts[(int)EmpWall.堆積土地表面点8]);
            Pos2D a = lineD.Cross(lineAa);
            if (a is null)
            {
                double area_s1 = !(AreaA1a is null) ? AreaA1a.Area() : -1.71e+308;
                double area_s2 = !(AreaA2a is null) ? AreaA2a.Area() : -1.71e+308;
                return (area_s1, area_s2, -1.71e+308, -1.71e+308);
            }

            // g is where the wedge line meets the deposit slope from point 5 to point 8; a meeting
            // at or below y = 0 is discarded.
            var lineDG = new Geometry.Line(pts[(int)EmpWall.法尻5], pts[(int)EmpWall.堆積土地表面点8]);
            Pos2D g = lineD.Cross(lineDG);
            if (!(g is null) && g.Y <= 0)
                g = null;
            // c is null when Aa was a single triangle or did not form. Ab then ends at a when g is
            // missing or point 8 is not above g; otherwise it is cut along x = g.X into A1b (4, E,
            // g, f, 1) and triangle A2b (g, 8, f), f being the deposit surface at that x.
            if (c is null)
            {
                if (Math.Abs(B3) < 0.0001)
                {
                    if (g is null || pts[(int)EmpWall.堆積土地表面点8].Y <= g.Y)
                    {
                        AreaA1b = new Pos2AryD(new Pos2D[] { pts[(int)EmpWall.擁壁背面地表点4], E, a, pts[(int)EmpWall.擁壁背面肩1] });
                        AreaA1b.Close();
                    }
                    else
                    {
                        Pos2D f = lineAa.CrossV(g.X);
                        AreaA1b = new Pos2AryD(new Pos2D[] { pts[(int)EmpWall.擁壁背面地表点4], E, g, f, pts[(int)EmpWall.擁壁背面肩1] });
                        AreaA1b.Close();
                        AreaA2b = new Pos2AryD(new Pos2D[] { g, pts[(int)EmpWall.堆積土地表面点8], f });
                        AreaA2b.Close();
                    }
                }
                else
                {
                    if (g is null || pts[(int)EmpWall.堆積土地表面点8].Y <= g.Y)
                    {
                        AreaA1b = new Pos2AryD(new Pos2D[] { pts[(int)EmpWall.擁壁背面地表点4], E, a, pts[(int)EmpWall.擁壁背面肩1] });
                        AreaA1b.Close();
                    }
                    else
                    {
                        Pos2D f = lineAa.CrossV(g.X);
                        AreaA1b = new Pos2AryD(new Pos2D[] { pts[(int)EmpWall.擁壁背面地表点4], E, g, f, pts[(int)EmpWall.擁壁背面肩1] });
                        AreaA1b.Close();
                        AreaA2b = new Pos2AryD(new Pos2D[] { g, pts[(int)EmpWall.堆積土地表面点8], f });
                        AreaA2b.Close();
                    }
                }
            }
            else
            {
                // When Aa was split at c, Ab is split along the same vertical: A1b runs from point
                // 4 to d and up to f, and A2b is (d, point 7, h, f), h being where the deposit
                // surface meets slope 6–7.
                Pos2D f = lineAa.CrossV(c.X);
                AreaA1b = new Pos2AryD(new Pos2D[] { pts[(int)EmpWall.擁壁背面地表点4], d, f, pts[(int)EmpWall.擁壁背面肩1] });
                AreaA1b.Close();
                Pos2D h = lineAa.Cross(lDC);
                AreaA2b = new Pos2AryD(new Pos2D[] { d, pts[(int)EmpWall.埋戻地表点7], h, f });
                AreaA2b.Close();
            }
            // Normalized areas; a polygon that did not form yields -1.71e+308 in its slot.
            double aa_s1 = !(AreaA1a is null) ? PmWedgePressure.A.Normalize(AreaA1a.Area()) : -1.71e+308;
            double aa_s2 = !(AreaA2a is null) ? PmWedgePressure.A.Normalize(AreaA2a.Area()) : -1.71e+308;
            double ab_s1 = !(AreaA1b is null) ? PmWedgePressure.A.Normalize(AreaA1b.Area()) : -1.71e+308;
            double ab_s2 = !(AreaA2b is null) ? PmWedgePressure.A.Normalize(AreaA2b.Area()) : -1.71e+308;

            Isくさび異常 = false;
            return (aa_s1, aa_s2, ab_s1, ab_s2);
            #endregion
        }

        /// <summary> くさび面積盛土 </summary>
        public (double S_A1a, double S_A2a, double S_A1b, double S_A2b) くさび面積盛土(double ω)
        {
            // Embankment version: A1a is always the triangle heel, E, point 4, A2a and A2b never
            // form, and A1b is added only when 堆積時 is on and points 1 and 8 exist.
            Isくさび異常 = true;
            this.AreaA1a = null;
            this.AreaA2a = null;
            this.AreaA1b = null;
            this.AreaA2b = null;
            #region 計算前の準備
            double H2 = this.H2;
            double B3 = this.B3;
            if (VmD.IsNull(H2) || VmD.IsNull(B3) || H2 < PmWall.H2.Min) // 擁壁高ゼロなら作成不能とする
                return (-1.71e+308, -1.71e+308, -1.71e+308, -1.71e+308);
            var pts = this.モデル座標();
            if (Symerix.Object.ContainsNull(pts[(int)EmpWall.擁壁背面地表点4], pts[(int)EmpWall.埋戻地表点7]))
                return (-1.71e+308, -1.71e+308, -1.71e+308, -1.71e+308);

            Pos2D E;
            #endregion
            #region くさびAa
            // Same trial line and ground-level crossing E as in the cut version.
            var lineD = new Geometry.Line(new Pos2D(0, 0), new Pos2D(1, 0).Rotate(Angle.ToRad(ω)));
            E = lineD.CrossH(H2);
            AreaA1a = new Pos2AryD(new Pos2D[] { pts[(int)EmpWall.擁壁かかと0], E, pts[(int)EmpWall.擁壁背面地表点4] });
            AreaA1a.Close();
            #endregion
            #region くさびAb
            if (this.SituationIsOnTidy(Esituation.堆積時) && Symerix.Object.NotContainsNull(pts[(int)EmpWall.堆積土地表面点8], pts[(int)EmpWall.擁壁背面肩1]))
            {
                var lineAa = new Geometry.Line(pts[(int)EmpWall.擁壁背面肩1], pts[(int)EmpWall.堆積土地表面点8]);
                var A = lineD.Cross(lineAa);
                // The angle is rejected when the wedge line is parallel to the deposit surface or,
                // after ValueD.Fraction rounding of its height, meets it below the back shoulder.
                if (A is null || ValueD.Fraction(A.Y, (EFrac)3, 2) < pts[(int)EmpWall.擁壁背面肩1].Y)
                    return (-1.71e+308, -1.71e+308, -1.71e+308, -1.71e+308);
                // For ω below θs the line must also meet the 5–8 slope no lower than A, otherwise
                // the angle is rejected.
                if (ω < θs)
                {
                    var lineCB = new Geometry.Line(pts[(int)EmpWall.法尻5], pts[(int)EmpWall.堆積土地表面点8]);
                    Pos2D B = lineD.Cross(lineCB);
                    if (B is null || B.Y < A.Y)
                        return (-1.71e+308, -1.71e+308, -1.71e+308, -1.71e+308);
                }
                // A1b is the quadrilateral point 4, E, A, back shoulder 1.
                AreaA1b = new Pos2AryD(new Pos2D[] { pts[(int)EmpWall.擁壁背面地表点4], E, A, pts[(int)EmpWall.擁壁背面肩1] });
            }
            #endregion
            double aa_s1 = !(AreaA1a is null) ? PmWedgePressure.A.Normalize(AreaA1a.Area()) : -1.71e+308;
            double aa_s2 = !(AreaA2a is null) ? PmWedgePressure.A.Normalize(AreaA2a.Area()) : -1.71e+308;
            double ab_s1 = !(AreaA1b is null) ? PmWedgePressure.A.Normalize(AreaA1b.Area()) : -1.71e+308;
            double ab_s2 = !(AreaA2b is null) ? PmWedgePressure.A.Normalize(AreaA2b.Area()) : -1.71e+308;

            Isくさび異常 = false;
            return (aa_s1, aa_s2, ab_s1, ab_s2);
        }

        /// <summary> W:くさびの重量角度毎 地震時は粘着力を控除 </summary>
        public (double s1, double s2) くさび面積_地震時補正(double ω, double _A1a, double _A2a)
        {
            // Takes the cohesion strip area off the wedge, first from A2a and any excess from A1a,
            // each floored at 0; without the strip or A1a the inputs come back unchanged.
            var 図形地震時粘着力 = this.地震時粘着高控除図形(ω);
            if (図形地震時粘着力 is null || VmD.IsNull(_A1a))
                return (_A1a, _A2a);
            double other = 図形地震時粘着力.Area();
            if (VmD.IsNotNull(_A2a))
            {
                // A2a = 0.8 with a strip of 0.5 leaves A2a = 0.3 and A1a untouched.
                if (_A2a > other)
                {
                    _A2a = _A2a - other;
                }
                else
                {
                    // A2a = 0.3 with a strip of 0.5 empties A2a and removes the remaining 0.2 from
                    // A1a.
                    other = other - _A2a;
                    _A2a = 0;
                    _A1a = _A1a - other;
                    if (_A1a < 0)
                        _A1a = 0;
                }
            }
            else
            {
                _A1a = _A1a - other;
                if (_A1a < 0)
                    _A1a = 0;
            }
            return (_A1a, _A2a);
        }
        #endregion

        #region その他メソッド

        /// <summary> 一時計算結果の破棄 </summary>
        public void ClearTmp()
        {
            // Resets the model points, the seven contexts (emptied before the reference is
            // dropped) and the Hr search state, so the next Hr read searches again.
            // AreaA1a–AreaA2b and Isくさび異常 are left alone; only the wedge methods rewrite them.
            this.m_modelPos = null;
            if (this.m_Context != null)
                this.m_Context.Clear();
            this.m_Context = null;
            this.m_hr = -1.71e+308;
            this.m_hrsearch = false;
            this.m_qu = -1.71e+308;
        }

        /// <summary> 荷重条件毎の計算結果 </summary>
        public WallContext Context(Esituation mode)
        {
            // All seven contexts are built at once on first access.
            if (this.m_Context == null)
            {
                // CorrectParameter runs before the list exists because it may set Flg土圧を考慮する
                // through a setter that calls ClearTmp, which would drop a list built earlier.
                this.CorrectParameter();
                this.m_Context = new List<WallContext>();
                // Only situations that are on are calculated; the others are still added so that
                // indexing by (int)mode stays valid.
                for (int i = 0; i < 7; i++)
                {
                    var cx = new WallContext(this, (Esituation)i);
                    if (this.SituationIsOn((Esituation)i))
                        cx.Calc();
                    this.m_Context.Add(cx);
                }
            }
            return this.m_Context[(int)mode];
        }

        /// <summary> 堆積時は土圧を考慮するように補正する </summary>
        private void CorrectParameter()
        {
            // For 切土部土圧1, 切土部圧H24 and 盛土部圧H24 with 堆積時 on, earth pressure is switched on; the flag
            // is never switched off here, and other formulas keep the entered value.
            switch (this.Enum土圧式)
            {
                case E土圧算出式.切土部土圧1:
                case E土圧算出式.切土部圧H24:
                case E土圧算出式.盛土部圧H24:
                    if (this.SituationIsOnTidy(Esituation.堆積時))
                        this.Flg土圧を考慮する = true;
                    break;
            }
        }

        #region ジオメトリ

        /// <summary> 図形のモデル座標 </summary>
        public Pos2D[] モデル座標()
        {
            // Builds the outline points once and caches them until ClearTmp. The heel is the
            // origin, y points upward and the wall lies at negative x with backfill and ground to
            // the right; each point stays null when an input it needs is missing, so callers test
            // the entries they use.
            if (this.m_modelPos != null)
                return this.m_modelPos;
            this.m_modelPos = new Pos2D[(int)EmpWall.モデル座標数14];
            for (int i = 0; i < this.m_modelPos.Length; i++) m_modelPos[i] = null;

            this.m_modelPos[(int)EmpWall.擁壁かかと0] = new Pos2D(0, 0);

            double h1 = this.H1;
            double n2 = this.N2;
            double b1 = this.B1;
            double n1 = this.N1;
            double h2 = this.H2; // 擁壁高
            double b3 = this.B3;
            double n = this.N;
            if (!VmD.IsNull(h1) && !VmD.IsNull(n2))
            {
                // Back shoulder 1 lies up the back face: H1 = 2.0 and N2 = 0.35 give (−0.7, 2.0).
                this.m_modelPos[(int)EmpWall.擁壁背面肩1] = new Pos2D(-h1 * n2, h1);

                if (!VmD.IsNull(b1))
                {
                    // The front shoulder is B1 to the left of the back shoulder.
                    this.m_modelPos[(int)EmpWall.擁壁前面肩2] = this.m_modelPos[(int)EmpWall.擁壁背面肩1] - new Pos2D(b1, 0);

                    // The toe lies at −(H1·N1 + B1 + H1·N2), which is −B2: −1.8 in the example.
                    if (!VmD.IsNull(n1))
                        this.m_modelPos[(int)EmpWall.擁壁つま先3] = new Pos2D(-h1 * n1 - b1 - h1 * n2, 0);
                }

                if (!VmD.IsNull(h2))
                {
                    // Point 4 is where the back face reaches ground level H2.
                    this.m_modelPos[(int)EmpWall.擁壁背面地表点4] = new Pos2D(-h2 * n2, h2);
                    if (!VmD.IsNull(b3))
                    {
                        // The backfill cut starts at (B3, 0) and rises at 1:N to point 7 at height
                        // H2.
                        this.m_modelPos[(int)EmpWall.埋戻切上開始点6] = new Pos2D(b3, 0);
                        if (!VmD.IsNull(n))
                            this.m_modelPos[(int)EmpWall.埋戻地表点7] = this.m_modelPos[(int)EmpWall.埋戻切上開始点6] + new Pos2D(h2 * n, h2);
                    }
                    // With deposition or an embankment formula, point 5 lies B to the right of
                    // point 4, or at (B, H2) under TestV4; otherwise it is a separate copy of
                    // point 7.
                    if (this.SituationIsOnTidy(Esituation.堆積時) || this.Enum土圧式 == E土圧算出式.盛土部圧 || this.Enum土圧式 == E土圧算出式.盛土部圧H24)
                    {
                        double b = this.B;
                        if (!VmD.IsNull(b))
                        {
                            if (!this.TestV4)
                                this.m_modelPos[(int)EmpWall.法尻5] = (this.m_modelPos[(int)EmpWall.擁壁背面地表点4] + new Pos2D(b, 0));
                            else
                            {
                                // 流動性地山の盛土勾配は垂直にする
                                this.m_modelPos[(int)EmpWall.法尻5] = new Pos2D(b, h2);
                            }
                        }
                    }
                    else if (!(this.m_modelPos[(int)EmpWall.埋戻地表点7] is null))
                        this.m_modelPos[(int)EmpWall.法尻5] = (Pos2D)this.m_modelPos[(int)EmpWall.埋戻地表点7].Clone();
                }
            }
            // くさびの始点:堆積時の交点を計算する
            if (this.SituationIsOnTidy(Esituation.堆積時) && Symerix.Object.NotContainsNull(this.m_modelPos[(int)EmpWall.擁壁背面肩1], this.m_modelPos[(int)EmpWall.法尻5]))
            {
                // Point 8 is where the deposit slope from point 5 at θs meets the line from back
                // shoulder 1 at β; it stays null when CrossPos finds no crossing.
                double θs = this.θs;
                double β = this.β;
                if (!VmD.IsNull(θs) && !VmD.IsNull(β))
                {
                    var l1 = new Geometry.Line(this.m_modelPos[(int)EmpWall.法尻5], this.m_modelPos[(int)EmpWall.法尻5] + new Pos2D(1, 0).Rotate(Angle.ToRad(θs)));
                    var l2 = new Geometry.Line(this.m_modelPos[(int)EmpWall.擁壁背面肩1], this.m_modelPos[(int)EmpWall.擁壁背面肩1] + new Pos2D(1, 0).Rotate(Angle.ToRad(β)));
                    Pos2D ip = new Pos2D();
                    if (l1.CrossPos(ref ip, l2))
                        this.m_modelPos[(int)EmpWall.堆積土地表面点8] = ip;
                }
            }
            // 落石対策便覧の「深さｈｄ」
            double d = this.h_d;
            // Point 9 is the impact position at depth h_d on the back face line.
            if (!VmD.IsNull(n2) && !VmD.IsNull(d))
            {
                this.m_modelPos[(int)EmpWall.落石衝突位置9] = new Pos2D(-d * n2, d);
            }
            // Points 10–13 pad the drawing 0.5 beyond the toe, 0.5 below the base and past the
            // right end.
            if (!VmD.IsNull(h2) && !(this.m_modelPos[(int)EmpWall.擁壁つま先3] is null))
            {
                this.m_modelPos[(int)EmpWall.左端地表面10] = new Pos2D(this.m_modelPos[(int)EmpWall.擁壁つま先3].X - 0.5, h2);
                this.m_modelPos[(int)EmpWall.左端地下面11] = new Pos2D(this.m_modelPos[(int)EmpWall.擁壁つま先3].X - 0.5, -0.5);
                if (!(this.m_modelPos[(int)EmpWall.法尻5] is null))
                {
                    if (!(this.m_modelPos[(int)EmpWall.堆積土地表面点8] is null))
                    {
                        Geometry.Lseg l = new Geometry.Lseg(this.m_modelPos[(int)EmpWall.法尻5], this.m_modelPos[(int)EmpWall.堆積土地表面点8]);
                        // The right end extends segment 5–8 by 0.5, or without point 8 extends a
                        // 0.5 step taken from point 5 along θs.
                        this.m_modelPos[(int)EmpWall.右端地表面12] = l.ExtendE(0.5);
                        this.m_modelPos[(int)EmpWall.右端地下面13] = new Pos2D(this.m_modelPos[(int)EmpWall.右端地表面12].X, -0.5);
                    }
                    else
                    {
                        double θs = this.θs;
                        if (!VmD.IsNull(θs))
                        {
                            var l = new Geometry.Lseg(this.m_modelPos[(int)EmpWall.法尻5], this.m_modelPos[(int)EmpWall.法尻5] + new Pos2D(0.5, 0).Rotate(Angle.ToRad(θs)));
                            this.m_modelPos[(int)EmpWall.右端地表面12] = l.ExtendE(0.5);
                            this.m_modelPos[(int)EmpWall.右端地下面13] = new Pos2D(this.m_modelPos[(int)EmpWall.右端地表面12].X, -0.5);
                        }
                    }
                }
            }

            return this.m_modelPos;
        }
        #endregion
        #endregion

        #region 【 非使用 】

        #region 土圧算出条件

        /// <summary> νc:積雪のポアソン比 </summary>
        public double νc
        {
            get
            {
                // νc = 0.04·γs: γs = 5 gives 0.2.
                double γs = this.γs;
                if (VmD.IsNull(γs))
                    return -1.71e+308;
                return PmWall.νc.Normalize(γs * 0.04);
            }
        }

        /// <summary> δ:擁壁背面と裏込土の摩擦角 </summary>
        public double δ
        {
            get
            {
                // δ = 2φ/3: φ = 30° gives 20°.
                double φ = this.φ;
                if (VmD.IsNull(φ))
                    return -1.71e+308;
                return PmWall.δ.Normalize(2.0 * φ / 3.0);
            }
        }

        /// <summary> 擁壁背面の摩擦角  </summary>
        public double δ_d
        {
            get
            {
                // 軟岩以上均一平面 gives 2φ/3 normalized, 粗い gives φ itself, 任意入力 gives δ_d_i; any other
                // value returns -1.71e+308.
                Eδ_d enum_δ_d = this.Enumδ_d;
                switch (enum_δ_d)
                {
                    case Eδ_d.軟岩以上均一平面:
                        double φ1 = this.φ;
                        if (VmD.IsNull(φ1))
                            return -1.71e+308;
                        return PmWall.δ.Normalize(2.0 * φ1 / 3.0);
                    case Eδ_d.粗い:
                        // φ is returned without another Normalize call.
                        return this.φ;
                    case Eδ_d.任意入力:
                        return this.δ_d_i;
                    default:
                        return -1.71e+308;
                }
            }
        }
        /// <summary>  擁壁背面の摩擦角  </summary>
        public double δE_d { get { return this.δ_d; } }

        /// <summary> 与えられた角度の切片 </summary>
        public double δ1
        {
            get
            {
                // Automatic δ1 is the smaller of β and φ, with β replaced by 0 when 堆積時 is off: β
                // = 25° and φ = 30° give 25°.
                Eδ1 enum_δ1 = Enumδ1;
                switch (enum_δ1)
                {
                    case Eδ1.自動:
                        double s1 = this.β;
                        if (this.SituationIsOffTidy(Esituation.堆積時))
                            s1 = 0.0;
                        if (VmD.IsNull(s1))
                            return -1.71e+308;
                        double s2 = this.φ;
                        if (VmD.IsNull(s2))
                            return -1.71e+308;
                        // Equal angles return β.
                        if (s1 <= s2)
                            return s1;
                        return s2;
                    case Eδ1.任意入力:
                        return this.δ1_i;
                    default: return -1.71e+308;
                }
            }
        }
        /// <summary>  擁壁背面の摩擦角  </summary>
        public double δE1 { get { return this.δ1; } }

        public double δE
        {
            get
            {
                // δE = φ/2: φ = 30° gives 15°.
                double φ = this.φ;
                if (VmD.IsNull(φ))
                    return -1.71e+308;
                return PmWall.δE.Normalize(φ / 2.0);
            }
        }

        /// <summary> α:背面角度 </summary>
        public double α
        {
            get
            {
                // 90° − atan2(1, N2) in degrees equals atan(N2): N2 = 0.35 gives about 19.3°.
                double n2 = this.N2;
                if (VmD.IsNull(n2))
                    return -1.71e+308;
                // A slope below 0.001 is treated as vertical and gives exactly 0.
                if (n2 < 0.001)
                    return 0.0;
                return PmWall.α.Normalize(90.0 - Math.Atan2(1, n2) * 180.0 / Math.PI);
            }
        }

        /// <summary> 背面土の強度が湿潤時と飽和時で差がある場合に飽和時を考慮して定める高さて擁壁高以下となる Zをもとめて地震時主働土圧を計算する </summary>
        public double Z
        {
            get
            {
                // Z = 2c/γs1·tan(45° + φ/2).
                double γs1 = this.γs1;
                if (VmD.IsNull(γs1))
                    return -1.71e+308;
                double c = this.c;
                if (VmD.IsNull(c))
                    return -1.71e+308;
                double φ = this.φ;
                if (VmD.IsNull(φ))
                    return -1.71e+308;
                // c = 10, γs1 = 18 and φ = 30° give 1.11·tan 60° ≈ 1.92.
                double z = 2 * c / γs1 * Math.Tan(Angle.ToRad(45 + φ / 2));
                return PmWall.Z.Normalize(z);
            }
        }

        /// <summary> Zが擁壁高以上か </summary>
        public bool OverZ
        {
            get
            {
                // False when either H2 or Z is missing, so a missing value never reports Z as
                // exceeding the wall height.
                double h2 = this.H2;
                if (VmD.IsNull(h2))
                    return false;
                double z = this.Z;
                if (VmD.IsNull(z))
                    return false;
                return z > h2;
            }
        }
        #endregion

        #region q:積雪の荷重強度
        /// <summary> 積雪の荷重強度 q </summary>
        public double q
        {
            get
            {
                // Auto gives γs·Hs (γs = 5 and Hs = 2 give 10), Input gives q_i; a missing input
                // or any other enum value returns -1.71e+308.
                switch (this.EnumSnow)
                {
                    case EsnowLoad.Auto:
                        double γs = this.γs;
                        if (!VmD.IsNull(γs))
                        {
                            double Hs1 = this.Hs;
                            if (!VmD.IsNull(Hs1))
                                return PmWall.q.Normalize(γs * Hs1);
                        }
                        break;
                    case EsnowLoad.Input:
                        return this.q_i;
                }
                return -1.71e+308;
            }
        }
        /// <summary>  積雪時に考慮する地表面荷重 上限値カットするか </summary>
        public double a
        {
            get
            {
                // a = (1 − 2νc)/(2(1 − νc)): νc = 0.2 gives 0.6/1.6 = 0.375; νc = 1 is excluded
                // before the division.
                double νc = this.νc;
                if (VmD.IsNull(νc) || νc == 1.0)
                    return -1.71e+308;
                return PmWall.a.Normalize((1.0 - 2.0 * νc) / (2.0 * (1 - νc)));
            }
        }

        #endregion

        #region q1
        #region 【積雪時】と【堆積と積雪時】については未照査

        /// <summary> 常時の対策工に作用する鉛直荷重から推定される積雪高[kN] </summary>
        public double SN
        {
            get
            {
                // SN = γs·Hs²/2·K·Ns.
                double γs = this.γs;
                if (VmD.IsNull(γs))
                    return -1.71e+308;
                double hs1 = this.Hs;
                if (VmD.IsNull(hs1))
                    return -1.71e+308;
                double K = this.K;
                if (VmD.IsNull(K))
                    return -1.71e+308;
                double Ns = this.Ns;
                if (VmD.IsNull(Ns))
                    return -1.71e+308;
                return PmWall.SN.Normalize((γs * hs1 * hs1 / 2.0) * K * Ns);
            }
        }
        /// <summary> 水平震度より角度が大きいとき q.p. の鉛直力が発生する </summary>
        public double SQ
        {
            get
            {
                // SQ = a/(Ns·tanθs)·SN, with θs converted from degrees inline.
                double a = this.a;
                if (VmD.IsNull(a))
                    return -1.71e+308;
                double Ns = this.Ns;
                if (VmD.IsNull(Ns))
                    return -1.71e+308;
                double SN = this.SN;
                if (VmD.IsNull(SN))
                    return -1.71e+308;
                double θs = this.θs;
                if (VmD.IsNull(θs))
                    return -1.71e+308;
                return PmWall.SQ.Normalize(a / (Ns * Math.Tan(θs * Math.PI / 180.0)) * SN);
            }
        }

        /// <summary> 積雪時、地震時の荷重の合力 </summary>
        public double R
        {
            get
            {
                // Resultant of the two components, √(SN² + SQ²).
                double SN = this.SN;
                if (VmD.IsNull(SN))
                    return -1.71e+308;
                double SQ = this.SQ;
                if (VmD.IsNull(SQ))
                    return -1.71e+308;
                return PmWall.R.Normalize(Math.Sqrt(SN * SN + SQ * SQ));
            }
        }
        /// <summary> 積雪時、地震時の荷重の合力の角度 </summary>
        public double ξR
        {
            get
            {
                // Angle of the resultant, atan(SQ/SN) in degrees.
                double SN = this.SN;
                if (VmD.IsNull(SN))
                    return -1.71e+308;
                double SQ = this.SQ;
                if (VmD.IsNull(SQ))
                    return -1.71e+308;
                return PmWall.ξR.Normalize(Math.Atan(SQ / SN) * 180 / Math.PI);
            }
        }
        /// <summary> 鉛直成分 </summary>
        public double PVS
        {
            get
            {
                // Vertical part R·cos(90° − ξR − θs).
                double R = this.R;
                if (VmD.IsNull(R))
                    return -1.71e+308;
                double ε = this.ξR;
                if (VmD.IsNull(ε))
                    return -1.71e+308;
                double θs = this.θs;
                if (VmD.IsNull(θs))
                    return -1.71e+308;
                double deg = 90 - ε - θs;
                return PmWall.PVS.Normalize(R * Math.Cos(deg * Math.PI / 180));
            }
        }
        /// <summary> 水平成分 </summary>
        public double PHS
        {
            get
            {
                // Horizontal part R·sin(90° − ξR − θs), normalized with the PmWall.PVS limits.
                double R = this.R;
                if (VmD.IsNull(R))
                    return -1.71e+308;
                double ε = this.ξR;
                if (VmD.IsNull(ε))
                    return -1.71e+308;
                double θs = this.θs;
                if (VmD.IsNull(θs))
                    return -1.71e+308;
                double deg = 90 - ε - θs;
                return PmWall.PVS.Normalize(R * Math.Sin(deg * Math.PI / 180));
            }
        }
        #endregion


        #region 【積雪時】 地震時について対応確定
        /// <summary> 常時の対策工に作用する鉛直荷重から推定される積雪高[kN] </summary>
        public double a_d
        {
            get
            {
                // Same formula as a, normalized with the PmWall.a_d limits.
                double νc = this.νc;
                if (VmD.IsNull(νc) || νc == 1.0)
                    return -1.71e+308;
                return PmWall.a_d.Normalize((1.0 - 2.0 * νc) / (2.0 * (1 - νc)));
            }
        }
        /// <summary>
        /// Same as SN but for the given snow depth instead of Hs.
        /// </summary>
        public double SN_d(double _Hs_d)
        {
            if (VmD.IsNull(_Hs_d))
                return -1.71e+308;
            double γs = this.γs;
            if (VmD.IsNull(γs))
                return -1.71e+308;
            double K = this.K;
            if (VmD.IsNull(K))
                return -1.71e+308;
            double Ns = this.Ns;
            if (VmD.IsNull(Ns))
                return -1.71e+308;

            return PmWall.SN_d.Normalize((γs * _Hs_d * _Hs_d / 2.0) * K * Ns);
        }
        /// <summary> 水平震度より角度が大きいとき q.p. の鉛直力が発生する </summary>
        public double SQ_d(double _Hs_d)
        {
            // Same as SQ with SN_d for the given depth.
            double a = this.a_d;
            if (VmD.IsNull(a))
                return -1.71e+308;
            double Ns = this.Ns;
            if (VmD.IsNull(Ns))
                return -1.71e+308;
            double Nd = this.SN_d(_Hs_d);
            if (VmD.IsNull(Nd))
                return -1.71e+308;
            double θs = this.θs;
            if (VmD.IsNull(θs))
                return -1.71e+308;

            return PmWall.SQ_d.Normalize(a / ((Ns * Math.Tan(θs * Math.PI / 180.0))) * Nd);
        }

        /// <summary> 地震時、地震時の荷重の合力 </summary>
        public double R_d(double _Hs_d)
        {
            // Resultant of SN_d and SQ_d for the given depth.
            double st = this.SN_d(_Hs_d);
            if (VmD.IsNull(st))
                return -1.71e+308;
            double sy = this.SQ_d(_Hs_d);
            if (VmD.IsNull(sy))
                return -1.71e+308;

            return PmWall.R.Normalize(Math.Sqrt((st * st + sy * sy)));
        }
        /// <summary> 積雪時、地震時の荷重の合力の角度 </summary>
        public double ξR_d(double _Hs_d)
        {
            // Angle atan(SQ_d/SN_d) in degrees for the given depth.
            double n = this.SN_d(_Hs_d);
            if (VmD.IsNull(n))
                return -1.71e+308;
            double s = this.SQ_d(_Hs_d);
            if (VmD.IsNull(s))
                return -1.71e+308;

            return PmWall.ξR.Normalize(Math.Atan(s / n) * 180 / Math.PI);
        }
        /// <summary> 鉛直成分 </summary>
        public double PVS_d(double _Hs_d)
        {
            // Vertical part of R_d, formed like PVS.
            double R = this.R_d(_Hs_d);
            if (VmD.IsNull(R))
                return -1.71e+308;
            double φ = this.ξR_d(_Hs_d);
            if (VmD.IsNull(φ))
                return -1.71e+308;
            double θs = this.θs;
            if (VmD.IsNull(θs))
                return -1.71e+308;
            return PmWall.PVS.Normalize(R * Math.Cos((90 - φ - θs) * Math.PI / 180));
        }
        /// <summary> 水平成分 </summary>
        public double PHS_d(double _Hs_d)
        {
            // Horizontal part of R_d, normalized with the PmWall.PVS limits like PHS.
            double R = this.R_d(_Hs_d);
            if (VmD.IsNull(R))
                return -1.71e+308;
            double φ = this.ξR_d(_Hs_d);
            if (VmD.IsNull(φ))
                return -1.71e+308;
            double θs = this.θs;
            if (VmD.IsNull(θs))
                return -1.71e+308;
            return PmWall.PVS.Normalize(R * Math.Sin((90 - φ - θs) * Math.PI / 180));
        }
        #endregion

        #region 【積雪時】
        /// <summary> 積雪時のアーム </summary>
        public (double x, double y) SnowArm
        {
            get
            {
                // Arm at mid-height of the snow, y = H2 + Hs/2, with x = B2 − N2·y; a missing B2
                // or N2 still returns y with x as -1.71e+308.
                double h2 = this.H2;
                if (VmD.IsNull(h2))
                    return (-1.71e+308, -1.71e+308);
                double hs = this.Hs;
                if (VmD.IsNull(hs))
                    return (-1.71e+308, -1.71e+308);
                double y = h2 + hs / 2.0;
                double b2 = this.B2;
                if (VmD.IsNull(b2))
                    return (-1.71e+308, y);
                double n2 = this.N2;
                if (VmD.IsNull(n2))
                    return (-1.71e+308, y);
                return (b2 - n2 * y, y);
            }
        }
        /// <summary> 積雪時のアーム </summary>
        public (double x, double y) SnowPlusArm
        {
            get
            {
                // y = H1 + Hs/2 and x = B2 − N2·H1 − B1/2. A missing B1 keeps y, while a missing
                // B2 or N2 drops both coordinates.
                double h1 = this.H1;
                if (VmD.IsNull(h1))
                    return (-1.71e+308, -1.71e+308);
                double hs = this.Hs;
                if (VmD.IsNull(hs))
                    return (-1.71e+308, -1.71e+308);
                double y = h1 + hs / 2.0;
                double b1 = this.B1;
                if (VmD.IsNull(b1))
                    return (-1.71e+308, y);
                double b2 = this.B2;
                if (VmD.IsNull(b2))
                    return (-1.71e+308, -1.71e+308);
                double n2 = this.N2;
                if (VmD.IsNull(n2))
                    return (-1.71e+308, -1.71e+308);
                return (b2 - n2 * h1 - b1 / 2.0, y);
            }
        }
        #endregion
        #endregion

        #region q.r.n 落石対策便覧式(5.6)~(5.10)

        #region 吊り杭棚より衝撃荷重が求まる場合の計算(FToneモデルを親に持つモデルのみ)

        /// <summary> FenceForceInputValue に対する Fy:杭の終局強度[kN] </summary>
        public double FenceFy
        {
            // Compares the exact runtime type, so only a parent that is exactly CtFwall.ModelFwall
            // supplies the fence's Fy; subclasses get -1.71e+308.
            get
            {
                // 親のタイプで処理を分ける
                if (this.Parent.GetType() != typeof(CtFwall.ModelFwall))
                    return -1.71e+308;
                return ((CtFwall.ModelFwall)this.Parent).Fence.Fy;
            }
        }
        /// <summary> FenceForceInputValue に対する R:吊りワイヤーロープ断面の伸びが2%の場合に生じる抵抗力[kN] </summary>
        public double FenceR
        {
            // Same exact-type rule for the fence's R.
            get
            {
                // 親のタイプで処理を分ける
                if (this.Parent.GetType() != typeof(CtFwall.ModelFwall))
                    return -1.71e+308;
                return ((CtFwall.ModelFwall)this.Parent).Fence.R;
            }
        }
        /// <summary> FenceForceInputValue に対するh2 </summary>
        public double Fenceh2
        {
            // Same exact-type rule for the fence's h2, which H_d and 落石時作用高さ depend on.
            get
            {
                // 親のタイプで処理を分ける
                if (this.Parent.GetType() != typeof(CtFwall.ModelFwall))
                    return -1.71e+308;
                return ((CtFwall.ModelFwall)this.Parent).Fence.h2;
            }
        }

        /// <summary> 衝突時の土圧 </summary>
        public double 落石時土圧
        {
            get
            {
                // Lb within 0.001 of zero returns -1.71e+308 before any division.
                double lb = this.Lb;
                if (VmD.IsNull(lb) || Math.Abs(lb) < 0.001)
                    return -1.71e+308;
                // A user-given load is spread over the block length: P1 = 100 and Lb = 4 give 25.
                if (this.Enum落石荷重 == EloadRockfall.任意荷重)
                {
                    double p1 = this.P1;
                    if (VmD.IsNull(p1))
                        return -1.71e+308;
                    return PmWedgePressure.P.Normalize(p1 / lb);
                }
                // The fence-based options double the chosen force before dividing by Lb: Fy = 100
                // and R = 80 under FyとRの小さい方 give 2·80/4 = 40.
                switch (this.Enum落石荷重)
                {
                    case EloadRockfall.FyとRの小さい方:
                        double fy = this.FenceFy;
                        if (VmD.IsNull(fy))
                            return -1.71e+308;
                        double r = this.FenceR;
                        if (VmD.IsNull(r))
                            return -1.71e+308;
                        // Ties go to R, since Fy is chosen only when strictly smaller.
                        if (fy < r)
                            return PmWedgePressure.P.Normalize(fy * 2.0 / lb);
                        return PmWedgePressure.P.Normalize(r * 2.0 / lb);
                    case EloadRockfall.Fy:
                        double fy2 = this.FenceFy;
                        if (VmD.IsNull(fy2))
                            return -1.71e+308;
                        return PmWedgePressure.P.Normalize(fy2 * 2.0 / lb);
                    case EloadRockfall.R:
                        double r2 = this.FenceR;
                        if (VmD.IsNull(r2))
                            return -1.71e+308;
                        return PmWedgePressure.P.Normalize(r2 * 2.0 / lb);
                    default:
                        return -1.71e+308;
                }
            }
        }

        /// <summary> 衝突時土圧の作用高さ </summary>
        public double 落石時作用高さ
        {
            get
            {
                // Acting height H1 + Fenceh2, normalized with the PmWall.Y limits; parents other
                // than the fence wall get -1.71e+308 through Fenceh2.
                double h1 = this.H1;
                if (VmD.IsNull(h1))
                    return -1.71e+308;
                double h2 = this.Fenceh2;
                if (VmD.IsNull(h2))
                    return -1.71e+308;
                return PmWall.Y.Normalize(h1 + h2);
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
