namespace CalroNix
{
	//********************************************************************
	/// <summary>
	/// セルの状態を表す列挙型
	/// </summary>
	//********************************************************************
	public enum EcellStat
	{
		/// <summary>
		/// 入力項目
		/// </summary>
		Input,

		/// <summary>
		/// 使用しない
		/// </summary>
		Disuse,

		/// <summary>
		/// ロック状態
		/// </summary>
		Lock,

		/// <summary>
		/// ロック状態で行列番号
		/// </summary>
		LockHeader,

		/// <summary>
		/// フォーカスセル
		/// </summary>
		LockFocus,

		/// <summary>
		/// フォーカスセルで行列
		/// </summary>
		LockFocusHeader,

		/// <summary>
		/// 選択したセル
		/// </summary>
		Selected,

		/// <summary>
		/// 選択できるセル
		/// </summary>
		Selectable,

		/// <summary>
		/// ダブルクリック可能
		/// </summary>
		DoubleClick,

		/// <summary>
		/// 選択できるセルだけ
		/// </summary>
		Selectonly,

		/// <summary>
		/// 非表示
		/// </summary>
		Hide,

	} //  [End of Enum] EcellStat

}
