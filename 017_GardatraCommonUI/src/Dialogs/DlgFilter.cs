/*
 * Lets the user build or edit a filter criterion for a single table. The constructor gets the XPO
 * class info from the TableInfo and wraps it in an XPCollection on the default unit of work. It
 * narrows that collection's displayable properties to plain visible scalar members, then hands the
 * collection and the incoming criteria to the filter editor. CurrentCriteria reads the edited
 * criterion back and returns null when the editor reports it as invalid. The help button and F1
 * both open help through the help manager resolved from the container.
 */
using DevExpress.XtraEditors;
using Gardatra.CommonUI.CustomFilterEditorControl;
using System;
using DevExpress.Xpo;
using ValnoRo;
using DevExpress.Data.Filtering;
using ValnoRo.Database.Schema;
using DevExpress.Xpo.Metadata;
using System.Reflection;
using System.ComponentModel;
using ValnoRo.Help;
using ValnoRo.Help.Interfaces;
using DevExpress.XtraEditors.Controls;

namespace Gardatra.CommonUI.Dialogs
{
	/// <summary>Class to display a dialog to edit a filter and combine several filters (in DB.Tools)</summary>
	/// <remarks>Documented by Dev04, 2007-26-04</remarks>
	public class DlgFilter : XtraForm
	{
		private IContainer components;
		private CustomFilterEditorControl.CustomFilterEditorControl filterControl;
		private PanelControl panelControl2;
		private SimpleButton btnOk;
		private SimpleButton btnCancel;
		private LabelControl labelControl4;

		/// <summary>
		/// Constructor of DlgFilter
		/// </summary>
		/// <param name="criteria">Current filters</param>
		/// <param name="tableInfo">TableInfo object where filter is to seek</param>
		public DlgFilter(CriteriaOperator criteria, TableInfo tableInfo)
		{
			// Creates filterControl; the Init and FilterCriteria calls below need it to exist.
			InitializeComponent();

			var classInfo = tableInfo.GetXPClassInfo();
			// The false argument disables loading, so no rows are fetched and the collection only
			// supplies metadata to the editor.
			var collection = new XPCollection((Session)GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, classInfo, false);

			// Runs before Init, so the editor receives the collection with the restricted field
			// list already set.
			ChangeDisplayableProperties(collection, classInfo);

			filterControl.Init(collection, FilterControlAllowAggregateEditing.No, false, true, false);
			// Set after Init, so the incoming criteria is applied to the initialised editor.
			filterControl.FilterCriteria = criteria;
		}

		/// <summary>Returns the current filter operator</summary>
		/// <value>Object of the type CriteriaOperator</value>
		/// <remarks>Documented by Dev04, 2007-26-04</remarks>
		public CriteriaOperator CurrentCriteria
		{
			get {
					// The flag is switched on only for this read and reset afterwards, so the
					// editor goes back to the false state set in InitializeComponent.
					filterControl.GetFilterCriteriaWithParsedKeywordsPart = true;
					CriteriaOperator columnCritera = filterControl.IsFilterCriteriaValid ?
						filterControl.FilterCriteria : null;
					filterControl.GetFilterCriteriaWithParsedKeywordsPart = false;
					return columnCritera;
				}
		}

		/// <summary>
		/// Changes the displayable properties
		/// </summary>
		/// <param name="collection">XPCollection</param>
		/// <param name="classInfo">XPClassInfo</param>
		private static void ChangeDisplayableProperties(XPCollection collection, XPClassInfo classInfo)
		{
			string displayableProperties = string.Empty;

			// OwnMembers holds only the members declared on the class itself; inherited members
			// never reach the list.
			foreach (var propertyInfo in classInfo.OwnMembers)
			{
				// Skips collections, references, non-public members, members hidden at design
				// time, members with no display name, and names starting with "IMAGE" or
				// "DisplayName".
				if (!propertyInfo.IsCollection && propertyInfo.IsVisibleInDesignTime && propertyInfo.ReferenceType == null && propertyInfo.IsPublic && (!string.IsNullOrEmpty(propertyInfo.DisplayName)) && (!(propertyInfo.Name.StartsWith("IMAGE"))) && (!(propertyInfo.Name.StartsWith("DisplayName"))))
				{
					displayableProperties += propertyInfo.Name + ";";
				}
			}

			// For example, the members ID and Name build "ID;Name;", which is trimmed to
			// "ID;Name". If no member matches, the list is an empty string.
			collection.DisplayableProperties = displayableProperties.TrimEnd(";".ToCharArray());
		}

		#region Help support

		/// <summary>
		/// Calls online help
		/// </summary>
		private void GardatraHelpManager()
		{
			var gardatraHelpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
			// Nothing happens when no help manager is registered. The help topic is keyed by the
			// assembly's simple name and the form's Name.
			gardatraHelpManager?.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, Name);
		}

		/// <summary>
		/// Displays help on clicking "Help button" at right upper corner of dialog
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">CancelEventArgs</param>
		private void OnDlgFilterHelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancelling stops the default help-button handling, so only the call below runs.
			e.Cancel = true;
			GardatraHelpManager();
		}

		/// <summary>
		/// Displays help on pressing F1
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="hlpevent">HelpEventArgs</param>
		private void OnDlgFilterHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			GardatraHelpManager();
		}

		#endregion

		#region Designer

		/// <summary>
		/// Releases the used resources
		/// </summary>
		/// <param name="disposing">true to release managed resources</param>
		protected override void Dispose(bool disposing)
		{
			// As in the other dialogs, the components container is released only on an explicit
			// Dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls of the dialog
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(DlgFilter));
			filterControl = new CustomFilterEditorControl.CustomFilterEditorControl();
			panelControl2 = new PanelControl();
			btnOk = new SimpleButton();
			btnCancel = new SimpleButton();
			labelControl4 = new LabelControl();
			((ISupportInitialize)panelControl2).BeginInit();
			panelControl2.SuspendLayout();
			SuspendLayout();
			// 
			// filterControl
			// 
			resources.ApplyResources(filterControl, "filterControl");
			filterControl.AppearanceEmptyValueColor = System.Drawing.Color.Empty;
			filterControl.AppearanceFieldNameColor = System.Drawing.Color.Empty;
			filterControl.AppearanceGroupOperatorColor = System.Drawing.Color.Empty;
			filterControl.AppearanceOperatorColor = System.Drawing.Color.Empty;
			filterControl.AppearanceValueColor = System.Drawing.Color.Empty;
			filterControl.GetFilterCriteriaWithParsedKeywordsPart = false;
			filterControl.Name = "filterControl";
			filterControl.UseForTableFilterCreation = true;
			filterControl.UseMenuForOperandsAndOperators = false;
			// 
			// panelControl2
			// 
			panelControl2.BorderStyle = BorderStyles.NoBorder;
			panelControl2.Controls.Add(btnOk);
			panelControl2.Controls.Add(btnCancel);
			resources.ApplyResources(panelControl2, "panelControl2");
			panelControl2.Name = "panelControl2";
			// 
			// btnOk
			// 
			resources.ApplyResources(btnOk, "btnOk");
			btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnOk.Name = "btnOk";
			// 
			// btnCancel
			// 
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Name = "btnCancel";
			// 
			// labelControl4
			// 
			resources.ApplyResources(labelControl4, "labelControl4");
			labelControl4.Name = "labelControl4";
			// 
			// DlgFilter
			// 
			AcceptButton = btnOk;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btnCancel;
			Controls.Add(labelControl4);
			Controls.Add(panelControl2);
			Controls.Add(filterControl);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DlgFilter";
			HelpButtonClicked += OnDlgFilterHelpButtonClicked;
			HelpRequested += OnDlgFilterHelpRequested;
			((ISupportInitialize)panelControl2).EndInit();
			panelControl2.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
