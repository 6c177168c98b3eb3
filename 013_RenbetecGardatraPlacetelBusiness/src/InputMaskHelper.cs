/*
 * Opens the input mask for a contact record created for a call, first getting the address and
 * contact grids to show that record. The public entry point hands the work to the main form's
 * thread, where OpenInputMask runs. That method can switch the selected address and refresh the
 * grids, and it can clear every grid filter after asking the user. Two local flags stop the user
 * from being asked twice about filters. The edit dialog opens only once the contacts view is
 * positioned on the requested contact id; otherwise the method warns the user or stops silently.
 */
using System;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.TableTemplates;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using Renbetec.GardatraBase.Functions.Access.Xpo;

namespace Renbetec.GardatraPlacetel.BusinessLogic
{
    public class InputMaskHelper
    {
        /// <summary>
        /// Callers may be on any thread: Control.Invoke runs the delegate on the main form's UI
        /// thread and blocks until the whole dialog flow there has finished.
        /// </summary>
        public static void OpenContactInputMask(
            int addressId,
            int contactId,
            string addressGridName,
            string contactGridName,
            string contactInputMaskName)
        {
            GardatraMain.MainForm.Invoke(
                new Action(
                    () => OpenInputMask(addressId, contactId, addressGridName, contactGridName, contactInputMaskName)));
        }

        private static void OpenInputMask(
            int addressId,
            int contactId,
            string addressGridName,
            string contactGridName,
            string contactInputMaskName)
        {
            var filtersTurnedOff = false;
            var addressIdChanged = false;

            // The address step runs only when an address grid name is given; otherwise only the
            // contacts view is adjusted.
            if (!string.IsNullOrWhiteSpace(addressGridName))
            {
                var adressenView = XpoGeneral.GetCurrentViewData("ADDRESSES", addressGridName);
                // The switch is offered only if the address grid exists and is positioned on
                // another record; a missing grid skips it silently.
                if (adressenView != null && adressenView.CurrentId != addressId)
                {
                    var dialogResult = XtraMessageBox.Show(
                        GardatraMain.MainForm,
                        "Für den laufenden Anruf wurde ein Kontakt angelegt. Um diesen jetzt anzeigen zu können muss die Adresse gewechselt werden und ggf. vorhandene Filter in der gesamten Ansicht deaktiviert werden."
                        + Environment.NewLine + "Wollen Sie die Adresse jetzt wechseln?",
                        "Adresse wird gewechselt",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Information);

                    // Cancel ends the whole flow, so the contact is neither selected nor shown.
                    if (dialogResult == DialogResult.Cancel)
                    {
                        return;
                    }

                    // The accepted prompt already told the user that filters may be turned off, so
                    // the contact step later clears filters without asking again.
                    addressIdChanged = true;

                    XpoGeneral.RefreshView(adressenView.DataSourceIndex, "ADDRESSES", addressId, true);
                    // The refresh did not land on the address, so the code clears all filters and
                    // refreshes once more. filtersTurnedOff keeps the contact step from clearing
                    // them a second time.
                    if (addressId != adressenView.CurrentId)
                    {
                        var gridController = GardatraMain.Container.ResolveType<ValnoRo.GridControls.Interfaces.IGridController>();
                        gridController.TurnAllFiltersOff();

                        filtersTurnedOff = true;
                        XpoGeneral.RefreshView(adressenView.DataSourceIndex, "ADDRESSES", addressId, true);
                    }
                }
            }

            // Without a contact grid name, the current contacts view is used.
            var view = string.IsNullOrWhiteSpace(contactGridName)
                ? XpoGeneral.GetCurrentViewData("CONTACTS")
                : XpoGeneral.GetCurrentViewData("CONTACTS", contactGridName);

            // With no contacts view there is nothing to select or open, so the method returns
            // without a message.
            if (view == null)
            {
                return;
            }

            // The view is refreshed for the contact id, and CurrentId is checked afterwards to see
            // whether the refresh selected it.
            XpoGeneral.RefreshView(view.DataSourceIndex, "CONTACTS", contactId, true);

            // Filters are cleared here only if the address step has not cleared them already.
            if (!filtersTurnedOff && view.CurrentId != contactId)
            {

                // The prompt appears only when no address switch was accepted. Otherwise the
                // earlier dialog already covered turning off filters.
                if (!addressIdChanged)
                {
                    var dialogResult = XtraMessageBox.Show(
                    GardatraMain.MainForm,
                    "Für den laufenden Anruf wurde ein Kontakt angelegt. Um ihn anzeigen zu können müssen vorhandene Filter in der gesamten Ansicht deaktiviert werden."
                    + Environment.NewLine + "Wollen Sie die Filter jetzt deaktivieren?",
                    "Filter werden deaktiviert",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information);


                    if (dialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                var gridController = GardatraMain.Container.ResolveType<ValnoRo.GridControls.Interfaces.IGridController>();
                gridController.TurnAllFiltersOff();

                XpoGeneral.RefreshView(view.DataSourceIndex, "CONTACTS", contactId, true);
            }

            // This is the last check after every attempt. If the contact is still not selected,
            // the user is warned and no mask opens, because the dialog would edit whatever record
            // is current.
            if (view.CurrentId != contactId)
            {
                XtraMessageBox.Show(
                    GardatraMain.MainForm,
                    "Der angelegte Kontakt für den Anruf konnte nicht in der Ansicht ausgewählt werden und kann daher nicht angezeigt werden."
                    + Environment.NewLine
                    + "Sollte dieser Fehler häufiger Auftreten prüfen Sie bitte ihre Placetel-Konfiguration.",
                    "Kontakt Anzeige nicht möglich.",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                    );
                return;
            }

            var databaseController = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseController>();
            var dataSource = databaseController.GetDataSource(view.DataSourceIndex);
            var databaseViewModel = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseViewModel>();
            var recordViewPresenter = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IRecordViewPresenter>();

            // The mask is found by the fixed TableID 3 and the configured mask name, and whatever
            // FindObject returns is passed to the dialog as is.
            var inputMask = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.FindObject<AP_INPUTMASK>(
                CriteriaOperator.Parse("TableID=? AND Name=?", 3, contactInputMaskName));

            // Both callbacks use the data source of the contacts view. One saves it when the
            // dialog commits, and the other reloads the current record.
            recordViewPresenter.ShowEditDialog(
                view,
                inputMask,
                _ => databaseViewModel.Save(dataSource),
                () => databaseViewModel.ReloadViewRecord(dataSource));
        }
    }
}
