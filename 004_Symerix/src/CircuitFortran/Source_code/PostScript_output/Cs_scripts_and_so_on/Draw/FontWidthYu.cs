/*
 * Each class declares no members. Every Min size shown therefore behaves exactly like
 * FontWidthYuMin16, and every Go size behaves exactly like FontWidthYuGo105.
 */
namespace Symerix.Draw
{
    // 游明朝・游ゴシックの各ポイントの横幅表.
    // 文字幅は文字高さに対する比なので,実測した最寄りの表(游明朝16,游ゴシック10.5)を使う.
    public class FontWidthYuMin8:FontWidthYuMin16{}
    public class FontWidthYuMin9:FontWidthYuMin16{}
    public class FontWidthYuMin10:FontWidthYuMin16{}
    public class FontWidthYuMin105:FontWidthYuMin16{}
    public class FontWidthYuMin11:FontWidthYuMin16{}
    public class FontWidthYuMin12:FontWidthYuMin16{}
    public class FontWidthYuMin14:FontWidthYuMin16{}
    /// <summary>
    /// The Go sizes here are all larger than the 10.5 base, while the Min sizes are all smaller
    /// than the 16 base.
    /// </summary>
    public class FontWidthYuGo11:FontWidthYuGo105{}
    public class FontWidthYuGo12:FontWidthYuGo105{}
    public class FontWidthYuGo14:FontWidthYuGo105{}
    public class FontWidthYuGo15:FontWidthYuGo105{}
    public class FontWidthYuGo16:FontWidthYuGo105{}
}
