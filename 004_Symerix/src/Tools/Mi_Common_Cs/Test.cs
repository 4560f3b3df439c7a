using System.Diagnostics;
using System.IO;
using System;
using System.Collections.Generic;

namespace Symerix {
	/// <summary>
	/// テストクラス
	/// </summary>
	public class Test : IDisposable {
		private const double EPS_DEFAULT = 0.0001; // double精度

		/// <summary>テスト入れ子管理</summary>
		private class TestNode {
			public int Ok = 0;
			public int Ng = 0;
			public string Title;
			public Stopwatch stopwatch = new Stopwatch();
			public int TestNo = 1;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="title">タイトル</param>
			public TestNode(string title) { Title = title; }

			/// <summary>
			/// 結果を設定
			/// </summary>
			/// <param name="okflg">OKフラグ</param>
			/// <param name="msg">メッセージ</param>
			/// <returns>書き込み文字列</returns>
			public string SetResult(bool okflg, string msg) {
				if ( okflg ) { Ok++; }
				else { Ng++; }
				var istr = string.Format("{0:00000}", TestNo) + (okflg ? " OK " : " NG ") + msg;
				TestNo++;
				return istr;
			}
		}

		private List<TestNode> m_nodes = new List<TestNode>(); // テスト入れ子管理
		private Log m_log; // ログ
		private string m_testDir; // テスト格納オプションフォルダ

		/// <summary>double精度</summary>
		public double Eps { get; set; } = EPS_DEFAULT;

		/// <summary>時間付与フラグ</summary>
		public bool FlgTimestamp {
			get => m_log.FlgTimestamp;
			set { m_log.FlgTimestamp = value; }
		}

		/// <summary>テスト格納オプションフォルダ</summary>
		public string TestDir => m_testDir;

		/// <summary>
		/// コンストラクタ
		/// オプションフォルダなし
		/// </summary>
		public Test() {
			m_log = new Log();
			m_log.FlgTimestamp = false;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dir">テスト格納オプションフォルダ</param>
		public Test(string dir) {
			if ( !Directory.Exists(dir) ) { Directory.CreateDirectory(dir); }
			m_testDir = dir;
			m_log = new Log();
			m_log.FlgTimestamp = false;
			var now = DateTime.Now;
			var logName = "log" + now.ToString("yyyyMMdd") + ".txt";
			var logPath = Path.Combine(m_testDir, logName);
			m_log.FileOpen(logPath ?? "");
		}

		/// <summary>
		/// 終了処理
		/// </summary>
		public void Dispose() {
			EndAll();
			m_log.Dispose();
		}

		/// <summary>
		/// 改行なしで書き込み
		/// </summary>
		/// <param name="obj">書き込みオブジェクト</param>
		public void Write(object obj) { m_log.Write(obj); }

		/// <summary>
		/// 書き込み
		/// </summary>
		/// <param name="obj">書き込みオブジェクト</param>
		public void WriteLine(object obj) { m_log.WriteLine(obj); }

		/// <summary>
		/// 改行書き込み
		/// </summary>
		public void WriteLine() { m_log.WriteLine(); }

		/// <summary>
		/// テストスタート
		/// </summary>
		/// <param name="name">テスト名</param>
		public void Start(string name) {
			m_nodes.Add(new TestNode(name));
			m_log.WriteLine( $"<{name}>" );
			m_log.Indent();
			m_nodes[m_nodes.Count - 1].stopwatch.Reset();
			m_nodes[m_nodes.Count - 1].stopwatch.Start();
		} //Start(name)

		/// <summary>
		/// テスト終了
		/// </summary>
		public void End() {
			if ( !m_log.IsLinetop ) { m_log.WriteLine(); }
			var iend = m_nodes.Count;
			if ( iend > 0 ) {
				var node = m_nodes[iend - 1];
				int ok = node.Ok, ng = node.Ng;
				var elap = node.stopwatch.Elapsed;
				if ( ok + ng > 0 || elap.TotalMilliseconds > 0 ) {
					var elapstr = (elap.TotalMilliseconds / 1000.0).ToString("0.000000[s]");
					string istr = $"<結果{node.Title}>";
					istr += "OK:" + ok.ToString();
					istr += " NG:" + ng.ToString();
					istr += " Time:" + elapstr;
					istr += "</結果" + node.Title + ">";
					m_log.WriteLine(istr);
				}
				m_nodes.RemoveAt(m_nodes.Count - 1);
				m_log.UnIndent();
				m_log.WriteLine($"</{node.Title}>");
				if ( iend > 1 ) {
					m_nodes[iend - 2].Ok += ok;
					m_nodes[iend - 2].Ng += ng;
				}

			} //if
		} //End()

		/// <summary>
		/// テスト全終了
		/// </summary>
		public void EndAll() {
			while ( m_nodes.Count > 0 ) { End(); }
		}

		/// <summary>
		/// OK
		/// </summary>
		/// <param name="msg">メッセージ</param>
		public void Ok(string msg = "") {
			string istr = $"[ok] {msg}";
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(true, istr));
		}

		/// <summary>
		/// NG
		/// </summary>
		/// <param name="msg">メッセージ</param>
		public void Ng(string msg = "") {
			string istr = $"[ng] {msg}";
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(false, istr));
		}

		/// <summary>
		/// true
		/// </summary>
		/// <param name="tf">真偽</param>
		/// <param name="msg">メッセージ</param>
		public void True(bool tf, string msg = "") {
			string istr = $"[true] {msg}";
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		}

		/// <summary>
		/// false
		/// </summary>
		/// <param name="tf">真偽</param>
		/// <param name="msg">メッセージ</param>
		public void False(bool tf, string msg = "") {
			string istr = $"[false] {msg}";
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(!tf, istr));
		}

		/// <summary>
		/// null
		/// </summary>
		/// <param name="val">値</param>
		/// <param name="msg">メッセージ</param>
		public void Null(object val, string msg = "") {
			string istr = $"[null] {msg}";
			bool tf = val == null;
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		} //Null(val,msg)

		/// <summary>
		/// not null
		/// </summary>
		/// <param name="val">値</param>
		/// <param name="msg">メッセージ</param>
		public void NotNull(object val, string msg = "") {
			string istr = $"[not null] {msg}";
			bool tf = val != null;
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		} //NotNull(val,msg)

		/// <summary>
		/// a==b
		/// </summary>
		/// <param name="a">値a</param>
		/// <param name="b">値b</param>
		/// <param name="msg">メッセージ</param>
		public void Equal(double a, double b, string msg = "") {
			bool tf = a == b;
			string istr = $"[==] {msg} " + (tf ? "" : a.ToString() + " != " + b.ToString());
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		} //Eq(val,msg)

		/// <summary>
		/// a==b
		/// </summary>
		/// <param name="a">値a</param>
		/// <param name="b">値b</param>
		/// <param name="msg">メッセージ</param>
		public void Equal(int a, int b, string msg = "") {
			bool tf = a == b;
			string istr = $"[==] {msg} " + (tf ? "" : a.ToString() + " != " + b.ToString());
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		} //Eq(val,msg)

		/// <summary>
		/// a==b
		/// </summary>
		/// <param name="a">値a</param>
		/// <param name="b">値b</param>
		/// <param name="msg">メッセージ</param>
		public void Equal(uint a, uint b, string msg = "") {
			bool tf = a == b;
			string istr = $"[==] {msg} " + (tf ? "" : a.ToString() + " != " + b.ToString());
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		} //Eq(val,msg)

		/// <summary>
		/// a==b
		/// </summary>
		/// <param name="a">値a</param>
		/// <param name="b">値b</param>
		/// <param name="msg">メッセージ</param>
		public void Equal<T>(IEquatable<T> a, IEquatable<T> b, string msg = "") {
			bool tf = a.Equals(b);
			string istr = $"[==] {msg}";
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		} //Eq(val,msg)

		/// <summary>
		/// a!=b
		/// </summary>
		/// <param name="a">値a</param>
		/// <param name="b">値b</param>
		/// <param name="msg">メッセージ</param>
		public void NotEqual(double a, double b, string msg = "") {
			bool tf = a != b;
			string istr = $"[==] {msg} " + (tf ? "" : a.ToString() + " != " + b.ToString());
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		}

		/// <summary>
		/// a!=b
		/// </summary>
		/// <param name="a">値a</param>
		/// <param name="b">値b</param>
		/// <param name="msg">メッセージ</param>
		public void NotEqual<T>(IEquatable<T> a, IEquatable<T> b, string msg = "") {
			bool tf = !a.Equals(b);
			string istr = $"[==] {msg}";
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		} //NotEq(val,msg)

		/// <summary>
		/// epsを設定
		/// </summary>
		/// <param name="val">eps値</param>
		public void SetNearEps(double val) { Eps = val; }
		/// <summary>
		/// epsをデフォルト値に設定
		/// </summary>
		public void SetNearEpsDefault() { Eps = EPS_DEFAULT; }
		/// <summary>
		/// near = |a-b| <= eps
		/// </summary>
		/// <param name="a">値a</param>
		/// <param name="b">値b</param>
		/// <param name="msg">メッセージ</param>
		public void Near(double a, double b, string msg = "") {
			bool tf = Math.Abs(a - b) <= Eps;
			string istr = $"[near] {msg} " + (tf ? "" : a.ToString() + " !near " + b.ToString());
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		}

		/// <summary>
		/// far = |a-b| > eps
		/// </summary>
		/// <param name="a">値a</param>
		/// <param name="b">値b</param>
		/// <param name="msg">メッセージ</param>
		public void Far(double a, double b, string msg = "") {
			bool tf = Math.Abs(a - b) > Eps;
			string istr = $"[far] {msg} " + (tf ? "" : a.ToString() + " !far " + b.ToString());
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		}

		/// <summary>
		/// zero
		/// </summary>
		/// <param name="val">値</param>
		/// <param name="msg">メッセージ</param>
		public void Zero(double val, string msg = "") {
			bool tf = Math.Abs(val) <= Eps;
			string istr = $"[zero] {msg} " + (tf ? "" : val.ToString() + " !zero");
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		}

		/// <summary>
		/// not zero
		/// </summary>
		/// <param name="val">値</param>
		/// <param name="msg">メッセージ</param>
		public void NotZero(double val, string msg = "") {
			bool tf = Math.Abs(val) > Eps;
			string istr = $"[!zero] {msg} " + (tf ? "" : val.ToString() + " zero");
			this.WriteLine(m_nodes[m_nodes.Count - 1].SetResult(tf, istr));
		}

		/// <summary>
		/// 時間計測
		/// </summary>
		/// <param name="action">アクション⇒ ()=>{処理} </param>
		/// <param name="msg">メッセージ</param>
		public void Time(Action action, string msg = "") {
			Stopwatch sw = new Stopwatch();
			sw.Start();
			action();
			sw.Stop();
			var elapstr = (sw.Elapsed.TotalMilliseconds / 1000.0).ToString("0.000000[s]");
			WriteLine($"[time] {elapstr} {msg}");
		}

		/// <summary>
		/// 時間計測
		/// </summary>
		/// <param name="action">アクション⇒ ()=>{処理} </param>
		/// <param name="times">繰り返し回数</param>
		/// <param name="msg">メッセージ</param>
		public void Time(Action action, uint times, string msg = "") {
			Stopwatch sw = new Stopwatch();
			sw.Start();
			for ( uint i = 0; i < times; i++ ) {
				action();
			}
			sw.Stop();
			var elapstr = (sw.Elapsed.TotalMilliseconds / 1000.0).ToString("0.000000[s]");
			WriteLine($"[time] {elapstr} {msg}");
		}

		/// <summary>改行なし書込み</summary>
		public object W { set { Write(value); } }

		/// <summary>改行付き書込み</summary>
		public object WL { set { WriteLine(value); } }

		/// <summary>括弧付き書込み</summary>
		public object WLB {
			set {
				var str = value.ToString();
				WriteLine($"[{str}]");
			}
		}

		/// <summary>改行付き書込み(空)</summary>
		public void NL() { WriteLine(); }
	} //class

} //namespace
