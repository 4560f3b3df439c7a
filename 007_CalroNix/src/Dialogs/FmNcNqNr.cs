/*
 * A read-only dialog that tabulates Nc, Nq and Nr against tanθ for the ModelWall passed to the
 * constructor. The constructor sizes the sheet and its headers. On Shown, DataToUi builds an
 * FncNcqr from the wall's φu and QpC, fills thirteen locked rows for tanθ 0.0 to 1.2, and writes
 * the wall's own stored values into the labels. Closing returns DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using ElroRex;
using ElroRex.Ubcap;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// 支持力係数 Nc,Nq,Nr(荷重の傾斜 tanθ との関係)の表示
    /// </summary>
    public partial class FmNcNqNr : Form
    {
        private const int CtanΘ = 0;
        private const int CNc = 1;
        private const int CNq = 2;
        private const int CNr = 3;
        private const int C列数 = 4;
        private const int R行数 = 13;   // tanθ ＝ 0.0～1.2 (0.1 ピッチ)

        private bool m_initFlg;

        /// <summary>表示対象の擁壁モデル</summary>
        public ModelWall Wall { get; private set; }

        private FpSpread SpreadF { get; set; }
        private SheetView SheetF { get; set; }

        /// <summary>コンストラクタ</summary>
        public FmNcNqNr(ModelWall wall)
        {
            InitializeComponent();
            // Wall is dereferenced in DataToUi on Shown, so a null wall fails there rather than
            // here.
            Wall = wall;
            SpreadF = fpSpread;
            UiUtil.InitSpread(SpreadF);
            SheetF = fpSpread_Sheet1;
            SheetF.ColumnCount = C列数;
            SheetF.RowCount = R行数;
            SheetF.ColumnHeader.Cells[0, CtanΘ].Text = "tanθ";
            SheetF.ColumnHeader.Cells[0, CNc].Text = "Nc";
            SheetF.ColumnHeader.Cells[0, CNq].Text = "Nq";
            SheetF.ColumnHeader.Cells[0, CNr].Text = "Nr";
            m_initFlg = true;
        }

        private void FmNcNqNr_Shown(object sender, EventArgs e)
        {
            FmNcNqNr_Resize(sender, e);
            DataToUi();
        }

        private void FmNcNqNr_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
        }

        /// <summary>表示</summary>
        private void DataToUi()
        {
            // SetFai and IndexQPC are applied once before the loop, so every row is computed for
            // this wall's φu and QpC.
            var fnc = new FncNcqr();
            fnc.SetFai(Wall.φu);
            fnc.IndexQPC = Wall.QpC;
            for (int r = 0; r < R行数; r++)
            {
                // Row r maps to tanθ = r / 10, so row 12 gives 1.2; raising R行数 extends the range
                // at the same 0.1 step.
                double t = r / 10.0;
                SheetF.Cells[r, CtanΘ].Text = PmWall.tanθ.ToText(t);
                // Each factor goes through Normalize before formatting, with "---" passed to
                // ToText as the alternative text.
                SheetF.Cells[r, CNc].Text = PmWall.Nc.ToText(PmWall.Nc.Normalize(fnc.Nc(t)), "---");
                SheetF.Cells[r, CNq].Text = PmWall.Nq.ToText(PmWall.Nq.Normalize(fnc.Nq(t)), "---");
                SheetF.Cells[r, CNr].Text = PmWall.Nr.ToText(PmWall.Nr.Normalize(fnc.Nr(t)), "---");
                // Locking every row keeps the table display-only.
                UiUtil.SetCellStat(SheetF.Rows[r], EcellStat.Lock);
            }
            lblFai.Text = "基礎地盤のせん断抵抗角 φu ＝ " + PmWall.φu.ToTextSpc(Wall.φu) + "°";
            // These are the values stored on the wall, not values recomputed here, so they can be
            // compared against the table rows.
            lblWall.Text = "tanθ ＝ " + PmWall.tanθ.ToText(Wall.tanθ, "---")
                         + "　Nc ＝ " + PmWall.Nc.ToText(Wall.Nc, "---")
                         + "　Nq ＝ " + PmWall.Nq.ToText(Wall.Nq, "---")
                         + "　Nr ＝ " + PmWall.Nr.ToText(Wall.Nr, "---");
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
