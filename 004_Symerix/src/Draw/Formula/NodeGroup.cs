/*
 * Holds a sequence of formula nodes drawn left to right; each child's Draw advances the shared
 * cursor, so the next child starts where it ended.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Formula
{
	public class NodeGroup : INode
	{
		/// <summary>要素の型</summary>
		public ENodeType Type { get { return ENodeType.Group; } }
		/// <summary>子要素</summary>
		public List<INode> Child { get; private set; } = new List<INode>();


		public NodeGroup()
		{
		}

		public override string ToString()
		{
			// グループ先頭
			string str = "G{";

			// 子要素
			bool flg = true;
			foreach (var item in Child)
			{
				if (!flg)
				{
					str += ",";
				}
				flg = false;
				str += item.ToString();
			}
			return str + "}";
		}


		public void Clear()
		{
			Child.Clear();
		}

		/// <summary>描画と描画範囲の計算</summary>
		/// <param name="ctx">描画オブジェクト</param>
		/// <param name="flgDraw">true:描画する、false:スルーする</param>
		public Range2D Draw(Render ctx, bool flgDraw)
		{
			// Stays null when the group has no children or every child returns null; drawPow
			// checks for this.
			Range2D rr = null;

			foreach (var item in Child)
			{
				var r = item.Draw(ctx, flgDraw);
				if (r != null)
				{
					if (rr == null)
					{
						rr = r;
					}
					else
					{
						rr |= r;
					}
				}
			}
			return rr;
		}

	}
}
