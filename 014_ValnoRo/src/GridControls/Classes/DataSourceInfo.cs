/*
 * Describes one grid data source: which table it reads, how it is filtered and sorted, and where
 * it sits in a parent/child tree of data sources. The constructors pick a filter template and
 * collection type from the table name, and GetFilter later fills a '?' in the template with the
 * current parent record's ID. GetFilter merges that template with the last query criteria and with
 * GetFixedFilterCriteria, which ANDs the separately settable criteria properties and ORs in
 * NewRecordFilter. The sorting helpers match grid columns to SortingInfos by their first sort
 * column, and GetSortingInfoForColumn also overwrites sort directions on the match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValnoRo.Database.Interfaces;
using DevExpress.Data.Filtering;

namespace ValnoRo.GridControls.Classes
{
    public class DataSourceInfo
    {
        private GridOption _GridOptions;
        private string _TableLogicalName;
        private DataSourceInfo _ParentDataSource;
        /// <summary>
        /// Sentinel passed as filterCriteriaTemplate to ask for the table's default template; the
        /// string-template constructor compares it by value and replaces it rather than storing it.
        /// </summary>
        public static string DefaultFilterTemplate = "$$DEFAULT$$";
        private object _parentID;
        private  string _FilterCriteriaTemplate = "";
        private string _MasterControlName = "";
        private IEnumerable<SortingInfo> _SortingInfos = new List<SortingInfo>();

        private IEnumerable<ForeignKeyCreationDefinition> _foreignKeyCreationDefinitions =
            new List<ForeignKeyCreationDefinition>();

        private DataSourceCollectionType _CollectionType = DataSourceCollectionType.ServerCollection;
        private IList<DataSourceInfo> _ChildDataSources = new List<DataSourceInfo>();

        public DataSourceInfo(string tableLogicalName)
        {
            TopReturnedObjects = 0;

            TableLogicalName = tableLogicalName;
            // The name is compared after the TableLogicalName setter has upper-cased it, so
            // "contacts2" matches CONTACTS. Matching tables get SUPERID=?, so their rows are later
            // filtered by the parent record's ID. Every table built by this constructor ends up
            // with the server collection type.
            if (TableLogicalName.StartsWith("ADDITIONAL")
                  || TableLogicalName.StartsWith("SUBTABLE")
                  || TableLogicalName.StartsWith("CONTACTS"))
            {
                FilterCriteriaTemplate = "SUPERID=?";
            }
            else
            {
                CollectionType = DataSourceCollectionType.ServerCollection;
            }
        }

        public DataSourceInfo(string tableLogicalName, object recordId)
        {
            TopReturnedObjects = 0;

            TableLogicalName = tableLogicalName;
            // The default collection type is used here, while the other two constructors that take
            // a table name end with the server collection type.
            CollectionType = DataSourceCollectionType.DefaultCollection;
            try
            {
                // The table's key field name from the schema is joined with "=?" and parsed with
                // recordId as the parameter, so the stored template holds the record value itself
                // rather than a placeholder. Any failure, such as an unknown table, leaves the
                // template null.
                FilterCriteriaTemplate =
                    CriteriaOperator.Parse(GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByLogicalName(tableLogicalName).GetKeyFieldname() + "=?",
                                           recordId).LegacyToString();
            }
            catch (Exception)
            {
                FilterCriteriaTemplate = null;
            }
        }

        public DataSourceInfo(string tableLogicalName, string filterCriteriaTemplate)
        {
            TopReturnedObjects = 0;

            TableLogicalName = tableLogicalName;
            // Resolves the DefaultFilterTemplate sentinel: ADDRESSES gets an empty template and
            // every other table gets SUPERID=?, while any other value is stored as given. Example:
            // ("free_x", DefaultFilterTemplate) first gets SUPERID=?, and the FREE check below
            // then clears it to empty.
            if (filterCriteriaTemplate == DataSourceInfo.DefaultFilterTemplate &&
                TableLogicalName != "ADDRESSES")
            {
                FilterCriteriaTemplate = "SUPERID=?";
            }
            else if (filterCriteriaTemplate == DataSourceInfo.DefaultFilterTemplate &&
                TableLogicalName == "ADDRESSES")

            {
                FilterCriteriaTemplate = "";
            }
            else
            {
                _FilterCriteriaTemplate = filterCriteriaTemplate;
            }
            if (TableLogicalName.StartsWith("FREE") &&
                filterCriteriaTemplate == DataSourceInfo.DefaultFilterTemplate)
            {
                FilterCriteriaTemplate = "";
            }
            // An ADDRESSES source whose template has no '?' takes no parent ID, so it gets the
            // server collection type. Example: ("addresses", DefaultFilterTemplate) ends with an
            // empty template and ServerCollection.
            if (TableLogicalName == "ADDRESSES" &&
                 FilterCriteriaTemplate.IndexOf("?")==-1)
            {
                CollectionType = DataSourceCollectionType.ServerCollection;
            }
        }

        /// <summary>
        /// Sets only the ID. TableLogicalName stays null and the template stays empty, which
        /// matters when DataSourceInfoEqualityComparer compares by name and filter.
        /// </summary>
        public DataSourceInfo(int dataSourceID)
        {
            TopReturnedObjects = 0;

            ID = dataSourceID;
        }

        /// <summary>
        /// kann benutzt werden um die Anzahl der rückgabewerten zu begrenzen.
        /// </summary>
        public int TopReturnedObjects { get; set; }

        /// <summary>
        /// which filter criteria will be applied in this DataSource
        /// </summary>
        public CriteriaOperator CurrentFilterCriteria { get; set; }


        public string FilterCriteriaTemplate
        {
            get { return _FilterCriteriaTemplate; }
            set { _FilterCriteriaTemplate = value; }
        }

        /// <summary>
        /// Criteria text that GetFilter uses instead of the parameterized template when an address
        /// hierarchy filter is set, or when the template has no '?'.
        /// </summary>
        public string FilterCriteriaTemplateFixedPart { get; set; }

        public CriteriaOperator LastQueryCriteria { get; set; }

        public CriteriaOperator RuntimeFilterCriteria { get; set; }

        public CriteriaOperator ForeignGroupFilterCriteria { get; set; }

        public CriteriaOperator PrivateFilterCriteria { get; set; }

        public CriteriaOperator AddressTypeFilterCriteria { get; set; }

        public CriteriaOperator QueryFilterCriteria { get; set; }

        public CriteriaOperator AddressHierarchyFilterCriteria { get; set; }

        /// <summary>
        /// Gets or sets the filter value for a specific record
        /// </summary>
        public CriteriaOperator RecordFilter { get; set; }

        public CriteriaOperator NewRecordFilter { get; set; }

        // Summary:
        //     The ID of the DataSource
        public int ID { get; set; }

        public string MasterControlName
        {
            get { return _MasterControlName; }
            set { _MasterControlName = value; }
        }

        public GridOption GridOptions
        {
            get { return _GridOptions; }
            set { _GridOptions = value; }
        }

        public IEnumerable<SortingInfo> SortingInfos
        {
            get { return _SortingInfos; }
            set { _SortingInfos = value; }
        }

        public IEnumerable<ForeignKeyCreationDefinition> ForeignKeyCreationDefinitions
        {
            get { return _foreignKeyCreationDefinitions; }
            set { _foreignKeyCreationDefinitions = value; }
        }

        // Summary:
        //     Gets or sets a value indicating the field name of the data model that this
        //     DataSource will relate to
        public string RelationFieldName { get; set; }

        /// <summary>
        /// Der Anzeigename dieser Datenliste im Klartext
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the friendly name of this DataSource
        /// </summary>
        public string Name { get; set; }

        public int TableID { get;set; }

        public string TableLogicalName
        {
            get { return _TableLogicalName; }
            // Strips leading commas and upper-cases the name, so ",additional" is stored as
            // "ADDITIONAL". The value must not be null, because TrimStart is called on it.
            set { _TableLogicalName = value.TrimStart(',').ToUpper(); }
        }

        public DataSourceCollectionType CollectionType
        {
            get { return _CollectionType; }
            set { _CollectionType = value; }
        }

        public object ParentID
        {
            get { return _parentID; }
            // Changing the parent clears NewRecordFilter, so a new-record filter set for the
            // previous parent is not carried into GetFixedFilterCriteria.
            set
            {
                _parentID = value;
                NewRecordFilter = null;
            }
        }

        public GridRecordInfo CurrentParentRecord { get; set; }

        /// <summary>
        /// The child list is created with the object and has no setter, so callers add to and
        /// remove from this same list.
        /// </summary>
        public IList<DataSourceInfo> ChildDataSources
        {
            get { return _ChildDataSources; }
        }

        public DataSourceInfo ParentDataSource
        {
            get { return _ParentDataSource; }
            set { _ParentDataSource = value; }
        }

        /// <summary>
        /// Builds the effective filter in three stages: a parent-and-query part when
        /// LastQueryCriteria is set, a template-only part otherwise, and finally the criteria from
        /// GetFixedFilterCriteria. When AddressHierarchyFilterCriteria is set, it takes the place
        /// of the parameterized template.
        /// </summary>
        public CriteriaOperator GetFilter()
        {
            CriteriaOperator fixedFilterCriteria = GetFixedFilterCriteria();

            CriteriaOperator filter = null;
            // With a last query, the query is ANDed with a parent filter if the template has a
            // placeholder, or with the fixed part if it has none. The query is used alone if there
            // is no template.
            if (!Equals(LastQueryCriteria, null))
            {
                if (!String.IsNullOrEmpty(FilterCriteriaTemplate))
                {
                    if (FilterCriteriaTemplate.IndexOf("?") != -1)
                    {
                        CriteriaOperator parentFilter = null;
                        if (!Equals(AddressHierarchyFilterCriteria, null))
                        {
                            if (string.IsNullOrEmpty(FilterCriteriaTemplateFixedPart))
                            {
                                parentFilter = AddressHierarchyFilterCriteria;
                            }
                            else
                            {
                                parentFilter = CriteriaOperator.And(AddressHierarchyFilterCriteria, CriteriaOperator.Parse(FilterCriteriaTemplateFixedPart));
                            }
                        }
                        else
                        {
                            if (CurrentParentRecord != null)
                            {
                                // Example: template SUPERID=? with parent record ID 42 yields
                                // [SUPERID] = 42. Without a current parent record, the parent
                                // filter stays null when it is ANDed with the last query.
                                parentFilter = CriteriaOperator.Parse(FilterCriteriaTemplate, CurrentParentRecord.ID);
                            }
                        }

                        filter = CriteriaOperator.And(parentFilter, LastQueryCriteria);
                    }
                    else
                    {
                        filter = CriteriaOperator.And(CriteriaOperator.Parse(FilterCriteriaTemplateFixedPart),
                                                      LastQueryCriteria);
                    }
                }
                else
                {
                    filter = LastQueryCriteria;
                }
            }

            // Reached when there was no last query, so the template alone decides. With a parent
            // record, the same choice between hierarchy filter and template is made as above;
            // without one, the template is parsed with no parameter value.
            if (Equals(filter, null) && !String.IsNullOrEmpty(FilterCriteriaTemplate))
            {
                if (CurrentParentRecord != null)
                {
                    if (!Equals(AddressHierarchyFilterCriteria, null))
                    {
                        if (string.IsNullOrEmpty(FilterCriteriaTemplateFixedPart))
                        {
                            filter = AddressHierarchyFilterCriteria;
                        }
                        else
                        {
                            filter = CriteriaOperator.And(AddressHierarchyFilterCriteria,
                                                          CriteriaOperator.Parse(FilterCriteriaTemplateFixedPart));
                        }
                    }
                    else
                    {
                        filter = CriteriaOperator.Parse(FilterCriteriaTemplate, CurrentParentRecord.ID);
                    }
                }
                else
                {
                    filter = CriteriaOperator.Parse(FilterCriteriaTemplate);
                }
            }
            // The fixed criteria are applied whenever they are present. "1=1" gives the
            // combination a left operand that is always true when nothing else produced a filter.
            if (!Equals(fixedFilterCriteria, null))
            {
                if (Equals(filter, null))
                {
                    filter = CriteriaOperator.Parse("1=1");
                }
                // If the fixed criteria object is NewRecordFilter itself, it is ORed, so its rows
                // are shown in addition to the filtered rows. Any other fixed criteria narrow the
                // result with AND.
                if (!ReferenceEquals(fixedFilterCriteria, NewRecordFilter))
                {
                    return CriteriaOperator.And(filter, fixedFilterCriteria);
                }
                return CriteriaOperator.Or(filter, fixedFilterCriteria);
            }

            return filter;
        }

        /// <summary>
        /// ANDs whichever of the query, foreign group, private, runtime, address type and record
        /// criteria are set, in that order, and then ORs NewRecordFilter over the whole result.
        /// Example: with Q, R and N set as query, record and new-record filters, the result is (Q
        /// AND R) OR N; with none set, it is null.
        /// </summary>
        public CriteriaOperator GetFixedFilterCriteria()
        {
            CriteriaOperator filter = null;

            if (!Equals(QueryFilterCriteria, null))
            {
                filter = CriteriaOperator.And(filter, QueryFilterCriteria);
            }

            if (!Equals(ForeignGroupFilterCriteria, null))
            {
                filter = CriteriaOperator.And(filter, ForeignGroupFilterCriteria);
            }

            if (!Equals(PrivateFilterCriteria, null))
            {
                filter = CriteriaOperator.And(filter, PrivateFilterCriteria);
            }

            if (!Equals(RuntimeFilterCriteria, null))
            {
                filter = CriteriaOperator.And(filter, RuntimeFilterCriteria);
            }

            if (!Equals(AddressTypeFilterCriteria, null))
            {
                filter = CriteriaOperator.And(filter, AddressTypeFilterCriteria);
            }

            if (!Equals(RecordFilter, null))
            {
                filter = CriteriaOperator.And(filter, RecordFilter);
            }

            if (!Equals(NewRecordFilter, null))
            {
                filter = CriteriaOperator.Or(filter, NewRecordFilter);
            }

            return filter;
        }

        public override string ToString()
        {
            // Joins the table name and filter template with no separator, for example
            // "CONTACTSSUPERID=?".
            return (_TableLogicalName + _FilterCriteriaTemplate);
        }

        public Boolean IsGardatraSortingColumn(GridColumnInfo columnInfo)
        {
            Boolean result = false;

            if (SortingInfos != null && SortingInfos.Count() > 0)
            {
                foreach (SortingInfo sortingInfo in SortingInfos)
                {
                    // Only the first sort column of each SortingInfo is compared,
                    // case-sensitively. A null or empty SortingInfos gives false.
                    if (sortingInfo.SortColumns.Count()>0 && String.Compare(sortingInfo.SortColumns.ElementAt(0).ColumnName, columnInfo.ColumnName) == 0)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        public SortingInfo GetSortingInfoForColumn(GridColumnInfo columnInfo)
        {

            if (SortingInfos != null && SortingInfos.Count() > 0)
            {
                // SingleOrDefault throws if more than one SortingInfo starts with this column, and
                // yields null if none does.
                var sortingInfo =  SortingInfos.Cast<SortingInfo>().Where(S => S.SortColumns.Count() > 0 && String.Compare(S.SortColumns.ElementAt(0).ColumnName,columnInfo.ColumnName)==0).SingleOrDefault();
                if (sortingInfo!=null)
                {
                    foreach (var sortColumn in sortingInfo.SortColumns)
                    {
                        // The matched SortingInfo is changed in place: each column takes the grid
                        // column's direction except MAINID and MAINSUBMARK, which keep theirs.
                        // Because the same objects stay in SortingInfos, the change persists for
                        // later calls.
                        if (!(sortColumn.ColumnName == "MAINID" || sortColumn.ColumnName == "MAINSUBMARK"))
                            sortColumn.Ascending = columnInfo.Ascending;
                    }
                }
                
                return sortingInfo;
            }

            return null;
        }

        /// <summary>
        /// Builds a new SortingInfo from the keys of definition, in the dictionary's enumeration
        /// order. Each key is looked up in the schema table for TableID to get its display name,
        /// and every column is set to nextSortIsAscending.
        /// </summary>
        public SortingInfo GetSortingInfoForColumnExt(GridColumnInfo sortColumn,Dictionary<String,bool>  definition, bool nextSortIsAscending)
        {
            var columns = new List<GridColumnInfo>();
            var dbschema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            var tabledef = dbschema.GetTableById(TableID);
            foreach (var field in definition)
            {
                var fieldDef = dbschema.GetFieldByLogicalName(tabledef, field.Key);
                var column = new GridColumnInfo(this, field.Key, fieldDef.DisplayName) { Ascending = nextSortIsAscending };
                columns.Add(column);
            }
            return new SortingInfo(this, columns);
        }
    }
}
