/*
 * Holds shared settings as public static fields, each built once with its starting values: a fuse
 * type, several decimal parameters, a mesh flag, two block counts, a surface kind, three outer
 * rope extensions, an area size and a rope length. None is readonly, so every user shares and can
 * replace them.
 */
using Symerix;

namespace ElroRex.DalviVex;

public class PmFusetsk
{
    public static VmE<EFusetskType> EnumFuseType = new(EFusetskType.PlusA12);

    public static VmD μ = new(0.5d, 2, EFrac.Round_off, 0d, 1.0d);
    public static VmD τ = new(0.48d, 2, EFrac.Round_off, 0d, 9.99d);
    public static VmD τa = new(1.6d, 2, EFrac.Round_off, 0d, 9.99d);
    public static VmB FlgMesh = new(false);
    public static VmI BlockNumber = new(2, 2, 1000);
    public static VmE<EFusetskSurface> Enum表面処理 = new(EFusetskSurface.G);

    public static VmD ExRopeX = new(2d, 1, EFrac.Round_off, 0d, 99.9);
    public static VmD ExRopeTop = new(2d, 1, EFrac.Round_off, 0d, 99.9);
    public static VmD ExRopeBottom = new(0.5d, 1, EFrac.Round_off, 0d, 99.9);

    public static VmI ブロック数 = new(2, 2, 1000);
    public static VmD 領域サイズ = new(-1.71e+308, 1, EFrac.Round_off, 0d, 9999d);
    public static VmD RopeLength = new(-1.71e+308, 1, EFrac.Round_off, 0d, 9999.9d);
}
