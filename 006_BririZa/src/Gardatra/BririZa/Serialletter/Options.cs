/*
 * Binds the contact options of the serial letter to the shared SerialLetterConfig.Current
 * settings. OnLoad copies the stored switch and note into the controls. The check box turns
 * contact use on or off and saves that choice at once. The edit button opens the contact dialog
 * and, when the user confirms, stores the serialized contact together with its note.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Contacts;
using ValnoRo.Database.Data;
using DevExpress.Xpo;

namespace Gardatra.BririZa.Serialletter
{
    public partial class Options : DevExpress.XtraEditors.XtraUserControl, IElement
    {
        public ElementType Type
        {
            get
            {
                return ElementType.Options;
            }
        }

        public Options()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Design mode is skipped so the designer does not read the runtime configuration.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // The memo and the button are enabled from the same UseContact flag as the check box,
            // so all three start out consistent.
            _chkAddContact.Checked = SerialLetterConfig.Current.UseContact;
            _btnEditContact.Enabled = SerialLetterConfig.Current.UseContact;
            _tbMemo.Enabled = SerialLetterConfig.Current.UseContact;
            _tbMemo.Text = SerialLetterConfig.Current.Note;
        }

        private void OnClick(object sender, EventArgs e)
        {
            if (sender == _btnEditContact)
            {
                IContactUI2 ui2 = GardatraMain.Container.ResolveType<IContactUI2>();
                // An empty contact type is set to "SB" before GetContact is called, so that call
                // always sees a value.
                if (string.IsNullOrEmpty(SerialLetterConfig.Current.ContactType))
                {
                    SerialLetterConfig.Current.ContactType = "SB";
                }

                Contact contact = SerialLetterConfig.Current.GetContact();
                // Only an OK result writes to the configuration; cancelling leaves every setting
                // unchanged.
                if (ui2.DisplayAddContactDialog(ContactDisplaySettings.Init | ContactDisplaySettings.Notes | ContactDisplaySettings.Center | ContactDisplaySettings.SalutationRecipient | ContactDisplaySettings.BuildSerializableObject, contact, false) == DialogResult.OK)
                {
                    var xpserializer = new XPSerializer<Contact>(contact);
                    SerialLetterConfig.Current.SerializedContact = xpserializer.SaveToString();
                    SerialLetterConfig.Current.Note = contact.GetMemberValue("NOTES0") as string;
                    // Confirming a contact also resets the output to a Word serial letter, turns
                    // e-mail export off and clears the subject, and then saves everything in one
                    // call.
                    SerialLetterConfig.Current.OutputFormat = SerialLetterConfig.OuputType.MSWordSerialLetter;
                    SerialLetterConfig.Current.ExecuteEMailExport = false;
                    SerialLetterConfig.Current.EMailSubject = string.Empty;
                    SerialLetterConfig.Current.Save();
                    _tbMemo.Text = contact.GetMemberValue("NOTES0") as string;
                }

                // The contact's session is disposed whether the dialog returned OK or not.
                contact.Session.Dispose();
            }
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (sender == _chkAddContact)
            {
                _tbMemo.Enabled = _chkAddContact.Checked;
                _btnEditContact.Enabled = _chkAddContact.Checked;

                SerialLetterConfig.Current.UseContact = _chkAddContact.Checked;
                SerialLetterConfig.Current.Save();
            }
        }
    }
}
