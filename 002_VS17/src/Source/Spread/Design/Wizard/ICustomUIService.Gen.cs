using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.Design.Wizard
{
    /// <summary>
    /// ICustomUIService
    /// </summary>
    public interface ICustomUIService
    {
        /// <summary>
        /// Windows the form showDialog.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="component">The component.</param>
        /// <param name="callBackWhenClosed">this callback receives the form of newly displayed modal form</param>
        // This makes sure that modal forms opened from Spread Designer Forms would use ShowModal instead of ShowDialog in DesignSurface case. So to imitate a regular ShowDialog.
        void ShowModal(Form form, IComponent component, Action<Form> callBackWhenClosed = null);

        /// <summary>
        /// This makes sure that modal forms opened from Spread Designer Forms would use ShowModal instead of ShowDialog in DesignSurface case. So to imitate a regular ShowDialog.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="component">The component.</param>
        /// <param name="callBackWhenClosed">this callback receives the form of newly displayed modal form</param>
        /// <returns>
        /// The control DialogResult from the form
        /// </returns>
        DialogResult ShowDialog(Form form, IComponent component, Action<Form> callBackWhenClosed = null);
    }
}
