/*
 * Models rock removal work. Rocks keeps one ModelRock per stone, created on demand by
 * GetRockByStoneId, and Temporaty holds the temporary-work quantities. Each ModelRock builds its
 * own estimate from the project's unit table: a demolition row by volume plus an optional static
 * crushing row. ModelRemoval.CostCreate turns every existing rock into one lump-sum row priced at
 * that rock's total, then adds six temporary-work rows and one subtotal. CostUpdate prices these
 * rows and sums their days, taking days from a rock's own estimate where a row's StoneId resolves
 * to one. Save and Load handle the base data, then Rocks, then Temporaty; PmRemoval supplies the
 * defaults and ranges used here.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Symerix;
using BraleLio;
using SeltaTro;

using ElroRex.Estimate;
using ElroRex.Model;

namespace ElroRex.CtRemoval
{
  //════════════════════════════════════════
  /// <summary>
  /// 除去工データのモデルクラス
  /// </summary>
  public class ModelRemoval : Counter, Itemporary
  {
    //------------------------------------------------------------------------------

    #region フィールド/プロパティ

    public  ModelRockAry  Rocks ;
    public  ModelTemporary Temporaty ;

    #endregion

    //------------------------------------------------------------------------------

    #region CounterDataの抽象メソッドの実装

    public override bool CheckConsistency( string memo ) {
      // Only the case memo is compared; rocks and temporary data take no part in the check.
      if ( this.Case.Memo != memo ) return false ;
      return true ;
    }

    public override ECounterClass Class => ECounterClass.予防工 ;

    public override ECounterType Type => ECounterType.除去工 ;

    public override string GetTypeName () => "除去工";

    public override string TypeNameShort => "除去工";

    public override EBookout Bookout => EBookout.None;

    public override ECalcbook IsCalcbookAble(int stoneId) {
      // Removal has no calculation book for any stone.
      return ECalcbook.不_計算書がない工法 ;
    }

    protected override EJudge GetJudgePartStone() {
      // Looking up the target stone's rock adds a ModelRock for it when none exists yet, so
      // judging a stone also registers it in Rocks. The judgement itself is always Good.
      int stoneId = m_TargetStone.Id ;
      Rocks.GetRockByStoneId( stoneId ) ;
      Rocks.GetRockByStoneId( stoneId ) ;

      return EJudge.Good ;
    }

    /// <summary>
    /// 計算対象の岩塊は不要
    /// </summary>
    protected override EJudge JudgePartOtherStone => EJudge.Unnecessary ;

    #endregion

    //------------------------------------------------------------------------------

    #region プロパティ

    public double GetVolume() => Rocks.TotalVolume( StoneIds ) ;

    /// <summary>
    /// 岩塊の個数を返す
    /// </summary>
    public int    GetNumber() => Rocks.Count ;

    #endregion

    //------------------------------------------------------------------------------

    #region 構築/破棄

    public ModelRemoval( int id, Case _case ) : base( id, _case ) { }

    public override void Clear() {
      base.Clear();

      // Existing containers are emptied in place rather than replaced, so references to them held
      // elsewhere still point at the cleared objects.
      if ( Rocks     == null ) {
        Rocks     = new ModelRockAry( this );
      } else {
        Rocks    .Clear();
      }
      if ( Temporaty == null ) {
        Temporaty = new ModelTemporary( this );
      } else {
        Temporaty.Clear();
      }
    }

    public override int GetHashCode() {
      // Combines base data, rocks and temporary data by nesting tuples in a fixed order.
      return ( ( base.GetHashCode(),
                 Rocks
               ).GetHashCode(),
              Temporaty
             ).GetHashCode() ;
    }

    public void CopyFrom( ModelRemoval fm ) {
      CopyBase( fm );
      // Both parts are cloned with this instance as their new owner, so the copy's rocks refer to
      // this removal rather than to fm.
      Rocks = (ModelRockAry)fm.Rocks.Clone( this ) ;
      Temporaty = fm.Temporaty.Clone( this ) ;
    }

    public override void StoneUpdate( bool flgRemove=false ) {
      // Refreshes the selected ids against the project's stones and drops cached energies. Rocks
      // whose stone is no longer targeted are removed from Rocks only when flgRemove is true.
      StoneIds.StoneUpdate( Project.Stones ) ;
      StoneEnergys.Clear();
      if ( flgRemove ) {
        Rocks.Cleaning( StoneIds ) ;
      }
    }

    #endregion

    //----------------------------------
    #region 保存/復元

    public override void Save( BinaryWriter bw ) {
      base.Save( bw ) ;
      // Same order as Load below; changing one requires changing the other.
      Rocks    .Save( bw ) ;
      Temporaty.Save( bw ) ;
    }

    public override void Load( BinaryReader br, int ver ) {
      base.Load( br, ver ) ;
      Rocks    .Load( br, ver ) ;
      Temporaty.Load( br, ver ) ;
    }

    #endregion

    #region 概算の作成、更新

    public override void FirstCostCreate() {
      // First makes sure every existing stone has a rock and that each rock has its own estimate;
      // rocks whose estimate is already valid keep it.
      for ( int i=0 ; i<StoneIds.Length ; i++ ) {
        int stoneId = StoneIds[i] ;
        Stone stone = Project.Stones.GetById( stoneId ) ;
        if ( stone == null ) continue ;

        ModelRock rock = Rocks.GetRockByStoneId( stoneId ) ;
        if ( rock == null ) continue ;

        rock.FirstCostCreate();
      }

      // If this counter's own estimate is already valid, nothing further is rebuilt.
      if ( m_cost.IsValid() ) return ;

      // 概算の作成
      CostCreate();
      AddProvisional();
    }

    public override void CostCreate() {
      //--------------------------
      // 単価表を参照する作成
      m_cost.PreCreate();
      // After this method AutoList holds one item per existing rock, six temporary rows and one
      // Subtotal row. Example: with stones 3 and 5 selected but 5 deleted from the project, the
      // list holds one rock row, six temporary rows and the subtotal.
      PriceList list = m_cost.AutoList ;

      for ( int i=0 ; i<StoneIds.Length ; i++ ) {
        //--------------------------
        // 岩塊が現場に存在する時だけ
        int stoneId = StoneIds[i] ;
        Stone stone = Project.Stones.GetById( stoneId ) ;
        // Stones no longer present in the project get no row.
        if ( stone == null ) continue ;

        //--------------------------
        // ModelRockを追加
        ModelRock rock = Rocks.GetRockByStoneId( stoneId ) ;
        if ( rock == null ) continue ;
        // The rock's estimate is rebuilt first so that GetCost().Total below reflects its current
        // volume and crushing settings.
        rock.CostCreate();

        //--------------------------
        PrRow row ;

        // Each rock becomes a lump-sum row with quantity 1 and a unit price equal to its own
        // estimated total. StoneId is stored so that CostUpdate can find the rock again for its
        // days.
        row = new PrRow(EprRowKind.Item) {
          ClassName = "構造物とりこわし工",
          TypeName  = "岩塊番号：" + stone.StoneNo,
          ItemName  = rock.ItemName,
          Unit      = "式",
          UnitPrice = rock.GetCost().Total,
          Number    = 1,
          StoneId   = stoneId
        } ;
        list.Add( row ) ;
      }

      //--------------------------
      const string className = "仮設工" ;
      const string typeName  = "仮設費" ;
      EtempItem tempItem ;

      tempItem = EtempItem.モノレール仮設 ;
      PrRow row0 = new PrRow(EprRowKind.Item) {
        ClassName = className,
        TypeName  = typeName,
        ItemName  = ModelTemporary.ItemName( tempItem )
      } ;
      // The quantity comes from Temporaty for this item. Write runs while the names are still
      // class 仮設工, type 仮設費 and the item name. Only afterwards is the item name moved into
      // TypeName and ItemName emptied for display. The same steps repeat for the five rows below.
      row0.Number = Temporaty.Number( tempItem ) ;
      row0.Write( Project.UnitTable );
      row0.TypeName = row0.ItemName ;
      row0.ItemName = string.Empty ;
      list.Add( row0 ) ;

      tempItem = EtempItem.ロープ金網設置 ;
      PrRow row1 = new PrRow(EprRowKind.Item) {
        ClassName = className,
        TypeName  = typeName,
        ItemName = ModelTemporary.ItemName( tempItem )
      } ;
      row1.Number = Temporaty.Number( tempItem ) ;
      row1.Write( Project.UnitTable );
      row1.TypeName = row1.ItemName ;
      row1.ItemName = string.Empty ;
      list.Add( row1 ) ;

      tempItem = EtempItem.現場内小運搬  ;
      PrRow row2 = new PrRow(EprRowKind.Item) {
        ClassName = className,
        TypeName  = typeName,
        ItemName  = ModelTemporary.ItemName( tempItem )
      } ;
      row2.Number = Temporaty.Number( tempItem ) ;
      row2.Write( Project.UnitTable );
      row2.TypeName = row2.ItemName ;
      row2.ItemName = string.Empty ;
      list.Add( row2 ) ;

      tempItem = EtempItem.モノレール運搬 ;
      PrRow row3 = new PrRow(EprRowKind.Item) {
        ClassName = className,
        TypeName  = typeName,
        ItemName  = ModelTemporary.ItemName( tempItem )
      } ;
      row3.Number = Temporaty.Number( tempItem ) ;
      row3.Write( Project.UnitTable );
      row3.TypeName = row3.ItemName ;
      row3.ItemName = string.Empty ;
      list.Add( row3 ) ;

      tempItem = EtempItem.土砂等運搬  ;
      PrRow row4 = new PrRow(EprRowKind.Item) {
        ClassName = className,
        TypeName  = typeName,
        ItemName  = ModelTemporary.ItemName( tempItem )
      } ;
      row4.Number = Temporaty.Number( tempItem ) ;
      row4.Write( Project.UnitTable );
      row4.TypeName = row4.ItemName ;
      row4.ItemName = string.Empty ;
      list.Add( row4 ) ;

      tempItem = EtempItem.処分費 ;
      PrRow row5 = new PrRow(EprRowKind.Item) {
        ClassName = className,
        TypeName  = typeName,
        ItemName  = ModelTemporary.ItemName( tempItem )
      } ;
      row5.Number = Temporaty.Number( tempItem ) ;
      row5.Write( Project.UnitTable );
      row5.TypeName = row5.ItemName ;
      row5.ItemName = string.Empty ;
      list.Add( row5 ) ;

      //--------------------------
      PrRow row_ ;
      // A single subtotal closes rock rows and temporary rows together, so CostUpdate treats all
      // of them as rows before the first subtotal.
      row_ = new PrRow(EprRowKind.Subtotal);
      list.Add( row_ ) ;

      m_cost.PostCreate();
      CostUpdate();
    }

    public override void CostUpdate() {
      //--------------------------
      double rt = Project.Setting.暦日換算率 ;
      // Walks AutoList and writes results into UseList at the same index, so UseList needs at
      // least as many rows. sumC, sumI and sumI2 gather price and days since the last subtotal,
      // while sumD and sumD2 accumulate the subtotals' days.
      PriceList listAuto = m_cost.AutoList ;
      PriceList listUse  = m_cost.UseList ;
      // Total restarts from zero and grows by each subtotal's price.
      m_cost.Total = 0 ;

      // flgItem stays true until the first Subtotal row is met. While it is true, day counts can
      // come from a rock's own estimate.
      bool flgItem = true ;
      double sumC=0,sumI=0, sumD=0,sumI2=0, sumD2=0 ;
      for ( int i=0 ; i<listAuto.Count ; i++ ) {
        PrRow rowAuto = listAuto[ i ] ;
        PrRow rowUse  = listUse [ i ] ;

        switch( rowAuto.Kind ) {
          // UnitPrice rows are skipped and contribute nothing.
          case EprRowKind.UnitPrice : continue ;
          case EprRowKind.Item : {
            // 金額の計算
            double num = m_cost.Number( i ) ;
            double unitPrice = m_cost.UnitPrice( i ) ;
            // A null quantity or unit price leaves Price null and adds nothing to the running
            // price sum. Example: quantity 1 and unit price 250000 give Price Normalize(250000).
            if ( VmD.IsNull( num  ) || VmD.IsNull( unitPrice ) ) {
              rowUse.Price = VmD.NULL ;
            } else {
              double price = PmEstimate.Price.Normalize( num * unitPrice ) ;
              rowUse.Price = price ;
              sumC += price ;
            }

            // 日数の計算
            if ( flgItem ) {
              // GetRockByStoneId returns null only for a negative StoneId. For any other id it
              // returns the existing rock or adds a new one, so the per-day branch below is
              // reached only with a negative id.
              ModelRock rock0 = Rocks.GetRockByStoneId( rowAuto.StoneId ) ;
              if ( rock0 != null ) {
                CostEstimate cost0 = rock0.GetCost();
                // The rock's estimate is first updated with the same rate so its Day and Day2 are
                // current; null values are stored but not summed.
                cost0.Update(rt);
                rowUse.Days = cost0.Day;
                if ( VmD.IsNotNull( rowUse.Days ) ) {
                  sumI += rowUse.Days ;
                }
                rowUse.Days2 = cost0.Day2 ;
                if ( VmD.IsNotNull( rowUse.Days2 ) ) {
                  sumI2 += rowUse.Days2 ;
                }
              } else {
                // Days are the quantity divided by daily output, and Days2 scales that by the
                // calendar-day rate. Example: quantity 10, daily output 4 and rate 1.5 give 2.5
                // days and 3.75 for Days2 before Normalize rounding. Any null input or a zero
                // daily output leaves both null.
                double parday = m_cost.Parday( i ) ;
                if( VmD.IsNull( num   ) ||
                    VmD.IsNull( parday ) ||
                    VmD.IsNull( rt ) ||
                    VmD.IsZero( parday ) ) {
                  rowUse.Days  = VmD.NULL ;
                  rowUse.Days2 = VmD.NULL ;
                } else {
                  double days  = PmEstimate.Days  .Normalize( num / parday ) ;
                  rowUse.Days = days ;
                  sumI += days ;

                  double days2 = PmEstimate.Days2 .Normalize( days * rt ) ;
                  rowUse.Days2 = days2 ;
                  sumI2 += days2 ;
                }
              }
            } else {
              // Rows after the first subtotal always use the per-day calculation.
              double parday = m_cost.Parday( i ) ;
              if( VmD.IsNull( num   ) ||
                  VmD.IsNull( parday ) ||
                  VmD.IsNull( rt ) ||
                  VmD.IsZero( parday ) ) {
                rowUse.Days  = VmD.NULL ;
                rowUse.Days2 = VmD.NULL ;
              } else {
                double days  = PmEstimate.Days  .Normalize( num / parday ) ;
                rowUse.Days = days ;
                sumI += days ;

                double days2 = PmEstimate.Days2 .Normalize( days * rt ) ;
                rowUse.Days2 = days2 ;
                sumI2 += days2 ;
              }
            }
          } break ;
          case EprRowKind.Subtotal : {
            // Each subtotal normalizes and writes the sums gathered since the previous subtotal,
            // adds them to Total and to the running day totals, then resets them.
            sumC = PmEstimate.Price.Normalize( sumC ) ;
            rowUse.Price = sumC ;
            m_cost.Total += sumC ;
            sumC = 0 ;

            sumI = PmEstimate.DaysTotal.Normalize( sumI ) ;
            rowUse.Days = sumI ;
            sumD += sumI ;
            sumI = 0 ;

            sumI2 = PmEstimate.Days2Total.Normalize( sumI2 ) ;
            rowUse.Days2 = sumI2 ;
            sumD2 += sumI2 ;
            sumI2 = 0 ;

            flgItem = false ;
          } break ;
          case EprRowKind.Total : {
            // The Total row adds whatever was gathered after the last subtotal; its day totals are
            // summed without Normalize.
            m_cost.Total = PmEstimate.Price.Normalize( m_cost.Total + sumC ) ;
            rowUse.Price = m_cost.Total ;

            rowUse.Days = sumD + sumI ;
            rowUse.Days2 = sumD2 + sumI2 ;
          } break ;
        }
      }
    }

    public void AddProvisional() {
    }

    #endregion
    //------------------------------------------------------------------------------

  }
  //════════════════════════════════════════
  /// <summary>
  /// 除去工の単一岩塊データ
  /// </summary>
  public class ModelRock : Icost
  {
    //------------------------------------------------------------------------------

    #region フィールド/プロパティ

    public ModelRemoval Common { get; private set; }
    /// <summary>
    /// Set at construction and shared, not copied, by Clone.
    /// </summary>
    public Stone        Stone  { get; private set; }

    public bool         Flg静的破砕 { get; set; }

    public ErockKind Enum岩塊種類 { get; set; }

    public ECounterType GetCounterType() => ECounterType.除去工;

    /// <summary>
    /// Each rock keeps its own estimate, separate from the removal's m_cost, and exposes it through
    /// GetCost.
    /// </summary>
    private CostEstimate m_cost { get; set; } = new CostEstimate();

    #endregion

    //------------------------------------------------------------------------------

    #region 構築/破棄

    public ModelRock( ModelRemoval common, Stone stone ) {
      // Clear resets the flag and rock kind to the PmRemoval defaults and empties the estimate.
      Common     = common ;
      Stone      = stone ;
      Clear();
    }

    public void Clear() {
      Flg静的破砕  = PmRemoval.Flg静的破砕.Initial ;
      Enum岩塊種類 = PmRemoval.Enum岩塊種類.Initial ;
      m_cost.Clear();
    }

    public override int GetHashCode() {
      // Order-sensitive hash over stone, crushing flag, rock kind and estimate, seeded with a
      // fixed constant.
      return ( ( ( ( -1521134295,
                     Stone
                   ).GetHashCode(),
                   Flg静的破砕
                 ).GetHashCode(),
                 Enum岩塊種類
               ).GetHashCode(),
               m_cost
             ).GetHashCode() ;
    }

    public object Clone( ModelRemoval common ) {
      // The stone reference is shared, the estimate is cloned via CostEstimate.Clone, and common
      // becomes the owner.
      return new ModelRock( common, Stone ) {
        Flg静的破砕  = Flg静的破砕,
        Enum岩塊種類 = Enum岩塊種類,
        m_cost   = (CostEstimate)m_cost.Clone()
      } ;
    }

    #endregion

    //----------------------------------
    #region 保存/復元

    public void Save( BinaryWriter bw ) {
      // The stone id is written first, but Load does not read it. ModelRockAry.Load reads the id
      // itself to find the stone before calling Load, so these two must stay in step.
      bw.Write( Stone.Id ) ;
      bw.Write( Flg静的破砕 ) ;
      bw.Write( (int)Enum岩塊種類 ) ;

      m_cost.Save( bw ) ;
    }

    public void Load( BinaryReader br, int ver )
    {
      // Clear resets the estimate and settings before the stored values are read over them.
      Clear();

      Flg静的破砕     =         br.ReadBoolean() ;
      Enum岩塊種類    = (ErockKind)br.ReadInt32() ;

      m_cost.Load( br, ver ) ;
    }

    #endregion

    #region Icostメンバの実装

    public CostEstimate GetCost() {
      return m_cost ;
    }

    public void FirstCostCreate() {
      // Only an invalid estimate is rebuilt.
      if ( m_cost.IsValid() ) return ;

      // 概算の作成
      CostCreate();
    }

    public void CostCreate() {
      //--------------------------
      // 単価表
      m_cost.PreCreate();
      UnitPriceList unitTable = Common.Project.UnitTable ;

      int stoneId = Stone.Id ;
      Stone stone = Common.Project.Stones.GetById( stoneId ) ;
      // If the stone has left the project, the method returns after PreCreate without adding rows,
      // calling PostCreate or updating.
      if ( stone == null ) return ;

      const string className = "構造物とりこわし工";

      PriceList list = m_cost.AutoList ;
      // The 無筋構造物 demolition row is always added, with its quantity equal to the stone's volume.
      PrRow row = new PrRow(EprRowKind.Item) {
        ClassName = className,
        TypeName  = "無筋構造物",
        ItemName  = "人力施工 制約無 昼",
        Number    = stone.Volume
      } ;
      row.Write( Common.Project.UnitTable );
      list.Add( row ) ;

      //--------------------------
      if ( Flg静的破砕 ) {
        // Static crushing adds a second row with the same volume, and its ItemName is taken from
        // the rock kind. A kind other than the three listed leaves ItemName unset.
        row = new PrRow(EprRowKind.Item) {
          ClassName = className,
          TypeName  = "静的破砕剤",
          Number    = stone.Volume
        } ;
        switch ( Enum岩塊種類 ) {
          case ErockKind.軟岩   : { row.ItemName = "軟岩"  ; } break ;
          case ErockKind.中硬岩 : { row.ItemName = "中硬岩"; } break ;
          case ErockKind.硬岩   : { row.ItemName = "硬岩"  ; } break ;
        }
        row.Write( Common.Project.UnitTable );
        list.Add( row ) ;
      }

      //--------------------------
      row = new PrRow(EprRowKind.Subtotal);
      list.Add( row ) ;

      m_cost.PostCreate();
      CostUpdate();
    }

    public void CostUpdate() {
      //--------------------------
      m_cost.Update( Common.Project.Setting.暦日換算率 ) ;
    }

    #endregion

    #region プロパティ

    public string ItemName {
      get {
        // Builds text of the form "体積：" + formatted volume + "(m3)", followed by ",静的破砕(硬岩)" when
        // static crushing is on. If the stone is missing from the project, only the crushing part
        // appears, starting with a comma.
        string ret = string.Empty ;
        int stoneId = Stone.Id ;
        Stone stone = Common.Project.Stones.GetById( stoneId ) ;
        if ( stone != null ) {
          ret = "体積：" + PmStone.Volume.ToText( stone.Volume, string.Empty ) + "(m3)";
        }
        if ( Flg静的破砕 ) {
          ret += ",静的破砕(" ;
          switch ( Enum岩塊種類 ) {
            case ErockKind.軟岩   : { ret += "軟岩"  ; } break ;
            case ErockKind.中硬岩 : { ret += "中硬岩"; } break ;
            case ErockKind.硬岩   : { ret += "硬岩"  ; } break ;
          }
          ret += ")";
        }

        return ret ;
      }
    }

    #endregion

    //------------------------------------------------------------------------------

  }
  //════════════════════════════════════════
  /// <summary>
  /// リストつき除去工の単一岩塊データ
  /// </summary>
  public class ModelRockAry
  {
    //------------------------------------------------------------------------------

    #region フィールド/プロパティ

    private List<ModelRock> m_rocks { get; set; } = new List<ModelRock>() ;

    /// <summary>
    /// Owner passed to every rock that this array creates, clones or loads.
    /// </summary>
    public ModelRemoval Common { get; private set; }

    #endregion

    //------------------------------------------------------------------------------

    #region 構築/破棄

    public ModelRockAry( ModelRemoval common ) {
      Common = common;
    }

    public override int GetHashCode() {
      // Folds each rock's hash in list order, so reordering the rocks changes the result.
      int ret = -1521134295 ;

      foreach ( var row in m_rocks ) {
        ret = ( ret,
                row
              ).GetHashCode();
      }
      return ret ;
    }

    public object Clone( ModelRemoval common ) {
      // The list is new and each rock is cloned with common as its new owner.
      ModelRockAry ret = new ModelRockAry( common ) ;
      foreach ( var row in m_rocks ) {
        ret.m_rocks.Add( (ModelRock)row.Clone( common ) ) ;
      }
      return ret ;
    }

    #endregion

    //----------------------------------
    #region プロパティ/メソッド

    public int Count => m_rocks.Count ;

    public bool IsExist( int stoneId ) {
      // Linear search by stone id.
      foreach ( var row in m_rocks ) {
        if ( row.Stone.Id == stoneId ) return true ;
      }
      return false ;
    }

    public double TotalVolume( StoneIdAry idary ) {
      double sum=0 ;
      foreach( var row in m_rocks ) {
        // Only rocks whose stone is in idary count. One null volume among them makes the whole
        // result double.MinValue instead of a partial sum. Example: targeted volumes 1.2 and 0.5
        // give Normalize(1.7).
        if ( !idary.IsTaget( row.Stone.Id ) ) continue ;
        double vol = row.Stone.Volume ;
        if( VmD.IsNull( vol ) ) return double.MinValue ;
        sum = sum + vol ;
      }
      return PmRemoval.TotalVolume.Normalize( sum ) ;
    }

    #endregion
    
    #region パブリックメソッド

    public void Clear() {
      m_rocks.Clear();
    }

    /// <summary>
    /// 対象外岩塊を削除（計算対象外の岩塊データを削除）
    /// </summary>
    public void Cleaning( StoneIdAry stoneIds ) {
      // Count is re-read on each pass, and i is stepped back after RemoveAt so the element shifted
      // into slot i is checked too. Example: with rocks A, B, C and only B untargeted, B is
      // removed at i=1, i comes back to 1 on the next pass, and C is checked.
      for ( int i=0 ; i<Count ; i++ ) {
        int stoneId = m_rocks[ i ].Stone.Id ;
        if ( stoneIds.IsTaget( stoneId ) ) continue ;
        m_rocks.RemoveAt( i );
        i-- ;
      }
    }

    #endregion

    #region パブリックメソッド

    public ModelRock GetRockByStoneId( int stoneId ) {
      //--------------------------
      // -1を指定された時はnull
      if ( stoneId < 0 ) return null ;

      //--------------------------
      // 既に作成済みの時
      foreach ( var row in m_rocks ) {
        if ( row.Stone.Id == stoneId ) return row ;
      }

      //--------------------------
      // 新規追加
      Stone stone = Common.Project.Stones.GetById( stoneId ) ;
      // A missing rock is appended for the project's stone with that id, so repeated calls for the
      // same id return the same instance.
      m_rocks.Add( new ModelRock(Common,stone) );

      return m_rocks[ m_rocks.Count-1 ] ;
    }

    #endregion

    //----------------------------------
    #region 保存/復元

    public void Save( BinaryWriter bw ) {
      // Format: the rock count, then each rock's record in list order.
      bw.Write( Count ) ;
      foreach ( var row in m_rocks ) {
        row.Save( bw ) ;
      }
    }

    public void Load( BinaryReader br, int ver )
    {
      Clear();

      // Each record begins with the stone id written by ModelRock.Save; it is read here to resolve
      // the stone before the rest of the record is loaded.
      int cnt = br.ReadInt32() ;
      for ( int i=0 ; i<cnt ; i++ ) {
        int stoneId = br.ReadInt32() ;
        Stone stone = Common.Project.Stones.GetById( stoneId ) ;
        if ( stone != null ) {
          ModelRock rock = new ModelRock( Common, stone ) ;
          rock.Load( br, ver ) ;
          m_rocks.Add( rock ) ;
        } else {
          // For an id no longer in the project, a rock on new Stone(0) still reads its record so
          // the stream stays aligned for what follows. It is not added, so such rocks are dropped
          // on load.
          ModelRock rock = new ModelRock( Common, new Stone( 0 ) ) ;
          rock.Load( br, ver ) ;
        }
      }
    }

    #endregion
    //────────────────────────────────────────

    //------------------------------------------------------------------------------

  }
  //────────────────────────────────────────
  /// <summary>
  /// 除去工パラメータ
  /// </summary>
  public class PmRemoval
  {
    /// <summary>
    /// Defaults applied by ModelRock.Clear: static crushing off, and rock kind 中硬岩 on the next
    /// line.
    /// </summary>
    public static VmB Flg静的破砕  = new VmB( false ) ;

    public static VmE<ErockKind> Enum岩塊種類  = new VmE<ErockKind>( ErockKind.中硬岩 ) ;

    // 集計欄
    public static VmD TotalVolume = new VmD( double.MinValue, 1, EFrac.F3, 0.0, 99999 ) ; ///< 体積（m3）

    //-----------

    public static VmD 仮設単価   = new VmD( 1e+5, 0, EFrac.F1, 0, 99999999 )  ; ///< 合計モノレール

    public static VmD 運搬単価   = new VmD( 2e+5, 0, EFrac.F1, 0, 99999999 )  ;

    public static VmD 処分単価   = new VmD( 0.5e+5, 0, EFrac.F1, 0, 99999999 )  ;

    public static VmD 個数   = new VmD( double.MinValue, 0, EFrac.F1, 0, 9999 )  ; ///< 岩塊の個数
  }
}
