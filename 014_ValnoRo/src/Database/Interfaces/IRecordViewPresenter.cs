namespace ValnoRo.Database.Interfaces
{
    using System;
    using ValnoRo.TableTemplates;

    /// <summary>
    /// User interface callbacks shared by the record views (addresses, contacts).
    /// </summary>
    public interface IRecordViewPresenter
    {
        /// <summary>
        /// Shows the record in the edit dialog of the input mask; saveAction stores the record,
        /// reloadAction reloads it into the view afterwards.
        /// </summary>
        void ShowEditDialog(IGardatraDatasource record, AP_INPUTMASK inputMask, Action<IGardatraDatasource> saveAction, Action reloadAction);
    }
}
