/*
 * Tests output that spans a whole project. PrintBooks writes one docx per countermeasure and stone
 * under folders named after the case and the countermeasure. A case's CostCreate rebuilds the
 * estimate of a rope-cover countermeasure from its block counts. NewProject makes a project with
 * one sphere stone at 120 m, and Add attaches a countermeasure at 100 m to case 1 that lists that
 * stone.
 */
using System;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using ElroRex;
using ElroRex.CtPocket;
using ElroRex.DalviVex;
using Xunit;

namespace CalroNix.Tests
{
    public class ReportTests
    {
        // 岩塊1つを持つ新規プロジェクト（対策案1に対策工を足していく）
        private static (Project prj, Stone stone) NewProject()
        {
            var prj = new Project();
            var stone = prj.Stones.NewStone();
            stone.StoneNo = "1";
            stone.Form = EStoneForm.球体;
            stone.SizeW = 1.0;
            stone.Elevation = 120;
            prj.Stones.Add(stone);
            return (prj, stone);
        }

        private static Counter Add(Project prj, Stone stone, ECounterType type)
        {
            var counter = prj.Cases[0].Counters.AddNewCounter(type);
            counter.Elevation = 100;
            counter.StoneIds.AddId(stone.Id);
            return counter;
        }

        // 計算書ページの出力: 出力に印を付けた対策案のフォルダに、対策工ごと・岩塊ごとの計算書を書く（除去工は計算書を持たない）
        [Fact]
        public void 計算書一括出力_対策案と対策工のフォルダに岩塊毎のdocx()
        {
            var (prj, stone) = NewProject();
            var pocket = (ModelPocket)Add(prj, stone, ECounterType.ポケット式防護網);
            pocket.WiremeshName = "線径4.0mm";
            pocket.h = 3.0;
            Add(prj, stone, ECounterType.除去工);
            Case cs = prj.Cases[0];
            // Only cases with the output bit set in FlgSelect are printed. BitSet returns the
            // updated flags, which are stored back.
            cs.FlgSelect = Symerix.Number.Binary.BitSet((int)ECaseFlgBook.出力, cs.FlgSelect, true);

            string dir = Path.Combine(Path.GetTempPath(), "ReportTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var printer = new PrintBooks(prj, dir) { BookOption = prj.Setting.BookOption2 };
                // TotalNumber is 1 because the removal work adds no book, which leaves the pocket
                // net with its one stone.
                Assert.Equal(1, printer.TotalNumber);
                printer.Run();
                Assert.True(printer.IsEnd);
                Assert.Empty(printer.ErrorList);

                string[] files = Directory.GetFiles(dir, "*.docx", SearchOption.AllDirectories);
                string file = Assert.Single(files);
                // The folder names are the case memo and the type name, each prefixed with its
                // number in parentheses, and the file name adds the stone's number.
                string expected = Path.Combine(dir, "(1)" + cs.Memo, "(1)" + pocket.GetTypeName(), pocket.GetTypeName() + "_(1)1.docx");
                Assert.Equal(expected, file);
                using (var doc = WordprocessingDocument.Open(file, false))
                {
                    Assert.Contains("ポケット式落石防護網の設計計算", doc.MainDocumentPart!.Document.Body!.InnerText);
                }
            }
            finally
            {
                // The recursive delete also removes the case and countermeasure subfolders.
                Directory.Delete(dir, true);
            }
        }

        // 伏工の概算工事費は積算用設定（ブロック数）から数量を拾う: ブロックを増やすと金額が増える
        [Fact]
        public void 伏工_概算工事費はブロック数から()
        {
            var (prj, stone) = NewProject();
            var fuse = (ModelFusetsk)Add(prj, stone, ECounterType.ロープ伏工);
            fuse.EnumFuseType = EFusetskType.Rnet12;
            fuse.BlockNumberW = 2;
            fuse.BlockNumberH = 2;
            // CostCreate is called on the case and called again after BlockNumberW changes, so
            // each total reflects the current block count.
            prj.Cases[0].CostCreate();
            double total2 = fuse.GetCost().Total;

            fuse.BlockNumberW = 3;
            prj.Cases[0].CostCreate();
            double total3 = fuse.GetCost().Total;

            Assert.True(total2 > 0);
            Assert.True(total3 > total2);
            // The case price equals the total of its single costed countermeasure.
            Assert.Equal(total3, prj.Cases[0].Price(), 6);
        }
    }
}
