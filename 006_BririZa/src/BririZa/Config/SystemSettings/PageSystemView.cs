/*
 * Declares a configuration-dialog page whose caption comes from a resource string and whose
 * Position is fixed at 100, both as read-only overrides of PageControlBase.
 */
#region

using System.Windows.Forms;

using BririZa.Properties;

using ValnoRo.ConfigurationDialog;
using ValnoRo.ConfigurationDialog.Classes;
using ValnoRo.ConfigurationDialog.Interfaces;
using ValnoRo.Constants;

#endregion

namespace BririZa.Config.SystemSettings
{
    public class PageSystemView : PageControlBase
    {
        public override string Caption
        {
            get { return Resources.TabPageCaptionView; }
        }

        public override int Position
        {
            get { return 100; }
        }
    }
}
