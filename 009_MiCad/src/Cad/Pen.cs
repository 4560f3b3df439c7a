/*
 * Holds the layer name, color, linetype and lineweight that Document.WriteEntity copies onto each
 * new entity; all start as ByLayer, and the empty layer name makes writes skip until set.
 */
using netDxf;
using netDxf.Tables;
using System.Drawing;

namespace Symerix.Cad {
    /// <summary>
    /// CAD描画用のペン
    /// </summary>
    public class Pen {
        public string LayerName { get; set; } = string.Empty;                   //レイヤ名
        public netDxf.AciColor Color { get; set; } = netDxf.AciColor.ByLayer;   //線色
        public netDxf.Tables.Linetype LineType { get; set; } = netDxf.Tables.Linetype.ByLayer;      //線種
        public netDxf.Lineweight LineWeight { get; set; } = netDxf.Lineweight.ByLayer;              //線の太さ
    }

}
