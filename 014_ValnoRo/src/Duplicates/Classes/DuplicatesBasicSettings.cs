/*
 * Serializable settings for duplicate checks: three flags, a filled-field count, and the tables
 * and field definitions to compare. The parameterless constructor leaves everything at type
 * defaults, with both lists null. Passing true loads the defaults, and that also rebuilds the
 * table and field lists.
 */
using ValnoRo.Database.Schema;
using ValnoRo.Utilities;
using System;
using System.Collections.Generic;


namespace ValnoRo.Duplicates.Classes
{
    [Serializable()]
    public class DuplicatesBasicSettings : Serializer<DuplicatesBasicSettings>
    {
        public bool CheckCaseSensitive { get; set; }
        public bool CheckDuplicatesByNewAndUpdateRecord { get; set; }
        public bool CheckDuplicatesOnSave { get; set; }
        public int FilledFieldsNumber { get; set; }
        public List<DuplicatesFieldDefinition> SelectedFields { get; set; }
        public List<string> SelectedTables { get; set; }


        public DuplicatesBasicSettings()
        {

        }

        /// <summary>
        /// Passing false gives the same state as the parameterless constructor.
        /// </summary>
        public DuplicatesBasicSettings(bool loadDefault)
        {
            if (loadDefault)
            {
                DefaultSettings();
            }
        }

        /// <summary>
        /// CheckDuplicatesOnSave is not touched here, so it keeps whatever value it already had.
        /// </summary>
        public void DefaultSettings()
        {
            CheckCaseSensitive = false;
            CheckDuplicatesByNewAndUpdateRecord = true;
            FilledFieldsNumber = 3;
            ResetDuplicatesFieldDefinition();
        }

        public void ResetDuplicatesFieldDefinition()
        {
            //Standard Tableauswahl (kleiner Vollkontakt)
            SelectedTables = new List<string>() { (TableInfo.Addresses != null ? TableInfo.Addresses.LogicalName : "ADDRESSES") };

            // Each call builds new lists and discards any earlier selection. The table name falls
            // back to "ADDRESSES" when TableInfo.Addresses is null. The defaults are COMPANY1 with
            // 15, LASTNAME0 with 10, FIRSTNAME0 with 5 and CITY0 with 15, each with DisplayName
            // left null.
            var field1 = new DuplicatesFieldDefinition
            {
                FieldLogicalName = "COMPANY1",
                MatchCharNumber = 15,
                TableLogicalName = (TableInfo.Addresses != null ? TableInfo.Addresses.LogicalName : "ADDRESSES")
            };
            var field2 = new DuplicatesFieldDefinition
            {
                FieldLogicalName = "LASTNAME0",
                MatchCharNumber = 10,
                TableLogicalName = (TableInfo.Addresses != null ? TableInfo.Addresses.LogicalName : "ADDRESSES")
            };
            var field3 = new DuplicatesFieldDefinition
            {
                FieldLogicalName = "FIRSTNAME0",
                MatchCharNumber = 5,
                TableLogicalName = (TableInfo.Addresses != null ? TableInfo.Addresses.LogicalName : "ADDRESSES")
            };
            var field4 = new DuplicatesFieldDefinition
            {
                FieldLogicalName = "CITY0",
                MatchCharNumber = 15,
                TableLogicalName = (TableInfo.Addresses != null ? TableInfo.Addresses.LogicalName : "ADDRESSES")
            };

            SelectedFields = new List<DuplicatesFieldDefinition>() { field1, field2, field3, field4 };
        }
    }
}
