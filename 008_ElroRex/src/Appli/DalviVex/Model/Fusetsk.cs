/*
 * Three ground zones; Count equals 3, so it can size per-zone arrays.
 */
namespace ElroRex.DalviVex
{
    public enum EFusetskGround
    {
        岩部,
        土被り部,
        土砂部,
        Count
    }
}
