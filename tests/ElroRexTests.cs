/*
 * Tests the design calculations of several rockfall countermeasures from input through to derived
 * values. Each test builds a project with one stone and one countermeasure through Build, sets the
 * inputs that countermeasure type reads, and compares the results with hand-worked figures. Later
 * tests send the same setup through the report, project-file, rock-list and estimate writers, then
 * read the output back with OpenXml, ClosedXML or Project.Load. Temporary files get GUID names in
 * the temp folder and are deleted in finally blocks, so a failed assert leaves nothing behind.
 */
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
        // 支持力係数Nr: 曲線の範囲外の tanθ は値なし (例外にしない)
        [Fact]
        public void 支持力係数Nr_曲線外は値なし()
        {
            var nr = new ElroRex.Ubcap.FncNr();
            nr.SetFai(30);
            // The expected value is compared exactly, with no precision argument, so the sentinel
            // has to come back unchanged rather than merely close to it.
            Assert.Equal(-1.71E+308, nr.Nr1(-0.1));
        }

        // 岩塊1つ(重量入力)と対策工1つを持つプロジェクトを、プログラムと同じ手順で組む
        private static (Project prj, Stone stone, Counter counter) Build(ECounterType type, double weight, double stoneElevation, double counterElevation, double mu, double beta, double theta)
        {
            var prj = new Project();
            var stone = prj.Stones.NewStone();
            stone.StoneNo = "1";
            // The weight-input form lets the test give W directly through Weight_i. The pocket and
            // report tests switch Form to 球体 and give SizeW instead.
            stone.Form = EStoneForm.重量入力;
            stone.Weight_i = weight;
            stone.Elevation = stoneElevation;
            prj.Stones.Add(stone);
            // A new Project already has Cases[0]. AddNewCounter returns a Counter whose runtime
            // type follows the enum, which is why later tests can cast it to ModelWireA,
            // ModelPocket, ModelCover and so on.
            var counter = prj.Cases[0].Counters.AddNewCounter(type);
            counter.Elevation = counterElevation;
            counter.Mu = mu;
            counter.Beta = beta;
            // With the angle input method, Theta_i is used as θ in degrees. tan 45° = 1 keeps the
            // worked energies simple.
            counter.InputThitaMethod = EStoneEnergyInputMethod.角度;
            counter.Theta_i = theta;
            // The stone id is first listed on the counter and then selected as the target.
            // TargetEnergy in the tests is computed for this target stone.
            counter.StoneIds.AddId(stone.Id);
            counter.SetTargetStone(stone.Id);
            return (prj, stone, counter);
        }

        [Fact]
        public void 落石エネルギー_便覧式()
        {
            // E = (1+β)(1-μ/tanθ)·W·H = 1.1 × (1 - 0.25/tan45°) × 10 kN × (120-100) m = 165 kJ
            var (_, _, counter) = Build(ECounterType.特殊工法, 10, 120, 100, 0.25, 0.1, 45);
            // H is the stone elevation minus the counter elevation: 120 - 100 = 20 m. Item is the
            // coefficient (1+β)(1-μ/tanθ) = 1.1 × 0.75 = 0.825, so Energy = 0.825 × 10 × 20.
            Assert.Equal(20.0, counter.TargetEnergy.H, 6);
            Assert.Equal(0.825, counter.TargetEnergy.Item, 6);
            Assert.Equal(165.0, counter.TargetEnergy.Energy, 6);
        }
        [Fact]
        public void 落石エネルギー_40m上限と衝突減衰と標高逆転()
        {
            // H = 200 - 100 = 100 m は 40 m で打ち切る: E = 0.825 × 10 × 40 = 330 kJ
            var (_, stone, counter) = Build(ECounterType.特殊工法, 10, 200, 100, 0.25, 0.1, 45);
            // H keeps the full 100 m; only Energy uses the capped height. So a caller can still
            // see the real drop while the energy stays limited.
            Assert.Equal(100.0, counter.TargetEnergy.H, 6);
            Assert.Equal(330.0, counter.TargetEnergy.Energy, 6);
            // 衝突によるエネルギー減少を考慮すると 0.45 倍: 330 × 0.45 = 148.5 → 148 (切捨て)
            counter.FlgEnergyReductionByCollidion = true;
            // Setting the flag alone changes what TargetEnergy returns on the next read; no
            // recalculation call is made in between.
            Assert.Equal(148.0, counter.TargetEnergy.Energy, 6);
            // 岩塊が対策工より低いと落石エネルギーは出ない
            stone.Elevation = 90;
            // At 90 m the height 90 - 100 is negative, and Energy comes back as the VmD null value
            // rather than zero or a negative energy.
            Assert.True(Symerix.VmD.IsNull(counter.TargetEnergy.Energy));
        }

        [Fact]
        public void ワイヤロープ掛工_ロープ張力とアンカー荷重()
        {
            // W = 100 kN makes the rope forces come out as round figures.
            var (prj, stone, counter) = Build(ECounterType.掛工アンカ, 100, 120, 100, 0.25, 0.1, 45);
            // BottomSlope is the angle α used for both S and Ps.
            stone.BottomSlope = 20;
            // The 掛工アンカ counter is a ModelWireA, which keeps a rope record that is looked up by
            // stone id.
            var wire = (ModelWireA)counter;
            var rope = wire.GetRopeByStoneId(stone.Id);
            // Wireropes[0] comes from the new project's default parts table. Its BreakingLoad is
            // not set here, so the limit below is recomputed from it rather than hard-coded.
            var wr = prj.Wireropes[0];
            rope.WireropeName = wr.Name;
            // n = 2 ropes enters the denominator 2·n·sinθ of T.
            rope.WireropeNumber = 2;
            // S = W·sinα = 100 × sin20° = 34.20 → 34.2 (0.1切捨て)
            Assert.Equal(34.2, rope.S, 6);
            // Ps = S / cosα = 34.2 / cos20° = 36.39 → 36.3
            Assert.Equal(36.3, rope.Ps, 6);
            // Pse = kh·W = 0.14 × 100 = 14.0 < Ps なので Psd = Ps
            Assert.Equal(14.0, rope.Pse, 6);
            // Psd takes the larger of Ps and Pse, which is Ps here.
            Assert.Equal(36.3, rope.Psd, 6);
            // T = Psd / (2·n·sinθ) = 36.3 / (2 × 2 × sin30°) = 18.15 → 18.2 (切上げ)
            Assert.Equal(18.2, rope.T, 6);
            // Ta = Tb / Fs (Fs = 3)
            Assert.Equal(Math.Floor(wr.BreakingLoad / 3.0 * 10) / 10, rope.Tlimit, 6);
            // Tlimit depends on the default rope, so the expected judgement is derived from the
            // same T ≤ Tlimit rule rather than fixed.
            Assert.Equal(rope.T <= rope.Tlimit ? EJudge.Good : EJudge.NoGood, rope.結果_ワイヤロープ照査);
            // 破断荷重でのアンカー荷重 = Tb / Fs (0.1切捨て)
            Assert.Equal(Math.Floor(wr.BreakingLoad / 3.0 * 10) / 10, wire.アンカ荷重(EanchorAreaDetail.横岩盤), 6);
        }

        [Fact]
        public void ポケット式防護網_金網の吸収エネルギー()
        {
            // The stone is switched to a sphere after Build, so D comes from SizeW = 1.0 m rather
            // than from the input weight.
            var (prj, stone, counter) = Build(ECounterType.ポケット式防護網, 10, 120, 100, 0.25, 0.1, 45);
            stone.Form = EStoneForm.球体;
            stone.SizeW = 1.0;
            var pocket = (ModelPocket)counter;
            pocket.WiremeshName = "線径4.0mm";   // p = 26.5 kN/m
            // h enters only EN; P and R do not use it.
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
            // θs = 30° gives sinθs = 0.5 and cosθs = 0.8660, which feed K.
            cover.θs = 30;
            // K = sinθs - μ·cosθs = 0.5 - 0.5 × 0.8660 = 0.066987
            //   → 切捨て(ValueD.Fraction: 1桁下で丸めてから切捨て) 0.0670 → 0.067
            Assert.Equal(0.067, cover.K, 6);
            // Choosing unit-area weight input makes W1 come from Wn_i, l and Hl rather than from
            // the stone.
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
            // CostCreate builds the counter's cost table before GetCost hands it out. The row is
            // inserted afterwards, and CostUpdate then recomputes Price, Days, Days2 and Total
            // from Number, UnitPrice and Parday.
            counter.CostCreate();
            var cost = counter.GetCost();
            cost.InsertRow(0, new PrRow(EprRowKind.Item) { ClassName = "特殊工", Unit = "m", Number = 12, UnitPrice = 1500, Parday = 4 });
            counter.CostUpdate();
            // 金額 = 12 × 1500 = 18000 円、日数 = 12 / 4 = 3.00 日、暦日 = 3 × 1.8 = 5.40 日
            Assert.Equal(18000, cost.Price(0), 6);
            Assert.Equal(3.0, cost.Days(0), 6);
            Assert.Equal(5.4, cost.Days2(0), 6);
            // A Total of exactly 18000 means that any rows CostCreate made for 特殊工法 add nothing to
            // it.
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
            // The GUID in the name keeps test runs from sharing a file in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), "ElroRexTests_" + Guid.NewGuid().ToString("N") + ".docx");
            try
            {
                // bookOption: bit0 計算書, bit1 計算一覧
                counter.CreateCalcbook(path, 1u | 2u, new StoneClass(new List<int>(), new List<int>()));
                // The file is opened read-only. The using block closes the package before finally
                // deletes the file.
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
        [Fact]
        public void 防護擁壁_常時の安定計算()
        {
            var (prj, _, counter) = Build(ECounterType.落石防護擁壁, 10, 120, 100, 0.25, 0.1, 45);
            // The unit weight of concrete is set on the project, not on the wall, and V multiplies
            // the area by it.
            prj.Concretes.GammaC = 23.0;
            var wall = ((ElroRex.CtPwall.ModelPwall)counter).Wall;
            wall.H1 = 2.0;
            wall.B1 = 0.5;
            wall.N1 = 0.3;
            wall.N2 = 0.0;
            // With earth pressure and additional load off, self-weight is the only force. Mo and
            // the horizontal force are therefore zero.
            wall.Flg土圧を考慮する = false;
            wall.Flg追加荷重 = false;
            // The denominator 6 gives the B2/6 = 0.183 limit used in the overturning check.
            wall.Set許容偏心距離分母(Esituation.常時, 6);
            // Context is taken after all inputs are set. It carries the moment table, d, e and the
            // judgements for the normal situation.
            var cx = wall.Context(Esituation.常時);
            // 断面積 A = H1·N1·H1/2 + B1·H1 + H1·N2·H1/2 = 0.6 + 1.0 + 0 = 1.6 m²、自重 V = 1.6 × 23 = 36.8 kN
            Assert.Equal(1.6, wall.A(3), 6);
            Assert.Equal(36.8, wall.V(3), 6);
            // 図心 X = (0.6 × 0.4 + 1.0 × 0.85) / 1.6 = 0.68125 → 0.681 m、底面幅 B2 = B1 + H1·N1 + H1·N2 = 1.1 m
            Assert.Equal(0.681, wall.X(3), 6);
            Assert.Equal(1.1, wall.B2, 6);
            // 土圧なし: Mr = 36.8 × 0.681 = 25.061、Mo = 0、d = (Mr - Mo) / V = 0.681、e = B2/2 - d = -0.131
            Assert.Equal(25.061, cx.モーメント表[ElroRex.Model.EmomentRow.合計, ElroRex.Model.EmomentCol.抵抗モーメント], 6);
            Assert.Equal(0.681, cx.d, 6);
            Assert.Equal(-0.131, cx.e, 6);
            // 転倒: |e| = 0.131 ≦ B2/6 = 0.183 → OK、水平力 0 なので滑動は照査不要
            Assert.Equal(EJudge.Good, cx.結果_転倒);
            Assert.Equal(EJudge.Unnecessary, cx.結果_滑動);
        }
        [Fact]
        public void 防護柵_支柱の降伏水平力()
        {
            var (prj, _, counter) = Build(ECounterType.落石防護柵土中, 10, 120, 100, 0.25, 0.1, 45);
            // Htypesteels[0] is the first default H-section. The worked Z of 134 cm³ comes from
            // that default table.
            var fence = ((ElroRex.CtFunder.ModelFunder)counter).Fence;
            var steel = prj.Htypesteels[0];
            fence.支柱部材 = steel.Name;
            fence.h2 = 1.5;
            // FyN = σy·Z / h2 = 235 N/mm² × 134 cm³ / 1.5 m = 20993.3 → 20993、Fy = FyN / 1000 = 20.993 kN
            Assert.Equal(20993, fence.FyN, 6);
            Assert.Equal(20.993, fence.Fy, 6);
        }

        [Fact]
        public void 土中基礎_設計荷重と基礎重量()
        {
            var (prj, _, counter) = Build(ECounterType.落石防護柵土中, 10, 120, 100, 0.25, 0.1, 45);
            var funder = (ElroRex.CtFunder.ModelFunder)counter;
            funder.Fence.h2 = 1.5;
            funder.BaseWidth = 0.6;
            funder.Df = 1.0;
            funder.D1 = 2.0;
            // γc is the concrete unit weight used for Wc. φs, Cs and γs are the soil angle,
            // cohesion and unit weight used for Kp1 and Zo.
            funder.γc = 24.0;
            funder.φs = 30;
            funder.Cs = 10;
            funder.γs = 18;
            // 落石エネルギー E = 165 kJ (最初のテストと同じ条件)、W = 10 kN
            Assert.Equal(165.0, funder.E, 6);
            // H0 = E / W = 16.5 m、αpg = 4·H0 + 10 = 76、Pr = W·αpg = 760 kN、Hp = Pr / 2 = 380 kN、M = Hp·h2 = 380 × 1.5 = 570 kN·m
            Assert.Equal(16.5, funder.H0, 6);
            Assert.Equal(76.0, funder.apg, 6);
            Assert.Equal(760.0, funder.Pr, 6);
            Assert.Equal(380.0, funder.Hp, 6);
            Assert.Equal(570.0, funder.M, 6);
            // 基礎重量 Wc = B·Df·D1·γc = 0.6 × 1.0 × 2.0 × 24 = 28.8 kN
            Assert.Equal(28.8, funder.Wc, 6);
            // 受働土圧係数 Kp = tan²(45° + φ/2) = tan²60° = 3.000、Zo = 2c/γ·tan(45° - φ/2) = 2 × 10 / 18 × tan30° = 0.6415 → 0.642
            Assert.Equal(3.0, funder.Kp1, 6);
            Assert.Equal(0.642, funder.Zo, 6);
            // 安全率 Fs が 1.2 未満なら基礎工は NG
            Assert.Equal(funder.Fs >= 1.2 ? EJudge.Good : EJudge.NoGood, funder.結果_基礎工の計算);
        }
        [Fact]
        public void プロジェクト_保存して開き直す()
        {
            var (prj, stone, counter) = Build(ECounterType.特殊工法, 10, 120, 100, 0.25, 0.1, 45);
            string path = Path.Combine(Path.GetTempPath(), "ElroRexTests_" + Guid.NewGuid().ToString("N") + ".dat");
            try
            {
                // SaveAs leaves the project marked unchanged, which the next assert checks.
                prj.SaveAs(path);
                Assert.False(prj.IsChanged());
                var back = new Project();
                back.Load(path);
                // Ids survive the round trip, so the stone is looked up by its original id.
                var s2 = back.Stones.GetById(stone.Id);
                Assert.NotNull(s2);
                Assert.Equal(10.0, s2.Weight, 6);
                Assert.Equal(120.0, s2.Elevation, 6);
                // The counter is found by its position in the original list, so this also checks
                // that Load keeps the counter order.
                var c2 = back.Cases[0].Counters[prj.Cases[0].Counters.IndexOf(counter)];
                Assert.Equal(ECounterType.特殊工法, c2.Type);
                // The target stone is selected again on the loaded counter before its energy is
                // read, and the test expects the selection to succeed.
                Assert.True(c2.SetTargetStone(stone.Id));
                Assert.Equal(165.0, c2.TargetEnergy.Energy, 6);
            }
            finally
            {
                if (File.Exists(path)) File.Delete(path);
            }
        }
        [Fact]
        public void 岩塊一覧表_xlsxに書いて読み戻す()
        {
            var (prj, stone, _) = Build(ECounterType.特殊工法, 10, 120, 100, 0.25, 0.1, 45);
            // A distinctive StoneNo lets the check find the stone anywhere in the sheet.
            stone.StoneNo = "R-7";
            string path = Path.Combine(Path.GetTempPath(), "ElroRexTests_" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                prj.CreateRockBook(path);
                using (var wb = new ClosedXML.Excel.XLWorkbook(path))
                {
                    var ws = wb.Worksheet("岩塊一覧表");
                    bool found = false;
                    // Every used cell is scanned because the test does not fix the cell position.
                    foreach (var cell in ws.CellsUsed())
                        if (cell.GetString() == "R-7") found = true;
                    Assert.True(found);
                }
            }
            finally
            {
                if (File.Exists(path)) File.Delete(path);
            }
        }
        [Fact]
        public void 概算工事費_xlsxに書いて読み戻す()
        {
            var (prj, _, counter) = Build(ECounterType.特殊工法, 10, 120, 100, 0.25, 0.1, 45);
            counter.CostCreate();
            counter.GetCost().InsertRow(0, new PrRow(EprRowKind.Item) { ClassName = "特殊工", Unit = "m", Number = 12, UnitPrice = 1500, Parday = 4 });
            counter.CostUpdate();
            string path = Path.Combine(Path.GetTempPath(), "ElroRexTests_" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                prj.CreateEstimateBook(path);
                using (var wb = new ClosedXML.Excel.XLWorkbook(path))
                {
                    var ws = wb.Worksheet("対策案1内訳");
                    bool name = false, price = false;
                    foreach (var cell in ws.CellsUsed())
                    {
                        if (cell.GetString() == "特殊工") name = true;
                        // The price may be written with or without a thousands separator, so both
                        // texts are accepted.
                        if (cell.GetString() == "18000" || cell.GetString() == "18,000") price = true;
                    }
                    Assert.True(name);
                    Assert.True(price);
                }
            }
            finally
            {
                if (File.Exists(path)) File.Delete(path);
            }
        }
    }
}
