/*
 * Holds a table as a list of DefineColumn objects, one per column, plus m_rowSel, which has one
 * selection flag per row. The row count is read from the first column, so every row operation
 * touches every column and the flag list together. Columns are defined first (AssineCol, then
 * SetType, SetDefault and SetErrProc), and rows are then added from separator-split lines, either
 * one at a time or through LoadCsv. Selection methods mark rows and RowDeleteSelected removes
 * them. CalcStatistic fills per-column statistics, and the Text methods write the definition and
 * the rows back as comma-joined lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json.Serialization;                               // JsonInclude

namespace Symerix.Statistics
{
public class TableS
{
  // CSVオプション

    [JsonInclude]                                                   // public フィールドが必要
    public CsvOption Option { get; set; } = new CsvOption();        // Json化したい

  // データ

    [JsonInclude]                                                   // public フィールドが必要
    public List<DefineColumn>   m_column = new List<DefineColumn>();// データの列
    /// <summary>
    /// Each successful RowAdd and each RowAddDefault appends false, and RowDelete and RowClear
    /// remove entries along with the columns, so the selection methods can index this list by row.
    /// </summary>
    [JsonInclude]                                                   // public フィールドが必要
    public List<bool>           m_rowSel = new List<bool>();        // 選択

  // コンストラクタ

    public TableS()
    {
    }

    public TableS(int colnum)
    {
        AssineCol(colnum);
    }

    public TableS(string headerline)
    {
        AssineCol(headerline);
    }

    /// <summary>インデクサ：指定テキスト</summary>
    public string this[int col, int row]
    {
        get { return m_column[col].RowToText(row); }
    }

    /// <summary>インデクサ：指定データ列</summary>
    public DefineColumn this[int col]
    {
        get { return m_column[col]; }
    }

    /// <summary>インデクサ：指定データ列</summary>
    public DefineColumn this[string colname]
    {
        // An unknown name gives index -1, which the list indexer rejects with
        // ArgumentOutOfRangeException.
        get { return m_column[ColNameToIndex(colname)]; }
    }


  // CSVファイル

    public void LoadCsv(string path)
    {
        StreamReader sr;

        if (Option.FlgShiftJis) {
            // On .NET Core, code-page encodings such as shift_jis can be looked up only after this
            // provider is registered.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            sr = new StreamReader(path, Encoding.GetEncoding("shift_jis"));
        } else {
            sr = new StreamReader(path);
        }

        // headline
        if (Option.Headerline >= 0) {
            // Headerline counts the lines to skip before the header, and a negative value means
            // there is no header line. Names from the header go to existing columns only, so the
            // columns have to be defined before loading.
            for (int i = 0; i < Option.Headerline; i++) sr.ReadLine();
            string hl = sr.ReadLine();
            SetColName(hl);
        }

        // skip
        for (int i = 0; i < Option.Skipline; i++) sr.ReadLine();

        // data
        while (!sr.EndOfStream) {
            // Lines are trimmed and blank ones are skipped. A line that RowAdd rejects does not
            // stop the load.
            string line = sr.ReadLine().Trim();
            if (line.Length <= 0) continue;
            RowAdd(line);
        }

        sr.Close();
        sr.Dispose();
    }

  // 列定義

    public void Clear()
    {
        m_column.Clear();
        m_rowSel.Clear();
    }

    public void AssineCol(int colnum)
    {
        Clear();

        for (int i = 0; i < colnum; i++) {
            // Names are 1-based: three columns become col1, col2 and col3.
            m_column.Add(new DefineColumn("col" + (i + 1).ToString()));
        }
    }

    public void AssineCol(string line)
    {
        Clear();

        // Each separated token becomes a column named by its trimmed text, and blank names are
        // replaced by their position: a,,c gives a, col2, c.
        string[] tk = line.Split(Option.Separator);
        for (int i = 0; i < tk.Length; i++) {
            string cname = tk[i].Trim();
            if (cname.Length <= 0) cname = "col" + (i+1).ToString();
            m_column.Add(new DefineColumn(cname));
        }
    }

    public void SetColName(string line)
    {
        string[] tk = line.Split(Option.Separator);
        // Tokens beyond the column count are ignored, and columns beyond the token count keep
        // their names. SetType, SetDefault and SetErrProc follow the same rule.
        for (int i = 0; i < tk.Length && i < m_column.Count; i++) {
            m_column[i].mColName = tk[i].Trim();
        }
    }

    public void SetType(string line)
    {
        string[] tk = line.Split(Option.Separator);
        for (int i = 0; i < tk.Length && i < m_column.Count; i++) {
            string ct = tk[i].Trim();
            EcolType ecol = EcolType.Etext;
            // Only the exact words Real and Enum select a number or enum column. Any other word,
            // Text included, makes a text column.
            if (ct == "Real") ecol = EcolType.Enumber;
            else if (ct == "Enum") ecol = EcolType.Eenum;
            else if (ct == "Text") ecol = EcolType.Etext;
            m_column[i].SetType(ecol);
        }
    }

    public void SetDefault(string line)
    {
        string[] tk = line.Split(Option.Separator);
        for (int i = 0; i < tk.Length && i < m_column.Count; i++) {
            string def = tk[i].Trim();
            m_column[i].SetDefaultValueText(def);
        }
    }

    public void SetErrProc(string line)
    {
        string[] tk = line.Split(Option.Separator);
        for (int i = 0; i < tk.Length && i < m_column.Count; i++) {
            string emd = tk[i].Trim();
            EerrorProcessing eep = EerrorProcessing.Efail;
            // Null and Default select those modes, and any other word falls back to Efail.
            if (emd == "Fail") eep = EerrorProcessing.Efail;
            else if (emd == "Null") eep = EerrorProcessing.Enull;
            else if (emd == "Default") eep = EerrorProcessing.Edefault;
            m_column[i].SetErrorProcessing(eep);
        }
    }

    public void SetErrProc(EerrorProcessing errproc)
    {
        for (int i = 0; i < m_column.Count; i++) {
            m_column[i].SetErrorProcessing(errproc);
        }
    }

    public int ColCount {
        get { return m_column.Count; }
    }

    public int ColTypeCount(EcolType ctype)
    {
        int num = 0;
        for (int i = 0; i < m_column.Count; i++) {
            if (m_column[i].ColType() == ctype) num++;
        }
        return num;
    }

    public string ColName(int col)
    {
        return m_column[col].mColName;
    }

    public int ColNameToIndex(string cname)
    {
        for (int i = 0; i < m_column.Count; i++) {
            // Uses an exact, case-sensitive ordinal comparison. When names repeat, the first match
            // wins, and -1 means there is no match.
            if (string.Equals(m_column[i].mColName, cname)) return i;
        }
        return -1;
    }

    public void ColNamesToIndex(List<int> cidx, string cnames)
    {
        cidx.Clear();
        string[] tk = cnames.Split(Option.Separator);
        // Only as many tokens as there are columns are examined, and names that match no column
        // are dropped, so the result may be shorter than the input.
        for (int i = 0; i < tk.Length && i < m_column.Count; i++) {
            int idx = ColNameToIndex(tk[i].Trim());
            if (idx >= 0) cidx.Add(idx);
        }
    }

    public List<int> ColNamesToIndex(string cnames)
    {
        List<int> list = new List<int>();
        string[] tk = cnames.Split(Option.Separator);
        for (int i = 0; i < tk.Length && i < m_column.Count; i++) {
            int idx = ColNameToIndex(tk[i].Trim());
            if (idx >= 0) list.Add(idx);
        }
        return list;
    }

    public void ColDelete(int cindex)
    {
        // Removes only the column: the rows and selection flags stay, and later columns shift down
        // by one index.
        m_column.RemoveAt(cindex);
    }

    public void ColDelete(string cname)
    {
        var ci = ColNameToIndex(cname);
        if (ci < 0) return;
        ColDelete(ci);
    }

    public bool IsSetedColName()
    {
        for (int i = 0; i < m_column.Count; i++) {
            if (m_column[i].IsSetedColName()) return true;
        }
        return false;
    }

  // データ操作

    public int RowSelectCount()
    {
        int num = 0;

        for (int i = 0; i < RowCount; i++) {
            if (m_rowSel[i]) num++;
        }

        return num;
    }

    public void RowSelect(int row)
    {
        // Indices at or beyond RowCount are ignored.
        if (row >= RowCount) return;
        m_rowSel[row] = true;
    }

    public void RowSelect(int srow, int erow)
    {
        // The range is inclusive and may be given in either order. The end is clipped to the last
        // row, so with five rows RowSelect(7, 2) selects rows 2 to 4.
        if (!rowRangeNormalization(ref srow, ref erow)) return;

        for (int i = srow; i <= erow; i++) m_rowSel[i] = true;
    }

    public void RowSelectClear(int row)
    {
        if (row >= RowCount) return;
        m_rowSel[row] = false;
    }

    public void RowSelectClearAll()
    {
        for (int i = 0; i < RowCount; i++) m_rowSel[i] = false;
    }

    public void RowSelectOutlier(string cols)
    {
        List<int> lcols = new List<int>();
        ColNamesToIndex(lcols, cols);
        for (int i = 0; i < lcols.Count; i++) {
            // Each named column's RowNoOutlier yields at most one row, which is selected when the
            // result is not negative.
            if (lcols[i] >= 0) {
                int row = this[lcols[i]].RowNoOutlier();
                if (row >= 0) m_rowSel[row] = true;
            }
        }
    }

    public void RowSelectContainsNull()
    {
        for (int row = 0; row < RowCount; row++) {
            if (RowIsContainsNull(row)) m_rowSel[row] = true;
        }
    }

    public int RowCount {
        // The count comes from the first column alone, so it matches the other columns only while
        // all columns have the same length. With no columns it is zero.
        get { if (m_column.Count > 0) return m_column[0].RowCount(); else return 0; }
    }

    public bool RowIsContainsNull(int ridx)
    {
        for (int i = 0; i < m_column.Count; i++) {
            // Returns true as soon as any column reports a null at this row.
            if (m_column[i].RowIsNull(ridx)) return true;
        }
        return false;
    }

    public void RowClear()
    {
        for (int i = 0; i < m_column.Count; i++) m_column[i].RowClear();

        m_rowSel.Clear();
    }

    public void RowDelete(int rindex)
    {
        for (int i = 0; i < m_column.Count; i++) m_column[i].RowDelete(rindex);

        m_rowSel.RemoveAt(rindex);
    }

    public int RowDeleteSelected()
    {
        int num = 0;
        // Walks from the last row down, so removing a row does not shift the indices still to be
        // visited.
        for (int i = RowCount; i > 0; i--) {
            if (m_rowSel[i - 1]) {
                RowDelete(i - 1);
                num++;
            }
        }
        return num;
    }

    public bool RowAdd(string line)
    {
        // A blank line adds nothing and still reports success.
        if (line.Trim().Length <= 0) return true;

        string[] tk = line.Split(Option.Separator);

        for (int i = 0; i < tk.Length; i++) {
            // Tokens map to columns by position. A line with more tokens than columns throws, and
            // the first token a column rejects makes the method return false.
            if (!m_column[i].RowAdd(tk[i].Trim())) return false;
        }

        // The selection flag is appended only after every token has been accepted.
        m_rowSel.Add(false);

        return true;
    }

    public void RowAddDefault()
    {
        for (int i = 0; i < m_column.Count; i++) m_column[i].RowAddDefault();

        m_rowSel.Add(false);
    }

    public void CalcStatistic()
    {
        // Asks each column to compute the statistics that Statistic() returns. The covariance,
        // correlation and standardization methods read Statistic() and do not call this method
        // themselves.
        for (int i = 0; i < m_column.Count; i++) m_column[i].CalcStatistic();
    }

    /// <summary>共分散</summary>
    public double StatisticCoVariance(int c1, int c2)
    {
        double sum = 0.0;

        double c1m = m_column[c1].Statistic().mMean;
        double c2m = m_column[c2].Statistic().mMean;

        // Sample covariance over the first column's rows, divided by n - 1. For x = 1,2,3 and y =
        // 2,4,6, with means 2 and 4, the result is (2 + 0 + 2) / 2 = 2. With one row the divisor
        // is 0, giving a non-finite result rather than an exception.
        for (int p = 0; p < m_column[c1].RowCount(); p++) {
            sum += (m_column[c1].AtDouble(p) - c1m) * (m_column[c2].AtDouble(p) - c2m);
        }

        return sum / (m_column[c1].RowCount() - 1);
    }

    /// <summary>共分散</summary>
    public double StatisticCoVariance(string c1name, string c2name)
    {
        // Unknown names become index -1, which throws when the column list is indexed.
        return StatisticCoVariance(ColNameToIndex(c1name), ColNameToIndex(c2name));
    }

    /// <summary>相関係数</summary>
    public double StatisticCorrelation(int c1, int c2)
    {
        // A standard deviation of zero makes the result non-finite.
        return StatisticCoVariance(c1, c2) / (m_column[c1].Statistic().mStandardDeviation * m_column[c2].Statistic().mStandardDeviation);
    }

    /// <summary>相関係数</summary>
    public double StatisticCorrelation(string c1name, string c2name)
    {
        return StatisticCorrelation(ColNameToIndex(c1name), ColNameToIndex(c2name));
    }

    public void MakeStandardization(TableS tbl)
    {
        // Resets tbl to the same number of default-named columns, discarding whatever it held.
        tbl.AssineCol(ColCount);

        for (int i = 0; i < ColCount; i++) {
            switch (m_column[i].ColType()) {
            case EcolType.Enumber:
                tbl.m_column[i].CopySetting(m_column[i]);
                for (int row = 0; row < m_column[i].RowCount(); row++) {
                    double v = m_column[i].AtDouble(row);
                    // Values equal to -1.71e308 are copied unchanged, and all others are
                    // standardized with the source column's statistics.
                    if (v != -1.71e308) v = m_column[i].Statistic().Standardization(v);
                    tbl.m_column[i].RowAddDouble(v);
                }
                break;
            case EcolType.Eenum:
            case EcolType.Etext:
                // Enum and text columns are not copied: tbl receives the same DefineColumn object,
                // so later changes made through either table show in both.
                tbl.m_column[i] = m_column[i];
                break;
            }
        }
    }

    public bool GetRowVector(List<double> vec, int row, List<int> cols)
    {
        vec.Clear();
        // vec is presized with zeros, so a false return leaves it at full length, with the entries
        // from the failing column onward still 0.
        for (int i = 0; i < cols.Count; i++) vec.Add(0.0);
        for (int i = 0; i < cols.Count; i++) {
            var col = m_column[cols[i]];
            // A -1.71e308 in any of the selected columns at this row makes the method return
            // false.
            if (col.AtDouble(row) == -1.71e308) return false;
            vec[i] = col.AtDouble(row);
        }
        return true;
    }

  // テキストデータ

    public string TextHeader()
    {
        string text = "";

        for (int i = 0; i < m_column.Count; i++) {
            // Always joins with commas, whatever Option.Separator is set to, and the other Text
            // methods do the same.
            if (i != 0) text += ",";
            text += m_column[i].mColName;
        }

        return text;
    }

    public string TextHeaderType()
    {
        string text = "";

        for (int i = 0; i < m_column.Count; i++) {
            if (i != 0) text += ",";
            text += m_column[i].TypeToText();
        }

        return text;
    }

    public string TextHeaderErr()
    {
        string text = "";

        for (int i = 0; i < m_column.Count; i++) {
            if (i != 0) text += ",";
            text += m_column[i].ErrorProcessingText();
        }

        return text;
    }

    public string TextHeaderDef()
    {
        string text = "";

        for (int i = 0; i < m_column.Count; i++) {
            if (i != 0) text += ",";
            text += m_column[i].DefaultValueText();
        }

        return text;
    }

    public string TextValueCond()
    {
        string text = "";

        for (int i = 0; i < m_column.Count; i++) {
            if (i != 0) text += ",";
            text += m_column[i].mValueCond.ToText();
        }

        return text;
    }

    public string TextRow(int rindex)
    {
        string text = "";

        for (int i = 0; i < m_column.Count; i++) {
            if (i != 0) text += ",";
            text += m_column[i].RowToText(rindex);
        }

        return text;
    }

  // 内部処理のユーティリティ

    public bool rowRangeNormalization(ref int srow, ref int erow)
    {
        // Returns false for an empty table, so callers skip their loop.
        if (RowCount <= 0) return false;

        if (srow > erow) {
            int tmp = srow;
            srow = erow;
            erow = tmp;
        }

        if (erow > RowCount - 1) erow = RowCount - 1;

        return true;
    }

}
}
