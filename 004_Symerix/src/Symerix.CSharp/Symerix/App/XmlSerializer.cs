/*
 * Static helpers that write any XML-serializable object to a file and read it back with
 * System.Xml.Serialization. A further check confirms that a loaded SerializableBase carries this
 * application's id and a supported file version. The class shares its name with the framework
 * serializer, so the framework type is written fully qualified inside it.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Symerix.App
{
	/// <summary>
	/// XMLでのストレージ使用
	/// </summary>
	/// <remarks>
	/// 全てのメソッドが静的メソッド<br/>
	/// 特にCommonフィールドによる不正動作などを防止する
	/// </remarks>
	public static class XmlSerializer
	{
		#region パブリックメソッド
		/// <summary>
		/// このクラスのインスタンスをXMLで保存
		/// </summary>
		/// <typeparam name="Type">保存対象クラスのタイプ</typeparam>
		/// <param name="instance">保存対象のインスタンス</param>
		/// <param name="fullpath">ファイルフルパス</param>
		public static void Save<Type>( Type instance, string fullpath)
		{
			// Overwrites any existing file and writes UTF-8 without a byte order mark, the same
			// encoding Load reads.
			using( StreamWriter sw = new StreamWriter( fullpath , false, new UTF8Encoding(false)))
			{
				System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer( typeof( Type ));
				s.Serialize( sw, instance);
			}
		}
		/// <summary>
		/// このクラスのインスタンスをXMLで読込み
		/// </summary>
		/// <param name="instance">読込対象インスタンス</param>
		/// <param name="fullpath">ファイルフルパス</param>
		/// <returns>true:正常に読込めた，false:読込失敗</returns>
		public static bool Load<Type>( ref Type instance, string fullpath)
		{
			// The reader rejects DTDs and resolves no external resources. Malformed XML or a type
			// mismatch throws from Deserialize rather than returning false.
			using( StreamReader sr = new StreamReader( fullpath, new UTF8Encoding(false)))
			using( XmlReader xr = XmlReader.Create( sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
			{
				System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer( typeof( Type ));
				object obj = s.Deserialize( xr );
				// On a null result the ref argument keeps its old value and false is returned.
				if( obj == null ) { return false; }
				else {
					instance = (Type)obj;
				}
			}
			return true;
		}
		/// <summary>
		/// 読込後の確認
		/// </summary>
		/// <remarks>
		/// ファイル読込後に使用する<br/>
		/// FileID・FileVersionの検査
		/// </remarks>
		public static void ValidationAfterLoad( SerializableBase instance)
		{
			//ファイルのタイプ
			if( string.Compare( instance.SavedFileId, instance.FileId) != 0 )
			{
				// string.Compare here is case-sensitive and culture-aware; any difference from
				// FileId rejects the file before the version is looked at.
				throw new Exception( "このアプリケーションのファイルではありません");
			}
			//ファイルのバージョン
			else if( instance.SavedFileVersion > instance.CurrentFileVersion )
			{
				// Equal or older saved versions pass; only a version newer than CurrentFileVersion
				// is rejected.
				throw new Exception( "このアプリケーションでサポートされていないファイルバージョンです");
			}
		}
		#endregion
	}
}
