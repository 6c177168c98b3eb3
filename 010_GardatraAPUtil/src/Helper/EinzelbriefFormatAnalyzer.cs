using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.FormatManager;
using ValnoRo.FormatManager.Interfaces;
using ValnoRo.FormatManager.Types;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Interfaces;
using ValnoRo.Permissions;
using ValnoRo.Permissions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Gardatra.APUtil.Helper
{
    /// <summary>
    /// Analyzes Einzelbrief-Format file for fields stored in PBD tables.
    /// </summary>
    public class EinzelbriefFormatAnalyzer
    {
        #region Fields

        private readonly XmlDocument _xmlDoc;
        private readonly IDatabaseSchema _databaseSchema;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets if creating the EinzelbriefFormatAnalyzer object caused an error (does not work on master/slave installations).
        /// </summary>
        public bool Error { get; private set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EinzelbriefFormatAnalyzer"/> class.
        /// </summary>
        /// <param name="formatFileName">Filename of a .cof format package.</param>
        public EinzelbriefFormatAnalyzer(string formatFileName)
        {
            this.Error = false;
            this._databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();

            try
            {
                this._xmlDoc = new XmlDocument();
                // No resolver is set, so external DTDs and entities in the format file are never
                // fetched.
                this._xmlDoc.XmlResolver = null;
                this._xmlDoc.Load(formatFileName);
            }
            catch (Exception)
            {
                // File could not be read. Might be stored on a master/slave device with no access to the file from
                // the client.
                this.Error = true;
                // On load failure the document stays null; the analysis methods dereference it, so
                // callers must check Error first.
                this._xmlDoc = null;
                return;
            }
        }

        #endregion Constructor

        #region Format file analysis

        /// <summary>
        /// Gets a value indicating whether the format contains at least one PBD field on the "ADDRESSES" table.
        /// </summary>
        /// <returns>True if the format file contains at least one PBD field</returns>
        public bool FormatHasPbdInAddresses()
        {
            return this.SearchPbdFieldForTable(",ADDRESSES", ",ADDRESSES");
        }

        /// <summary>
        /// Gets a value indicating whether the format contains at least one PBD field on the "CONTACTS" table
        /// and has the TContactsExists option checked.
        /// </summary>
        /// <returns>True if the format file contains at least one PBD contacts field</returns>
        public bool FormatHasPbdInContacts()
        {
            // Contacts are checked only when TContactsExists is TRUE; their fields default to the
            // addresses table unless a TTable says otherwise.
            XmlAttributeCollection attributes = this._xmlDoc.SelectSingleNode("package/TContactsExists")?.Attributes;

            // A missing flag node or Value attribute means the format has no contacts block.
            if (attributes?["Value"] == null)
            {
                return false;
            }

            bool pbdFieldFound = false;
            if (string.Compare(attributes["Value"].Value, "TRUE", StringComparison.OrdinalIgnoreCase) == 0)
            {
                pbdFieldFound = this.SearchPbdFieldForTable(",CONTACTS", ",ADDRESSES");
            }

            return pbdFieldFound;
        }

        /// <summary>
        /// Gets a value indicating whether the format contains at least one PBD field on the given additional table.
        /// </summary>
        /// <param name="tableName">Name of a additional table.</param>
        /// <returns>True if the format file contains at least one PBD additional field</returns>
        public bool FormatHasPbdInAdditionals(string tableName)
        {
            return this.SearchPbdFieldForTable(tableName, ",ADDRESSES");
        }

        /// <summary>
        /// Gets a value indicating whether the format uses any additionals.
        /// </summary>
        /// <returns>A list of all additional names used in the format. May be empty.</returns>
        public List<string> GetContainedAdditionalTableNames()
        {
            List<string> list = new List<string>();

            // Additional tables are collected only when TAdditionalExists is TRUE; names are
            // returned with their leading comma.
            XmlAttributeCollection attributes = this._xmlDoc.SelectSingleNode("package/TAdditionalExists")?.Attributes;

            if (attributes?["Value"] != null && string.Compare(attributes["Value"].Value, "TRUE", StringComparison.OrdinalIgnoreCase) == 0)
            {
                XmlNode itemsNode = this._xmlDoc.SelectSingleNode("package/TItems");
                if (itemsNode != null)
                {
                    this.SearchItemsForAdditionalTables(itemsNode, string.Empty, list);
                }
            }

            return list;
        }

        /// <summary>
        /// Gets a value indicating whether the contact table of another adress record is affected by the einzelbrief
        /// change on the given adress id using the credentials from the format file.
        /// </summary>
        /// <param name="adressId">ID of an adress record.</param>
        /// <returns>List of contact ids of contacts stored for other adress records that would be affected by saving an einzelbrief on the given adress id.</returns>
        public List<string> GetAffectedContactIds(int adressId)
        {
            List<string> list = new List<string>();

            DataSourceOptions options = this.GetDataSourceOptions("TContacts");
            string sqlString = this.BuildSql(adressId, "CONTACTS", options);
            this.QueryIds(sqlString, list);

            return list;
        }

        /// <summary>
        /// Gets a value indicating whether the given additional table of another adress record is affected by the einzelbrief
        /// change on the given adress id using the credentials from the format file.
        /// </summary>
        /// <param name="adressId">ID of an adress record.</param>
        /// <param name="additionalName">Name of an additional table.</param>
        /// <returns>List of ids of records stored in the additional table for other adress records that would be affected by saving an einzelbrief on the given adress id.</returns>
        public List<string> GetAffectedAdditionalIds(int adressId, string additionalName)
        {
            List<string> list = new List<string>();

            DataSourceOptions options = this.GetDataSourceOptions("TAdditional");
            // Additional table names from the format carry a leading comma, which the schema
            // lookup does not expect.
            string sqlString = this.BuildSql(adressId, additionalName.TrimStart(new[] { ',' }), options);
            this.QueryIds(sqlString, list);

            return list;
        }

        private DataSourceOptions GetDataSourceOptions(string nodeName)
        {
            DataSourceOptions options = new DataSourceOptions();

            XmlNode optionsNode = this._xmlDoc.SelectSingleNode("package/" + nodeName);

            // An empty TOnlyMine leaves OnlyMyRecords false.
            string attrValue = this.GetOptionsValue(optionsNode, "TOnlyMine");
            if (!string.IsNullOrWhiteSpace(attrValue))
            {
                options.OnlyMyRecords = string.Compare(attrValue, "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
            }

            attrValue = this.GetOptionsValue(optionsNode, "TFrom");
            options.FromDate = this.ConverToDate(attrValue);

            attrValue = this.GetOptionsValue(optionsNode, "TTo");
            options.ToDate = this.ConverToDate(attrValue);

            // A record count is read only when no date range is given, so date and count limits
            // never combine.
            if (options.FromDate == null && options.ToDate == null)
            {
                attrValue = this.GetOptionsValue(optionsNode, "TCount");
                // A missing or empty TCount leaves RecordCount at zero, which adds no limit.
                int.TryParse(attrValue, out options.RecordCount);
            }

            return options;
        }

        private DateTime? ConverToDate(string nodeValue)
        {
            DateTime? dateTime = null;

            // Unparsable or blank dates become null, which disables that side of the date range.
            if (!string.IsNullOrWhiteSpace(nodeValue) && DateTime.TryParse(nodeValue, out DateTime dtResult))
            {
                dateTime = dtResult;
            }

            return dateTime;
        }

        private void QueryIds(string sqlString, List<string> list)
        {
            // An empty statement, produced when the table is unknown, yields no ids and no query.
            if (!string.IsNullOrWhiteSpace(sqlString))
            {
                using (System.Data.SqlClient.SqlDataReader reader = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.ExecuteReader(sqlString))
                {
                    while (reader.Read())
                    {
                        // The first column must be an integer ID; it is returned as a string.
                        int id = reader.GetInt32(0);
                        list.Add(id.ToString());
                    }
                }
            }
        }

        private string GetOptionsValue(XmlNode optionsNode, string nodeName)
        {
            string value = string.Empty;
            XmlAttributeCollection attributes = optionsNode.SelectSingleNode(nodeName)?.Attributes;

            if (attributes?["Value"] != null)
            {
                value = attributes["Value"].Value;
            }

            return value;
        }

        private bool SearchItemsForPbdField(XmlNode itemsNode, string searchTableName, string currentTableName)
        {
            bool pbdFound = false;
            bool iterateChildNodes = true;

            // A TType node describes one item; its children are searched only when the type is
            // neither SubRec nor Field.
            if (itemsNode.Name == "TType")
            {
                // We found a contact record.
                iterateChildNodes = false;

                XmlAttributeCollection attributes = itemsNode.Attributes;
                if (attributes?["Value"] != null && attributes["Value"].Value == "SubRec")
                {
                    // Set the table of the sub record fields.
                    XmlAttributeCollection itemAttributes = itemsNode.SelectSingleNode("TDataSource")?.Attributes;
                    if (itemAttributes?["Value"] != null)
                    {
                        string subRecordTableName = itemAttributes["Value"].Value;

                        // Sub Record - not available like this in smart-einzelbrief, since the pdbs
                        // here are always on the default table.
                        XmlNode miniBodyNode = itemsNode.SelectSingleNode("TMiniBody");

                        // Fields inside a sub record belong to the table named in TDataSource, so
                        // that name becomes the current table for the TMiniBody subtree.
                        pbdFound = this.SearchItemsForPbdField(miniBodyNode, searchTableName, subRecordTableName);
                    }
                }
                else if (attributes?["Value"] != null && attributes["Value"].Value == "Field")
                {
                    // Check table the field comes from.
                    XmlAttributeCollection itemAttributes = itemsNode.SelectSingleNode("TTable")?.Attributes;
                    if (itemAttributes?["Value"] != null)
                    {
                        currentTableName = this.GetLogicalName(itemAttributes["Value"].Value);
                    }

                    // Fields without their own TTable keep the table inherited from the enclosing
                    // sub record or the caller's default.
                    if (string.Compare(currentTableName, searchTableName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Check field name
                        XmlAttributeCollection itemAttributes2 = itemsNode.SelectSingleNode("TName")?.Attributes;

                        // Field names carry the table prefix, so only the part from the comma
                        // onward is compared against the schema.
                        if (itemAttributes2?["Value"] != null)
                        {
                            // A fieldname always contains the table name in the value, so we
                            // have to split off the table.
                            string fieldName = this.GetLogicalName(itemAttributes2["Value"].Value);

                            // Names starting with '#' refer to a macro format, which is analyzed
                            // as a separate file for the same table.
                            if (fieldName.StartsWith("#"))
                            {
                                // Context makro. Check for PBD fields there. Most probably false, but who knows.
                                pbdFound = this.HasMacroPbdField(fieldName, searchTableName);
                            }
                            else
                            {
                                // Check if the field is a pbd field.
                                pbdFound = this.CheckIfPbdField(searchTableName, fieldName);
                            }
                        }
                    }
                }
                else
                {
                    // All other types might have child elements (containers, paragra)
                    iterateChildNodes = true;
                }
            }

            if (iterateChildNodes)
            {
                // Iterate child nodes if no record description was found.
                XmlNodeList children = itemsNode.ChildNodes;
                for (int i = 0; i < children.Count; i++)
                {
                    // Stops at the first hit, so the result is true as soon as any descendant
                    // holds a PBD field.
                    pbdFound = this.SearchItemsForPbdField(children[i], searchTableName, currentTableName);
                    if (pbdFound)
                    {
                        break;
                    }
                }
            }

            return pbdFound;
        }

        private bool HasMacroPbdField(string makroName, string searchTableName)
        {
            makroName = makroName.TrimStart(new[] { '#' });
            bool pbdFound = false;
            string makroPath = this.GetMakroFormatFilename(makroName);

            if (!string.IsNullOrWhiteSpace(makroPath))
            {
                // The nested analyzer is built from the macro file path; a macro analyzer that
                // failed to load has no document and is treated as having no PBD field.
                EinzelbriefFormatAnalyzer makroAnalyzer = new EinzelbriefFormatAnalyzer(makroPath);
                if (makroAnalyzer.Error)
                {
                    return pbdFound;
                }

                // The search table name decides which public check runs on the macro, and it must
                // keep the leading comma form used by callers.
                if (searchTableName == ",ADDRESSES")
                {
                    pbdFound = makroAnalyzer.FormatHasPbdInAddresses();
                }
                else if (searchTableName == ",CONTACTS")
                {
                    pbdFound = makroAnalyzer.FormatHasPbdInContacts();
                }
                else
                {
                    pbdFound = makroAnalyzer.FormatHasPbdInAdditionals(searchTableName);
                }
            }

            return pbdFound;
        }

        private string GetMakroFormatFilename(string makroName)
        {
            // Checks for makros in the old format format.
            return GardatraMain.Container.ResolveType<IFormatManager>().GetFormatController(FormatManagerModes.NormalSourceAreas)
                .GetFormatFileName(FormatType.LetterMacro, "Makros", makroName);
        }

        /// <summary>
        /// Determines if the given table has at least one PBD field
        /// </summary>
        /// <param name="searchTableName">Name of the table.</param>
        /// <param name="currentTableName">The expected default table.</param>
        /// <returns>True if the table has any PBD field.</returns>
        private bool SearchPbdFieldForTable(string searchTableName, string currentTableName)
        {
            bool pbdContained = false;

            XmlNode itemsNode = this._xmlDoc.SelectSingleNode("package/TItems");
            if (itemsNode != null)
            {
                pbdContained = this.SearchItemsForPbdField(itemsNode, searchTableName, currentTableName);
            }

            return pbdContained;
        }

        private void SearchItemsForAdditionalTables(XmlNode itemsNode, string currentTableName, List<string> list)
        {
            bool iterateChildNodes = true;

            if (itemsNode.Name == "TType")
            {
                // We found a record.
                iterateChildNodes = false;
                XmlAttributeCollection attributes = itemsNode.Attributes;

                if (attributes?["Value"] != null && attributes["Value"].Value == "SubRec")
                {
                    // Sub Record
                    XmlAttributeCollection itemAttributes = itemsNode.SelectSingleNode("TDataSource")?.Attributes;
                    if (itemAttributes?["Value"] != null)
                    {
                        string subRecordTableName = itemAttributes["Value"].Value;

                        // Only data sources whose name starts with ",ADDITIONAL"
                        // (case-insensitive) are collected, each name once.
                        if (subRecordTableName.ToUpper().StartsWith(",ADDITIONAL"))
                        {
                            this.AddIfMissing(subRecordTableName, list);
                        }
                    }
                }
                else if (attributes?["Value"] != null && attributes["Value"].Value == "Field")
                {
                    // Check table the field comes from.
                    XmlAttributeCollection itemAttributes = itemsNode.SelectSingleNode("TTable")?.Attributes;
                    if (itemAttributes?["Value"] != null)
                    {
                        currentTableName = this.GetLogicalName(itemAttributes["Value"].Value);
                    }

                    // The inherited or explicit table name decides whether a plain field counts as
                    // an additional table use.
                    if (currentTableName.ToUpper().StartsWith(",ADDITIONAL"))
                    {
                        this.AddIfMissing(currentTableName, list);
                    }
                }
                else
                {
                    // All other types might have child elements (containers, paragra)
                    iterateChildNodes = true;
                }
            }

            if (iterateChildNodes)
            {
                // Iterate child nodes if no record description was found.
                XmlNodeList children = itemsNode.ChildNodes;
                for (int i = 0; i < children.Count; i++)
                {
                    // Unlike the PBD search, this walk never stops early because every additional
                    // table must be listed.
                    this.SearchItemsForAdditionalTables(children[i], currentTableName, list);
                }
            }
        }

        private void AddIfMissing(string tableName, List<string> list)
        {
            if (!list.Contains(tableName))
            {
                list.Add(tableName);
            }
        }

        private bool CheckIfPbdField(string tableName, string fieldName)
        {
            bool pbdField = false;

            TableInfo table = this._databaseSchema.GetTableByName(tableName);
            if (table != null)
            {
                FieldInfo field = this._databaseSchema.GetFieldByLogicalName(table, fieldName);

                pbdField = field != null && field.MembershipExt.HasFlag(FieldMemberShipExt.PersonalDataField);
            }

            return pbdField;
        }

        /// <summary>
        /// Returns the text from the first comma on, comma included, e.g. "X,ADDRESSES" gives
        /// ",ADDRESSES"; a name starting with a comma or without one is returned unchanged.
        /// </summary>
        private string GetLogicalName(string fullName)
        {
            string lagicalName = fullName;
            int position = fullName.IndexOf(',');
            if (position > 0)
            {
                lagicalName = fullName.Substring(position);
            }

            return lagicalName;
        }

        #endregion Format file analysis

        #region SQL BUILD

        private string BuildSql(int currentAdressId, string tableLogicalName, DataSourceOptions options)
        {
            string sqlCommand = string.Empty;

            TableInfo tableInfo = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByName(tableLogicalName);
            if (tableInfo != null)
            {
                IGridController gridController = GardatraMain.Container.ResolveType<IGridController>();

                DataSourceInfo dsInfo = gridController.GetDefaultDataSourceInfo(tableLogicalName);
                SortingInfo sortingInfo = gridController.GetCurrentSortInfo(dsInfo);
                bool addressRights = string.CompareOrdinal(tableLogicalName, "CONTACTS") == 0;
                IGroupFilterSettings groupFilterSettings = GardatraMain.Container.ResolveType<IGroupFilterSettings>();
                IPermissionController permissionController = GardatraMain.Container.ResolveType<IPermissionController>();

                // check permissions, build sql string
                bool hasRights = this.HasAdministrationRights();
                string sqlGroupFilter = groupFilterSettings.GetSqlGroupFilter();

                // Every query is limited to child records whose SUPERID is the given address.
                string baseFilter = $"SUPERID={currentAdressId.ToString()}";

                string restriction = string.Empty;
                string privateRestriction = string.Empty;
                string privateRestrictionConditionForGroupFilter = string.Empty;
                if (!hasRights)
                {
                    baseFilter = baseFilter.Replace(" And [ISFOREIGN] = 0", "");

                    if (groupFilterSettings.PrivateAddressesEnabled)
                    {
                        privateRestrictionConditionForGroupFilter = "(" + "PRIVATEFLAG=0 OR PRIVATEFLAG IS NULL OR OWNER='" + EscapeSqlLiteral(GardatraMain.GardatraStatusInfo.CurrentUserShortName) + "')";
                    }

                    // Groupfilter/PrivateAddresses
                    if (!string.IsNullOrEmpty(privateRestrictionConditionForGroupFilter) || !string.IsNullOrEmpty(sqlGroupFilter))
                    {
                        // The IN-list rewrite only applies when the filter contains " IN (...)";
                        // with the plain SUPERID filter built here nothing is replaced.
                        if (!gridController.SystemSettings.ForeignGroupAddressesReadOnly)
                        {
                            baseFilter = baseFilter.Replace("] In (", "] IN (");
                            int pos = baseFilter.IndexOf(" IN (", StringComparison.Ordinal);
                            int inSecondPos = -1;

                            if (pos > 0)
                            {
                                pos += 5;
                                inSecondPos = baseFilter.IndexOf(")", pos, StringComparison.Ordinal);
                            }

                            // Example: "ID IN (1,2)" becomes "ID IN (SELECT ID FROM ADDRESSES
                            // WHERE (group AND private) AND ID IN (1,2))".
                            if ((pos > 0) && (inSecondPos > 0))
                            {
                                string part1 = baseFilter.Substring(0, pos);
                                string part2 = baseFilter.Substring(pos, inSecondPos - pos);
                                string part3 = baseFilter.Substring(inSecondPos);
                                string fltMiddle = string.IsNullOrEmpty(sqlGroupFilter)
                                                       || string.IsNullOrEmpty(privateRestrictionConditionForGroupFilter)
                                                       ? string.Empty
                                                       : " AND ";

                                baseFilter = part1;

                                // andere Adressen:
                                baseFilter += $"SELECT ID FROM ADDRESSES WHERE ({sqlGroupFilter}{fltMiddle}{privateRestrictionConditionForGroupFilter}) AND ID IN ({part2})";
                                baseFilter += part3;
                            }
                        }
                    }

                    // User-group and private-mark restrictions are added only for the CONTACTS
                    // table.
                    if (addressRights)
                    {
                        // addresses filter UserGroup
                        if (!ReferenceEquals(dsInfo.ForeignGroupFilterCriteria, null))
                        {
                            string groups = "";
                            foreach (string item in permissionController.CurrentUserGroupNames)
                            {
                                groups = groups + "'" + EscapeSqlLiteral(item) + "'" + ",";
                            }

                            // An empty group list would yield "USERGROUP IN ()"; this relies on
                            // the user belonging to at least one group.
                            groups = groups.TrimEnd(',');

                            restriction = " AND (USERGROUP IS NULL OR USERGROUP='' OR USERGROUP IN (" + groups + "))";
                        }

                        if (groupFilterSettings.PrivateAddressesEnabled)
                        {
                            privateRestriction = " AND (PRIVATEMARK=0 OR PRIVATEMARK IS NULL OR CREATEDBY='" + EscapeSqlLiteral(GardatraMain.GardatraStatusInfo.CurrentUserShortName) + "')";
                        }
                    }
                }

                string dateFilter = this.BuildSingleLetterDateFilter(options);
                string countFilter = this.BuildSingleLetterCountFilter(options);

                // The TOP prefix goes before the ID column and the date/owner filter is appended
                // with its own leading AND.
                sqlCommand = $"SELECT {countFilter}ID FROM [{tableLogicalName}] WHERE {baseFilter}{restriction}{privateRestriction}{dateFilter}";

                List<GridColumnInfo> columns = sortingInfo?.SortColumns.ToList();
                if (columns?.Count > 0)
                {
                    string column = columns[0].ColumnName;
                    bool ascendingSort = columns[0].Ascending;

                    // Sort columns in braces are not plain columns; they are resolved through the
                    // data service, falling back to newest records first by DATECREATE.
                    if (column.StartsWith("{") &&
                        !this.GetSortInfoViaService(tableLogicalName, ref column, ref ascendingSort))
                    {
                        column = "DATECREATE";
                        ascendingSort = false;
                    }

                    sqlCommand += $" ORDER BY {column}{(ascendingSort ? " ASC" : " DESC")}";
                }
            }

            return sqlCommand;
        }

        /// <summary>
        /// Doubles single quotes so names can sit inside SQL string literals; null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Queries a install APService Package for special sorting information for smart-einzelbrief.
        /// </summary>
        /// <param name="tableLogicalName">Name of the table to be sorted.</param>
        /// <param name="sortColumn">[Out] sort column</param>
        /// <param name="ascendingSort">[Out] sort direction</param>
        /// <returns>Returns true, if the query provided valid sorting information.</returns>
        private bool GetSortInfoViaService(string tableLogicalName, ref string sortColumn, ref bool ascendingSort)
        {
            bool sortingInfoRetrieved = false;
            Gardatra.APServiceManager12.APServiceManager apsModule = null;

            try
            {
                apsModule =
                    APModules.GetModule(null, APModules.ModTYPE.APServices) as
                        Gardatra.APServiceManager12.APServiceManager;
                Gardatra.APServiceManager12.IAPService srv = apsModule?.FindService(Gardatra.APServiceManager12.APServiceCode.APDataService);
                Gardatra.APServiceManager12.IAPService datasrv = srv?.FindServiceName("DATASOURCESERVICE");
                Gardatra.APServiceManager12.IAPFunction datafunc = datasrv?.FindFunctionName("QUERYDATASOURCEINFO");

                if (datafunc != null)
                {
                    Gardatra.APServiceManager12.IAPParameters paraDatafunc = datafunc.GetInputParameters();
                    paraDatafunc.SetValue("FUNCTION", "GETSORTORDER");
                    // The service expects the table name with a leading comma and returns the sort
                    // field the same way, so it is trimmed off.
                    paraDatafunc.SetValue("TABLE", "," + tableLogicalName);
                    datafunc.ExecuteFunction();

                    Gardatra.APServiceManager12.IAPParameters paraDatafuncOut = datafunc.GetOutputParameters();
                    if (paraDatafuncOut.GetValue("RESULT").ToString() == "OK")
                    {
                        sortColumn = paraDatafuncOut.GetValue("SORTFIELD").ToString().TrimStart(',');
                        ascendingSort = Convert.ToBoolean(
                            paraDatafuncOut.GetValue("SORTDIRECTION").ToString() == "ASC");
                        sortingInfoRetrieved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Debug(ex);
            }
            finally
            {
                // Releases the module in every case, including when lookup or execution threw.
                APModules.SafeRelease(apsModule);
            }

            return sortingInfoRetrieved;
        }

        private string BuildSingleLetterCountFilter(DataSourceOptions options)
        {
            string countFilter = string.Empty;
            // A count of zero or less adds no TOP limit.
            if (!options.FromDate.HasValue && !options.ToDate.HasValue && options.RecordCount > 0)
            {
                countFilter = $"TOP({options.RecordCount}) ";
            }

            return countFilter;
        }

        private string BuildSingleLetterDateFilter(DataSourceOptions options)
        {
            string dateFilter = string.Empty;

            if (options.FromDate.HasValue || options.ToDate.HasValue)
            {
                if (options.FromDate.HasValue)
                {
                    dateFilter = $"DATECREATE >= '{this.DateToSqlString((DateTime)options.FromDate)}'";
                }

                if (options.ToDate.HasValue)
                {
                    if (!string.IsNullOrWhiteSpace(dateFilter))
                    {
                        dateFilter += " AND ";
                    }

                    dateFilter += $"DATECREATE <= '{this.DateToSqlString((DateTime)options.ToDate)}'";
                }
            }

            // The owner condition is appended even without dates, and the combined filter gets one
            // leading AND.
            if (options.OnlyMyRecords)
            {
                if (!string.IsNullOrWhiteSpace(dateFilter))
                {
                    dateFilter += " AND ";
                }

                dateFilter += $"CREATEDBY = '{EscapeSqlLiteral(GardatraMain.GardatraStatusInfo.CurrentUserShortName)}'";
            }

            if (!string.IsNullOrWhiteSpace(dateFilter))
            {
                dateFilter = " AND " + dateFilter;
            }

            return dateFilter;
        }

        /// <summary>
        /// Formats as yyyy-MM-dd, e.g. 2 March 2021 gives "2021-03-02", independent of the current
        /// culture; the time of day is dropped.
        /// </summary>
        private string DateToSqlString(DateTime dateValue)
        {
            return $"{dateValue.Year:D4}-{dateValue.Month:D2}-{dateValue.Day:D2}";
        }

        private bool HasAdministrationRights()
        {
            bool hasRights = false;

            IPermissionController permissionController = GardatraMain.Container.ResolveType<IPermissionController>();

            IDatabasePermissionController dbContr = permissionController.GetPrimaryDatabasePermissionController();
            if (dbContr != null)
            {
                // The second argument is passed as given; its meaning is decided by the permission
                // controller.
                hasRights = dbContr.HasPermission(
                    DBPermission.TableConfiguration,
                    1);

                if (!hasRights)
                {
                    hasRights = permissionController.HasPermission(
                        SysPermission.DataSecurityManager,
                        4);
                }
            }

            // Without a primary database permission controller the user is treated as having no
            // rights.
            return hasRights;
        }

        #endregion SQL BUILD
    }

    #region Data source options

    /// <summary>
    /// Filters from the format file: record count is used only when neither date is set.
    /// </summary>
    internal class DataSourceOptions
    {
        #region Fields

        public bool OnlyMyRecords;
        public int RecordCount;
        public DateTime? FromDate;
        public DateTime? ToDate;

        #endregion Fields
    }

    #endregion Data source options
}
