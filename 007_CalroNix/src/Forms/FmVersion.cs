/*
 * Fixed 320×120 version dialog, centred on its parent, that shows AppConst.AppFullName and has an
 * OK button in the bottom-right corner; Enter presses OK.
 */
namespace CalroNix.Forms;

/// <summary>
/// バージョン情報
/// </summary>
public class FmVersion : Form
{
    public FmVersion()
    {
        Text = "バージョン情報";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        ClientSize = new Size(320, 120);
        // The button's position is worked out from the 320×120 client size less its own 96×23 size
        // and the AppConst margins, so that its right and bottom edges sit those margins in from
        // the dialog edges; if ClientSize changes, these literals must change with it.
        var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(96, 23), Location = new Point(320 - 96 - AppConst.UiSpaceRight, 120 - 23 - AppConst.UiSpaceBottom) };
        Controls.Add(buttonOk);
        Controls.Add(new Label { Text = AppConst.AppFullName, Location = new Point(AppConst.UiSpaceRight, 24), AutoSize = true });
        // The OK button's DialogResult closes a dialog opened with ShowDialog and returns OK.
        AcceptButton = buttonOk;
    }
}
