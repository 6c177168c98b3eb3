using System.Collections.Generic;
using ValnoRo.PersonalData.Classes;
using ValnoRo.PersonalData.BusinesObjects;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;

namespace ValnoRo.PersonalData.Interfaces
{
    /// <summary>
    /// How many of the blacklist fields apply: none, some or all.
    /// </summary>
    public enum Quantity
    {
        None,
        Some,
        All
    }

    /// <summary>
    /// Contract for keeping blocked persons and their blacklist field values.
    /// </summary>
    public interface IBlacklistController
    {
        GardatraUnitOfWork UnitOfWork { get; set; }

        List<FieldInfo> BlacklistFieldInfos { get; set; }

        bool IsActive { get; }

        bool IsBlacklisted(Address address);
        /// <summary>
        /// Overload that checks a map of field name to value instead of an address.
        /// </summary>
        bool IsBlacklisted(Dictionary<string, object> fieldDef);

        PersonalDataBlockList AddPerson();

        IEnumerable<string> BlackListFields { get; }

        PersonalDataBlockList AddPerson(Dictionary<string, object> fieldDef);
        PersonalDataBlockList AddPerson(Address address);
        PersonalDataBlockList GetPerson(Dictionary<string, object> fieldDef);
        PersonalDataBlockList GetPerson(Address address);

        /// <summary>
        /// The person the last lookup found blacklisted.
        /// </summary>
        PersonalDataBlockList LastFoundBlacklistedPerson { get; set; }
        IEnumerable<PersonalDataBlockList> BlacklistedPersons { get; }

        void RemovePerson(PersonalDataBlockList person);

        /// <summary>
        /// commit decides whether the change is written at once or left to CommitBlackListChanges.
        /// </summary>
        void AddValueToPerson(PersonalDataBlockList person, string fieldName, string value, bool commit);
        void RemoveValueFromPerson(PersonalDataBlockList person, string fieldName, bool commit);

        void AddField(FieldInfo field);
        void RemoveField(FieldInfo field);

        int FieldCount();

        string GetUserLongName(string shortName);

        PersonalDataBlockListItem GetItem(PersonalDataBlockList person, string fieldName);

        Address GetAddress(int adressId);

        /// <summary>Called to update the blacklist data</summary>
        /// <returns>true if success</returns>
        bool CommitBlackListChanges();

        /// <summary>
        /// Converts a field value to the string form it is stored in; the display overloads below
        /// turn that string back into a shown value.
        /// </summary>
        string FieldValueToInternalString(string fieldLogicalName, object fieldValue);
        string FieldValueToInternalString(FieldInfo fieldInfo, object fieldValue);

        string FieldValueToDisplayString(string fieldLogicalName, string fieldValue);
        string FieldValueToDisplayString(FieldInfo fieldInfo, string fieldValue);

        /// <summary>
        /// Query for all deactivated Adresses. 
        /// Check if a blackList field is missing.
        /// </summary>
        /// <param name="address"></param>
        /// <returns>true if one or more blacklist fields not set</returns>
        Quantity BlackListFieldMissing(Address address);

        /// <summary>
        /// Occurs if user is trying to manually turn deactivate of address to progressing.
        /// Also checks if PBD Settings Blacklist.ImportModifyBlackListedAdresses is active.
        /// Collects deactivated addresses. Check if a blacklist field is missing.
        /// Let the User decide what to do, if a field is missing.
        /// </summary>
        /// <returns>result.Success returns list of it's blocked addresses with missing fields</returns>
        BlacklistResult CollectQueriedAddresses(System.Func<Address, OperationMode> askUser, System.Func<Address, BlacklistResult, OperationMode> handleMissingValues);


        /// <summary>
        /// Text that shows a blocked person in lists and dialogs.
        /// </summary>
        string GetBlacklistedPersonDisplayString(PersonalDataBlockList person);

        /// <summary>Retrieves all addresses that matches the criteria, no warning occurs</summary>
        /// <returns>AddressId collection for all found addresses.</returns>
        List<int> GetBlacklistedAddressIDs();
    }
}
