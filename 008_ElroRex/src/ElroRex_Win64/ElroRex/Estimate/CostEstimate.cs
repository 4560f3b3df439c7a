/*
 * Holds one cost estimate as two row lists of equal length: AutoList carries the generated rows
 * and UseList the user's edits, where an empty string or -1.71e+308 in UseList means the generated
 * value applies. Row accessors read UseList first and fall back to AutoList at the same index, so
 * both lists must keep matching row positions. A rebuild calls PreCreate, refills AutoList, then
 * calls PostCreate, which mirrors the rows, restores user rows kept below the subtotal and appends
 * the Total row. Update then writes prices and day counts into UseList for CopyToText, DetailTable
 * and Save.
 */
using System;
using System.IO;
using Symerix.Data;
using Symerix.Text;



namespace ElroRex.Estimate
{
   /********************************************************/
   /* 概算に係るクラス                                          */
   /*   工事：概算エンジン                                     */
   /********************************************************/
   public class  CostEstimate:ICloneable
   {
      /// <summary>
      /// Grand total of the estimate; Update recomputes it from the Subtotal row and the rows that
      /// follow, and Load restores it from file.
      /// </summary>
      private double          m_total;                // 概算見積価格

      private double          m_Length;               // 概算延長
      public double    Total
      {
         get { return m_total; }
         // Every assignment passes through PmEstimate.Price.Normalize, so the stored total follows
         // the same rounding as row prices.
         set { m_total = PmEstimate.Price.Normalize(value); }
      }

      public  double  Length
      {
         get { return m_Length; }
         // Normalized with PmEstimate.Length, which is built with EFrac.RoundUp rather than the
         // EFrac.Round used for prices.
         set { m_Length = PmEstimate.Length.Normalize(value); }
      }
      /// <summary>
      /// Property initializers run before the constructor body, so these three objects exist when
      /// the constructor's Clear calls their own Clear methods.
      /// </summary>
      public  CostCond  Condition { get; set; } = new CostCond();  // 概算条件
      public  PriceList  AutoList { get; set; } = new PriceList();  // 自動作成リスト
      public  PriceList  UseList { get; set; } = new PriceList();   // 表示用リスト

      /// <summary>
      /// Copies of the user rows below the subtotal, taken by PreCreate and replayed by PostCreate;
      /// it stays null until backupUserRows first runs.
      /// </summary>
      private PriceList  m_UserRowsBackup { get; set; }  // 概算ユーザー編集情報のバックアップ
      /// <summary>
      /// The row count comes from UseList; the accessors also index AutoList with the same row,
      /// which relies on both lists having this length.
      /// </summary>
      public int   Count{get{return UseList.Count;}}

      /****************************************************/
      /*  概算に係るクラスの複製を生成するメソッド                    */
      /****************************************************/
      public object  Clone()
      {
         // Condition and both lists are deep-cloned. Total and the backup are not copied, so the
         // copy's Total keeps the 0 set by the constructor's Clear until Update or Load assigns
         // it.
         return new  CostEstimate
         {
            Length    = this.Length,
            Condition = (CostCond)this.Condition.Clone(),
            AutoList  = (PriceList)this.AutoList.Clone(),
            UseList   = (PriceList)this.UseList.Clone()
         };
      }

      /****************************************************/
      /*  ハッシュ値を求めるメソッド                               */
      /****************************************************/
      public override int GetHashCode()
      {
         // Chains Length, Condition and the two lists through value-tuple hashes from a fixed
         // seed; Total is not part of the hash, and each list hash covers its rows in order.
         return ((((-1521134295,Length).GetHashCode(),Condition).GetHashCode(),AutoList).GetHashCode(),UseList).GetHashCode();
      }

      /****************************************************/
      /* コンストラクタ                                     */
      /****************************************************/
      public CostEstimate()
      {
         // Clear sets Total to 0, sets Length to its initial value and empties both lists, so a
         // new estimate has no rows.
         Clear();
      }

      /****************************************************/
      /*  データを保持しているかを調べるプロパティ                   */
      /*    true     データを保持している                      */
      /*    false    データを保持していない                      */
      /****************************************************/
      public  bool IsValid()
      {
         // True once UseList has any row; after PostCreate it always holds at least the Total row.
         return (this.UseList.Count>0);
      }

      /****************************************************/
      /* 行区分のプロパティ　　　　　　                         */
      /*   EprRowKind.Item            ：工種行　        */
      /*   EprRowKind.Subtotal        ：小計行　        */
      /*   EprRowKind.Total             ：合計行          */
      /*   EprRowKind.UnitPrice     ：単位当たり金額行    */
      /*                                               */
      /*   row  表示用リスト　行番号 */
      /*        0から数えて　Count-1以下であること       */
      /*        Count-1行は集計行　注意                */
      /****************************************************/
      public  EprRowKind  Kind(int row)
      {
         // Reads the kind from UseList, while the update methods and subtotalRowIndex read it from
         // AutoList, so both lists must agree on each row's kind.
         return this.UseList[row].Kind;
      }

      /****************************************************/
      /* 工種名を返すプロパティ                          */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public  string  ClassName(int row)
      {
         // An empty UseList entry means no user edit, so the generated AutoList text at the same
         // row is shown, while any non-empty UseList text wins; TypeName, ItemName, Unit and
         // Comment follow the same rule.
         if(this.UseList[row].ClassName==String.Empty)
            return this.AutoList[row].ClassName;
         else
            return this.UseList[row].ClassName;
      }

      /****************************************************/
      /* 種別名を返すプロパティ                           */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること */
      /****************************************************/
      public  string  TypeName(int row)
      {
         if(this.UseList[row].TypeName==String.Empty)
            return this.AutoList[row].TypeName;
         else
            return this.UseList[row].TypeName;
      }

      /****************************************************/
      /* 規格名を返すプロパティ                          */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること       */
      /****************************************************/
      public  string  ItemName(int row)
      {
         if(this.UseList[row].ItemName==String.Empty)
            return this.AutoList[row].ItemName;
         else
            return this.UseList[row].ItemName;
      }

      /****************************************************/
      /* 単位のプロパティ                             */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること       */
      /****************************************************/
      public  string  Unit(int row)
      {
         if(this.UseList[row].Unit==String.Empty)
            return this.AutoList[row].Unit;
         else
            return this.UseList[row].Unit;
      }

      /****************************************************/
      /* 数量のプロパティ                               */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること       */
      /****************************************************/
      public  double  Number(int row)
      {
         // Numeric fields test the UseList value with VmD.IsNull instead of an empty check. The
         // Write methods store -1.71e+308 there when the user value matches the generated one, and
         // this accessor then falls back to AutoList.
         if(Symerix.VmD.IsNull(this.UseList[row].Number))
            return this.AutoList[row].Number;
         else
            return this.UseList[row].Number;
      }

      /****************************************************/
      /* 単価のプロパティ                               */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること       */
      /****************************************************/
      public  double  UnitPrice(int row)
      {
         if(Symerix.VmD.IsNull(this.UseList[row].UnitPrice))
            return this.AutoList[row].UnitPrice;
         else
            return  this.UseList[row].UnitPrice;
      }

      /****************************************************/
      /* 金額のプロパティ                               */
      /*   row  表示用リスト　行番号                  */
      /*        0から数えて　Count-1以下であること       */
      /****************************************************/
      public  double  Price(int row)
      {
         // Price, Days and Days2 have no fallback because Update and UpdateForSum write them
         // straight into UseList rows.
         return this.UseList[row].Price;
      }

      /****************************************************/
      /* 暦日換算１日当たり施工量のプロパティ                    */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public  double  Parday(int row)
      {
         if(Symerix.VmD.IsNull(this.UseList[row].Parday))
            return this.AutoList[row].Parday;
         else
            return this.UseList[row].Parday;
      }

      /****************************************************/
      /* 標準労働日数のプロパティ                    */
      /*   row  表示用リスト　行番号                  */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public  double  Days(int row)
      {
         return this.UseList[row].Days;
      }

      /****************************************************/
      /* 暦日換算労働日数のプロパティ                 */
      /*   row  表示用リスト　行番号                  */
      /*        0から数えて　Count-1以下であること */
      /****************************************************/
      public  double  Days2(int row)
      {
         return this.UseList[row].Days2;
      }

      /****************************************************/
      /* 標準労働日数合計のプロパティ                    */
      /****************************************************/
      public  double Day
      {
         get
         {
            // With no rows there is no Total row to read, so the -1.71e+308 marker is returned
            // instead of indexing.
            if(this.UseList.Count==0)
               return  -1.71e+308;
            // The last row is the Total row appended by AddSummaryRow, whose Days Update sets to
            // the sum of all subtotal and trailing day counts.
            return Days(UseList.Count-1);
         }
      }

      /****************************************************/
      /* 暦日換算労働日数合計のプロパティ                          */
      /****************************************************/
      public  double Day2
      {
         get
         {
            if(this.UseList.Count==0)
               return  -1.71e+308;
            return Days2(UseList.Count-1);
         }
      }

      /****************************************************/
      /* 備考のプロパティ                               */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public  string  Comment(int row)
      {
         if(this.UseList[row].Comment==String.Empty)
            return this.AutoList[row].Comment;
         else
            return this.UseList[row].Comment;
      }

      /****************************************************/
      /* 工種名が編集されているかどうか調べるメソッド            */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public  bool  CheckClassName(int row)
      {
         // Reports an edit only when UseList holds its own text. WriteClassName stores an empty
         // string for a value equal to the generated one, so retyping the generated name counts as
         // not edited.
         return (this.UseList[row].ClassName.Length > 0);
      }

      /****************************************************/
      /* 種別名が編集されているかどうか調べるメソッド            */
      /*   row  表示用リスト　行番号                  */
      /*        0から数えて　Count-1以下であること       */
      /****************************************************/
      public  bool  CheckTypeName(int row)
      {
         return  this.UseList[row].TypeName.Length>0;
      }

      /****************************************************/
      /* 規格名が編集されているかどうか調べるメソッド            */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public  bool  CheckItemName(int row)
      {
         return (this.UseList[row].ItemName.Length > 0);
      }

      /****************************************************/
      /* 単位が編集されているかどうか調べるメソッド                    */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public  bool  CheckUnit(int row)
      {
         return(this.UseList[row].Unit.Length>0);
      }

      /****************************************************/
      /* 数量が編集されているかどうか調べるメソッド                     */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public  bool  CheckNumber(int row)
      {
         // The numeric edit checks test the UseList value with VmD.IsNull, matching the marker
         // stored by WriteNumber, WriteUnitPrice and WriteParday.
         return (!Symerix.VmD.IsNull(this.UseList[row].Number));
      }

      /****************************************************/
      /* 単価が編集されているかどうか調べるメソッド                    */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public  bool  CheckUnitPrice(int row)
      {
         return (!Symerix.VmD.IsNull(this.UseList[row].UnitPrice));
      }

      /****************************************************/
      /* 暦日換算施工量が編集されているかどうか調べるメソッド           */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public bool CheckPayday(int row)
      {
         return (!Symerix.VmD.IsNull(this.UseList[row].Parday));
      }

      /****************************************************/
      /* 備考が編集されているかどうか調べるメソッド                    */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public bool CheckComment(int row)
      {
         return (this.UseList[row].Comment.Length>0);
      }

      /****************************************************/
      /* ユーザー単価リストに登録する単価情報を返すプロパティ   */
      /*   row  表示用リスト　行番号                        */
      /*        0から数えて　Count-1以下であること             */
      /****************************************************/
      public  UserRow GetRowForUserList(int row)
      {
         // Returns null for the last row, the subtotal row and any out-of-range index, and also
         // when the built UserRow reports IsEmpty.
         if (IsRegistableRow(row) == false) return null;
         PriceList pl;
         // Rows after the UseList subtotal are user rows and take their values from UseList, while
         // rows above it take the generated AutoList values and ignore user edits. With no
         // subtotal row the index is -1, so every row reads from UseList.
         if (row > this.UseList.GetSubtotalRowIndex)
            pl = UseList;
         else
            pl = this.AutoList;
         string cls = pl[row].ClassName;
         // Clean blanks a class name that repeats the row above, so an empty name is recovered
         // from the nearest non-empty row at or above this one.
         if (cls == string.Empty) cls = pl.GetClassNameUpperline(row);
         UserRow r = new UserRow {
            ClassName = cls,
            TypeName = pl[row].TypeName,
            ItemName = pl[row].ItemName,
            Unit = pl[row].Unit,
            UnitPrice = pl[row].UnitPrice,
            Parday = pl[row].Parday,
            Comment = pl[row].Comment,
         };
         if (r.IsEmpty) return null;
         return r;
      }

      /****************************************************/
      /* 小計行の行番号を返すプロパティ                        */
      /*   引数なし                                      */
      /****************************************************/
      public  int IndexSubTotal
      {
         get
         {
            // Finds the first Subtotal row by UseList kind, whereas subtotalRowIndex searches
            // AutoList; -1 means there is none.
            for(int rr=0;rr<this.Count;rr++)
            {
               if( Kind(rr)==EprRowKind.Subtotal)
               {
                  return rr;
               }
            }
            return  -1;
         }
      }

      /****************************************************/
      /* 値をクリアするメソッド                                */
      /*   引数なし                                         */
      /****************************************************/
      public void  Clear()
      {
         // Unlike ClearItem, which only empties the two row lists, this also resets the total, the
         // length and the conditions.
         this.Total    = 0;
         this.Length = PmEstimate.Length.Initial;
         this.Condition.Clear();
         this.AutoList.Clear();
         this.UseList.Clear();
      }

      /****************************************************/
      /* 自動作成行、表示用リストを初期化するメソッド              */
      /****************************************************/
      public void  ClearItem()
      {
         this.AutoList.Clear();
         this.UseList.Clear();
      }

      /****************************************************/
      /* 概算リスト作成のための前処理を行うメソッド                */
      /*   引数  なし                                   */
      /****************************************************/
      public  void  PreCreate()
      {
         // The backup must run before ClearItem because it reads the user rows from UseList, which
         // ClearItem empties.
         backupUserRows();
         this.ClearItem();
      }

      /****************************************************/
      /* 概算リスト作成のための後処理を行うメソッド               */
      /*   引数  なし                                       */
      /****************************************************/
      public  void  PostCreate()
      {
         // Gives each generated row an empty UseList partner of the same kind, so every accessor
         // falls back to the generated values until the user edits them.
         foreach(PrRow pr in this.AutoList)
            this.UseList.Add(new PrRow(pr.Kind));

         // The order matters: restored user rows land after the generated rows, and the Total row
         // must be appended last so Day, Day2 and the update methods find it at the end.
         restoreBackupUserRows();
         AddSummaryRow();
         // Only AutoList is cleaned, so repeated class names and item names equal to type names
         // are blanked in the generated rows alone.
         this.Clean();
      }

      /****************************************************/
      /* 金額等情報を計算し書き込むメソッド               */
      /*   引　数　Double 換算率　有効数字５桁         */
      /****************************************************/
      public void  Update(double 暦日換算率)
      {
         // Walks the rows once and sums each Item row into running price and day totals. A
         // Subtotal row receives and banks those sums, and the Total row adds the banked sums to
         // whatever accumulated after the subtotal. Example: items of 1000 and 2500 above the
         // subtotal and a user row of 500 below give Subtotal 3500 and Total 4000.
         PriceList apl=AutoList;
         PriceList upl=UseList;
         this.Total=0;
         double price=0.0,day1=0.0,day1total=0.0;
         double day2=0.0,day2total=0.0;
         for(int row=0;row<apl.Count;row++)
         {
            // The kind comes from AutoList but the results go to the UseList row at the same
            // index, so the loop relies on both lists having equal length.
            PrRow apr=apl[row],upr=upl[row];
            switch(apr.Kind)
            {
               // Unit-price rows take no part in the sums and are left unchanged.
               case  EprRowKind.UnitPrice:
                  break;

               case  EprRowKind.Item:
                  double num=Number(row);
                  double upr1=UnitPrice(row);
                  if(Symerix.VmD.IsNull(num)||Symerix.VmD.IsNull(upr1))
                  {
                     // A missing quantity or unit price marks the row price as not set and leaves
                     // the running sum untouched.
                     upr.Price=-1.71e+308;
                  }
                  else
                  {
                     // Each row price is normalized before it is added, so the subtotal sums
                     // amounts that are already rounded.
                     double dat=PmEstimate.Price.Normalize(num*upr1);
                     upr.Price=dat;
                     price+=dat;
                  }

                  double  day0=Parday(row);
                  // A zero daily output is rejected along with the missing values, which keeps the
                  // division below from producing infinity.
                  if(Symerix.VmD.IsNull(num)||Symerix.VmD.IsNull(day0)||Symerix.VmD.IsNull(暦日換算率)||Symerix.VmD.IsZero(day0))
                  {
                     upr.Days=-1.71e+308;
                     upr.Days2=-1.71e+308;
                  }
                  else
                  {
                     // Example: a quantity of 20 at 4 per day gives 5 days, and a calendar ratio
                     // of 1.5 gives 7.5 calendar days; both go into the running day sums.
                     double  da=PmEstimate.Days.Normalize(num/day0);
                     upr.Days=da;
                     day1+=da;
                     double  da2=PmEstimate.Days2.Normalize(da*暦日換算率);
                     upr.Days2=da2;
                     day2+=da2;
                  }
                  break;

               // Normalizes the section sums, stores them on the subtotal row, adds them to the
               // grand totals, then resets the running sums for the rows that follow.
               case EprRowKind.Subtotal:
                  price=PmEstimate.Price.Normalize(price);
                  upr.Price=price;
                  Total+=price;
                  price=0;
                  day1=PmEstimate.Days.Normalize(day1);
                  upr.Days=day1;
                  day1total+=day1;
                  day1=0;
                  day2=PmEstimate.Days2.Normalize(day2);
                  upr.Days2=day2;
                  day2total+=day2;
                  day2=0;
                  break;

               case EprRowKind.Total:
                  // The price is normalized here, but the day totals are stored as plain sums
                  // without another Normalize.
                  Total=PmEstimate.Price.Normalize(Total+price);
                  upr.Price=Total;
                  upr.Days=day1total+day1;
                  upr.Days2=day2total+day2;
                  break;
            }
         }
      }

      /****************************************************/
      /* 金額等情報を計算し書き込むメソッド                */
      /*   引　数　Double 換算率　有効数字５桁        */
      /****************************************************/
      public void  UpdateForSum(double 暦日換算率)
      {
         // Uses the same price and subtotal logic as Update, but day counts are not computed from
         // daily output. Each Item row copies Days and Days2 from its AutoList row, and only
         // values passing VmD.IsNotNull are summed.
         PriceList apl=AutoList;
         PriceList upl=UseList;
         this.Total=0;
         double price=0.0,day1=0.0,day1total=0.0;
         double day2=0.0,day2total=0.0;
         for(int row=0;row<apl.Count;row++)
         {
            PrRow apr=apl[row],upr=upl[row];
            switch(apr.Kind)
            {
               case  EprRowKind.UnitPrice:
                  break;

               case  EprRowKind.Item:
                  double  num=Number(row);
                  double  upr1=UnitPrice(row);
                  if(Symerix.VmD.IsNull(num)||Symerix.VmD.IsNull(upr1))
                  {
                     upr.Price=-1.71e+308;
                  }
                  else
                  {
                     double dat=PmEstimate.Price.Normalize(num*upr1);
                     upr.Price=dat;
                     price+=dat;
                  }
                  upr.Days=apr.Days;
                  if(Symerix.VmD.IsNotNull(upr.Days)) day1+=upr.Days;
                  upr.Days2=apr.Days2;
                  if(Symerix.VmD.IsNotNull(upr.Days2)) day2+=upr.Days2;
                  break;

               case EprRowKind.Subtotal:
                  price=PmEstimate.Price.Normalize(price);
                  upr.Price=price;
                  Total+=price;
                  price=0;
                  day1=PmEstimate.Days.Normalize(day1);
                  upr.Days=day1;
                  day1total+=day1;
                  day1=0;
                  day2=PmEstimate.Days2.Normalize(day2);
                  upr.Days2=day2;
                  day2total+=day2;
                  day2=0;
                  break;

               case EprRowKind.Total:
                  Total=PmEstimate.Price.Normalize(Total+price);
                  upr.Price=Total;
                  upr.Days=day1total+day1;
                  upr.Days2=day2total+day2;
                  break;
            }
         }
      }

      /****************************************************/
      /* 集計行を追加するメソッド                          */
      /*   引　数　なし                                   */
      /****************************************************/
      public void  AddSummaryRow()
      {
         // Adds a Total row to both lists so they stay the same length; PostCreate calls it after
         // restoring user rows.
         this.AutoList.Add(new PrRow(EprRowKind.Total));
         this.UseList.Add(new PrRow(EprRowKind.Total));
      }

      /****************************************************/
      /* 削除出来る行かを判定するメソッド                    */
      /*  rowIndex  対象行の行番号（0以上の整数値）　　　　*/
      /*  戻り値　true  削除出来る　　false　削除出来ない　*/
      /****************************************************/
      public bool IsDeleteAbleRow(int rowIndex)
      {
          // Only Item rows inside the range qualify, judged by their AutoList kind; subtotal,
          // total and unit-price rows can never be deleted.
          if(rowIndex<0||rowIndex>=Count)  return false;
          if(AutoList[rowIndex].Kind!=EprRowKind.Item) return false;
          int tss=subtotalRowIndex;
          // Without a subtotal row, deletion is allowed while more than two rows remain.
          if(tss<0)//考えられない
             return Count>2;
          if(rowIndex<=tss) return false;
          // Rows at or above the subtotal are generated and fixed. Example: a subtotal at 4 and
          // Count 8 leave rows 5 and 6 for the user plus the Total row 7. Since 8-4=4 exceeds 3,
          // one row may be deleted, but at Count 7 the difference is 3 and the last user row
          // stays.
          return (Count-tss>3);  // 小計行が登録されている場合は、合計行と結びの空白行を残す
      }

      /****************************************************/
      /* 挿入出来る行かを判定するメソッド                    */
      /*  rowIndex  対象行の行番号（0以上の整数値）　　　　*/
      /*  戻り値　true  挿入出来る　　false　挿入出来ない　*/
      /****************************************************/
      public bool IsInsertAbleRow(int rowIndex)
      {
         if (rowIndex < 0 || rowIndex >= Count) return false;
         int tss=subtotalRowIndex;
         if (tss < 0) return true;
         // The Total row index passes this test, so a new row can be inserted just above the Total
         // row.
         return (rowIndex>tss);  // 小計行が登録されている場合は小計行より下に挿入する
      }

      /****************************************************/
      /* ユーザー単価リストに登録出来る概算行かを判定するメソッド */
      /*  rowIndex  対象行の行番号（0以上の整数値）　　　　*/
      /*  戻り値　true  登録出来る　　false　登録出来ない　*/
      /****************************************************/
      public bool IsRegistableRow(int rowIndex)
      {
         if (Count == 0) return false;
         // The last row, which is the Total row after PostCreate, is excluded along with any
         // out-of-range index.
         if (rowIndex < 0 || rowIndex >= Count-1)   return false;  // 集計行と空白行以外は指名可能
         int tss=subtotalRowIndex;
         // The two comparisons together exclude only the subtotal row itself; with no subtotal,
         // every remaining row qualifies.
         return (tss<0)//考えられない
            || (rowIndex>tss || rowIndex <tss) ;
      }

      /****************************************************/
      /* 行を削除するメソッド                         */
      /*   引　数　行番号                                 */
      /****************************************************/
      public void  DeleteRow(int rowIndex)
      {
         // No checks are made here; IsDeleteAbleRow holds the rules. Removing the row from both
         // lists keeps row indices paired.
         this.AutoList.RemoveAt(rowIndex);
         this.UseList.RemoveAt(rowIndex);
      }

      /****************************************************/
      /* 行を挿入するメソッド                           */
      /*   引　数　行番号                                 */
      /****************************************************/
      public void InsertRow(int rowIndex)
      {
         // Both lists get an empty Item row at the same index, so the new row shows nothing until
         // the user writes to it.
         this.AutoList.Insert(rowIndex,new PrRow(EprRowKind.Item));
         this.UseList.Insert(rowIndex,new PrRow(EprRowKind.Item));
      }

      /****************************************************/
      /* 行を挿入し、データをセットするメソッド　　                    */
      /*   引　数　行番号　　PrRowオブジェクト             */
      /****************************************************/
      public  void InsertRow(int rowIndex,PrRow prrow)
      {
         this.AutoList.Insert(rowIndex,new PrRow(EprRowKind.Item));
         // The generated side is blank and the UseList side is a clone of prrow, so every value of
         // prrow acts as a user edit and later changes to prrow do not reach this row.
         this.UseList.Insert(rowIndex,(PrRow)prrow.Clone());
      }

      /****************************************************/
      /* ユーザー単価リストの概算行を挿入するメソッド                  */
      /*   引　数　行番号　　UserRowオブジェクト            */
      /****************************************************/
      public  void InsertUserRow(int rowIndex,UserRow userRow)
      {
         // Copies the registered user-row values into a new UseList Item row over a blank
         // generated row; Number, Price and StoneId keep the defaults from PrRow.Clear.
         this.AutoList.Insert(rowIndex,new PrRow(EprRowKind.Item));
         PrRow prr = new PrRow(EprRowKind.Item) {
            Kind = EprRowKind.Item,
            ClassName = userRow.ClassName,
            TypeName = userRow.TypeName,
            ItemName = userRow.ItemName,
            Unit = userRow.Unit,
            UnitPrice = userRow.UnitPrice,
            Parday = userRow.Parday,
            Comment = userRow.Comment
         };
         this.UseList.Insert(rowIndex,prr);
      }

      /****************************************************/
      /* 工種名等の冗長な情報を消去するメソッド                  */
      /****************************************************/
      public  void  Clean()
      {
         // Only the generated list is cleaned; user edits in UseList keep their text.
         AutoList.Clean();
      }

      /****************************************************/
      /* 空白行をつくるメソッド                            */
      /*    Cou　ーーー空白行の数                        */
      /****************************************************/
      public  void  BlankLine(int cou)
      {
         // Adds rows to AutoList only; PostCreate later gives each of them a UseList partner, so
         // this must be called before PostCreate.
         for(int row=0;row<cou;row++)
            AutoList.Add(new PrRow(EprRowKind.Item));
      }

      /****************************************************/
      /* 工種を書き込むメソッド                           */
      /*   row  行番号　val　 書き込む値              */
      /****************************************************/
      public  void  WriteClassName(int row,string val)
      {
         // Storing an empty string when the value equals the generated one keeps UseList free of
         // redundant edits: writing the generated name back clears the edit and turns
         // CheckClassName false.
         UseList[row].ClassName=AutoList[row].ClassName==val?string.Empty:val;
      }

      /****************************************************/
      /* 種別名を書き込むメソッド                               */
      /*   row  行番号    val　 書き込む値              */
      /****************************************************/
      public  void  WriteTypeName(int row,string val)
      {
         UseList[row].TypeName=AutoList[row].TypeName==val?string.Empty:val;
      }

      /****************************************************/
      /* 規格名を書き込むメソッド                              */
      /*   row  行番号　val　 書き込む値              */
      /****************************************************/
      public  void  WriteItemName(int row,string val)
      {
         UseList[row].ItemName=AutoList[row].ItemName==val?string.Empty:val;
      }

      /****************************************************/
      /* 単位を書き込むメソッド                              */
      /*   row  行番号　val　 書き込む値   　         */
      /****************************************************/
      public void  WriteUnit(int row,string val)
      {
         UseList[row].Unit=AutoList[row].Unit==val?string.Empty:val;
      }

      /****************************************************/
      /* 数量を書き込むメソッド                          */
      /*   row  行番号　val　 書き込む値              */
      /****************************************************/
      public  void  WriteNumber(int row,double val)
      {
         // Numeric writes use the -1.71e+308 marker instead of an empty string. For example,
         // writing 12.0 over a generated 12.0 clears the edit, while 12.5 is stored.
         UseList[row].Number=AutoList[row].Number==val?-1.71e+308:val;
      }

      /****************************************************/
      /* 単価を書き込むメソッド        　                   */
      /*   row  行番号　val　 書き込む値        　　        */
      /****************************************************/
      public  void  WriteUnitPrice(int row,double val)
      {
         UseList[row].UnitPrice=AutoList[row].UnitPrice==val?-1.71e+308:val;
      }

      /****************************************************/
      /* 暦日換算施工量を書き込むメソッド       　                  */
      /*   row  行番号　val　 書き込む値        　           */
      /****************************************************/
      public  void WriteParday(int row,double val)
      {
         UseList[row].Parday=AutoList[row].Parday==val?-1.71e+308:val;
      }

      /****************************************************/
      /* 備考を書き込むメソッド        　                     */
      /*   row  行番号　val　 書き込む値        　           */
      /****************************************************/
      public  void  WriteComment(int row,string val)
      {
         UseList[row].Comment=AutoList[row].Comment==val?string.Empty:val;
      }

      /****************************************************/
      /* クリップボードにコピーしやすいストリングに整形して返す          */
      /****************************************************/
      public string  CopyToText()
      {
         // Builds tab-separated lines for the clipboard: one header, then one line per row. Item
         // rows give seven columns, while subtotal, total and unit-price rows put their label in
         // the third column and the price in the seventh.
         string  ss=string.Empty;

         // ヘッダ
         ss+=( "概算工事費 (施工 "+PmEstimate.Length.ToTextSpc(Length)+ " m当り)\n");
         ss+=("工種\t種別\t規格\t単位\t数量\t単価\t金額\n");

         // 明細
         for(int row=0;row<Count;row++)
         {
            string  str=string.Empty;
            switch(Kind(row))
            {
               case EprRowKind.Item:
                  str+=ClassName(row);
                  str+=("\t"+TypeName(row));
                  str+=("\t"+ItemName(row));
                  str+=("\t"+Unit(row));
                  str+=("\t"+PmEstimate.Number.ToTextSpc(Number(row)));
                  str+=("\t"+PmEstimate.UnitPrice.ToTextSpc(UnitPrice(row)));
                  str+=("\t"+PmEstimate.Price.ToTextSpc(Price(row)));
                  str+=("\n");
                  break;

               case EprRowKind.Subtotal:
                  ss+="\t\t小計\t\t\t\t"+PmEstimate.Price.ToTextSpc(Price(row))+"\n";
                  break;

               case EprRowKind.Total:
                  ss+=("\t\t合計\t\t\t\t"+PmEstimate.Price.ToTextSpc(Price(row))+"\n");
                  break;

               case EprRowKind.UnitPrice:
                  ss+=("\t\t単位当り金額\t\t\t\t"+PmEstimate.Price.ToTextSpc(Price(row))+"\n");
                  break;
            }
            // str is only filled for Item rows; the other cases append to ss directly and leave
            // str empty.
            ss+=str;
         }
         return ss;
      }

      /****************************************************/
      /* 概算データをData.Tableにして返すメソッド               */
      /*   引　数  　ct  設定                              */
      /****************************************************/
      public Table  DetailTable(Setting ct)
      {
         // The header string lists eleven comma-separated headings, and the tenth embeds the
         // calendar ratio with one decimal, so a ratio of 1.5 reads 施工日数×1.5.
         Table    tab=new Table();
         tab.AddRow("工種,種別,規格,単位,数量,単価,金額,施工量/日,施工日数,"
                                     +$"施工日数×{ct.暦日換算率:0.0}"+",備考");
         tab.RowToHeader(1);
         tab.DefColumns[4].Format="{0:#.#}";

         for(int row=0;row<this.Count;row++)
         {
            tab.AddRow(1);
            // Only Item rows are filled, so subtotal, total and unit-price rows stay blank; values
            // that fail VmD.IsNotNull leave their cell empty instead of showing the marker.
            if(this.Kind(row)==EprRowKind.Item)
            {
               tab[row,0].Text=ClassName(row);
               tab[row,1].Text=TypeName(row);
               tab[row,2].Text=ItemName(row);
               tab[row,3].Text=Unit(row);
               if(Symerix.VmD.IsNotNull(Number(row))) tab[row,4].Real=Number(row);
               if(Symerix.VmD.IsNotNull(UnitPrice(row))) tab[row,5].Real=UnitPrice(row);
               if(Symerix.VmD.IsNotNull(Price(row))) tab[row,6].Real=Price(row);
               if(Symerix.VmD.IsNotNull(Parday(row))) tab[row,7].Real=Parday(row);
               if(Symerix.VmD.IsNotNull(Days(row))) tab[row,8].Real=Days(row);
               if (Symerix.VmD.IsNotNull(Days2(row))) tab[row, 9].Real = Days2(row);
               tab[row,10].Text=Comment(row);
            }
         }

         // ヘッダー列
         tab.Header[0].HorizontalAlignment=EhorizontalAlignment.Center;
         tab.DefColumns[3].HorizontalAlignment=EhorizontalAlignment.Center;

         // 罫線・色
         tab.Header.Range().BorderFill    =EborderStyle.Thin;
         tab.Header.Range().BorderOutside =EborderStyle.Medium;
         tab.Record.Range().BorderFill    =EborderStyle.Thin;
         tab.Record.Range().BorderOutside =EborderStyle.Medium;
         tab.Header.Range().BackColor=new Symerix.Draw.Color(220,255,220);

         return  tab;
      }

      /// <summary>
      /// ファイル保存メソッド
      /// </summary>
      /// <param name="bw"></param>
      public void Save(BinaryWriter bw)
      {
         // The field order here must match Load exactly: Total, Length, conditions, generated
         // rows, then user rows.
         bw.Write(Total);
         bw.Write(Length);
         Condition.Save(bw);
         this.AutoList.Save(bw);
         this.UseList.Save(bw);
      }

      /// <summary>
      /// ファイルロードメソッド
      /// </summary>
      /// <param name="br"></param>
      /// <param name="ver"></param>
      public void Load(BinaryReader br,int ver)
      {
         // Clear runs first, then each part is read in the order Save wrote it; the backup of user
         // rows is not persisted.
         Clear();
         this.Total=br.ReadDouble();
         Length=br.ReadDouble();
         Condition.Load(br, ver);
         this.AutoList.Load(br,ver);
         this.UseList.Load(br,ver);
      }

      /****************************************************/
      /* 小計行の行番号を返すプロパティ                        */
      /*   引数なし                                      */
      /****************************************************/
      private  int subtotalRowIndex
      {
         get
         {
            // Searches AutoList kinds but bounds the loop by Count, the UseList length. The
            // deletion, insertion and registration checks and backupUserRows all rely on it.
            for(int row=0;row<Count;row++)
            {
               if(AutoList[row].Kind==EprRowKind.Subtotal)
               {
                  return row;
               }
            }
            return  -1;
         }
      }

      /****************************************************/
      /* ユーザー行のバックアップを取るメソッド                */
      /*   引数  なし                                   */
      /****************************************************/
      private void backupUserRows()
      {
         // Starts a fresh backup each time, dropping any earlier copy.
         m_UserRowsBackup = new PriceList();
         int tss=subtotalRowIndex;
         // The copy starts just below the subtotal row, or at row 0 when there is none.
         if(tss<0) tss=0;
         else tss++;
         // Count-1 is excluded because it is the Total row. Example: Count 8 with a subtotal at 4
         // copies rows 5 and 6.
         for (int rr = tss; rr < Count-1; rr++) m_UserRowsBackup.Add((PrRow)UseList[rr].Clone());
      }

      /****************************************************/
      /* ユーザー行を復帰するメソッド                */
      /*   引数  なし                                   */
      /****************************************************/
      public  void  restoreBackupUserRows()
      {
         // Needs the backup created by backupUserRows. An empty backup means a first build, which
         // gets three blank Item rows instead.
         if (m_UserRowsBackup.Count <= 0)
         {
            for (int cc = 0; cc < 3; cc++)   // 最初の登録時は空白行を3行登録
            {
               AutoList.Add(new PrRow(EprRowKind.Item));
               UseList.Add(new PrRow(EprRowKind.Item));
            }
         }
         else
         {
            // Each restored user row is paired with a blank generated row, so the accessors show
            // only the saved user values.
            for (int rr = 0; rr < m_UserRowsBackup.Count; rr++)
            {
               AutoList.Add(new PrRow(EprRowKind.Item));
               UseList.Add((PrRow)m_UserRowsBackup[rr].Clone());

            }  // ユーザー入力情報を復帰
         }
      }

   }

   /// <summary>
   /// Shared Symerix.VmD descriptors, one per kind of value, used across the estimate code for
   /// Normalize, Initial and ToText or ToTextSpc output. Each is built with -1.71e+308 as its first
   /// argument, the same value written into rows to mean not set.
   /// </summary>
   public static class PmEstimate
   {
      public static Symerix.VmD  UnitPrice=new Symerix.VmD(-1.71e+308, 0, Symerix.EFrac.Round,  0.0, 99999999.0);
      public static Symerix.VmD  Price=new Symerix.VmD(-1.71e+308, 0, Symerix.EFrac.Round,   0.0, 0.999999999e+9);
      public static Symerix.VmD  Number=new Symerix.VmD(-1.71e+308, 1, Symerix.EFrac.Round,    0.0, 99999.9);
      /// <summary>
      /// Length, Count and Parday are built with EFrac.RoundUp, as are DaysTotal and Days2Total,
      /// while UnitPrice, Price, Number, Days and Days2 use EFrac.Round.
      /// </summary>
      public static Symerix.VmD  Length=new Symerix.VmD(-1.71e+308, 0, Symerix.EFrac.RoundUp,   0.0, 9999.0);
      public static Symerix.VmD  Count=new Symerix.VmD(-1.71e+308, 0, Symerix.EFrac.RoundUp,   0.0, 9999.9);
      public static Symerix.VmD  Parday=new Symerix.VmD(-1.71e+308, 1, Symerix.EFrac.RoundUp,   0.0, 0.99999999e+7);
      public static Symerix.VmD  Days=new Symerix.VmD(-1.71e+308, 2, Symerix.EFrac.Round, 0.0, 0.999999999e+7);
      public static Symerix.VmD  Days2=new Symerix.VmD(-1.71e+308, 2, Symerix.EFrac.Round, 0.0, 0.999999999e+7);
      public static Symerix.VmD  DaysTotal=new Symerix.VmD(-1.71e+308, 2, Symerix.EFrac.RoundUp, 0.0, 0.999999999e+7);
      public static Symerix.VmD  Days2Total=new Symerix.VmD(-1.71e+308, 2, Symerix.EFrac.RoundUp, 0.0, 0.999999999e+7);
   }


}
