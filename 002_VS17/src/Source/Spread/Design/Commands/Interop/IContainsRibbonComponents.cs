using System.Collections.Generic;
using System.ComponentModel;

namespace FarPoint.Win.Spread.Design
{
    /// <summary>
    /// Provides a contact that IComponent whose children will be cleaned up in SpreadDesignerForm.FormClosed()
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IContainsRibbonComponents
    {
        /// <summary>
        /// Gets all children Component objects implementations of this <see cref="IContainsRibbonComponents"/>
        /// </summary>
        /// <returns>Every Component used by this <see cref="IContainsRibbonComponents"/></returns>
        IEnumerable<Component> GetAllChildComponents();
    }
}
