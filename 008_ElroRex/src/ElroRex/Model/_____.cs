/*
 * Six fence patterns, R15 to R40 in steps of 5; Count equals 6.
 */
namespace ElroRex
{
    public enum EfencePattern
    {
        R15, R20, R25, R30, R35, R40,
        Count
    }
}
