/*
 * Creates and manages a folder of HTML pages under a parent directory. Open, which the constructor
 * calls, resets all state and picks the parent folder. It then deletes and recreates the document
 * folder and its images subfolder, and adds an "index" page. AddPage links each page back to this
 * document and gives it an inline default stylesheet. Save writes every page into the document
 * folder, and Show saves and then opens one page with the shell's default handler. Whether the
 * document is open depends only on the stored parent path being non-empty.
 */
#nullable enable

using Symerix.Html;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Symerix.Html;

/// <summary>
/// ドキュメントクラス。
/// </summary>
public class Document
{
    /// <summary>
    /// 子ページリスト。
    /// </summary>
    protected List<Page> m_child = new();

    /// <summary>
    /// ドキュメント名。
    /// </summary>
    protected string m_docname;

    /// <summary>
    /// 親フォルダパス。
    /// </summary>
    protected string m_dirParent;

    /// <summary>
    /// イメージ連番。
    /// </summary>
    protected int m_imageNo;

    /// <summary>
    /// File name prefix for generated images; GetNewImageFilename appends the counter and
    /// extension, e.g. counter 3 with ".svg" gives "img3.svg".
    /// </summary>
    public const string IMAGEFILENAME = "img";

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="docDir">ドキュメント名。</param>
    /// <param name="parentPath">親フォルダ。</param>
    public Document(string docDir, string? parentPath = null)
    {
        // The bool from Open is discarded, so a failed open leaves a cleared object whose IsOpen
        // returns false rather than throwing.
        Open(docDir, parentPath);
    }

    /// <summary>
    /// ページを取得。
    /// </summary>
    /// <param name="pageName">ページ名称。</param>
    /// <returns>ページ。開いていない場合は null。</returns>
    public Page? this[string pageName]
    {
        get
        {
            if (!IsOpen())
            {
                return null;
            }
            return GetPage(pageName);
        }
    }

    /// <summary>
    /// 文書を開いているかどうか。
    /// </summary>
    /// <returns>true 開いている。</returns>
    public bool IsOpen()
    {
        // The parent path is set only after open() has confirmed the folder exists, and Clear
        // resets it to "", so an empty path means closed.
        return m_dirParent.Length > 0;
    }

    /// <summary>
    /// ページを取得。
    /// </summary>
    /// <param name="pageName">ページ名称。</param>
    /// <returns>ページ。</returns>
    public Page? GetPage(string pageName)
    {
        return findPage(pageName);
    }

    /// <summary>
    /// ブラウザでディスプレイ。
    /// </summary>
    /// <param name="pageName">ページ名。</param>
    /// <returns>true 成功。</returns>
    public bool Show(string pageName = "index")
    {
        if (!IsOpen())
        {
            return false;
        }
        // Saving first makes the file on disk match the current pages before the shell opens it.
        if (!Save())
        {
            return false;
        }
        Page page = GetPage(pageName);
        try
        {
            // The path is parent/docname/name.html, the same place Page.Save writes FileName()
            // when Save passes it pathDoc(). UseShellExecute lets the OS pick the program
            // registered for .html, and any launch exception becomes false.
            Process.Start(new ProcessStartInfo(Path.Combine(m_dirParent, m_docname, page.mName + ".html"))
            {
                UseShellExecute = true
            });
        }
        catch (System.Exception)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// イメージディレクトリ。
    /// </summary>
    public string ImageDirPath
    {
        get
        {
            if (!IsOpen())
            {
                throw new Exception("Mi.Html.ImageDirPath: not opend.");
            }
            // This is the "images" subfolder of the document folder; Page.AddImage builds relative
            // src paths with the same folder name, so saved images resolve from the page files.
            return Path.Combine(pathDoc(), "images");
        }
    }

    /// <summary>
    /// 新しいファイル名を取得します。
    /// </summary>
    /// <param name="ext">拡張子。</param>
    /// <returns>新しいファイル名。</returns>
    public string? GetNewImageFilename(string ext = ".svg")
    {
        if (!IsOpen())
        {
            return null;
        }
        string dir = ImageDirPath;
        // Tries at most ten numbers. The counter advances on every attempt, including the one
        // returned. Example: counter 0, img0.svg exists and img1.svg does not, so it returns
        // "img1.svg" and the counter is left at 2. Only the bare file name is returned, not the
        // full path.
        for (int i = 0; i < 10; i++)
        {
            string s = IMAGEFILENAME + m_imageNo.ToString() + ext;
            string file = Path.Combine(dir, s);
            m_imageNo++;
            if (!File.Exists(file))
            {
                //  ファイルが存在しない場合
                return s;
            }
        }
        // Reached when all ten candidate files already exist.
        return null;
    }

    /// <summary>
    /// クリア。
    /// </summary>
    public void Clear()
    {
        // Only in-memory state is reset; files already written to disk stay where they are.
        m_child.Clear();
        m_docname = "";
        m_dirParent = "";
        m_imageNo = 0;
    }

    /// <summary>
    /// 新規作成。
    /// </summary>
    /// <param name="docDir">ドキュメント名。</param>
    /// <param name="parentPath">親フォルダパス。</param>
    /// <returns>true 成功。</returns>
    public virtual bool Open(string docDir, string? parentPath = null)
    {
        // Clearing first makes a reopen start with no pages and the image counter at 0.
        Clear();
        m_docname = docDir;
        if (parentPath == null)
        {
            // Only this default folder is created when missing; an explicit parentPath that does
            // not exist makes open() fail.
            parentPath = Dir.Document("html");
            if (!Directory.Exists(parentPath))
            {
                Directory.CreateDirectory(parentPath);
            }
        }
        if (!open(parentPath))
        {
            // A second Clear drops the document name that was set above, so a failed Open leaves
            // nothing behind.
            Clear();
            return false;
        }
        //  インデックスページを用意。 
        Page pd = new("index");
        // Every open document starts with an "index" page, which is the page Show opens by
        // default.
        AddPage(pd);
        return true;
    }

    /// <summary>
    /// 子ページを追加。
    /// </summary>
    /// <param name="page">子ページ。</param>
    /// <returns>追加されたページ。</returns>
    public Page AddPage(Page page)
    {
        // Pages are appended without a duplicate-name check; findPage returns the first page with
        // a matching name.
        m_child.Add(page);
        page.mDoc = this;
        // Each page gets its own style element in its head, so every saved HTML file carries this
        // CSS inline.
        ElemStyle style = page.AddStyle();
        style.AddStyle("/* 段落 */");
        style.AddStyle("p { /*行間*/line-height:1.2em; /*段落間*/margin: 0.3em 0px; }");
        style.AddStyle("/* 見出し */");
        style.AddStyle("h1 { padding: 0.1em;/*文字周りの余白*/ color: #010101;/*文字色*/ background: #eaf3ff;/*背景色*/ border-bottom: solid 3px #516ab6;/*下線*/ }");
        style.AddStyle("h2 { color: #364e96; padding: 0.2em 0; border-top: solid 3px #364e96; border-bottom: solid 3px #364e96; }");
        style.AddStyle("h3 { background: linear-gradient(transparent 70%, #a7d6ff 70%); }");
        style.AddStyle("h4 { padding: 0.25em 0.5em; color: #494949; background: transparent; border-left: solid 6px #7db4e6; }");
        style.AddStyle("h5 { padding: 0em 0.5em; color: #494949; background: transparent; border-left: solid 4px #516ab6; }");
        style.AddStyle("h6 { padding: 0em 0.5em; color: #494949; background: transparent; border-left: solid 3px; }");
        style.AddStyle("/* テーブル */");
        style.AddStyle("table {border-collapse: collapse;}");
        style.AddStyle("table th{padding: 3px; border: 1px solid #b9b9b9; font-size: 90%; font-weight: normal;}");
        style.AddStyle("table td{padding: 3px; border: 1px solid #b9b9b9;}");
        style.AddStyle("/* コードボックス */");
        style.AddStyle(".codebox { padding: 0em 1.0em; margin: 0.5em 0.5em; background: #f0f7ff; border: dashed 2px #5b8bd0; }");
        style.AddStyle(".codebox p { margin: 0; padding: 0; }");
        return page;
    }

    /// <summary>
    /// ページを追加。
    /// </summary>
    /// <param name="pageName">ページ名。</param>
    /// <returns>追加されたページ。</returns>
    public Page AddPage(string pageName)
    {
        return AddPage(new Page(pageName));
    }

    /// <summary>
    /// ファイルとして保存。
    /// </summary>
    /// <returns>true 成功。</returns>
    public bool Save()
    {
        if (!IsOpen())
        {
            return false;
        }
        foreach (Page p in m_child)
        {
            // Page.Save's result is ignored, so this returns true whenever the document is open,
            // even if some page failed to write.
            p.Save(pathDoc());
        }
        return true;
    }

    protected string pathDoc()
    {
        return Path.Combine(m_dirParent, m_docname);
    }

    /// <summary>
    /// Linear search that returns the first page whose name matches exactly (ordinal,
    /// case-sensitive string equality).
    /// </summary>
    private Page? findPage(string pageName)
    {
        if (!IsOpen())
        {
            return null;
        }
        foreach (Page p in m_child)
        {
            if (p.mName == pageName)
            {
                return p;
            }
        }
        return null;
    }

    private bool open(string dir)
    {
        // Resetting first means any early return leaves the document closed.
        m_dirParent = "";
        if (!Directory.Exists(dir))
        {
            return false;
        }
        m_dirParent = dir;
        // An existing document folder is deleted recursively, including images from earlier runs,
        // so every Open starts with an empty folder.
        if (Directory.Exists(pathDoc()))
        {
            //  既に書類作成されている場合、クリアしておく。
            Directory.Delete(pathDoc(), true);
        }
        Directory.CreateDirectory(pathDoc());
        // ImageDirPath throws when the document is not open, so this call depends on the parent
        // path having been set above.
        Directory.CreateDirectory(ImageDirPath);  //  イメージディレクトリを作る。
        return true;
    }
}
