/*
 * Checks the parts and unit-price files that the main menu's parts and price commands save and
 * load through Project. Tables are compared as Base64 strings of their ExportBin output, so two
 * projects match when every table writes the same bytes. Separate tests cover the parts export and
 * import, including a rejected non-parts file and a reset to defaults; the unit-price binary and
 * CSV round trips; and merging one edited price line into the default list.
 */
using System;
using System.IO;
using ElroRex;
using ElroRex.Estimate;
using ElroRex.Parts;
using Xunit;

namespace CalroNix.Tests
{
    // 部材・単価メニュー（FmMain の 部材/単価 メニューが呼ぶ Project の保存・読込）
    public class PartsPriceTests
    {
        /// <summary>
        /// Runs an exporter into a memory stream and returns the bytes as Base64, so a whole table
        /// can be compared with one string equality.
        /// </summary>
        private static string Bin(Action<BinaryWriter> export)
        {
            var ms = new MemoryStream();
            // Disposing the writer flushes it before ToArray reads the buffer, and
            // MemoryStream.ToArray still works after the stream is closed.
            using (var bw = new BinaryWriter(ms)) export(bw);
            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>
        /// Exports every parts table in a fixed order, so the string changes if any single table
        /// differs.
        /// </summary>
        private static string PartsOf(Project p) => Bin(bw =>
        {
            p.AnchorRock.ExportBin(bw); p.AnchorSand.ExportBin(bw); p.Htypesteels.ExportBin(bw); p.Concretes.ExportBin(bw);
            p.Wireropes.ExportBin(bw); p.WiremeshCover.ExportBin(bw); p.WiremeshPocket.ExportBin(bw);
            p.Rebars.ExportBin(bw); p.RebarDes.ExportBin(bw); p.Taupaes.ExportBin(bw);
        });

        [Fact]
        public void 部材_ファイルへ保存して読込()
        {
            var prj = new Project();
            // One value is changed in each of several tables, so the import has something
            // non-default to carry over.
            prj.AnchorRock[0].根入れ長 = 950;
            prj.AnchorSand.Add(new Anchor(EanchorKind.土中用) { Name = "追加アンカー", 標準耐力 = 42.5 });
            prj.Htypesteels.E_d = 2.05;
            prj.Concretes.GammaC = 23.5;
            string path = Path.Combine(Path.GetTempPath(), "PartsPriceTests_" + Guid.NewGuid().ToString("N"));
            try
            {
                prj.ExportParts(path + ".rpp1");
                File.WriteAllText(path + ".txt", "not parts");
                var back = new Project();
                // This snapshot of a fresh project's defaults is taken before any import is tried.
                string defaults = PartsOf(back);
                // 部材ファイルでないものは読まず、部材は元のまま
                Assert.ThrowsAny<Exception>(() => back.ImportParts(path + ".txt"));
                // The parts string still equals the defaults, so the failed import left nothing
                // partly applied.
                Assert.Equal(defaults, PartsOf(back));
                back.ImportParts(path + ".rpp1");
                Assert.Equal(PartsOf(prj), PartsOf(back));
                // 部材を初期値に戻す
                back.SetDefaultAllParts();
                Assert.Equal(defaults, PartsOf(back));
            }
            finally
            {
                foreach (var f in new[] { path + ".rpp1", path + ".txt" }) if (File.Exists(f)) File.Delete(f);
            }
        }

        [Fact]
        public void 単価_ファイル保存とCSVエクスポートを読み戻す()
        {
            var prj = new Project();
            // The first item's price is changed so that the round trip carries a non-default
            // value.
            prj.UnitTable[0][0][0].UnitPrice = 65000;
            prj.UserPriceList.Add(new UserRow { ClassName = "工種", TypeName = "種別", ItemName = "規格", Unit = "m", UnitPrice = 1234, Parday = 5.5, Comment = "備考" });
            string path = Path.Combine(Path.GetTempPath(), "PartsPriceTests_" + Guid.NewGuid().ToString("N"));
            try
            {
                prj.ExportUnit(path + ".rpu1");
                prj.ExportUnitCsv(path + ".csv");
                var back = new Project();
                back.ImportUnit(path + ".rpu1");
                Assert.Equal(Bin(prj.UnitTable.ExportBin), Bin(back.UnitTable.ExportBin));
                Assert.Equal(Bin(prj.UserPriceList.ExportBin), Bin(back.UserPriceList.ExportBin));
                var csv = new Project();
                csv.ImportUnitCsv(path + ".csv");
                // The CSV import is compared on UnitTable only; the user price list is checked
                // only through the binary file.
                Assert.Equal(Bin(prj.UnitTable.ExportBin), Bin(csv.UnitTable.ExportBin));
            }
            finally
            {
                foreach (var f in new[] { path + ".rpu1", path + ".csv" }) if (File.Exists(f)) File.Delete(f);
            }
        }

        [Fact]
        public void 単価編集_既存明細の単価と施工量を更新()
        {
            // FmUnit の「追加」: FmPriceInput の値を1行にして Integrate する
            var table = new UnitPriceList();
            // SetDefault fills the table first, so Integrate meets an item that already exists.
            table.SetDefault();
            var m = new UnitPriceList();
            // This tab-separated line holds class, type, item, unit, condition, unit price and
            // daily output, matching the fields read back below.
            m.ImportLine("基礎工\t重力式擁壁\t重力式擁壁\tm3\t2m以上5m以下\t65000\t7.0");
            table.Integrate(m);
            var item = table.GetType("基礎工", "重力式擁壁").GetItemWithCond("重力式擁壁", "2m以上5m以下");
            Assert.Equal(65000.0, item.UnitPrice);
            Assert.Equal(7.0, item.Parday);
            // Count staying at 2 shows that the line updated the existing item instead of adding
            // another one.
            Assert.Equal(2, table.GetType("基礎工", "重力式擁壁").Count);
        }
    }
}
