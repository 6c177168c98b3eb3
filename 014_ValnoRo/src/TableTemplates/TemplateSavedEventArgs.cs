/*
 * Event arguments carrying the saved AP_TEMPLATE and the WizardMode under which it was saved. Both
 * values are read-only after construction.
 */
using DevExpress.Xpo;
using System;
using System.Diagnostics.CodeAnalysis;

namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Argument, der übergeben wird, wenn das Template gespeichert wurde.
    /// </summary>
    [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Local")]
    public class TemplateSavedEventArgs : EventArgs
    {
        private readonly AP_TEMPLATE _template;
        /// <summary>
        /// The Edit initializer is always replaced, since the only constructor assigns mode.
        /// </summary>
        private readonly WizardMode _mode = WizardMode.Edit;

        public TemplateSavedEventArgs(AP_TEMPLATE template, WizardMode mode)
        {
            _template = template;
            _mode = mode;
        }

        public AP_TEMPLATE Template => _template;

        public WizardMode Mode => _mode;
    }
}
