/*
 * Keeps an ordered list of PrRow and adds deep cloning, hashing, text output, subtotal lookup,
 * name tidying and binary persistence. CostEstimate keeps two of these side by side and addresses
 * them by the same row index. Save writes a row count followed by each row, and Load reads exactly
 * that layout back.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace ElroRex.Estimate
{
   /********************************************************/
   /* 概算価格リストに係るクラス                               */
   /********************************************************/
   public class PriceList:List<PrRow>,ICloneable
   {
      /****************************************************/
      /* コンストラクタ                                           */
      /*   引数　　なし                                           */
      /****************************************************/
      public  PriceList()
      {
         Clear();
      }

      /****************************************************/
      /*  ハッシュ値を求めるメソッド                               */
      /****************************************************/
      public override int GetHashCode()
      {
         int hc=-542545746;
         foreach(PrRow r in this)
         {
            // Each row hash is folded in order, so the same rows in a different order hash
            // differently.
            hc=(hc,r).GetHashCode();
         }
         return hc;
      }

      /****************************************************/
      /* 指定行数を初期化するメソッド                         */
      /*   引数  rownumber  初期化する行数             */
      /****************************************************/
      public void ClearItem(int rownumber)
      {
         // Replaces the first rownumber rows with new Item rows; a rownumber above Count makes the
         // List indexer throw.
         for(int rr=0;rr<rownumber;rr++)
            this[rr]=new PrRow(EprRowKind.Item);
      }

      /****************************************************/
      /* 複製を生成するメソッド                            */
      /****************************************************/
      public object  Clone()
      {
         PriceList  pl=new PriceList();
         // Each row is cloned, so edits to the copy never reach the original rows.
         foreach(PrRow pr in this) pl.Add((PrRow)pr.Clone());
         return  pl;
      }

      /****************************************************/
      /* 文字列を返すメソッド                              */
      /****************************************************/
      public override string ToString()
      {
         string  str=string.Empty;
         bool    frt=true;
         foreach(PrRow pr in this)
         {
            // Rows are joined with newlines, with no trailing newline.
            if(frt) frt=false; else str+="\n";
            str+=pr.ToString();
         }
         return  str;
      }

      /****************************************************/
      /* 行番号より上行で最初に現れる工種名を返すメソッド                  */
      /*   row  行番号                                         */
      /****************************************************/
      public  string GetClassNameUpperline(int row)
      {
         // The search includes row itself and walks upward. An index at or beyond Count, or an
         // empty list, gives an empty string, as does a negative row because the loop never runs.
         if(row>=this.Count) return string.Empty;
         if(this.Count==0) return string.Empty;
         for (int rr = row; rr >= 0; rr--)
         {
            if (this[rr].ClassName.Length > 0) return this[rr].ClassName;
         }
         return string.Empty;
      }

      /****************************************************/
      /* 小計行の行番号を返すプロパティ                        */
      /*   引数なし                                      */
      /****************************************************/
      public  int GetSubtotalRowIndex
      {
         get
         {
            // Returns the first Subtotal row by kind, or -1 when none exists.
            for(int rr=0;rr<this.Count;rr++)
            {
               if(this[rr].Kind==EprRowKind.Subtotal)
               {
                  return rr;
               }
            }
            return  -1;
         }
      }

      /****************************************************/
      /* 工種・規格名等の冗長な情報を消去するメソッド                 */
      /*   引　数　なし                                      */
      /****************************************************/
      public  void Clean()
      {
         // A list of zero or one row is left unchanged, so the item-name pass does not run either.
         if (Count <= 1) return;
         // Walks from the bottom so each row is compared with the unchanged row above. Example:
         // class names A, A, A become A, empty, empty; a top-down pass would blank row 1 first and
         // then keep row 2, since A no longer equals the empty row above.
         for (int rr = Count - 1; rr > 0; rr--)
         {
            PrRow pr1 = this[rr];
            PrRow pr2 = this[rr-1];
            if (pr1.ClassName == pr2.ClassName) pr1.ClassName = string.Empty;
         }

         for (int rr = 0; rr < Count ; rr++)
         {
            PrRow pr = this[rr];
            // An item name equal to its type name is blanked, for every row including the first.
            if(pr.TypeName == pr.ItemName) pr.ItemName = string.Empty;
         }
      }

      /****************************************************/
      /* ファイル保存メソッド                             */
      /****************************************************/
      public void Save(BinaryWriter bw)
      {
         // The row count comes first so Load knows how many rows to read.
         bw.Write(this.Count);
         foreach(PrRow pr in this)
         {
            pr.Save(bw);
         }
      }

      /****************************************************/
      /* ファイルロードメソッド                             */
      /****************************************************/
      public void  Load(BinaryReader br,int ver)
      {
         Clear();
         int  co=br.ReadInt32();
         for(int rr=0;rr<co;rr++)
         {
            // Each row is read through PrRow.Load in the order PrRow.Save wrote it.
            PrRow  pr=new PrRow();
            pr.Load(br,ver);
            Add(pr);
         }
      }

   }
}
