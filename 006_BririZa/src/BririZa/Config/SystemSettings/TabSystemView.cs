/*
 * Declares a configuration-dialog tab through read-only overrides of TabControlBase. The caption
 * and image come from resources, the logical name is the literal "TabSystemView" and Position is
 * fixed at 500.
 */
#region

using System.Drawing;
using System.Windows.Forms;

using BririZa.Properties;

using ValnoRo.ConfigurationDialog;
using ValnoRo.ConfigurationDialog.Classes;
using ValnoRo.ConfigurationDialog.Interfaces;

#endregion

namespace BririZa.Config.SystemSettings
{
    public class TabSystemView : TabControlBase
    {
        public override string Caption
        {
            get { return Resources.TabCaptionView; }
        }

        public override string TabLogicalName
        {
            get { return "TabSystemView"; }
        }

        public override Image Image
        {
            get { return Resources.window_dialog; }
        }

        public override int Position
        {
            get { return 500; }
        }
    }
}
