/*
 * Draws three log-scale design charts of the coefficients Nq, Nc and Nγ against tanθ, with the
 * curve values supplied by FncNcqr. NcqrDrawer owns one FncNcqr, whose angle and IndexQPC settings
 * are shared state. Each Draw*Graph method sets up a ViewGraph and then calls its Plot* and
 * Draw*Sub helpers, which change those settings as they sweep. The Plot*Value methods therefore
 * re-apply the caller's Qpc and Fai before computing the single marked point, so they must run
 * after the curve sweeps. FncLinear gives a bounded linear map, and FncNc holds the Nc point
 * tables.
 */
using System;
using Symerix;
using Symerix.Draw;
using Symerix.Graph;
using System.Windows;
namespace ElroRex.Ubcap
{
    public class NcqrDrawer
    {
        /// <summary>
        /// Shared by every Plot* method, so the angle and IndexQPC left by one sweep stay in effect
        /// for the next call unless it sets them again.
        /// </summary>
        private FncNcqr m_fnc = new FncNcqr();
        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until a caller assigns a colour.
        /// </summary>
        public EcolorGraph ColorNormalCQR { set; get; }
        public EcolorGraph ColorNoted { set; get; } = EcolorGraph.EcRed;
        public EcolorGraph ColorNotedQPC { set; get; } = EcolorGraph.EcPurple;
        public EcolorGraph ColorNormalQPC { set; get; } = EcolorGraph.EcGreen;
        public EcolorGraph ColorLower { set; get; } = EcolorGraph.EcTickSupport;
        public EcolorGraph ColorValue { set; get; } = EcolorGraph.EcRed;

        /// <summary>
        /// The curve whose index equals this value is drawn in ColorNotedQPC. The starting value
        /// matches none of the indices 0 to 4 that PlotNqQpc loops over, so no curve is highlighted
        /// until a caller sets it.
        /// </summary>
        int m_Qpc = -2100000000;
        public int Qpc
        {
            set { m_Qpc = value; }
            get { return m_Qpc; }
        }
        /// <summary>
        /// Compared with the angles 0 to 45 in steps of 5 to pick the highlighted curve, so only
        /// those multiples of 5 can highlight one. The starting value matches none of them.
        /// </summary>
        public int m_Fai = -2100000000;
        public int Fai
        {
            set { m_Fai = value; }
            get { return m_Fai; }
        }
        /// <summary>
        /// The tanθ of the single point marked by PlotNqValue, PlotNcValue and PlotNrValue. Each of
        /// them returns early when VmD.IsNull reports this field.
        /// </summary>
        double m_tanθ = -1.71e+308;
        public double tanθ
        {
            set { m_tanθ = value; }
            get { return m_tanθ; }
        }

        public NcqrDrawer()
        {
        }
        /// <summary>
        /// Builds the Nq chart on the given canvas, with a linear tanθ axis and a log10 Nq axis.
        /// Curves and labels are drawn between GraphDrawBack and GraphDrawFront.
        /// </summary>
        public void DrawNqGraph(Canvas canvas)
        {
            ViewGraph graph = new ViewGraph(canvas);
            graph.SetMapMode(EMapMode.Linear, EMapMode.Log10);

            // The y limits 200 and 0.50 given here are the same ones PlotNqValue uses for its
            // vertical marker line. Changing one without the other leaves the marker short of, or
            // past, the plot area.
            graph.SetGraphBounds(
                new Range2D(0, 200, 1.20, 0.50),
                new Range2D(0, 0, graph.Width, graph.Height));

            graph.mInfo.FlgTitle = false;

            {
                AxisInfo info = graph.mInfo.mAxisX;
                info.mTitle = "tanθ";
                info.mTextFormat = "f1";
            }
            {
                AxisInfo info = graph.mInfo.mAxisY;
                info.mTitle = "支持力係数 Nq";
                info.mTextFormat = "f0";
                info.FlgTicksubSpt2 = true;
            }
            graph.GraphDrawBack();

            // PlotNqValue must follow PlotNqQpc and PlotNq12, because those leave IndexQPC at Qpc
            // and the angle at 45, and PlotNqValue then re-applies the caller's own Qpc and Fai.
            PlotNqQpc(graph);
            PlotNqθcr(graph);
            PlotNq12(graph);
            PlotNqValue(graph);
            DrawNqSub(graph);

            graph.GraphDrawFront();
        }
        /// <summary>
        /// Marks the caller's point: a vertical line at m_tanθ across the full y range, plus a dot
        /// at the Nq that m_fnc computes for the current Qpc and Fai. Nothing is drawn if either
        /// value is reported null by VmD.IsNull.
        /// </summary>
        public void PlotNqValue(ViewGraph graph)
        {
            if (VmD.IsNull(m_tanθ)) return;
            // Both settings are reapplied here because the curve sweeps have just overwritten them
            // on the shared m_fnc.
            m_fnc.IndexQPC = m_Qpc;
            m_fnc.SetFai(m_Fai);
            double Nq = m_fnc.Nq(m_tanθ);
            if (VmD.IsNull(Nq)) return;
            graph.SetPen(ColorValue);
            graph.Line(m_tanθ, 200, m_tanθ, 0.5);
            graph.PlotPoint(m_tanθ, Nq);
        }
        /// <summary>
        /// Draws one Nq curve for each IndexQPC from 0 to 4, sampling tanθ from NqMinTanθ4 to
        /// NqMaxTanθ0 in steps of 0.003. Consecutive accepted samples are joined by straight
        /// segments.
        /// </summary>
        public void PlotNqQpc(ViewGraph graph)
        {
            double minTanθ = m_fnc.NqMinTanθ4;
            double maxTanθ = m_fnc.NqMaxTanθ0;
            for (int i = 0; i <= 4; i++)
            {
                m_fnc.IndexQPC = i;
                Pos2D lposPre = null;
                for (int j = 0; ; j++)
                {
                    // Computing tanθ as j times the step, rather than adding the step each time,
                    // keeps rounding errors from building up over the sweep.
                    double tanθ = minTanθ + j * 0.003;
                    if (tanθ > maxTanθ) break;
                    double Nq = m_fnc.NqQpc(tanθ);
                    // A rejected sample leaves lposPre unchanged, so the next accepted sample is
                    // joined straight to the last accepted one.
                    if (VmD.IsNull(Nq))
                    {
                    }
                    else
                    {
                        if (lposPre == null)
                        {
                            lposPre = new Pos2D(tanθ, Nq);
                        }
                        else
                        {
                            Pos2D lpos = new Pos2D(tanθ, Nq);
                            // The pen is chosen per segment: the curve whose index equals m_Qpc
                            // gets ColorNotedQPC and the others get ColorNormalQPC.
                            graph.SetPen(i == m_Qpc ? ColorNotedQPC : ColorNormalQPC);
                            graph.Line(lposPre.X, lposPre.Y, lpos.X, lpos.Y);
                            lposPre = lpos;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws the single NqTcr curve in ColorLower, sampling tanθ = 0, 0.05, 0.10 … and stopping
        /// once the value passes 1.12. That gives 23 samples, the last at 1.10.
        /// </summary>
        public void PlotNqθcr(ViewGraph graph)
        {
            Pos2D lposPre = null;
            for (int j = 0; ; j++)
            {
                double tanθ = j * 0.05;
                if (tanθ > 1.12) break;
                double Nq = m_fnc.NqTcr(tanθ);
                if (VmD.IsNull(Nq))
                {
                }
                else
                {
                    if (lposPre == null)
                    {
                        lposPre = new Pos2D(tanθ, Nq);
                    }
                    else
                    {
                        Pos2D lpos = new Pos2D(tanθ, Nq);
                        graph.SetPen(ColorLower);
                        graph.Line(lposPre.X, lposPre.Y, lpos.X, lpos.Y);
                        lposPre = lpos;
                    }
                }
            }
        }
        /// <summary>
        /// Draws ten Nq curves, one for each angle 0, 5, … 45, all with IndexQPC set to Qpc. On
        /// return, m_fnc is left at angle 45.
        /// </summary>
        public void PlotNq12(ViewGraph graph)
        {
            m_fnc.IndexQPC = 0;
            m_fnc.IndexQPC = Qpc;
            {
                long ai = 0;
                for (; ai <= 45; ai += 5)
                {
                    // SetFai takes whole degrees; FncNcqr converts them to radians only for the Nq
                    // function.
                    m_fnc.SetFai((int)ai);
                    Pos2D lposPre = null;
                    for (int j = 0; ; j++)
                    {
                        // The fine step of 0.0002 up to 1.0 gives about 5000 samples per angle, so
                        // the curves look smooth.
                        double tanθ = j * 0.0002;
                        if (tanθ > 1.0) break;
                        double Nq = m_fnc.Nq(tanθ);
                        if (VmD.IsNull(Nq))
                        {
                        }
                        else
                        {
                            if (lposPre == null)
                            {
                                lposPre = new Pos2D(tanθ, Nq);
                            }
                            else
                            {
                                Pos2D lpos = new Pos2D(tanθ, Nq);
                                // ai is a long and m_Fai an int. The comparison widens m_Fai, so
                                // for example Fai = 30 highlights the seventh curve (ai = 30).
                                graph.SetPen(ai == m_Fai ? ColorNoted : ColorNormalCQR);
                                graph.Line(lposPre.X, lposPre.Y, lpos.X, lpos.Y);
                                lposPre = lpos;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the curve labels in blue at fixed data coordinates, each mapped to canvas
        /// position by graph.Fnc.Map. The positions do not follow the curve data, so changing the
        /// tables or the graph bounds means moving these by hand.
        /// </summary>
        public void DrawNqSub(ViewGraph graph)
        {

            {
                graph.Canvas.Alignment = Ealignment.Near;
                graph.Canvas.LineAlignment = Ealignment.Center;
                graph.Canvas.Font = Font.yumin11;
                graph.Canvas.FontColor = Color.blue;
            }
            Pos2D lpos;
            // Map is applied after SetGraphBounds, so a point such as (0.01, 1.20) lands where
            // that tanθ and Nq sit on the log-scaled axis.
            lpos = graph.Fnc.Map(new Pos2D(0.01, 1.20));
            graph.Canvas.Text(lpos.X, lpos.Y, "0°");
            lpos = graph.Fnc.Map(new Pos2D(0.06, 1.70));
            graph.Canvas.Text(lpos.X, lpos.Y, "5°");
            lpos = graph.Fnc.Map(new Pos2D(0.10, 2.50));
            graph.Canvas.Text(lpos.X, lpos.Y, "10°");
            lpos = graph.Fnc.Map(new Pos2D(0.15, 3.80));
            graph.Canvas.Text(lpos.X, lpos.Y, "15°");
            lpos = graph.Fnc.Map(new Pos2D(0.20, 5.60));
            graph.Canvas.Text(lpos.X, lpos.Y, "20°");
            lpos = graph.Fnc.Map(new Pos2D(0.25, 8.50));
            graph.Canvas.Text(lpos.X, lpos.Y, "25°");
            lpos = graph.Fnc.Map(new Pos2D(0.30, 12.50));
            graph.Canvas.Text(lpos.X, lpos.Y, "30°");
            lpos = graph.Fnc.Map(new Pos2D(0.35, 18));
            graph.Canvas.Text(lpos.X, lpos.Y, "35°");
            lpos = graph.Fnc.Map(new Pos2D(0.40, 30));
            graph.Canvas.Text(lpos.X, lpos.Y, "40°");
            lpos = graph.Fnc.Map(new Pos2D(0.41, 50));
            graph.Canvas.Text(lpos.X, lpos.Y, "φ = 45°");
            lpos = graph.Fnc.Map(new Pos2D(0.08, 0.90));
            graph.Canvas.Text(lpos.X, lpos.Y, "q/c");
            lpos = graph.Fnc.Map(new Pos2D(0.14, 0.90));
            graph.Canvas.Text(lpos.X, lpos.Y, "4");
            lpos = graph.Fnc.Map(new Pos2D(0.18, 0.90));
            graph.Canvas.Text(lpos.X, lpos.Y, "3");
            lpos = graph.Fnc.Map(new Pos2D(0.21, 0.90));
            graph.Canvas.Text(lpos.X, lpos.Y, "2");
            lpos = graph.Fnc.Map(new Pos2D(0.28, 0.90));
            graph.Canvas.Text(lpos.X, lpos.Y, "1");
            lpos = graph.Fnc.Map(new Pos2D(0.39, 0.90));
            graph.Canvas.Text(lpos.X, lpos.Y, "0");
            lpos = graph.Fnc.Map(new Pos2D(1.10, 4.00));
            graph.Canvas.Text(lpos.X, lpos.Y, "θcr");
            lpos = graph.Fnc.Map(new Pos2D(1.03, 4.50));
            graph.Canvas.Text(lpos.X, lpos.Y, "Ⅰ");
            lpos = graph.Fnc.Map(new Pos2D(1.03, 3.20));
            graph.Canvas.Text(lpos.X, lpos.Y, "Ⅱ");
        }




        /// <summary>
        /// Renders the Nc chart to a 640 by 480 SVG canvas, saves it under the documents folder and
        /// opens it with Shell.Execute. DrawNcGraph must run between BeginDraw and EndDraw.
        /// </summary>
        public void DispNcGraph()
        {

            CanvasSvg lcanvas = new CanvasSvg(640, 480);
            lcanvas.BeginDraw();
            this.DrawNcGraph(lcanvas);
            lcanvas.EndDraw();

            // DispNrGraph writes to the same path, so whichever of the two runs last replaces the
            // file.
            string filename = Dir.Document("test_out", "test.svg");
            lcanvas.Save(filename);
            Shell.Execute(filename);
        }
        /// <summary>
        /// Same layout as DrawNqGraph, but the lower y limit is 1.0 and the Nc curves replace the
        /// Nq curve families.
        /// </summary>
        public void DrawNcGraph(Canvas canvas)
        {
            ViewGraph graph = new ViewGraph(canvas);
            graph.SetMapMode(EMapMode.Linear, EMapMode.Log10);

            graph.SetGraphBounds(
                new Range2D(0, 200, 1.20, 1.0),
                new Range2D(0, 0, graph.Width, graph.Height));

            graph.mInfo.FlgTitle = false;

            {
                AxisInfo info = graph.mInfo.mAxisX;
                info.mTitle = "tanθ";
                info.mTextFormat = "f1";
            }
            {
                AxisInfo info = graph.mInfo.mAxisY;
                info.mTitle = "支持力係数 Nc";
                info.mTextFormat = "f0";
                info.FlgTicksubSpt2 = true;
            }
            graph.GraphDrawBack();


            // PlotNcValue comes last among the plots, because PlotNc1 leaves the shared angle at
            // 45.
            PlotNcLower(graph);
            PlotNc1(graph);
            PlotNcValue(graph);
            DrawNcSub(graph);

            graph.GraphDrawFront();
        }
        /// <summary>
        /// Like PlotNqValue, but it evaluates Nc. The vertical marker runs from 200 down to 1,
        /// matching the Nc chart's y limits.
        /// </summary>
        public void PlotNcValue(ViewGraph graph)
        {
            if (VmD.IsNull(m_tanθ)) return;
            m_fnc.IndexQPC = m_Qpc;
            m_fnc.SetFai(m_Fai);
            double Nc = m_fnc.Nc(m_tanθ);
            if (VmD.IsNull(Nc)) return;
            graph.SetPen(ColorValue);
            graph.Line(m_tanθ, 200, m_tanθ, 1);
            graph.PlotPoint(m_tanθ, Nc);
        }
        /// <summary>
        /// Draws the Nc curve for each angle 0 to 45 in steps of 5, sampling tanθ every 0.001 up to
        /// 1.2. Samples that FncNc.Map rejects are skipped.
        /// </summary>
        public void PlotNc1(ViewGraph graph)
        {
            {
                long ai = 0;
                for (; ai <= 45; ai += 5)
                {
                    m_fnc.SetFai((int)ai);
                    Pos2D lposPre = null;
                    for (int j = 0; ; j++)
                    {
                        double tanθ = j * 0.001;
                        if (tanθ > 1.2) break;
                        double Nc = m_fnc.Nc(tanθ);
                        if (VmD.IsNull(Nc))
                        {
                        }
                        else
                        {
                            if (lposPre == null)
                            {
                                lposPre = new Pos2D(tanθ, Nc);
                            }
                            else
                            {
                                Pos2D lpos = new Pos2D(tanθ, Nc);
                                graph.SetPen(ai == m_Fai ? ColorNoted : ColorNormalCQR);
                                graph.Line(lposPre.X, lposPre.Y, lpos.X, lpos.Y);
                                lposPre = lpos;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Traces FncNc.Lower across 0 to 1.2 in ColorLower. Lower is built from the end points of
        /// the angle tables, so this line passes through where the Nc curves stop.
        /// </summary>
        public void PlotNcLower(ViewGraph graph)
        {
            Pos2D lposPre = null;
            for (int j = 0; ; j++)
            {
                double tanθ = j * 0.001;
                if (tanθ > 1.2) break;
                double Nc = m_fnc.NcLower(tanθ);
                if (VmD.IsNull(Nc))
                {
                }
                else
                {
                    if (lposPre == null)
                    {
                        lposPre = new Pos2D(tanθ, Nc);
                    }
                    else
                    {
                        Pos2D lpos = new Pos2D(tanθ, Nc);
                        graph.SetPen(ColorLower);
                        graph.Line(lposPre.X, lposPre.Y, lpos.X, lpos.Y);
                        lposPre = lpos;
                    }
                }
            }
        }

        /// <summary>
        /// Places the angle labels for the Nc chart at fixed data coordinates, using the same font
        /// and alignment settings as DrawNqSub.
        /// </summary>
        public void DrawNcSub(ViewGraph graph)
        {
            {
                graph.Canvas.Alignment = Ealignment.Near;
                graph.Canvas.LineAlignment = Ealignment.Center;
                graph.Canvas.Font = Font.yumin11;
                graph.Canvas.FontColor = Color.blue;
            }
            Pos2D lpos;
            lpos = graph.Fnc.Map(new Pos2D(0.25, 3.80));
            graph.Canvas.Text(lpos.X, lpos.Y, "0°");
            lpos = graph.Fnc.Map(new Pos2D(0.27, 4.50));
            graph.Canvas.Text(lpos.X, lpos.Y, "5°");
            lpos = graph.Fnc.Map(new Pos2D(0.29, 5.50));
            graph.Canvas.Text(lpos.X, lpos.Y, "10°");
            lpos = graph.Fnc.Map(new Pos2D(0.31, 7.00));
            graph.Canvas.Text(lpos.X, lpos.Y, "15°");
            lpos = graph.Fnc.Map(new Pos2D(0.33, 9.00));
            graph.Canvas.Text(lpos.X, lpos.Y, "20°");
            lpos = graph.Fnc.Map(new Pos2D(0.35, 11.50));
            graph.Canvas.Text(lpos.X, lpos.Y, "25°");
            lpos = graph.Fnc.Map(new Pos2D(0.37, 16));
            graph.Canvas.Text(lpos.X, lpos.Y, "30°");
            lpos = graph.Fnc.Map(new Pos2D(0.39, 22));
            graph.Canvas.Text(lpos.X, lpos.Y, "35°");
            lpos = graph.Fnc.Map(new Pos2D(0.41, 30));
            graph.Canvas.Text(lpos.X, lpos.Y, "40°");
            lpos = graph.Fnc.Map(new Pos2D(0.40, 49));
            graph.Canvas.Text(lpos.X, lpos.Y, "φ = 45°");
        }
        /// <summary>
        /// Same as DispNcGraph but for the Nγ chart, and it saves to the same test.svg file.
        /// </summary>
        public void DispNrGraph()
        {
            CanvasSvg lcanvas = new CanvasSvg(640, 480);
            lcanvas.BeginDraw();
            this.DrawNrGraph(lcanvas);
            lcanvas.EndDraw();

            string filename = Dir.Document("test_out", "test.svg");
            lcanvas.Save(filename);
            Shell.Execute(filename);
        }
        /// <summary>
        /// The lower y limit of 0.1 here is what PlotNrValue checks against before plotting.
        /// </summary>
        public void DrawNrGraph(Canvas canvas)
        {
            ViewGraph graph = new ViewGraph(canvas);
            graph.SetMapMode(EMapMode.Linear, EMapMode.Log10);

            graph.SetGraphBounds(
                new Range2D(0, 300, 1.20, 0.1),
                new Range2D(0, 0, graph.Width, graph.Height));

            graph.mInfo.FlgTitle = false;

            {
                AxisInfo info = graph.mInfo.mAxisX;
                info.mTitle = "tanθ";
                info.mTextFormat = "f1";
            }
            {
                AxisInfo info = graph.mInfo.mAxisY;
                info.mTitle = "支持力係数 Nγ";
                info.mTextFormat = "f1";
                info.FlgTicksubSpt2 = true;
            }
            graph.GraphDrawBack();

            // The Z line is drawn before the angle curves, then the value point and the labels.
            PlotNrZline(graph);
            PlotNr1(graph);
            PlotNrValue(graph);
            DrawNrSub(graph);
            graph.GraphDrawFront();


        }

        /// <summary>
        /// Evaluates Nγ at m_tanθ for the caller's Qpc and Fai. Results under 0.1 fall below the
        /// chart's lower y limit, so they are not plotted.
        /// </summary>
        public void PlotNrValue(ViewGraph graph)
        {
            if (VmD.IsNull(m_tanθ)) return;
            m_fnc.IndexQPC = m_Qpc;
            m_fnc.SetFai(m_Fai);
            double Nr = m_fnc.Nr(m_tanθ);
            if (VmD.IsNull(Nr)) return;
            if (Nr < 0.1) return;
            graph.SetPen(ColorValue);
            graph.Line(m_tanθ, 300, m_tanθ, 0.1);
            graph.PlotPoint(m_tanθ, Nr);
        }
        /// <summary>
        /// Draws Nr1 curves for the angles 5 to 45 only, nine curves sampled every 0.001 up to 1.2.
        /// On return, the shared angle is left at 45.
        /// </summary>
        public void PlotNr1(ViewGraph graph)
        {
            {
                long ai = 0;
                // ai is reset to 5 in the loop header, so the initial 0 is never used and no 0°
                // curve is drawn.
                for (ai = 5; ai <= 45; ai += 5)
                {
                    m_fnc.SetFai((int)ai);
                    Pos2D lposPre = null;
                    for (int j = 0; ; j++)
                    {
                        double tanθ = j * 0.001;
                        if (tanθ > 1.2) break;
                        double Nr = m_fnc.Nr1(tanθ);
                        if (VmD.IsNull(Nr))
                        {
                        }
                        else
                        {
                            if (lposPre == null)
                            {
                                lposPre = new Pos2D(tanθ, Nr);
                            }
                            else
                            {
                                Pos2D lpos = new Pos2D(tanθ, Nr);
                                graph.SetPen(ai == m_Fai ? ColorNoted : ColorNormalCQR);
                                graph.Line(lposPre.X, lposPre.Y, lpos.X, lpos.Y);
                                lposPre = lpos;
                            }
                        }
                    }
                }
            }
            graph.GraphDrawFront();
        }

        /// <summary>
        /// Traces NrZline over 0 to 1.2 in ColorLower; the label "Nγ=0とする" from DrawNrSub sits
        /// beside it.
        /// </summary>
        public void PlotNrZline(ViewGraph graph)
        {
            Pos2D lposPre = null;
            for (int j = 0; ; j++)
            {
                double tanθ = j * 0.001;
                if (tanθ > 1.2) break;
                double Nc = m_fnc.NrZline(tanθ);
                if (VmD.IsNull(Nc))
                {
                }
                else
                {
                    if (lposPre == null)
                    {
                        lposPre = new Pos2D(tanθ, Nc);
                    }
                    else
                    {
                        Pos2D lpos = new Pos2D(tanθ, Nc);
                        graph.SetPen(ColorLower);
                        graph.Line(lposPre.X, lposPre.Y, lpos.X, lpos.Y);
                        lposPre = lpos;
                    }
                }
            }
        }
        /// <summary>
        /// Labels the Nγ chart at fixed data coordinates. The first label starts at tanθ 0.40 near
        /// Nγ 0.2, close to the 0.1 lower y limit.
        /// </summary>
        public void DrawNrSub(ViewGraph graph)
        {
            {
                graph.Canvas.Alignment = Ealignment.Near;
                graph.Canvas.LineAlignment = Ealignment.Center;
                graph.Canvas.Font = Font.yumin11;
                graph.Canvas.FontColor = Color.blue;
            }
            Pos2D lpos;
            lpos = graph.Fnc.Map(new Pos2D(0.40, 0.20));
            graph.Canvas.Text(lpos.X, lpos.Y, "Nγ=0とする");
            lpos = graph.Fnc.Map(new Pos2D(0.05, 0.18));
            graph.Canvas.Text(lpos.X, lpos.Y, "5°");
            lpos = graph.Fnc.Map(new Pos2D(0.09, 0.43));
            graph.Canvas.Text(lpos.X, lpos.Y, "10°");
            lpos = graph.Fnc.Map(new Pos2D(0.13, 1.00));
            graph.Canvas.Text(lpos.X, lpos.Y, "15°");
            lpos = graph.Fnc.Map(new Pos2D(0.17, 2.00));
            graph.Canvas.Text(lpos.X, lpos.Y, "20°");
            lpos = graph.Fnc.Map(new Pos2D(0.21, 3.90));
            graph.Canvas.Text(lpos.X, lpos.Y, "25°");
            lpos = graph.Fnc.Map(new Pos2D(0.25, 7.0));
            graph.Canvas.Text(lpos.X, lpos.Y, "30°");
            lpos = graph.Fnc.Map(new Pos2D(0.30, 14.0));
            graph.Canvas.Text(lpos.X, lpos.Y, "35°");
            lpos = graph.Fnc.Map(new Pos2D(0.34, 25.0));
            graph.Canvas.Text(lpos.X, lpos.Y, "40°");
            lpos = graph.Fnc.Map(new Pos2D(0.35, 55));
            graph.Canvas.Text(lpos.X, lpos.Y, "φ = 45°");
        }
    }

    /// <summary>
    /// Straight-line interpolation between two points, limited to the X span between them.
    /// </summary>
    public class FncLinear
    {
        public Pos2D PosMinX { get; set; }
        public Pos2D PosMaxX { get; set; }
        double m_width;
        double m_slope = 1;
        /// <summary>
        /// The width and slope are fixed here. Replacing PosMinX or PosMaxX later does not update
        /// them. If both X values are equal, the double division gives infinity or NaN rather than
        /// throwing.
        /// </summary>
        public FncLinear(Pos2D minX, Pos2D maxX)
        {
            PosMinX = minX;
            PosMaxX = maxX;
            m_width = PosMaxX.X - PosMinX.X;
            double dy = PosMaxX.Y - PosMinX.Y;
            m_slope = dy / m_width;
        }
        /// <summary>
        /// Example: with PosMinX (0.1, 2) and PosMaxX (0.3, 6), the width is 0.2 and the slope 20,
        /// so Map(0.2) returns 0.1 × 20 + 2 = 4.
        /// </summary>
        public double Map(double tanθ)
        {
            double off = tanθ - PosMinX.X;
            // An input outside the closed span returns -1.71e+308. The ends themselves are
            // included, since off = 0 and off = width both pass.
            if (off < 0) return -1.71e+308;
            if (off > m_width) return -1.71e+308;
            return off * m_slope + PosMinX.Y;
        }
    }
    /// <summary>
    /// Nc point tables for ten entries of Fais, each listing tanθ against Nc with tanθ rising from
    /// 0. Each list ends where its curve stops.
    /// </summary>
    public class FncNc : FncNxBase
    {
        /// <summary>
        /// Fills Fais[0] to Fais[9] with points in ascending tanθ order and then builds fncLower
        /// from their end points.
        /// </summary>
        protected override void Regist()
        {
            {
                var list = Fais[0];
                list.Points.Add(new Pos2D(0, 5.14));
                list.Points.Add(new Pos2D(0.1, 4.55));
                list.Points.Add(new Pos2D(0.2, 3.9));
                list.Points.Add(new Pos2D(0.3, 3.18));
                list.Points.Add(new Pos2D(0.4, 2.5));
            }
            {
                var list = Fais[1];
                list.Points.Add(new Pos2D(0, 6.488677));
                list.Points.Add(new Pos2D(0.1, 5.72));
                list.Points.Add(new Pos2D(0.2, 4.85));
                list.Points.Add(new Pos2D(0.3, 3.98));
                list.Points.Add(new Pos2D(0.4, 3.17));
                list.Points.Add(new Pos2D(0.45, 2.75));
            }
            {
                var list = Fais[2];
                list.Points.Add(new Pos2D(0, 8.344692));
                list.Points.Add(new Pos2D(0.1, 7.15));
                list.Points.Add(new Pos2D(0.2, 5.96));
                list.Points.Add(new Pos2D(0.3, 4.93));
                list.Points.Add(new Pos2D(0.4, 3.92));
                list.Points.Add(new Pos2D(0.5, 2.93));
            }
            {
                var list = Fais[3];
                list.Points.Add(new Pos2D(0, 10.97613));
                list.Points.Add(new Pos2D(0.1, 9.5));
                list.Points.Add(new Pos2D(0.2, 7.9));
                list.Points.Add(new Pos2D(0.3, 6.45));
                list.Points.Add(new Pos2D(0.4, 5.13));
                list.Points.Add(new Pos2D(0.5, 4.0));
                list.Points.Add(new Pos2D(0.6, 3d));
            }
            {
                var list = Fais[4];
                list.Points.Add(new Pos2D(0, 14.83407));
                list.Points.Add(new Pos2D(0.1, 12.5));
                list.Points.Add(new Pos2D(0.2, 10.3));
                list.Points.Add(new Pos2D(0.3, 8.5));
                list.Points.Add(new Pos2D(0.4, 6.8));
                list.Points.Add(new Pos2D(0.5, 5.3));
                list.Points.Add(new Pos2D(0.6, 4.05));
                list.Points.Add(new Pos2D(0.7, 3d));
            }
            {
                var list = Fais[5];
                list.Points.Add(new Pos2D(0, 20.71941));
                list.Points.Add(new Pos2D(0.1, 17.2));
                list.Points.Add(new Pos2D(0.2, 14));
                list.Points.Add(new Pos2D(0.3, 11.4));
                list.Points.Add(new Pos2D(0.4, 9.1));
                list.Points.Add(new Pos2D(0.5, 7.1));
                list.Points.Add(new Pos2D(0.6, 5.45));
                list.Points.Add(new Pos2D(0.7, 4.1));
                list.Points.Add(new Pos2D(0.8, 3d));
            }
            {
                var list = Fais[6];
                list.Points.Add(new Pos2D(0, 30.13757));
                list.Points.Add(new Pos2D(0.1, 24.9));
                list.Points.Add(new Pos2D(0.2, 20.2));
                list.Points.Add(new Pos2D(0.3, 16));
                list.Points.Add(new Pos2D(0.4, 12.6));
                list.Points.Add(new Pos2D(0.5, 9.7));
                list.Points.Add(new Pos2D(0.6, 7.4));
                list.Points.Add(new Pos2D(0.7, 5.6));
                list.Points.Add(new Pos2D(0.8, 4.15));
                list.Points.Add(new Pos2D(0.9, 2.94));
            }
            {
                var list = Fais[7];
                list.Points.Add(new Pos2D(0, 46.11959));
                list.Points.Add(new Pos2D(0.1, 37.8));
                list.Points.Add(new Pos2D(0.2, 30.2));
                list.Points.Add(new Pos2D(0.3, 23.6));
                list.Points.Add(new Pos2D(0.4, 18.2));
                list.Points.Add(new Pos2D(0.5, 13.9));
                list.Points.Add(new Pos2D(0.6, 10.5));
                list.Points.Add(new Pos2D(0.7, 7.9));
                list.Points.Add(new Pos2D(0.8, 5.87));
                list.Points.Add(new Pos2D(0.9, 4.35));
                list.Points.Add(new Pos2D(1.0, 3.13));
                list.Points.Add(new Pos2D(1.02, 2.9));
            }
            {
                var list = Fais[8];
                list.Points.Add(new Pos2D(0, 75.30468));
                list.Points.Add(new Pos2D(0.1, 59));
                list.Points.Add(new Pos2D(0.2, 45));
                list.Points.Add(new Pos2D(0.3, 34.5));
                list.Points.Add(new Pos2D(0.4, 26.3));
                list.Points.Add(new Pos2D(0.5, 19.8));
                list.Points.Add(new Pos2D(0.6, 15));
                list.Points.Add(new Pos2D(0.7, 11.2));
                list.Points.Add(new Pos2D(0.8, 8.5));
                list.Points.Add(new Pos2D(0.9, 6.4));
                list.Points.Add(new Pos2D(1.0, 4.8));
                list.Points.Add(new Pos2D(1.1, 3.6));
                list.Points.Add(new Pos2D(1.19, 2.8));
            }
            {
                var list = Fais[9];
                list.Points.Add(new Pos2D(0, 133.8542));
                list.Points.Add(new Pos2D(0.1, 101.5));
                list.Points.Add(new Pos2D(0.2, 76.2));
                list.Points.Add(new Pos2D(0.3, 58));
                list.Points.Add(new Pos2D(0.4, 43.5));
                list.Points.Add(new Pos2D(0.5, 32.5));
                list.Points.Add(new Pos2D(0.6, 24.5));
                list.Points.Add(new Pos2D(0.7, 18.3));
                list.Points.Add(new Pos2D(0.8, 13.5));
                list.Points.Add(new Pos2D(0.9, 10.0));
                list.Points.Add(new Pos2D(1.0, 7.4));
                list.Points.Add(new Pos2D(1.1, 5.5));
                list.Points.Add(new Pos2D(1.2, 4.1));
            }
            // Only Fais[0] to Fais[8] contribute, nine points in all, from (0.4, 2.5) up to (1.19,
            // 2.8). Their X values rise, so fncLower is filled in ascending tanθ.
            for (int i = 0; i < 9; i++)
            {
                fncLower.Points.Add(Fais[i].Points[Fais[i].Points.Count - 1]);
            }

        }
        /// <summary>
        /// Always returns -1.71e+308, whatever tant is.
        /// </summary>
        public override double Map2(double tant)
        {
            return -1.71e+308;
        }
        /// <summary>
        /// Looks up the curve through the table end points at the given tanθ.
        /// </summary>
        public double Lower(double tanθ)
        {
            return fncLower.Map(tanθ);
        }
        /// <summary>
        /// Declared with an initializer, so it already exists before any base-class constructor
        /// runs. This matters if Regist is reached from there.
        /// </summary>
        public InterLogY fncLower = new InterLogY();
    }
    /// <summary>
    /// Single entry point to the Nq, Nc and Nr functions. One angle setting is passed to all three,
    /// and the QPC index goes to Nq only.
    /// </summary>
    public class FncNcqr
    {
        FncNq m_fncNq = new FncNq();
        FncNc m_fncNc = new FncNc();
        FncNr m_fncNr = new FncNr();
        public FncNcqr()
        {
            // Clear sets every function to 30°, so a new instance is usable before any SetFai
            // call.
            Clear();
        }
        public void Clear()
        {
            SetFai(30);
        }
        /// <summary>
        /// Does nothing when VmI.IsNull reports the argument, so the previously set angle stays in
        /// effect.
        /// </summary>
        public void SetFai(int fai)
        {
            if (VmI.IsNull(fai)) return;
            m_fncNc.SetFai(fai);
            // Nq takes radians, for example 30° becomes about 0.5236, while Nc and Nr get the
            // degree value unchanged.
            m_fncNq.SetFai(fai * Math.PI / 180.0);
            m_fncNr.SetFai(fai);
        }
        /// <summary>
        /// Reads and writes the Nq function's index only. Nc and Nr do not see it.
        /// </summary>
        public int IndexQPC
        {
            set { m_fncNq.IndexQPC = value; }
            get { return m_fncNq.IndexQPC; }
        }

        public double Nc(double tant)
        {
            return m_fncNc.Map(tant);
        }
        public double NcLower(double tant)
        {
            return m_fncNc.Lower(tant);
        }

        public double Nq(double tant)
        {
            return m_fncNq.Nq(tant);
        }
        /// <summary>
        /// NqQpcPlot uses this as the lowest tanθ of its sweep.
        /// </summary>
        public double NqMinTanθ4
        {
            get { return m_fncNq.MinTanθ4; }
        }
        /// <summary>
        /// NqQpcPlot uses this as the upper stop of its sweep.
        /// </summary>
        public double NqMaxTanθ0
        {
            get { return m_fncNq.MaxTanθ0; }
        }
        public double NqQpc(double tant)
        {
            return m_fncNq.Qpc(tant);
        }
        public double NqTcr(double tant)
        {
            return m_fncNq.Tcr(tant);
        }

        /// <summary>
        /// Nr uses the full Map of the Nr function, whereas Nr1 and NrZline give the separate
        /// curves drawn on the Nγ chart.
        /// </summary>
        public double Nr(double tant)
        {
            return m_fncNr.Map(tant);
        }
        public double Nr1(double tant)
        {
            return m_fncNr.Nr1(tant);
        }
        public double NrZline(double tant)
        {
            return m_fncNr.Zline(tant);
        }
    }
}
