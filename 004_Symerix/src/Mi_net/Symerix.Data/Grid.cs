/*
 * Holds the rows of one table, or of its header when the flag is set, as a list of Row objects.
 * The column count always comes from the parent Table, not from the rows. Rows come in through
 * AddRow or AddRowFromWords and take this grid as their parent, while Range hands out a RangeCell
 * that edits a block of cells at once. Other members compute statistics for one column, mark the
 * cells covered by row or column spans, and write the rows out as comma-joined lines.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Data
{
	/// <summary>表</summary>
	public class Grid : List<Row>
	{
		/// <summary>親表データ</summary>
		public Table ParentTable { get; private set; }

		/// <summary>ヘッダ表</summary>
		public bool FlgHeader { get; private set; }

		/// <summary>コンストラクタ</summary>
		/// <param name="table">親データ</param>
		/// <param name="flgHeader">ヘッダ表かどうか</param>
		public Grid( Table table, bool flgHeader )
		{
			ParentTable = table;
			FlgHeader = flgHeader;
		}

		/// <summary>複製作成</summary>
		public Grid Clone( Table table, bool flgHeader )
		{
			Grid dst = new Grid( table, flgHeader );
			for( int i = 0, ci = this.Count; i < ci; i++ ) {
				// Each row is cloned against the new grid; AddRow then re-parents it after
				// Row.ChangeParent checks that the column counts match.
				dst.AddRow( this[ i ].Clone( dst ) );
			}

			return dst;
		}

		/// <summary>行数</summary>
		public int CountRow { get { return this.Count; } }

		/// <summary>桁数</summary>
		public int CountColumn { get { return ParentTable.CountColumn; } }

		/// <summary>指定した桁番号の基本情報の計算</summary>
		/// <remarks>
		/// 基本情報　最大、最小、中央値、四分位値、平均、標準偏差
		/// </remarks>
		/// <param name="col">桁番号</param>
		/// <returns>基本情報</returns>
		public Symerix.Statistics.Basic Basic( int col )
		{
			Symerix.Statistics.Basic basic = new Statistics.Basic();
			for( int i = 0; i < Count; i++ ) {
				Cell cell = this[ i, col ];
				// Only Int and Real cells feed the statistics. For a column holding 3 (Int), a
				// cell of another type and 2.5 (Real), only 3.0 and 2.5 are added before Calc.
				switch( cell.Type ) {
				case Etype.Int:		basic.AddData( (double)cell.Int ); break;
				case Etype.Real:	basic.AddData( cell.Real ); break;
				}
			}

			basic.Calc();

			return basic;
		}

		/// <summary>範囲セルオブジェクト</summary>
		/// <remarks>範囲セルのプロパティを一気に設定する場合に使用</remarks>
		/// <param name="top">上端</param>
		/// <param name="left">左端</param>
		/// <param name="rspan">行数</param>
		/// <param name="cspan">列数</param>
		/// <returns>範囲セルオブジェクト</returns>
		public RangeCell Range( int top, int left, int rspan, int cspan )
		{
			RangeCell rc = new RangeCell( this );
			rc.Set( top, left, rspan, cspan );
			return rc;
		}

		/// <summary>表全体の範囲セルオブジェクト</summary>
		/// <remarks>範囲セルのプロパティを一気に設定する場合に使用</remarks>
		/// <returns>範囲セルオブジェクト</returns>
		public RangeCell Range()
		{
			// Covers rows 0 to CountRow-1 and columns 0 to CountColumn-1.
			return Range( 0, 0, CountRow, CountColumn );
		}

		/// <summary>二次元検索</summary>
		/// <param name="row">行番号</param>
		/// <param name="col">桁番号</param>
		/// <returns>セルデータ</returns>
		public Cell this[ int row, int col ]
		{
			get { return this[ row ][ col ]; }
			set { this[ row ][ col ] = value; }
		}

		/// <summary>指定行削除</summary>
		/// <param name="rowIdx">行番号</param>
		public void DeleteRow( int rowIdx )
		{
			RemoveAt( rowIdx );
		}

		/// <summary>指定桁削除</summary>
		/// <param name="colIdx">桁番号</param>
		public void DeleteColumn( int colIdx )
		{
			foreach( Row r in this ) {
				r.DeleteColumn( colIdx );
			}
		}

		/// <summary>行追加</summary>
		/// <param name="cou">追加行数</param>
		public void AddRow( int cou = 1 )
		{
			if( cou <= 0 )  return;
			for( int i = 0; i < cou; i++ ) {
				Add( new Row( this ) );
			}
		}

		/// <summary>指定行追加</summary>
		/// <param name="words">分割した文字列配列</param>
		public void AddRowFromWords( List<string> words )
		{
			Row row = new Row( this );
			row.ImportFromWords( words );
			Add( row );
		}

		/// <summary>行追加</summary>
		/// <param name="row">指定行オブジェクト</param>
		public void AddRow( Row row )
		{
			row.ChangeParent( this );
			Add( row );
		}

		/// <summary>範囲外セルのサイズ修正</summary>
		public void ResizeColumn()
		{
			foreach( Row r in this ) {
				r.Resize();
			}
		}

		/// <summary>隠しセルの行列テーブル取得</summary>
		/// <returns>true 隠しセル</returns>
		public bool[,] HideMatrix()
		{
			int ri = this.Count;
			int ci = this.CountColumn;
			bool[,] matrix = new bool[ ri, ci ];

			if( ri <= 0 || ci <= 0 ) return matrix;

			for( int i = 0; i < ri; i++ ) {
				for( int j = 0; j < ci; j++ ) {
					matrix[ i, j ] = false;
				}
			}

			for( int i = 0; i < ri; i++ ) {
				for( int j = 0; j < ci; j++ ) {
					// A cell already covered by an earlier span is skipped, so any span of its own
					// is ignored.
					if( matrix[ i, j ] ) continue;
					// A row may hold fewer cells than the table has columns, so positions past its
					// last cell are skipped.
					if( this[ i ].Count <= j )  continue;

					Cell cell = this[ i, j ];
					if( cell.ColSpan < 2 && cell.RowSpan < 2 ) continue;

					// The span is clipped at the grid edge. For example, a cell at (1,1) with
					// RowSpan 2 and ColSpan 3 marks rows 1 to 2 and columns 1 to 3.
					for( int r = 0; r < cell.RowSpan && r + i < ri; r++ ) {
						for( int c = 0; c < cell.ColSpan && c + j < ci; c++ ) {
							matrix[ r + i, c + j ] = true;
						}
					}

					// The loop above also marked the anchor cell, so it is set back to false and
					// is not reported as hidden.
					matrix[ i, j ] = false;
				}
			}

			return matrix;
		}

		/// <summary>
		/// CSV形式で保存
		/// </summary>
		/// <param name="sw">保存ストリーム</param>
		public void SaveCsv( System.IO.StreamWriter sw )
		{
			foreach( Row row in this ) {
				string line = row.ExportToLine();
				sw.WriteLine( line );
			}
		}
	}
}
