// Stand-in for the maker's licence client (Renbetec.LicenseClient.Licensing.ProductInfoDialog): a plain window
// showing the product, its version and the licence state the stand-in licence manager reports.
namespace Renbetec.LicenseClient.Licensing
{
    using System.Windows.Forms;
    using Renbetec.Common.Util;
    using Renbetec.LicenseClient.Updates;

    public class ProductInfoDialog : Form
    {
        public ProductInfoDialog(LicenseManager licenseManager, UpdateManager updateManager, bool showLicenseState, ILogger logger)
        {
            ProductInformation info = licenseManager.ProductInformation;
            Text = info.ProductName;
            string text = info.LicenseProductName + "\r\n" + info.ProductAssembly?.GetName().Version;
            if (showLicenseState)
            {
                text += "\r\n" + licenseManager.CheckLicense(System.Environment.UserName);
            }
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
            logger?.Info("Product info shown");
        }
    }
}
