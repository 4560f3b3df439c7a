/*
 * Panel that first paints normally and then outlines itself with a BorderColor pen of BorderWidth.
 * Inset alignment and the Width-1 by Height-1 rectangle keep the whole line inside the panel.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace CalroNix
{
	[SupportedOSPlatform("windows")]
	public class ColoredBorderPanel : Panel
	{
		public Color BorderColor { get; set; } = Color.Gray;
		public int BorderWidth { get; set; } = 1;

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// 枠線を描画
			using (Pen pen = new Pen(BorderColor, BorderWidth))
			{
				// 枠線が内側に描画されるようにアライメントを調整
				pen.Alignment = PenAlignment.Inset;

				// 枠線を描画
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}
		}
	}

}
