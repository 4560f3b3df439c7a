/*
 * Provides the shared base for chart elements: a position, up and down link lists, a selection
 * flag, and the layer, colour, pen and font index constants that drawing code uses. UpdateState
 * derives selection from neighbours: an unselected node becomes selected when a selected node can
 * be reached both upward and downward through chains of link nodes. NodeText is the plain text
 * node, drawn as a single string at its position.
 */
using Draw = Miterio.Draw;

namespace Miterio.Chart
{
    public abstract class Node
    {
        /// <summary>
        /// Layer indices into the drawing document run from 0 through 5, and LAYER_COUNT gives how
        /// many there are.
        /// </summary>
        public const int LAYER_CHAR = 0;
        //--------------------------
        public const int LAYER_FIG_SEL = 1;
        public const int LAYER_LINK_SEL_ = 2;
        //--------------------------
        public const int LAYER_FIG = 3;
        public const int LAYER_LINK = 4;
        //--------------------------
        public const int LAYER_BACKGROUND = 5;
        public const int LAYER_COUNT = 6;

        public const int COLOR_WRITE = 0;
        public const int COLOR_WRITE_SEL = 1;
        public const int COLOR_FILL = 2;
        public const int COLOR_FILL_SEL = 3;
        public const int COLOR_CHAR = 4;
        public const int COLOR_CHAR_SEL = 5;
        public const int COLOR_BACK = 6;

        public const int PEN_WRITE = 0;
        public const int PEN_WRITE_SEL = 1;

        public const int FONT_MAIN = 0;
        public const int FONT_SMALL = 1;

        public abstract void AddFigure(ref Zu.Document doc);
        public abstract Pos2D PosPort(Miterio.Chart.Eport port);


        public abstract bool IsLink();
        public bool Selected { get; set; }
        /// <summary>
        /// Only ever sets Selected to true, never clears it. Example: selected text A links down to
        /// link L, which links down to selected text B. L.UpdateState finds A through CheckUp and B
        /// through CheckDown, so L is selected. If B were unselected, CheckDown would stop at it,
        /// because only link nodes are passed through, and L would stay unselected.
        /// </summary>
        public void UpdateState()
        {
            if (Selected) return;//すでに選択されているので、状態をアップデートする必要はない。

            // A join that has a LinkBack defers to it: the LinkBack is updated first, and if it
            // ends up selected this join returns without changing itself.
            if (this is LinkJoin)
            {
                var lj = (LinkJoin)this;
                if (lj.Join != null)
                {
                    LinkBack lb = lj.Join;
                    lb.UpdateState();
                    if (lb.Selected) return;//つながり元が選択状態なので、上と同じだから、なにもしなくていい。
                }
            }

            bool flgup = false;
            foreach (var item in LinkU)
            {
                if (CheckUp(item))
                {
                    flgup = true; break;
                }
            }
            bool flgdown = false;
            foreach (var item in LinkD)
            {
                if (CheckDown(item))
                {
                    flgdown = true; break;
                }
            }
            if (flgup)
            {
                if (flgdown)
                {
                    Selected = true;
                }
            }
        }


        /// <summary>
        /// Climbs LinkU through link nodes only; an unselected non-link node ends that branch.
        /// </summary>
        private bool CheckUp(Node elem)
        {
            if (elem.Selected) return true;
            if (!elem.IsLink()) return false;

            foreach (var item in elem.LinkU)
            {
                if (CheckUp(item)) return true;
            }
            return false;
        }
        /// <summary>
        /// Follows the same rule as CheckUp, but walks LinkD.
        /// </summary>
        private bool CheckDown(Node elem)
        {
            if (elem.Selected) return true;
            if (!elem.IsLink()) return false;

            foreach (var item in elem.LinkD)
            {
                if (CheckDown(item)) return true;
            }
            return false;
        }

        public Pos2D Pos { get; set; } = new Pos2D();

        /// <summary>
        /// LinkU holds the neighbours above this node and LinkD those below. The link constructors
        /// fill both sides, so each edge appears in two lists.
        /// </summary>
        public System.Collections.Generic.List<Node> LinkU { get; set; } = new System.Collections.Generic.List<Node>();
        public System.Collections.Generic.List<Node> LinkD { get; set; } = new System.Collections.Generic.List<Node>();
    }

    public class NodeText : Node
    {
        public string Text { get; protected set; } = "";

        public Draw.Ealignment TextAlignment { get; set; } = Draw.Ealignment.Center;
        public Draw.Ealignment TextLineAlignment { get; set; } = Draw.Ealignment.Center;

        public int Font_No = 0;
        public NodeText(string text)
        {
            Text = text;
        }

        public override bool IsLink()
        {
            return false;
        }
        /// <summary>
        /// The chosen number is the character colour for the current selection state, but the
        /// string always goes on LAYER_CHAR.
        /// </summary>
        public override void AddFigure(ref Zu.Document doc)
        {
            int layer_no = Selected ? Node.COLOR_CHAR_SEL : Node.COLOR_CHAR;

            var fig = new Zu.FigString(Text, Pos.X, Pos.Y) { FontColorNo = layer_no, FontNo = this.Font_No ,Alignment=TextAlignment,LineAlignment=TextLineAlignment};
            doc[Miterio.Chart.Node.LAYER_CHAR].Add(fig);
        }
        /// <summary>
        /// Returns Pos.Clone() for every port, so links meet the text at its position point.
        /// </summary>
        public override Pos2D PosPort(Eport port)
        {
            return (Pos2D)Pos.Clone();
        }
    }
}
