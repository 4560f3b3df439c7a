/*
 * Holds a flowchart: flow boxes, links between them and free text, each in its own list, plus a
 * placement cursor that advances along WriteDir as boxes are added. The AddFlow* methods size a
 * new box from a template and let the cursor place it. The AddLink* methods take endpoints from
 * the boxes' ports and hand them to PathMaker. Drawing builds a layered Zu.Document from flows,
 * then links, then extra items. Only the name and each flow's Selected flag are saved and loaded,
 * matched by list index, so the loading document must already hold the same flows in the same
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Miterio.Geometry;

namespace Miterio.Chart
{
    public class Document : ICloneable
    {
        public const double DEFAULT_SPACE_WIDTH = 20;

        /// <summary>
        /// Current placement point. Next and MoveHarfNode change this instance in place through
        /// SetXY, which is why Push stores a clone.
        /// </summary>
        public Pos2D Cursor { get; set; } = new Pos2D();
        /// <summary>
        /// Direction the cursor advances in. Y grows downward, so Up subtracts from Y. Any value
        /// other than the four directions makes Next, Space and MoveHarfNode do nothing.
        /// </summary>
        public EDir WriteDir { get; set; } = EDir.Down;
        /// <summary>
        /// Canvas size. CreateFigure uses it for the figure document and its background rectangle.
        /// </summary>
        public Size2D Size = new Size2D(100, 100);
        /// <summary>
        /// Gap added by Space: its Height is used for vertical writing and its Width for horizontal
        /// writing.
        /// </summary>
        public Size2D SizeSpace = new Size2D(DEFAULT_SPACE_WIDTH, DEFAULT_SPACE_WIDTH);
        /// <summary>
        /// Templates cloned into new boxes: SizeProcess for process and terminal boxes,
        /// SizeProcessV for vertical process boxes, and SizeJudge for decisions.
        /// </summary>
        public Size2D SizeProcess = new Size2D(200, 32);
        public Size2D SizeProcessV = new Size2D(32, 200);
        public Size2D SizeJudge = new Size2D(180, 72);
        public int FontNo = 0;

        /// <summary>
        /// When true, adding a box moves the cursor half a box before placing it (cursor mode
        /// only), then half a box plus one Space after it.
        /// </summary>
        public bool AutoCursorMove { get; set; } = true;
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Copied into every link made by AddLink, AddLinkJoin and AddLinkBack. A link draws a cap
        /// at an end only when that value is above zero.
        /// </summary>
        public float Ucap { get; set; }
        public float Dcap { get; set; }
        /// <summary>
        /// Builds link routes. Its LeadLength is also the stub length of back links and the
        /// distance of caps from the nodes.
        /// </summary>
        public readonly PathMaker Pathmake = new PathMaker();

        public Document(double width, double height)
        {
            this.Size.Set(width, height);
        }

        /// <summary>
        /// The copy starts with this size and name but with empty lists. It then calls
        /// CopySelectedFrom, which transfers selection only when the flow and extra counts match.
        /// </summary>
        public object Clone()
        {
            Document instance = new Document(this.Size.Width, this.Size.Height);
            instance.Name = this.Name;
            instance.CopySelectedFrom(this);
            return instance;
        }

        /// <summary>
        /// Mixes the name and each flow's Selected flag, in list order, through tuple hashing.
        /// Links and extra items are left out, so two documents with the same name and the same
        /// selection pattern hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int t = -542545746;
            t = (t, this.Name).GetHashCode();
            foreach (var item in m_flows) t = (t, item.Selected).GetHashCode();
            return t;
        }

        /// <summary>
        /// Returns the first flow, in insertion order, whose Text equals the argument by an exact
        /// ordinal comparison, or null when none does.
        /// </summary>
        public Flow SearchFlowByText(string text)
        {
            foreach (var item in this.m_flows)
            {
                if (item.Text.Equals(text))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Same search as SearchFlowByText, but it compares Tag.
        /// </summary>
        public Flow SearchFlowByTag(string text)
        {
            foreach (var item in this.m_flows)
            {
                if (item.Tag.Equals(text))
                    return item;
            }
            return null;
        }

        public void ClearSelect()
        {
            foreach (var item in this.m_flows) item.Selected = false;
            foreach (var item in this.m_links) item.Selected = false;
            foreach (var item in this.m_else) item.Selected = false;
        }

        /// <summary>
        /// Copies Selected by index. The flow lists and the extra lists must have equal counts;
        /// otherwise it returns false before changing anything. Link selection is not copied;
        /// SelectLink recomputes it.
        /// </summary>
        public bool CopySelectedFrom(Document chart)
        {
            if (m_flows.Count != chart.m_flows.Count) return false;
            if (m_else.Count != chart.m_else.Count) return false;
            for (int i = 0; i < m_flows.Count; i++) this.m_flows[i].Selected = chart.m_flows[i].Selected;
            for (int i = 0; i < m_else.Count; i++) this.m_else[i].Selected = chart.m_else[i].Selected;
            this.SelectLink();
            return true;
        }

        /// <summary>
        /// Builds a Zu.Document of canvas size. A canvas-sized rectangle goes into layer 5. Each
        /// item then adds its own figures: flows first, links next, extra items last. The caller
        /// owns the returned document.
        /// </summary>
        public Zu.Document CreateFigure()
        {
            var doc = new Zu.Document(6, this.Size.Width, this.Size.Height);

            var big = new Zu.Rectangle(0, 0, this.Size.Width, this.Size.Height);
            big.BrushNo = 6;
            big.PenNo = -1000;
            doc[5].Add(big);

            foreach (var item in this.m_flows) item.AddFigure(ref doc);
            foreach (var item in this.m_links) item.AddFigure(ref doc);
            foreach (var item in this.m_else) item.AddFigure(ref doc);

            return doc;
        }

        public void Draw(Draw.Device device, Draw.Imapfnc2 mapfnc = null)
        {
            // The figure is rebuilt on every call and disposed once drawn, so selection changes
            // show on the next Draw.
            using (var doc = this.CreateFigure())
            {
                doc.Draw(device, mapfnc);
            }
        }

        /// <summary>
        /// Text format: the flow count on one line, then one t or f line per flow in list order.
        /// LoadState reads the same layout.
        /// </summary>
        public void SaveState(System.IO.StreamWriter sw)
        {
            sw.WriteLine(m_flows.Count.ToString());
            foreach (var item in this.m_flows)
                sw.WriteLine(item.Selected ? "t" : "f");
        }

        public void LoadState(System.IO.StreamReader sr, int filever)
        {
            // int.Parse throws on a missing or non-numeric line. A count that differs from the
            // flow list throws before any selection is touched.
            var txt = sr.ReadLine();
            var pcs = int.Parse(txt);
            if (this.m_flows.Count != pcs) throw new Exception("フローチャートのフロー数が異なります。");
            this.ClearSelect();
            foreach (var item in this.m_flows)
            {
                txt = sr.ReadLine();
                // Any line other than t reads as not selected, including null at the end of the
                // stream.
                item.Selected = (txt == "t");
            }
            this.SelectLink();
        }

        /// <summary>
        /// Binary layout: the name string, an Int32 flow count, then one Boolean per flow. Load
        /// must read them in the same order.
        /// </summary>
        public void Save(System.IO.BinaryWriter bw)
        {
            bw.Write(this.Name);

            bw.Write(this.m_flows.Count);
            foreach (var item in this.m_flows)
                bw.Write(item.Selected);
        }

        public void Load(System.IO.BinaryReader br, int ver)
        {
            // Selection is cleared and the name replaced before the count is checked, so a count
            // mismatch throws after those two changes.
            this.ClearSelect();
            this.Name = br.ReadString();

            var pcs = br.ReadInt32();
            if (this.m_flows.Count != pcs) throw new Exception("フローチャートのフロー数が異なります。");
            foreach (var item in this.m_flows)
                item.Selected = br.ReadBoolean();
            this.SelectLink();
        }

        #region Move
        public void MoveXY(double xlen, double ylen)
        {
            this.Cursor += new Pos2D(xlen, ylen);
        }

        public void MoveX(double xlen)
        {
            this.Cursor += new Pos2D(xlen, 0);
        }

        public void MoveY(double ylen)
        {
            this.Cursor += new Pos2D(0, ylen);
        }

        /// <summary>
        /// Advances the cursor by the box's full extent along WriteDir. For example, Down with
        /// height 32 moves y from 100 to 132. A null node does nothing.
        /// </summary>
        public void Next(Flow node)
        {
            if (node == null) return;
            switch (this.WriteDir)
            {
                default: return;
                case EDir.Up: this.Cursor.SetXY(this.Cursor.X, this.Cursor.Y - node.Size.Height); break;
                case EDir.Down: this.Cursor.SetXY(this.Cursor.X, this.Cursor.Y + node.Size.Height); break;
                case EDir.Left: this.Cursor.SetXY(this.Cursor.X - node.Size.Width, this.Cursor.Y); break;
                case EDir.Right: this.Cursor.SetXY(this.Cursor.X + node.Size.Width, this.Cursor.Y); break;
            }
        }

        /// <summary>
        /// Moves by SizeSpace times factor along WriteDir. With the default 20 and factor 0.5,
        /// Right moves x by 10.
        /// </summary>
        public void Space(double factor = 1)
        {
            switch (this.WriteDir)
            {
                default: return;
                case EDir.Up: this.Cursor -= new Pos2D(0, SizeSpace.Height * factor); break;
                case EDir.Down: this.Cursor += new Pos2D(0, SizeSpace.Height * factor); break;
                case EDir.Left: this.Cursor -= new Pos2D(SizeSpace.Width * factor, 0); break;
                case EDir.Right: this.Cursor += new Pos2D(SizeSpace.Width * factor, 0); break;
            }
        }

        readonly Stack<Pos2D> m_stack = new Stack<Pos2D>();

        public void Push()
        {
            // A clone is pushed because Next and MoveHarfNode mutate the Cursor instance. Pushing
            // the instance itself would make the saved position follow later moves.
            m_stack.Push((Pos2D)this.Cursor.Clone());
        }

        public void Pop()
        {
            // Restores the most recently saved position, and the stored instance becomes the
            // Cursor. Stack.Pop throws InvalidOperationException when nothing was pushed.
            this.Cursor = m_stack.Pop();
        }

        /// <summary>
        /// Moves by half the box's height or width along WriteDir. AddFlow calls it before and
        /// after placing a box, so the box's centre lands half a box ahead of the cursor.
        /// </summary>
        public void MoveHarfNode(Flow node)
        {
            if (node == null) return;
            switch (this.WriteDir)
            {
                default: return;
                case EDir.Up: this.Cursor.SetXY(this.Cursor.X, this.Cursor.Y - node.Size.Height / 2); break;
                case EDir.Down: this.Cursor.SetXY(this.Cursor.X, this.Cursor.Y + node.Size.Height / 2); break;
                case EDir.Left: this.Cursor.SetXY(this.Cursor.X - node.Size.Width / 2, this.Cursor.Y); break;
                case EDir.Right: this.Cursor.SetXY(this.Cursor.X + node.Size.Width / 2, this.Cursor.Y); break;
            }
        }

        #endregion

        #region Node
        /// <summary>
        /// Each AddFlow* method sets the size from its template and the font from FontNo, then lets
        /// AddFlow position and store the box. A non-null pos overrides cursor placement.
        /// </summary>
        public FlowProcess AddFlowProcess(string text, Pos2D pos = null)
        {
            FlowProcess node = new FlowProcess(text);
            node.Size = (Size2D)this.SizeProcess.Clone();
            node.Font_No = this.FontNo;
            return (FlowProcess)AddFlow(node, pos);
        }

        public FlowProcessV AddFlowProcessV(string text, Pos2D pos = null)
        {
            var node = new FlowProcessV(text);
            node.Size = (Size2D)this.SizeProcessV.Clone();
            node.Font_No = this.FontNo;
            return (FlowProcessV)AddFlow(node, pos);
        }

        public FlowTerminal AddFlowTerminal(string text, Pos2D pos = null)
        {
            var node = new FlowTerminal(text);
            node.Size = (Size2D)this.SizeProcess.Clone();
            node.Font_No = this.FontNo;
            return (FlowTerminal)AddFlow(node, pos);
        }

        public FlowJudge AddFlowJudge(string text, Pos2D pos = null)
        {
            var node = new FlowJudge(text);
            node.Size = (Size2D)this.SizeJudge.Clone();
            node.Font_No = this.FontNo;
            return (FlowJudge)AddFlow(node, pos);
        }

        #endregion

        #region Link
        /// <summary>
        /// Creates the link, which registers itself in both nodes' link lists. It then passes the
        /// link's point list to PathMaker.Make with sp, ep, path and sidexy, and stores the
        /// returned position as Pos.
        /// </summary>
        public Node AddLink(EPath path, Node up, Node down, Pos2D sp, Pos2D ep, double sidexy = double.MinValue)
        {
            var node = new Link(up, down);
            node.Pos = this.Pathmake.Make(node.Poses, sp, ep, path, sidexy);
            node.Ucap = this.Ucap;
            node.Dcap = this.Dcap;
            this.m_links.Add(node);
            return node;
        }

        public Node AddLink(EPath path, Node up, Node down, double sidexy = double.MinValue)
        {
            // Endpoints come from the nodes' ports, chosen by path kind in PosFromPathKind.
            var ep = this.PosFromPathKind(path, up, down);
            Pos2D s = ep.sp, e = ep.ep;
            return this.AddLink(path, up, down, s, e, sidexy);
        }

        /// <summary>
        /// Auto lets the relative positions of the two flows pick the route kind.
        /// </summary>
        public Node AddLink(Flow up, Flow down)
        {
            return this.AddLink(EPath.Auto, up, down, double.MinValue);
        }

        /// <summary>
        /// Same as AddLink but creates a LinkJoin, the type that AddLinkBack attaches to.
        /// </summary>
        public LinkJoin AddLinkJoin(EPath path, Node up, Node down, Pos2D sp, Pos2D ep, double sidexy = double.MinValue)
        {
            var node = new LinkJoin(up, down);
            node.Pos = this.Pathmake.Make(node.Poses, sp, ep, path, sidexy);
            node.Ucap = this.Ucap;
            node.Dcap = this.Dcap;
            this.m_links.Add(node);
            return node;
        }

        public LinkJoin AddLinkJoin(EPath path, Node up, Node down, double sidexy = double.MinValue)
        {
            var ep = this.PosFromPathKind(path, up, down);
            Pos2D s = ep.sp, e = ep.ep;
            return this.AddLinkJoin(path, up, down, s, e, sidexy);
        }

        public LinkJoin AddLinkJoin(Flow up, Flow down)
        {
            return this.AddLinkJoin(EPath.Auto, up, down, double.MinValue);
        }

        /// <summary>
        /// Builds a fixed four-point route: from up's right port, LeadLength to the right,
        /// vertically to cpos.Y, then horizontally to cpos. For example, right port (200,100) and
        /// cpos (100,40) give (200,100), (200+L,100), (200+L,40) and (100,40), with L the
        /// LeadLength. Pos is the midpoint of the vertical segment, and down.Join points back at
        /// this link.
        /// </summary>
        public Node AddLinkBack(Node up, LinkJoin down, Pos2D cpos)
        {
            var node = new LinkBack(up, down);

            var p1 = up.PosPort(Eport.RR);
            node.Poses.Add(p1);

            var p2 = new Pos2D(p1.X + this.Pathmake.LeadLength, p1.Y);
            node.Poses.Add(p2);

            var p3 = new Pos2D(p2.X, cpos.Y);
            node.Poses.Add(p3);

            node.Poses.Add(cpos);

            node.Pos = (p2 + p3) / 2;

            node.Ucap = this.Ucap;
            node.Dcap = this.Dcap;
            down.Join = node;
            this.m_links.Add(node);
            return node;
        }

        /// <summary>
        /// Places a cap node LeadLength beyond the outermost port on the dir side of the given
        /// flows, centred across them. Empty input or Origin throws.
        /// </summary>
        public Node AddLinkCap(EDir dir, params Flow[] nodes)
        {
            if (nodes.Length == 0) throw new Exception("FlowDocument.LinkCap");
            if (dir == EDir.Origin) throw new Exception("FlowDocument.LinkCap");
            var node = new LinkCap(dir, nodes);

            switch (dir)
            {
                case EDir.Up:
                    {
                        // Up case: edge is the smallest top-port Y. The X range starts at the
                        // first flow's centre and is extended by every top port. Ports (100,50)
                        // and (300,70) give a range of 100 to 300 and Pos (200, 50 minus
                        // LeadLength).
                        double edge = double.MaxValue;
                        Pos2D first = nodes[0].Pos;
                        RangeD range = new RangeD(first.X, first.X);
                        foreach (Node item in nodes)
                        {
                            Pos2D port = item.PosPort(Eport.UU);
                            if (port.Y < edge) edge = port.Y;
                            range |= port.X;
                        }
                        node.Pos.SetXY(range.Center(), edge - this.Pathmake.LeadLength);
                    }
                    break;
                case EDir.Down:
                    {
                        // Down mirrors Up using the largest bottom-port Y. Left and Right do the
                        // same on X, using the side ports and a Y range.
                        double edge = double.MinValue;
                        Pos2D first = nodes[0].Pos;
                        RangeD range = new RangeD(first.X, first.X);
                        foreach (Node item in nodes)
                        {
                            Pos2D port = item.PosPort(Eport.DD);
                            if (port.Y > edge) edge = port.Y;
                            range |= port.X;
                        }
                        node.Pos.SetXY(range.Center(), edge + this.Pathmake.LeadLength);
                    }
                    break;
                case EDir.Left:
                    {
                        double edge = double.MaxValue;
                        Pos2D first = nodes[0].Pos;
                        RangeD range = new RangeD(first.Y, first.Y);
                        foreach (Node item in nodes)
                        {
                            Pos2D port = item.PosPort(Eport.LL);
                            if (port.X < edge) edge = port.X;
                            range |= port.Y;
                        }
                        node.Pos.SetXY(edge - this.Pathmake.LeadLength, range.Center());
                    }
                    break;
                case EDir.Right:
                    {
                        double edge = double.MinValue;
                        Pos2D first = nodes[0].Pos;
                        RangeD range = new RangeD(first.Y, first.Y);
                        foreach (Node item in nodes)
                        {
                            Pos2D port = item.PosPort(Eport.RR);
                            if (port.X > edge) edge = port.X;
                            range |= port.Y;
                        }
                        node.Pos.SetXY(edge + this.Pathmake.LeadLength, range.Center());
                    }
                    break;
            }

            this.m_links.Add(node);
            return node;
        }

        /// <summary>
        /// Links each flow to the next with an Auto link, so n flows give n-1 links and fewer than
        /// two give none.
        /// </summary>
        public void AddLinkThread(params Flow[] nodes)
        {
            Flow up = null;
            foreach (Flow node in nodes)
            {
                if (up != null) this.AddLink(up, node);
                up = node;
            }
        }

        #endregion

        #region Else
        /// <summary>
        /// Free text goes to the extra list, which is drawn last and matched by index in
        /// CopySelectedFrom.
        /// </summary>
        public void AddText(string txt, Pos2D pos, Miterio.Draw.Ealignment hAlignment = Miterio.Draw.Ealignment.Near, Miterio.Draw.Ealignment vAlignment = Miterio.Draw.Ealignment.Near)
        {
            var txtnd = new NodeText(txt);
            txtnd.Pos = pos;
            txtnd.TextAlignment = hAlignment;
            txtnd.TextLineAlignment = vAlignment;
            txtnd.Font_No = this.FontNo;
            this.m_else.Add(txtnd);
        }
        #endregion

        #region Mouse event
        /// <summary>
        /// Hit test for clicks: returns the index of the first flow, in insertion order, whose
        /// bounds include pos (edges inclusive), or -1. Overlapping boxes resolve to the earlier
        /// one.
        /// </summary>
        public int FlowIsTouch(Pos2D pos)
        {
            for (int i = 0; i < this.m_flows.Count; i++)
            {
                if (this.m_flows[i].IsInside(pos))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// index must be a valid flow index. Passing -1 from FlowIsTouch throws from the list
        /// indexer.
        /// </summary>
        public void FlowToggleSelect(int index)
        {
            this.m_flows[index].Selected = !this.m_flows[index].Selected;
            this.SelectLink();
        }

        /// <summary>
        /// All links are cleared first, so each UpdateState starts from unselected. Every selection
        /// change in this class ends with this call.
        /// </summary>
        public void SelectLink()
        {
            foreach (var item in this.m_links) item.Selected = false;
            foreach (var item in this.m_links) item.UpdateState();
        }
        #endregion

        /// <summary>
        /// List order is both the drawing order and the index used by save, load and
        /// CopySelectedFrom.
        /// </summary>
        readonly List<Flow> m_flows = new List<Flow>();
        readonly List<Node> m_links = new List<Node>();
        readonly List<Node> m_else = new List<Node>();

        /// <summary>
        /// Picks oNode's port on the side facing toNode. Coincident positions, or any direction
        /// other than the four, give a default Pos2D.
        /// </summary>
        Pos2D HandlePos(Node oNode, Node toNode)
        {
            EDir dt = (toNode.Pos - oNode.Pos).Direction();
            switch (dt)
            {
                case EDir.Origin: return new Pos2D();
                case EDir.Left: return oNode.PosPort(Eport.LL);
                case EDir.Right: return oNode.PosPort(Eport.RR);
                case EDir.Up: return oNode.PosPort(Eport.UU);
                case EDir.Down: return oNode.PosPort(Eport.DD);
                default: return new Pos2D();
            }
        }

        /// <summary>
        /// With pos null and AutoCursorMove on, the box centre goes half a box past the cursor, and
        /// the cursor ends half a box plus one Space beyond that centre. For example, Down with
        /// cursor y 0, height 32 and space 20 gives centre 16 and cursor 52. With an explicit pos,
        /// the cursor still advances by half a box plus a space from where it was.
        /// </summary>
        Flow AddFlow(Flow node, Pos2D pos = null)
        {
            if (pos == null)
            {
                if (this.AutoCursorMove) this.MoveHarfNode(node);
                // Cloned so the box keeps this point while the cursor moves on.
                node.Pos = (Pos2D)this.Cursor.Clone();
            }
            else
                node.Pos = (Pos2D)pos.Clone();
            this.m_flows.Add(node);
            if (this.AutoCursorMove)
            {
                this.MoveHarfNode(node);
                this.Space();
            }
            return node;
        }

        (Pos2D sp, Pos2D ep) PosFromPathKind(EPath path, Node uElem, Node dElem)
        {
            Pos2D spos = null, epos = null;
            switch (path)
            {
                // Auto turns the two centres into a concrete kind and recurses with it.
                case EPath.Auto: return this.PosFromPathKind(PathMaker.AutoToEpath(uElem.Pos, dElem.Pos), uElem, dElem);

                case EPath.S:
                    spos = this.HandlePos(uElem, dElem);
                    epos = this.HandlePos(dElem, uElem);
                    break;

                case EPath.HVH:
                    // HVH: when up is left of down, it runs from the right port to the left port.
                    // Otherwise, including equal X, it runs from the left port to the right port.
                    if (uElem.Pos.X < dElem.Pos.X)
                    {
                        spos = uElem.PosPort(Eport.RR);
                        epos = dElem.PosPort(Eport.LL);
                    }
                    else
                    {
                        spos = uElem.PosPort(Eport.LL);
                        epos = dElem.PosPort(Eport.RR);
                    }
                    break;

                case EPath.VHV:
                    spos = uElem.PosPort(Eport.DD);
                    epos = dElem.PosPort(Eport.UU);
                    break;

                // VH leaves from up's bottom. It enters down's left side when down is to the
                // right, and its right side otherwise.
                case EPath.VH:
                    if (uElem.Pos.X < dElem.Pos.X)
                    {
                        spos = uElem.PosPort(Eport.DD);
                        epos = dElem.PosPort(Eport.LL);
                    }
                    else
                    {
                        spos = uElem.PosPort(Eport.DD);
                        epos = dElem.PosPort(Eport.RR);
                    }
                    break;

                // HV leaves from up's right side when down is to the right, and from its left side
                // otherwise. It enters down's top.
                case EPath.HV:
                    if (uElem.Pos.X < dElem.Pos.X)
                    {
                        spos = uElem.PosPort(Eport.RR);
                        epos = dElem.PosPort(Eport.UU);
                    }
                    else
                    {
                        spos = uElem.PosPort(Eport.LL);
                        epos = dElem.PosPort(Eport.UU);
                    }
                    break;

                // Kinds not handled here throw.
                default: throw new Exception("FlowDocument.Connect");
            }
            return (spos, epos);
        }
    }
}
