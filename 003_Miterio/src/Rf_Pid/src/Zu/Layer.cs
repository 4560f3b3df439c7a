/*
 * A branch node that owns a list of child figures and the pen, brush, font and colour numbers that
 * children inherit when they hold UseLayerSettingNo. Drawer records the layer being drawn so those
 * settings can be looked up. Clone, Bounds and Clear each walk the children.
 */
namespace Miterio.Zu {
	using System.Collections.Generic;
	using Miterio.Geometry;

	/// <summary>
	/// 図形：branch＝Layer（レイヤファイル）
	/// Property Bag
	/// </summary>
	public class Layer : ZuBase {
		protected List<ZuBase> children = new List<ZuBase>();

		public string Name = "";

		public int BrushNo {
			get; set;
  } = DrawBase.UseLayerSettingNo;
		public int PenNo {
			get; set;
		}
		public int FontNo {
			get; set;
		}
		public int FontColorNo {
			get; set;
		}
		


	public Layer() { }

		public Layer(string name) {
			this.Name = name;
		}


		public override object Clone() {
			// Children are cloned one by one through their own Clone, so nested layers are copied
			// recursively.
			var clone = new Layer(Name);

			foreach(var child in children) {
				clone.Add((ZuBase)child.Clone());
			}

			return clone;
		}

		public override Ezu FigKind() {
			return Ezu.Layer;
		}

		public override Range2D Bounds() {
			Range2D ret = null;
			foreach(var child in children) {
				var rg = child.Bounds();
				// The first child's bounds seed the result, and later non-null bounds are merged
				// with |=. With no children the result is null.
				if(ret == null) {
					ret = rg;
				}
				else if(rg != null) {
					ret |= rg;
				}
			}

			return ret;
		}


		public override string ToString() {
			string child = "";
			foreach(var item in children) {
				child += item.ToString();
			}

			return "FigLayer[" + Name + ":" + child + "]";
		}

		
		/// <summary>
		/// Returns the live list, so changes through it change the layer itself.
		/// </summary>
		public List<ZuBase> GetChildren() {
			return children;
		}

		public ZuBase Add(ZuBase figure) {
			children.Add(figure);
			return figure;
		}

		public void Clear() {
			// Child layers are emptied recursively before this list is cleared.
			foreach(var child in children) {
				if(child.FigKind() == Ezu.Layer) {
					((Layer)child).Clear();
				}
			}

			children.Clear();
		}

	}
}
