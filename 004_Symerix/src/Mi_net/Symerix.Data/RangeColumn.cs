/*
 * Applies one property value to whole columns of a Grid: either every defined column or a chosen
 * list. Type, Text and Real are written into every cell of each column, and Width only into the
 * column definition. The style setters store the value in the DefColumn and reset each cell's own
 * value to None or null, leaving the column-level value as the only one set.
 */
using System;

namespace Symerix.Data
{
	/// <summary>範囲コラム(複数格納用)オブジェクト</summary>
	/// <remarks>列単位でのセルのプロパティ設定用</remarks>
	public class RangeColumn
	{
		private Grid m_grid;
		private DefColumns m_defcol;
		private int[] m_cols;

		/// <summary>コンストラクタ</summary>
		/// <param name="grid">表オブジェクト</param>
		public RangeColumn( Grid grid )
		{
			m_grid = grid;
			m_defcol = grid.ParentTable.DefColumns;
			// The column list is taken from DefColumns.Length when the object is built; columns
			// added later are not included.
			m_cols = new int[ m_defcol.Length ];
			for( int i = 0; i < m_cols.Length; i++ ) m_cols[ i ] = i;
		}

		/// <summary>コンストラクタ</summary>
		/// <param name="grid">表オブジェクト</param>
		/// <param name="cols">対象列</param>
		public RangeColumn( Grid grid, params int[] cols )
		{
			m_grid = grid;
			m_defcol = grid.ParentTable.DefColumns;
			// The given indices are kept as passed. Out-of-range entries are skipped later by
			// IsInside, and repeated entries are not removed.
			m_cols = cols;
		}

		/// <summary>指定した列番号が範囲内推薦判定</summary>
		/// <param name="col">判定対象の列番号</param>
		/// <returns>true:範囲内</returns>
		public bool IsInside( int col ) { return col >= 0 && col < m_defcol.Length; }

		/// <summary>プロパティセット</summary>
		public Etype Type { set { foreach( int col in m_cols ) if( IsInside( col ) ) for( int i = 0; i < m_grid.Count; i++ ) m_grid[ i, col ].Type = value; } }

		/// <summary>プロパティセット</summary>
		public double Width { set { foreach( int col in m_cols ) if( IsInside( col ) ) m_defcol[ col ].Width = value; } }
		
		/// <summary>プロパティセット</summary>
		public string Text { set { foreach( int col in m_cols ) if( IsInside( col ) ) for( int i = 0; i < m_grid.Count; i++ ) m_grid[ i, col ].Text = value; } }

		/// <summary>プロパティセット</summary>
		public double Real { set { foreach( int col in m_cols ) if( IsInside( col ) ) for( int i = 0; i < m_grid.Count; i++ ) m_grid[ i, col ].Real = value; } }

		/// <summary>プロパティセット</summary>
		public Symerix.Text.EhorizontalAlignment HorizontalAlignment
		{
			set
			{
				// IsInside checks against the column definitions. For example, with cols {1, 7} on
				// a 5-column table, column 7 fails the check and only column 1 is changed.
				foreach( int col in m_cols ) if( IsInside( col ) ) {
						m_defcol[ col ].HorizontalAlignment = value;
						for( int i = 0; i < m_grid.Count; i++ )
							m_grid[ i, col ].HorizontalAlignment = Symerix.Text.EhorizontalAlignment.None;
					}
			}
		}

		/// <summary>プロパティセット</summary>
		public Symerix.Text.EverticalAlignment VerticalAlignment
		{
			set
			{
				foreach( int col in m_cols ) if( IsInside( col ) ) {
						m_defcol[ col ].VerticalAlignment = value;
						for( int i = 0; i < m_grid.Count; i++ )
							m_grid[ i, col ].VerticalAlignment = Symerix.Text.EverticalAlignment.None;
					}
			}
		}

		/// <summary>プロパティセット</summary>
		public string Format
		{
			set
			{
				foreach( int col in m_cols ) if( IsInside( col ) ) {
						// Format follows the same pattern as the colour setters: the definition
						// gets the value and each cell's Format becomes null.
						m_defcol[ col ].Format = value;
						for( int i = 0; i < m_grid.Count; i++ )
							m_grid[ i, col ].Format = null;
					}
			}
		}

		/// <summary>プロパティセット</summary>
		public Symerix.Draw.Color BackColor
		{
			set
			{
				foreach( int col in m_cols ) if( IsInside( col ) ) {
						m_defcol[ col ].BackColor = value;
						for( int i = 0; i < m_grid.Count; i++ )
							m_grid[ i, col ].BackColor = null;
					}
			}
		}

		/// <summary>プロパティセット</summary>
		public Symerix.Draw.Color FontColor
		{
			set
			{
				foreach( int col in m_cols ) if( IsInside( col ) ) {
						m_defcol[ col ].FontColor = value;
						for( int i = 0; i < m_grid.Count; i++ )
							m_grid[ i, col ].FontColor = null;
					}
			}
		}
	}
}
