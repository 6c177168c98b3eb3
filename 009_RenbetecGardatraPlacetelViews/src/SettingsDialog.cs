/*
 * Lets the user edit the stored settings object: the two credentials, which field name from the
 * injected address and contact lists backs each contact attribute, and three view names. It also
 * shows a grid of VoIP targets fetched through PlacetelFunctions. The caller constructs the
 * dialog, then must call InitializeForm before showing it. InitializeForm copies the settings from
 * the shared application context into the editors, fills the lookups and validates once.
 * OnAcceptSimpleButton_Click validates again, builds a fresh settings object from the editors and
 * stores it back. Several handlers write the typed Mandant and AuthKey into the shared context
 * settings before any service call, because the functions objects receive only the context and the
 * repository.
 */
#nullable enable

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Renbetec.GardatraPlacetel.BusinessLogic.Functions;
using Renbetec.GardatraPlacetel.BusinessLogic.Repositories;
using Renbetec.GardatraPlacetel.Common.BusinessLogic;
using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using Renbetec.GardatraPlacetel.Model.Settings;
using Renbetec.Common.Util;
using Renbetec.Common.WinForms.WaitForm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Renbetec.GardatraPlacetel.Views
{
    public partial class SettingsDialog : XtraForm
    {
        /// <summary>
        /// Passed unchanged to every PlacetelFunctions and PhoneBookFunctions instance the handlers
        /// create.
        /// </summary>
        private readonly IPlacetelServiceRepository _placetelServiceRepository;
        /// <summary>
        /// Used only by the phone book reset, together with the service repository.
        /// </summary>
        private readonly GardatraDbRepository _gardatraPhoneBookDbRepository;

        /// <summary>
        /// Shared state: it holds the settings being edited, the logger, and the credentials that
        /// the Placetel calls read. Several handlers mutate its GardatraPlacetelSettings in place.
        /// </summary>
        private readonly IApplicationContext _appApplicationContext;

        /// <summary>
        /// Field names that the address-side lookups may choose from. CheckSettingsEingaben checks
        /// every address mapping against this list, not against the lookup copy with the leading
        /// empty entry, so a blank choice is never tested for membership.
        /// </summary>
        private readonly List<string> _gardatraAdressesUserLevelNamesFieldList;
        /// <summary>
        /// Field names for the call ID lookup. This list is the only one CheckSettingsEingaben
        /// tests PlacetelAnrufIdLookUpEdit against.
        /// </summary>
        private readonly List<string> _gardatraContactsUserLevelNamesFieldList;

        /// <summary>
        /// Only stores the dependencies and builds the controls. The editors stay empty and the
        /// lookups have no data source until InitializeForm runs.
        /// </summary>
        public SettingsDialog(IApplicationContext appApplicationContext,
            IPlacetelServiceRepository placetelServiceRepository,
            GardatraDbRepository gardatraPhoneBookDbRepository,
            List<string> gardatraAdressesUserLevelNamesFieldList,
            List<string> gardatraContactsUserLevelNamesFieldList)
        {
            _appApplicationContext = appApplicationContext;
            _placetelServiceRepository = placetelServiceRepository;
            _gardatraPhoneBookDbRepository = gardatraPhoneBookDbRepository;

            _gardatraAdressesUserLevelNamesFieldList = gardatraAdressesUserLevelNamesFieldList;
            _gardatraContactsUserLevelNamesFieldList = gardatraContactsUserLevelNamesFieldList;

            // Comes after the field assignments, but nothing in InitializeComponent reads those
            // fields, so the order does not matter here.
            InitializeComponent();
        }

        /// <summary>
        /// Precondition for use: call once after construction and before ShowDialog. It throws if
        /// the context carries no settings or if the address field list is null or empty. Without
        /// the settings check, SetSettingsInSettingsDialog and the credential handlers would
        /// dereference null. It ends with a non-blocking warning box when the stored mapping is
        /// inconsistent; the dialog still opens.
        /// </summary>
        public void InitializeForm()
        {
            if (_appApplicationContext.GardatraPlacetelSettings == null)
            {
                throw new Exception($"202007271325 Es wurden keine Settings übergeben.");
            }

            if (_gardatraAdressesUserLevelNamesFieldList == null || !_gardatraAdressesUserLevelNamesFieldList.Any())
            {
                throw new Exception($"202008100916 Es wurden keine Gardatra Adressfelder übergeben.");
            }

            // Editor values are set before the lookups get their data sources. The validation at
            // the end of this method therefore compares the stored names against the real field
            // list rather than against whatever the lookups can display.
            this.SetSettingsInSettingsDialog(_appApplicationContext.GardatraPlacetelSettings);

            // The copy starts with string.Empty so the user can pick "no field" in an optional
            // lookup. The injected list itself stays without that entry and remains the one used
            // for membership checks.
            var gardatraAdressesUserLevelNamesFieldList = new List<string> { string.Empty };
            gardatraAdressesUserLevelNamesFieldList.AddRange(_gardatraAdressesUserLevelNamesFieldList);

            // All thirteen address-side lookups share this one list instance. A change to it would
            // show up in every one of them.
            this.FirmaLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;
            this.VornameLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;
            this.NachnameLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;

            this.TelefonArbeitLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;
            this.TelefonPrivatLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;
            this.MobilTelefonArbeitLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;
            this.MobilTelefonPrivatLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;

            this.KurzwahlLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;

            this.AdresseArbeitLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;
            this.AdressePrivatLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;

            this.EmailArbeitLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;
            this.EmailPrivatLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;

            this.FaxArbeitLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;
            this.FaxPrivatLookUpEdit.Properties.DataSource = gardatraAdressesUserLevelNamesFieldList;

            // Same leading empty entry for the call ID lookup, built from the contacts list
            // instead of the address list.
            var gardatraContactsUserLevelNamesFieldList = new List<string> { string.Empty };
            gardatraContactsUserLevelNamesFieldList.AddRange(this._gardatraContactsUserLevelNamesFieldList);

            this.PlacetelAnrufIdLookUpEdit.Properties.DataSource = gardatraContactsUserLevelNamesFieldList;

            // Running the check here also clears any stored mapping that is not in the field
            // lists. Such an editor is set to string.Empty, so a later save without reselecting
            // stores an empty name for it.
            var fehlerString = this.CheckSettingsEingaben();
            if (!string.IsNullOrWhiteSpace(fehlerString))
            {
                _appApplicationContext.Logger.Warn("202008100942 " +
                                                   "Aufruf Einstellungsdialog: " +
                                                   "Beim Überprüfen der Eingestellten Mapping-Felder " +
                                                   $"sind folgende Probleme aufgetaucht:{Environment.NewLine}{fehlerString}");

                XtraMessageBox.Show($"Achtung: Konfiguration der Felder ist fehlerhaft:{Environment.NewLine}{fehlerString}",
                    "Felder falsch konfiguriert",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns one line per problem, each ending in Environment.NewLine; an empty string means
        /// no problem was found. Side effects: it sets ErrorText on each failing editor and resets
        /// unknown lookup values to string.Empty. Example: Mandant blank and Firma set to "Foo",
        /// which is not in the address list. The result is "Mandant ist ein Pflichtfeld…" plus a
        /// newline, then "Firma: Angegebenes Feld 'Foo' nicht in Datenbank vorhanden." plus a
        /// newline. FirmaLookUpEdit ends up empty. Mandatory checks run before membership checks,
        /// so an unknown Firma reports only the membership line.
        /// </summary>
        private string CheckSettingsEingaben()
        {
            var ret = string.Empty;

            // Clears the ErrorText left by a previous run, so that only this run's problems stay
            // marked. This matters because the method is called both on opening and on every save
            // attempt.
            this.MandantTextEdit.ErrorText = string.Empty;
            this.AuthKeyTextEdit.ErrorText = string.Empty;

            this.FirmaLookUpEdit.ErrorText = string.Empty;
            this.VornameLookUpEdit.ErrorText = string.Empty;
            this.NachnameLookUpEdit.ErrorText = string.Empty;

            this.TelefonArbeitLookUpEdit.ErrorText = string.Empty;
            this.TelefonPrivatLookUpEdit.ErrorText = string.Empty;
            this.MobilTelefonArbeitLookUpEdit.ErrorText = string.Empty;
            this.MobilTelefonPrivatLookUpEdit.ErrorText = string.Empty;

            this.KurzwahlLookUpEdit.ErrorText = string.Empty;

            this.AdresseArbeitLookUpEdit.ErrorText = string.Empty;
            this.AdressePrivatLookUpEdit.ErrorText = string.Empty;

            this.EmailArbeitLookUpEdit.ErrorText = string.Empty;
            this.EmailPrivatLookUpEdit.ErrorText = string.Empty;

            this.FaxArbeitLookUpEdit.ErrorText = string.Empty;
            this.FaxPrivatLookUpEdit.ErrorText = string.Empty;

            // EditValue may be null or any object. ?.ToString() followed by IsNullOrWhiteSpace
            // treats null, "" and whitespace alike as missing.
            if (string.IsNullOrWhiteSpace(this.MandantTextEdit.EditValue?.ToString()))
            {
                var message = "Mandant ist ein Pflichtfeld, bitte angeben.";
                this.MandantTextEdit.ErrorText = message;
                ret = ret + message + Environment.NewLine;
            }

            if (string.IsNullOrWhiteSpace(this.AuthKeyTextEdit.EditValue?.ToString()))
            {
                var message = "AuthKey ist ein Pflichtfeld, bitte angeben.";
                this.AuthKeyTextEdit.ErrorText = message;
                ret = ret + message + Environment.NewLine;
            }

            if (string.IsNullOrWhiteSpace(this.FirmaLookUpEdit.EditValue?.ToString()))
            {
                var message = "Firma ist ein Pflichtfeld, bitte angeben.";
                this.FirmaLookUpEdit.ErrorText = message;
                ret = ret + message + Environment.NewLine;
            }

            if (string.IsNullOrWhiteSpace(this.VornameLookUpEdit.EditValue?.ToString()))
            {
                var message = "Vorname ist ein Pflichtfeld, bitte angeben.";
                this.VornameLookUpEdit.ErrorText = message;
                ret = ret + message + Environment.NewLine;
            }

            if (string.IsNullOrWhiteSpace(this.NachnameLookUpEdit.EditValue?.ToString()))
            {
                var message = "Nachname ist ein Pflichtfeld, bitte angeben.";
                this.NachnameLookUpEdit.ErrorText = message;
                ret = ret + message + Environment.NewLine;
            }

            // Nested checks mean the message appears only when all four phone lookups are blank.
            // In that case it is attached to all four, because none of them is individually
            // required.
            if (string.IsNullOrWhiteSpace(this.TelefonArbeitLookUpEdit.EditValue?.ToString()))
            {
                if (string.IsNullOrWhiteSpace(this.TelefonPrivatLookUpEdit.EditValue?.ToString()))
                {
                    if (string.IsNullOrWhiteSpace(this.MobilTelefonArbeitLookUpEdit.EditValue?.ToString()))
                    {
                        if (string.IsNullOrWhiteSpace(this.MobilTelefonPrivatLookUpEdit.EditValue?.ToString()))
                        {
                            var message = "Es muss mindestens ein Telefonfeld angegeben werden.";
                            this.TelefonArbeitLookUpEdit.ErrorText = message;
                            this.TelefonPrivatLookUpEdit.ErrorText = message;
                            this.MobilTelefonArbeitLookUpEdit.ErrorText = message;
                            this.MobilTelefonPrivatLookUpEdit.ErrorText = message;
                            ret = ret + message + Environment.NewLine;
                        }
                    }
                }
            }

            // Membership tests run only on non-blank values, so optional fields left empty pass.
            // Contains is an ordinal, case-sensitive match: "firma" does not match "Firma".
            if (!string.IsNullOrWhiteSpace(this.FirmaLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.FirmaLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Firma: Angegebenes Feld '{this.FirmaLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.FirmaLookUpEdit.ErrorText = message;
                    // Clearing the invalid value keeps the unknown name out of a later save. It
                    // also makes the next check see this editor as blank.
                    this.FirmaLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.VornameLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.VornameLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Vorname: Angegebenes Feld '{this.VornameLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.VornameLookUpEdit.ErrorText = message;
                    this.VornameLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.NachnameLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.NachnameLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Nachname: Angegebenes Feld '{this.NachnameLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.NachnameLookUpEdit.ErrorText = message;
                    this.NachnameLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.TelefonArbeitLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.TelefonArbeitLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Telefon: Angegebenes Feld '{this.TelefonArbeitLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.TelefonArbeitLookUpEdit.ErrorText = message;
                    this.TelefonArbeitLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.TelefonPrivatLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.TelefonPrivatLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Telefon privat: Angegebenes Feld '{this.TelefonPrivatLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.TelefonPrivatLookUpEdit.ErrorText = message;
                    this.TelefonPrivatLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.MobilTelefonArbeitLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.MobilTelefonArbeitLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Mobiltelefon: Angegebenes Feld '{this.MobilTelefonArbeitLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.MobilTelefonArbeitLookUpEdit.ErrorText = message;
                    this.MobilTelefonArbeitLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.MobilTelefonPrivatLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.MobilTelefonPrivatLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Mobiltelefon privat: Angegebenes Feld '{this.MobilTelefonPrivatLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.MobilTelefonPrivatLookUpEdit.ErrorText = message;
                    this.MobilTelefonPrivatLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.KurzwahlLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.KurzwahlLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Kurzwahl: Angegebenes Feld '{this.KurzwahlLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.KurzwahlLookUpEdit.ErrorText = message;
                    this.KurzwahlLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.AdresseArbeitLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.AdresseArbeitLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Adresse: Angegebenes Feld '{this.AdresseArbeitLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.AdresseArbeitLookUpEdit.ErrorText = message;
                    this.AdresseArbeitLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.AdressePrivatLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.AdressePrivatLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Adresse privat: Angegebenes Feld '{this.AdressePrivatLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.AdressePrivatLookUpEdit.ErrorText = message;
                    this.AdressePrivatLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.EmailArbeitLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.EmailArbeitLookUpEdit.EditValue.ToString()))
                {
                    var message = $"E-Mail: Angegebenes Feld '{this.EmailArbeitLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.EmailArbeitLookUpEdit.ErrorText = message;
                    this.EmailArbeitLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.EmailPrivatLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.EmailPrivatLookUpEdit.EditValue.ToString()))
                {
                    var message = $"E-Mail privat: Angegebenes Feld '{this.EmailPrivatLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.EmailPrivatLookUpEdit.ErrorText = message;
                    this.EmailPrivatLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.FaxArbeitLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.FaxArbeitLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Fax: Angegebenes Feld '{this.FaxArbeitLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.FaxArbeitLookUpEdit.ErrorText = message;
                    this.FaxArbeitLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.FaxPrivatLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraAdressesUserLevelNamesFieldList.Contains(this.FaxPrivatLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Fax privat: Angegebenes Feld '{this.FaxPrivatLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.FaxPrivatLookUpEdit.ErrorText = message;
                    this.FaxPrivatLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            // The call ID mapping is optional. It is checked against the contacts list, not the
            // address list.
            if (!string.IsNullOrWhiteSpace(this.PlacetelAnrufIdLookUpEdit.EditValue?.ToString()))
            {
                if (!this._gardatraContactsUserLevelNamesFieldList.Contains(this.PlacetelAnrufIdLookUpEdit.EditValue.ToString()))
                {
                    var message = $"Placetel Anruf ID: Angegebenes Feld '{this.PlacetelAnrufIdLookUpEdit.EditValue}' nicht in Datenbank vorhanden.";
                    this.PlacetelAnrufIdLookUpEdit.ErrorText = message;
                    this.PlacetelAnrufIdLookUpEdit.EditValue = string.Empty;
                    ret = ret + message + Environment.NewLine;
                }
            }

            // Both outcomes are logged at Warn level; only the message text tells them apart.
            if (string.IsNullOrWhiteSpace(ret))
            {
                this._appApplicationContext.Logger.Warn(
                    $"202008101208 Settings überprüft: soweit keine Fehler.");
            }
            else
            {
                this._appApplicationContext.Logger.Warn(
                    $"202008101212 Setting: folgende Probleme festgestellt: {Environment.NewLine}{ret}");
            }

            return ret;
        }

        /// <summary>
        /// Private editors map to the settings properties without a suffix (Telefon, Mobil,
        /// Adresse, Email, Fax) and work editors map to the ones ending in Arbeit.
        /// GetSettingsFromSettingsDialog mirrors this pairing, and a change here needs the same
        /// change there.
        /// </summary>
        private void SetSettingsInSettingsDialog(GardatraPlacetelSettings settings)
        {
            this.MandantTextEdit.EditValue = settings.Mandant;
            this.AuthKeyTextEdit.EditValue = settings.AuthKey;

            this.FirmaLookUpEdit.EditValue = settings.Firma;
            this.VornameLookUpEdit.EditValue = settings.Vorname;
            this.NachnameLookUpEdit.EditValue = settings.Nachname;

            this.TelefonArbeitLookUpEdit.EditValue = settings.TelefonArbeit;
            this.TelefonPrivatLookUpEdit.EditValue = settings.Telefon;
            this.MobilTelefonArbeitLookUpEdit.EditValue = settings.MobilArbeit;
            this.MobilTelefonPrivatLookUpEdit.EditValue = settings.Mobil;

            this.KurzwahlLookUpEdit.EditValue = settings.Kurzwahl;

            this.AdresseArbeitLookUpEdit.EditValue = settings.AdresseArbeit;
            this.AdressePrivatLookUpEdit.EditValue = settings.Adresse;

            this.EmailArbeitLookUpEdit.EditValue = settings.EmailArbeit;
            this.EmailPrivatLookUpEdit.EditValue = settings.Email;

            this.FaxArbeitLookUpEdit.EditValue = settings.FaxArbeit;
            this.FaxPrivatLookUpEdit.EditValue = settings.Fax;

            this.PlacetelAnrufIdLookUpEdit.EditValue = settings.PlacetelCallIdFieldUserLevelName;

            this.ContactGridNameTextEdit.EditValue = settings.ContactGridName;
            this.ContactInputMaskTextEdit.EditValue = settings.ContactInputMaskName;
            this.AddressGridNameTextEdit.EditValue = settings.AddressesGridName;
        }

        /// <summary>
        /// Creates a new object instead of updating the one in the context. Each property becomes
        /// null when its editor holds null and "" when it holds an empty string. The values are
        /// read as they stand, after CheckSettingsEingaben may have blanked invalid ones.
        /// </summary>
        private GardatraPlacetelSettings GetSettingsFromSettingsDialog()
        {
            return new GardatraPlacetelSettings
            {
                Mandant = this.MandantTextEdit.EditValue?.ToString(),
                AuthKey = this.AuthKeyTextEdit.EditValue?.ToString(),

                Firma = this.FirmaLookUpEdit.EditValue?.ToString(),
                Vorname = this.VornameLookUpEdit.EditValue?.ToString(),
                Nachname = this.NachnameLookUpEdit.EditValue?.ToString(),

                TelefonArbeit = this.TelefonArbeitLookUpEdit.EditValue?.ToString(),
                Telefon = this.TelefonPrivatLookUpEdit.EditValue?.ToString(),
                MobilArbeit = this.MobilTelefonArbeitLookUpEdit.EditValue?.ToString(),
                Mobil = this.MobilTelefonPrivatLookUpEdit.EditValue?.ToString(),

                Kurzwahl = this.KurzwahlLookUpEdit.EditValue?.ToString(),

                AdresseArbeit = this.AdresseArbeitLookUpEdit.EditValue?.ToString(),
                Adresse = this.AdressePrivatLookUpEdit.EditValue?.ToString(),

                EmailArbeit = this.EmailArbeitLookUpEdit.EditValue?.ToString(),
                Email = this.EmailPrivatLookUpEdit.EditValue?.ToString(),

                FaxArbeit = this.FaxArbeitLookUpEdit.EditValue?.ToString(),
                Fax = this.FaxPrivatLookUpEdit.EditValue?.ToString(),
                PlacetelCallIdFieldUserLevelName = this.PlacetelAnrufIdLookUpEdit.EditValue?.ToString(),
                ContactGridName = this.ContactGridNameTextEdit.EditValue?.ToString(),
                ContactInputMaskName = this.ContactInputMaskTextEdit.EditValue?.ToString(),
                AddressesGridName = this.AddressGridNameTextEdit.EditValue?.ToString()
            };
        }

        /// <summary>
        /// Save path: validate, optionally ask, replace the context settings, persist, then close
        /// with OK. If validation finds problems, the user can still save, but any unknown mapping
        /// has already been blanked by the check.
        /// </summary>
        private void OnAcceptSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                var fehlerString = this.CheckSettingsEingaben();

                if (!string.IsNullOrWhiteSpace(fehlerString))
                {
                    this._appApplicationContext.Logger.Warn("202008101301 " +
                                                            "Speichern der Setting: " +
                                                            "Beim Überprüfen der Eingestellten Mapping-Felder " +
                                                            $"sind folgende Probleme aufgetaucht:{Environment.NewLine}{fehlerString}");

                    if (XtraMessageBox.Show("Achtung: Fehler in Einstellungen festgestellt, trotzdem speichern?",
                            "Einstellungen speichern",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        // Choosing No leaves the dialog open with the error marks in place;
                        // nothing is stored.
                        return;
                    }
                }

                // The context object is replaced before the save call. If
                // SaveGardatraPlacetelSettings throws, the context already holds the new values
                // while the dialog stays open and shows the error.
                this._appApplicationContext.GardatraPlacetelSettings = this.GetSettingsFromSettingsDialog();

                AppSettings.AppSettings.SaveGardatraPlacetelSettings(
                    this._appApplicationContext.Logger,
                    this._appApplicationContext.GardatraPlacetelSettings,
                    null);

                // DialogResult is set only after the save returns, so a failed save does not close
                // the form. Setting it on a modal form closes the form.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception from validation, building or saving ends here and keeps the dialog
                // open.
                var message = "Fehler beim Überprüfen und Speichern der Eingaben.";
                this._appApplicationContext.Logger.Error(ex, "202008101311" + message);
                XtraMessageBox.Show(message + Environment.NewLine + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The button also carries DialogResult.Cancel and is the form's CancelButton, so Escape
        /// closes the dialog as well. SaveGardatraPlacetelSettings is skipped. Mandant and AuthKey
        /// already copied into the context by the login check, reload, grid or tab handlers stay
        /// there.
        /// </summary>
        private void OnCancelSimpleButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// async void event handler, so every exception has to be caught here. After the OK
        /// confirmation it calls PhoneBookFunctions.ResetPhoneBookAsync with both repositories.
        /// </summary>
        private async void OnResetPhoneBookTableSimpleButton_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Achtung! Das Placetel Telefonbuch wird gelöscht und die Zuordnung zur lokalen Datenbank resettet.",
                "Vorgang kann nicht rückgängig gemacht werden!",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning) == DialogResult.OK)
            {
                try
                {
                    var phoneBookFunctions = new PhoneBookFunctions(this._appApplicationContext, this._placetelServiceRepository, this._gardatraPhoneBookDbRepository);
                    await phoneBookFunctions.ResetPhoneBookAsync();
                }
                catch (Exception ex)
                {
                    this._appApplicationContext.Logger.Error(ex, "202008141428: Fehler beim Resetten des lokalen Telefonbuchabgleichs.");
                    XtraMessageBox.Show("Fehler beim Resetten des lokalen Telefonbuchabgleichs.",
                        "Fehler!",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    // Returning here skips the success box below. That box therefore appears only
                    // when the reset completed without an exception.
                    return;
                }

                XtraMessageBox.Show("Telefonbuchabgleich ist zurückgesetzt.",
                    "Vorgang erfolgreich",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Checks the typed credentials against the service without saving anything to disk. Only
        /// the first missing field is reported, because each check returns on its own.
        /// </summary>
        private async void OnButtonCheckLogin_Click(object sender, EventArgs e)
        {
            try
            {
                this.MandantTextEdit.ErrorText = string.Empty;
                this.AuthKeyTextEdit.ErrorText = string.Empty;

                if (string.IsNullOrWhiteSpace(this.MandantTextEdit.EditValue?.ToString()))
                {
                    var message = "Mandant ist ein Pflichtfeld, bitte angeben.";
                    this.MandantTextEdit.ErrorText = message;

                    XtraMessageBox.Show(message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrWhiteSpace(this.AuthKeyTextEdit.EditValue?.ToString()))
                {
                    var message = "AuthKey ist ein Pflichtfeld, bitte angeben.";
                    this.AuthKeyTextEdit.ErrorText = message;

                    XtraMessageBox.Show(message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // EditValue is non-null at this point because both checks above passed. The values
                // go into the shared settings since PlacetelFunctions receives only the context.
                this._appApplicationContext.GardatraPlacetelSettings.Mandant = this.MandantTextEdit.EditValue.ToString();
                this._appApplicationContext.GardatraPlacetelSettings.AuthKey = this.AuthKeyTextEdit.EditValue.ToString();

                var placetelApi = new PlacetelFunctions(this._appApplicationContext, this._placetelServiceRepository);
                var loginSuccessful = await placetelApi.CheckAuthKeyAndMandantAsync();

                // A false result shows nothing here; only success is confirmed.
                if (loginSuccessful)
                {
                    XtraMessageBox.Show("Zugangsdaten sind OK.", "Überprüfung erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return;
            }
            catch (MissingPlacetelLoginException)
            {
                var notification = new PlacetelLoginNotification();

                notification.ShowDialog(this);
            }
            catch (Exception exc)
            {
                var message = "Fehler beim Überprüfen der Zugangsdaten.";

                this._appApplicationContext.Logger.Error(exc, "202007081200" + message);
                XtraMessageBox.Show(message + Environment.NewLine + exc.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fetches the VoIP targets again with the typed credentials, while a wait form is shown.
        /// </summary>
        private async void OnReloadNumbersButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A using declaration disposes the wait form at every exit, including the early
                // returns and the catch. Messages go through waitFormManager.ShowMessageBox.
                using var waitFormManager = new WaitFormManager(this, true, false);

                if (string.IsNullOrWhiteSpace(this.MandantTextEdit.EditValue?.ToString()) ||
                    string.IsNullOrWhiteSpace(this.AuthKeyTextEdit.EditValue?.ToString()))
                {
                    var message = "Laden der überwachten Nummern nicht möglich, da Mandant oder AuthKey nicht angegeben sind.";
                    this._appApplicationContext.Logger.Error("202008101332 " + message);

                    waitFormManager.ShowMessageBox(message, "Fehler", MessageBoxIcon.Error);
                    return;
                }

                // These credentials are written into the shared settings before the call, as in
                // the other Placetel handlers.
                this._appApplicationContext.GardatraPlacetelSettings.Mandant = this.MandantTextEdit.EditValue?.ToString();
                this._appApplicationContext.GardatraPlacetelSettings.AuthKey = this.AuthKeyTextEdit.EditValue?.ToString();

                var placetelApi = new PlacetelFunctions(this._appApplicationContext, this._placetelServiceRepository);
                // ToList materializes the result once, so the emptiness check and the grid binding
                // use the same items.
                var voipTargetList = (await placetelApi.GetVoipTargetsAsync()).ToList();
                if (!voipTargetList.Any())
                {
                    // An empty result clears the grid, so it does not keep showing targets from an
                    // earlier load.
                    this.VoipTargetGrid.DataSource = null;
                    waitFormManager.ShowMessageBox("Es konnten keine angelegten Benutzer gefunden werden.", "Fehler", MessageBoxIcon.Error);
                    return;
                }

                // Setting null before the new list makes the grid rebind even when the data source
                // is the same kind of list.
                this.VoipTargetGrid.DataSource = null;
                this.VoipTargetGrid.DataSource = voipTargetList;
            }
            catch (Exception exc)
            {
                var message = "Fehler beim Aktualisieren der VoipTarget Liste.";

                this._appApplicationContext.Logger.Error(exc, "202007081158 " + message);
                XtraMessageBox.Show(message + Environment.NewLine + exc.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens VoipTargetSettingsDialog for the double-clicked row, then reloads the grid.
        /// </summary>
        private async void OnVoipTargetGrid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                var gridView = (sender as GridControl)?.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                // The pattern fails when the sender is not a GridControl, when the focused view is
                // not a GridView, or when the focused row is not a VoipTargetItem (for example the
                // auto-filter row or an empty grid). In those cases the handler only logs and
                // returns.
                if (gridView?.GetRow(gridView.FocusedRowHandle) is not VoipTargetItem selectedListItem)
                {
                    this._appApplicationContext.Logger.Error($"Selektiertes VoipTarget konnte nicht bestimmt werden.");
                    return;
                }

                if (string.IsNullOrWhiteSpace(this.MandantTextEdit.EditValue?.ToString()) ||
                    string.IsNullOrWhiteSpace(this.AuthKeyTextEdit.EditValue?.ToString()))
                {
                    var message = "Konfiguration des VoipTagets nicht möglich, da Mandant oder AuthKey nicht angegeben sind.";
                    this._appApplicationContext.Logger.Error($"202008101337 {message}");

                    XtraMessageBox.Show(message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                this._appApplicationContext.GardatraPlacetelSettings.Mandant = this.MandantTextEdit.EditValue?.ToString();
                this._appApplicationContext.GardatraPlacetelSettings.AuthKey = this.AuthKeyTextEdit.EditValue?.ToString();

                // The child dialog gets the same context, so it sees the credentials written just
                // above. The using block disposes it after ShowDialog returns.
                using (var dialog = new VoipTargetSettingsDialog(
                    this._appApplicationContext,
                    this._placetelServiceRepository,
                    selectedListItem
                ))
                {
                    dialog.InitializeForm();
                    dialog.ShowDialog();
                }

                // The reload runs whatever the child dialog's result, so edits made there appear
                // in the grid.
                this.VoipTargetGrid.DataSource = null;
                this.VoipTargetGrid.DataSource = await new PlacetelFunctions(
                    this._appApplicationContext,
                    this._placetelServiceRepository
                ).GetVoipTargetsAsync();
            }
            catch (Exception exc)
            {
                var message = "Fehler beim Aufruf der Voip Target Settings.";

                this._appApplicationContext.Logger.Error(exc, "202007081157 " + message);
                XtraMessageBox.Show(message + Environment.NewLine + exc.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the VoIP target grid each time the third tab page is selected.
        /// </summary>
        private async void OnSettingsXtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Index 2 is ÜberwachteNummernXtraTabPage, the third entry in the TabPages.AddRange
            // order of the designer file. Reordering the pages there changes which tab triggers
            // the load.
            if (this.SettingsXtraTabControl.SelectedTabPageIndex != 2)
            {
                return;
            }

            // Missing credentials are only logged; no message is shown, and the grid keeps
            // whatever it showed before.
            if (string.IsNullOrWhiteSpace(this.MandantTextEdit.EditValue?.ToString()) ||
                string.IsNullOrWhiteSpace(this.AuthKeyTextEdit.EditValue?.ToString()))
            {
                var message = "Initialisieren der überwachten Nummern nicht möglich, da Mandant oder AuthKey nicht angegeben sind.";
                this._appApplicationContext.Logger.Error("202008101333 " + message);

                return;
            }

            try
            {
                // Copies the typed credentials into the shared settings before the call, as in the
                // other Placetel handlers.
                this._appApplicationContext.GardatraPlacetelSettings.Mandant = this.MandantTextEdit.EditValue?.ToString();
                this._appApplicationContext.GardatraPlacetelSettings.AuthKey = this.AuthKeyTextEdit.EditValue?.ToString();
                this.VoipTargetGrid.DataSource = await new PlacetelFunctions(
                    this._appApplicationContext,
                    this._placetelServiceRepository
                ).GetVoipTargetsAsync();
            }
            catch (MissingPlacetelLoginException)
            {
                var notification = new PlacetelLoginNotification();

                notification.ShowDialog(this);
            }
            catch (Exception exc)
            {
                var message = "Fehler beim Initialisieren der VoipTarget Liste.";

                this._appApplicationContext.Logger.Error(exc, "202007081159 " + message);
                XtraMessageBox.Show(message + Environment.NewLine + exc.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
