/*
 * Keeps a linear history of cloned snapshots, with m_nowIndex marking the current entry and
 * m_savedIndex the last saved one. Initialize must run first to seed the history. Change then
 * drops any redo entries past the cursor and appends a new one, while Undo and Redo move the
 * cursor and return clones. As a result, neither the caller's objects nor the stored snapshots are
 * shared.
 */
using System;
using System.Collections.Generic;

namespace Symerix.App
{
	/// <summary>
	/// 元に戻す機能の補助クラス バッファリングや、バッファ位置の管理
	/// </summary>
	public class UndoBuffer<T> where T:ICloneable
	{
		#region プロパティ
		/// <summary>バッファ数</summary>
		public int Count { get { return m_buffer.Count; } }
		/// <summary>元に戻せる回数</summary>
		public int UndoCount { get { return m_nowIndex; } }
		/// <summary>やり直せる回数</summary>
		public int RedoCount { get { return (m_buffer.Count-m_nowIndex-1);} }
		/// <summary>セーブしてから変更されているかどうか</summary>
		public bool IsChanged { get { return !(m_nowIndex==m_savedIndex); } }
		/// <summary>元に戻し可能か</summary>
		public bool UndoEnabled { get { return (UndoCount>0); } }
		/// <summary>やり直し可能か</summary>
		public bool RedoEnabled { get { return (RedoCount>0); } }
		#endregion
		#region フィールド
		List<T>	m_buffer = new List<T>();
		/// <summary>
		/// Example: Initialize(A), Change(B), Change(C) gives [A,B,C] at index 2. Undo then returns
		/// a copy of B at index 1 with RedoCount 1, and a following Change(D) removes C, leaving
		/// [A,B,D] at index 2.
		/// </summary>
		int	m_nowIndex = 0;
		int m_savedIndex = 0;
		#endregion

		public UndoBuffer(){}

		/// <summary>
		/// バッファの参照
		/// </summary>
		public T this[int index] 
		{
			get { return m_buffer[ index]; }
			// Replaces an entry in place without cloning, so the history keeps a reference to the
			// given object.
			set { m_buffer[ index] = value; }
		}
		/// <summary>バッファの初期化</summary>
		public void Initialize(T data)
		{
			m_nowIndex = 0;
			m_savedIndex = 0;
			m_buffer.Clear();
			m_buffer.Add( (T)data.Clone());
		}
		/// <summary>値の変更</summary>
		public void Change(T data)
		{
			//undoしてやり直し可能な状態を帳消しにする
			while(  m_nowIndex+1 < m_buffer.Count )
			{
				m_buffer.RemoveAt( m_nowIndex+1);
			}
			//バッファに値を追加
			m_buffer.Add( (T)data.Clone());
			//インデックスを進める
			m_nowIndex++;
		}
		/// <summary>元に戻す</summary>
		public T Undo()
		{
			if( !UndoEnabled ) { throw new Exception( "Undoできません"); }
			m_nowIndex--;
			return (T)(m_buffer[ m_nowIndex].Clone());
		}
		/// <summary>やり直す</summary>
		public T Redo()
		{
			if( !RedoEnabled ) { throw new Exception("Redoできません"); }
			m_nowIndex++;
			return (T)(m_buffer[ m_nowIndex].Clone());
		}
		/// <summary>保存した場合</summary>
		public void Saved()
		{
			// IsChanged compares the cursor with this mark, so undoing or redoing back to the
			// saved entry reports no change.
			m_savedIndex = m_nowIndex;
		}
	}
}
