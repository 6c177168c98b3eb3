using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BririZa.AdressLinks
{
    /// <summary>
    /// Shows the enlarged address link diagram in a sizable window.
    /// </summary>
    public class DlgAdrDiagram : XtraForm
    {
        public DlgAdrDiagram(UcAddressDiagram diagram)
        {
            Text = ValnoRo.GardatraMain.MessageBoxTitle;
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            diagram.Dock = DockStyle.Fill;
            Controls.Add(diagram);
            // The diagram belongs to the link view and is shown again next time.
            FormClosing += (s, e) => Controls.Remove(diagram);
        }
    }
}
