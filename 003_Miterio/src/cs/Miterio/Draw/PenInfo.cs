/*
 * A cloneable list of pen settings. Its default holds one solid pen per colour, each built with
 * that colour's index, and Clone clones each pen.
 */
using System;
using System.Collections.Generic;

namespace Miterio.Draw
{
    [Serializable]
    public class PenInfoList : List<PenInfo>, ICloneable
    {
        public static PenInfoList CreateDefault(ColorInfoList colors)
        {
            PenInfoList pies = new PenInfoList();
            pies.SetByColors(colors);
            return pies;
        }

        public object Clone()
        {
            PenInfoList arr = new PenInfoList();
            foreach (var item in this) arr.Add((PenInfo)item.Clone());
            return arr;
        }

        public void SetByColors(ColorInfoList colors)
        {
            // Clears first, so calling it again replaces the pens rather than appending to them.
            Clear();
            for (int i = 0; i < colors.Count; i++)
                Add(new PenInfo(i, 1f, EdashStyle.Solid));
        }
    }
}
