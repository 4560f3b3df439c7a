using System;
using ElroRex;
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
    }
}
