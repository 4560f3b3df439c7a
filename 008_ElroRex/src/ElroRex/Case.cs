/*
 * Holds one countermeasure plan: a memo, work notes, output-selection bits and a CounterAry whose
 * index 0 is the 無視 counter added at construction, so the listing and table code starts at index
 * 1. Stone judgement, cost, price and day totals and the two report tables come from looping over
 * the counters that have FlgUse set. Cost methods depend on call order: CostCreate runs
 * CostInitialCreate first, and CostUpdate closes both. ResultTable reads Project.Stones and each
 * counter's stone judgements, so judgement must be done before it is called. Save and Load write
 * and read the fields in one fixed order.
 */
namespace ElroRex
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Symerix;
    using Symerix.Data;
    using Symerix.Draw;
    using Symerix.Text;
    using Symerix.Number;

    using ElroRex.Estimate;

    /// <summary>
    /// 検討ケースのクラス
    /// </summary>
    public class Case : ICloneable
    {
        /// <summary>
        /// 検討結果一覧表出力有無のビット番号
        /// </summary>
        public const int BITNO_検討結果一覧 = 0;

        /// <summary>
        /// 計算一覧表出力有無のビット番号
        /// </summary>
        public const int BITNO_計算一覧 = 1;

        /// <summary>
        /// 概算工事費出力有無のビット番号
        /// </summary>
        public const int BITNO_概算工事費 = 2;

        /// <summary>
        /// 計算書出力有無のビット番号
        /// </summary>
        public const int BITNO_計算書 = 3;

        /// <summary>
        /// 所属プロジェクトのプロパティ
        /// </summary>
        public Project Project { get; private set; }

        /// <summary>
        /// 検討ケースのメモを取得,設定する．
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 対策工の配列を取得,設定する．
        /// </summary>
        public CounterAry Counters { get; set; }

        /// <summary>
        /// フラグのプロパティ
        /// レイアウト用
        /// 0:検討結果一覧
        /// 1:計算一覧
        /// 2:工事費概算
        /// 3:計算書
        /// </summary>
        public uint FlgSelect { get; set; }

        /// <summary>
        /// 技術用メモ欄のテキストのプロパティ
        /// </summary>
        public string WorkNotes { get; set; }

        /// <summary>
        /// コンストラクタ(所属するプロジェクトクラスを渡す)
        /// </summary>
        /// <param name="prj"></param>
        public Case(Project prj)
        {
            // Counters must exist before Clear runs, because Clear empties it.
            this.Project = prj;
            this.Counters = new CounterAry(this);
            // Clear empties Counters, so the 無視 counter is added afterwards; this makes it sit at
            // index 0, which CountersText, ResultTable and EstimateSummary skip.
            this.Clear();
            this.Counters.AddNewCounter(ECounterType.無視);
        }

        /// <summary>
        /// ハッシュコードを取得する．
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Combines the four stored values through nested tuple hashes, so a change to the
            // memo, the counters, the selection bits or the notes changes the result.
            return (((this.Memo, this.Counters).GetHashCode(), this.FlgSelect).GetHashCode(), this.WorkNotes).GetHashCode();
        }

        /// <summary>
        /// クローンを作る
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new Case gets its own default counter array from the constructor, which is then
            // replaced by a clone bound to the new Case as owner.
            Case clone = new Case(this.Project);
            clone.Memo = (string)this.Memo.Clone();
            clone.Counters = (CounterAry)this.Counters.Clone(clone);
            clone.WorkNotes = (string)this.WorkNotes.Clone();
            return clone;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            this.Memo = string.Empty;
            this.Counters.Clear();
            // 1 + 2 + 4 = 7 sets bits 0, 1 and 2 (BITNO_検討結果一覧, BITNO_計算一覧, BITNO_概算工事費) and
            // leaves bit 3 (BITNO_計算書) clear.
            this.FlgSelect = 1 + 2 + 4; // 検討一覧表の1~3にチェック
            this.WorkNotes = string.Empty;
        }

        /// <summary>
        /// 一貫性のチェック(問題無しで true を返す)
        /// </summary>
        /// <returns></returns>
        public bool CheckConsistency()
        {
            // The memo is passed down, so every check of this case is done by the counter array.
            bool flg = this.Counters.CheckConsistency(this.Memo);
            return flg;
        }

        /// <summary>
        /// FlgUseがtrueのCounterの数を数える．
        /// </summary>
        /// <returns></returns>
        public int CountUseCounter()
        {
            int sm = 0;
            foreach (Counter cn in this.Counters)
            {
                if (cn.FlgUse)
                {
                    ++sm;
                }
            }
            return sm;
        }

        /// <summary>
        /// 指定されたタイプのCounterをリストにして返します．
        /// </summary>
        /// <param name="tp"></param>
        /// <returns></returns>
        public List<Counter> GetCounters(ECounterType tp)
        {
            List<Counter> vList = new List<Counter>();
            foreach (Counter cn in this.Counters)
            {
                if (cn.Type == tp)
                {
                    vList.Add(cn);
                }
            }
            return vList;
        }

        /// <summary>
        /// 有効かどうか(つまり，対策工が登録されているかどうか)
        /// </summary>
        public bool IsValid
        {
            get
            {
                // The count includes the counter at index 0 when its FlgUse is set, so more than
                // one used counter is needed before the case counts as valid.
                return this.CountUseCounter() > 1;
            }
        }

        /// <summary>
        /// 対策工名一覧の文字列(コンマ区切り)を取得します．
        /// </summary>
        /// <returns></returns>
        public string CountersText()
        {
            string value = string.Empty;
            bool flgFirst = true;
            // Starts at 1 so the 無視 counter at index 0 is never listed; the first listed name gets
            // no leading comma, e.g. two used counters give "A, B".
            for (int i = 1; i < this.Counters.Count; ++i)
            {
                Counter cn = this.Counters[i];
                if (cn.FlgUse)
                {
                    if (flgFirst)
                    {
                        flgFirst = false;
                    }
                    else
                    {
                        value += ", ";
                    }
                    value += cn.TypeNameShortWithComment(7);
                }
            }
            return value;
        }

        /// <summary>
        /// 対策工全て加算した金額を返します．
        /// </summary>
        /// <returns></returns>
        public double Price()
        {
            // Only counters in use whose Total passes VmD.IsNull are counted. While VmD.IsNull
            // holds for the running value, the next cost replaces it instead of being added; after
            // that each cost is summed. The sum is then passed through PmEstimate.Price.Normalize.
            double value = -1.71e+308;
            foreach (Counter cn in this.Counters)
            {
                if (cn.FlgUse == false)
                {
                    continue;
                }

                double dvalue = cn.GetCost().Total;
                if (VmD.IsNull(dvalue))
                {
                    continue;
                }
                if (VmD.IsNull(value))
                {
                    value = dvalue;
                }
                else
                {
                    value += dvalue;
                }
            }
            return PmEstimate.Price.Normalize(value);
        }

        /// <summary>
        /// 施工日数(足場のみ無制限)を計算する．
        /// </summary>
        /// <returns></returns>
        public double Days()
        {
            // Uses the same replace-then-sum pattern as Price. Each counter in use whose cost is
            // valid gives the Days value of its last cost entry, at index Count - 1. The result is
            // returned without normalising.
            double value = -1.71e+308;
            foreach (Counter cn in this.Counters)
            {
                if (cn.FlgUse == false)
                {
                    continue;
                }
                if (cn.GetCost().IsValid() == false)
                {
                    continue;
                }

                double dvalue = cn.GetCost().Days(cn.GetCost().Count - 1);
                if (VmD.IsNull(dvalue))
                {
                    continue;
                }
                if (VmD.IsNull(value))
                {
                    value = dvalue;
                }
                else
                {
                    value += dvalue;
                }
            }
            return value;
        }

        /// <summary>
        /// 施工日数(足場のみ１５日で計算)，を計算する．
        /// </summary>
        /// <returns></returns>
        public double Days2()
        {
            // Same as Days, but it sums Days2 of each valid cost's last entry.
            double value = -1.71e+308;
            foreach (Counter cn in this.Counters)
            {
                if (cn.FlgUse == false)
                {
                    continue;
                }
                if (cn.GetCost().IsValid() == false)
                {
                    continue;
                }

                double dvalue = cn.GetCost().Days2(cn.GetCost().Count - 1);
                if (VmD.IsNull(dvalue))
                {
                    continue;
                }
                if (VmD.IsNull(value))
                {
                    value = dvalue;
                }
                else
                {
                    value += dvalue;
                }
            }
            return value;
        }

        /// <summary>
        /// 検討結果を判定する．
        /// </summary>
        /// <returns></returns>
        public EJudge Judge(StoneAry stones)
        {
            // With no counter in use no judgement is possible; with no stones nothing is needed.
            // Both cases return before the per-stone pass.
            if (this.CountUseCounter() <= 0)
            {
                return EJudge.Impossible;
            }

            if (stones.Count <= 0)
            {
                return EJudge.Unnecessary;
            }

            // flags[i] records whether stone i is already judged Good by some counter in use.
            bool[] flags = new bool[stones.Count];
            for (int i = 0; i < flags.Length; ++i)
            {
                flags[i] = false;
            }

            foreach (Counter cn in this.Counters)
            {
                if (cn.FlgUse == false)
                {
                    continue;
                }

                for (int i = 0; i < flags.Length; ++i)
                {
                    // Once a counter has made a stone Good, later counters are not asked, so its
                    // flag cannot be reset to false.
                    if (flags[i])
                    {// 既に安定を確保している場合にはスルー．
                        continue;
                    }

                    int id = stones[i].Id;
                    EJudge judge = cn.JudgeStone(id);
                    switch (judge)
                    {
                    case EJudge.Impossible:
                        break;
                    case EJudge.NoGood:
                        break;
                    case EJudge.Good:
                        break;
                    case EJudge.Unnecessary:
                        break;
                    default:
                        break;
                    }
                    // Only EJudge.Good sets the flag; Impossible, NoGood and Unnecessary all leave
                    // the stone open for the next counter.
                    flags[i] = judge == EJudge.Good;
                }
            }

            // The case is Good only when every stone was made Good by at least one counter. For
            // example, counter A is Good on stone 0 but NoGood on stone 1, and counter B is Good
            // on stone 1: both flags end true, so the result is Good. Without B the result is
            // NoGood.
            for (int i = 0; i < flags.Length; ++i)
            {
                if (flags[i] == false)
                {
                    return EJudge.NoGood;
                }
            }

            return EJudge.Good;
        }

        /// <summary>
        /// ロ−プ伏工の形態(number.種類)に関する警告を行う．
        /// </summary>
        /// <returns></returns>
        public bool IsWarningFusetsk
        {
            get
            {
                // Collects every in-use ロープ伏工 counter, cast to ModelFusetsk so its Kind can be
                // read.
                List<ElroRex.DalviVex.ModelFusetsk> vList = new List<ElroRex.DalviVex.ModelFusetsk>();
                foreach (Counter cn in this.Counters)
                {
                    if (cn.Type == ECounterType.無視 || cn.FlgUse == false)
                    {
                        continue;
                    }

                    if (cn.Type == ECounterType.ロープ伏工)
                    {
                        vList.Add((ElroRex.DalviVex.ModelFusetsk)cn);
                    }
                }

                // An array holding only the index-0 counter never warns.
                if (this.Counters.Count <= 1)
                {
                    return false;
                }

                // The first collected Kind is the reference. Any later counter with a different
                // Kind returns true at once; zero or one collected counter returns false.
                bool flgFirst = true;
                ElroRex.DalviVex.EFusetskKind kind = ElroRex.DalviVex.EFusetskKind.Rnet;
                foreach (ElroRex.DalviVex.ModelFusetsk cn in vList)
                {
                    if (flgFirst)
                    {
                        kind = cn.Kind;
                        flgFirst = false;
                    }
                    else
                    {
                        if (cn.Kind != kind)
                        {
                            return true; // 警告(2)
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// 岩塊配列を更新する．
        /// </summary>
        /// <param name="flgErace">消されたIDの場合にtrueにします．</param>
        public void StoneUpdate(bool flgErace = false)
        {
            // Delegates to the counter array. flgErace is passed through unchanged for the case
            // where stone IDs were erased.
            this.Counters.StoneUpdate(flgErace);
        }

        /// <summary>
        /// 初期的なコストの作成(情報不足の場合コストの算出ができないので，それを想定したコストの作成)
        /// </summary>
        public void CostInitialCreate()
        {
            // FirstCostCreate runs for each counter in use except 無視, and CostUpdate then
            // refreshes the costs that came out valid.
            foreach (Counter cn in this.Counters)
            {
                if (cn.Type == ECounterType.無視 || cn.FlgUse == false)
                {
                    continue;
                }

                cn.FirstCostCreate();
            }

            this.CostUpdate();
        }

        /// <summary>
        /// コストを作る．
        /// </summary>
        public void CostCreate()
        {
            // Runs the initial creation first, then the full creation per counter, then another
            // CostUpdate so the costs reflect the full creation.
            this.CostInitialCreate();
            foreach (Counter cn in this.Counters)
            {
                if (cn.Type == ECounterType.無視 || cn.FlgUse == false)
                {
                    continue;
                }

                cn.CostCreate();
            }
            this.CostUpdate();
        }

        /// <summary>
        /// CostGroupのCostを更新する．
        /// </summary>
        public void CostUpdate()
        {
            foreach (Counter cn in this.Counters)
            {
                if (cn.Type == ECounterType.無視 || cn.FlgUse == false)
                {
                    continue;
                }

                // Counters whose cost is not valid are skipped, so CostUpdate is only run on costs
                // that passed IsValid.
                if (cn.GetCost().IsValid() == false)
                {
                    continue;
                }

                cn.CostUpdate();
            }
        }

        /// <summary>
        /// 判定結果一覧の表オブジェクトを取得する．※判定結果は事前に行っておいてください．
        /// </summary>
        /// <returns></returns>
        public Table ResultTable()
        {
            // Background colours for column 3, indexed directly by each stone's Stability.
            // Stability must therefore lie in 0..5, and 0 picks black.
            Color[] colors = new Color[]
            {
                    new Color(0, 0, 0),
                    new Color(255, 120, 120),
                    new Color(255, 190, 255),
                    new Color(255, 255, 0),
                    new Color(153, 255, 153),
                    new Color(0, 196, 0),
             };

            int snum = this.Project.Stones.Count;
            // kounum is one less than the array's CountValidCounter and sets how many per-counter
            // columns follow column 6. With no stones or no such counter an empty table is
            // returned.
            int kounum = this.Counters.CountValidCounter - 1;
            if (snum <= 0 || kounum < 1)
            {
                return new Table();
            }

            Table val = new Table();

            // Columns: 0 stone number, 1 posture, 2 stability value, 3 stability colour, 4
            // elevation, 5 overall result, 6 onwards one column per counter in use.
            val.AddRow("岩塊番号,形態,安定度,,標高,検討結果,対策工別検討結果");
            string vheader = ",,,,,";
            int j = 0;
            // Walks Counters[1] to Counters[15] and stops once kounum used counters are labelled.
            // The label carries the array index, e.g. Counters[3] gives "3.<short type name>",
            // which matches the No column of EstimateSummary.
            for (int i = 0; i < 15; ++i)
            {
                if (j >= kounum)
                {
                    break;
                }
                Counter counter = this.Counters[i + 1];
                if (counter.FlgUse)
                {
                    vheader += "," + string.Format("{0}.{1}", (i + 1).ToString(), counter.TypeNameShort);
                    ++j;
                }
            }
            val.AddRow(vheader);

            // Third header row: "(m)" under the elevation heading, which spans only two rows, then
            // each used counter's Comment under its label.
            vheader = ",,,,(m),";
            j = 0;
            for (int i = 0; i < 15; ++i)
            {
                if (j >= kounum)
                {
                    break;
                }
                Counter counter = this.Counters[i + 1];
                if (counter.FlgUse)
                {
                    vheader += "," + counter.Comment;
                    ++j;
                }
            }
            val.AddRow(vheader);

            // The three added rows become the header. The stability heading spans columns 2 and 3,
            // and the per-counter heading spans kounum columns.
            val.RowToHeader(3);
            val.Header[0, 0].RowSpan = 3;
            val.Header[0, 1].RowSpan = 3;
            val.Header[0, 2].ColSpan = 2;
            val.Header[0, 2].RowSpan = 3;
            val.Header[0, 4].RowSpan = 2;
            val.Header[0, 5].RowSpan = 3;
            val.Header[0, 6].ColSpan = kounum;
            val.Header.Range().HorizontalAlignment = EhorizontalAlignment.Center;

            foreach (Stone stone in this.Project.Stones)
            {
                int no;
                int rno;
                val.AddRow(1);
                // The new record row is the last one, so stone k in Project.Stones ends up in
                // record row k; the colour loop at the end relies on this.
                no = val.Record.Count - 1;
                rno = no;
                val[rno, 0].Text = stone.StoneNo;

                switch (stone.Posture)
                {
                case EStonePosture.浮石:
                    val[rno, 1].Text = "浮石";
                    break;
                case EStonePosture.転石:
                    val[rno, 1].Text = "転石";
                    break;
                default:
                    val[rno, 1].Text = string.Empty;
                    break;
                }
                // A stability of zero or less is shown blank. Its colour cell is still filled
                // below, using colors[Stability].
                if (stone.Stability <= 0)
                {
                    val[rno, 2].Text = string.Empty;
                }
                else
                {
                    val[rno, 2].Real = stone.Stability;
                }
                if (VmD.IsNotNull(stone.Elevation))
                {
                    val[rno, 4].Real = stone.Elevation;
                }
                else
                {
                    val[rno, 4].Text = string.Empty;
                }
                switch (this.Counters.JudgeByStoneIdForView(stone.Id))
                {
                // Impossible and NoGood show the same red 要検討 text in the overall column.
                case EJudgeForView.Impossible:
                    val[rno, 5].Text = "要検討";
                    val[rno, 5].FontColor = Color.red;
                    break;
                case EJudgeForView.NoGood:
                    val[rno, 5].Text = "要検討";
                    val[rno, 5].FontColor = Color.red;
                    break;
                case EJudgeForView.Good:
                    val[rno, 5].Text = "OK";
                    val[rno, 5].FontColor = Color.blue;
                    break;
                case EJudgeForView.Unnecessary:
                    val[rno, 5].Text = "－";
                    val[rno, 5].FontColor = Color.black;
                    break;
                case EJudgeForView.Remove:
                    val[rno, 5].Text = "除去";
                    val[rno, 5].FontColor = Color.blue;
                    break;
                case EJudgeForView.Ignore:
                    val[rno, 5].Text = "対策不要";
                    val[rno, 5].FontColor = Color.blue;
                    break;
                default:
                    val[rno, 5].Text = "？";
                    val[rno, 5].FontColor = Color.red;
                    break;
                }

                j = 0;
                // Uses the same walk over Counters[1..15] as the header, so the j-th used counter
                // lands in column 6 + j under its own label.
                for (int i = 0; i < 15; ++i)
                {
                    if (j >= kounum)
                    {
                        break;
                    }
                    Counter counter = this.Counters[i + 1];
                    if (counter.FlgUse)
                    {
                        int colno = 6 + j;
                        switch (counter.JudgeStone(stone.Id))
                        {
                        case EJudge.Impossible:
                            val[rno, colno].Text = "未計算";
                            val[rno, colno].FontColor = Color.red;
                            break;
                        case EJudge.NoGood:
                            val[rno, colno].Text = "OUT";
                            val[rno, colno].FontColor = Color.red;
                            break;
                        case EJudge.Good:
                            switch (counter.Type)
                            {
                            case ECounterType.除去工:
                                val[rno, colno].Text = "OK";
                                val[rno, colno].FontColor = Color.blue;
                                break;
                            // A 無視 counter judged Good shows 対策不要 in black instead of OK.
                            case ECounterType.無視:
                                val[rno, colno].Text = "対策不要";
                                val[rno, colno].FontColor = Color.black;
                                break;
                            default:
                                val[rno, colno].Text = "OK";
                                val[rno, colno].FontColor = Color.blue;
                                break;
                            }
                            break;
                        case EJudge.Unnecessary:
                            val[rno, colno].Text = "－";
                            break;
                        default:
                            val[rno, colno].Text = "？";
                            val[rno, colno].FontColor = Color.red;
                            break;
                        }
                        val.DefColumns[colno].HorizontalAlignment = EhorizontalAlignment.Center;
                        ++j;
                    }
                }
            }
            val.DefColumns[1].HorizontalAlignment = EhorizontalAlignment.Center;
            val.DefColumns[2].HorizontalAlignment = EhorizontalAlignment.Center;
            val.DefColumns[4].HorizontalAlignment = EhorizontalAlignment.Right;
            val.DefColumns[5].HorizontalAlignment = EhorizontalAlignment.Center;

            val.Header.Range().BorderFill = Symerix.Data.EborderStyle.Thin;
            val.Header.Range().BorderOutside = Symerix.Data.EborderStyle.Medium;
            // Puts a medium outline around the first six columns in both header and records,
            // setting the fixed stone columns apart from the per-counter ones.
            val.Header.Range(0, 0, 3, 6).BorderOutside = Symerix.Data.EborderStyle.Medium;
            val.Record.Range().BorderFill = Symerix.Data.EborderStyle.Thin;
            val.Record.Range().BorderOutside = Symerix.Data.EborderStyle.Medium;
            val.Record.Range(0, 0, val.Record.Count, 6).BorderOutside = Symerix.Data.EborderStyle.Medium;

            val.Header.Range().BackColor = new Symerix.Draw.Color(220, 255, 220);
            RangeCell rng = val.Record.Range();
            rng.FlgRowEven = false;
            rng.BackColor = new Symerix.Draw.Color(245, 245, 245);

            snum = this.Project.Stones.Count;
            for (int i = 0; i < snum; ++i)
            {
                // Record row i matches stone i because rows were added in the order of
                // Project.Stones.
                int ind = this.Project.Stones[i].Stability;
                val[i, 3].BackColor = colors[ind];
            }

            return val;
        }

        /// <summary>
        /// 対策工の概要を返します．
        /// </summary>
        /// <returns></returns>
        public Table EstimateSummary()
        {
            Symerix.Data.Table val = new Table();

            // The seventh heading includes Project.Setting.暦日換算率 with one decimal place.
            val.AddRow("No,対策工,施工延長(m),岩塊数,金額,施工日数," + string.Format("施工日数×{0:0.0}", this.Project.Setting.暦日換算率) + ",メモ");
            val.RowToHeader(1);
            // The "#" format prints whole numbers only and shows zero as an empty cell, for the
            // number, length, stone count and amount columns.
            val.DefColumns[0].Format = "{0:#}";
            val.DefColumns[2].Format = "{0:#}";
            val.DefColumns[3].Format = "{0:#}";
            val.DefColumns[4].Format = "{0:#}";

            int kk = 0;
            // Skips the 無視 counter at index 0. Column 0 holds the counter's array index, not a
            // running row number, so numbers can skip past counters that are not in use.
            for (int i = 1; i < this.Counters.Count; ++i)
            {
                Counter counter = this.Counters[i];
                if (counter.FlgUse)
                {
                    val.AddRow(1);
                    val[kk, 0].Real = i;
                    val[kk, 1].Text = counter.GetTypeName();
                    if (VmD.IsNotNull(counter.GetCost().Length))
                    {
                        val[kk, 2].Real = counter.GetCost().Length;
                    }
                    val[kk, 3].Real = counter.StoneIds.Length;
                    if (VmD.IsNotNull(counter.GetCost().Total))
                    {
                        val[kk, 4].Real = counter.GetCost().Total;
                    }
                    // Day columns are filled only when the cost has entries, and they use the last
                    // entry, as Days and Days2 do.
                    if (counter.GetCost().Count > 0)
                    {
                        double dbl = counter.GetCost().Days(counter.GetCost().Count - 1);
                        if (VmD.IsNotNull(dbl))
                        {
                            val[kk, 5].Real = dbl;
                        }
                        dbl = counter.GetCost().Days2(counter.GetCost().Count - 1);
                        if (VmD.IsNotNull(dbl))
                        {
                            val[kk, 6].Real = dbl;
                        }
                    }
                    val[kk, 7].Text = counter.Comment;
                    kk++;
                }
            }
            // Pads with blank rows until CountRow reaches 16, then adds one more row that holds
            // the total.
            for (; val.CountRow < 16;)
            {
                val.AddRow(1);
            }
            val.AddRow(1);
            int rw = val.CountRow - 1;
            val[rw, 1].Text = "合計";
            val[rw, 1].HorizontalAlignment = EhorizontalAlignment.Right;
            // The total is Price(), which already ignores costs that fail VmD.IsNull.
            val[rw, 4].Real = this.Price();
            val.Header.Range().BackColor = new Symerix.Draw.Color(220, 255, 220);
            val.Header[0].HorizontalAlignment = EhorizontalAlignment.Center;

            val.Header.Range().BorderFill = Symerix.Data.EborderStyle.Thin;
            val.Header.Range().BorderOutside = Symerix.Data.EborderStyle.Medium;
            val.Record.Range().BorderFill = Symerix.Data.EborderStyle.Thin;
            val.Record.Range().BorderOutside = Symerix.Data.EborderStyle.Medium;

            return val;
        }

        /// <summary>
        /// 保存します．
        /// </summary>
        /// <param name="bwr"></param>
        public void Save(BinaryWriter bwr)
        {
            // Fields are written as memo, counters, selection bits, then notes; Load reads them
            // back in the same order.
            bwr.Write(this.Memo);
            this.Counters.Save(bwr);
            bwr.Write(this.FlgSelect);
            bwr.Write(this.WorkNotes);
        }

        /// <summary>
        /// 読み込みます．
        /// </summary>
        /// <param name="brd">BinaryReader</param>
        /// <param name="ver">Project クラスのバージョン</param>
        public void Load(BinaryReader brd, int ver)
        {
            // Clear resets WorkNotes to empty, which is the value kept when ver is below 2 and no
            // notes are read.
            this.Clear();

            this.Memo = brd.ReadString();
            this.Counters.Load(brd, ver);
            this.FlgSelect = brd.ReadUInt32();
            if (ver >= 2)
            {
                this.WorkNotes = brd.ReadString();
            }
        }
    }
}
