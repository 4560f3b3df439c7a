/*
 * Shows the project's rock blocks (Project.Stones) as an editable spreadsheet, one row per stone,
 * inside a docking page. Grid edits, pastes, combo choices and Delete presses run UiToData, which
 * reads every row back into its Stone, normalizes it and calls Project.StoneUpdate. DataToUi then
 * rewrites every row and resets each cell's editable or disabled state from the stone's shape, and
 * refreshes the buttons. Buttons add, insert, delete and reorder stones, import and export
 * Shift-JIS CSV with rollback on errors, write a Word report and open help pages built into a
 * temporary folder. Before the list is reordered, the grid must be read back first so that pending
 * edits are not lost.
 */
using System.Text;

using FarPoint.Win.Spread;

using Symerix.App;

using WeifenLuo.WinFormsUI.Docking;

using ElroRex;

using CalroNix.Forms;


namespace CalroNix.Pages {
    /// <summary>
    /// 岩塊の入力する画面
    /// </summary>
    /// <remarks>
    /// 重要：入力を入れれるのは、値の取得がstone.Normalize() 以降は
    /// 実際の重量計算に使用しない値
    /// </remarks>
    [System.Runtime.Versioning.SupportedOSPlatform( "windows" )]
    public class PgStone : DockContent, IPage  {
        /// <summary>
        /// Column indexes shared by MakeHeader, GetRow, SetRow and the Delete-key handler. A new
        /// column means changing all four places and raising 列数.
        /// </summary>
        const int 行No = 0;
        const int 岩塊Id = 1;
        const int 岩塊番号 = 2;
        const int 形態 = 3;
        const int 安定度 = 4;
        /// <summary>
        /// A colour swatch only. It holds no value, and SetRow paints it from the stone's
        /// stability.
        /// </summary>
        const int 安定度色 = 5;

        /// <summary>
        /// The shape chosen here decides which of the size, volume, gamma and weight columns GetRow
        /// reads and SetRow leaves editable.
        /// </summary>
        const int 形状 = 6;
        const int 幅 = 7;
        const int 高さ = 8;
        const int 奥行 = 9;
        const int 体積 = 10;
        const int 単位体積重量 = 11;
        const int 重量 = 12;

        const int 標高 = 13;
        const int 底面角度 = 14;

        /// <summary>
        /// Assigned to Sheet.ColumnCount in the constructor, so it must stay one past the last
        /// column index (底面角度 = 14 gives 15).
        /// </summary>
        const int 列数 = 15;

        /// <summary>
        /// Set at the end of the constructor. Spread is assigned only after InitializeComponent,
        /// and a Resize raised before then would otherwise use a null Spread.
        /// </summary>
        bool m_initFlg = false;

        /// <summary>
        /// While true, deleting asks for confirmation. Ticking the dialog's check box turns it off
        /// for the rest of this page's life.
        /// </summary>
        private bool FlgDeleteCheck { get; set; } = true;

        /// <summary>
        /// Spread and Sheet are aliases for fpSpreadStone and its active sheet, set in the
        /// constructor. All other code in the class goes through them.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread Spread;
        private FarPoint.Win.Spread.SheetView Sheet = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelTitle;
        private FarPoint.Win.Spread.FpSpread fpSpreadStone;
        private FarPoint.Win.Spread.SheetView fpSpreadStone_Sheet1;
        private System.Windows.Forms.Button buttonStoneAdd;
        private System.Windows.Forms.Button buttonStoneDelete;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonExport;

        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;

        private System.Windows.Forms.Button buttonWord;
        private System.Windows.Forms.Button btnRefSize;
        private System.Windows.Forms.Button btnTemplate;

        private System.Windows.Forms.SaveFileDialog saveFileDialogExcel;
        private System.Windows.Forms.Button btnBottom;
        private System.Windows.Forms.Button btnRefGamma;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuCopy;
        private System.Windows.Forms.ToolStripMenuItem 表を画像としてコピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表をテキストとしてコピーToolStripMenuItem;
        private System.Windows.Forms.Button btnHelpCsv;
        private System.Windows.Forms.SaveFileDialog saveRockList;
        private System.Windows.Forms.Button buttonStoneInsert;
        private System.Windows.Forms.Label labelEval;

        #region プロパティ
        public ElroRex.Project Project { get; set; }

        public FmMain MainForm { get; set; }
        #endregion

        #region 初期化
        /// <summary>
        /// Builds the grid layout only and fills no stone rows. Rows appear when DataToUi runs, for
        /// example from EnterCell or from an outside caller.
        /// </summary>
        public PgStone( ElroRex.Project prj, FmMain frm ) {
            InitializeComponent();

            Project = prj;
            MainForm = frm;

            /////////////////////////////////////////////////
            // スプレッドの初期化
            /////////////////////////////////////////////////
            Spread = fpSpreadStone;
            // InitSpread runs before the header rows and column count are set, so the layout below
            // is applied on top of whatever defaults it sets.
            UiUtil.InitSpread( Spread );
            Sheet = Spread.ActiveSheet;

            ////////////////////////////////////////////////////////////////////
            // スプレッドイベントの設定
            ////////////////////////////////////////////////////////////////////
            Sheet.ColumnHeader.RowCount = 4;
            Sheet.ColumnCount = 列数;

            // Built-in copy and paste is enabled. fpSpreadStone_ClipboardPasting blocks pastes
            // into the first three columns, and fpSpreadStone_ClipboardPasted syncs the data
            // afterwards.
            Spread.AutoClipboard = true;
            Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;

            ////////////////////////////////////////////////////////////////////
            // スプレットにヘッダーを作成
            ////////////////////////////////////////////////////////////////////
            this.MakeHeader( Sheet );
            // Row 0, column 2 (岩塊番号) starts as the active cell, so the first editable text column
            // has focus.
            Sheet.SetActiveCell(0, 2);
            m_initFlg = true;
        }

        /// <summary>
        /// At first display the grid is fitted to the window and the buttons are enabled or
        /// disabled to match the current data.
        /// </summary>
        private void PgStone_Shown( object sender, EventArgs e ) {
            PgStone_Resize( sender, e );
            EnableControl();
        }

        /// <summary>
        /// Stretches the grid down to the bottom of the page, leaving AppConst.UiSpaceBottom of
        /// margin below it.
        /// </summary>
        private void PgStone_Resize( object sender, EventArgs e ) {
            if ( !m_initFlg ) {
                return;
            }
            // Skips sizing when the page has no width, for example while it is collapsed.
            if ( ClientSize.Width <= 0 ) {
                return;
            }
            // For example, a client height of 450 with the grid top at 66 gives a grid height of
            // 384 minus the bottom margin.
            this.Spread.Height = ClientSize.Height - this.Spread.Top - AppConst.UiSpaceBottom;
        }
        #endregion

        #region UI ==> データ
        /// <summary>
        /// 値変更イベント発生時
        /// </summary>
        /// <remarks>
        /// 一旦データとの整合を取ると、再度スプレッドに設定される
        /// チェックロジックの処理だけを動かしづらくなる
        /// </remarks>
        private void fpSpreadStone_Change( object sender, FarPoint.Win.Spread.ChangeEventArgs e ) {
            // A full round trip: the grid is read into the stones, which are normalized, and then
            // written back. This lets computed volume and weight, and the disabled state of cells
            // after a shape change, appear at once.
            UiToData();
            DataToUi();
        }

        private void fpSpreadStone_ClipboardPasting( object sender, FarPoint.Win.Spread.ClipboardPastingEventArgs e ) {
            // Only the active cell's column is checked. A paste that starts in column 0, 1 or 2
            // (row number, hidden Id, stone number) is cancelled. A block that starts at 形態 or
            // further right goes through.
            if ( Sheet.ActiveCell.Column.Index <= 2 ) {
                e.Handled = true;
                MessageBox.Show( "岩塊番号へはペーストできません", "確認" );
            }
        }

        /// <summary>
        /// Pasted values usually arrive without a Change event per cell, so the whole sheet is
        /// synced once after the paste.
        /// </summary>
        private void fpSpreadStone_ClipboardPasted( object sender, ClipboardPastedEventArgs e ) {
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// フォーカス移動時
        /// </summary>
        private void fpSpreadStone_EnterCell( object sender, FarPoint.Win.Spread.EnterCellEventArgs e ) {
            // Redrawing on every cell move moves the row-number highlight to the new active row
            // and updates the enabled buttons and the report button's stone label.
            DataToUi();
            EnableControl();
        }

        /// <summary>
        /// コンボボックスの値変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadStone_ComboCloseUp( object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e ) {
            // A combo choice is committed when the list closes, so a shape change at once enables
            // or disables the dependent columns.
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// テンキーの Delete キーでは Del キーの扱いになるため
        /// </summary>
        private void fpSpreadStone_KeyDown( object sender, KeyEventArgs e ) {
            // Deleteキーの処理
            FarPoint.Win.Spread.Cell activeCell = Sheet.ActiveCell;
            // Only free-entry text and number columns react. The combo columns and the stability
            // column return without syncing.
            if ( activeCell == null ) {
                return;
            }
            switch ( activeCell.Column.Index ) {
            case 岩塊番号:
            case 幅:
            case 高さ:
            case 奥行:
            case 体積:
            case 単位体積重量:
            case 重量:
            case 標高:
            case 底面角度:
                // The sheet is read back only when UiUtil.DeleteKeyDown returns true. Otherwise
                // the key press leaves the data untouched.
                if ( !UiUtil.DeleteKeyDown( sender, e ) ) {
                    return;
                }
                break;
            default:
                return;
            }
            UiToData();
            DataToUi();
        }

        #endregion

        #region ボタン処理
        /// <summary>
        /// Appends a new stone from NewStone, grows the grid to match and scrolls so the active
        /// cell sits at the bottom of the view.
        /// </summary>
        private void buttonStoneAdd_Click( object sender, EventArgs e ) {
            Project.Stones.Add( Project.Stones.NewStone() );
            Sheet.RowCount = Project.Stones.Count;
            Sheet.SetActiveCell( Project.Stones.Count, 0 );
            DataToUi();
            Spread.ShowActiveCell( FarPoint.Win.Spread.VerticalPosition.Bottom, FarPoint.Win.Spread.HorizontalPosition.Left );
        }

        /// <summary>
        /// With no active cell, position stays -1 and nothing is inserted.
        /// </summary>
        private void buttonStoneInsert_Click( object sender, EventArgs e ) {
            int position = -1;
            FarPoint.Win.Spread.Cell ac = Sheet.ActiveCell;
            if ( ac != null ) {
                position = ac.Row.Index;
            }
            if ( position < 0 ) {
                return;
            }
            // The new stone goes in at the active row's index, and that row is then made active at
            // column 0.
            Project.Stones.InsertAtIndex( position, Project.Stones.NewStone() );
            Sheet.RowCount = Project.Stones.Count;
            Sheet.SetActiveCell( position, 0 );
            DataToUi();
            Spread.ShowActiveCell( FarPoint.Win.Spread.VerticalPosition.Bottom, FarPoint.Win.Spread.HorizontalPosition.Left );
        }

        /// <summary>
        /// The confirmation dialog is shown only while FlgDeleteCheck is true. Cancelling it ends
        /// the delete before anything is removed.
        /// </summary>
        private void buttonStoneDelete_Click( object sender, EventArgs e ) {
            if ( FlgDeleteCheck ) {
                using ( var fm = new CalroNix.Forms.FmDeleteConfirm() ) {
                    if ( fm.ShowDialog() != DialogResult.OK ) {
                        return;
                    }
                    FlgDeleteCheck = !fm.FlgChecked;
                }
            }
            int row = -1;
            Cell ac = Sheet.ActiveCell;
            if ( ac == null ) {
                return;
            }
            row = ac.Row.Index;
            // The stone is found by the Id kept in the hidden column, not by row index. Removal
            // therefore follows the stone the row was drawn from.
            ac = Sheet.Cells[row, 岩塊Id];
            if ( ac == null ) {
                return;
            }
            if ( ac.Value == null ) {
                return;
            }
            // A direct unbox, so the Id cell must hold an int. SetRow stores stone.Id there.
            int stoneId = (int)ac.Value;
            Project.Stones.RemoveAtId( stoneId );
            // SetSheet sets RowCount to the new, smaller count, so the removed row disappears from
            // the grid.
            DataToUi();
        }

        /// <summary>
        /// Swaps the active stone with the one above and moves the active cell with it, keeping the
        /// column. For example, the active cell at row 3, column 7 becomes row 2, column 7.
        /// </summary>
        private void buttonUp_Click( object sender, EventArgs e ) {
            if ( !IsUpable() ) {
                return;
            }

            FarPoint.Win.Spread.Cell activeCell = Sheet.ActiveCell;
            int row = activeCell.Row.Index;
            // Grid values are read back before the swap. Otherwise DataToUi would redraw both rows
            // from the stones and lose any edits not yet synced.
            UiToData();

            Stone tmp = Project.Stones[row];
            Project.Stones[row] = Project.Stones[row - 1];
            Project.Stones[row - 1] = tmp;
            Sheet.SetActiveCell( row - 1, activeCell.Column.Index );
            DataToUi();
        }

        /// <summary>
        /// Same as buttonUp_Click, but swaps with the stone below. IsDownable keeps row + 1 inside
        /// the list.
        /// </summary>
        private void buttonDown_Click( object sender, EventArgs e ) {
            if ( !IsDownable() ) {
                return;
            }

            FarPoint.Win.Spread.Cell activeCell = Sheet.ActiveCell;
            int row = activeCell.Row.Index;
            UiToData();

            Stone tmp = Project.Stones[row];
            Project.Stones[row] = Project.Stones[row + 1];
            Project.Stones[row + 1] = tmp;
            Sheet.SetActiveCell( row + 1, activeCell.Column.Index );
            DataToUi();
        }

        /// <summary>
        /// When there are no stones, only a file is asked for and the mode stays クリア読込. Otherwise
        /// FmStoneImport supplies both the mode and the path.
        /// </summary>
        private void buttonImport_Click( object sender, EventArgs e ) {
            EImportSone imp = EImportSone.クリア読込;
            string fpath = string.Empty;
            if ( Project.Stones.Count == 0 ) {
                // インポートモードは指定する必要なし
                if ( openFileDialog.ShowDialog() != DialogResult.OK ) {
                    return;
                }
                fpath = openFileDialog.FileName;
            } else {
                // モード指定
                using ( var fm = new CalroNix.Forms.FmStoneImport() ) {
                    if ( fm.ShowDialog() != DialogResult.OK ) {
                        return;
                    }
                    imp = fm.ImportStone;
                    fpath = fm.Filepath;
                }
            }

            // A clone of the current list is kept so that a failed or error-heavy import can be
            // undone by putting a copy of it back in place.
            StoneAry bk = (StoneAry)Project.Stones.Clone();
            try {
                // CSV files are read as Shift-JIS. The CodePagesEncodingProvider instance is asked
                // directly for the encoding, so it does not depend on a registered provider.
                Encoding enc = System.Text.CodePagesEncodingProvider.Instance.GetEncoding( "shift-jis");
                using ( StreamReader sr = new StreamReader( fpath, enc ) ) {
                    switch ( imp ) {
                   case EImportSone.クリア読込:
                        Project.Stones.ImportNew( sr );
                        break;
                   case EImportSone.追加:
                        Project.Stones.ImportAdd( sr );
                        break;
                   case EImportSone.上書き:
                        // 上書き starts at the active row, or at row 0 when there is no active cell.
                        // How the rows are overwritten is decided by ImportUpdate.
                        int position = 0;
                        FarPoint.Win.Spread.Cell ac = Sheet.ActiveCell;
                        if ( ac != null ) {
                            position = ac.Row.Index;
                        }
                        Project.Stones.ImportUpdate( sr, position );
                        break;
                    }
                    // エラーによる読み込みを中断するかどうか
                    // エラー回数が５回以上になったら、処理をブレークする
                    string errMsg = string.Empty;
                    // All collected error lines are joined, one per line, for the message shown
                    // below.
                    foreach ( string s in Project.Stones.ImportError ) {
                        errMsg += s;
                        errMsg += Environment.NewLine;
                    }
                    // Five or more errors cancel the import and restore the backup. One to four
                    // errors keep the rows that were read and only warn. For example, 3 errors
                    // gives a warning and keeps the data, while 5 discards it.
                    if ( Project.Stones.ImportError.Count >= 5 ) {
                        errMsg += Environment.NewLine;
                        errMsg += "読込を中止しました。データ修正後再度読み込んでください。";
                        MessageBox.Show( errMsg, "確認：エラーにより読込を中止" );
                        Project.Stones = (StoneAry)bk.Clone();
                    } else if ( Project.Stones.ImportError.Count > 0 ) {
                        errMsg += Environment.NewLine;
                        errMsg += "上記以外の行を読み込みました。";
                        MessageBox.Show( errMsg, "確認：読み込みエラーがあります" );
                    }
                }
            } catch ( Exception ex ) {
                MessageBox.Show( "読込時にエラーが発生しました。\n読込を中止します。\n" + ex.Message, "エラー", MessageBoxButtons.OK );
                // Any exception while opening or reading the file also restores the backup copy.
                Project.Stones = (StoneAry)bk.Clone();
            }
            // Runs in every case that reaches here, including after a rollback, so the grid always
            // shows whichever list is now in place.
            DataToUi();
        }

        private void buttonExport_Click( object sender, EventArgs e ) {
            if ( saveFileDialog.ShowDialog() != DialogResult.OK ) {
                return;
            }
            // Written in the same Shift-JIS encoding that import reads. The false argument
            // overwrites any existing file instead of appending.
            Encoding enc = System.Text.CodePagesEncodingProvider.Instance.GetEncoding( "shift-jis" );
            try{
                using ( StreamWriter sw = new StreamWriter( saveFileDialog.FileName, false, enc ) ) {
                    Project.Stones.Export( sw );
                }
            }catch ( Exception ex ) {
                MessageBox.Show( ex.Message, "エラー" );
            }
        }

        /// <summary>
        /// Builds a Word calculation sheet for the stone in the active row. The guards return
        /// without a message when the list is empty or the active row is outside the list.
        /// </summary>
        private void buttonWord_Click(object sender, EventArgs e) {
            if ( Project.Stones.Count <= 0 ) {
                return;
            }

            if ( Sheet.ActiveCell == null ) {
                return;
            }
            int position = Sheet.ActiveCell.Row.Index;
            if ( position < 0 ) {
                return;
            }
            if ( position >= Project.Stones.Count ) {
                return;
            }
            Stone stone = Project.Stones[position];

            try {
                // The report is written under the main form's temporary directory with a 岩塊重量計算
                // base name and a docx extension.
                string path = MainForm.TempDir.NotLockedFilePath( "岩塊重量計算", "docx" );

                using ( var Ex = new BraleLio.Docx( path, WordBase.ElroRexSectionProp( ).Build() ) ) {
                    var printer = new WordStone( Ex );
                    printer.岩塊重量計算書( stone );
                }

                // The path is shown only after the using block has disposed the document.
                UiUtil.Show( path );
            }catch ( Exception ex ) {
                MessageBox.Show( ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }

        }

        #endregion

        /// <summary>
        /// The custom focus renderer is simple while the grid has focus and none when focus leaves
        /// it.
        /// </summary>
        private void fpSpreadStone_Enter(object sender, EventArgs e) {
            this.Spread.FocusRenderer = new SpreadForcusCustom( EspForcus.Simple );
        }

        private void fpSpreadStone_Leave(object sender, EventArgs e) {
            this.Spread.FocusRenderer = new SpreadForcusCustom( EspForcus.None );
        }

        private void btnHelpCsv_Click(object sender, EventArgs e) {
            using ( var fm = new CalroNix.Forms.FmWebview( ) ) {
                // The help page is a static HTML file in Resource/start beside the executable,
                // shown in a modal web view.
                string resPath = Path.Combine( Path.GetDirectoryName( Application.ExecutablePath ), "Resource", "start", "岩塊入力CSVファイル.html" );
                fm.SetUri( new Uri( resPath ) );
                fm.Width = 1000;
                fm.Height = 600;
                fm.ShowDialog( );
            }
        }

        /// <summary>
        /// Builds a one-image HTML page in a temporary folder. Document "work" with page "index" is
        /// saved as work/index.html under that folder, which is the path the web view opens.
        /// </summary>
        private void btnRefSize_Click(object sender, EventArgs e) {
            using ( var appTemp = new TempDir() ) {
                // ドキュメント作成
                var doc = new Symerix.Html.Document( "work", appTemp.Path );
                var p = (Symerix.Html.Page)doc["index"];

                p.AddH( 4, "岩塊サイズ" );
                string imagePath = System.IO.Path.Combine( AppConst.AppResourceDir, "岩塊サイズ.svg" );
                p.AddImage( imagePath, "" );

                // ファイル作成
                doc.Save();

                // The dialog is modal, so the temporary folder stays in place until it closes and
                // the using block ends.
                using ( var fm = new CalroNix.Forms.FmWebview( ) ) {
                    fm.SetUri( new Uri( Path.Combine( appTemp.Path, "work", "index.html" ) ) );
                    fm.Width = 300;
                    fm.Height = 350;
                    fm.ShowDialog( );
                }
            }
        }

        /// <summary>
        /// Copies the bundled Excel sample. Its existence is checked before the save dialog opens,
        /// so the user is not asked for a target when there is nothing to copy.
        /// </summary>
        private void btnTemplate_Click(object sender, EventArgs e) {
            string from = Path.Combine( AppConst.AppResourceDir, "岩塊入力書式サンプル.xlsx"  );
            if ( !File.Exists( from ) ) {
                MessageBox.Show( "コピー元テンプレートファイルが見つかりません。" , "エラー" );
                return;
            }
            if ( saveFileDialogExcel.ShowDialog() != DialogResult.OK ) {
                return;
            }
            string to = saveFileDialogExcel.FileName;
            try {
                // The true argument replaces an existing file at the chosen path. Copy errors are
                // reported and nothing else changes.
                File.Copy( from, to, true );
            }catch ( Exception ex ) {
                MessageBox.Show( ex.Message , "エラー" );
            }
        }

        /// <summary>
        /// Builds a fixed reference page of unit-weight values in a temporary folder and shows it
        /// with the same save-then-view pattern as btnRefSize_Click.
        /// </summary>
        private void btnRefGamma_Click(object sender, EventArgs e) {
            using ( var appTemp = new TempDir() ) {
                // ドキュメント作成
                var doc = new Symerix.Html.Document( "work", appTemp.Path );
                var p = (Symerix.Html.Page)doc["index"];

                p.AddH( 4, "落石の単位体積重量について" );
                p.P = "単位体積重量の参考値としては以下のようなものがあります。";
                p.AddH( 5, "落石対策便覧(平成29年12月) P222" );
                p.P = "衝撃力の算出で用いる落石重量は、現地で測定した落石の単位体積重量を用いて算出するのが望ましいが、測定が困難な場合には単位体積重量を2.6(t/m3)として算出してよい。";
                p.AddH( 5, "落石対策便覧(平成29年12月) P368" );
                p.P = "ワイヤロープ掛工の計算例(γ＝26kN/m3)";
                p.AddH( 5, "落石対策便覧(平成29年12月) P373" );
                p.P = "落石防護施設の計算例(γ＝26kN/m3)";
                p.AddH( 5, "設計要領【道路偏】(平成29年)(北陸地方整備局) P11-18" );
                p.P = "落石の単位重量は26kN/m3としてよい。";

                // ファイル作成
                doc.Save();

                // 表示
                using ( var fm = new CalroNix.Forms.FmWebview( ) ) {
                    fm.SetUri( new Uri( Path.Combine( appTemp.Path, "work", "index.html" ) ) );
                    fm.Width = 500;
                    fm.Height = 500;
                    fm.ShowDialog( );
                }
            }
        }

        /// <summary>
        /// Same pattern as btnRefSize_Click, with a heading, two paragraphs and the bottom-angle
        /// diagram.
        /// </summary>
        private void btnBottom_Click(object sender, EventArgs e) {
            using ( var appTemp = new TempDir() ) {
                // ドキュメント作成
                var doc = new Symerix.Html.Document( "work", appTemp.Path );
                var p = (Symerix.Html.Page)doc["index"];

                p.AddH( 4, "岩塊底面角度" );
                p.P = "岩塊底面の角度を入力します。";
                p.P = "ワイヤロープ掛工などの予防工で用います。";
                string imagePath = System.IO.Path.Combine( AppConst.AppResourceDir, "岩塊底面角度.svg" );
                p.AddImage( imagePath , "" );

                // ファイル作成
                doc.Save();

                // 表示
                using ( var fm = new CalroNix.Forms.FmWebview( ) ) {
                    fm.SetUri( new Uri( Path.Combine( appTemp.Path, "work", "index.html" ) ) );
                    fm.Width = 350;
                    fm.Height = 410;
                    fm.ShowDialog( );
                }
            }
        }

        /// <summary>
        /// Opens the copy menu, with its text and image choices, at the mouse position.
        /// </summary>
        private void btnCopy_Click( object sender, EventArgs e ) {
            contextMenuCopy.Show( Cursor.Position );
        }

        private void 表を画像としてコピーToolStripMenuItem_Click( object sender, EventArgs e ) {
            // Renders every row and column of the sheet as one image and puts it on the clipboard.
            Clipboard.SetImage( Sheet.SaveImage( 0, 0, Sheet.RowCount, Sheet.ColumnCount ) );
        }

        private void 表をテキストとしてコピーToolStripMenuItem_Click( object sender, EventArgs e ) {
            UiUtil.CopyAll( Spread );
        }

        #region データ <==> UI
        /// <summary>
        /// Redraws every row from Project.Stones and then refreshes the buttons. Every handler here
        /// that changes the data ends by calling it.
        /// </summary>
        public void DataToUi() {
            SetSheet( Project.Stones );
            EnableControl();
        }

        /// <summary>
        /// Reads the whole grid into the existing Stone objects and then calls
        /// Project.StoneUpdate(false). The grid must still have one row per stone in list order
        /// when this runs.
        /// </summary>
        public void UiToData() {
            GetSheet( Project.Stones );
            Project.StoneUpdate( false );
        }

        /// <summary>
        /// Moving up needs at least two stones and an active row below the first. For example, with
        /// 3 stones, rows 1 and 2 can move up but row 0 cannot.
        /// </summary>
        private bool IsUpable() {
            if ( Project.Stones.Count <= 1 ) {
                return false;
            }
            FarPoint.Win.Spread.Cell activeCell = Sheet.ActiveCell;
            if ( activeCell == null ) {
                return false;
            }
            if ( activeCell.Row.Index <= 0 ) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moving down needs an active row above the last. For example, with 3 stones, rows 0 and 1
        /// can move down but row 2 cannot.
        /// </summary>
        private bool IsDownable() {
            if ( Project.Stones.Count <= 1 ) {
                return false;
            }
            FarPoint.Win.Spread.Cell activeCell = Sheet.ActiveCell;
            if ( activeCell == null ) {
                return false;
            }
            if ( activeCell.Row.Index >= Project.Stones.Count - 1 ) {
                return false;
            }
            return true;
        }

        public void EnableControl() {
            // Returns early when there is no project, so nothing below reads Project.Stones from a
            // null project.
            if ( Project == null ) {
                return;
            }
            int position = -1;
            FarPoint.Win.Spread.Cell ac = Sheet.ActiveCell;
            if ( ac != null ) {
                position = ac.Row.Index;
            }
            // Insert needs an active cell, while Delete needs only a non-empty list. The delete
            // handler itself still returns when there is no active cell.
            buttonStoneInsert.Enabled = position >= 0;
            buttonStoneDelete.Enabled = Project.Stones.Count > 0;
            buttonUp.Enabled = IsUpable();
            buttonDown.Enabled = IsDownable();

            // The report button shows the active stone's number, for example 計算詳細[A-1], and shows
            // [---] and is disabled when there is no stone or the active row is outside the list.
            if ( Project.Stones.Count > 0 && Sheet.ActiveCell != null ) {
                int row = Sheet.ActiveCell.Row.Index;
                if ( row >= 0 && row < Project.Stones.Count ) {
                    buttonWord.Enabled = true;
                    Stone stone = Project.Stones[row];
                    buttonWord.Text = "      計算詳細[" + stone.StoneNo + "]";
                } else {
                    buttonWord.Enabled = false;
                    buttonWord.Text = "      計算詳細[---]";
                }
            } else {
                buttonWord.Enabled = false;
                buttonWord.Text = "      計算詳細[---]";
            }
            buttonExport.Enabled = Project.Stones.Count > 0;
        }

        /// <summary>
        /// Row i is read into stones[i]. This relies on SetSheet having drawn the rows in list
        /// order and with the same count.
        /// </summary>
        private void GetSheet( StoneAry stones ) {
            for ( int i = 0; i < stones.Count; i++ ) {
                GetRow( i, i < stones.Count ? stones[i] : null );
            }
        }

        /// <summary>
        /// Cells whose value has the wrong type are skipped, so the stone keeps its previous value.
        /// A null numeric cell is passed to Normalize, which decides what a blank becomes.
        /// </summary>
        private void GetRow( int rowNo, Stone stone ) {
            Cell cell = Sheet.Cells[rowNo, 岩塊Id];
            // The hidden Id cell is unboxed directly as an int, so SetRow must have filled it
            // before any read.
            stone.SetId( (int)cell.Value );

            cell = Sheet.Cells[rowNo, 岩塊番号];
            // The stone number is taken only when the cell is blank or holds text, and a blank
            // becomes an empty string. Any other value type leaves StoneNo unchanged.
            if ( cell.Value == null || cell.Value is string ) {
                stone.StoneNo = cell.Value == null ? "" : (string)cell.Value;
            }

            cell = Sheet.Cells[rowNo, 形態];
            // Resets the 形態 cell's background on every read, before its value is taken.
            cell.BackColor = AppConst.ColorBackNormal;
            if ( cell.Value != null ) {
                try {
                    // The combo stores the item index (EditorValue.Index), which is cast straight
                    // to the enum. The combo's item order must therefore match EStonePosture. A
                    // failed cast or a blank falls back to 他.
                    stone.Posture = (EStonePosture)cell.Value;
                } catch ( Exception ) {
                    stone.Posture = EStonePosture.他;
                }
            } else {
                stone.Posture = EStonePosture.他;
            }

            cell = Sheet.Cells[rowNo, 安定度];
            // The stability number may arrive as int or double. A double is truncated toward zero
            // before Normalize, and any other value, including blank, becomes 0, which SetRow
            // shows as an empty cell.
            if ( cell.Value is int ) {
                stone.Stability = PmStone.Stability.Normalize( (int)cell.Value );
            } else if ( cell.Value is double ) {
                stone.Stability = PmStone.Stability.Normalize( (int)(double)cell.Value );
            } else {
                stone.Stability = 0;
            }

            cell = Sheet.Cells[rowNo, 形状];
            if ( cell.Value != null ) {
                try {
                    // As with 形態, the combo index is cast to EStoneForm, and a failure or blank
                    // gives 未設定. Every check below depends on this value.
                    stone.Form = (EStoneForm)cell.Value;
                } catch ( Exception ) {
                    stone.Form = EStoneForm.未設定;
                }
            } else {
                stone.Form = EStoneForm.未設定;
            }

            cell = Sheet.Cells[rowNo, 幅];
            // Width is read for every shape except 重量入力 and 体積入力. 高さ also skips 球体, and 奥行 also
            // skips 球体 and 円柱. These are the same cases that SetRow marks Disuse.
            if ( stone.Form != EStoneForm.重量入力 && stone.Form != EStoneForm.体積入力 ) {
                if ( cell.Value is double || cell.Value == null ) {
                    stone.SizeW = PmStone.SizeW.Normalize( cell.Value );
                }
            }

            cell = Sheet.Cells[rowNo, 高さ];
            if ( stone.Form != EStoneForm.重量入力 && stone.Form != EStoneForm.体積入力 && stone.Form != EStoneForm.球体 ) {
                if ( cell.Value is double || cell.Value == null ) {
                    stone.SizeH = PmStone.SizeH.Normalize( cell.Value );
                }
            }

            cell = Sheet.Cells[rowNo, 奥行];
            if ( stone.Form != EStoneForm.重量入力 && stone.Form != EStoneForm.体積入力 && stone.Form != EStoneForm.球体 && stone.Form != EStoneForm.円柱 ) {
                if ( cell.Value is double || cell.Value == null ) {
                    stone.SizeD = PmStone.SizeD.Normalize( cell.Value );
                }
            }

            cell = Sheet.Cells[rowNo, 体積];
            // The entered volume Volume_i is read only for 体積入力. For the other shapes, the volume
            // cell shows a computed value and is not read back.
            if ( stone.Form != EStoneForm.重量入力 && stone.Form == EStoneForm.体積入力 ) {
                if ( cell.Value is double || cell.Value == null ) {
                    stone.Volume_i = PmStone.Volume.Normalize( cell.Value );
                }
            }

            cell = Sheet.Cells[rowNo, 単位体積重量];
            // Gamma is read for every shape except 重量入力, where the weight is entered directly.
            if ( stone.Form != EStoneForm.重量入力 ) {
                if ( cell.Value is double || cell.Value == null ) {
                    stone.Gamma = PmStone.Gamma.Normalize( cell.Value );
                }
            }

            cell = Sheet.Cells[rowNo, 重量];
            // The entered weight Weight_i is read only for 重量入力. The cell is unlocked and
            // recoloured here, and SetRow sets its state again on the next redraw.
            if ( stone.Form == EStoneForm.重量入力 ) {
                cell.BackColor = AppConst.ColorBackNormal;
                cell.Locked = false;
                if ( cell.Value is double || cell.Value == null ) {
                    stone.Weight_i = PmStone.Weight.Normalize( cell.Value );
                }
            }

            cell = Sheet.Cells[rowNo, 標高];
            // Elevation and bottom angle apply to every shape, so they are always read.
            if ( cell.Value is double || cell.Value == null ) {
                stone.Elevation = PmStone.Elevation.Normalize( cell.Value );
            }

            cell = Sheet.Cells[rowNo, 底面角度];
            if ( cell.Value is double || cell.Value == null ) {
                stone.BottomSlope = PmStone.BottomSlope.Normalize( cell.Value );
            }

            // Runs after all fields are set, so that Normalize sees the final combination of shape
            // and values for the row.
            stone.Normalize();
        }
        #endregion

        #region データ ==> UI
        private void SetSheet( StoneAry stones ) {
            // RowCount follows the list on every redraw, so added rows appear and removed ones
            // vanish without separate handling.
            Sheet.RowCount = stones.Count;
            for ( int i = 0; i < stones.Count; i++ ) {
                SetRow( i, stones[i] );
            }
        }

        /// <summary>
        /// Writes one stone into a row and sets each cell's state for the stone's shape. The
        /// disabled columns match the ones GetRow skips, so a disabled cell is never read back.
        /// </summary>
        private void SetRow( int rowNo, Stone stone ) {
            int activeRow = -1;
            Cell cell = Sheet.ActiveCell;
            if ( cell != null ) {
                activeRow = cell.Row.Index;
            }

            FarPoint.Win.Spread.Row row = Sheet.Rows[rowNo];
            // The whole row is locked and kept focusable first. Each input cell is then reopened
            // by SetCellStat.
            row.CanFocus = true;
            row.Locked = true;

            cell = Sheet.Cells[rowNo, 行No];
            // The 1-based row number (row 0 shows 1) gets the selection colour on the active row
            // only, which is why redrawing on EnterCell moves the highlight.
            cell.BackColor = rowNo == activeRow ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
            cell.Value = rowNo + 1;
            cell.Locked = true;

            cell = Sheet.Cells[rowNo, 岩塊Id];
            UiUtil.SetCellStat( cell, EcellStat.Lock );
            cell.Value = stone.Id;

            cell = Sheet.Cells[rowNo, 岩塊番号];
            UiUtil.SetCellStat( cell, EcellStat.Input );
            cell.Value = stone.StoneNo;

            cell = Sheet.Cells[rowNo, 形態];
            UiUtil.SetCellStat( cell, EcellStat.Input );
            cell.Value = stone.Posture;

            cell = Sheet.Cells[rowNo, 安定度];
            UiUtil.SetCellStat( cell, EcellStat.Input );
            // A stability of 0 is shown as a blank cell instead of 0.
            cell.Value = stone.Stability == 0 ? null : (object)stone.Stability;

            cell = Sheet.Cells[rowNo, 安定度色];
            // The stability value is used as an index into the colour table. It must therefore lie
            // inside that array's bounds, which GetRow's Normalize call is there to ensure.
            cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];
            cell.Locked = true;

            cell = Sheet.Cells[rowNo, 形状];
            UiUtil.SetCellStat( cell, EcellStat.Input );
            cell.Value = stone.Form;

            cell = Sheet.Cells[rowNo, 幅];
            if ( stone.Form == EStoneForm.重量入力 || stone.Form == EStoneForm.体積入力 ) {
                UiUtil.SetCellStat( cell, EcellStat.Disuse );
            } else {
                UiUtil.SetCellStat( cell, EcellStat.Input );
            }
            cell.Value = PmStone.SizeW.ToSpread( stone.SizeW );

            cell = Sheet.Cells[rowNo, 高さ];
            if ( stone.Form == EStoneForm.重量入力 || stone.Form == EStoneForm.体積入力 || stone.Form == EStoneForm.球体 ) {
                UiUtil.SetCellStat( cell, EcellStat.Disuse );
            } else {
                UiUtil.SetCellStat( cell, EcellStat.Input );
            }
            cell.Value = PmStone.SizeH.ToSpread( stone.SizeH );

            cell = Sheet.Cells[rowNo, 奥行];
            if ( stone.Form == EStoneForm.重量入力 || stone.Form == EStoneForm.体積入力 || stone.Form == EStoneForm.球体 || stone.Form == EStoneForm.円柱 ) {
                UiUtil.SetCellStat( cell, EcellStat.Disuse );
            } else {
                UiUtil.SetCellStat( cell, EcellStat.Input );
            }
            cell.Value = PmStone.SizeD.ToSpread( stone.SizeD );

            // 重量入力 shows the stored entered volume, greyed out. 体積入力 shows it editable. Every
            // other shape shows the computed Volume, which can be focused but not edited.
            cell = Sheet.Cells[rowNo, 体積];
            if ( stone.Form == EStoneForm.重量入力 ) {
                cell.Value = PmStone.Volume.ToSpread( stone.Volume_i );
                UiUtil.SetCellStat( cell, EcellStat.Disuse );
            } else if ( stone.Form == EStoneForm.体積入力 ) {
                cell.Value = PmStone.Volume.ToSpread( stone.Volume_i );
                UiUtil.SetCellStat( cell, EcellStat.Input );
            } else {
                cell.Value = PmStone.Volume.ToSpread( stone.Volume );
                UiUtil.SetCellStat( cell, EcellStat.LockFocus );
            }

            cell = Sheet.Cells[rowNo, 単位体積重量];
            if ( stone.Form == EStoneForm.重量入力 ) {
                UiUtil.SetCellStat( cell, EcellStat.Disuse );
            } else {
                UiUtil.SetCellStat( cell, EcellStat.Input );
            }
            cell.Value = PmStone.Gamma.ToSpread( stone.Gamma );

            cell = Sheet.Cells[rowNo, 重量];
            // 重量入力 shows the entered Weight_i as editable. Every other shape shows the computed
            // Weight, which can be focused but not edited.
            if ( stone.Form == EStoneForm.重量入力 ) {
                UiUtil.SetCellStat( cell, EcellStat.Input );
                cell.Value = PmStone.Weight.ToSpread( stone.Weight_i );
            } else {
                UiUtil.SetCellStat( cell, EcellStat.LockFocus );
                cell.Value = PmStone.Weight.ToSpread( stone.Weight );
            }

            cell = Sheet.Cells[rowNo, 標高];
            UiUtil.SetCellStat( cell, EcellStat.Input );
            cell.Value = PmStone.Elevation.ToSpread( stone.Elevation );

            cell = Sheet.Cells[rowNo, 底面角度];
            UiUtil.SetCellStat( cell, EcellStat.Input );
            cell.Value = PmStone.BottomSlope.ToSpread( stone.BottomSlope );
        }

        /// <summary>
        /// Sets widths, header text and merges, and the cell type of each column. Number columns
        /// take their limits and decimal places from the matching PmStone definition.
        /// </summary>
        private void MakeHeader( FarPoint.Win.Spread.SheetView sheet ) {
            int col = 行No;
            sheet.ColumnHeader.Columns[col].Width = 35F;
            sheet.ColumnHeader.Cells[0, col].Value = "行";
            sheet.ColumnHeader.Cells[0, col].RowSpan = 4;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() { MinimumValue = 1d, DecimalPlaces = 0 };

            col = 岩塊Id;
            sheet.ColumnHeader.Columns[col].Width = 35F;
            sheet.ColumnHeader.Columns[col].Visible = true;
            sheet.ColumnHeader.Cells[0, col].Value = "岩塊ID";
            sheet.ColumnHeader.Cells[0, col].RowSpan = 4;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() { MinimumValue = 0d, DecimalPlaces = 0 };
            // The Id column stays in the sheet even when hidden, because GetRow and the delete
            // handler read it. It is shown only when AppConst.FlgDebug is set.
            sheet.Columns[col].Visible = AppConst.FlgDebug;

            col = 岩塊番号;
            sheet.ColumnHeader.Columns[col].Width = (float)AppConst.StoneNoColumnWidth;
            sheet.ColumnHeader.Cells[0, col].Value = "岩塊番号";
            sheet.ColumnHeader.Cells[0, col].RowSpan = 4;
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

            col = 形態;
            sheet.ColumnHeader.Columns[col].Width = 55F;
            sheet.ColumnHeader.Cells[0, col].Value = "形態";
            sheet.ColumnHeader.Cells[0, col].RowSpan = 4;
            var comboPosture = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            comboPosture.Items = new string[] { "浮石", "転石", "他" };
            // The combo stores the item index rather than the text, and GetRow casts that index to
            // EStonePosture.
            comboPosture.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.Index;
            sheet.Columns[col].CellType = comboPosture;
            sheet.Columns[col].ImeMode = ImeMode.Disable;

            col = 安定度;
            sheet.ColumnHeader.Columns[col].Width = 25F;
            sheet.ColumnHeader.Cells[0, col].Value = "安定度";
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            // The stability header spans two columns, covering the colour swatch column, which has
            // no header text of its own.
            sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[0, col].RowSpan = 4;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() {
                MinimumValue = (double)PmStone.Stability.Min,
                MaximumValue = (double)PmStone.Stability.Max,
                DecimalPlaces = 0
            };
            sheet.Columns[col].ImeMode = ImeMode.Disable;

            col = 安定度色;
            sheet.ColumnHeader.Columns[col].Width = 15F;

            col = 形状;
            sheet.ColumnHeader.Columns[col].Width = 85F;
            sheet.ColumnHeader.Cells[0, col].Value = "重量算出";
            // The 重量算出 group title spans seven columns, 形状 (6) through 重量 (12).
            sheet.ColumnHeader.Cells[0, col].ColumnSpan = 7;
            sheet.ColumnHeader.Cells[1, col].Value = "形状";
            sheet.ColumnHeader.Cells[1, col].RowSpan = 3;
            var comboForm = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            // The index of each item here is cast to EStoneForm in GetRow, so the item order must
            // follow the enum's numbering.
            comboForm.Items = new string[] { "球体", "直方体", "円柱", "楕円体", "体積入力", "重量入力", "未設定" };
            comboForm.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.Index;
            sheet.Columns[col].CellType = comboForm;
            sheet.Columns[col].ImeMode = ImeMode.Disable;

            col = 幅;
            sheet.ColumnHeader.Columns[col].Width = 45F;
            sheet.ColumnHeader.Cells[1, col].Value = "幅";
            sheet.ColumnHeader.Cells[2, col].Value = "a";
            sheet.ColumnHeader.Cells[3, col].Value = "(m)";
            // Typed values outside Min and Max are limited by the cell type. GetRow then
            // normalizes the same value through PmStone again.
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() {
                MinimumValue = PmStone.SizeW.Min,
                MaximumValue = PmStone.SizeW.Max,
                DecimalPlaces = PmStone.SizeW.Under
            };
            sheet.Columns[col].ImeMode = ImeMode.Disable;

            col = 高さ;
            sheet.ColumnHeader.Columns[col].Width = 45F;
            sheet.ColumnHeader.Cells[1, col].Value = "高さ";
            sheet.ColumnHeader.Cells[2, col].Value = "b";
            sheet.ColumnHeader.Cells[3, col].Value = "(m)";
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() {
                MinimumValue = PmStone.SizeH.Min,
                MaximumValue = PmStone.SizeH.Max,
                DecimalPlaces = PmStone.SizeH.Under
            };
            sheet.Columns[col].ImeMode = ImeMode.Disable;

            col = 奥行;
            sheet.ColumnHeader.Columns[col].Width = 45F;
            sheet.ColumnHeader.Cells[1, col].Value = "奥行";
            sheet.ColumnHeader.Cells[2, col].Value = "c";
            sheet.ColumnHeader.Cells[3, col].Value = "(m)";
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() {
                MinimumValue = PmStone.SizeD.Min,
                MaximumValue = PmStone.SizeD.Max,
                DecimalPlaces = PmStone.SizeD.Under
            };
            sheet.Columns[col].ImeMode = ImeMode.Disable;

            col = 体積;
            sheet.ColumnHeader.Columns[col].Width = 90F;
            sheet.ColumnHeader.Cells[1, col].Value = "体積";
            sheet.ColumnHeader.Cells[2, col].Value = "V";
            sheet.ColumnHeader.Cells[3, col].Value = "(m3)";
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() {
                MinimumValue = PmStone.Volume.Min,
                MaximumValue = PmStone.Volume.Max,
                DecimalPlaces = PmStone.Volume.Under
            };
            sheet.Columns[col].ImeMode = ImeMode.Disable;

            col = 単位体積重量;
            sheet.ColumnHeader.Columns[col].Width = 80F;
            sheet.ColumnHeader.Cells[1, col].Value = "単位体積重量";
            sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[2, col].Value = "γ";
            sheet.ColumnHeader.Cells[3, col].Value = "(kN/m3)";
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() {
                MinimumValue = PmStone.Gamma.Min,
                MaximumValue = PmStone.Gamma.Max,
                DecimalPlaces = PmStone.Gamma.Under
            };
            sheet.Columns[col].ImeMode = ImeMode.Disable;

            col = 重量;
            sheet.ColumnHeader.Columns[col].Width = 90F;
            sheet.ColumnHeader.Cells[1, col].Value = "重量";
            sheet.ColumnHeader.Cells[2, col].Value = "W";
            sheet.ColumnHeader.Cells[3, col].Value = "(kN)";
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() {
                MinimumValue = PmStone.Weight.Min,
                MaximumValue = PmStone.Weight.Max,
                DecimalPlaces = PmStone.Weight.Under
            };
            sheet.Columns[col].ImeMode = ImeMode.Disable;

            col = 標高;
            sheet.ColumnHeader.Columns[col].Width = 60F;
            sheet.ColumnHeader.Cells[0, col].Value = "標高";
            // Elevation and bottom angle merge header rows 0 to 2 for the title and put the unit
            // in row 3, matching the unit row of the grouped columns.
            sheet.ColumnHeader.Cells[0, col].RowSpan = 3;
            sheet.ColumnHeader.Cells[3, col].Value = "(m)";
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() {
                MinimumValue = PmStone.Elevation.Min,
                MaximumValue = PmStone.Elevation.Max,
                DecimalPlaces = PmStone.Elevation.Under
            };
            sheet.Columns[col].ImeMode = ImeMode.Disable;

            col = 底面角度;
            sheet.ColumnHeader.Columns[col].Width = 80F;
            sheet.ColumnHeader.Cells[0, col].Value = "岩塊底面角度";
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, col].RowSpan = 3;
            sheet.ColumnHeader.Cells[3, col].Value = "(°)";
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() {
                MinimumValue = PmStone.BottomSlope.Min,
                MaximumValue = PmStone.BottomSlope.Max,
                DecimalPlaces = PmStone.BottomSlope.Under
            };
            sheet.Columns[col].ImeMode = ImeMode.Disable;
        }
        #endregion

        /// <summary>
        /// Disposes the designer components container, which owns the tooltip and the copy menu,
        /// before the base docking content is disposed.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer-built layout. It wires the grid and button events used above and attaches
        /// Resize, which returns early until m_initFlg is set. buttonWord and labelEval start
        /// hidden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PgStone ) );
            this.labelTitle = new System.Windows.Forms.Label();
            this.fpSpreadStone = new FarPoint.Win.Spread.FpSpread( FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject( "resource1" ) );
            this.fpSpreadStone_Sheet1 = this.fpSpreadStone.GetSheet( 0 );
            this.buttonStoneAdd = new System.Windows.Forms.Button();
            this.buttonStoneDelete = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.buttonWord = new System.Windows.Forms.Button();
            this.btnRefSize = new System.Windows.Forms.Button();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.saveFileDialogExcel = new System.Windows.Forms.SaveFileDialog();
            this.btnBottom = new System.Windows.Forms.Button();
            this.btnRefGamma = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip( this.components );
            this.contextMenuCopy = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.表をテキストとしてコピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表を画像としてコピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnHelpCsv = new System.Windows.Forms.Button();
            this.saveRockList = new System.Windows.Forms.SaveFileDialog();
            this.buttonStoneInsert = new System.Windows.Forms.Button();
            this.labelEval = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadStone)).BeginInit();
            this.contextMenuCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.labelTitle.ForeColor = System.Drawing.Color.Blue;
            this.labelTitle.Location = new System.Drawing.Point(0, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(80, 25);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "岩塊入力";
            // 
            // fpSpreadStone
            // 
            this.fpSpreadStone.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadStone.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadStone.Location = new System.Drawing.Point(17, 66);
            this.fpSpreadStone.Name = "fpSpreadStone";
            this.fpSpreadStone.Size = new System.Drawing.Size(833, 100);
            this.fpSpreadStone.TabIndex = 1;
            this.fpSpreadStone.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadStone_ClipboardPasting);
            this.fpSpreadStone.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadStone_ClipboardPasted);
            this.fpSpreadStone.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadStone_Change);
            this.fpSpreadStone.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadStone_EnterCell);
            this.fpSpreadStone.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadStone_ComboCloseUp);
            this.fpSpreadStone.Enter += new System.EventHandler(this.fpSpreadStone_Enter);
            this.fpSpreadStone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadStone_KeyDown);
            this.fpSpreadStone.Leave += new System.EventHandler(this.fpSpreadStone_Leave);
            // 
            // buttonStoneAdd
            // 
            this.buttonStoneAdd.BackColor = System.Drawing.SystemColors.Control;
            this.buttonStoneAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStoneAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonStoneAdd.Image")));
            this.buttonStoneAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStoneAdd.Location = new System.Drawing.Point(17, 35);
            this.buttonStoneAdd.Name = "buttonStoneAdd";
            this.buttonStoneAdd.Size = new System.Drawing.Size(72, 25);
            this.buttonStoneAdd.TabIndex = 2;
            this.buttonStoneAdd.Text = "　   追加";
            this.buttonStoneAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStoneAdd.UseVisualStyleBackColor = false;
            this.buttonStoneAdd.Click += new System.EventHandler(this.buttonStoneAdd_Click);
            // 
            // buttonStoneDelete
            // 
            this.buttonStoneDelete.BackColor = System.Drawing.SystemColors.Control;
            this.buttonStoneDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStoneDelete.Font = new System.Drawing.Font("Yu Gothic UI", 9F);
            this.buttonStoneDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonStoneDelete.Image")));
            this.buttonStoneDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStoneDelete.Location = new System.Drawing.Point(173, 35);
            this.buttonStoneDelete.Name = "buttonStoneDelete";
            this.buttonStoneDelete.Size = new System.Drawing.Size(72, 25);
            this.buttonStoneDelete.TabIndex = 4;
            this.buttonStoneDelete.Text = "　   削除";
            this.buttonStoneDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStoneDelete.UseVisualStyleBackColor = false;
            this.buttonStoneDelete.Click += new System.EventHandler(this.buttonStoneDelete_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.BackColor = System.Drawing.SystemColors.Control;
            this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImport.Font = new System.Drawing.Font("Yu Gothic UI", 9F);
            this.buttonImport.Image = ((System.Drawing.Image)(resources.GetObject("buttonImport.Image")));
            this.buttonImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonImport.Location = new System.Drawing.Point(382, 4);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(140, 25);
            this.buttonImport.TabIndex = 5;
            this.buttonImport.Text = "       CSVファイルから読込";
            this.buttonImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonImport.UseVisualStyleBackColor = false;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
            this.buttonDown.Location = new System.Drawing.Point(282, 35);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(25, 25);
            this.buttonDown.TabIndex = 10;
            this.buttonDown.UseVisualStyleBackColor = false;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonUp.Image")));
            this.buttonUp.Location = new System.Drawing.Point(251, 35);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(25, 25);
            this.buttonUp.TabIndex = 9;
            this.buttonUp.UseVisualStyleBackColor = false;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.BackColor = System.Drawing.SystemColors.Control;
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExport.Font = new System.Drawing.Font("Yu Gothic UI", 9F);
            this.buttonExport.Image = ((System.Drawing.Image)(resources.GetObject("buttonExport.Image")));
            this.buttonExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.Location = new System.Drawing.Point(528, 4);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(132, 25);
            this.buttonExport.TabIndex = 11;
            this.buttonExport.Text = "       CSVファイルへ保存";
            this.buttonExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExport.UseVisualStyleBackColor = false;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "CSVファイル(*.csv)|*.csv";
            this.openFileDialog.Title = "岩塊  ファイルから読込";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "CSVファイル(*.csv)|*.csv";
            this.saveFileDialog.Title = "岩塊  ファイルへ保存";
            // 
            // buttonWord
            // 
            this.buttonWord.BackColor = System.Drawing.SystemColors.Control;
            this.buttonWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWord.Image = ((System.Drawing.Image)(resources.GetObject("buttonWord.Image")));
            this.buttonWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonWord.Location = new System.Drawing.Point(140, 3);
            this.buttonWord.Name = "buttonWord";
            this.buttonWord.Size = new System.Drawing.Size(82, 25);
            this.buttonWord.TabIndex = 12;
            this.buttonWord.Text = "      計算詳細[---]";
            this.buttonWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonWord.UseVisualStyleBackColor = false;
            this.buttonWord.Visible = false;
            this.buttonWord.Click += new System.EventHandler(this.buttonWord_Click);
            // 
            // btnRefSize
            // 
            this.btnRefSize.BackColor = System.Drawing.Color.Transparent;
            this.btnRefSize.FlatAppearance.BorderSize = 0;
            this.btnRefSize.Image = ((System.Drawing.Image)(resources.GetObject("btnRefSize.Image")));
            this.btnRefSize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefSize.Location = new System.Drawing.Point(323, 35);
            this.btnRefSize.Name = "btnRefSize";
            this.btnRefSize.Size = new System.Drawing.Size(96, 25);
            this.btnRefSize.TabIndex = 16;
            this.btnRefSize.Text = "　  岩塊サイズ";
            this.btnRefSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefSize.UseVisualStyleBackColor = false;
            this.btnRefSize.Click += new System.EventHandler(this.btnRefSize_Click);
            // 
            // btnTemplate
            // 
            this.btnTemplate.BackColor = System.Drawing.SystemColors.Control;
            this.btnTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTemplate.Image = ((System.Drawing.Image)(resources.GetObject("btnTemplate.Image")));
            this.btnTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplate.Location = new System.Drawing.Point(666, 4);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(184, 25);
            this.btnTemplate.TabIndex = 17;
            this.btnTemplate.Text = "     岩塊入力書式サンプル出力";
            this.btnTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplate.UseVisualStyleBackColor = false;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // saveFileDialogExcel
            // 
            this.saveFileDialogExcel.DefaultExt = "xlsx";
            this.saveFileDialogExcel.FileName = "岩塊入力書式サンプル";
            this.saveFileDialogExcel.Filter = "Excelファイル(*.xlsx)|*.xlsx";
            this.saveFileDialogExcel.Title = "岩塊入力書式サンプル出力先指定";
            // 
            // btnBottom
            // 
            this.btnBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnBottom.Image")));
            this.btnBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBottom.Location = new System.Drawing.Point(744, 35);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Size = new System.Drawing.Size(86, 25);
            this.btnBottom.TabIndex = 18;
            this.btnBottom.Text = "　  底面角度";
            this.btnBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBottom.UseVisualStyleBackColor = true;
            this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
            // 
            // btnRefGamma
            // 
            this.btnRefGamma.BackColor = System.Drawing.Color.Transparent;
            this.btnRefGamma.FlatAppearance.BorderSize = 0;
            this.btnRefGamma.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRefGamma.Image = ((System.Drawing.Image)(resources.GetObject("btnRefGamma.Image")));
            this.btnRefGamma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefGamma.Location = new System.Drawing.Point(502, 35);
            this.btnRefGamma.Name = "btnRefGamma";
            this.btnRefGamma.Size = new System.Drawing.Size(112, 25);
            this.btnRefGamma.TabIndex = 19;
            this.btnRefGamma.Text = "　   単位体積重量";
            this.btnRefGamma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefGamma.UseVisualStyleBackColor = false;
            this.btnRefGamma.Click += new System.EventHandler(this.btnRefGamma_Click);
            // 
            // contextMenuCopy
            // 
            this.contextMenuCopy.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.表をテキストとしてコピーToolStripMenuItem,
            this.表を画像としてコピーToolStripMenuItem} );
            this.contextMenuCopy.Name = "contextMenuCopy";
            this.contextMenuCopy.Size = new System.Drawing.Size( 182, 48 );
            // 
            // 表をテキストとしてコピーToolStripMenuItem
            // 
            this.表をテキストとしてコピーToolStripMenuItem.Name = "表をテキストとしてコピーToolStripMenuItem";
            this.表をテキストとしてコピーToolStripMenuItem.Size = new System.Drawing.Size( 181, 22 );
            this.表をテキストとしてコピーToolStripMenuItem.Text = "表をテキストとしてコピー";
            this.表をテキストとしてコピーToolStripMenuItem.Click += new System.EventHandler( this.表をテキストとしてコピーToolStripMenuItem_Click );
            // 
            // 表を画像としてコピーToolStripMenuItem
            // 
            this.表を画像としてコピーToolStripMenuItem.Name = "表を画像としてコピーToolStripMenuItem";
            this.表を画像としてコピーToolStripMenuItem.Size = new System.Drawing.Size( 181, 22 );
            this.表を画像としてコピーToolStripMenuItem.Text = "表を画像としてコピー";
            this.表を画像としてコピーToolStripMenuItem.Click += new System.EventHandler( this.表を画像としてコピーToolStripMenuItem_Click );
            // 
            // btnHelpCsv
            // 
            this.btnHelpCsv.BackColor = System.Drawing.Color.Transparent;
            this.btnHelpCsv.FlatAppearance.BorderSize = 0;
            this.btnHelpCsv.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpCsv.Image")));
            this.btnHelpCsv.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelpCsv.Location = new System.Drawing.Point(268, 3);
            this.btnHelpCsv.Name = "btnHelpCsv";
            this.btnHelpCsv.Size = new System.Drawing.Size(108, 25);
            this.btnHelpCsv.TabIndex = 20;
            this.btnHelpCsv.Text = "　CSVファイル";
            this.btnHelpCsv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHelpCsv.UseVisualStyleBackColor = false;
            this.btnHelpCsv.Click += new System.EventHandler( this.btnHelpCsv_Click );
            // 
            // saveRockList
            // 
            this.saveRockList.DefaultExt = "xlsx";
            this.saveRockList.FileName = "岩塊一覧表";
            this.saveRockList.Filter = "Excelファイル(*.xlsx)|*.xlsx";
            this.saveRockList.Title = "岩塊一覧表出力先指定";
            // 
            // buttonStoneInsert
            // 
            this.buttonStoneInsert.BackColor = System.Drawing.SystemColors.Control;
            this.buttonStoneInsert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStoneInsert.Image = ((System.Drawing.Image)(resources.GetObject("buttonStoneInsert.Image")));
            this.buttonStoneInsert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStoneInsert.Location = new System.Drawing.Point(95, 35);
            this.buttonStoneInsert.Name = "buttonStoneInsert";
            this.buttonStoneInsert.Size = new System.Drawing.Size(72, 25);
            this.buttonStoneInsert.TabIndex = 21;
            this.buttonStoneInsert.Text = "　   挿入";
            this.buttonStoneInsert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStoneInsert.UseVisualStyleBackColor = false;
            this.buttonStoneInsert.Click += new System.EventHandler( this.buttonStoneInsert_Click );
            // 
            // labelEval
            // 
            this.labelEval.AutoSize = true;
            this.labelEval.BackColor = System.Drawing.Color.Red;
            this.labelEval.ForeColor = System.Drawing.Color.White;
            this.labelEval.Location = new System.Drawing.Point( 77, 7 );
            this.labelEval.Name = "labelEval";
            this.labelEval.Size = new System.Drawing.Size( 170, 15 );
            this.labelEval.TabIndex = 22;
            this.labelEval.Text = "評価版では岩塊入力は行えません";
            this.labelEval.Visible = false;
            // 
            // PgStone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250))))) ;
            this.ClientSize = new System.Drawing.Size(861, 450);
            this.Controls.Add( this.labelEval );
            this.Controls.Add( this.buttonStoneInsert );
            this.Controls.Add( this.btnHelpCsv );
            this.Controls.Add( this.btnRefGamma );
            this.Controls.Add( this.btnBottom );
            this.Controls.Add( this.btnTemplate );
            this.Controls.Add( this.btnRefSize );
            this.Controls.Add( this.buttonWord );
            this.Controls.Add( this.buttonExport );
            this.Controls.Add( this.buttonDown );
            this.Controls.Add( this.buttonUp );
            this.Controls.Add( this.buttonImport );
            this.Controls.Add( this.buttonStoneDelete );
            this.Controls.Add( this.buttonStoneAdd );
            this.Controls.Add( this.fpSpreadStone );
            this.Controls.Add( this.labelTitle );
            this.Name = "PgStone";
            this.Text = "PgStone";
            this.Shown += new System.EventHandler( this.PgStone_Shown );
            this.Resize += new System.EventHandler( this.PgStone_Resize );
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadStone)).EndInit();
            this.contextMenuCopy.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }
    }
}
