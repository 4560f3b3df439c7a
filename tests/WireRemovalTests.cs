/*
 * Builds a project with one stone given by weight and adds a counter of the requested type that
 * targets that stone. Each test changes design values, checks the values derived from them, then
 * saves the project to a temporary file, loads it into a new Project and checks that the inputs
 * came back.
 */
using System;
using System.IO;
using ElroRex;
using ElroRex.CtRemoval;
using ElroRex.CtWireR;
using ElroRex.Model;
using Xunit;

namespace CalroNix.Tests
{
    /// <summary>ワイヤロープ掛工(ロックボルト)の設計条件と除去工の仮設費（保存して開き直す）</summary>
    public class WireRemovalTests
    {
        /// <summary>
        /// The stone is added to the project before its id goes to the counter, and StoneUpdate and
        /// SetTargetStone follow, because the tests then look up per-stone data by that id.
        /// </summary>
        private static (Project prj, Stone stone, Counter counter) Build(ECounterType type)
        {
            var prj = new Project();
            var stone = prj.Stones.NewStone();
            stone.StoneNo = "1";
            stone.Form = EStoneForm.重量入力;
            stone.Weight_i = 100;
            stone.Elevation = 120;
            stone.BottomSlope = 20;
            prj.Stones.Add(stone);
            var counter = prj.Cases[0].Counters.AddNewCounter(type);
            counter.StoneIds.AddId(stone.Id);
            counter.StoneUpdate();
            counter.SetTargetStone(stone.Id);
            return (prj, stone, counter);
        }

        private static Project SaveAndLoad(Project prj)
        {
            // A Guid in "N" format makes the file name unique, so concurrent runs don't share a
            // file.
            string path = Path.Combine(Path.GetTempPath(), "WireRemovalTests_" + Guid.NewGuid().ToString("N") + ".dat");
            try
            {
                prj.SaveAs(path);
                var back = new Project();
                back.Load(path);
                return back;
            }
            finally
            {
                // The file is deleted even when SaveAs or Load throws, and the loaded project is
                // still used after the file is gone.
                if (File.Exists(path)) File.Delete(path);
            }
        }

        [Fact]
        public void ロックボルト掛工_設計条件が張力と許容張力に効き保存される()
        {
            var (prj, stone, counter) = Build(ECounterType.掛工ボルト);
            var wire = (ModelWireR)counter;
            var one = wire.OneWires.GetByStoneId(stone.Id);
            one.WireropeName = prj.Wireropes[0].Name;
            one.WireropeNumber = 2;
            // 許容張力 Ta = Tb / Fs
            wire.WireropeFs = 3.0;
            // Tlimit is expected to be breaking load / Fs truncated down to 0.1. For example, a
            // load of 100 gives 33.333…, which times 10 is 333.33, floors to 333 and ends as 33.3.
            Assert.Equal(Math.Floor(prj.Wireropes[0].BreakingLoad / 3.0 * 10) / 10, one.Tlimit, 6);
            // ボルトの引張力: ロープ張力を用いる / 用いなければ Psd / (2n)
            wire.Flg引抜力を張力とする = true;
            Assert.Equal(one.T, one.TR, 6);
            wire.Flg引抜力を張力とする = false;
            // With the flag off, TR is compared with Psd / 4, which is Psd / (2n) for the two
            // ropes set above, to one decimal place.
            Assert.Equal(Math.Floor(one.Psd / 4 * 10) / 10, one.TR, 1);
            wire.RebarName = "SD295A";
            wire.SigmaCk = 27;

            // The counter is found in the loaded project by its index in the original case's list,
            // since loading creates new objects.
            var back = (ModelWireR)SaveAndLoad(prj).Cases[0].Counters[prj.Cases[0].Counters.IndexOf(counter)];
            Assert.Equal(3.0, back.WireropeFs, 6);
            Assert.False(back.Flg引抜力を張力とする);
            Assert.Equal("SD295A", back.RebarName);
            Assert.Equal(27.0, back.SigmaCk, 6);
        }

        [Fact]
        public void 除去工_仮設費は直接入力が計算値に代わり保存される()
        {
            var (prj, stone, counter) = Build(ECounterType.除去工);
            var removal = (ModelRemoval)counter;
            var temp = removal.Temporaty;
            double price = temp.UnitPrice(EtempItem.土砂等運搬);
            temp.Number_i[(int)EtempItem.土砂等運搬] = 2.0;
            // A value written to Number_i at the item's enum index replaces the computed quantity,
            // and Price is that quantity times the unit price (2 × 500 gives 1000).
            Assert.Equal(2.0, temp.Number(EtempItem.土砂等運搬), 6);
            Assert.Equal(2.0 * price, temp.Price(EtempItem.土砂等運搬), 6);
            // モノレール運搬は体積 × 2.6 t (直接入力なし)
            Assert.True(Symerix.VmD.IsNull(temp.Number_i[(int)EtempItem.モノレール運搬]));

            var back = (ModelRemoval)SaveAndLoad(prj).Cases[0].Counters[prj.Cases[0].Counters.IndexOf(counter)];
            Assert.Equal(2.0, back.Temporaty.Number_i[(int)EtempItem.土砂等運搬], 6);
            // An item that was never entered directly stays null after loading.
            Assert.True(Symerix.VmD.IsNull(back.Temporaty.Number_i[(int)EtempItem.現場内小運搬]));
        }
    }
}
