/*
 * Defines the contract for formula tree nodes: each node reports its kind and can clear itself,
 * and Draw measures it, drawing only when flgDraw is true.
 */
using System;
using Symerix.Geometry;
using Symerix.Text;

namespace Symerix.Formula
{
    public interface INode
    {
        ENodeType Type { get; }
        void Clear();
        /// <summary>文字列の幅を取得する</summary>
        /// <param name="ctx">描画ターゲット</param>
        /// <param name="flgDraw">描くか描かないか</param>
        /// <returns>このノードが占める縦横の幅</returns>
        Range2D Draw(Render ctx, bool flgDraw);
    }
    public enum ENodeType { Group, Text, Command, SuperSub, Compatible, Space }
}
