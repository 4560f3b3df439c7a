/*
 * Holds a table as two Grid objects, one for header rows and one for data rows, that share a
 * single DefColumns list of column definitions. Operations that add columns widen DefColumns first
 * and then call ResizeColumn on both grids. Cells copied between tables are cloned together with
 * their target row and column definition, so they attach to the new table. Column subsets, row
 * subsets, random row splits and a statistics summary are all returned as new Table instances.
 * Text and Html render both grids and consult each grid's HideMatrix for cells marked hidden.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Symerix.Text;
using Symerix.Draw;
using Symerix.Statistics;

namespace Symerix.Data
{
	/// <summary>
	/// 表データ
	/// </summary>
	public class Table:ICloneable
	{
		#region プロパティ
		/// <summary>
		/// 列定義情報
		/// </summary>
		public DefColumns DefColumns { get; private set; }
		/// <summary>
		/// 表ヘッダ
		/// </summary>
		public Grid Header { get; private set; }
		/// <summary>
		/// 表データ
		/// </summary>
		public Grid Record { get; private set; }
		/// <summary>
		/// オプション
		/// </summary>
		public OptionTable Option { get; private set; } = new OptionTable();
		#endregion

		#region コンストラクタ
		public Table()
		{
			Init();
		}
		/// <summary>
		/// 初期化した行列数を指定
		/// </summary>
		/// <param name="rowcou">行数</param>
		/// <param name="colcou">列数</param>
		public Table(int rowcou,int colcou)
		{
			Init();
			//先に列数をリサイズすると、列リサイズされない
			DefColumns.ResizeColumn(colcou);
			Header.ResizeColumn();
			Record.ResizeColumn();
			AddRow(rowcou);
		}
		/// <summary>
		/// 行文字列で作成
		/// </summary>
		/// <param name="line">行文字列</param>
		public Table(string line)
		{
			// The line is parsed as a single data row and then moved to the header, so the result
			// has no data rows and its column names are the line's fields. With a comma separator,
			// "id,name" gives two columns named id and name.
			Init();
			AddRow(line);
			RowToHeader(1);
		}
		#endregion

		#region インターフェース
		/// <summary>
		/// <返却値>自身の複製．コンストラクター参照</返却値>
		/// </summary>
		public object Clone()
		{
			// new Table() builds throwaway grids through Init. They are replaced with clones whose
			// parent is t, so the copied cells belong to the new table.
			Table t= new Table();
			t.DefColumns = DefColumns.Clone();
			t.Header = Header.Clone(t,Header.FlgHeader);
			t.Record = Record.Clone(t,Record.FlgHeader);
			t.Option = Option.Clone();
			return t;
		}
		#endregion

		#region パブリック関数
		/// <summary>
		/// 表データ行数を返す
		/// </summary>
		public int CountRow { get { return Record.Count; } }
		/// <summary>
		/// 表データ列数を返す
		/// </summary>
		public int CountColumn { get { return DefColumns.Length; } }
		/// <summary>
		/// 表データを参照
		/// </summary>
		/// <param name="row">行番号</param>
		/// <param name="col">列番号</param>
		/// <returns>データセル</returns>
		public Cell this[int row,int col]
		{
			get { return Record[row, col]; }
		}
		/// <summary>
		/// 表データを参照
		/// </summary>
		/// <param name="row">行番号</param>
		/// <param name="colname">列名(列ヘッダの文字列)</param>
		/// <returns>データセル</returns>
		public Cell this[int row,string colname]
		{
			get
			{
				// An unknown column name returns null instead of throwing.
				int col = DefColumns.Name2Index( colname);
				if( col>=0) { return Record[row, col]; }
				return null;
			}
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init()
		{
			// Option is not reset, so settings such as Separator and FlgShiftJis survive LoadCsv,
			// which calls this.
			DefColumns = new DefColumns();
			Header = new Grid(this,true);
			Record = new Grid(this,false);
		}
		/// <summary>
		/// 表データ行追加
		/// </summary>
		/// <param name="cou">追加行数</param>
		public void AddRow(int cou = 1)
		{
			Record.AddRow( cou);
		}
		/// <summary>
		/// 行データ(CSV形式文字列)追加
		/// </summary>
		/// <remarks>
		/// *表データ列定義の初期値は、データ文字列によって変わる(型、行、列、フォント種類、フォントサイズ)
		/// </remarks>
		/// <param name="line">行データ(CSV形式文字列)</param>
		public void AddRow(string line)
		{
			List<string> words = Util.CsvParseline( line,Option.Separator);
			// Columns only grow here. A line with 5 fields in a 3-column table widens it to 5,
			// while a line with 2 fields leaves it at 3.
			if( DefColumns.Length<words.Count){ DefColumns.ResizeColumn(words.Count);}
			resizeColumn();
			Record.AddRowFromWords( words);
			Record[Record.Count-1].Resize();
		}
		/// <summary>
		/// 行データ(別テーブル)追加
		/// </summary>
		/// <remarks>
		/// *その他の情報に対しては、未実装
		/// </remarks>
		/// <param name="table">追加する表データ</param>
		public void AddRow(Table table)
		{
			// The table passed in is itself resized to this table's column count before its rows
			// are added, so the caller sees that change.
			if( table.CountColumn!=CountColumn)
			{
				table.DefColumns.ResizeColumn(CountColumn);
				table.Header.ResizeColumn();
				table.Record.ResizeColumn();
			}
			foreach( Row r in table.Record)
			{
				Record.AddRow(r);
			}
			resizeColumn();
		}
		/// <summary>
		/// 表データ行削除
		/// </summary>
		/// <param name="rowIdx">削除行インデックス</param>
		public void DeleteRow(int rowIdx)
		{
			Record.DeleteRow(rowIdx);
		}
		/// <summary>
		/// 表データ行削除
		/// </summary>
		/// <param name="rows">削除行インデックスの配列</param>
		public void DeleteRow(params int[] rows)
		{
			List<int> lst = new List<int>(rows);
			// Indices are deleted from highest to lowest, so earlier removals do not shift the
			// rows still to be deleted; for example, {1,4} removes row 4 and then row 1. A
			// repeated index removes two different rows, because the second pass hits the row that
			// moved into that slot.
			lst.Sort((int a,int b)=>{return b-a;});
			foreach( int idx in lst)
			{
				DeleteRow(idx);
			}
		}

		/// <summary>
		/// 表列追加
		/// </summary>
		/// <param name="cou">追加列数</param>
		public void AddColumn(int cou = 1)
		{
			for( int i=0;i<cou;++i)
			{
				// Each new column gets an empty name, and both grids are widened after every
				// single addition.
				DefColumns.AddColumn("");
				resizeColumn();
			}
		}
		/// <summary>
		/// 表列追加
		/// </summary>
		/// <param name="name">列名</param>
		public void AddColumn(string name)
		{
			DefColumns.AddColumn( name);
			resizeColumn();
			// The name is written into the last header row, so at least one header row must
			// already exist.
			Header[Header.Count-1,CountColumn-1].Text = name;
		}
		/// <summary>
		/// 表列追加
		/// </summary>
		/// <remarks>
		/// *その他の情報に対しては、未実装
		/// </remarks>
		/// <param name="table">追加テーブル</param>
		public void AddColumn(Table table)
		{
			int fromColCou = table.CountColumn;
			for( int col = 0; col < fromColCou;++col)
			{
				// Each source column is first appended as a blank column; its definition and cells
				// are then cloned into that last position.
				AddColumn(1);
				int lastCol = CountColumn-1;
				DefColumns[lastCol] = table.DefColumns[col].Clone();
				//Header
				for(int row = 0; row < Header.Count && row < table.Header.Count;++row)
				{
					Header[row,lastCol] = table.Header[row,col].Clone(Header[row], DefColumns[lastCol]);
				}
				//Record
				for(int row = 0; row < Record.Count && row < table.Record.Count; ++row)
				{
					// Only rows present in both tables are copied. With 5 data rows here and 3 in
					// table, rows 3 and 4 of the new column keep the cells that ResizeColumn
					// created.
					Record[row,lastCol] = table.Record[row,col].Clone(Record[row], DefColumns[lastCol]);
				}
			}
		}
		/// <summary>
		/// 列削除
		/// </summary>
		/// <param name="colidx">削除列インデックス</param>
		public void DeleteColumn(int colidx)
		{
			// Column indices line up across DefColumns and both grids, so all three drop the same
			// column.
			DefColumns.DeleteColumn( colidx);
			Header.DeleteColumn( colidx);
			Record.DeleteColumn( colidx);
		}
		/// <summary>
		/// 列削除
		/// </summary>
		/// <param name="columns">削除列インデックスの配列</param>
		public void DeleteColumn(params int[] columns)
		{
			List<int> lst = new List<int>(columns);
			// Uses the same highest-first order as DeleteRow(params int[]), with the same effect
			// for repeated indices.
			lst.Sort((int a,int b)=>{return b-a;});
			foreach( int idx in lst)
			{
				DeleteColumn( idx);
			}
		}
		/// <summary>
		/// 表データをヘッダに移す
		/// </summary>
		/// <param name="cou">移す行数(先頭の行から)</param>
		public void RowToHeader(int cou = 1)
		{
			for( int i=0;i<cou;++i)
			{
				// Stops once the data rows run out, so asking for more rows than exist moves all
				// of them.
				if( Record.Count<=0 ) { break; }
				Header.AddRow( Record[0]);
				Record.RemoveAt(0);
			}
			
			// Column names come from the last header row, so when there are several header rows,
			// the bottom one names the columns.
			int header = Header.CountRow-1;
			for( int i= 0;i<DefColumns.Length;++i)
			{
				DefColumns[i].Name = Header[header,i].Text;
			}
		}

		/// <summary>
		/// 特定列のみ表データ取得
		/// </summary>
		/// *特定列を含んだ、ヘッダと表データを取得する(列定義、列情報を持つ新表データを作成する)
		/// <param name="colnames">特定の表データ列の名前(表ヘッダ内の文字列)</param>
		/// <returns>部分表データ</returns>
		public Table TableSomeColumns(params string[] colnames)
		{
			// If any name is unknown, the lookup yields null and so does this method.
			int[] cols = name2index( colnames);
			if( cols!=null) { return NewColumns( cols); }
			return null;
		}
		/// <summary>
		/// 特定の列のみcloneした新規表データ作成
		/// </summary>
		/// <param name="columns">特定の表データ列インデックス(0開始)</param>
		/// <returns>特定の列のみcloneした新規表データ</returns>
		public Table NewColumns(params int[] columns)
		{
			// The new table first holds header and data rows together as data rows, and
			// RowToHeader then moves the original header count back into its header. For example,
			// 1 header row, 10 data rows and columns {2,0} give an 11×2 table, then a 1-row header
			// with 10 data rows. Old column 2 is cloned into new column 0 and old column 0 into
			// new column 1.
			Table t = new Table( Header.CountRow+Record.CountRow, columns.Length);
			for( int i=0;i<columns.Length;++i)
			{
				t.DefColumns[i] = DefColumns[columns[i]].Clone();
			}
			if( Header.CountRow>0)
			{
				t.RowToHeader( Header.CountRow);
				cloneGridColumn( t.Header, Header, t.DefColumns, columns);
			}
			if( Record.Count>0)
			{
				cloneGridColumn( t.Record, Record, t.DefColumns, columns);
			}
			return t;
		}
		/// <summary>
		/// 特定の行のみcloneした新規表データ作成
		/// </summary>
		/// <param name="rows">特定の表データ行インデックス(0開始)</param>
		/// <returns>特定の行のみcloneした新規表データ</returns>
		public Table TableSomeRows(params int[] rows)
		{
			int colcou = CountColumn;
			// Rows are copied in the order given and may repeat; rows {4,1} produce a table whose
			// first data row is a copy of row 4.
			Table table = new Table( Header.CountRow+rows.Length, colcou);
			table.RowToHeader( Header.CountRow);
			
			for( int col=0;col<colcou;++col)
			{
				table.DefColumns[col] = DefColumns[col].Clone();
			}
			//ヘッダ部
			for( int header=0;header< Header.CountRow;++header)
			{
				Row fm = Header[header];
				Row to = table.Header[header];
				for( int col=0;col<colcou;++col)
				{
					to[col] = fm[col].Clone( to, table.DefColumns[col]);
				}
			}
			//本体
			for( int loop=0;loop< rows.Length;++loop)
			{
				Row fm = Record[ rows[loop]];
				Row to = table.Record[loop];
				for( int col=0;col<colcou;++col)
				{
					to[col] = fm[col].Clone( to, table.DefColumns[col]);
				}
			}
			return table;
		}
		/// <summary>
		/// 重みに応じてランダムに行を分割
		/// </summary>
		/// <param name="weights">行の重み比（サンプル数の比）</param>
		public Table[] TableSplitRows(params double[] weights)
		{
			int counRow = CountRow;
			// With no rows an empty array is returned. With exactly one row, a single copy is
			// returned no matter how many weights are given.
			if( counRow<=0) { return new Table[0]; }
			if(counRow==1 )
			{
				return new Table[] {(Table)this.Clone()};
			}
			
			// splits[i] holds the row indices of the i-th part, one part per weight, and each part
			// becomes a new table through TableSomeRows.
			int[][] splits = Number.Allocator.RandomIndex( Number.Allocator.ByWeight(counRow ,weights));
			Table[] tables = new Table[weights.Length];
			for( int i=0;i<weights.Length;++i)
			{
				tables[i] = TableSomeRows( splits[i]);
			}
			return tables;
		}
		/// <summary>
		/// 表データ全体への範囲授受オブジェクトの返却
		/// </summary>
		public RangeCell Range()
		{
			return Record.Range();
		}
		public RangeCell Range(int top,int left,int rowspan,int colspan)
		{
			return Record.Range(top,left,rowspan,colspan);
		}
		public RangeColumn RangeCol()
		{
			return new RangeColumn( Record);
		}
		public RangeColumn RangeCol(params int[] cols)
		{
			return new RangeColumn( Record,cols);
		}
		public RangeColumn RangeCol(params string[] names)
		{
			// name2index returns null when any name is unknown, and that null is passed on as the
			// column list.
			return new RangeColumn( Record, name2index(names) );
		}
		
		/// <summary>
		/// 表データ行への範囲授受オブジェクトの返却
		/// </summary>
		public RangeRow RangeRow()
		{
			return new RangeRow( Record);
		}
		public RangeRow RangeRow(params int[] rows)
		{
			return new RangeRow( Record,rows);
		}
		/// <summary>
		/// csvファイルの読み込み
		/// </summary>
		/// <param name="fpath">CSVファイルフルパス名</param>
		public void LoadCsv(string fpath)
		{
			StreamReader sr;
			if( Option.FlgShiftJis)
			{
				// Shift_JIS is not built into .NET Core and later, so the code-pages provider must
				// be registered before GetEncoding can return it. Without the flag, StreamReader
				// honours a byte order mark and otherwise reads UTF-8.
				System.Text.Encoding.RegisterProvider( System.Text.CodePagesEncodingProvider.Instance);
				sr = new StreamReader( fpath, System.Text.Encoding.GetEncoding("shift_jis") );
			}
			else
			{
				sr = new StreamReader( fpath);
			}
			// The table is cleared first, so every line, including the first, becomes a data row;
			// use RowToHeader afterwards to promote header rows.
			Init();
			while( !sr.EndOfStream )
			{
				string line = sr.ReadLine();
				AddRow( line);
			}
			resizeColumn();
			sr.Close();
			sr.Dispose();
		}
		/// <summary>
		/// csvファイルの保存
		/// </summary>
		/// <param name="fpath">CSVファイルフルパス名</param>
		public void SaveCsv(string fpath)
		{
			// Header rows are written before data rows through one writer, which uses
			// StreamWriter's default UTF-8 encoding.
			using( StreamWriter sw = new StreamWriter( fpath))
			{
				Header.SaveCsv( sw);
				Record.SaveCsv( sw);
			}
		}
		/// <summary>
		/// デフォルトスタイルの設定
		/// </summary>
		/// <remarks>
		/// ヘッダー：背景色、内側極細線、外枠細線
		/// 表：内側極細線、外枠細線
		/// </remarks>
		public void StyleDefault()
		{
			if( Header.Count >= 0)
			{
				RangeCell r = Header.Range();
				r.BackColor = Color.lightgreen;
				r.BorderFill = EborderStyle.Hair;
				r.BorderOutside = EborderStyle.Thin;
			}
			if( Record.Count >= 0)
			{
				RangeCell r = Record.Range();
				r.BorderFill = EborderStyle.Hair;
				r.BorderOutside = EborderStyle.Thin;
			}
		}
		#endregion

		#region プライベート関数
		/// <summary>
		/// ヘッダと表データのリサイズ
		/// </summary>
		private void resizeColumn()
		{
			Header.ResizeColumn();
			Record.ResizeColumn();
		}
		/// <summary>
		/// 特定列のみcloneして、Gridにセットする
		/// </summary>
		/// <param name="toGrid">to Grid</param>
		/// <param name="fmGrid">from Grid</param>
		/// <param name="def">to Column Define</param>
		/// <param name="columns">from Column Indexes</param>
		private void cloneGridColumn(Grid toGrid, Grid fmGrid, DefColumns def ,params int[] columns)
		{
			// toGrid must already have at least as many rows as fmGrid and one column per entry in
			// columns. Target column "to" is filled from source column columns[to].
			for( int row= 0;row< fmGrid.CountRow;++row)
			{
				for( int to=0;to<columns.Length;++to)
				{
					int fm = columns[to];
					toGrid[row, to] = fmGrid[row, fm].Clone( toGrid[row],def[to]);
				}
			}
		}
		/// <summary>
		/// 列の文字列を、番号配列に変換
		/// </summary>
		/// <param name="columns">列文字列の配列</param>
		/// <returns>列文字列番号配列</returns>
		private int[] name2index( params string[] columns)
		{
			// All or nothing: a single unknown name makes the whole result null rather than a
			// shorter array.
			int[] cols = new int[columns.Length];
			for( int i= 0;i<cols.Length;++i)
			{
				int idx = DefColumns.Name2Index( columns[i]);
				if( idx<0) { return null; }
				cols[i] = idx;
			}
			return cols;
		}
		#endregion

		#region 分析
		/// <summary>
		/// 記述統計量を返す
		/// </summary>
		/// <param name="col">対象列</param>
		/// <returns>pythonのpandas.describe()に相当する基本統計量</returns>
		public Basic Basic(int col)
		{
			return Record.Basic(col);
		}
		/// <summary>
		/// pythonのpandas.describe()に相当するテーブルを作成し返却
		/// </summary>
		/// <returns>describeテーブル</returns>
		public Table Describe()
		{
			int[] cols = new int[CountColumn];
			for( int col=0;col<CountColumn;++col)
			{
				cols[col] = col;
			}
			return Describe(cols);
		}
		/// <summary>
		/// pythonのpandas.describe()に相当するテーブルを作成し返却
		/// </summary>
		/// <returns>describeテーブル</returns>
		public Table Describe(params int[] cols)
		{
			// 15 rows are created and the first is moved to the header, leaving 14 data rows for
			// the 14 statistics below. Column 0 holds the labels and column loop+1 holds the
			// figures for cols[loop]; for example, cols {2,5} give three columns: labels, column 2
			// and column 5.
			Table ans = new Table( 15, cols.Length+1);
			ans.RowToHeader();
			//1行目記述(ヘッダ)
			ans.Header[0,0].Text = "項目";
			for( int loop=0;loop<cols.Length;++loop)
			{
				int col = cols[loop];
				int ansCol = loop+1;
				ans.Header[0, ansCol].Text = DefColumns[col].Name;
			}
			//1列目記述
			ans[0,0].Text  = "標本数";
			ans[1,0].Text  = "平均";
			ans[2,0].Text  = "標準偏差";
			ans[3,0].Text  = "最小値";
			ans[4,0].Text  = "25％";//第一四分位点
			ans[5,0].Text  = "50％";//中央値 / メジアン
			ans[6,0].Text  = "75％";//第三四分位点
			ans[7,0].Text  = "最大値";
			ans[8,0].Text  = "標本分散";
			ans[9,0].Text  = "不偏分散";
			ans[10,0].Text  = "歪度";
			ans[11,0].Text = "尖度";
			ans[12,0].Text = "合計";
			ans[13,0].Text = "幅";
			//統計値セット
			for( int loop=0;loop<cols.Length;++loop)
			{
				int col = cols[loop];
				int ansCol = loop+1;
				// Statistics are computed from the data rows only; header rows are not included.
				Basic b = Basic(col);
				ans[0,ansCol].Int = b.Count;
				ans[1,ansCol].Real = b.Mean;
				ans[2,ansCol].Real = b.StandardDeviation;
				ans[3,ansCol].Real = b.Min;
				ans[4,ansCol].Real = b.Quartile25;
				ans[5,ansCol].Real = b.Median;
				ans[6,ansCol].Real = b.Quartile75;
				ans[7,ansCol].Real = b.Max;
				ans[8,ansCol].Real = b.BiasedVariance;
				ans[9,ansCol].Real = b.UnbiasedVariance;
				ans[10,ansCol].Real = b.Skewness;
				ans[11,ansCol].Real = b.Kurtosis;
				ans[12,ansCol].Real = b.Total;
				ans[13,ansCol].Real = b.Width;
			}
			return ans;
		}
		#endregion

		#region テキスト化
		/// <summary>
		/// テキスト変換時の既定の列幅
		/// </summary>
		static int DEF_TEXTWIDTH = 10;
		static string SEP_CHAR = "|";
		public override string ToString()
		{
			return Text();
		}
		/// <summary>
		/// 区切り文字付文字列変換
		/// </summary>
		/// <returns>変換された文字列</returns>
		public string Text()
		{
			string ans = string.Empty;
			// When both grids have rows, the header and data are joined by the dashed rule from
			// textSeparatorV. When only one grid has rows, that grid alone is rendered, and an
			// empty table gives an empty string.
			if( Header.Count>0 && Record.Count>0)
			{
				ans += textGrid(Header);
				ans += Environment.NewLine;
				ans += textSeparatorV();
				ans += Environment.NewLine;
				ans += textGrid(Record);
			}
			else if( Header.Count>0)
			{
				ans += textGrid(Header);
			}
			else
			{
				ans += textGrid(Record);
			}
			return ans;
		}
		/// <summary>
		/// 区切り文字付きの文字列を、表形式で整形して返却
		/// </summary>
		/// <param name="grid">対象グリッド</param>
		/// <returns>区切り文字付きの文字列</returns>
		private string textGrid(Grid grid)
		{
			string ans = string.Empty;
			// The hidden-cell matrix is built once per grid and indexed by row and column inside
			// textRow.
			int rowCou = grid.Count;
			if( rowCou>0)
			{
				//非表示マトリックス作成
				bool[,] hidemat = grid.HideMatrix();
				//行変換
				for( int rowIdx=0; rowIdx<rowCou; ++rowIdx)
				{
					string str = string.Empty;
					if( rowIdx!=0) { str += Environment.NewLine; }
					int cellCou = grid[rowIdx].Count;
					str += textRow( grid[rowIdx],grid.ParentTable.DefColumns,SEP_CHAR,hidemat,rowIdx);
					ans += str;
				}
			}
			return ans;
		}
		/// <summary>
		/// 行オブジェクト内容を区切り文字付きの文字列に変換して返却
		/// </summary>
		/// <param name="rowB">行</param>
		/// <param name="defcol">列定義</param>
		/// <param name="separator">区切り文字</param>
		/// <param name="hidemat">非表示行列</param>
		/// <param name="row">行</param>
		/// <returns>区切り文字付きの文字列、行分</returns>
		private string textRow(Row rowB,DefColumns defcol,string separator, bool[,] hidemat,int row)
		{
			string ans = string.Empty;
			int cou = rowB.Count;
			// The loop advances by each cell's ColSpan, so a merged cell consumes the columns it
			// spans and those columns are not printed again.
			for( int col=0;col<cou;col+=rowB[col].ColSpan)
			{
				//区切り
				if( rowB[col].ColSpan>=2)
				{
					//先頭列以外は区切り文字を付加
					if( col!=0) { ans += separator; }
					//結合の場合は、フィールド幅は加算
					int width = 0;
					// A merged cell's width is the sum of its columns plus one separator between
					// each pair. With ColSpan 2 over widths 8 and 0, that is 8 + 10 + 1 = 19,
					// because a width of 0 or less falls back to DEF_TEXTWIDTH.
					for( int x = 0;x<rowB[col].ColSpan;++x)
					{
						if( col+x>=cou) { break; }
						int w = (int)defcol[col+x].Width;
						if( w<=0) {w = DEF_TEXTWIDTH; }
						width += w;
						if( x!=0 ) { width += separator.Length; }
					}
					//文字列
					string str = Util.Formatter( rowB[col].Text,width, rowB[col].HorizontalAlignment );
					ans += str;
				}
				else if( hidemat[row,col]  )
				{
					//先頭列以外は区切り文字を付加
					if( col!=0 ) {
						// Between two hidden cells a space replaces the separator, so a hidden
						// block reads as one blank area; the hidden cell itself prints as blanks
						// at its column width.
						if( hidemat[row,col-1] )
						{
							ans += " ";
						}
						else
						{
							ans += separator;
						}
					}
					//フィールド幅
					int width = (int)defcol[col].Width;
					if( width<=0) {width = DEF_TEXTWIDTH; }
					//文字列
					string str = Util.Formatter( string.Empty , width, rowB[col].HorizontalAlignment );
					ans += str;
				}
				else
				{
					//先頭列以外は区切り文字を付加
					if( col!=0) { ans += separator; }
					//フィールド幅
					int width = (int)defcol[col].Width;
					if( width<=0) {width = DEF_TEXTWIDTH; }
					//文字列
					string str = Util.Formatter( rowB[col].Text , width, rowB[col].HorizontalAlignment );
					ans += str;
				}
			}
			return ans;
		}
		/// <summary>
		/// ヘッダと表データの区切り線を文字列に変換して返却
		/// *列の幅に合わせた区切り文字列を作成
		/// </summary>
		/// <returns>区切り線の文字列</returns>
		private string textSeparatorV()
		{
			string ans = string.Empty;
			for( int col=0;col<CountColumn;++col)
			{
				// Column widths 5 and 0 give "-----+----------": one '+' at each boundary and one
				// dash per unit of width, defaults included.
				if( col!=0) { ans += Util.FillString('+',SEP_CHAR.Length,""); }
				int width = (int)DefColumns[col].Width;
				if( width<=0) {width = DEF_TEXTWIDTH; }
				string str = Util.FillString('-',width,"");
				ans += str;
			}
			return ans;
		}
		#endregion
		
		#region Html化
		/// <summary>
		/// HTML文字列を、インデント付きで返却
		/// </summary>
		/// <param name="ilevel">インデント数</param>
		/// <returns>インデント付きのHTML文字列</returns>
		public string Html( int ilevel)
		{
			// Returns an empty string when both grids are empty. Header rows render as th cells
			// and data rows as td cells.
			if( Header.Count<=0 &&Record.Count<=0 ) { return string.Empty; }
			string tab = Util.FillString('\t',ilevel,"");
			string ans = tab+"<table>"+Environment.NewLine;
			if( Header.Count>0)
			{
				ans += htmlGrid( Header, true,ilevel+1)+ Environment.NewLine;
			}
			if( Record.Count>0)
			{
				ans += htmlGrid( Record, false,ilevel+1)+ Environment.NewLine;
			}
			ans += tab+"</table>"+Environment.NewLine;
			return ans;
		}
		/// <summary>
		/// Grid文字列を、インデント付きで返却
		/// </summary>
		/// <param name="grid">対象Grid</param>
		/// <param name="flgHeader">Grid文字列にヘッダを使用する</param>
		/// <param name="ilevel">インデント数</param>
		/// <returns>変換したGrid文字列</returns>
		private string htmlGrid(Grid grid,bool flgHeader, int ilevel)
		{
			string ans = string.Empty;
			string tab = Util.FillString('\t',ilevel,"");
			bool[,] hidemat = grid.HideMatrix();
			for( int row=0;row<grid.Count;++row)
			{
				if( row>0) { ans += Environment.NewLine; }
				ans += tab + htmlRow( grid[row],flgHeader, hidemat, row);
			}
			return ans;
		}
		/// <summary>
		/// 行文字列を返却
		/// </summary>
		/// <param name="row">行</param>
		/// <param name="flgHeader">Grid文字列にヘッダを使用する</param>
		/// <param name="hidemat">非表示行列</param>
		/// <param name="rowIdx">行</param>
		/// <returns>変換した行文字列</returns>
		private string htmlRow(Row row, bool flgHeader , bool[,] hidemat,int rowIdx)
		{
			string ans = string.Empty;
			for( int col=0;col<row.Count;++col)
			{
				// Cells marked hidden produce no element at all.
				if( !hidemat[rowIdx,col] )
				{
					int width = (int)( row[col].Width>=0 ? row[col].Width : 0);
					if( row[col].ColSpan>=2)
					{
						// For a merged cell, the pixel width also adds each following hidden cell
						// up to the next visible one; negative widths count as 0.
						for( int loop = col+1;loop<row.Count;++loop)
						{
							if( !hidemat[rowIdx,loop] ) { break; }
							width += (int)( row[loop].Width>=0 ? row[loop].Width : 0);
						}
					}
					Cell cell = row[col];
					ans += htmlCell( cell , flgHeader, width);
				}
			}
			string style = "<tr";
			// A height style is added only when the row height is non-negative.
			if( row.Height>=0) {style += " style=\"height:"+((int)row.Height).ToString()+"px;\""; } ;
			return style +"> " + ans +" </tr>";
		}
		/// <summary>
		/// 列文字列を返却
		/// </summary>
		/// <param name="cell">セル</param>
		/// <param name="flgHeader">Grid文字列にヘッダを使用する</param>
		/// <param name="width">列幅</param>
		/// <returns>変換した列文字列</returns>
		private string htmlCell(Cell cell, bool flgHeader,int width)
		{
			string ans = string.Empty;
			string th = (flgHeader ? "th" : "td");
			//td属性文字列作成
			string prop = string.Empty;
			if( width>0)
			{
				prop += " width=\""+width.ToString()+"px\"".ToString();
			}
			if( cell.ColSpan>=2)
			{
				prop += " colspan=\""+cell.ColSpan.ToString()+"\"";
			}
			if( cell.RowSpan>=2)
			{
				prop += " rowspan=\""+cell.RowSpan.ToString()+"\"";
			}
			if( cell.BackColor !=null)
			{
				prop += " bgcolor=\"#"+cell.BackColor.Value.HexString()+"\"";
			}
			//テーブルデータ文字列作成
			ans += "<"+th+prop+">";
			//フォントカラーの反映
			string str = System.Net.WebUtility.HtmlEncode( cell.Text);
			if( cell.FontColor != null)
			{
				str = "<font color=\"#"+ cell.FontColor.Value.HexString()+"\">"+str+"</font>";
			}
			//CSS
			switch( cell.HorizontalAlignment )
			{
			case  EhorizontalAlignment.Center :
				ans += "<div style=\"text-align:center;\">"+ str +"</div>";
				break;
			case EhorizontalAlignment.Right :
				ans += "<div style=\"text-align:right;\">" + str+ "</div>" ;
				break;
			default :
				ans += str;
				break;
			}
			//テーブル
			ans += "</"+th+">";
			return ans;
		}
		#endregion
	}
}
