/*
 * Keeps seven WallLoad entries, one per load state, addressed either by Esituation cast to int or
 * by row index. Clear, Load and LoadCsv each rebuild the list with seven fresh entries, and Clone
 * copies each entry through WallLoad.Clone. Save writes the rows in order so Load can read them
 * back in the same order. The CSV form has a header and one line per row labelled from 土圧名;
 * reading skips the header and takes fields by position.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ElroRex.Model
{
    /// <summary>
    /// 荷重表
    /// </summary>
    public class WallLoadTable : ICloneable
    {
        /// <summary>
        /// 荷重
        /// </summary>
        private List<WallLoad> m_table { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WallLoadTable()
        {
            this.Clear();
        }

        /// <summary>
        /// ICloneable
        /// </summary>
        public object Clone()
        {
            // The constructor has already added seven entries; they are dropped so the list holds
            // only clones of this table's rows.
            WallLoadTable result = new WallLoadTable();
            result.m_table.Clear();
            for (int i = 0; i < 7; i++)
            {
                result.m_table.Add((WallLoad)this.m_table[i].Clone());
            }
            return result;
        }

        /// <summary>
        /// 荷重状態別に荷重へのアクセス
        /// </summary>
        public WallLoad this[Esituation mode]
        {
            get
            {
                // Row index is (int)mode, so the enum's numeric values must lie in 0 to 6 to stay
                // inside the list.
                return this.m_table[(int)mode];
            }
        }

        /// <summary>
        /// Rowから荷重にアクセス
        /// </summary>
        public WallLoad this[int rowindex]
        {
            get
            {
                return this.m_table[rowindex];
            }
            set
            {
                // Replaces the entry object itself, so the table and the caller then share that
                // instance.
                this.m_table[rowindex] = value;
            }
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // Folds each entry's hash into the result in row order, so row order affects the
            // value.
            int result = -1521134295;
            foreach (WallLoad w in this.m_table)
            {
                result = result * -1521134295 * w.GetHashCode();
            }
            return result;
        }

        /// <summary>
        /// 行数
        /// </summary>
        public int RowCount { get { return this.m_table.Count; } }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            // A new list is allocated, so entries fetched from the earlier list no longer belong
            // to this table.
            this.m_table = new List<WallLoad>();
            for (int i = 0; i < 7; i++)
            {
                this.m_table.Add(new WallLoad());
            }
        }

        /// <summary>
        /// 荷重名を一括で設定する
        /// </summary>
        public void SetLoadName(string name)
        {
            for (int i = 0; i < 7; i++)
            {
                this.m_table[i].Name = name;
            }
        }

        #region Save / Load
        /// <summary>
        /// Save
        /// </summary>
        public void Save(BinaryWriter bw)
        {
            for (int i = 0; i < 7; i++)
            {
                this.m_table[i].Save(bw);
            }
        }

        /// <summary>
        /// Load
        /// </summary>
        public void Load(BinaryReader br, int ver)
        {
            // After Clear the list is emptied, then seven entries are read in Save's order, each
            // through WallLoad.Load.
            this.Clear();

            this.m_table.Clear();
            for (int i = 0; i < 7; i++)
            {
                WallLoad w = new WallLoad();
                w.Load(br, ver);
                this.m_table.Add(w);
            }
        }

        /// <summary>
        /// CSV row labels; label i is written beside row i, so it names the right state only if
        /// Esituation values follow this order.
        /// </summary>
        private static string[] 土圧名 = new string[] { "常時", "地震時", "堆積時", "積雪時", "落石時", "堆積と落石時", "堆積と積雪時" };

        /// <summary>
        /// SaveCsv
        /// </summary>
        public void SaveCsv(StreamWriter sw)
        {
            // A header line, then one line per row; numbers go through PmWall ToText and the name
            // is written as it is.
            sw.WriteLine("土圧,荷重名,鉛直力,水平力,アームX,アームY");

            for (int i = 0; i <= 6; i++)
            {
                WallLoad w = this[i];
                string 土圧名 = WallLoadTable.土圧名[i];
                string 荷重名 = w.Name;
                string V = PmWall.V.ToText(w.V);
                string H = PmWall.H.ToText(w.H);
                string X = PmWall.X.ToText(w.X);
                string Y = PmWall.Y.ToText(w.Y);

                sw.WriteLine(土圧名 + "," +
                             荷重名 + "," +
                             V + "," +
                             H + "," +
                             X + "," +
                             Y);
            }
        }

        /// <summary>
        /// LoadCsv
        /// </summary>
        public void LoadCsv(StreamReader sr)
        {
            this.Clear();
            this.m_table.Clear();

            // Skips the header, then splits each of the next seven lines on every comma. Column 0,
            // the label, is ignored; columns 1 to 5 give name, V, H, X and Y via PmWall FromText.
            sr.ReadLine();
            for (int i = 0; i < 7; i++)
            {
                WallLoad w = new WallLoad();
                String text = sr.ReadLine();
                string[] splitcb = text.Split(',');

                w.Name = splitcb[1];
                w.V = PmWall.V.FromText(splitcb[2]);
                w.H = PmWall.H.FromText(splitcb[3]);
                w.X = PmWall.X.FromText(splitcb[4]);
                w.Y = PmWall.Y.FromText(splitcb[5]);

                this.m_table.Add(w);
            }
        }
        #endregion
    }
}
