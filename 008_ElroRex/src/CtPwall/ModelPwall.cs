/*
 * Models a rockfall protection retaining wall as a Counter. Its wall-specific data, results, cost
 * items and persistence all live in one ModelWall held in Wall, which is created with this
 * instance as owner. Judgement runs in two parts: the per-stone part checks only stability at rock
 * impact, and the other part walks seven situation values through bearing capacity, sliding and
 * overturning, stopping as soon as Judge.CounterIf returns true. Calculation books are written
 * through WordPwall. Save and Load handle the base data first and the wall second, so both must
 * keep that order.
 */
using System;
using System.IO;

using Symerix;
using BraleLio;

using ElroRex.Estimate ;
using ElroRex.Model ;

namespace ElroRex.CtPwall
{
  //════════════════════════════════════════
  /// <summary>
  /// 落石防護擁壁データのモデルクラス
  /// </summary>
  public class ModelPwall : Counter
  {
    //------------------------------------------------------------------------------

    #region CounterDataの抽象メソッドの実装

    public override bool CheckConsistency( string memo ) {
      // Consistent only when the case memo matches and the wall also passes its own check with the
      // same memo.
      if ( Case.Memo != memo ) return false ;
      if ( !Wall.CheckConsistency( memo ) ) return false ;
      return true ;
    }

    public override ECounterClass Class => ECounterClass.防護工 ;

    public override ECounterType Type => ECounterType.落石防護擁壁 ;

    public override string GetTypeName () => "落石防護擁壁" ;

    public override string TypeNameShort => "擁壁" ;

    public override EBookout Bookout => EBookout.Select ;

    public override ECalcbook IsCalcbookAble(int stoneId) {
      // A calculation book is offered only for stones listed in StoneIds.
      if ( !StoneIds.IsTaget( stoneId ) ) return ECalcbook.不_岩塊未選択 ;
      return ECalcbook.可_岩塊の計算書 ;
    }

    protected override EJudge GetJudgePartStone() {
      // ret starts as Unnecessary and Judge.CounterIf folds each result into it; a true return
      // ends the check early with the value reached so far.
      EJudge ret = EJudge.Unnecessary ;
      
      // 落石衝突時の安定性
      if ( Judge.CounterIf( ref ret, Wall.結果_落石衝突時の安定性() ) ) return ret;

      return ret;
    }

    /// <summary>
    ///  基礎地盤の支持力、滑動、転倒の安定性
    /// </summary>
    protected override EJudge JudgePartOtherStone {
      get {
        EJudge ret = EJudge.Unnecessary ;

        // i runs from 0 to 6 and is cast to Esituation, so every check below is repeated for seven
        // situation values in that order.
        for ( int i=0 ; i<7 ; i++ ) {
          //--------------------------
          // 基礎地盤の支持力
          if ( Judge.CounterIf( ref ret, Wall.結果_支持q1((Esituation)i) ) ) return ret;
          if ( Judge.CounterIf( ref ret, Wall.結果_支持q2((Esituation)i) ) ) return ret;

          //--------------------------
          // 滑動
          if ( Judge.CounterIf( ref ret, Wall.結果_滑動((Esituation)i) ) ) return ret;

          // 転倒
          if ( Judge.CounterIf( ref ret, Wall.結果_転倒((Esituation)i) ) ) return ret;
        }
        return ret;
      }
    }

    public override void CreateCalcbook( string path, uint bookOption, StoneClass sc ) {
      //========================
      // Wordクラスのオブジェクトを生成
      using ( Docx docx = new Docx( path, WordBase.ElroRexSectionProp().Build() ) ) {

        //========================
        // 計算書の生成
        WordPwall pWall = new WordPwall( docx, this ) ;
        // With no target stone the book is still produced, with an empty stone number.
        string stoneNo = TargetStone != null ? TargetStone.StoneNo : string.Empty ;
        pWall.計算書生成( bookOption,
                         Project.Site,
                         GetTypeName() + "工 設計計算書",
                         stoneNo,
                         Comment,
                         Case.Memo,
                         sc
                       ) ;
      }
    }

    public override void 計算一覧出力( Docx docx, StoneClass sc ) {
      WordPwall pWall = new WordPwall( docx, this ) ;
      pWall.計算一覧中表紙( Project.Site, GetTypeName(), Comment );

      // Ids missing from the project's stones are skipped. Each remaining id becomes the target
      // before its page is written, so 計算一覧 reads that stone, and the target is not restored after
      // the loop.
      for ( int i=0 ; i<StoneIds.Length ; i++ ) {
        int stoneId = StoneIds[i] ;
        Stone stone = Project.Stones.GetById( stoneId );
        if ( stone == null ) continue ;
        SetTargetStone( stoneId ) ;
        pWall.NewPage() ;
        pWall.計算一覧( sc ) ;
      }
    }

    #endregion

    //------------------------------------------------------------------------------

    #region プロパティ

    public ModelWall    Wall { get; set; }

    #endregion

    //------------------------------------------------------------------------------

    #region 構築/破棄

    public ModelPwall( int id, Case _case ) : base( id, _case ) {
      // Clear builds the Wall, so Wall is non-null once construction finishes.
      Clear() ;
    }

    public override void Clear() {
      base.Clear() ;
      Wall    = new ModelWall   ( this );
    }

    public override int GetHashCode() {
      return ( base.GetHashCode(),
               Wall
             ).GetHashCode() ;
    }

    public void CopyFrom( ModelPwall fm ) {
      CopyBase( fm );
      // The wall is cloned with this instance as its owner rather than shared with fm.
      Wall   = fm.Wall.Clone   ( this );
    }

    #endregion
    
    //----------------------------------
    #region 保存/復元

    public override void Save( BinaryWriter bw ) {
      base.Save( bw ) ;

      // Must follow base.Save so that Load reads the same sequence.
      Wall.Save( bw ) ;
    }

    public override void Load( BinaryReader br, int ver ) {
      base.Load( br, ver ) ;

      Wall  .Load( br, ver ) ;
    }

    #endregion
  
    #region 概算の作成、更新

    public override void CostCreate() {
      // Rows are added in a fixed order: foundation work, earthwork, then one Subtotal row
      // covering both, before PostCreate and a recalculation.
      m_cost.PreCreate();
      PriceList list = m_cost.AutoList ;
      Wall.CostCreate基礎工( m_cost ) ;
      Wall.CostCreate土工  ( m_cost ) ;

      PrRow row_ ;
      row_ = new PrRow(EprRowKind.Subtotal);
      list.Add( row_ ) ;

      m_cost.PostCreate();
      CostUpdate();
    }

    public override void CostUpdate()
    {
      var autoList    = m_cost.AutoList ;
      int count = 0 ;
      // count is passed by reference through both calls, in the same order the rows were created,
      // so the earthwork update receives whatever value the foundation update left in it.
      Wall.CostUpdate基礎工( m_cost, ref count ) ;
      Wall.CostUpdate土工  ( m_cost, ref count ) ;

      m_cost.Update( Project.Setting.暦日換算率 );
    }
    #endregion
    //------------------------------------------------------------------------------

  }
  //════════════════════════════════════════
}
