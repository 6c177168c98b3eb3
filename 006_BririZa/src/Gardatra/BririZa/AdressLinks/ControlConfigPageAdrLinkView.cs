using System.Drawing;
using System.Windows.Forms;
using BririZa.AdressLinks;
using DevExpress.XtraEditors;
using ValnoRo.Settings.UserControlConfig.Interfaces;

namespace Gardatra.BririZa.AdressLinks
{
    /// <summary>
    /// Configuration page of the address link view: whether it shows the list, the diagram or both
    /// (attribute "ViewOption" of page "ViewOption").
    /// </summary>
    public class ControlConfigPageAdrLinkView : XtraUserControl, IControlConfigPage
    {
        private const string PageName = "ViewOption";
        private readonly RadioGroup _viewOption = new RadioGroup { Dock = DockStyle.Top, Height = 90 };

        public ControlConfigPageAdrLinkView()
        {
            foreach (ViewOption option in System.Enum.GetValues(typeof(ViewOption)))
                _viewOption.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem((int)option, option.ToString()));
            _viewOption.EditValue = (int)ViewOption.ListAndDiagram;
            Controls.Add(_viewOption);
        }

        public void LoadSettings() { }

        public void LoadSettings(IUserControlSettings settings)
        {
            _viewOption.EditValue = settings.GetAttributeAsInt(PageName, PageName);
        }

        public void SaveSettings() { }

        public void SaveSettings(IUserControlSettings settings)
        {
            settings.SetAttribute(PageName, PageName, (int)_viewOption.EditValue);
        }

        public bool ValidatePage() => true;

        string IControlConfigPage.Name => PageName;

        public string Title => global::BririZa.Properties.Resources.ConfigPageAdrLinkviewTitel;

        public Image Image => null;

        public UserControl UserControl => this;
    }
}
