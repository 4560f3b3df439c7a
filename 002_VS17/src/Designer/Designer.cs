/*
 * Hosts a ribbon-based spreadsheet designer inside a form: a working FpSpread built in
 * InitializeComponent is what the user edits, while an optional source FpSpread passed by the
 * caller is loaded into it at form load and written back by ApplyChanges. Ribbon command events,
 * the spread's selection and state events and the property grid are wired together, so selection
 * changes update the status bar labels and the objects shown in the grid, and most edits set a
 * dirty flag that enables Apply, Apply and Exit and Revert. Preferences and window placement are
 * read from RegistrySettings in the constructor and written back when the form closes. The spread
 * and grid handlers are attached through AttachEvents only after loading, and
 * DetachEvents/AttachEvents bracket every reload such as Revert, Open or New.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Resources;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Design;
using FarPoint.Win.Spread.Dialogs;
using FarPoint.Win.Spread.DrawingSpace;
using FarPoint.Win.Spread.UndoRedo;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.Chart;
using FarPoint.Excel;
using GrapeCity.Spreadsheet.Drawing;
using GrapeCity.Spreadsheet.WinForms.Ribbon;
using GrapeCity.Spreadsheet.UI;
using Icon = GrapeCity.Spreadsheet.WinForms.Ribbon.Icon;

namespace FarPoint.Win.Spread.Design
{
    /// <summary>
    /// Each instance owns one designer form and two spreads: _spread, the working copy shown in the
    /// form, and _sourceSpread, the caller's control, which is null for a standalone designer and
    /// is written to by ApplyChanges and RestoreChartContextMenus.
    /// </summary>
    public class Designer
    {
        #region Build-in Functions

        /// <summary>
        ///  Define a static function for the caller provides a easy calling way.
        /// </summary>
        /// <param name="spread">the spread for designer is going to change setting on it.</param>
        /// <returns></returns>
        public static Form SpreadDesigner(FpSpread spread)
        {
            // Use ribbon's form generator
            Form designerForm = RibbonBar.CreateRibbonForm();
            // The new instance is not stored anywhere; its constructor subscribes its own handlers
            // to the form's Load and FormClosing events, so the returned form keeps the designer
            // reachable for as long as the form lives.
            Designer designer = new Designer(designerForm, spread);
            return designerForm;
        }

        /// <summary>
        /// Same construction as SpreadDesigner, but the Designer instance is also handed back
        /// through the out parameter so internal callers can reach members such as Ribbon,
        /// ShowPivotFields, HidePivotFields or SetDirty.
        /// </summary>
        internal static Form CreateDesigner(FpSpread spread, out Designer designer)
        {
            Form form = RibbonBar.CreateRibbonForm();
            designer = new Designer(form, spread);
            return form;
        }

        #endregion

        #region Private Member

        // Whether the designer runs without a source spread.
        private bool _isStandAlone = false;
        // To storaget the FarPoint.Win.Spread.FpSpread from user.
        private FpSpread _sourceSpread = null;
        // The form which hosts the designer.
        private Form _form;
        /// <summary>
        /// Preference flags loaded by LoadSettings and toggled by the Preferences commands in
        /// OnCommandExecuting; _saveSplitBars decides whether viewport size changes mark the
        /// designer dirty and whether ApplyChanges keeps the source's split viewports.
        /// </summary>
        private bool _saveSplitBars;
        /// <summary>
        /// When set and the source is in design mode, InitDesignerBehaviors adds
        /// DesignerBehaviors.UserResize; OnFormClosing saves this preference by reading that flag
        /// back from the spread.
        /// </summary>
        private bool _allowDragFill;
        /// <summary>
        /// When set and the source is in design mode, InitDesignerBehaviors adds
        /// DesignerBehaviors.ScrollArea; OnFormClosing saves the preference from that flag rather
        /// than from this field.
        /// </summary>
        private bool _showHiddenSheets;
        /// <summary>
        /// Backing field of ShowPropertyGrid, whose setter also collapses or expands the right
        /// panel of the split container.
        /// </summary>
        private bool _showPropertyGrid;
        /// <summary>
        /// Allows UpdateOldConditionalFormatMenu to show the comparison-operator conditional format
        /// menu; the menu additionally needs the Style legacy bit and a sheet that already holds
        /// such formats.
        /// </summary>
        private bool _showAllConditionalFormat;
        // Storage the current selected FarPoint.Win.Spread.DrawingSpace.PSShape
        PSShape _activeShape = null;

        /// <summary>
        /// Preference keys. The five from AllowDragFill to Sheets each serve as a toggle's Name,
        /// its CommandName and the resource key of its text, so the command handlers can switch on
        /// them directly; the first two appear only in the no-refresh list of OnCommandExecuted.
        /// </summary>
        private const string Preferences_ShowStartupScreen = "Settings.Designer.Preferences.ShowStartupScreen";
        private const string Preferences_AutoLaunch = "Settings.Designer.Preferences.AutoLaunchOnNewInstance";
        private const string Preferences_AllowDragFill = "Settings.Designer.Preferences.AllowDragFill";
        private const string Preferences_SplitBars = "Settings.Designer.Preferences.SaveSplitBar";
        private const string Preferences_PropertyGrid = "Settings.Designer.Preferences.ShowPropertyGrid";
        private const string Preferences_ConditionalFormat = "Settings.Designer.Preferences.ShowAllTypeConditionalFormat";
        private const string Preferences_Sheets = "Settings.Designer.Preferences.ShowHiddenSheets";
        /// <summary>
        /// Set through SetDirty; OnFormClosing prompts about unsaved work only while it is true.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// Prefix of embedded icon resource names for CreateIcon and the help, settings and
        /// application-menu icons.
        /// </summary>
        private const string ImageResourcePrefix = "FarPoint.Win.Spread.Design.Resources.Images.";
        /// <summary>
        /// AppContext switch that OnFormLoad turns off while a design-time source is edited and
        /// OnFormClosing turns back on when it had been true.
        /// </summary>
        private const string NoClientNotificationsSwitch = "Switch.System.Windows.Forms.AccessibleObject.NoClientNotifications";
        /// <summary>
        /// Cached reflection handles for the non-public wrapper methods on Cell, Column and Row;
        /// being static, the first lookup is shared by all designer instances.
        /// </summary>
        private static MethodInfo s_cellWrapperMethod = null;
        private static MethodInfo s_columnWrapperMethod = null;
        private static MethodInfo s_rowWrapperMethod = null;
        #endregion

        #region reset charts context menus

        /// <summary>
        /// Keys are charts of the working spread, values the name and menu strip of the source
        /// chart at the same sheet and chart index; filled by SaveChartContextMenus and read by
        /// RestoreChartContextMenus after an all-changes apply.
        /// </summary>
        private Dictionary<SpreadChart, Tuple<string, ContextMenuStrip>> _chartContextMenus;
        /// <summary>
        /// Resource text that UpdateFormTitle appends after the workbook name.
        /// </summary>
        private string _formTitle;
        /// <summary>
        /// Names of the application menu and toolbar items added by InitRibbon; they are also the
        /// command names switched on in the command handlers and the keys SetDirty uses to find the
        /// items.
        /// </summary>
        private const string ApplyCommand = "Apply";
        private const string ApplyExitCommand = "ApplyExit";
        private const string RevertCommand = "Revert";
        private const string ExitCommand = "Exit";
        private const string HelpCommand = "Help";
        private const string DynamicArrayCommand = "DynamicArray";
        private const string ReserveFormulaWhiteSpacesCommand = "ReserveFormulaWhiteSpaces";
        /// <summary>
        /// Bit mask tested against the XOR of the old and new LegacyBehaviors in
        /// OnPropertyValueChanged; a change in any masked bit rebuilds the ribbon, after resetting
        /// the spread when there is no source.
        /// </summary>
        private const int RecreateLegacyBehaviorsMask = 9;
        /// <summary>
        /// LegacyBehaviors value seen last; refreshed in LoadSettings, before Open commands and on
        /// each LegacyBehaviors edit, so the handlers can tell which bits an operation flipped.
        /// </summary>
        private LegacyBehaviors _lastLegacyBehaviors;
        /// <summary>
        /// Ribbon height chosen by dragging the splitter; OnSplitterMoving stores it and
        /// OnSplitterMoved resizes the ribbon from it.
        /// </summary>
        private int _ribbonHeight;
        /// <summary>
        /// The designer's own context menu; OnPropertyValueChanged replaces it only while the
        /// spread still uses this instance, so a menu set by other code is left alone.
        /// </summary>
        private SpreadContextMenuStrip _contextMenuStrip;
        /// <summary>
        /// Original value of the NoClientNotifications switch; stays null when the source is not in
        /// design mode or the switch was never set.
        /// </summary>
        private bool? _noClientNotifications;
        /// <summary>
        /// Created lazily by ShowPivotFields as a child of _rightPanel and then kept; later calls
        /// only reload it or change its visibility.
        /// </summary>
        private PivotTableFieldsForm _pivotFieldsForm;
        private bool _refreshRangeLabel;
        /// <summary>
        /// One-shot flag set by OnCellClick on header clicks and consumed by the next OnEnterCell,
        /// so that event does not relabel the status bar as a cell selection.
        /// </summary>
        private bool _skipEnterCell;
        /// <summary>
        /// Controls created in InitializeComponent; _spread is the working spread every handler
        /// reads, and the four status labels make up the bottom status bar.
        /// </summary>
        private GrapeCity.Spreadsheet.WinForms.Ribbon.RibbonBar _ribbonBar;
        private FpSpread _spread;
        private System.Windows.Forms.PropertyGrid _propertyGrid;
        private System.Windows.Forms.SplitContainer _splitContainer;
        private System.Windows.Forms.Panel _propertyGridPanel;
        private System.Windows.Forms.Panel _selectPanel;
        private System.Windows.Forms.Panel _rightPanel;
        private System.Windows.Forms.ComboBox _selectComboBox;
        private System.Windows.Forms.ContextMenuStrip _propertyGridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem _resetMenuItem;
        private System.Windows.Forms.Splitter _splitter;
        private System.Windows.Forms.Panel _bottomPanel;
        private GrapeCity.Spreadsheet.WinForms.Ribbon.SpreadStatusBar _statusBar;
        private GrapeCity.Spreadsheet.WinForms.Ribbon.RibbonLabel _statusStateLabel;
        private GrapeCity.Spreadsheet.WinForms.Ribbon.RibbonLabel _statusRangeLabel;
        private GrapeCity.Spreadsheet.WinForms.Ribbon.RibbonLabel _statusSelectTypeLabel;
        private GrapeCity.Spreadsheet.WinForms.Ribbon.RibbonLabel _statusZoomLabel;

        /// <summary>
        /// True when the caller runs off the form's UI thread; UpdateUndoRedoButtons then returns
        /// at once and SetItemEnabledSafe marshals through Invoke.
        /// </summary>
        private bool IsInvokeRequired { get { return _form.InvokeRequired; } }

        /// <summary>
        /// Shows the pivot field list when the active cell lies in a pivot table and hides it
        /// otherwise; called after state changes, grid refreshes and form load.
        /// </summary>
        private void UpdatePivotFieldsPane()
        {
            // A pivot table is taken only when a worksheet is active, the grid shows no PSShape,
            // no windowless or drawing object is selected, the sheet is not a chart sheet and an
            // active cell exists; any failed condition yields null and so hides the pane.
            GrapeCity.Spreadsheet.PivotTables.IPivotTable pivotTable = ActiveWorksheet == null || _propertyGrid.SelectedObject is PSShape || _spread.ActiveWindowlessObject != null || HasSelectedDrawingObjects || ActiveWorksheet.Drawing.SelectedDrawingObjectCount > 0 ||
                ActiveWorksheet.Type == GrapeCity.Spreadsheet.WorksheetType.Chart || ActiveWorksheet.ActiveCell == null ? null : ActiveWorksheet.ActiveCell.PivotTable;
            if (pivotTable != null)
            {
                //show pivottable field pane
                ShowPivotFields(pivotTable);
            }
            else
            {
                //hide pivottable field pane
                HidePivotFields();
            }
        }

        /// <summary>
        /// Replaces the property grid and the selection combo box with the pivot field list inside
        /// the right panel.
        /// </summary>
        internal void ShowPivotFields(GrapeCity.Spreadsheet.PivotTables.IPivotTable pivotTable)
        {
            _propertyGridPanel.Visible = false;
            _selectPanel.Visible = false;
            // The form is embedded rather than shown: TopLevel false and no border let it be added
            // as a docked child control. Later calls reuse it and only reload it for the new pivot
            // table.
            if (_pivotFieldsForm == null)
            {
                _pivotFieldsForm = new PivotTableFieldsForm(_spread, pivotTable);
                _pivotFieldsForm.TopLevel = false;
                _pivotFieldsForm.FormBorderStyle = FormBorderStyle.None;
                _pivotFieldsForm.Dock = DockStyle.Fill;
                _rightPanel.Controls.Add(_pivotFieldsForm);
            }
            else
            {
                _pivotFieldsForm.ReLoadData(pivotTable);
            }
            _pivotFieldsForm.Visible = true;
        }

        /// <summary>
        /// True only while the field list is visible and its pivot table defers layout updates;
        /// OnPivotContextMenuOpening then disables most pivot menu items.
        /// </summary>
        private bool IsPivotDeferLayoutUpdate
        {
            get { return _pivotFieldsForm != null && _pivotFieldsForm.Visible && _pivotFieldsForm.PivotTableDeferLayoutUpdate; }
        }

        /// <summary>
        /// Restores the property grid and selection panels; does nothing when the field list was
        /// never created or is already hidden, so it can be called on every refresh.
        /// </summary>
        internal void HidePivotFields()
        {
            if (_pivotFieldsForm != null && _pivotFieldsForm.Visible)
            {
                _propertyGridPanel.Visible = true;
                _selectPanel.Visible = true;
                _pivotFieldsForm.Visible = false;
            }
        }
        #endregion

        #region contructor Overloading

        /// <summary>
        /// Whether changing the selection combobox updates the property grid.
        /// </summary>
        private bool _selectionSyncEnabled = true;
        /// <summary>
        /// Order matters: InitializeComponent creates _spread, the ribbon, splitter and labels that
        /// the following lines read, and LoadSettings runs after the controls exist because it
        /// sizes the form and the split container.
        /// </summary>
        private Designer(Form designerForm, FpSpread spread)
        {
            // Store this pointer.
            _form = designerForm;

            // Assign event for spreadBook.
            designerForm.Load += new EventHandler(OnFormLoad);
            designerForm.FormClosing += new FormClosingEventHandler(OnFormClosing);

            // Create the designer UI after Spread is set
            InitializeComponent();
            _ribbonBar.Qat.Visible = true;
            _ribbonBar.BeforeRefreshState += OnBeforeRefreshState;

            // The ribbon's preferred height at construction is kept in the splitter's Tag;
            // OnSplitterMoving uses it as the smallest height the ribbon can be dragged down to.
            _splitter.Tag = _ribbonBar.GetPreferredSize(Size.Empty).Height;
            _splitter.SplitterMoving += OnSplitterMoving;
            _splitter.SplitterMoved += OnSplitterMoved;
            _ribbonBar.SizeChanged += OnRibbonSizeChanged;

            // Store current status type. to show up in status bar.
            ResourceManager designerResource = common.GetResourceManager();
            _statusStateLabel.Text = common.LanguageResources.GetString("lblStatusState.Text");

            // Check need new Spread or not.
            if ((_isStandAlone = (spread == null)) == true)
            {
                // Create new spread
                IFeatures features = _spread.Features;
                // Standalone case: with no source to copy from, the working spread gets a fixed
                // set of features switched on here.
                features.AutoCreateCalculatedTableColumns = true;
                features.AutoCreateHyperlink = true;
                features.AutoExpandTable = true;
                features.EnhancedShapeEngine = true;
                features.ExcelCompatibleKeyboardShortcuts = true;
                features.ExcelCompatiblePrinting = true;
                features.RichClipboard = true;
                features.RichText = true;
                features.RichTextEdit = RichTextEditMode.Enabled;

                // Workbook-level features live on the IWorkbook view of the same spread rather
                // than on FpSpread.Features.
                var workbook = _spread.AsWorkbook();
                workbook.Features.AutoFormatting = true;
                workbook.Features.PasteSkipInvisibleRange = true;
            }
            else
            {
                // With a source, only its settings are copied now; its sheets, data sources and
                // chart menus are loaded later in OnFormLoad.
                this._sourceSpread = spread;
                CopySpreadSettings(spread, _spread);
            }

            // Check need reset propertygrid or not.
            LoadSettings();

            // Replaces the spread's menu with a designer SpreadContextMenuStrip, whose items
            // OnBeforeRightClick regenerates and extends before each display.
            _contextMenuStrip = new SpreadContextMenuStrip();
            _spread.ContextMenuStrip = _contextMenuStrip;
        }

        #endregion

        /// <summary>
        /// The splitter below the ribbon is visible only while the formula bar is shown,
        /// re-evaluated whenever the ribbon resizes.
        /// </summary>
        private void OnRibbonSizeChanged(object sender, EventArgs e)
        {
            _splitter.Visible = _ribbonBar.ShowFormulaBar;
        }

        /// <summary>
        /// Writes the selection kind and range text to the status bar. Ranges use -1 for a whole
        /// dimension: RowCount -1 means whole columns, ColumnCount -1 whole rows, both the whole
        /// sheet. The adjusted flag selects a second path driven by the grid object.
        /// </summary>
        private void UpdateRangeStatus(CellRange range, bool adjusted)
        {
            if (!adjusted)
            {
                // Example: (-1, -1, -1, -1) reports the sheet with its name, (-1, 4, -1, 2)
                // reports columns, (3, -1, 2, -1) reports rows, anything else cells.
                if (range.RowCount == -1 && range.ColumnCount == -1)
                {
                    _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionSheet") + "(" + _spread.ActiveSheet.SheetName + ")";
                }
                else if (range.RowCount == -1)
                {
                    _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionColumns");
                }
                else if (range.ColumnCount == -1)
                {
                    _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionRows");
                }
                else
                {
                    _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionCells");
                }

                // The four format arguments are first row, first column, last row and last column,
                // where last = first + count - 1, or -1 when first is -1. Example: range (2, 3, 4,
                // 5) gives 2, 3, 5, 7.
                _statusRangeLabel.Text = string.Format(common.LanguageResources.GetString("sbpRange.Text"), range.Row, range.Column,
                  (range.Row == -1 ? -1 : (range.Row + (range.RowCount - 1))),
                  (range.Column == -1 ? -1 : (range.Column + (range.ColumnCount - 1))));

                if (_refreshRangeLabel) _statusRangeLabel.Text = _statusRangeLabel.Text;
            }
            else
            {
                // Adjusted path: the range is copied before AdjustRange so the caller's object is
                // not replaced, the kind label is left as is, and the text depends on the object
                // type shown in the grid.
                CellRange cellRange = new CellRange(range.Row, range.Column, range.RowCount, range.ColumnCount);
                cellRange = AdjustRange(_spread, cellRange);

                if (_propertyGrid.SelectedObject is Cell)
                {
                    if (!(range.RowCount == -1 | range.ColumnCount == -1))
                    {
                        // For a cell object the end row comes from the adjusted range and the end
                        // column from the range as passed; nothing is written when either count is
                        // -1.
                        _statusRangeLabel.Text = string.Format(common.LanguageResources.GetString("sbpRange.Text"), cellRange.Row, cellRange.Column,
                           (cellRange.Row + (cellRange.RowCount - 1)),
                           (range.Column + (range.ColumnCount - 1)));

                        if (_refreshRangeLabel) _statusRangeLabel.Text = _statusRangeLabel.Text;
                    }
                }
                else if (_propertyGrid.SelectedObject is Column)
                {
                    // Columns show -1 for both row bounds; rows below show -1 for both column
                    // bounds.
                    _statusRangeLabel.Text = string.Format(common.LanguageResources.GetString("sbpRange.Text"), -1, cellRange.Column, -1, (cellRange.Column + (cellRange.ColumnCount - 1)));
                }
                else if (_propertyGrid.SelectedObject is Row)
                {
                    _statusRangeLabel.Text = string.Format(common.LanguageResources.GetString("sbpRange.Text"), cellRange.Row, -1, (cellRange.Row + (cellRange.RowCount - 1)), -1);
                }
                else
                {
                    // Any other grid object shows only the start cell of the adjusted range, as
                    // both corners.
                    _statusRangeLabel.Text = string.Format(common.LanguageResources.GetString("sbpRange.Text"), cellRange.Row, cellRange.Column, cellRange.Row, cellRange.Column);
                }

                if (_refreshRangeLabel) _statusRangeLabel.Text = _statusRangeLabel.Text;
            }
        }

        /// <summary>
        /// After the drag, the ribbon takes its preferred height for the chosen height, which can
        /// differ from the dragged value.
        /// </summary>
        private void OnSplitterMoved(object sender, SplitterEventArgs e)
        {
            _ribbonBar.Height = _ribbonBar.GetPreferredSize(new Size(_ribbonBar.Width, _ribbonHeight)).Height;
        }

        /// <summary>
        /// Clamps the drag so the ribbon cannot shrink below the height kept in the splitter's Tag.
        /// Example: Tag 120 and a drag to 90 give SplitY 120 and _ribbonHeight 120; a drag to 150
        /// keeps 150.
        /// </summary>
        private void OnSplitterMoving(object sender, SplitterEventArgs e)
        {
            e.SplitY = _ribbonHeight = Math.Max(e.SplitY, (int)((Splitter)sender).Tag);
        }

        /// <summary>
        /// Exposes the ribbon so internal callers can send state notifications through it.
        /// </summary>
        internal RibbonBar Ribbon
        {
            get { return _ribbonBar; }
        }

        /// <summary>
        /// With unsaved changes the user is asked first: a designer attached to a source offers to
        /// apply, a standalone one to save. Cancel, a failed apply or a failed save keeps the form
        /// open and skips saving the preferences below.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            ResourceManager designerResource = new ResourceManager(typeof(Designer));

            // Check dirty flag.
            if (_isDirty)
            {
                // Prompt user about unsaved data that might go away.
                if (!_isStandAlone)
                {
                    DialogResult dResult = MessageBox.Show(
                     designerResource.GetString("ApplyChangesPrompt"),
                     _spread.MessageBoxCaption,
                     MessageBoxButtons.YesNoCancel,
                     MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button1
                     );

                    if (dResult == DialogResult.Cancel)
                    {
                        // Shut off any event which might terminate designer。
                        e.Cancel = true;
                    }
                    else if (dResult == DialogResult.Yes)
                    {
                        // ApplyChanges returns false when the user cancels one of its prompts or a
                        // check fails; the close is then cancelled too.
                        if (!this.ApplyChanges(OptionLevel.Low))
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else
                {
                    DialogResult dResult = MessageBox.Show(
                     designerResource.GetString("SaveChangesPrompt"),
                     _spread.MessageBoxCaption,
                     MessageBoxButtons.YesNoCancel,
                     MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button1
                     );

                    if (dResult == DialogResult.Cancel)
                    {
                        // Shut off any event which might terminate designer。
                        e.Cancel = true;
                    }
                    else if (dResult == DialogResult.Yes)
                    {
                        // The close proceeds only when the Save command reports that it ran.
                        e.Cancel = !_ribbonBar.ExecuteCommand(BuiltInCommands.Save, null);
                    }
                }
                if (e.Cancel)
                {
                    return;
                }
            }

            // Saving Spread setting.
            try
            {
                // Position and size are saved only in the Normal state, so closing while maximized
                // or minimized keeps the last normal bounds.
                if (_form.WindowState == FormWindowState.Normal)
                {
                    RegistrySettings.SaveSetting("Top", _form.Top.ToString());
                    RegistrySettings.SaveSetting("Left", _form.Left.ToString());
                    RegistrySettings.SaveSetting("Height", _form.Height.ToString());
                    RegistrySettings.SaveSetting("Width", _form.Width.ToString());
                }
                // The right panel's width is stored; LoadSettings turns it back into a splitter
                // distance for the current form width.
                RegistrySettings.SaveSetting("PropGridWidth", _splitContainer.Panel2.Width.ToString());

                RegistrySettings.SaveSetting("ShowPropertyGrid", ShowPropertyGrid.ToString());
                RegistrySettings.SaveSetting("ShowAllConditionalFormat", this._showAllConditionalFormat.ToString());
                // Hidden-sheet and drag-fill preferences are read back from the spread's
                // ScrollArea and UserResize flags; outside design mode InitDesignerBehaviors
                // leaves those flags clear, so False is saved unless the commands set them.
                RegistrySettings.SaveSetting("ShowHiddenSheets", ((_spread.DesignerBehaviors & DesignerBehaviors.ScrollArea) == DesignerBehaviors.ScrollArea).ToString());
                RegistrySettings.SaveSetting("FormulaBar", _ribbonBar.ShowFormulaBar.ToString());
                RegistrySettings.SaveSetting("ApplySplitBars", this._saveSplitBars.ToString());
                RegistrySettings.SaveSetting("DesignerAllowDragFill", ((_spread.DesignerBehaviors & DesignerBehaviors.UserResize) == DesignerBehaviors.UserResize).ToString());

                // Puts the accessibility switch back only when it was explicitly true before
                // OnFormLoad turned it off; an absent switch is left off.
                if (_noClientNotifications.HasValue && _noClientNotifications.Value)
                {
                    System.AppContext.SetSwitch(NoClientNotificationsSwitch, true);
                }
            }
            catch (System.ArgumentException)
            {
                // Settings failures surfacing as ArgumentException show one message and do not
                // stop the close.
                MessageBox.Show(designerResource.GetString("SaveSettingsError"));
            }

            // The ribbon history is saved last; OnFormLoad reads it back with LoadHistory.
            _ribbonBar.ExecuteCommand("SaveHistory", null);
        }

        /// <summary>
        /// Load order: designer behaviors, then the ribbon, its history, and the source's sheets,
        /// data sources and chart menus. Command handlers are attached only after LoadSourceSpread,
        /// so the AttachSpread command it issues never reaches OnCommandExecuting or
        /// OnCommandExecuted.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Prepare available behaviors
            InitDesignerBehaviors();

            // Create ribbon user interface
            InitRibbon();

            // Load ribbon history
            _ribbonBar.ExecuteCommand("LoadHistory", null);

            // Add new sheets during the init Spread
            if (!_isStandAlone)
            {
                LoadSourceSpread(_sourceSpread);
                CopyDataSources(_sourceSpread);
                SaveChartContextMenus();
            }

            _ribbonBar.CommandExecuting += OnCommandExecuting;
            _ribbonBar.CommandExecuted += OnCommandExecuted;

            // The combo box needs its three entries before anything sets SelectedIndex. An empty
            // or fully hidden sheet selects the spread entry; otherwise the active cell is
            // selected as if clicked.
            InitSelectComboBox();
            if (_spread.ActiveSheet == null || _spread.ActiveSheet.RowCount == 0 || _spread.ActiveSheet.ColumnCount == 0 || _spread.ActiveSheet.GetVisibleColumnCount() == 0 || _spread.ActiveSheet.GetVisibleRowCount() == 0)
            {
                //when spread is empty, suppose to selected Spread
                _selectComboBox.SelectedIndex = 0;
            }
            else
            {
                //when first load designer, selected current range
                SelectCell(ActiveSheetView.ActiveRowIndex, ActiveSheetView.ActiveColumnIndex);
            }
            // The reset context menu is attached to the grid only now, after the initial
            // selection.
            _propertyGrid.ContextMenuStrip = _propertyGridContextMenu;
            if (this._showAllConditionalFormat)
                UpdateOldConditionalFormatMenu();

            UpdatePreferencesMenu();
            UpdateUndoRedoButtons();
            // Reset the dirty flag.
            SetDirty(false);
            // The dirty flag is cleared before the spread and grid events are attached, so loading
            // and the initial selection do not count as edits.
            AttachEvents();
            if (_spread.ActiveSheet != null)
            {
                _statusZoomLabel.Text = ZoomText;
            }

            UpdateSelectionStatus();

            UpdatePivotFieldsPane();

            // Design-time only: remember the NoClientNotifications switch and turn it off while
            // the form is open; OnFormClosing reverses this when it had been true.
            _noClientNotifications = null;
            if (this._sourceSpread != null && this._sourceSpread.Site != null && this._sourceSpread.Site.DesignMode)
            {
                if (System.AppContext.TryGetSwitch(NoClientNotificationsSwitch, out var value))
                {
                    _noClientNotifications = value;
                }
                if (!_noClientNotifications.HasValue || _noClientNotifications.Value)
                {
                    System.AppContext.SetSwitch(NoClientNotificationsSwitch, false);
                }
            }
        }

        /// <summary>
        /// Rebuilds the status bar from the active sheet's selection: with several selections the
        /// one holding the active cell is used, otherwise the first; with none, the active cell
        /// alone.
        /// </summary>
        private void UpdateSelectionStatus()
        {
            ResourceManager rs = common.GetResourceManager();
            // A missing or empty sheet reports the whole spread as selected and writes no range.
            if (ActiveSheetView == null || ActiveSheetView.RowCount == 0 || ActiveSheetView.ColumnCount == 0)
            {
                _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionSpread");
                return;
            }

            CellRange cr = null;
            CellRange[] ranges = _spread.ActiveSheet.GetSelections();
            int k = ranges.Length;
            // If no selection contains the active cell, cr stays null and the active-cell branch
            // below is used.
            if (k > 1)
            {
                int row = _spread.ActiveSheet.ActiveRowIndex;
                int col = _spread.ActiveSheet.ActiveColumnIndex;
                for (int i = 0; i < k; i++)
                {
                    if (ranges[i].Contains(row, col))
                    {
                        cr = ranges[i];
                        break;
                    }
                }
            }
            else
            {
                cr = _spread.ActiveSheet.GetSelection(0);
            }
            if (cr != null)
            {
                // Only a range with a real row and column relabels the kind as cells; whole rows
                // or columns keep the label already shown.
                if (cr.Row >= 0 && cr.Column >= 0)
                {
                    _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionCells");
                }
                // A range lying inside a merged cell collapses to that cell's anchor before it is
                // reported.
                cr = AdjustRange(_spread, cr);
                UpdateRangeStatus(cr, true);
            }
            else
            {
                _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionCells");
                CellRange tmp = new CellRange(_spread.ActiveSheet.ActiveRowIndex, _spread.ActiveSheet.ActiveColumnIndex, 1, 1);
                UpdateRangeStatus(tmp, true);
            }
        }

        /// <summary>
        /// Rebinds each sheet that the source binds to a BindingSource or DataSet, matching sheets
        /// by index; the row and column counts loaded from the source are put back after binding.
        /// </summary>
        private void CopyDataSources(FpSpread sourceSpread)
        {
            int count = (_spread.Sheets.Count);
            for (int i = 0; i < count; i++)
            {
                if (sourceSpread.Sheets[i].DataSource is BindingSource || sourceSpread.Sheets[i].DataSource is DataSet)
                {
                    // The loaded row count includes the add-new row when DataAllowAddNew is set,
                    // so one row is subtracted. Example: 11 loaded rows with add-new enabled give
                    // 10.
                    int rowCount = _spread.Sheets[i].RowCount;
                    if (sourceSpread.Sheets[i].DataAllowAddNew)
                        rowCount--;
                    int columnCount = _spread.Sheets[i].ColumnCount;

                    // Counts are read before binding and reassigned after it, so the loaded
                    // dimensions override whatever the binding sets.
                    _spread.Sheets[i].DataSource = sourceSpread.Sheets[i].DataSource;
                    _spread.Sheets[i].RowCount = rowCount;
                    _spread.Sheets[i].ColumnCount = columnCount;
                }
            }
        }

        /// <summary>
        /// Records each source chart's context menu, keyed by the working spread's chart at the
        /// same sheet and chart index; relies on LoadSourceSpread having produced matching sheets
        /// and charts. The dictionary is replaced on every call.
        /// </summary>
        private void SaveChartContextMenus()
        {
            //clear old record
            FpSpread spread = this._sourceSpread;

            int i_sheets = 0;
            int i_charts = 0;

            this._chartContextMenus = new Dictionary<SpreadChart, Tuple<string, ContextMenuStrip>>();

            for (i_sheets = 0; i_sheets <= spread.Sheets.Count - 1; i_sheets++)
            {
                for (i_charts = 0; i_charts <= spread.Sheets[i_sheets].Charts.Count - 1; i_charts++)
                {
                    ContextMenuStrip strip = spread.Sheets[i_sheets].Charts[i_charts].ContextMenuStrip;
                    if (strip != null)
                    {
                        // The strip's Name is kept with it because RestoreChartContextMenus
                        // re-registers the strip with the designer host under that name.
                        Tuple<string, ContextMenuStrip> info = new Tuple<string, ContextMenuStrip>(strip.Name, strip);
                        this._chartContextMenus.Add(_spread.Sheets[i_sheets].Charts[i_charts], info);
                    }
                }

            }
        }

        /// <summary>
        /// After an all-changes apply, puts the recorded menus back on the source charts and, in
        /// design mode, removes and re-adds each strip in the host container. A chart without a
        /// record keeps the strip its source chart has now.
        /// </summary>
        private void RestoreChartContextMenus()
        {
            FpSpread source = this._sourceSpread;
            bool isDesignMode = source.Site != null && source.Site.DesignMode;
            IDesignerHost host = null;
            if (isDesignMode)
            {
                host = (IDesignerHost)source.Site.GetService(typeof(IDesignerHost));
            }
            int i_sheets = 0;
            int i_charts = 0;

            for (i_sheets = 0; i_sheets <= source.Sheets.Count - 1; i_sheets++)
            {
                for (i_charts = 0; i_charts <= source.Sheets[i_sheets].Charts.Count - 1; i_charts++)
                {
                    SpreadChart spreadchart = _spread.Sheets[i_sheets].Charts[i_charts];
                    string componentName = "";
                    ContextMenuStrip chartcontextmenu = null;
                    Tuple<String, ContextMenuStrip> tuple;
                    if (_chartContextMenus != null && _chartContextMenus.TryGetValue(_spread.Sheets[i_sheets].Charts[i_charts], out tuple))
                    {
                        componentName = tuple.Item1;
                        chartcontextmenu = tuple.Item2;
                        source.Sheets[i_sheets].Charts[i_charts].ContextMenuStrip = chartcontextmenu;
                    }
                    else
                    {
                        chartcontextmenu = source.Sheets[i_sheets].Charts[i_charts].ContextMenuStrip;
                    }

                    // Re-adding uses the stored name when there is one; otherwise the container
                    // picks the name.
                    if (chartcontextmenu != null && host != null)
                    {
                        host.Container.Remove(chartcontextmenu);
                        if (string.IsNullOrEmpty(componentName))
                        {
                            host.Container.Add(chartcontextmenu);
                        }
                        else
                        {
                            host.Container.Add(chartcontextmenu, componentName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Perform a reset for the selected property grid value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnResetPropertyClick(object sender, EventArgs e)
        {
            // Resets the selected grid property, reports a failure through the grid's own error
            // dialog, then re-reads the selection and calls OnPropertyValueChanged so the dirty
            // flag and ribbon state follow the reset.
            GridItem gi = _propertyGrid.SelectedGridItem;
            if (gi == null) { return; }

            try
            {
                _propertyGrid.ResetSelectedProperty();
            }
            catch (Exception ex)
            {
                ShowPropertyGridException(ex);
            }
            //clear the value of label
            if (gi.Label.Equals("Label"))
            {
                // Label is cleared explicitly on every selected column and row object.
                for (int i = 0; i <= _propertyGrid.SelectedObjects.Length - 1; i++)
                {
                    if (_propertyGrid.SelectedObjects[i] is Column)
                    {
                        ((Column)_propertyGrid.SelectedObjects[i]).Label = string.Empty;
                    }
                    else if (_propertyGrid.SelectedObjects[i] is Row)
                    {
                        ((Row)_propertyGrid.SelectedObjects[i]).Label = string.Empty;
                    }
                }
            }

            // The selection is rebuilt from the combo box index unless a shape or other windowless
            // object is active, in which case the grid keeps its object.
            if (_spread.ActiveWindowlessObject == null)
            {
                _propertyGrid.SelectedObjects = GetSelectedObjects(_selectComboBox.SelectedIndex);
            }

            // The new selected item becomes ChangedItem and the original item the old value;
            // OnPropertyValueChanged switches on ChangedItem's property name.
            PropertyValueChangedEventArgs args = new PropertyValueChangedEventArgs(_propertyGrid.SelectedGridItem, gi);

            OnPropertyValueChanged(sender, args);
        }

        /// <summary>
        /// Shows the property grid's internal error dialog through reflection: the type is looked
        /// up in the Windows Forms assembly and built with a throwaway PropertyGrid. The inner
        /// exception's message is shown when there is one, while Details holds the full text of the
        /// outer exception.
        /// </summary>
        public void ShowPropertyGridException(Exception exception)
        {
            string name = "System.Windows.Forms.PropertyGridInternal.GridErrorDialog";
            Type dialogType = typeof(Form).Assembly.GetType(name);
            Form dialog = (Form)(dialogType.GetConstructor(new[] { typeof(PropertyGrid) }).Invoke(new object[] { new PropertyGrid() }));
            dialog.Text = "Properties Windows";


            if (exception.InnerException == null)
            {
                dialogType.GetProperty("Message").SetValue(dialog, exception.Message, null);
            }
            else
            {
                dialogType.GetProperty("Message").SetValue(dialog, exception.InnerException.Message, null);
            }
            dialogType.GetProperty("Details").SetValue(dialog, exception.ToString(), null);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Drawing objects the active worksheet is currently processing, or null without an active
        /// sheet.
        /// </summary>
        private GrapeCity.Spreadsheet.Drawing.DrawingObject[] ProcessingDrawingObjects
        {
            get
            {
                if (ActiveSheetView != null)
                {
                    GrapeCity.Spreadsheet.IWorksheet sheet = ActiveSheetView.AsWorksheet();
                    GrapeCity.Spreadsheet.Drawing.DrawingObject[] obj = ((GrapeCity.Spreadsheet.Drawing.WorksheetDrawing)sheet.Shapes).GetProcessingDrawingObjects();
                    return obj;

                }

                return null;
            }
        }

        /// <summary>
        /// Shape changes on sheets other than the active one are ignored; for the active sheet the
        /// grid and status bar are refreshed.
        /// </summary>
        private void OnShapeChanged(object sender, GrapeCity.Spreadsheet.Drawing.ShapeEventArgs e)
        {
            if (sender != (object)_spread.AsWorkbook().ActiveSheet)
            {
                return;
            }

            RefreshPropertyGrid();
        }

        /// <summary>
        /// Reads preferences and window placement, each with a default used when nothing is stored:
        /// formula bar and property grid on, drag fill off, all conditional formats on, hidden
        /// sheets off, split bars off, 640 by 480 at (0, 0).
        /// </summary>
        private void LoadSettings()
        {
            ResourceManager designerResource = new ResourceManager(typeof(Designer));
            _formTitle = designerResource.GetString("Form.Title");
            UpdateFormTitle();

            // bool.Parse and int.Parse throw on a stored value that is not well formed.
            _ribbonBar.ShowFormulaBar = bool.Parse(RegistrySettings.LoadSetting("FormulaBar", "True"));

            ShowPropertyGrid = bool.Parse(RegistrySettings.LoadSetting("ShowPropertyGrid", "True"));

            this._allowDragFill = bool.Parse(RegistrySettings.LoadSetting("DesignerAllowDragFill", "False"));
            this._showAllConditionalFormat = bool.Parse(RegistrySettings.LoadSetting("ShowAllConditionalFormat", "True"));
            this._showHiddenSheets = bool.Parse(RegistrySettings.LoadSetting("ShowHiddenSheets", "False"));

            this._saveSplitBars = bool.Parse(RegistrySettings.LoadSetting("ApplySplitBars", "False"));

            // Seeds the value OnPropertyValueChanged and the Open handlers compare against.
            _lastLegacyBehaviors = _spread.LegacyBehaviors;

            int top = int.Parse(RegistrySettings.LoadSetting("Top", System.Convert.ToString(0)));
            int left = int.Parse(RegistrySettings.LoadSetting("Left", System.Convert.ToString(0)));
            int height = int.Parse(RegistrySettings.LoadSetting("Height", System.Convert.ToString(480)));
            int width = int.Parse(RegistrySettings.LoadSetting("Width", System.Convert.ToString(640)));

            // Negative stored sizes fall back to the defaults; zero is kept.
            if (width < 0)
            {
                width = 640;
            }
            if (height < 0)
            {
                height = 480;
            }

            Rectangle rectangle1 = new Rectangle(left, top, width, height);
            // The stored bounds are fitted into the union of all screens' working areas.
            SetFormBounds(rectangle1, GetScreenArea());

            // The stored value is the right panel width; the splitter distance is the container
            // width minus that width and the splitter, but at least one splitter width. Example:
            // width 1239, splitter width 4 and stored 180 give 1239 - 184 = 1055.
            _splitContainer.SplitterDistance = Math.Max(_splitContainer.SplitterWidth, _splitContainer.Width - (_splitContainer.SplitterWidth + int.Parse(RegistrySettings.LoadSetting("PropGridWidth", System.Convert.ToString(180)))));
        }

        /// <summary>
        /// Bounding rectangle of all screens' working areas, so a window placed on any monitor
        /// counts as visible.
        /// </summary>
        private Rectangle GetScreenArea()
        {
            Rectangle r = Rectangle.Empty;
            foreach (var item in Screen.AllScreens)
            {
                r = Rectangle.Union(item.WorkingArea, r);
            }
            return r;
        }

        /// <summary>
        /// Moves the form back on screen when rect is not wholly inside area, keeping its size.
        /// Edges are tested one by one; the bottom and right tests run last and win, but never
        /// above area.Top + 1 or left of area.Left + 1.
        /// </summary>
        private void SetFormBounds(Rectangle rect, Rectangle area)
        {
            int num1 = rect.Top;
            int num2 = rect.Left;
            if (!area.Contains(rect) || !area.IntersectsWith(rect))
            {
                if (rect.Top < area.Top)
                {
                    num1 = area.Top + 1;
                }
                if (rect.Bottom > area.Bottom)
                {
                    // Example: area height 1040, rect top 900 and height 480: bottom 1380 exceeds
                    // 1040, so top becomes max(1, 1040 - 480) = 560.
                    num1 = Math.Max((area.Top + 1), (area.Bottom - rect.Height));
                }
                if (rect.Left < area.Left)
                {
                    num2 = (area.Left + 1);
                }
                if (rect.Right > area.Right)
                {
                    // Example: area width 1920, rect left 1800 and width 640: right 2440 exceeds
                    // it, so left becomes max(1, 1920 - 640) = 1280.
                    num2 = Math.Max((area.Left + 1), (area.Right - rect.Width));
                }
            }
            _form.Location = new Point(num2, num1);
            _form.Size = rect.Size;
        }

        /// <summary>
        /// Keeps the combo box in step with what the grid shows: spread 0, sheet 1, any other
        /// object 2, nothing -1. Runs only once the box holds its three entries; each index change
        /// re-enters OnSelectComboBoxChanged.
        /// </summary>
        private void OnSelectedObjectsChanged(object sender, EventArgs e)
        {
            if (_selectComboBox.Items.Count == 3)
            {
                if (_propertyGrid.SelectedObject is SheetView)
                {
                    // Update selections combobox.
                    _selectComboBox.SelectedIndex = 1;
                }
                else if (_propertyGrid.SelectedObject is FpSpread)
                {
                    // Update selections combobox.
                    _selectComboBox.SelectedIndex = 0;
                }
                else if (_propertyGrid.SelectedObject != null)
                {
                    // Update selections combobox.
                    _selectComboBox.SelectedIndex = 2;
                }
                else
                {
                    // Update selections combobox.
                    _selectComboBox.SelectedIndex = -1;
                }
            }
        }
        /// <summary>
        /// Reacts to a grid edit: some properties rebuild the ribbon or update status labels, the
        /// rest notify the ribbon with a state event matching the edited object, and every edit
        /// with a changed item sets the dirty flag.
        /// </summary>
        private void OnPropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            GridItem chItem = e.ChangedItem;
            if (chItem == null)
            {
                return;
            }

            bool notifyState = true;
            switch (chItem.PropertyDescriptor.Name)
            {
                case "LegacyBehaviors":
                    {
                        // LegacyBehaviors edits send no state notification here; swapping in the
                        // new value first means the XOR below sees exactly the bits this edit
                        // flipped.
                        var oldValue = _lastLegacyBehaviors;
                        _lastLegacyBehaviors = _spread.LegacyBehaviors;
                        notifyState = false;

                        // A change in any masked bit resets the standalone spread and rebuilds the
                        // ribbon; a change limited to other bits only updates
                        // _lastLegacyBehaviors.
                        if (((int)(_spread.LegacyBehaviors ^ oldValue) & RecreateLegacyBehaviorsMask) != 0)
                        {
                            // Once any one of them changed, recreating it.
                            if (this._sourceSpread == null)
                            {
                                // Creating a new one
                                _spread.Reset();
                            }

                            // Continues into the ribbon rebuild shared with the feature switches.
                            goto case "EnhancedShapeEngine";
                        }
                    }
                    break;
                case "EnhancedShapeEngine":
                case "EnhancedChartEngine":
                case "RichClipboard":
                    notifyState = false;
                    // These switches change which ribbon items exist, so the ribbon is rebuilt and
                    // the preference toggles are reset from the fields.
                    InitRibbon();

                    UpdatePreferencesMenu();

                    // A fresh designer context menu is created so its items match the new
                    // features, but only when the spread still uses the designer's menu.
                    if (_contextMenuStrip == _spread.ContextMenuStrip)
                    {
                        _contextMenuStrip = new SpreadContextMenuStrip();
                        _spread.ContextMenuStrip = _contextMenuStrip;
                    }
                    break;
                case "AllowUserFormulas": // "AllowUserFormulas" is temporary for CellValidator feature 
                    notifyState = false;
                    // Only the ribbon state is refreshed; no state event is sent.
                    _ribbonBar.RefreshState(false);
                    break;
                case "SheetName":
                    // An empty new name leaves the status label as it was.
                    if (!string.IsNullOrEmpty(e.ChangedItem.Value?.ToString())) //there for deleting empty string name
                    {
                        _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionSheet") + "(" + _spread.ActiveSheet.SheetName + ")";
                    }
                    break;
                case "ZoomFactor":
                    _statusZoomLabel.Text = ZoomText;
                    break;
            };

            if (notifyState)
            {
                // The state event follows the grid object: shapes, cell, column or row wrappers,
                // or the sheet. For sheets, RowCount or ColumnCount edits signal a dimension
                // change, Visible an activation change, anything else a full worksheet update.
                switch (_propertyGrid.SelectedObject)
                {
                    case PSShape shape:
                        Ribbon.NotifyStateChange(ShapeStateEventArgs.FullUpdateEventArgs);
                        break;
                    case Cell _:
                    case Column _:
                    case Row _:
                        Ribbon.NotifyStateChange(CellStateEventArgs.FullUpdateEventArgs);
                        break;
                    case SheetView _:
                        switch (e.ChangedItem.Label)
                        {
                            case "RowCount":
                            case "ColumnCount":
                                Ribbon.NotifyStateChange(new WorksheetStateEventArgs { Dimensions = true });
                                break;
                            case "Visible":
                                Ribbon.NotifyStateChange(StateEventArgs.GetFullUpdateEventArgs(StateType.Activation));
                                break;

                            default:
                                Ribbon.NotifyStateChange(WorksheetStateEventArgs.FullUpdateEventArgs);
                                break;
                        }
                        break;

                    default:
                        break;
                }
            }

            // Reset the dirty flag of property setting
            SetDirty(true);
        }

        /// <summary>
        /// Zoom percentage with the current culture's percent symbol. Example: ZoomFactor 1.25
        /// gives 125 followed by the symbol.
        /// </summary>
        private string ZoomText
        {
            get
            {
                return _spread.ActiveSheet.ZoomFactor * 100 + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.PercentSymbol;
            }
        }

        /// <summary>
        /// Fills the combo box with its three resource entries (spread, sheet, selection) when it
        /// does not hold three already and selects the selection entry, which raises
        /// OnSelectComboBoxChanged.
        /// </summary>
        private void InitSelectComboBox()
        {
            if (_selectComboBox.Items.Count != 3)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(Designer));
                _selectComboBox.Items.Clear();
                _selectComboBox.Items.AddRange(new object[] {
                        resources.GetString("cboSelect.Items"),
                        resources.GetString("cboSelect.Items1"),
                        resources.GetString("cboSelect.Items2")});
                _selectComboBox.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Applies the combo box choice: 0 the spread, 1 the active sheet, 2 the selection, shape
        /// or chart. Returns at once while SelectShape or OnShapeActivated suspend syncing, since
        /// their grid changes move this index through OnSelectedObjectsChanged.
        /// </summary>
        private void OnSelectComboBoxChanged(object sender, EventArgs e)
        {
            //prevent during shape selection
            if (!_selectionSyncEnabled) { return; }

            var sheet = _spread.ActiveSheet;
            bool isWorksheet = sheet?.AsWorksheet() != null;
            switch (_selectComboBox.SelectedIndex)
            {
                case 0:
                    {
                        _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionSpread");
                        // Restart spread selection
                        sheet?.ClearSelection();

                        // Change to select spread
                        SelectItem(SelectedItem.Spread);
                    }
                    break;
                case 1:
                    {
                        if (sheet != null)
                        {
                            // With several selections a whole-sheet selection is cleared before
                            // the sheet is shown.
                            if (sheet.SelectionCount != 1)
                            {
                                if (sheet.IsSelected(-1, -1))
                                {
                                    sheet.ClearSelection();
                                }

                            }
                            if (sheet != null)
                            {
                                if (sheet.SelectionCount != 1)
                                {
                                    if (sheet.IsSelected(-1, -1))
                                    {
                                        sheet.ClearSelection();
                                    }
                                }
                            }
                            else
                            {
                                sheet = _spread.ActiveSheet;
                            }
                            SelectItem(SelectedItem.Sheet);

                            _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionSheet") + "(" + sheet.SheetName + ")";
                        }
                        else
                        {
                            // No active sheet: fall back to the spread entry, which re-enters this
                            // handler with index 0.
                            _selectComboBox.SelectedIndex = 0;
                        }
                    }
                    break;
                case 2:
                    {
                        {
                            CellRange range = null;
                            // Classic here means the Style legacy bit is clear.
                            bool classicBehavior = (_spread.LegacyBehaviors & LegacyBehaviors.Style) == 0;

                            if (sheet != null)
                            {
                                if (isWorksheet)
                                {
                                    // The most recent selection decides the object: whole sheet,
                                    // whole columns, whole rows or a cell.
                                    if (sheet.SelectionCount > 0)
                                    {
                                        range = sheet.GetSelection(sheet.SelectionCount - 1);
                                        if (range.Row == -1 && range.Column == -1)
                                        {
                                            // A whole-sheet selection shows the sheet when the
                                            // Style bit is set; otherwise it passes a column
                                            // object to SelectObject.
                                            if (!classicBehavior)
                                                SelectItem(SelectedItem.Sheet);
                                            else
                                                SelectObject(SelectedItem.SelectedItem, sheet.Columns[range.Column]);
                                        }
                                        else if (range.Row == -1)
                                        {
                                            SelectObject(SelectedItem.SelectedItem, sheet.Columns[range.Column]);
                                        }
                                        else if (range.Column == -1)
                                        {
                                            SelectObject(SelectedItem.SelectedItem, sheet.Rows[range.Row]);
                                        }
                                        else
                                        {
                                            SelectObject(SelectedItem.SelectedItem, sheet.Cells[range.Row, range.Column]);
                                        }

                                        // For anything but a whole-sheet selection, the single
                                        // object is then replaced by the full GetSelectedObjects
                                        // list, or by null when drawing objects are selected.
                                        if (range.Row != -1 || range.Column != -1)
                                        {
                                            if (HasSelectedDrawingObjects)
                                            {
                                                // Improved shape engine, handle image in drawings
                                                _propertyGrid.SelectedObject = null;
                                            }
                                            else
                                            {
                                                _propertyGrid.SelectedObjects = GetSelectedObjects(_selectComboBox.SelectedIndex);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without any selection, an active PSShape is shown as is;
                                        // otherwise selected drawing objects clear the grid and a
                                        // sheet with visible cells shows its active cell.
                                        ElementWindowless windowlessObj = _spread.ActiveWindowlessObject;

                                        if (!(windowlessObj is PSShape shape))
                                        {
                                            if (HasSelectedDrawingObjects)
                                            {
                                                _propertyGrid.SelectedObject = null;
                                            }
                                            else if (HasVisibleCells())
                                            {
                                                if ((sheet == null) || sheet.Equals(_spread.ActiveSheet))
                                                {
                                                    // Handle sheet and range selection switch

                                                    SelectObject(SelectedItem.SelectedItem, _spread.ActiveSheet.Cells[_spread.ActiveSheet.ActiveRowIndex, _spread.ActiveSheet.ActiveColumnIndex]);
                                                    _propertyGrid.SelectedObject = GetCellWrapper(_spread.ActiveSheet.Cells[_spread.ActiveSheet.ActiveRowIndex, _spread.ActiveSheet.ActiveColumnIndex]);
                                                    SelectCell(_spread.ActiveSheet.ActiveRowIndex, _spread.ActiveSheet.ActiveColumnIndex);
                                                }
                                                else if (sheet.ActiveColumnIndex >= 0 && sheet.ActiveRowIndex >= 0)
                                                {
                                                    _propertyGrid.SelectedObject = GetCellWrapper(sheet.Cells[sheet.ActiveRowIndex, sheet.ActiveColumnIndex]);
                                                    SelectCell(sheet.ActiveRowIndex, sheet.ActiveColumnIndex);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            _propertyGrid.SelectedObject = shape;
                                        }
                                    }
                                }
                                else
                                {
                                    // Chart sheets have no cells; the first chart is shown when
                                    // the sheet has any.
                                    if (sheet.Charts.Count > 0)
                                    {
                                        _propertyGrid.SelectedObject = sheet.Charts[0];
                                    }
                                }
                            }
                            else
                            {
                                _selectComboBox.SelectedIndex = 0;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// True when the active sheet has rows and columns and at least one of each is visible.
        /// </summary>
        private bool HasVisibleCells()
        {
            return _spread.ActiveSheet.RowCount > 0 && _spread.ActiveSheet.ColumnCount > 0 &&
                _spread.ActiveSheet.GetVisibleColumnCount() > 0 && _spread.ActiveSheet.GetVisibleRowCount() > 0;
        }

        private SheetView ActiveSheetView
        {
            get { return _spread.ActiveSheet; }
        }

        /// <summary>
        /// Shows the object for a position in the grid, with -1 meaning a whole dimension: (-1, -1)
        /// the sheet, column -1 a row, row -1 a column, else the cell. Does nothing for a missing
        /// or empty sheet.
        /// </summary>
        private void SelectCell(int row, int column)
        {
            if (_spread.ActiveSheet == null || ActiveSheetView.RowCount == 0 || ActiveSheetView.ColumnCount == 0)
            {
                return;
            }

            if (column == -1 && row == -1)
            {
                SelectItem(SelectedItem.Sheet);
            }
            else if (column == -1)
            {
                SelectObject(SelectedItem.SelectedItem, ActiveSheetView.Rows[row]);
            }
            else if (row == -1)
            {
                SelectObject(SelectedItem.SelectedItem, ActiveSheetView.Columns[column]);
            }
            else if (ActiveSheetView.Cells[row, column].ColumnSpan > 1 || ActiveSheetView.Cells[row, column].RowSpan > 1)
            {
                SelectObject(SelectedItem.SelectedItem, ActiveSheetView.Cells[row, column]);
            }
            else if (ActiveSheetView.Cells[row, column].ColumnSpan <= 1 && ActiveSheetView.Cells[row, column].RowSpan <= 1)
            {
                SelectObject(SelectedItem.SelectedItem, ActiveSheetView.Cells[row, column]);
            }
        }

        /// <summary>
        /// Builds the grid objects for a combo box index: 0 the spread, 1 the active sheet or the
        /// spread when there is none, any other value the current selection.
        /// </summary>
        private object[] GetSelectedObjects(int index)
        {
            List<object> selectedObjList = new List<object>();
            switch (index)
            {
                case 0:
                    selectedObjList.Add(_spread);
                    break;
                case 1:
                    if (_spread.ActiveSheet != null)
                    {
                        selectedObjList.Add(_spread.ActiveSheet);
                    }
                    else
                    {
                        // Handle sheet and range selection switch
                        goto case 0;
                    }
                    break;
                default:
                    {
                        // Drawing objects selected through the enhanced engine give an empty list,
                        // which callers turn into a sheet selection or an empty grid.
                        if (HasSelectedDrawingObjects)
                        {
                            break;
                        }

                        ElementWindowless windowlessObj = _spread.ActiveWindowlessObject;

                        // An active windowless object contributes itself only when it is a
                        // PSShape; other windowless objects give an empty list.
                        if (windowlessObj != null)
                        {
                            var shapeObj = windowlessObj as PSShape;
                            if (shapeObj != null)
                            {
                                selectedObjList.Add(windowlessObj);
                            }
                        }
                        else
                        {
                            SheetView activeSheetView = _spread.ActiveSheet;

                            // No active sheet counts as zero selections, so only the active-cell
                            // step below can add anything.
                            int count = (activeSheetView == null) ? 0 : activeSheetView.SelectionCount;

                            bool selectedCellContainsInRange = false;
                            int activeRow, activeColumn;

                            // One wrapper per selection range after merge adjustment; the loop
                            // also records whether any range covers the active cell.
                            if (count > 0)
                            {
                                activeRow = activeSheetView.ActiveRowIndex;
                                activeColumn = activeSheetView.ActiveColumnIndex;

                                for (int i = 0; i <= count - 1; i++)
                                {
                                    CellRange cr = activeSheetView.GetSelection(i);
                                    cr = AdjustRange(_spread, cr);
                                    if (!selectedCellContainsInRange)
                                    {
                                        selectedCellContainsInRange = cr.Contains(activeRow, activeColumn);
                                    }

                                    object newObj = GetRangeObject(cr);
                                    if (newObj != null)
                                    {
                                        selectedObjList.Add(newObj);
                                    }
                                }
                            }
                            else
                            {
                                activeRow = activeColumn = -1;
                            }

                            // The active cell is added as its own 1x1 object when no selection
                            // covers it. Example: a selection of rows 5 to 6 in column 0 with the
                            // active cell at (0, 0) gives two objects.
                            if (!selectedCellContainsInRange && activeRow != -1 && activeColumn != -1)
                            {
                                var newObj = GetRangeObject(new CellRange(activeRow, activeColumn, 1, 1));
                                if (newObj != null)
                                {
                                    selectedObjList.Add(newObj);
                                }
                            }
                        }
                    }
                    break;
            }

            return selectedObjList.ToArray();
        }

        /// <summary>
        /// Convert user perforance range to vaild range.
        /// (Ex. User select a 2x2 range to merge(BackEnd will a auto merge to 1x1). this will cause a wrong focus range.
        /// </summary>
        /// <param name="fp"></param>
        /// <param name="cr"></param>
        /// <returns></returns>
        private CellRange AdjustRange(FpSpread fp, CellRange cr, bool autoConvert = false, bool isPlugIn = false)
        {
            // Forwards to AdjustRangeCore, which takes the range as its first argument.
            return AdjustRangeCore(cr, fp, autoConvert, isPlugIn);
        }
        /// <summary>
        /// Collapses a selection lying inside one merged cell to that cell's anchor, so focus and
        /// status show one cell. Whole rows, whole columns and starts outside the sheet pass
        /// through unchanged, and null stays null.
        /// </summary>
        private CellRange AdjustRangeCore(CellRange oldRange, FpSpread fp, bool autoConvert = false, bool isPlugIn = false)
        {
            if (oldRange == null)
            {
                return null;
            }

            CellRange newRange = null;
            // With the Style bit clear and outside plug-in mode, a whole-sheet range becomes all
            // columns, which the row -1 test below returns as is.
            if (oldRange.Row == -1 && oldRange.Column == -1 && !isPlugIn && ((fp.LegacyBehaviors & LegacyBehaviors.Style) == 0))
            {
                // Force select entire sheet
                oldRange = new CellRange(-1, 0, -1, fp.ActiveSheet.ColumnCount);
            }

            int row = oldRange.Row;
            int col = oldRange.Column;
            int rowSpan = oldRange.RowCount;
            int colSpan = oldRange.ColumnCount;

            if (row == -1 | col == -1) // entrie column or row
            {
                return oldRange;
            }
            else if (row >= fp.ActiveSheet.RowCount | col >= fp.ActiveSheet.ColumnCount)
            {
                return oldRange;
            }

            // Spans are read from the cell at the range's start.
            int baseCellRowSpan = fp.ActiveSheet.Cells[row, col].RowSpan;
            int baseCellColumnSpan = fp.ActiveSheet.Cells[row, col].ColumnSpan;

            if (baseCellRowSpan == 1 & baseCellColumnSpan == 1)
                return oldRange;

            if (!autoConvert)
            {
                // Example: start (2, 3) merged over 2 rows and 3 columns; selection (2, 3, 2, 2)
                // fits, giving (2, 3, 1, 1), while (2, 3, 4, 4) is larger and returned unchanged.
                if (rowSpan <= baseCellRowSpan & colSpan <= baseCellColumnSpan)
                {
                    newRange = new CellRange(row, col, 1, 1);
                }
                else
                {
                    newRange = oldRange;
                }
                return newRange;
            }

            // With autoConvert set, merged ranges are returned unchanged.
            return oldRange;
        }

        /// <summary>
        /// Applies AdjustRange to each range, keeping order and count; null yields null.
        /// </summary>
        private CellRange[] AdjustRanges(FpSpread fp, CellRange[] oldRanges)
        {
            if (oldRanges == null)
            {
                return null;
            }

            List<CellRange> newRanges = new List<CellRange>();
            for (int i = 0; i <= oldRanges.Length - 1; i++)
            {
                // For rendering the focus rectangle, changing to non-merged objects
                // Note : For managing the undo/redo, SelecteObject will not be changed
                CellRange newRange = AdjustRange(fp, oldRanges[i]);
                newRanges.Add(newRange);
            }

            return newRanges.ToArray();
        }

        /// <summary>
        /// Maps a range to the object the grid shows. A regular range gives a cell-range wrapper;
        /// all -1 gives every column when the Style bit is clear and columns exist, else the sheet;
        /// row -1 gives columns, column -1 rows; mixed markers give null.
        /// </summary>
        private object GetRangeObject(CellRange cr)
        {
            if (cr.Row != -1 && cr.RowCount != -1 && cr.Column != -1 && cr.ColumnCount != -1)
            {
                // The indexer takes first and last indices. Example: range (1, 2, 3, 4) becomes
                // Cells[1, 2, 3, 5].
                return GetCellWrapper(_spread.ActiveSheet.Cells[cr.Row, cr.Column, Convert.ToInt32(cr.Row + cr.RowCount) - 1, Convert.ToInt32(cr.Column + cr.ColumnCount) - 1]);
            }
            else if (cr.Row == -1 && cr.RowCount == -1 && cr.Column == -1 && cr.ColumnCount == -1)
            {
                if (((_spread.LegacyBehaviors & LegacyBehaviors.Style) == 0) && _spread.ActiveSheet.ColumnCount > 0)
                    return GetColumnWrapper(_spread.ActiveSheet.Columns[0, _spread.ActiveSheet.ColumnCount - 1]);
                else
                    return _spread.ActiveSheet;
            }
            else if (cr.Row == -1 && cr.RowCount == -1)
            {
                // A column range with no columns falls back to all rows; the row case below falls
                // back to all columns.
                if (cr.ColumnCount > 0)
                    return GetColumnWrapper(_spread.ActiveSheet.Columns[cr.Column, Convert.ToInt32(cr.Column + cr.ColumnCount) - 1]);
                else if (_spread.ActiveSheet.RowCount > 0)
                    return GetRowWrapper(_spread.ActiveSheet.Rows[0, _spread.ActiveSheet.RowCount - 1]);
            }
            else if (cr.Column == -1 && cr.ColumnCount == -1)
            {
                if (cr.RowCount > 0)
                    return GetRowWrapper(_spread.ActiveSheet.Rows[cr.Row, Convert.ToInt32(cr.Row + cr.RowCount) - 1]);
                else if (_spread.ActiveSheet.ColumnCount > 0)
                    return GetColumnWrapper(_spread.ActiveSheet.Columns[0, _spread.ActiveSheet.ColumnCount - 1]);
            }

            return null;
        }

        /// <summary>
        /// Selects the spread or the active sheet; for any other item the spread object is passed,
        /// but since SelectObject sets the grid only for the spread and sheet items, only the combo
        /// box index moves.
        /// </summary>
        private void SelectItem(SelectedItem selectedItem)
        {
            if (selectedItem == SelectedItem.Spread)
            {
                SelectObject(selectedItem, _spread);
            }
            else if (selectedItem == SelectedItem.Sheet)
            {
                SelectObject(selectedItem, _spread.ActiveSheet);
            }
            else
            {
                SelectObject(selectedItem, _spread);
            }
        }

        /// <summary>
        /// Wraps plain Cell, Column and Row objects, moves the combo box to the item and sets the
        /// grid only for the spread and sheet items; for the selection item the caller sets the
        /// grid itself.
        /// </summary>
        private void SelectObject(SelectedItem selectedItem, object selected)
        {
            if (selected != null)
            {
                Type selectedType = selected.GetType();
                // Exact type comparison: only objects whose runtime type is exactly Cell, Column
                // or Row are wrapped; subclasses pass through unchanged.
                if (selectedType == typeof(Cell))
                    selected = GetCellWrapper((Cell)selected);
                else if (selectedType == typeof(Column))
                    selected = GetColumnWrapper((Column)selected);
                else if (selectedType == typeof(Row))
                    selected = GetRowWrapper((Row)selected);
            }

            // The index is clamped to the last entry. Setting it raises OnSelectComboBoxChanged,
            // which may change the grid before the assignment below.
            if (_selectComboBox.SelectedIndex != (int)selectedItem)
            {
                _selectComboBox.SelectedIndex = Math.Min(_selectComboBox.Items.Count - 1, (int)selectedItem);
            }

            if (selectedItem == SelectedItem.Spread)
            {
                _propertyGrid.SelectedObject = selected;
            }
            else if (selectedItem == SelectedItem.Sheet)
            {
                _propertyGrid.SelectedObject = selected;
            }
        }

        /// <summary>
        /// True only with the enhanced shape engine and a worksheet whose drawing layer exists and
        /// contains selected drawing objects.
        /// </summary>
        private bool HasSelectedDrawingObjects
        {
            get
            {
                if (_spread.Features.EnhancedShapeEngine)
                {
                    var sheetObj = ActiveWorksheet;
                    if (sheetObj != null)
                    {
                        return sheetObj.IsDrawingObjectAvailable() && sheetObj.Drawing.ContainsSelectedDrawingObjects;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Rebuilds the designer behavior flags from scratch: AutoFilter and UserColumnRowDrag
        /// always, and in design mode ContainsDefaultDialog, plus UserResize for drag fill and
        /// ScrollArea for hidden sheets when those preferences are on.
        /// </summary>
        private void InitDesignerBehaviors()
        {
            DesignerBehaviors db = DesignerBehaviors.AutoFilter;
            bool isDesignMode = _sourceSpread != null && _sourceSpread.Site != null && _sourceSpread.Site.DesignMode;

            if (isDesignMode)
            {
                db |= DesignerBehaviors.ContainsDefaultDialog;

                if (_allowDragFill)
                {
                    db |= DesignerBehaviors.UserResize;
                }

                if (_showHiddenSheets)
                {
                    db |= DesignerBehaviors.ScrollArea;
                }
            }

            db |= DesignerBehaviors.UserColumnRowDrag;
            _spread.DesignerBehaviors = db;
        }

        /// <summary>
        /// Copies the preference fields into the toggles of the Preferences menu; does nothing when
        /// there is no Settings tab.
        /// </summary>
        private void UpdatePreferencesMenu()
        {
            RibbonMenu menu = GetPreferencesMenu();
            if (menu != null)
            {
                bool isDesignMode = _sourceSpread != null && _sourceSpread.Site != null && _sourceSpread.Site.DesignMode;

                // Only valid in designer. Otherwise remove it to avoid confusion.
                SetToggleState(menu, Preferences_AllowDragFill, _allowDragFill);

                // Restart SaveSplitBar feature
                SetToggleState(menu, Preferences_SplitBars, _saveSplitBars);

                // Restart EditSheetPropertyGrid
                SetToggleState(menu, Preferences_PropertyGrid, ShowPropertyGrid);

                // Restart AllTypeConditionalFormat
                RibbonToggleButton toggle = SetToggleState(menu, Preferences_ConditionalFormat, _showAllConditionalFormat);

                // this show All type of CF rules will not be back compatible with the old releases.
                // https://support.microsoft.com/en-us/kb/2512817
                toggle.Enabled = (_spread.LegacyBehaviors & LegacyBehaviors.Style) != 0;

                // Restart HiddenSheets
                SetToggleState(menu, Preferences_Sheets, _showHiddenSheets);

                // Restart DragFill and HiddenSheets feature for Standalone designer
                if (!isDesignMode)
                {
                    // Outside design mode the drag-fill and hidden-sheet toggles are hidden,
                    // matching InitDesignerBehaviors, which applies them only in design mode.
                    menu.Items[Preferences_AllowDragFill].Visible = false;
                    menu.Items[Preferences_Sheets].Visible = false;
                }
            }
        }

        /// <summary>
        /// Adds a menu of twelve buttons for comparison-operator conditional formats right after
        /// the ConditionalFormatting item; each button's Name is the command OnCommandExecuting
        /// handles. Icons are 32 pixels scaled by DPI, e.g. 48 at a scale factor of 1.5.
        /// </summary>
        private void CreateOldConditionalFormatMenu(ResourceManager resource, RibbonGroup group)
        {
            int width = (int)Math.Round(FarPoint.Win.DPISupporting.DPIUtils.ScaleFactor * 32, MidpointRounding.AwayFromZero);
            Assembly ass = typeof(Designer).Assembly;

            RibbonTab homeTab = _ribbonBar.Tabs["Home"];

            RibbonMenu menu = new RibbonMenu();
            menu.Name = "OldConditionalFormatting";
            menu.KeyTip = resource.GetString("Home.Styles.OldConditionalFormatting.KeyTip");
            menu.ToolTip = resource.GetString("Home.Styles.OldConditionalFormatting.ToolTip");

            Icon cmdIcon = Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormat.ico", width).ToBitmap());
            menu.IconSet.Add(cmdIcon);
            menu.Text = resource.GetString("Home.Styles.OldConditionalFormatting.Text");

            RibbonButton oldCfGreaterThan = new RibbonButton();
            oldCfGreaterThan.Name = "OldCfGreaterThan";
            oldCfGreaterThan.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfGreaterThan.Text");
            oldCfGreaterThan.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfGreaterThan.ico", width).ToBitmap()));
            RibbonButton oldCfGreaterThanOrEqualTo = new RibbonButton();
            oldCfGreaterThanOrEqualTo.Name = "OldCfGreaterThanOrEqualTo";
            oldCfGreaterThanOrEqualTo.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfGreaterThanOrEqualTo.Text");
            oldCfGreaterThanOrEqualTo.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfGreaterThanOrEqualTo.ico", width).ToBitmap()));
            RibbonButton oldCfLessThan = new RibbonButton();
            oldCfLessThan.Name = "OldCfLessThan";
            oldCfLessThan.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfLessThan.Text");
            oldCfLessThan.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfLessThan.ico", width).ToBitmap()));
            RibbonButton oldCfLessThanOrEqualTo = new RibbonButton();
            oldCfLessThanOrEqualTo.Name = "OldCfLessThanOrEqualTo";
            oldCfLessThanOrEqualTo.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfLessThanOrEqualTo.Text");
            oldCfLessThanOrEqualTo.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfLessThanOrEqualTo.ico", width).ToBitmap()));
            RibbonButton oldCfBetween = new RibbonButton();
            oldCfBetween.Name = "OldCfBetween";
            oldCfBetween.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfBetween.Text");
            oldCfBetween.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfBetween.ico", width).ToBitmap()));
            RibbonButton oldCfNotBetween = new RibbonButton();
            oldCfNotBetween.Name = "OldCfNotBetween";
            oldCfNotBetween.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfNotBetween.Text");
            oldCfNotBetween.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfNotBetween.ico", width).ToBitmap()));
            RibbonButton oldCfEqualTo = new RibbonButton();
            oldCfEqualTo.Name = "OldCfEqualTo";
            oldCfEqualTo.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfEqualTo.Text");
            oldCfEqualTo.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfEqualTo.ico", width).ToBitmap()));
            RibbonButton oldCfNotEqualTo = new RibbonButton();
            oldCfNotEqualTo.Name = "OldCfNotEqualTo";
            oldCfNotEqualTo.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfNotEqualTo.Text");
            oldCfNotEqualTo.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfNotEqualTo.ico", width).ToBitmap()));
            RibbonButton oldCfIsTrue = new RibbonButton();
            oldCfIsTrue.Name = "OldCfIsTrue";
            oldCfIsTrue.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfIsTrue.Text");
            oldCfIsTrue.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfIsTrue.ico", width).ToBitmap()));
            RibbonButton oldCfIsFalse = new RibbonButton();
            oldCfIsFalse.Name = "OldCfIsFalse";
            oldCfIsFalse.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfIsFalse.Text");
            oldCfIsFalse.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfIsFalse.ico", width).ToBitmap()));
            RibbonButton oldCfIsEmpty = new RibbonButton();
            oldCfIsEmpty.Name = "OldCfIsEmpty";
            oldCfIsEmpty.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfIsEmpty.Text");
            oldCfIsEmpty.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfIsEmpty.ico", width).ToBitmap()));
            RibbonButton oldCfClearRules = new RibbonButton();
            oldCfClearRules.Name = "OldCfClearRules";
            oldCfClearRules.Text = resource.GetString("Home.Styles.OldConditionalFormatting.OldCfClearRules.Text");
            oldCfClearRules.IconSet.Add(Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(ass, "FarPoint.Win.Spread.Design.Resources.Images.OldConditionalFormatting.OldCfClearRules.ico", width).ToBitmap()));

            menu.Items.Add(oldCfGreaterThan);
            menu.Items.Add(oldCfGreaterThanOrEqualTo);
            menu.Items.Add(oldCfLessThan);
            menu.Items.Add(oldCfLessThanOrEqualTo);
            menu.Items.Add(oldCfBetween);
            menu.Items.Add(oldCfNotBetween);
            menu.Items.Add(oldCfEqualTo);
            menu.Items.Add(oldCfNotEqualTo);
            menu.Items.Add(oldCfIsTrue);
            menu.Items.Add(oldCfIsFalse);
            menu.Items.Add(oldCfIsEmpty);
            menu.Items.Add(oldCfClearRules);

            var index = group.Items.IndexOf("ConditionalFormatting");
            group.Items.Insert(index + 1, menu);
        }

        /// <summary>
        /// Shows the conditional format dialog for one operator on the selections, adjusted for
        /// merges, or on the active cell when nothing is selected; shows a message when neither
        /// exists.
        /// </summary>
        private void ShowOldConditionalFormatDialog(string ocfName)
        {
            CellRange[] arrSelections = null;
            CellRange cell = null;

            if (_spread.ActiveSheet.SelectionCount >= 1)
            {
                arrSelections = _spread.ActiveSheet.GetSelections();
                arrSelections = AdjustRanges(_spread, arrSelections);
            }
            else if (_spread.ActiveSheet.ActiveRowIndex != -1 && _spread.ActiveSheet.ActiveColumnIndex != -1)
            {
                cell = new CellRange(_spread.ActiveSheet.ActiveRowIndex, _spread.ActiveSheet.ActiveColumnIndex, 1, 1);
                cell = AdjustRange(_spread, cell);
            }

            if (arrSelections == null && cell == null)
            {
                MessageBox.Show("Before you clear conditional format. you need select a cell range first!", _spread.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Names not listed keep IsTrue.
            ComparisonOperator op = ComparisonOperator.IsTrue;

            switch (ocfName)
            {
                case "OldCfGreaterThan":
                    op = ComparisonOperator.GreaterThan;
                    break;
                case "OldCfGreaterThanOrEqualTo":
                    op = ComparisonOperator.GreaterThanOrEqualTo;
                    break;
                case "OldCfLessThan":
                    op = ComparisonOperator.LessThan;
                    break;
                case "OldCfLessThanOrEqualTo":
                    op = ComparisonOperator.LessThanOrEqualTo;
                    break;
                case "OldCfEqualTo":
                    op = ComparisonOperator.EqualTo;
                    break;
                case "OldCfNotEqualTo":
                    op = ComparisonOperator.NotEqualTo;
                    break;
                case "OldCfIsTrue":
                    op = ComparisonOperator.IsTrue;
                    break;
                case "OldCfIsFalse":
                    op = ComparisonOperator.IsFalse;
                    break;
                case "OldCfIsEmpty":
                    op = ComparisonOperator.IsEmpty;
                    break;
                case "OldCfBetween":
                    op = ComparisonOperator.Between;
                    break;
                case "OldCfNotBetween":
                    op = ComparisonOperator.NotBetween;
                    break;
            }

            if (cell == null)
            {
                ConditionalFormat.ShowConditionalFormatDialog(_form, _spread, op, arrSelections);
            }
            else
            {
                ConditionalFormat.ShowConditionalFormatDialog(_form, _spread, op, cell);
            }
        }

        /// <summary>
        /// Removes conditional formats from the selections or the active cell. With undo allowed
        /// one undoable action does the work; otherwise formats are cleared per cell, per row or
        /// per column.
        /// </summary>
        private void ClearOldConditionalFormats()
        {
            CellRange[] arrSelections = null;
            CellRange cell = null;

            if (_spread.ActiveSheet.SelectionCount >= 1)
            {
                arrSelections = _spread.ActiveSheet.GetSelections();
                arrSelections = AdjustRanges(_spread, arrSelections);
            }
            else if (_spread.ActiveSheet.ActiveRowIndex != -1 && _spread.ActiveSheet.ActiveColumnIndex != -1)
            {
                cell = new CellRange(_spread.ActiveSheet.ActiveRowIndex, _spread.ActiveSheet.ActiveColumnIndex, 1, 1);
            }

            if (arrSelections == null && cell == null)
            {
                MessageBox.Show("Before you clear conditional format. you need select a cellrange first!", _spread.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The undo path returns after running the action, so the loops below run only when
            // AllowUndo is false.
            if (_spread.AllowUndo)
            {
                // clear the old conditional format.
                ClearConditionalFormatUndoAction ccfa = null;

                if (arrSelections != null)
                {
                    ccfa = new ClearConditionalFormatUndoAction(_spread.ActiveSheet, arrSelections);
                }
                else if (cell != null)
                {
                    ccfa = new ClearConditionalFormatUndoAction(_spread.ActiveSheet, cell);
                }

                if (ccfa != null)
                {
                    _spread.UndoManager.PerformUndoAction(ccfa);
                    return;
                }
            }

            // A single active cell is cleared directly.
            if (cell != null)
            {
                _spread.ActiveSheet.ClearConditionalFormats(cell.Row, cell.Column);
                return;
            }
            else
            {
                int k = 0;
                int i = 0;

                CellRange cr = null;
                CellRangeType type = CellRangeType.Sheet;

                int rowCount = -1;
                int colCount = -1;

                int rowOfsetPos = 0;
                int colOfsetPos = 0;

                foreach (CellRange crTmp in arrSelections)
                {
                    cr = crTmp;

                    // Reset variable
                    rowCount = -1;
                    colCount = -1;
                    rowOfsetPos = 0;
                    colOfsetPos = 0;

                    type = CellRangeType.Sheet;

                    // Classifies each range: (-1, -1) the whole sheet with both counts 0, row -1 a
                    // column range, column -1 a row range, otherwise a cell range.
                    if (cr.Row == -1 && cr.Column == -1)
                    {
                        rowCount = 0;
                        colCount = 0;
                    }
                    else if (cr.Row == -1 && cr.Column != -1)
                    {
                        type = CellRangeType.ColumnRange;
                        colOfsetPos = Convert.ToInt32(cr.Column);
                        colCount = cr.ColumnCount;
                    }
                    else if (cr.Row != -1 && cr.Column == -1)
                    {
                        type = CellRangeType.RowRange;
                        rowOfsetPos = Convert.ToInt32(cr.Row);
                        rowCount = cr.RowCount;
                    }
                    else if (cr.Row >= 0 && cr.Column >= 0)
                    {
                        type = CellRangeType.CellRange;
                        rowOfsetPos = Convert.ToInt32(cr.Row);
                        colOfsetPos = Convert.ToInt32(cr.Column);
                        rowCount = cr.RowCount;
                        colCount = cr.ColumnCount;
                    }

                    // Whole sheet: one call with (-1, -1).
                    if (rowCount == 0 & colCount == 0)
                    {
                        if (type == CellRangeType.Sheet)
                        {
                            // whole sheet
                            _spread.ActiveSheet.ClearConditionalFormats(cr.Row, cr.Column);
                        }
                    }
                    else if (rowCount > 0 & colCount > 0)
                    {
                        // range
                        for (k = 0; k <= rowCount - 1; k++)
                        {
                            // Example: cell range (2, 3, 2, 2) clears (2, 3), (2, 4), (3, 3) and
                            // (3, 4).
                            for (i = 0; i <= colCount - 1; i++)
                            {
                                if (type == CellRangeType.CellRange)
                                {
                                    _spread.ActiveSheet.ClearConditionalFormats(rowOfsetPos + k, colOfsetPos + i);
                                }
                            }
                        }
                    }
                    else
                    {
                        // row(-1) or col(-1)
                        int rowIndex = -1;
                        int colIndex = -1;
                        int max = 0;

                        // The unused count is -1, so the larger one is the real count. Example:
                        // columns 5 to 7 give colCount 3 and clear (-1, 5), (-1, 6) and (-1, 7).
                        if (rowCount > colCount)
                        {
                            max = rowCount;
                        }
                        else
                        {
                            max = colCount;
                        }

                        for (k = 0; k <= max - 1; k++)
                        {
                            if (type == CellRangeType.ColumnRange)
                            {
                                rowIndex = -1;
                                colIndex = Convert.ToInt32(cr.Column + k);
                            }
                            else if (type == CellRangeType.RowRange)
                            {
                                rowIndex = Convert.ToInt32(cr.Row + k);
                                colIndex = -1;
                            }

                            _spread.ActiveSheet.ClearConditionalFormats(rowIndex, colIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the old conditional format menu only when the preference is on, the Style legacy
        /// bit is set and some sheet's style model already holds such formats; otherwise hides it.
        /// The menu is created on first need.
        /// </summary>
        private void UpdateOldConditionalFormatMenu()
        {
            bool showAllConditionalFormats = false;
            if (_showAllConditionalFormat)
            {
                if ((_spread.LegacyBehaviors & LegacyBehaviors.Style) != 0)
                {
                    for (int i = 0; i <= _spread.Sheets.Count - 1; i++)
                    {
                        SheetView sheetView = _spread.Sheets[i];
                        DefaultSheetStyleModel styleModel = sheetView.Models.Style as DefaultSheetStyleModel;

                        if (styleModel != null && styleModel.HaveOldConditionalFormat())
                        {
                            showAllConditionalFormats = true;
                            break;
                        }
                    }
                }
            }

            RibbonTab homeTab = _ribbonBar.Tabs["Home"];
            RibbonGroup styleGrp = homeTab.Groups["Styles"];
            var item = styleGrp.Items["OldConditionalFormatting"];
            if (showAllConditionalFormats)
            {
                Type type = typeof(Designer);
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager(type);
                if (item == null)
                {
                    this.CreateOldConditionalFormatMenu(resources, styleGrp);
                    item = styleGrp.Items["OldConditionalFormatting"];
                }

                item.Visible = true;
            }
            else
            {
                if (item != null)
                {
                    item.Visible = false;
                }
            }
        }

        /// <summary>
        /// Adds the designer's own ribbon items: calculation engine group, cell validator entry,
        /// appearance buttons and the designer preferences; called from InitRibbon and after Open
        /// when the Style bit changed.
        /// </summary>
        private void CreateCustomRibbonItems(ResourceManager resource)
        {
            // AppearanceSettings
            this.CreateCalculationEngineGroup(resource);
            this.CreateCellValidatorsItem(resource);

            this.CreateAppearanceItems(resource);

            this.CreateDesignerSettingsGroup(resource);
        }

        /// <summary>
        /// Builds or rebuilds the ribbon: the first call attaches the working spread, later calls
        /// regenerate the default items and refresh state, and the custom items are then added
        /// again. Apply, Apply and Exit and Revert are added to the application menu once, only for
        /// attached designers.
        /// </summary>
        private void InitRibbon()
        {
            Type type = typeof(Designer);
            ResourceManager componentResourceManager = new ResourceManager(type);
            // Message boxes raised through the spread use this caption.
            _spread.MessageBoxCaption = componentResourceManager.GetString("DesignerMain");

            if (_ribbonBar.Spread == null)
            {
                _ribbonBar.Attach(_spread, true);
            }
            else
            {
                _ribbonBar.GenerateDefaultItems();
                _ribbonBar.RefreshState(true);
            }

            this.CreateCustomRibbonItems(componentResourceManager);

            if (!_isStandAlone)
            {
                RibbonApplicationMenu applicationMenu = _ribbonBar.ApplicationMenu;
                // The Apply item's presence marks the application menu as already extended.
                if (applicationMenu.LeftPaneItems[ApplyCommand] == null)
                {
                    int itemW = (int)Math.Round(FarPoint.Win.DPISupporting.DPIUtils.ScaleFactor * 32, MidpointRounding.AwayFromZero);

                    //1 Create RibbonSplitButton and SubMenus
                    RibbonSplitButton spbApply = new RibbonSplitButton();
                    spbApply.Name = ApplyCommand;
                    // Option levels: Low applies all changes, Medium data only, High format only,
                    // as passed to ApplyChanges.
                    spbApply.CommandParameter = OptionLevel.Low;
                    spbApply.Text = componentResourceManager.GetString("ApplicationMenu.LeftPaneItems.Apply.Text");

                    RibbonLabel rbl = new RibbonLabel();
                    RibbonButton btn1 = new RibbonButton();
                    btn1.Name = "ApplyAllChanges";
                    btn1.CommandName = ApplyCommand;
                    btn1.CommandParameter = OptionLevel.Low;
                    RibbonButton btn2 = new RibbonButton();
                    btn2.Name = "ApplyDataOnly";
                    btn2.CommandName = ApplyCommand;
                    btn2.CommandParameter = OptionLevel.Medium;
                    RibbonButton btn3 = new RibbonButton();
                    btn3.Name = "ApplyFormatOnly";
                    btn3.CommandName = ApplyCommand;
                    btn3.CommandParameter = OptionLevel.High;
                    rbl.Text = componentResourceManager.GetString("ApplicationMenu.ApplyChangeTitle.Text");
                    btn1.Text = componentResourceManager.GetString("ApplicationMenu.ApplyAllChanges.Text");
                    btn2.Text = componentResourceManager.GetString("ApplicationMenu.ApplyDataOnly.Text");
                    btn3.Text = componentResourceManager.GetString("ApplicationMenu.ApplyFormatOnly.Text");
                    spbApply.IconSet.Add(CreateIcon(type.Assembly, ImageResourcePrefix + "ApplicationMenu.Apply.ico", itemW));
                    btn1.IconSet.Add(CreateIcon(type.Assembly, ImageResourcePrefix + "ApplicationMenu.ApplyAllChanges.ico", itemW));
                    btn2.IconSet.Add(CreateIcon(type.Assembly, ImageResourcePrefix + "ApplicationMenu.ApplyDataOnly.ico", itemW));
                    btn3.IconSet.Add(CreateIcon(type.Assembly, ImageResourcePrefix + "ApplicationMenu.ApplyFormatOnly.ico", itemW));
                    spbApply.Items.Add(rbl);
                    spbApply.Items.Add(new RibbonSeparator());
                    spbApply.Items.Add(btn1);
                    spbApply.Items.Add(btn2);
                    spbApply.Items.Add(btn3);
                    applicationMenu.LeftPaneItems.Insert(0, spbApply);

                    //2
                    RibbonButton btnApplyExit = new RibbonButton();
                    btnApplyExit.Name = ApplyExitCommand;
                    btnApplyExit.IconSet.Add(CreateIcon(type.Assembly, ImageResourcePrefix + "ApplicationMenu.ApplyExit.ico", itemW));
                    btnApplyExit.Text = componentResourceManager.GetString("ApplicationMenu.LeftPaneItems.ApplyExit.Text");
                    applicationMenu.LeftPaneItems.Insert(1, btnApplyExit);

                    //3
                    RibbonButton btnRevert = new RibbonButton();
                    btnRevert.Name = RevertCommand;
                    btnRevert.IconSet.Add(CreateIcon(type.Assembly, ImageResourcePrefix + "ApplicationMenu.Revert.ico", itemW));
                    btnRevert.Text = componentResourceManager.GetString("ApplicationMenu.LeftPaneItems.Revert.Text");
                    applicationMenu.LeftPaneItems.Insert(2, btnRevert);

                    applicationMenu.LeftPaneItems.Insert(3, new RibbonSeparator());

                    // Apply, Apply and Exit and Revert start disabled; SetDirty enables them when
                    // the designer becomes dirty.
                    for (int i = 0; i < 3; i++)
                    {
                        applicationMenu.LeftPaneItems[i].Enabled = false; //disable the isDirty property at first
                    }
                }
            }

            //Help button
            RibbonButton helpButton = new RibbonButton();
            // Help button on the configuration toolbar, 16 pixels scaled by DPI;
            // OnCommandExecuting handles the Help command by showing the designer guide.
            int width = (int)Math.Round(FarPoint.Win.DPISupporting.DPIUtils.ScaleFactor * 16, MidpointRounding.AwayFromZero);
            var icon = Icon.FromImage(new Size(width, width), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(typeof(Designer).Assembly, ImageResourcePrefix + "Help.ico", width).ToBitmap());

            helpButton.IconSet.Add(icon);
            helpButton.Name = HelpCommand;
            helpButton.ToolTip = componentResourceManager.GetString("Help.ToolTip");
            _ribbonBar.ConfigToolBarHolder.Items.Add(helpButton);
        }

        /// <summary>
        /// Adds a Calculation Engine group to the Formulas tab with two checkboxes named after the
        /// DynamicArray and ReserveFormulaWhiteSpaces commands.
        /// </summary>
        private void CreateCalculationEngineGroup(ResourceManager resource)
        {
            RibbonTab formulasTab = _ribbonBar.Tabs["Formulas"];
            RibbonGroup calcEngineGrp = new RibbonGroup();
            calcEngineGrp.Name = "CalculationEngine";
            calcEngineGrp.Text = resource.GetString("Formulas.CalculationEngine.Text");

            RibbonCheckBox dynamicArray = new RibbonCheckBox();
            dynamicArray.Name = DynamicArrayCommand;
            dynamicArray.Text = resource.GetString("Formulas.CalculationEngine.DynamicArray.Text");
            dynamicArray.ToolTip = resource.GetString("Formulas.CalculationEngine.DynamicArray.ToolTip");
            dynamicArray.KeyTip = resource.GetString("Formulas.CalculationEngine.DynamicArray.KeyTip");

            RibbonCheckBox reserveFormulaWhiteSpaces = new RibbonCheckBox();
            reserveFormulaWhiteSpaces.Name = ReserveFormulaWhiteSpacesCommand;
            reserveFormulaWhiteSpaces.Text = resource.GetString("Formulas.CalculationEngine.ReserveFormulaWhiteSpaces.Text");
            reserveFormulaWhiteSpaces.ToolTip = resource.GetString("Formulas.CalculationEngine.ReserveFormulaWhiteSpaces.ToolTip");
            reserveFormulaWhiteSpaces.KeyTip = resource.GetString("Formulas.CalculationEngine.ReserveFormulaWhiteSpaces.KeyTip");

            calcEngineGrp.Add(dynamicArray);
            calcEngineGrp.Add(reserveFormulaWhiteSpaces);
            formulasTab.Groups.Add(calcEngineGrp);
        }

        /// <summary>
        /// Sets or clears calculation feature bits on the workbook set's engine from the checked
        /// state of the matching checkbox, then marks the designer dirty. Example for dynamic
        /// arrays: checked ORs in DynamicArrayEnabled and DynamicArraySpillEnabled, unchecked
        /// removes both.
        /// </summary>
        private void ToggleCalcFeature(bool value = true)
        {
            RibbonGroup grp = _ribbonBar.Tabs["Formulas"].Groups["CalculationEngine"];
            RibbonCheckBox ctrl = (RibbonCheckBox)grp.Items[value ? DynamicArrayCommand : ReserveFormulaWhiteSpacesCommand];

            // if value is true, will reset DynamicArrayEnabled = true
            var flag = value ? GrapeCity.Spreadsheet.CalcFeatures.DynamicArrayEnabled | GrapeCity.Spreadsheet.CalcFeatures.DynamicArraySpillEnabled : ~GrapeCity.Spreadsheet.CalcFeatures.DynamicArraySpillEnabled;
            var engine = _spread.AsWorkbook().WorkbookSet.CalculationEngine;
            // Update book's calculation engine.
            engine.CalcFeatures = ctrl.Checked ? engine.CalcFeatures | flag : engine.CalcFeatures & ~flag;

            SetDirty(true);
        }

        /// <summary>
        /// Adds a Designer group to the Settings tab with a Preferences menu of toggles, one per
        /// preference key; OnCommandExecuting receives each toggle's command with the new state as
        /// parameter.
        /// </summary>
        private void CreateDesignerSettingsGroup(ResourceManager resource)
        {
            float dpiScaleFactor = FarPoint.Win.DPISupporting.DPIUtils.ScaleFactor;
            int itemW = (int)Math.Round(dpiScaleFactor * 32, MidpointRounding.AwayFromZero);
            int iconSizeSmallWidth = (int)Math.Round(dpiScaleFactor * 16, MidpointRounding.AwayFromZero);

            var icon = Icon.FromImage(new Size(itemW, itemW), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(typeof(Designer).Assembly, ImageResourcePrefix + "Settings.ico", itemW).ToBitmap());

            RibbonGroup grpDesigner = new RibbonGroup();
            grpDesigner.IconSet.Add(icon);
            grpDesigner.Name = "Designer";
            grpDesigner.Text = resource.GetString("Settings.Designer.Text");

            RibbonMenu preferences = new RibbonMenu();
            preferences.Name = "Preferences";
            preferences.IconSet.Add(icon);
            preferences.Text = resource.GetString("Settings.Designer.Preferences.Text");
            preferences.ToolTip = resource.GetString("Settings.Designer.Preferences.ToolTip");
            preferences.KeyTip = "P";

            string[] Settings_Designer_Preferences_Menus = new string[] {
                Preferences_AllowDragFill,
                Preferences_SplitBars,
                Preferences_PropertyGrid,
                Preferences_ConditionalFormat,
                Preferences_Sheets
            };
            for (int i = 0; i < Settings_Designer_Preferences_Menus.Length; i++)
            {
                RibbonToggleButton toggle = new RibbonToggleButton();
                var name = Settings_Designer_Preferences_Menus[i];
                toggle.Name = name;
                toggle.Text = resource.GetString(name);
                preferences.Items.Add(toggle);

                toggle.CommandName = name;

                // Show it in designer only due to causing the side effect of standalone UI
                if (name == Preferences_SplitBars)
                    toggle.Visible = !_isStandAlone;
            }

            grpDesigner.Add(preferences);

            var settingTabs = _ribbonBar.Tabs["Settings"];
            settingTabs.Groups.Add(grpDesigner);
        }

        /// <summary>
        ///  Sets the state of the dirty flag.
        /// </summary>
        /// <param name="dirtyFlag">The dirty flag</param>
        /// <remarks>Resets the dirty flag to the specified state. </remarks>
        public void SetDirty(bool dirtyFlag)
        {
            // Updates the dirty flag; the apply and revert items change only when the flag flips,
            // while Apply Format Only is re-evaluated on every call that leaves the designer
            // dirty. Returns early before the spread exists.
            if (_spread == null)
            {
                return;
            }

            // Set the dirty flag.
            if (_isDirty != dirtyFlag)
            {
                _isDirty = dirtyFlag;

                // Standalone designers have no apply items to toggle.
                if (!_isStandAlone)
                {
                    // Enable or disable tool bar controls.
                    RibbonApplicationMenu applicationMenu = _ribbonBar.ApplicationMenu;

                    RibbonItem item1 = applicationMenu.LeftPaneItems[ApplyCommand];
                    RibbonItem item2 = applicationMenu.LeftPaneItems[ApplyExitCommand];
                    RibbonItem item3 = applicationMenu.LeftPaneItems[RevertCommand];

                    item1.Enabled = dirtyFlag;
                    item2.Enabled = dirtyFlag;
                    item3.Enabled = dirtyFlag;
                }
            }

            // Set enable and disable to apply data button
            if (_isDirty && !_isStandAlone)
            {
                FpSpread spread = _sourceSpread;
                RibbonApplicationMenu applicationMenu = _ribbonBar.ApplicationMenu;
                RibbonItem applyMenu = applicationMenu.LeftPaneItems[ApplyCommand];
                RibbonItem applyDataMenu = ((RibbonDropDownBase)applyMenu).Items["ApplyFormatOnly"];
                // Format-only apply is offered only when CanApplyFormatOnly finds compatible
                // grouping in both spreads.
                applyDataMenu.Enabled = CanApplyFormatOnly();
            }
        }

        /// <summary>
        /// Builds a square ribbon icon of the given pixel size from an embedded icon resource.
        /// </summary>
        private Icon CreateIcon(Assembly assembly, string resourcePathName, int iconSizeSpan)
        {
            return Icon.FromImage(new Size(iconSizeSpan, iconSizeSpan), System.Drawing.Color.Empty,
                 FarPoint.Win.DPISupporting.DPIUtils.GetIcon(assembly, resourcePathName, iconSizeSpan).ToBitmap());
        }

        /// <summary>
        /// Adds Manage Style and Alternating Row buttons to the Appearance group only when the
        /// Style legacy bit is set; each gets a large and a small icon, 32 and 16 pixels scaled by
        /// DPI.
        /// </summary>
        private void CreateAppearanceItems(ResourceManager resource)
        {
            bool classicBehavior = (_spread.LegacyBehaviors & LegacyBehaviors.Style) == 0;
            // Style Settings are unavailable if using Classic behavior
            if (!classicBehavior)
            {
                RibbonTab tabSettings = _ribbonBar.Tabs["Settings"];
                RibbonGroup grpAppearance = tabSettings.Groups["Appearance"];

                //3
                RibbonButton btnStyleManagement = new RibbonButton();
                btnStyleManagement.Name = "ManageStyle";
                btnStyleManagement.CommandName = "StyleSettings";
                btnStyleManagement.Text = resource.GetString("Settings.Appearance.ManageStyle.Text");
                btnStyleManagement.KeyTip = resource.GetString("Settings.Appearance.ManageStyle.KeyTip");
                btnStyleManagement.ToolTip = resource.GetString("Settings.Appearance.ManageStyle.ToolTip");

                Type type = typeof(Designer);
                int width24D = (int)Math.Round(FarPoint.Win.DPISupporting.DPIUtils.ScaleFactor * 32, MidpointRounding.AwayFromZero);
                int width12D = (int)Math.Round(FarPoint.Win.DPISupporting.DPIUtils.ScaleFactor * 16, MidpointRounding.AwayFromZero);

                var icon = Icon.FromImage(new Size(width24D, width24D), System.Drawing.Color.Empty,
                     FarPoint.Win.DPISupporting.DPIUtils.GetIcon(type.Assembly, "FarPoint.Win.Spread.Design.Resources.Images.ManageStyle.ico", width24D).ToBitmap());
                btnStyleManagement.IconSet.Add(icon);
                icon = Icon.FromImage(new Size(width12D, width12D), System.Drawing.Color.Empty,
                     FarPoint.Win.DPISupporting.DPIUtils.GetIcon(type.Assembly, "FarPoint.Win.Spread.Design.Resources.Images.ManageStyle.ico", width12D).ToBitmap());
                btnStyleManagement.IconSet.Add(icon);

                grpAppearance.Add(btnStyleManagement);

                //4
                RibbonButton btnAlternatingRow = new RibbonButton();
                btnAlternatingRow.Name = "AlternatingRow";
                btnAlternatingRow.CommandName = "AlternatingRowSettings";
                btnAlternatingRow.Text = resource.GetString("Settings.Appearance.AlternatingRow.Text");
                btnAlternatingRow.KeyTip = resource.GetString("Settings.Appearance.AlternatingRow.KeyTip");
                btnAlternatingRow.ToolTip = resource.GetString("Settings.Appearance.AlternatingRow.ToolTip");

                icon = Icon.FromImage(new Size(width24D, width24D), System.Drawing.Color.Empty,
                     FarPoint.Win.DPISupporting.DPIUtils.GetIcon(type.Assembly, "FarPoint.Win.Spread.Design.Resources.Images.AlternatingRow.ico", width24D).ToBitmap());
                btnAlternatingRow.IconSet.Add(icon);
                icon = Icon.FromImage(new Size(width12D, width12D), System.Drawing.Color.Empty,
                     FarPoint.Win.DPISupporting.DPIUtils.GetIcon(type.Assembly, "FarPoint.Win.Spread.Design.Resources.Images.AlternatingRow.ico", width12D).ToBitmap());
                btnAlternatingRow.IconSet.Add(icon);

                grpAppearance.Add(btnAlternatingRow);
            }
        }

        /// <summary>
        /// Puts a Cell Validators entry first in the Data Validation split button; it runs the
        /// DataValidation command with parameter CellValidators and is enabled or disabled each
        /// time the drop-down opens.
        /// </summary>
        private void CreateCellValidatorsItem(ResourceManager resource)
        {
            // Add additional tools to CellValidator
            RibbonTab tabData = _ribbonBar.Tabs["Data"];
            RibbonSplitButton sbtnDataValidation = (RibbonSplitButton)tabData.Groups["DataTools"].Items["DataValidation"];
            // Override click event to disable it 
            sbtnDataValidation.DropDown += OnDataValidationDropDown;

            RibbonButton btnDataCellValidators = new RibbonButton();
            btnDataCellValidators.Name = "CellValidators";
            btnDataCellValidators.Text = resource.GetString("DataTools.DataValidation.CellValidators.Text");
            btnDataCellValidators.CommandName = "DataValidation";
            btnDataCellValidators.CommandParameter = "CellValidators";

            Type type = typeof(Designer);
            int width = (int)Math.Round(FarPoint.Win.DPISupporting.DPIUtils.ScaleFactor * 16, MidpointRounding.AwayFromZero);
            btnDataCellValidators.IconSet.Add(CreateIcon(type.Assembly, ImageResourcePrefix + "CellValidators.ico", width));
            sbtnDataValidation.Items.Insert(0, btnDataCellValidators);
        }

        /// <summary>
        /// Gets the active worksheet of the designer's workbook.
        /// </summary>
        private GrapeCity.Spreadsheet.Worksheet ActiveWorksheet { get { return ((GrapeCity.Spreadsheet.Workbook)_spread.AsWorkbook()).ActiveSheet; } }

        /// <summary>
        /// True when the enhanced engine reports selected drawing objects or any windowless object
        /// is active on a worksheet.
        /// </summary>
        private bool IsShapeSelected
        {
            get
            {
                var sheetObj = ActiveWorksheet;
                if (sheetObj != null)
                {
                    // In improved shape engine
                    if (_spread.Features.EnhancedShapeEngine)
                    {
                        var ws = sheetObj;
                        if (ws.IsDrawingObjectAvailable() && ws.Drawing.SelectedDrawingObjectCount > 0)
                        {
                            return true;
                        }
                    }

                    return _spread.ActiveWindowlessObject != null;
                }

                return false;
            }
        }

        /// <summary>
        /// Disables Cell Validators while any shape is selected, checked on every drop-down.
        /// </summary>
        private void OnDataValidationDropDown(object sender, EventArgs e)
        {
            // Disabled this command under the shapes are selected
            RibbonSplitButton sp = (RibbonSplitButton)sender;
            sp.Items["CellValidators"].Enabled = !IsShapeSelected;
        }

        /// <summary>
        /// Returns the Preferences menu, or null without a Settings tab; once the tab exists the
        /// Designer group is assumed present.
        /// </summary>
        private RibbonMenu GetPreferencesMenu()
        {
            RibbonTab settingsTab = _ribbonBar.Tabs["Settings"];
            if (settingsTab == null)
            {
                return null;
            }
            return settingsTab.Groups["Designer"].Items["Preferences"] as RibbonMenu;
        }

        /// <summary>
        /// Casts the named item to a toggle and sets its pressed state; returns it so the caller
        /// can adjust more properties.
        /// </summary>
        private RibbonToggleButton SetToggleState(RibbonMenu menu, string name, bool isPressed)
        {
            RibbonToggleButton toggle = (RibbonToggleButton)menu.Items[name];
            toggle.Pressed = isPressed;
            return toggle;
        }

        /// <summary>
        /// Title is the workbook name followed by the resource title; refreshed after Open, New,
        /// Save, SaveAs and Revert.
        /// </summary>
        private void UpdateFormTitle()
        {
            _form.Text = _spread.AsWorkbook().Name + " - " + _formTitle;
        }

        /// <summary>
        /// Re-reads the selection into the grid and status bar; skipped when the grid is hidden,
        /// there is no sheet or the sheet list is being cleared internally.
        /// </summary>
        private void RefreshPropertyGrid()
        {
            // Invoke when click Invoked
            if (!ShowPropertyGrid || _spread == null || _spread.ActiveSheet == null || _spread.Sheets.ClearInnerListOnly)
            {
                return;
            }

            UpdatePivotFieldsPane();

            // Selected drawing objects of the enhanced engine are not shown in the grid.
            if (HasSelectedDrawingObjects)
            {
                _propertyGrid.SelectedObject = null;
                return;
            }

            UpdateSelectedObjects();

            UpdateSelectionStatus();

            // An explicit Refresh is issued only when the combo box is not on the selection entry
            // or the grid shows a shape.
            if ((_selectComboBox.SelectedIndex != 2) || (_propertyGrid.SelectedObject is PSShape))
                _propertyGrid.Refresh();
        }

        /// <summary>
        /// Intercepts ribbon commands before they run; commands marked Handled are treated as done
        /// here. Designer-only commands (apply, revert, help, preferences, old conditional formats,
        /// calculation checkboxes) are handled fully, and Open records the legacy behaviors for
        /// OnCommandExecuted.
        /// </summary>
        private void OnCommandExecuting(object sender, ExecuteCommandEventArgs e)
        {
            FpSpread objSpread = this._spread;

            switch (e.CommandName)
            {
                case "SaveAs":
                    // SaveAs with a non-empty string parameter is exported to PDF at that path
                    // instead.
                    string strParameter = e.Parameter as string;

                    if (!string.IsNullOrEmpty(strParameter))
                    {
                        e.Handled = true;
                        this.ExportToPdf(e.Parameter as string);
                        return;
                    }
                    break;
                case HelpCommand:
                    e.Handled = true;

                    // Opens the designer guide page, owned by the form that holds the ribbon.
                    common.DisplayHelp(_ribbonBar.FindForm(), null, "Help_Url_Suffix.SpwinDesignerguide");
                    return;
                case ApplyCommand:
                    {
                        e.Handled = true;

                        // Only an all-changes apply clears the dirty flag; data-only and
                        // format-only applies leave it set.
                        bool b_isOK = this.ApplyChanges((OptionLevel)e.Parameter);

                        if (b_isOK)
                        {
                            if (((OptionLevel)e.Parameter) == OptionLevel.Low)
                            {
                                this.SetDirty(false);
                            }

                            return;
                        }
                    }
                    break;
                case ApplyExitCommand:
                    {
                        e.Handled = true;

                        // The form itself is closed in OnCommandExecuted.
                        bool b_isOK = this.ApplyChanges(OptionLevel.Low);

                        if (b_isOK)
                        {
                            this.SetDirty(false);
                            return;
                        }
                    }
                    break;
                case RevertCommand:
                    {
                        // The revert itself, including its confirmation prompt, runs in
                        // OnCommandExecuted.
                        e.Handled = true;
                        return;
                    }
                case ExitCommand:
                    e.Handled = true;

                    return;
                case Preferences_AllowDragFill:
                    e.Handled = true;
                    // The assignment inside the condition stores the preference and tests it in
                    // one step; the spread's flag follows it at once.
                    if (this._allowDragFill = Convert.ToBoolean(e.Parameter))
                    {
                        objSpread.DesignerBehaviors |= DesignerBehaviors.UserResize;
                    }
                    else
                    {
                        objSpread.DesignerBehaviors &= ~DesignerBehaviors.UserResize;
                    }

                    break;
                case Preferences_SplitBars:
                    e.Handled = true;
                    this._saveSplitBars = Convert.ToBoolean(e.Parameter);

                    break;
                case Preferences_PropertyGrid:
                    e.Handled = true;
                    ShowPropertyGrid = Convert.ToBoolean(e.Parameter);

                    break;
                case Preferences_ConditionalFormat:
                    e.Handled = true;
                    this._showAllConditionalFormat = Convert.ToBoolean(e.Parameter);
                    UpdateOldConditionalFormatMenu();
                    break;
                case Preferences_Sheets:
                    e.Handled = true;
                    if (this._showHiddenSheets = Convert.ToBoolean(e.Parameter))
                    {
                        objSpread.DesignerBehaviors |= DesignerBehaviors.ScrollArea;
                    }
                    else
                    {
                        objSpread.DesignerBehaviors &= ~DesignerBehaviors.ScrollArea;
                    }

                    // Refills the combo box only if it does not already hold three entries.
                    InitSelectComboBox();
                    break;
                case "OldCfGreaterThanOrEqualTo":
                case "OldCfLessThan":
                case "OldCfGreaterThan":
                case "OldCfLessThanOrEqualTo":
                case "OldCfEqualTo":
                case "OldCfIsFalse":
                case "OldCfIsEmpty":
                case "OldCfBetween":
                case "OldCfNotEqualTo":
                case "OldCfNotBetween":
                case "OldCfIsTrue":
                    e.Handled = true;
                    ShowOldConditionalFormatDialog(e.CommandName);
                    break;

                case "OldCfClearRules":
                    e.Handled = true;
                    ClearOldConditionalFormats();
                    break;
                case DynamicArrayCommand:
                    e.Handled = true;
                    ToggleCalcFeature(true);
                    break;
                case ReserveFormulaWhiteSpacesCommand:
                    e.Handled = true;
                    ToggleCalcFeature(false);
                    break;
                case "Open":
                case "OpenRecentDocument":
                    // Remembered so OnCommandExecuted can tell whether the opened file flipped the
                    // Style bit.
                    _lastLegacyBehaviors = objSpread.LegacyBehaviors;
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Follows up executed commands. Commands in the first list change nothing the designer
        /// tracks and return at once; others fall through to mark the designer dirty and refresh
        /// the grid unless their case returns.
        /// </summary>
        private void OnCommandExecuted(object sender, ExecuteCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                // no state update
                case HelpCommand:
                case "Copy":
                case "Find":
                case "GoTo":
                case "Sort":
                case ApplyCommand:
                case "About":
                case "Print":
                case "Group":
                case Preferences_ShowStartupScreen:
                case Preferences_AutoLaunch:
                case Preferences_AllowDragFill:
                case Preferences_SplitBars:
                case Preferences_PropertyGrid:
                case Preferences_Sheets:
                case Preferences_ConditionalFormat:
                case DynamicArrayCommand:
                case "PrintPreview":
                case "SpecialCells":
                case "NewCellStyle":
                case "InsertSlicer":
                case "OldCfEqualTo":
                case "OldCfIsFalse":
                case "OldCfIsEmpty":
                case "OldCfBetween":
                case ReserveFormulaWhiteSpacesCommand:
                case "EnhancedSparklineSettings":
                case "SparklineVerticalMinValue":
                case "SparklineVerticalMaxValue":
                case "OldCfGreaterThanOrEqualTo":
                case "PrintPdf":
                case "GoalSeek":
                case "GroupInfoSettings":
                case "InsertFormControl":
                case "SheetSkinSettings":
                case "InsertChartDialog":
                case "SparklineEditData":
                case "SparklineAxisType":
                case "Camera":
                case "InsertFunction":
                case "ReplacePicture":
                case "ConvertToRange":
                case "DataValidation":
                case "ClearRecentDocuments":
                case "ShapeTextPictureFill":
                case "ThicknessLegacyShape":
                case "InsertComment":
                case "TextToColumns":
                case "ForecastSheet":
                case "ManageCfRules":
                case "SheetSettings":
                case "PictureInCell":
                case "NewTableStyle":
                case "OldCfLessThan":
                case "CreateLink":
                case "DefineName":
                case "Properties":
                case "NameManager":
                case "ShowComment":
                case "ColumnWidth":
                case "ResizeTable":
                case "DeleteShape":
                case "CreateTable":
                case "DeleteCells":
                case "BrowseTheme":
                case "FormatCells":
                case "InsertCells":
                case "OldCfIsTrue":
                case "Outline":
                case "Ungroup":
                case "Picture":
                case "NavigateComment":
                case "ShapeEditPoints":
                case "CreateSparkline":
                case "OldCfNotEqualTo":
                case "OldCfNotBetween":
                case "OldCfClearRules":
                case "NewCfRule":
                case "RowHeight":
                case "AddSymbol":
                case "DataTable":
                case "DefaultColumnWidth":
                case "SpreadSkinSettings":
                case "TabStripSettings":
                case "RemoveDuplicates":
                case "ShapePictureFill":
                case "OldCfGreaterThan":
                case "CreateEnhancedSparkline":
                case "DropShadowLegacyShape":
                case "OldCfLessThanOrEqualTo":
                    return;
                case "CfRule":
                    // The listed CfRule variants return without marking dirty; any other parameter
                    // falls through.
                    switch (e.Parameter as string)
                    {
                        case "GreaterThan":
                        case "LessThan":
                        case "Between":
                        case "EqualTo":
                        case "TextThatContains":
                        case "ADateOccurring":
                        case "DuplicateValues":
                        case "Top10Percentage":
                        case "Top10Items":
                        case "Bottom10Items":
                        case "Bottom10Percentage":
                            return;
                    }
                    break;
                case "Zoom":
                    if (ActiveSheetView != null)
                    {
                        _statusZoomLabel.Text = this.ZoomText;
                    }
                    return;
                // After a confirmed revert, the events Revert detached are attached again, undo
                // buttons, status and title refreshed and the flag cleared; a declined revert
                // changes nothing.
                case RevertCommand:
                    if (Revert())
                    {
                        this.UpdateUndoRedoButtons();

                        AttachEvents();

                        UpdateSelectionStatus();

                        UpdateFormTitle();

                        // After reverting them. dirty flag will be reset.
                        SetDirty(false);

                        if (ActiveSheetView != null)
                        {
                            _statusZoomLabel.Text = this.ZoomText;
                        }
                    }
                    return;
                case "InsertShape":
                    // With the enhanced engine, InsertShape returns here without marking dirty or
                    // refreshing the grid.
                    if (_spread.Features.EnhancedShapeEngine)
                    {
                        return;
                    }
                    break;
                case "Open":
                case "OpenRecentDocument":
                    // When the opened file flipped the Style bit, the style-dependent custom items
                    // are added again and the toggles reset.
                    if (((_spread.LegacyBehaviors ^ _lastLegacyBehaviors) & LegacyBehaviors.Style) != 0)
                    {
                        ResourceManager componentResourceManager = new ResourceManager(typeof(Designer));
                        this.CreateCustomRibbonItems(componentResourceManager);
                        UpdatePreferencesMenu();
                    }

                    if (this._showAllConditionalFormat)
                        UpdateOldConditionalFormatMenu();
                    UpdateUndoRedoButtons();
                    // The opened workbook may bring new sheets, so events are attached again;
                    // AttachEvents detaches first and then subscribes to the current sheets.
                    AttachEvents();

                    UpdateSelectionStatus();

                    UpdateFormTitle();
                    break;
                case "New":
                    this.UpdateUndoRedoButtons();

                    AttachEvents();

                    UpdateSelectionStatus();

                    UpdateFormTitle();
                    break;
                case "SaveAs":
                case "Save":
                    UpdateFormTitle();
                    return;
                case ExitCommand:
                case ApplyExitCommand:
                    // Closing goes through OnFormClosing, which prompts only while the flag is
                    // set; a successful Apply and Exit has already cleared it.
                    this._form.Close();
                    return;
            }

            // Set the dirty flag unless we are showing about or exiting
            SetDirty(true);

            //use wrong SelectObject cause NullReference Exception
            RefreshPropertyGrid();
        }

        /// <summary>
        /// Shows spread errors other than out-of-memory in a message box and marks them handled.
        /// </summary>
        private void OnSpreadError(object sender, ErrorEventArgs e)
        {
            if (!(e.Exception is OutOfMemoryException))
            {
                MessageBox.Show(e.ErrorMessage, _spread.MessageBoxCaption, MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The setter stores the flag and collapses the right panel when false; it returns early
        /// when the panel already matches.
        /// </summary>
        private bool ShowPropertyGrid
        {
            set
            {
                _showPropertyGrid = value;
                if (_splitContainer.Panel2Collapsed == !value)
                {
                    return;
                }
                _splitContainer.Panel2Collapsed = !value;
            }
            get { return _showPropertyGrid; }
        }

        /// <summary>
        /// Exports to PDF by switching every visible sheet to PDF output with the given file,
        /// printing all sheets, then restoring in a finally block. The restored values are the
        /// active sheet's previous settings, applied to every visible sheet.
        /// </summary>
        private void ExportToPdf(string strParameter)
        {
            SheetView sheetView = _spread.ActiveSheet;
            var info = sheetView.PrintInfo;
            bool oldPrintToPdf = info.PrintToPdf;
            string oldPdfFileName = info.PdfFileName;
            PdfWriteMode oldPdfWriteMode = info.PdfWriteMode;
            SetPdfPrintInfo(true, strParameter, PdfWriteMode.CurrentPage);
            try
            {
                _spread.PrintSheet(-1, false);
            }
            finally
            {
                SetPdfPrintInfo(oldPrintToPdf, oldPdfFileName, oldPdfWriteMode);
            }
        }

        /// <summary>
        /// Writes the PDF settings into each visible sheet's print info; hidden sheets keep theirs.
        /// </summary>
        private void SetPdfPrintInfo(bool printToPdf, string pdfFileName, PdfWriteMode pdfWriteMode)
        {
            for (int i = 0, sheetCount = _spread.Sheets.Count; i < sheetCount; i++)
            {
                SheetView sheetView = _spread.Sheets[i];
                if (sheetView.Visible)
                {
                    var info = sheetView.PrintInfo;
                    info.PrintToPdf = printToPdf;
                    info.PdfFileName = pdfFileName;
                    info.PdfWriteMode = pdfWriteMode;
                }
            }
        }

        /// <summary>
        /// Applies the designer's workbook to the source spread.
        /// </summary>
        /// <param name="options">All changes, data only or format only.</param>
        /// <returns></returns>
        private bool ApplyChanges(OptionLevel options)
        {
            // Writes the working spread back into the source: a full reload from a serialized copy
            // (all changes), clearing and copying cells in place (classic data-only or
            // format-only), or reopening a saved stream (non-classic). Returns false when the user
            // cancels a prompt or a check fails, true otherwise.
            FpSpread source = this._sourceSpread;
            bool isDesignMode = source.Site != null && source.Site.DesignMode;
            // Classic means the Style legacy bit is clear.
            bool isClassicBehavior = (_spread.LegacyBehaviors & LegacyBehaviors.Style) == 0;

            bool blnAddnew = false;
            ArrayList arrTemp = new ArrayList();
            object[] objModelType = null;
            int x = 0;
            int iActiveSheetIndex = -1;
            int iActiveRow = -1;
            int iActiveColumn = -1;

            // Data-only apply refuses when a sheet found only in the source has a name also used
            // in the working spread. Example: source Sheet1 to Sheet3, working Sheet1 and Sheet3:
            // the third source sheet's name is found, so the apply stops.
            if (options == OptionLevel.Medium)
            {
                // Only allow to add new sheet during apply changes operation
                int oldCount = source.Sheets.Count;
                int newCount = _spread.Sheets.Count;

                if (oldCount > newCount)
                {
                    for (int i = newCount; i <= oldCount - 1; i++)
                    {
                        if (_spread.Sheets.Find(source.Sheets[i].SheetName) != null)
                        {
                            ResourceManager designerResource = common.GetResourceManager();
                            MessageBox.Show(designerResource.GetString("DuplicatedSheetName"), _spread.MessageBoxCaption, MessageBoxButtons.OK);
                            return false;
                        }
                    }
                }

                // blnAddnew is passed to Save on the non-classic path.
                blnAddnew = true;
            }

            GrapeCity.Core.ChunkedMemoryStream ms = new GrapeCity.Core.ChunkedMemoryStream();

            // Pending cell and shape edits are committed before anything is read.
            _spread.StopCellEditing();
            if (this.ActiveWorksheet != null && _spread.Features.EnhancedShapeEngine)
            {
                ActiveWorksheet.Drawing.StopEditingShape();
            }

            // Get Active sheet index before any change occurred
            iActiveSheetIndex = _spread.ActiveSheetIndex;

            FarPoint.Win.Spread.Model.ISheetDataModel[] oldSourceModelData = null;
            FarPoint.Win.Spread.Model.ISheetDataModel[] oldModelData = null;
            System.Collections.Hashtable groupDataList = null;

            try
            {
                _spread.SuspendLayout();

                // Non-classic format-only: both spreads' data models are snapshotted, cloned where
                // possible, and the working data is blanked so only formatting is saved; both
                // snapshots are restored after the source reloads.
                if (options == OptionLevel.High)
                {
                    if (!isClassicBehavior)
                    {
                        if ((source.Sheets != null) && (source.Sheets.Count > 0))
                        {
                            oldSourceModelData = new ISheetDataModel[source.Sheets.Count];
                            for (x = 0; x <= source.Sheets.Count - 1; x++)
                            {
                                oldSourceModelData[x] = source.Sheets[x].Models.Data;
                                if (oldSourceModelData[x] is DefaultSheetDataModel || oldSourceModelData[x] is GroupDataModel)
                                {
                                    oldSourceModelData[x] = CloneDataModel((BaseSheetDataModel)oldSourceModelData[x]);
                                }
                            }
                        }
                        if ((_spread.Sheets != null) && (_spread.Sheets.Count > 0))
                        {
                            oldModelData = new ISheetDataModel[_spread.Sheets.Count];

                            for (x = 0; x <= _spread.Sheets.Count - 1; x++)
                            {
                                oldModelData[x] = _spread.Sheets[x].Models.Data;
                                if (oldModelData[x] is DefaultSheetDataModel || oldModelData[x] is GroupDataModel)
                                {
                                    oldModelData[x] = CloneDataModel((BaseSheetDataModel)oldModelData[x]);
                                }
                                // A fresh model of the same size keeps the dimensions while
                                // dropping the values.
                                _spread.Sheets[x].Models.Data = new DefaultSheetDataModel(_spread.Sheets[x].RowCount, _spread.Sheets[x].ColumnCount);
                            }
                        }
                    }
                }
                else
                {
                    // Other levels in design mode: grouped sheets are saved through their
                    // underlying model, while the group models wait in groupDataList for the
                    // finally block.
                    if (isDesignMode)
                    {
                        //handle grouping Models while apply current sheet to source
                        for (x = 0; x <= _spread.Sheets.Count - 1; x++)
                        {
                            if (_spread.Sheets[x].Models.Data is IGroupSupport)
                            {
                                if (groupDataList == null)
                                {
                                    groupDataList = new System.Collections.Hashtable();
                                }

                                // Push the group data models
                                groupDataList.Add(x, _spread.Sheets[x].Models.Data);

                                ISheetDataModel targetModel = ((IGroupSupport)_spread.Sheets[x].Models.Data).TargetModel;

                                // Use his target model to save
                                _spread.Sheets[x].Models.Data = targetModel;
                            }
                        }

                        // Ask user to confirm, if group models is found
                        if (groupDataList != null)
                        {
                            ResourceManager designerResource = common.GetResourceManager();
                            DialogResult dResult = MessageBox.Show(
                                designerResource.GetString("GroupWarning"),
                                _spread.MessageBoxCaption,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning);

                            // Cancelling returns false; the finally block still restores the group
                            // models and resumes layout.
                            if (dResult == DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }
                }

                Cursor.Current = Cursors.WaitCursor;

                // check autoGenerateColumns is equal binding
                if (this.CheckAutoGenerateColumns())
                {
                    // A Cancel answer in either check aborts the apply.
                    return false;
                }

                // check dataAutoCellTypes is equal cellType
                if (this.CheckDataAutoCellTypes())
                {
                    return false;
                }

                // DataSets already bound in the source are reused when their DataSetName matches,
                // so the source keeps its own instance; arrTemp ends up with one data source per
                // working sheet, in order.
                ArrayList sourceDataSets = new ArrayList();
                if (isDesignMode)
                {
                    for (x = 0; x <= source.Sheets.Count - 1; x++)
                    {
                        if (source.Sheets[x].DataSource != null)
                        {
                            if (source.Sheets[x].DataSource is DataSet)
                            {
                                sourceDataSets.Add(source.Sheets[x].DataSource);
                            }
                        }
                    }
                }

                for (x = 0; x <= _spread.Sheets.Count - 1; x++)
                {
                    bool isAdded = false;
                    if (_spread.Sheets[x].DataSource != null)
                    {
                        if (_spread.Sheets[x].DataSource is DataSet)
                        {
                            foreach (object ds in sourceDataSets)
                            {
                                if (ds is DataSet && ((DataSet)ds).DataSetName == ((DataSet)_spread.Sheets[x].DataSource).DataSetName)
                                {
                                    arrTemp.Add(ds);
                                    isAdded = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (!isAdded)
                    {
                        arrTemp.Add(_spread.Sheets[x].DataSource);
                    }
                }


                // SerializeModels is captured before the source reloads and reapplied per sheet
                // afterwards.
                objModelType = new object[_spread.Sheets.Count];

                for (x = 0; x <= _spread.Sheets.Count - 1; x++)
                {
                    objModelType[x] = _spread.Sheets[x].SerializeModels;
                }

                if (isDesignMode)
                {
                    // Trailing source sheets beyond the working count are removed from the end so
                    // the remaining indices stay valid.
                    int destCount = source.Sheets.Count;
                    int currentCount = _spread.Sheets.Count;

                    if (currentCount < destCount)
                    {
                        // Remove more sheets view
                        for (x = destCount - 1; x >= currentCount; x--)
                        {
                            source.Sheets.RemoveAt(x);
                        }
                    }
                }

                // Ribbon forms are told an apply is starting; the matching applied event is sent
                // near the end.
                if (_form is IRibbonForm ribbonForm)
                {
                    // Support Excel.Io addon refresh this workbook to be sync.
                    ribbonForm.OnExecuteCommand(this,
                        new ExecuteCommandEventArgs("SpreadDesigner_Applying", null));
                }

                if (!_isStandAlone)
                {
                    // Feature settings go to the source first, with a UI notification when the
                    // Style bit flips.
                    CopySpreadSettings(_spread, source, true);
                }

                if (isClassicBehavior)
                {
                    // Save designer workbook
                    if (options == OptionLevel.Low)
                    {
                        // All changes in classic mode: the working spread is saved as XLSX into
                        // memory and reopened into the source without recalculation in the default
                        // case below.
                        _spread.SaveExcel(ms, ExcelSaveFlags.SaveAsXLSX | ExcelSaveFlags.UseOOXMLSchema);
                        ms.Seek(0, SeekOrigin.Begin);
                    }

                    switch (options)
                    {
                        // Data only: each shared sheet has its user data cleared and the
                        // overlapping block copied. Example: working 100 x 20, source 50 x 30: all
                        // 50 x 30 source cells are cleared and 50 x 20 copied.
                        case OptionLevel.Medium: // Data only
                            var newBook = _spread.AsWorkbook();
                            var newWorksheets = newBook.Worksheets;
                            var newWorksheetsCount = newWorksheets.Count;
                            for (var i = 0; i < Math.Min(newWorksheetsCount, source.Sheets.Count); i++)
                            {
                                var newWorksheet = (GrapeCity.Spreadsheet.Worksheet)newWorksheets[i];
                                var worksheet = (GrapeCity.Spreadsheet.Worksheet)source.AsWorkbook().Worksheets[i];
                                int rowCount = Math.Min(newWorksheet.RowCount, worksheet.RowCount),
                                    colCount = Math.Min(newWorksheet.ColumnCount, worksheet.ColumnCount);
                                worksheet.Clear(0, 0, worksheet.RowCount, worksheet.ColumnCount, GrapeCity.Spreadsheet.ManipulationOptions.UserData);

                                if (rowCount != 0 && colCount != 0)
                                {
                                    newWorksheet.Copy(0, 0, 0, 0, rowCount, colCount, GrapeCity.Spreadsheet.ManipulationOptions.UserData, worksheet);
                                }
                            }
                            break;
                        // Format only: formats are cleared and copied over the overlapping block
                        // the same way, and background images and grid lines follow per sheet and
                        // for the spread.
                        case OptionLevel.High: // Format only
                            newBook = _spread.AsWorkbook();
                            newWorksheets = newBook.Worksheets;
                            newWorksheetsCount = newWorksheets.Count;
                            for (var i = 0; i < Math.Min(newWorksheetsCount, source.Sheets.Count); i++)
                            {
                                var newWorksheet = (GrapeCity.Spreadsheet.Worksheet)newWorksheets[i];
                                var worksheet = (GrapeCity.Spreadsheet.Worksheet)source.AsWorkbook().Worksheets[i];
                                int rowCount = Math.Min(newWorksheet.RowCount, worksheet.RowCount),
                                    colCount = Math.Min(newWorksheet.ColumnCount, worksheet.ColumnCount);

                                worksheet.Clear(0, 0, worksheet.RowCount, worksheet.ColumnCount, GrapeCity.Spreadsheet.ManipulationOptions.Format | GrapeCity.Spreadsheet.ManipulationOptions.Copy);

                                if (rowCount != 0 && colCount != 0)
                                {
                                    newWorksheet.Copy(0, 0, 0, 0, rowCount, colCount, GrapeCity.Spreadsheet.ManipulationOptions.Format | GrapeCity.Spreadsheet.ManipulationOptions.Copy, worksheet);
                                }
                                source.Sheets[i].BackgroundImage = _spread.Sheets[i].BackgroundImage;
                                source.Sheets[i].BackgroundImageLayout = _spread.Sheets[i].BackgroundImageLayout;
                                source.Sheets[i].VerticalGridLine = _spread.Sheets[i].VerticalGridLine;
                                source.Sheets[i].HorizontalGridLine = _spread.Sheets[i].HorizontalGridLine;
                            }
                            source.BackgroundImage = _spread.BackgroundImage;
                            source.BackgroundImageLayout = _spread.BackgroundImageLayout;
                            break;
                        default:
                            source.OpenExcel(ms, ExcelOpenFlags.DoNotRecalculateAfterLoad);
                            break;
                    }
                }
                else
                {
                    // Save the current configuration to source spread
                    _spread.Save(ms, blnAddnew);
                    // Non-classic: the native save is opened into the source; for format-only the
                    // data was blanked beforehand.
                    ms.Seek(0, SeekOrigin.Begin);
                    source.Open(ms, false);
                }

                // Sync sheetview source
                if (source.Sheets.Count > arrTemp.Count)
                {
                    // Source sheets beyond the captured list get no data source.
                    int missingCount = source.Sheets.Count - arrTemp.Count;
                    for (x = 1; x <= missingCount; x++)
                    {
                        arrTemp.Add(null);
                    }
                }

                if (source.Sheets.Count > objModelType.Length)
                {
                    // Save setting
                    objModelType = new object[source.Sheets.Count];
                }

                // Rebinds each source sheet: the reloaded row count, minus the add-new row, is put
                // back after the data source is set, and unlocked shapes are locked around the
                // rebinding when add-new is on.
                for (x = 0; x <= source.Sheets.Count - 1; x++)
                {
                    int rowCnt = source.Sheets[x].RowCount;
                    if (source.Sheets[x].DataAllowAddNew)
                        rowCnt -= 1;

                    ArrayList lockedShapes = null;
                    if (source.Sheets[x].DataAllowAddNew)
                    {
                        lockedShapes = LockShapes(source.Sheets[x]);
                    }

                    // Apply setting
                    source.Sheets[x].DataSource = arrTemp[x];
                    source.Sheets[x].RowCount = rowCnt;

                    if (source.Sheets[x].DataAllowAddNew && lockedShapes != null)
                    {
                        UnlockShapes(lockedShapes);
                    }

                    // Desgied model type
                    source.Sheets[x].SerializeModels = Convert.ToBoolean(objModelType[x]);
                }
                // Format-only restore: source sheets get temporary names while their old data
                // models go back in, then regain their names; protection is off around each model
                // swap.
                if (options == OptionLevel.High)
                {
                    // To Recover old Source's setting
                    if ((source.Sheets != null) && (oldSourceModelData != null))
                    {
                        System.Collections.Generic.List<string> sheetNames = new System.Collections.Generic.List<string>();
                        for (x = 0; x <= source.Sheets.Count - 1; x++)
                        {
                            sheetNames.Add(source.Sheets[x].SheetName);
                            source.Sheets[x].SheetName = "_TEMP_SHEETNAME_APPLY_" + x.ToString();
                        }
                        SheetView tempSheetView = null;
                        bool oldProtectFlag = false;

                        // First, add a dummy sheetName for every new added sheets and
                        // do the recovery for the old one,due to
                        // every SourceData Name will be alter while opening Fpx file.
                        for (x = 0; x <= source.Sheets.Count - 1; x++)
                        {
                            if (oldSourceModelData.Length > x)
                            {
                                tempSheetView = source.Sheets[x];
                                oldProtectFlag = tempSheetView.Protect;
                                tempSheetView.Protect = false;
                                tempSheetView.Models.Data = oldSourceModelData[x];
                                tempSheetView.Protect = oldProtectFlag;
                            }
                        }
                        // And recovery the dummy sheet name
                        for (x = 0; x <= source.Sheets.Count - 1; x++)
                        {
                            source.Sheets[x].SheetName = sheetNames[x];
                        }
                    }

                    // To Recover old Current's setting
                    if ((_spread.Sheets != null))
                    {
                        SheetView tempSheetView = null;
                        bool oldProtectFlag = false;
                        if ((oldModelData != null))
                        {
                            // The working spread gets back the data blanked earlier.
                            for (x = 0; x <= _spread.Sheets.Count - 1; x++)
                            {
                                tempSheetView = _spread.Sheets[x];
                                oldProtectFlag = tempSheetView.Protect;
                                tempSheetView.Protect = false;
                                tempSheetView.Models.Data = oldModelData[x];
                                tempSheetView.Protect = oldProtectFlag;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit from the try block, early returns included: group models go
                // back and layout resumes.
                if (groupDataList != null)
                {
                    for (x = 0; x <= _spread.Sheets.Count - 1; x++)
                    {
                        if (groupDataList[x] != null)
                        {
                            _spread.Sheets[x].Models.Data = (ISheetDataModel)groupDataList[x];
                        }
                    }
                }

                _spread.ResumeLayout();
            }

            // iActiveRow and iActiveColumn are still -1 here, so after its selection is cleared
            // the source's active cell becomes (0, 0).
            if (source.ActiveSheet != null)
            {
                source.ActiveSheet.ClearSelection();
                if (iActiveColumn == -1)
                {
                    iActiveColumn = 0;
                }
                if (iActiveRow == -1)
                {
                    iActiveRow = 0;
                }
                source.ActiveSheet.ActiveColumnIndex = iActiveColumn;
                source.ActiveSheet.ActiveRowIndex = iActiveRow;
                // Unless split bars are kept, the source's split viewports are removed.
                if (!this._isStandAlone && !this._saveSplitBars)
                {
                    source.RemoveViewport(-1, -1);
                }
            }
            ms.Close();

            // Only an all-changes apply restores the chart menus, matching the full reload above.
            if (options == OptionLevel.Low)
            {
                RestoreChartContextMenus();
            }

            if (_form is IRibbonForm ribbonForm2)
            {
                // Support Excel.Io addon refresh this workbook to be sync.
                ribbonForm2.OnExecuteCommand(this,
                    new ExecuteCommandEventArgs("SpreadDesigner_Applied", null));
            }
            Cursor.Current = Cursors.Default;

            // Restore the initial active sheet index
            _spread.ActiveSheetIndex = iActiveSheetIndex;
            // Both spreads return to the sheet that was active when the apply began.
            source.ActiveSheetIndex = iActiveSheetIndex;

            // Tells the design-time change service that the spread and each sheet changed, so the
            // host picks up the new state.
            if (source.Site != null && source.Sheets.Count > 0)
            {
                IComponentChangeService changeService = (IComponentChangeService)source.Site.GetService(typeof(IComponentChangeService));
                if (changeService != null)
                {
                    changeService.OnComponentChanged(source, null, null, null);
                    for (int sheetCount = 0; sheetCount <= source.Sheets.Count - 1; sheetCount++)
                    {
                        changeService.OnComponentChanged(source.Sheets[sheetCount], null, null, null);
                    }
                }
            }
            // Header resizing in the sheet corner is switched off on every worksheet of the
            // source.
            if (source.Sheets.Count > 0)
            {
                for (int i = 0; i <= source.Sheets.Count - 1; i++)
                {
                    if (source.Sheets[i].AsWorksheet() != null)
                    {
                        source.Sheets[i].SheetCorner.Rows[-1].Resizable = false;
                        source.Sheets[i].SheetCorner.Columns[-1].Resizable = false;
                    }
                }
            }
            return true;
        }

        //Only Lock the object before apply to sheet in ReadOnly Sheetview and recover Lock property after Apply.
        private ArrayList LockShapes(SheetView sheet)
        {
            // Locks each unlocked shape and returns only those it changed, so UnlockShapes undoes
            // exactly this step; null when the sheet has no shapes. Each contained object is cast
            // to PSShape.
            if (sheet.DrawingContainer != null && sheet.DrawingContainer.Count > 0)
            {
                ArrayList oldPsShapeLockObjs = new ArrayList();
                int i = 0;
                for (i = 0; i <= sheet.DrawingContainer.Count - 1; i++)
                {
                    var psShape = (PSShape)sheet.DrawingContainer.ContainedObjects[i];
                    if (psShape != null && !psShape.Locked)
                    {
                        psShape.Locked = true;
                        oldPsShapeLockObjs.Add(psShape);
                    }
                }
                return oldPsShapeLockObjs;
            }
            return null;
        }


        /// <summary>
        /// Format-only apply is allowed only when each sheet pair at the same index agrees on
        /// grouping and grouped sheets keep their dimensions. Example: both sheet 0 grouped, with
        /// 20 rows in the source and 25 in the working spread, gives false.
        /// </summary>
        private bool CanApplyFormatOnly()
        {
            FpSpread source = this._sourceSpread;
            if ( (source.Sheets != null) && (_spread.Sheets != null))
            {
                for (int i = Math.Min(source.Sheets.Count, _spread.Sheets.Count), count = 0; count < i; count++)
                {
                    if ( (source.Sheets[count].Models.Data is GroupDataModel) ^ (_spread.Sheets[count].Models.Data is GroupDataModel))
                    {
                        //if the group flag doesn't change we will ignore it.
                        return false;
                    }

                    if ( (source.Sheets[count].Models.Data is GroupDataModel))
                    {
                        if ( (source.Sheets[count].RowCount != _spread.Sheets[count].RowCount) || (source.Sheets[count].ColumnCount != _spread.Sheets[count].ColumnCount))
                        {
                            // If spread's rowcount is being change , the group large than apply sheet will case toggle error.
                            return false;
                        }
                    }

                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Unlocks the shapes LockShapes locked.
        /// </summary>
        private void UnlockShapes(ArrayList psShapeLockObjs)
        {
            int i = 0;
            for (i = 0; i <= psShapeLockObjs.Count - 1; i++)
            {
                var psShape = (PSShape)psShapeLockObjs[i];
                if (psShape != null && psShape.Locked)
                {
                    psShape.Locked = false;
                }
            }
        }

        /// <summary>
        /// Check Spread autogenerateColumns is equal binding
        /// </summary>
        private bool CheckAutoGenerateColumns()
        {
            // For each bound sheet that auto-generates columns, compares bound columns with the
            // data table's columns; at the first mismatch per sheet the user decides. Yes freezes
            // the current bindings, No moves on, Cancel returns true to abort the apply.
            DialogResult dResult = DialogResult.None;
            SheetView sheet = null;
            System.Data.DataTable dtTable = null;

            int i = 0;
            for (i = 0; i <= _spread.Sheets.Count - 1; i++)
            {
                sheet = _spread.Sheets[i];
                if (sheet.DataSource != null && sheet.AutoGenerateColumns)
                {
                    // The table is read through the sheet's data model, cast to
                    // DefaultSheetDataModel.
                    dtTable = ((DefaultSheetDataModel)sheet.Models.Data).GetDataTable();

                    if (dtTable != null && sheet.Models.Data is IDataSourceSupport)
                    {
                        int j = 0;

                        IDataSourceSupport backStyleBindingSource = (IDataSourceSupport)sheet.Models.Data;
                        for (j = 0; j <= dtTable.Columns.Count - 1; j++)
                        {
                            //Prompt user about unsaved data that might go away.
                            if (
                                !backStyleBindingSource.IsColumnBound(j) || (dtTable.Columns[j].ColumnName != backStyleBindingSource.GetDataColumnName(j))
                            )
                            {
                                ResourceManager designerResource = common.GetResourceManager();

                                dResult = MessageBox.Show(
                                    designerResource.GetString("AutoGenColumnsPrompt1") + i.ToString() + common.LanguageResources.GetString("AutoGenColumnsPrompt2"),
                                    _spread.MessageBoxCaption,
                                    MessageBoxButtons.YesNoCancel
                                );
                                if (dResult == DialogResult.Yes)
                                {
                                    // set autogenrateclolumns to false and change binding 
                                    // Back up binding names
                                    string[] bindNames = null;
                                    int k = 0;

                                    // Binding names are captured before AutoGenerateColumns is
                                    // turned off and written back after, so each column keeps its
                                    // current field.
                                    bindNames = new string[sheet.ColumnCount + 1];
                                    for (k = 0; k <= sheet.ColumnCount - 1; k++)
                                    {
                                        bindNames[k] = Convert.ToString(backStyleBindingSource.GetDataColumnName(k));
                                    }

                                    backStyleBindingSource.AutoGenerateColumns = false;
                                    for (k = 0; k <= sheet.ColumnCount - 1; k++)
                                    {
                                        backStyleBindingSource.SetModelDataColumn(k, bindNames[k]);
                                    }

                                    break;
                                }
                                else if (dResult == DialogResult.Cancel)
                                {
                                    return true;
                                }

                                break;
                            }
                        }
                    }
                }
            }
            // if dResult is No , no need return for next source sheet to check.
            return dResult == DialogResult.Cancel;
        }

        /// <summary>
        /// Check Spread dataAutoCellTypes is equal cellType
        /// Change DataAutoCellTypes will cause celltype's cmbNegText and other changed.
        /// </summary>
        private bool CheckDataAutoCellTypes()
        {
            // Compares each bound column's cell type with what a fresh sheet bound to the same
            // data creates. When DataAutoCellTypes is on and types differ, the user may turn it
            // off or cancel; with the Style bit set, auto-sized widths are checked the same way.
            // Cancel returns true at once.
            DialogResult dResult = DialogResult.None;

            for (int i = 0; i <= _spread.Sheets.Count - 1; i++)
            {
                SheetView sheet = _spread.Sheets[i];
                if (sheet.DataSource != null)
                {
                    CellType.ICellType spreadCellType = null;
                    CellType.ICellType sourceCellType = null;

                    bool dataAutoCellTypes = false;
                    bool dataAutoSizeColumns = false;

                    // Throwaway spread with the same legacy behaviors, bound to the same source
                    // and member purely for comparison, and disposed at the end.
                    FpSpread tmpSpread = new FpSpread(_spread.LegacyBehaviors);
                    SheetView tmpSheet = null;

                    // Create simil sheet
                    tmpSheet = tmpSpread.AddNewSheetView(-1, null, -1, -1, true, false);
                    tmpSheet.DataSource = sheet.DataSource;
                    tmpSheet.DataMember = sheet.DataMember;

                    StyleInfo spreadStyleInfo = null;
                    StyleInfo sourceStyleInfo = null;

                    IDataSourceSupport dataSource = (IDataSourceSupport)sheet.Models.Data;

                    ResourceManager designerResource = common.GetResourceManager();
                    for (int j = 0; j <= sheet.ColumnCount; j++)
                    {
                        if (dataSource.IsColumnBound(j))
                        {
                            int k = Convert.ToInt32(dataSource.GetDataColumnFromModelColumn(j));

                            spreadStyleInfo = sheet.Models.Style.GetDirectInfo(-1, j, null);
                            sourceStyleInfo = tmpSheet.Models.Style.GetDirectInfo(-1, k, null);

                            if (spreadStyleInfo != null)
                            {
                                spreadCellType = spreadStyleInfo.CellType;
                            }
                            else
                            {
                                spreadCellType = null;
                            }
                            if (sourceStyleInfo != null)
                            {
                                sourceCellType = sourceStyleInfo.CellType;
                            }
                            else
                            {
                                sourceCellType = null;
                            }

                            if (!dataAutoCellTypes)
                            {
                                if (sheet.DataAutoCellTypes)
                                {
                                    if ((spreadCellType != null) || (sourceCellType != null)) //data selected
                                    {
                                        // A difference means one side is null or the two cell
                                        // types have different full type names.
                                        if (((spreadCellType == null) & (sourceCellType != null)) || ((spreadCellType != null) & (sourceCellType == null)) || ((spreadCellType.GetType().FullName) != (sourceCellType.GetType().FullName)))
                                        {
                                            dataAutoCellTypes = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (dataAutoCellTypes)
                    {
                        // Alert it user
                        dResult = MessageBox.Show(
                        sheet.SheetName + designerResource.GetString("DataAutoCellTypesWarning"),
                        _spread.MessageBoxCaption,
                        MessageBoxButtons.YesNoCancel
                        );

                        if (DialogResult.Yes == dResult)
                        {
                            // Back up column width
                            int[] columnWidths = null;

                            // Column widths are saved before DataAutoCellTypes is turned off and
                            // reassigned afterwards.
                            columnWidths = new int[sheet.ColumnCount + 1];
                            for (int k = 0; k <= sheet.ColumnCount - 1; k++)
                            {
                                columnWidths[k] = Convert.ToInt32(sheet.GetColumnWidth(k));
                            }

                            // Force to disable DataAutoCellTypes
                            sheet.DataAutoCellTypes = false;

                            for (int k = 0; k <= sheet.ColumnCount - 1; k++)
                            {
                                sheet.SetColumnWidth(k, columnWidths[k]);
                            }
                        }
                        else if (dResult == DialogResult.Cancel)
                        {
                            return true;
                        }
                    }

                    // Style bit set: where auto cell types are off but types still differ, the
                    // designer's type is written into the comparison sheet, with DataAutoCellTypes
                    // briefly on around SetDirectInfo; widths are then compared for auto-sizing.
                    if ((_spread.LegacyBehaviors & LegacyBehaviors.Style) != 0)
                    {
                        for (int j = 0; j <= sheet.ColumnCount; j++)
                        {
                            if (dataSource.IsColumnBound(j))
                            {
                                int k = Convert.ToInt32(dataSource.GetDataColumnFromModelColumn(j));

                                if (!sheet.DataAutoCellTypes)
                                {
                                    spreadStyleInfo = sheet.Models.Style.GetDirectInfo(-1, j, null);
                                    sourceStyleInfo = tmpSheet.Models.Style.GetDirectInfo(-1, k, null);

                                    if (spreadStyleInfo != null)
                                    {
                                        spreadCellType = spreadStyleInfo.CellType;
                                    }
                                    else
                                    {
                                        spreadCellType = null;
                                    }
                                    if (sourceStyleInfo != null)
                                    {
                                        sourceCellType = sourceStyleInfo.CellType;
                                    }
                                    else
                                    {
                                        sourceCellType = null;
                                    }
                                    if ((spreadCellType != null) || (sourceCellType != null)) //data selected
                                    {
                                        if (((spreadCellType == null) & (sourceCellType != null)) || ((spreadCellType != null) & (sourceCellType == null)) || ((spreadCellType.GetType().FullName) != (sourceCellType.GetType().FullName)))
                                        {
                                            // Due to DataAutoCellTypes = False , change TmpSheet'sDataAutoCellTypes = True and set spreadCellType to TmpSheet.
                                            sourceStyleInfo.CellType = spreadCellType;
                                            tmpSheet.DataAutoCellTypes = true; //by pass to false
                                            tmpSheet.Models.Style.SetDirectInfo(-1, k, sourceStyleInfo);
                                            tmpSheet.DataAutoCellTypes = false; //restore to false

                                        }
                                    }
                                }

                                if (!dataAutoSizeColumns)
                                {
                                    if (sheet.DataAutoSizeColumns)
                                    {
                                        // Compares the comparison sheet's data column width with
                                        // the working sheet's view column for the same model
                                        // column.
                                        if (tmpSheet.GetColumnWidth(k) != sheet.GetColumnWidth(sheet.GetViewColumnFromModelColumn(j)))
                                        {
                                            dataAutoSizeColumns = true;
                                        }
                                    }
                                }
                            }
                        }

                        if (dataAutoSizeColumns)
                        {
                            // Alert it user
                            dResult = MessageBox.Show(
                            sheet.SheetName + designerResource.GetString("DataAutoSizeWarning"),
                            _spread.MessageBoxCaption,
                            MessageBoxButtons.YesNoCancel
                            );

                            if (DialogResult.Yes == dResult)
                            {
                                // Precaution spread have CellSettings come from Serialization functions
                                sheet.DataAutoSizeColumns = false;
                            }
                            else if (dResult == DialogResult.Cancel)
                            {
                                return true;
                            }
                        }
                    }

                    // The comparison sheet is unbound before its spread is disposed.
                    tmpSheet.DataSource = null;
                    tmpSpread.Dispose();
                }
            }

            // if dResult is No , no need return for next source sheet to check.
            return dResult == DialogResult.Cancel;
        }

        /// <summary>
        /// Copies a data model by a serializer round-trip through memory, giving a copy separate
        /// from the live model; the format-only apply uses it to snapshot data.
        /// </summary>
        private BaseSheetDataModel CloneDataModel(BaseSheetDataModel bm)
        {
            MemoryStream ms = new MemoryStream();
            System.Runtime.Serialization.DataContractSerializer ds = new System.Runtime.Serialization.DataContractSerializer(typeof(BaseSheetDataModel),
                new DataContractSerializerSettings() { DataContractResolver = GrapeCity.Spreadsheet.SpreadSerializerHelper.DataContractResolver });
            try
            {
                ds.WriteObject(ms, bm);
                ms.Seek(0, SeekOrigin.Begin);
                return (BaseSheetDataModel)ds.ReadObject(ms);
            }
            catch (Exception)
            {
                ms.SetLength(0);
            }
            BinaryFormatter oBinary = new BinaryFormatter();
            oBinary.Serialize(ms, bm);
            ms.Seek(0, SeekOrigin.Begin);
            ms.Seek(0, SeekOrigin.Begin);
            BaseSheetDataModel bs = (BaseSheetDataModel)oBinary.Deserialize(ms);
            ms.Close();
            ms.Dispose();

            return bs;
        }

        /// <summary>
        /// Registers the event handlers that are necessary for this designer.
        /// </summary>
        private void AttachEvents()
        {
            // Detaching first makes repeated calls, as after Open, New and Revert, safe without
            // stacking duplicate handlers.
            DetachEvents();

            // Width Change
            _spread.ColumnViewportWidthChanged += OnColumnViewportWidthChanged;
            _spread.RowViewportHeightChanged += OnRowViewportHeightChanged;
            _spread.UndoManager.ActionComplete += OnUndoRedo;
            _spread.UndoManager.UndoComplete += OnUndoRedo;
            _spread.UndoManager.RedoComplete += OnUndoRedo;

            // Shape and state changes come from the workbook set's UI manager rather than from the
            // spread.
            var uiManager = _spread.AsWorkbook().WorkbookSet.UIManager;
            uiManager.ShapeChanged += OnShapeChanged;
            uiManager.StateChanged += OnStateChanged;
            _spread.ShapeActivated += OnShapeActivated;
            _spread.ShapeDeactivated += OnShapeDeactivated;
            _spread.CellClick += OnCellClick;
            _spread.Sheets.Changed += OnSheetsChanged;
            _spread.SelectionChanged += OnSelectionChanged;
            _spread.ActiveSheetChanged += OnActiveSheetChanged;
            _spread.BeforeRightClick += OnBeforeRightClick;
            _spread.EditModeOn += OnEditModeOn;
            _spread.EditModeOff += OnEditModeOff;
            _spread.CustomNameChanged += OnCustomNameChanged;
            _spread.ColumnWidthChanged += OnColumnWidthChanged;
            _spread.RowHeightChanged += OnRowHeightChanged;
            _spread.TableChanged += OnTableChanged;
            _spread.SelectionChanging += OnSelectionChanging;
            _spread.EnterCell += OnEnterCell;
            _spread.AutoFilteredColumn += OnAutoFilteredColumn;

            // Change designer's property grid.
            _propertyGrid.SelectedObjectsChanged += OnSelectedObjectsChanged;
            _propertyGrid.PropertyValueChanged += OnPropertyValueChanged;

            // Init zoom factors
            AttachSheetEvents();
        }

        /// <summary>
        /// Filtering counts as an edit.
        /// </summary>
        private void OnAutoFilteredColumn(object sender, AutoFilteredColumnEventArgs e)
        {
            this.SetDirty(true);
        }

        /// <summary>
        /// Relabels the status bar as a cell selection when a cell is entered, unless OnCellClick
        /// asked to skip this one event or the sheet is empty or has no active cell.
        /// </summary>
        private void OnEnterCell(object sender, EnterCellEventArgs e)
        {
            if (_skipEnterCell)
            {
                _skipEnterCell = false;
                return;
            }

            SheetView view = (SheetView)e.View.GetSheetView();

            if (view.RowCount == 0 | view.ColumnCount == 0)
            {
                return;
            }
            if (view.ActiveRowIndex == -1 | view.ActiveColumnIndex == -1)
            {
                return;
            }

            if (e.Row >= 0 && e.Column >= 0)
            {
                _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionCells");
            }
        }

        /// <summary>
        /// Marks dirty for shape or cell state changes that carry data and for any workbook state
        /// change, then refreshes the pivot pane.
        /// </summary>
        private void OnStateChanged(object sender, StateEventArgs e)
        {
            switch (e.Type)
            {
                case StateType.Shape:
                    var ssea = (ShapeStateEventArgs)e;
                    if (ssea.DataChanged)
                    {
                        SetDirty(true);
                    }
                    break;
                case StateType.Cell:
                    var csea = (CellStateEventArgs)e;
                    if (csea.DataChanged)
                    {
                        SetDirty(true);
                    }
                    break;
                case StateType.Workbook:
                    SetDirty(true);
                    break;
            }
            UpdatePivotFieldsPane();
        }

        /// <summary>
        /// Table changes count as edits.
        /// </summary>
        private void OnTableChanged(object sender, Model.TableChangedEventArgs e)
        {
            this.SetDirty(true);
        }

        /// <summary>
        /// Refreshes the grid after a row resize only when it is in selection mode and holds a row
        /// object.
        /// </summary>
        private void OnRowHeightChanged(object sender, RowHeightChangedEventArgs e)
        {
            if (ShowPropertyGrid && _selectComboBox.SelectedIndex == 2)
            {
                foreach (object obj in _propertyGrid.SelectedObjects)
                {
                    if (obj is Row)
                    {
                        RefreshPropertyGrid();
                        break;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Refreshes the grid after a column resize only when it is in selection mode and holds a
        /// column object.
        /// </summary>
        private void OnColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (ShowPropertyGrid && _selectComboBox.SelectedIndex == 2)
            {
                foreach (object obj in _propertyGrid.SelectedObjects)
                {
                    if (obj is Column)
                    {
                        RefreshPropertyGrid();
                        break;
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Runs before the ribbon refreshes its state. Data changes mark dirty; then the grid
        /// refreshes only when relevant: cell changes in selection mode, worksheet changes in sheet
        /// mode or when a shape becomes selected, workbook changes in spread mode, shape and
        /// activation changes always. Other types return.
        /// </summary>
        private void OnBeforeRefreshState(object sender, StateEventArgs e)
        {
            bool pgridVisible = ShowPropertyGrid;
            switch (e.Type)
            {
                case StateType.Cell:
                    var csea = (CellStateEventArgs)e;
                    if (csea.DataChanged)
                    {
                        SetDirty(true);
                    }

                    if (pgridVisible)
                    {
                        if (_selectComboBox.SelectedIndex != 2)
                            return;
                        RefreshPropertyGrid();
                    }
                    break;
                case StateType.Worksheet:
                    var wsea = (WorksheetStateEventArgs)e;
                    if (wsea.DataChanged)
                    {
                        SetDirty(true);
                    }

                    if (pgridVisible)
                    {
                        // A worksheet selection change with an active windowless object is treated
                        // as shape activation.
                        if (wsea.Selection && _spread.ActiveWindowlessObject != null)
                        {
                            OnShapeActivated(null, null);
                        }
                        else if (_selectComboBox.SelectedIndex == 1)
                        {
                            // handle colum cells resize
                        }
                        else
                            return;
                    }
                    break;
                case StateType.Workbook:
                    var wbsea = (WorkbookStateEventArgs)e;
                    if (wbsea.DataChanged)
                    {
                        SetDirty(true);
                    }

                    // Workbook changes refresh the grid only when it shows the spread.
                    if (pgridVisible && _selectComboBox.SelectedIndex != 0)
                        return;
                    break;
                case StateType.Shape:
                    var ssea = (ShapeStateEventArgs)e;
                    if (ssea.DataChanged)
                    {
                        SetDirty(true);
                    }
                    break;
                case StateType.Activation:
                    break;
                default:
                    return;
            }

            if (pgridVisible)
                _propertyGrid.Refresh();
        }

        /// <summary>
        /// Named range changes count as edits.
        /// </summary>
        private void OnCustomNameChanged(object sender, CustomNameChangedEventArgs e)
        {
            SetDirty(true);
        }

        /// <summary>
        /// The grid is disabled while a cell is edited and re-enabled when editing ends, refreshed
        /// first in selection mode.
        /// </summary>
        private void OnEditModeOff(object sender, EventArgs e)
        {
            if (_selectComboBox.SelectedIndex == 2)
            {
                RefreshPropertyGrid();
            }

            _propertyGrid.Enabled = true;
        }

        private void OnEditModeOn(object sender, EventArgs e)
        {
            _propertyGrid.Enabled = false;
        }

        /// <summary>
        /// Prepares a context menu just before it opens: a SpreadContextMenuStrip regenerates its
        /// items, and an extended menu then gets designer-only items, added once and found again by
        /// their keys.
        /// </summary>
        private void OnBeforeRightClick(object sender, BeforeRightClickEventArgs e)
        {
            ContextMenuType contextMenuType = e.ContextMenuType;
            ContextMenuStrip contextMenuStrip = e.ContextMenuStrip as SpreadContextMenuStrip;
            if (contextMenuStrip != null)
            {
                SpreadContextMenuStrip scmStrip = (SpreadContextMenuStrip)contextMenuStrip;
                scmStrip.GenerateMenuItems(_spread, contextMenuType, true);
            }
            FarPoint.Win.Spread.Controls.ContextMenuStripEx menuStrip = e.ContextMenuStrip as FarPoint.Win.Spread.Controls.ContextMenuStripEx;
            if (menuStrip != null)
            {
                if (menuStrip.Items.Count > 0)
                {
                    contextMenuType = e.ContextMenuType;

                    switch (contextMenuType)
                    {
                        case ContextMenuType.Cell:
                        case ContextMenuType.ColumnFooter:
                        case ContextMenuType.ColumnHeader:
                        case ContextMenuType.RowFooter:
                        case ContextMenuType.RowHeader:
                            // A cell inside a pivot table gets only the Opening hook that greys
                            // out items during deferred layout; the other designer additions are
                            // skipped.
                            var activeSheet = ActiveWorksheet;
                            var cell = activeSheet.ActiveCell;
                            if (cell != null)
                            {
                                var pivot = cell.PivotTable;
                                if (pivot != null)
                                {
                                    ContextMenuStrip cmstrip = e.ContextMenuStrip as SpreadContextMenuStrip;
                                    if (cmstrip == null) { break; }
                                    // Unsubscribing first keeps a single handler however often the
                                    // menu opens.
                                    cmstrip.Opening -= OnPivotContextMenuOpening;
                                    cmstrip.Opening += OnPivotContextMenuOpening;
                                    break;
                                }
                            }

                            var localResource = new ResourceManager(typeof(Designer));
                            ToolStripMenuItem tmpMenuItem;

                            // The Select All item doubles as a marker: when it is absent, the
                            // designer items have not been added to this menu yet.
                            var intTmpIndex = menuStrip.Items.IndexOfKey("ContextMenu.SelectAll");
                            if (intTmpIndex < 0)
                            {
                                menuStrip.ItemClicked -= OnContextMenuItemClicked;
                                menuStrip.ItemClicked += OnContextMenuItemClicked;
                                // Add customied menuitem for showing all hidden columns or rows
                                if (contextMenuType == ContextMenuType.ColumnHeader ||
                                    contextMenuType == ContextMenuType.RowHeader)
                                {
                                    intTmpIndex = menuStrip.Items.IndexOfKey("DefineName");
                                    intTmpIndex++;

                                    // Show All Hidden goes after Define Name and is visible only
                                    // for column headers.
                                    tmpMenuItem = new ToolStripMenuItem(localResource.GetString("ContextMenu.ShowAllHiddenColumnsRows"), null, null, "ShowAllHiddenColumnsRows");
                                    tmpMenuItem.Visible = contextMenuType == ContextMenuType.ColumnHeader;
                                    menuStrip.Items.Insert(intTmpIndex, tmpMenuItem);
                                }

                                // Add customied menuitem for selecting all purpose
                                intTmpIndex = menuStrip.Items.IndexOfKey("Delete");
                                // Select All with Sheet, Cells and Data sub-items goes right after
                                // Delete, when Delete exists.
                                if (intTmpIndex >= 0 && intTmpIndex >= 0)
                                {
                                    ToolStripMenuItem tmpToolStripMenuItem;
                                    tmpToolStripMenuItem = new ToolStripMenuItem(localResource.GetString("ContextMenu.SelectAll"), null, null, "ContextMenu.SelectAll");
                                    tmpToolStripMenuItem.DropDownItemClicked -= OnContextMenuItemClicked;
                                    tmpToolStripMenuItem.DropDownItemClicked += OnContextMenuItemClicked;
                                    menuStrip.Items.Insert(intTmpIndex + 1, tmpToolStripMenuItem);
                                    menuStrip.AddTallMenuItem(localResource.GetString("ContextMenu.SelectAll.Sheet"), null, null, "SelectAll.Sheet", tmpToolStripMenuItem);

                                    tmpMenuItem = new ToolStripMenuItem(localResource.GetString("ContextMenu.SelectAll.Cells"), null, null, "SelectAll.Cells");
                                    tmpToolStripMenuItem.DropDownItems.Add(tmpMenuItem);
                                    tmpMenuItem = new ToolStripMenuItem(localResource.GetString("ContextMenu.SelectAll.Data"), null, null, "SelectAll.Data");
                                    tmpToolStripMenuItem.DropDownItems.Add(tmpMenuItem);
                                }
                            }
                            else if (contextMenuType == ContextMenuType.ColumnHeader ||
                                  contextMenuType == ContextMenuType.RowHeader)
                            {
                                intTmpIndex = menuStrip.Items.IndexOfKey("ShowAllHiddenColumnsRows");
                                if (intTmpIndex >= 0)
                                {
                                    menuStrip.Items[intTmpIndex].Visible = contextMenuType == ContextMenuType.ColumnHeader;
                                }
                            }

                            // Cell Types is enabled; Header depends on header rows or row-header
                            // columns, Footer on column footer rows.
                            foreach (ToolStripItem currentMenuItem in e.ContextMenuStrip.Items)
                            {
                                switch (currentMenuItem.Name)
                                {
                                    case "ContextMenu.CellTypes":
                                        currentMenuItem.Enabled = true;
                                        break;
                                    case "Header":
                                        currentMenuItem.Enabled = contextMenuType != ContextMenuType.RowHeader ? activeSheet.ColumnHeader.RowCount > 0 : activeSheet.RowHeader.ColumnCount > 0;
                                        break;
                                    case "Footer":
                                        currentMenuItem.Enabled = activeSheet.ColumnFooter.RowCount > 0;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            break;
                        case ContextMenuType.Chart:
                            // In design mode a Chart Designer item is inserted after Format Chart,
                            // once per menu.
                            if ((_spread.DesignerBehaviors & DesignerBehaviors.ContainsDefaultDialog) != 0 && menuStrip.Items.IndexOfKey("ChartDesigner") < 0)
                            {
                                int formatChartIndex = menuStrip.Items.IndexOfKey("FormatChart");
                                if (formatChartIndex != -1)
                                {
                                    formatChartIndex++;
                                    float scaleFactor = FarPoint.Win.DPISupporting.DPIUtils.ScaleFactor;
                                    Assembly chartAssembly = typeof(SpreadChartContextMenuStrip).Assembly;
                                    ResourceManager otherStrings = new ResourceManager("FarPoint.Win.Spread.OtherStrings", typeof(FpSpread).Assembly);
                                    if (otherStrings != null)
                                    {
                                        ToolStripMenuItem chartDesignerItem = new ToolStripMenuItem(otherStrings.GetString("FpSpread.ChartContextMenu.ChartDesigner"),
                                            FarPoint.Win.DPISupporting.DPIUtils.GetImage(chartAssembly, "FarPoint.Win.Spread.SpreadResources.Chart.ChartDesigner.png", scaleFactor), null, "ChartDesigner");
                                        menuStrip.Items.Insert(formatChartIndex, chartDesignerItem);
                                        menuStrip.ItemClicked -= OnContextMenuItemClicked;
                                        menuStrip.ItemClicked += OnContextMenuItemClicked;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// While the pivot table defers layout updates, every item except Copy, Format Cells,
        /// Refresh and Delete Pivot Table is disabled.
        /// </summary>
        private void OnPivotContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var contextMenuStrip = (SpreadContextMenuStrip)sender;
            bool pivotDeferLayoutUpdatel = IsPivotDeferLayoutUpdate;
            foreach (ToolStripItem item in contextMenuStrip.Items)
            {
                switch (item.Name)
                {
                    case "Copy":
                    case "FormatCells":
                    case "Refresh":
                    case "DeletePivotTable":
                        break;
                    default:
                        {
                            if (pivotDeferLayoutUpdatel)
                            {
                                item.Enabled = false;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Handles clicks on designer items: sub-items act by owner (Clear runs ClearContents, Cell
        /// Types applies the named type, Select All selects the sheet, all cells or data cells);
        /// top-level Show All Hidden runs an undoable unhide and Chart Designer opens the chart
        /// designer.
        /// </summary>
        private void OnContextMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            GrapeCity.Spreadsheet.Commands.Command command = null;
            ToolStripItem clickedItem = e.ClickedItem;
            string strItemName = clickedItem.Name;
            if (clickedItem.OwnerItem != null)
            {
                if (strItemName == "Clear")
                {
                    _ribbonBar.ExecuteCommand(BuiltInCommands.ClearContents, strItemName);
                }
                else
                {
                    string strCellTypeName = string.Empty;

                    string strOwnerName = clickedItem.OwnerItem.Name;

                    switch (strOwnerName)
                    {
                        case "ContextMenu.CellTypes":
                            // Names starting with Gc are looked up in the plug-in cell type
                            // assembly, others in the spread's own; the type is applied only when
                            // it resolves.
                            if (strItemName.StartsWith("Gc", StringComparison.Ordinal))
                            {
                                strCellTypeName = "GrapeCity.Win.Spread.InputMan.CellType." + strItemName + ",GrapeCity.Win.PluginInputMan";
                            }
                            else
                            {
                                strCellTypeName = "FarPoint.Win.Spread.CellType." + strItemName + "," + typeof(FpSpread).Assembly.FullName;
                            }

                            Type targetType = Type.GetType(strCellTypeName, false, false);
                            if (targetType != null)
                            {
                                _ribbonBar.ExecuteCommand(BuiltInCommands.ApplyCellType, strItemName);
                            }
                            break;
                        case "ContextMenu.SelectAll":
                            switch (strItemName)
                            {
                                case "SelectAll.Sheet":
                                    this.ActiveWorksheet.Cells.Select();
                                    return;
                                case "SelectAll.Cells":
                                    GrapeCity.Spreadsheet.Worksheet sheet = this.ActiveWorksheet;
                                    int rowCount = sheet.RowCount;
                                    int colCount = sheet.ColumnCount;
                                    // The indexer takes first and last indices, with -1 for an
                                    // empty dimension. Example: 10 rows and 5 columns select
                                    // Cells[0, 0, 9, 4].
                                    sheet.Cells[rowCount == 0 ? -1 : 0, colCount == 0 ? -1 : 0, rowCount - 1, colCount - 1].Select();
                                    _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionCells");

                                    this.UpdateRangeStatus(new CellRange(0, 0, _spread.ActiveSheet.RowCount, _spread.ActiveSheet.ColumnCount), true);
                                    return;
                                case "SelectAll.Data":
                                    SelectAllData();
                                    _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionCells");
                                    return;
                            }
                            break;
                    }
                }
            }
            else
            {
                switch (strItemName)
                {
                    case "ShowAllHiddenColumnsRows":
                        // Show all hidden rows and columns
                        command = GrapeCity.Spreadsheet.Commands.RowColumnActionsCommand.Unhide(this.ActiveWorksheet);
                        break;
                    case "ChartDesigner":
                        // A classic chart object opens its designer directly; with the enhanced
                        // engine, the first processing drawing object is used when it is a graphic
                        // frame holding a chart.
                        if (_spread.ActiveWindowlessObject is SpreadChart spreadChart)
                        {
                            // Show chart designer
                            spreadChart.ShowChartDesigner();
                            return;
                        }

                        if (this._spread.Features.EnhancedShapeEngine)
                        {
                            var drawingObjects = ActiveWorksheet.Drawing.GetProcessingDrawingObjects();
                            if (drawingObjects == null || drawingObjects.Length == 0)
                            {
                                return;
                            }

                            var shape = drawingObjects[0];
                            if (shape is GrapeCity.Spreadsheet.Drawing.GraphicFrame graphicObj && graphicObj.Type == GrapeCity.Spreadsheet.Drawing.ShapeType.Graphic)
                            {
                                var chartObject = (GrapeCity.Spreadsheet.Charts.ChartObject)graphicObj.GraphicObject;
                                var chart = chartObject.AssociatedObject as SpreadChart;
                                chart.ShowChartDesigner();
                            }
                        }

                        return;
                }
            }

            // Commands run through the undo manager so they can be undone.
            if (command != null)
            {
                _spread.UndoManager.Execute(command);
            }
        }

        /// <summary>
        /// Selects each non-empty cell up to the last row and column holding data, one single-cell
        /// selection per cell. Example: last data row 2, last column 1 and values at (0, 0) and (2,
        /// 1) give two selections.
        /// </summary>
        private void SelectAllData()
        {
            SheetView activeSheet = this.ActiveSheetView;
            if (activeSheet == null || activeSheet.RowCount == 0 || activeSheet.ColumnCount == 0)
            {
                return;
            }

            int row = 0;
            int col = 0;
            int rowCountNonEmpty, colCountNonEmpty;

            rowCountNonEmpty = Convert.ToInt32(activeSheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data));
            colCountNonEmpty = Convert.ToInt32(activeSheet.GetLastNonEmptyColumn(NonEmptyItemFlag.Data));

            if (rowCountNonEmpty == -1 | colCountNonEmpty == -1)
            {
                return;
            }

            GrapeCity.Spreadsheet.Worksheet eventLine = this.ActiveWorksheet;

            activeSheet.ClearSelection();
            for (row = 0; row <= rowCountNonEmpty; row++)
            {
                for (col = 0; col <= colCountNonEmpty; col++)
                {
                    if (activeSheet.Cells[row, col].Value != null)
                    {
                        eventLine.View.AddSelection(row, col, row, col, false, false);
                    }
                }
            }

            _ribbonBar.RefreshState(false);
            _spread.Invalidate(false);
        }

        /// <summary>
        /// Subscribes to property changes of the sheets present now; sheets added later are handled
        /// in OnSheetsChanged.
        /// </summary>
        private void AttachSheetEvents()
        {
            for (int i = 0, count = _spread.Sheets.Count; i < count; i++)
            {
                _spread.Sheets[i].PropertyChanged += OnSheetPropertyChanged;
            }
        }

        private void DetachSheetEvents()
        {
            for (int i = 0, count = _spread.Sheets.Count; i < count; i++)
            {
                _spread.Sheets[i].PropertyChanged -= OnSheetPropertyChanged;
            }
        }

        /// <summary>
        /// Handles the worksheet changed event.
        /// </summary>
        /// <param name="sender">ignored</param>
        /// <param name="e">ignored</param>
        private void OnActiveSheetChanged(object sender, EventArgs e)
        {
            // Ignored while the sheet list is being cleared internally.
            if (_spread.Sheets.ClearInnerListOnly)
            {
                return;
            }

            InitSelectComboBox();
            if (ActiveSheetView == null)
            {
                SelectItem(SelectedItem.Spread);
            }
            else if (ActiveSheetView.AsWorksheet() != null)
            {
                // With the Style bit clear the selection is shown, with it set the sheet.
                SelectedItem selectedItem = ((_spread.LegacyBehaviors & LegacyBehaviors.Style) == 0) ? SelectedItem.SelectedItem : SelectedItem.Sheet;
                SelectItem(selectedItem);
                if (selectedItem == SelectedItem.Sheet)
                {
                    _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionSheet") + "(" + ActiveSheetView.SheetName + ")";
                }

                bool classicBehavior = (_spread.LegacyBehaviors & LegacyBehaviors.Style) == 0;
                CellRange cr = _spread.ActiveSheet.GetSelection(0);
                this.UpdateSelectedObjects();
                // Classic mode reports the first selection, otherwise the last; both fall back to
                // the active cell.
                if (classicBehavior)
                {
                    if (cr != null)
                    {
                        UpdateRangeStatus(cr, false);
                    }
                    else
                    {
                        CellRange newRange = new CellRange(_spread.ActiveSheet.ActiveRowIndex, _spread.ActiveSheet.ActiveColumnIndex, 1, 1);
                        UpdateRangeStatus(newRange, false);
                    }
                }
                else
                {
                    int count = _spread.ActiveSheet.SelectionCount;
                    if (count > 0)
                    {
                        cr = _spread.ActiveSheet.GetSelection(count - 1);
                    }
                    else
                    {
                        cr = new CellRange(_spread.ActiveSheet.ActiveRowIndex, _spread.ActiveSheet.ActiveColumnIndex, 1, 1);
                    }
                    UpdateRangeStatus(cr, false);
                }
                _statusZoomLabel.Text = this.ZoomText;
            }
            else
            {
                // Chart sheets go through the combo box logic, which shows the first chart, and
                // the range and selection labels are cleared.
                OnSelectComboBoxChanged(null, null);

                _statusZoomLabel.Text = this.ZoomText;
                _statusRangeLabel.Text = _statusSelectTypeLabel.Text = "";
            }
        }

        /// <summary>
        /// Handles the property change event.
        /// </summary>
        /// <param name="sender">ignored</param>
        /// <param name="e">ignored</param>
        private void OnSheetPropertyChanged(object sender, SheetViewPropertyChangeEventArgs e)
        {
            // ActiveCell changes only update the status bar; every other property change,
            // ZoomFactor included, marks the designer dirty.
            switch (e.PropertyName)
            {
                case "ActiveCell":
                    if (this.ActiveSheetView != null)
                    {
                        this.UpdateRangeStatus(new CellRange(this.ActiveSheetView.ActiveRowIndex, this.ActiveSheetView.ActiveColumnIndex, 1, 1), true);
                    }
                    return;
                case "ZoomFactor":
                    if (_spread.ActiveSheet != null)
                    {
                        _statusZoomLabel.Text = this.ZoomText;
                    }
                    break;
            }

            // Set the dirty flag.
            this.SetDirty(true);
        }

        /// <summary>
        /// Handles the selection changed event.
        /// </summary>
        /// <param name="sender">ignored</param>
        /// <param name="e">ignored</param>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Merged selections are adjusted before reporting; a whole-sheet range is ignored
            // unless the event's view is the root workbook. Ranges over 100 rows or columns show a
            // wait cursor while the grid objects are rebuilt.
            CellRange cr = e.Range;
            cr = AdjustRange(_spread, cr);

            if (cr.Row == -1 && cr.Column == -1 && cr.RowCount == -1 && cr.ColumnCount == -1 && !e.View.Equals(_spread.GetRootWorkbook()))
            {
                return;
            }
            if (e.Range.ColumnCount > 100 || e.Range.RowCount > 100)
            {
                _form.Cursor = Cursors.WaitCursor;
            }

            this.UpdateRangeStatus(cr, true);
            this.UpdateSelectedObjects();
            if (e.Range.ColumnCount > 100 || e.Range.RowCount > 100)
            {
                _form.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Keeps sheet handlers in step with the sheet list, then updates undo buttons, marks dirty
        /// and re-applies the combo box choice so the grid shows the current sheet.
        /// </summary>
        private void OnSheetsChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            switch (e.Action)
            {
                case System.ComponentModel.CollectionChangeAction.Add:
                    ((SheetView)e.Element).PropertyChanged -= OnSheetPropertyChanged;
                    ((SheetView)e.Element).PropertyChanged += OnSheetPropertyChanged;
                    break;
                case System.ComponentModel.CollectionChangeAction.Remove:
                    // To remove assignment events
                    ((SheetView)e.Element).PropertyChanged -= OnSheetPropertyChanged;
                    break;
            }

            // For Ribbon UI or sheet name change will change
            this.UpdateUndoRedoButtons();

            this.SetDirty(true);

            // For Ribbon UI Sheet count will change.
            // Perform select same sheet will update property gird.
            this.OnSelectComboBoxChanged(_selectComboBox, EventArgs.Empty);

            this.UpdateSelectedObjects();
        }

        /// <summary>
        /// Sets the status label for corner, header, footer and cell clicks and decides whether the
        /// following EnterCell is skipped, so it does not overwrite that label.
        /// </summary>
        private void OnCellClick(object sender, CellClickEventArgs e)
        {
            bool blnToggleLogic = false;
            bool classicBehavior = (_spread.LegacyBehaviors & LegacyBehaviors.Style) == 0;

            if (e.ColumnHeader || e.ColumnFooter)
            {
                // Corner click: with the Style bit set or no columns, the sheet is reported and
                // the combo moves to the sheet entry unless all is selected; in classic mode it
                // reports columns.
                if (e.RowHeader)
                {
                    if (!classicBehavior || (ActiveSheetView.ColumnCount < 1))
                    {
                        if (!ActiveSheetView.Models.Selection.IsSelected(-1, -1))
                        {
                            //Toggle Corner. Change Range area to invalid to " - ".
                            _statusRangeLabel.Text = "";
                            _selectComboBox.SelectedIndex = 1;
                            _skipEnterCell = true;
                        }
                        _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionSheet") + "(" + ActiveSheetView.SheetName + ")";
                        return;
                    }
                    else
                    {
                        _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionColumns");
                        _skipEnterCell = true;
                        return;
                    }
                }
            }

            if (e.ColumnHeader)
            {
                // Alt+click on an unselected, sortable column header selects the whole column with
                // the active cell in row 0.
                if (!ActiveSheetView.Models.Selection.IsSelected(-1, e.Column) && System.Windows.Forms.Control.ModifierKeys == Keys.Alt)
                {
                    if (ActiveSheetView.Columns[e.Column].AllowAutoSort == true)
                    {
                        ActiveSheetView.SetActiveCell(0, e.Column);
                        ActiveSheetView.AddSelection(-1, e.Column, -1, 1);
                        UpdateSelectedObjects();
                    }
                }

                _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionColumns");

                // The next EnterCell is processed only when the column is not yet selected, is the
                // active column and the active row is 0; otherwise it is skipped.
                if (!ActiveSheetView.Models.Selection.IsSelected(-1, e.Column) && (e.Column == ActiveSheetView.ActiveColumnIndex) && ActiveSheetView.ActiveRowIndex == 0)
                {
                    blnToggleLogic = true;
                }

                if (!blnToggleLogic) { _skipEnterCell = true; }
            }
            else if (e.ColumnFooter)
            {
                _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionColumns");
            }
            else if (e.RowHeader)
            {
                // Row header: the next EnterCell is processed only when this row is selected and
                // active and the active column is 0.
                if (ActiveSheetView.Models.Selection.IsSelected(e.Row, -1) && (e.Row == ActiveSheetView.ActiveRowIndex) && ActiveSheetView.ActiveColumnIndex == 0)
                {
                    blnToggleLogic = true;
                }

                if (!blnToggleLogic) { _skipEnterCell = true; }

                _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionRows");
            }
            else
            {
                _statusSelectTypeLabel.Text = common.LanguageResources.GetString("statusBar_SelectionCells");
            }
        }

        /// <summary>
        /// Puts the current selection into the grid when no windowless object is active; an empty
        /// list shows the sheet, a missing sheet the spread.
        /// </summary>
        private void UpdateSelectedObjects()
        {
            var sheetObj = ActiveSheetView;
            if (sheetObj == null)
            {
                SelectItem(SelectedItem.Spread);
                return;
            }
            if (_spread.ActiveWindowlessObject == null)
            {
                object[] selectedObjects = GetSelectedObjects(2);
                if (selectedObjects.Length == 0)
                {
                    SelectItem(SelectedItem.Sheet);
                }
                else
                {
                    _propertyGrid.SelectedObjects = selectedObjects;
                    SelectItem(SelectedItem.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Calls Column's non-public GetColumnWrapper through reflection; the method is looked up
        /// once from the first column's runtime type and cached.
        /// </summary>
        private object GetColumnWrapper(Column column)
        {
            if (s_columnWrapperMethod == null)
            {
                s_columnWrapperMethod = column.GetType().GetMethod("GetColumnWrapper", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            return s_columnWrapperMethod.Invoke(column, null);
        }

        /// <summary>
        /// Calls Row's non-public GetRowWrapper through reflection, cached after the first lookup.
        /// </summary>
        private object GetRowWrapper(Row row)
        {
            if (s_rowWrapperMethod == null)
            {
                s_rowWrapperMethod = row.GetType().GetMethod("GetRowWrapper", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            return s_rowWrapperMethod.Invoke(row, null);
        }

        /// <summary>
        /// Calls Cell's non-public GetCellWrapper through reflection with a single null argument,
        /// cached after the first lookup.
        /// </summary>
        internal static Cell GetCellWrapper(Cell cell)
        {
            if (s_cellWrapperMethod == null)
            {
                s_cellWrapperMethod = cell.GetType().GetMethod("GetCellWrapper", BindingFlags.NonPublic | BindingFlags.Instance);
            }
            return (Cell)s_cellWrapperMethod.Invoke(cell, new object[1]);
        }

        /// <summary>
        /// Shows a shape in the grid and tracks it so a mouse down on it moves the combo box to the
        /// selection entry; syncing is suspended so the grid change does not feed back through
        /// OnSelectComboBoxChanged.
        /// </summary>
        private void SelectShape(PSShape shape)
        {
            try
            {
                _selectionSyncEnabled = false;

                bool isEnhanced = _spread.Features.EnhancedShapeEngine;

                // Enhanced-engine charts and an active data validation note do not replace the
                // grid object.
                if (!isEnhanced || !(shape is SpreadChart))
                {
                    if (!(_spread.ActiveWindowlessObject is DataValidationNote))
                    {
                        _propertyGrid.SelectedObject = shape;
                    }
                }

                // The previous shape's handler is removed before the new shape is tracked.
                ReleaseActiveShape();

                _activeShape = shape;
                _activeShape.MouseDown += OnShapeMouseDown;
            }
            finally
            {
                _selectionSyncEnabled = true;
            }
        }

        private void ReleaseActiveShape()
        {
            if (_activeShape != null)
            {
                _activeShape.MouseDown -= OnShapeMouseDown;
                _activeShape = null;
            }
        }

        private void OnShapeMouseDown(object sender, MouseEventArgs e)
        {
            _selectComboBox.SelectedIndex = 2;
        }

        private void OnShapeDeactivated(object sender, EventArgs e)
        {
            ReleaseActiveShape();

            RefreshPropertyGrid();
        }

        /// <summary>
        /// An active PSShape is shown; otherwise, when the grid still shows a shape in selection
        /// mode, the selection replaces it with syncing suspended.
        /// </summary>
        private void OnShapeActivated(object sender, EventArgs e)
        {
            var windowlessObj = _spread.ActiveWindowlessObject as PSShape;
            if (windowlessObj != null)
            {
                SelectShape(windowlessObj);
            }
            else if ((_propertyGrid.SelectedObject is PSShape) && (_selectComboBox.SelectedIndex == 2))
            {
                try
                {
                    _selectionSyncEnabled = false;
                    _propertyGrid.SelectedObjects = GetSelectedObjects(2);
                }
                finally
                {
                    _selectionSyncEnabled = true;
                }
            }
        }

        /// <summary>
        /// Unregisters the event handlers that are necessary for this designer.
        /// </summary>
        private void DetachEvents()
        {
            // Width Change
            _spread.ColumnViewportWidthChanged -= OnColumnViewportWidthChanged;
            _spread.RowViewportHeightChanged -= OnRowViewportHeightChanged;
            _spread.UndoManager.ActionComplete -= OnUndoRedo;
            _spread.UndoManager.UndoComplete -= OnUndoRedo;
            _spread.UndoManager.RedoComplete -= OnUndoRedo;

            // Mirror of AttachEvents; removing a handler that was never added has no effect, so
            // this may run before any attach.
            var uiManager = _spread.AsWorkbook().WorkbookSet.UIManager;
            uiManager.ShapeChanged -= OnShapeChanged;
            uiManager.StateChanged -= OnStateChanged;
            _spread.ShapeActivated -= OnShapeActivated;
            _spread.ShapeDeactivated -= OnShapeDeactivated;
            _spread.CellClick -= OnCellClick;
            _spread.Sheets.Changed -= OnSheetsChanged;
            _spread.SelectionChanged -= OnSelectionChanged;
            _spread.ActiveSheetChanged -= OnActiveSheetChanged;
            _spread.BeforeRightClick -= OnBeforeRightClick;
            _spread.EditModeOn -= OnEditModeOn;
            _spread.EditModeOff -= OnEditModeOff;
            _spread.CustomNameChanged -= OnCustomNameChanged;
            _spread.ColumnWidthChanged -= OnColumnWidthChanged;
            _spread.RowHeightChanged -= OnRowHeightChanged;
            _spread.TableChanged -= OnTableChanged;
            _spread.AutoFilteredColumn -= OnAutoFilteredColumn;
            _spread.EnterCell -= OnEnterCell;
            _spread.SelectionChanging -= OnSelectionChanging;
            // Change designer's property grid
            _propertyGrid.SelectedObjectsChanged -= OnSelectedObjectsChanged;
            _propertyGrid.PropertyValueChanged -= OnPropertyValueChanged;

            // Unregister zoom factor handlers
            this.DetachSheetEvents();
        }

        /// <summary>
        /// Updates the range text while a selection is made: a null range is rebuilt from the
        /// current cell, as a whole row in row mode; whole rows or columns are reported at once;
        /// with Ctrl or Shift held and no grid objects nothing is written.
        /// </summary>
        private void OnSelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            CellRange cr = e.Range;
            cr = AdjustRange(_spread, cr);
            if (cr == null)
            {
                if (_spread.ActiveSheet.OperationMode == OperationMode.RowMode)
                {
                    cr = new CellRange(e.CurrentRow, -1, 1, -1);
                }
                else
                {
                    cr = new CellRange(e.CurrentRow, e.CurrentColumn, 1, 1);
                }
            }
            if (cr.ColumnCount == -1 | cr.RowCount == -1)
            {
                UpdateRangeStatus(cr, true);
                return;
            }

            if ((System.Windows.Forms.Control.ModifierKeys == Keys.Control) | (System.Windows.Forms.Control.ModifierKeys == Keys.Shift))
            {
                if (_propertyGrid.SelectedObjects == null)
                {
                    return;
                }
            }

            UpdateRangeStatus(cr, true);
        }

        /// <summary>
        /// Asks the user and reloads the designer from the source spread.
        /// </summary>
        private bool Revert()
        {
            // Reloads the working spread from the source after a confirmation whose default answer
            // is No. Events are detached and stay detached on success; OnCommandExecuted attaches
            // them again. Standalone designers and a No answer return false with nothing changed.
            if (!_isStandAlone)
            {
                Type type = typeof(Designer);
                ResourceManager designerResource = new ResourceManager(type);

                if (
                    MessageBox.Show(
                        designerResource.GetString("RevertPrompt"),
                        _spread.MessageBoxCaption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2
                    ) == DialogResult.Yes)
                {
                    // Initialize the Cancel button content.
                    _spread.CancelEditing();

                    // Turn Off Fpspread"s Data Event
                    DetachEvents();

                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    _spread.SuspendLayout();

                    // Instantiate new spread.
                    var legacyBehaviors = _spread.LegacyBehaviors;
                    // Reset clears the spread; settings are copied before the source is loaded, so
                    // loading sees the source's behaviors.
                    _spread.Reset();

                    CopySpreadSettings(_sourceSpread, _spread);

                    //recreate source
                    LoadSourceSpread(_sourceSpread);

                    CopyDataSources(_sourceSpread);
                    InitDesignerBehaviors();

                    // The ribbon is rebuilt only if the reload flipped the Style bit.
                    if (((_spread.LegacyBehaviors ^ legacyBehaviors) & LegacyBehaviors.Style) != 0)
                    {
                        InitRibbon();
                        UpdatePreferencesMenu();
                    }

                    SaveChartContextMenus();

                    if (_showAllConditionalFormat)
                        UpdateOldConditionalFormatMenu();

                    _spread.ResumeLayout();

                    _ribbonBar.RefreshState(false);

                    // The grid is refilled for whatever entry the combo box holds.
                    _propertyGrid.SelectedObjects = GetSelectedObjects(_selectComboBox.SelectedIndex);

                    System.Windows.Forms.Cursor.Current = Cursors.Default;

                    _spread.Focus();

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set the dirty flag when something changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUndoRedo(object sender, UndoRedoEventArgs e)
        {
            // For Ribbon UI
            UpdateUndoRedoButtons();

            // Resize actions do not refresh the property grid
            if (!(e.Action is ColumnResizeUndoAction) && !(e.Action is RowResizeUndoAction))
            {
                // Resize actions skip the grid refresh; actions reporting no data change skip the
                // dirty flag.
                RefreshPropertyGrid();
            }

            if (e.Action is IStateChangedSupport stateChangedSupportAction && !stateChangedSupportAction.DataChanged)
            {
                return;
            }

            SetDirty(true);
        }

        /// <summary>
        /// Sets the corresponding value for Undo and Redo to QAT
        /// </summary>
        private void UpdateUndoRedoButtons()
        {
            // Fills the quick access toolbar's Undo and Redo split buttons from the undo manager
            // with items, a tooltip naming the latest action and the enabled state; skipped off
            // the UI thread or when the toolbar is hidden.
            if (IsInvokeRequired)
            {
                return;
            }
            RibbonQat qat = _ribbonBar.Qat;
            if (!qat.Visible)
            {
                return;
            }
            RibbonSplitButton undo = (RibbonSplitButton)qat.Items["Undo"];
            RibbonSplitButton redo = (RibbonSplitButton)qat.Items["Redo"];
            Type type = typeof(Designer);
            ResourceManager designerResource = new ResourceManager(type);

            ArrayList arrList;

            if (undo != null)
            {
                arrList = _spread.UndoManager.UndoList;
                if (arrList != null && arrList.Count > 0)
                {
                    FillUndoRedoItems(arrList, ref undo, true);

                    // The last list entry is the most recent action.
                    UndoAction action = (UndoAction)arrList[arrList.Count - 1];
                    if (action != null)
                    {
                        undo.ToolTip = string.Format(Convert.ToString(designerResource.GetString("QAT.Undo.ToolTip")), action.ToString());
                        SetItemEnabledSafe(undo, true);
                    }
                }
                else
                {
                    undo.ToolTip = designerResource.GetString("QAT.CanNotUndo.ToolTip");
                    undo.Items.ClearAndDisposeItems();
                    SetItemEnabledSafe(undo, false);
                }
            }

            if (redo != null)
            {
                arrList = _spread.UndoManager.RedoList;
                if (arrList != null && arrList.Count > 0)
                {
                    FillUndoRedoItems(arrList, ref redo, false);

                    UndoAction action = (UndoAction)arrList[arrList.Count - 1];
                    if (action != null)
                    {
                        redo.ToolTip = string.Format(Convert.ToString(designerResource.GetString("QAT.Redo.ToolTip")), action.ToString());
                        SetItemEnabledSafe(redo, true);
                        return;
                    }
                }
                else
                {
                    redo.ToolTip = designerResource.GetString("QAT.CanNotRedo.ToolTip");
                    redo.Items.ClearAndDisposeItems();
                    SetItemEnabledSafe(redo, false);
                }
            }
        }

        /// <summary>
        /// Lists actions newest first; each item's parameter is its index in the list. Example:
        /// three actions give items with parameters 2, 1 and 0, then a separator and a cancel
        /// button.
        /// </summary>
        private void FillUndoRedoItems(ArrayList arrList, ref RibbonSplitButton btn, bool isUndo = true)
        {
            RibbonItemCollection itemCollection = btn.Items;
            itemCollection.ClearAndDisposeItems();
            int actionCount = arrList.Count;

            for (int i = actionCount - 1; i >= 0; i--)
            {
                var action = (UndoAction)arrList[i];
                var item = new RibbonButton();
                if (isUndo)
                {
                    item.CommandName = "Undo";
                }
                else
                {
                    item.CommandName = "Redo";
                }
                item.CommandParameter = i;
                item.Text = action.ToString();

                itemCollection.Add(item);
            }
            RibbonButton descBtn = new RibbonButton();
            descBtn.Name = "btnDescription";
            descBtn.Text = common.LanguageResources.GetString("HeaderCancelBtn");
            itemCollection.Add(new RibbonSeparator());
            itemCollection.Add(descBtn);
        }

        private void SetItemEnabled(RibbonItem item, bool flag)
        {
            item.Enabled = flag;
        }

        /// <summary>
        /// Marshals to the form's thread when needed; any exception is swallowed.
        /// </summary>
        private void SetItemEnabledSafe(RibbonItem item, bool enabled)
        {
            try
            {
                if (IsInvokeRequired)
                {
                    _form.Invoke(new ItemEnabledSetter(SetItemEnabled), item, enabled);
                }
                else
                {
                    item.Enabled = enabled;
                }
            }
            catch
            {
                //ignore the exception while exit the app
                //that would cause a problem of invalid handle while invoke the delegate
            }
        }

        /// <summary>
        /// Split bar moves count as edits only when split bars are applied to the source.
        /// </summary>
        private void OnRowViewportHeightChanged(object sender, RowViewportHeightChangedEventArgs e)
        {
            if (_saveSplitBars)
            {
                SetDirty(true);
            }
        }

        private void OnColumnViewportWidthChanged(object sender, ColumnViewportWidthChangedEventArgs e)
        {
            if (_saveSplitBars)
            {
                SetDirty(true);
            }
        }

        /// <summary>
        /// Copies the source into the working spread through memory: XLSX when the Style bit is
        /// clear, the native format otherwise. The working sheets and custom fill series are
        /// cleared, then AttachSpread loads the stream with the classic flag and the source's
        /// calculation features.
        /// </summary>
        private void LoadSourceSpread(FpSpread oldSpread)
        {
            FpSpread sourceSpread = null;
            sourceSpread = oldSpread;
            GrapeCity.Core.ChunkedMemoryStream ms = new GrapeCity.Core.ChunkedMemoryStream();
            bool classicBehavior = (sourceSpread.LegacyBehaviors & LegacyBehaviors.Style) == 0;
            if (classicBehavior)
            {
                sourceSpread.SaveExcel(ms, ExcelSaveFlags.SaveAsXLSX | ExcelSaveFlags.UseOOXMLSchema);
            }
            else
            {
                sourceSpread.Save(ms, false);
            }

            ms.Seek(0, SeekOrigin.Begin);
            _spread.CustomFillSeriesList.Reset();
            _spread.Sheets.Clear();

            //recreate Spread's sheet
            var commandParameter = Tuple.Create(ms, classicBehavior, sourceSpread.AsWorkbook().WorkbookSet.CalculationEngine.CalcFeatures);

            _ribbonBar.ExecuteCommand(BuiltInCommands.AttachSpread, commandParameter);

            // Name and default behaviors are copied separately after loading.
            _spread.Name = sourceSpread.Name;
            _spread.AsWorkbook().WorkbookSet.DefaultBehaviors = sourceSpread.AsWorkbook().WorkbookSet.DefaultBehaviors;
        }

        /// <summary>
        /// True when no source spread was given.
        /// </summary>
        public bool StandAlone
        {
            get { return _isStandAlone; }
        }

        /// <summary>
        /// Copies legacy behaviors, feature switches, calculation features and theme from preSpread
        /// to postSpread; a null preSpread does nothing. LegacyBehaviors goes first, and with
        /// activeNotification a UI state event is raised when the Style bit flipped.
        /// </summary>
        private void CopySpreadSettings(FpSpread preSpread, FpSpread postSpread, bool activeNotification = false)
        {
            if (preSpread != null)
            {
                var oldBehaviors = postSpread.LegacyBehaviors;

                // Customer options
                postSpread.LegacyBehaviors = preSpread.LegacyBehaviors;
                postSpread.Features.RichClipboard = preSpread.Features.RichClipboard;
                postSpread.Features.RichText = preSpread.Features.RichText;
                postSpread.Features.RichTextEdit = preSpread.Features.RichTextEdit;
                postSpread.Features.EnhancedShapeEngine = preSpread.Features.EnhancedShapeEngine;
                postSpread.Features.EnhancedChartEngine = preSpread.Features.EnhancedChartEngine;
                postSpread.Features.ExcelCompatibleKeyboardShortcuts = preSpread.Features.ExcelCompatibleKeyboardShortcuts;
                postSpread.Features.ExcelCompatiblePrinting = preSpread.Features.ExcelCompatiblePrinting;
                postSpread.Features.AutoCreateHyperlink = preSpread.Features.AutoCreateHyperlink;
                postSpread.Features.AutoExpandTable = preSpread.Features.AutoExpandTable;
                postSpread.Features.AutoCreateCalculatedTableColumns = preSpread.Features.AutoCreateCalculatedTableColumns;

                // Calculate
                postSpread.AsWorkbook().WorkbookSet.CalculationEngine.CalcFeatures = preSpread.AsWorkbook().WorkbookSet.CalculationEngine.CalcFeatures;

                // Sets the color scheme.
                if (postSpread.AsWorkbook().Theme.Name != preSpread.AsWorkbook().Theme.Name)
                {
                    // The theme is assigned only when its name differs.
                    postSpread.AsWorkbook().Theme = preSpread.AsWorkbook().Theme;
                }

                // Notify to refresh UI
                bool needRefreshMenu = ((postSpread.LegacyBehaviors ^ oldBehaviors) & LegacyBehaviors.Style) != 0;
                if (activeNotification && needRefreshMenu)
                {
                    var uiManager = postSpread.AsWorkbook().WorkbookSet.UIManager;
                    uiManager?.OnStateChanged(new UserStateEventArgs
                    {
                        LegacyStyles = needRefreshMenu
                    });
                }
            }
        }
        #region initialize ribbon interface

        /// <summary>
        /// Builds the form: the working spread, with no legacy behaviors, no scale mode and one
        /// sheet, in the split container's left panel, the combo box and grid on the right, ribbon
        /// and splitter on top, status bar below. Controls added later dock first, so the container
        /// fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Designer));
            this._ribbonBar = new global::GrapeCity.Spreadsheet.WinForms.Ribbon.RibbonBar();
            this._splitter = new System.Windows.Forms.Splitter();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._propertyGridPanel = new System.Windows.Forms.Panel();
            this._bottomPanel = new System.Windows.Forms.Panel();
            this._rightPanel = new System.Windows.Forms.Panel();
            this._propertyGrid = new System.Windows.Forms.PropertyGrid();
            this._selectComboBox = new System.Windows.Forms.ComboBox();
            this._selectPanel = new System.Windows.Forms.Panel();
            this._propertyGridContextMenu = new System.Windows.Forms.ContextMenuStrip();
            this._resetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._statusBar = new GrapeCity.Spreadsheet.WinForms.Ribbon.SpreadStatusBar();
            this._statusRangeLabel = new global::GrapeCity.Spreadsheet.WinForms.Ribbon.RibbonLabel();
            this._statusSelectTypeLabel = new global::GrapeCity.Spreadsheet.WinForms.Ribbon.RibbonLabel();
            this._statusStateLabel = new global::GrapeCity.Spreadsheet.WinForms.Ribbon.RibbonLabel();
            this._statusZoomLabel = new global::GrapeCity.Spreadsheet.WinForms.Ribbon.RibbonLabel();

            this._spread = new FpSpread(LegacyBehaviors.None) { SpreadScaleMode = FarPoint.Win.Spread.ScaleMode.None, Sheets = { Count = 1 } };
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this._rightPanel.SuspendLayout();
            this._propertyGridPanel.SuspendLayout();
            this._bottomPanel.SuspendLayout();
            this._selectPanel.SuspendLayout();
            this._form.SuspendLayout();

            // 
            // pnlControl
            // 
            this._splitContainer.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this._splitContainer, "pnlControl");
            this._splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._splitContainer.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this._splitContainer.Name = "pnlControl";
            this._splitContainer.Size = new System.Drawing.Size(1239, 390);
            this._splitContainer.SplitterDistance = 943;
            this._splitContainer.TabStop = false;
            this._splitContainer.Dock = DockStyle.Fill;
            this._splitContainer.TabIndex = 0;
            // 
            // Panel1
            // 
            this._splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this._splitContainer.Panel1.Controls.Add(this._spread);
            this._splitContainer.Panel1.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // 
            // Panel2
            // 
            this._splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this._splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this._splitContainer.Panel2.Controls.Add(this._rightPanel);
            this._splitContainer.Panel2.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // 
            //Panel right
            // 
            this._rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightPanel.Location = new System.Drawing.Point(0, 0);
            this._rightPanel.Margin = new System.Windows.Forms.Padding(0);
            this._rightPanel.Size = new System.Drawing.Size(290, 30);
            this._rightPanel.TabIndex = 0;
            this._rightPanel.BackColor = System.Drawing.Color.White;
            this._rightPanel.Controls.Add(this._propertyGridPanel);
            this._rightPanel.Controls.Add(this._selectPanel);
            this._rightPanel.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this._rightPanel.Name = "pnlRightControl";

            // bottom pnl
            _bottomPanel.Name = "pnlBottomControl";
            _bottomPanel.Dock = DockStyle.Bottom;
            _bottomPanel.Size = new System.Drawing.Size(200, 22);
            _bottomPanel.Controls.Add(_statusBar);

            // 
            // pnlPropgridContainer
            // 
            this._propertyGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._propertyGridPanel.Location = new System.Drawing.Point(0, 25);
            this._propertyGridPanel.Size = new System.Drawing.Size(290, 365);
            this._propertyGridPanel.BackColor = System.Drawing.Color.White;
            this._propertyGridPanel.Controls.Add(this._propertyGrid);
            this._propertyGridPanel.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this._propertyGridPanel.Name = "pnlPropgridContainer";
            // 
            // propGrid
            // 
            this._propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._propertyGrid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._propertyGrid.CommandsBackColor = System.Drawing.Color.White;
            this._propertyGrid.HelpBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._propertyGrid.LineColor = System.Drawing.SystemColors.ControlDark;
            this._propertyGrid.Name = "propGrid";
            // 
            // cboSelect
            // 
            this._selectComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this._selectComboBox.ItemHeight = 13;
            this._selectComboBox.Location = new System.Drawing.Point(0, 0);
            this._selectComboBox.Size = new System.Drawing.Size(290, 21);
            this._selectComboBox.TabIndex = 0;
            this._selectComboBox.BackColor = System.Drawing.Color.White;
            this._selectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._selectComboBox.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this._selectComboBox.Name = "cboSelect";
            this._selectComboBox.SelectedIndexChanged += OnSelectComboBoxChanged;

            this._resetMenuItem.Click += OnResetPropertyClick;
            // 
            // PGContextReset
            // 
            this._propertyGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this._resetMenuItem });
            resources.ApplyResources(this._resetMenuItem, "PGContextReset");
            // 
            // pnlSelectContainer
            // 
            this._selectPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._selectPanel.Location = new System.Drawing.Point(0, 0);
            this._selectPanel.Size = new System.Drawing.Size(290, 25);
            this._selectPanel.TabIndex = 0;
            this._selectPanel.BackColor = System.Drawing.Color.White;
            this._selectPanel.Controls.Add(this._selectComboBox);
            this._selectPanel.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this._selectPanel.Name = "pnlSelectContainer";
            // 
            // ribbonBar1
            // 
            this._ribbonBar.Dock = DockStyle.Top;
            this._ribbonBar.Location = new System.Drawing.Point(0, 0);
            this._ribbonBar.Name = "ribbonBar1";
            this._ribbonBar.TabIndex = 0;
            // 
            // splitter
            // 
            this._splitter.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // Book1
            // 
            this._spread.AccessibleDescription = "";
            this._spread.Dock = System.Windows.Forms.DockStyle.Fill;
            this._spread.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this._spread.Name = "Book1";
            this._spread.TabIndex = 0;
            this._statusBar.LeftPaneItems.Add(this._statusStateLabel);
            this._statusBar.LeftPaneItems.Add(this._statusSelectTypeLabel);
            this._statusBar.LeftPaneItems.Add(this._statusRangeLabel);
            this._statusBar.LeftPaneItems.Add(this._statusZoomLabel);
            this._statusBar.Location = new System.Drawing.Point(0, 0);
            this._statusBar.Name = "barStatus";
            this._statusBar.Size = new System.Drawing.Size(1239, 22);
            this._statusBar.Dock = DockStyle.Fill;

            this._statusStateLabel.Name = "lblStatusState";
            this._statusStateLabel.MinTextWidth = 100;
            this._statusSelectTypeLabel.Name = "lblStatusSelectType";
            this._statusSelectTypeLabel.MinTextWidth = 100;
            this._statusRangeLabel.Name = "lblStatusSelectRange";
            this._statusRangeLabel.MinTextWidth = 150;
            this._statusZoomLabel.Name = "lblStatusZoomText";

            // 
            // Form
            // 
            this._form.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this._form.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this._form.ClientSize = new System.Drawing.Size(700, 500);
            this._form.Controls.Add(this._splitContainer);
            this._form.Controls.Add(this._splitter);
            this._form.Controls.Add(this._ribbonBar);
            this._form.Controls.Add(this._bottomPanel);
            this._form.Margin = new System.Windows.Forms.Padding(12);
            this._form.Name = "Designer";
            this._form.Text = "Designer";
            this._form.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this._rightPanel.ResumeLayout(false);
            this._propertyGridPanel.ResumeLayout(false);
            this._selectPanel.ResumeLayout(false);
            this._bottomPanel.ResumeLayout(false);
            this._form.ResumeLayout(false);
        }

        #endregion

        #region helpClass
        /// <summary>
        /// Delegate SetItemEnabledSafe uses to run SetItemEnabled on the form's thread.
        /// </summary>
        private delegate void ItemEnabledSetter(RibbonItem item, bool flag);
        #endregion
    }
}
