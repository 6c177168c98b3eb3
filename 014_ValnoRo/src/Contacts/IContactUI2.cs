namespace ValnoRo.Contacts
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using ValnoRo.Contacts.BusinessObjects;
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.TableTemplates;

    /// <summary>
    ///     Provides the presentation logic for creating and editing the contact, including
    ///     the triggering of GoTo-Events and Email and Web-Events.
    /// </summary>
    public interface IContactUI2
    {
        /// <summary>
        /// Display contain modal add dialog.
        /// </summary>
        /// <param name="displaySettings">The settings.</param>
        /// <param name="contact">The contact.</param>
        /// <returns>Dialog result.</returns>
        DialogResult DisplayAddContactDialog(ContactDisplaySettings displaySettings, ValnoRo.Database.Data.Contact contact);
        /// <summary>
        /// Displays the add contact dialog.
        /// </summary>
        /// <param name="displaySettings">The settings.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="saveContact">if set to <c>true</c> [save contact].</param>
        DialogResult DisplayAddContactDialog(ContactDisplaySettings displaySettings, ValnoRo.Database.Data.Contact contact, bool saveContact);
        /// <summary>
        /// The overloads add one parameter at a time; shorter forms take defaults for the rest.
        /// </summary>
        DialogResult DisplayAddContactDialog(ContactDisplaySettings displaySettings, ValnoRo.Database.Data.Contact contact, bool saveContact, int dataSourceHandle);
        /// <summary>
        /// Displays the add contact dialog.
        /// </summary>
        /// <param name="displaySettings">The display settings.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="saveContact">if set to <c>true</c> [save contact].</param>
        /// <param name="dataSourceHandle">The data source handle.</param>
        /// <param name="layout">The layout.</param>
        DialogResult DisplayAddContactDialog(ContactDisplaySettings displaySettings, ValnoRo.Database.Data.Contact contact, bool saveContact, int dataSourceHandle, AP_INPUTMASK layout);
        /// <summary>
        /// Displays the add contact dialog.
        /// </summary>
        /// <param name="displaySettings">The display settings.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="saveContact">if set to <c>true</c> [save contact].</param>
        /// <param name="dataSourceHandle">The data source handle.</param>
        /// <param name="layout">The layout.</param>
        /// <param name="adressId">The adress id.</param>
        /// <param name="notes">The notes.</param>
        /// <param name="showAsModal">if set to <c>true</c> [show as modal].</param>
        /// <param name="parentIds">The parent ids.</param>
        DialogResult DisplayAddContactDialog(ContactDisplaySettings displaySettings, ValnoRo.Database.Data.Contact contact, bool saveContact, int dataSourceHandle, AP_INPUTMASK layout, int adressId, string notes, bool showAsModal, IEnumerable<object> parentIds);

        /// <summary>
        /// Modal edit of an existing contact under the given parent window; the result reports how
        /// the dialog closed.
        /// </summary>
        DialogResult DisplayEditContactDialog(ContactDisplaySettings displaySettings, ValnoRo.Database.Data.Contact contact, IWin32Window parentWindow);

        /// <summary>
        /// Displays the query dialog.
        /// </summary>
        /// <param name="displaySettings">The display settings.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="isDeleteSameQuery">Should the query contacts which point to the same address be deleted</param>
        DialogResult DisplayQueryContactDialog(ContactDisplaySettings displaySettings, Database.Data.Contact contact, bool isDeleteSameQuery);
        /// <summary>
        /// Displays the add contact.
        /// </summary>
        /// <param name="displaySettings">The display settings.</param>
        /// <param name="contact">The contact.</param>
        void DisplayAddContact(ContactDisplaySettings displaySettings, Database.Data.Contact contact);
        /// <summary>
        /// Displays the add contact.
        /// </summary>
        /// <param name="displaySettings">The display settings.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="dataSourceHandle">The data source handle.</param>
        void DisplayAddContact(ContactDisplaySettings displaySettings, Database.Data.Contact contact, int dataSourceHandle);
        /// <summary>
        /// Displays the add contact.
        /// </summary>
        /// <param name="displaySettings">The display settings.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="dataSourceHandle">The data source handle.</param>
        /// <param name="actionHandler">The action handler.</param>
        void DisplayAddContact(ContactDisplaySettings displaySettings, Database.Data.Contact contact, int dataSourceHandle, out System.Action<ContactAction> actionHandler);
        /// <summary>
        /// Displays the add contact.
        /// </summary>
        /// <param name="displaySettings">The display settings.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="dataSourceHandle">The data source handle.</param>
        /// <param name="actionHandler">The action handler.</param>
        /// <param name="callbackAction">The callback action.</param>
        void DisplayAddContact(ContactDisplaySettings displaySettings, Database.Data.Contact contact, int dataSourceHandle, out System.Action<ContactAction> actionHandler, System.Action<bool> callbackAction);
        /// <summary>
        /// Displays the add contact.
        /// </summary>
        /// <param name="displaySettings">The display settings.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="dataSourceHandle">The data source handle.</param>
        /// <param name="actionHandler">The action handler.</param>
        /// <param name="callbackAction">The callback action.</param>
        /// <param name="parentIds">The parent ids.</param>
        void DisplayAddContact(ContactDisplaySettings displaySettings, Database.Data.Contact contact, int dataSourceHandle, out System.Action<ContactAction> actionHandler, System.Action<bool> callbackAction, IEnumerable<object> parentIds);
        /// <summary>
        /// Displays the add contact.
        /// </summary>
        /// <param name="displaySettings">The display settings.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="dataSourceHandle">The data source handle.</param>
        /// <param name="actionHandler">The action handler.</param>
        /// <param name="callbackAction">The callback action.</param>
        /// <param name="parentIds">The parent ids.</param>
        /// <param name="inputMask">The input mask.</param>
        void DisplayAddContact(ContactDisplaySettings displaySettings, Database.Data.Contact contact, int dataSourceHandle, out System.Action<ContactAction> actionHandler, System.Action<bool> callbackAction, IEnumerable<object> parentIds, AP_INPUTMASK inputMask);
        /// <summary>
        /// Displays the add contact.
        /// </summary>
        /// <param name="displaySettings">The display settings.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="dataSourceHandle">The data source handle.</param>
        /// <param name="actionHandler">The action handler.</param>
        /// <param name="callbackAction">The callback action.</param>
        /// <param name="parentIds">The parent ids.</param>
        /// <param name="inputMask">The input mask.</param>
        /// <param name="template">The template.</param>
        void DisplayAddContact(ContactDisplaySettings displaySettings, Database.Data.Contact contact, int dataSourceHandle, out System.Action<ContactAction> actionHandler, System.Action<bool> callbackAction, IEnumerable<object> parentIds, AP_INPUTMASK inputMask, AP_TEMPLATE template);

        /// <summary>
        /// Non-modal editing returns at once; true only says the window was shown, not that changes
        /// were saved.
        /// </summary>
        bool DisplayEditContactNonModal(ContactDisplaySettings displaySettings, Database.Data.Contact contact, IWin32Window parentWindow);

        /// <summary>
        /// With readOnly set the contact is displayed without allowing edits.
        /// </summary>
        bool DisplayEditContactNonModal(ContactDisplaySettings displaySettings, Database.Data.Contact contact, IWin32Window parentWindow, bool readOnly);

        /// <summary>
        /// The out action handler lets the caller send actions such as StopTimer to the open
        /// window, and the callback receives a bool when it finishes.
        /// </summary>
        bool DisplayEditContactNonModal(ContactDisplaySettings displaySettings, Database.Data.Contact contact, int dataSourceHandle, out System.Action<ContactAction> ActionHandler, System.Action<bool> callbackAction);

        /// <summary>
        /// Shows the layout dialog for the given input mask owned by the given window.
        /// </summary>
        DialogResult DisplayContactLayoutDialog(IWin32Window owner, AP_INPUTMASK layout);
    }
}
