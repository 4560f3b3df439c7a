/*
 * Keeps an ordered array of column definitions. The array starts empty and is swapped for a new
 * one whenever columns are resized, added or deleted. Lookups go by position through the indexer
 * or by name through Name2Index.
 */
namespace Symerix.Data
{
	/// <summary>コラム定義群</summary>
	public class DefColumns
	{
		private DefColumn[] m_columns = new DefColumn[ 0 ];

		/// <summary>コラム数</summary>
		public int Length { get { return m_columns.Length; } }

		/// <summary>
		/// [index][]
		/// 指定したインデックスの要素を取得または設定します。
		/// </summary>
		/// <param name="index">インデックス</param>
		/// <returns>指定したインデックスの要素</returns>
		public DefColumn this[ int index ]
		{
			get { return m_columns[ index ]; }
			set { m_columns[ index ] = value; }
		}

		/// <summary>複製作成</summary>
		public DefColumns Clone()
		{
			DefColumns dst = new DefColumns();
			// ResizeColumn fills every slot of the new instance with a fresh DefColumn first; the
			// loop then overwrites each one with a deep copy, so the clone shares no definitions
			// with this instance.
			dst.ResizeColumn( m_columns.Length );

			for( int i = 0, ci = m_columns.Length; i < ci; i++ ) {
				dst.m_columns[ i ] = m_columns[ i ].Clone();
			}

			return dst;
		}

		/// <summary>コラム数変更</summary>
		/// <param name="cou">コラム数</param>
		public void ResizeColumn( int cou )
		{
			DefColumn[] dst = new DefColumn[ cou ];
			for( int i = 0; i < cou; i++ ) {
				// Growing keeps the existing definition objects and pads the end with new ones;
				// shrinking drops the tail. For example, 5 columns resized to 3 keeps indices 0 to
				// 2.
				dst[ i ] = ( i < m_columns.Length ) ? m_columns[ i ] : new DefColumn();
			}
			m_columns = dst;
		}

		/// <summary>名前付で、新規コラム追加</summary>
		public void AddColumn( string name = "" )
		{
			ResizeColumn( Length + 1 );
			m_columns[ Length - 1 ].Name = name;
		}

		/// <summary>指定列のコラム定義削除</summary>
		public void DeleteColumn( int col )
		{
			int cou = Length - 1;
			// With no columns there is nothing to delete. The definitions that remain are copied
			// as clones, not moved.
			if( cou < 0 ) return;
			DefColumn[] dst = new DefColumn[ cou ];
			int j = 0;
			for( int i = 0; i < Length; i++ ) {
				if( i != col ) {
					dst[ j ] = m_columns[ i ].Clone();
					j++;
				}
			}

			m_columns = dst;
		}

		/// <summary>コラム名配列格納</summary>
		public void SetName( params string[] names )
		{
			for( int i = 0; i < names.Length && i < Length; i++ ) {
				m_columns[ i ].Name = names[ i ];
			}
		}

		/// <summary>名前からインデックス取得</summary>
		public int Name2Index( string name )
		{
			for( int i = 0; i < Length; i++ ) {
				// The first column whose name matches wins; -1 means no name was equal.
				if( m_columns[ i ].Name == name ) return i;
			}

			return -1;
		}
	}

}
