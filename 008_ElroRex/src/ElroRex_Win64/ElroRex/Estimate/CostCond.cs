/*
 * Keeps the three estimate conditions (dig soil, fence type and wire-mesh area class) as enum
 * values and turns each into a labelled display string. It also copies, resets, hashes and
 * persists them, and CostEstimate clones, clears, saves and loads it as part of its own state.
 * Save and Load must stay in step because both use the fixed order DigSoil, FenceType, 金網面積, each
 * as one Int32.
 */
using System;
using System.IO;


namespace ElroRex.Estimate
{
   public class CostCond:ICloneable
   {
      public EdigSoil           DigSoil     { get; set; }
      public EfenceType         FenceType   { get; set; }
      public E金網面積          金網面積 { get; set; }

      /****************************************************/
      /* コンストラクタ                                      */
      /****************************************************/
      public CostCond()
      {
      }

      /****************************************************/
      /* 概算インスタンスの複製を生成するメソッド                  */
      /****************************************************/
      public object Clone()
      {
         // Enum values copy by value, so the clone shares nothing with this instance.
         return new CostCond { DigSoil   = this.DigSoil,
                               FenceType = this.FenceType,
                               金網面積 = this.金網面積,
                             };
      }

      /****************************************************/
      /* ハッシュ値を求めるメソッド                             */
      /****************************************************/
      public override int GetHashCode()
      {
         // Chains the three fields through nested value-tuple hashes starting from a fixed seed,
         // so changing any one condition changes the result.
         return (((-1521134295, DigSoil).GetHashCode(), FenceType).GetHashCode(), 金網面積).GetHashCode();
      }

      /****************************************************/
      /* 金網条件を文字列として返すメソッド                      */
      /****************************************************/
      public string  Text金網条件
      {
         get
         {
            switch(金網面積)
            {
               case E金網面積.以上500m2  : return "金網面積：500m2以上";
               case E金網面積.未満500m2  : return "金網面積：500m2未満";
               // Any enum value without a case, such as an undefined integer read by Load, yields
               // "???" rather than throwing; the other Text properties follow the same rule.
               default                   : return "???";
            }
         }
      }

      /****************************************************/
      /* 掘削土質を文字列として返すメソッド                      */
      /****************************************************/
      public string  Text掘削土質
      {
         get
         {
            switch(DigSoil)
            {
               case EdigSoil.砂質土  : return "掘削土質：砂質土";
               case EdigSoil.礫質土  : return "掘削土質：礫質土";
               case EdigSoil.粘性土  : return "掘削土質：粘性土";
               case EdigSoil.軟岩    : return "掘削土質：軟岩";
               case EdigSoil.硬岩    : return "掘削土質：硬岩";
               default                     : return "???";
            }
         }
      }

      /****************************************************/
      /* 柵タイプを文字列として返すメソッド                    */
      /****************************************************/
      public string  Text柵タイプ
      {
         get
         {
            switch(FenceType)
            {
               case EfenceType.標準型  : return "柵タイプ：標準型";
               case EfenceType.耐雪型  : return "柵タイプ：耐雪型";
               default                 : return "???";
            }
         }
      }

      /****************************************************/
      /* 値をクリアするメソッド                             */
      /****************************************************/
      public void  Clear()
      {
         // The defaults are the first listed case of each Text property: sandy soil, standard
         // fence, and an area of 500 m2 or more.
         DigSoil   = EdigSoil.砂質土;
         FenceType = EfenceType.標準型;
         金網面積 = E金網面積.以上500m2;
      }

      /****************************************************/
      /* インスタンスデータをファイルに保存するメソッド                   */
      /****************************************************/
      public void  Save(BinaryWriter bw)
      {
         // Each enum is written as its underlying 32-bit integer, so the file depends on the
         // numeric value of each enum member.
         bw.Write((Int32)DigSoil);
         bw.Write((Int32)FenceType);
         bw.Write((Int32)金網面積);
      }

      /****************************************************/
      /* 概算インスタンスのデータをファイルから読み込むメソッド          */
      /****************************************************/
      public void  Load(BinaryReader br, Int32 ver)
      {
         // Clear runs first, but all three fields are then overwritten; the integers are cast
         // without range checks, so an unknown value stays in the field and shows as "???" in the
         // Text properties.
         Clear();
         DigSoil   = (EdigSoil)br.ReadInt32();
         FenceType = (EfenceType)br.ReadInt32();
         金網面積 = (E金網面積)br.ReadInt32();
      }

   }
}
