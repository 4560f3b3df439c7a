namespace CalroNix
{
	/// <summary>
	/// 基本条件、設計・計算、報告書素材を示す列挙型
	/// </summary>
	public enum EStage
	{
		その他 = -1,
		基本条件,
		対策工設計,
		報告書素材,
	}
}
