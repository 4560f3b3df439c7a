/*
 * Opens a page for every command through a small executable compiled at test time from CheckSource
 * into the test output folder, run under mono. Each argument carries a counter type and its
 * command numbers. The child prints one OK or FAIL line per check, and the test compares the count
 * of OK lines with the commands listed. Before any of that, the command lists are checked against
 * ECommand, so the lists can't miss a command the enum has.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using ElroRex;
using Microsoft.CSharp;
using Xunit;

namespace CalroNix.Tests;

/// <summary>
/// 落石PRO (007_CalroNix): 主画面 FmMain を開き、新規プロジェクトで PageManager から全コマンドのページを開く（Xvfb 上で実行）。
/// Mono の Application.StartupPath はプロセスの起動ファイルの場所なので、FmMain はテスト出力（icons, Resource のある所）に
/// 置いた小さな実行ファイルの中で動かす。
/// </summary>
public class CalroNixTests
{
    /// <summary>対策工毎のコマンド（FsFlow.UpdateCounter が対策工毎に表示するもの）</summary>
    static readonly (ECounterType type, ECommand[] commands)[] CounterCommands =
    {
        (ECounterType.除去工, new[] { ECommand.除去工_除去設定, ECommand.除去工_仮設運搬処分, ECommand.除去工_概算工事費合計, ECommand.除去工_概算工事費岩塊 }),
        (ECounterType.掛工ボルト, new[] { ECommand.ワイヤ_共通設計条件, ECommand.ワイヤ_ロープ計算, ECommand.ワイヤ_ボルト計算, ECommand.ワイヤ_概算工事費 }),
        (ECounterType.掛工アンカ, new[] { ECommand.ワイヤアンカ_ロープ計算, ECommand.ワイヤアンカ_アンカ破断, ECommand.ワイヤアンカ_アンカ引抜, ECommand.ワイヤアンカ_概算工事合計, ECommand.ワイヤアンカ_概算工事岩塊 }),
        (ECounterType.覆式落石防護網工, new[] { ECommand.覆式_重量配置, ECommand.覆式_設計条件, ECommand.覆式_アンカー破断, ECommand.覆式_アンカー引抜, ECommand.覆式_概算工事費 }),
        (ECounterType.ポケット式防護網, new[] { ECommand.ポケット_エネルギー, ECommand.ポケット_施設諸元, ECommand.ポケット_吸収エネルギー, ECommand.ポケット_アンカー破断, ECommand.ポケット_アンカー引抜, ECommand.ポケット_概算工事費 }),
        (ECounterType.落石防護擁壁, new[] { ECommand.防護擁壁_エネルギー, ECommand.防護擁壁_安定計算, ECommand.防護擁壁_落石衝突, ECommand.防護擁壁_概算工事費 }),
        (ECounterType.落石防護柵擁壁, new[] { ECommand.防護柵擁壁_エネルギー, ECommand.防護柵擁壁_防護柵, ECommand.防護柵擁壁_吸収エネルギー, ECommand.防護柵擁壁_安定計算, ECommand.防護柵擁壁_落石衝突, ECommand.防護柵擁壁_概算工事費 }),
        (ECounterType.落石防護柵土中, new[] { ECommand.土中_エネルギー, ECommand.土中_防護柵諸元, ECommand.土中_吸収エネルギー, ECommand.土中_基礎検討, ECommand.土中_概算工事費 }),
        (ECounterType.ロープ伏工, new[] { ECommand.伏工_工法型式選択, ECommand.伏工_積算用設定, ECommand.伏工_概算工事費 }),
        (ECounterType.特殊工法, new[] { ECommand.特殊_エネルギー, ECommand.特殊_吸収エネルギー, ECommand.特殊_概算工事費 }),
    };

    /// <summary>対策工に依らないコマンド（岩塊一覧表はページを持たずファイル出力する）</summary>
    static readonly ECommand[] ProjectCommands =
    {
        ECommand.ファイル, ECommand.現場設定, ECommand.岩塊入力, ECommand.落石エネルギ, ECommand.はじめに,
        ECommand.対策工一覧, ECommand.作業メモ, ECommand.対策工選定_道路面落石エネルギー, ECommand.対策工選定_概算工事費,
        ECommand.検討結果一覧, ECommand.計算書, ECommand.概算工事費, ECommand.落石対策工選定図, ECommand.標準図,
    };

    /// <summary>
    /// 引数 "0:c,c,..." （0 は対策工なし）毎に、その対策工を追加・選択してコマンドのページを開き、表示し、UiToData する。
    /// 失敗したコマンドを "FAIL ..." として書き、失敗があれば終了コード 1。
    /// </summary>
    const string CheckSource = @"
using System;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
static class PageCheck {
  [STAThread] static int Main(string[] args) {
    int fails = 0;
    try {
      var frm = new CalroNix.Forms.FmMain();
      frm.Show();
      Application.DoEvents();
      frm.ApiNewProject();
      var dock = frm.Controls.OfType<DockPanel>().Single();
      var pman = new CalroNix.PageManager(frm.Project, frm);
      var counters = frm.Project.Cases.ActiveCase.Counters;
      // 現場設定の表: プロジェクトの値が表に出て、表で書き換えた値がプロジェクトに戻る
      frm.Project.Site.Title1 = ""題名A"";
      var site = (CalroNix.Pages.PgSite)pman.OpenPage(CalroNix.ECommand.現場設定);
      site.Show(dock, DockState.Document);
      var sheet = site.SpreadS.ActiveSheet;
      var cell = Enumerable.Range(0, sheet.RowCount).SelectMany(r => Enumerable.Range(0, sheet.ColumnCount).Select(c => sheet.Cells[r, c])).First(x => (x.Value as string) == ""題名A"");
      cell.Value = ""題名B"";
      pman.UiToData();
      if (frm.Project.Site.Title1 == ""題名B"") Console.WriteLine(""OK site""); else { Console.WriteLine(""FAIL site "" + frm.Project.Site.Title1); fails++; }
      foreach (var arg in args) {
        var parts = arg.Split(':');
        int type = int.Parse(parts[0]);
        if (type != 0) {
          counters.AddNewCounter((ElroRex.ECounterType)type);
          counters.SelectedIndex = counters.Count - 1;
          pman.CounterSelectionChanged();
          pman.SkipNextUiToData();
        }
        foreach (var c in parts[1].Split(',')) {
          var cmd = (CalroNix.ECommand)int.Parse(c);
          try {
            var page = pman.OpenPage(cmd);
            if (page == null) { Console.WriteLine(""FAIL "" + (int)cmd + "" no page""); fails++; continue; }
            page.Show(dock, DockState.Document);
            Application.DoEvents();
            pman.UiToData();
            Console.WriteLine(""OK "" + (int)cmd + "" "" + page.GetType().Name);
          } catch (Exception ex) { Console.WriteLine(""FAIL "" + (int)cmd + "" "" + ex); fails++; }
        }
      }
    } catch (Exception ex) { Console.WriteLine(""FAIL start "" + ex); fails++; }
    return fails == 0 ? 0 : 1;
  }
}";

    [Fact]
    public void MainWindowOpensEveryCommandsPageOnNewProject()
    {
        // 全コマンド（その他と岩塊一覧表を除く）を一度ずつ開く
        var all = Enum.GetValues(typeof(ECommand)).Cast<ECommand>().Where(c => c != ECommand.その他 && c != ECommand.岩塊一覧表);
        // Except looks one way only: each enum value other than the two excluded ones must appear
        // in a list.
        var listed = ProjectCommands.Concat(CounterCommands.SelectMany(x => x.commands)).ToList();
        Assert.Empty(all.Except(listed));

        string dir = Path.GetDirectoryName(typeof(CalroNixTests).Assembly.Location)!;
        string exe = Path.Combine(dir, "CalroNixPageCheck.exe");
        // The check program uses the form, project, docking and spread types directly, so each
        // assembly is referenced by its full path in the output folder.
        var refs = new[] { "System.dll", "System.Core.dll", "System.Windows.Forms.dll", "System.Drawing.dll",
            Path.Combine(dir, "CalroNix.exe"), Path.Combine(dir, "ElroRex.dll"), Path.Combine(dir, "WeifenLuo.WinFormsUI.Docking.dll"), Path.Combine(dir, "FarPoint.Win.Spread.dll") };
        // CodeDom compiles at run time. GenerateExecutable gives an .exe whose entry point is
        // PageCheck.Main.
        var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(refs, exe) { GenerateExecutable = true }, CheckSource);
        // Compiler errors are joined into the assertion message, so a broken CheckSource shows
        // why.
        Assert.False(compiled.Errors.HasErrors, string.Join("\n", compiled.Errors.Cast<CompilerError>()));

        // Type 0 adds no counter, so the project-level commands run on the new project as it is.
        // Each argument has the form "type:cmd,cmd,...", using the enum values as integers.
        var args = new List<string> { "0:" + string.Join(",", ProjectCommands.Select(c => (int)c)) };
        args.AddRange(CounterCommands.Select(x => (int)x.type + ":" + string.Join(",", x.commands.Select(c => (int)c))));
        // The executable path is quoted because the output folder may contain spaces. The
        // arguments hold only digits, colons and commas.
        var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
        {
            UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = dir,
        };
        using var proc = Process.Start(psi)!;
        // Standard output is read to the end before WaitForExit, so the child can't block on a
        // full pipe while the test waits for it.
        string output = proc.StandardOutput.ReadToEnd();
        proc.WaitForExit();

        Assert.True(proc.ExitCode == 0, output);
        // One OK line per listed command, plus the "OK site" line from the site-table round trip
        // that CheckSource runs first.
        Assert.Equal(listed.Count + 1, output.Split('\n').Count(l => l.StartsWith("OK ")));
    }
}
