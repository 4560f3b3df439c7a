/*
 * Builds paths: a random subfolder name not yet present under a root, and paths under the user's
 * Documents folder or the entry assembly's folder.
 */
using System;
using System.IO;
using System.Reflection;

namespace Symerix {
	public static class Dir {
		/// <summary>
		/// Tries up to 20 candidates and returns the bare name, not a full path; an empty string
		/// means no name was free or an exception occurred.
		/// </summary>
		public static string UniqueDirPath(string rootdir) {
			try {
				for(int loop=0;loop<20;loop++) {
					string str = "_"+Symerix.Text.Util.RandomString(10);
					if(System.IO.Directory.Exists( Path.Combine( rootdir , str ))==false) return str;
				}
			} catch(Exception) { }
			return string.Empty;
		}

		public static string Document(params string[] paths) {
			var doc = Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments );
			var combi = Path.Combine(paths);
			return Path.Combine( doc , combi );
		}
		public static string Exe(params string[] paths) {
			var exe = Path.GetDirectoryName( Assembly.GetEntryAssembly().Location );
			var combi = Path.Combine(paths);
			return Path.Combine( exe , combi );
		}
	}
}
