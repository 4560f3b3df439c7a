/*
 * Lists the bundled structural drawing files in a spreadsheet and copies the chosen ones into a
 * folder the user picks. The static `_DiagramInfos` table drives the page: it sets the sheet's row
 * count, the kind groups shown in the first two columns, and each file's source path. Selection is
 * held in `m_select`, one flag per table row. A button click in the first column marks a whole
 * kind group, a checkbox click is read back through `UiToData`, and `DataToUi` then repaints the
 * checkboxes and enables saving. The save button copies every flagged file out of the resource
 * drawing folder, asking before it overwrites a file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;

namespace CalroNix.Pages
{
    /// <summary>
    /// 構造図
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class PgStructDiagram : WeifenLuo.WinFormsUI.Docking.DockContent, IPage
    {
        // 列・行番号
        private const int LC選択1 = 0;
        private const int LC工法 = 1;
        private const int LC選択2 = 2;
        private const int LC図面名 = 3;
        private const int LC備考 = 4;
        private const int LC列数 = 5;
        /// <summary>
        /// Row constants are the first table row of each kind group: 掛工 0–3, 伏工 4–9, 覆式 10–12, ポケット
        /// 13–15, 防護柵 16–21, アンカ 22–23. They must match the order and counts of `_DiagramInfos`,
        /// because the button handler switches on these exact rows.
        /// </summary>
        private const int LR掛工 = 0;
        private const int LR伏工 = 4;
        private const int LR覆式 = 10;
        private const int LRポケット = 13;
        private const int LR防護柵 = 16;
        private const int LRアンカ = 22;
        /// <summary>
        /// Set only at the end of the constructor, so `Resize` events raised while the designer
        /// code runs skip layout before `SpreadL` is assigned.
        /// </summary>
        private bool m_initFlg = false;

        #region 内部構造体

        /// <summary>エスト種類</summary>
        internal enum EstKind
        {
            掛工,
            伏工,
            覆式,
            ポケット,
            防護柵,
            アンカ,
            /// <summary>
            /// Sentinel used as the loop bound when the kind names are written; it is not a real
            /// kind.
            /// </summary>
            Count,
        };
        /// <summary>図面情報</summary>
        internal class DiagramInfo
        {
            public EstKind Kind { get; set; }
            public string FileName { get; set; } = string.Empty;
            public string Comment { get; set; } = string.Empty;
            /// <summary>
            /// Subfolder under the resource "drawing" folder where `FileName` is found.
            /// </summary>
            public string Dir { get; set; } = string.Empty;
        }

        #endregion

        #region プロパティ

        public ElroRex.Project Project { get; set; }
        public CalroNix.Forms.FmMain MainForm { get; set; }
        public FarPoint.Win.Spread.FpSpread SpreadL { get; set; }
        private FarPoint.Win.Spread.SheetView SheetL { get; set; }

        #endregion

        /// <summary>
        /// Indexed by `EstKind` value in `MakeHeaderList`, so it needs one name per kind, in enum
        /// order.
        /// </summary>
        private string[] _EstKindNames = new string[] { "ワイヤロープ掛工", "ロープ伏工", "覆式落石防護網工",
                "ポケット式落石防護網工", "落石防護柵工", "アンカー" };

        /// <summary>
        /// One button cell type per table row, put into column 0 of that row by `MakeHeaderList`.
        /// </summary>
        private readonly FarPoint.Win.Spread.CellType.ButtonCellType[] m_btn = Array.Empty<FarPoint.Win.Spread.CellType.ButtonCellType>();
        /// <summary>
        /// An instance initializer may read the static list because static fields are initialized
        /// first; the length equals the table length, 24.
        /// </summary>
        private bool[] m_select = new bool[_DiagramInfos.Count];

        /// <summary>図面リストの構造体配列</summary>
        private static List<DiagramInfo> _DiagramInfos = new List<DiagramInfo>(){
            new DiagramInfo()
            {
                // Entries of one kind must stay contiguous and follow the enum order. `kindToRow`
                // returns the first match and `kindToSpan` counts only the unbroken run after it,
                // so a stray entry elsewhere would not be selected by its group button.
                Kind = EstKind.掛工,
                FileName = "RK 一般図12φ.dwg",
                Comment = "",
                Dir = "RK"
            },
            new DiagramInfo()
            {
                Kind = EstKind.掛工,
                FileName = "RK 一般図14φ.dwg",
                Comment = "",
                Dir = "RK"
            },
            new DiagramInfo()
            {
                Kind = EstKind.掛工,
                FileName = "RK 一般図16φ.dwg",
                Comment = "",
                Dir = "RK"
            },
            new DiagramInfo()
            {
                Kind = EstKind.掛工,
                FileName = "RK 一般図18φ.dwg",
                Comment = "",
                Dir = "RK"
            },
            new DiagramInfo()
            {
                Kind = EstKind.伏工,
                FileName = "RpN-12一般図.dwg",
                Comment = "ロープネット12φ",
                Dir = "RpN"
            },
            new DiagramInfo()
            {
                Kind = EstKind.伏工,
                FileName = "RpN-14一般図.dwg",
                Comment = "ロープネット14φ",
                Dir = "RpN"
            },
            new DiagramInfo()
            {
                Kind = EstKind.伏工,
                FileName = "PSA-12一般図.dwg",
                Comment = "プラスネットPSA12φ",
                Dir = "PS"
            },
            new DiagramInfo()
            {
                Kind = EstKind.伏工,
                FileName = "PSA-14一般図.dwg",
                Comment = "プラスネットPSA14φ",
                Dir = "PS"
            },
            new DiagramInfo()
            {
                Kind = EstKind.伏工,
                FileName = "PSB-12一般図.dwg",
                Comment = "プラスネットPSB12φ",
                Dir = "PS"
            },
            new DiagramInfo()
            {
                Kind = EstKind.伏工,
                FileName = "PSB-14一般図.dwg",
                Comment = "プラスネットPSB14φ",
                Dir = "PS"
            },
            new DiagramInfo()
            {
                Kind = EstKind.覆式,
                FileName = "TRN-500一般図.dwg",
                Comment = "覆式ロックネット",
                Dir = "TRN"
            },
            new DiagramInfo()
            {
                Kind = EstKind.覆式,
                FileName = "TRN-1000一般図.dwg",
                Comment = "覆式ロックネット",
                Dir = "TRN"
            },
            new DiagramInfo()
            {
                Kind = EstKind.覆式,
                FileName = "TRN-1500一般図.dwg",
                Comment = "覆式ロックネット",
                Dir = "TRN"
            },
            new DiagramInfo()
            {
                Kind = EstKind.ポケット,
                FileName = "TPH-3.2一般図.dwg",
                Comment = "ポケット式ロックネット",
                Dir = "TPH"
            },
            new DiagramInfo()
            {
                Kind = EstKind.ポケット,
                FileName = "TPH-4.0一般図.dwg",
                Comment = "ポケット式ロックネット",
                Dir = "TPH"
            },
            new DiagramInfo()
            {
                Kind = EstKind.ポケット,
                FileName = "TPH-5.0一般図.dwg",
                Comment = "ポケット式ロックネット",
                Dir = "TPH"
            },
            new DiagramInfo()
            {
                Kind = EstKind.防護柵,
                FileName = "RF-5一般図.dwg",
                Comment = "ロックフェンス",
                Dir = "RF"
            },
            new DiagramInfo()
            {
                Kind = EstKind.防護柵,
                FileName = "RF-7一般図.dwg",
                Comment = "ロックフェンス",
                Dir = "RF"
            },
            new DiagramInfo()
            {
                Kind = EstKind.防護柵,
                FileName = "RF-8一般図.dwg",
                Comment = "ロックフェンス",
                Dir = "RF"
            },
            new DiagramInfo()
            {
                Kind = EstKind.防護柵,
                FileName = "RF-10一般図.dwg",
                Comment = "ロックフェンス",
                Dir = "RF"
            },
            new DiagramInfo()
            {
                Kind = EstKind.防護柵,
                FileName = "RF-12一般図.dwg",
                Comment = "ロックフェンス",
                Dir = "RF"
            },
            new DiagramInfo()
            {
                Kind = EstKind.防護柵,
                FileName = "RF-13一般図.dwg",
                Comment = "ロックフェンス",
                Dir = "RF"
            },
            new DiagramInfo()
            {
                Kind = EstKind.アンカ,
                FileName = "アンカー図.dwg",
                Comment = "",
                Dir = "アンカー"
            },
            new DiagramInfo()
            {
                Kind = EstKind.アンカ,
                FileName = "ロープ伏工アンカー図.dwg",
                Comment = "",
                Dir = "アンカー"
            },
        };



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PgStructDiagram( CalroNix.Forms.FmMain frm )
        {
            // The designer controls must exist before `fpSpreadList` is used below.
            InitializeComponent();

            MainForm = frm;


            SpreadL = fpSpreadList;
            UiUtil.InitSpread(SpreadL);
            SheetL = SpreadL.ActiveSheet;
            SheetL.ColumnCount = LC列数;
            SheetL.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            SheetL.RowCount = _DiagramInfos.Count;
            SpreadL.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            SpreadL.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

            // Created before `MakeHeaderList`, which assigns these cell types row by row and would
            // fail on the empty initial array.
            m_btn = new FarPoint.Win.Spread.CellType.ButtonCellType[_DiagramInfos.Count];
            for ( int i = 0; i < _DiagramInfos.Count; i++ )
            {
                m_btn[i] = new FarPoint.Win.Spread.CellType.ButtonCellType();
                m_btn[i].Text = "選択";
                m_select[i] = false;
            }

            // Relies on `RowCount` and `ColumnCount` being set above, since it writes cells in
            // every row and in columns 0–4.
            MakeHeaderList( SheetL );

            // From here on, `Resize` may touch `SpreadL`.
            m_initFlg = true;
        }

        /// <summary>
        /// 初期化直後
        /// </summary>
        private void PgStructDiagram_Shown( object sender, EventArgs e )
        {
            // Sizes the list once the page is first shown, using the same calculation as a resize.
            PgStructDiagram_Resize( sender, e );
        }
        /// <summary>
        /// リサイズ
        /// </summary>
        private void PgStructDiagram_Resize( object sender, EventArgs e )
        {
            if ( m_initFlg == false )
            {
                return;
            }

            // Stretches the list down to the client bottom, leaving `AppConst.UiSpaceBottom` of
            // margin; the top position is not changed.
            SpreadL.Height = ClientSize.Height - SpreadL.Top - AppConst.UiSpaceBottom;
        }


        private void btnSave_Click( object sender, EventArgs e )
        {
            string targetFolder = string.Empty;
            using ( FolderBrowserDialog dialog = new FolderBrowserDialog() )
            {
                // Cancelling the folder dialog leaves without copying anything.
                if ( dialog.ShowDialog() != DialogResult.OK )
                {
                    return;
                }
                targetFolder = dialog.SelectedPath;
            }

            List<string> sourceFiles = new List<string>();
            List<string> desFiles = new List<string>();
            // Builds parallel source and destination lists for flagged rows only, so index `i` in
            // both lists refers to the same drawing.
            for ( int i = 0; i < _DiagramInfos.Count; ++i )
            {
                if ( !m_select[i] ) { continue; }

                // Source is `AppResourceDir/drawing/<Dir>/<FileName>`, for example
                // `.../drawing/RF/RF-5一般図.dwg`.
                string sFile = Path.Combine( Path.Combine( AppConst.AppResourceDir, "drawing" ), _DiagramInfos[i].Dir, _DiagramInfos[i].FileName );
                // The destination keeps only the file name, so the kind subfolders are flattened
                // into the chosen folder.
                string desFile = Path.Combine( targetFolder, _DiagramInfos[i].FileName );
                sourceFiles.Add( sFile );
                desFiles.Add( desFile );
            }

            try
            {
                for ( int i = 0; i < sourceFiles.Count; ++i )
                {
                    // Answering No skips only this file; the loop continues with the rest.
                    if ( File.Exists( desFiles[i] ) )
                    {
                        // ファイル見つかった場合、上書き確認.
                        if ( MessageBox.Show( "ファイル " + desFiles[i] + " は既に存在します。上書きしますか？", "確認", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question ) != DialogResult.Yes )
                        {
                            continue;
                        }
                    }

                    // Overwrite is true because the target either did not exist or the user has
                    // just confirmed replacing it.
                    File.Copy( sourceFiles[i], desFiles[i], true );
                }
            }
            catch ( Exception ex )
            {
                // Any failure, such as a missing source file, stops the remaining copies; files
                // already copied stay in place.
                MessageBox.Show( ex.Message, "エラー" );
            }
        }

        /// <summary>
        /// リストSpread：入室
        /// </summary>
        private void fpSpreadList_Enter( object sender, EventArgs e )
        {
            // Shows the simple focus frame while the list has focus and removes it again on leave.
            this.SpreadL.FocusRenderer = new SpreadForcusCustom( EspForcus.Simple );
        }

        /// <summary>
        /// リストSpread：退出
        /// </summary>
        private void fpSpreadList_Leave( object sender, EventArgs e )
        {
            this.SpreadL.FocusRenderer = new SpreadForcusCustom( EspForcus.None );
        }

        private void fpSpreadList_ButtonClicked( object sender, EditorNotifyEventArgs e )
        {
            // Column 0 holds the group "選択" buttons; a click marks every drawing of that kind.
            if ( e.Column == LC選択1 )
            {
                // Only the first row of each group is matched, which is where its spanned button
                // cell starts.
                switch ( e.Row )
                {
                    case LR掛工:
                        checkKind( EstKind.掛工 );
                        break;
                    case LR伏工:
                        checkKind( EstKind.伏工 );
                        break;
                    case LR覆式:
                        checkKind( EstKind.覆式 );
                        break;
                    case LRポケット:
                        checkKind( EstKind.ポケット );
                        break;
                    case LR防護柵:
                        checkKind( EstKind.防護柵 );
                        break;
                    case LRアンカ:
                        checkKind( EstKind.アンカ );
                        break;
                    // Any other row returns without refreshing the sheet.
                    default:
                        return;
                }
                // Pushes the new flags to the checkboxes and updates the save button.
                DataToUi();
            }
            else if ( e.Column == LC選択2 )
            {
                // A checkbox click reads every checkbox back into `m_select`, then repaints so the
                // save button state follows.
                UiToData();
                DataToUi();
            }
        }

        #region データ <-> UI

        /// <summary>
        /// データ → UI
        /// </summary>
        public void DataToUi()
        {
            // 出力用チェックボックス.
            for ( int i = 0; i < _DiagramInfos.Count; ++i )
            {
                // `m_select` is the source of truth; the checkboxes only mirror it.
                SheetL.Cells[i, LC選択2].Value = m_select[i];
            }

            // Saving is possible only while at least one drawing is flagged.
            btnSave.Enabled = ( countSelected() > 0 );

            // The guide label follows the main form's setting on every refresh.
            labelHelp.Visible = MainForm.Setting.FlgGuideString;
        }
        /// <summary>
        /// UI → データ
        /// </summary>
        public void UiToData()
        {
            for ( int i = 0; i < _DiagramInfos.Count; ++i )
            {
                // Cells whose value is not a bool, for example one never set, leave the current
                // flag unchanged.
                if ( SheetL.Cells[i, LC選択2].Value is bool )
                {
                    m_select[i] = (bool) SheetL.Cells[i, LC選択2].Value;
                }
            }
        }

        /// <summary>選択個数を数える</summary>
        private int countSelected()
        {
            int nSel = 0;
            for ( int i = 0; i < m_select.Length; ++i )
            {
                if ( m_select[i] )
                {
                    ++nSel;
                }
            }
            return nSel;
        }

        /// <summary>図面選択: 工法指定で行指定する版</summary>
        private void checkKind( EstKind kind )
        {
            // Example: 伏工 gives row 4 and span 6, so flags 4 through 9 are set.
            int row = kindToRow( kind );
            int span = kindToSpan( kind );
            for ( int i = 0; i < span; ++i )
            {
                // Only sets flags; the group button never clears a selection, which has to be done
                // with the checkboxes.
                m_select[row + i] = true;
            }
        }
        private static int kindToRow( EstKind kind )
        {
            for ( int i = 0; i < _DiagramInfos.Count; i++ )
            {
                if ( _DiagramInfos[i].Kind == kind ) { return i; }
            }
            // Reached only if a kind has no entry in the table; every kind before `Count`
            // currently has one.
            throw new Exception( "PgStructDiagram.kindToRow" );
        }
        private static int kindToSpan( EstKind kind )
        {
            int row = 0;
            for ( ; row < _DiagramInfos.Count; ++row )
            {
                if ( _DiagramInfos[row].Kind == kind )
                {
                    break;
                }
            }
            if ( row >= _DiagramInfos.Count )
            {
                throw new Exception( "PgStructDiagram.kindToSpan" );
            }

            // Counts the first matching row and then each following row of the same kind, stopping
            // at the first different kind. Example: 覆式 starts at 10, rows 11 and 12 match, and row
            // 13 is ポケット, so the span is 3.
            int span = 1;
            for ( int i = row + 1; i < _DiagramInfos.Count; ++i )
            {
                if ( _DiagramInfos[i].Kind != kind ) { break; }
                span++;
            }
            return span;
        }

        #endregion

        /// <summary>
        /// ヘッダ作成
        /// </summary>
        private void MakeHeaderList( FarPoint.Win.Spread.SheetView sheet )
        {
            int c = 0;
            // Column 0 gets a default button type here; each row's own "選択" button from `m_btn`
            // replaces it at the end.
            sheet.ColumnHeader.Columns[c].Width = 45;
            sheet.ColumnHeader.Cells[0, c].Value = "全て";
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.ButtonCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].SetCellStat( EcellStat.Input );
            // These spans are fixed numbers and must equal `kindToSpan` for each kind, or the
            // button cells and the kind-name cells would cover different rows.
            sheet.Cells[LR掛工, c].RowSpan = 4;
            sheet.Cells[LR伏工, c].RowSpan = 6;
            sheet.Cells[LR覆式, c].RowSpan = 3;
            sheet.Cells[LRポケット, c].RowSpan = 3;
            sheet.Cells[LR防護柵, c].RowSpan = 6;
            sheet.Cells[LRアンカ, c].RowSpan = 2;

            c = LC工法;
            sheet.ColumnHeader.Columns[c].Width = 160;
            sheet.ColumnHeader.Cells[0, c].Value = "工法";
            sheet.Columns[c].SetCellStat( EcellStat.LockFocus );

            // Writes each kind name once, in its group's first row, and merges it down over the
            // whole group.
            for ( int k = 0; k < (int) EstKind.Count; ++k )
            {
                int row = kindToRow( (EstKind) k );
                sheet.Cells[row, c].Value = _EstKindNames[k];
                sheet.Cells[row, c].RowSpan = kindToSpan( (EstKind) k );
            }

            // Steps from `LC工法` (1) to column 2, which must equal `LC選択2` because the handlers
            // read and write the checkboxes there.
            c++;
            sheet.ColumnHeader.Columns[c].Width = 45;
            sheet.ColumnHeader.Cells[0, c].Value = "出力";
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].SetCellStat( EcellStat.Input );

            c++;
            sheet.ColumnHeader.Columns[c].Width = 200;
            sheet.ColumnHeader.Cells[0, c].Value = "図面ファイル名";
            sheet.Columns[c].SetCellStat( EcellStat.LockFocus );

            c++;
            sheet.ColumnHeader.Columns[c].Width = 160;
            sheet.ColumnHeader.Cells[0, c].Value = "備考";
            sheet.Columns[c].SetCellStat( EcellStat.LockFocus );

            for ( int i = 0; i < _DiagramInfos.Count; i++ )
            {
                DiagramInfo dI = _DiagramInfos[i];
                // Literal column indexes 0, 3 and 4 match `LC選択1`, `LC図面名` and `LC備考`.
                sheet.Cells[i, 0].CellType = m_btn[i];
                sheet.Cells[i, 3].Value = dI.FileName;
                sheet.Cells[i, 4].Value = dI.Comment;
            }
        }

        #region デザイナ

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelHelp;
        private FarPoint.Win.Spread.FpSpread fpSpreadList;
        private FarPoint.Win.Spread.SheetView fpSpreadList_Sheet1;
        private System.Windows.Forms.Button btnSave;

        /// <summary>
        /// Releases designer-created components before the base dock content disposes itself.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates and lays out the title label, help label, list spreadsheet and save button, and
        /// wires the event handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PgStructDiagram ) );
            this.label1 = new System.Windows.Forms.Label();
            this.labelHelp = new System.Windows.Forms.Label();
            this.fpSpreadList = new FarPoint.Win.Spread.FpSpread( FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject( "resource1" ) );
            this.fpSpreadList_Sheet1 = this.fpSpreadList.GetSheet( 0 );
            this.btnSave = new System.Windows.Forms.Button();
            ( (System.ComponentModel.ISupportInitialize) ( this.fpSpreadList ) ).BeginInit();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font( "メイリオ", 12.75F );
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point( 0, 3 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 63, 25 );
            this.label1.TabIndex = 1;
            this.label1.Text = "構造図";
            // labelHelp
            this.labelHelp.AutoSize = true;
            this.labelHelp.BackColor = System.Drawing.Color.Maroon;
            this.labelHelp.Font = new System.Drawing.Font( "メイリオ", 9F );
            this.labelHelp.ForeColor = System.Drawing.Color.White;
            this.labelHelp.Location = new System.Drawing.Point( 69, 8 );
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size( 224, 18 );
            this.labelHelp.TabIndex = 18;
            this.labelHelp.Text = "選択した図面をフォルダに出力します。";
            // fpSpreadList
            this.fpSpreadList.AccessibleDescription = "";
            this.fpSpreadList.Font = new System.Drawing.Font( "ＭＳ Ｐゴシック", 11F );
            this.fpSpreadList.Location = new System.Drawing.Point( 12, 62 );
            this.fpSpreadList.Name = "fpSpreadList";
            this.fpSpreadList.Size = new System.Drawing.Size( 634, 100 );
            this.fpSpreadList.TabIndex = 19;
            this.fpSpreadList.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler( this.fpSpreadList_ButtonClicked );
            this.fpSpreadList.Enter += new System.EventHandler( this.fpSpreadList_Enter );
            this.fpSpreadList.Leave += new System.EventHandler( this.fpSpreadList_Leave );
            // btnSave
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnSave.Image" ) ) );
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point( 12, 31 );
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size( 128, 25 );
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "\u3000\u3000出力";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // PgStructDiagram
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb( 250, 250, 250 );
            this.ClientSize = new System.Drawing.Size( 800, 450 );
            this.ControlBox = false;
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.fpSpreadList );
            this.Controls.Add( this.labelHelp );
            this.Controls.Add( this.label1 );
            this.Name = "PgStructDiagram";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgStructDiagram";
            this.Shown += new System.EventHandler( this.PgStructDiagram_Shown );
            this.Resize += new System.EventHandler( this.PgStructDiagram_Resize );
            ( (System.ComponentModel.ISupportInitialize) ( this.fpSpreadList ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion
    }
}
