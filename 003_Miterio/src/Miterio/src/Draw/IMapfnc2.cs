/*
 * Declares the conversion between user coordinates in double and physical coordinates in float.
 * Map and its X, Y and length variants go one way and Rmap goes back, while the reset, translate,
 * scale and rotate calls, with rotation in radians, change the transform they apply.
 */
using Pos2Ary = Miterio.Geometry.Pos2AryD;
using Lseg = Miterio.Geometry.Lseg;

namespace Miterio.Draw
{
    //ユーザー座標と、物理座標系
    public interface Imapfnc2
    {
        float TranslateX { get; }
        float TranslateY { get; }
        float ScaleX { get; }
        float ScaleY { get; }
        float RotateAngle { get; }
        Pos2F Map(Pos2D source);
        float MapX(double sourceX);
        float MapY(double sourceY);
        float MapLengthX(double sourceLenX);
        float MapLengthY(double sourceLenY);
        Pos2D Rmap(Pos2F domain);
        double RmapX(float domainX);
        double RmapY(float domainY);
        double RmapLengthX(float domainLenX);
        double RmapLengthY(float domainLenY);

        void ResetTransform();
        void AddTranslate(float dx, float dy);
        void MulScale(float sx, float sy);
        void AddRotate(float radian);
    }
}
