namespace Symerix.Ui {
	/// <summary>
	/// マウス情報
	/// </summary>
	public class Mouse {
		Pointer[] Button = new Pointer[5];

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Mouse() {
			for ( int i = 0; i < Button.Length; i++ ) { Button[i] = new Pointer(); }
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public void Clear() {
			for ( int i = 0; i < Button.Length; i++ ) { Button[i].Clear(); }
		}

		/// <summary>
		/// ドラッグ開始
		/// </summary>
		/// <param name="button">マウスのボタン</param>
		/// <param name="x">位置 X座標</param>
		/// <param name="y">位置 Y座標</param>
		public void StartDrag(EButton button, int x, int y) { Button[(int)button].StartDrag(x, y); }

		/// <summary>
		/// ドラッグ中断
		/// </summary>
		/// <param name="button">マウスのボタン</param>
		public void EndDrag(EButton button) { Button[(int)button].EndDrag(); }

		/// <summary>
		/// ドラッグ中
		/// </summary>
		/// <param name="x">位置 X座標</param>
		/// <param name="y">位置 Y座標</param>
		public void Drag(int x, int y) {
			for ( int i = 0; i < Button.Length; i++ ) {
				Button[i].Drag(x, y);
			}
		}

		/// <summary>
		/// ドラッグキャンセル
		/// </summary>
		public void Cancel() {
			for ( int i = 0; i < Button.Length; i++ ) { Button[i].EndDrag(); }
		}

		/// <summary>
		/// ドラッグ中判定
		/// </summary>
		/// <param name="button">マウスボタン</param>
		/// <returns>ドラッグ中フラグ</returns>
		public bool IsDrag(EButton button) { return Button[(int)button].FlgDrag; }

		/// <summary>
		/// ボタン情報取得
		/// </summary>
		/// <param name="button">マウスボタン</param>
		/// <returns>開始位置</returns>
		public Pos2I StartPos(EButton button) { return (Pos2I)Button[(int)button].StartPos.Clone(); }

		/// <summary>
		/// ボタン情報取得
		/// </summary>
		/// <param name="button">マウスボタン</param>
		/// <returns>過去位置</returns>
		public Pos2I PrePos(EButton button) { return (Pos2I)Button[(int)button].PrePos.Clone(); }

		/// <summary>
		/// ボタン情報取得
		/// </summary>
		/// <param name="button">マウスボタン</param>
		/// <returns>現在位置</returns>
		public Pos2I NowPos(EButton button) { return (Pos2I)Button[(int)button].NowPos.Clone(); }

		/// <summary>
		/// ボタン情報取得
		/// </summary>
		/// <param name="button">マウスボタン</param>
		/// <returns>過去位置からの移動量</returns>
		public Pos2I DeltaToPre(EButton button) { return Button[(int)button].DeltaToPre(); }

		/// <summary>
		/// ボタン情報取得
		/// </summary>
		/// <param name="button">マウスボタン</param>
		/// <returns>開始位置からの移動量</returns>
		public Pos2I DeltaToStart(EButton button) { return Button[(int)button].DeltaToStart(); }

		/// <summary>
		/// ボタン情報取得
		/// </summary>
		/// <param name="button">マウスボタン</param>
		/// <returns>距離</returns>
		public double DistanceToStart(EButton button) { return Button[(int)button].DistanceToStart(); }

		/// <summary>
		/// ボタン情報取得
		/// </summary>
		/// <param name="button">マウスボタン</param>
		/// <returns>角度</returns>
		public double AngleToStart(EButton button) { return Button[(int)button].AngleToStart(); }
	} //class


	/// <summary>
	/// マウスポインタ情報
	/// </summary>
	public class Pointer {
		/// <summary>ドラッグ中フラグ</summary>
		public bool FlgDrag { get; set; }
		/// <summary>開始時の位置</summary>
		public Pos2I StartPos { get; set; } = new Pos2I();
		/// <summary>過去位置</summary>
		public Pos2I PrePos { get; set; } = new Pos2I();
		/// <summary>現在位置</summary>
		public Pos2I NowPos { get; set; } = new Pos2I();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Pointer() { Clear(); }

		/// <summary>
		/// 直前位置からの移動量
		/// </summary>
		/// <returns>直前位置からの移動量</returns>
		public Pos2I DeltaToPre() { return NowPos - PrePos; }

		/// <summary>
		/// 開始位置からの移動量
		/// </summary>
		/// <returns>開始位置からの移動量</returns>
		public Pos2I DeltaToStart() { return NowPos - StartPos; }

		/// <summary>
		/// 開始位置からの距離
		/// </summary>
		/// <returns>距離</returns>
		public double DistanceToStart() { return (NowPos - StartPos).Distance(); }

		/// <summary>
		/// 開始位置からの角度計算
		/// </summary>
		/// <returns>角度</returns>
		public double AngleToStart() { return (NowPos - StartPos).Angle(); }

		/// <summary>
		/// 初期化
		/// </summary>
		public void Clear() {
			FlgDrag = false;
			StartPos.Clear(); PrePos.Clear(); NowPos.Clear();
		}

		/// <summary>
		/// ドラッグ開始
		/// </summary>
		/// <param name="x">位置 X座標</param>
		/// <param name="y">位置 Y座標</param>
		public void StartDrag(int x, int y) {
			FlgDrag = true;
			StartPos.SetXY(x, y);
			PrePos.SetXY(x, y);
			NowPos.SetXY(x, y);
		}

		/// <summary>
		/// ドラッグ中断
		/// </summary>
		public void EndDrag() { FlgDrag = false; }

		/// <summary>
		/// ドラッグ中
		/// </summary>
		/// <param name="x">位置 X座標</param>
		/// <param name="y">位置 Y座標</param>
		public void Drag(int x, int y) {
			if ( FlgDrag!= true ) { return; }
			PrePos.SetXY(NowPos.X, NowPos.Y);
			NowPos.SetXY(x, y);
		}

	} //class

} //namespace
