/*
 * Three rock grades from softest to hardest, so the numeric value rises with hardness.
 */
namespace ElroRex.CtRemoval
{

    public enum ErockKind
    {
        軟岩,
        中硬岩,
        硬岩
    }
}
