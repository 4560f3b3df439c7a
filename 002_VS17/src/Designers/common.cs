/*
 * Static helpers shared by the Spread designers. They load the localized string table, show
 * warning boxes built from it, sort a cell range through the workbook sort objects, draw a
 * separator line beside a label, and convert between column indexes and letters. Chart context
 * menus are kept in three steps. CollectChartMenus saves them in dictionaries keyed by sheet and
 * chart name. RestoreChartMenus puts them back and adds them to the designer container.
 * RemoveUnusedChartMenus removes them unless another spread on the form uses the same menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using GrapeCity.Spreadsheet;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Chart;
using Color = System.Drawing.Color;
using SortOrder = GrapeCity.Spreadsheet.SortOrder;

namespace FarPoint.Win.Spread.Design
{
    /// <summary>
    /// This is a common class containing helper functions for designer classes.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class common
    {
        /// <summary>
        /// All designers share this field. GetResourceManager creates it on first use, while
        /// LoadResourceManagerForStrings always replaces it. The error methods and
        /// ConvertLettersToIndex read the field directly, so one of those two must run first or
        /// they throw NullReferenceException.
        /// </summary>
        public static ResourceManager LanguageResources;

        internal static ResourceManager GetResourceManager()
        {
            if (LanguageResources == null)
            {
                LanguageResources = new ResourceManager("FarPoint.Win.Spread.Design.Resources.Language.SpreadWinDesigner", typeof(common).Assembly);
            }
            return LanguageResources;
        }

        public static void LoadResourceManagerForStrings()
        {
            LanguageResources = new ResourceManager("FarPoint.Win.Spread.Design.Resources.Language.SpreadWinDesigner", typeof(common).Assembly);
            if (LanguageResources == null)
            {
                MessageBox.Show("Unable to load resources.", "Resource load failure");
            }
        }

        /// <summary>
        /// Sorts cells by the given indices
        /// </summary>
        internal static void ApplySortToSheet(FpSpread fs, int row, int col, int nRows, int nCols, bool bSortByCol,
            SortInfo[] oSortInfo)
        {
            if (fs != null && fs.ActiveSheet != null)
            {
                var worksheet = fs.AsWorkbook().ActiveSheet as Worksheet;
                // The table is looked up with row and col exactly as passed in, before any -1 is
                // widened below.
                var table = worksheet.Tables.Find(row, col);
                ISort tSort = null;
                // A value of -1 means the span covers the full sheet in that direction. The start
                // becomes 0 and the count becomes RowCount or ColumnCount, so row -1 on a 100-row
                // sheet gives rows 0 to 99.
                if (row == -1)
                {
                    row = 0;
                    nRows = worksheet.RowCount;
                }
                if (col == -1)
                {
                    col = 0;
                    nCols = worksheet.ColumnCount;
                }

                // The sort object is picked in this order: the table holding the start cell, then
                // the AutoFilter's sort if its range overlaps the target, and otherwise the
                // worksheet's own sort. Only the worksheet sort is given an explicit range.
                if (table != null)
                {
                    tSort = table.Sort;
                }
                else
                {
                    var filter = worksheet.AutoFilter;
                    if (filter != null)
                    {
                        // End coordinates are inclusive. For example, row 2 with nRows 3 and col 1
                        // with nCols 4 gives rows 2 to 4 and columns 1 to 4.
                        var range = new Reference(row, col, row + nRows - 1, col + nCols - 1);
                        var overlaps = range.IsOverlapped(filter.Range.Row, filter.Range.Column, filter.Range.Row2, filter.Range.Column2);
                        if (overlaps)
                        {
                            tSort = filter.Sort;
                        }
                    }
                    if (tSort == null)
                    {
                        tSort = worksheet.Sort;
                        if (bSortByCol)
                        {
                            tSort.SetRange(new Reference(row, col, row + nRows - 1, col + nCols - 1));
                        }
                        else
                        {
                            tSort.SetRange(new Reference(row, col, row + nRows - 1, col + nCols - 1));
                        }
                    }
                }

                if (tSort != null)
                {
                    // Sorting by column reorders rows (vertical), and otherwise columns are
                    // reordered. Header No keeps the first row in the sort rather than treating it
                    // as a heading.
                    tSort.Orientation = bSortByCol ? SortOrientation.Vertical : SortOrientation.Horizontal;
                    tSort.Header = YesNoGuess.No;
                    // Fields are cleared first so that keys left from an earlier sort on the same
                    // object stop applying. Null entries in oSortInfo add no field.
                    tSort.SortFields.Clear();
                    for (int i = 0; i < oSortInfo.Length; i++)
                    {
                        if (oSortInfo[i] != null)
                        {
                            // The key is given relative to the sort range's first column, and the
                            // cast requires tSort to be the concrete Sort type. For example, col 5
                            // in a table starting at column 2 gives offset 3.
                            var columnOffset = col - ((Sort)tSort).Range.Column;
                            tSort.SortFields.Add(columnOffset, SortOn.Values, 
                                oSortInfo[i].Ascending? SortOrder.Ascending : SortOrder.Descending, 
                                SortDataOption.Normal);
                        }
                    }
                    tSort.Apply();

                    // Row heights over the sorted rows are refitted unless the SortDoesNotAutoFit
                    // legacy flag is set.
                    if ((fs.LegacyBehaviors & LegacyBehaviors.SortDoesNotAutoFit) == 0)
                    {
                        worksheet.Rows[row, row + nRows - 1].AutoFit(true, true);
                    }
                }

            }
        }

        /// <summary>
        /// Displays an error message when too many cell selection exist.
        /// </summary>
        public static void ErrorSingleSelectionOnly()
        {
            // Two resource strings are joined by two carriage returns to form the message. The
            // title is shared and a warning icon is shown, and the next two methods use the same
            // layout.
            MessageBox.Show(LanguageResources.GetString("err_SingleSelectionA") + "\r\r" + LanguageResources.GetString("err_SingleSelectionB"),
                LanguageResources.GetString("DesignerErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Displays an error message when too many cell selection exist.
        /// </summary>
        public static void ErrorCellRangesOnly()
        {
            MessageBox.Show(LanguageResources.GetString("err_CellRangesA") + "\r\r" + LanguageResources.GetString("err_CellRangesB"),
                LanguageResources.GetString("DesignerErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Displays an error message when too many cell selection exist.
        /// </summary>
        public static void ErrorSelectedItemsOnly()
        {
            MessageBox.Show(LanguageResources.GetString("err_SelectedItemsA") + "\r\r" + LanguageResources.GetString("err_SelectedItemsB"),
                LanguageResources.GetString("DesignerErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary> 
        /// Use this paint event to display a disabled control title separator
        /// </summary>
        public static void PaintSeparator(object sender, PaintEventArgs e)
        {
            // Measures the sender's text, counting trailing spaces. It then draws a dark line from
            // 13 pixels past the text to the control's right edge at half the text height, with a
            // white line one pixel lower. A sender that is not a Control gets nothing drawn. Both
            // pens are disposed at the end.
            Pen pen = new Pen(SystemColors.ControlDark);
            Pen penWhite = new Pen(Color.White);
            int left;
            int top;
            var f = new StringFormat();
            f.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            var c = sender as Control;
            var size = c != null
                ? e.Graphics.MeasureString(Convert.ToString(c.Text), c.Font, e.ClipRectangle.Width, f)
                : SizeF.Empty;
            left = Convert.ToInt32(size.Width + 3);
            left = Convert.ToInt32(size.Width + 13);
            // For example, text measuring 80 by 14 pixels puts the lines at y 7 and 8, starting
            // from x 93.
            top = Convert.ToInt32(size.Height / 2f);
            if (c != null)
            {
                e.Graphics.DrawLine(pen, left, top, c.Width, top);
                e.Graphics.DrawLine(penWhite, left, top + 1, c.Width, top + 1);
            }
            pen.Dispose();
            penWhite.Dispose();
        }

        /// <summary>
        /// Returns the trimmed text between "Version=" and the next comma in the assembly full name
        /// of obj's type; 8 is the length of "Version=". The result is an empty string for a null
        /// obj or when either marker is not found.
        /// </summary>
        public static string GetAssemblyVersion(object obj)
        {
            var version = string.Empty;
            if (obj == null)
                return version;

            var fullName = obj.GetType().Assembly.FullName;
            var index = fullName.IndexOf("Version=");
            if (index > 0)
            {
                var endIndex = 0;
                endIndex = fullName.IndexOf(",", index + 8);
                if (endIndex > 0)
                {
                    version = fullName.Substring(index + 8, endIndex - index - 8);
                    version = version.Trim();
                }
            }
            return version;
        }

        /// <summary>
        /// Converts 0 based column index to Excel column letter.
        /// </summary>
        public static string ConvertIndexToLetters(int indexIn)
        {
            var retString = "";
            int n;
            var sb = new StringBuilder();

            n = indexIn;
            // Negative input skips all the work and yields an empty string.
            if (n >= 0)
            {
                // Letters are produced least significant first. After each letter, n becomes
                // floor(n/26), and the loop's n-- then takes one off, which gives a scheme with no
                // zero digit. Example: 25 gives Z; 26 gives A, then n goes 1 to 0 and gives a
                // second A (AA); 27 gives B then A, which reverses to AB.
                for (n = n; n >= 0; n--)
                {
                    sb.Append(Convert.ToChar(Convert.ToInt32('A') + (n % 26)));
                    n = Convert.ToInt32(Math.Floor(n / 26.0));
                    if (n <= 0)
                        break;
                }
                // Reverses the buffer in place. The bound rounds len/2 - 1 to the nearest integer,
                // so length 1 swaps the one letter with itself and length 3 swaps the two ends
                // around the middle letter.
                for (n = 0; n <= Convert.ToInt32(sb.Length / 2.0 - 1); n++)
                {
                    var ch = sb[n];
                    sb[n] = sb[sb.Length - n - 1];
                    sb[sb.Length - n - 1] = ch;
                }
            }

            retString = sb.ToString();
            return retString;
        }

        /// <summary>
        /// Converts Excel column letters to a 0 based column index.
        /// </summary>
        public static int ConvertLettersToIndex(string sIn)
        {
            int nCol;
            try
            {
                int i;
                var sValue = sIn.ToUpper(CultureInfo.InvariantCulture);
                var sCharTable = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                nCol = 0;
                // Each letter adds its 1-based alphabet position times a power of 26 counted from
                // the right, and one is taken off at the end. For example, AB gives 2 + 1*26 = 28,
                // minus 1, which is 27.
                for (i = sValue.Length - 1; i >= 0; i--)
                {
                    // A character outside A to Z has IndexOf -1 and so adds nothing, without
                    // raising an error. An empty string returns -1 with no message.
                    nCol = Convert.ToInt32(nCol + (sCharTable.IndexOf(sValue[i]) + 1) * Math.Pow(26, (sValue.Length - 1 - i)));
                }
                nCol--;
            }
            catch
            {
                // This is reached for a null argument or an overflowing conversion. The user sees
                // the localized error and -1 is returned.
                MessageBox.Show(LanguageResources.GetString("LetterToIndexError"), LanguageResources.GetString("DesignerErrorTitle"));
                nCol = -1;
            }

            return nCol;
        }

        /// <summary>
        /// Event to invoke for context help
        /// </summary>
        public static void DisplayHelp(object owner, string topic, string rsTopicSuffixKey = null)
        {
            FpSpread.DisplayHelp(owner, topic, rsTopicSuffixKey, null);
        }
 
        /// <summary>
        /// Gets the spread chart ContextMenuStrips
        /// </summary>
        /// <param name="spread"> Spread control instance which container is getting this tab, used to rebuild serialization info </param>
        /// <param name="conMenus"> Charts contextMenuStrip dictionary containing the ContextMenuStrip Controls</param>
        /// <param name="conMenuNames"> Charts contextMenuStrip dictionary containing the ContextMenuStrip Name strings</param>
        internal static void CollectChartMenus(FpSpread spread, ref Dictionary<string, ContextMenuStrip> conMenus,
            ref Dictionary<string, string> conMenuNames)
        {
            // Null dictionaries are created here and handed back to the caller through ref. Each
            // chart with a context menu is stored under sheet name, underscore, chart name, which
            // is the key RestoreChartMenus looks up. Dictionary.Add throws ArgumentException if
            // that key is already present.
            if (spread == null) return;

            if(conMenus == null)
                conMenus = new Dictionary<string, ContextMenuStrip>();
            if(conMenuNames == null)
                conMenuNames = new Dictionary<string, string>();

            foreach(SheetView sheet in spread.Sheets)
            {                
                if(sheet.Charts.Count > 0)
                {
                    foreach(SpreadChart chart in sheet.Charts)
                    {
                        if (chart.ContextMenuStrip != null)
                        {
                            conMenus.Add(sheet.SheetName + "_" + chart.ChartName, chart.ContextMenuStrip);
                            conMenuNames.Add(sheet.SheetName + "_" + chart.ChartName, chart.ContextMenuStrip.Name);
                        }
                    }
                }     
            }
        }

        /// <summary>
        /// Restores the chart ContextMenuStrip Controls and adds them to the container for serialization
        /// </summary>
        /// <param name="spread"> Spread control instance which container is getting this tab, used to rebuild serialization info </param>
        /// <param name="conMenus"> Charts contextMenuStrip dictionary containing the ContextMenuStrip Controls</param>
        /// <param name="conMenuNames"> Charts contextMenuStrip dictionary containing the ContextMenuStrip Name strings</param>
        internal static void RestoreChartMenus(FpSpread spread, Dictionary<string, ContextMenuStrip> conMenus,
            Dictionary<string, string> conMenuNames)
        {
            // Nothing happens without both dictionaries, or without a sited spread that offers an
            // IDesignerHost, because the menus are re-added through the host's container.
            if (spread == null)
                return;
            if(conMenus == null)
                return;
            if(conMenuNames == null)
                return;
            if (((Component) spread).Site == null)
                return;
            var host = (IDesignerHost)((Component) spread).Site.GetService(typeof(IDesignerHost));
            if (host == null)
                return;

            int i = 0;
            int j = 0;
            SheetView sheet = null;
            SpreadChart chart = null;
            string cmName = null;

            for(i = 0; i <= spread.Sheets.Count - 1; i++)
            {
                sheet = spread.Sheets[i];
                for(j = 0; j <= sheet.Charts.Count - 1; j++)
                {
                    chart = sheet.Charts[j];
                    // A saved menu replaces the chart's current one only when its key is found.
                    // Charts with no entry keep the menu they already have.
                    if(conMenus.ContainsKey(sheet.SheetName+"_"+chart.ChartName))
                        chart.ContextMenuStrip = conMenus[sheet.SheetName+"_"+chart.ChartName];
                    if(conMenuNames.ContainsKey(sheet.SheetName+"_"+chart.ChartName))
                        cmName = conMenuNames[sheet.SheetName+"_"+chart.ChartName];

                    // When a saved name is available, the menu is added to the container under
                    // that name; otherwise the one-argument Add is used.
                    if(chart.ContextMenuStrip != null)
                    {
                        if(string.IsNullOrEmpty(cmName))
                            host.Container.Add(chart.ContextMenuStrip);
                        else
                            host.Container.Add(chart.ContextMenuStrip, cmName);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the chart ContextMenuStrip Controls from the container unless another spread control shares them
        /// </summary>
        /// <param name="spread"> Spread control instance which container is getting this tab, used to rebuild serialization info </param>
        internal static void RemoveUnusedChartMenus(FpSpread spread)
        {            
            // Each chart menu is taken out of the designer container only when IsMenuShared
            // returns false, so a menu that another spread's charts also use stays in the
            // container.
            if(spread == null)
                return;
            if(((Component)spread).Site == null)
                return;
            int i = 0;
            int j = 0;

            var host = (IDesignerHost)((Component)spread).Site.GetService(typeof(IDesignerHost));
            if (host == null)
                return;

            for(i = 0; i <= spread.Sheets.Count - 1; i++)
            {
                for(j = 0; j <= spread.Sheets[i].Charts.Count - 1; j++)
                {
                    if(spread.Sheets[i].Charts[j].ContextMenuStrip != null)
                    {
                        if(!IsMenuShared(host, spread.Sheets[i].Charts[j].ContextMenuStrip))
                            host.Container.Remove(spread.Sheets[i].Charts[j].ContextMenuStrip);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if the contextMenuStrip is used by charts of more than one spread control in the container
        /// </summary>
        /// <param name="host">IDesignerHost interface instance</param>
        /// <param name="conMenu">Context Menu Control to look for</param>
        internal static bool IsMenuShared(IDesignerHost host, ContextMenuStrip conMenu)
        {
            // A null host or menu returns true, which stops RemoveUnusedChartMenus from removing
            // anything.
            if(host == null)
                return true;
            if(conMenu == null)
                return true;

            var sparksFound = 0;
            var spkFound = false;
            // Counts the FpSpread components whose charts use conMenu, and more than one such
            // spread means the menu is shared. Each spread adds at most one, because spkFound is a
            // flag. The break leaves only the chart loop of the current sheet.
            foreach(IComponent comp in host.Container.Components)
            {
                if(comp is FpSpread)
                {
                    spkFound = false;
                    foreach(SheetView sheet in ((FpSpread)comp).Sheets)
                    {
                        foreach(SpreadChart chart in sheet.Charts)
                        {
                            if(chart.ContextMenuStrip != null && chart.ContextMenuStrip.Equals(conMenu))
                            {
                                spkFound = true;
                                break;
                            }
                        }
                    }
                    if(spkFound)
                        sparksFound++;
                }
            }
            if(sparksFound > 1)
                return true;

            return false;
        }

        [Category("HyperLinkEditor")]
        [Browsable(false)]
        public class HyperlinkEditor
        {
            private HyperLink[] _links = new HyperLink[0];
            
            [Category("HyperLinks")]
            public HyperLink[] Links { get => _links; set => _links = value; }
        }

        /// <summary>
        /// A component holding the link text, the LinkArea it covers and a tooltip. It is hidden
        /// from browsing and the toolbox, and its converter turns off the standard-values list.
        /// </summary>
        [Browsable(false)]
        [ToolboxItem(false)]
        [TypeConverter(typeof(NoStandardValuesConverter))]
        public class HyperLink : Component
        {
            private string _link;
            private LinkArea _linkArea;
            private string _linkToolTip;

            public string Link { get => _link; set => _link = value; }

            public LinkArea LinkArea { get => _linkArea; set => _linkArea = value; }

            public string LinkToolTip { get => _linkToolTip; set => _linkToolTip = value; }
        }
        
        private class NoStandardValuesConverter : ComponentConverter
        {
            public NoStandardValuesConverter(System.Type type)
                : base(type)
            {
            }

            /// <summary>
            /// Returning false stops the property grid from offering a drop-down of container
            /// components, which ComponentConverter would otherwise list.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return false;
            }
        }
    }
}
