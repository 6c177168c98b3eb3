using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValnoRo.Types;
using ValnoRo.Utilities;

namespace ValnoRo.GridControls.Classes
{
	/// <summary>
	/// Holds the per-grid display and feature switches. Most feature getters combine the stored
	/// flag with the current application type, so a value set here can read back false in editions
	/// that lack the feature.
	/// </summary>
	public sealed class GridConfiguration : Serializer<GridConfiguration>
	{
		/// <summary>
		/// the caption to display at the top of the grid
		/// </summary>
		private string _Caption = "";

		/// <summary>
		/// show the automatic filter row?
		/// </summary>
		private bool _ShowAutoFilterRow = true;

		/// <summary>
		/// show column filters?
		/// </summary>
		private bool _ShowColumnFilters = true;

		/// <summary>
		/// Should the grid be grouped by columns?
		/// </summary>
		private bool _AllowGroup = false;

		/// <summary>
		/// Should a search row be shown?
		/// </summary>
		private bool _ShowSearchRow = false;

		/// <summary>
		/// Should changes by user on sorting or grouping saved?
		/// </summary>
		private bool _ApplyChangesToSorting = false;

		/// <summary>
		/// flag that indicates if the footer is to be shown. this can hold aggregate values
		/// </summary>
		private bool _ShowFooter = false;

		/// <summary>
		/// flag that indicates if the group footer is to be shown. this will hold aggregate values for the 
		/// band rows
		/// </summary>
		private bool _showGroupFooters = false;

		/// <summary>
		/// Should the group panel be shown?
		/// </summary>
		private bool _ShowGroupPanel = false;

		/// <summary>
		/// stop columns showing ellipsis (...)?
		/// </summary>
		private bool _ColumnBestFit = true;

		/// <summary>
		/// Printing possible?
		/// </summary>
		private bool _EnablePrinting = false;

		/// <summary>
		/// allow column chooser, grid printing etc
		/// </summary>
		private bool _ToolbarEditable = true;

		/// <summary>
		/// show toolbar or not?
		/// </summary>
		private bool _ToolbarVisible = true;

		/// <summary>
		/// Enable data export to MS Excel?
		/// </summary>
		private bool _EnableExcelExport = false;

		/// <summary>
		/// These four flags only take effect in the CrmPro, CrmBi, Grow and Max application types;
		/// in any other type their getters return false, so the record actions stay available
		/// there.
		/// </summary>
		private bool _disableAddNewRecord = false;
		private bool _disableDeleteRecord = false;
		private bool _disableDoubleClickRecord = false;
		private bool _disableEditRecord = false;

		/// <summary>
		/// The caption to display at the top of the grid.
		/// </summary>
		public string Caption
		{
			get { return _Caption; }
			set { _Caption = value; }
		}

		/// <summary>
		/// Flag that indicates if the automatic filter row for all columns is to be shown.
		/// </summary>
		public bool ShowAutoFilterRow
		{
			get { return _ShowAutoFilterRow; }
			set { _ShowAutoFilterRow = value; }
		}

		/// <summary>
		/// Flag that indicates if the column header filter drop down is to be shown.
		/// </summary>
		public bool ShowColumnFilters
		{
			// The getter writes the masked value back into the field, so once it has been read
			// under AdressPlus or Base the stored true is lost. It stays false even if the
			// application type later changes.
			get
			{
				//Only some application types can show column filters.
				_ShowColumnFilters = (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base) && _ShowColumnFilters;
				return _ShowColumnFilters;
			}
			set { _ShowColumnFilters = value; }
		}

		/// <summary>
		/// Should the grid be grouped by columns?
		/// </summary>
		public bool AllowGroup {
			// Same write-back rule as ShowColumnFilters: reading under AdressPlus or Base clears
			// the stored flag permanently.
			get {
				//Only some application types can group.
				_AllowGroup = (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base) && _AllowGroup;
				return _AllowGroup;
			}
			set { _AllowGroup = value; }
		}

		/// <summary>
		/// Should a search row be shown?
		/// </summary>
		public bool ShowSearchRow {
			// Same write-back rule: reading under AdressPlus or Base clears the stored flag
			// permanently.
			get {
				//Only some application types have search rows - not attached.
				_ShowSearchRow = (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base) && _ShowSearchRow;
				return _ShowSearchRow;
			}
			set { _ShowSearchRow = value; }
		}

		/// <summary>
		/// Should changes by user on sorting or grouping saved?
		/// </summary>
		public bool ApplyChangesToSorting
		{
			get { return _ApplyChangesToSorting; }
			set { _ApplyChangesToSorting = value; }
		}

		/// <summary>
		/// Flag that indicates if the footer is to be shown. this can hold aggregate values.
		/// </summary>
		public bool ShowFooter
		{
			// Same write-back rule: reading under AdressPlus or Base clears the stored flag
			// permanently.
			get
			{
				//Only some application types can show a footer.
				_ShowFooter = (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base) && _ShowFooter;
				return _ShowFooter;
			}
			set { _ShowFooter = value; }
		}

		/// <summary>
		/// Flag that indicates if the group footer is to be shown. this will hold aggregate values for the band rows.
		/// </summary>
		public bool ShowGroupFooter {
			// Uses an allow-list rather than the AdressPlus/Base exclusion. Any application type
			// not named here, including one added later, gets no group footers, and the read
			// clears the stored flag.
			get {
				//Only some application types can show footers in groups.
				_showGroupFooters = (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro ||
				                      GardatraMain.ApplicationType == GardatraApplicationType.CrmBi ||
				                      GardatraMain.ApplicationType == GardatraApplicationType.CrmPlus ||
				                      GardatraMain.ApplicationType == GardatraApplicationType.Essential ||
				                      GardatraMain.ApplicationType == GardatraApplicationType.Grow ||
				                      GardatraMain.ApplicationType == GardatraApplicationType.Max) && _showGroupFooters;
				return _showGroupFooters;
			}
			set { _showGroupFooters = value; }
		}

		/// <summary>
		/// Should the group panel be shown?
		/// </summary>
		public bool ShowGroupPanel {
			// Same write-back rule: reading under AdressPlus or Base clears the stored flag
			// permanently.
			get {
				//Only some application types can display a group panel.
				_ShowGroupPanel = (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base) && _ShowGroupPanel;
				return _ShowGroupPanel;
			}
			set { _ShowGroupPanel = value; }
		}

		/// <summary>
		/// Flag that indicates if all columns show their respective content in full irrespective of the column width.
		/// </summary>
		public bool ColumnBestFit
		{
			get { return _ColumnBestFit; }
			set { _ColumnBestFit = value; }
		}

		/// <summary>
		/// Printing possible? 
		/// </summary>
		public bool EnablePrinting
		{
			// Printing uses a narrower allow-list than most features: CrmPlus and Essential are
			// excluded here although they may show group footers. The read writes the masked value
			// back.
			get
			{
				//Only some application types can print.
				_EnablePrinting = (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro ||
				                  GardatraMain.ApplicationType == GardatraApplicationType.CrmBi ||
				                  GardatraMain.ApplicationType == GardatraApplicationType.Grow ||
				                  GardatraMain.ApplicationType == GardatraApplicationType.Max) && _EnablePrinting;

				return _EnablePrinting;
			}
			set { _EnablePrinting = value; }
		}

		/// <summary>
		/// Enable data export to MS Excel?
		/// </summary>
		public bool EnableExcelExport
		{
			// Same write-back rule: reading under AdressPlus or Base clears the stored flag
			// permanently.
			get
			{
				//Only some application types can export to Excel!
				_EnableExcelExport = (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base) && _EnableExcelExport;

				return _EnableExcelExport;
			}
			set { _EnableExcelExport = value; }
		}

		/// <summary>
		/// Editable toolbar, allow column chooser, grid printing etc.
		/// </summary>
		public bool ToolbarEditable
		{
			get { return _ToolbarEditable; }
			set { _ToolbarEditable = value; }
		}

		/// <summary>
		/// Show toolbar or not?
		/// </summary>
		public bool ToolbarVisible
		{
			get { return _ToolbarVisible; }
			set { _ToolbarVisible = value; }
		}

		/// <summary>
		/// add or remove the UI component for adding new records
		/// </summary>
		public bool DisableAddNewRecord {
			get {
				// The masked value is written back, so reading this in an edition outside the list
				// resets a stored true to false.
				_disableAddNewRecord = (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro ||
				                        GardatraMain.ApplicationType == GardatraApplicationType.CrmBi ||
				                        GardatraMain.ApplicationType == GardatraApplicationType.Grow ||
				                        GardatraMain.ApplicationType == GardatraApplicationType.Max) && _disableAddNewRecord;
				return _disableAddNewRecord;
			}
			set { _disableAddNewRecord = value; }
		}

		/// <summary>
		/// add or remove the UI component for deleting records
		/// </summary>
		public bool DisableDeleteRecord {
			get {
				// Same masking and write-back as DisableAddNewRecord.
				_disableDeleteRecord = (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro ||
				                        GardatraMain.ApplicationType == GardatraApplicationType.CrmBi ||
				                        GardatraMain.ApplicationType == GardatraApplicationType.Grow ||
				                        GardatraMain.ApplicationType == GardatraApplicationType.Max) && _disableDeleteRecord;
				return _disableDeleteRecord;
			}
			set { _disableDeleteRecord = value; }
		}

		/// <summary>
		/// add or remove the right click to edit record functionality
		/// </summary>
		public bool DisableDoubleClickRecord {
			get {
				// Same masking and write-back as DisableAddNewRecord.
				_disableDoubleClickRecord = (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro ||
				                             GardatraMain.ApplicationType == GardatraApplicationType.CrmBi ||
				                             GardatraMain.ApplicationType == GardatraApplicationType.Grow ||
				                             GardatraMain.ApplicationType == GardatraApplicationType.Max) && _disableDoubleClickRecord;
				return _disableDoubleClickRecord;
			}
			set { _disableDoubleClickRecord = value; }
		}

		/// <summary>
		/// add or remove the UI ability to edit records on the grid
		/// </summary>
		public bool DisableEditRecord {
			get {
				// Same masking and write-back as DisableAddNewRecord.
				_disableEditRecord = (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro ||
				                      GardatraMain.ApplicationType == GardatraApplicationType.CrmBi ||
				                      GardatraMain.ApplicationType == GardatraApplicationType.Grow ||
				                      GardatraMain.ApplicationType == GardatraApplicationType.Max)
				                     && _disableEditRecord;
				return _disableEditRecord;
			}
			set { _disableEditRecord = value; }
		}

		/// <summary>
		/// returns string representation of style conditions
		/// used for serialization
		/// </summary>
		public string StyleConditionsXml { get; set; }

		/// <summary>
		/// the list of style conditions for the grid
		/// </summary>
		[XmlIgnore]
		public List<object> StyleConditions
		{
			// The list itself is excluded from XML serialization; StyleConditionsXml is the
			// persisted form, and nothing shown keeps the two in step.
			get { return _styleConditions;}
			set {_styleConditions = value;}
		}
		private List<object> _styleConditions = new List<object>();
		
		//---------------------------------------------------------------

		/// <summary>
		/// flag that indicates if the user is allowed to see free-format tables
		/// </summary>
		public bool CanShowFreeTables
		{
			// The Can* and similar properties below are computed from the application type only
			// and have no stored state.
			get { return (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro ||
			              GardatraMain.ApplicationType == GardatraApplicationType.CrmBi ||
			              GardatraMain.ApplicationType == GardatraApplicationType.Grow ||
			              GardatraMain.ApplicationType == GardatraApplicationType.Max); }
		}

		/// <summary>
		/// flag that indicates if the user is allowed to see the filter management panel
		/// </summary>
		public bool CanShowFilterManagement
		{
			get { return (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base); }
		}

		/// <summary>
		/// flag that indicates if the user is allowed to choose the reference source (such as postal code and city) for an address
		/// </summary>
		public bool CanChooseReferenceSources
		{
			get { return (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro || GardatraMain.ApplicationType == GardatraApplicationType.CrmBi || GardatraMain.ApplicationType == GardatraApplicationType.Grow || GardatraMain.ApplicationType == GardatraApplicationType.Max); }
		}

		/// <summary>
		/// flag that indicates if reference object columns can be shown
		/// </summary>
		public bool CanShowReferenceObjectColumns
		{
			get { return (GardatraMain.ApplicationType == GardatraApplicationType.CrmPro || GardatraMain.ApplicationType == GardatraApplicationType.CrmBi || GardatraMain.ApplicationType == GardatraApplicationType.Grow || GardatraMain.ApplicationType == GardatraApplicationType.Max); }
		}

		/// <summary>
		/// flag that indicates if a filter can be saved
		/// </summary>
		public bool CanSaveFilter
		{
			get { return (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base); }
		}

		/// <summary>
		/// flag that indicates if an address combobox (like NB-PLZ-Ort)
		/// </summary>
		public bool CanShowAddressToolbar
		{
			get { return (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base); }
		}

		/// <summary>
		/// Full Text Search in enabled
		/// </summary>
		public bool FullTextSearch 
		{
			get { return (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base); }
		}

		/// <summary>
		/// possible using aggregations in CRM
		/// </summary>
		public bool CanAggregate
		{
			get { return (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base); }
		}

		/// <summary>
		/// flag that indicates if only default filters are to be loaded
		/// </summary>
		public bool OnlyDefaultFilters
		{
			get { return (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base); }
		}
		
		/// <summary>
		/// delete the default contact filters from the filter window
		/// </summary>
		public bool DeleteDefaultContactFilters
		{
			get { return (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base); }
		}

		/// <summary>
		/// show Save and Restore Layout for a Filter
		/// </summary>
		public bool CanSaveOrRestoreFilterLayout {
			get { return (GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base); }
		}

		/// <summary>
		/// Null means no padding is set for the cells.
		/// </summary>
		public Padding? CellPadding { get; set; }

		//---------------------------------------------------------------
		// Small ones

		/// <summary>
		/// flag that indicates if the filter panel is to be disabled
		/// </summary>
		public bool DisableFilterPanel { get; set; }

		//-----------------------------------------------------------------
		
		public bool CanShowAutoFilterRow(string tableLogicalName)
		{
			//is the autofilter row shown for all application types or is this only true for addresses and contacts in CRM
			return ((GardatraMain.ApplicationType != GardatraApplicationType.AdressPlus && GardatraMain.ApplicationType != GardatraApplicationType.Base)
			        || (string.Compare(tableLogicalName,"ADDRESSES",StringComparison.InvariantCultureIgnoreCase) == 0 || string.Compare(tableLogicalName,"CONTACTS",StringComparison.InvariantCultureIgnoreCase) == 0));
		}

		//-------------------------------------------------------------------

		public GridConfiguration Copy()
		{
			// Shallow copy: both copies share the same StyleConditions list instance, so changes
			// to its items or entries show in both. The private flags are copied as currently
			// stored, so any write-back already done by the getters carries over.
			return MemberwiseClone() as GridConfiguration;	
		}
	}
}
