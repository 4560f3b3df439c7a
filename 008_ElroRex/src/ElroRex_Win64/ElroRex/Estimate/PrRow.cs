/*
 * Represents one row of an estimate price list: its kind, names, unit, numeric values and StoneId,
 * with a fixed label in ItemName for the summary kinds. Clear gives every string an empty value
 * and every number its PmEstimate initial value, and both constructors start from it. Write and
 * WriteWithItemCond copy unit, unit price and daily output from a UnitPriceList by walking class,
 * type and item. Save and Load keep a fixed field order that PriceList repeats for each row.
 */
using System;
using System.IO;


using Symerix.Text;
using Symerix.Data;


namespace ElroRex.Estimate
{
   /********************************************************/
   /* 概算の価格明細行に係わるクラス                           */
   /********************************************************/
   public class PrRow:ICloneable
   {
      public EprRowKind  Kind { get; set; }  // 行区分

      public string   ClassName { get; set; }  // 工種名
      public string   TypeName { get; set; }   // 種別名
      public string   ItemName { get; set; }   // 規格名
      public string   Unit { get; set; }       // 単位
      public double     Number { get; set; }      // 数量
      public double     UnitPrice { get; set; }   // 単価
      public double     Price { get; set; }       // 金額
      public double     Parday { get; set; }      // 暦日換算施工量/日
      public double     Days { get; set; }        // 標準労働日数
      public double     Days2 { get; set; }       // 暦日換算労働日数
      public string   Comment { get; set; }    // ユーザー備考情報
      public int      StoneId { get; set; }     // 石積工データベースのシーケンス番号

      /****************************************************/
      /* コンストラクタ                                     */
      /*   rowKind  行区分　　EprRowKind.Itemなど        */
      /****************************************************/
      public PrRow(EprRowKind kind=EprRowKind.Item)
      {
         // Clear runs first so no string is null, then the kind-specific label goes into ItemName;
         // an Item row keeps all fields empty.
         this.Clear();
         this.Kind=kind;
         switch(this.Kind)
         {
            case EprRowKind.Item: break;
            case EprRowKind.Subtotal: this.ItemName="小計"; break;
            case EprRowKind.Total: this.ItemName="合計"; break;
            case EprRowKind.UnitPrice: this.ItemName="単位当り金額"; break;
         }
      }

      /****************************************************/
      /* コンストラクタ                                     */
      /****************************************************/
      public PrRow(string clsName,string typName,string itmName)
      {
         // Builds an Item row with the three names set and everything else taken from Clear.
         this.Clear();
         this.Kind=EprRowKind.Item;
         this.ClassName=clsName;
         this.TypeName=typName;
         this.ItemName=itmName;
      }

      /****************************************************/
      /* 複製を生成するメソッド                            */
      /****************************************************/
      public object Clone()
      {
         // Strings are copied with string.Copy and numbers by value, so the clone shares no string
         // instance with this row. The Item kind passed to the constructor is then overwritten by
         // the initializer, and every field, StoneId included, comes from this row.
         return  new PrRow(EprRowKind.Item)
         {
            Kind=this.Kind,
            ClassName = string.Copy(this.ClassName),
            TypeName = string.Copy(this.TypeName),
            ItemName = string.Copy(this.ItemName),
            Unit = string.Copy(this.Unit),
            Number=this.Number,
            UnitPrice=this.UnitPrice,
            Price=this.Price,
            Parday=this.Parday,
            Days=this.Days,
            Days2 = this.Days2,
            Comment = string.Copy(this.Comment),
            StoneId=StoneId,
         };
      }

      /****************************************************/
      /* ハッシュ値を求めるメソッド                             */
      /****************************************************/
      public override int GetHashCode()
      {
         // Folds each field in a fixed order into the running value with value-tuple hashes,
         // starting from a fixed seed.
         int hc=-272294585;
         hc=(hc,Kind).GetHashCode();
         hc=(hc,ClassName).GetHashCode();
         hc=(hc,TypeName).GetHashCode();
         hc=(hc,ItemName).GetHashCode();
         hc=(hc,Unit).GetHashCode();
         hc=(hc,Number).GetHashCode();
         hc=(hc,UnitPrice).GetHashCode();
         hc=(hc,Price).GetHashCode();
         hc=(hc,Parday).GetHashCode();
         hc=(hc,Days).GetHashCode();
         hc=(hc,Days2).GetHashCode();
         return (hc,Comment).GetHashCode();
      }

      /****************************************************/
      /* 文字列を返すメソッド                              */
      /****************************************************/
      public override string ToString()
      {
         string  str=string.Empty;
         switch(this.Kind)
         {
            // Summary rows return their label alone; only Item rows go on to list their fields,
            // comma-separated.
            case EprRowKind.Item: str+="明細行" ;break;
            case EprRowKind.Subtotal:return "小計行" ;
            case EprRowKind.Total:return "合計行"  ;
            case EprRowKind.UnitPrice:return "単位当たり金額行" ;
         }
         str+=",";str+=this.ClassName;
         str+=",";str+=this.TypeName;
         str+=",";str+=this.ItemName;
         str+=",";str+=this.Unit;
         // Numbers go through the PmEstimate formatters; Days2 uses ToText0 while the others use
         // ToText.
         str+=",";str+=PmEstimate.Number.ToText(this.Number);
         str+=",";str+=PmEstimate.UnitPrice.ToText(this.UnitPrice);
         str+=",";str+=PmEstimate.Price.ToText(this.Price);
         str+=",";str+=PmEstimate.Parday.ToText(this.Parday);
         str+=",";str+=PmEstimate.Days.ToText(this.Days);
         str+=",";str+=PmEstimate.Days2.ToText0(this.Days2);
         str+=",";str+=this.Comment;
         return  str;
      }

      /****************************************************/
      /* 値をクリアするメソッド                             */
      /****************************************************/
      public void Clear()
      {
         // Kind is reset to Item, so Clear also drops a summary kind; the constructors set Kind
         // again afterwards.
         this.Kind=EprRowKind.Item;
         this.ClassName=String.Empty;
         this.TypeName=String.Empty;
         this.ItemName=String.Empty;
         this.Unit=String.Empty;
         this.Number=PmEstimate.Number.Initial;
         this.UnitPrice=PmEstimate.UnitPrice.Initial;
         this.Price=PmEstimate.Price.Initial;
         this.Parday=PmEstimate.Parday.Initial;
         this.Days=PmEstimate.Days.Initial;
         this.Days2=PmEstimate.Days2.Initial;
         this.Comment=String.Empty;
         StoneId=-1;
      }

      /****************************************************/
      /* 単価リストから数値を書き込むメソッド               */
      /*   pl　単価リスト　　　　　　　　　　　  */
      /****************************************************/
      public void  Write(UnitPriceList pl)
      {
         // Looks up class, type and item by this row's names; if any level is missing, it returns
         // without changing anything.
         UpClass cl=pl.GetClass(ClassName);
         if(cl==null) return;
         UpType tp=cl.GetType(TypeName);
         if(tp==null) return;
         UpItem it=tp.GetItem(ItemName);
         if(it==null) return;
         // Unit is copied as a new string, and unit price and daily output are copied by value;
         // Number and the names are left as they were.
         Unit=string.Copy(it.Unit);
         UnitPrice=it.UnitPrice;
         Parday=it.Parday;
      }

      /****************************************************/
      /* 単価リストから数値を書き込むメソッド               */
      /*   pl　単価リスト　　　　　　　　　　　  */
      /*   itemname 規格名 　　         　　　*/
      /*   cond     規格条件　　              */
      /****************************************************/
      public void WriteWithItemCond(UnitPriceList pl,string itemname,string cond)
      {
         // ItemName is set before the lookup, so it changes even when no matching item is found.
         ItemName=itemname;
         UpClass cl=pl.GetClass(ClassName);
         if(cl==null) return;
         UpType tp=cl.GetType(TypeName);
         if(tp==null) return;
         // The item is chosen by name plus the condition string through GetItemWithCond.
         UpItem it=tp.GetItemWithCond(itemname,cond);
         if(it==null) return;
         Unit=string.Copy(it.Unit);
         UnitPrice=it.UnitPrice;
         Parday=it.Parday;
      }

      /****************************************************/
      /* ファイル保存メソッド                              */
      /****************************************************/
      public void Save(BinaryWriter bw)
      {
         // Field order and types must match Load: kind as Int32, four strings, six doubles, the
         // comment, then StoneId as Int32.
         bw.Write((Int32)Kind);
         bw.Write(ClassName);
         bw.Write(TypeName);
         bw.Write(this.ItemName);
         bw.Write(Unit);
         bw.Write(Number);
         bw.Write(UnitPrice);
         bw.Write(Price);
         bw.Write(Parday);
         bw.Write(Days);
         bw.Write(Days2);
         bw.Write(Comment);
         bw.Write(StoneId);
      }

      /****************************************************/
      /* ファイルロードメソッド                          */
      /****************************************************/
      public void  Load(BinaryReader br,int ver)
      {
         // Every field is read back in the order Save wrote it; reading out of order would
         // misalign every later field.
         Clear();
         Kind=(EprRowKind)br.ReadInt32();
         ClassName=br.ReadString();
         TypeName=br.ReadString();
         ItemName=br.ReadString();
         Unit=br.ReadString();
         Number=br.ReadDouble();
         UnitPrice=br.ReadDouble();
         Price=br.ReadDouble();
         Parday=br.ReadDouble();
         Days=br.ReadDouble();
         Days2=br.ReadDouble();
         Comment=br.ReadString();
         StoneId=br.ReadInt32();
      }

   }

}
