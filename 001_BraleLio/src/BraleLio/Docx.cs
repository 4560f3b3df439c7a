/*
 * Writes a Word .docx through the Open XML SDK by recreating the target file, opening it and
 * appending body content in call order. Text, tabs, images and formula images collect in a
 * paragraph builder. Word and the image methods close only a run, while Line, Heading, NewPage and
 * Save flush the builder into a body paragraph. The section properties that must end the body are
 * lifted out on Open, held in m_nowSectionProperties, swapped by NewSection and put back last on
 * each Save. Formulas are rendered to numbered SVG files in a private temp folder and embedded as
 * images, and Dispose saves and closes the package before releasing that folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Symerix;
using Dir = Symerix.Dir;

namespace BraleLio
{
  /// <summary>c# Open XMlでWordを出力するためのラッパ</summary>
  public class Docx:IDisposable
  {
    #region コンストラクタ、デストラクタ
    /// <summary>フォルダパスからのコンストラクタ</summary>
    /// <param name="filepath">ファイルパス</param>
    public Docx(string filepath,SectionProperties secp)
    {
      //-----
      //0階層上にResourceフォルダを仮定して設定
      m_resDir = System.IO.Path.Combine(Dir.Exe(),"Resource");

      //一時データフォルダ
      //-----
      string exedir=Dir.Exe();
      // Formula images need a fresh folder beside the executable; an empty path from UniqueDirPath
      // counts as failure and aborts construction before the target file is deleted.
      string tmp=Dir.UniqueDirPath(exedir);
      if(tmp.Length<=0)
      { throw new Exception("BraleLio.Dox:Tempフォルダ作成不可"); }
      m_tmpdir=new Symerix.App.TmpDir(exedir,tmp);
      m_tmpdir.CreateDir();
      //-----

      //セクションの作成
      if(System.IO.File.Exists(filepath))
      { System.IO.File.Delete(filepath); }
      // An existing file at filepath is deleted first, so the document starts from the package
      // Tools.Create writes with secp as its section layout.
      Tools.Create(filepath,secp);

      //----
      Open(filepath);
      //----

      //最低限のスタイル、フッタ作成
      RegistFooterPreset();
      // Both presets write parts into the open package, so they must follow Open; the style preset
      // also registers and selects the default paragraph style.
      RegistStylePreset();

    }
    #region Dispose
    //Idisposableインターフェースによる実装
    /// <summary>Disposableインターフェースによるオブジェクトの解放</summary>
    protected virtual void Dispose(bool disposing)
    {
      // The flag turns a repeated Dispose into a no-op; closing comes first so the package is
      // saved and disposed before the temp folder is released.
      if(!m_disposed)
      {
        //Fileのクローズ
        //=====
        Close();
        //=====

        m_tmpdir.Dispose();

        m_disposed=true;
      }
    }
    private bool m_disposed=false;
    #endregion //Dispose

    /// <summary>Dispose()呼出用関数</summary>
    public void Dispose()
    { Dispose(true); GC.SuppressFinalize(this); }
    /// <summary>デストラクタ</summary>
    ~Docx()
    { Dispose(false); }

    #endregion

    //=====
    //ネイティブAPI

    #region ファイルの操作
    private DocumentFormat.OpenXml.Packaging.WordprocessingDocument m_doc=null;

    /// <summary>
    /// Layout of the section now being written; it is kept out of the body while the document is
    /// open and re-appended at the body's end by Save.
    /// </summary>
    protected DocumentFormat.OpenXml.Wordprocessing.SectionProperties m_nowSectionProperties=null;

    /// <summary>
    /// Folder for the rendered formula SVG files; PathTmp and autoFormulaFilePath build paths
    /// inside it.
    /// </summary>
    private Symerix.App.TmpDir m_tmpdir;

    public void Save()
    {
      if(m_doc==null)
      { throw new Exception("DocxCore.Save:ファイルがオープンされていない"); }

      // The pending paragraph is flushed first so it lands before the section properties appended
      // below.
      FlashParagraph();

      // WordProcessingML 文書には、必ず文書の最後に 1 つの sectionProperties 要素が必ず存在するので、
      // 存在判定を行ってから、最終セクション情報で置き換え
      var secs=m_doc.MainDocumentPart.Document.Body.GetFirstChild<SectionProperties>();
      // An earlier Save has left section properties in the body; removing that copy keeps repeated
      // saves from stacking them and keeps the current ones last.
      if(secs!=null)
      {
        m_doc.MainDocumentPart.Document.Body.RemoveChild(secs);
        m_doc.MainDocumentPart.Document.Body.AppendChild(m_nowSectionProperties);
      }
      else
      {
        m_doc.MainDocumentPart.Document.Body.AppendChild(m_nowSectionProperties);
      }

      m_doc.Save();
    }
    public string PathRes(string filename)
    {
      // The constructor sets m_resDir to a Resource folder under the executable, and the returned
      // path is built whether or not the file exists.
      if(m_resDir.Length<=0)
      { throw new Exception("Mi.Docx.PathRes : リソースディレクトリが設定されていません。"); }
      return System.IO.Path.Combine(m_resDir,filename);
    }
    public string PathTmp(string filename)
    { return System.IO.Path.Combine(m_tmpdir.Path,filename); }
    #endregion ファイルの操作

    public int IndentLevel{get; private set;}

    public ItemNumber Number=new ItemNumber(10);

    #region コンテンツの作成
    /// <summary>
    /// Builder for the paragraph being written; text, tabs, breaks and images accumulate here until
    /// a flush appends a finished Paragraph to the body.
    /// </summary>
    private FactoryParagraph m_paragraph=new FactoryParagraph();
    /// <summary>
    /// Settings that carry over: every flush passes this object to CreateNext, and the image, table
    /// and tab stop offsets read IndentLeft from here.
    /// </summary>
    private FactoryParagraphProperties m_paragraphCont{get; set;}=new FactoryParagraphProperties();

    //---リソースのpath

    private string m_resDir{get; set;}=string.Empty;

    /// <summary>数式画像の作成</summary>
    /// <returns>画像ファイルパス</returns>
    private const int AUTOIMAGE_MAX=500;
    private const string AUTOIMAGE_PREFIX="img";
    /// <summary>
    /// Returns the first of img0 … img499 with the given extension that is not yet in the temp
    /// folder; with img0.svg and img1.svg present it returns img2.svg. The caller must save the
    /// file before asking again, or the same path comes back.
    /// </summary>
    private string autoFormulaFilePath(string exp="svg")
    {
      for(int cnt=0;cnt<AUTOIMAGE_MAX;cnt++)
      {
        string path=System.IO.Path.Combine(m_tmpdir.Path,AUTOIMAGE_PREFIX+cnt.ToString()+"."+exp);
        if(!System.IO.File.Exists(path))
        { return path; }
      }
      throw new Exception("BraleLio.Docx.AutoImageFilePath : イメージ数が多すぎます。");
    }

    /// <summary>
    /// Write-only shorthands that forward the assigned string to Heading, Line and Word.
    /// </summary>
    public string HD{set{Heading(value); } }
    public string LN{set{Line(value); } }
    public string WD{set{Word(value); } }

    public string m_formlaline=string.Empty;
    /// <summary>
    /// Each assignment appends, so FM="x^2" then FM="+1" leaves "x^2+1" until WriteFM renders and
    /// clears it.
    /// </summary>
    public string FM{set{m_formlaline+=value; } }

    /// <summary>
    /// Amount each Indent or UnIndent call adds to or removes from the carried left indent.
    /// </summary>
    public float IndentDelta{get; set;}=300f;//半角4文字分インデント

    #region コンテンツの作成（緊急の場合にしか使わない仕様）
    /// <summary>数式の挿入</summary>
    /// <param name="left">数式画像の左端</param>
    public void WriteFM(long left)
    {
      // The buffer is cleared only after FormulaLn returns, so a failed render leaves the
      // collected text in place.
      FormulaLn(m_formlaline,left);
      m_formlaline=string.Empty;
    }
    #endregion

    #region コンテンツの作成（固定座標配置を基本タグに含める仕様）
    /// <summary>
    /// Multiplier from the renderer's size to the image extent in EMU; a rendered width of 10
    /// becomes 85000.
    /// </summary>
    private const float FORMURATOIMAGE_RATIO=8500f;
    /// <summary>数式の挿入</summary>
    /// <param name="formula">TeX表現</param>
    /// <param name="left">数式画像の左端</param>
    /// <param name="top">数式画像の上端</param>
    public void Formula(string formula,long left,long top)
    {
      // A new renderer is created per call; a null size throws before any image file is saved.
      Symerix.Formula.Render render=new Symerix.Formula.Render();
      Symerix.Size2D size=render.CreateImage(formula,"");

      if(size==null)
      { throw new Exception("BraleLio.Docx.WriteFormula : 描画サイズが求まりません"); }

      //イメージファイルの作成
      string formulafile=autoFormulaFilePath("svg");
      // Saving here claims the file name, so the next autoFormulaFilePath call picks the following
      // number.
      render.Canvas.Save(formulafile);

      Image(formulafile,left,top,(long)(size.Width*FORMURATOIMAGE_RATIO),(long)(size.Height*FORMURATOIMAGE_RATIO));
    }
    /// <summary>1行分の数式の挿入</summary>
    /// <param name="formula">TeX表現</param>
    /// <param name="left">数式画像の左端</param>
    public void FormulaLn(string formula,long left)
    {
      Symerix.Formula.Render render=new Symerix.Formula.Render();
      Symerix.Size2D size=render.CreateImage(formula,"");

      if(size==null)
      { throw new Exception("BraleLio.Docx.WriteFormulaLine : 描画サイズが求まりません"); }

      //イメージファイルの作成
      string formulafile=autoFormulaFilePath("svg");
      render.Canvas.Save(formulafile);

      // Same as Formula, but the image goes through ImageLn and follows the text flow instead of
      // taking page coordinates.
      ImageLn(formulafile,left,(long)(size.Width*FORMURATOIMAGE_RATIO),(long)(size.Height*FORMURATOIMAGE_RATIO));
    }

    /// <summary>語句を挿入</summary>
    /// <param name="txt">語句</param>
    public void Word(string txt)
    {
      // Only the current run is closed, so following calls keep adding to the same paragraph.
      m_paragraph.AddText(txt);
      FlashRun();
    }
    /// <summary>タブを挿入</summary>
    /// <param name="num">タブの数</param>
    public void Tab(int num=1)
    { for(int cnt=0;cnt<num;cnt++) { m_paragraph.AddTabChar(); } }

    /// <summary>行を挿入</summary>
    public void Line(string txt)
    {
      m_paragraph.AddText(txt);
      // Ends the paragraph holding this text together with everything added since the last flush.
      FlashParagraph();
    }
    /// <summary>改行を挿入</summary>
    /// <param name="num">改行数</param>
    public void NewLine(int num=1)
    { for(int cnt=0;cnt<num;cnt++) { NewParagraph(); } }

    /// <summary>見出し（アウトラインレベルを段落単位で指定する）</summary>
    /// <param name="title">見出し</param>
    /// <param name="lvl">配置レベル（0=章,1=節,2=項......）マイナスならインデントレベルを参照する</param>
    public void Heading(string title,int lvl=-1)
    {
      // The first flush keeps earlier text out of the heading paragraph, and the last one keeps
      // later text out of it.
      FlashParagraph();//見出しより前を出力

      int tmp=lvl;
      // lvl -1 at IndentLevel 2 gives outline level 2; lvl 12 is capped to 9.
      if(tmp<0) { tmp=IndentLevel; }
      if(tmp>8) { tmp=9; }//本文レベル
      m_paragraph.Properties.OutlineLevel=tmp;

      m_paragraph.AddText(title);

      FlashParagraph();//見出しを出力
    }
    /// <summary>改ページ挿入</summary>
    public void NewPage()
    {
      // The break sits in the current paragraph, which is then flushed, so the following content
      // starts in a new paragraph after the break.
      m_paragraph.AddBreak(BreakValues.Page);
      FlashParagraph();
    }
    /// <summary>画像の挿入</summary>
    /// <param name="filename">ファイル名</param>
    /// <param name="left">左端位置（EMU単位）</param>
    /// <param name="top">上端位置（EMU単位）</param>
    /// <param name="width">幅（EMU単位）</param>
    /// <param name="height">高さ（EMU単位）</param>
    public void Image(string filename,long left,long top,long width,long height)
    {
      // Every call adds a new image part, even for a file registered before.
      string rid=RegistImage(filename);
      // The carried left indent is converted with Emu.indent and added to left; IndentLeft 300
      // shifts the image by 300*635 = 190500 EMU.
      long left_off=Emu.indent(m_paragraphCont.IndentLeft);

      FactoryDrawing fdrawing=new FactoryDrawing()
      {
        RelationShipId=rid,
        Width=width,Height=height,
        OffsetH=DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalRelativePositionValues.Page,Left=left+left_off,//係るオブジェクトが配置されている段落を除いた用紙の左端を基準に配置
        OffsetV=DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalRelativePositionValues.Page,Top=top,//配置ページの上端を基準に配置
        Filename=filename,
      };

      // The drawing joins the current paragraph and reaches the body only when that paragraph is
      // flushed.
      m_paragraph.AddImage(fdrawing.Create());
      FlashRun();
    }
    /// <summary>１行分の画像の挿入</summary>
    /// <param name="filename">ファイル名</param>
    /// <param name="left">左端位置（EMU単位）</param>
    /// <param name="width">幅（EMU単位）</param>
    /// <param name="height">高さ（EMU単位）</param>
    public void ImageLn(string filename,long left,long width,long height)
    {
      string rid=RegistImage(filename);
      // Same indent offset as in Image, but left is measured from the column and the vertical
      // position from the anchoring paragraph.
      long left_off=Emu.indent(m_paragraphCont.IndentLeft);

      FactoryDrawing fdrawing=new FactoryDrawing()
      {
        RelationShipId=rid,
        Width=width,Height=height,
        OffsetH=DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalRelativePositionValues.Column,Left=left+left_off,//段の左端を基準に配置
        OffsetV=DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalRelativePositionValues.Paragraph,//配置段落を基準に配置
        Filename=filename,
      };

      m_paragraph.AddImage(fdrawing.Create());
      FlashRun();
    }

    /// <summary>セクションを改める</summary>
    /// <param name="secp">セクションプロパティ</param>
    public void NewSection(SectionProperties secp)
    {
      //現在の状態で段落を作って追加
      if(m_nowSectionProperties!=null)
      {
        // A section ends with a paragraph carrying its properties, so the pending builder content
        // is closed into a paragraph holding the outgoing section's properties before secp takes
        // over.
        Paragraph parag=m_paragraph.Build(m_nowSectionProperties);
        m_doc.MainDocumentPart.Document.Body.AppendChild(parag);
      }

      //----
      m_nowSectionProperties=secp;
    }
    public void NewSection(SectionProperties secp,string footerKey)
    {
      string footerRId;
      // An unknown key or a null id returns without error and leaves the current section
      // unchanged.
      if(!FooterIdTable.TryGetValue(footerKey,out footerRId)||footerRId==null) { return; }
      NewSection(secp);

      var nowsecp=m_nowSectionProperties;
      // secp itself is modified; PageNumberType is prepended after the footer reference, so it
      // ends up before it.
      nowsecp.PrependChild(new FooterReference(){ Id=footerRId});
      m_nowSectionProperties.PrependChild(new PageNumberType(){ Start=1});
    }
    #endregion

    #region コンテンツの作成（発展・複雑な構造を作成する関数）
    /// <summary>表組の挿入</summary>
    /// <param name="ftable">表データ</param>
    public void Table(FactoryTable ftable,int left=0)
    {
      //現在段落の左インデントを表の左基線に適用する
      int parag_left_off=0;
      // Only a positive carried indent is added: left 100 with IndentLeft 300 gives an indentation
      // of 400, while a negative indent adds 0.
      int pleft=(int)m_paragraphCont.IndentLeft;
      if(pleft>0) { parag_left_off=pleft; }
      ftable.Properties.Indentation=left+parag_left_off;

      // The table goes straight into the body, so text still held in the paragraph builder is
      // appended after it when next flushed.
      m_doc.MainDocumentPart.Document.Body.Append(ftable.Create());
    }
    #endregion コンテンツの作成

    #region 段落情報の作成（静的な改段を作成する関数）
    //この関数で制御された設定は次の段落以降に反映される
    //改段をまたぐ散発的な変化
    public string Style{set{if(!IsExistStyleId(value)) { throw new Exception("StyleId未登録:"+value); } m_paragraph.Properties.StyleId=value; } }
    /// <summary>
    /// These setters change only the paragraph being built; the ParCont setters below also store
    /// the value in m_paragraphCont, which every flush hands to CreateNext.
    /// </summary>
    public float IndentLeft{set{m_paragraph.Properties.IndentLeft=value; } }
    public float IndentRight{set{m_paragraph.Properties.IndentRight=value; } }
    public float IndentFirstLine{set{m_paragraph.Properties.IndentFirstLine=value; } }
    public JustificationValues Justifi{set{m_paragraph.Properties.Justifi=value; } }
    public BdSpacingBetweenLines Spacing{set{m_paragraph.Properties.Spacing=value; } }
    public void TabStop(params int[] xlist)
    {
      // Stops are shifted by a positive carried indent: 100 and 500 with IndentLeft 300 become 400
      // and 800, and the offset is written into the caller's array or list itself.
      m_paragraph.Properties.Tabs.Clear();
      int pleft=(int)m_paragraphCont.IndentLeft;
      if(pleft>0)
      {
        for(int cnt=0;cnt<xlist.Length;cnt++)
        {
          xlist[cnt]+=pleft;
        }
      }

      m_paragraph.Properties.Tabs.AddTabStop(xlist);
    }
    public void TabStop(List<int> xlist)
    {
      m_paragraph.Properties.Tabs.Clear();
      int pleft=(int)m_paragraphCont.IndentLeft;
      if(pleft>0)
      {
        for(int cnt=0;cnt<xlist.Count;cnt++)
        {
          xlist[cnt]+=pleft;
        }
      }

      m_paragraph.Properties.Tabs.AddTabStop(xlist);
    }

    /// <summary>
    /// Run-level settings go to the builder's run properties instead of its paragraph properties.
    /// </summary>
    public string FontName{set{m_paragraph.RunProperties.FontName=value; } }
    public float FontSize{set{m_paragraph.RunProperties.FontSize=value; } }
    public string FontColor{set{m_paragraph.RunProperties.FontColor=value; } }
    public HighlightColorValues Highlight{set{m_paragraph.RunProperties.Highlight=value; } }
    public bool Bold{set{m_paragraph.RunProperties.Bold=value; } }
    public bool Italic{set{m_paragraph.RunProperties.Italic=value; } }
    public UnderlineValues Underline{set{m_paragraph.RunProperties.Underline=value; } }
    public bool Strike{set{m_paragraph.RunProperties.Strike=value; } }
    public VerticalPositionValues VerticalPosition{set{m_paragraph.RunProperties.VerticalPosition=value; } }
    #endregion

    #region 段落情報の作成（動的な改段を作成する関数）
    //この関数で制御された設定は次の段落以降に反映される
    //改段をまたがない散発的な変化
    public void ParContClear()
    {
      // Both the carried settings and the current paragraph's properties are cleared; IndentLevel
      // keeps its value.
      m_paragraphCont.Clear();
      m_paragraph.Properties.Clear();
    }
    /// <summary>
    /// An id that is not a registered paragraph style throws before either copy changes.
    /// </summary>
    public string ParContStyleId{set{if(!IsExistStyleId(value)) { throw new Exception("StyleId未登録:"+value); } m_paragraph.Properties.StyleId=value; m_paragraphCont.StyleId=value; } }

    public float ParContIndentLeft{set{m_paragraph.Properties.IndentLeft=value; m_paragraphCont.IndentLeft=value; } }
    public float ParContIndentRight{set{m_paragraph.Properties.IndentRight=value; m_paragraphCont.IndentRight=value; } }
    public float ParContIndentFirstLine{set{m_paragraph.Properties.IndentFirstLine=value; m_paragraphCont.IndentFirstLine=value; } }
    public JustificationValues ParContJustifi{set{m_paragraph.Properties.Justifi=value; m_paragraphCont.Justifi=value; } }
    public BdSpacingBetweenLines ParContSpacing{set{m_paragraph.Properties.Spacing=value; m_paragraphCont.Spacing=value; } }

    public void ParContTabStop(params int[] xlist)
    {
      m_paragraphCont.Tabs.Clear();
      int pleft=(int)m_paragraphCont.IndentLeft;
      if(pleft>0)
      {
        for(int cnt=0;cnt<xlist.Length;cnt++)
        {
          xlist[cnt]+=pleft;
        }
      }

      m_paragraphCont.Tabs.AddTabStop(xlist);

      // The current paragraph gets a clone instead of the same Tabs instance, which stays with
      // m_paragraphCont.
      m_paragraph.Properties.Tabs=(FactoryTabs)m_paragraphCont.Tabs.Clone();
    }
    public void ParContTabStopClear()
    {
      m_paragraphCont.Tabs.Clear();
      m_paragraph.Properties.Tabs=(FactoryTabs)m_paragraphCont.Tabs.Clone();
    }

    //インデント
    public void Indent()
    {
      //現状の関数では登録してない他の設定が消えるなどのバグが発生しやすいため、登録プロパティから監視して上書きする構造にする
      float tmp=m_paragraphCont.IndentLeft;
      // Starts from the carried indent and writes back through ParContIndentLeft so both copies
      // agree; 300 with IndentDelta 300 becomes 600.
      tmp+=IndentDelta;
      ParContIndentLeft=tmp;

      //経過監視
      int lvl=IndentLevel+1;
      // IndentLevel is also the default outline level for Heading.
      IndentLevel=lvl;
    }
    public void UnIndent()
    {
      float tmp=m_paragraphCont.IndentLeft;
      // From IndentLeft 100 the result -200 is clamped to 0 below.
      tmp-=IndentDelta;

      //インデント解除の禁止（バグ防止）
      if(tmp<0) { tmp=0; }

      ParContIndentLeft=tmp;

      //経過監視
      int lvl=IndentLevel-1;
      IndentLevel=lvl;
      if(IndentLevel<0) { IndentLevel=0; }//0階層未満は登録禁止（見出しで#を使う時にバグるため）
    }
    public void IndentClear()
    {
      // Only the carried value is reset; the current paragraph's indent and IndentLevel keep
      // theirs.
      m_paragraphCont.IndentLeft=0;
    }
    #endregion

    #region 段落情報の作成（複雑な動的な改段を作成する関数）
    public void VariableRegist(Symerix.Variable dic) { m_paragraph.Variables=dic; }

    public void VariableLoad(string filepath) { m_paragraph.Variables.Load(filepath); }

    public string VariableString(string key)
    {
      // Checking the key first makes an unknown name throw an exception that includes it.
      if(!m_paragraph.Variables.ContainsKey(key)) { throw new Exception("DocxCore.VariableString:変数名が登録されていない("+key+")"); }
      return m_paragraph.Variables[key];
    }
    public int VariableInt(string key) { return m_paragraph.Variables.ToInt(key); }
    public float VariableFloat(string key) { return m_paragraph.Variables.ToFloat(key); }
    #endregion
    #endregion

    #region 基本段落スタイルの固有登録
    protected virtual void RegistStylePreset()
    {
      FactoryStyle style=new FactoryStyle()
      {
        FontName="游明朝",FontSize=11f,
        Spacing=new BdSpacingBetweenLines()
        {
          LineHeight=0.1f,LineRule=LineSpacingRuleValues.AtLeast,BeforeLines=0.1f,AfterPoint=0.1f
        }
      };
      // The style has to be registered before ParContStyleId is set, because that setter rejects
      // ids IsExistStyleId cannot find.
      RegistStyle("本文",style.Create());
      ParContStyleId="本文";
    }
    #endregion

    #region 基本フッタの固有登録
    //--- footer_containarのキャッシュ
    private Dictionary<string,string> FooterIdTable=new Dictionary<string, string>();

    //--- footer_containarの固有登録
    protected virtual void RegistFooterPreset()
    {
      //"エラー回避のため、実体がない空のフッタを作っておく
      RegistFooter("Clear",new Paragraph());
      //"左ページ番号"
      RegistFooter("LeftPageNo",new Paragraph(
      new ParagraphProperties(new ParagraphStyleId(){ Val="LeftPageNo"}
      ,new Justification(){Val=DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left}
      ),new Run(new SimpleField() { Instruction="PAGE" } ) ));
      //"中央ページ番号"
      RegistFooter("CenterPageNo",new Paragraph(
      new ParagraphProperties(new ParagraphStyleId(){ Val="FooterC"}
      ,new Justification(){Val=DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center}
      ),new Run(new SimpleField() { Instruction="PAGE" } ) ));
      //"右ページ番号";
      RegistFooter("RightPageNo",new Paragraph(
      new ParagraphProperties(new ParagraphStyleId(){ Val="FooterR"}
      ,new Justification(){Val=DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right}
      ),new Run(new SimpleField() { Instruction="PAGE" } ) ));
    }
    public void RegistFooter(string footerId,Paragraph parag)
    {
      DocumentFormat.OpenXml.Packaging.FooterPart docfooter=m_doc.MainDocumentPart.AddNewPart<DocumentFormat.OpenXml.Packaging.FooterPart>();
      docfooter.Footer=new Footer(parag);
      string rid=m_doc.MainDocumentPart.GetIdOfPart(docfooter);
      // Dictionary.Add throws for a key already registered; NewSection's footer overload looks ids
      // up in this table.
      FooterIdTable.Add(footerId,rid);
    }
    #endregion

    #region リソースの登録
    public string RegistImage(string filepath)
    {
      // The type is chosen from the file, and the file's data is copied into the part at once.
      PartTypeInfo imagetype=FactoryDrawing.IdentifyImageType(filepath);  // jpg/jpeg/png
      var imagepart=m_doc.MainDocumentPart.AddImagePart(imagetype);
      using(System.IO.FileStream fileStream=new System.IO.FileStream(filepath,System.IO.FileMode.Open))
      { imagepart.FeedData(fileStream); }
      // The returned relationship id is what a drawing uses to point at this image.
      return m_doc.MainDocumentPart.GetIdOfPart(imagepart);
    }

    public void RegistStyle(string styleid,Style style)
    {
      // The id is also the display name; an id already registered is not checked, so a second call
      // appends another style with it.
      style.StyleId=styleid;
      style.StyleName.Val=styleid;
      var sdpart=m_doc.MainDocumentPart.StyleDefinitionsPart;
      // A document without a style part gets one holding an empty Styles element before the first
      // style is appended.
      if(sdpart==null)
      {
        sdpart=m_doc.MainDocumentPart.AddNewPart<DocumentFormat.OpenXml.Packaging.StyleDefinitionsPart>();
        Styles style2=new Styles();
        style2.Save(sdpart);
      }
      sdpart.Styles.Append(style);
    }
    public bool IsExistStyleId(string styleid)
    {
      if(m_doc==null) { return false; }
      StyleDefinitionsPart sdpart=m_doc.MainDocumentPart.StyleDefinitionsPart;
      if(sdpart==null) { return false; }
      if(sdpart.Styles.Elements<Style>().Count()<=0) { return false; }
      // Only paragraph-type styles count, so a style of another type with this id returns false.
      var style=sdpart.Styles.Elements<Style>().Where(st=>(string)st.StyleId==styleid&&st.Type==StyleValues.Paragraph).FirstOrDefault();
      if(style==null) { return false; }
      return true;
    }
    #endregion

    //=====
    //アプリ内で日常的に使う関数

    private void Open(string filepath)
    {
      // Called only from the constructor; the checks stop a second open and report a missing file
      // by its path.
      if(m_doc!=null)
      { throw new Exception("DocxCore.Open:既にファイルがオープンしている"); }

      if(!System.IO.File.Exists(filepath)) { throw new System.IO.DirectoryNotFoundException(filepath); }
      m_doc=WordprocessingDocument.Open(filepath,true);

      // The body's section properties are copied into a builder and removed so appended content
      // does not land behind them; Save puts them back at the end.
      var begin=m_doc.MainDocumentPart.Document.Body.GetFirstChild<SectionProperties>();
      if(begin!=null)
      {
        // WordProcessingML 文書には、必ず文書の最後に 1 つの sectionProperties 要素が必ず存在するので、
        // 存在判定を行ってから、今開いてるセクションの情報として copy（ファイルの最初から新規でというケースは想定しない）
        BdSectionProperties sbuilder=new BdSectionProperties();
        sbuilder.Import(begin);

        // document.xml の body から一旦 sectionProperties を削除
        m_doc.MainDocumentPart.Document.Body.RemoveChild(begin);

        m_nowSectionProperties=sbuilder.Build();
      }
      else
      {
        // A body without section properties gets a default-built set.
        BdSectionProperties sbuilder=new BdSectionProperties();
        m_nowSectionProperties=sbuilder.Build();
      }
    }

    private void Close()
    {
      // Returning when nothing is open lets Close run more than once.
      if(m_doc==null) { return; }

      // Closing saves first, so disposing writes the pending paragraph and section properties to
      // the file.
      Save();

      m_doc.Dispose();
      m_doc=null;

      m_nowSectionProperties=null;
    }

    private void FlashRun()
    {
      //登録情報をまとめる
      m_paragraph.FlashRun();
    }
    private void FlashParagraph()
    {
      // No append happens when the builder reports no change, so two flushes in a row add no empty
      // paragraph.
      if(!m_paragraph.IsChanged) { return; }

      var parag=m_paragraph.CreateNext(m_paragraphCont);
      m_doc.MainDocumentPart.Document.Body.AppendChild(parag);
    }
    protected void NewParagraph()
    {
      Paragraph parag=m_paragraph.CreateNext(m_paragraphCont);
      // A null from CreateNext becomes an empty paragraph, so each NewLine call still yields one
      // blank line.
      if(parag==null) { parag=new Paragraph(); }//改行だけの登録（真っ白な改行登録）
      m_doc.MainDocumentPart.Document.Body.AppendChild(parag);
    }

    //---
  }
}
