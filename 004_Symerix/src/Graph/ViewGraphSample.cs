/*
 * Ready-made chart routines built on the Graph and Plot methods of the same class. GraphDummy
 * draws empty axes; the others draw a line chart, a box plot, histograms (one for a whole column
 * or one per class), a scatter plot and a scatter matrix from a TableS. Each routine adjusts mInfo
 * flags, sets bounds, widening most ranges with Power, then draws back, data and front in that
 * order. The flag changes are written to the shared mInfo and stay in effect after the routine
 * returns.
 */
using Symerix.Draw;
using Symerix.Statistics;
using System;
using System.Collections.Generic;

namespace Symerix.Graph
{
    public partial class ViewGraph :View
    {
        /// <summary>
        /// Uses a source of 0..100 on both axes, with Y put through SwapY, and the whole view as
        /// the domain. It draws only the background and foreground passes, with no data.
        /// </summary>
        public void GraphDummy()
        {
            SetGraphBounds(
                            new Range2D(0, 0, 100, 100).SwapY(),
                            new Range2D(0, 0, Width, Height));
            GraphDrawBack();
            GraphDrawFront();
        }
        /// <summary>
        /// The array is filled row by row from the column. X spans 0 to the row count, and Y spans
        /// the column's statistics range widened by Power(1.10) and swapped. PlotLine is called
        /// with series 0, so the first resource color is used.
        /// </summary>
        public void GraphLine(TableS table,int column)
        {
            if(column < 0) { return; }
            DefineColumn dcAry = table[column];
            if(dcAry.RowCount() <= 0) { return; }
            var nAry = new double[dcAry.RowCount()];

            for (var i = 0; i < nAry.Length; i++)
            {
                if (ValueD.IsNull(nAry[i]))
                {
                    nAry[i] = -1.71e+308;
                }
                else
                {
                    nAry[i] = dcAry.AtDouble(i);
                }
            }
            var range = new Range2D(new RangeD(0,dcAry.RowCount()),dcAry.Statistic().Range().Power(1.10).Swap());
            SetGraphBounds(range,new Range2D(0,0,Width,Height));
            GraphDrawBack();
            PlotLine(nAry, 0);
            GraphDrawFront();
        }
        /// <summary>
        /// The X axis ticks, tags, title and grid are all switched off, because a single box has no
        /// meaningful X scale.
        /// </summary>
        public void GraphBoxWhisker(TableS table,int column)
        {
            if( column < 0) { return; }

            mInfo.mAxisX.FlgTickSpt = 
                mInfo.mAxisX.FlgTicksub = 
                mInfo.mAxisX.FlgTicksubSpt =
                mInfo.mAxisX.FlgTick =
                mInfo.mAxisX.FlgTitle =
                mInfo.mAxisX.FlgTag = false;

            mInfo.mAxisY.FlgTicksub =
                mInfo.mAxisY.FlgTicksubSpt =
                mInfo.mAxisY.FlgTitle = false;
            DefineColumn dcAry = table[column];
            // Source X runs from 0 to 2, so the box is centred at source 1 and is one source unit
            // wide. For a 300-pixel frame, that is 150 pixels wide and centred 150 pixels from the
            // left edge.
            var range = new Range2D(
                                    new RangeD(0,2),
                                    dcAry.Statistic().Range().Power(1.1).Swap());
            SetGraphBounds(range, new Range2D(0, 0, Width, Height));
            GraphDrawBack();
            PlotBoxV(dcAry.Statistic(), Fnc.X.Map(1), Fnc.X.MapLength(1));
            GraphDrawFront();
        }
        /// <summary>
        /// The column is binned with step sep. The histogram's bounds, with Y swapped, Y widened by
        /// 1.1 and X by 1.2, become the source range.
        /// </summary>
        public void GraphHistgram(TableS table,string cname,double sep = 8.0)
        {
            Histgram hisg = new Histgram();
            hisg.SetAndInput(table[cname].GetArray(), sep);
            mInfo.FlgTitle = true;
            mInfo.mAxisX.FlgTickSpt =
                mInfo.mAxisX.FlgTicksub =
                mInfo.mAxisX.FlgTicksubSpt =
                mInfo.mAxisY.FlgTicksub =
                mInfo.mAxisY.FlgTicksubSpt = false;
            SetGraphBounds(hisg.Bounds().SwapY().PowerY(1.1).PowerX(1.2), new Range2D(0,0,Width,Height));
            // The X ticks are reset to the quantizer's offset and unit after bounds are set and
            // before GraphDrawBack, so the ticks fall on bin edges.
            mInfo.MapModeLinearX(hisg.mQuantizer.mOffset, hisg.mQuantizer.mUnit,0);
            GraphDrawBack();
            for (var i = 0; i < hisg.Count; i++)
            {
                // Each bin becomes a bar from its lower value to its upper value, with height
                // equal to its count. No series is passed, so the bars use the inside-background
                // fill.
                PlotBarV(new Range2D(hisg.mQuantizer.ToValueMin(i),0,hisg.mQuantizer.ToValueSup(i),hisg[i]));
            }
            GraphDrawFront();

        }
        /// <summary>
        /// refg is built over the whole column and sets the bins. Each class histogram copies its
        /// settings through Set(refg), so every class shares the same bin edges.
        /// </summary>
        public void GraphHistgramClass(TableS table,string cname,string kname,int cls,double sep = 8)
        {
            DefineColumn dCol = table[cname];
            DefineColumn kAry = table[kname];
            Histgram refg = new Histgram();
            refg.Set(dCol.GetArray(), sep);
            refg.Input(dCol.GetArray());

            List<Histgram> hisgAry = new List<Histgram>();
            for (var i = 0; i < kAry.EnumCount(); i++)
            {
                Histgram h = new Histgram();
                h.Set(refg);
                hisgAry.Add(h);
            }
            // Each row goes into the histogram chosen by the row's enum value in column kname.
            for (var i = 0; i < table.RowCount; i++)
            {
                int index = kAry.AtEnumValue(i);
                double val = dCol.AtDouble(i);
                hisgAry[index].Input(val);
            }
            mInfo.mAxisX.FlgTickSpt =
                mInfo.mAxisX.FlgTicksub =
                mInfo.mAxisX.FlgTicksubSpt =
                mInfo.mAxisY.FlgTicksub =
                mInfo.mAxisY.FlgTicksubSpt = false;

            // A negative cls draws the combined histogram. The bounds always come from refg, so
            // all classes share one scale. cls also picks the bar color.
            Histgram drw = cls < 0 ? refg : hisgAry[cls];
            SetGraphBounds(refg.Bounds().SwapY().PowerY(1.1).PowerX(1.2), new Range2D(0, 0, Width, Height));
            mInfo.MapModeLinearX(refg.mQuantizer.mOffset, refg.mQuantizer.mUnit, 0);
            GraphDrawBack();
            for (var i = 0; i < drw.Count; i++)
            {
                PlotBarV(
                    new Range2D(
                                drw.mQuantizer.ToValueMin(i),0,
                                drw.mQuantizer.ToValueSup(i),drw[i]), cls);
            }
            GraphDrawFront();

        }
        /// <summary>
        /// Rows with a null x or y are skipped. When kName is given, each row's enum value becomes
        /// the series, so the point color follows its class.
        /// </summary>
        public void GraphScatter(TableS table,string xName,string yName,string kName = null)
        {

            SetGraphBounds(new Range2D(
                                    table[xName].Statistic().Range(),
                                    table[yName].Statistic().Range()).SwapY().Power(1.1),
                    new Range2D(0, 0, Width, Height));
            GraphDrawBack();
            for (var i = 0; i < table.RowCount; i++)
            {
                double x = table[xName].AtDouble(i);

                if (!ValueD.IsNull(x))
                {
                    double y = table[yName].AtDouble(i);
                    if (!ValueD.IsNull(y))
                    {
                        PlotPoint(x, y,kName == null?-1:table[kName].AtEnumValue(i));
                    }
                }

            }
            GraphDrawFront();

        }
        /// <summary>
        /// Fewer than two valid columns draws nothing, and exactly two falls back to a single
        /// GraphScatter. Otherwise it draws an n-by-n grid of cells, each with tighter paddings.
        /// </summary>
        public void GraphScatterMatrux(TableS table,string cnames, string kname = null)
        {
            var cnary = table.ColNamesToIndex(cnames);
            if(cnary.Count <= 1) {  return; }
            if (cnary.Count == 2)
            {
                GraphScatter(table,table.ColName(cnary[0]),table.ColName(cnary[1]),kname);
                return;
            }

            // A 40-pixel strip is kept on the left of the grid, and 40 pixels are taken from the
            // height. For Width 440 and three columns, each cell is about 133 pixels wide; column
            // 1 spans roughly 173 to 307.
            double wdt = (Width - 40) / cnary.Count;
            double hgt = (Height - 40) / cnary.Count;
            mInfo.mPaddingL = 14;
            mInfo.mPaddingR = 6;
            mInfo.mPaddingT = 6;
            mInfo.mPaddingB = 14;
            mInfo.FlgTitle = false;


            mInfo.mAxisX.FlgTicksub =
                mInfo.mAxisX.FlgTicksubSpt =
                mInfo.mAxisY.FlgTicksub =
                mInfo.mAxisY.FlgTicksubSpt = false;
            for (var i = 0; i < cnary.Count; i++)
            {

                // Row i plots column i on Y and column j on X. Y tags and titles appear only in
                // the first column of cells, and X tags and titles only in the bottom row.
                for (var j = 0; j < cnary.Count; j++)
                {
                    if (j == 0)
                    {
                        mInfo.mAxisY.FlgTag = mInfo.mAxisY.FlgTitle = true;
                    }
                    else
                    {
                        mInfo.mAxisY.FlgTag = mInfo.mAxisY.FlgTitle = false;
                    }
                    if (i == cnary.Count-1)
                    {
                        mInfo.mAxisX.FlgTag = mInfo.mAxisX.FlgTitle = true;
                    }
                    else
                    {
                        mInfo.mAxisX.FlgTag = mInfo.mAxisX.FlgTitle = false;
                    }
                    mInfo.mAxisX.mTitle = table[cnary[j]].mColName;
                    mInfo.mAxisY.mTitle = table[cnary[i]].mColName;

                    SetGraphBounds(new Range2D(table[cnary[j]].Statistic().Range(),
                                                table[cnary[i]].Statistic().Range()).SwapY().Power(1.1),
                                    new Range2D(40.0+wdt*j,hgt*i,40.0+wdt*(j+1),hgt*(i+1)));
                    GraphDrawBack();
                    if (i != j)
                    {
                        if (kname != null)
                        {
                            // Grouped rows are drawn class by class, so points of later classes
                            // are painted over earlier ones. Points are plotted only when neither
                            // coordinate equals -1.71e+308.
                            for (var k = 0; k < table[kname].EnumCount(); k++)
                            {
                                for (var l = 0; l < table.RowCount; l++)
                                {
                                    if (table[kname].AtEnumValue(l) == k)
                                    {
                                        var x = table[cnary[j]].AtDouble(l);
                                        if (x != -1.71e+308)
                                        {
                                            var y = table[cnary[i]].AtDouble(l);
                                            if (y != -1.71e+308)
                                            {
                                                PlotPoint(x, y, kname == null ? -1 : table[kname].AtEnumValue(l));
                                            }
                                        }
                                    }

                                }
                            }

                        }
                        else
                        {
                            for (var k = 0; k < table.RowCount; k++)
                            {
                                var x = table[cnary[j]].AtDouble(k);
                                if (x != -1.71e+308)
                                {
                                    var y = table[cnary[i]].AtDouble(k);
                                    if (y != -1.71e+308)
                                    {
                                        PlotPoint(x, y, kname == null ? -1 : table[kname].AtEnumValue(k));
                                    }
                                }

                            }
                        }

                    }
                    else
                    {
                        // Diagonal cells show the column name at the centre of the cell instead of
                        // points.
                        SetFont(Efont.EfTitle);
                        SetFontColor(EcolorGraph.EcBlack);
                        Canvas.Alignment = Ealignment.Center;
                        Canvas.LineAlignment = Ealignment.Far;
                        var pos = mInfo.DomainBounds().Center();
                        Canvas.Text(pos.X,pos.Y," " + table[cnary[i]].mColName);
                    }

                    GraphDrawFront();
                }
            }

        }
    }
}
