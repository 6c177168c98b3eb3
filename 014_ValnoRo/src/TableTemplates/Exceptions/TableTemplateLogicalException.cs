using System;


namespace ValnoRo.TableTemplates.Exceptions
{
    /// <summary>
    /// Gets thrown when an unexpected object is used for a specific implementation.
    /// </summary>
    [Serializable]
    public class TableTemplateLogicalException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TableTemplateLogicalException"/> class.
        /// </summary>
        /// <param name="inner">The inner.</param>
        /// <param name="displayMessage">The display message.</param>
        public TableTemplateLogicalException(Exception inner, string displayMessage)
            : base(displayMessage, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TableTemplateLogicalException"/> class.
        /// </summary>
        /// <param name="displayMessage">The display message.</param>
        public TableTemplateLogicalException(string displayMessage)
            : base(displayMessage)
        {
        }
    }
}
