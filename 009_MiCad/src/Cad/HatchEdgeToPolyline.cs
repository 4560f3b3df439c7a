/*
 * Turns hatch boundary edges into point lists in the same coordinates. ToPolyline dispatches on
 * the edge type: lines give their two ends, polyline edges their vertices, and arcs, ellipses and
 * splines are sampled in interNum steps. Unknown edge types throw NotSupportedException.
 */
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using System.Collections.Generic;

namespace Symerix.Cad {
    public static class HatchEdgeToPolyline {
        /// <summary>
        /// interNum sets the step count for curved edges only; lines and polylines ignore it.
        /// </summary>
        public static List<Vector2> ToPolyline(HatchBoundaryPath.Edge edge, int interNum = 36) {
            switch (edge.Type) {
                case HatchBoundaryPath.EdgeType.Line:
                    return LineToPoints((HatchBoundaryPath.Line)edge);
                case HatchBoundaryPath.EdgeType.Arc:
                    return ArcToPoints((HatchBoundaryPath.Arc)edge, interNum);
                case HatchBoundaryPath.EdgeType.Ellipse:
                    return EllipseToPoints((HatchBoundaryPath.Ellipse)edge, interNum);
                case HatchBoundaryPath.EdgeType.Spline:
                    return SplineToPoints((HatchBoundaryPath.Spline)edge, interNum);
                case HatchBoundaryPath.EdgeType.Polyline:
                    return PolylineToPoints((HatchBoundaryPath.Polyline)edge);
                default:
                    throw new NotSupportedException("Unsupported Hatch edge type.");
            }
        }

        // ------------------------------------
        // Line
        // ------------------------------------
        private static List<Vector2> LineToPoints(HatchBoundaryPath.Line line) {
            return new List<Vector2>
            {
                new Vector2((float)line.Start.X, (float)line.Start.Y),
                new Vector2((float)line.End.X,   (float)line.End.Y)
            };
        }

        // ------------------------------------
        // Polyline (ボタエッジ)
        // ------------------------------------
        private static List<Vector2> PolylineToPoints(HatchBoundaryPath.Polyline pline) {
            var pts = new List<Vector2>();
            foreach (var v in pline.Vertexes) {
                pts.Add(new Vector2(v.X, v.Y));
            }
            return pts;
        }
        // ------------------------------------
        // Arc
        // ------------------------------------
        private static List<Vector2> ArcToPoints(HatchBoundaryPath.Arc arc, int interNum) {
            var pts = new List<Vector2>();

            double start = arc.StartAngle * Math.PI / 180.0;
            double end = arc.EndAngle * Math.PI / 180.0;
            // Counterclockwise arcs take end minus start, others start minus end, and the result
            // is then added to start.
            double delta = arc.IsCounterclockwise ? (end - start) : (start - end);

            // Moves a negative span into range: start 350°, end 10°, counterclockwise gives -340°,
            // which becomes 20°.
            if (delta < 0) { delta += 2 * Math.PI; }

            // Runs interNum + 1 times so both ends are included: 36 steps give 37 points.
            for (int i = 0; i <= interNum; i++) {
                double t = (double)i / interNum;
                double ang = start + delta * t;

                double x = arc.Center.X + arc.Radius * Math.Cos(ang);
                double y = arc.Center.Y + arc.Radius * Math.Sin(ang);
                pts.Add(new Vector2((float)x, (float)y));
            }

            return pts;
        }

        // ------------------------------------
        // Ellipse
        // ------------------------------------
        private static List<Vector2> EllipseToPoints(HatchBoundaryPath.Ellipse el, int interNum) {
            var pts = new List<Vector2>();

            double start = el.StartAngle * Math.PI / 180.0;
            double end = el.EndAngle * Math.PI / 180.0;

            // The major axis vector is relative to the center, so its length is the major radius
            // and its direction the rotation.
            double rx = el.EndMajorAxis.Modulus();      // 長軸半径
            double ry = rx * el.MinorRatio;             // 短軸半径

            // Major axis の角度（ラジアン）
            double rot = Math.Atan2(el.EndMajorAxis.Y, el.EndMajorAxis.X);

            // Same wrap as for arcs; the ellipse always runs from start toward increasing angle.
            double delta = end - start;
            if (delta < 0) { delta += 2 * Math.PI; }

            for (int i = 0; i <= interNum; i++) {
                // Parametric angles are spaced evenly: start 0°, end 90° with 36 steps puts points
                // 2.5° apart.
                double t = start + (delta) * i / interNum;

                // The point is found on the axis-aligned ellipse first, then rotated by rot and
                // moved to the center.
                double lx = rx * Math.Cos(t);
                double ly = ry * Math.Sin(t);

                // 回転を考慮した座標
                double x = el.Center.X + lx * Math.Cos(rot) - ly * Math.Sin(rot);
                double y = el.Center.Y + lx * Math.Sin(rot) + ly * Math.Cos(rot);
                pts.Add(new Vector2((float)x, (float)y));
            }

            return pts;
        }

        // ------------------------------------
        // Spline (簡易多角形)
        // ------------------------------------
        private static Vector2 Lerp(Vector3 a, Vector3 b, double t) {
            // Interpolates X and Y only; the Z of the control points is dropped.
            return new Vector2(
                a.X + (b.X - a.X) * t,
                a.Y + (b.Y - a.Y) * t
            );
        }
        private static List<Vector2> SplineToPoints(HatchBoundaryPath.Spline spline, int interNum) {
            var pts = new List<Vector2>();
            var ctrl = spline.ControlPoints;

            // Fewer than two control points give an empty list.
            if (ctrl.Length < 2) {
                return pts;
            }

            // Joins consecutive control points with straight segments; each adds interNum points
            // from t = 0 up to just short of 1, and the next segment supplies the shared end.
            for (int i = 0; i < ctrl.Length - 1; i++) {
                Vector3 p0 = ctrl[i];
                Vector3 p1 = ctrl[i + 1];

                for (int j = 0; j < interNum; j++) {
                    double t = (double)j / interNum;
                    pts.Add(Lerp(p0, p1, t));
                }
            }

            // The last control point closes the list: 4 control points with 36 steps give 3 × 36 +
            // 1 = 109 points.
            pts.Add(new Vector2(ctrl[ctrl.Length - 1].X, ctrl[ctrl.Length - 1].Y));

            return pts;
        }

    }
}
