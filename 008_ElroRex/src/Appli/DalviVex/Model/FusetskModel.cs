/*
 * Type, kind, rope and surface selectors; only Plus types split into A and B variants.
 */
namespace ElroRex.DalviVex
{
    public enum EFusetskType
    {
        Rnet12,
        Rnet14,
        PlusA12,
        PlusA14,
        PlusB12,
        PlusB14
    }

    public enum EFusetskKind
    {
        Rnet,
        Plus
    }

    public enum EFusetskRope
    {
        φ12,
        φ14
    }

    /// <summary>
    /// This ZA, G, TF order differs from the G, Z, T suffix order in EPlusType and ERnetType, so
    /// casting does not map surfaces.
    /// </summary>
    public enum EFusetskSurface
    {
        ZA,
        G,
        TF
    }
}
