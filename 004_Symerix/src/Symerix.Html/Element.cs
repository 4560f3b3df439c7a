/*
 * Builds an HTML page as a tree of element objects, each writing itself to a StreamWriter with one
 * tab per nesting level. The base class supplies helpers that emit a start tag with optional id,
 * class and raw option attributes, plus the matching end tag. Container elements write their
 * children one level deeper between their own tags, and leaf elements write text, links, images,
 * meta, styles, code blocks or tables. Page builds an html element with head and body in its
 * constructor, and its Add methods append to one of those. Save writes a doctype and then the tree
 * to the page's .html file. Text and attribute values are written exactly as given, so markup
 * inside them passes straight through.
 */
#nullable enable

using System.Collections.Generic;
using System.IO;

namespace Symerix.Html;

/// <summary>
/// エレメントの基底クラス。
/// </summary>
public abstract class Element
{
    /// <summary>
    /// Folder name used for relative image paths; it matches the "images" folder Document creates.
    /// </summary>
    public const string IMAGE_DIR_NAME = "images";

    /// <summary>
    /// エレメント名を返します。
    /// (例) html, body, table, img, ...
    /// </summary>
    /// <returns>エレメント名。</returns>
    public abstract string Tag();

    /// <summary>
    /// Html テキストの出力。
    /// </summary>
    /// <param name="fw">出力先。</param>
    /// <param name="tabcou">字下げ回数。</param>
    public abstract void Write(StreamWriter fw, int tabcou);

    /// <summary>
    /// Each attribute is written only when non-empty.
    /// </summary>
    public string m_id { get; set; } = "";
    public string m_class { get; set; } = "";
    /// <summary>
    /// Written raw after a single space, so it must be complete attribute text such as lang="ja".
    /// </summary>
    public string m_option { get; set; } = "";

    protected void writeTab(StreamWriter fw, int tabcou)
    {
        // Indentation is one tab character per level.
        for (int i = 0; i < tabcou; i++)
        {
            fw.Write("\t");
        }
    }

    /// <summary>
    /// Writes "&lt;tag" and the attributes but leaves the tag open, so subclasses can add their own
    /// attributes before "&gt;" or "/&gt;". Example: id "x" and class "c" on a p give &lt;p id="x"
    /// class="c".
    /// </summary>
    protected void writeTagStartOpen(StreamWriter fw)
    {
        fw.Write('<');
        fw.Write(Tag());
        if (m_id.Length > 0)
        {
            fw.Write(" id=\"");
            fw.Write(m_id);
            fw.Write("\"");
        }
        if (m_class.Length > 0)
        {
            fw.Write(" class=\"");
            fw.Write(m_class);
            fw.Write("\"");
        }
        if (m_option.Length > 0)
        {
            fw.Write(" ");
            fw.Write(m_option);
        }
    }

    protected void writeTagStart(StreamWriter fw)
    {
        writeTagStartOpen(fw);
        fw.Write('>');
    }

    protected void writeTagEnd(StreamWriter fw)
    {
        fw.Write("</");
        fw.Write(Tag());
        fw.Write('>');
    }
}

/// <summary>
/// HTMLエレメント。
/// </summary>
public class ElemHtml : ElemParent
{
    public override string Tag()
    {
        return "html";
    }
}

/// <summary>
/// HEADエレメント。
/// </summary>
public class ElemHead : ElemParent
{
    public override string Tag()
    {
        return "head";
    }
}

/// <summary>
/// BODYエレメント 
/// </summary>
public class ElemBody : ElemParent
{
    public override string Tag()
    {
        return "body";
    }
}

/// <summary>
/// DIVエレメント
/// </summary>
public class ElemDiv : ElemParent
{
    public override string Tag()
    {
        return "div";
    }
}

/// <summary>
/// テキストエレメントの基底クラス。
/// </summary>
public abstract class ElemText : Element
{
    /// <summary>
    /// テキスト。
    /// </summary>
    public string m_text;

    /// <summary>
    /// Writes one line: indent, start tag, text as given, end tag. Example: ElemP("hi") at level 2
    /// gives two tabs then &lt;p&gt;hi&lt;/p&gt;.
    /// </summary>
    public override void Write(StreamWriter fw, int tab)
    {
        writeTab(fw, tab);
        writeTagStart(fw);
        fw.Write(m_text);
        writeTagEnd(fw);
        fw.WriteLine();
    }
}

/// <summary>
/// コメントエレメント。
/// </summary>
public class ElemComment : ElemText
{
    public ElemComment(string comment)
    {
        m_text = comment;
    }

    /// <summary>
    /// Returns an empty tag because Write below never uses the tag helpers.
    /// </summary>
    public override string Tag()
    {
        return "";
    }

    /// <summary>
    /// Produces "&lt;!-- text--&gt;", with a space only after the opening marker.
    /// </summary>
    public override void Write(StreamWriter fw, int tab)
    {
        writeTab(fw, tab);
        fw.Write("<!-- ");
        fw.Write(m_text);
        fw.WriteLine("-->");
    }
}

/// <summary>
/// タイトルエレメント。
/// </summary>
public class ElemTitle : ElemText
{
    public ElemTitle(string text)
    {
        m_text = text;
    }

    public override string Tag()
    {
        return "title";
    }
}

/// <summary>
/// H見出しエレメント。
/// </summary>
public class ElemH : ElemText
{
    private string m_tag;

    public ElemH(int no, string text)
    {
        m_text = text;
        // The tag is built from the number, e.g. 3 gives "h3"; the H1 to H6 properties pass 1 to
        // 6.
        m_tag = "h" + no.ToString();
    }

    public override string Tag()
    {
        return m_tag;
    }
}

/// <summary>
/// パラグラフエレメント。
/// </summary>
public class ElemP : ElemText
{
    public ElemP(string text)
    {
        m_text = text;
    }

    public override string Tag()
    {
        return "p";
    }
}

/// <summary>
/// アンカーエレメント。
/// </summary>
public class ElemA : ElemText
{
    private string m_href;
    private string m_target;

    public ElemA(string text, string href)
    {
        m_href = href;
        // No member changes the target, so every anchor written by this class opens in the same
        // frame.
        m_target = "_self";
        m_text = text;
    }

    public override string Tag()
    {
        return "a";
    }

    /// <summary>
    /// href and target are added after the common attributes, and their values are written as
    /// stored.
    /// </summary>
    public override void Write(StreamWriter fw, int tab)
    {
        writeTab(fw, tab);
        writeTagStartOpen(fw);
        if (m_href.Length > 0)
        {
            fw.Write(" href=");
            fw.Write(m_href);
        }
        if (m_target.Length > 0)
        {
            fw.Write(" target=");
            fw.Write(m_target);
        }
        fw.Write(">");
        fw.Write(m_text);
        writeTagEnd(fw);
        fw.WriteLine();
    }
}

/// <summary>
/// 文字列エレメント。
/// </summary>
public class ElemString : Element
{
    private string m_string = "";

    public ElemString(string str)
    {
        m_string = str;
    }

    public override string Tag()
    {
        return "";
    }

    /// <summary>
    /// Writes the string on its own indented line with no tags, for entities or ready-made
    /// fragments.
    /// </summary>
    public override void Write(StreamWriter fw, int tabcou)
    {
        writeTab(fw, tabcou);
        fw.Write(m_string);
        fw.WriteLine();
    }
}

/// <summary>
/// メタエレメント。
/// </summary>
public class ElemMeta : Element
{
    private string m_line;

    public override string Tag()
    {
        return "meta";
    }

    public ElemMeta(string line)
    {
        m_line = line;
    }

    /// <summary>
    /// Example: ElemMeta("charset=\"UTF-8\"") at level 2 writes two tabs, then &lt;meta
    /// charset="UTF-8"/&gt;.
    /// </summary>
    public override void Write(StreamWriter fw, int tab)
    {
        writeTab(fw, tab);
        writeTagStartOpen(fw);
        fw.Write(" ");
        fw.Write(m_line);
        fw.WriteLine("/>");
    }
}

/// <summary>
/// イメージエレメント。
/// </summary>
public class ElemImg : Element
{
    private string m_src;
    private string m_alt;
    private string m_size;

    /// <summary>
    /// The alt text repeats the src path; sz is raw attribute text such as width="200".
    /// </summary>
    public ElemImg(string image, string sz = "")
    {
        m_src = image;
        m_alt = image;
        m_size = sz;
    }

    public override string Tag()
    {
        return "img";
    }

    public override void Write(StreamWriter fw, int tab)
    {
        writeTab(fw, tab);
        writeTagStartOpen(fw);
        fw.Write(" src=\"");
        fw.Write(m_src);
        fw.Write("\" alt=\"");
        fw.Write(m_alt);
        fw.Write("\"");
        if (m_size.Length > 0)
        {
            fw.Write(" ");
            fw.Write(m_size);
        }
        fw.WriteLine("/>");
    }
}

/// <summary>
/// テーブルエレメント。
/// </summary>
public class ElemTable : Element
{
    public Symerix.Data.Table Table { get; private set; }

    /// <summary>
    /// エレメント名を返します。
    /// </summary>
    /// <returns>エレメント名。</returns>
    public override string Tag()
    {
        return "table";
    }

    public ElemTable()
    {
        Table = new();
    }

    public ElemTable(Symerix.Data.Table table)
    {
        this.Table = table;
    }

    public override void Write(StreamWriter fw, int tab)
    {
        // The table produces its own markup from the indent level, and none of the base-class tag
        // helpers are used.
        fw.Write(Table.Html(tab));
    }
}

/// <summary>
/// スタイルエレメント。
/// </summary>
public class ElemStyle : Element
{
    private List<string> m_styles = new();

    public override string Tag()
    {
        return "style";
    }

    /// <summary>
    /// Writes the opening style tag, each stored rule on its own line one level deeper, then the
    /// closing tag at the original level.
    /// </summary>
    public override void Write(StreamWriter fw, int tab)
    {
        writeTab(fw, tab);
        fw.WriteLine("<style type=\"text/css\">");
        for (int i = 0; i < m_styles.Count; i++)
        {
            writeTab(fw, tab + 1);
            fw.WriteLine(m_styles[i]);
        }
        writeTab(fw, tab);
        fw.WriteLine("</style>");
    }

    public void AddStyle(string style)
    {
        m_styles.Add(style);
    }
}
#region "Element - Original"

/// <summary>
/// ソースコードボックスエレメント。
/// </summary>
public class ElemCodebox : Element
{
    public List<string> mCodes = new();

    public override string Tag()
    {
        return "code";
    }

    /// <summary>
    /// Code lines are joined with newlines and no leading tabs, because pre keeps whitespace as
    /// written; the last line gets no trailing newline.
    /// </summary>
    public override void Write(StreamWriter fw, int tab)
    {
        writeTab(fw, tab);
        fw.Write("<div class=\"codebox\"><pre><code>");
        for (int i = 0; i < mCodes.Count; i++)
        {
            fw.Write(mCodes[i]);
            if (i + 1 < mCodes.Count)
            {
                fw.WriteLine();
            }
        }
        writeTab(fw, tab);
        fw.WriteLine("</code></pre></div>");
    }

    public void AddCode(string code)
    {
        mCodes.Add(code);
    }
}
#endregion

/// <summary>
/// シーケンスエレメント。
/// </summary>
public abstract class ElemParent : Element
{
    /// <summary>
    /// 内部エレメント。
    /// </summary>
    protected List<Element> m_child = new();

    /// <summary>
    /// 内部エレメントを追加。
    /// </summary>
    /// <param name="pelem">内部エレメント。</param>
    /// <returns>追加されたエレメント。</returns>
    public virtual Element AddChild(Element pelem)
    {
        // Children are stored in insertion order without checks. The argument itself is returned,
        // which is why Page's typed Add methods can cast the result back.
        m_child.Add(pelem);
        return pelem;
    }

    /// <summary>
    /// The start tag sits on its own line, the children are one level deeper, and the end tag
    /// returns to the start level.
    /// </summary>
    public override void Write(StreamWriter fw, int tabcou)
    {
        writeTab(fw, tabcou);
        writeTagStart(fw);
        fw.WriteLine();
        writeChild(fw, tabcou + 1);
        writeTab(fw, tabcou);
        writeTagEnd(fw);
        fw.WriteLine();
    }

    protected void writeChild(StreamWriter fw, int tab)
    {
        foreach (Element p in m_child)
        {
            p.Write(fw, tab);
        }
    }
}

/// <summary>
/// 文字セット.
/// </summary>
public enum Echarset
{
    EcsNone,
    EcsUtf8,
    EcsUtf16LE,
    EcsUnicode,
    EcsShiftJIS,
}

/// <summary>
/// ページクラス。
/// </summary>
public class Page : Element
{
    /// <summary>
    /// 名前。
    /// </summary>
    public string mName;

    /// <summary>
    /// ドキュメントクラスの参照。
    /// </summary>
    public Document mDoc { get; set; }

    /// <summary>
    /// 子エレメント。
    /// </summary>
    private readonly List<Element> m_child = new();

    /// <summary>
    /// 文字セット。
    /// </summary>
    private readonly Echarset m_charset;

    /// <summary>
    /// HEADエレメント。
    /// </summary>
    private readonly ElemHead m_pHead;

    /// <summary>
    /// BODYエレメント。
    /// </summary>
    private readonly ElemBody m_pBody;

    /// <summary>
    /// コンストラクタ。
    /// </summary>
    /// <param name="name">ページ名。</param>
    public Page(string name)
    {
        mName = name;
        // The charset is fixed to UTF-8 here, so the switch below always takes the UTF-8 case;
        // every other member maps to Shift_JIS.
        m_charset = Echarset.EcsUtf8;

        // The html element is the only entry in m_child; head and body hang beneath it.
        ElemHtml pemHtml = new() { m_option = "lang=\"ja\"" };
        m_child.Add(pemHtml);

        m_pHead = new();
        pemHtml.AddChild(m_pHead);
        //  HEAD要素。
        string charset;
        switch (m_charset)
        {
            case Echarset.EcsNone:
                charset = "charset=\"Shift_JIS\"";
                break;
            case Echarset.EcsUtf8:
                charset = "charset=\"UTF-8\"";
                break;
            case Echarset.EcsUtf16LE:
                charset = "charset=\"Shift_JIS\"";
                break;
            case Echarset.EcsUnicode:
                charset = "charset=\"Shift_JIS\"";
                break;
            case Echarset.EcsShiftJIS:
                charset = "charset=\"Shift_JIS\"";
                break;
            default:
                charset = "charset=\"Shift_JIS\"";
                break;
        }
        // The meta element is added first, so it precedes any title or style added to the head
        // later.
        m_pHead.AddChild(new ElemMeta(charset));

        m_pBody = new();
        pemHtml.AddChild(m_pBody);
    }

    /// <summary>
    /// "page" is never written, because Write below replaces the tag output with a doctype line.
    /// </summary>
    public override string Tag()
    {
        return "page";
    }

    /// <summary>
    /// ファイルネームを取得。
    /// </summary>
    /// <returns>ファイルネーム。</returns>
    public string FileName()
    {
        return mName + ".html";
    }

    /// <summary>
    /// エレメントをHEAD要素に追加。
    /// </summary>
    /// <param name="pelem">HEADエレメント。</param>
    /// <returns>追加されたエレメント。</returns>
    public Element AddToHead(Element pelem)
    {
        return m_pHead.AddChild(pelem);
    }

    /// <summary>
    /// エレメントをBODY要素に追加。
    /// </summary>
    /// <param name="pelem">BODYエレメント。</param>
    /// <returns>追加されたエレメント。</returns>
    public Element Add(Element pelem)
    {
        return m_pBody.AddChild(pelem);
    }

    /// <summary>
    /// DIVエレメントを追加。
    /// </summary>
    /// <returns>追加されたエレメント。</returns>
    public ElemDiv AddDiv()
    {
        // The casts in these Add methods hold because AddChild returns the very element it was
        // given.
        return (ElemDiv)m_pBody.AddChild(new ElemDiv());
    }

    /// <summary>
    /// コメントエレメントを追加。
    /// </summary>
    /// <param name="text">文字列。</param>
    /// <returns>追加されたエレメント。</returns>
    public ElemComment AddComment(string text)
    {
        return (ElemComment)m_pBody.AddChild(new ElemComment(text));
    }

    /// <summary>
    /// H見出しエレメントを追加。
    /// </summary>
    /// <param name="no">No。</param>
    /// <param name="text">文字列。</param>
    /// <returns>追加されたエレメント。</returns>
    public ElemH AddH(int no, string text)
    {
        return (ElemH)m_pBody.AddChild(new ElemH(no, text));
    }

    /// <summary>
    /// パラグラフエレメントを追加。
    /// </summary>
    /// <param name="text">文字列。</param>
    /// <returns>追加されたエレメント。</returns>
    public ElemP AddP(string text)
    {
        return (ElemP)m_pBody.AddChild(new ElemP(text));
    }

    /// <summary>
    /// ページへのアンカータグを挿入。
    /// </summary>
    /// <param name="page">ページ。</param>
    /// <param name="text">表示テキスト。</param>
    /// <returns>追加されたエレメント。</returns>
    public ElemA AddA(Page page, string text)
    {
        // The link uses the other page's bare file name, which resolves because Document saves all
        // of its pages into the same folder.
        return (ElemA)m_pBody.AddChild(new ElemA(text, page.FileName()));
    }

    /// <summary>
    /// URL へのアンカータグを挿入.
    /// </summary>
    /// <param name="url">URL。</param>
    /// <param name="text">表示テキスト。</param>
    /// <returns>追加されたエレメント。</returns>
    public ElemA AddA(string url, string text)
    {
        return (ElemA)m_pBody.AddChild(new ElemA(text, url));
    }

    /// <summary>
    /// イメージタグを追加。
    /// </summary>
    /// <param name="imgpath">イメージファイル。</param>
    /// <returns>追加されたエレメント。</returns>
    public ElemImg AddImage(string imgpath, string sz = "")
    {
        // The src becomes "." + images + file name, joined by Path.Combine, so the separator is
        // the platform's own.
        return (ElemImg)m_pBody.AddChild(new ElemImg(Path.Combine(".", IMAGE_DIR_NAME, imgpath), sz));
    }

    /// <summary>
    /// テーブルタグを追加。
    /// </summary>
    /// <param name="table">テーブル。</param>
    /// <returns>追加されたエレメント。</returns>
    public ElemTable AddTable(Symerix.Data.Table table)
    {
        return (ElemTable)m_pBody.AddChild(new ElemTable(table));
    }

    /// <summary>
    /// テーブルタグを追加。
    /// </summary>
    /// <returns>追加されたエレメント。</returns>
    public ElemTable AddTable()
    {
        return (ElemTable)m_pBody.AddChild(new ElemTable());
    }

    /// <summary>
    /// コードボックスタグを追加。
    /// </summary>
    /// <returns>追加されたエレメント。</returns>
    public ElemCodebox AddCodebox()
    {
        return (ElemCodebox)m_pBody.AddChild(new ElemCodebox());
    }

    /// <summary>
    /// コードボックスタグを追加。
    /// </summary>
    /// <returns>追加されたエレメント。</returns>
    public ElemCodebox AddCodebox(string code)
    {
        ElemCodebox codebox = AddCodebox();
        codebox.AddCode(code);
        return codebox;
    }

    /// <summary>
    /// タイトルを追加
    /// </summary>
    /// <param name="title">タイトル</param>
    /// <returns>追加されたエレメント。</returns>
    public ElemTitle AddTitle(string title)
    {
        return (ElemTitle)m_pHead.AddChild(new ElemTitle(title));
    }

    /// <summary>
    /// スタイルを追加
    /// </summary>
    /// <returns>追加されたエレメント。</returns>
    public ElemStyle AddStyle()
    {
        return (ElemStyle)m_pHead.AddChild(new ElemStyle());
    }

    /// <summary>
    /// HTML 用文字列を追加（例 "&amp;nbsp;")
    /// </summary>
    /// <returns>追加されたエレメント。</returns>
    public ElemString AddString(string str)
    {
        return (ElemString)m_pBody.AddChild(new ElemString(str));
    }

    /// <summary>
    /// 数式を追加
    /// </summary>
    /// <param name="formula">文字列。</param>
    /// <returns>追加されたエレメント。</returns>
    public ElemImg AddFormula(string formula)
    {
        // Renders the formula and asks mDoc for the next free image name, ".svg" by default. It
        // saves the canvas under that name in the images folder and adds an img that points to it.
        // mDoc is assigned by Document.AddPage, and GetNewImageFilename returns null when the
        // document is closed or all ten tried names exist.
        Symerix.Formula.Render render = new();
        render.CreateImage(formula, "");
        string s = mDoc.GetNewImageFilename();
        string file = Path.Combine(mDoc.ImageDirPath, s);
        render.Canvas.Save(file);
        return AddImage(s);
    }

    /// <summary>
    /// 改行を追加
    /// </summary>
    /// <returns>追加されたエレメント。</returns>
    public ElemP Newline()
    {
        // The "<br>" markup goes out as written, because paragraph text is not escaped.
        return AddP("<br>");
    }

    /// <summary>
    /// タイムスタンプ
    /// </summary>
    /// <returns>追加されたエレメント。</returns>
    public ElemP TimeStamp()
    {
        // Uses local time, e.g. 2024/01/05 09:03:07 in that pattern.
        return AddP(System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
    }

    /// <summary>
    /// New line を追加
    /// </summary>
    public string P
    {
        // Write-only shorthand: page.P = "x" appends a paragraph, exactly as WL does below.
        set { AddP(value); }
    }

    /// <summary>
    /// パラグラフを追加
    /// </summary>
    public string WL
    {
        set { AddP(value); }
    }

    /// <summary>
    /// Each setter appends a heading of the fixed level, e.g. page.H2 = "x" adds
    /// &lt;h2&gt;x&lt;/h2&gt;.
    /// </summary>
    public string H1 { set { AddH(1, value); } }
    public string H2 { set { AddH(2, value); } }
    public string H3 { set { AddH(3, value); } }
    public string H4 { set { AddH(4, value); } }
    public string H5 { set { AddH(5, value); } }
    public string H6 { set { AddH(6, value); } }

    /// <summary>
    /// ソースコードボックスを追加
    /// </summary>
    public string Code
    {
        // Each assignment creates a new code box holding one line.
        set { AddCodebox(value); }
    }

    /// <summary>
    /// 数式ラインを追加。
    /// </summary>
    public string FM { set { m_formlaline += value; } }

    /// <summary>
    /// 追加された数式ラインを LaTeX 表示。
    /// </summary>
    public void WriteFM()
    {
        // FM setters concatenate with no separator, e.g. "a" then "+b" gives "a+b". This renders
        // the accumulated text as one image, then empties it so the next formula starts fresh.
        if (m_formlaline.Length <= 0)
        {
            return;
        }
        AddFormula(m_formlaline);
        m_formlaline = string.Empty;
    }

    /// <summary>
    /// 数式行（LaTeX）
    /// </summary>
    public string m_formlaline = string.Empty;

    public override void Write(StreamWriter fw, int tabcou)
    {
        // The doctype comes before the single html element.
        fw.WriteLine("<!DOCTYPE html>");
        foreach (Element p in m_child)
        {
            p.Write(fw, tabcou);
        }
    }

    /// <summary>
    /// html ファイル出力。
    /// </summary>
    /// <param name="dir">出力ファイルのあるフォルダ。</param>
    /// <returns>true 成功。</returns>
    public bool Save(string dir)
    {
        // Fails on an empty name or a missing folder. The StreamWriter overwrites any existing
        // file and writes UTF-8, matching the meta charset, and any write exception becomes false.
        if (mName.Length == 0)
        {
            return false;
        }
        if (!Directory.Exists(dir))
        {
            return false;
        }
        string path = Path.Combine(dir, FileName());
        try
        {
            using (var writer = new StreamWriter(path))
            {
                Write(writer, 0);
            }
        }
        catch (System.Exception)
        {
            return false;
        }
        return true;
    }
}
