namespace Symerix.App
{
	/// <summary>
	/// XMLシリアライズ可能なクラスの基底クラス
	/// </summary>
	public abstract class SerializableBase
	{
		/// <summary>
		/// ファイルを識別するためのID（自身のアプリケーション固有の文字列）
		/// </summary>
		public abstract string FileId { get; }
		/// <summary>
		/// ファイルバージョン（ファイルの構造が変わったら上げる）
		/// </summary>
		public abstract int CurrentFileVersion { get; }
		/// <summary>
		/// ロードして値を設定したファイルID
		/// </summary>
		public string SavedFileId { get; set; } = "fileid";
		/// <summary>
		/// ロードして値を設定したファイルバージョン
		/// </summary>
		public int SavedFileVersion { get; set; }
		/// <summary>
		/// 使用（最後に）保存したアプリケーション名
		/// </summary>
		public string UsedApplicationName { get; set; } = "application name";
		/// <summary>
		/// 初期値に戻す
		/// </summary>
		public abstract void Init();
		/// <summary>
		/// コンストラクター
		/// </summary>
		public SerializableBase()
		{
			Init();
		}
	}
}
