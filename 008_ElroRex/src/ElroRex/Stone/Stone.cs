/*
 * Holds the rockfall stone list and the per-stone fall-energy data tied to it. StoneAry is the
 * list itself: it hands out stone ids from a running counter, reads and writes CSV, builds the
 * print table and saves to a binary stream. StoneEnergy takes one stone's elevation and weight
 * together with a Counter's settings and derives height, slope angle, the slope term and the
 * energy. StoneEnergyAry keeps one StoneEnergy per stone id and creates missing entries on demand.
 * StoneIdAry is the set of ids selected for calculation, and StoneClass labels the ids it is given
 * as maximum-energy or maximum-weight stones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Symerix;
using Symerix.Text;

namespace ElroRex
{
    /// <summary>
    /// 落石岩塊
    /// </summary>
    public class StoneAry : List<Stone>, ICloneable
    {
        /// <summary>
        /// Import stops reading further lines once this many line errors have been recorded.
        /// </summary>
        public const int MAXIMPORTERRORNUM = 5;
        public const int DUMMY_ID = 2147483647;

        /// <summary>
        /// Next id that NewStone will hand out; InsertAtIndex raises it and Load reads it, so ids
        /// stay above every id already in the list.
        /// </summary>
        private int m_stoneId { get; set; }

        public double Mu { get; set; }
        public double Beta { get; set; }
        public bool H40mLimit { get; set; }

        /// <summary>
        /// 衝突によるエネルギーの減少を考慮する
        /// </summary>
        public bool FlgEnergyResuctionByCollidion { get; set; }

        /// <summary>
        /// Messages from the last import, one per failed line, each with its 1-based line number;
        /// every import method clears it first.
        /// </summary>
        public List<string> ImportError { get; set; } = new();

        public StoneAry()
        {
            // ClearWithRoad does not touch the id counter, so the counter is set to zero here.
            ClearWithRoad();
            m_stoneId = 0;
        }

        /// <summary>
        /// Folds the id counter, every stone in list order and the four energy settings into one
        /// value, so reordering the stones changes the result.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = -272294585;
            hashCode = hashCode * -1521134295 + m_stoneId.GetHashCode();
            foreach (Stone stone in this)
            {
                hashCode = (hashCode, stone).GetHashCode();
            }

            hashCode = (hashCode, Mu).GetHashCode();
            hashCode = (hashCode, Beta).GetHashCode();
            hashCode = (hashCode, H40mLimit).GetHashCode();
            hashCode = (hashCode, FlgEnergyResuctionByCollidion).GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// The stones are cloned one by one, so editing the copy's stones leaves this list's stones
        /// unchanged; the id counter is copied too, so new stones in the copy get the ids this list
        /// would give.
        /// </summary>
        public object Clone()
        {
            StoneAry clone = new();
            clone.m_stoneId = m_stoneId;
            foreach (Stone stone in this)
            {
                clone.Add((Stone)stone.Clone());
            }
            clone.Mu = Mu;
            clone.Beta = Beta;
            clone.H40mLimit = H40mLimit;
            clone.FlgEnergyResuctionByCollidion = FlgEnergyResuctionByCollidion;
            return clone;
        }

        /// <summary>
        /// 新規に岩塊を追加する際に呼び出す
        /// </summary>
        /// <returns></returns>
        public Stone NewStone()
        {
            // Post-increment: with the counter at 5 this returns a stone with id 5 and leaves the
            // counter at 6. The stone is not added to the list.
            return new Stone(m_stoneId++);
        }

        /// <summary>
        /// 指定した岩塊番号の岩塊を削除する
        /// </summary>
        /// <param name="id"></param>
        public void RemoveAtId(int id)
        {
            // Only the first match is removed. Returning right after Remove matters, because
            // continuing a foreach over a List that has just been changed throws
            // InvalidOperationException.
            foreach (Stone item in this)
            {
                if (item.Id == id)
                {
                    this.Remove(item);
                    return;
                }
            }
        }

        /// <summary>
        /// 岩塊リストの指定したインデックスにおいた後にデータをロードするために呼び出し
        /// 最大のStoneIdを更新
        /// </summary>
        /// <param name="index"></param>
        /// <param name="stone"></param>
        public void InsertAtIndex(int index, Stone stone)
        {
            this.Insert(index, stone);
            // Keeps the counter above every inserted id: with the counter at 5, inserting id 7
            // sets it to 8, while inserting id 3 leaves it at 5.
            if (stone.Id >= m_stoneId)
            {
                m_stoneId = stone.Id + 1;
            }
        }

        /// <summary>
        /// 初期化して新規に岩塊を追加できる状態にする
        /// </summary>
        public void ClearWithRoad()
        {
            // List.Clear only; the id counter keeps its value, so stones added afterwards keep
            // numbering from where it stood.
            this.Clear();
            // Mu is reset to a fixed 0.25, while the other three settings take their initial
            // values from PmEnergy.
            this.Mu = 0.25;
            this.Beta = PmEnergy.Beta.Initial;
            this.H40mLimit = PmEnergy.H40mLimit.Initial;
            this.FlgEnergyResuctionByCollidion = PmEnergy.FlgEnergyResuctionByCollidion.Initial;
        }

        /// <summary>
        /// 岩塊IDを指定してその岩塊を返す
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Stone? GetById(int id)
        {
            // Linear search by id; the first match is returned, and null when no stone has that
            // id.
            foreach (Stone stone in this)
            {
                if (stone.Id == id)
                {
                    return stone;
                }
            }
            return null;
        }

        /// <summary>
        /// 岩塊IDを指定して、何番目の要素にいるか返す
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetIndexById(int id)
        {
            // Returns the list position, not the id; -1 when absent.
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                if (this[i].Id == id)
                {
                    return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// 岩塊IDを指定して、その岩塊があれば真し、なければ偽
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsExistId(int id)
        {
            foreach (Stone stone in this)
            {
                if (stone.Id == id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// One CSV line per stone. The leading number counts 1, 2, 3 in list order and is unrelated
        /// to stone ids. The list itself is passed to each stone's line builder.
        /// </summary>
        public string RoadEnergyCsv()
        {
            string str = string.Empty;

            int no = 1;
            foreach (Stone stone in this)
            {
                string line = no.ToString() + ", " + stone.RoadEnergyCsvline(this);
                str += line;
                str += Environment.NewLine;
                no++;
            }

            return str;
        }

        /// <summary>
        /// 岩塊リストをCsv形式で出力する
        /// </summary>
        /// <param name="sw"></param>
        public void Export(StreamWriter sw)
        {
            // Writes two header rows before the stones; ImportAdd and ImportUpdate skip exactly
            // two lines, so the two formats must stay in step.
            sw.WriteLine(",,,,幅,高さ,奥行,単位体積重量,体積入力値,重量入力値,標高,岩塊底面角度,道路高,斜面勾配");
            sw.WriteLine("岩塊番号,形態,安定度,形状,(m),(m),(m),(kN/m3),(m3),(kN),(m),(°),(m),入力方法,水平距離(m),角度(°)");
            foreach (Stone stone in this)
            {
                stone.Export(sw);
            }
        }

        /// <summary>
        /// 岩塊リストを既存のものに追加してCsv形式で読み込む
        /// </summary>
        /// <param name="sr"></param>
        public void ImportAdd(StreamReader sr)
        {
            // Appends the data lines to the current list without clearing it, using the next ids
            // from the counter.
            this.ImportError.Clear();

            int lineNum = 0;
            try
            {
                // The two header lines are skipped unread. lineNum counts lines read so far, so
                // the error message names the line that failed as lineNum + 1.
                sr.ReadLine();
                lineNum++;
                sr.ReadLine();
                lineNum++;
            }
            catch (Exception ex)
            {
                this.ImportError.Add((lineNum + (1)).ToString() + "行目:" + ex.Message);
                return;
            }

            while (sr.EndOfStream == false)
            {
                // Blank lines are skipped but still counted, so the line numbers in error messages
                // match the file.
                string line = sr.ReadLine().Trim();
                lineNum++;

                if (line.Length > 0)
                {
                    // The id is taken before parsing, so a line that is rejected or fails still
                    // uses up one id from the counter.
                    Stone stone = NewStone();
                    try
                    {
                        // A false result drops the line silently, with no entry in ImportError;
                        // only exceptions are recorded and counted toward the limit.
                        if (stone.Import(line) == false)
                        {
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.ImportError.Add(lineNum.ToString() + "行目を読み込みませんでした：" + ex.Message);
                        // After MAXIMPORTERRORNUM exceptions the rest of the file is left unread;
                        // the stones added before that stay in the list.
                        if (this.ImportError.Count >= MAXIMPORTERRORNUM)
                        {
                            break;
                        }

                        continue;
                    }

                    Add(stone);
                }
            }
        }

        /// <summary>
        /// 岩塊リストを新規に読込む
        /// </summary>
        /// <param name="sr"></param>
        public void ImportNew(StreamReader sr)
        {
            // Only the stones are removed; Mu, Beta, the flags and the id counter keep their
            // current values.
            Clear();
            ImportAdd(sr);
        }

        /// <summary>
        /// 指定した位置から岩塊リストを読み込む
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="index"></param>
        public void ImportUpdate(StreamReader sr, int index)
        {
            // Overwrites the list line by line from the given position. Existing slots keep their
            // ids, and data lines beyond the end of the list are appended with new ids.
            this.ImportError.Clear();

            int lineNum = 0;
            try
            {
                sr.ReadLine();
                lineNum++;
                sr.ReadLine();
                lineNum++;
            }
            catch (Exception ex)
            {
                this.ImportError.Add((lineNum + (1)).ToString() + "行目:" + ex.Message);
                return;
            }

            while (sr.EndOfStream == false)
            {
                string line = sr.ReadLine().Trim();
                lineNum++;

                if (line.Length > 0)
                {

                    // For example, with 3 stones and index 1, the first two data lines replace
                    // positions 1 and 2 and the third is appended.
                    if (index < Count)
                    {
                        // A new stone is built with the id of the slot it replaces, so references
                        // to that id elsewhere still point at this position.
                        Stone stone = new(this[index].Id);
                        try
                        {
                            if (stone.Import(line) == false)
                            {
                                // A skipped or failed line returns before index++, so the next
                                // data line goes into the same slot.
                                continue;
                            }
                        }
                        catch (Exception ex)
                        {
                            this.ImportError.Add(lineNum.ToString() + "行目を読み込みませんでした：" + ex.Message);
                            if (this.ImportError.Count >= MAXIMPORTERRORNUM)
                            {
                                break;
                            }

                            continue;
                        }

                        this[index] = stone;
                    }
                    else
                    {
                        Stone stone = NewStone();
                        try
                        {
                            if (stone.Import(line) == false)
                            {
                                continue;
                            }
                        }
                        catch (Exception ex)
                        {
                            this.ImportError.Add(lineNum.ToString() + "行目を読み込みませんでした：" + ex.Message);
                            if (this.ImportError.Count >= MAXIMPORTERRORNUM)
                            {
                                break;
                            }

                            continue;
                        }
                        Add(stone);
                    }
                    // Advances only after a line was stored, either replacing a slot or appending.
                    index++;

                }
            }
        }


        /// <summary>
        /// 岩塊リストを印刷用のTableにして返す
        /// </summary>
        /// <returns></returns>
        public Symerix.Data.Table CreateRockListTable()
        {
            // Background colours for the stability column; the colour is picked by the stability
            // value, and a value of 0 leaves the cell uncoloured.
            Symerix.Draw.Color[] stabilityColor = new Symerix.Draw.Color[6];
            stabilityColor[0] = new Symerix.Draw.Color(0, 0, 0);
            stabilityColor[1] = new Symerix.Draw.Color(255, 120, 120);
            stabilityColor[2] = new Symerix.Draw.Color(255, 190, 255);
            stabilityColor[3] = new Symerix.Draw.Color(255, 255, 0);
            stabilityColor[4] = new Symerix.Draw.Color(153, 255, 153);
            stabilityColor[5] = new Symerix.Draw.Color(0, 196, 0);

            Symerix.Data.Table table;

            table = new();
            // The two header rows define 16 columns, 0 to 15. Row 1 holds group titles and row 2
            // holds units; RowToHeader(2) moves both into the table header.
            table.AddRow("岩塊番号,形態,安定度,形状,岩塊サイズ,,,体積,単位体積重量,重量,標高,岩塊底面角度,道路標高,道路面に対する斜面勾配,,道路面エネルギー");
            table.AddRow(",,,,幅(m),高さ(m),奥行(m),(㎥),(kN/㎥),(kN),(m) ,(°),(m),水平距離(m),斜面角度(°),(kJ)");
            table.RowToHeader(2);
            int rowindex;

            foreach (Stone stone in this)
            {
                // One record row per stone in list order, so record row j matches this[j]; the
                // colouring loop below relies on that.
                table.AddRow(1);
                rowindex = table.Record.Count - 1;

                table[rowindex, 0].Text = stone.StoneNo;
                switch (stone.Posture)
                {
                    case EStonePosture.浮石:
                        table[rowindex, 1].Text = "浮石";
                        break;
                    case EStonePosture.転石:
                        table[rowindex, 1].Text = "転石";
                        break;
                }
                // A stability of 0 or less leaves the cell empty.
                if (stone.Stability > 0)
                {
                    table[rowindex, 2].Real = stone.Stability;
                }

                // Only the dimensions the form uses are filled: width alone for a sphere, width
                // and height for a cylinder, all three for a box or ellipsoid, and no dimensions
                // for volume or weight input. A value is written only if VmD.IsNotNull accepts it.
                switch (stone.Form)
                {
                    case EStoneForm.球体:
                        table[rowindex, 3].Text = "球体";
                        if (VmD.IsNotNull(stone.SizeW)) table[rowindex, 4].Real = stone.SizeW;
                        if (VmD.IsNotNull(stone.Volume))
                        {
                            table[rowindex, 7].Real = stone.Volume;
                        }
                        if (VmD.IsNotNull(stone.Weight))
                        {
                            table[rowindex, 9].Real = stone.Weight;
                        }
                        break;
                    case EStoneForm.直方体:
                        table[rowindex, 3].Text = "直方体";
                        if (VmD.IsNotNull(stone.SizeW)) table[rowindex, 4].Real = stone.SizeW;
                        if (VmD.IsNotNull(stone.SizeH)) table[rowindex, 5].Real = stone.SizeH;
                        if (VmD.IsNotNull(stone.SizeD)) table[rowindex, 6].Real = stone.SizeD;
                        if (VmD.IsNotNull(stone.Volume))
                        {
                            table[rowindex, 7].Real = stone.Volume;
                        }
                        if (VmD.IsNotNull(stone.Weight))
                        {
                            table[rowindex, 9].Real = stone.Weight;
                        }
                        break;
                    case EStoneForm.円柱:
                        table[rowindex, 3].Text = "円柱";
                        if (VmD.IsNotNull(stone.SizeW)) table[rowindex, 4].Real = stone.SizeW;
                        if (VmD.IsNotNull(stone.SizeH)) table[rowindex, 5].Real = stone.SizeH;
                        if (VmD.IsNotNull(stone.Volume))
                        {
                            table[rowindex, 7].Real = stone.Volume;
                        }
                        if (VmD.IsNotNull(stone.Weight))
                        {
                            table[rowindex, 9].Real = stone.Weight;
                        }
                        break;
                    case EStoneForm.楕円体:
                        table[rowindex, 3].Text = "楕円体";
                        if (VmD.IsNotNull(stone.SizeW)) table[rowindex, 4].Real = stone.SizeW;
                        if (VmD.IsNotNull(stone.SizeH)) table[rowindex, 5].Real = stone.SizeH;
                        if (VmD.IsNotNull(stone.SizeD)) table[rowindex, 6].Real = stone.SizeD;
                        if (VmD.IsNotNull(stone.Volume))
                        {
                            table[rowindex, 7].Real = stone.Volume;
                        }
                        if (VmD.IsNotNull(stone.Weight))
                        {
                            table[rowindex, 9].Real = stone.Weight;
                        }
                        break;
                    case EStoneForm.体積入力:
                        table[rowindex, 3].Text = "体積入力";
                        if (VmD.IsNotNull(stone.Volume))
                        {
                            table[rowindex, 7].Real = stone.Volume;
                        }
                        if (VmD.IsNotNull(stone.Weight))
                        {
                            table[rowindex, 9].Real = stone.Weight;
                        }
                        break;
                    case EStoneForm.重量入力:
                        table[rowindex, 3].Text = "重量入力";
                        if (VmD.IsNotNull(stone.Weight))
                        {
                            table[rowindex, 9].Real = stone.Weight;
                        }
                        break;
                    case EStoneForm.未設定:
                        table[rowindex, 3].Text = "未設定";
                        break;
                }

                if (VmD.IsNotNull(stone.Gamma))
                {
                    table[rowindex, 8].Real = stone.Gamma;
                }

                if (VmD.IsNotNull(stone.Elevation))
                {
                    table[rowindex, 10].Real = stone.Elevation;
                }
                if (VmD.IsNotNull(stone.BottomSlope))
                {
                    table[rowindex, 11].Real = stone.BottomSlope;
                }
                if (VmD.IsNotNull(stone.RoadElevation))
                {
                    table[rowindex, 12].Real = stone.RoadElevation;
                }

                // Only one of the two road-slope columns is filled: 13 when the horizontal
                // distance was entered, 14 when the angle was entered, and neither when the method
                // is unset.
                switch (stone.RoadInputMethod)
                {
                    case EStoneEnergyInputMethod.水平距離:
                        if (VmD.IsNotNull(stone.RoadHorizontalDistance))
                        {
                            table[rowindex, 13].Real = stone.RoadHorizontalDistance;
                        }
                        break;
                    case EStoneEnergyInputMethod.角度:
                        if (VmD.IsNotNull(stone.RoadTheta))
                        {
                            table[rowindex, 14].Real = stone.RoadTheta;
                        }
                        break;
                    case EStoneEnergyInputMethod.未設定:
                        break;
                }

                // The road-surface energy is computed from the whole list and left blank when it
                // comes back as the missing value.
                double roadEnergyd = stone.RoadEnergy(this);
                if (VmD.IsNotNull(roadEnergyd))
                {
                    table[rowindex, 15].Real = roadEnergyd;
                }
            }

            table.Header[0].HorizontalAlignment = EhorizontalAlignment.Center;
            table.Header[1].HorizontalAlignment = EhorizontalAlignment.Center;

            // Columns 0 to 3 span both header rows, the size title spans columns 4 to 6, and the
            // road-slope title spans columns 13 and 14.
            table.Header[0, 0].RowSpan = 2;
            table.Header[0, 1].RowSpan = 2;
            table.Header[0, 2].RowSpan = 2;
            table.Header[0, 3].RowSpan = 2;
            table.Header[0, 4].ColSpan = 3;
            table.Header[0, 13].ColSpan = 2;
            table.DefColumns[1].HorizontalAlignment = EhorizontalAlignment.Center;
            table.DefColumns[2].HorizontalAlignment = EhorizontalAlignment.Center;
            table.DefColumns[3].HorizontalAlignment = EhorizontalAlignment.Center;

            table.Header.Range().BorderFill = Symerix.Data.EborderStyle.Thin;
            table.Header.Range().BorderOutside = Symerix.Data.EborderStyle.Medium;

            table.Record.Range().BorderFill = Symerix.Data.EborderStyle.Thin;
            table.Record.Range().BorderOutside = Symerix.Data.EborderStyle.Medium;


            table.Header.Range().BackColor = new Symerix.Draw.Color(220, 255, 220);
            Symerix.Data.RangeCell range = table.Record.Range();
            // With FlgRowEven false, every record row gets the same light grey background, with no
            // alternating bands.
            range.FlgRowEven = false;
            range.BackColor = new Symerix.Draw.Color(245, 245, 245);

            // Runs after the grey background is set, so the stability colours replace it in column
            // 2.
            for (int j = 0; j < table.Record.Count; j++)
            {
                Stone stone = this[j];
                Symerix.Data.Cell cell = table.Record[j, 2];
                if (0 < stone.Stability)
                {
                    table[j, 2].BackColor = stabilityColor[stone.Stability];
                }
            }
            return table;
        }

        /// <summary>
        /// Field order here defines the binary layout: id counter, stone count, each stone, Mu,
        /// Beta, H40mLimit, flag. Load reads the same order, so both must change together.
        /// </summary>
        public void Save(BinaryWriter bw)
        {
            bw.Write(m_stoneId);
            bw.Write(Count);
            foreach (Stone stone in this)
            {
                stone.Save(bw);
            }

            bw.Write(Mu);
            bw.Write(Beta);
            bw.Write(H40mLimit);
            bw.Write(FlgEnergyResuctionByCollidion);
        }

        public void Load(BinaryReader br, int ver)
        {
            // Clears only the stones; the four settings are all overwritten from the stream below.
            Clear();

            // The saved counter is restored directly instead of being derived from the loaded ids.
            m_stoneId = br.ReadInt32();

            int cnt = br.ReadInt32();
            for (int i = 0; i < cnt; i++)
            {
                // Each stone is created with id -1 and then given its data by Stone.Load, which
                // receives the file version.
                Stone stone = new(-1);
                stone.Load(br, ver);
                Add(stone);
            }

            Mu = br.ReadDouble();
            Beta = br.ReadDouble();
            H40mLimit = br.ReadBoolean();
            FlgEnergyResuctionByCollidion = br.ReadBoolean();
        }
    }

    /// <summary>
    /// Answers, for a stone id, whether it is in the maximum-energy id list, the maximum-weight id
    /// list or both. The lists are held by reference, so later changes to them are seen here.
    /// </summary>
    public class StoneClass
    {
        private List<int> m_MaxEnergyStoneIds;
        private List<int> m_MaxWeightStoneIds;

        public StoneClass(List<int> maxEnergyIds, List<int> maxWeightIds)
        {
            m_MaxEnergyStoneIds = maxEnergyIds;
            m_MaxWeightStoneIds = maxWeightIds;
        }

        public bool IsMessage(int stoneId)
        {
            return (IsMaxEnergy(stoneId) || IsMaxWeight(stoneId));
        }

        public bool IsMaxEnergy(int stoneId)
        {
            // A null list counts as empty, so no id is a maximum.
            if (m_MaxEnergyStoneIds == null)
            {
                return false;
            }

            return m_MaxEnergyStoneIds.Contains(stoneId);
        }

        public bool IsMaxWeight(int stoneId)
        {
            if (m_MaxWeightStoneIds == null)
            {
                return false;
            }

            return m_MaxWeightStoneIds.Contains(stoneId);
        }

        /// <summary>
        /// 画面表示用。最大表示
        /// </summary>
        /// <param name="stoneId"></param>
        /// <returns></returns>
        public string GetClassString(int stoneId)
        {
            bool flgEnergy = IsMaxEnergy(stoneId);
            bool flgWeight = IsMaxWeight(stoneId);

            // A stone in both lists gets the combined label; one in neither gets an empty string.
            if (flgEnergy && flgWeight)
            {
                return "E･W";
            }
            else if (flgEnergy)
            {
                return "E";
            }
            else if (flgWeight)
            {
                return "W";
            }
            return string.Empty;
        }

        /// <summary>
        /// Word出力用。最大表示
        /// </summary>
        /// <param name="stoneId"></param>
        /// <returns></returns>
        public string GetClassString_ForWord(int stoneId)
        {
            bool flgEnergy = IsMaxEnergy(stoneId);
            bool flgWeight = IsMaxWeight(stoneId);

            if (flgEnergy && flgWeight)
            {
                return "[ 最大落石エネルギー岩塊・最大重量岩塊 ]";
            }
            else if (flgEnergy)
            {
                return "[ 最大落石エネルギー岩塊 ]";
            }
            else if (flgWeight)
            {
                return "[ 最大重量岩塊 ]";
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// 岩塊Eの計算違税一通りの値を計算
    /// </summary>
    public class StoneEnergy
    {
        /// <summary>
        /// Stone and counter are held by reference and read on every property access, so every
        /// derived value reflects their current state.
        /// </summary>
        private Stone m_stone;
        private Counter m_counter;

        /// <summary>
        /// 入力方法
        /// </summary>
        public EStoneEnergyInputMethod InputMethod_i { get; set; }

        /// <summary>
        /// 岩塊の中心点から道路面までの水平距離
        /// </summary>
        private double m_horizontalDistance_i;
        public double HorizontalDistance_i
        {
            get
            {
                return m_horizontalDistance_i;
            }
            set
            {

                // Every write goes through PmEnergy normalization, so the stored value is the
                // normalized one.
                m_horizontalDistance_i = PmEnergy.HorizontalDistance.Normalize(value);
            }
        }

        /// <summary>
        /// 急勾配位の斜面に対する道路面の傾斜角度（度）
        /// </summary>
        private double m_theta_i;
        public double Theta_i
        {
            get
            {
                return m_theta_i;
            }
            set
            {
                m_theta_i = PmEnergy.Theta.Normalize(value);
            }
        }

        /// <summary>
        /// 摩擦係数
        /// </summary>
        private double m_Mu_i;
        public double Mu_i
        {
            get
            {
                return m_Mu_i;
            }
            set
            {
                m_Mu_i = PmEnergy.Mu.Normalize(value);
            }
        }

        /// <summary>
        /// 摩擦係数
        /// </summary>
        public double Mu
        {
            get
            {
                // The counter's common Mu is used unless the counter allows a Mu per stone, in
                // which case this stone's Mu_i is used.
                if (m_counter.FlgMuByStone == false)
                {
                    return m_counter.Mu;
                }

                return Mu_i;
            }
        }

        /// <summary>
        /// 岩塊の中心点の標高"H"
        /// </summary>
        public double H
        {
            get
            {
                // Relative height of the stone above the counter, stone elevation minus counter
                // elevation; missing if either elevation is missing. The result is normalized but
                // can still be negative, which IsHMinus reports.
                if (VmD.IsNull(m_stone.Elevation) || VmD.IsNull(m_counter.Elevation))
                {
                    return VmD.DBNull;
                }
                return PmEnergy.H.Normalize(m_stone.Elevation - m_counter.Elevation);
            }
        }

        /// <summary>
        /// 切り上げを行った"H"
        /// </summary>
        public double Htrim
        {
            get
            {
                double h = H;
                if (VmD.IsNull(h))
                {
                    return VmD.DBNull;
                }

                // With the 40 m limit on, heights above 40 are capped: H = 55 gives 40, H = 30
                // gives 30. Negative heights pass through unchanged.
                if (m_counter.H40mLimit)
                {
                    if (40.0 < h)
                    {
                        return 40.0;
                    }
                }

                return h;
            }
        }

        /// <summary>
        /// 傾斜角度"Θ"（度）
        /// </summary>
        public double Theta
        {
            get
            {
                // FlgThitaByStone chooses whether this stone's own input method and values are
                // used or the counter's common ones. Apart from that choice, both branches compute
                // the same way.
                if (m_counter.FlgThitaByStone)
                {
                    switch (InputMethod_i)
                    {
                        case EStoneEnergyInputMethod.角度:
                            return Theta_i;
                        case EStoneEnergyInputMethod.水平距離:
                            {
                                double h = H;
                                if (VmD.IsNull(h))
                                {
                                    return VmD.DBNull;
                                }
                                double l = HorizontalDistance_i;
                                if (VmD.IsNull(l))
                                {
                                    return VmD.DBNull;
                                }
                                // Slope angle from height over horizontal distance, in degrees: H
                                // = 10 and L = 10 give atan2(10, 10) = 45°. Uses the untrimmed H,
                                // not Htrim.
                                return PmEnergy.Theta.Normalize(Math.Atan2(h, l) * 180.0 / Math.PI);
                            }
                    }
                    // An unset input method gives the missing value.
                    return VmD.DBNull;
                }
                else
                {
                    switch (m_counter.InputThitaMethod)
                    {
                        case EStoneEnergyInputMethod.角度:
                            return m_counter.Theta_i;
                        case EStoneEnergyInputMethod.水平距離:
                            {
                                double h = H;
                                if (VmD.IsNull(h))
                                {
                                    return VmD.DBNull;
                                }
                                double l = m_counter.HorizontalDistance_i;
                                if (VmD.IsNull(l))
                                {
                                    return VmD.DBNull;
                                }
                                return PmEnergy.Theta.Normalize(Math.Atan2(h, l) * 180.0 / Math.PI);
                            }
                    }
                    return VmD.DBNull;
                }
            }
        }

        /// <summary>
        /// 落石エネルギー"E"
        /// </summary>
        public double Energy
        {
            get
            {
                // The input method is chosen by the same flag as Theta, so an unset method makes
                // the energy missing before any other input is checked.
                EStoneEnergyInputMethod inputMethod;

                if (m_counter.FlgThitaByStone)
                {
                    inputMethod = InputMethod_i;
                }
                else
                {
                    inputMethod = m_counter.InputThitaMethod;
                }
                if (inputMethod == EStoneEnergyInputMethod.未設定)
                {
                    return VmD.DBNull;
                }

                double weight = m_stone.Weight;
                if (VmD.IsNull(weight))
                {
                    return VmD.DBNull;
                }

                // The 40 m cap applies here; a negative height makes the energy missing instead of
                // negative.
                double h = Htrim;
                if (VmD.IsNull(h))
                {
                    return VmD.DBNull;
                }
                if( h < 0)
                {
                    return VmD.DBNull;
                }

                double item = Item;
                if (VmD.IsNull(item))
                {
                    return VmD.DBNull;
                }

                // The slope term is clamped to the range 0 to 1 before use, so a slope too gentle
                // for the friction gives zero energy instead of a negative one.
                if (item > 1.0)
                {
                    item = 1.0;
                }
                if (item < 0.0)
                {
                    item = 0.0;
                }

                // E = Item × W × H, for example 0.825 × 100 kN × 20 m = 1650 kJ. When the counter
                // reduces energy for collisions it is multiplied by 0.45, giving 742.5.
                double ret = item * weight * h;
                if (m_counter.FlgEnergyReductionByCollidion)
                {
                    ret *= 0.45;
                }
                return PmEnergy.Energy.Normalize(ret);
            }
        }

        /// <summary>
        /// ITEM（斜面方向の最大エネルギーの項）
        /// </summary>
        public double Item
        {
            get
            {
                EStoneEnergyInputMethod inputMethod;

                if (m_counter.FlgThitaByStone)
                {
                    inputMethod = InputMethod_i;
                }
                else
                {
                    inputMethod = m_counter.InputThitaMethod;
                }

                if (inputMethod == EStoneEnergyInputMethod.未設定)
                {
                    return VmD.DBNull;
                }

                double beta = m_counter.Beta;
                if (VmD.IsNull(beta))
                {
                    return VmD.DBNull;
                }

                // For a pocket-type net whose Flgβ is off, β is forced to 0, so the slope term
                // becomes 1 − μ/tanθ.
                if (m_counter.Type == ECounterType.ポケット式防護網)
                {
                    if (((CtPocket.ModelPocket)m_counter).Flgβ == false)
                    {
                        beta = 0.0;
                    }
                }

                double Mu = this.Mu;
                if (VmD.IsNull(Mu))
                {
                    return VmD.DBNull;
                }

                double theta = this.Theta;
                if (VmD.IsNull(theta))
                {
                    return VmD.DBNull;
                }

                //傾斜角度
                double tan = Math.Tan(theta * Math.PI / 180.0);
                //分母＝０
                if (tan <= 0.0)
                {
                    return VmD.DBNull;
                }

                double ret;
                // (1 + β)(1 − μ/tanθ): with β = 0.1, μ = 0.25 and θ = 45° (tan = 1) this gives 1.1
                // × 0.75 = 0.825. The result is not clamped here; Energy clamps it.
                ret = (1.0 + beta) * (1.0 - Mu / tan);

                return PmEnergy.Item.Normalize(ret);
            }
        }

        public StoneEnergy(Stone stone, Counter counter)
        {
            m_stone = stone;
            m_counter = counter;
            // Clear sets every input to its initial value, so a new instance never holds
            // uninitialized inputs.
            Clear();
        }

        public void Clear()
        {
            this.InputMethod_i = PmEnergy.InputMethod.Initial;
            this.HorizontalDistance_i = PmEnergy.HorizontalDistance.Initial;
            this.Theta_i = PmEnergy.Theta.Initial;
            // Mu is set through its backing field, so the initial value is not passed through
            // Normalize, unlike the other three inputs.
            m_Mu_i = PmEnergy.Mu.Initial;
        }

        /// <summary>
        /// Covers only the four stored inputs; the stone and counter references do not change the
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = -1521134295;
            hashCode = (hashCode, InputMethod_i).GetHashCode();
            hashCode = (hashCode, m_horizontalDistance_i).GetHashCode();
            hashCode = (hashCode, m_theta_i).GetHashCode();
            hashCode = (hashCode, m_Mu_i).GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <param name="counter"></param>
        /// <returns></returns>
        public StoneEnergy Clone(Counter counter)
        {
            // The stone reference is shared with the source and the given counter is bound to the
            // copy. Backing fields are copied directly, so the values are not normalized a second
            // time.
            StoneEnergy clone = new(m_stone, counter);
            clone.InputMethod_i = InputMethod_i;
            clone.m_horizontalDistance_i = m_horizontalDistance_i;
            clone.m_theta_i = m_theta_i;
            clone.m_Mu_i = m_Mu_i;
            return clone;
        }


        /// <summary>
        /// 岩塊のIDを返す
        /// </summary>
        public int StoneId
        {
            get
            {
                return m_stone.Id;
            }
        }

        public bool IsHMinus
        {
            get
            {
                // A missing height is also reported as minus.
                double h = H;
                if (VmD.IsNull(h))
                {
                    return true;
                }
                return (h < 0.0);
            }
        }


        /// <summary>
        /// データを保存
        /// </summary>
        /// <param name="bw"></param>
        public void Save(BinaryWriter bw)
        {
            // The stone id is written first, but Load does not read it: StoneEnergyAry.Load reads
            // the id itself to find the stone before calling Load.
            bw.Write(m_stone.Id);
            bw.Write((byte)InputMethod_i);
            bw.Write(HorizontalDistance_i);
            bw.Write(Theta_i);
            bw.Write(Mu_i);
        }

        /// <summary>
        /// データをロード
        /// </summary>
        /// <param name="br"></param>
        public void Load(BinaryReader br, int ver)
        {
            Clear();

            // Values go through the normalizing setters, so a loaded value may differ from the one
            // saved if the PmEnergy limits have changed.
            InputMethod_i = (EStoneEnergyInputMethod)br.ReadByte();
            HorizontalDistance_i = br.ReadDouble();
            Theta_i = br.ReadDouble();
            Mu_i = br.ReadDouble();
        }
    }

    /// <summary>
    /// 岩塊Eの計算結果のリスト
    /// </summary>
    public class StoneEnergyAry
    {
        /// <summary>
        /// Holds at most one entry per stone id as long as entries are only created through
        /// GetByStoneId. The stone list and counter are shared with every entry created here.
        /// </summary>
        private List<StoneEnergy> m_items = new();
        private StoneAry m_stones;
        private Counter m_counter;

        public StoneEnergyAry(StoneAry stones, Counter counter)
        {
            m_stones = stones;
            m_counter = counter;
            Clear();
        }

        public override int GetHashCode()
        {
            int hashCode = -1521134295;
            foreach (StoneEnergy item in m_items)
            {
                hashCode = (hashCode, item).GetHashCode();
            }

            return hashCode;
        }

        public StoneEnergyAry Clone(Counter counter)
        {
            // Every entry is cloned against the new counter, while the stone list is shared with
            // the original.
            StoneEnergyAry clone = new(m_stones, counter);
            foreach (StoneEnergy item in m_items)
            {
                clone.m_items.Add(item.Clone(counter));
            }

            return clone;
        }

        public int Count
        {
            get
            {
                return m_items.Count;
            }
        }

        /// <summary>
        /// 指定された岩塊のStoneEnergyが存在している場合に真を返す
        /// </summary>
        /// <param name="stoneId"></param>
        /// <returns></returns>
        public bool IsExist(int stoneId)
        {
            foreach (StoneEnergy item in m_items)
            {
                if (item.StoneId == stoneId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 岩塊の番号を指定してリストの要素を返す
        /// </summary>
        /// <param name="stoneId"></param>
        /// <returns></returns>
        public StoneEnergy GetByStoneId(int stoneId)
        {
            // Lookup that creates on demand: when no entry exists, one is built for whatever
            // GetById returns, added to the list and returned, so asking for an id always leaves
            // an entry behind.
            foreach (StoneEnergy item in m_items)
            {
                if (item.StoneId == stoneId)
                {
                    return item;
                }
            }

            Stone stone = m_stones.GetById(stoneId);
            StoneEnergy stoneEnergy = new(stone, m_counter);
            m_items.Add(stoneEnergy);

            return stoneEnergy;
        }

        /// <summary>
        /// リストをクリア
        /// </summary>
        public void Clear()
        {
            m_items.Clear();
        }

        /// <summary>
        /// 指定された岩塊IDが存在しない場合にそれを削除する
        /// </summary>
        /// <param name="stoneIds"></param>
        public void Cleaning(StoneIdAry stoneIds)
        {
            // After RemoveAt the next entry shifts into slot i, so i is stepped back to check that
            // slot again; Count is read on every pass for the same reason.
            for (int i = 0; i < Count; i++)
            {
                int stoneId = m_items[i].StoneId;
                if (stoneIds.IsTaget(stoneId) == false)
                {
                    m_items.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// データを保存
        /// </summary>
        /// <param name="bw"></param>
        public void Save(BinaryWriter bw)
        {
            // Layout: entry count, then each entry as stone id followed by its inputs.
            bw.Write(Count);
            foreach (StoneEnergy stoneEnergy in m_items)
            {
                stoneEnergy.Save(bw);
            }
        }

        /// <summary>
        /// データをロード
        /// </summary>
        /// <param name="br"></param>
        public void Load(BinaryReader br, int ver)
        {
            Clear();

            int count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                int stoneId = br.ReadInt32();
                // Ids are resolved against the current stone list, so entries for stones no longer
                // present are not kept.
                Stone? stone = m_stones.GetById(stoneId);
                if (stone != null)
                {
                    StoneEnergy stoneEnergy = new(stone, m_counter);
                    stoneEnergy.Load(br, ver);
                    m_items.Add(stoneEnergy);
                }
                else
                {
                    // An entry for an unknown id is still read into a throwaway object so that the
                    // stream stays positioned at the next entry; it is not added.
                    StoneEnergy stoneEnergy = new(new Stone(0), m_counter);
                    stoneEnergy.Load(br, ver);
                }
            }
        }
    }

    /// <summary>
    /// 岩塊リストのうち計算対象の岩塊IDのリスト
    /// </summary>
    public class StoneIdAry : ICloneable
    {
        /// <summary>
        /// Selected stone ids kept as a set: AddId ignores duplicates. The array is replaced, never
        /// resized in place.
        /// </summary>
        private int[] m_stoneIds;

        public int this[int index]
        {
            get
            {
                return m_stoneIds[index];
            }
        }

        public int Length
        {
            get
            {
                return m_stoneIds.Length;
            }
        }

        public IEnumerator<int> GetEnumerator()
        {
            return ((IEnumerable<int>)m_stoneIds).GetEnumerator();
        }

        public StoneIdAry()
        {
            this.Clear();
        }

        public override int GetHashCode()
        {
            int hashCode = 951172506;
            foreach (int item in m_stoneIds)
            {
                hashCode = (hashCode, item).GetHashCode();
            }

            return hashCode;
        }

        public object Clone()
        {
            StoneIdAry clone = new();
            // The array is copied, so changes to the clone's ids do not affect this instance.
            clone.m_stoneIds = (int[])this.m_stoneIds.Clone();

            return clone;
        }

        /// <summary>
        /// リストのクリア
        /// </summary>
        public void Clear()
        {
            m_stoneIds = Array.Empty<int>();
        }

        /// <summary>
        /// 指定されたIDが存在する場合に真を返す
        /// </summary>
        /// <param name="stoneId"></param>
        /// <returns></returns>
        public bool IsTaget(int stoneId)
        {
            foreach (int tmp in m_stoneIds)
            {
                if (tmp == stoneId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 岩塊IDからインデックスへ変換
        /// </summary>
        /// <param name="stoneId"></param>
        /// <returns></returns>
        public int IdToIndex(int stoneId)
        {
            for (int i = 0; i < this.Length; i++)
            {
                if (this[i] == stoneId)
                {
                    return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// 岩塊IDを追加
        /// </summary>
        /// <param name="id"></param>
        public void AddId(int id)
        {
            if (IsTaget(id))
            {
                return;
            }

            // Grows by copying into an array one longer, so adding n ids one at a time copies
            // about n²/2 elements in total.
            int[] tmp = new int[m_stoneIds.Length + 1];
            for (int i = 0; i < m_stoneIds.Length; i++)
            {
                tmp[i] = m_stoneIds[i];
            }
            tmp[m_stoneIds.Length] = id;

            m_stoneIds = tmp;
        }

        /// <summary>
        /// 岩塊リストを指定したIDのリストで置き換える
        /// </summary>
        /// <param name="newids"></param>
        public void ReplaceId(List<int> newids)
        {
            // The given ids are copied as they are, without the duplicate check that AddId makes.
            m_stoneIds = new int[newids.Count];
            for (int i = 0; i < m_stoneIds.Length; i++)
            {
                m_stoneIds[i] = newids[i];
            }
        }

        /// <summary>
        /// 岩塊の番号を抽出する
        /// </summary>
        /// <param name="stones"></param>
        public void StoneUpdate(StoneAry stones)
        {
            // Keeps only selected ids that still exist in the stone list, in the list's order:
            // with ids [3, 1] and stones 1, 2, 3 the result is [1, 3]. Ids of stones that are gone
            // drop out.
            List<int> newids = new();

            foreach (Stone stone in stones)
            {
                int stoneId = stone.Id;
                if (this.IsTaget(stoneId))
                {
                    newids.Add(stoneId);
                }
            }
            ReplaceId(newids);
        }

        /// <summary>
        /// データを保存
        /// </summary>
        /// <param name="bw"></param>
        public void Save(BinaryWriter bw)
        {
            // Count first, then each id; Load reads the same layout and takes the ids as they are,
            // without removing duplicates.
            bw.Write(Length);
            foreach (int id in m_stoneIds)
            {
                bw.Write(id);
            }
        }

        /// <summary>
        /// データをロード
        /// </summary>
        /// <param name="br"></param>
        public void Load(BinaryReader br, int ver)
        {
            this.Clear();

            int count = br.ReadInt32();
            m_stoneIds = new int[count];
            for (int i = 0; i < count; i++)
            {
                m_stoneIds[i] = br.ReadInt32();
            }
        }
    }
}
