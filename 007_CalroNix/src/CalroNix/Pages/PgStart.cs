/*
 * A docked page that shows local HTML help pages in an embedded WebView2 browser, chosen by a
 * column of buttons on its left. Each button click stores an index from 0 to 7 in m_selectIndex
 * and calls DataToUi. DataToUi builds a path under the executable's Resource/start folder, points
 * the browser at that file and focuses the matching button. The Shown and Resize handlers stretch
 * the browser to fill the rest of the client area, less a 24-pixel margin.
 */
using System;
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.Web.WebView2.WinForms;
using ElroRex.Parts;
using FarPoint.Win.Spread;

namespace CalroNix.Pages;

[SupportedOSPlatform("windows")]
public class PgStart : DockContent, IPage
{
    /// <summary>
    /// False until the constructor has finished InitializeComponent, so PgStart_Resize ignores any
    /// Resize raised before the controls are set up.
    /// </summary>
    private bool   m_initFlg;
    /// <summary>
    /// Chooses the page DataToUi loads. It starts at 0, so calling DataToUi before any click shows
    /// はじめに.html.
    /// </summary>
    private int    m_selectIndex;

    private System.ComponentModel.IContainer? components;
    private System.Windows.Forms.Button btnはじめに;
    private System.Windows.Forms.Button btn特長;
    private Microsoft.Web.WebView2.WinForms.WebView2 webView2;
    private System.Windows.Forms.Button btnフロー;
    private System.Windows.Forms.Button btnOperate;
    private System.Windows.Forms.Button btnCalcbook;
    private System.Windows.Forms.Button btnEstimate;
    private System.Windows.Forms.Button btnSample;
    private System.Windows.Forms.Button btnUnit;

    public PgStart()
    {
        InitializeComponent();
        m_initFlg = true;
    }

    /// <summary>
    /// The designer gives webView2 only 75x23 pixels, so this sizes it once as soon as the page is
    /// first displayed.
    /// </summary>
    private void PgStart_Shown(object sender, EventArgs e)
    {
        PgStart_Resize(sender, EventArgs.Empty);
    }

    private void PgStart_Resize(object sender, EventArgs e)
    {
        if (!m_initFlg) {
            return;
        }
        // Skipping a non-positive width keeps the computed browser size from going negative.
        if (ClientSize.Width <= 0) {
            return;
        }
        // With the designer's 736x400 client area and the browser at (114, 12), the width is 736 -
        // 114 - 24 = 598 and the height is 400 - 12 - 24 = 364.
        webView2.Width = ClientSize.Width - webView2.Left - 24;
        webView2.Height = ClientSize.Height - webView2.Top - 24;
    }

    private void btnはじめに_Click(object sender, EventArgs e)
    {
        m_selectIndex = 0;
        DataToUi();
    }

    private void btn特長_Click(object sender, EventArgs e)
    {
        m_selectIndex = 1;
        DataToUi();
    }

    private void btnフロー_Click(object sender, EventArgs e)
    {
        m_selectIndex = 2;
        DataToUi();
    }

    private void btnOperate_Click(object sender, EventArgs e)
    {
        m_selectIndex = 3;
        DataToUi();
    }

    /// <summary>
    /// The index is 7 although this button sits fifth in the column at y = 132, so it must stay in
    /// step with case 7 in DataToUi, not with screen order.
    /// </summary>
    private void btnUnit_Click(object sender, EventArgs e)
    {
        m_selectIndex = 7;
        DataToUi();
    }

    private void btnCalcbook_Click(object sender, EventArgs e)
    {
        m_selectIndex = 4;
        DataToUi();
    }

    private void btnEstimate_Click(object sender, EventArgs e)
    {
        m_selectIndex = 5;
        DataToUi();
    }

    private void btnSample_Click(object sender, EventArgs e)
    {
        m_selectIndex = 6;
        DataToUi();
    }

    /// <summary>
    /// Each case resolves its file next to the executable and assigns Source, which makes WebView2
    /// navigate to that file. The trailing ! assumes the executable path has a parent directory.
    /// </summary>
    public void DataToUi()
    {
        switch (m_selectIndex)
        {
            case 0:
                {
                    string path_htm = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath)!, "Resource", "start", "はじめに.html");
                    this.webView2.Source = new Uri(path_htm);
                    // Focusing the button marks which page is showing.
                    this.btnはじめに.Focus();
                }
                break;
            case 1:
                {
                    string path_htm = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath)!, "Resource", "start", "基本操作.html");
                    this.webView2.Source = new Uri(path_htm);
                    this.btn特長.Focus();
                }
                break;
            case 2:
                {
                    string path_htm = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath)!, "Resource", "start", "画面説明.html");
                    this.webView2.Source = new Uri(path_htm);
                    this.btnフロー.Focus();
                }
                break;
            case 3:
                {
                    string path_htm = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath)!, "Resource", "start", "操作説明.html");
                    this.webView2.Source = new Uri(path_htm);
                    this.btnOperate.Focus();
                }
                break;
            case 4:
                {
                    string path_htm = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath)!, "Resource", "start", "計算書.html");
                    this.webView2.Source = new Uri(path_htm);
                    this.btnCalcbook.Focus();
                }
                break;
            case 5:
                {
                    string path_htm = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath)!, "Resource", "start", "概算工事費.html");
                    this.webView2.Source = new Uri(path_htm);
                    this.btnEstimate.Focus();
                }
                break;
            case 6:
                {
                    string path_htm = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath)!, "Resource", "start", "サンプル.html");
                    this.webView2.Source = new Uri(path_htm);
                    this.btnSample.Focus();
                }
                break;
            case 7:
                {
                    string path_htm = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath)!, "Resource", "start", "単価と部材.html");
                    this.webView2.Source = new Uri(path_htm);
                    this.btnUnit.Focus();
                }
                break;
            // An index outside 0 to 7 leaves both the browser and the focus as they were.
            default:
                break;
        }
    }
    
    /// <summary>
    /// Does nothing, as the page only displays content and has nothing to read back.
    /// </summary>
    public void UiToData()
    {
    }

    /// <summary>
    /// Disposes the designer container only on an explicit Dispose, not from a finalizer, then lets
    /// DockContent release the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
            this.btnはじめに = new System.Windows.Forms.Button();
            this.btn特長 = new System.Windows.Forms.Button();
            this.webView2 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.btnフロー = new System.Windows.Forms.Button();
            this.btnOperate = new System.Windows.Forms.Button();
            this.btnCalcbook = new System.Windows.Forms.Button();
            this.btnEstimate = new System.Windows.Forms.Button();
            this.btnSample = new System.Windows.Forms.Button();
            this.btnUnit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.webView2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnはじめに
            // 
            this.btnはじめに.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btnはじめに.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnはじめに.Location = new System.Drawing.Point(12, 12);
            this.btnはじめに.Name = "btnはじめに";
            this.btnはじめに.Size = new System.Drawing.Size(96, 24);
            this.btnはじめに.TabIndex = 0;
            this.btnはじめに.Text = "はじめに";
            this.btnはじめに.UseVisualStyleBackColor = false;
            this.btnはじめに.Click += new System.EventHandler(this.btnはじめに_Click);
            // 
            // btn特長
            // 
            this.btn特長.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btn特長.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn特長.Location = new System.Drawing.Point(12, 42);
            this.btn特長.Name = "btn特長";
            this.btn特長.Size = new System.Drawing.Size(96, 24);
            this.btn特長.TabIndex = 1;
            this.btn特長.Text = "基本の流れ";
            this.btn特長.UseVisualStyleBackColor = false;
            this.btn特長.Click += new System.EventHandler(this.btn特長_Click);
            // 
            // webView2
            // 
            this.webView2.AllowExternalDrop = true;
            this.webView2.CreationProperties = null;
            this.webView2.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView2.Location = new System.Drawing.Point(114, 12);
            this.webView2.Name = "webView2";
            this.webView2.Size = new System.Drawing.Size(75, 23);
            this.webView2.TabIndex = 7;
            this.webView2.ZoomFactor = 1D;
            // 
            // btnフロー
            // 
            this.btnフロー.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btnフロー.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnフロー.Location = new System.Drawing.Point(12, 72);
            this.btnフロー.Name = "btnフロー";
            this.btnフロー.Size = new System.Drawing.Size(96, 24);
            this.btnフロー.TabIndex = 2;
            this.btnフロー.Text = "画面説明";
            this.btnフロー.UseVisualStyleBackColor = false;
            this.btnフロー.Click += new System.EventHandler(this.btnフロー_Click);
            // 
            // btnOperate
            // 
            this.btnOperate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btnOperate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOperate.Location = new System.Drawing.Point(12, 102);
            this.btnOperate.Name = "btnOperate";
            this.btnOperate.Size = new System.Drawing.Size(96, 24);
            this.btnOperate.TabIndex = 3;
            this.btnOperate.Text = "操作説明";
            this.btnOperate.UseVisualStyleBackColor = false;
            this.btnOperate.Click += new System.EventHandler(this.btnOperate_Click);
            // 
            // btnCalcbook
            // 
            this.btnCalcbook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btnCalcbook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalcbook.Location = new System.Drawing.Point(12, 162);
            this.btnCalcbook.Name = "btnCalcbook";
            this.btnCalcbook.Size = new System.Drawing.Size(96, 24);
            this.btnCalcbook.TabIndex = 5;
            this.btnCalcbook.Text = "計算書";
            this.btnCalcbook.UseVisualStyleBackColor = false;
            this.btnCalcbook.Click += new System.EventHandler(this.btnCalcbook_Click);
            // 
            // btnEstimate
            // 
            this.btnEstimate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btnEstimate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEstimate.Location = new System.Drawing.Point(12, 192);
            this.btnEstimate.Name = "btnEstimate";
            this.btnEstimate.Size = new System.Drawing.Size(96, 24);
            this.btnEstimate.TabIndex = 6;
            this.btnEstimate.Text = "概算工事費";
            this.btnEstimate.UseVisualStyleBackColor = false;
            this.btnEstimate.Click += new System.EventHandler(this.btnEstimate_Click);
            // 
            // btnSample
            // 
            this.btnSample.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btnSample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSample.Location = new System.Drawing.Point(12, 222);
            this.btnSample.Name = "btnSample";
            this.btnSample.Size = new System.Drawing.Size(96, 24);
            this.btnSample.TabIndex = 7;
            this.btnSample.Text = "サンプル";
            this.btnSample.UseVisualStyleBackColor = false;
            this.btnSample.Click += new System.EventHandler(this.btnSample_Click);
            // 
            // btnUnit
            // 
            this.btnUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btnUnit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnit.Location = new System.Drawing.Point(12, 132);
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.Size = new System.Drawing.Size(96, 24);
            this.btnUnit.TabIndex = 4;
            this.btnUnit.Text = "単価と部材";
            this.btnUnit.UseVisualStyleBackColor = false;
            this.btnUnit.Click += new System.EventHandler(this.btnUnit_Click);
            // 
            // PgStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(736, 400);
            this.ControlBox = false;
            this.Controls.Add(this.btnUnit);
            this.Controls.Add(this.btnSample);
            this.Controls.Add(this.btnEstimate);
            this.Controls.Add(this.btnCalcbook);
            this.Controls.Add(this.btnOperate);
            this.Controls.Add(this.btnフロー);
            this.Controls.Add(this.webView2);
            this.Controls.Add(this.btn特長);
            this.Controls.Add(this.btnはじめに);
            this.Name = "PgStart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgStart";
            this.Shown += new System.EventHandler(this.PgStart_Shown);
            this.Resize += new System.EventHandler(this.PgStart_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.webView2)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
}
