/*
 * Adds statistics output for a TableS to an HTML page: text tables describing the columns, sample
 * rows and null counts, paragraphs about enumeration columns, and SVG charts. Each chart method
 * asks the document for a new image file name and draws on a fresh SVG canvas through a ViewGraph
 * whose mInfo settings are changed before drawing. It then saves the canvas under the document's
 * image directory and adds the image to the page by that same file name.
 */
namespace Symerix.Html
{
using System;
using System.IO;
using Symerix.Draw;
using Symerix.Graph;
using Symerix.Data;
using Symerix.Number;
using Symerix.Statistics;


/// <summary>
/// All output goes through the inherited AddP, AddTable and AddImage methods and the inherited
/// mDoc.
/// </summary>
public class PageStatistics : Page
{
    public PageStatistics(string  name) : base(name)
    {

    }

    //--------------------------------------------------------------------------------
    // テーブル列定義

    public void TableDefineColumn(TableS  table)
    {
        //列見出し
        var tbl = new Symerix.Data.Table("列名," + table.TextHeader());
        // Each row is comma-separated text that starts with a label cell, matching the label
        // column added to the header, so every value lines up under its table column.
        tbl.AddRow("列型," + table.TextHeaderType());
        tbl.AddRow("エラー時," + table.TextHeaderErr());
        tbl.AddRow("デフォルト," + table.TextHeaderDef());
        tbl.AddRow("有効値条件," + table.TextValueCond());
        AddTable(tbl);
    }

    //--------------------------------------------------------------------------------
    // テーブルをサンプル表示

    public void TableSample(TableS table, int srow = 0, int erow = 0)
    {
        // Selection rules: when srow and erow are both 0, every row is shown; when only erow is 0,
        // the single row srow is shown; otherwise the pair is put in order and erow is cut to the
        // last row. Because of the first rule, row 0 on its own cannot be requested.
        if (srow == 0 && erow == 0)
        {
            // On an empty table, erow becomes -1 and the loop below adds no rows.
            erow = table.RowCount - 1;
            AddP("全" + table.RowCount.ToString() + "行");
        }
        else if (erow == 0)
        {
            erow = srow;
            AddP("テーブル 行番号" + srow.ToString());
        }
        else
        {
            // For example, srow 10 and erow 3 on a 5-row table become 3 and 10, then erow is cut
            // to 4, so rows 3 and 4 are shown.
            if (srow > erow)
            {
                int tmp = srow;
                srow = erow;
                erow = tmp;
            }
            if (erow > table.RowCount - 1)
            {
                erow = table.RowCount - 1;
            }
            AddP("テーブル " + srow.ToString() + "～" + erow.ToString() + "行");
        }

        // The header has no label column here, since each row is the raw row text.
        var tbl = new Symerix.Data.Table(table.TextHeader());
        for (int i = srow; i <= erow; i++)
        {
            tbl.AddRow(table.TextRow(i));
        }

        AddTable(tbl);
    }

    //--------------------------------------------------------------------------------
    // 「Null」数

    public void TableNullCount(TableS  table)
    {
        AddP("各列毎のNULL数");
        string s = "";
        var tbl = new Symerix.Data.Table(table.TextHeader());
        // Builds one comma-separated row of per-column null counts, in column order under the
        // header.
        for (int i = 0; i < table.ColCount; i++)
        {
            if (i != 0) s += ", ";
            s += table[i].ColNullCount().ToString();
        }
        tbl.AddRow(s);
        AddTable(tbl);

        // 一つでも「Null」のある行数

        int nulls = 0;
        for (int i = 0; i < table.RowCount; i++)
        {
            // A row whose null check throws is reported with its index and message and is not
            // counted; the loop continues with the next row.
            try
            {
                if (table.RowIsContainsNull(i)) nulls++;
            }
            catch (Exception ex)
            {
                AddP("エラー行:" + i.ToString());
                AddP(ex.Message);
            }
        }
        AddP("1つでもNULLを含む行数: " + nulls.ToString());

    }

    //--------------------------------------------------------------------------------
    // 列挙列の値情報

    public void TableEnumInfo(TableS table)
    {
        string str;
        for (int i = 0; i < table.ColCount; i++)
        {
            // Only enumeration columns are listed, one paragraph each with the name, the value
            // count and the value list text.
            if (table[i].ColType() == EcolType.Eenum)
            {
                str = "〇" + table[i].mColName + "  列挙数:" + table[i].EnumCount().ToString() + "  ";
                str += table[i].EnumListText();
                AddP(str);
            }
        }
    }


    //--------------------------------------------------------------------------------
    // ラインチャート

    public void GraphLine(TableS  table, string colname)
    {
        // 画像ファイルを作成
        var flnm = mDoc.GetNewImageFilename(".svg");
        // Uses a 400 by 200 canvas; X labels use f0 and Y labels f1, so for example 3 and 2.5.
        var cvs = new Symerix.Draw.CanvasSvg(400, 200);
        var view = new ViewGraph(cvs);
        view.mInfo.mTitle = colname;
        view.mInfo.mAxisX.mTextFormat = "f0";
        view.mInfo.mAxisY.mTextFormat = "f1";
        // mInfo is set before BeginDraw so that the drawing uses these titles and formats.
        cvs.BeginDraw();
        view.GraphLine(table, table.ColNameToIndex(colname));
        cvs.EndDraw();
        // The file is written under ImageDirPath, while the page refers to it by the bare name.
        cvs.Save(System.IO.Path.Combine(mDoc.ImageDirPath, flnm));

        // 画像表示
        AddImage(flnm, "");
    }


    //--------------------------------------------------------------------------------
    // 箱ひげ図

    public void GraphBoxWhisker(TableS table, string colname)
    {
        // 画像ファイルを作成
        var flnm = mDoc.GetNewImageFilename(".svg");
        // A tall, narrow 100 by 320 canvas for one box; only the Y labels get a format.
        var cvs = new Symerix.Draw.CanvasSvg(100, 320);
        var view = new ViewGraph(cvs);
        view.mInfo.mTitle = colname;
        view.mInfo.mAxisY.mTextFormat = "f1";
        cvs.BeginDraw();
        view.GraphBoxWhisker(table, table.ColNameToIndex(colname));
        cvs.EndDraw();
        cvs.Save(System.IO.Path.Combine(mDoc.ImageDirPath, flnm));

        // 画像表示
        AddImage(flnm, "");
    }
    //--------------------------------------------------------------------------------
    // ヒストグラム

    public void GraphHistgram(TableS table, string colname, int sep = 8)
    {
        // 画像ファイルを作成
        var flnm = mDoc.GetNewImageFilename(".svg");
        var cvs = new Symerix.Draw.CanvasSvg(400, 200);
        var view = new ViewGraph(cvs);
        view.mInfo.mTitle = colname + " 度数分布";
        view.mInfo.mAxisX.mTitle = colname;
        view.mInfo.mAxisY.mTitle = "度数";
        view.mInfo.mAxisX.mTextFormat = "f1";
        view.mInfo.mAxisY.mTextFormat = "f0";
        cvs.BeginDraw();
        // sep, which defaults to 8, is passed through to the view unchanged.
        view.GraphHistgram(table, colname, sep);
        cvs.EndDraw();
        cvs.Save(System.IO.Path.Combine(mDoc.ImageDirPath, flnm));

        // 画像表示
        AddImage(flnm, "");
    }

    /// <summary>
    /// ヒストグラム クラス別
    /// </summary>
    public void GraphHistgramClass(TableS table, string colname, string kname, int cls, int sep = 8)
    {
        // 画像ファイルを作成
        var flnm = mDoc.GetNewImageFilename(".svg");
        var cvs = new Symerix.Draw.CanvasSvg(600, 200);
        var view = new ViewGraph(cvs);
        // A negative cls titles the chart with the all-classes label and is passed on unchanged;
        // otherwise the title is the text of enumeration value cls in column kname.
        view.mInfo.mTitle = cls < 0 ? "全て" : table[kname].AtEnumText(cls);
        view.mInfo.mAxisX.mTitle = colname;
        view.mInfo.mAxisY.mTitle = "度数";
        view.mInfo.mAxisX.mTextFormat = "f1";
        view.mInfo.mAxisY.mTextFormat = "f0";
        cvs.BeginDraw();
        view.GraphHistgramClass(table, colname, kname, cls, sep);
        cvs.EndDraw();
        cvs.Save(System.IO.Path.Combine(mDoc.ImageDirPath, flnm));

        // 画像表示
        AddImage(flnm, "");
    }

    /// <summary>
    /// 全てのクラスのヒストグラム
    /// </summary>
    public void GraphHistgramClassAll(TableS table, string colname, string kname, int sep = 8)
    {
        // 全て
        var flnm = mDoc.GetNewImageFilename(".svg");
        var cvs = new Symerix.Draw.CanvasSvg(500, 200);
        var view = new ViewGraph(cvs);
        view.mInfo.mTitle = "全て";
        view.mInfo.mAxisX.mTitle = colname;
        view.mInfo.mAxisY.mTitle = "度数";
        view.mInfo.mAxisX.mTextFormat = "f1";
        view.mInfo.mAxisY.mTextFormat = "f0";
        cvs.BeginDraw();
        // The first image covers all classes by passing -1.
        view.GraphHistgramClass(table, colname, kname, -1, sep);
        cvs.EndDraw();
        cvs.Save(System.IO.Path.Combine(mDoc.ImageDirPath, flnm));
        AddImage(flnm, "");

        // クラス別
        for (int cls = 0; cls < table[kname].EnumCount(); cls++)
        {
            flnm = mDoc.GetNewImageFilename(".svg");
            var cvsc = new Symerix.Draw.CanvasSvg(500, 200);
            var viewc = new ViewGraph(cvsc);
            viewc.mInfo.mTitle = table[kname].AtEnumText(cls);
            viewc.mInfo.mAxisX.mTitle = colname;
            viewc.mInfo.mAxisY.mTitle = "度数";
            viewc.mInfo.mAxisX.mTextFormat = "f1";
            viewc.mInfo.mAxisY.mTextFormat = "f0";
            cvsc.BeginDraw();
            viewc.GraphHistgramClass(table, colname, kname, cls, sep);
            cvsc.EndDraw();
            cvsc.Save(System.IO.Path.Combine(mDoc.ImageDirPath, flnm));
            AddImage(flnm, "");
        }
    }

    //--------------------------------------------------------------------------
    // 散布図

    public void GraphScatter(TableS table, string cname1, string cname2, string kname = null)
    {
        // 画像ファイルを作成
        var flnm = mDoc.GetNewImageFilename(".svg");

        double d = 320;
        // A square canvas, d by d.
        var cvs = new Symerix.Draw.CanvasSvg(d, d);
        var view = new ViewGraph(cvs);
        view.mInfo.mTitle = "散布図";
        // Axis titles come from the columns' stored names rather than the lookup strings.
        view.mInfo.mAxisX.mTitle = table[cname1].mColName;
        view.mInfo.mAxisY.mTitle = table[cname2].mColName;
        view.mInfo.mAxisX.mTextFormat = "f1";
        view.mInfo.mAxisY.mTextFormat = "f1";

        cvs.BeginDraw();
        // kname is passed on as given, null by default.
        view.GraphScatter(table, cname1, cname2, kname);
        cvs.EndDraw();
        cvs.Save(System.IO.Path.Combine(mDoc.ImageDirPath, flnm));

        // 画像表示
        AddImage(flnm, "");
    }

    //--------------------------------------------------------------------------
    // 散布図行列

    public void GraphScatterMatrix(TableS table, string cnames, string kname = null)
    {
        // 画像ファイルを作成
        var flnm = mDoc.GetNewImageFilename(".svg");

        var hslt = table.ColNamesToIndex(cnames);

        // One 1024 by 1024 canvas holds the whole matrix, and no mInfo titles or formats are set
        // here.
        var cvs = new Symerix.Draw.CanvasSvg(1024, 1024);
        var view = new ViewGraph(cvs);
        cvs.BeginDraw();
        view.GraphScatterMatrux(table, cnames, kname);
        cvs.EndDraw();
        cvs.Save(System.IO.Path.Combine(mDoc.ImageDirPath, flnm));

        // 画像表示
        AddImage(flnm, "");
    }
}

}
