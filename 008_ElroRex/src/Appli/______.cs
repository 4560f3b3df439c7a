using Miterio;

namespace ElroRex
{
    /// <summary>
    /// 底面形状
    /// </summary>
    public enum E底面形状 { 帯状, 正方形円形 }

    /// <summary>
    /// 変形係数推定方法
    /// </summary>
    public enum E変形係数推定方法 { 平板戴荷試験, 孔内水平戴荷試験, 圧縮試験, 標準貫入試験}

    /// <summary>
    /// 天端付近に作用する積雪深方法
    /// </summary>
    public enum E防護柵に作用する積雪深 { 設計積雪深, 基礎天端より上 }
}
