/*
 * Walks the user through creating or editing a copy rule across four wizard pages: welcome, rule
 * definition (name, type, field or filter), field-value mapping and completion (overwrite mode,
 * message, campaign). On Load it reads the user attributes, gives the filter editor a source,
 * fills the lookups, binds nine controls to the rule with OnPropertyChanged updates, installs
 * validators and then restores the saved campaign and activity. Edits from the mapping control
 * add, delete or change CopyRuleDetails through the controller. Finish only copies the chosen
 * activity to the rule, and FormClosing removes the bindings again.
 */
using ValnoRo;
using ValnoRo.Campaign;
using ValnoRo.Database;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Help.Interfaces;
using ValnoRo.Settings.UserControlConfig.Interfaces;
using ValnoRo.TableTemplates;
using ValnoRo.UserControlLib.BusinessObjects;
using ValnoRo.UserControlLib.Interfaces;
using ValnoRo.Utilities;
using Gardatra.CommonUI;
using Gardatra.CommonUI.CustomFilterEditorControl;
using Gardatra.CommonUI.Dialogs;
using Gardatra.CommonUI.UserContols;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BririZa.RecordCopyRule.Classes;

namespace BririZa.RecordCopyRule.Dialogs
	{
	public partial class DlgCopyRuleWizard : XtraForm
		{
		#region Private Fields

		/// <summary>
		/// Tag of an editor button that opens the column chooser; OnRepository_ButtonClick compares
		/// it with e.Button.Tag to insert a field reference.
		/// </summary>
		private const string ACTION_FIELDCONTENT = "ACTION_FIELDCONTENT";

		/// <summary>
		/// Tag of an editor button that opens the user attribute dialog to insert a standard value.
		/// </summary>
		private const string ACTION_STANDARDVALUE = "ACTION_STANDARDVALUE";

		/// <summary>
		/// Set to true only at the very end of Load. Until then OnLookUpCampaign_EditValueChanged
		/// returns early, so restoring the saved campaign in LoadCampaign cannot replace the saved
		/// activity with the campaign's start activity.
		/// </summary>
		private bool _isLoaded;

		/// <summary>
		/// Chooses the wizard title and which name validator is installed.
		/// </summary>
		private readonly DialogMode _mode;

		/// <summary>
		/// Controls bind directly to this object, so each edit is written to it as soon as the
		/// value changes; the dialog keeps no copy to restore.
		/// </summary>
		private readonly CopyRule _rule;

		private List<UserAttributeReturn> _userAttributeList;

		/// <summary>
		/// Resolved once in the constructor; supplies fields, campaigns and activities and adds or
		/// deletes rule details.
		/// </summary>
		private readonly ICopyRuleController _viewController;

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Only stores its arguments; all control setup waits for Load, where InstallValidators
		/// reads _rule.Table.ID, so the rule needs a table by then.
		/// </summary>
		public DlgCopyRuleWizard(DialogMode mode, CopyRule rule)
			{
			InitializeComponent();

			_mode = mode;
			_rule = rule;
			_viewController = GardatraMain.Container.ResolveType<ICopyRuleController>();
			}

		#endregion

		#region Event-Trigger

		/// <summary>
		/// The topic is keyed by this assembly's name and the Name of the selected wizard page, so
		/// each page can have its own help; nothing happens when no help manager is registered.
		/// </summary>
		private void CallHelp()
			{
			IGardatraHelpManager helpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
			
			if (helpManager != null)
				{
				helpManager.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, wizardControl1.SelectedPage.Name);
				}
			}

		/// <summary>
		/// Per-user registry flag whose value name is the form's Text, the same key
		/// OnCheckBoxDontShowNextTime_CheckedChanged writes; the default false keeps the welcome
		/// page.
		/// </summary>
		private bool HideWelcomePage()
			{
			return RegUtils.ReadBool(RegArea.CurrentUser, "Software\\gardatra\\HiddenWelcomePages", Text, false);
			}

		/// <summary>
		/// Gives the filter editor an XPCollection over the rule table's class info, so it can
		/// offer that table's fields; skipped when the rule has no table.
		/// </summary>
		private void InitFilterControl()
			{
			if (_rule.Table != null)
				{
				var info = _rule.Table.GetXPClassInfo();
				var xpc = new XPCollection(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, info, false);

				filterControl.AllowAggregateEditing = FilterControlAllowAggregateEditing.No;

				filterControl.SourceControl = xpc;
				}
			}

		/// <summary>
		/// The name validator depends on the mode: New uses one without the rule, Edit passes the
		/// rule. Any other mode gets no name validator, while the field and campaign validators are
		/// always set.
		/// </summary>
		private void InstallValidators()
			{
			textName.Tag = _rule.Table.ID;
			if (_mode == DialogMode.New)
				{
				dxValidationProvider.SetValidationRule(textName, new CopyRuleNameNewValidator());
				}
			else if (_mode == DialogMode.Edit)
				{
				dxValidationProvider.SetValidationRule(textName, new CopyRuleNameEditValidator(_rule));
				}
			dxValidationProvider.SetValidationRule(lookUpFields, new CopyRuleFieldValidator(_rule));
			dxValidationProvider.SetValidationRule(lookUpActivity, new CopyRuleCampaignValidator(_rule));
			}

		/// <summary>
		/// Activities are loaded only for the saved activity's campaign; if it has none, the
		/// activity data source is left as it was. Setting lookUpCampaign here fires its handler,
		/// which still sees _isLoaded as false. When the hide flag is set, checking the box writes
		/// the same value back to the registry and the wizard moves past the welcome page.
		/// </summary>
		private void LoadCampaign()
			{
			// read values from rule and initialize the control
			if (_rule.Activity != null)
				{
				IEnumerable<Activity> activities = _viewController.GetActivities(_rule, _rule.Activity.Campaign);
				if (activities.Any())
					{
					lookUpActivity.Properties.DataSource = activities;
					}
				lookUpCampaign.EditValue = _rule.Activity.Campaign;
				lookUpActivity.EditValue = _rule.Activity;
				}
			// initialize the wizard page
			if (!DesignMode)
				{
				checkBoxDontShowNextTime.Checked = HideWelcomePage();
				if (checkBoxDontShowNextTime.Checked)
					wizardControl1.SetNextPage();
				}
			}

		/// <summary>
		/// Regex evaluator: Groups[0] is the whole match, e.g. "$X$" with its dollar signs, and it
		/// is compared with each attribute's Attribute. A hit returns "$" + DisplayName + "$";
		/// otherwise the match text stays unchanged.
		/// </summary>
		private string MappingAttributeLogical2User(Match displayName)
			{
			if (displayName.Groups.Count >= 1)
				{
				UserAttributeReturn field = _userAttributeList.FirstOrDefault(attribute => attribute.Attribute == displayName.Groups[0].Value);
				if (field != null)
					{
					return "$" + field.DisplayName + "$";
					}
				}
			return displayName.Value;
			}

		/// <summary>
		/// Looks up an attribute whose DisplayName equals group 1 of the match and returns its
		/// Attribute; otherwise the match text stays unchanged.
		/// </summary>
		private string MappingAttributeUser2Logical(Match displayName)
			{
			if (displayName.Groups.Count >= 1)
				{
				UserAttributeReturn field = _userAttributeList.FirstOrDefault(attribute => attribute.DisplayName == displayName.Groups[1].Value);
				if (field != null)
					{
					return field.Attribute;
					}
				}
			return displayName.Value;
			}

		/// <summary>
		/// Regex evaluator: the whole match, e.g. "&lt;Name&gt;" including the angle brackets, is
		/// passed with the rule's table to ConvertLogicalToDisplay, and the result replaces the
		/// match. The controller is resolved again on each call.
		/// </summary>
		private string MappingFieldNamesLogical2User(Match displayName)
			{
			// only the field logical name
			if (displayName.Groups.Count >= 1)
				{
				string fieldName = displayName.Groups[0].Value;
				// search display name for the field logical name
				return GardatraMain.Container.ResolveType<ICopyRuleController>().ConvertLogicalToDisplay(_rule.Table, fieldName);
				}
			return displayName.Value;
			}

		/// <summary>
		/// Same shape as MappingFieldNamesLogical2User, but converts through
		/// ConvertDisplayToLogical.
		/// </summary>
		private string MappingFieldNamesUser2Logical(Match displayName)
			{
			// only the field display name
			if (displayName.Groups.Count >= 1)
				{
				string fieldName = displayName.Groups[0].Value;
				// search display name for the field logical name
				return GardatraMain.Container.ResolveType<ICopyRuleController>().ConvertDisplayToLogical(_rule.Table, fieldName);
				}
			return displayName.Value;
			}

		/// <summary>
		/// Activity is copied by hand because lookUpActivity has no binding; every other rule
		/// property was already written through SetDataBinding.
		/// </summary>
		private void SaveCampaign()
			{
			// only update the property values; the data will saved through binding
			_rule.Activity = lookUpActivity.EditValue as Activity;
			}

		/// <summary>
		/// Adds or clears all nine bindings together. WinForms rejects a second binding to the same
		/// control property, so the clear on FormClosing is what lets the bindings be added again
		/// on a later Load.
		/// </summary>
		private void SetDataBinding(bool addBinding)
			{
			if (addBinding)
				{
				lookUpTypes.DataBindings.Add(new Binding("EditValue", _rule, "Type", false, DataSourceUpdateMode.OnPropertyChanged));
				lookUpFields.DataBindings.Add(new Binding("EditValue", _rule, "LogicalFieldName", false, DataSourceUpdateMode.OnPropertyChanged));

				// The third argument must match the rule's property name exactly as spelled.
				radioGroupOverwriteMode.DataBindings.Add(new Binding("EditValue", _rule, "OverwiteContentMode", false, DataSourceUpdateMode.OnPropertyChanged));
				checkMessageBeforeOverwriting.DataBindings.Add(new Binding("EditValue", _rule, "ShowMessage", false, DataSourceUpdateMode.OnPropertyChanged));

				checkAddInCampaign.DataBindings.Add(new Binding("EditValue", _rule, "CopyIntoCampaign", false, DataSourceUpdateMode.OnPropertyChanged));
				memoMessage.DataBindings.Add(new Binding("EditValue", _rule, "WarningMessage", false, DataSourceUpdateMode.OnPropertyChanged));

				checkActive.DataBindings.Add(new Binding("EditValue", _rule, "Active", false, DataSourceUpdateMode.OnPropertyChanged));
				textName.DataBindings.Add(new Binding("EditValue", _rule, "Caption", false, DataSourceUpdateMode.OnPropertyChanged));
				filterControl.DataBindings.Add(new Binding("FilterString", _rule, "Filter", false, DataSourceUpdateMode.OnPropertyChanged));
				}
			else
				{
				lookUpTypes.DataBindings.Clear();
				lookUpFields.DataBindings.Clear();

				radioGroupOverwriteMode.DataBindings.Clear();
				checkMessageBeforeOverwriting.DataBindings.Clear();

				checkAddInCampaign.DataBindings.Clear();
				memoMessage.DataBindings.Clear();

				checkActive.DataBindings.Clear();
				textName.DataBindings.Clear();
				filterControl.DataBindings.Clear();
				}
			}

		/// <summary>
		/// Data sources and the radio item values are set before SetDataBinding, so bound values
		/// can be shown as display text or as the matching radio item. Binding lookUpTypes fires
		/// OnLookUpTypes_EditValueChanged, which shows the field or filter editor for the saved
		/// type. Validators come last.
		/// </summary>
		private void SetupControls()
			{

			ucFieldValueMapping1.Init(_rule);
			ucFieldValueMapping1.FieldAdded += OnUcFieldValueMapping_FieldAdded;
			ucFieldValueMapping1.FieldRemoved += OnUcFieldValueMapping_FieldRemoved;
			ucFieldValueMapping1.ValueChanged += OnUcFieldValueMapping_ValueChanged;

			lookUpTypes.Properties.DataSource = DisplayActionType.GetAll();

			lookUpFields.Properties.DataSource =
				_viewController.GetAllFields(_rule.Table, _rule).ToList();

			lookUpCampaign.Properties.DataSource = _viewController.GetCampaigns(_rule);

			// Index 2 (Complete) is the only choice that enables the message check box and memo.
			radioGroupOverwriteMode.Properties.Items[0].Value = CopyRule.OverwriteMode.Overwrite;
			radioGroupOverwriteMode.Properties.Items[1].Value = CopyRule.OverwriteMode.NotOverwrite;
			radioGroupOverwriteMode.Properties.Items[2].Value = CopyRule.OverwriteMode.Complete;

			SetDataBinding(true);

			InstallValidators();
			}

		/// <summary>
		/// The first detail whose field logical name matches gets the new value; an unknown field
		/// is ignored.
		/// </summary>
		private void OnUcFieldValueMapping_ValueChanged(string fieldLogicalName, string value)
			{
			CopyRuleDetails detail = _rule.CopyRuleDetails.FirstOrDefault(crd => crd.Field.LogicalName.Equals(fieldLogicalName));
			if (detail != null)
				detail.Value = value;
			}

		/// <summary>
		/// Deletion goes through the controller, not by removing the detail from the collection
		/// here.
		/// </summary>
		private void OnUcFieldValueMapping_FieldRemoved(string fieldLogicalName)
			{
			CopyRuleDetails detail = _rule.CopyRuleDetails.FirstOrDefault(crd=> crd.Field.LogicalName.Equals(fieldLogicalName));
			if (detail != null)
				_viewController.DeleteCopyRuleDetail(detail);
			}


		/// <summary>
		/// The field is searched in GetFields, not in the GetAllFields list shown by lookUpFields;
		/// an unknown name adds nothing.
		/// </summary>
		private void OnUcFieldValueMapping_FieldAdded(string fieldLogicalName)
			{
			ValnoRo.Database.Schema.FieldInfo field = _viewController.GetFields(_rule.Table, _rule).ToList().Find(fi=> fi.LogicalName.Equals(fieldLogicalName));
			if (field != null)
			_viewController.AddCopyRuleDetail(_rule, field);
			}

		/// <summary>
		/// Uses the column chooser page from the grid controller's config pages in single-field
		/// mode. It returns "&lt;SelectedPropertyName&gt;" on OK and an empty string on cancel or
		/// when no such page exists.
		/// </summary>
		private string ShowFieldValueDialog(string tableLogicalName)
			{
			// search the entire tree of available pages
			IGridControllerUI controller = GardatraMain.Container.ResolveType<IGridControllerUI>();

			IControlConfig controlConfig = GardatraMain.Container.ResolveType<IControlConfig>();
			IColumnChooser colPage = controller.GetConfigPages(null).FirstOrDefault(c => c is IColumnChooser) as IColumnChooser;

			if (colPage != null)
				{
				var innerColPage = colPage.InnerControl as IColumnChooser;
				if (innerColPage != null)
					{
					innerColPage.AddColumn += OnColPage_AddColumn;
					}

				colPage.IncludeIfThenElseFields = false;
				colPage.IncludeVirtualFields = false;
				colPage.EnableSingleFieldSelect = true;
				colPage.EnableDoubleClick = true;
				colPage.Init(tableLogicalName, new List<GridColumnInfo>());
				colPage.ShowSelectedColumnsPanel = false;
				// search the entire tree of available pages
				controlConfig.AddPage(colPage as IControlConfigPage);
				if (controlConfig.Show(this) == DialogResult.OK)
					{
					return $"<{colPage.SelectedPropertyName}>";
					}
				}

			return string.Empty;
			}

		/// <summary>
		/// For tables whose type is not Free, a relation route to Addresses is required. When no
		/// route comes back the box is unchecked again, which re-enters this handler with Checked
		/// false and disables the panel; the hint appears only when the dialog result is None. A
		/// chosen route is stored in RouteToAddress as a string.
		/// </summary>
		private void OnCheckAddInCampaign_CheckedChanged(object sender, EventArgs e)
			{
			panelCampaign.Enabled = checkAddInCampaign.Checked;
			if (checkAddInCampaign.Checked)
				{

				if (_rule.Table.GetTableType != TableType.Free)
					{
					DialogResult dlgResult;
					var route = GardatraMain.Container.ResolveType<IDatabaseUI>().ShowRelationRouteDialog(_rule.Table,
						TableInfo.Addresses,
						RelationRouteType.All,
						out dlgResult);
					// show hint
					if (route == default(RelationRoute) && dlgResult == DialogResult.None)
						XtraMessageBox.Show(Properties.Resources.DlgCopyRuleWizard_NoRoute,
							GardatraMain.MessageBoxTitle,
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					// uncheck if no route was defined
					if (route == default(RelationRoute))
						{
						checkAddInCampaign.Checked = false;
						return;
						}
					// save route
					_rule.RouteToAddress = route.SaveToString();
					}
				}
			}

		private void OnCheckBoxDontShowNextTime_CheckedChanged(object sender, EventArgs e)
			{
			RegUtils.SetValue(RegArea.CurrentUser, "Software\\gardatra\\HiddenWelcomePages", Text, checkBoxDontShowNextTime.Checked, true);
			}

		private void OnCheckMessageBeforeOverwriting_CheckedChanged(object sender, EventArgs e)
			{
			// Same enabling rule as OnRadioGroupOverwriteMode_SelectedIndexChanged.
			checkMessageBeforeOverwriting.Enabled = radioGroupOverwriteMode.SelectedIndex == 2;
			memoMessage.Enabled = radioGroupOverwriteMode.SelectedIndex == 2 && checkMessageBeforeOverwriting.Checked;
			}

		/// <summary>
		/// Hides only the top-level "Opportunity" column; child columns with that name are still
		/// offered.
		/// </summary>
		private static void OnColPage_AddColumn(object sender, AddColumnEventArgs e)
			{
			if (e.ColumnMemberInfo.Name == "Opportunity" && e.IsChildColumn == false)
				e.Supress = true;
			}

		private void OnDlgCopyRuleWizard_FormClosing(object sender, FormClosingEventArgs e)
			{
			// remove data binding for the next dialog opening
			SetDataBinding(false);
			}

		/// <summary>
		/// Order matters: the attribute list is needed by the attribute mapping, the filter source
		/// must exist before the Filter binding, and LoadCampaign needs the campaign data source
		/// from SetupControls. _isLoaded is set last.
		/// </summary>
		private void OnDlgCopyRuleWizard_Load(object sender, EventArgs e)
			{
			wizardControl1.Text = _mode == DialogMode.New ? Properties.Resources.DlgCopyRuleWizard_OnDlgCopyRuleWizard_Load_Neue_Kopierregel : Properties.Resources.DlgCopyRuleWizard_OnDlgCopyRuleWizard_Load_Kopierregel_bearbeiten;

			_userAttributeList = DlgUserAttribute.GetUserAttributes();
			// call initial methods
			InitFilterControl();
			SetupControls();
			LoadCampaign();
			// prevent event firing
			_isLoaded = true;
			}

		private void OnHelpButtonClicked(object sender, CancelEventArgs e)
			{
			e.Cancel = true;
			CallHelp();
			}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
			{
			CallHelp();
			}

		/// <summary>
		/// Ignores values that are not a Campaign. If the chosen campaign has no activities, the
		/// previous activity list and selection stay.
		/// </summary>
		private void OnLookUpCampaign_EditValueChanged(object sender, EventArgs e)
			{
			// wait until dialog is loaded
			if (!_isLoaded)
				return;

			if (lookUpCampaign.EditValue is Campaign)
				{
				var campaign = lookUpCampaign.EditValue as Campaign;
				// load all activities for the selected campaign and set as datasource
				IEnumerable<Activity> activities = _viewController.GetActivities(_rule, campaign);
				if (activities.Any())
					{
					lookUpActivity.Properties.DataSource = activities;
					// search for start activity
					Activity activity = _viewController.GetStartActivity(_rule, campaign);
					lookUpActivity.EditValue = activity;
					}
				}
			}

		/// <summary>
		/// Detaches itself so that its own assignments cannot re-enter it; clearing lookUpFields
		/// also clears LogicalFieldName through the binding. Field types hide the filter and empty
		/// the rule's Filter, Filter hides the field choice, and any other type leaves the controls
		/// unchanged.
		/// </summary>
		private void OnLookUpTypes_EditValueChanged(object sender, EventArgs e)
			{
			// prevent event firering, while editing
			lookUpTypes.EditValueChanged -= OnLookUpTypes_EditValueChanged;

			switch ((CopyRuleType)lookUpTypes.EditValue)
				{
				case CopyRuleType.FieldContentChanged:
				case CopyRuleType.FieldContentDeleted:

					filterControl.Visible = false;
					_rule.Filter = string.Empty;

					lookUpFields.Visible = true;
					labelFieldFilter.Text = Properties.Resources.DlgCopyRuleWizard_OnLookUpTypes_Field;
					break;
				case CopyRuleType.Filter:

					filterControl.Visible = true;
					lookUpFields.Visible = false;
					lookUpFields.EditValue = null;
					labelFieldFilter.Text = Properties.Resources.DlgCopyRuleWizard_OnLookUpTypes_Filter;
					break;
				}

			lookUpTypes.EditValueChanged += OnLookUpTypes_EditValueChanged;
			}

		/// <summary>
		/// Sizes the drop-down to the item count capped at 20, e.g. 3 campaigns give 3 rows and 50
		/// fields give 20; data sources that are not an IList keep their current row count.
		/// </summary>
		private void OnLookUp_QueryPopUp(object sender, CancelEventArgs e)
			{
			var edit = sender as LookUpEdit;
			if (edit != null)
				{
				var count = edit.Properties.DataSource as IList;
				if (count != null)
					edit.Properties.DropDownRows = Math.Min(20, count.Count);
				}
			}

		/// <summary>
		/// The message check box is enabled only for the third item (Complete); the memo also needs
		/// that box to be checked.
		/// </summary>
		private void OnRadioGroupOverwriteMode_SelectedIndexChanged(object sender, EventArgs e)
			{
			checkMessageBeforeOverwriting.Enabled = radioGroupOverwriteMode.SelectedIndex == 2;
			memoMessage.Enabled = radioGroupOverwriteMode.SelectedIndex == 2 && checkMessageBeforeOverwriting.Checked;
			}

		/// <summary>
		/// The field button inserts the chosen "&lt;name&gt;" at the selection, converted to its
		/// display name. The pattern &lt;.*&gt; is greedy and spans from the first &lt; to the last
		/// &gt;. The standard-value button inserts the dialog content, with its $...$ part mapped
		/// through MappingAttributeLogical2User.
		/// </summary>
		private void OnRepository_ButtonClick(object sender, ButtonPressedEventArgs e)
			{
			if (ACTION_FIELDCONTENT.Equals(e.Button.Tag))
				{
				string value = ShowFieldValueDialog(_rule.Table.LogicalName);
				if (!string.IsNullOrEmpty(value))
					{
					var customRepo = sender as ButtonEdit;
					if (customRepo != null)
						{
						customRepo.SelectedText = Regex.Replace(value, @"\<.*\>", MappingFieldNamesLogical2User);
						}
					}
				}
			else if (ACTION_STANDARDVALUE.Equals(e.Button.Tag))
				{
				using (var dialog = new DlgUserAttribute(string.Empty))
					{
					if (dialog.ShowDialog(this) == DialogResult.OK)
						{
						var customRepo = sender as ButtonEdit;

						if (customRepo != null)
							{
							customRepo.SelectedText = Regex.Replace(dialog.Content, @"\$.*\$", MappingAttributeLogical2User);
							}
						}
					}
				}
			}

		/// <summary>
		/// Never cancels the finish; bound properties are already on the rule, so only the activity
		/// is copied.
		/// </summary>
		private void OnWizardControl1_FinishClick(object sender, CancelEventArgs e)
			{
			SaveCampaign();
			}

		/// <summary>
		/// Handles an EditValue that arrives as a Guid by finding the activity with that ID in the
		/// data source list; when the value is an Activity object, SaveCampaign picks it up at
		/// finish.
		/// </summary>
		private void OnlookUpActivity_EditValueChanged(object sender, EventArgs e)
			{
			if (lookUpActivity.EditValue != null && lookUpActivity.EditValue is Guid)
				{
				var id = (Guid)lookUpActivity.EditValue;
				var activities =
					((List<Activity>)lookUpActivity.Properties.DataSource);

				var activity = activities.Find(act => act.ID.Equals(id));

				if (activity != null)
					{
					_rule.Activity = activity;
					}
				}
			}

		#endregion

		#region Nested Types

		/// <summary>
		/// Numeric values are explicit: New is 0 and Edit is 1.
		/// </summary>
		public enum DialogMode
			{
			New = 0,
			Edit = 1
			}

		#endregion
		}
	}
