/*
 * Bundles what one Draw pass needs: the document, the view and its canvas, the detail level, and
 * the screen range.
 */
using Symerix.Draw;

namespace Symerix.Cad {
    public class DrawContext {
        public DrawContext(Document doc, View view) {
            DetailLevel = EDetailLevel.Middle;
            Document = doc;
            View = view;
            // Taken once from the view, so a later change to the view is not seen; Document.Draw
            // builds a new context for each call.
            ScreenBounds = view.FrameSource();
        }
        //--------------------------------
        // プロパティ
        //--------------------------------
        public EDetailLevel DetailLevel { get; set; }           //描画の詳細レベル
        public Document Document { get; private set; }          //CADドキュメント
        public View View { get; private set; }                  //視界
        public Canvas Canvas { get { return View.Canvas; } }    //描画先のキャンパス
        public Range2D ScreenBounds { get; private set; }       //画面の表示範囲
    }
}
