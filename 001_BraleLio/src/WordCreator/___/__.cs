/*
 * Builds Open XML WordprocessingML elements from simple mutable settings objects: paragraph
 * properties, run properties, runs, shading and a custom paragraph style. Each settings class sets
 * its defaults in Clear and reports through IsChanged or IsChange whether any value differs from
 * them. Elements are emitted only for values that differ. FactoryRun collects text, tabs, breaks
 * and drawings into a Run, applies its FactoryRunProperties on Create, and returns a copy while
 * resetting itself for the next run. FactoryStyle forwards its write-only setters to one paragraph
 * and one run settings object and joins their output into a Style based on Normal.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Linq;
using System.Text;

namespace BraleLio {
    /// <summary>
    /// Holds paragraph formatting as plain values and turns it into a ParagraphProperties element,
    /// either by filling a caller's element (Setup) or by creating a new one (Build).
    /// </summary>
    public class FactoryParagraphProperties : ICloneable {
        public string StyleId { get; set; }
        public float IndentLeft { get; set; }
        public float IndentRight { get; set; }
        public float IndentFirstLine { get; set; }
        public JustificationValues Justifi { get; set; }
        public BdSpacingBetweenLines Spacing { get; set; } = new BdSpacingBetweenLines();
        public bool ContextualSpacing { get; set; } 
        public FactoryTabs Tabs { get; set; } = new FactoryTabs();
        /// <summary>
        /// Compares every field against the defaults from Clear. ContextualSpacing defaults to
        /// true, so false counts as a change, and OutlineLevel 9 is the "no outline" default.
        /// </summary>
        public bool IsChanged {
            get {
                if (this.StyleId.Length > 0) {
                    return true;
                }
                if (this.IndentLeft != 0) {
                    return true;
                }
                if (this.IndentRight != 0) {
                    return true;
                }
                if (this.IndentFirstLine != 0) {
                    return true;
                }
                if (this.Justifi != JustificationValues.Left) {
                    return true;
                }
                if (this.Spacing.IsChange) {
                    return true;
                }
                if (this.ContextualSpacing == false) {
                    return true;                
                }
                if (this.Tabs.IsChanged) {
                    return true;
                }
                if (this.OutlineLevel != 9) {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// The default of 9 means no outline element. Setup writes only 0 to 8, while Build writes
        /// any value other than 9.
        /// </summary>
        public int OutlineLevel { get; set; }
        public FactoryParagraphProperties() {
            Clear();
        }
        /// <summary>
        /// Tabs is emptied in place, but Spacing is replaced by a fresh object, so a reference a
        /// caller held to the old Spacing no longer affects this instance.
        /// </summary>
        public void Clear() {
            this.StyleId = "";
            this.IndentLeft = 0;
            this.IndentRight = 0;
            this.IndentFirstLine = 0;
            this.Justifi = JustificationValues.Left;
            this.Tabs.Clear();
            this.Spacing = new BdSpacingBetweenLines();
            this.ContextualSpacing = true;
            this.OutlineLevel = 9;
        }
        /// <summary>
        /// Tabs goes through its own Clone, while Spacing is assigned to the clone as the same
        /// reference the property holds.
        /// </summary>
        public object Clone() {
            var clone = new FactoryParagraphProperties() {
                Tabs = (FactoryTabs)this.Tabs.Clone(),
                StyleId = this.StyleId, IndentLeft = this.IndentLeft, IndentRight = this.IndentRight, IndentFirstLine = this.IndentFirstLine,
                Justifi = this.Justifi, Spacing = this.Spacing, ContextualSpacing = this.ContextualSpacing,
                OutlineLevel = this.OutlineLevel
            };
            return clone;
        }
        /// <summary>
        /// Appends into an element the caller already owns. Nothing is removed first, so calling it
        /// twice on one element adds duplicate children.
        /// </summary>
        public void Setup(ParagraphProperties prop) {
            if (this.StyleId.Length > 0) {
                var sty = new ParagraphStyleId();
                sty.Val = StyleId;
                prop.ParagraphStyleId = sty;
            }
            // Only non-zero sides get an attribute, formatted with one decimal; for example
            // IndentLeft 420 and FirstLine 0 produce Left "420.0" and no FirstLine attribute.
            if (this.IndentLeft != 0 || this.IndentRight != 0 || this.IndentFirstLine != 0) {
                var indent = new Indentation();
                if (this.IndentFirstLine != 0) {
                    indent.FirstLine = this.IndentFirstLine.ToString("F1");
                }
                if (this.IndentLeft != 0) {
                    indent.Left = this.IndentLeft.ToString("F1");
                }
                if (this.IndentRight != 0) {
                    indent.Right = this.IndentRight.ToString("F1");
                }
                prop.AppendChild(indent);
            }
            if (this.Justifi != JustificationValues.Left) {
                var justification = new Justification();
                justification.Val = this.Justifi;
                prop.AppendChild(justification);
            }
            // A null result from Spacing.Build means there is no spacing to write.
            var spacing = Spacing.Build();
            if (spacing != null) {
                prop.AppendChild(spacing);
            }
            if (this.Tabs.IsChanged) {
                prop.AppendChild(this.Tabs.Create());
            }
            // Values outside 0 to 8, including the default 9, add no outline element here.
            if (this.OutlineLevel >= 0 && this.OutlineLevel < 9) {
                var lv = new OutlineLevel() { Val = this.OutlineLevel };
                // AddChild places the element by its schema position, and with throwOnError it
                // throws instead of silently skipping an element it cannot place.
                prop.AddChild(lv, throwOnError: true);
            }
            if (this.ContextualSpacing) {
                prop.AppendChild(new ContextualSpacing());
            }
        }
        /// <summary>
        /// Creates a new element and tracks in bHave whether anything was added. The child order
        /// here differs from Setup: contextual spacing comes before tabs and outline level.
        /// </summary>
        public ParagraphProperties Build() {
            var prop = new ParagraphProperties();
            var bHave = false;
            if (StyleId != string.Empty) {
                var style = new ParagraphStyleId();
                style.Val = StyleId;
                prop.ParagraphStyleId = style;
                bHave = true;
            }
            if (this.IndentLeft != 0 || this.IndentRight != 0 || this.IndentFirstLine != 0) {
                var indent = new Indentation();
                if (this.IndentFirstLine != 0) {
                    indent.FirstLine = this.IndentFirstLine.ToString("F1");
                }
                if (this.IndentLeft != 0) {
                    indent.Left = this.IndentLeft.ToString("F1");
                }
                if (this.IndentRight != 0) {
                    indent.Right = this.IndentRight.ToString("F1");
                }
                prop.AppendChild(indent);
                bHave = true;
            }
            if (this.Justifi != JustificationValues.Left) {
                prop.AppendChild(new Justification() { Val = this.Justifi});
                bHave = true;
            }
            var spacing = Spacing.Build();
            if (spacing != null) {
                prop.AppendChild(spacing); 
                bHave = true;
            }
            // With the defaults from Clear this is true, so a freshly cleared instance still
            // returns properties holding just ContextualSpacing rather than null.
            if (this.ContextualSpacing) {
                prop.AppendChild(new ContextualSpacing());
                bHave = true;
            }
            if (this.Tabs.IsChanged) {
                prop.AppendChild(this.Tabs.Create());
                bHave = true;
            }
            // Any value other than 9 is written, including negative ones, unlike the 0 to 8 range
            // in Setup.
            if (this.OutlineLevel != 9) {
                var lv = new OutlineLevel() { Val = this.OutlineLevel };
                prop.AppendChild(lv);
                bHave = true;
            }
            // Null is returned only when ContextualSpacing is false and every other check added
            // nothing.
            if (!bHave) {
                return null;
            }
            return prop;
        }
        /// <summary>
        /// Guarantees a ParagraphProperties exists to carry the section properties even when no
        /// paragraph formatting is set.
        /// </summary>
        public ParagraphProperties Build(SectionProperties sec) {
            var prop = this.Build();
            if (prop == null) {
                prop = new ParagraphProperties();
            }
            // The section properties go last, after all formatting children added by Build.
            prop.AppendChild(sec);
            return prop;
        }
    }
    /// <summary>
    /// Accumulates run content into an internal Run and hands out finished copies. Set Properties
    /// and add content, then call Create, which resets everything for reuse.
    /// </summary>
    public class FactoryRun {
        /// <summary>
        /// The run under construction. Its first child is always the RunProperties held in
        /// m_runPropHandle.
        /// </summary>
        public Run m_run;
        /// <summary>
        /// Kept so Create can fill the properties already placed at the front of m_run, ahead of
        /// any content.
        /// </summary>
        RunProperties m_runPropHandle;
        /// <summary>
        /// Set only by the Add methods and cleared by Clear. Changes to Properties alone leave it
        /// false.
        /// </summary>
        public bool IsChanged { get; private set; }
        public FactoryRunProperties Properties { get; set; } = new FactoryRunProperties();
        public FactoryRun() {
            Clear();
        }
        /// <summary>
        /// Replaces the run and its properties element rather than emptying them, so runs returned
        /// earlier by Create stay untouched.
        /// </summary>
        public void Clear() {
            this.m_run = new Run();
            this.m_runPropHandle = new RunProperties();
            // Appended before any content so run properties precede text, tabs, breaks and
            // drawings.
            this.m_run.AppendChild(this.m_runPropHandle);
            Properties.Clear();
            this.IsChanged = false;
        }
        /// <summary>
        /// Properties are applied only if something differs from the defaults, and Setup then
        /// clears Properties itself.
        /// </summary>
        public Run Create() {
            if (this.Properties.IsChanged) {
                Properties.Setup(this.m_runPropHandle);
            }
            // The copy is taken before Clear swaps in a new Run, so the caller receives the
            // content gathered since the last Clear.
            var run = (Run)this.m_run.Clone();
            this.Clear();
            return run;
        }
        public void AddText(string text) {
            this.m_run.AppendChild(new Text(text));
            this.IsChanged = true;
        }
        public void AddTabChar() {
            this.m_run.AppendChild(new TabChar());
            this.IsChanged = true;
        }
        public void AddBreak(BreakValues bv) {
            var bk = new Break() { Type = bv};
            this.m_run.AppendChild(bk);
            this.IsChanged = true;
        }
        /// <summary>
        /// The Drawing is appended as given, so it becomes a child of this run.
        /// </summary>
        public void AddImage(Drawing img) {
            this.m_run.AppendChild(img);
            this.IsChanged = true;
        }
    }
    /// <summary>
    /// Holds character formatting and writes it into a RunProperties element, omitting every value
    /// still at its default.
    /// </summary>
    public class FactoryRunProperties : ICloneable {
        public string FontName { get; set; }
        public float FontSize { get; set; }
        public string FontColor { get; set; }
        public HighlightColorValues Highlight { get; set; }

        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public UnderlineValues Underline { get; set; }
        public bool Strike { get; set; }
        public VerticalPositionValues VerticalPosition { get; set; }
        /// <summary>
        /// Defaults are empty strings, size 0, White highlight, no underline, baseline position and
        /// all flags false. Any difference counts as a change.
        /// </summary>
        public bool IsChanged {
            get {
                if (FontName.Length > 0) {
                    return true;
                }
                if (FontSize != 0) {
                    return true;
                }
                if (FontColor.Length > 0) {
                    return true;
                }
                if (Highlight != HighlightColorValues.White) {
                    return true;
                }
                if (Bold != false) {
                    return true;
                }
                if (Italic != false) {
                    return true;
                }
                if (Underline != UnderlineValues.None) {
                    return true;
                }
                if (Strike != false) {
                    return true;
                }
                if (VerticalPosition != VerticalPositionValues.Baseline) {
                    return true;
                }
                return false;
            }
        }
        public FactoryRunProperties() {
            Clear();
        }
        /// <summary>
        /// Every field is copied, and the strings are shared references.
        /// </summary>
        public object Clone() {
            var clone = new FactoryRunProperties() {
                FontName = this.FontName, FontSize = this.FontSize, FontColor = this.FontColor, Highlight = this.Highlight,
                Bold = this.Bold, Italic = this.Italic, Underline = this.Underline, Strike = this.Strike, VerticalPosition = this.VerticalPosition
            };
            return clone;
        }
        public void Clear() {
            this.FontName = "";
            this.FontSize = 0;
            this.FontColor = "";
            this.Highlight = HighlightColorValues.White;
            this.Bold = false;
            this.Italic = false;
            this.Underline = UnderlineValues.None;
            this.Strike = false;
            this.VerticalPosition = VerticalPositionValues.Baseline;
        }
        /// <summary>
        /// Writes the elements in a fixed order (fonts, size, color, highlight, bold, italic,
        /// underline, strike, vertical alignment) and then resets this object.
        /// </summary>
        public void Setup(RunProperties prop) {
            if (this.FontName.Length > 0) {
                // One name is applied to both the Ascii and EastAsia font slots.
                var font = new RunFonts() { Ascii = this.FontName, EastAsia = this.FontName};
                prop.AppendChild(font);
            }
            // Only positive sizes are written, so a negative size makes IsChanged true but adds no
            // element.
            if (this.FontSize > 0) {
                var size = new FontSize();
                // The size is doubled to half-points; for example FontSize 10.5 becomes "21.0".
                size.Val = (this.FontSize * 2).ToString("F1");
                prop.AppendChild(size);
            }
            if (this.FontColor.Length > 0) {
                var color = new Color() { Val = this.FontColor };
                prop.AppendChild(color);
            }
            if (this.Highlight != HighlightColorValues.White) {
                var b = new Highlight() { Val = this.Highlight };
                prop.AppendChild(b);
            }
            if (this.Bold == true) {
                prop.AppendChild(new Bold());
            }
            if (this.Italic == true) {
                prop.AppendChild(new Italic());
            }
            if (this.Underline != UnderlineValues.None) {
                var u = new Underline() { Val = this.Underline };
                prop.AppendChild(u);
            }
            if (this.Strike == true) {
                prop.AppendChild(new Strike());
            }
            if (this.VerticalPosition != VerticalPositionValues.Baseline) {
                var vp = new VerticalTextAlignment() { Val = this.VerticalPosition };
                prop.AppendChild(vp);
            }
            // Because of this reset, the same settings are not applied a second time unless the
            // caller sets them again.
            this.Clear();
        }
    }
    /// <summary>
    /// Collects shading attributes, with defaults meaning "not set", and builds a Shading element
    /// from the ones that are set.
    /// </summary>
    public class FactoryShading {
        public ShadingPatternValues Val { get; set; }
        public string Color { get; set; }
        public string Fill { get; set; }
        public ThemeColorValues ThemeFill { get; set; }
        public string ThemeFillTint { get; set; }
        public bool IsChange {
            get {
                if (this.Val != ShadingPatternValues.Nil) {
                    return true;
                }
                if (this.Color.Length > 0) {
                    return true;
                }
                if (this.Fill.Length > 0) {
                    return true;
                }
                if (this.ThemeFill != ThemeColorValues.None) {
                    return true;
                }
                if (this.ThemeFillTint.Length > 0) {
                    return true;
                }
                return false;
            }
        }
        public FactoryShading() {
            Clear();
        }
        public void Clear() {
            this.Val = ShadingPatternValues.Nil;
            this.Color = "";
            this.Fill = "";
            this.ThemeFill = ThemeColorValues.None;
            this.ThemeFillTint = "";
        }
        /// <summary>
        /// Always returns a Shading, even when nothing is set; callers that want to skip an empty
        /// one check IsChange first.
        /// </summary>
        public Shading Create() {
            var s = new Shading();
            if (this.Val != ShadingPatternValues.Nil) {
                s.Val = this.Val;
            }
            if (this.Color.Length > 0) {
                s.Color = this.Color;
            }
            if (this.Fill.Length > 0) {
                s.Fill = this.Fill;
            }
            if (this.ThemeFill != ThemeColorValues.None) {
                s.ThemeFill = this.ThemeFill;
            }
            if (this.ThemeFillTint.Length > 0) {
                s.ThemeFillTint = (StringValue)this.ThemeFillTint;
            }
            return s;
        }
    }
    /// <summary>
    /// Describes one custom paragraph style. Its setters write straight into PropP and PropR, and
    /// Create combines both into a Style element.
    /// </summary>
    public class FactoryStyle {
        /// <summary>
        /// Used as both the style id and its displayed name in Create.
        /// </summary>
        public string StyleId { get; private set; } = "default";
        public FactoryRunProperties PropR = new FactoryRunProperties();
        public FactoryParagraphProperties PropP = new FactoryParagraphProperties();
        StyleValues m_styleVal = StyleValues.Paragraph;
        public float IndentLeft {
            set { this.PropP.IndentLeft = value; }
        }
        public float IndentRight { 
            set { this.PropP.IndentRight = value; }
        }
        public float IndentFirstLine { 
            set { this.PropP.IndentFirstLine = value; }
        }
        public JustificationValues Justifi { 
            set { this.PropP.Justifi = value; }
        }
        /// <summary>
        /// The getter returns the live object inside PropP, so callers can change spacing in place.
        /// </summary>
        public BdSpacingBetweenLines Spacing {
            get { return this.PropP.Spacing; }
            set { this.PropP.Spacing = value; }
        }
        public bool ContextualSpacing { 
            set { this.PropP.ContextualSpacing = value; } 
        }
        /// <summary>
        /// Like Spacing, the getter exposes the live tab set inside PropP for in-place edits.
        /// </summary>
        public FactoryTabs Tabs {
            get { return this.PropP.Tabs; }
            set { this.PropP.Tabs = value; }
        }
        public int OutlineLievl { 
            set { this.PropP.OutlineLevel = value; } 
        }
        public string FontName { 
            set { this.PropR.FontName = value; } 
        }
        public float FontSize { 
            set { this.PropR.FontSize = value; } 
        }
        public string FontColor { 
            set { this.PropR.FontColor = value; } 
        }
        public bool Bold {
            set { this.PropR.Bold = value; }
        }
        public bool Italic {
            set { this.PropR.Italic = value; }
        }
        public UnderlineValues Underline { 
            set { this.PropR.Underline = value; }
        }
        public bool Strike { 
            set { this.PropR.Strike = value; }
        }
        public VerticalPositionValues VerticalPosition { 
            set { this.PropR.VerticalPosition = value; }
        }
        /// <summary>
        /// Builds the style with the Normal style as both its base and the next paragraph's style.
        /// Run properties are always added, and paragraph properties are added only when Build
        /// returns non-null.
        /// </summary>
        public Style Create() {
            var sty = new Style();
            sty.Type = this.m_styleVal;
            sty.StyleId = this.StyleId;
            sty.CustomStyle = true;
            sty.Append(
                new OpenXmlElement[] {
                    new StyleName() { Val = this.StyleId },
                }
            );
            sty.Append(
                new OpenXmlElement[] {
                    new BasedOn() { Val = "Normal" }
                }
            );
            sty.Append(
                new OpenXmlElement[] {
                    new NextParagraphStyle() { Val = "Normal"}
                }
            );
            var runProp = new RunProperties();
            // Setup clears PropR after writing, so a second Create call gets an empty run
            // properties element.
            this.PropR.Setup(runProp);
            sty.Append(
                new OpenXmlElement[] {
                    runProp
                }
            );
            // PropP is not cleared by Build, so its paragraph settings apply again on later calls.
            var paragraphProp = this.PropP.Build();
            if (paragraphProp != null) {
                sty.Append(
                    new OpenXmlElement[] {
                        paragraphProp
                    }
                );
            }
            return sty;
        }
    }
}
