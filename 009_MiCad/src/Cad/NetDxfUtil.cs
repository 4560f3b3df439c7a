/*
 * Converts between netDxf values and the drawing library's own. Pixel widths become the smallest
 * standard DXF lineweight that is not thinner, and text and multiline text attachment points
 * convert to and from a pair of Ealignment values. The first value of each pair is horizontal and
 * the second vertical, where Left, Center and Right stand for top, middle and bottom. All methods
 * are static and keep no state.
 */
using netDxf;
using netDxf.Entities;

namespace Symerix.Cad {
    /// <summary>
    /// netDxfライブラリのデータ型とのブリッジを行う
    /// </summary>
    internal class NetDxfUtil {
        /// <summary>
        /// ピクセルを線幅に変換
        /// </summary>
        public static Lineweight PixelToLineweight(int pixel, float dpi = 96.0f) {
            // Pixels to hundredths of a millimetre, truncated: 1 pixel at 96 dpi is 1 / 96 × 25.4
            // × 100 ≈ 26.46, so 26, and W30 is chosen; 2 pixels give about 52.9, so 52 and W53.
            int hmm = (int)((float)pixel / dpi * 25.4f * 100.0f);      //1/100mmでの線幅
            // Stays ByLayer only when the width is above 211, the largest weight in the chain.
            Lineweight w = Lineweight.ByLayer;
            // Zero or negative widths, including a pixel count too small to reach one hundredth of
            // a millimetre, map to W0.
            if (hmm <= 0) {
                w = Lineweight.W0;
            } else if (hmm <= 5) {
                w = Lineweight.W5;
            } else if (hmm <= 9) {
                w = Lineweight.W9;
            } else if (hmm <= 13) {
                w = Lineweight.W13;
            } else if (hmm <= 15) {
                w = Lineweight.W15;
            } else if (hmm <= 18) {
                w = Lineweight.W18;
            } else if (hmm <= 20) {
                w = Lineweight.W20;
            } else if (hmm <= 25) {
                w = Lineweight.W25;
            } else if (hmm <= 30) {
                w = Lineweight.W30;
            } else if (hmm <= 35) {
                w = Lineweight.W35;
            } else if (hmm <= 40) {
                w = Lineweight.W40;
            } else if (hmm <= 50) {
                w = Lineweight.W50;
            } else if (hmm <= 53) {
                w = Lineweight.W53;
            } else if (hmm <= 60) {
                w = Lineweight.W60;
            } else if (hmm <= 70) {
                w = Lineweight.W70;
            } else if (hmm <= 80) {
                w = Lineweight.W80;
            } else if (hmm <= 90) {
                w = Lineweight.W90;
            } else if (hmm <= 100) {
                w = Lineweight.W100;
            } else if (hmm <= 106) {
                w = Lineweight.W106;
            } else if (hmm <= 120) {
                w = Lineweight.W120;
            } else if (hmm <= 140) {
                w = Lineweight.W140;
            } else if (hmm <= 158) {
                w = Lineweight.W158;
            } else if (hmm <= 200) {
                w = Lineweight.W200;
            } else if (hmm <= 211) {
                w = Lineweight.W211;
            }
            return w;
        }

        /// <summary>
        /// MTextの位置合わせ(X左下原点Dxf)をMiに変換
        /// </summary>
        public static (Draw.Ealignment, Draw.Ealignment) MTextAlignmentToMi(netDxf.Entities.MTextAttachmentPoint alignment) {
            // A value that matches no case comes back as Left, Left, the same as TopLeft.
            Draw.Ealignment alH = Draw.Ealignment.Left;
            Draw.Ealignment alV = Draw.Ealignment.Left;
            // The vertical value reuses Ealignment: Left means top, Center middle and Right
            // bottom, as the three rows of cases below show.
            switch (alignment) {
                case MTextAttachmentPoint.TopLeft:
                    alH = Draw.Ealignment.Left;
                    alV = Draw.Ealignment.Left;
                    break;
                case MTextAttachmentPoint.TopCenter:
                    alH = Draw.Ealignment.Center;
                    alV = Draw.Ealignment.Left;
                    break;
                case MTextAttachmentPoint.TopRight:
                    alH = Draw.Ealignment.Right;
                    alV = Draw.Ealignment.Left;
                    break;
                case MTextAttachmentPoint.MiddleLeft:
                    alH = Draw.Ealignment.Left;
                    alV = Draw.Ealignment.Center;
                    break;
                case MTextAttachmentPoint.MiddleCenter:
                    alH = Draw.Ealignment.Center;
                    alV = Draw.Ealignment.Center;
                    break;
                case MTextAttachmentPoint.MiddleRight:
                    alH = Draw.Ealignment.Right;
                    alV = Draw.Ealignment.Center;
                    break;
                // Bottom row: the vertical value is Right for all three horizontal positions.
                case MTextAttachmentPoint.BottomLeft:
                    alH = Draw.Ealignment.Left;
                    alV = Draw.Ealignment.Right;
                    break;
                case MTextAttachmentPoint.BottomCenter:
                    alH = Draw.Ealignment.Center;
                    alV = Draw.Ealignment.Right;
                    break;
                case MTextAttachmentPoint.BottomRight:
                    alH = Draw.Ealignment.Right;
                    alV = Draw.Ealignment.Right;
                    break;
            }
            // Returned as (horizontal, vertical), the order MTextAlignmentToDxf takes its
            // arguments, so the two methods round-trip all nine attachment points.
            return (alH, alV);
        }

        /// <summary>
        /// MTextの位置合わせ(Mi左原点)データをDxfのMTextに設定可能なもの(X左下原点)に変換
        /// </summary>
        public static netDxf.Entities.MTextAttachmentPoint MTextAlignmentToDxf(Draw.Ealignment alH, Draw.Ealignment alV) {
            // alV picks the row and alH the column; any combination that matches no case leaves
            // TopLeft.
            var ptt = MTextAttachmentPoint.TopLeft;
            switch (alV) {
                case Draw.Ealignment.Left:
                    switch (alH) {
                        case Draw.Ealignment.Left:
                            ptt = MTextAttachmentPoint.TopLeft;
                            break;
                        case Draw.Ealignment.Center:
                            ptt = MTextAttachmentPoint.TopCenter;
                            break;
                        case Draw.Ealignment.Right:
                            ptt = MTextAttachmentPoint.TopRight;
                            break;
                    }
                    break;
                case Draw.Ealignment.Center:
                    switch (alH) {
                        case Draw.Ealignment.Left:
                            ptt = MTextAttachmentPoint.MiddleLeft;
                            break;
                        case Draw.Ealignment.Center:
                            ptt = MTextAttachmentPoint.MiddleCenter;
                            break;
                        case Draw.Ealignment.Right:
                            ptt = MTextAttachmentPoint.MiddleRight;
                            break;
                    }
                    break;
                case Draw.Ealignment.Right:
                    switch (alH) {
                        case Draw.Ealignment.Left:
                            ptt = MTextAttachmentPoint.BottomLeft;
                            break;
                        case Draw.Ealignment.Center:
                            ptt = MTextAttachmentPoint.BottomCenter;
                            break;
                        case Draw.Ealignment.Right:
                            ptt = MTextAttachmentPoint.BottomRight;
                            break;
                    }
                    break;
            }
            return ptt;
        }

        /// <summary>
        /// TextAlignmentをMiに変換
        /// </summary>
        public static (Draw.Ealignment, Draw.Ealignment) TextAlignmentToMi(TextAlignment alignment) {
            // Any TextAlignment value without a case below stays Left, Left.
            Draw.Ealignment alH = Draw.Ealignment.Left;
            Draw.Ealignment alV = Draw.Ealignment.Left;
            switch (alignment) {
                case TextAlignment.TopLeft:
                    alH = Draw.Ealignment.Left;
                    alV = Draw.Ealignment.Left;
                    break;
                case TextAlignment.TopCenter:
                    alH = Draw.Ealignment.Center;
                    alV = Draw.Ealignment.Left;
                    break;
                case TextAlignment.TopRight:
                    alH = Draw.Ealignment.Right;
                    alV = Draw.Ealignment.Left;
                    break;
                case TextAlignment.MiddleLeft:
                    alH = Draw.Ealignment.Left;
                    alV = Draw.Ealignment.Center;
                    break;
                case TextAlignment.MiddleCenter:
                    alH = Draw.Ealignment.Center;
                    alV = Draw.Ealignment.Center;
                    break;
                case TextAlignment.MiddleRight:
                    alH = Draw.Ealignment.Right;
                    alV = Draw.Ealignment.Center;
                    break;
                case TextAlignment.BottomLeft:
                    alH = Draw.Ealignment.Left;
                    alV = Draw.Ealignment.Right;
                    break;
                case TextAlignment.BottomCenter:
                    alH = Draw.Ealignment.Center;
                    alV = Draw.Ealignment.Right;
                    break;
                case TextAlignment.BottomRight:
                    alH = Draw.Ealignment.Right;
                    alV = Draw.Ealignment.Right;
                    break;
                // Baseline is folded into bottom, so TextAlignmentToDxf turns BaselineLeft back
                // into BottomLeft rather than BaselineLeft.
                case TextAlignment.BaselineLeft:
                    alH = Draw.Ealignment.Left;
                    alV = Draw.Ealignment.Right;
                    break;
                case TextAlignment.BaselineCenter:
                    alH = Draw.Ealignment.Center;
                    alV = Draw.Ealignment.Right;
                    break;
                case TextAlignment.BaselineRight:
                    alH = Draw.Ealignment.Right;
                    alV = Draw.Ealignment.Right;
                    break;
                // Middle gives the same pair as MiddleCenter, so after TextAlignmentToDxf it comes
                // back as MiddleCenter.
                case TextAlignment.Middle:
                    alH = Draw.Ealignment.Center;
                    alV = Draw.Ealignment.Center;
                    break;
            }
            // Same (horizontal, vertical) order as the other methods, so this result can be passed
            // to either ToDxf method.
            return (alH, alV);
        }

        /// <summary>
        /// Mi左原点をTextAlignmentに変換
        /// </summary>
        public static TextAlignment TextAlignmentToDxf(Draw.Ealignment alH, Draw.Ealignment alV) {
            // Only the nine top, middle and bottom alignments can come out; baseline and the other
            // values are never produced, and unmatched input leaves TopLeft.
            var ptt = TextAlignment.TopLeft;
            switch (alV) {
                case Draw.Ealignment.Left:
                    switch (alH) {
                        case Draw.Ealignment.Left:
                            ptt = TextAlignment.TopLeft;
                            break;
                        case Draw.Ealignment.Center:
                            ptt = TextAlignment.TopCenter;
                            break;
                        case Draw.Ealignment.Right:
                            ptt = TextAlignment.TopRight;
                            break;
                    }
                    break;
                case Draw.Ealignment.Center:
                    switch (alH) {
                        case Draw.Ealignment.Left:
                            ptt = TextAlignment.MiddleLeft;
                            break;
                        case Draw.Ealignment.Center:
                            ptt = TextAlignment.MiddleCenter;
                            break;
                        case Draw.Ealignment.Right:
                            ptt = TextAlignment.MiddleRight;
                            break;
                    }
                    break;
                case Draw.Ealignment.Right:
                    switch (alH) {
                        case Draw.Ealignment.Left:
                            ptt = TextAlignment.BottomLeft;
                            break;
                        case Draw.Ealignment.Center:
                            ptt = TextAlignment.BottomCenter;
                            break;
                        case Draw.Ealignment.Right:
                            ptt = TextAlignment.BottomRight;
                            break;
                    }
                    break;
            }
            return ptt;
        }
    }
}
