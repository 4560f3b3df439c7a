/*
 * Stores a grid of doubles addressed by EmomentRow and EmomentCol: one row per load source plus a
 * total row, with columns for the two forces, their arms and the two moments. Clear sets every
 * cell to -1.71e+308. Callers fill the force and arm cells, then Calc derives each row's resisting
 * moment (vertical force × X arm) and overturning moment (horizontal force × Y arm). Calc also
 * sums five named rows into the total row. It must come after the force and arm cells are set,
 * because it reads them and writes only the moment columns and the total row.
 */
using System;

namespace ElroRex.Model
{
    /// <summary>
    /// ２次元モーメント表
    /// </summary>
    public class WallMoment
    {
        /// <summary>
        /// Sized by the enum members 行数 and 列数, which must exceed every row or column index used.
        /// </summary>
        private double[,] m_table = new double[(int)EmomentRow.行数, (int)EmomentCol.列数];
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WallMoment()
        {
            this.Clear();
        }

        /// <summary>
        /// テーブルアクセス
        /// </summary>
        public double this[EmomentRow row, EmomentCol col]
        {
            get
            {
                // Enum values are cast straight to array indices; only the array's own bounds
                // check applies.
                return this.m_table[(int)row, (int)col];
            }
            set
            {
                this.m_table[(int)row, (int)col] = value;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < (int)EmomentRow.行数; i++)
            {
                for (int j = 0; j < (int)EmomentCol.列数; j++)
                {
                    // Every cell, the total row included, holds -1.71e+308 until written.
                    this.m_table[i, j] = -1.71e+308;
                }
            }
        }

        /// <summary>
        /// モーメント表の計算
        /// </summary>
        public void Calc()
        {
            //抵抗モーメント、転倒モーメントを計算
            for (int i = 0; i < (int)EmomentRow.行数 - 1; i++)
            {
                // Covers every row index except the last. Each row's Mr is 鉛直力 × アームX and its Mo
                // is 水平力 × アームY, both via Symerix.VmD.Mul. Example: V 100 at X 2.7 gives Mr 270,
                // and H 40 at Y 1.0 gives Mo 40.
                this.m_table[i, (int)EmomentCol.抵抗モーメント] = PmWall.Mr.Normalize(Symerix.VmD.Mul(this.m_table[i, (int)EmomentCol.鉛直力],
                                                                                         this.m_table[i, (int)EmomentCol.アームX]));
                this.m_table[i, (int)EmomentCol.転倒モーメント] = PmWall.Mo.Normalize(Symerix.VmD.Mul(this.m_table[i, (int)EmomentCol.水平力],
                                                                                         this.m_table[i, (int)EmomentCol.アームY]));
            }

            //最終行の合計を計算
            this.m_table[(int)EmomentRow.合計, (int)EmomentCol.鉛直力] = PmWedgePressure.PV.Normalize(Symerix.VmD.SumNonNull(
                                                                          new double[]{
                                                                             this.m_table[(int)EmomentRow.自重, (int)EmomentCol.鉛直力],
                                                                             this.m_table[(int)EmomentRow.土圧, (int)EmomentCol.鉛直力],
                                                                             this.m_table[(int)EmomentRow.落石荷重, (int)EmomentCol.鉛直力],
                                                                             this.m_table[(int)EmomentRow.積雪荷重, (int)EmomentCol.鉛直力],
                                                                             this.m_table[(int)EmomentRow.追加荷重, (int)EmomentCol.鉛直力],
                                                                          }));

            // Total horizontal force over the same five rows; WallContext compares its size with
            // 0.001 to decide whether sliding is checked, and divides by it in Fss.
            this.m_table[(int)EmomentRow.合計, (int)EmomentCol.水平力] = PmWedgePressure.PH.Normalize(Symerix.VmD.SumNonNull(
                                                                          new double[]{
                                                                             this.m_table[(int)EmomentRow.自重, (int)EmomentCol.水平力],
                                                                             this.m_table[(int)EmomentRow.土圧, (int)EmomentCol.水平力],
                                                                             this.m_table[(int)EmomentRow.落石荷重, (int)EmomentCol.水平力],
                                                                             this.m_table[(int)EmomentRow.積雪荷重, (int)EmomentCol.水平力],
                                                                             this.m_table[(int)EmomentRow.追加荷重, (int)EmomentCol.水平力],
                                                                          }));

            // Total resisting moment is the sum of the row moments, not total V times one arm:
            // self weight Mr 500 plus earth pressure Mr 270 gives 770. Each total lists its five
            // rows explicitly, so a new load row has to be added to all four lists.
            this.m_table[(int)EmomentRow.合計, (int)EmomentCol.抵抗モーメント] = PmWall.Mr.Normalize(Symerix.VmD.SumNonNull(
                                                                          new double[]{
                                                                             this.m_table[(int)EmomentRow.自重, (int)EmomentCol.抵抗モーメント],
                                                                             this.m_table[(int)EmomentRow.土圧, (int)EmomentCol.抵抗モーメント],
                                                                             this.m_table[(int)EmomentRow.落石荷重, (int)EmomentCol.抵抗モーメント],
                                                                             this.m_table[(int)EmomentRow.積雪荷重, (int)EmomentCol.抵抗モーメント],
                                                                             this.m_table[(int)EmomentRow.追加荷重, (int)EmomentCol.抵抗モーメント],
                                                                          }));

            // Total overturning moment; WallContext.d uses (total Mr - total Mo) / total V.
            this.m_table[(int)EmomentRow.合計, (int)EmomentCol.転倒モーメント] = PmWall.Mo.Normalize(Symerix.VmD.SumNonNull(
                                                                          new double[]{
                                                                             this.m_table[(int)EmomentRow.自重, (int)EmomentCol.転倒モーメント],
                                                                             this.m_table[(int)EmomentRow.土圧, (int)EmomentCol.転倒モーメント],
                                                                             this.m_table[(int)EmomentRow.落石荷重, (int)EmomentCol.転倒モーメント],
                                                                             this.m_table[(int)EmomentRow.積雪荷重, (int)EmomentCol.転倒モーメント],
                                                                             this.m_table[(int)EmomentRow.追加荷重, (int)EmomentCol.転倒モーメント],
                                                                          }));
        }
    }
}
