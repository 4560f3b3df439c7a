/*
 * Holds the project's list of Case objects and tracks one active index, which Clear sets to -1 and
 * SetDefault sets to 0 after building ten cases. Stone refreshes, consistency checks and counter
 * and flag counts are passed to every case in turn. Up and Down reorder cases by swapping with a
 * neighbour, and CopyCase and CopyCounter copy data between cases, then refresh stones. Save
 * writes the case count, each case and the active index; Load reads them back in that order.
 */
namespace ElroRex
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Symerix.Number;

    /// <summary>
    /// 検討ケースの配列
    /// </summary>
    public class CaseAry : List<Case>, ICloneable
    {
        /// <summary>
        /// デフォルトの検討ケースの数
        /// </summary>
        public const int NUMBER = 10;

        /// <summary>
        /// 所属プロジェクトクラス
        /// </summary>
        private Project m_project;

        /// <summary>
        /// アクティブな検討ケースの場所を取得,設定する
        /// </summary>
        public int ActiveIndex { get; set; }

        /// <summary>
        /// アクティブな検討ケースを取得する
        /// </summary>
        public Case ActiveCase
        {
            get
            {
                // Throws if ActiveIndex is outside the list, including the -1 left by Clear, so a
                // case must be activated first.
                return this[this.ActiveIndex];
            }
        }

        /// <summary>
        /// コンストラクタ(所属するプロジェクトクラスを渡す)
        /// </summary>
        /// <param name="prj"></param>
        public CaseAry(Project prj)
        {
            this.m_project = prj;
            this.Clear();
        }

        /// <summary>
        /// ハッシュコードを取得する．
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Folds each case's hash into the running value in list order, so swapping two cases
            // changes the result.
            int hash = -542545746;
            foreach (Case cs in this)
            {
                hash = hash * -1521134295 + EqualityComparer<Case>.Default.GetHashCode(cs);
            }
            return hash;
        }

        /// <summary>
        /// クローンを作る
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Each case is cloned, so the copies do not share Case objects with this list; the
            // project reference and active index carry over.
            CaseAry clone = new CaseAry(this.m_project);
            foreach (Case cs in this)
            {
                clone.Add((Case)cs.Clone());
            }
            clone.ActiveIndex = this.ActiveIndex;
            return clone;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            // No case is active after clearing.
            this.ActiveIndex = -1;
        }

        /// <summary>
        /// デフォルトの対策案リストを作ります．
        /// </summary>
        public void SetDefault()
        {
            // base.Clear is used so ActiveIndex is not reset before it is set to 0 below. The ten
            // cases are named "対策案 1" to "対策案 10".
            base.Clear();
            for (int i = 0; i < NUMBER; ++i)
            {
                Case cs = new Case(this.m_project);
                cs.Memo = "対策案 " + (i + 1).ToString();
                this.Add(cs);
            }
            this.ActiveIndex = 0;
        }

        /// <summary>
        /// 一貫性のチェック(問題無しで true を返す)
        /// </summary>
        /// <returns></returns>
        public bool CheckConsistency()
        {
            foreach (Case cs in this)
            {
                if (!cs.CheckConsistency())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 有効な対策工の数を取得する．
        /// </summary>
        public int CountValidCounter
        {
            get
            {
                int num = 0;
                foreach (Case cs in this)
                {
                    // Sums each case's own CountValidCounter, so counters are counted across every
                    // case.
                    num += cs.Counters.CountValidCounter;
                }
                return num;
            }
        }

        /// <summary>
        /// 検討ケースのフラグで指定したビットが立っている個数を返す
        /// </summary>
        /// <param name="bitno"></param>
        /// <returns></returns>
        public int CountFlg(int bitno)
        {
            int num = 0;
            foreach (Case cs in this)
            {
                // Counts the cases for which Binary.BitTest holds on FlgSelect with the given bit
                // number, e.g. a BITNO_ constant from Case.
                if (Binary.BitTest(bitno, cs.FlgSelect))
                {
                    ++num;
                }
            }
            return num;
        }

        /// <summary>
        /// 岩塊配列を更新する．
        /// </summary>
        /// <param name="flgErace">消されたIDの場合にtrueにします．</param>
        public void StoneUpdate(bool flgErace = false)
        {
            foreach (Case cs in this)
            {
                cs.StoneUpdate(flgErace);
            }
        }

        /// <summary>
        /// アクティブな検討ケースを上に移動する
        /// </summary>
        public void Up()
        {
            if (this.ActiveIndex == 0)
            {
                return;
            }
            // Swaps the active case with the one before it and moves the index along, so the same
            // case stays active. From index 3 it moves to 2; at index 0 nothing happens.
            Case cs = this[this.ActiveIndex - 1];
            this[this.ActiveIndex - 1] = this[this.ActiveIndex];
            this[this.ActiveIndex] = cs;
            --this.ActiveIndex;
        }

        /// <summary>
        /// アクティブな検討ケースを下に移動する
        /// </summary>
        public void Down()
        {
            // At the last index nothing happens; otherwise the active case swaps with the next one
            // and the index follows it.
            if (this.ActiveIndex >= this.Count - 1)
            {
                return;
            }

            Case cs = this[this.ActiveIndex + 1];
            this[this.ActiveIndex + 1] = this[this.ActiveIndex];
            this[this.ActiveIndex] = cs;
            ++this.ActiveIndex;
        }

        /// <summary>
        /// 検討ケースをコピーする．
        /// </summary>
        /// <param name="toCase"></param>
        /// <param name="fmCase"></param>
        public void CopyCase(int toCase, int fmCase)
        {
            // Both indices are checked against NUMBER, not against Count.
            if (toCase < 0 || toCase >= CaseAry.NUMBER || fmCase < 0 || fmCase >= CaseAry.NUMBER)
            {
                return;
            }

            if (toCase == fmCase)
            {
                return;
            }

            // The target slot gets a deep clone, so later edits to either case do not affect the
            // other. StoneUpdate then refreshes the clone's stone data.
            this[toCase] = (Case)this[fmCase].Clone();
            this[toCase].StoneUpdate();
        }

        /// <summary>
        /// 対策工をコピーする．
        /// </summary>
        /// <param name="toCase"></param>
        /// <param name="fmCase"></param>
        /// <param name="fmCounter"></param>
        public void CopyCounter(int toCase, int fmCase, int fmCounter)
        {
            if (toCase < 0 || toCase >= CaseAry.NUMBER || fmCase < 0 || fmCase >= CaseAry.NUMBER)
            {
                return;
            }

            if (fmCounter < 0 || fmCounter >= this[fmCase].Counters.Count)
            {
                return;
            }

            // A target that already holds 16 counters takes no more. This matches ResultTable,
            // which reads at most Counters[1] to Counters[15].
            if (!(this[toCase].Counters.Count < 16))
            {
                return;
            }

            this[toCase].Counters.CopyFrom(this[fmCase].Counters[fmCounter]);
            this[toCase].StoneUpdate();
        }

        /// <summary>
        /// 保存する．
        /// </summary>
        /// <param name="bwr"></param>
        public void Save(BinaryWriter bwr)
        {
            bwr.Write(this.Count);
            foreach (Case cs in this)
            {
                cs.Save(bwr);
            }
            bwr.Write(this.ActiveIndex);
        }

        /// <summary>
        /// 読み込む．
        /// </summary>
        /// <param name="brd">BinartReader</param>
        /// <param name="ver">Project クラスのバージョン</param>
        public void Load(BinaryReader brd, int ver)
        {
            this.Clear();

            // The count written by Save decides how many cases are read; each is built with this
            // list's project before its fields are loaded.
            int cn = brd.ReadInt32();
            for (int i = 0; i < cn; ++i)
            {
                Case cs = new Case(this.m_project);
                cs.Load(brd, ver);
                this.Add(cs);
            }
            this.ActiveIndex = brd.ReadInt32();
        }
    }
}
