/*
 * Tests two input dialogs whose form types are found by name in the assembly that holds
 * PageManager and created through reflection. Each test then reads the form's non-public spread
 * sheet field to check cell focus or cell text.
 */
using System;
using System.Reflection;
using ElroRex;
using FarPoint.Win.Spread;
using Xunit;

namespace CalroNix.Tests;

/// <summary>
/// 防護擁壁・防護柵の入力ダイアログ（Xvfb 上で実行。フォームの型はこのプロジェクトから直接は参照しない）
/// </summary>
public class WallFenceTests
{
    /// <summary>
    /// Instance, public and non-public flags let reflection reach private members such as the sheet
    /// field and DataToUi.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// The full type name is "CalroNix.Forms." plus the name, and args go to the constructor, so a
    /// wrong name or a constructor mismatch throws.
    /// </summary>
    static object NewForm(string name, params object[] args) =>
        Activator.CreateInstance(typeof(CalroNix.PageManager).Assembly.GetType("CalroNix.Forms." + name)!, args)!;

    static SheetView Sheet(object form) =>
        (SheetView)form.GetType().GetField("fpSpread_Sheet1", Any)!.GetValue(form)!;

    [Fact]
    public void 土の単位体積重量_選択中以外の値も選べる()
    {
        var f = NewForm("FmGammaS");
        f.GetType().GetMethod("UpdateForm")!.Invoke(f, null);
        // 選択中 (砂および砂礫・緩い) 以外の値セルもフォーカスでき、クリックやカーソルで選び直せる
        Assert.True(Sheet(f).Cells[1, 3].CanFocus);
        Assert.True(Sheet(f).Cells[5, 2].CanFocus);
    }

    [Fact]
    public void 支持力係数表_tanθは0から1_2まで()
    {
        var prj = new Project();
        var wall = ((ElroRex.CtPwall.ModelPwall)prj.Cases[0].Counters.AddNewCounter(ECounterType.落石防護擁壁)).Wall;
        wall.φu = 35;
        var f = NewForm("FmNcNqNr", wall);
        f.GetType().GetMethod("DataToUi", Any)!.Invoke(f, null);
        // The first row and the thirteenth row bound the tanθ column at 0 and 1.2.
        Assert.Equal("0", Sheet(f).Cells[0, 0].Text);
        Assert.Equal("1.2", Sheet(f).Cells[12, 0].Text);
    }
}
