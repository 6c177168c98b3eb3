/*
 * Runs a dialog for editing format configurations. A configuration is a named, ordered list of
 * formats that can hold group rows and a send type per format. When a configuration is picked in
 * comboBoxConfigurations, FlatConfigurationFormat.Convert turns it into a
 * List<FlatConfigurationFormat>, and that list is bound to gridControl. This bound list is the
 * working copy: the add, remove, move and group actions all change it in place. The left grid
 * shows the formats of the selected area that the list does not hold yet. SaveCurrentConfiguration
 * writes the list back into the configuration, and Apply saves everything through the settings
 * interface and DialogProvider. DialogMode sets what is allowed: Admin manages configurations
 * through the drop-down menu, while Normal only edits configurations without an Id and can copy
 * saved ones for the current user.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Database.Schema;
using ValnoRo.FormatManager.BusinessObjects;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.FormatManager.Types;
using ValnoRo.Help.Interfaces;
using ValnoRo.MailAccounts.BusinessObjects;
using ValnoRo.MailManager.Interfaces;
using ValnoRo.SerialMailer.Interfaces;
using ValnoRo.Types;
using ValnoRo.UserManagement;
using ValnoRo.Utilities;
using Gardatra.CommonUI.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
// ReSharper disable MissingBraces
// ReSharper disable PossibleNullReferenceException
// ReSharper disable InconsistentNaming
// ReSharper disable NonLocalizedString

#endregion

namespace Gardatra.CommonUI.Formats
{
	public partial class FormatConfigurationDialog : XtraForm
	{
		#region Private Constants

		/// <summary>
		/// Taken once from DialogProvider in the constructor. The handlers that reload or copy
		/// configurations use it.
		/// </summary>
		private readonly IFormatConfigurationSettings _configurationSettings;
		private readonly FormatType _formatType;

		#endregion

		#region Private Fields

		/// <summary>
		/// Stays false until OnFormatConfigurationDialog_Load has filled every list. While it is
		/// false, OnComboBoxConfigurations_EditValueChanging does not save, so the first selection
		/// made during loading never writes into a configuration.
		/// </summary>
		private bool _isInitialized;
		private readonly DialogMode _mode;
		private string _helpId;

		#endregion

		#region Ctors

		/// <summary>
		/// Throws ArgumentNullException when dialogProvider is null. It reads settings, format type
		/// and help id from the provider before InitializeComponent, so the designer's event wiring
		/// never sees these fields unset. The saved window position is restored last.
		/// </summary>
		public FormatConfigurationDialog(IFormatConfigurationDialogProvider dialogProvider, DialogMode mode)
		{
			if (dialogProvider == null)
			{
				throw new ArgumentNullException(@"dialogProvider");
			}

			DialogProvider = dialogProvider;
			_configurationSettings = DialogProvider.GetSettingsInterface();
			_formatType = DialogProvider.GetFormatType();
			_helpId = DialogProvider.HelpId;
			_mode = mode;

			InitializeComponent();

			FormPositionHelper.RestorePostionFromRegistry(this, true, true);
		}

		#endregion

		#region Public Methods and Operators

		public IFormatConfigurationDialogProvider DialogProvider { get; }

		public List<MailAccount> Accounts { get; set; }

		/// <summary>
		/// Clears send types that name mail accounts no longer listed in
		/// repositoryItemComboBoxSendType, then refreshes the grid. It does nothing when no
		/// configuration is selected or no list is bound. It also does nothing in Normal mode for a
		/// saved configuration (Id set), because that list is read-only there.
		/// </summary>
		public void NeedUpdateFormats()
		{
			FormatConfiguration selectedFormatConfiguration = comboBoxConfigurations.SelectedItem as FormatConfiguration;

			if (selectedFormatConfiguration == null)
			{
				return;
			}

			List<FlatConfigurationFormat> flatConfigurationFormats = gridControl.DataSource as List<FlatConfigurationFormat>;
			if (flatConfigurationFormats == null)
			{
				return;
			}

			if (_mode == DialogMode.Normal && selectedFormatConfiguration.Id != null)
			{
				return;
			}

			IMailManagerControllerBridge mailManager = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>();

			flatConfigurationFormats.ForEach(c => UpdateConfiguration(c, mailManager));
			gridView.RefreshData();
		}

		/// <summary>
		/// Removes the GetFromFormatPart() prefix plus a space from Parameter1, then looks for an
		/// EmailAccountDisplayHelper with exactly that AccountName. If none is found, Parameter1 is
		/// set to null. An empty Parameter1 is left as it is.
		/// </summary>
		private void UpdateConfiguration(FlatConfigurationFormat configurationFormat, IMailManagerControllerBridge mailManager)
		{
			if (!string.IsNullOrEmpty(configurationFormat.Parameter1))
			{
				string accountname = configurationFormat.Parameter1;
				if (accountname.Contains(mailManager.GetFromFormatPart() + " "))
				{
					accountname = accountname.Replace(mailManager.GetFromFormatPart() + " ", "");
				}

				object exist = null;
				foreach (var item in repositoryItemComboBoxSendType.Items)
				{
					if (item is EmailAccountDisplayHelper && (item as EmailAccountDisplayHelper).AccountName.Equals(accountname))
					{
						exist = item;
						break;
					}
				}

				if (exist == null)
				{
					configurationFormat.Parameter1 = null;
				}
			}
		}

		/// <summary>
		/// The Apply button doubles as the dirty flag. Edits call this with true, and a successful
		/// Apply calls it with false.
		/// </summary>
		public void ReportChanges(bool madeChanges = true)
		{
			buttonApply.Enabled = madeChanges;
		}

		#endregion

		#region Private Properties

		#endregion

		#region Private Methods

		private void CallHelp()
		{
			IGardatraHelpManager gardatraHelpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
			if (gardatraHelpManager != null)
			{
				// The "$FormatCU" key plus the provider's help id choose the help topic. If no
				// help manager is registered, nothing happens.
				gardatraHelpManager.CallHelp("$FormatCU", _helpId);
			}
		}

		/// <summary>
		/// Rebuilds the configuration list for the current user. On the first start in Normal mode,
		/// it tries to preselect the configuration stored for the user. Otherwise it selects the
		/// first item.
		/// </summary>
		private void FillConfigurations(bool firstStart = false)
		{
			IUserManagement userManagement = GardatraMain.Container.ResolveType<IUserManagement>();

			comboBoxConfigurations.Properties.Items.BeginUpdate();
			comboBoxConfigurations.Properties.Items.Clear();
			// In Normal mode the query gets true for its second argument. firstStart is passed on
			// as well.
			comboBoxConfigurations.Properties.Items.AddRange(_configurationSettings.GetFormatConfigurations(firstStart, _mode == DialogMode.Normal, userManagement.CurrentUser.Shortname).ToList());

			FormatConfiguration tmpConfiguration = null;
			if (firstStart && _mode == DialogMode.Normal)
			{
				tmpConfiguration = DialogProvider.GetSettingsInterface().GetCurrentUserConfiguration(false, userManagement.CurrentUser.Shortname);

				if (tmpConfiguration != null)
				{
					comboBoxConfigurations.SelectedItem = tmpConfiguration;
				}
			}

			if (tmpConfiguration == null)
			{
				if (comboBoxConfigurations.Properties.Items.Count > 0)
				{
					comboBoxConfigurations.SelectedIndex = 0;
				}
				else
				{
					// When the list is empty, the handler is called directly so the grid's data
					// source is set to null and the buttons are disabled.
					comboBoxConfigurations.SelectedItem = null;
					OnComboBoxConfigurations_SelectedValueChanged(comboBoxConfigurations, EventArgs.Empty);
				}
			}

			comboBoxConfigurations.Properties.Items.EndUpdate();
		}

		/// <summary>
		/// Fills the area combo and selects the first entry. Changing the selection runs
		/// FillFormatBox through OnComboBoxFormatAreas_SelectedIndexChanged.
		/// </summary>
		private void FillFormatAreas()
		{
			IFormatManager formatManager = GardatraMain.Container.ResolveType<IFormatManager>();

			comboBoxFormatAreas.Properties.Items.BeginUpdate();
			comboBoxFormatAreas.Properties.Items.Clear();
			var list = new List<string>();
			// User areas keep their source order. Group areas follow, sorted and shown in
			// brackets, and system areas come last, sorted.
			list.AddRange(formatManager.GetFormatAreas(FormatAreaFlags.Users).ToList());

			// Group names are wrapped in brackets, for example "Sales" becomes "[Sales]". That
			// bracketed text is used as the area name in GetFormatName.
			foreach (var item in formatManager.GetFormatAreas(FormatAreaFlags.Groups).OrderBy(o => o))
			{
				list.Add($"[{item}]");
			}

			list.AddRange(formatManager.GetFormatAreas(FormatAreaFlags.System).OrderBy(u => u));

			comboBoxFormatAreas.Properties.Items.AddRange(list);

			if (comboBoxFormatAreas.Properties.Items.Count > 0)
			{
				comboBoxFormatAreas.SelectedIndex = 0;
			}

			comboBoxFormatAreas.Properties.Items.EndUpdate();
		}

		/// <summary>
		/// Addresses is the only table offered. Its layout item is hidden, so the selection only
		/// matters as the TableInfo passed to ShowFormatsDialog.
		/// </summary>
		private void FillFormatTables()
		{
			comboBoxFormatTables.Properties.Items.BeginUpdate();
			comboBoxFormatTables.Properties.Items.Clear();

			var list = new List<TableInfo> {TableInfo.Addresses};

			comboBoxFormatTables.Properties.Items.AddRange(list);

			comboBoxFormatTables.SelectedItem = TableInfo.Addresses;

			comboBoxFormatTables.Properties.Items.EndUpdate();
		}

		/// <summary>
		/// Fills the left grid with the selected area's formats, minus those already in the bound
		/// list. Formats already present keep their DefaultMailAccount up to date, and may have
		/// their send type set from it. With keepFocus set, the previously focused row stays
		/// focused and becomes the only selected row; its handle is clamped to the last row.
		/// </summary>
		private void FillFormatBox(bool keepFocus = false)
		{
			List<FlatConfigurationFormat> currentFormats = gridControl.DataSource as List<FlatConfigurationFormat>;

			string areaName = comboBoxFormatAreas.SelectedItem as string;
			if (string.IsNullOrEmpty(areaName))
			{
				return;
			}

			// Each entry is a FormatConfigurationDisplayHelper, as the foreach cast below
			// requires.
			var availableFormatConfiguration = DialogProvider
																					.GetFormatsForArea(areaName)
																					.ToList();
			if (currentFormats != null)
			{
				var alreadyInList = new List<FormatConfigurationDisplayHelper>();
				var mailManager = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>();

				foreach (FormatConfigurationDisplayHelper formatConfigurationTmp in availableFormatConfiguration)
				{
					// A configured format matches when its Name equals the area and format joined
					// by a colon, for example area "Letters" and format "Intro" give
					// "Letters:Intro".
					FlatConfigurationFormat found = currentFormats.Find(flatConfig => flatConfig.Name == GetFormatName(areaName, formatConfigurationTmp.FormatName));
					if (found != null)
					{
						alreadyInList.Add(formatConfigurationTmp);

						if (formatConfigurationTmp.DefaultMailAccount != null)
						{
							found.DefaultMailAccount = formatConfigurationTmp.DefaultMailAccount;

							// Only an empty send type, or one that already came from the format
							// (it starts with the prefix and a space), is replaced. A send type
							// the user chose stays as it is.
							if (string.IsNullOrWhiteSpace(found.Parameter1) || (!string.IsNullOrWhiteSpace(found.Parameter1) && found.Parameter1.StartsWith(mailManager.GetFromFormatPart() + " ")))
							{
								foreach (var item in repositoryItemComboBoxSendType.Items)
								{
									if (item is EmailAccountDisplayHelper)
									{
										if (((EmailAccountDisplayHelper)item).Id == found.DefaultMailAccount)
										{
											// This is the same prefixed form that
											// OnGridView_CustomUnboundColumnData and
											// UpdateConfiguration strip off again before they look
											// up the account.
											found.Parameter1 = mailManager.GetFromFormatPart() + " " + ((EmailAccountDisplayHelper)item).AccountName;
											found.IsSendTypeFromFormat = true;
											break;
										}
									}
								}
							}
						}
					}
				}

				// Removal happens after the loop so the enumerated list is not changed while it is
				// being walked.
				foreach (FormatConfigurationDisplayHelper removeThis in alreadyInList)
				{
					availableFormatConfiguration.Remove(removeThis);
				}
			}

			// Each helper object is wrapped in an anonymous row whose FormatName property is the
			// helper itself. gridColumnFormatName binds to it, so OnButtonAddFormat_Click can read
			// the cell value back as a FormatConfigurationDisplayHelper.
			var data = from c in availableFormatConfiguration
							   select new
							          {
								          FormatName = c
							          }
							   into k
							   orderby k.FormatName ascending
							   select k;

			if (keepFocus)
			{
				var focusedHandle = gridViewAreaFormats.FocusedRowHandle;

				gridControlFormats.DataSource = data;

				// Example: the focused handle was 5 and three rows remain; focus moves to row 2.
				gridViewAreaFormats.FocusedRowHandle = Math.Min(gridViewAreaFormats.RowCount - 1, focusedHandle);
				gridViewAreaFormats.ClearSelection();
				gridViewAreaFormats.SelectRow(gridViewAreaFormats.FocusedRowHandle);
			}
			else
			{
				gridControlFormats.DataSource = data;
			}

			ManageButtons();
		}

		/// <summary>
		/// Collects every configuration name in the combo. The name dialogs receive this list, for
		/// new, rename and save-as alike.
		/// </summary>
		private List<string> GetCurrentConfigurationNames()
		{
			var names = new List<string>();

			foreach (object item in comboBoxConfigurations.Properties.Items)
			{
				FormatConfiguration displayHelper = item as FormatConfiguration;
				if (displayHelper != null)
				{
					names.Add(displayHelper.Name);
				}
			}

			return names;
		}

		/// <summary>
		/// Builds the stored format key, for example ("[Sales]", "Offer") gives "[Sales]:Offer".
		/// OnButtonAddFormat_Click strips the "area:" part again for the default DisplayName.
		/// </summary>
		private static string GetFormatName(string areaName, string formatName)
		{
			return $"{areaName}:{formatName}";
		}

		/// <summary>
		/// Sets each button and editable column from the selection state. It runs on every focus
		/// change in either grid and after the configuration changes.
		/// </summary>
		private void ManageButtons()
		{
			FormatConfiguration configuration = comboBoxConfigurations.SelectedItem as FormatConfiguration;

			bool atLeastOneConfiguration = configuration != null;
			bool newConfiguration = configuration != null && configuration.Id == null;

			// The auto-filter row has its own handle, so focusing it does not count as a selected
			// format.
			bool atLeastOneFormat = gridView.FocusedRowHandle != GridControl.InvalidRowHandle && gridView.FocusedRowHandle != GridControl.AutoFilterRowHandle;
			bool firstItem = gridView.FocusedRowHandle == 0;
			// With the focus on the last data row, for example handle 3 out of 4 rows, Move Down
			// is disabled.
			bool lastItem = gridView.FocusedRowHandle >= gridView.DataRowCount - 1;
			bool atLeastOneFormatInAreaSelected = gridViewAreaFormats.FocusedRowHandle != GridControl.InvalidRowHandle;

			// This is true for a saved configuration opened in Normal mode. In
			// that state the format list is read-only, and only the configuration-level actions
			// stay enabled.
			bool formatsReadOnly = _mode == DialogMode.Normal && !newConfiguration;

			barButtonItemEdit.Enabled = atLeastOneConfiguration && atLeastOneFormat && !formatsReadOnly;
			barButtonItemMoveDown.Enabled = atLeastOneConfiguration && atLeastOneFormat && !lastItem && !formatsReadOnly;
			barButtonItemMoveUp.Enabled = atLeastOneConfiguration && atLeastOneFormat && !firstItem && !formatsReadOnly;
			barButtonItemNewGroup.Enabled = atLeastOneConfiguration && !formatsReadOnly;
			barButtonItemRemove.Enabled = atLeastOneConfiguration && atLeastOneFormat && !formatsReadOnly;
			// Copy, delete, rename, set-as-default and assign all need a configuration that has an
			// Id, because each of them uses configuration.Id.
			buttonCopyConfiguration.Enabled = atLeastOneConfiguration && !newConfiguration;
			buttonAddFormat.Enabled = atLeastOneConfiguration && atLeastOneFormatInAreaSelected && !formatsReadOnly;
			buttonRemoveFormat.Enabled = atLeastOneConfiguration && atLeastOneFormat && !formatsReadOnly;
			barButtonItemManageDelete.Enabled = atLeastOneConfiguration && !newConfiguration;
			barButtonItemManageRename.Enabled = atLeastOneConfiguration && !newConfiguration;
			barButtonItemManageSetAsDefault.Enabled = atLeastOneConfiguration && !newConfiguration;
			barButtonItemManageAssign.Enabled = atLeastOneConfiguration && !newConfiguration;
			barButtonItemManageSaveAs.Enabled = atLeastOneConfiguration;

			gridColumnDisplayAs.OptionsColumn.AllowEdit = atLeastOneConfiguration && !formatsReadOnly;
			gridColumnSendType.OptionsColumn.AllowEdit = atLeastOneConfiguration && !formatsReadOnly;
		}

		private void ManageDialogMode()
		{
			// The manage menu exists only in Admin mode. Normal mode shows the copy button
			// instead, and hides the top group for the GardatraSP application type.
			if (_mode == DialogMode.Admin)
			{
				layoutControlItemManage.Visibility = LayoutVisibility.Always;
				layoutControlItemCopy.Visibility = LayoutVisibility.Never;
			}
			else
			{
				layoutControlItemManage.Visibility = LayoutVisibility.Never;
				layoutControlItemCopy.Visibility = LayoutVisibility.Always;
				layoutControlGroup4.Visibility = GardatraMain.ApplicationType == GardatraApplicationType.GardatraSP
					                                 ? LayoutVisibility.Never
					                                 : LayoutVisibility.Always;
			}
		}

		/// <summary>
		/// Swaps the focused format with its neighbour in the bound list, then moves the focus
		/// along with it. This works because the row order follows the list order; the columns do
		/// not allow sorting. It returns without a change for an invalid focus, for lists with one
		/// entry or none, and at either end.
		/// </summary>
		private void MoveFormatItem(bool moveUp)
		{
			if (gridView.FocusedRowHandle == GridControl.InvalidRowHandle)
			{
				return;
			}

			FlatConfigurationFormat currentItem = gridView.GetRow(gridView.FocusedRowHandle) as FlatConfigurationFormat;
			if (currentItem == null)
			{
				return;
			}

			List<FlatConfigurationFormat> currentFormats = gridControl.DataSource as List<FlatConfigurationFormat>;
			if (currentFormats == null || currentFormats.Count <= 1)
			{
				return;
			}

			int index = currentFormats.IndexOf(currentItem);
			if (index == -1 || moveUp && index <= 0 || !moveUp && currentFormats.Count - 1 <= index)
			{
				return;
			}

			if (currentFormats.Remove(currentItem) == false)
			{
				return;
			}

			// Example: moving up from index 2 removes the item, then inserts it at index 1, and
			// the focus handle also drops by one.
			currentFormats.Insert(index + (moveUp ? -1 : 1), currentItem);

			gridControl.RefreshDataSource();
			gridView.FocusedRowHandle += moveUp ? -1 : 1;
		}

		/// <summary>
		/// Writes the bound list back into the selected configuration. This has to run before
		/// persisting, copying or switching away, or those steps would not include the grid edits.
		/// </summary>
		private void SaveCurrentConfiguration()
		{
			FormatConfiguration selectedConfiguration = comboBoxConfigurations.SelectedItem as FormatConfiguration;
			List<FlatConfigurationFormat> currentFormats = gridControl.DataSource as List<FlatConfigurationFormat>;
			if (selectedConfiguration == null || currentFormats == null)
			{
				return;
			}

			FlatConfigurationFormat.Save(currentFormats, selectedConfiguration, DialogProvider);
		}

		#endregion

		#region Event Handling

		private void OnBarButtonItemEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (gridView.FocusedRowHandle != GridControl.InvalidRowHandle)
			{
				// Focuses the DisplayAs cell of the focused row and opens its editor. That is the
				// only editable text column apart from the send type.
				gridView.SelectCell(gridView.FocusedRowHandle, gridColumnDisplayAs);
				gridView.ShowEditor();
			}
		}

		private void OnBarButtonItemManageAssign_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormatConfiguration configuration = comboBoxConfigurations.SelectedItem as FormatConfiguration;
			if (configuration == null)
			{
				return;
			}

			// The current edits are saved first, so the assignment dialog works on the
			// configuration as it looks on screen.
			SaveCurrentConfiguration();
			DialogProvider.GetSettingsInterface().SaveFormatConfigurations(_mode == DialogMode.Normal);

			new ConfigurationAssignmentDlg(configuration, _formatType, _configurationSettings.IsSerialLetter()).ShowDialog(this);
		}

		private void OnBarButtonItemManageDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormatConfiguration configuration = comboBoxConfigurations.SelectedItem as FormatConfiguration;
			// Deletion needs an Id. If the user says No (the default button) or
			// DeleteConfiguration returns false, nothing is refreshed.
			if (configuration?.Id == null)
			{
				return;
			}

			if (XtraMessageBox.Show(string.Format(Resources.FormatConfigurationDialog_OnBarButtonItemManageDelete, configuration.Name),
				                       GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}

			if (DialogProvider.GetSettingsInterface().DeleteConfiguration(configuration.Id.Value) == false)
			{
				return;
			}

			FillConfigurations();
			ReportChanges();
		}

		private void OnBarButtonItemManageNew_ItemClick(object sender, ItemClickEventArgs e)
		{
			var nameDialog = new ConfigurationNameDialog(GetCurrentConfigurationNames());

			if (nameDialog.ShowDialog(this) == DialogResult.OK)
			{
				// A new configuration gets a fresh Guid, so it counts as saved right away and the
				// Id-gated actions are enabled for it.
				var configuration = new FormatConfiguration {Id = Guid.NewGuid(), Name = nameDialog.ConfigurationName};

				DialogProvider.GetSettingsInterface().AddConfiguration(configuration);
				FillConfigurations();

				// Setting EditValue selects the new item. That runs
				// OnComboBoxConfigurations_SelectedValueChanged, which binds its empty format
				// list.
				comboBoxConfigurations.EditValue = configuration;
				ReportChanges();
			}
		}

		private void OnBarButtonItemManageRename_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormatConfiguration configuration = comboBoxConfigurations.SelectedItem as FormatConfiguration;
			if (configuration?.Id == null)
			{
				return;
			}

			// The names passed in include the configuration's own current name. The dialog starts
			// with that name filled in.
			var nameDialog = new ConfigurationNameDialog(GetCurrentConfigurationNames())
			                 {
				                 ConfigurationName = configuration.Name
			                 };

			if (nameDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Renames the object in place and then rebuilds the combo so it shows the new
				// name.
				configuration.Name = nameDialog.ConfigurationName;

				FillConfigurations();
				comboBoxConfigurations.EditValue = configuration;
				ReportChanges();
			}
		}

		private void OnBarButtonItemManageSaveAs_ItemClick(object sender, ItemClickEventArgs e)
		{
			var configuration = comboBoxConfigurations.SelectedItem as FormatConfiguration;

			if (configuration == null)
			{
				return;
			}

			// Saves first, so the copy made by CopyConfiguration includes edits that have not been
			// applied yet.
			SaveCurrentConfiguration();

			var nameDialog = new ConfigurationNameDialog(GetCurrentConfigurationNames())
			                 {
				                 ConfigurationName = string.Format(Resources.FormatConfigurationDialog_CopyFormatName, configuration.Name)
			                 };

			if (nameDialog.ShowDialog(this) == DialogResult.OK)
			{
				var newConfiguration = new FormatConfiguration {Id = Guid.NewGuid()};
				// The name is assigned only after a successful copy. If CopyConfiguration returns
				// false, nothing is added.
				if (DialogProvider.GetSettingsInterface().CopyConfiguration(configuration, newConfiguration))
				{
					newConfiguration.Name = nameDialog.ConfigurationName;

					DialogProvider.GetSettingsInterface().AddConfiguration(newConfiguration);
					FillConfigurations();

					comboBoxConfigurations.SelectedItem = newConfiguration;
					ReportChanges();
				}
			}
		}

		private void OnBarButtonItemManageSetAsDefault_ItemClick(object sender, ItemClickEventArgs e)
		{
			FormatConfiguration configuration = comboBoxConfigurations.SelectedItem as FormatConfiguration;
			// Returns without a change when the configuration has no Id or is already the default.
			if (configuration?.Id == null || configuration.IsDefaultConfiguration)
			{
				return;
			}

			DialogProvider.GetSettingsInterface().SetDefaultConfiguration(configuration.Id.Value);

			// Nothing changes between BeginUpdate and EndUpdate. The pair only signals an update
			// of the item list, so the drop-down can be drawn again with the new default in bold
			// by OnComboBoxConfigurations_DrawItem.
			comboBoxConfigurations.Properties.Items.BeginUpdate();
			comboBoxConfigurations.Properties.Items.EndUpdate();

			ReportChanges();
		}

		private void OnBarButtonItemMoveDown_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Commits an open cell editor first, so its value lands in the item before the list is
			// reordered.
			gridView.ValidateEditor();
			gridView.CloseEditor();

			MoveFormatItem(false);

			ReportChanges();
		}

		private void OnBarButtonItemMoveUp_ItemClick(object sender, ItemClickEventArgs e)
		{
			gridView.ValidateEditor();
			gridView.CloseEditor();

			MoveFormatItem(true);

			ReportChanges();
		}

		private void OnBarButtonItemNewGroup_ItemClick(object sender, ItemClickEventArgs e)
		{
			// A group row is a FlatConfigurationFormat with IsGroup set. It is inserted after the
			// focused row, or at index 0 when no data row is focused, and then gets the focus.
			var currentFormats = gridControl.DataSource as List<FlatConfigurationFormat>;
			if (currentFormats == null)
			{
				return;
			}
			var newGroup = new FlatConfigurationFormat {IsGroup = true};

			var currentItem = gridView.GetRow(gridView.FocusedRowHandle) as FlatConfigurationFormat;
			var index = 0;

			if (currentItem != null)
			{
				index = currentFormats.IndexOf(currentItem) + 1;
			}

			currentFormats.Insert(index, newGroup);

			gridControl.RefreshDataSource();
			gridView.FocusedRowHandle = index;

			ReportChanges();
		}

		private void OnBarButtonItemRemove_ItemClick(object sender, ItemClickEventArgs e)
		{
			buttonRemoveFormat.PerformClick();
		}

		private void OnButtonAddFormat_Click(object sender, EventArgs e)
		{
			string selectedArea = comboBoxFormatAreas.SelectedItem as string;
			if (string.IsNullOrEmpty(selectedArea))
			{
				return;
			}

			List<FlatConfigurationFormat> currentFormats = gridControl.DataSource as List<FlatConfigurationFormat>;
			if (currentFormats == null)
			{
				return;
			}

			var newFormats = new List<FlatConfigurationFormat>();

			// Each selected row in the left grid becomes one new format. Its DisplayName defaults
			// to the format name without the "area:" prefix, and it carries the format's
			// DefaultMailAccount.
			gridViewAreaFormats
				.GetSelectedRows()
				.ToList()
				.ForEach(rowIndex =>
				         {
					         FormatConfigurationDisplayHelper displayHelper = gridViewAreaFormats.GetRowCellValue(rowIndex, gridColumnFormatName) as FormatConfigurationDisplayHelper;
					         if (displayHelper != null)
					         {
						         string format = GetFormatName(selectedArea, displayHelper.FormatName);
						         newFormats.Add(new FlatConfigurationFormat
						                        {
							                        DisplayName = format.Replace(selectedArea + ":", ""),
							                        Name = format,
							                        DefaultMailAccount = displayHelper.DefaultMailAccount
						                        });
					         }
				         });

			// The new formats go right after the focused row, or at the top when none is focused.
			// The focus lands on the first one inserted.
			var currentItem = gridView.GetRow(gridView.FocusedRowHandle) as FlatConfigurationFormat;
			var index = 0;

			if (currentItem != null)
			{
				index = currentFormats.IndexOf(currentItem) + 1;
			}

			currentFormats.InsertRange(index, newFormats);

			gridControl.RefreshDataSource();
			gridView.FocusedRowHandle = index;

			// Refilling the left grid removes the formats just added and keeps its focus near
			// where it was.
			FillFormatBox(true);

			ReportChanges();
		}

		private void OnButtonApply_Click(object sender, EventArgs e)
		{
			// The order matters: the grid is written into the configuration, then all
			// configurations are saved. In Normal mode the selection is stored for the user. Last
			// comes the provider's own Save, and only then is Apply disabled.
			SaveCurrentConfiguration();
			DialogProvider.GetSettingsInterface().SaveFormatConfigurations(_mode == DialogMode.Normal);

			if (_mode == DialogMode.Normal)
			{
				FormatConfiguration selectedFormatConfiguration = comboBoxConfigurations.SelectedItem as FormatConfiguration;
				if (selectedFormatConfiguration != null)
				{
					DialogProvider.GetSettingsInterface().SetUserConfiguration(selectedFormatConfiguration.Id);
				}
			}

			DialogProvider.Save(this);
			ReportChanges(false);
		}

		/// <summary>
		/// Only a saved configuration (Id set) can be copied. After the user confirms, it is copied
		/// into the current user's configuration and the list is rebuilt.
		/// </summary>
		private void OnButtonCopyConfiguration_Click(object sender, EventArgs e)
		{
			FormatConfiguration configuration = comboBoxConfigurations.SelectedItem as FormatConfiguration;
			if (configuration?.Id == null)
			{
				return;
			}

			if (XtraMessageBox.Show(string.Format(Resources.FormatConfigurationDialog_CopyConfiguration, configuration.Name),
				                       GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}

			IUserManagement userManagement = GardatraMain.Container.ResolveType<IUserManagement>();

			DialogProvider.GetSettingsInterface().CopyToUserConfiguration(userManagement.CurrentUser.Shortname, configuration.Id.Value);

			FillConfigurations();

			ReportChanges();
		}

		/// <summary>
		/// Saves the edits, then opens the format manager for the selected table. Formats may
		/// change there, so the configuration list and the grid are rebuilt afterwards. Exceptions
		/// are logged instead of passed on.
		/// </summary>
		private void OnButtonFormatManager_Click(object sender, EventArgs e)
		{
			try
			{
				SaveCurrentConfiguration();

				GardatraMain.Container.ResolveType<ISerialMailUI>().ShowFormatsDialog(this, comboBoxFormatTables.SelectedItem as TableInfo);
				FormatConfiguration configuration = comboBoxConfigurations.SelectedItem as FormatConfiguration;

				comboBoxConfigurations.Properties.Items.BeginUpdate();
				comboBoxConfigurations.Properties.Items.Clear();
				IUserManagement userManagement = GardatraMain.Container.ResolveType<IUserManagement>();
				List<FormatConfiguration> list = _configurationSettings.GetFormatConfigurations(true, _mode == DialogMode.Normal, userManagement.CurrentUser.Shortname).ToList();
				// The previous selection is found again by Name rather than by reference. If there
				// was no selection or no name matches, the result is null and the grid is cleared.
				FormatConfiguration checkConfiguration = list.Find(f => configuration != null && f.Name.Equals(configuration.Name));

				comboBoxConfigurations.Properties.Items.AddRange(list);
				comboBoxConfigurations.SelectedItem = checkConfiguration;
				comboBoxConfigurations.Properties.Items.EndUpdate();
				gridControl.DataSource = checkConfiguration == null ? null : FlatConfigurationFormat.Convert(checkConfiguration);
				gridControl.Refresh();

				FillFormatBox();

				ReportChanges();
			}
			catch (Exception exception)
			{
				GardatraMain.Logger.Error("Error in OnButtonFormatManager_Click", exception);
			}
		}

		private void OnButtonHelp_Click(object sender, EventArgs e)
		{
			CallHelp();
		}

		private void OnButtonOK_Click(object sender, EventArgs e)
		{
			// Runs the full Apply path, including the provider's Save, before it closes with OK.
			buttonApply.PerformClick();
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Removes the focused format or group row from the bound list and keeps the focus on the
		/// same position, clamped to the last row. It then refills the left grid, so a removed
		/// format can be picked again.
		/// </summary>
		private void OnButtonRemoveFormat_Click(object sender, EventArgs e)
		{
			FlatConfigurationFormat currentItem = gridView.GetRow(gridView.FocusedRowHandle) as FlatConfigurationFormat;
			if (currentItem == null)
			{
				return;
			}

			List<FlatConfigurationFormat> currentFormats = gridControl.DataSource as List<FlatConfigurationFormat>;
			if (currentFormats == null)
			{
				return;
			}

			currentFormats.Remove(currentItem);

			var oldIndex = gridView.FocusedRowHandle;

			gridControl.RefreshDataSource();

			gridView.FocusedRowHandle = Math.Min(gridView.RowCount - 1, oldIndex);

			FillFormatBox(true);

			ReportChanges();
		}

		private void OnComboBoxConfigurations_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			var configuration = e.Item as FormatConfiguration;

			// Shows the default configuration in bold in the drop-down.
			if (configuration?.IsDefaultConfiguration == true)
			{
				e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
			}
		}

		/// <summary>
		/// The combo still holds the outgoing configuration at this point, so the grid edits are
		/// saved into it before the new one is bound. In Normal mode, switching configurations
		/// enables Apply, because Apply stores the chosen configuration for the user.
		/// </summary>
		private void OnComboBoxConfigurations_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			if (!_isInitialized)
			{
				return;
			}

			SaveCurrentConfiguration();

			if (_mode == DialogMode.Normal)
			{
				ReportChanges();
			}
		}

		/// <summary>
		/// Binds a fresh flat list for the new selection, or null when there is none. It refills
		/// the left grid and refreshes every send-type cell, so the invalid-parameter colouring is
		/// worked out again. Focus returns to the combo in the end, and the buttons are updated.
		/// </summary>
		private void OnComboBoxConfigurations_SelectedValueChanged(object sender, EventArgs e)
		{
			FormatConfiguration selectedConfiguration = comboBoxConfigurations.SelectedItem as FormatConfiguration;

			gridControl.DataSource = selectedConfiguration == null ? null : FlatConfigurationFormat.Convert(selectedConfiguration);

			FillFormatBox();

			gridView.Focus();

			if (gridView.RowCount > 0)
			{
				for (int i = 0; i < gridView.RowCount; i++)
				{
					gridView.RefreshRowCell(i, gridColumnSendType);
				}
			}

			this.comboBoxConfigurations.Focus();

			ManageButtons();
		}

		/// <summary>
		/// The designer also attaches this handler to comboBoxFormatTables.
		/// </summary>
		private void OnComboBoxFormatAreas_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillFormatBox();
		}

		/// <summary>
		/// Loading runs in a fixed order. The grid is forced to initialize and
		/// DialogProvider.InitDialog gets the form. Configurations are filled before areas, so
		/// FillFormatBox returns early until an area exists. The mode and button state are set
		/// last, and _isInitialized comes after that, so the selection made while loading does not
		/// save.
		/// </summary>
		private void OnFormatConfigurationDialog_Load(object sender, EventArgs e)
		{
			Text = DialogProvider.GetTitle();
			labelDescription.Text = DialogProvider.GetDescription(_mode);

			gridControl.ForceInitialize();

			DialogProvider.InitDialog(this);

			FillConfigurations(true);
			FillFormatAreas();
			FillFormatTables();
			ManageDialogMode();
			ManageButtons();
			_isInitialized = true;
		}

		/// <summary>
		/// A double-click on an area format adds the selected formats to the configuration, the
		/// same way the add button does.
		/// </summary>
		private void OnGridViewAreaFormats_DoubleClick(object sender, EventArgs e)
		{
			buttonAddFormat.PerformClick();
		}

		private void OnGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// Only the DisplayAs and send-type columns count as user edits for the Apply button.
			if (e.Column == gridColumnDisplayAs || e.Column == gridColumnSendType)
			{
				ReportChanges();
			}

			if (e.Column == gridColumnSendType)
			{
				FlatConfigurationFormat currentItem = gridView.GetRow(gridView.FocusedRowHandle) as FlatConfigurationFormat;
				// When the user picks the account that is also the format's default, the plain
				// name is turned into the prefixed "from format" form. Example: DefaultMailAccount
				// matches the account "Sales" and Parameter1 is "Sales"; it becomes
				// GetFromFormatPart() + " Sales", with IsSendTypeFromFormat true. Any other choice
				// leaves IsSendTypeFromFormat false.
				if (currentItem != null && currentItem.DefaultMailAccount != null && currentItem.Parameter1 != null)
				{
					currentItem.IsSendTypeFromFormat = false;

					if (e.Column.ColumnEdit is RepositoryItemComboBox)
					{
						foreach (var item in(e.Column.ColumnEdit as RepositoryItemComboBox).Items)
						{
							if (item is EmailAccountDisplayHelper)
							{
								var emailAccount = item as EmailAccountDisplayHelper;
								if (emailAccount.Id == currentItem.DefaultMailAccount)
								{
									if (currentItem.Parameter1 == emailAccount.AccountName)
									{
										var mailManager = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>();
										currentItem.Parameter1 = mailManager.GetFromFormatPart() + " " + currentItem.Parameter1;
										currentItem.IsSendTypeFromFormat = true;

										break;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the state of the send-type editor for the focused row. Group rows are read-only and
		/// cannot take focus. Both combo buttons are shown only for non-group rows, and in Normal
		/// mode only when the selected configuration is not the default.
		/// </summary>
		private void OnGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			FlatConfigurationFormat currentItem = gridView.GetRow(gridView.FocusedRowHandle) as FlatConfigurationFormat;
			if (currentItem == null || e.Column != gridColumnSendType)
			{
				return;
			}

			var comboBoxItem = e.RepositoryItem as RepositoryItemComboBox;
			if (comboBoxItem != null)
			{
				var showButton = _mode == DialogMode.Admin && !currentItem.IsGroup;

				if (_mode != DialogMode.Admin)
				{
					if (currentItem.IsGroup)
					{
						showButton = false;
					}
					else
					{
						var fConfig = comboBoxConfigurations.SelectedItem as FormatConfiguration;

						showButton = fConfig != null && !fConfig.IsDefaultConfiguration;
					}
				}

				comboBoxItem.Buttons[0].Visible = showButton;
				comboBoxItem.Buttons[1].Visible = showButton;

				comboBoxItem.AllowFocused = !currentItem.IsGroup;
				comboBoxItem.ReadOnly = currentItem.IsGroup;
			}
		}

		/// <summary>
		/// Works out the unbound invalid-parameter flag. It is true when Parameter1 is set but no
		/// listed account has that name once the prefix is stripped. Rows with an empty Parameter1
		/// keep the default value. A designer format condition colours rows with the flag set, and
		/// the tooltip handler reads it.
		/// </summary>
		private void OnGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.Column == gridColumnInvalidParameter)
			{
				var rowData = e.Row as FlatConfigurationFormat;
				if (!string.IsNullOrEmpty(rowData?.Parameter1))
				{
					var accountname = rowData.Parameter1;
					var mailManager = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>();
					if (!string.IsNullOrWhiteSpace(accountname) && accountname.StartsWith(mailManager.GetFromFormatPart() + " "))
					{
						accountname = accountname.Replace(mailManager.GetFromFormatPart() + " ", "");
					}

					var exist = false;
					foreach (var item in repositoryItemComboBoxSendType.Items)
					{
						if (item is EmailAccountDisplayHelper && (item as EmailAccountDisplayHelper).AccountName.Equals(accountname))
						{
							exist = true;
							break;
						}
					}

					e.Value = !exist;
				}
			}
		}

		private void OnGridView_DoubleClick(object sender, EventArgs e)
		{
			// The mouse position is mapped into the grid, so only a double-click on a row or cell
			// removes that format. A click on a header or the filter row does not.
			GridHitInfo hitInformation = gridView.CalcHitInfo(this.gridControl.PointToClient(new Point(MousePosition.X, MousePosition.Y)));
			if (hitInformation != null)
			{
				if (hitInformation.InRow || hitInformation.InRowCell)
				{
					buttonRemoveFormat.PerformClick();
				}
			}
		}

		private void OnGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			ManageButtons();
		}

		private void OnHelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancelling stops the standard context-help mode of the title-bar help button and
			// opens the topic directly instead.
			e.Cancel = true;
			CallHelp();
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			CallHelp();
		}

		private void OnRepositoryItemComboBoxSendType_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The Delete button on the send-type combo resets the send type. If the format has a
			// default account that is still listed, the send type goes back to that account in
			// prefixed form; otherwise it is cleared.
			if (e.Button.Kind == ButtonPredefines.Delete)
			{
				FlatConfigurationFormat currentItem = gridView.GetRow(gridView.FocusedRowHandle) as FlatConfigurationFormat;
				if (currentItem == null)
				{
					return;
				}

				var found = false;

				if (currentItem.DefaultMailAccount != null)
				{
					var mailManager = GardatraMain.Container.ResolveType<IMailManagerControllerBridge>();

					foreach (var item in repositoryItemComboBoxSendType.Items)
					{
						if (item is EmailAccountDisplayHelper)
						{
							if (((EmailAccountDisplayHelper)item).Id == currentItem.DefaultMailAccount)
							{
								currentItem.Parameter1 = mailManager.GetFromFormatPart() + " " + ((EmailAccountDisplayHelper)item).AccountName;
								currentItem.IsSendTypeFromFormat = true;
								found = true;
								break;
							}
						}
					}
				}

				if (!found)
				{
					currentItem.Parameter1 = null;
					currentItem.IsSendTypeFromFormat = false;
				}

				// Refreshes the open editor so it shows the new Parameter1 at once.
				gridView.RefreshEditor(true);

				ReportChanges();
			}
		}

		private void OnRepositoryItemComboBoxSendType_SelectedValueChanged(object sender, EventArgs e)
		{
		}

		private void OnToolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			// Tooltips are built only when no other tooltip info exists yet. They cover cells of
			// the format grid: one for formats the user cannot access (IsVisible false), and one
			// for send types with an invalid account.
			if (e.Info == null && e.SelectedControl == gridControl)
			{
				var ctrl = gridControl.FocusedView as GridView;
				if (ctrl != null)
				{
					GridHitInfo hi = ctrl.CalcHitInfo(e.ControlMousePosition);
					if (hi.InRowCell)
					{
						FlatConfigurationFormat currentItem = ctrl.GetRow(hi.RowHandle) as FlatConfigurationFormat;
						if (currentItem == null)
						{
							return;
						}

						if (!currentItem.IsVisible)
						{
							// The row handle and column give the tooltip an id that changes from
							// cell to cell.
							var id = hi.RowHandle.ToString() + " - " + hi.Column;
							e.Info = new DevExpress.Utils.ToolTipControlInfo(id, Resources.FormatConfigurationDialog_OnToolTipController1_FormatNoAccess);
						}

						// The invalid-account tooltip is assigned after the no-access one, so when
						// both apply it replaces it.
						var invalid = Convert.ToBoolean(gridView.GetRowCellValue(hi.RowHandle, gridColumnInvalidParameter));
						if (invalid)
						{
							var id = hi.RowHandle.ToString() + " - " + hi.Column;
							e.Info = new DevExpress.Utils.ToolTipControlInfo(id, Resources.FormatConfigurationDialog_OnToolTipController1_SmtpNoAccess);
						}
					}
				}
			}
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Normal lets a user edit only new configurations and copy saved ones. Admin adds the
		/// manage menu for creating, renaming, deleting, assigning configurations and setting the
		/// default.
		/// </summary>
		public enum DialogMode
		{
			Normal,
			Admin
		}

		#endregion
	}
}
