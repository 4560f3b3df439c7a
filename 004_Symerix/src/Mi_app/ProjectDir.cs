/*
 * Keeps a project as a working folder under a parent directory and stores it as a zip archive of
 * that folder. A ZipDir starts closed. OpenNew creates an empty folder, and OpenLoad extracts an
 * archive into a folder named after it. Close deletes the folder and makes the instance closed
 * again. SaveAs writes a new archive, remembers its path and renames the folder to match the
 * archive's base name. Save overwrites the remembered archive and throws until OpenLoad or SaveAs
 * has set one.
 */
using Symerix.Text;

namespace Symerix.App
{
    /// <summary>プロジェクトデータをフォルダ上に作成して保存再作成するのに使う</summary>
    public class ZipDir
    {
        /// <summary>プロジェクトフォルダを置いてあるディレクトリ</summary>
        string m_parent;
        /// <summary>プロジェクトフォルダの名前</summary>
        string m_name;
        /// <summary>プロジェクトフォルダを圧縮したファイルのファイルパス</summary>
        string m_zippath;
        /// <summary>
        /// Throws if the parent folder is missing. The instance starts closed with no name, and
        /// m_zippath stays null until OpenLoad or SaveAs sets it.
        /// </summary>
        public ZipDir(string parent)
        {
            m_parent = parent;
            if(!System.IO.Directory.Exists(parent))
            { throw new System.Exception("PrjDir:親フォルダがない"); }
            m_name = null;
        }
        /// <summary>
        /// Checks the disk as well as m_name. If the folder is removed outside this class, Close,
        /// Save and SaveAs throw, while OpenNew and OpenLoad still refuse because m_name is set.
        /// </summary>
        public bool  IsOpen => m_name != null && System.IO.Directory.Exists(Path);
        public string Path
        {
            get
            {
                if(System.IO.Directory.Exists(m_parent) == false)
                { throw new System.Exception("PrjDir.Create:親ディレクトリがない"); }
                return System.IO.Path.Combine(m_parent, m_name);
            }
        }
        public void OpenNew(string name)
        {
            if(m_name != null)
            { throw new System.Exception("PrjDir.Create:既に開いている"); }
            if(System.IO.Directory.Exists(m_parent) == false)
            { throw new System.Exception("PrjDir.Create:親ディレクトリがない"); }
            string path = System.IO.Path.Combine(m_parent, name);
            if(System.IO.Directory.Exists(path))
            { throw new System.Exception("PrjDir.Create:既にディレクトリがある"); }
            System.IO.Directory.CreateDirectory(path);
            m_name = name;
            m_zippath = null;
        }
        public void OpenLoad(string zippath)
        {
            if(m_name != null)
            { throw new System.Exception("PrjDir.Open:既に開いている"); }
            if(System.IO.Directory.Exists(m_parent) == false)
            { throw new System.Exception("PrjDir.Open:親ディレクトリがない"); }
            // The folder takes the archive name without its extension, so "proj.zip" is extracted
            // into a "proj" folder under m_parent, and the load fails if that folder already
            // exists.
            string name = System.IO.Path.GetFileNameWithoutExtension(zippath);
            string path = System.IO.Path.Combine(m_parent, name);
            if(System.IO.Directory.Exists(path))
            { throw new System.Exception("PrjDir.Open:既にプロジェクトフォルダがある"); }
            System.IO.Directory.CreateDirectory(path);
            System.IO.Compression.ZipFile.ExtractToDirectory(
                zippath, System.IO.Path.Combine(m_parent, name));
            m_name = name;
            m_zippath = zippath;
        }
        public void Close()
        {
            if(IsOpen == false)
            { throw new System.Exception("PrjDir.Close:開かれていない"); }
            System.IO.Directory.Delete(Path, recursive: true);
            m_name = null;
            m_zippath = null;
        }
        public void SaveAs(string zippath)
        {
            if(IsOpen == false)
            { throw new System.Exception("PrjDir.SaveAs:開かれていない"); }
            // CreateFromDirectory throws if a file already exists at zippath, and then the name
            // and the remembered path stay unchanged.
            System.IO.Compression.ZipFile.CreateFromDirectory(Path, zippath);
            m_zippath = zippath;
            string name = System.IO.Path.GetFileNameWithoutExtension(zippath);
            // Example: folder "a" saved as "b.zip" is moved to "b", while saving it as "a.zip"
            // leaves the folder in place.
            if(name == m_name) { return; } // フォーマット変更のみなら終了
            string oldpath = Path;
            string newpath = System.IO.Path.Combine(m_parent, name);
            System.IO.Directory.Move(oldpath, newpath);
            m_name = name;
        }
        public void Save()
        {
            if(IsOpen == false)
            { throw new System.Exception("PrjDir.Save:開かれていない"); }
            if(m_zippath == null)
            { throw new System.Exception("PrjDir.Save:まだ保存したことがない"); }
            // The old archive is deleted first because CreateFromDirectory fails when the target
            // file already exists.
            if(System.IO.File.Exists(m_zippath))
            { System.IO.File.Delete(m_zippath); }
            System.IO.Compression.ZipFile.CreateFromDirectory(Path, m_zippath);
        }
    }
}
