using System;
using System.IO;
using System.Collections.Generic;

namespace Symerix.App
{
	/// <summary>
	/// 使用したファイルリスト
	/// </summary>
	public class UsedFiles
	{
		/// <summary>
		/// ファイルリスト
		/// </summary>
		public List<string> Files = new List<string>();
		/// <summary>
		/// ファイルリストの最大数設定
		/// </summary>
		public uint MaxCount { get; set; }
		/// <summary>
		/// 初期値で構築
		/// </summary>
		/// <remarks>
		/// *基本設定：5ファイル
		/// </remarks>
		public UsedFiles() { MaxCount = 5; }
		/// <summary>
		/// 最大ファイル数を指定して構築
		/// </summary>
		/// <param name="cou">最大ファイル数</param>
		public UsedFiles(uint cou) { MaxCount = cou; }
		/// <summary>
		/// 履歴に登録
		/// </summary>
		/// <remarks>
		/// 既存の同じパスを削除⇒指定されたパスが最上部になるように登録
		/// </remarks>
		/// <param name="path">使用したファイルのパス</param>
		public void Add( string path)
		{
			if( !File.Exists( path)) { return; }
			removePath( path);
			addPath( path);
			CheckFiles();
		}
		/// <summary>
		/// 存在しないファイルは削除
		/// </summary>
		public void CheckFiles()
		{
			for( int i=0; i<Files.Count; ++i)
			{
				if( File.Exists( Files[i])==false )
				{
					Files.RemoveAt( i);
					i --;
				}
			}
		}
		
		#region プライベート
		/// <summary>
		/// 登録されている文字列か
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>true:登録されている</returns>
		bool IsRegisted( string str)
		{
			foreach( string file in Files)
			{
				if( str.Equals( file)) { return true; }
			}
			return false;
		}
		/// <summary>
		/// パスを削除
		/// </summary>
		/// <param name="path">削除したいパス</param>
		void removePath( string path)
		{
			Files.Remove( path);
		}
		/// <summary>
		/// パスを上から挿入
		/// </summary>
		/// <param name="path">挿入したいパス</param>
		void addPath( string path)
		{
			Files.Insert( 0,path);
			if( MaxCount>0)
			while( Files.Count>MaxCount) { Files.RemoveAt( (int)MaxCount); }
		}
		#endregion
	}
}
