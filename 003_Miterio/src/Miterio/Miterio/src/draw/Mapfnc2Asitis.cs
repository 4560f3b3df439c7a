/*
 * Provides two Imapfnc2 implementations that convert double source coordinates to float drawing
 * coordinates and back. Mapfnc2Asitis returns values unchanged in both directions.
 * Mapfnc2Translate adds TranslateX and TranslateY when mapping points and subtracts them when
 * mapping back. In both, lengths map unchanged, and the scale and rotation set through MulScale
 * and AddRotate only accumulate in their properties without entering any Map or Rmap result.
 */
namespace Miterio.Draw
{
  public class Mapfnc2Asitis : Imapfnc2
  {
    public float ScaleX { get; private set; } = 1;
    public float ScaleY { get; private set; } = 1;
    public float TranslateX { get; private set; }
    public float TranslateY { get; private set; }
    public float RotateAngle { get; private set; }

    public float MapX(double sourceX) { return (float)sourceX; }
    public float MapY(double sourceY) { return (float)sourceY; }
    public Pos2F Map(Pos2D source) { return new Pos2F(MapX(source.X), MapY(source.Y)); }
    public float MapLengthX(double sourceLenX) { return (float)sourceLenX; }
    public float MapLengthY(double sourceLenY) { return (float)sourceLenY; }
    public double RmapX(float domainX) { return domainX; }
    public double RmapY(float domainY) { return domainY; }
    public Pos2D Rmap(Pos2F domain) { return new Pos2D(RmapX(domain.X), RmapY(domain.Y)); }
    public double RmapLengthX(float domainLenX) { return domainLenX; }
    public double RmapLengthY(float domainLenY) { return domainLenY; }

    /// <summary>
    /// These calls only update the properties; the Map and Rmap methods of this class never read
    /// them.
    /// </summary>
    public void ResetTransform() { TranslateX = TranslateY = 0; ScaleX = ScaleY = 1; RotateAngle = 0; }
    public void AddTranslate(float dx, float dy) { TranslateX += dx; TranslateY += dy; }
    public void MulScale(float sx, float sy) { ScaleX *= sx; ScaleY *= sy; }
    public void AddRotate(float radian) { RotateAngle += radian; }
  }

  public class Mapfnc2Translate : Imapfnc2
  {
    public float ScaleX { get; private set; } = 1;
    public float ScaleY { get; private set; } = 1;
    public float TranslateX { get; private set; } = 0;
    public float TranslateY { get; private set; } = 0;
    public float RotateAngle { get; private set; } = 0;

    /// <summary>
    /// Example: after one AddTranslate(10, -5), MapX(3) gives 13 and MapY(3) gives -2, and
    /// RmapX(13) gives 3 again.
    /// </summary>
    public float MapX(double sourceX) { return (float)sourceX + TranslateX; }
    public float MapY(double sourceY) { return (float)sourceY + TranslateY; }
    public Pos2F Map(Pos2D source) { return new Pos2F(MapX(source.X), MapY(source.Y)); }
    /// <summary>
    /// Lengths are differences between points, so the shift cancels out and they pass through
    /// unchanged.
    /// </summary>
    public float MapLengthX(double sourceLenX) { return (float)sourceLenX; }
    public float MapLengthY(double sourceLenY) { return (float)sourceLenY; }
    public double RmapX(float domainX) { return domainX - TranslateX; }
    public double RmapY(float domainY) { return domainY - TranslateY; }
    public Pos2D Rmap(Pos2F domain) { return new Pos2D(RmapX(domain.X), RmapY(domain.Y)); }
    public double RmapLengthX(float domainLenX) { return domainLenX; }
    public double RmapLengthY(float domainLenY) { return domainLenY; }

    public void ResetTransform() { TranslateX = TranslateY = 0; ScaleX = ScaleY = 1; RotateAngle = 0; }
    /// <summary>
    /// Translations add up: two AddTranslate(10, 0) calls give TranslateX 20 until ResetTransform.
    /// </summary>
    public void AddTranslate(float dx, float dy) { TranslateX += dx; TranslateY += dy; }
    /// <summary>
    /// Scales multiply: MulScale(2, 2) twice gives ScaleX and ScaleY of 4.
    /// </summary>
    public void MulScale(float sx, float sy) { ScaleX *= sx; ScaleY *= sy; }
    public void AddRotate(float radian) { RotateAngle += radian; }
  }
}
