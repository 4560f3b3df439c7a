using System;
using System.IO;
using Symerix.Text;

namespace Symerix.App
{
	/// <summary>
	/// 一時ファイル配置場所作成
	/// </summary>
	public class TmpDir : IDisposable
	{
		private const int MaxTrial =20;
		#region コンストラクタ
		/// <summary>
		/// 一時ファイル配置場所を親ディレクトリとフォルダ名で作成
		/// </summary>
		/// <param name="parentDir">親ディレクトリ名</param>
		/// <param name="tmpDirname">作成フォルダ名</param>
		public TmpDir( string parentDir , string tmpDirname="Temp")
		{
			SetTmpDir_s( parentDir, tmpDirname);
		}
		/// <summary>
		/// 一時ファイル配置場所を指定タイプで作成
		/// </summary>
		/// <param name="loc">場所</param>
		/// <param name="tmpDirname">作成フォルダ名</param>
		public TmpDir( EtempLocate loc, string tmpDirname="Temp")
		{
			switch( loc)
			{
			case EtempLocate.Temp :
				{
					string parentdir = System.IO.Path.GetTempPath();
					string dirname = Dir.UniqueDirPath( parentdir);
					if( dirname.Length<=0) { throw new Exception("TmpDir:ユニークなフォルダ名がない"); }
					SetTmpDir_s( parentdir, dirname);
				}
				break;
			case EtempLocate.Exe :
				SetTmpDir_s( Dir.Exe(), tmpDirname);
				break;
			}
		}
		#endregion
		#region パブリック関数
		/// <summary>
		/// TempDirの削除
		/// </summary>
		void IDisposable.Dispose()
		{
			// このコードを変更しないでください。クリーンアップ コードを 'Dispose( bool disposing)' メソッドに記述します
			Dispose( true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// TempDirの削除
		/// </summary>
		protected virtual void Dispose( bool disposing)
		{
			if( !_disposedValue )
			{
				DeleteTemp_s();
				_disposedValue = true;
			}
		}
		public void Dispose()
		{
			// このコードを変更しないでください。クリーンアップ コードを 'Dispose( bool disposing)' メソッドに記述します
			Dispose( true);
		}
		/// <summary>
		/// TempDirの削除
		/// </summary>
		~TmpDir()
		{
			// このコードを変更しないでください。クリーンアップ コードを 'Dispose( bool disposing)' メソッドに記述します
			Dispose( false);
		}
		/// <summary>
		/// フォルダが存在するか
		/// </summary>
		public bool IsValid()
		{
			return Directory.Exists( Path);
		}
		/// <summary>
		/// ディレクトリ内で利用可能なファイル名を作成し返す（指定した文字列で末尾に番号付）
		/// </summary>
		/// <param name="fname">任意指定ファイル名</param>
		/// <param name="ext">任意拡張子</param>
		public string NotLockedFilePath( string fname, string ext)
		{
			for( int loop=0; loop<MaxTrial;++loop)
			{
				string actFname = (loop==0)? fname : fname+loop.ToString();
				actFname += "."+ext;
				string fpath = System.IO.Path.Combine( Path , actFname);
				if( !File.Exists( fpath)) { return fpath; }
				if( CheckEnableFileName( fpath)) { return fpath; }
			}
			//失敗した場合には、例外を投げる
			throw new Exception( "TmpDir.NotLockedFilePath:利用可能ファイル名が作成出来ません");
		}
		#endregion
		#region 静的関数
		/// <summary>
		/// ロックされていないファイルパスか
		/// </summary>
		/// <remarks>
		/// ファイルが無い場合はOK
		/// </remarks>
		/// <returns>true:利用可 false:利用不可</returns>
		public static bool CheckEnableFileName(string filepath)
		{
			if( !File.Exists( filepath)) { return true; }
			FileStream fs= default(FileStream);
			try
			{
				fs= new FileStream(filepath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
			}
			catch( System.IO.DirectoryNotFoundException ) { return false; }
			catch( System.IO.FileNotFoundException ) { return true; }
			catch( System.IO.IOException ) { return false; }
			catch( System.Exception ) { return false; }
			finally{ if( fs != null) { fs.Close(); } }
			return true;
		}
		#endregion
		#region プロパティ
		/// <summary>
		/// TmpDirのディレクトリ名プロパティ
		/// </summary>
		public string Path
		{
			get{
				CreateDir();
				return _Path;
			}
			private set {
				_Path = value;
			}
		}
		#endregion
		#region プライベート
		/// <summary>
		/// TempDirのディレクトリ名
		/// </summary>
		string _Path = string.Empty;
		bool _disposedValue;
		/// <summary>
		/// ディレクトリがなければ作る
		/// </summary>
		public void CreateDir()
		{
			if( !Directory.Exists( _Path)) { Directory.CreateDirectory( _Path); }
		}
		/// <summary>
		/// TmpDir設定
		/// </summary>
		/// <param name="parentDir">親ディレクトリ名</param>
		/// <param name="tmpDirname">作成フォルダ名</param>
		void SetTmpDir_s( string parentDir, string tmpDirname)
		{
			if( !Directory.Exists( parentDir )) { throw new DirectoryNotFoundException( ); }
			Path = System.IO.Path.Combine( parentDir, tmpDirname);
		}
		/// <summary>
		/// TempDirの削除
		/// </summary>
		void DeleteTemp_s()
		{
			if( !IsValid()) { return; }
			try
			{
				//中にファイルやフォルダがあっても削除してくれる
				Directory.Delete( Path, true);
			}
			catch( System.Exception ) {}
			Path = string.Empty;
		}
		#endregion
	}
}
