/*
 * Supplies the serial letter template configuration dialog with its title, description and help
 * id, the MultiLetter format type, and the MultiLetter settings from the config manager. It also
 * lists the formats of an area that the single letter controller reports as WYSIWYG. InitDialog,
 * Save and ShowFormatManager have empty bodies.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.FormatManager.Types;
using ValnoRo.SingleLetter.Interfaces;
using Gardatra.CommonUI.Properties;

namespace Gardatra.CommonUI.Formats
{
	public class SerialLetterTemplateFormatDialogProvider : IFormatConfigurationDialogProvider
	{
		public string GetDescription(FormatConfigurationDialog.DialogMode mode)
		{
			// Admin mode gets its own text. Every other mode gets the normal text.
			if (mode == FormatConfigurationDialog.DialogMode.Admin)
			{
				return Resources.SingleLetterFormatDialogProvider_GetDescription_Admin;
			}

			return Resources.SingleLetterFormatDialogProvider_GetDescription_Normal;
		}

		public FormatType GetFormatType()
		{
			return FormatType.MultiLetter;
		}

		public IEnumerable<FormatConfigurationDisplayHelper> GetFormatsForArea(string areaName)
		{
			var provider = GardatraMain.Container.ResolveType<IFormatManager>();
			var manager = GardatraMain.Container.ResolveType<ISingleLetterController>();

			// Strips square brackets from the area name, so "[Users]" becomes "Users", before it
			// is used for lookups.
			areaName = areaName.Replace("[", string.Empty);
			areaName = areaName.Replace("]", string.Empty);

			IEnumerable<string> files = provider.GetFormatNames(FormatType.MultiLetter, areaName);

			List<FormatConfigurationDisplayHelper> entries = new List<FormatConfigurationDisplayHelper>();
			// Keeps only the names that the single letter controller reports as WYSIWYG for this
			// area. Other MultiLetter formats are left out of the list.
			foreach (string file in files)
			{
				if (manager.IsWysiwygFormat(areaName, file))
				{
					entries.Add(new FormatConfigurationDisplayHelper
					{
						FormatName = file,
					});
				}
			}

			return entries;
		}

		public IFormatConfigurationSettings GetSettingsInterface()
		{
			// Resolves the config manager on every call and returns its MultiLetter settings.
			return GardatraMain.Container.ResolveType<ValnoRo.SystemInfo.IConfigManager>().GetFormatConfigurationSettings(FormatType.MultiLetter, true);
		}

		public string GetTitle()
		{
			return Resources.DlgCaptionSerialLetterTemplateConfiguration;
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

		public string CurrentSelectedDefaultSendType { get; set; }

		public string HelpId
		{
			get
			{
				// A fixed key, the same for every instance.
				return "SerialLetterTemplateFormatDialogProvider";
			}
		}
	}
}
