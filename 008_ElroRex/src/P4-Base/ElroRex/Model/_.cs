using Miterio;

namespace ElroRex
{
    /// <summary>
    /// 検討状況数、-1総モーメント計算のみの場合
    /// </summary>
    public enum Esituation { 常時, 地震時, 堆積時, 積雪時, 落石時, 堆積と落石時, 堆積と積雪時, 検討状況数 }
}

namespace ElroRex.Model
{
    /// <summary>
    /// 荷重またはモーメントの行種別を示す。
    /// </summary>
    public enum EmomentRow { 自重, 土圧, 落石荷重, 積雪荷重, 追加荷重, 合計, 行数 }
}
