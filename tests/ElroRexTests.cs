using System;
using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using ElroRex;
using ElroRex.CtCover;
using ElroRex.CtPocket;
using ElroRex.CtWireA;
using ElroRex.Estimate;
using Xunit;

namespace CalroNix.Tests
{
    public class ElroRexTests
    {
        // 岩塊1つ(重量入力)と対策工1つを持つプロジェクトを、プログラムと同じ手順で組む
        private static (Project prj, Stone stone, Counter counter) Build(ECounterType type, double weight, double stoneElevation, double counterElevation, double mu, double beta, double theta)
        {
            var prj = new Project();
            var stone = prj.Stones.NewStone();
            stone.StoneNo = "1";
            stone.Form = EStoneForm.重量入力;
            stone.Weight_i = weight;
            stone.Elevation = stoneElevation;
            prj.Stones.Add(stone);
            var counter = prj.Cases[0].Counters.AddNewCounter(type);
            counter.Elevation = counterElevation;
            counter.Mu = mu;
            counter.Beta = beta;
            counter.InputThitaMethod = EStoneEnergyInputMethod.角度;
            counter.Theta_i = theta;
            counter.StoneIds.AddId(stone.Id);
            counter.SetTargetStone(stone.Id);
            return (prj, stone, counter);
        }

        [Fact]
        public void 落石エネルギー_便覧式()
        {
            // E = (1+β)(1-μ/tanθ)·W·H = 1.1 × (1 - 0.25/tan45°) × 10 kN × (120-100) m = 165 kJ
            var (_, _, counter) = Build(ECounterType.特殊工法, 10, 120, 100, 0.25, 0.1, 45);
            Assert.Equal(20.0, counter.TargetEnergy.H, 6);
            Assert.Equal(0.825, counter.TargetEnergy.Item, 6);
            Assert.Equal(165.0, counter.TargetEnergy.Energy, 6);
        }
        [Fact]
        public void ワイヤロープ掛工_ロープ張力とアンカー荷重()
        {
            var (prj, stone, counter) = Build(ECounterType.掛工アンカ, 100, 120, 100, 0.25, 0.1, 45);
            stone.BottomSlope = 20;
            var wire = (ModelWireA)counter;
            var rope = wire.GetRopeByStoneId(stone.Id);
            var wr = prj.Wireropes[0];
            rope.WireropeName = wr.Name;
            rope.WireropeNumber = 2;
            // S = W·sinα = 100 × sin20° = 34.20 → 34.2 (0.1切捨て)
            Assert.Equal(34.2, rope.S, 6);
            // Ps = S / cosα = 34.2 / cos20° = 36.39 → 36.3
            Assert.Equal(36.3, rope.Ps, 6);
            // Pse = kh·W = 0.14 × 100 = 14.0 < Ps なので Psd = Ps
            Assert.Equal(14.0, rope.Pse, 6);
            Assert.Equal(36.3, rope.Psd, 6);
            // T = Psd / (2·n·sinθ) = 36.3 / (2 × 2 × sin30°) = 18.15 → 18.2 (切上げ)
            Assert.Equal(18.2, rope.T, 6);
            // Ta = Tb / Fs (Fs = 3)
            Assert.Equal(Math.Floor(wr.BreakingLoad / 3.0 * 10) / 10, rope.Tlimit, 6);
            Assert.Equal(rope.T <= rope.Tlimit ? EJudge.Good : EJudge.NoGood, rope.結果_ワイヤロープ照査);
            // 破断荷重でのアンカー荷重 = Tb / Fs (0.1切捨て)
            Assert.Equal(Math.Floor(wr.BreakingLoad / 3.0 * 10) / 10, wire.アンカ荷重(EanchorAreaDetail.横岩盤), 6);
        }

        [Fact]
        public void ポケット式防護網_金網の吸収エネルギー()
        {
            var (prj, stone, counter) = Build(ECounterType.ポケット式防護網, 10, 120, 100, 0.25, 0.1, 45);
            stone.Form = EStoneForm.球体;
            stone.SizeW = 1.0;
            var pocket = (ModelPocket)counter;
            pocket.WiremeshName = "線径4.0mm";   // p = 26.5 kN/m
            pocket.h = 3.0;
            // D = 1.0 m (球), P = 1.5·D·p = 1.5 × 1.0 × 26.5 = 39.75 kN
            Assert.Equal(39.75, pocket.P, 6);
            // EN = 0.22·P·h = 0.22 × 39.75 × 3.0 = 26.235 → 26.2 kJ
            Assert.Equal(26.2, pocket.EN, 6);
            // R = P / 2 = 19.875 kN
            Assert.Equal(19.875, pocket.R, 6);
        }

        [Fact]
        public void 覆式防護網_斜面勾配補正Kと落石重量()
        {
            var (_, _, counter) = Build(ECounterType.覆式落石防護網工, 10, 120, 100, 0.25, 0.1, 45);
            var cover = (ModelCover)counter;
            cover.θs = 30;
            // K = sinθs - μ·cosθs = 0.5 - 0.5 × 0.8660 = 0.066987
            //   → 切捨て(ValueD.Fraction: 1桁下で丸めてから切捨て) 0.0670 → 0.067
            Assert.Equal(0.067, cover.K, 6);
            cover.Enum落石重量入力 = ECover落石重量入力.単位面積重量入力;
            cover.Wn_i = 0.5;
            cover.l = 4.0;
            cover.Hl = 20.0;
            // W1 = Wn·l·Hl = 0.5 × 4.0 × 20.0 = 40.0 kN
            Assert.Equal(40.0, cover.W1, 6);
        }

        [Fact]
        public void 概算工事費_数量と単価と日数()
        {
            var (prj, _, counter) = Build(ECounterType.特殊工法, 10, 120, 100, 0.25, 0.1, 45);
            counter.CostCreate();
            var cost = counter.GetCost();
            cost.InsertRow(0, new PrRow(EprRowKind.Item) { ClassName = "特殊工", Unit = "m", Number = 12, UnitPrice = 1500, Parday = 4 });
            counter.CostUpdate();
            // 金額 = 12 × 1500 = 18000 円、日数 = 12 / 4 = 3.00 日、暦日 = 3 × 1.8 = 5.40 日
            Assert.Equal(18000, cost.Price(0), 6);
            Assert.Equal(3.0, cost.Days(0), 6);
            Assert.Equal(5.4, cost.Days2(0), 6);
            Assert.Equal(18000, cost.Total, 6);
        }

        [Fact]
        public void 計算書_docxに書いて読み戻す()
        {
            var (prj, stone, counter) = Build(ECounterType.ポケット式防護網, 10, 120, 100, 0.25, 0.1, 45);
            stone.Form = EStoneForm.球体;
            stone.SizeW = 1.0;
            var pocket = (ModelPocket)counter;
            pocket.WiremeshName = "線径4.0mm";
            pocket.h = 3.0;
            string path = Path.Combine(Path.GetTempPath(), "ElroRexTests_" + Guid.NewGuid().ToString("N") + ".docx");
            try
            {
                // bookOption: bit0 計算書, bit1 計算一覧
                counter.CreateCalcbook(path, 1u | 2u, new StoneClass(new List<int>(), new List<int>()));
                using (var doc = WordprocessingDocument.Open(path, false))
                {
                    string text = doc.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains("ポケット式落石防護網の計算一覧", text);
                    Assert.Contains("ポケット式落石防護網の設計計算", text);
                    Assert.Contains("可能吸収エネルギー", text);
                    Assert.Contains("26.2", text);   // ＥＮ = 0.22 × 39.75 × 3.0
                    Assert.Contains("アンカーの検討", text);
                }
            }
            finally
            {
                if (File.Exists(path)) File.Delete(path);
            }
        }
    }
}
