/*
 * Serves as the entry point for support logging: when the controller already has activated
 * processes, it offers to build the support package, and otherwise it opens the
 * SupportLoggerConfig wizard so the user can choose what to log.
 */
using DevExpress.XtraEditors;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Logging.Interfaces;
using ValnoRo.Logging.Classes;
using Gardatra.CommonUI.Properties;

namespace Gardatra.CommonUI.Support
{
    public class SupportLoggerUI : ISupportLoggerUI
    {
        public void ShowSupportLoggerUI()
        {
            SupportLoggerController controller = GardatraMain.Container.ResolveType<SupportLoggerController>();
            if (controller.GetActivatedProcesses().Any())
            {
                // Any answer other than Yes returns without building a package.
                if (XtraMessageBox.Show(GardatraMain.MainForm, Resources.gardatraSupportLogMessage, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                CreateSupportLoggerPackageResult result = controller.CreateSupportLoggerPackage();
                // On success, the logger is told to manage the support logger if it implements
                // ISupportLoggerManager; NoMail and NoExplorer each show their own message, and
                // any other result returns silently.
                if (result == CreateSupportLoggerPackageResult.NoError)
                {
                    var manager = GardatraMain.Logger as ISupportLoggerManager;
                    manager?.ManageSupportLogger();
                    return;
                }
                else if (result == CreateSupportLoggerPackageResult.NoMail)
                {
                    XtraMessageBox.Show(Resources.NoMailMessage, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                if (result == CreateSupportLoggerPackageResult.NoExplorer)
                {
                    XtraMessageBox.Show(Resources.NoExplorerMessage, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                using (SupportLoggerConfig dlg = new SupportLoggerConfig())
                {
                    // The manager is notified only when the wizard closes with OK, which is also
                    // when the wizard commits its settings.
                    if (dlg.ShowDialog(GardatraMain.MainForm) == DialogResult.OK)
                    {
                        var manager = GardatraMain.Logger as ISupportLoggerManager;
                        manager?.ManageSupportLogger();
                    }
                }
            }
        }
    }
}
