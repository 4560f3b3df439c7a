/*
 * Checks the model calculations behind the cover, pocket and special counter pages on a fixed
 * project of two stones and one counter, then checks them again after saving and reopening. Build
 * puts the project together. SaveAndLoad round-trips it through a temp file and returns the
 * counter at the same index in the reloaded first case. The casts to ModelCover, ModelPocket and
 * ModelSpecial rely on AddNewCounter creating that model for the given type.
 */
using System;
using System.IO;
using ElroRex;
using ElroRex.CtCover;
using ElroRex.CtPocket;
using ElroRex.CtSpecial;
using Xunit;

namespace CalroNix.Tests
{
    /// <summary>
    /// 覆式・ポケット式・特殊工法: ページが使うモデルの計算と、保存して開き直した後の値
    /// </summary>
    public class CoverPocketSpecialTests
    {
        // 岩塊2つ(重量入力 12kN@120m, 1kN@115m)と対策工1つ(標高100m, μ0.25, β0.1, θ45°)を、プログラムと同じ手順で組む
        private static (Project prj, Stone s1, Stone s2, Counter counter) Build(ECounterType type)
        {
            var prj = new Project();
            var ss = new Stone[2];
            double[,] wz = { { 12, 120 }, { 1, 115 } };
            for (int i = 0; i < 2; i++)
            {
                ss[i] = prj.Stones.NewStone();
                ss[i].StoneNo = (i + 1).ToString();
                ss[i].Form = EStoneForm.重量入力;
                ss[i].Weight_i = wz[i, 0];
                ss[i].Elevation = wz[i, 1];
                // Stones join the project before the counter refers to them.
                prj.Stones.Add(ss[i]);
            }
            var counter = prj.Cases[0].Counters.AddNewCounter(type);
            counter.Elevation = 100;
            counter.Mu = 0.25;
            counter.Beta = 0.1;
            counter.InputThitaMethod = EStoneEnergyInputMethod.角度;
            counter.Theta_i = 45;
            // The counter keeps stone Ids, not Stone objects. The same Ids are used again on
            // reloaded models.
            counter.StoneIds.AddId(ss[0].Id);
            counter.StoneIds.AddId(ss[1].Id);
            return (prj, ss[0], ss[1], counter);
        }

        // 保存して開き直したプロジェクトの同じ対策工
        private static Counter SaveAndLoad(Project prj, Counter counter)
        {
            string path = Path.Combine(Path.GetTempPath(), "CoverPocketSpecialTests_" + Guid.NewGuid().ToString("N") + ".dat");
            try
            {
                prj.SaveAs(path);
                var back = new Project();
                back.Load(path);
                // The index comes from the original case and is used on the reloaded one, so
                // counter order must survive the file. The file is deleted once Load has returned.
                return back.Cases[0].Counters[prj.Cases[0].Counters.IndexOf(counter)];
            }
            finally
            {
                if (File.Exists(path)) File.Delete(path);
            }
        }

        [Fact]
        public void 覆式_岩塊重量の指定方法毎の落石重量と保存()
        {
            var (prj, s1, s2, counter) = Build(ECounterType.覆式落石防護網工);
            var cover = (ModelCover)counter;
            cover.Hl = 20; cover.l = 4; cover.h = 10; cover.Top = 125;

            // 指定岩塊から計算: Wn = Σ算入岩塊重量 / (l·h) = (12 + 1) / 40 = 0.325、W1 = Wn·l·Hl = 26
            cover.Enum落石重量入力 = ECover落石重量入力.単位面積重量計算;
            // WeightStoneIds is a list of its own, apart from the counter's StoneIds.
            cover.WeightStoneIds.Add(s1.Id);
            cover.WeightStoneIds.Add(s2.Id);
            Assert.Equal(0.325, cover.Wn, 6);
            Assert.Equal(26.0, cover.W1, 6);

            // 縦スパン毎: 上辺125m から h=10m 毎 → 120m は W11、115m は W12。W1 = ΣWnn
            cover.Enum落石重量入力 = ECover落石重量入力.スパン毎指定;
            Assert.Equal(2.0, cover.縦スパン数, 6);
            // The span number is zero-based. 115 m lies exactly h below the top of 125 m and falls
            // in span 1, so a stone on a span's lower edge belongs to the span below.
            Assert.Equal(0, cover.SpanNoFromElevation(s1.Elevation));
            Assert.Equal(1, cover.SpanNoFromElevation(s2.Elevation));
            cover.WnnTable[0] = 20;
            cover.WnnTable[1] = 1;
            // Once the span entries are set, W1 = 20 + 1 = 21 rather than the 26 worked out from
            // the stone weights.
            Assert.Equal(21.0, cover.W1, 6);

            var back = (ModelCover)SaveAndLoad(prj, counter);
            Assert.Equal(ECover落石重量入力.スパン毎指定, back.Enum落石重量入力);
            Assert.Equal(125.0, back.Top, 6);
            Assert.Equal(21.0, back.W1, 6);
            // Asking with the original stone's Id works on the reloaded model because Ids survive
            // the save.
            Assert.True(back.IsExistWeightStone(s2.Id));
        }

        [Fact]
        public void ポケット式_施設諸元と吸収エネルギーが開き直しても同じ()
        {
            var (prj, s1, _, counter) = Build(ECounterType.ポケット式防護網);
            var pocket = (ModelPocket)counter;
            // 一般値(d=5, l=3, h=5, lp=2.5, lR=10)と標準の組合せ2、Li=20、L1=10、βp=60
            pocket.d = 5; pocket.l = 3; pocket.h = 5; pocket.lp = 2.5; pocket.lR = 10;
            pocket.Li = 20; pocket.L1 = 10; pocket.Betap = 60;
            pocket.WiremeshName = "線径4.0mm";
            pocket.WireropeHName = "3×7 G/O 16φ";
            pocket.WireropeVName = "3×7 G/O 16φ";
            pocket.WireropeSubName = "3×7 G/O 12φ";
            pocket.Enum_t0d = Et0dMethod.任意入力;
            pocket.T0d_i = 5;
            Assert.Equal(30.0, pocket.L, 6);          // L = Li + 2d
            // True because s1 is among the counter's StoneIds.
            Assert.True(pocket.SetTargetStone(s1.Id));
            // These values are kept so the reloaded model can be compared against them further
            // down.
            double et = pocket.ET, fh = pocket.横ロープ安全率, fv = pocket.吊ロープ安全率;
            Assert.True(VmDIsValue(et) && VmDIsValue(fh) && VmDIsValue(fv));
            // 落石エネルギー (β なし) 0.75 × 12kN × 20m = 180kJ は可能吸収エネルギーを超える
            Assert.Equal(EJudge.NoGood, pocket.結果_Energy);

            var back = (ModelPocket)SaveAndLoad(prj, counter);
            // The target stone is chosen again on the reloaded model before ET and the safety
            // factors are read.
            Assert.True(back.SetTargetStone(s1.Id));
            Assert.Equal(30.0, back.L, 6);
            Assert.Equal(60.0, back.Betap, 6);
            Assert.Equal(Et0dMethod.任意入力, back.Enum_t0d);
            Assert.Equal(et, back.ET, 6);
            Assert.Equal(fh, back.横ロープ安全率, 6);
            Assert.Equal(fv, back.吊ロープ安全率, 6);
        }

        /// <summary>
        /// Wraps Symerix.VmD.IsNotNull so that all three values can be checked in one assertion.
        /// </summary>
        private static bool VmDIsValue(double v) => Symerix.VmD.IsNotNull(v);

        [Fact]
        public void 特殊工法_対応エネルギーと落石エネルギーの判定()
        {
            var (prj, s1, s2, counter) = Build(ECounterType.特殊工法);
            var special = (ModelSpecial)counter;
            // 岩塊1: E = 1.1 × 0.75 × 12 × 20 = 198kJ、岩塊2: E = 1.1 × 0.75 × 1 × 15 = 12.375kJ
            special.SetTargetStone(s1.Id);
            Assert.Equal(EJudge.Impossible, special.結果_吸収可能エネルギ);   // ET 未入力
            // 100 kJ is below stone 1's 198 kJ, so the result turns NoGood.
            special.ET = 100;
            Assert.Equal(EJudge.NoGood, special.結果_吸収可能エネルギ);
            // Stone 2's 12.375 kJ is within the 100 kJ set, so the same ET now gives Good.
            special.SetTargetStone(s2.Id);
            Assert.Equal(EJudge.Good, special.結果_吸収可能エネルギ);

            var back = (ModelSpecial)SaveAndLoad(prj, counter);
            // Only ET is compared after reopening.
            Assert.Equal(100.0, back.ET, 6);
        }
    }
}
