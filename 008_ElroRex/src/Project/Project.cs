/*
 * Holds the whole document: settings, site, stones, cases, part arrays, price lists and charts. It
 * handles them as a unit for reset, cloning, change tracking, binary save and load, partial import
 * and export, and Excel book output. Clear resets every member and records a baseline hash;
 * IsChanged compares the current combined hash with that baseline, and SaveAs, Load and the
 * imports refresh it. SaveProject and LoadProject write and read the members in one fixed order
 * after a header of file id, version and Flags.FlagsCode, so the two lists must change together.
 * Parts and unit files carry their own header strings and version numbers.
 */
using ElroRex;
using ElroRex.Estimate;
using ElroRex.Parts;

using System;
using System.IO;
using System.Text;
using Symerix;
using Symerix.Data;
using SeltaTro;
using Miterio;
using ClosedXML.Excel;

namespace ElroRex
{
    //落石Pro用ドキュメントファイルクラス

    public class Project : ICloneable
    {
        ///<summary>ファイルIDのカウントアップ用</summary>
        private string m_fileId { get; } = "落石proファイル";
        ///<summary>ファイルバージョンのカウントアップ用</summary>
        private int m_fileVersion { get; } = Project.FILE_VER2;
        ///<summary>パーツファイルバージョンのカウントアップ用</summary>
        private int m_filePartsVersion { get; } = Project.PARTS_FVER1;
        ///<summary>単価ファイルバージョンのカウントアップ用</summary>
        private int m_fileUnitVersion { get; } = Project.UNIT_FVER1;

        /// <summary>
        /// Settable because Clone assigns fresh copies to each member; note Cases and Site have
        /// private setters and are still assigned there from inside the class.
        /// </summary>
        public Setting Setting { get; set; } = new Setting();

        public string FilePath { get; private set; }
        public Site Site { get; private set; } = new Site();
        public StoneAry Stones { get; set; } = new StoneAry();
        /// <summary>
        /// Built in the constructor with a reference to this project, not by an initializer like
        /// the other members.
        /// </summary>
        public CaseAry Cases { get; private set; }
        public AnchorAry AnchorRock { get; set; } = new AnchorAry();
        public AnchorAry AnchorSand { get; set; } = new AnchorAry();
        public HtypesteelAry Htypesteels { get; set; } = new HtypesteelAry();
        public ConcreteAry Concretes { get; set; } = new ConcreteAry();
        public WireropeAry Wireropes { get; set; } = new WireropeAry();
        public WiremeshAry WiremeshCover { get; set; } = new WiremeshAry();
        public WiremeshAry WiremeshPocket { get; set; } = new WiremeshAry();
        public RebarAry Rebars { get; set; } = new RebarAry();
        public RebarDAry RebarDes { get; set; } = new RebarDAry();
        public TaupaAry Taupaes { get; set; } = new TaupaAry();
        public UnitPriceList UnitTable { get; set; } = new UnitPriceList();
        public UserPriceList UserPriceList { get; set; } = new UserPriceList();
        public RfChartAry Charts { get; set; } = new RfChartAry();

        /// <summary>
        /// LoadProject accepts any version up to m_fileVersion (FILE_VER2) and hands the version
        /// read from the file to each member's Load.
        /// </summary>
        public const Int32 FILE_VER1 = 1; // 初期ブック仕様とテロップ読み取り方法対応
        public const Int32 FILE_VER2 = 2; // 排他相手のカウンタ除去対応

        public const Int32 PARTS_FVER1 = 1;
        public const Int32 UNIT_FVER1 = 1;

        /// <summary>
        /// Hash taken at the last Clear, save, load or import; IsChanged compares against it.
        /// </summary>
        private Int32 m_preHashcode;

        public Project()
        {
            // Cases must exist before Clear runs, because Clear calls Cases.Clear and
            // Cases.SetDefault.
            this.Cases = new CaseAry(this);
            this.Clear();
        }

        /// <summary>
        /// Each collection is emptied and then refilled with its defaults. FilePath becomes null,
        /// so Save refuses until SaveAs. The final UpdateHash makes a fresh project report no
        /// change.
        /// </summary>
        public void Clear()
        {
            this.FilePath = null;
            this.Setting.Clear();
            this.Site.Clear();
            this.Stones.ClearWithRoad();
            this.Cases.Clear();
            this.Cases.SetDefault();
            this.AnchorRock.Clear();
            this.AnchorRock.SetDefaultRock();
            this.AnchorSand.Clear();
            this.AnchorSand.SetDefaultSand();
            this.Htypesteels.Clear();
            this.Htypesteels.SetDefault();
            this.Concretes.Clear();
            this.Concretes.SetDefault();
            this.Wireropes.Clear();
            this.Wireropes.SetDefault();
            this.WiremeshCover.Clear();
            this.WiremeshCover.SetDefaultCover();
            this.WiremeshPocket.Clear();
            this.WiremeshPocket.SetDefaultPocket();
            this.Rebars.Clear();
            this.Rebars.SetDefault();
            this.RebarDes.Clear();
            this.RebarDes.SetDefault();
            this.Taupaes.Clear();
            this.Taupaes.SetDefault();
            this.UnitTable.Clear();
            this.UnitTable.SetDefault();
            this.UserPriceList.Clear();
            this.Charts.Clear();
            this.Charts.SetDefault();

            this.UpdateHash();
        }

        /// <summary>
        /// Covers all 17 members, grouped 7 + 7 + 3. FilePath is not part of it, so saving under a
        /// new path alone does not count as a change.
        /// </summary>
        public override int GetHashCode()
        {
            // 8要素以上のタプルは末尾8要素しかハッシュに入らないので、7要素以下に分ける
            return ((this.Setting, this.Site, this.Stones, this.Cases, this.AnchorRock, this.AnchorSand,
                this.Htypesteels), (this.Concretes, this.Wireropes, this.WiremeshCover, this.WiremeshPocket, 
                this.Rebars, this.RebarDes, this.Taupaes), (this.UnitTable, this.UserPriceList, this.Charts)).GetHashCode();
        }

        /// <summary>
        /// Prints the baseline and the current hash as 8 hex digits through Flags.WriteLine.
        /// </summary>
        public void PrintHashCode()
        {
            string str = $"start：{this.m_preHashcode:X8}　now：{this.GetHashCode():X8}";
            Flags.WriteLine(str);
        }

        /// <summary>オブジェクトを複製する</summary>
        public object Clone()
        {
            // new Project() first runs Clear, then each member is replaced by a clone of this
            // project's member. FilePath is not copied, so Save on the clone throws until SaveAs
            // is used, and its hash baseline is that of a default project.
            Project newObj = new Project();
            newObj.Setting = (Setting)this.Setting.Clone();
            newObj.Site = (Site)this.Site.Clone();
            newObj.Stones = (StoneAry)this.Stones.Clone();
            newObj.Cases = (CaseAry)this.Cases.Clone();
            newObj.AnchorRock = (AnchorAry)this.AnchorRock.Clone();
            newObj.AnchorSand = (AnchorAry)this.AnchorSand.Clone();
            newObj.Htypesteels = (HtypesteelAry)this.Htypesteels.Clone();
            newObj.Concretes = (ConcreteAry)this.Concretes.Clone();
            newObj.Wireropes = (WireropeAry)this.Wireropes.Clone();
            newObj.WiremeshCover = (WiremeshAry)this.WiremeshCover.Clone();
            newObj.WiremeshPocket = (WiremeshAry)this.WiremeshPocket.Clone();
            newObj.Rebars = (RebarAry)this.Rebars.Clone();
            newObj.RebarDes = (RebarDAry)this.RebarDes.Clone();
            newObj.Taupaes = (TaupaAry)this.Taupaes.Clone();
            newObj.UnitTable = (UnitPriceList)this.UnitTable.Clone();
            newObj.UserPriceList = (UserPriceList)this.UserPriceList.Clone();
            newObj.Charts = (RfChartAry)this.Charts.Clone();

            return (object)newObj;
        }

        ///<summary>対策工Aryにバグがないかチェックするメソッド</summary>
        public bool CheckConsistency()
        {
            return this.Cases.CheckConsistency();
        }

        /// <summary>
        /// 図面の上書き保存ができるかを返します。
        /// </summary>
        public bool IsEnableOverrideSave()
        {
            // Both checks are needed: the project has a path at all, and the file still exists at
            // that path.
            if (this.FilePath == null) { return false; }
            if (!File.Exists(this.FilePath)) { return false; }

            return true;
        }

        public Case ActiveCase
        {
            get { return this.Cases.ActiveCase; }
        }

        public Counter ActiveCounter 
        {
            get 
            {
                // No active case means no active counter, so null is returned instead of
                // dereferencing.
                Case kase = this.ActiveCase;
                if (kase == null) { return null; }
                return kase.Counters.ActiveCounter;
            }
        }

        /// <summary>
        /// With one term this returns the active case's IsWarningFusetsk, or false when no case is
        /// active, the same as CheckWarningFusetsk.
        /// </summary>
        public bool CheckWarning()
        {
            bool flgWarning = false;

            Case Case = this.Cases.ActiveCase;
            if (Case == null) { return flgWarning; } ;
            flgWarning = flgWarning || Case.IsWarningFusetsk;

            return flgWarning;
        }

        public bool CheckWarningFusetsk()
        {
            Case Case = this.Cases.ActiveCase;
            if (Case == null) { return false; }

            return Case.IsWarningFusetsk;
        }

        public void UpdateHash()
        {
            this.m_preHashcode = this.GetHashCode();
        }

        public bool IsChanged()
        {
            // Any member change that alters its hash makes this true until the next UpdateHash.
            return (this.m_preHashcode != this.GetHashCode());
        }


        ///<summary>石一覧の更新があった時の一連の処理</summary>
        public void StoneUpdate(bool flgErace=false)
        {
            // Forwards the erase flag to the cases; LoadProject calls this with true once every
            // member has been read.
            this.Cases.StoneUpdate(flgErace);
        }

        public void CostCreate() 
        {
            foreach (Case kase in this.Cases) 
            {
                kase.CostCreate();
            }
        }

        public void CostUpdate()
        {
            foreach (Case kase in this.Cases)
            {
                kase.CostUpdate();
            }
        }

        /// <summary>
        /// Unlike Clear, the arrays are not emptied first, so the result depends on what each
        /// SetDefault does with existing entries.
        /// </summary>
        public void SetDefaultAllParts()
        {
            this.AnchorRock.SetDefaultRock();
            this.AnchorSand.SetDefaultSand();
            this.Htypesteels.SetDefault();
            this.Concretes.SetDefault();
            this.Wireropes.SetDefault();
            this.WiremeshCover.SetDefaultCover();
            this.WiremeshPocket.SetDefaultPocket();
            this.Rebars.SetDefault();
            this.RebarDes.SetDefault();
            this.Taupaes.SetDefault();
        }

        /// <summary>
        /// Writes a summary sheet "総括表" first, then one detail sheet per qualifying case. A case is
        /// skipped when it has at most one valid counter or its ECaseFlgBook.見積 bit is not set.
        /// </summary>
        public void CreateEstimateBook(String docpath)
        {
            ////見出し
            using (SeltaTro.Document doc = new Document(docpath, true))
            {
                XlsWriter xw = new XlsWriter(doc);
                IXLWorksheet sheetSummary = doc.Sheet;
                sheetSummary.Name = "総括表";

                int pageCount = 1;
                for (int caseind = 0; caseind < this.Cases.Count; caseind++) 
                {
                    Case kase = this.Cases[caseind];
                    if ((kase.Counters.CountValidCounter<=1) || !Symerix.Number.Binary.BitTest((int)ECaseFlgBook.見積, kase.FlgSelect))
                    {
                        continue;
                    }
                    // Costs are rebuilt right before writing, so both the summary and the detail
                    // sheet see the same values.
                    kase.CostInitialCreate();
                    // pageCount is passed by reference so EstimateSummary can advance it, and it
                    // then grows by 1 per written case.
                    xw.EstimateSummary(sheetSummary, this.Cases[caseind], caseind, ref pageCount);

                    pageCount++;

                    // Sheet names use the 1-based case index, e.g. caseind = 2 gives "対策案3内訳";
                    // skipped cases leave gaps in the numbering.
                    doc.AddSheet($"対策案{caseind+1}内訳");
                    // The project's 暦日換算率 setting is handed to the detail writer.
                    xw.EstimateDetails(doc.Sheet, this.Cases[caseind], this.Setting.暦日換算率);

                }

                doc.Save();
            }
        }

        /// <summary>
        /// Writes the stone table to a sheet named "岩塊一覧表", then sets number formats for columns 6
        /// to 17. These column numbers have to match the layout produced by CreateRockListTable and
        /// WriteRockList.
        /// </summary>
        public void CreateRockBook(String docpath)
        {
            ////見出し
            using (SeltaTro.Document doc = new Document(docpath, true))
            {
                doc.Sheet.Name = "岩塊一覧表";
                Table table = this.Stones.CreateRockListTable();
                XlsWriter xw = new XlsWriter(doc);
                xw.WriteRockList(doc.Sheet, table);

                IXLWorksheet sheet = doc.Sheet;

                // 数値の表示形式
                sheet.Column(6).Style.NumberFormat.SetFormat(PmStone.SizeW.ExcelFormat);
                sheet.Column(7).Style.NumberFormat.SetFormat(PmStone.SizeH.ExcelFormat);
                sheet.Column(8).Style.NumberFormat.SetFormat(PmStone.SizeD.ExcelFormat);
                sheet.Column(9).Style.NumberFormat.SetFormat(PmStone.Volume.ExcelFormat);
                sheet.Column(10).Style.NumberFormat.SetFormat(PmStone.Gamma.ExcelFormat);
                sheet.Column(11).Style.NumberFormat.SetFormat(PmStone.Weight.ExcelFormat);
                sheet.Column(12).Style.NumberFormat.SetFormat(PmStone.Elevation.ExcelFormat);
                sheet.Column(13).Style.NumberFormat.SetFormat(PmStone.BottomSlope.ExcelFormat);
                // Column 14 reuses the Elevation format, the same as column 12.
                sheet.Column(14).Style.NumberFormat.SetFormat(PmStone.Elevation.ExcelFormat);
                sheet.Column(15).Style.NumberFormat.SetFormat(PmEnergy.HorizontalDistance.ExcelFormat);
                sheet.Column(16).Style.NumberFormat.SetFormat(PmEnergy.Theta.ExcelFormat);
                sheet.Column(17).Style.NumberFormat.SetFormat(PmEnergy.Energy.ExcelFormat);
                doc.Save();
            }
        }

        public void Save()
        {
            // Throws when there is no path or the file no longer exists.
            if (!this.IsEnableOverrideSave())
            {
                throw new Exception("上書き保存できません。");
            }
            this.SaveAs(this.FilePath);
        }

        public void SaveAs(string filePath)
        {
            using (BinaryWriter bw = new BinaryWriter(File.OpenWrite(filePath)))
            {
                this.SaveProject(bw);
                // Runs only if SaveProject finished without throwing; on failure both the hash
                // baseline and FilePath keep their old values.
                this.UpdateHash();
            }
            this.FilePath = filePath;
        }

        public void Load(string filePath)
        {
            // LoadProject clears the project first, so a failing read leaves members cleared or
            // partly loaded while FilePath keeps its previous value.
            using (BinaryReader br = new BinaryReader(File.OpenRead(filePath)))
            {
                this.LoadProject(br);
            }
            this.FilePath = filePath;
            // The loaded state becomes the baseline, so a freshly loaded project reports no
            // change.
            this.UpdateHash();
        }

        /// <summary>
        /// Writes a header string, the parts version and then ten part arrays; ImportParts reads
        /// them back in exactly this order.
        /// </summary>
        public void ExportParts(String filePath)
        {
            using (BinaryWriter bw = new BinaryWriter(File.OpenWrite(filePath)))
            {
                bw.Write("#ElroRex Parts Export File");
                bw.Write(this.m_filePartsVersion);
                this.AnchorRock.ExportBin(bw);
                this.AnchorSand.ExportBin(bw);
                this.Htypesteels.ExportBin(bw);
                this.Concretes.ExportBin(bw);
                this.Wireropes.ExportBin(bw);
                this.WiremeshCover.ExportBin(bw);
                this.WiremeshPocket.ExportBin(bw);
                this.Rebars.ExportBin(bw);
                this.RebarDes.ExportBin(bw);
                this.Taupaes.ExportBin(bw);
            }
        }

        public void ImportParts(String filePath)
        {
            // Copies of all ten arrays are taken so the whole set can be put back if any read
            // fails.
            AnchorAry anchorRock = (AnchorAry)this.AnchorRock.Clone();
            AnchorAry anchorSand = (AnchorAry)this.AnchorSand.Clone();
            HtypesteelAry htypesteels = (HtypesteelAry)this.Htypesteels.Clone();
            ConcreteAry concretes = (ConcreteAry)this.Concretes.Clone();
            WireropeAry wireropes = (WireropeAry)this.Wireropes.Clone();
            WiremeshAry wiremeshCover = (WiremeshAry)this.WiremeshCover.Clone();
            WiremeshAry wiremeshPocket = (WiremeshAry)this.WiremeshPocket.Clone();
            RebarAry rebars = (RebarAry)this.Rebars.Clone();
            RebarDAry rebarDes = (RebarDAry)this.RebarDes.Clone();
            TaupaAry taupaes = (TaupaAry)this.Taupaes.Clone();

            using (BinaryReader br = new BinaryReader(File.OpenRead(filePath)))
            {
                try
                {
                    String id = br.ReadString();
                    if (!id.Equals("#ElroRex Parts Export File"))
                    {
                        throw new Exception("部材ファイルではありません");
                    }

                    Int32 fver = br.ReadInt32();
                    // Versions up to the current parts version are accepted; e.g. a file marked 2
                    // is rejected while m_filePartsVersion is 1.
                    if (fver > this.m_filePartsVersion)
                    {
                        throw new Exception("サポートしていない部材ファイルバージョンです");
                    }

                    this.AnchorRock.ImportBin(br, fver);
                    this.AnchorSand.ImportBin(br, fver);
                    this.Htypesteels.ImportBin(br, fver);
                    this.Concretes.ImportBin(br, fver);
                    this.Wireropes.ImportBin(br, fver);
                    this.WiremeshCover.ImportBin(br, fver);
                    this.WiremeshPocket.ImportBin(br, fver);
                    this.Rebars.ImportBin(br, fver);
                    this.RebarDes.ImportBin(br, fver);
                    this.Taupaes.ImportBin(br, fver);
                }
                catch (Exception e)
                {
                    // Restores all ten arrays, including those already overwritten, so a failed
                    // import leaves the parts as they were before.
                    this.AnchorRock = anchorRock;
                    this.AnchorSand = anchorSand;
                    this.Htypesteels = htypesteels;
                    this.Concretes = concretes;
                    this.Wireropes = wireropes;
                    this.WiremeshCover = wiremeshCover;
                    this.WiremeshPocket = wiremeshPocket;
                    this.Rebars = rebars;
                    this.RebarDes = rebarDes;
                    this.Taupaes = taupaes;

                    throw e;
                }
            }
            // The imported parts become the baseline, so the import itself does not make IsChanged
            // true.
            this.UpdateHash();
        }

        public void ExportUnit(String filePath)
        {
            using (BinaryWriter bw = new BinaryWriter(File.OpenWrite(filePath)))
            {
                bw.Write("#ElroRex Unit Export File");
                bw.Write(this.m_fileUnitVersion);
                this.UserPriceList.ExportBin(bw);
                this.UnitTable.ExportBin(bw);
            }
        }

        /// <summary>
        /// Unlike ImportParts, no copies are taken, so an exception leaves UserPriceList and
        /// UnitTable as far as they had been read.
        /// </summary>
        public void ImportUnit(String filePath)
        {
            using (BinaryReader br = new BinaryReader(File.OpenRead(filePath)))
            {
                try
                {
                    String id = br.ReadString();
                    if (!id.Equals("#ElroRex Unit Export File"))
                    {
                        throw new Exception("単価ファイルではありません");
                    }

                    Int32 fver = br.ReadInt32();
                    if (fver > this.m_fileUnitVersion)
                    {
                        throw new Exception("サポートしていない単価ファイルバージョンです");
                    }

                    // Read order is UserPriceList then UnitTable, matching ExportUnit.
                    this.UserPriceList.ImportBin(br, fver);
                    this.UnitTable.ImportBin(br, fver);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            this.UpdateHash();
        }

        public void ExportUnitCsv(String filePath)
        {
            // Registers the code-page encodings so that GetEncoding can return shift_jis on .NET
            // Core and later.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

            using (StreamWriter sw = new StreamWriter(File.Create(filePath), System.Text.Encoding.GetEncoding("shift_jis")))
            {
                // Only UnitTable is written; UserPriceList is not part of the CSV.
                this.UnitTable.ExportCsv(sw);
            }
        }

        public void ImportUnitCsv(String filePath)
        {
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

            using (StreamReader sr = new StreamReader(File.OpenRead(filePath), System.Text.Encoding.GetEncoding("shift_jis")))
            {
                // A copy is taken so the table can be put back if ImportCsv throws.
                UnitPriceList tmp = (UnitPriceList)this.UnitTable.Clone();
                try
                {
                    this.UnitTable.ImportCsv(sr);
                }
                catch (Exception e)
                {
                    this.UnitTable = tmp;
                    throw e;
                }
            }
        }




        ////////////////プライベート

        private void SaveProject(BinaryWriter bw)
        {
            bw.Write(this.m_fileId);
            bw.Write(this.m_fileVersion);
            // Written after the id and version; LoadProject rejects a file whose code differs from
            // the current Flags.FlagsCode.
            uint flagsCode = Flags.FlagsCode;
            bw.Write(flagsCode);

            this.Setting.Save(bw);
            this.Site.Save(bw);
            this.Stones.Save(bw);
            this.Cases.Save(bw);
            this.AnchorRock.Save(bw);
            this.AnchorSand.Save(bw);
            this.Htypesteels.Save(bw);
            this.Concretes.Save(bw);
            this.Wireropes.Save(bw);
            this.WiremeshCover.Save(bw);
            this.WiremeshPocket.Save(bw);
            this.Rebars.Save(bw);
            this.RebarDes.Save(bw);
            this.Taupaes.Save(bw);
            this.UnitTable.Save(bw);
            this.UserPriceList.Save(bw);
            this.Charts.Save(bw);
        }
        private void LoadProject(BinaryReader br)
        {
            // Resets everything before reading, so members start from defaults.
            this.Clear();

            String fileId = br.ReadString();
            if (!fileId.Equals(this.m_fileId))
            {
                throw new Exception("落石PROのファイルではありません。");
            }

            Int32 fileVersion = br.ReadInt32();
            // Older or equal versions load; only newer ones are rejected.
            if (fileVersion > this.m_fileVersion)
            {
                throw new Exception("サポートされていないファイルバージョンです。");
            }

            UInt32 code = br.ReadUInt32();
            if (code != Flags.FlagsCode)
            {
                throw new Exception("現在の構成とプロジェクト保存時の構成が異なります。");
            }

            // Members are read in the same order SaveProject writes them, each getting the version
            // read from the file.
            this.Setting.Load(br, fileVersion);
            this.Site.Load(br, fileVersion);
            this.Stones.Load(br, fileVersion);
            this.Cases.Load(br, fileVersion);
            this.AnchorRock.Load(br, fileVersion);
            this.AnchorSand.Load(br, fileVersion);
            this.Htypesteels.Load(br, fileVersion);
            this.Concretes.Load(br, fileVersion);
            this.Wireropes.Load(br, fileVersion);
            this.WiremeshCover.Load(br, fileVersion);
            this.WiremeshPocket.Load(br, fileVersion);
            this.Rebars.Load(br, fileVersion);
            this.RebarDes.Load(br, fileVersion);
            this.Taupaes.Load(br, fileVersion);
            this.UnitTable.Load(br, fileVersion);
            this.UserPriceList.Load(br, fileVersion);
            this.Charts.Load(br, fileVersion);
            // Runs only after both Stones and Cases are loaded, with the erase flag set.
            this.StoneUpdate(true);
        }

    }
}
