namespace CalroNix.Forms
{
	/// <summary>
	/// ケースのモード
	/// </summary>
	public enum EfmCaseMode
	{
		CaseCopy,
		CounterCopy,
	}
}
