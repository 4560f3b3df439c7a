/*
 * Collects a page's column layout, either as equal columns from Set or Import (count and spacing
 * only) or as explicit columns from Add, which grows a Columns element with per-column widths.
 * Build turns the collected state into a Columns element and then calls Clear, so each layout is
 * handed out once and a second Build returns null. Import reads an element back through the same
 * two paths.
 */
namespace BraleLio {
	using System;
	using DocumentFormat.OpenXml;
	using DocumentFormat.OpenXml.Validation;
	using W = DocumentFormat.OpenXml.Wordprocessing;

	/// <summary>
	/// ページの段組情報
	/// </summary>
	public class BdColumns {
		/// <summary>
		/// Holds the explicit columns built by Add; null means equal columns described only by
		/// ColumnCount and Space.
		/// </summary>
		W.Columns _columns = null;

		/// <summary>
		/// 段数
		/// </summary>
		public Int16 ColumnCount { get; set; }

		/// <summary>
		/// 段間隔
		/// </summary>
		public uint Space { get; set; }

		public BdColumns() {
			Clear();
		}

		public void Clear() {
			_columns = null;
			ColumnCount = 0;
			Space = 0;
		}

		public void Set( short num, uint space ) {
			// Choosing equal columns discards any columns added before.
			_columns = null;
			ColumnCount = num;
			Space = space;
		}

		public void Add( uint width, int space ) {
			// A negative space leaves out the column's own spacing attribute.
			var col = new W.Column() {
				Width = width.ToString(),
				Space = (space >= 0 ? space.ToString() : null)
			};

			if ( _columns == null ) {
				_columns = new W.Columns();
			}
			_columns.AppendChild( col );
			_columns.EqualWidth = false;
			// The last non-negative spacing also becomes the overall Space.
			if ( space >= 0 ) { 
				Space = (uint) space;
			}
			++ColumnCount;
		}

		public W.Columns Build() {
			// Zero columns means no element at all, which lets the section builder omit it.
			if ( ColumnCount == 0 ) {
				return null;
			}

			if ( _columns == null ) {
				var wk = new W.Columns();
				wk.ColumnCount = ColumnCount;
				wk.Space = Space.ToString();
				Clear();
				return wk;
			}

			var cols = _columns;
			_columns.ColumnCount = ColumnCount;
			Clear();

			return cols;
		}

		/// <summary>
		/// XMLからの取込み
		/// </summary>
		/// <param name="xml"></param>
		public void Import( W.Columns xml ) {
			Clear();

			// A missing EqualWidth counts as equal widths, so ColumnCount and Space are read as
			// the whole layout.
			if ( xml.EqualWidth == null || (bool) xml.EqualWidth ) {
				ColumnCount = (Int16) xml.ColumnCount;
				Space = uint.Parse( xml.Space );
			} else {
				foreach ( var col in xml.Elements<W.Column>() ) {
					var width = uint.Parse( col.Width );
					// Using -1 for a column without spacing follows the rule Add uses for negative
					// space.
					int space = -1;
					if ( col.Space != null ) {
						space = int.Parse( col.Space );
					}
					Add( width, space );
				}
			}
		}
	}
}
