namespace ElroRex.Estimate
{
    /// <summary>
    /// 積算書行の種別
    /// </summary>
    public enum EprRowKind
    {
        Item,       // 項目
        Subtotal,   // 小計
        Total,      // 合計
        UnitPrice,  // 単価
    }
    
    public enum EdigSoil
    {
        砂質土,
        礫質土,
        粘性土,
        軟岩,
        硬岩,
    }

    public enum E金網面積
    {
        以上500m2,
        未満500m2,
    }
    /// <summary>
    /// 伏工標準型・耐雪型
    /// </summary>
    public enum EfenceType
    {
        標準型,
        耐雪型
    }
}
