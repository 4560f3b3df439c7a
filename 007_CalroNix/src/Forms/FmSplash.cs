/*
 * Borderless white 400×200 window centred on screen and kept off the taskbar; it shows
 * AppConst.AppName in 24-point text and AppConst.AppFullVersion in a 40-pixel strip along the
 * bottom.
 */
namespace CalroNix.Forms;

/// <summary>
/// 起動中に表示するスプラッシュ画面
/// </summary>
public class FmSplash : Form
{
    public FmSplash()
    {
        FormBorderStyle = FormBorderStyle.None;
        StartPosition = FormStartPosition.CenterScreen;
        ShowInTaskbar = false;
        BackColor = Color.White;
        ClientSize = new Size(400, 200);
        Controls.Add(new Label { Text = AppConst.AppFullVersion, Dock = DockStyle.Bottom, Height = 40, TextAlign = ContentAlignment.MiddleCenter });
        Controls.Add(new Label { Text = AppConst.AppName, Dock = DockStyle.Fill, Font = new Font(Font.FontFamily, 24f), TextAlign = ContentAlignment.MiddleCenter });
    }
}
