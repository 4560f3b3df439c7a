/*
 * Creates a randomly named scratch folder, either under the system temp path or under a Temp
 * folder beside the executable, and deletes it with all its contents when disposed or finalized.
 * The constructor picks the root, and UniqueDirName creates the subfolder whose path is kept in
 * m_Path. The Path getter recreates that folder whenever it is missing, so the file-name helpers
 * always combine names with an existing directory. Those helpers only pick names that do not exist
 * yet and create no file.
 */
using System;
using System.IO;
using Symerix.Text;

namespace Symerix.App
{
	/// <summary>
	/// 一時ファイル配置場所作成
	/// </summary>
	public class TempDir : IDisposable
	{
		/// <summary>
		/// Number of candidate names tried by UniqueDirName, UniqueFilepath(ext) and
		/// UniqueNumberFilepath before they give up; the named UniqueFilepath overload tries 100
		/// instead.
		/// </summary>
		private static int MaxTrial { get; } =20;
		/// <summary>
		/// Set after the first cleanup, so the public Dispose, the interface Dispose and the
		/// finalizer delete the folder at most once between them.
		/// </summary>
		private bool disposedValue;
		/// <summary>
		/// Exeのあるディレクトリから呼ばれるTempディレクトリ直下の全部のフォルダを消去する
		/// </summary>
		/// <remarks>実行してるアプリケーション全体に影響するので注意</remarks>
		public static void CleanExetmp()
		{
			// Recursively removes every subfolder of the executable's Temp root, including folders
			// that belong to other live TempDir instances. A folder that fails to delete is
			// skipped without error, and files lying directly in the root are left in place.
			string dirpath = System.IO.Path.Combine( Dir.Exe(), "Temp");
			if( !Directory.Exists(dirpath))
			{
				return;
			}
			DirectoryInfo dirinfo = new DirectoryInfo( dirpath);
			foreach( DirectoryInfo di in dirinfo.GetDirectories() )
			{
				try { di.Delete( true); } catch{}
			}
		}
		/// <summary>
		/// 一時ファイル配置場所を指定タイプで作成
		/// </summary>
		/// <param name="loc">場所</param>
		public TempDir( EtempLocate loc=EtempLocate.Temp)
		{
			switch( loc)
			{
			case EtempLocate.Temp :
				Path = UniqueDirName( System.IO.Path.GetTempPath());
				break;
			case EtempLocate.Exe :
				{
					string rootDir = System.IO.Path.Combine( Dir.Exe(), "Temp");
					if( !Directory.Exists(rootDir))
					{
						Directory.CreateDirectory( rootDir);
					}
					Path = UniqueDirName( rootDir);
				}
				break;
			default :
				// Any EtempLocate value other than Temp and Exe is rejected.
				throw new Exception( "TempDir");
			}
		}
		/// <summary>
		/// TempDirの削除
		/// </summary>
		public void Dispose()
		{
			Dispose( true);
		}
		/// <summary>
		/// TempDirの削除
		/// </summary>
		protected virtual void Dispose( bool disposing)
		{
			if( !disposedValue )
			{
				DeleteTemp();
				disposedValue = true;
			}
		}
		~TempDir()
		{
			// このコードを変更しないでください。クリーンアップ コードを 'Dispose( bool disposing)' メソッドに記述します
			Dispose( false);
		}
		/// <summary>
		/// TempDirの削除
		/// </summary>
		void IDisposable.Dispose()
		{
			// このコードを変更しないでください。クリーンアップ コードを 'Dispose( bool disposing)' メソッドに記述します
			Dispose( true);
			// A call through an IDisposable reference, such as a using statement, reaches this
			// explicit implementation, which also takes the object off the finalization queue.
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// フォルダが存在するか
		/// </summary>
		public bool IsValid()
		{
			return Directory.Exists( Path);
		}
		/// <summary>
		/// ディレクトリ内でランダムなファイル名を作成し返す（robust：固有）
		/// </summary>
		public string UniqueFilepath( string ext)
		{
			// A name is "_" plus 10 random characters plus "." and ext. Only existence is checked,
			// so the file is not reserved until the caller creates it.
			for( int loop=0; loop<MaxTrial;++loop)
			{
				string fname = "_"+ Util.RandomString(10) +"."+ext;
				string fpath = System.IO.Path.Combine( Path , fname);
				if( !File.Exists( fpath)) { return fpath; }
			}
			//失敗した場合には、例外を投げる
			throw new Exception( "TempDir.UniqueFilepath:ユニークファイル名が作成不可");
		}
		/// <summary>
		/// ディレクトリ内でランダムなファイル名を作成し返す（数値付ヴァージョン：output時など）
		/// </summary>
		/// <param name="fname">任意指定ファイル名</param>
		/// <param name="ext">任意拡張子</param>
		public string UniqueNumberFilepath(string fname, string ext)
		{
			// Numbering starts at 1. With fname "out" and ext "csv" this tries out1.csv, out2.csv
			// and so on up to out20.csv, then throws.
			for( int c=0; c<MaxTrial;++c)
			{
				//+1からスタートです
				string fnameTotal = fname +(c+1).ToString()+"."+ext;
				string fpath = System.IO.Path.Combine( Path , fnameTotal);
				if( !File.Exists( fpath)) { return fpath; }
			}
			//失敗した場合には、例外を投げる
			throw new Exception( "TempDir.UniqueNumberFilepath:ユニークファイル名が作成不可");
		}
		/// <summary>
		/// ディレクトリ内でランダムなファイル名を作成し返す（指定した文字列で末尾に番号付）
		/// </summary>
		/// <param name="fname">任意指定ファイル名</param>
		/// <param name="ext">任意拡張子</param>
		public string UniqueFilepath(string fname, string ext)
		{
			// Uses the same numbering as UniqueNumberFilepath but tries up to 100 names, out1
			// through out100.
			for( int c=0; c<100;++c)
			{
				//+1からスタートです
				string fnameTotal = fname +(c+1).ToString()+"."+ext;
				string fpath = System.IO.Path.Combine( Path , fnameTotal);
				if( !File.Exists( fpath)) { return fpath; }
			}
			//失敗した場合には、例外を投げる
			throw new Exception( "TempDir.UniqueFilepath:ユニークファイル名が作成不可");
		}
		/// <summary>
		/// TempDir内のファイルをすべて削除（サブフォルダは未対象）
		/// </summary>
		public void DeleteFiles()
		{
			if( !IsValid()) { return; }
			DirectoryInfo di = new DirectoryInfo( Path);
			// Only top-level files are deleted, and unlike DeleteTemp, a failed delete throws to
			// the caller.
			foreach( FileInfo fi in di.GetFiles() )
			{
				fi.Delete();
			}
		}
		/// <summary>
		/// TempDirのフォルダ名を作成し返す
		/// </summary>
		/// <param name="rootdir">ルートディレクトリ名を文字列で入力</param>
		string UniqueDirName( string rootdir)
		{
			string path = "";
			try
			{
				// The first random name not already present is created. Any file-system exception
				// turns the result into an empty string.
				for( int c=0; c<MaxTrial;++c)
				{
					string dname = "_"+ Util.RandomString(10);
					path = System.IO.Path.Combine( rootdir , dname);
					if( !Directory.Exists( path) )
					{
						Directory.CreateDirectory( path);
						break;
					}
				}
			}
			catch( System.Exception) { path = ""; }
			return path;
		}
		/// <summary>
		/// TempDirの削除
		/// </summary>
		void DeleteTemp()
		{
			// Removes the whole folder tree; deletion errors, such as a file still open elsewhere,
			// are swallowed.
			if( !IsValid()) { return; }
			try
			{
				//中にファイルやフォルダがあっても削除してくれる
				Directory.Delete( Path, true);
			}
			catch( System.Exception) {}
		}
		/// <summary>
		/// TempDirのディレクトリ名プロパティ
		/// </summary>
		public string Path
		{
			get{
				// A folder removed from outside comes back on the next read of Path.
				if( !Directory.Exists( m_Path)) { Directory.CreateDirectory( m_Path); }
				return m_Path;
			}
			private set {
				m_Path = value;
			}
		}
		/// <summary>
		/// TempDirのディレクトリ名
		/// </summary>
		string m_Path = string.Empty;
	}
}
