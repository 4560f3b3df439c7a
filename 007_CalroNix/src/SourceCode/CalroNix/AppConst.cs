/*
 * Static application-wide values for the Windows UI: name and version strings, data and resource
 * folders, an optional expiry date, file extensions, grid colors, fonts and spacing. The version
 * strings are rebuilt on every read. With major 1 and minor 1, the minor part is padded to two
 * digits, so AppFullVersion is "1.01" and AppFullName ends in " Version1.01", with no space before
 * the number. The plain fields are not readonly, so an assignment anywhere changes the value for
 * the whole process. Static initializers run in textual order, and the stability color array and
 * the fonts depend on that order.
 */
using System;
using System.Drawing;
using System.Runtime.Versioning;

namespace CalroNix
{
	[SupportedOSPlatform("windows")]
	public static class AppConst
	{


		#region アプリケーションバージョン情報

		/// <summary>
		/// アプリケーション名
		/// </summary>
		public static string AppName { get { return "落石PRO"; } }
		/// <summary>
		/// アプリケーションバージョンメジャーNo.
		/// </summary>
		public static int AppVersionMajor { get { return 1; } }
		/// <summary>
		/// アプリケーションバージョンマイナーNo.
		/// </summary>
		public static int AppVersionMinor { get { return 1; } }
		/// <summary>
		/// アプリケーションバージョンオプション
		/// </summary>
		public static string AppVersionOption { get { return ""; } }

		/// <summary>
		/// アプリケーションフル名
		/// </summary>
		public static string AppFullName { get { return AppName + " Version" + AppFullVersion; } }

		/// <summary>
		/// アプリケーションフルバージョン
		/// </summary>
		public static string AppFullVersion { get { return AppVersionMajor.ToString() + "." + AppVersionMinor.ToString("00") + AppVersionOption; } }

		/// <summary>
		/// アプリケーションデータフォルダ
		/// </summary>
		public static string AppDataDir
		{
			get
			{
				// Combines the machine-wide application data folder with AppName and appends a
				// trailing separator, so callers can add a file name by plain concatenation. The
				// folder is not created here.
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AppName) + Path.DirectorySeparatorChar;
			}
		}
		/// <summary>
		/// アプリケーションのリソースフォルダ
		/// </summary>
		public static string AppResourceDir
		{
			get
			{
				// Resolved on each read by Symerix.Dir.Exe from the name Resource.
				// Global.ShowDravofen loads an SVG from this folder.
				return Symerix.Dir.Exe("Resource");
			}
		}

		/// <summary>
		/// Backing field for PeriodDate, where null means no expiry date. Only the private setter
		/// of PeriodDate can assign it.
		/// </summary>
		static DateTime? m_datePeriod = null;
		/// <summary>
		/// シェアの期限日
		/// </summary>
		public static DateTime? PeriodDate { get { return m_datePeriod; } private set { m_datePeriod = value; } }
		/// <summary>
		/// シェアバーションが期限日を超えているか
		/// </summary>
		public static bool IsPeriodOver
		{
			get
			{
				if(!PeriodDate.HasValue) return false;
				// Compares the full date and time with local now. A date whose time is 00:00 is
				// therefore already over one tick after that midnight.
				return PeriodDate.Value < DateTime.Now;
			}
		}
		/// <summary>
		/// シェアバーションの期限日を設定しているか
		/// </summary>
		public static bool IsPeriodSeted
		{
			get
			{
				return PeriodDate.HasValue;
			}
		}

		/// <summary>
		/// ファイル拡張子
		/// </summary>
		public static string Ext = "rp1";

		/// <summary>
		/// アプリケーション設定ファイルの名前
		/// </summary>
		public static string AppSettingFileName = "AppSetting.xml";

		/// <summary>
		/// ファイル拡張子（パーツ）
		/// </summary>
		public static string PartsExt = "rpp1";
		/// <summary>
		/// ファイル拡張子（ユニット）
		/// </summary>
		public static string UnitExt = "rpu1";

		public static string CaseString = "対策案";

		public static string InitialProjectName = "無題";

		/// <summary>
		/// 対策案の最大数
		/// </summary>
		public static int MaxCase = ElroRex.CaseAry.NUMBER;
		#endregion


		public static int FlowSelectorNo = 2;
		/// <summary>
		/// Several states share a value (Disuse and Disable, Select and DoubleClick), so changing
		/// one field does not change the other.
		/// </summary>
		public static System.Drawing.Color ColorBackNormal = System.Drawing.Color.FromArgb(253, 253, 253);
		public static System.Drawing.Color ColorCellBackDecision = Color.FromArgb(255, 255, 210);
		public static System.Drawing.Color ColorCellBackHeader = Color.FromArgb(220, 255, 220);
		public static System.Drawing.Color ColorCellBackDisuse = Color.FromArgb(230, 230, 230);
		public static System.Drawing.Color ColorCellBackDisable = Color.FromArgb(230, 230, 230);
		public static System.Drawing.Color ColorCellBackOutrange = Color.FromArgb(200, 200, 200);
		public static System.Drawing.Color ColorCellBackSelect = Color.FromArgb(255, 248, 0);
		public static System.Drawing.Color ColorCellBackSelectable = Color.FromArgb(240, 250, 255);
		public static System.Drawing.Color ColorCellBackDoubleClick = Color.FromArgb(255, 248, 0);
		public static System.Drawing.Color ColorCellBackBug = Color.Red;
		public static System.Drawing.Color ColorSpreadBackSpace = System.Drawing.Color.FromArgb(150, 150, 150);

		public static System.Drawing.Color ColorCellBackStability0 = System.Drawing.Color.FromArgb(0, 0, 0);
		public static System.Drawing.Color ColorCellBackStability1 = System.Drawing.Color.FromArgb(255, 120, 120);
		public static System.Drawing.Color ColorCellBackStability2 = System.Drawing.Color.FromArgb(255, 190, 255);
		public static System.Drawing.Color ColorCellBackStability3 = System.Drawing.Color.FromArgb(255, 255, 0);
		public static System.Drawing.Color ColorCellBackStability4 = System.Drawing.Color.FromArgb(153, 255, 153);
		public static System.Drawing.Color ColorCellBackStability5 = System.Drawing.Color.FromArgb(0, 196, 0);
		/// <summary>
		/// Color is a struct, so this array holds copies of the six fields taken at type
		/// initialization, and later assignments to those fields do not reach it. Index n holds
		/// ColorCellBackStabilityn. The six fields must stay declared above this line, or the array
		/// would capture empty colors.
		/// </summary>
		public static System.Drawing.Color[] ColorCellBackStabilitys = new System.Drawing.Color[] {
			ColorCellBackStability0, ColorCellBackStability1, ColorCellBackStability2,
			ColorCellBackStability3, ColorCellBackStability4, ColorCellBackStability5 };
		/// <summary>
		/// The four-argument form takes alpha first. An alpha of 255 makes these colors opaque, the
		/// same as the three-argument calls.
		/// </summary>
		public static System.Drawing.Color ColorCellBackOK = System.Drawing.Color.FromArgb(255, 155, 196, 255);
		public static System.Drawing.Color ColorCellBackNG = System.Drawing.Color.FromArgb(255, 255, 172, 187);
		public static System.Drawing.Color ColorCellBackNone = System.Drawing.Color.FromArgb(255, 255, 230, 130);
		public static System.Drawing.Color ColorCellBackNoJudge = System.Drawing.Color.FromArgb(255, 200, 200, 255);
		public static System.Drawing.Color ColorCellBackSelectOnly = System.Drawing.Color.FromArgb(228, 255, 252);
		public static System.Drawing.Color ColorOK = System.Drawing.Color.FromArgb(255, 0, 0, 255);
		public static System.Drawing.Color ColorNG = System.Drawing.Color.FromArgb(255, 255, 0, 0);


		public static string SpreadHeaderFontName = "游ゴシック";
		/// <summary>
		/// These Font objects are created once and shared, so callers must not dispose them.
		/// SpreadHeaderFontName must be declared above them, or its value would not yet be set.
		/// </summary>
		public static System.Drawing.Font SpreadHeaderFont = new System.Drawing.Font(SpreadHeaderFontName, 10.0f);
		public static System.Drawing.Font SpreadHeaderFontSmall = new System.Drawing.Font(SpreadHeaderFontName, 9.0f);
		public static System.Drawing.Font SpreadHeaderFontVerySmall = new System.Drawing.Font(SpreadHeaderFontName, 8.0f);
		public static System.Drawing.Font SpreadHeaderFontLarge = new System.Drawing.Font(SpreadHeaderFontName, 11.0f);
		public static string SpreadFontName = "游ゴシック";
		public static System.Drawing.Font SpreadFont = new System.Drawing.Font(SpreadHeaderFontName, 10.0f);

		/// <summary>
		/// UIの下部余白
		/// </summary>
		public static int UiSpaceBottom = 12;
		public static int UiSpaceRight = 12;
		public static int UiSpaceInterButton = 16;

		public static bool FlgDebug = false;
		public static bool FlgWordWait = false;

		public static int StoneNoColumnWidth = 60;

	}
}
