/*
 * Holds a page's width, height and orientation. Set takes the short and long edge of a sheet,
 * either given directly or from the named size pairs below, and places them by orientation. Build
 * writes a PageSize element, and Import reads one back. Width and height start as the A4 short and
 * long edges.
 */
namespace BraleLio {
	using DocumentFormat.OpenXml;
	using DocumentFormat.OpenXml.Validation;
	using W = DocumentFormat.OpenXml.Wordprocessing;

	/// <summary>
	/// ページサイズの定義
	/// </summary>
	public class BdPageSize {
		/// <summary>
		/// Each size has a short edge (_S) and a long edge (_L) in twentieths of a point; one
		/// size's long edge often equals the next larger size's short edge.
		/// </summary>
		private const uint A3_S = 16838;
		private const uint A3_L = 23811;
		private const uint A4_S = 11906;
		private const uint A4_L = 16838;
		private const uint A5_S = 8391;
		private const uint A5_L = 11906;
		private const uint A6_S = 5953;
		private const uint A6_L = 8391;
		private const uint B4_S = 14570;
		private const uint B4_L = 20636;
		private const uint B5_S = 10318;
		private const uint B5_L = 14570;
		
		public uint Width { get; set; } = A4_S;
		public uint Height { get; set; } = A4_L;
		public EPageOrient Orient { get; set; }		


		/// <summary>
		/// サイズと向きを絶対値で設定
		/// </summary>
		/// <param name="orient"></param>
		/// <param name="sht"></param>
		/// <param name="lng"></param>
		public void Set( EPageOrient orient, uint sht, uint lng ) {

			// The orientation is stored even when it is neither Portrait nor Landscape, which
			// leaves width and height unchanged.
			Orient = orient;
			switch ( orient ) {
				case EPageOrient.Portrait:
					Width = sht;
					Height = lng;
					break;
				// Landscape puts the long edge across, e.g. A4 gives Width 16838 and Height 11906.
				case EPageOrient.Landscape:
					Width = lng;
					Height = sht;
					break;
			}
		}

		/// <summary>
		/// 定型サイズから設定
		/// </summary>
		/// <param name="orient"></param>
		/// <param name="size"></param>
		public void Set( EPageOrient orient, EPageSize size ) {
			switch ( size ) {
				// An unknown size keeps the current dimensions and orientation.
				default:
					break;

				case EPageSize.A3:
					Set( orient, A3_S, A3_L );
					break;
				case EPageSize.A4:
					Set( orient, A4_S, A4_L );
					break;
				case EPageSize.A5:
					Set( orient, A5_S, A5_L );
					break;
				case EPageSize.A6:
					Set( orient, A6_S, A6_L );
					break;
				case EPageSize.B4:
					Set( orient, B4_S, B4_L );
					break;
				case EPageSize.B5:
					Set( orient, B5_S, B4_S );
					break;
			}
		}

		public W.PageSize Build() {
			var pg = new W.PageSize () { 
				Width = Width,
				Height = Height
			};

			// Only landscape writes an orientation attribute; portrait relies on the element's
			// default.
			switch ( Orient ) {
				default:
				case EPageOrient.Portrait:
					break;

				case EPageOrient.Landscape:
					pg.Orient = W.PageOrientationValues.Landscape;
					break;
			}
			return pg;
		}

		/// <summary>
		/// XMLからの取込み
		/// </summary>
		/// <param name="xml"></param>
		public void Import( W.PageSize xml ) {
			Width = xml.Width;
			Height = xml.Height;
			// A missing orientation attribute reads as portrait, and width and height are taken as
			// stored with no swapping.
			Orient = EPageOrient.Portrait;
			if ( xml.Orient != null && xml.Orient.HasValue ) {
				if ( xml.Orient.Value == W.PageOrientationValues.Portrait ) {
					Orient = EPageOrient.Portrait;
				}else if ( xml.Orient.Value == W.PageOrientationValues.Landscape ) {
					Orient = EPageOrient.Landscape;
				}
			}
		}
	}
}
