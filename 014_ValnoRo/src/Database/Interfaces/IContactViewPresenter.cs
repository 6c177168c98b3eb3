/*
 * Contact dialogs a presenter shows on top of IRecordViewPresenter. Each ShowAddContact overload
 * adds one parameter to the previous one: first ContactDisplaySettings, then parent ids, then an
 * out Action<ContactAction>. Every add and edit overload takes an Action<bool> validation
 * callback.
 */
namespace ValnoRo.Database.Interfaces
{
    using ValnoRo.Contacts;
    using ValnoRo.Contacts.BusinessObjects;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Schema;
    using ValnoRo.TableTemplates;
    using System;
    using System.Collections.Generic;

    public interface IContactViewPresenter : IRecordViewPresenter
    {
        void ShowAddContact(ICurrentViewData record, AP_INPUTMASK inputMask, AP_TEMPLATE template, Action<bool> validationAction);

        void ShowAddContact(ICurrentViewData record, AP_INPUTMASK inputMask, AP_TEMPLATE template, ContactDisplaySettings contactDisplaySettings, Action<bool> validationAction);

        void ShowAddContact(ICurrentViewData record, AP_INPUTMASK inputMask, AP_TEMPLATE template, ContactDisplaySettings contactDisplaySettings, IEnumerable<object> parentIds, Action<bool> validationAction);

        /// <summary>
        /// The out parameter hands the caller an Action&lt;ContactAction&gt; delegate.
        /// </summary>
        void ShowAddContact(ICurrentViewData record, AP_INPUTMASK inputMask, AP_TEMPLATE template, ContactDisplaySettings contactDisplaySettings, IEnumerable<object> parentIds, Action<bool> validationAction, out Action<ContactAction> action);

        void ShowEditContact(ICurrentViewData record, AP_INPUTMASK inputMask, AP_TEMPLATE template, Action<bool> validationAction);

        void ShowEditContact(ICurrentViewData record, AP_INPUTMASK inputMask, AP_TEMPLATE template, ContactDisplaySettings contactDisplaySettings, Action<bool> validationAction);

        /// <summary>
        /// Unlike the other edit calls, this takes only the record, with no template, input mask or
        /// validation callback.
        /// </summary>
        void ShowEditContactDialogModal(ICurrentViewData record);

        bool ShowQueryContactDialog(ContactDisplaySettings displaySettings, ValnoRo.Database.Data.Contact contact, bool isDeleteSameQuery);
    }

}
