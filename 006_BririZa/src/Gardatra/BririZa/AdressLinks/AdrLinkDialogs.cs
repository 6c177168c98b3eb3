/*
 * Opens the address-link dialogs for whichever address record is current in the default Addresses
 * data source. The id of that record is read through GetCurrentAddresId, and each Display method
 * checks it before building and showing its modal dialog over the main form. The edit dialog has
 * two modes: linking from a given source address to the current one, or linking the current
 * address against the active query. Checks that fail show an information box or return silently,
 * so no dialog opens.
 */
using BririZa.AdressLinks;
using BririZa.Properties;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Database.Schema;
using Gardatra.Resource;

namespace Gardatra.BririZa.AdressLinks;

public class AdrLinkDialogs : IAPAdrLinkDialogs
{
	/// <summary>
	/// Loads the language resources once per instance, before any resource text is shown.
	/// </summary>
	public AdrLinkDialogs()
	{
		Res.InitLanguage();
	}

	/// <summary>
	/// A sourceAdrId of 0 selects query mode; any other value links that address to the current
	/// one.
	/// </summary>
	public void DisplayEditLinkAdrDlg(int sourceAdrId)
	{
		int currentAdrId = GetCurrentAddresId();
		// An address cannot be linked to itself. For example, source 17 with current 17 shows the
		// invalid-address message and stops.
		if (sourceAdrId != 0 && currentAdrId == sourceAdrId)
		{
			DevExpress.XtraEditors.XtraMessageBox.Show(Resources.AdrLinkInvalidAdr, GardatraMain.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			return;
		}
		ValnoRo.Database.Data.Address currentAddres = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<ValnoRo.Database.Data.Address>(currentAdrId);
		// With no current record the id is 0, the lookup finds nothing, and the method returns
		// without a message.
		if (currentAddres == null)
		{
			return;
		}
		if (sourceAdrId == 0)
		{
			IQueryInfo queryInfo = GardatraMain.Container.ResolveType<IQueryInfo>();
			long count = queryInfo.QueryManager.Count;
			if (count == 0L)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(Resources.AdrLinkNoQuery, GardatraMain.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
			// A query holding only the current address leaves nothing else to link to.
			if (count == 1L && queryInfo.QueryManager.IsQueried(currentAdrId))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(Resources.AdrLinkQueryOneLink, GardatraMain.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
		}
		using DlgEditAdressLink dlg = new DlgEditAdressLink();
		// The one-argument Init takes only the current address, and the two-argument Init takes
		// the source address and then the current one.
		if (sourceAdrId == 0)
		{
			dlg.Init(currentAddres);
		}
		else
		{
			dlg.Init(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<ValnoRo.Database.Data.Address>(sourceAdrId), currentAddres);
		}
		dlg.ShowDialog(GardatraMain.MainForm);
	}

	public void DisplayAdrLinksDlg()
	{
		int currentAdrId = GetCurrentAddresId();
		// Ids of 0 or below mean no current record, so no dialog is shown.
		if (currentAdrId > 0)
		{
			using DlgAdrLinks dlg = new DlgAdrLinks(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.GetObjectByKey<ValnoRo.Database.Data.Address>(currentAdrId));
			dlg.ShowDialog(GardatraMain.MainForm);
		}
	}

	public void DisplayConfigLinksDlg()
	{
		using DlgEditLinkList dlg = new DlgEditLinkList();
		dlg.ShowDialog(GardatraMain.MainForm);
	}

	public int GetCurrentAddresId()
	{
		// Each missing link in the chain (data source, current record, id) falls back to 0, and
		// the id is narrowed to int.
		return (int)(GardatraMain.Container.ResolveType<IDatabaseController>().GetDefaultDataSource(TableInfo.Addresses)?.CurrentRecord?.CurrentId ?? 0);
	}
}
