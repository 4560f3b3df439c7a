/*
 * Writes text lines to the console, to an optional append-mode UTF-8 file, or to both, and starts
 * each line with a timestamp plus indent. Write and WriteLine split a message on the platform
 * newline and pass each piece to write and newline. Those two share the m_flgLinetop flag, so only
 * the first text on a line gets the prefix. Indent and UnIndent change the depth used by later
 * prefixes, and Dispose releases the file.
 */
using System;
using System.IO;

namespace Symerix {
	public class Log : IDisposable {
		public bool FlgConsole { get; set;} = true ;
		public bool FlgTimestamp { get; set;} = true ;
		public string TimeStampFormat { get; set;} = "yyyy/MM/dd HH:mm:ss ";
		public string IndentString { get; set;} = "|  ";

		private StreamWriter? m_logfile=null;
		public string FilePath {get;private set;} = "";
		private int m_indentLevel = 0;
		/// <summary>
		/// True until text is written on the current line; newline sets it back so the next write
		/// gets a prefix.
		/// </summary>
		private bool m_flgLinetop=true;

		public Log() { }
		public Log(string fpath) {
			this.FileOpen(fpath);
		}

		public void Dispose() {
			m_logfile?.Dispose();
		}

		public bool IsFileOpen { get { return ( m_logfile != null ) ; } }
		public bool IsLinetop { get { return m_flgLinetop ; } }

		/// <summary>
		/// For "a" + NewLine + "b" this writes a, ends the line, then writes b with a new prefix; a
		/// null message writes the word null.
		/// </summary>
		public void Write(object? msg) {
			if(msg==null) { this.write("null");return; }
			var msglines = msg.ToString()!.Split( SEP , StringSplitOptions.None );
			
			bool flgFirst = true;
			foreach( var line in msglines ) {
				if(flgFirst==false) newline();
				else flgFirst=false;

				write(line);
			}
		}
		public void WriteLine(object? msg) {
			Write(msg);
			newline();
		}
		public void WriteLine() {
			newline();
		}

		public void Indent() {
			this.m_indentLevel++ ;
		}
		public void UnIndent() {
			this.m_indentLevel-- ;
			// Clamped so that extra UnIndent calls never leave a negative depth.
			if(this.m_indentLevel<0) this.m_indentLevel=0;
		}

		public void FileOpen(string fpath) {
			if( this.IsFileOpen ) throw new Exception("Mi2.Lof.FileOpen:既にファイルを開いています");
			m_logfile = new StreamWriter( fpath , true , System.Text.Encoding.UTF8 ) ;
			if( m_logfile == null ) throw new Exception("Mi2.Lof.FileOpen:ファイルを開けませんでした " + fpath ) ;
			this.FilePath = fpath;
		}

		private void write(string msg) {
			var pre = ( m_flgLinetop ) ? getPrefix() : String.Empty ;
			m_flgLinetop = false;
			var txt = pre + msg;
			if( FlgConsole ) Console.Write( txt );
			m_logfile?.Write( txt );
		}
		private void newline() {
			if( FlgConsole ) Console.Write( Environment.NewLine );
			m_logfile?.Write( Environment.NewLine );
			m_flgLinetop = true;
		}

		private string getPrefix() {
			return getTimestamp() + getIndent() ;
		}
		/// <summary>
		/// With depth 2 this returns IndentString twice, giving "|  |  " for the default.
		/// </summary>
		private string getIndent() {
			var rv=String.Empty;
			for( int loop=0 ; loop<m_indentLevel ; loop++ ) {
				rv += this.IndentString;
			}
			return rv;
		}
		private string getTimestamp() {
			if( this.FlgTimestamp == false ) return string.Empty;
			return DateTime.Now.ToString(this.TimeStampFormat);
		}

		private static string[] SEP = new string[]{Environment.NewLine};
	}
}
