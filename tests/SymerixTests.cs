/*
 * Tests the general helpers the application builds on: VmD normalization and text conversion,
 * ValueD.Fraction rounding modes, the SVG and HTML writers, the main screen's Flow and Stage
 * controls with mouse input and drawing, and the selection chart drawn through DeviceSVG. The
 * output tests write into the temp folder, under GUID names or inside a TempDir, and read the
 * result back as text.
 */
using System;
using System.IO;
using System.Linq;
using Symerix;
using Symerix.App;
using Symerix.Draw;
using Xunit;

namespace CalroNix.Tests
{
    public class SymerixTests
    {
        // 入力値の正規化: 範囲外は OVER, 範囲内は端数処理
        [Fact]
        public void VmD_NormalizesOutOfRangeAndAppliesFraction()
        {
            // The last two arguments give the range 0 to 10 that sends 12.0 and -0.5 to OVER.
            // EFrac.Round with one digit turns 3.14159 into 3.1.
            var vm = new VmD(1.0, 1, EFrac.Round, 0.0, 10.0);
            Assert.Equal(VmD.OVER, vm.Normalize(12.0));
            Assert.Equal(VmD.OVER, vm.Normalize(-0.5));
            Assert.Equal(3.1, vm.Normalize(3.14159), 10);
            // NaN gives NULL rather than OVER, and text that does not parse also gives a null
            // value.
            Assert.Equal(VmD.NULL, vm.Normalize(double.NaN));
            Assert.Equal("3.1", vm.ToText(3.14159));
            Assert.True(VmD.IsNull(vm.FromTextBox("abc")));
        }

        // 端数処理の各モード
        [Theory]
        [InlineData(1.25, EFrac.Round, 1, 1.3)]
        [InlineData(-1.25, EFrac.Round, 1, -1.3)]
        [InlineData(1.21, EFrac.Ceiling, 1, 1.3)]
        [InlineData(1.29, EFrac.Floor, 1, 1.2)]
        [InlineData(-1.21, EFrac.Iviup, 1, -1.3)]
        [InlineData(1.234, EFrac.None, 1, 1.234)]
        [InlineData(1234.0, EFrac.Ceiling, -2, 1300.0)]
        public void ValueD_FractionModes(double value, EFrac frac, int under, double expected)
        {
            // under is the decimal place that is kept. 1 keeps tenths, so Round takes -1.25 to
            // -1.3 away from zero and Iviup takes -1.21 to -1.3. -2 works on hundreds, so Ceiling
            // lifts 1234 to 1300.
            Assert.Equal(expected, ValueD.Fraction(value, frac, under), 10);
        }

        // 図を SVG の文字列に書き出す
        [Fact]
        public void CanvasSvg_WritesDrawingAsSvgText()
        {
            // The 200-wide canvas appears in the SVG root as width="200".
            var cvs = new CanvasSvg(200, 100);
            cvs.BeginDraw();
            cvs.Line(0, 0, 50, 50);
            cvs.Rectangle(10, 10, 30, 20);
            cvs.Mark(60, 60, 3, Emark.Slash);
            cvs.Text(20, 20, "落石");
            cvs.EndDraw();

            var path = Path.Combine(Path.GetTempPath(), "symerix_test_" + Guid.NewGuid().ToString("N") + ".svg");
            try
            {
                cvs.Save(path);
                var svg = File.ReadAllText(path);
                Assert.Contains("<svg", svg);
                Assert.Contains("width=\"200\"", svg);
                Assert.Contains("<line", svg);
                Assert.Contains("<rect", svg);
                Assert.Contains("落石", svg);
                // TrimEnd allows a trailing newline after the closing tag.
                Assert.EndsWith("</svg>", svg.TrimEnd());
            }
            finally { File.Delete(path); }
        }

        // HTML 文書 (ヘルプ・計算書画面) の書き出し
        [Fact]
        public void HtmlDocument_WritesIndexPage()
        {
            using (var td = new TempDir(EtempLocate.Ram))
            {
                // Pages live in a folder named work under the temp path. The page indexed as index
                // is written as index.html.
                var doc = new Symerix.Html.Document("work", td.Path);
                var page = doc["index"];
                page.AddH(4, "アンカーボルト 引抜検討");
                page.P = "アンカーは極力せん断力で抵抗するようにするのがよい。";
                page.AddFormula("Ｅ ＝ (1＋β) @bracket{1－@frac{μ}{tanθ}} ｍ・ｇ・Ｈ");
                Assert.True(doc.Save());
                // The formula is written as an SVG image in ImageDirPath, and Single requires
                // exactly one image file.
                var img = Directory.GetFiles(doc.ImageDirPath, "*.svg").Single();
                Assert.Contains("<svg", File.ReadAllText(img));
                var html = File.ReadAllText(Path.Combine(td.Path, "work", "index.html"));
                Assert.Contains("<h4", html);
                Assert.Contains("アンカーボルト 引抜検討", html);
                Assert.Contains("せん断力", html);
            }
        }

        // 主画面の作業の流れ (Flow/Stage): 段階の見出しを押すと段階番号が知らされ、GDI+ に描ける
        [Fact]
        public void UiFlow_StageClickedAndDrawnWithCanvasWfm()
        {
            var flow = new Symerix.Ui.Flow { Width = 170, Height = 400 };
            flow.SetAppearance(new Symerix.Ui.AppearanceFlow());
            var survey = new Symerix.Ui.Stage(0) { Text = "現地調査" };
            var design = new Symerix.Ui.Stage(1) { Text = "対策工設計" };
            foreach (var st in new[] { survey, design }) { st.SetAppearance(new Symerix.Ui.AppearanceStage()); flow.ChildAddStage(st); }
            design.ChildAddCommand(new Symerix.Ui.Command(7) { Text = "防護柵" });
            // InitSelect selects the first stage, id 0.
            flow.InitSelect();
            Assert.Equal(0, flow.SelectedStageId);

            int clicked = -1;
            design.DelegateEventClicked += (s, e) => clicked = e.StageId;
            // y is the vertical middle of the design stage's title bar in flow coordinates, so a
            // press and release there counts as a click on that stage.
            double y = flow.StageArea.Top + design.Top + design.TitleBar.Height / 2;
            flow.MouseDown(10, y);
            flow.MouseUp();
            Assert.Equal(1, clicked);

            flow.OpenStage(1);
            Assert.Equal(1, flow.SelectedStageId);
            // Opening stage 1 also selects its only command, id 7.
            Assert.Equal(7, flow.SelectedCommandId);

            using (var cvs = new CanvasWfm(flow.Width, flow.Height) { Resource = Symerix.Ui.Flow.CreateResource() })
            {
                cvs.BeginDraw();
                flow.Draw(cvs);
                cvs.EndDraw();
                // The drawn image width matches the flow width of 170.
                Assert.Equal(170, cvs.GetImage().Width);
            }
        }

        // 落石対策工選定図 (Miterio) を DeviceSVG で描く
        [Fact]
        public void Miterio_SelectionChartDrawnThroughDeviceSvg()
        {
            var charts = new Miterio.RfChartAry();
            charts.Resource = Miterio.Draw.ResourceInfo.CreateDefault();
            charts.SetDefault();
            var chart = charts[0];
            // Preset with the 伏工 pattern marks the flows that belong to it, such as ロープ伏せ工, as
            // selected.
            charts.Preset(chart, Miterio.PresetPattern.伏工);
            Assert.True(chart.SearchFlowByText("ロープ伏せ工").Selected);

            var path = Path.Combine(Path.GetTempPath(), "miterio_test_" + Guid.NewGuid().ToString("N") + ".svg");
            try
            {
                using (var device = new Miterio.Draw.DeviceSVG())
                {
                    // The test expects BeginDraw to succeed at the chart's size before the chart
                    // draws itself onto the device.
                    Assert.True(device.BeginDraw(charts.Resource, path, (float)chart.Size.Width, (float)chart.Size.Height));
                    chart.Draw(device, null);
                    device.EndDraw();
                }
                var svg = File.ReadAllText(path);
                Assert.StartsWith("<?xml", svg);
                Assert.Contains("<rect", svg);
                Assert.Contains("<polyline", svg);
                Assert.Contains("伏", svg);
                Assert.EndsWith("</svg>", svg.TrimEnd());
            }
            finally { File.Delete(path); }
        }
    }
}
