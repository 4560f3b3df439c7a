using Sd = System.Drawing;

namespace Miterio.Draw
{
    public enum Ealignment { Near, Center, Far }

    public enum EbrushType {　Solid, Hatch , Texture, Gradient }

    public enum EdashStyle
    {
        //     実線を指定します。
        Solid = 0,
        //     ダッシュを指定します。
        Dash = 1,
        //     ドットを指定します。
        Dot = 2,
        //     ダッシュとドットが交互に並んだパターンを指定します。
        DashDot = 3,
        //     ダッシュとドットとドットが交互に並んだパターンを指定します。
        DashDotDot = 4
    }

    public enum ElineCap
    {
        //     平坦な線端を指定します。
        Butt = 0,
        //     丸い線端を指定します。
        Round = 1,
        //     四角の線端を指定します。
        Square = 2
    }

    public enum ElineJoin
    {
        //     尖った線分の結合点を指定します。
        Miter = 0,
        //     丸い線分の結合点を指定します。
        Round = 1,
        //     平坦な線分の結合点を指定します。
        Bevel = 2
    }

    public enum EsmoothingMode
    {
        //     アンチエイリアスを使わずにレンダリングすることを指定します。
        Default = 0,
        //     アンチエイリアシングを使わずにレンダリングすることを指定します。
        HighSpeed = 1,
        //     アンチエイリアシングを使用することによって、高品質、低速でレンダリングすることを指定します。
        HighQuality = 2,
        //     アンチエイリアスを使わずにレンダリングすることを指定します。
        None = 3,
        //     アンチエイリアスを使用してレンダリングすることを指定します。
        AntiAlias = 4,
        Hight = HighQuality,
    }

    public enum EtextRenderingMode
    {
        //     使用しているオペレーティング システムで設定されているアンチエイリアス設定を使用してテキストを描画することを指定します。
        SystemDefault = 0,
        //     アンチエイリアシングを使用しないで、グリッド フィットの各ピクセルに 1 ビットのアルファ データを持つグリフ ビットマップを使用して描画することを指定します。
        SingleBitPerPixelGridFit = 1,
        //     アンチエイリアシングを使用しないで、グリッド フィットなしの各ピクセルに 1 ビットのアルファ データを持つグリフ ビットマップを使用して描画することを指定します。
        SingleBitPerPixel = 2,
        //     アンチエイリアシングを使用して、グリッド フィットで描画することを指定します。
        AntiAliasGridFit = 3,
        //     アンチエイリアシングを使用して、グリッド フィットなしの各ピクセルに 256 レベルのアルファ データを持つグリフ ビットマップを使用して描画することを指定します。
        AntiAlias = 4,
        //     テキスト ストロークの色を、ピクセルの現在の色と背景色との間の値で表現することで、拡張レベルのアンチエイリアシング (ClearType)
        //     を使用してグリッド フィットで描画することを指定します。
        ClearTypeGridFit = 5,
        Metafile = SystemDefault
    }
}
