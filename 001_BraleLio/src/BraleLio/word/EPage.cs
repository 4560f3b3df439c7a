namespace BraleLio {

	/// <summary>
	/// 用紙の向き
	/// </summary>
	public enum EPageOrient {
		Portrait,
		Landscape,
		縦 = Portrait,
	}

	/// <summary>
	/// 定型の用紙サイズ
	/// </summary>
	public enum EPageSize {
		A3,
		A4,
		A5,
		A6,
		B4,
		B5,
	}

	/// <summary>
	/// 定型の余白
	/// </summary>
	public enum EPageMargin {
		Standard,
		Narrow,
		Snarrow,
		Wide,
		DoublePage,
	}
}
