// Stand-in for GrapeCity SPREAD for Windows Forms (FarPoint.Win.Spread.CellType): the cell types the program
// sets on cells, rows and columns. Each one turns a cell value into the text shown, parses what the user typed
// back into a value and paints the cell. Own code, written from the callers in 007_CalroNix.
using System.Globalization;
using FarPoint.Win.Spread;

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>A cell type, as 002_VS17's ExternalDialogs compares them.</summary>
    public interface ICellType
    {
    }

    /// <summary>Base of every cell type; also the general type of a cell that has none.</summary>
    public abstract class BaseCellType : ICellType
    {
        internal static readonly BaseCellType General = new GeneralCellType();

        /// <summary>Text shown for a value.</summary>
        internal virtual string Format(object? value) => value switch
        {
            null => string.Empty,
            double d => d.ToString(CultureInfo.CurrentCulture),
            _ => Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty,
        };

        /// <summary>Value for typed text; false when the text is not accepted.</summary>
        internal virtual bool TryParse(string text, out object? value)
        {
            value = text.Length == 0 ? null : text;
            return true;
        }

        /// <summary>Whether the user edits the cell in a text box.</summary>
        internal virtual bool EditsAsText => true;

        internal virtual bool Wraps => false;

        internal virtual bool RightAlignedByDefault(object? value) => false;

        internal virtual Color? TextColor(object? value) => null;

        internal virtual void PaintContent(Graphics g, Rectangle r, object? value, CellPaintInfo info)
        {
            CellPainter.DrawText(g, r, Format(value), info, Wraps || info.Header, RightAlignedByDefault(value), TextColor(value), false);
        }
    }

    /// <summary>Cell with no cell type set: numbers typed become double, other text stays a string.</summary>
    internal sealed class GeneralCellType : BaseCellType
    {
        internal override bool TryParse(string text, out object? value)
        {
            if (text.Length == 0) { value = null; return true; }
            value = double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out var d) ? d : text;
            return true;
        }

        internal override bool RightAlignedByDefault(object? value) => value is double or int or long or float or decimal;
    }

    public class TextCellType : BaseCellType
    {
        public bool WordWrap { get; set; }

        /// <summary>TextTopDown draws the characters one under another.</summary>
        public TextOrientation TextOrientation { get; set; }

        internal override bool Wraps => WordWrap;

        internal override void PaintContent(Graphics g, Rectangle r, object? value, CellPaintInfo info)
        {
            CellPainter.DrawText(g, r, Format(value), info, WordWrap || info.Header, false, null,
                TextOrientation == TextOrientation.TextTopDown);
        }
    }

    /// <summary>Number cell: typed text must be a number within MinimumValue..MaximumValue; shown with DecimalPlaces.</summary>
    public class NumberCellType : BaseCellType
    {
        public int DecimalPlaces { get; set; } = 2;
        public double MinimumValue { get; set; } = -99999999999999;
        public double MaximumValue { get; set; } = 99999999999999;
        public bool NegativeRed { get; set; }
        public bool ShowSeparator { get; set; }
        public bool SpinButton { get; set; }

        internal override string Format(object? value)
        {
            if (value is null) { return string.Empty; }
            double d;
            if (value is string s)
            {
                if (!double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d)) { return s; }
            }
            else if (value is IConvertible && value is not bool)
            {
                try { d = Convert.ToDouble(value, CultureInfo.CurrentCulture); }
                catch (Exception) { return base.Format(value); }
            }
            else { return base.Format(value); }
            var format = (ShowSeparator ? "N" : "F") + Math.Max(0, DecimalPlaces).ToString(CultureInfo.InvariantCulture);
            return d.ToString(format, CultureInfo.CurrentCulture);
        }

        internal override bool TryParse(string text, out object? value)
        {
            value = null;
            text = text.Trim();
            if (text.Length == 0) { return true; }
            if (!double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out var d)) { return false; }
            if (d < MinimumValue || d > MaximumValue) { return false; }
            value = d;
            return true;
        }

        internal override bool RightAlignedByDefault(object? value) => true;

        internal override Color? TextColor(object? value)
        {
            if (!NegativeRed || value is null or string or bool) { return null; }
            try { return Convert.ToDouble(value, CultureInfo.CurrentCulture) < 0 ? Color.Red : null; }
            catch (Exception) { return null; }
        }
    }

    /// <summary>What a combo cell's Value holds: the item's text or its index.</summary>
    public enum EditorValue { String, Index }

    /// <summary>Combo cell: the user picks one of Items from a drop-down list.</summary>
    public class ComboBoxCellType : BaseCellType
    {
        public string[] Items { get; set; } = new string[0];
        public EditorValue EditorValue { get; set; }
        public bool Editable { get; set; }

        internal override bool EditsAsText => false;

        /// <summary>Index of the item a value stands for, or -1.</summary>
        internal int IndexOf(object? value)
        {
            if (value is null) { return -1; }
            switch (EditorValue)
            {
                case EditorValue.Index:
                    if (value is string) { return Array.IndexOf(Items, value); }
                    try
                    {
                        var i = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                        return i >= 0 && i < Items.Length ? i : -1;
                    }
                    catch (Exception) { return -1; }
                default:
                    return Array.IndexOf(Items, Convert.ToString(value, CultureInfo.CurrentCulture));
            }
        }

        /// <summary>Value that stands for item <paramref name="index"/> (or typed text when Editable).</summary>
        internal object? ValueOf(int index, string text)
        {
            if (index < 0) { return Editable && text.Length > 0 && EditorValue == EditorValue.String ? text : null; }
            return EditorValue == EditorValue.Index ? index : Items[index];
        }

        internal override string Format(object? value)
        {
            var i = IndexOf(value);
            if (i >= 0) { return Items[i]; }
            return EditorValue == EditorValue.String ? base.Format(value) : string.Empty;
        }

        internal override bool TryParse(string text, out object? value)
        {
            value = ValueOf(Array.IndexOf(Items, text), text);
            return true;
        }

        internal override void PaintContent(Graphics g, Rectangle r, object? value, CellPaintInfo info)
        {
            var text = r;
            if (info.ShowButtons)
            {
                var w = Math.Min(16, r.Width);
                var arrow = new Rectangle(r.Right - w, r.Top, w, r.Height);
                ControlPaint.DrawComboButton(g, arrow, ButtonState.Normal);
                text.Width -= w;
            }
            CellPainter.DrawText(g, text, Format(value), info, false, false, null, false);
        }
    }

    /// <summary>Check box cell: the user ticks it; Value is a bool.</summary>
    public class CheckBoxCellType : BaseCellType
    {
        public bool ThreeState { get; set; }
        public string Caption { get; set; } = string.Empty;

        /// <summary>Images drawn instead of the check box, by state.</summary>
        public Dictionary<CheckBoxPictureIndex, Image?> Picture { get; } = new();

        internal override bool EditsAsText => false;

        internal override string Format(object? value) => IsChecked(value) ? "True" : "False";

        internal override bool TryParse(string text, out object? value)
        {
            value = bool.TryParse(text.Trim(), out var b) ? b : text.Trim() == "1";
            return true;
        }

        internal static bool IsChecked(object? value) => value switch
        {
            bool b => b,
            null => false,
            string s => bool.TryParse(s, out var b) ? b : s == "1",
            _ => Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0,
        };

        internal override void PaintContent(Graphics g, Rectangle r, object? value, CellPaintInfo info)
        {
            var on = IsChecked(value);
            Picture.TryGetValue(on ? CheckBoxPictureIndex.True : CheckBoxPictureIndex.False, out var image);
            var size = image?.Size ?? new Size(13, 13);
            var captionWidth = Caption.Length == 0 ? 0 : (int)g.MeasureString(Caption, info.Font).Width + 2;
            var total = size.Width + captionWidth;
            var x = info.Alignment switch
            {
                CellHorizontalAlignment.Center or CellHorizontalAlignment.Distributed => r.Left + (r.Width - total) / 2,
                CellHorizontalAlignment.Right => r.Right - total - 2,
                _ => r.Left + 2,
            };
            var box = new Rectangle(x, r.Top + (r.Height - size.Height) / 2, size.Width, size.Height);
            if (image != null) { g.DrawImage(image, box); }
            else { ControlPaint.DrawCheckBox(g, box, (on ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat); }
            if (captionWidth > 0)
            {
                CellPainter.DrawText(g, new Rectangle(box.Right + 2, r.Top, r.Right - box.Right - 2, r.Height), Caption,
                    info with { Alignment = CellHorizontalAlignment.Left }, false, false, null, false);
            }
        }
    }

    /// <summary>Button cell: the user presses it and the grid raises ButtonClicked.</summary>
    public class ButtonCellType : BaseCellType
    {
        public string Text { get; set; } = string.Empty;
        public Image? Picture { get; set; }

        internal override bool EditsAsText => false;

        internal override void PaintContent(Graphics g, Rectangle r, object? value, CellPaintInfo info)
        {
            ControlPaint.DrawButton(g, r, info.Pressed ? ButtonState.Pushed : ButtonState.Normal);
            if (Picture != null)
            {
                var s = Picture.Size;
                var scale = Math.Min(1f, Math.Min((r.Width - 4) / (float)s.Width, (r.Height - 4) / (float)s.Height));
                var w = (int)(s.Width * scale);
                var h = (int)(s.Height * scale);
                g.DrawImage(Picture, r.Left + (r.Width - w) / 2, r.Top + (r.Height - h) / 2, w, h);
            }
            var text = Text.Length > 0 ? Text : Format(value);
            if (text.Length > 0)
            {
                CellPainter.DrawText(g, r, text, info with { Alignment = CellHorizontalAlignment.Center, ForeColor = SystemColors.ControlText },
                    false, false, null, false);
            }
        }
    }
}
