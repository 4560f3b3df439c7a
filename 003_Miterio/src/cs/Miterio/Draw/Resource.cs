/*
 * Bundles the drawing resources: a unit size and lists of colours, pens, brushes and fonts.
 * CreateDefault makes the colours first because the default brushes and pens are built from that
 * colour list. Clone clones each part.
 */
using System;

namespace Miterio.Draw
{
    [Serializable]
    public class ResourceInfo : ICloneable
    {
        public static ResourceInfo CreateDefault()
        {
            var instance = new ResourceInfo { Colors = ColorInfoList.CreateDefault() };
            instance.Brushes = BrushInfoList.CreateDefault(instance.Colors);
            instance.Pens = PenInfoList.CreateDefault(instance.Colors);
            instance.Fonts = FontInfoList.CreateDefault();
            return instance;
        }

        public Size2F UnitSize = new Size2F(20, 20);
        public ColorInfoList Colors { get; set; } = new ColorInfoList();
        public PenInfoList Pens { get; set; } = new PenInfoList();
        public BrushInfoList Brushes { get; set; } = new BrushInfoList();
        public FontInfoList Fonts { get; set; } = new FontInfoList();

        public object Clone()
        {
            var instance = new ResourceInfo();
            instance.UnitSize = (Size2F)this.UnitSize.Clone();
            instance.Colors = (ColorInfoList)this.Colors.Clone();
            instance.Pens = (PenInfoList)this.Pens.Clone();
            instance.Brushes = (BrushInfoList)this.Brushes.Clone();
            instance.Fonts = (FontInfoList)this.Fonts.Clone();
            return instance;
        }

        /// <summary>
        /// Empties the four lists, while UnitSize stays as it was.
        /// </summary>
        public void Clear()
        {
            Colors.Clear();
            Pens.Clear();
            Brushes.Clear();
            Fonts.Clear();
        }
    }
}
