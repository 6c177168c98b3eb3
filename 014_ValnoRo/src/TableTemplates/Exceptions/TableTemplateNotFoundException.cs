using System;
using System.Security.Permissions;

namespace ValnoRo.TableTemplates.Exceptions
{
    /// <summary>
    /// Raised when a field, table, template or layout of a table template cannot be found.
    /// </summary>
    [Serializable]
    public class TableTemplateNotFoundException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TableTemplateNotFoundException"/> class.
        /// </summary>
        /// <param name="inner">The inner.</param>
        /// <param name="displayMessage">The display message.</param>
        public TableTemplateNotFoundException(Exception inner, string displayMessage) :
            base(displayMessage, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TableTemplateNotFoundException"/> class.
        /// </summary>
        /// <param name="reason">Der Fehlergrund.</param>
        public TableTemplateNotFoundException(ExceptionReason reason)
            : base(GetErrorText(reason))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TableTemplateNotFoundException"/> class.
        /// </summary>
        /// <param name="displayMessage">The display message.</param>
        public TableTemplateNotFoundException(string displayMessage)
            : base(displayMessage)
        {
        }

        /// <summary>
        /// Gets the error text.
        /// </summary>
        /// <param name="reason">The reason.</param>
        private static string GetErrorText(ExceptionReason reason)
        {

            // Reasons without a case here, including values added to the enum later, get "Unknown
            // reason".
            switch (reason)
            {
                case ExceptionReason.FieldNotFound:
                    return "No field was found";
                case ExceptionReason.TableNotFound:
                    return "No table was found";
                case ExceptionReason.TemplateNotFound:
                    return "No template was found";
                case ExceptionReason.LayoutNotFound:
                    return "No layout was found";
                case ExceptionReason.NoDefaultLayout:
                    return "No layout is defined for this table";
                default:
                    return "Unknown reason";
            }

        }
    }
}
