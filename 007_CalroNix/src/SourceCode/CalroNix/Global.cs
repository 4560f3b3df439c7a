/*
 * Static helpers for the forms: one splash window, debug output, the paths of the three sample
 * files beside the executable, and a contact dialog. The splash reference is the only shared
 * state. Both OpenSplash and CloseSplash check it, so repeated calls are harmless. ShowDravofen
 * builds an HTML page in a temporary folder and shows it in a modal web view.
 */
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace CalroNix
{
	[SupportedOSPlatform("windows")]
	static public class Global
	{
		static CalroNix.Forms.FmSplash? m_splash = null;
		static public void OpenSplash()
		{
			// An open splash is kept, so at most one exists at a time.
			if(m_splash != null) return;

			m_splash = new CalroNix.Forms.FmSplash();
			m_splash.Show();
			m_splash.Refresh();
		}
		static public void CloseSplash()
		{
			if(m_splash == null) return;
			m_splash.Close();
			m_splash.Dispose();
			m_splash = null;
		}
		static public void WriteLine(string message)
		{
			ElroRex.Flags.WriteLine(message);
			// Every message is logged, but only when FlgDebugMessage is set does it also block on
			// a message box.
			if(ElroRex.Flags.FlgDebugMessage)
			{
				MessageBox.Show(message);
			}
		}
		static public string PathSampleFile(int i)
		{
			string path_base = Path.GetDirectoryName(Application.ExecutablePath) ?? string.Empty;
			string fname = string.Empty;
			// Indexes 0 to 2 pick a file. Any other index leaves the name empty, so the result is
			// the sample folder path itself.
			switch(i)
			{
				case 0: fname = "サンプル1.rp1"; break;
				case 1: fname = "サンプル2.rp1"; break;
				case 2: fname = "サンプル3.rp1"; break;
			}
			return Path.Combine(path_base, "sample", fname);
		}
		static public bool IsSampleFile(string path)
		{
			for(int i = 0; i < 3; i++)
			{
				// Uses exact, case-sensitive comparison, so a path that differs only in case or
				// form is not matched.
				if(PathSampleFile(i) == path) return true;
			}
			return false;
		}
		static public void ShowDravofen(string title)
		{
			string[] lines = new string[] {
				"拠点,連絡先,担当エリア",
				"札幌支店,000-000-0001,北海道",
				"盛岡支店,000-000-0002,青森・秋田・岩手",
				"仙台支店,000-000-0003,宮城・山形・福島",
				"本社,000-000-0004,茨城・栃木・群馬・埼玉・千葉・東京・神奈川・山梨・静岡(東部)",
				"名古屋支店,000-000-0005,静岡(西部)・愛知・岐阜・三重・福井",
				"大阪支店,000-000-0006,滋賀・京都・兵庫・大阪・奈良・和歌山・鳥取・徳島・香川・愛媛・高知",
				"九州支店,000-000-0007,福岡・佐賀・長崎・熊本・大分・宮崎・沖縄",
				"長野営業所,000-000-0008,長野",
				"新潟営業所,000-000-0009,新潟",
				"北陸営業所,000-000-0010,富山・石川",
				"広島営業所,000-000-0011,島根・岡山・広島・山口",
				"鹿児島営業所,000-000-0012,鹿児島" };
			// The dialog below is modal, so the page is viewed and closed before this block
			// disposes the temporary folder.
			using(var tp = new Symerix.App.TempDir(Symerix.App.EtempLocate.User))
			{
				var doc = new Symerix.Html.Document("work", tp.Path);
				var page = doc["index"];
				page.AddStyle().AddStyle("img { float: left; margin-right: 0px; }");
				page.AddH(4, title);
				page.P = "見本工業株式会社 エンジニアリング事業部";

				// The table has one row per line, with row 0 as the header. Each line must split
				// into at least three comma-separated fields, or row[2] throws.
				var tbl = new Symerix.Data.Table(lines.Length, 3);
				tbl.DefColumns[0].Width = 100;
				tbl.DefColumns[1].Width = 105;
				tbl.DefColumns[2].Width = 325;

				for(int j = 0; j < tbl.CountColumn; j++)
				{
					tbl[0, j].HorizontalAlignment = Symerix.Text.EhorizontalAlignment.Center;
					tbl[0, j].BackColor = new Symerix.Draw.Color(220, 255, 220);
				}

				for(int i = 0; i < lines.Length; i++)
				{
					string[] row = lines[i].Split(',');
					tbl[i, 0].Text = row[0];
					tbl[i, 1].Text = row[1];
					tbl[i, 2].Text = row[2];
				}
				tbl.DefColumns[1].HorizontalAlignment = Symerix.Text.EhorizontalAlignment.Center;
				int j3 = 0;
				// These colors are set by fixed row index for rows 1 to 12, so a line added to the
				// list gets no color here.
				tbl[1, j3].BackColor = new Symerix.Draw.Color(215, 220, 255);
				tbl[2, j3].BackColor = new Symerix.Draw.Color(235, 230, 198);
				tbl[3, j3].BackColor = new Symerix.Draw.Color(184, 253, 210);
				tbl[4, j3].BackColor = new Symerix.Draw.Color(250, 255, 213);
				tbl[5, j3].BackColor = new Symerix.Draw.Color(255, 223, 243);
				tbl[6, j3].BackColor = new Symerix.Draw.Color(231, 250, 182);
				tbl[7, j3].BackColor = new Symerix.Draw.Color(255, 224, 191);
				tbl[8, j3].BackColor = new Symerix.Draw.Color(183, 228, 205);
				tbl[9, j3].BackColor = new Symerix.Draw.Color(240, 230, 255);
				tbl[10, j3].BackColor = new Symerix.Draw.Color(254, 248, 162);
				tbl[11, j3].BackColor = new Symerix.Draw.Color(208, 255, 253);
				tbl[12, j3].BackColor = new Symerix.Draw.Color(255, 207, 207);

				page.AddImage(Path.Combine(AppConst.AppResourceDir, "TSK問合せ先.svg"), "width = 45%");
				page.AddTable(tbl);
				doc.Save();
				using(var fm = new CalroNix.Forms.FmWebview())
				{
					fm.Text = "問い合わせ先";
					fm.Width = 1080; fm.Height = 650;
					// Assumes Save wrote the page named index to work/index.html under the
					// temporary folder.
					fm.SetUri(new System.Uri(Path.Combine(tp.Path, "work", "index.html")));
					fm.ShowDialog();
				}
			}
		}
	}
}
