/*
 * Reads and writes address and contact rows in the program's SQL database for the phone
 * integration. Two in-memory lookups give fast caller matching: phone number to address id, and
 * address id to display text. BuildLookups fills them, and it must run before GetAddressIdByNumber
 * or GetDisplayTextByAddressId, whose dictionaries are null until then. Contact rows hold a call
 * id column. Its name is resolved on every call from a user-level field name in the settings, so
 * existence checks, inserts, reads and updates all use the same configured column. Insert and
 * existence check can join a caller's SqlTransaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renbetec.GardatraBase.Functions.Access.Ado;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;
using Renbetec.GardatraPlacetel.Model;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using Renbetec.Common.Util;

namespace Renbetec.GardatraPlacetel.BusinessLogic.Repositories
{
    public class GardatraDbRepository
    {
        private readonly IApplicationContext _applicationContext;
        /// <summary>
        /// Phone number to address id, built from PhoneIndex. It is replaced wholesale on each
        /// rebuild, so it is a snapshot as of the last BuildLookups.
        /// </summary>
        private Dictionary<string, int> _phoneToAddressIdLookup;
        /// <summary>
        /// Address id to display text such as "Company: First Last", built from ADDRESSES.
        /// </summary>
        private Dictionary<int, string> _addressIdToTextLookup;

        /// <summary>
        /// Fixed logical column names in CONTACTS. The call id column is resolved from settings and
        /// is not in this list.
        /// </summary>
        private const string _kontaktSuperIdLogicalName = "SUPERID";
        private const string _kontaktBemerkungLogicalName = "NOTES0";
        private const string _kontaktTelefonatDauerLogicalName = "PHONETIME";
        private const string _kontaktKontaktTypLogicalName = "ART";


        public GardatraDbRepository(IApplicationContext applicationContext)
        {
            _applicationContext = applicationContext;
        }

        /// <summary>
        /// Either dictionary may be rebuilt at any time to pick up database changes. The address
        /// text is built first, but neither build reads the other.
        /// </summary>
        public void BuildLookups()
        {
            BuildAddressIdToTextLookup();
            BuildPhoneToAddressIdLookup();
        }

        private void BuildPhoneToAddressIdLookup()
        {
            _phoneToAddressIdLookup = new Dictionary<string, int>();
            // The grouping removes duplicate (AdrID, Phone) pairs, yet one phone can still come
            // back with several address ids.
            var table = _applicationContext.AdoAccess.GetTable("SELECT [AdrID], [Phone] FROM [PhoneIndex] group by [AdrID], [Phone]");

            foreach (DataRow row in table.Rows)
            {
                var phonenumber = row["Phone"] as string;
                var adrId = (int)row["AdrID"];

                // When a number belongs to several addresses, the first row returned wins and
                // later ones are ignored. Rows without a phone are skipped.
                if (phonenumber != null && !_phoneToAddressIdLookup.ContainsKey(phonenumber))
                {
                    _phoneToAddressIdLookup.Add(phonenumber, adrId);
                }
            }
        }


        private void BuildAddressIdToTextLookup()
        {
            _addressIdToTextLookup = new Dictionary<int, string>();

            var tableInfo = _applicationContext.AdoAccess.Info.GetTableByLogical("ADDRESSES");
            // The settings hold user-level field names. They are mapped to logical column names
            // because the SQL and the row indexers need those.
            var fieldInfoFirma = tableInfo.GetFieldByUser(_applicationContext.GardatraPlacetelSettings.Firma);
            var fieldInfoVorname = tableInfo.GetFieldByUser(_applicationContext.GardatraPlacetelSettings.Vorname);
            var fieldInfoNachname = tableInfo.GetFieldByUser(_applicationContext.GardatraPlacetelSettings.Nachname);
            var sql =
                $"SELECT ID, {fieldInfoFirma.LogicalName}, {fieldInfoVorname.LogicalName}, {fieldInfoNachname.LogicalName} FROM ADDRESSES";
            var table = _applicationContext.AdoAccess.GetTable(sql);

            // An empty address table is only logged here; the lookup stays empty and no exception
            // is raised.
            if (!table.Rows.Any())
            {
                _applicationContext.Logger.Error(
                    "202008151314 GardatraDbRepository ReadAddressTable: Adresstabelle leer");
            }

            foreach (DataRow row in table.Rows)
            {
                var id = (int)row["ID"];
                var firma = row[fieldInfoFirma.LogicalName] as string;
                var vorname = row[fieldInfoVorname.LogicalName] as string;
                var nachname = row[fieldInfoNachname.LogicalName] as string;

                // A colon follows the company only if a name part is also present. Example:
                // "Acme", "Anna", "Berg" gives "Acme: Anna Berg", and "Acme" with no names stays
                // "Acme".
                firma = !string.IsNullOrWhiteSpace(firma) && (!string.IsNullOrWhiteSpace(vorname) || !string.IsNullOrWhiteSpace(nachname))
                    ? firma + ":"
                    : firma;

                // string.Join treats null parts as empty strings, so a missing company leaves a
                // leading space, as in " Anna Berg".
                _addressIdToTextLookup.Add(id, string.Join(" ", firma, vorname, nachname));
            }
        }

        /// <summary>
        /// Finds the address for a caller number. An exact key wins first, then any key starting
        /// with the number. If both fail, up to three trailing characters are removed one at a time
        /// and the search repeats. Example: "030123456789" not found becomes "03012345678", then
        /// "0301234567", then "030123456". It returns null for blank input or when every attempt
        /// fails.
        /// </summary>
        public int? GetAddressIdByNumber(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
            {
                return null;
            }

            var addressId = GetAddressIdFromLookupByNumber(number);

            // The loop always runs three times but trims only while nothing is found and more than
            // one character remains, so a match stops further trimming.
            for (var i = 0; i < 3; i++)
            {
                // remove numbers from end if not found
                if (addressId == null && number.Length > 1)
                {
                    number = number.Remove(number.Length - 1);
                    addressId = GetAddressIdFromLookupByNumber(number);
                }
            }

            return addressId;
        }

        private int? GetAddressIdFromLookupByNumber(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
            {
                return null;
            }

            // The exact match is tried first. Otherwise the first key that starts with the number
            // is used, in whatever order the dictionary enumerates its keys. That scan grows with
            // the size of the lookup.
            if (_phoneToAddressIdLookup.ContainsKey(number))
            {
                return _phoneToAddressIdLookup[number];
            }

            foreach (var key in _phoneToAddressIdLookup.Keys)
            {
                if (key.StartsWith(number))
                {
                    return _phoneToAddressIdLookup[key];
                }
            }

            return null;
        }

        public string GetDisplayTextByAddressId(int addressId)
        {
            // Unknown ids give an empty string, not null.
            return _addressIdToTextLookup.ContainsKey(addressId) ? _addressIdToTextLookup[addressId] : string.Empty;
        }

        /// <summary>
        /// Loads every address with the contact fields named in the settings, mapped onto Contact
        /// objects.
        /// </summary>
        public List<Contact> GetAddressesForPlacetel()
        {
            var addresses = new List<Contact>();
            const string sql = "select * from ADDRESSES";
            var table = _applicationContext.AdoAccess.GetTable(sql);

            if (!table.Rows.Any())
            {
                _applicationContext.Logger.Error(
                    "202008151314 GardatraDbRepository ReadAddressTable: Adresstabelle leer");

                // An empty table is logged and also shown to the user, and an empty list is
                // returned instead of throwing.
                _ = XtraMessageBox.Show("Adresstabelle leer.", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return addresses;
            }

            var tableInfo = _applicationContext.AdoAccess.Info.GetTableByLogical("ADDRESSES");

            foreach (DataRow row in table.Rows)
            {
                var view = new AdoView(row, tableInfo);

                var address = new Contact
                {
                    AddressId = view.CurrentId,
                    Company = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.Firma),
                    FirstName = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.Vorname),
                    LastName = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.Nachname),
                    PhoneWork = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.TelefonArbeit),
                    MobileWork = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.MobilArbeit),
                    Phone = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.Telefon),
                    Mobile = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.Mobil),
                    Speeddial = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.Kurzwahl),
                    AddressWork = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.AdresseArbeit),
                    Address = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.Adresse),
                    Email = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.Email),
                    EmailWork = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.EmailArbeit),
                    Fax = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.Fax),
                    FaxWork = GetTextValue(view, _applicationContext.GardatraPlacetelSettings.FaxArbeit),
                };

                addresses.Add(address);
            }

            return addresses;
        }

        /// <summary>
        /// A setting left empty gives an empty value rather than a column lookup, so unmapped
        /// fields stay blank on the Contact.
        /// </summary>
        private string GetTextValue(AdoView addressView, string fieldname)
        {
            if (string.IsNullOrEmpty(fieldname))
            {
                return string.Empty;
            }

            return addressView.GetStringValue(fieldname);
        }

        /// <summary>
        /// Prüft anhand der übergebenen IDs, ob ein Kontakt in der im Placetel-Setting
        /// konfigurierten Fieldname existiert und gibt alle bereits vorhandenen IDs zurück
        /// </summary>
        public IEnumerable<string> FilterAlreadyExistingCallIdsInRange(IEnumerable<string> idsToCheck)
        {
            // A null input is treated like an empty one. An empty list returns before any query
            // runs.
            if (idsToCheck == null)
            {
                idsToCheck = new List<string>();
            }

            var ids = idsToCheck.ToList();

            if (!ids.Any())
            {
                return Enumerable.Empty<string>();
            }

            var tableInfo = _applicationContext.AdoAccess.Info.GetTableByLogical("CONTACTS");
            var placetelCallIdSpalte = tableInfo.GetFieldByUser(_applicationContext.GardatraPlacetelSettings.PlacetelCallIdFieldUserLevelName).LogicalName;
            // Single quotes are doubled so each id stays inside its string literal. Example: ids
            // "a" and "b'c" give IN ('a', 'b''c').
            var idList = string.Join("', '", ids.Select(id => id.Replace("'", "''")));
            var query =
                $"SELECT {placetelCallIdSpalte} FROM CONTACTS WHERE {placetelCallIdSpalte} IS NOT NULL AND {placetelCallIdSpalte} IN ('{idList}')";

            var table = _applicationContext.AdoAccess.GetTable(query);

            // The result holds only the ids already stored in the configured call id column. Ids
            // the table lacks are left out.
            return table.AsEnumerable().Select(row => row[placetelCallIdSpalte] as string);
        }

        /// <summary>
        /// Reports whether a contact with this call id exists. A null or missing count counts as
        /// zero.
        /// </summary>
        public bool CheckIfContactExists(string callId, SqlTransaction transaction)
        {
            var tableInfo = _applicationContext.AdoAccess.Info.GetTableByLogical("CONTACTS");
            var placetelCallIdColumn = tableInfo.GetFieldByUser(_applicationContext.GardatraPlacetelSettings.PlacetelCallIdFieldUserLevelName).LogicalName;

            var query = $"SELECT COUNT(*) FROM CONTACTS WHERE {placetelCallIdColumn} IS NOT NULL AND {placetelCallIdColumn} = @CallId";

            // With a transaction, the query runs on that transaction's connection, so it also sees
            // rows inserted earlier in the same transaction and not yet committed.
            var count = transaction == null
                ? (int?)_applicationContext.AdoAccess.ExecuteQueryScalar(query, new SqlParameter("@CallId", callId))
                : (int?)_applicationContext.AdoAccess.ExecuteQueryScalar(query, transaction.Connection, transaction, new SqlParameter("@CallId", callId));

            return (count ?? 0) > 0;
        }

        public int? InsertKontakt(Kontakt kontakt, SqlTransaction transaction)
        {
            if (kontakt == null)
            {
                return null;
            }

            // The condition matches no rows, so this loads only the CONTACTS schema into an empty
            // adapter table for one new row.
            var adapterTable = _applicationContext.AdoAccess.GetAdapterTable($"SELECT * FROM CONTACTS WHERE 1 = 2");

            // The insert command joins the caller's transaction so the new row commits or rolls
            // back with the caller's other work.
            if (transaction != null)
            {
                adapterTable.Adapter.InsertCommand.Connection = transaction.Connection;
                adapterTable.Adapter.InsertCommand.Transaction = transaction;
            }

            // This runs before any value is copied, so the row gets the kontakt's fields as they
            // are after replacement.
            KontaktExtensions.TryReplacePlaceholders(kontakt);

            var row = adapterTable.NewRow();

            var kontaktView = new AdoView(row, _applicationContext.AdoAccess);
            // Defaults are set first so the explicit values below overwrite them.
            kontaktView.SetDefaultValues();
            kontaktView.SetValue(_kontaktBemerkungLogicalName, kontakt.Bemerkung);
            kontaktView.SetValue(_kontaktKontaktTypLogicalName, kontakt.KontaktTyp);

            kontaktView.SetValue("SuperId", kontakt.AddressId);
            // The call id column is resolved from the settings, the same way the existence checks
            // find it.
            kontaktView.SetValue(_applicationContext.AdoAccess.Info.GetTableByLogical("CONTACTS").GetFieldByUser(_applicationContext.GardatraPlacetelSettings.PlacetelCallIdFieldUserLevelName).LogicalName, kontakt.PlacetelCallId);
            kontaktView.SetValue(_kontaktTelefonatDauerLogicalName, kontakt.TelefonatDauerSek);

            // The creation timestamp comes from the call start time, not the moment of insert.
            kontaktView.SetValue("DATECREATE", kontakt.TimeStampBegin);
            kontaktView.SetValue("CREATEDBY", kontakt.GardatraUser);


            adapterTable.Rows.Add(row);
            adapterTable.Update();

            // Returns the CurrentId read from the view after the adapter has written the row.
            return kontaktView.CurrentId;
        }

        /// <summary>
        /// Reads the contact holding this call id and returns null for a null id or no match. If
        /// several rows match, only the first is used.
        /// </summary>
        public Model.Kontakt FilterKontaktForPlacetelCallId(string placetelCallId)
        {
            if (placetelCallId == null)
            {
                return null;
            }

            var tableInfo = _applicationContext.AdoAccess.Info.GetTableByLogical("CONTACTS");
            var fieldName = tableInfo.GetFieldByUser(_applicationContext.GardatraPlacetelSettings.PlacetelCallIdFieldUserLevelName).LogicalName;
            var query = $"SELECT * FROM CONTACTS WHERE {fieldName} = @placetelCallId;";
            var table = _applicationContext.AdoAccess.GetTable(query, new SqlParameter("@placetelCallId", placetelCallId));

            if (table.Rows.Count < 1)
            {
                return null;
            }


            var row = table.Rows[0];
            var view = new AdoView(row, tableInfo, _applicationContext.AdoAccess.UserName);

            return new Model.Kontakt
            {
                Id = view.CurrentId,
                Bemerkung = view.GetStringValue(_kontaktBemerkungLogicalName),
                KontaktTyp = view.GetStringValue(_kontaktKontaktTypLogicalName),
                AddressId = view.GetNullableIntValue(_kontaktSuperIdLogicalName),
                TelefonatDauerSek = view.GetIntValue(_kontaktTelefonatDauerLogicalName),
                PlacetelCallId = view.GetStringValue(fieldName)
            };
        }

        /// <summary>
        /// Overwrites the mapped fields of an existing contact by its Id. It returns false when the
        /// kontakt or its Id is null or no row has that Id, and true after the update.
        /// </summary>
        public bool UpdateKontakt(Kontakt kontakt)
        {
            if (kontakt == null || kontakt.Id == null)
            {
                return false;
            }

            var tableInfo = _applicationContext.AdoAccess.Info.GetTableByLogical("CONTACTS");
            var fieldName = tableInfo.GetFieldByUser(_applicationContext.GardatraPlacetelSettings.PlacetelCallIdFieldUserLevelName).LogicalName;
            var query = "SELECT * FROM CONTACTS WHERE ID = @ContactId";

            var adapterTable = _applicationContext.AdoAccess.GetAdapterTable(query, new SqlParameter("@ContactId", kontakt.Id));
            // SingleOrDefault yields null when no row has the id, which gives the false return
            // below.
            var kontaktView = adapterTable.Rows.Cast<DataRow>().Select(row => new AdoView(row, _applicationContext.AdoAccess))
                .SingleOrDefault();

            if (kontaktView == null)
            {
                return false;
            }


            // Only these five fields are written. Creation date and creator keep their stored
            // values.
            kontaktView.SetValue(_kontaktSuperIdLogicalName, kontakt.AddressId);
            kontaktView.SetValue(_kontaktBemerkungLogicalName, kontakt.Bemerkung);
            kontaktView.SetValue(_kontaktKontaktTypLogicalName, kontakt.KontaktTyp);
            kontaktView.SetValue(_kontaktTelefonatDauerLogicalName, kontakt.TelefonatDauerSek);
            kontaktView.SetValue(fieldName, kontakt.PlacetelCallId);

            adapterTable.Update();

            return true;
        }

        /// <summary>
        /// Deletes phone index rows whose address no longer exists, so a later BuildLookups cannot
        /// map numbers to deleted addresses.
        /// </summary>
        public void SanitizeGardatraPhoneIndex()
        {
            const string removeQuery = "DELETE FROM PHONEINDEX WHERE ADRID NOT IN (SELECT ID FROM ADDRESSES)";
            _applicationContext.AdoAccess.ExecuteQueryScalar(removeQuery);
        }

        public int CountTelefonContacts()
        {
            // Counts contacts with a call duration above zero.
            const string query = "SELECT COUNT(*) FROM CONTACTS WHERE PHONETIME > 0";
            return (int)_applicationContext.AdoAccess.ExecuteQueryScalar(query);
        }
    }
}
