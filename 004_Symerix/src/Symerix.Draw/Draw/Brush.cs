using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;

namespace Symerix.Draw
{
    /// <summary>
    /// 塗りつぶす為のBrush実質色情報
    /// </summary>
    public class Brush
    {
        public Color Color
        {
            get;
            private set;
        }

        public Brush(Color color)
        {
            Color = color;
        }

        public override int GetHashCode()
        {
            return Color.GetHashCode();
        }


        /// <summary>
        /// 白		
        /// </summary>
        public static readonly Brush white = new Brush(Symerix.Draw.Color.white);
        /// <summary>
        /// 白っぽい煙?	
        /// </summary>
        public static readonly Brush whitesmoke = new Brush(Symerix.Draw.Color.whitesmoke);
        /// <summary>
        /// ゴーストホワイト?	
        /// </summary>
        public static readonly Brush ghostwhite = new Brush(Symerix.Draw.Color.ghostwhite);
        /// <summary>
        /// アリスブルー?	
        /// </summary>
        public static readonly Brush aliceblue = new Brush(Symerix.Draw.Color.aliceblue);
        /// <summary>
        /// ラベンダー?	
        /// </summary>
        public static readonly Brush lavender = new Brush(Symerix.Draw.Color.lavender);
        /// <summary>
        /// 水色	
        /// </summary>
        public static readonly Brush azure = new Brush(Symerix.Draw.Color.azure);
        /// <summary>
        /// 明るいシアン	
        /// </summary>
        public static readonly Brush lightcyan = new Brush(Symerix.Draw.Color.lightcyan);
        /// <summary>
        /// ミントクリーム	
        /// </summary>
        public static readonly Brush mintcream = new Brush(Symerix.Draw.Color.mintcream);
        /// <summary>
        /// 浅黄色	
        /// </summary>
        public static readonly Brush honeydew = new Brush(Symerix.Draw.Color.honeydew);
        /// <summary>
        /// アイボリー	
        /// </summary>
        public static readonly Brush ivory = new Brush(Symerix.Draw.Color.ivory);
        /// <summary>
        /// ベージュ	
        /// </summary>
        public static readonly Brush beige = new Brush(Symerix.Draw.Color.beige);
        /// <summary>
        /// 白黄色	
        /// </summary>
        public static readonly Brush lightyellow = new Brush(Symerix.Draw.Color.lightyellow);
        /// <summary>
        /// 明るいゴールデンロック黄色	
        /// </summary>
        public static readonly Brush lightgoldenrodyellow = new Brush(Symerix.Draw.Color.lightgoldenrodyellow);
        /// <summary>
        /// レモンシフォン	
        /// </summary>
        public static readonly Brush lemonchiffon = new Brush(Symerix.Draw.Color.lemonchiffon);
        /// <summary>
        /// 花卉の白	
        /// </summary>
        public static readonly Brush floralwhite = new Brush(Symerix.Draw.Color.floralwhite);
        /// <summary>
        /// オールドレース	
        /// </summary>
        public static readonly Brush oldlace = new Brush(Symerix.Draw.Color.oldlace);
        /// <summary>
        /// コーンシルク	
        /// </summary>
        public static readonly Brush cornsilk = new Brush(Symerix.Draw.Color.cornsilk);
        /// <summary>
        /// パパヤホイット	
        /// </summary>
        public static readonly Brush papayawhite = new Brush(Symerix.Draw.Color.papayawhite);
        /// <summary>
        /// ブランチェーアルモ	
        /// </summary>
        public static readonly Brush blanchedalmond = new Brush(Symerix.Draw.Color.blanchedalmond);
        /// <summary>
        /// ビスケット	
        /// </summary>
        public static readonly Brush bisque = new Brush(Symerix.Draw.Color.bisque);
        /// <summary>
        /// 雪	
        /// </summary>
        public static readonly Brush snow = new Brush(Symerix.Draw.Color.snow);
        /// <summary>
        /// リネン	
        /// </summary>
        public static readonly Brush linen = new Brush(Symerix.Draw.Color.linen);
        /// <summary>
        /// アンティークホワイト	
        /// </summary>
        public static readonly Brush antiquewhite = new Brush(Symerix.Draw.Color.antiquewhite);
        /// <summary>
        /// シーシェル	
        /// </summary>
        public static readonly Brush seashell = new Brush(Symerix.Draw.Color.seashell);
        /// <summary>
        /// ラベンダーブラシ	
        /// </summary>
        public static readonly Brush lavenderblush = new Brush(Symerix.Draw.Color.lavenderblush);
        /// <summary>
        /// 薄いばら色	
        /// </summary>
        public static readonly Brush mistyrose = new Brush(Symerix.Draw.Color.mistyrose);
        /// <summary>
        /// ゲインズボロ	
        /// </summary>
        public static readonly Brush gainsboro = new Brush(Symerix.Draw.Color.gainsboro);
        /// <summary>
        /// 明るい灰色	
        /// </summary>
        public static readonly Brush lightgray = new Brush(Symerix.Draw.Color.lightgray);
        /// <summary>
        /// 明るい鋼	
        /// </summary>
        public static readonly Brush lightsteelblue = new Brush(Symerix.Draw.Color.lightsteelblue);
        /// <summary>
        /// 明るい青	
        /// </summary>
        public static readonly Brush lightblue = new Brush(Symerix.Draw.Color.lightblue);
        /// <summary>
        /// 薄い空色	
        /// </summary>
        public static readonly Brush lightskyblue = new Brush(Symerix.Draw.Color.lightskyblue);
        /// <summary>
        /// わずかな色合いの青	
        /// </summary>
        public static readonly Brush powderblue = new Brush(Symerix.Draw.Color.powderblue);
        /// <summary>
        /// 輝くような青緑	
        /// </summary>
        public static readonly Brush paleturquoise = new Brush(Symerix.Draw.Color.paleturquoise);
        /// <summary>
        /// 空色	
        /// </summary>
        public static readonly Brush skyblue = new Brush(Symerix.Draw.Color.skyblue);
        /// <summary>
        /// 中間みどり	
        /// </summary>
        public static readonly Brush mediumaquamarine = new Brush(Symerix.Draw.Color.mediumaquamarine);
        /// <summary>
        /// あわ緑	
        /// </summary>
        public static readonly Brush aquamarine = new Brush(Symerix.Draw.Color.aquamarine);
        /// <summary>
        /// 薄い緑	
        /// </summary>
        public static readonly Brush palegreen = new Brush(Symerix.Draw.Color.palegreen);
        /// <summary>
        /// 明るい緑	
        /// </summary>
        public static readonly Brush lightgreen = new Brush(Symerix.Draw.Color.lightgreen);
        /// <summary>
        /// カーキ	
        /// </summary>
        public static readonly Brush khaki = new Brush(Symerix.Draw.Color.khaki);
        /// <summary>
        /// 薄いゴールデンロッド	
        /// </summary>
        public static readonly Brush palegoldenrod = new Brush(Symerix.Draw.Color.palegoldenrod);
        /// <summary>
        /// モカシン	
        /// </summary>
        public static readonly Brush moccasin = new Brush(Symerix.Draw.Color.moccasin);
        /// <summary>
        /// ナバホ白	
        /// </summary>
        public static readonly Brush navajowhite = new Brush(Symerix.Draw.Color.navajowhite);
        /// <summary>
        /// ピーチパフ	
        /// </summary>
        public static readonly Brush peachpuff = new Brush(Symerix.Draw.Color.peachpuff);
        /// <summary>
        /// 小麦	
        /// </summary>
        public static readonly Brush wheat = new Brush(Symerix.Draw.Color.wheat);
        /// <summary>
        /// ピンク	
        /// </summary>
        public static readonly Brush pink = new Brush(Symerix.Draw.Color.pink);
        /// <summary>
        /// さくら	
        /// </summary>
        public static readonly Brush lightpink = new Brush(Symerix.Draw.Color.lightpink);
        /// <summary>
        /// 紫	
        /// </summary>
        public static readonly Brush thistle = new Brush(Symerix.Draw.Color.thistle);
        /// <summary>
        /// プラム	
        /// </summary>
        public static readonly Brush plum = new Brush(Symerix.Draw.Color.plum);
        /// <summary>
        /// 銀	
        /// </summary>
        public static readonly Brush silver = new Brush(Symerix.Draw.Color.silver);
        /// <summary>
        /// 暗いグレー	
        /// </summary>
        public static readonly Brush darkgray = new Brush(Symerix.Draw.Color.darkgray);
        /// <summary>
        /// 明るい金属グレー	
        /// </summary>
        public static readonly Brush lightslategray = new Brush(Symerix.Draw.Color.lightslategray);
        /// <summary>
        /// 金属グレー	
        /// </summary>
        public static readonly Brush slategray = new Brush(Symerix.Draw.Color.slategray);
        /// <summary>
        /// 金属ブルー	
        /// </summary>
        public static readonly Brush slateblue = new Brush(Symerix.Draw.Color.slateblue);
        /// <summary>
        /// 鋼ブルー	
        /// </summary>
        public static readonly Brush steelblue = new Brush(Symerix.Draw.Color.steelblue);
        /// <summary>
        /// 中間的なスレート青	
        /// </summary>
        public static readonly Brush mediumslateblue = new Brush(Symerix.Draw.Color.mediumslateblue);
        /// <summary>
        /// ロイヤルブルー	
        /// </summary>
        public static readonly Brush royalblue = new Brush(Symerix.Draw.Color.royalblue);
        /// <summary>
        /// 青	
        /// </summary>
        public static readonly Brush blue = new Brush(Symerix.Draw.Color.blue);
        /// <summary>
        /// ドジャー青	
        /// </summary>
        public static readonly Brush dodgerblue = new Brush(Symerix.Draw.Color.dodgerblue);
        /// <summary>
        /// コーンフラワーブルー	
        /// </summary>
        public static readonly Brush cornflowerblue = new Brush(Symerix.Draw.Color.cornflowerblue);
        /// <summary>
        /// ディープ・スカイ・ブルー	
        /// </summary>
        public static readonly Brush deepskyblue = new Brush(Symerix.Draw.Color.deepskyblue);
        /// <summary>
        /// シアン	
        /// </summary>
        public static readonly Brush cyan = new Brush(Symerix.Draw.Color.cyan);
        /// <summary>
        /// アクア	
        /// </summary>
        public static readonly Brush aqua = new Brush(Symerix.Draw.Color.aqua);
        /// <summary>
        /// ターコイズ	
        /// </summary>
        public static readonly Brush turquoise = new Brush(Symerix.Draw.Color.turquoise);
        /// <summary>
        /// 中間のターコイズ	
        /// </summary>
        public static readonly Brush mediumturquoise = new Brush(Symerix.Draw.Color.mediumturquoise);
        /// <summary>
        /// 暗いターコイズ	
        /// </summary>
        public static readonly Brush darkturquoise = new Brush(Symerix.Draw.Color.darkturquoise);
        /// <summary>
        /// 明るい海の緑	
        /// </summary>
        public static readonly Brush lightseagreen = new Brush(Symerix.Draw.Color.lightseagreen);
        /// <summary>
        /// 中間の春の緑	
        /// </summary>
        public static readonly Brush mediumspringgreen = new Brush(Symerix.Draw.Color.mediumspringgreen);
        /// <summary>
        /// 春の緑	
        /// </summary>
        public static readonly Brush springgreen = new Brush(Symerix.Draw.Color.springgreen);
        /// <summary>
        /// ライム	
        /// </summary>
        public static readonly Brush lime = new Brush(Symerix.Draw.Color.lime);
        /// <summary>
        /// ライムグリーン	
        /// </summary>
        public static readonly Brush limegreen = new Brush(Symerix.Draw.Color.limegreen);
        /// <summary>
        /// 黄緑色	
        /// </summary>
        public static readonly Brush yellowgreen = new Brush(Symerix.Draw.Color.yellowgreen);
        /// <summary>
        /// 芝地の緑	
        /// </summary>
        public static readonly Brush lawngreen = new Brush(Symerix.Draw.Color.lawngreen);
        /// <summary>
        /// シャルトルーズ	
        /// </summary>
        public static readonly Brush chartreuse = new Brush(Symerix.Draw.Color.chartreuse);
        /// <summary>
        /// グリーンイエロー	
        /// </summary>
        public static readonly Brush greenyellow = new Brush(Symerix.Draw.Color.greenyellow);
        /// <summary>
        /// 黄	
        /// </summary>
        public static readonly Brush yellow = new Brush(Symerix.Draw.Color.yellow);
        /// <summary>
        /// 金	
        /// </summary>
        public static readonly Brush gold = new Brush(Symerix.Draw.Color.gold);
        /// <summary>
        /// 橙	
        /// </summary>
        public static readonly Brush orange = new Brush(Symerix.Draw.Color.orange);
        /// <summary>
        /// 濃い橙	
        /// </summary>
        public static readonly Brush darkorange = new Brush(Symerix.Draw.Color.darkorange);
        /// <summary>
        /// ゴールデンロッド	
        /// </summary>
        public static readonly Brush goldenrod = new Brush(Symerix.Draw.Color.goldenrod);
        /// <summary>
        /// バーリーウッド	
        /// </summary>
        public static readonly Brush burlywood = new Brush(Symerix.Draw.Color.burlywood);
        /// <summary>
        /// 茶	
        /// </summary>
        public static readonly Brush tan = new Brush(Symerix.Draw.Color.tan);
        /// <summary>
        /// サンドブラウン	
        /// </summary>
        public static readonly Brush sandybrown = new Brush(Symerix.Draw.Color.sandybrown);
        /// <summary>
        /// 濃いサーモン	
        /// </summary>
        public static readonly Brush darksalmon = new Brush(Symerix.Draw.Color.darksalmon);
        /// <summary>
        /// 明るいコーラル	
        /// </summary>
        public static readonly Brush lightcoral = new Brush(Symerix.Draw.Color.lightcoral);
        /// <summary>
        /// サーモン	
        /// </summary>
        public static readonly Brush salmon = new Brush(Symerix.Draw.Color.salmon);
        /// <summary>
        /// 明るいサーモン	
        /// </summary>
        public static readonly Brush lightsalmon = new Brush(Symerix.Draw.Color.lightsalmon);
        /// <summary>
        /// コーラル	
        /// </summary>
        public static readonly Brush coral = new Brush(Symerix.Draw.Color.coral);
        /// <summary>
        /// トマト	
        /// </summary>
        public static readonly Brush tomato = new Brush(Symerix.Draw.Color.tomato);
        /// <summary>
        /// 濃いオレンジレッド	
        /// </summary>
        public static readonly Brush orangered = new Brush(Symerix.Draw.Color.orangered);
        /// <summary>
        /// red	
        /// </summary>
        public static readonly Brush red = new Brush(Symerix.Draw.Color.red);
        /// <summary>
        /// ディープピンク	
        /// </summary>
        public static readonly Brush deeppink = new Brush(Symerix.Draw.Color.deeppink);
        /// <summary>
        /// ホットピンク	
        /// </summary>
        public static readonly Brush hotpink = new Brush(Symerix.Draw.Color.hotpink);
        /// <summary>
        /// 薄いバイオレットレッド	
        /// </summary>
        public static readonly Brush palevioletred = new Brush(Symerix.Draw.Color.palevioletred);
        /// <summary>
        /// すみれ色	
        /// </summary>
        public static readonly Brush violet = new Brush(Symerix.Draw.Color.violet);
        /// <summary>
        /// 蘭花	
        /// </summary>
        public static readonly Brush orchid = new Brush(Symerix.Draw.Color.orchid);
        /// <summary>
        /// 赤紫	
        /// </summary>
        public static readonly Brush magenta = new Brush(Symerix.Draw.Color.magenta);
        /// <summary>
        /// フクシアー	
        /// </summary>
        public static readonly Brush fuchsia = new Brush(Symerix.Draw.Color.fuchsia);
        /// <summary>
        /// 中間的な蘭花	
        /// </summary>
        public static readonly Brush mediumorchid = new Brush(Symerix.Draw.Color.mediumorchid);
        /// <summary>
        /// 暗い蘭花	
        /// </summary>
        public static readonly Brush darkorchid = new Brush(Symerix.Draw.Color.darkorchid);
        /// <summary>
        /// 濃い紫	
        /// </summary>
        public static readonly Brush darkviolet = new Brush(Symerix.Draw.Color.darkviolet);
        /// <summary>
        /// 紫青	
        /// </summary>
        public static readonly Brush blueviolet = new Brush(Symerix.Draw.Color.blueviolet);
        /// <summary>
        /// 中間的な紫	
        /// </summary>
        public static readonly Brush mediumpurple = new Brush(Symerix.Draw.Color.mediumpurple);
        /// <summary>
        /// 灰色	
        /// </summary>
        public static readonly Brush gray = new Brush(Symerix.Draw.Color.gray);
        /// <summary>
        /// 中青	
        /// </summary>
        public static readonly Brush mediumblue = new Brush(Symerix.Draw.Color.mediumblue);
        /// <summary>
        /// ダークシアン	
        /// </summary>
        public static readonly Brush darkcyan = new Brush(Symerix.Draw.Color.darkcyan);
        /// <summary>
        /// カデットブルー	
        /// </summary>
        public static readonly Brush cadetblue = new Brush(Symerix.Draw.Color.cadetblue);
        /// <summary>
        /// 暗い海の緑	
        /// </summary>
        public static readonly Brush darkseagreen = new Brush(Symerix.Draw.Color.darkseagreen);
        /// <summary>
        /// 中間の海の緑	
        /// </summary>
        public static readonly Brush mediumseagreen = new Brush(Symerix.Draw.Color.mediumseagreen);
        /// <summary>
        /// 鴨の緑	
        /// </summary>
        public static readonly Brush teal = new Brush(Symerix.Draw.Color.teal);
        /// <summary>
        /// 森の緑	
        /// </summary>
        public static readonly Brush forestgreen = new Brush(Symerix.Draw.Color.forestgreen);
        /// <summary>
        /// 海の緑	
        /// </summary>
        public static readonly Brush seagreen = new Brush(Symerix.Draw.Color.seagreen);
        /// <summary>
        /// 暗いカーキ	
        /// </summary>
        public static readonly Brush darkkhaki = new Brush(Symerix.Draw.Color.darkkhaki);
        /// <summary>
        /// ペルー	
        /// </summary>
        public static readonly Brush peru = new Brush(Symerix.Draw.Color.peru);
        /// <summary>
        /// crimson	
        /// </summary>
        public static readonly Brush crimson = new Brush(Symerix.Draw.Color.crimson);
        /// <summary>
        /// インディアンレッド	
        /// </summary>
        public static readonly Brush indianred = new Brush(Symerix.Draw.Color.indianred);
        /// <summary>
        /// ロージーブラウン	
        /// </summary>
        public static readonly Brush rosybrown = new Brush(Symerix.Draw.Color.rosybrown);
        /// <summary>
        /// 中間的なバイオレットレッド	
        /// </summary>
        public static readonly Brush mediumvioletred = new Brush(Symerix.Draw.Color.mediumvioletred);
        /// <summary>
        /// dimgray	
        /// </summary>
        public static readonly Brush dimgray = new Brush(Symerix.Draw.Color.dimgray);
        /// <summary>
        /// 黒	
        /// </summary>
        public static readonly Brush black = new Brush(Symerix.Draw.Color.black);
        /// <summary>
        /// 真夜中の青	
        /// </summary>
        public static readonly Brush midnightblue = new Brush(Symerix.Draw.Color.midnightblue);
        /// <summary>
        /// 暗い金属ブルー	
        /// </summary>
        public static readonly Brush darkslateblue = new Brush(Symerix.Draw.Color.darkslateblue);
        /// <summary>
        /// 暗い青	
        /// </summary>
        public static readonly Brush darkblue = new Brush(Symerix.Draw.Color.darkblue);
        /// <summary>
        /// 海軍	
        /// </summary>
        public static readonly Brush navy = new Brush(Symerix.Draw.Color.navy);
        /// <summary>
        /// 暗い金属グレー	
        /// </summary>
        public static readonly Brush darkslategray = new Brush(Symerix.Draw.Color.darkslategray);
        /// <summary>
        /// 緑	
        /// </summary>
        public static readonly Brush green = new Brush(Symerix.Draw.Color.green);
        /// <summary>
        /// 暗い緑	
        /// </summary>
        public static readonly Brush darkgreen = new Brush(Symerix.Draw.Color.darkgreen);
        /// <summary>
        /// 暗いオリーブグリーン	
        /// </summary>
        public static readonly Brush darkolivegreen = new Brush(Symerix.Draw.Color.darkolivegreen);
        /// <summary>
        /// 黄緑	
        /// </summary>
        public static readonly Brush olivedrab = new Brush(Symerix.Draw.Color.olivedrab);
        /// <summary>
        /// オリーブ	
        /// </summary>
        public static readonly Brush olive = new Brush(Symerix.Draw.Color.olive);
        /// <summary>
        /// 暗いゴールデンロッド	
        /// </summary>
        public static readonly Brush darkgoldenrod = new Brush(Symerix.Draw.Color.darkgoldenrod);
        /// <summary>
        /// チョコレート	
        /// </summary>
        public static readonly Brush chocolate = new Brush(Symerix.Draw.Color.chocolate);
        /// <summary>
        /// 黄褐色	
        /// </summary>
        public static readonly Brush sienna = new Brush(Symerix.Draw.Color.sienna);
        /// <summary>
        /// 鞍褐色(くらかっしょく)	
        /// </summary>
        public static readonly Brush saddlebrown = new Brush(Symerix.Draw.Color.saddlebrown);
        /// <summary>
        /// 赤土色	
        /// </summary>
        public static readonly Brush firebrick = new Brush(Symerix.Draw.Color.firebrick);
        /// <summary>
        /// 茶色	
        /// </summary>
        public static readonly Brush brown = new Brush(Symerix.Draw.Color.brown);
        /// <summary>
        /// 栗色	
        /// </summary>
        public static readonly Brush maroon = new Brush(Symerix.Draw.Color.maroon);
        /// <summary>
        /// 暗い赤	
        /// </summary>
        public static readonly Brush darkred = new Brush(Symerix.Draw.Color.darkred);
        /// <summary>
        /// 暗い赤紫	
        /// </summary>
        public static readonly Brush darkmagenta = new Brush(Symerix.Draw.Color.darkmagenta);
        /// <summary>
        /// 紫	
        /// </summary>
        public static readonly Brush purple = new Brush(Symerix.Draw.Color.purple);
        /// <summary>
        /// 藍	
        /// </summary>
        public static readonly Brush indigo = new Brush(Symerix.Draw.Color.indigo);
    }
    /// <summary>
    /// 塗りつぶす為のBrushの配列
    /// </summary>
    public class BrushAry : List<Brush>
    {
        public static BrushAry CreateDefault(ColorAry colors)
        {
            BrushAry brushes = new BrushAry();
            brushes.SetByColors(colors);
            return brushes;
        }

        public BrushAry()
        {
        }

        public void SetByColors(ColorAry colors)
        {
            Clear();
            for (int i = 0; i < colors.Count; i++)
            {
                Add(new Brush(colors[i]));
            }
        }

        /// <summary>
        /// 同一色が有るか調べ登録されていたら番号を返す無ければ-1
        /// </summary>
        public int IsRegisted(Brush brushif)
        {
            int hashcode = brushif.GetHashCode();
            for (int i = 0; i < Count; i++)
            {
                if (this[i].GetHashCode() == hashcode)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
