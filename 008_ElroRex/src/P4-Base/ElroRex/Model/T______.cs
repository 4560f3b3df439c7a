namespace ElroRex
{
    /// <summary>
    /// 土圧算出式
    /// </summary>
    public enum E土圧算出式 { 切土部土圧1, 切土部土圧2, 盛土部圧, 切土部圧H24, 盛土部圧H24 }

    /// <summary>
    /// 壁面摩擦角
    /// </summary>
    public enum Eδ1 { 自動, 任意入力 }

    public enum Eδ_d { 軟岩以上均一平面, 粗い, 任意入力 }
}
