/*
 * Declares a configuration-dialog tab with resource-based caption and image, logical name
 * TabSystemCommunication and Position 400; the dialog names the outer tab page after that logical
 * name and looks help up by it.
 */
using ValnoRo.ConfigurationDialog.Classes;
using System.Drawing;

namespace Gardatra.CommonUI.ConfigurationDialog
{
    public class TabSystemGeneric : TabControlBase
    {
        public override string Caption
        {
            get { return Properties.Resources.TabCaptionCommunication; }
        }

        public override string TabLogicalName
        {
            get
            {
                return "TabSystemCommunication";
            }
        }

        public override Image Image
        {
            get
            {
                return Properties.Resources.messages32;
            }
        }

        public override int Position
        {
            get { return 400; }
        }
    }
}
