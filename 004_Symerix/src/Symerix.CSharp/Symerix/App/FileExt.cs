/*
 * Maps a file path's extension, upper-cased so case is ignored, to an image kind; JPG and JPEG
 * share one kind, as do TIF and TIFF, and anything else gives UNKNOWN.
 */
namespace Symerix.App
{
	/// <summary>
	/// ファイル拡張子
	/// </summary>
	public class FileExt
	{
		/// <summary>
		/// ファイルパスから拡張子を判定する
		/// </summary>
		public static EFileExt GetKind(string filepath)
		{
			string e = System.IO.Path.GetExtension( filepath).ToUpper();
			if( e.Equals( ".JPG") || e.Equals( ".JPEG")){ return EFileExt.JPEG; }
			if( e.Equals( ".PNG")){ return EFileExt.PNG; }
			if( e.Equals( ".GIF")){ return EFileExt.GIF; }
			if( e.Equals( ".TIFF")||e.Equals( ".TIF")){ return EFileExt.TIFF; }
			if( e.Equals( ".BMP")){ return EFileExt.BMP; }
			return EFileExt.UNKNOWN;
		}
	}
}
