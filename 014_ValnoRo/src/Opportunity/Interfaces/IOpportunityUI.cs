/*
 * Declares the window-level entry points for opportunities: searching, adding and showing single
 * opportunities or lists, most of them taking an optional owner Form. It also hands out view
 * models built from an ICurrentViewData and turns such a view model plus an OpportunityControlType
 * into a WinForms Control. A caller therefore obtains a view model first and then requests
 * controls for it.
 */
using System;
using System.Windows.Forms;
using ValnoRo.Database;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using DevExpress.XtraCharts;
using ValnoRo.TableTemplates.Interfaces;
using ValnoRo.UserManagement;


namespace ValnoRo.Opportunity.Interfaces
{
    public interface IOpportunityUI
    {
        bool DialogOpen { get; }
        IRecordDialog RecordDialog { get; }

        /// <summary>
        /// Searches in the context of the given address and returns the chosen Opportunity.
        /// </summary>
        ValnoRo.Opportunity.Opportunity ShowSearchDialog(Database.Data.Address address,
            Form ownerWindow = null);

        ValnoRo.Opportunity.Opportunity AddOpportunity(Form ownerWindow = null);
        /// <summary>
        /// The overloads with a modal flag let the caller choose whether the call blocks as a
        /// dialog.
        /// </summary>
        ValnoRo.Opportunity.Opportunity AddOpportunity(bool modal, Form ownerWindow = null);
        DialogResult ShowOpportunity(ValnoRo.Opportunity.Opportunity opp, Form ownerWindow = null);
        DialogResult ShowOpportunity(ValnoRo.Opportunity.Opportunity opp, bool modal, Form ownerWindow = null);
        void ShowOpportunityList(Form ownerWindow = null);

        void ShowOpportunityList(int adressID, bool modal, Form ownerWindow = null);

        /// <summary>
        /// Works from an address id, hands back the opportunity's Guid through oppID, and may
        /// rewrite the caller's caption through the ref parameter; editorShortName defaults to an
        /// empty string.
        /// </summary>
        System.Windows.Forms.DialogResult ShowOpportunity(int adressID, out Guid oppID, ref string caption,
            Form ownerWindow = null, string editorShortName = "");

        IProductLinkViewModel GetProductLinkViewModel(ICurrentViewData currentViewData);
        IProductLinkViewModel GetProductViewModel(ICurrentViewData currentViewData);
        IOpportunityViewModel GetOpportunityViewModel(ICurrentViewData currentViewData, IRecordDialog recordDialog);
        Control GetOpportunityInputMaskControl(IProductLinkViewModel viewModel, OpportunityControlType controlType);
        /// <summary>
        /// Having two overloads lets the same control type be built from either kind of view model.
        /// </summary>
        Control GetOpportunityInputMaskControl(IOpportunityViewModel viewModel, OpportunityControlType controlType);

        void RecreateUserView();

        bool IsOpportunityVisible(Opportunity opportunity);

        Address ShowSearchAddressDialog(Form mainWindow = null);


    }
}
