/*
 * Draws the Spread active-cell frame: nothing for None, otherwise a 2-pixel red or black rectangle
 * inset one pixel inside the cell bounds.
 */
namespace CalroNix
{
	/// <summary>
	/// スプレッドのアクティブセルの枠（EspForcus：なし／黒枠／赤枠）
	/// </summary>
	public class SpreadForcusCustom : FarPoint.Win.Spread.IFocusIndicatorRenderer
	{
		private readonly EspForcus m_forcus;

		public SpreadForcusCustom(EspForcus forcus)
		{
			m_forcus = forcus;
		}

		public void Paint(Graphics g, Rectangle bounds)
		{
			if(m_forcus == EspForcus.None) return;

			// Any value other than Red, Black included, draws black.
			using(var pen = new Pen(m_forcus == EspForcus.Red ? Color.Red : Color.Black, 2f))
			{
				g.DrawRectangle(pen, bounds.X + 1, bounds.Y + 1, bounds.Width - 2, bounds.Height - 2);
			}
		}
	}
}
