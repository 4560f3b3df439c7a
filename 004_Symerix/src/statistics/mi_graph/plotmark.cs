/*
 * Describes how a plotted point is marked (pen number, brush number, radius and symbol), plus a
 * list of such marks whose write-only R and Mark properties assign the value to each mark
 * currently in the list.
 */
namespace Symerix.Graph
{
using System.Collections.Generic;


/// <summary>
/// プロットマーク
/// </summary>
public class Plotmark
{
    public int MarkPenNo { get; set; }
    public int MarkBrushMo { get; set; } = -1;
    public float R { get; set; } = 4;
    public Symerix.Draw.Emark Mark { get; set; } = Symerix.Draw.Emark.Plus;

    public Plotmark()
    {
    }

    public Plotmark(int penno)
    {
        MarkPenNo = penno;
    }
}

/// <summary>
/// プロットマーク配列
/// </summary>
public class PlotmarkAry : List<Plotmark>
{
    public float R
    {
        set
        {
            // Marks added after this assignment keep their own defaults.
            foreach (var mark in this)
            {
                mark.R = value;
            }
        }
    }

    public Symerix.Draw.Emark Mark
    {
        set
        {
            foreach (var mark in this)
            {
                mark.Mark = value;
            }
        }
    }

    public PlotmarkAry()
    {
    }
}

}
