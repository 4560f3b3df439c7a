/*
 * Table cell merge states; None is 0, the default value, meaning an unmerged cell.
 */
namespace BraleLio
{
    /// <summary>
    /// セルの統合（なし、統合の始まり、統合の続き）
    /// </summary>
    public enum EcellMerge
    {
        None,
        Restart,
        Continue
    }
}
