/*
 * Holds per-user settings: a first-run flag, a recent-file list capped at RECENTFILE_COUNT
 * entries, and a guide-string flag. The constructor resets them through Clear.
 */
using Symerix.App;
using System.Runtime.Versioning;

namespace CalroNix
{
	[SupportedOSPlatform("windows")]
	public class AppSetting
	{
		public const int RECENTFILE_COUNT = 10;
		public bool FirstRun { get; set; }
		public Symerix.App.UsedFiles UsedFiles { get; set; }
		public bool FlgGuideString { get; set; }

		public AppSetting()
		{
			Clear();
		}
		public void Clear()
		{
			FirstRun = false;
			UsedFiles = new UsedFiles(RECENTFILE_COUNT);
			FlgGuideString = true;
		}
	}
}
