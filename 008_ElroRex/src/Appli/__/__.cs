using Miterio;

namespace ElroRex.Model
{
    /// <summary>
    /// 荷重または変位の種別を示す
    /// </summary>
    public enum EmomentCol { 鉛直力, 水平力, アームX, アームY, 抵抗モーメント, 転倒モーメント, 列数 }

}
