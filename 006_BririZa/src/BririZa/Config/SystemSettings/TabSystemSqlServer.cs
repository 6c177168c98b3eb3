/*
 * Configuration tab with the data-and-activation caption, the data_lock image, the logical name
 * "TabSystemSqlServer" and position 200.
 */
using System.Drawing;
using BririZa.Properties;
using ValnoRo.ConfigurationDialog.Classes;

namespace BririZa.Config.SystemSettings
{
    public class TabSystemSqlServer : TabControlBase
    {
        public override string Caption
        {
          get { return Resources.TabCaptionDataAndActivation; }
        }

        public override string TabLogicalName
        {
          get { return "TabSystemSqlServer"; }
        }

        public override Image Image
        {
          get { return Resources.data_lock; }
        }

        public override int Position
        {
          get { return 200; }
        }
    }
}
