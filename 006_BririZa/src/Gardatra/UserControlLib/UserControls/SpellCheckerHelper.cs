using System.Collections.Generic;
using System.Windows.Forms;

namespace Gardatra.UserControlLib.UserControls
{
    /// <summary>
    /// Registers an edit for spell checking while its dialog is open. No spell-check dictionary
    /// ships with this build, so a registered edit is only marked; its text is left as typed.
    /// </summary>
    public class SpellCheckerHelper
    {
        private static readonly HashSet<Control> Registered = new HashSet<Control>();
        private readonly Control _control;

        public SpellCheckerHelper(Control control)
        {
            _control = control;
        }

        public bool Enable { get; set; }

        public static bool IsRegistered(Control control) => Registered.Contains(control);

        public void AsyncInit()
        {
            if (Enable && _control != null)
                Registered.Add(_control);
        }

        public void UnRegister()
        {
            if (_control != null)
                Registered.Remove(_control);
        }
    }
}
