/*
 * Supplies the format configuration dialog for letter formats: its title, a mode-dependent
 * description, settings, and the letter formats available in an area. InitDialog, Save and
 * ShowFormatManager have empty bodies, so this provider adds no controls and stores nothing
 * itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.FormatManager.Types;
using ValnoRo.SystemInfo;
using Gardatra.CommonUI.Properties;

namespace Gardatra.CommonUI.Formats
{
    public class SingleLetterFormatDialogProvider : IFormatConfigurationDialogProvider
    {
        #region IFormatConfigurationDialogProvider Members

        public string GetDescription(FormatConfigurationDialog.DialogMode mode)
        {
            if (mode == FormatConfigurationDialog.DialogMode.Admin)
            {
                return Resources.SingleLetterFormatDialogProvider_GetDescription_Admin;
            }
            return Resources.SingleLetterFormatDialogProvider_GetDescription_Normal;
        }

        public ValnoRo.FormatManager.Types.FormatType GetFormatType()
        {
            return ValnoRo.FormatManager.Types.FormatType.Letter;
        }

        public IEnumerable<FormatConfigurationDisplayHelper> GetFormatsForArea(string areaName)
        {
            IFormatManager formatManager = GardatraMain.Container.ResolveType<IFormatManager>();
            // Square brackets are stripped before the lookup, so an area passed as "[Contacts]" is
            // queried as "Contacts".
            areaName = areaName.Replace("[", string.Empty);
            areaName = areaName.Replace("]", string.Empty);

            // Each name the format manager returns becomes one display helper with only FormatName
            // set, kept in the order returned.
            var availableFormats = formatManager.GetFormatNames(FormatType.Letter, areaName);
            List<FormatConfigurationDisplayHelper> displayFormats = new List<FormatConfigurationDisplayHelper>();
            foreach (string s in availableFormats)
            {
                displayFormats.Add(new FormatConfigurationDisplayHelper() { FormatName = s });
            }
            return displayFormats;
        }

        public string GetTitle()
        {
            return Resources.SingleLetterFormatDialogProvider_Title;
        }

        public void InitDialog(FormatConfigurationDialog dialog)
        {
            
        }

        public void Save(FormatConfigurationDialog dialog)
        {
            
        }

        public void ShowFormatManager(IWin32Window owner)
        {
        }

        /// <summary>
        /// A plain auto-property that nothing in this class sets; FlatConfigurationFormat.Save
        /// compares it against the mail manager's send type.
        /// </summary>
        public string CurrentSelectedDefaultSendType { get; set; }

        public string HelpId
        {
            get
            {
                return "SingleLetterFormatDialogProvider";
            }
        }

        public ValnoRo.FormatManager.Interfaces.IFormatConfigurationSettings GetSettingsInterface()
        {
            // Uses the Letter format type, matching GetFormatType.
            return GardatraMain.Container.ResolveType<IConfigManager>().GetFormatConfigurationSettings(ValnoRo.FormatManager.Types.FormatType.Letter, false);
        }

        #endregion
    }
}
