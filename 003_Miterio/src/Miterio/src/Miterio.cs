namespace Miterio
{
    public enum EDir { Origin = 0, Left = 1, Right = 3, Up = 2, Down = 4 }

    //頂板及側壁後付型：覆式
    //頂板及側壁先付型：伏工
    //張出工：掛工
    //張出ポケット工（トー）：ポケット
    //開削工：除去工
    //防護工法：防護
    public enum PresetPattern { 覆式, 伏工,掛工, 除去工, ポケット, 防護擁壁, 防護柵}
}
