/*
 * Live monitor for an open Project, shown as a fixed, always-on-top dialog. A timer polls the
 * project's active case index, active counter and hash code, and updateForm turns that state, plus
 * the stage and command pair from the owning FmMain, into label text. The start hash is captured
 * on Shown and on the restart button, so the coloured symbol shows whether the project's hash has
 * moved since then. With no project, every label shows a placeholder and the restart button is
 * disabled.
 */
using ElroRex;

namespace CalroNix.Forms;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmDebug : Form
{
    /// <summary>
    /// Set only after the constructor has assigned every field, so Resize events raised inside
    /// InitializeComponent are ignored.
    /// </summary>
    private bool m_initFlg;
    private Counter? m_counter;
    /// <summary>
    /// Same value that FmDebug_Shown assigns when there is no project; both hashes keep it until a
    /// project is present.
    /// </summary>
    private int m_hashStart = -2100000000;
    private int m_hashNow = -2100000000;
    /// <summary>
    /// Stays -1 until the first timer tick reads the project's active case index.
    /// </summary>
    private int m_activeCase = -1;
    /// <summary>
    /// Queried on every updateForm for the stage and command values, so it must be assigned before
    /// the first refresh.
    /// </summary>
    private FmMain m_main;

    private Project? m_prject {get; set;}

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FmDebug(Project? prj, FmMain fm)
    {
        InitializeComponent();
        m_prject = prj;
        m_main = fm;
        m_initFlg = true;
    }

    private void FmDebug_Shown(object sender, EventArgs e)
    {
        if(m_prject != null){
            // Start and current hash begin equal, so the symbol reads 変更なし until the project's
            // hash differs.
            m_hashNow = m_prject.GetHashCode();
            m_hashStart = m_hashNow;
        } 
        else{
            m_hashNow = -2100000000;
            m_hashStart = -2100000000;
        }
        // Polling starts here and not in the constructor, after the start hash is captured.
        timer1.Enabled = true;
        // Reuses the Resize handler to fill every label once before the first timer tick.
        FmDebug_Resize(sender, e);
    }

    private void FmDebug_Resize(object sender, EventArgs e)
    {
        // Without this guard, a Resize fired while InitializeComponent sets ClientSize would reach
        // updateForm before m_main is assigned.
        if(!m_initFlg){
            return;
        }
        updateForm();
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
        if(m_prject == null){
            return;
        }
        // Only the tick refreshes the case index and counter; Resize and the button redraw from
        // these cached values.
        m_activeCase = m_prject.Cases.ActiveIndex;
        m_counter = m_prject.ActiveCounter;
        m_hashNow = m_prject.GetHashCode();
        updateForm();
    }

    #region メッセージ処理
    private void buttonClear_Click(object sender, EventArgs e)
    {
        if(m_prject == null){
            return;
        }
        // The project is asked to update its hash before it is re-read, and start and current are
        // both set to that value, which resets the symbol to 変更なし.
        m_prject.UpdateHash();
        m_hashNow = m_prject.GetHashCode();
        m_hashStart = m_hashNow;
        updateForm();

    }
    #endregion

    #region メソッド
    private void updateForm()
    {
        //indexとcommandを取得する
        int index;
        int command;
        if(m_prject != null){
            buttonClear.Enabled = true;
            String strHashStart = $"開始Hash = ";
            // The hash appears as eight hex digits only when Symerix.VmI.IsNotNull accepts it,
            // otherwise as ---.
            if(Symerix.VmI.IsNotNull(m_hashStart)){
                strHashStart += $"{m_hashStart:X8}";
            }
            else{
                strHashStart += $"---";
            }
            labelHashStart.Text = strHashStart;
            String strHashNow = $"現在Hash = ";
            // The current hash is re-read on every redraw, so Resize and button refreshes also see
            // the latest value.
            m_hashNow = m_prject.GetHashCode();
            if(Symerix.VmI.IsNotNull(m_hashNow)){
                strHashNow += $"{m_hashNow:X8}";
            }
            else{
                strHashNow += $"---";
            }
            labelHashNow.Text = strHashNow;
            // Grey 停止中 wins over the comparison whenever either hash fails the IsNull test;
            // otherwise blue means equal and orange-red means changed.
            if(Symerix.VmI.IsNull(m_hashStart) || Symerix.VmI.IsNull(m_hashNow)){
                labelSymbol.Text = "停止中";
                labelSymbol.BackColor = System.Drawing.Color.Gray;
            }
            else if(m_hashStart == m_hashNow){
                labelSymbol.Text = "変更なし";
                labelSymbol.BackColor = System.Drawing.Color.DodgerBlue;
            }
            else{
                labelSymbol.Text = "変更あり";
                labelSymbol.BackColor = System.Drawing.Color.OrangeRed;
            }
            labelActivecase.Text = "アクティブケース = " + m_activeCase.ToString();
            if(m_counter != null){
                labelCounter.Text = "対策工 : " + m_counter.GetTypeName();
                string strStone = "対象岩塊ID : ";
                // Ids are joined with commas and no trailing separator, e.g. StoneIds {3, 7, 9}
                // gives 対象岩塊ID : 3,7,9.
                for (int i = 0; i < m_counter.StoneIds.Length; i++)
                {
                    int stoneId = m_counter.StoneIds[i];
                    if(i != 0){
                        strStone += ",";
                    }
                    strStone += stoneId.ToString();
                }
                labelStones.Text = strStone;
                Stone? targetStone = m_counter.TargetStone;
                if(targetStone != null){
                    // The label shows StoneNo from the project's stone collection, looked up by
                    // Id, not the counter's own object.
                    Stone t = m_prject.Stones.GetById(targetStone.Id);
                    String strTarget = "TargetStone : " + t.StoneNo;
                    labelTargetStone.Text = strTarget;
                }
                else{
                    labelTargetStone.Text = "TargetStone : なし";
                }
                StoneEnergy? targetEnergy = m_counter.TargetEnergy;
                if(targetEnergy != null){
                    Stone t = m_prject.Stones.GetById(targetEnergy.StoneId);
                    String strTarget = "TargetEnergy : " + t.StoneNo;
                    labelTargetEnergy.Text = strTarget;
                }
                else{
                    labelTargetEnergy.Text = "TargetEnergy : なし";
                }
                if(Symerix.VmI.IsNull(m_counter.UiSelectedStoneId)){
                    labelSelectStone.Text = "選択岩塊 : なし";
                }
                else{
                    Stone t = m_prject.Stones.GetById(m_counter.UiSelectedStoneId);
                    labelSelectStone.Text = "選択岩塊 : " + t.StoneNo;
                }
            }
            else{
                labelCounter.Text = "対策工 : なし";
                labelStones.Text = "対象岩塊 : なし";
                labelTargetStone.Text = "TargetStone : なし";
                labelTargetEnergy.Text = "TargetEnergy : なし";
                labelSelectStone.Text = "選択岩塊 : なし";
            }

        }
        else{
            buttonClear.Enabled = false;
            labelHashStart.Text = "開始Hash = ---";
            labelHashNow.Text = "現在Hash = ---";
            labelSymbol.Text = "停止中";
            labelSymbol.BackColor = System.Drawing.Color.DimGray;
            labelActivecase.Text = "アクティブケース = ---";
            labelCounter.Text = "対策工 : なし";
            labelStones.Text = "対象岩塊 : なし";
            labelTargetStone.Text = "TargetStone : なし";
            labelTargetEnergy.Text = "TargetEnergy : なし";
            labelSelectStone.Text = "選択岩塊 : なし";

        }
        (index, command) = m_main.ApiGetCommand();
        labelStage.Text = "ステージ：" + index.ToString();
        labelCommand.Text = "コマンド：" + command.ToString();
    }    
    #endregion

}
