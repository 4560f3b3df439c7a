/*
 * Starts the app: configures WinForms, calls ElroRex.Flags.SetFlags, opens the splash, then runs
 * FmMain.
 */
namespace CalroNix;

static class Program
{
    /// <summary>
    /// アプリケーションのメイン エントリ ポイント
    /// </summary>
    [STAThread]
    static void Main()
    {
        ApplicationConfiguration.Initialize();
        ElroRex.Flags.SetFlags();
        Global.OpenSplash();
        Application.Run(new Forms.FmMain());
    }
}
