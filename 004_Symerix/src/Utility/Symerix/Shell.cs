/*
 * Starts programs, documents or folders through the operating system shell. Execute and
 * ExecuteWait catch a Win32Exception from Process.Start, which occurs when nothing can open the
 * target, and report it in a message box instead of throwing. Explorer has no such handler.
 */
namespace Symerix {
	public static class Shell
	{
		/// <summary>
		/// シェル実行
		/// </summary>
		/// <param name="line">実行ライン</param>
		public static void Execute(string line)
		{
			try
			{
				System.Diagnostics.Process.Start(
					new System.Diagnostics.ProcessStartInfo
					{
						FileName = line,
						UseShellExecute = true
					});
			}
			catch (System.ComponentModel.Win32Exception ex) // 関連付けられたプログラムがない（Linux で xdg-open がない時など）
			{
				System.Windows.Forms.MessageBox.Show($"{line}\n{ex.Message}", "シェル実行");
			}
		}

		/// <summary>
		/// シェル実行してプロセス終了待ち。標準はシェルを使用、リダイレクトはシェル非使用
		/// </summary>
		public static void ExecuteWait(string line,bool flgUseShell=true) {
            var pinfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = line
            };
            // Without the shell the target must be an executable; CreateNoWindow hides its console
            // window.
            if(flgUseShell) {
                pinfo.UseShellExecute = true;
            } else {
                pinfo.CreateNoWindow = true;
                pinfo.UseShellExecute = false;
            }
 
            System.Diagnostics.Process? p;
            try
            {
                p = System.Diagnostics.Process.Start(pinfo);
            }
            catch (System.ComponentModel.Win32Exception ex) // 関連付けられたプログラムがない
            {
                System.Windows.Forms.MessageBox.Show($"{line}\n{ex.Message}", "シェル実行");
                return;
            }
			// Process.Start can return null, for instance when the target is handed to an already
			// running process, and then there is nothing to wait for.
			p?.WaitForExit() ;
		}

		/// <summary>
		/// シェル実行。エクスプローラー
		/// </summary>
		public static void Explorer(string fpath)
		{
			// Opens the folder that contains fpath, not fpath itself.
			string dpath = System.IO.Path.GetDirectoryName( fpath );
			System.Diagnostics.Process.Start(
				new System.Diagnostics.ProcessStartInfo
				{
					FileName = dpath,
					UseShellExecute = true
				});
		}

	}
}
