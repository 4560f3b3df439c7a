/*
 * Writes calculation books as .docx files for the selected cases into a folder per case and a
 * subfolder per counter under an output directory. The constructor checks the directory and counts
 * the expected books once through CalcNumber. Run then walks the same case and counter filters,
 * calling Counter.CreateCalcbook once per counter or once per target stone. m_index, guarded by
 * m_lock, is the progress value that Index and IsEnd read; Stop sets a flag that Run checks after
 * each book. A failed book is recorded in ErrorList and the run goes on.
 */
using ElroRex;
using System;
using System.Collections.Generic;
using System.IO;

namespace ElroRex
{
    public class PrintBooks
    {
        /// <summary>
        /// Set only by the constructor when the output directory is missing; the object then has no
        /// project and a total of 0, so Run returns at once.
        /// </summary>
        public String ErrorReason { get; private set; } = String.Empty;

        /// <summary>
        /// CaseName, CounterName and StoneName hold the item Run is working on and also form the
        /// folder and file names it creates.
        /// </summary>
        public String CaseName { get; private set; } = String.Empty;

        public String CounterName { get; private set; } = String.Empty;

        public String StoneName { get; private set; } = String.Empty;

        /// <summary>
        /// Passed unchanged to every CreateCalcbook call in Run.
        /// </summary>
        public UInt32 BookOption { get; set; } = 1;

        private Project m_project;
        private string m_outpath = String.Empty;
        private Object m_lock = new Object();
        /// <summary>
        /// -1 until Run starts, 0 when it begins, +1 after each book attempt, and TotalNumber when
        /// Run ends.
        /// </summary>
        private int m_index = -1;
        /// <summary>
        /// Fixed at construction; later changes to the project's cases or counters do not update
        /// it.
        /// </summary>
        private int m_total;
        private bool m_flgStop;

        /// <summary>
        /// Replaced by a new list at the start of each Run, so it only holds that run's failures.
        /// </summary>
        public List<String> ErrorList = new List<string>();

        public int Index
        {
            get 
            {
                int index;
                lock (m_lock)
                {
                    index = m_index;
                }
                return index;
            }
        }

        /// <summary>
        /// Run checks the flag only after finishing a book, so the book in progress is completed
        /// before the loops stop.
        /// </summary>
        public void Stop()
        {
            lock (m_lock)
            {
                m_flgStop = true;
            }
        }

        /// <summary>
        /// Example: with a total of 3, Index -1 before Run gives false; after Run sets Index to 3,
        /// it gives true. A total of 0 is always finished.
        /// </summary>
        public bool IsEnd
        {
            get
            {
                return (this.TotalNumber <= 0) || (this.Index >= this.TotalNumber);
            }
        }

        public int TotalNumber
        {
            // Read without the lock; m_total is written only in the constructor.
            get { return this.m_total; }
        }


        /// <summary>
        /// When the directory check fails, m_project stays null and m_total stays 0, which Run
        /// treats as nothing to do.
        /// </summary>
        public PrintBooks(Project prj, string outpath)
        {
            // 存在しないフォルダならエラーを返す
            if (!Directory.Exists(outpath))
            {
                this.ErrorReason = "出力ディレクトリ" + outpath + "がありません。";
                return;
            }

            this.m_project = prj;
            this.m_outpath = outpath;
            this.m_total = this.CalcNumber;
        }


        /// <summary>
        /// Must apply the same filters as Run: a valid case with the ECaseFlgBook.出力 bit set,
        /// counters from index 1, FlgUse true, at least one stone, and not 除去工 or 特殊工法. Example:
        /// one Any counter plus one Select counter with 3 stone IDs gives 1 + 3 = 4. Every stone ID
        /// is counted, while Run advances only for stones that GetById finds, so Index can stay
        /// below this total until Run's final step.
        /// </summary>
        private int CalcNumber
        {
            get
            {
                int total = 0;

                for(int ci=0; ci<this.m_project.Cases.Count; ci++) 
                {
                    Case caseObj = this.m_project.Cases[ci];
                    if (caseObj.IsValid && Symerix.Number.Binary.BitTest((int)ECaseFlgBook.出力, caseObj.FlgSelect)) 
                    {
                        // Index 0 is never counted; Run starts at 1 as well.
                        for(int subci=1; subci<caseObj.Counters.Count; subci++) 
                        {
                            Counter counter = caseObj.Counters[subci];
                            if (counter.FlgUse && (counter.StoneIds.Length > 0))
                            {
                                if ((counter.Type != ECounterType.除去工) && (counter.Type != ECounterType.特殊工法)) 
                                {
                                    // None adds 0, Any adds 1, Select and MaxEnergy add one per
                                    // entry in StoneIds.
                                    switch (counter.Bookout)
                                    {
                                        case EBookout.None:
                                            break;
                                        case EBookout.Any:
                                            total++;
                                            break;
                                        case EBookout.Select:
                                        case EBookout.MaxEnergy:
                                            for (int si=0;si< counter.StoneIds.Length;si++) 
                                            {
                                                int id = counter.StoneIds[si];
                                                total++;
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }

                return total;
            }
        }


        public void Run()
        {
            // Covers both a failed constructor and a project with nothing selected; m_index stays
            // -1 in both cases.
            if (this.TotalNumber <= 0)
            {
                return;
            }

            // 出力成功/失敗カウンタ
            this.ErrorList = new List<string>();

            // 処理状態を出力中にする
            lock (m_lock)
            {
                this.m_index = 0;
            }

            bool flgContinue = true;
            // flgContinue is cleared after Stop and ends the case, counter and stone loops
            // together.
            for (int ci = 0; (flgContinue) && (ci < this.m_project.Cases.Count); ci++)
            {
                // 対策工案ループ

                Case caseObj = this.m_project.Cases[ci];

                if (caseObj.IsValid && Symerix.Number.Binary.BitTest((int)ECaseFlgBook.出力, caseObj.FlgSelect))
                {
                    // 1-based position plus the case memo, e.g. ci = 0 with memo "A" gives "(1)A",
                    // which is also the case folder name.
                    this.CaseName = "(" + (ci + 1).ToString() + ")" + caseObj.Memo;

                    // フォルダ作成
                    string folderCasePath = Path.Combine(this.m_outpath, this.CaseName);
                    if (!Directory.Exists(folderCasePath))
                    {
                        Directory.CreateDirectory(folderCasePath);
                    }

                    // Index 0 is skipped as in CalcNumber; subci is used as is, so the first
                    // counter folder is "(1)" plus the type name.
                    for (int subci = 1; (flgContinue) && (subci < caseObj.Counters.Count); subci++)
                    {
                        // 対策工ループ

                        Counter counter = caseObj.Counters[subci];
                        if (counter.FlgUse && (counter.StoneIds.Length > 0))
                        {
                            if ((counter.Type != ECounterType.除去工) && (counter.Type != ECounterType.特殊工法))
                            {

                                this.CounterName = "(" + subci.ToString() + ")" + counter.GetTypeName();

                                // フォルダ作成
                                string folderCounterPath = Path.Combine(folderCasePath, this.CounterName);
                                // Fetched once per counter and shared by all books written for it.
                                StoneClass sc = counter.GetStoneClass();

                                if (!Directory.Exists(folderCounterPath))
                                {
                                    Directory.CreateDirectory(folderCounterPath);
                                }

                                string path;

                                switch (counter.Bookout)
                                {
                                    case EBookout.None:
                                        // Inside the switch, continue moves to the next counter
                                        // without touching progress, which matches CalcNumber
                                        // counting 0 for None.
                                        continue;

                                    case EBookout.Any:
                                        this.StoneName = "";
                                        // 書類作成Any
                                        path = Path.Combine(folderCounterPath, counter.GetTypeName() + ".docx");
                                        // A failing book is added to ErrorList and still counted
                                        // as progress, so one bad counter does not stop the run.
                                        try
                                        {
                                            counter.CreateCalcbook(path, this.BookOption, sc);
                                        }
                                        catch (Exception e)
                                        {
                                            this.ErrorList.Add("出力失敗: " + e.Message);
                                        }

                                        // progress
                                        lock (m_lock)
                                        {
                                            // Incremented under the lock together with the stop
                                            // check, so a reader never sees a half-updated state.
                                            m_index++;
                                            if (m_flgStop)
                                            {
                                                flgContinue = false;
                                            }
                                        }
                                        break;

                                    case EBookout.Select:
                                    case EBookout.MaxEnergy:
                                        for (int si = 0; (flgContinue) && (si < counter.StoneIds.Length); si++)
                                        {

                                            // 対象石ID
                                            int id = counter.StoneIds[si];
                                            // A stone ID with no matching stone is skipped without
                                            // advancing m_index.
                                            Stone stone = this.m_project.Stones.GetById(id);
                                            if (stone != null)
                                            {
                                                // Example: si = 0 and StoneNo "R5" give "(1)R5" and
                                                // the file name type name + "_(1)R5.docx".
                                                this.StoneName = "(" + (si + 1).ToString() + ")" + stone.StoneNo;
                                                // Must precede CreateCalcbook so the book is written
                                                // for this stone rather than the one set before.
                                                counter.SetTargetStone(id);

                                                // 書類作成Select
                                                string filename = counter.GetTypeName() + "_" + this.StoneName + ".docx"; ;
                                                path = Path.Combine(folderCounterPath, filename);
                                                try
                                                {
                                                    counter.CreateCalcbook(path, this.BookOption, sc);
                                                }
                                                catch (Exception e)
                                                {
                                                    this.ErrorList.Add("出力失敗: " + e.Message);
                                                }

                                                // progress
                                                lock (m_lock)
                                                {
                                                    m_index++;
                                                    if (m_flgStop)
                                                    {
                                                        flgContinue = false;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }

            // 処理状態を終了状態にする
            lock (m_lock)
            {
                // Forces Index up to TotalNumber even after Stop or skipped stones, so IsEnd
                // becomes true once Run returns.
                this.m_index = this.TotalNumber;
            }
        }

    }

}
