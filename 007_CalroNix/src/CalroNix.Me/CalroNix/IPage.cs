namespace CalroNix
{
	/// <summary>
	/// ページコントロールインターフェース
	/// </summary>
	internal interface IPage
	{
		void UiToData();
		void DataToUi();
	}
}
