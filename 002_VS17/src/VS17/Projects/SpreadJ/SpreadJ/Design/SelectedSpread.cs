namespace FarPoint.Win.Spread.Design
{
    /// <summary>
    /// Use when specifying the Smart tag selected item
    /// </summary>
    /// <remarks>
    /// This is used when specifying the specified value as an argument for <see cref="IDesignerService.ShowSpreadDesigner"/>(<see cref="FarPoint.Win.Spread.SpreadView"/>, <see cref="SelectedItem"/>) 
    /// </remarks>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public enum SelectedItem
    {
        /// <summary>
        /// As a Smart tag, specify Spread.
        /// </summary>
        Spread = 0,
        /// <summary>
        /// As a Smart tag, specify Sheet.
        /// </summary>
        Sheet = 1,
        /// <summary>
        /// As a Smart tag, specify an item in the SmartTag list.
        /// </summary>
        SelectedItem = 2
    }
}
