/*
 * Creates a Word document file whose body holds only a deep copy of the given section properties.
 * The package is written out when the using block disposes it.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BraleLio
{
  /// <summary>docxファイルの作成</summary>
  public static class Tools
  {
    /// <summary>セクションプロパティだけを持つ空の文書ファイルを作成</summary>
    /// <param name="filepath">ファイルパス</param>
    /// <param name="secp">最初のセクションプロパティ</param>
    public static void Create(string filepath,SectionProperties secp)
    {
      using(WordprocessingDocument doc=WordprocessingDocument.Create(filepath,WordprocessingDocumentType.Document))
      {
        MainDocumentPart main=doc.AddMainDocumentPart();
        // CloneNode(true) is needed because an OpenXml element that already has a parent cannot be
        // added to another tree; the caller's secp stays unchanged.
        main.Document=new Document(new Body((SectionProperties)secp.CloneNode(true)));
      }
    }
  }
}
