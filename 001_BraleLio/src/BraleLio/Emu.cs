/*
 * Static converters from inches, centimetres, millimetres and other units to EMU for drawing sizes
 * and offsets, truncating any fraction to long.
 */
namespace BraleLio
{
  //----
  //EMU
  public static class Emu
  {
    public static long inch(float inch) { return (long)(inch*914400); }
    public static long cm(float cm) { return (long)(cm*360000); }
    public static long mm(float cm) { return (long)(cm*36000); }
    public static long point(float point) { return (long)(point*102060); }
    public static long dxa(float dxa) { return (long)(dxa*5103); }//twip
    public static long indent(float indent) { return (long)(indent*635); }//インデント字下げ幅
  }
  //----
}
