/*
 * Describes a rectangular block of a Grid by its top-left corner and its row and column counts,
 * and pushes one property value into every cell of that block. Grid.Range creates it and calls
 * Set. Each per-cell setter then walks the block and passes every position through IsInside, which
 * drops cells outside the grid and filters rows by even or odd index. The two border setters index
 * the grid directly instead.
 */
using System;

namespace Symerix.Data
{
	/// <summary>範囲セルオブジェクト</summary>
	public class RangeCell
	{
		private Grid m_grid;

		/// <summary>上端の番号(行ベース)</summary>
		public int Top { get; private set; } = 0;

		/// <summary>左端の番号(コラムベース)</summary>
		public int Left { get; private set; } = 0;

		/// <summary>右端の番号(コラムベース:包含)</summary>
		public int Right { get { return Left + ColNum - 1; } }

		/// <summary>下端の番号(行ベース:包含)</summary>
		public int Bottom { get { return Top + RowNum - 1; } }

		/// <summary>コラム数</summary>
		public int ColNum { get; private set; } = 1;

		/// <summary>行数</summary>
		public int RowNum { get; private set; } = 1;

		/// <summary>偶数行フラグ</summary>
		public bool FlgRowEven { get; set; } = true;

		/// <summary>奇数行フラグ</summary>
		public bool FlgRowOdd { get; set; } = true;

		/// <summary>コンストラクタ</summary>
		/// <param name="grid">表オブジェクト</param>
		public RangeCell( Grid grid )
		{
			// Clear resets the block to a single cell at (0,0) with both parity flags on.
			m_grid = grid;
			Clear();
		}

		/// <summary>セルのプロパティ初期化</summary>
		public void Clear()
		{
			Top = 0;
			Left = 0;
			ColNum = 1;
			RowNum = 1;

			FlgRowEven = true;
			FlgRowOdd = true;
		}

		/// <summary>範囲の設定</summary>
		/// <param name="top">上端</param>
		/// <param name="left">左端</param>
		/// <param name="rspan">行数</param>
		/// <param name="cspan">列数</param>
		public void Set( int top, int left, int rspan, int cspan )
		{
			// Nothing is validated here. The per-cell setters filter positions later through
			// IsInside.
			Top = top;
			Left = left;
			RowNum = rspan;
			ColNum = cspan;
		}

		/// <summary>指定範囲(行・コラム)の指定行番号が範囲内推薦判定</summary>
		/// <param name="row">判定対象の行番号</param>
		/// <param name="col">判定対象のコラム番号</param>
		/// <returns>true:範囲内</returns>
		public bool IsInside( int row, int col )
		{
			if( row < 0 || col < 0 ) { return false; }
			if( row >= m_grid.CountRow ) { return false; }
			if( col >= m_grid.CountColumn ) { return false; }
			// Parity uses the absolute grid row index, and row 0 counts as even. For example, with
			// FlgRowOdd false, a block over rows 0 to 3 changes only rows 0 and 2.
			if( row % 2 != 0 ) { return FlgRowOdd; }
			return FlgRowEven;
		}

		/// <summary>プロパティセット</summary>
		public Etype Type { set { for( int i = 0; i < RowNum; i++ ) for( int j = 0; j < ColNum; j++ ) if( IsInside( Top + i, Left + j ) ) m_grid[ Top + i, Left + j ].Type = value; } }

		/// <summary>プロパティセット</summary>
		public string Text { set { for( int i = 0; i < RowNum; i++ ) for( int j = 0; j < ColNum; j++ ) if( IsInside( Top + i, Left + j ) ) m_grid[ Top + i, Left + j ].Text = value; } }

		/// <summary>プロパティセット</summary>
		public double Real { set { for( int i = 0; i < RowNum; i++ ) for( int j = 0; j < ColNum; j++ ) if( IsInside( Top + i, Left + j ) ) m_grid[ Top + i, Left + j ].Real = value; } }

		/// <summary>プロパティセット</summary>
		public Symerix.Text.EhorizontalAlignment HorizontalAlignment { set { for( int i = 0; i < RowNum; i++ ) for( int j = 0; j < ColNum; j++ ) if( IsInside( Top + i, Left + j ) ) m_grid[ Top + i, Left + j ].HorizontalAlignment = value; } }

		/// <summary>プロパティセット</summary>
		public Symerix.Text.EverticalAlignment VerticalAlignment { set { for( int i = 0; i < RowNum; i++ ) for( int j = 0; j < ColNum; j++ ) if( IsInside( Top + i, Left + j ) ) m_grid[ Top + i, Left + j ].VerticalAlignment = value; } }
		
		/// <summary>プロパティセット</summary>
		public Symerix.Draw.Color BackColor { set { for( int i = 0; i < RowNum; i++ ) for( int j = 0; j < ColNum; j++ ) if( IsInside( Top + i, Left + j ) ) m_grid[ Top + i, Left + j ].BackColor = value; } }

		/// <summary>プロパティセット</summary>
		public Symerix.Draw.Color FontColor { set { for( int i = 0; i < RowNum; i++ ) for( int j = 0; j < ColNum; j++ ) if( IsInside( Top + i, Left + j ) ) m_grid[ Top + i, Left + j ].FontColor = value; } }

		/// <summary>プロパティセット</summary>
		public EborderStyle BorderOutside
		{
			set
			{
				// Right and Bottom are inclusive, so Left 2 with ColNum 3 gives Right 4. The top
				// row's cells get Border[0], the bottom row's Border[1], the left column's
				// Border[2] and the right column's Border[3]. There is no IsInside check, so the
				// parity flags have no effect.
				if( m_grid.Count == 0 ) return;
				for( int i = Left; i <= Right; i++ ) {
					m_grid[ Top, i ].Border[ 0 ] = value;
					m_grid[ Bottom, i ].Border[ 1 ] = value;
				}

				for( int j = Top; j <= Bottom; j++ ) {
					m_grid[ j, Left ].Border[ 2 ] = value;
					m_grid[ j, Right ].Border[ 3 ] = value;
				}
			}
		}

		/// <summary>プロパティセット</summary>
		public EborderStyle BorderFill
		{
			set
			{
				// Sets all four border entries of every cell in the block, so inner cells get the
				// value as well as the outline. Again no IsInside check or parity filter applies.
				for( int i = Top; i <= Bottom; i++ )
					for( int j = Left; j <= Right; j++ ) {
						m_grid[ i, j ].Border[ 0 ] = value;
						m_grid[ i, j ].Border[ 1 ] = value;
						m_grid[ i, j ].Border[ 2 ] = value;
						m_grid[ i, j ].Border[ 3 ] = value;
					}
			}
		}
	}
}
