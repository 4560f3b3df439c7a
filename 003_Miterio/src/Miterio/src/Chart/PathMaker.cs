/*
 * Turns a start and end point into a straight or right-angled route, writing the corner points
 * into a list the caller owns and returning a point on the route for placing a cap. Make clears
 * the list, adds the start, lets one helper append the corners for the chosen shape, then adds the
 * end. An Auto request is resolved first from how the two points lie relative to each other.
 */
using System;
using System.Runtime.CompilerServices;
using Pos2Ary = Miterio.Geometry.Pos2AryD;

namespace Miterio.Chart
{
    /// <summary>
    /// The letters give the order of horizontal (H) and vertical (V) legs; S is the direct segment.
    /// </summary>
    public enum EPath
    {
        Auto,//自動
        S,
        HVH,
        VHV,
        VH,
        HV,
    }

    public class PathMaker
    {
        /// <summary>
        /// A left or right result gives HVH, an up or down result gives VHV, and any other result
        /// falls back to S.
        /// </summary>
        public static EPath AutoToEpath(Pos2D sp, Pos2D ep)
        {
            EPath path = EPath.S;
            switch ((sp - ep).Direction())
            {
                case EDir.Left: path = EPath.HVH; break;
                case EDir.Right: path = EPath.HVH; break;
                case EDir.Up: path = EPath.VHV; break;
                case EDir.Down: path = EPath.VHV; break;
            }
            return path;
        }
        /// <summary>
        /// sidexy is the X of the vertical leg for HVH or the Y of the horizontal leg for VHV, and
        /// the double.MinValue default means the midpoint is used. Example: sp (0,0) and ep
        /// (100,40) with HVH and no sidexy give sidexy 50, poses (0,0),(50,0),(50,40),(100,40), and
        /// a return value of (50,20).
        /// </summary>
        public Pos2D Make(in Pos2Ary poses, Pos2D sp, Pos2D ep, EPath path, double sidexy = double.MinValue)
        {
            poses.Clear();
            // For S, this midpoint of the straight segment is the value returned.
            Pos2D capsp = (sp + ep) / 2;
            if (path == EPath.Auto)
            {
                path = AutoToEpath(sp, ep);
            }
            poses.Add(sp);
            switch (path)
            {
                case EPath.S: break;
                case EPath.HVH:
                    if (sidexy == double.MinValue)
                    {
                        sidexy = (sp.X + ep.X) / 2;
                    }
                    capsp = Hvh(in poses, sp, ep, sidexy);
                    break;
                case EPath.VHV:
                    if (sidexy == double.MinValue)
                    {
                        sidexy = (sp.Y + ep.Y) / 2;
                    }
                    capsp = Vhv(in poses, sp, ep, sidexy);
                    break;
                case EPath.VH: capsp = Vh(in poses, sp, ep); break;
                case EPath.HV: capsp = Hv(in poses, sp, ep); break;
                // Reached only for a value outside the declared members, because Auto is already
                // resolved above.
                default:
                    throw new Exception("PathMaker.Make");
            }
            poses.Add(ep);
            return capsp;
        }
        private Pos2D Hvh(in Pos2Ary poses, Pos2D sp, Pos2D ep, double vx)
        {
            Pos2D p0 = new Pos2D(vx, sp.Y);
            Pos2D p1 = new Pos2D(vx, ep.Y);

            poses.Add(p0);
            poses.Add(p1);

            return (p0 + p1) / 2;
        }
        private Pos2D Vhv(in Pos2Ary poses, Pos2D sp, Pos2D ep, double hy)
        {
            Pos2D p0 = new Pos2D(sp.X, hy);
            Pos2D p1 = new Pos2D(ep.X, hy);

            poses.Add(p0);
            poses.Add(p1);

            return (p0 + p1) / 2;
        }
        /// <summary>
        /// The corner shares the start's X, so the vertical leg comes first, and the returned point
        /// is the middle of that first leg.
        /// </summary>
        private Pos2D Vh(in Pos2Ary poses, Pos2D sp, Pos2D ep)
        {
            Pos2D p0 = new Pos2D(sp.X, ep.Y);

            poses.Add(p0);

            return (sp + p0) / 2;
        }
        /// <summary>
        /// The corner shares the start's Y, so the horizontal leg comes first, and the returned
        /// point is the middle of the second, vertical leg.
        /// </summary>
        private Pos2D Hv(in Pos2Ary poses, Pos2D sp, Pos2D ep)
        {
            Pos2D p0 = new Pos2D(ep.X, sp.Y);

            poses.Add(p0);

            return (p0 + ep) / 2;
        }
        public double LeadLength { get; set; } = 10;
        public double EpsHV { get; set; } = 1;
        public PathMaker()
        {

        }
    }

}
