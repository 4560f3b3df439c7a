/*
 * Models a special protection method whose only input of its own is the absorbable energy ET. A
 * stone is judged by comparing ET with the target stone's energy, the other-stone part is always
 * Unnecessary, and no calculation book exists for any stone. The estimate holds no rows of its
 * own, because CostCreate only brackets PreCreate and PostCreate before updating. Save and Load
 * handle the base data, then ET.
 */
using System;
using System.IO;

using Symerix;
using BraleLio;
using SeltaTro;

using ElroRex.Estimate;
using ElroRex.Model;
using ElroRex.CtPocket;

namespace ElroRex.CtSpecial
{
  //════════════════════════════════════════
  /// <summary>
  /// 特殊工法データのモデルクラス
  /// </summary>
  public class ModelSpecial : Counter
  {
    //------------------------------------------------------------------------------

    #region フィールド

    private double m_ET ; ///< 吸収エネルギー

    #endregion

    //------------------------------------------------------------------------------

    #region プロパティ

    /// <summary>
    /// 吸収エネルギー（kJ）
    /// </summary>
    public double ET {
      get{ return m_ET ; }
      // Every assignment, including those in Clear and Load, passes through
      // PmSpecial.ET.Normalize.
      set{ m_ET = PmSpecial.ET.Normalize( value ) ; }
    }

    #endregion

    //------------------------------------------------------------------------------

    #region CounterDataの抽象メソッドの実装

    public override bool CheckConsistency( string memo ) {
      if ( this.Case.Memo != memo ) return false ;
      return true ;
    }

    public override ECounterClass Class => ECounterClass.防護工 ;

    public override ECounterType Type => ECounterType.特殊工法 ;

    public override string GetTypeName() => "特殊工法" ;

    public override string TypeNameShort => "特殊" ;

    public override EBookout Bookout => EBookout.None ;

    public override ECalcbook IsCalcbookAble( int stoneId ) {
      return ECalcbook.不_計算書がない工法 ;
    }

    protected override EJudge GetJudgePartStone() {
      // 入力オブジェクトが無い時
      if ( m_TargetEnergy == null ) return EJudge.Impossible ;

      // 計算対象の岩塊エネルギーがH-の時
      if ( m_TargetEnergy.IsHMinus) return EJudge.Impossible;

      // 計算対象の岩塊エネルギーがnullの時
      double v1 = PmPocket.EW.Normalize( m_TargetEnergy.Energy ) ;
      // The stone energy is normalized with PmPocket.EW before the null test and the comparison.
      if ( VmD.IsNull( v1 ) ) return EJudge.Impossible ;

      double v2 = ET ;
      if ( VmD.IsNull( v2 ) ) return EJudge.Impossible ;
      // ET below the energy is NoGood, and equality counts as Good. Example: energy 150 with ET
      // 100 gives NoGood, while ET 150 gives Good.
      if ( v2 < v1 ) return EJudge.NoGood ;
      return EJudge.Good ;
    }

    /// <summary>
    /// 計算対象の岩塊は不要
    /// </summary>
    protected override EJudge JudgePartOtherStone => EJudge.Unnecessary;

    #endregion

    //------------------------------------------------------------------------------

    #region 構築/破棄

    public ModelSpecial( int id, Case _case ) : base( id, _case ) {
      Clear() ;
    }

    public override void Clear() {
      base.Clear();
      ET    = PmSpecial.ET   .Initial ;
    }

    public override int GetHashCode() {
      return ( base.GetHashCode(),
              ET
             ).GetHashCode() ;
    }

    public void CopyFrom( ModelSpecial src ) {
      CopyBase( src );
      // Copies the field directly; the source value has already passed through the setter's
      // normalization.
      m_ET      = src.m_ET      ;
    }

    public EJudge 結果_吸収可能エネルギ {
      get {
        // 入力オブジェクトが無い時
        if ( TargetEnergy == null ) return EJudge.Impossible ;

        // 計算対象の岩塊エネルギーがH-の時
        if ( TargetEnergy.IsHMinus) return EJudge.Impossible;

        // 計算対象の岩塊エネルギーがnullの時
        double v1 = TargetEnergy.Energy ;
        // Same decision as GetJudgePartStone, but it reads the TargetEnergy property and compares
        // Energy without PmPocket.EW normalization.
        if ( VmD.IsNull( v1 ) ) return EJudge.Impossible ;

        double v2 = ET ;
        if ( VmD.IsNull( v2 ) ) return EJudge.Impossible ;
        if ( v1 > v2 ) return EJudge.NoGood ;
        return EJudge.Good ;
      }
    }

    #endregion

    //----------------------------------
    #region 保存/復元

    public override void Save( BinaryWriter bw ) {
      base.Save( bw ) ;

      bw.Write( ET ) ;
    }

    public override void Load( BinaryReader br, int ver ) {
      base.Load( br, ver ) ;

      // Read through the property, so the stored value is normalized again on load.
      ET    =       br.ReadDouble () ;
    }

    #endregion

    #region 概算の作成、更新

    public override void CostCreate() {
      // No rows are added between PreCreate and PostCreate, so the update works on an estimate
      // with no items of its own.
      m_cost.PreCreate();
      m_cost.PostCreate();
      CostUpdate();
    }

    public override void CostUpdate() {
      //--------------------------
      m_cost.Update( Project.Setting.暦日換算率 );
    }

    #endregion

    //------------------------------------------------------------------------------

  }
  //════════════════════════════════════════
  /// <summary>
  /// 特殊工法パラメータ
  /// </summary>
  public class PmSpecial
  {
    public static VmD ET   = new VmD(double.MinValue,1,EFrac.F2,0.0,99999999); ///< 吸収エネルギー
  }
}
