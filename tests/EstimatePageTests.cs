/*
 * Checks that a cover countermeasure's estimate starts at zero and, once a construction length is
 * set and CostUpdate runs, takes the wire-mesh quantity from Hl × length.
 */
using ElroRex;
using ElroRex.CtCover;
using Xunit;

namespace CalroNix.Tests
{
    public class EstimatePageTests
    {
        // 覆式の概算工事費（PgEstimate）: 施工延長を入れて再計算すると、金網の数量 = 法長Hl × 施工延長、金額 = 数量 × 単価
        [Fact]
        public void 覆式_施工延長から金網の数量と金額()
        {
            var prj = new Project();
            var cover = (ModelCover)prj.Cases[0].Counters.AddNewCounter(ECounterType.覆式落石防護網工);
            cover.Hl = 20.0;
            cover.WiremeshName = "線径3.2mm";
            cover.CostCreate();
            var cost = cover.GetCost();
            Assert.Equal(0.0, cost.Total);
            cost.Length = 40;
            cover.CostUpdate();
            // 20.0 m × 40 = 800.
            Assert.Equal(800.0, cost.Number(0), 6);
            // The unit price comes from the default table for 線径3.2mm, so only its sign is
            // checked.
            Assert.True(cost.UnitPrice(0) > 0);
            Assert.Equal(800.0 * cost.UnitPrice(0), cost.Price(0), 6);
            Assert.Equal(cost.Price(0), cost.Total, 6);
        }
    }
}
