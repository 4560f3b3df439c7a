/*
 * Holds the cells of one grid row, together with row-level height, alignment, number format and
 * colours. Each cell is created with this row and the column definition at its index. init and
 * Resize size the cell list to the parent table's column count, while ImportFromWords sizes it to
 * the number of words. Rows load from split text words and save back as a comma-joined line.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Data
{
	public class Row
	{
		/// <summary>格納列定義オブジェクト</summary>
		public Grid ParentGrig { get; private set; }

		/// <summary>セル格納器</summary>
		private List<Cell> m_cells { get; set; } = new List<Cell>();

		/// <summary>高さ</summary>
		public double Height { get; set; }

		/// <summary>セルの位置オブジェクト</summary>
		public Symerix.Text.EhorizontalAlignment HorizontalAlignment { get; set; }

		/// <summary>セルの位置オブジェクト</summary>
		public Symerix.Text.EverticalAlignment VerticalAlignment { get; set; }

		/// <summary>数値書式</summary>
		public string Format { get; set; }

		/// <summary>背景色</summary>
		public Symerix.Draw.Color? BackColor { get; set; }

		/// <summary>前景色</summary>
		public Symerix.Draw.Color? FontColor { get; set; }

		/// <summary>コンストラクタ</summary>
		/// <param name="grid">表オブジェクト</param>
		public Row( Grid grid )
		{
			ParentGrig = grid;
			init();
		}

		/// <summary>複製の作成</summary>
		public Row Clone( Grid grid )
		{
			// The new row already has one fresh cell per column of the target grid. The loop
			// overwrites the first m_cells.Count of them with clones bound to the new row and to
			// the target table's definitions.
			Row row = new Row( grid );

			for( int i = 0, ci = m_cells.Count; i < ci; i++ ) {
				row.m_cells[ i ] = m_cells[ i ].Clone( row, grid.ParentTable.DefColumns[ i ] );
			}

			row.Height = this.Height;

			row.HorizontalAlignment = this.HorizontalAlignment;
			row.VerticalAlignment = this.VerticalAlignment;

			row.Format = ( this.Format == null ) ? null : (string)Format.Clone();

			row.BackColor = this.BackColor ?? null;
			row.FontColor = this.FontColor ?? null;

			return row;
		}

		public int Count { get { return m_cells.Count; } }

		public Cell this[ int column ]
		{
			get { return m_cells[ column ]; }
			set { m_cells[ column ] = value; }
		}

		/// <summary>初期化</summary>
		private void init()
		{
			m_cells.Clear();
			Height = -1.0;
			for( int i = 0, ci = ParentGrig.CountColumn; i < ci; i++ ) {
				m_cells.Add( new Cell( this, ParentGrig.ParentTable.DefColumns[ i ] ) );
			}
		}

		/// <summary>親変更</summary>
		/// <param name="grid">親オブジェクト</param>
		public void ChangeParent( Grid grid )
		{
			// Only the column counts are compared, and the row is not added to the new grid here;
			// Grid.AddRow does that after this call.
			if( ParentGrig.CountColumn != grid.CountColumn ) {
				throw new Exception( "Symerix.Data.Ros.ChangeParent:列数が異なる" );
			}

			ParentGrig = grid;
		}

		/// <summary>サイズ変更</summary>
		public void Resize()
		{
			int cou = ParentGrig.CountColumn;
			// Pads or truncates to the table's column count and keeps existing cells in front. For
			// example, 3 cells with 5 columns keeps all 3 and adds 2 new ones, while 5 cells with
			// 3 columns keeps the first 3.
			if( m_cells.Count == cou ) return;

			List<Cell> li = new List<Cell>();
			for( int i = 0; i < cou; i++ ) {
				if( i < m_cells.Count ) {
					li.Add( m_cells[ i ] );
				} else {
					li.Add( new Cell( this, ParentGrig.ParentTable.DefColumns[ i ] ) );
				}
			}

			m_cells = li;
		}

		/// <summary>コラム一列削除</summary>
		public void DeleteColumn( int col )
		{
			m_cells.RemoveAt( col );
		}

		/// <summary>Words分割したときに格納</summary>
		/// <param name="words">分割した文字列配列</param>
		public void ImportFromWords( List<string> words )
		{
			// All previous cells are dropped and one cell is made per word, so the row's width
			// follows the word count, not the table's.
			m_cells.Clear();

			for( int i = 0, ci = words.Count; i < ci; i++ ) {
				Cell cell = new Cell( this, ParentGrig.ParentTable.DefColumns[ i ] );
				// Tabs, line breaks and double quotes are trimmed from both ends only; a word
				// written with surrounding quotes loses them, but inner characters stay.
				cell.Text = ( i < words.Count ) ? words[ i ].Trim( '\t', '\n', '\r', '"' ) : string.Empty;
				m_cells.Add( cell );
			}
		}

		/// <summary>行単位でのファイル保存形式変換</summary>
		/// <returns>line</returns>
		public string ExportToLine()
		{
			string line = string.Empty;
			// Joins the cell texts with a literal comma and no quoting. For example, cells a and b
			// give "a,b", and a row with no cells gives an empty string.
			for( int j = Count, j2 = 0; j2 < j; j2++ ) {
				if( j2 > 0 ) line += ",";
				line += m_cells[ j2 ].Text;
			}

			return line;
		}
	}
}
