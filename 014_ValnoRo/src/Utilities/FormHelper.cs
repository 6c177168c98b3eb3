namespace ValnoRo.Utilities
{
    #region Using Directives

    using System.Windows.Forms;

    #endregion

    /// <summary>
    ///     The from helper.
    /// </summary>
    public class FormHelper
    {
        #region Public Methods and Operators

        /// <summary>
        /// The in visual studio design mode.
        /// </summary>
        /// <param name="userControl">
        /// The user control.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool InVisualStudioDesignMode(Control userControl)
        {
            // Always returns false, whatever control is passed.
            return false;
        }

        #endregion
    }
}
