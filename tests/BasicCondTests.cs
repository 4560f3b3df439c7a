/*
 * Covers the project's basic conditions: stones imported from CSV, the road-surface energy worked
 * out from a stone, and a save-and-reopen of site, stone, case and counter fields. Each test
 * writes to a temporary file with a unique name and deletes it in a finally block, so tests don't
 * share or leave files behind. Stone CSV is always read through a Shift-JIS StreamReader.
 */
using System;
using System.IO;
using System.Text;
using ElroRex;
using Xunit;

namespace CalroNix.Tests
{
    // 基本条件（現場設定・岩塊入力とその読込・道路面落石エネルギー）と対策案の作業メモ
    public class BasicCondTests
    {
        /// <summary>
        /// .NET Core has no built-in Shift-JIS encoding, so it is taken straight from
        /// CodePagesEncodingProvider's instance rather than through Encoding.GetEncoding.
        /// </summary>
        static readonly Encoding ShiftJis = System.Text.CodePagesEncodingProvider.Instance.GetEncoding("shift-jis");

        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each call yields a fresh name in
        /// the temp folder.
        /// </summary>
        static string TempPath(string ext) => Path.Combine(Path.GetTempPath(), "BasicCondTests_" + Guid.NewGuid().ToString("N") + ext);

        // 岩塊入力の「CSVファイルから」: Excel の書式サンプルは FmStoneImport が先頭シートを csv に書き出し、PgStone が読み込む
        [Fact]
        public void 岩塊_書式サンプルのExcelを読込み道路面落石エネルギーが求まる()
        {
            // The sample workbook is looked up in Resource next to the test assembly, so it must
            // be copied to the build output.
            string xlsx = Path.Combine(Path.GetDirectoryName(typeof(BasicCondTests).Assembly.Location)!, "Resource", "岩塊入力書式サンプル.xlsx");
            string csv = TempPath(".csv");
            try
            {
                // The workbook is disposed before the CSV is opened by the StreamReader below.
                using (var book = new SeltaTro.Document(xlsx)) { book.SaveCsvCamma(csv); }
                var prj = new Project();
                using (var sr = new StreamReader(csv, ShiftJis)) { prj.Stones.ImportNew(sr); }
                Assert.Empty(prj.Stones.ImportError);
                Assert.Equal(2, prj.Stones.Count);
                Stone s1 = prj.Stones[0], s2 = prj.Stones[1];
                Assert.Equal(("1", EStonePosture.浮石, 3, EStoneForm.直方体), (s1.StoneNo, s1.Posture, s1.Stability, s1.Form));
                Assert.Equal(0.48, s1.Volume, 6);
                Assert.Equal(EStoneForm.球体, s2.Form);
                Assert.Equal(EStoneEnergyInputMethod.角度, s2.RoadInputMethod);
                // 落下高 120-100 = 20 m、水平距離 20 m で θ = 45°: E = (1+0.1)(1-0.25/tan45°)·W·H = 0.825 × 12 kN × 20 m
                prj.Stones.Mu = 0.25;
                // Mu and Beta are set on the stone collection rather than on the stone, and
                // RoadEnergy takes that collection as its argument.
                prj.Stones.Beta = 0.1;
                Assert.Equal(20.0, s1.RoadH, 6);
                Assert.Equal(45.0, s1.RoadTheta, 6);
                Assert.Equal(12.0, s1.Weight, 6);
                Assert.Equal(198.0, s1.RoadEnergy(prj.Stones), 6);
            }
            finally
            {
                if (File.Exists(csv)) File.Delete(csv);
            }
        }

        // 読めない行は読み込まず、行番号付きのエラーに残す
        [Fact]
        public void 岩塊CSV_読めない行はエラーとして残し他の行を読む()
        {
            string csv = TempPath(".csv");
            try
            {
                File.WriteAllLines(csv, new[] { ",,,,幅", "岩塊番号,形態", "A,浮石,2,球体,1.00", "B,転石,1,球体,abc" }, ShiftJis);
                var prj = new Project();
                using (var sr = new StreamReader(csv, ShiftJis)) { prj.Stones.ImportAdd(sr); }
                // One stone kept shows that a bad row is skipped while the rest of the file is
                // still read.
                Assert.Single(prj.Stones);
                Assert.Equal("A", prj.Stones[0].StoneNo);
                Assert.Single(prj.Stones.ImportError);
                Assert.StartsWith("4行目", prj.Stones.ImportError[0]);
            }
            finally
            {
                if (File.Exists(csv)) File.Delete(csv);
            }
        }

        // 現場情報・道路面落石エネルギーの算出条件・対策案名・作業メモは保存したファイルから同じ値で開く
        [Fact]
        public void 現場情報と算出条件と作業メモ_保存して開き直す()
        {
            var prj = new Project();
            prj.Site.Title1 = "業務A";
            prj.Site.Person = "会社B";
            prj.Site.Memo.Text = "現場メモ";
            // NewStone only creates the stone; it joins the project through Add on the line after
            // the next.
            var stone = prj.Stones.NewStone();
            stone.RoadElevation = 90;
            prj.Stones.Add(stone);
            prj.Stones.Mu = 0.3;
            prj.Stones.H40mLimit = false;
            prj.Stones.FlgEnergyResuctionByCollidion = true;
            // A new Project already holds at least two cases, as indexing Cases[1] here requires.
            prj.Cases[1].Memo = "案2";
            prj.Cases[0].WorkNotes = "案メモ";
            var counter = prj.Cases[0].Counters.AddNewCounter(ECounterType.ポケット式防護網);
            counter.WorkNotes = "対策工メモ";
            counter.Comment = "東工区";
            string path = TempPath(".rp1");
            try
            {
                prj.SaveAs(path);
                var back = new Project();
                back.Load(path);
                Assert.Equal(("業務A", "会社B", "現場メモ"), (back.Site.Title1, back.Site.Person, back.Site.Memo.Text));
                Assert.Equal(90.0, back.Stones[0].RoadElevation, 6);
                Assert.Equal((0.3, false, true), (back.Stones.Mu, back.Stones.H40mLimit, back.Stones.FlgEnergyResuctionByCollidion));
                Assert.Equal(("案2", "案メモ"), (back.Cases[1].Memo, back.Cases[0].WorkNotes));
                // The added counter is read as the last entry, so the check doesn't depend on how
                // many counters the case held before it.
                var c2 = back.Cases[0].Counters[back.Cases[0].Counters.Count - 1];
                Assert.Equal((ECounterType.ポケット式防護網, "対策工メモ", "東工区"), (c2.Type, c2.WorkNotes, c2.Comment));
            }
            finally
            {
                if (File.Exists(path)) File.Delete(path);
            }
        }
    }
}
