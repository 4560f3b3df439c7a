/*
 * Applies one property value to whole rows of a Grid: either every row present when the object is
 * built or a chosen list of row indices. Height goes only to the Row, and Text and Real are
 * written into each cell of the row. The style setters store the value on the Row and reset each
 * cell's own value to None or null, leaving the row-level value as the only one set.
 */
namespace Symerix.Data
{
	/// <summary>範囲行(複数格納用)オブジェクト</summary>
	/// <remarks>行単位でのセルのプロパティ設定用</remarks>
	public class RangeRow
	{
		private Grid m_grid;
		private int[] m_rows;

		/// <summary>コンストラクタ</summary>
		/// <param name="grid">表オブジェクト</param>
		public RangeRow( Grid grid )
		{
			m_grid = grid;
			// The row list is a snapshot of CountRow at this moment, so rows appended later are
			// not covered.
			m_rows = new int[ grid.CountRow ];
			for( int i = 0; i < m_rows.Length; i++ ) m_rows[ i ] = i;
		}

		/// <summary>コンストラクタ</summary>
		/// <param name="grid">表オブジェクト</param>
		/// <param name="rows">対象行</param>
		public RangeRow( Grid grid, params int[] rows )
		{
			m_grid = grid;
			// Indices are kept as passed. For example, rows {0, 2, 99} on a 10-row grid change
			// only rows 0 and 2, because IsInside checks against the current row count.
			m_rows = rows;
		}

		/// <summary>指定した行番号が範囲内推薦判定</summary>
		/// <param name="row">判定対象の行番号</param>
		/// <returns>true:範囲内</returns>
		public bool IsInside( int row ) { return row >= 0 && row < m_grid.Count; }

		/// <summary>プロパティセット</summary>
		public double Height { set { foreach( int row in m_rows ) if( IsInside( row ) ) m_grid[ row ].Height = value; } }

		/// <summary>プロパティセット</summary>
		public string Text
		{
			set
			{
				// Cells are walked up to the table's column count, not up to the row's own cell
				// count.
				int cou = m_grid.CountColumn;
				foreach( int row in m_rows )
					if( IsInside( row ) )
						for( int col = 0; col < cou; col++ ) m_grid[ row, col ].Text = value;
			}
		}

		/// <summary>プロパティセット</summary>
		public double Real
		{
			set
			{
				int cou = m_grid.CountColumn;
				foreach( int row in m_rows )
					if( IsInside( row ) )
						for( int col = 0; col < cou; col++ ) m_grid[ row, col ].Real = value;
			}
		}

		/// <summary>プロパティセット</summary>
		public Symerix.Text.EhorizontalAlignment HorizontalAlignment
		{
			set
			{
				int cou = m_grid.CountColumn;
				foreach( int row in m_rows )
					if( IsInside( row ) ) {
						m_grid[ row ].HorizontalAlignment = value;
						for( int col = 0; col < cou; col++ ) m_grid[ row, col ].HorizontalAlignment = Symerix.Text.EhorizontalAlignment.None;
					}
			}
		}

		/// <summary>プロパティセット</summary>
		public Symerix.Text.EverticalAlignment VerticalAlignment
		{
			set
			{
				int cou = m_grid.CountColumn;
				foreach( int row in m_rows )
					if( IsInside( row ) ) {
						m_grid[ row ].VerticalAlignment = value;
						for( int col = 0; col < cou; col++ ) m_grid[ row, col ].VerticalAlignment = Symerix.Text.EverticalAlignment.None;
					}
			}
		}

		/// <summary>プロパティセット</summary>
		public string Format
		{
			set
			{
				int cou = m_grid.CountColumn;
				foreach( int row in m_rows )
					if( IsInside( row ) ) {
						m_grid[ row ].Format = value;
						for( int col = 0; col < cou; col++ ) m_grid[ row, col ].Format = null;
					}
			}
		}

		/// <summary>プロパティセット</summary>
		public Symerix.Draw.Color BackColor
		{
			set
			{
				int cou = m_grid.CountColumn;
				foreach( int row in m_rows )
					if( IsInside( row ) ) {
						m_grid[ row ].BackColor = value;
						for( int col = 0; col < cou; col++ ) m_grid[ row, col ].BackColor = null;
					}
			}
		}

		/// <summary>プロパティセット</summary>
		public Symerix.Draw.Color FontColor
		{
			set
			{
				int cou = m_grid.CountColumn;
				foreach( int row in m_rows )
					if( IsInside( row ) ) {
						m_grid[ row ].FontColor = value;
						for( int col = 0; col < cou; col++ ) m_grid[ row, col ].FontColor = null;
					}
			}
		}
	}
}
