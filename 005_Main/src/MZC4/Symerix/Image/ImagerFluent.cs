/*
 * Renders one glyph of the Segoe Fluent Icons font, chosen by Code, into a square bitmap.
 * MakeImage clears a bitmap to BackColor, centres a glyph area scaled by DrawRatio and passes it
 * to Draw, which sizes the font for the surface's DPI and paints the character in ForeColor.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.Versioning;

namespace Symerix.Image;

[SupportedOSPlatform("windows")]
public class ImagerFluent
{
    public uint Code { get; set; }            // アイコンのコード
    public float ImageSize { get; set; }        // 出来上がる画像のサイズ
    public float DrawRatio { get; set; }        // 描画サイズの割合
    public Color ForeColor { get; set; }
    public Color BackColor { get; set; }
    public TextRenderingHint RenderQuality;

    public ImagerFluent()
    {
        Clear();
    }

    public void Clear()
    {
        Code = 0xE76E;
        ImageSize = 32;
        DrawRatio = 1.0f;
        ForeColor = Color.FromArgb(0xFF, 0, 0, 0);
        BackColor = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
        RenderQuality = TextRenderingHint.SingleBitPerPixelGridFit; // デフォルトの描画モードを設定
    }

    /// <summary>
    /// イメージ作成(指定イメージに描く)
    /// </summary>
    public void Draw(Graphics gra, float left, float top, float drawsize)
    {
        // Example: drawsize 32 on a 96 DPI surface gives size 32, a font size of about 18.8, dx of
        // about -0.53 and dy of 4. A higher DPI shrinks the font so the glyph keeps its pixel
        // size.
        float size = drawsize * 96 / gra.DpiX;      // 補正 96 DPI時のフォントサイズ
        float fontsize = size / 1.7f;

        var dx = -size / 60;     // 文字の大きさで変化するだろう
        var dy = size/ 8;        // 文字の大きさで変化するだろう

        using (var font = new Font("Segoe Fluent Icons", fontsize))
        {
            using (var brush = new SolidBrush(ForeColor))
            {
                // The cast keeps only the low 16 bits of Code, so only codes that fit in one char
                // draw as given.
                string ch = ((char)Code).ToString();
                gra.DrawString(ch, font, brush, new PointF(left + dx, top + dy));
            }
        }
    }

    /// <summary>
    /// マスターイメージ作成
    /// </summary>
    public Bitmap MakeImage()
    {
        Bitmap img = new(((int)ImageSize), ((int)ImageSize));
        using (Graphics gra = Graphics.FromImage(img))
        {
            gra.TextRenderingHint = RenderQuality; // 描画品質を設定
            gra.Clear(BackColor);
            // ImageSize 32 with DrawRatio 0.75 gives a 24-pixel glyph area, offset 4 from each
            // edge.
            float s = ImageSize * DrawRatio;
            var offset = (float)((ImageSize - s) / 2);
            var x = offset;
            var y = offset;
            Draw(gra, x, y, s);
        }
        // The caller owns the returned bitmap and disposes it, as SaveImage does.
        return img;
    }

    /// <summary>
    /// アイコン画像保存(test)
    /// </summary>
	public void SaveImage(string filepath)
    {
        using (Bitmap img = MakeImage())
            img.Save(filepath);
    }
}
