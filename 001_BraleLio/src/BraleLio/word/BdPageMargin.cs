/*
 * Stores the margins of a page: top, bottom, left and right, plus header, footer and gutter
 * distances. Values are filled from a preset chosen by orientation and margin style, or given one
 * by one, and converted to a PageMargin element or read back from one. A new instance starts with
 * the portrait standard preset. Top and Bottom are signed while the other sides are unsigned,
 * matching the PageMargin element's attribute types, and all values are in that element's units of
 * twentieths of a point.
 */
namespace BraleLio {
	using System;
	using DocumentFormat.OpenXml;
	using DocumentFormat.OpenXml.Validation;
	using W = DocumentFormat.OpenXml.Wordprocessing;

	/// <summary>
	/// ページの余白の定義
	/// </summary>
	public class BdPageMargin : ICloneable {
		public Int32 Top { get; set;	}
		public uint Right { get; set;	}
		public Int32 Bottom { get; set; }
		public uint Left { get; set;	}
		public uint Header { get; set;	}
		public uint Footer { get; set;	}
		public uint Gutter { get; set;	}

		/// <summary>
		/// 規定値で初期化
		/// </summary>
		public BdPageMargin() {
			Set( EPageOrient.Portrait, EPageMargin.Standard );
		}

		/// <summary>
		/// A shallow copy is a full copy here because every member is a value type.
		/// </summary>
		public object Clone() {
			return this.MemberwiseClone();
		}

		/// <summary>
		/// 絶対単位で設定
		/// </summary>
		/// <param name="top"></param>
		/// <param name="right"></param>
		/// <param name="bottom"></param>
		/// <param name="left"></param>
		/// <param name="header"></param>
		/// <param name="footer"></param>
		/// <param name="gutter"></param>
		public void Set( 
				Int32 top,
				uint right,
				Int32 bottom,
				uint left, 
				uint header, 
				uint footer, 
				uint gutter
				) {
			Top = top;
			Right = right;
			Bottom = bottom;
			Left = left;
			Header = header;
			Footer = footer;
			Gutter = gutter;
		}

		/// <summary>
		/// 定型済みマージンを設定
		/// </summary>
		/// <param name="orient"></param>
		/// <param name="margin"></param>
		public void Set( EPageOrient orient, EPageMargin margin ) {
			// An unknown margin style, or an orientation other than Portrait and Landscape, leaves
			// the current values untouched.
			switch ( margin ) {
				default:
					break;

				// Landscape presets rotate the portrait sides, e.g. portrait top 1985 and right
				// 1701 become landscape top 1701 and right 1985. Every preset keeps header 851,
				// footer 992 and gutter 0.
				case EPageMargin.Standard:
					switch ( orient ) {
						case EPageOrient.Portrait:
							Set( 1985, 1701, 1701, 1701, 851, 992, 0 );
							break;
						case EPageOrient.Landscape:
							Set( 1701, 1985, 1701, 1701, 851, 992, 0 );
							break;
					}
					break;

				case EPageMargin.Narrow:
					switch ( orient ) {
						case EPageOrient.Portrait:
							Set( 720, 720, 720, 720, 851, 992, 0 );
							break;
						case EPageOrient.Landscape:
							Set( 720, 720, 720, 720, 851, 992, 0 );
							break;
					}
					break;

				// Portrait 1440/1080/1440/1080 for top, right, bottom and left turns into
				// 1080/1440/1080/1440 in landscape.
				case EPageMargin.Snarrow:
					switch ( orient ) {
						case EPageOrient.Portrait:
							Set( 1440, 1080, 1440, 1080, 851, 992, 0 );
							break;
						case EPageOrient.Landscape:
							Set( 1080, 1440, 1080, 1440, 851, 992, 0 );
							break;
					}
					break;

				case EPageMargin.Wide:
					switch ( orient ) {
						case EPageOrient.Portrait:
							Set( 1440, 2880, 1440, 2880, 851, 992, 0 );
							break;
						case EPageOrient.Landscape:
							Set( 2880, 1440, 2880, 1440, 851, 992, 0 );
							break;
					}
					break;

				case EPageMargin.DoublePage:
					switch ( orient ) {
						case EPageOrient.Portrait:
							Set( 1440, 1440, 1440, 1800, 851, 992, 0 );
							break;
						case EPageOrient.Landscape:
							Set( 1800, 1440, 1440, 1400, 851, 992, 0 );
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Every value is written, including a zero gutter.
		/// </summary>
		public W.PageMargin Build() {

			return new W.PageMargin() {
				Top = Top,
				Bottom = Bottom,
				Left = Left,
				Right = Right,
				Header = Header,
				Footer = Footer,
				Gutter = Gutter
			};
		}

		/// <summary>
		/// Expects the element to carry every attribute, since each one is converted straight to a
		/// number.
		/// </summary>
		public void Import( W.PageMargin xml ) {
			Top = xml.Top;
			Bottom = xml.Bottom;
			Left = (uint)xml.Left;
			Right = (uint)xml.Right;
			Header = (uint)xml.Header;
			Footer = (uint)xml.Footer;
			Gutter = (uint)xml.Gutter;
		}
	}
}
