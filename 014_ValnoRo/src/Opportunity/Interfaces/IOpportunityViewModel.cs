/*
 * Declares the bindable state of one opportunity editor. Most fields come as a value property
 * paired with a matching _Enabled flag. String lists such as Priorities, LeadStates, LeadSources
 * and Forecasts sit next to Selected... string properties. Beyond data, it declares validation
 * hooks keyed by Control, plugin registration into an IFieldContainer, price recalculation,
 * ActionType actions and SaveChanges. The interface is IDisposable, so whoever obtains an instance
 * from IOpportunityUI.GetOpportunityViewModel should dispose it when the editor closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Input;
using ValnoRo.Database.Data;
using ValnoRo.Opportunity.BusinessObjects;
using ValnoRo.Opportunity.Events;
using ValnoRo.Opportunity.Types;
using ValnoRo.TableTemplates.Interfaces;
using ValnoRo.UserControlLib.Interfaces;
using ValnoRo.UserManagement;
using DevExpress.Xpo;

namespace ValnoRo.Opportunity.Interfaces
{
    public interface IOpportunityViewModel : IDisposable
    {
        /// <summary>
        /// Handlers receive OnSavingEventArgs through the OnSavingEventHandler delegate.
        /// </summary>
        event OnSavingEventHandler OnSaving;

        Address Address { get; set; }
        bool Address_Enabled { get; set; }
        string AddressDisplay { get; set; }
        string AddressDisplayString { get; set; }
        Guid AddressId { get; set; }
        XPCollection<OpportunityAddressLink> AddressLinks { get; set; }

        bool AddressLinksEnabled { get; set; }

        DateTime CLOSING_DATE { get; set; }
        bool CLOSING_DATE_Enabled { get; set; }

        DateTime CLOSING_DATE_PLANNED { get; set; }
        bool CLOSING_DATE_PLANNED_Enabled { get; set; }

        XPCollection<ValnoRo.Database.Data.Contact> Contacts { get; set; }

        string CREATED_BY { get; set; }
        bool CREATED_BY_Enabled { get; set; }

        DateTime DATE_CREATED { get; set; }
        bool DATE_CREATED_Enabled { get; set; }

        DateTime DATE_MODIFIED { get; set; }
        bool DATE_MODIFIED_Enabled { get; set; }

        string EDITOR { get; set; }
        bool EDITOR_Enabled { get; set; }

        IEnumerable<IPrincipalUser> Editors { get; set; }

        IEnumerable<string> Forecasts { get; set; }

        bool INCLUDE_IN_FORECAST { get; set; }
        bool INCLUDE_IN_FORECAST_Enabled { get; set; }

        /// <summary>
        /// LEAD_STATE holds a single char, whereas LeadStates and SelectedLeadState are strings.
        /// </summary>
        char LEAD_STATE { get; set; }
        bool LEAD_STATE_Enabled { get; set; }

        LeadSource LeadSource { get; set; }
        bool LeadSource_Enabled { get; set; }

        IEnumerable<string> LeadSources { get; set; }

        IEnumerable<string> LeadStates { get; set; }

        int LifeTime { get; set; }
        bool LifeTime_Enabled { get; set; }

        string MODIFIED_BY { get; set; }
        bool MODIFIED_BY_Enabled { get; set; }

        string NAME { get; set; }
        bool NAME_Enabled { get; set; }

        string NOTE { get; set; }
        bool NOTE_Enabled { get; set; }

        DateTime OPEN_DATE { get; set; }
        bool OPEN_DATE_Enabled { get; set; }

        ValnoRo.Opportunity.Opportunity Opportunity { get; set; }
        Guid OpportunityId { get; set; }

        Phase Phase { get; set; }
        bool Phase_Enabled { get; set; }
        string PhaseName { get; set; }

        XPCollection<ProductLink> Positions { get; set; }

        IEnumerable<string> Priorities { get; set; }

        /// <summary>
        /// Uses the Priority enum, whose values run from VeryLow 0 to VeryHigh 4, while
        /// SelectedPriority and PriorityName are strings.
        /// </summary>
        Priority PRIORITY { get; set; }
        bool PRIORITY_Enabled { get; set; }

        /// <summary>
        /// Declared as a byte, so at the type level it ranges from 0 to 255.
        /// </summary>
        byte PROBABILITY { get; set; }
        bool PROBABILITY_Enabled { get; set; }

        bool ProductsEnabled { get; set; }

        Reason Reason { get; set; }
        bool Reason_Enabled { get; set; }

        /// <summary>
        /// Both are get-only, so the list instance is fixed by the implementation; items can still
        /// change, and BindingList raises ListChanged when they do.
        /// </summary>
        BindingList<Reason> Reasons { get; }
        IRecordDialog RecordDialog { get; }

        ICommand RefreshContactListCommand { get; set; }

        string SelectedForeCast { get; set; }
        string SelectedLeadSource { get; set; }
        string SelectedLeadState { get; set; }
        string SelectedPriority { get; set; }

        /// <summary>
        /// Uses OpportunityState, where Open is 0, Lost is 1 and Won is 2.
        /// </summary>
        OpportunityState STATE { get; set; }
        bool STATE_Enabled { get; set; }
        string StateName { get; set; }
        string PriorityName { get; set; }
        bool StateName_Enabled { get; set; }

        /// <summary>
        /// Unlike most fields, VOLUMNE_PLANNED and VolumneExpected have no _Enabled partner.
        /// </summary>
        decimal VOLUMNE_PLANNED { get; set; }

        decimal VolumneExpected { get; set; }

        /// <summary>
        /// address defaults to null, so an action can be run without naming an address.
        /// </summary>
        void ExecuteAction(ActionType actionType, Address address = null);

        void RecalculatePrices();

        void RegisterPlugins(IFieldContainer container, bool layoutModus);

        /// <summary>
        /// delayed defaults to true when omitted.
        /// </summary>
        void RegisterValidationRule(Control control, string dataMember, string controlName, bool delayed = true);
        /// <summary>
        /// value defaults to null and condition defaults to IsNotBlank.
        /// </summary>
        void CreateValidationRule(Control control, object value = null, ValnoRo.Types.GardatraConditionOperator condition = ValnoRo.Types.GardatraConditionOperator.IsNotBlank);
        void DeleteValidationRule(Control control);
        void DoValidation(Control control);

        void BackupOldState(OpportunityState state);

        /// <summary>
        /// Reports the outcome of the save as a bool.
        /// </summary>
        bool SaveChanges();
        bool CurrentViewDataChanged();
    }
}
