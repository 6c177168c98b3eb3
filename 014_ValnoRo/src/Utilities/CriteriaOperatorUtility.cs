/*
 * Builds DevExpress filter criteria from several sources: stored filters from the filter manager,
 * filters on an outgoing mailing, group and private address rules, per-table role permissions,
 * inactive and blocking settings, a blacklist table read from the database, and e-mail validity
 * checks. The constructor resolves all collaborators from GardatraMain.Container once, so the
 * container must be set up before an instance is created. Each method returns a standalone
 * operator that callers combine. CriteriaOperator.And and Or skip null operands, so a null input
 * just drops out of the combination.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValnoRo.Database.BusinessObjects.Data;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Interfaces.Data;
using ValnoRo.Database.Schema;
using ValnoRo.Filters.Interfaces;
using ValnoRo.Mailer.Types;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.SerialMailer.BusinessObjects;
using ValnoRo.SerialMailer.Interfaces;
using ValnoRo.Types;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.UserManagement;
using ValnoRo.Utilities;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Microsoft.Practices.Unity;

namespace ValnoRo.Utilities
{
    public class CriteriaOperatorUtility
    {
        #region fields members / constructors

        /// <summary>
        /// Answers whether a scope is inactive for a table logical name, and supplies the inactive
        /// criteria for that scope.
        /// </summary>
        private readonly IBlockingInfo _blockingInfo;
        private readonly IDatabaseSchema _dbSchema;

        private readonly IDatabasePermissionController _databasePermissionController;
        private readonly IGroupFilterSettings _groupFilterSettings;
        private readonly IFilterManager _filterManager;

        /// <summary>
        /// Services are captured at construction, so a later re-registration in the container is
        /// not seen by an existing instance.
        /// </summary>
        public CriteriaOperatorUtility()
        {
            _blockingInfo = ValnoRo.GardatraMain.Container.ResolveType<IBlockingInfo>();
            _dbSchema = ValnoRo.GardatraMain.Container.ResolveType<IDatabaseSchema>();
            // The primary database's controller supplies the per-table where criteria used by
            // CreateRoleFilterCriteria and GetCriteriaOperatorForCurrentUser.
            _databasePermissionController = ValnoRo.GardatraMain.Container.ResolveType<IPermissionController>().GetPrimaryDatabasePermissionController();
            _groupFilterSettings = ValnoRo.GardatraMain.Container.ResolveType<IGroupFilterSettings>();
            _filterManager = ValnoRo.GardatraMain.Container.ResolveType<IFilterManager>();
        }
        #endregion

        /// <summary>
        /// Returns the criteria of a stored filter, or null when no filter is found or the lookup
        /// throws; exceptions are logged and swallowed.
        /// </summary>
        public CriteriaOperator CreateFilterCriteria(TableInfo table, int filterId)
        {
            IFilter filter = null;

            try
            {
                // A negative id is not looked up directly: with filterId -2 the result is the
                // first filter of this table whose ID is any negative number.
                if (filterId < 0)
                    filter = _filterManager.GetFilters(table.ID, null, true).ToList().Find(f => f.ID < 0);
                else
                    filter = _filterManager.GetFilter(filterId);
            }
            catch (Exception ex)
            {
                ValnoRo.GardatraMain.Logger.Error(@"CreateFilterCriteria", ex);
            }

            return filter == null ? null : filter.FilterCriteria;
        }

        /// <summary>
        /// Only Send mode with an Outgoing format can yield criteria; every other combination
        /// returns null.
        /// </summary>
        public CriteriaOperator CreateFilterCriteria(string tableId, ReceiverMode mode, IFormat format)
        {
            CriteriaOperator filterCriteria = null;

            if (mode == ReceiverMode.Send)
            {
                var outgoing = format as Outgoing;

                if (outgoing != null)
                {
                    // Table IDs are matched case-insensitively. Only the first matching filter's
                    // criteria text is used.
                    string where = outgoing.Filters.Where(l => string.Compare(l.HtmlTableID, tableId, StringComparison.OrdinalIgnoreCase) == 0).Select(l => l.Criteria).FirstOrDefault();
                    filterCriteria = string.IsNullOrEmpty(where) ? null : CriteriaOperator.Parse(where);
                }
            }

            return filterCriteria;
        }

        /// <summary>
        /// Adds visibility restrictions for users without administration rights; administrators get
        /// the criteria back unchanged. When both rules apply the result is And(private rule,
        /// And(foreign rule, criteria)), and a null input leaves just the restrictions.
        /// </summary>
        public CriteriaOperator CreateGroupAndPrivateFilterCriteria(CriteriaOperator criteria)
        {
            #region GroupAddresses

            // Foreign group addresses are hidden only when group addresses are on and foreign ones
            // are not shown read-only; in read-only mode they stay in the result.
            if (_groupFilterSettings.GroupAddressesEnabled && !_groupFilterSettings.ForeignGroupAddressesReadOnly && !GardatraHelper.HasAdministrationRights)
                criteria = CriteriaOperator.And(CriteriaOperator.Parse("ISFOREIGN=0"), criteria);

            #endregion

            #region PrivateAddresses

            // A record passes if ISPRIVATE is 1, or if its PRIVATEFLAG is false or null.
            if (_groupFilterSettings.PrivateAddressesEnabled && !GardatraHelper.HasAdministrationRights)
                criteria = CriteriaOperator.And(CriteriaOperator.Parse("ISPRIVATE=1 OR PRIVATEFLAG=False OR ISNULL(PRIVATEFLAG)"), criteria);

            #endregion

            return criteria;
        }

        /// <summary>
        /// Same combination as GetCriteriaOperatorForCurrentUser; only the operand order differs.
        /// </summary>
        public CriteriaOperator CreateRoleFilterCriteria(CriteriaOperator criteria, TableInfo tableInfo)
        {
            var filterCriteria = _databasePermissionController.GetTableFilterWhereCriteria(tableInfo.LogicalName);
            criteria = CriteriaOperator.And(criteria, filterCriteria);
            return criteria;
        }

        /// <summary>
        /// When the scope is not inactive for the table, "0=1" is returned, which matches no
        /// record. Otherwise the result is the negation of the blocking info's inactive criteria,
        /// or null if it supplies none.
        /// </summary>
        public CriteriaOperator GetCriteriaOperatorForInactiveRecords(TableInfo tableInfo, InactiveScope inactiveScope)
        {
            if (!_blockingInfo.IsInactive(inactiveScope, tableInfo.LogicalName))
                return CriteriaOperator.Parse("0=1");

            return _blockingInfo.GetInactiveFilterCriteria(inactiveScope, tableInfo.LogicalName)?.Not();
        }

        public CriteriaOperator GetCriteriaOperatorForBlockedMailRecords(TableInfo tableInfo)
        {
            // Looks up the table's field marked for mail blocking; a null result makes the helper
            // return a match-all criteria.
            FieldInfo blockingInfoEmail = _dbSchema.GetBlockingInfo(tableInfo, FieldMemberShipExt.BlockingMail);
            return CriteriaOperatorForBlockedRecords(blockingInfoEmail);
        }

        public CriteriaOperator GetCriteriaOperatorForBlockedLetterRecords(TableInfo tableInfo)
        {
            FieldInfo blockingInfoEmail = _dbSchema.GetBlockingInfo(tableInfo, FieldMemberShipExt.BlockingLetter);
            return CriteriaOperatorForBlockedRecords(blockingInfoEmail);
        }

        /// <summary>
        /// Returns criteria matching records where any listed e-mail field holds a blacklisted
        /// address. When PbdActive is off it returns "1=0", which matches nothing. The blacklist
        /// table is read in full on each call. With no usable field names the result is null.
        /// </summary>
        public CriteriaOperator GetCriteriaOperatorForBlacklistedEmails(List<string> emailFields, GardatraUnitOfWork unitOfWork = null)
        {
            if (!GardatraMain.GardatraStatusInfo.PbdActive)
                return CriteriaOperator.Parse("1=0");

            if (unitOfWork == null)
                unitOfWork = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;

            var emailList = new List<string>();

            // The ?. only covers a null query result; the first result set is indexed directly.
            // Each value is turned into a string for the IN list.
            SelectStatementResultRow[] emailRows = unitOfWork.ExecuteQuery("select E_MAIL from PERSONALDATA_BLACKLIST")?.ResultSet[0].Rows;
            if (emailRows != null)
                emailList.AddRange(emailRows.Select(row => row.Values[0].ToString()));

            CriteriaOperator criteria = null;

            // For fields ["EMAIL", "", "EMAIL2"] the empty name is skipped and the result is
            // (EMAIL IN list) OR (EMAIL2 IN list), because the initial null drops out of the first
            // Or.
            foreach (string emailField in emailFields)
                if (!string.IsNullOrEmpty(emailField))
                    criteria = CriteriaOperator.Or(criteria, new InOperator(emailField, emailList));

            return criteria;
        }

        /// <summary>
        /// ORs IsValidEmail over the fields and negates the result, so a record matches only when
        /// none of its listed fields holds a valid address; it returns null when no field name is
        /// usable. Field names are pasted into the criteria text, so they must be valid criteria
        /// syntax.
        /// </summary>
        public CriteriaOperator GetCriteriaOperatorForInvalidEmailRecords(List<string> emailFields)
        {
            CriteriaOperator criteria = null;

            foreach (string emailField in emailFields)
                if (!string.IsNullOrEmpty(emailField))
                    criteria = CriteriaOperator.Or(criteria, CriteriaOperator.Parse("IsValidEmail(" + emailField + ")"));

            return criteria?.Not();
        }

        public CriteriaOperator GetCriteriaOperatorForRecordById(object id)
        {
            // The id is passed as a parameter value, not formatted into the text.
            return CriteriaOperator.Parse("ID = ?", id);
        }

        public CriteriaOperator GetCriteriaOperatorForQuery()
        {
            // Free join: matches records for which AddressView has a row whose QUERIED_ID equals
            // the outer record's ID (^ refers to the outer record).
            return CriteriaOperator.Parse("[<AddressView>][^.ID = QUERIED_ID]");
        }

        public CriteriaOperator GetCriteriaOperatorForDefinedFilter(TableInfo tableInfo, int filterId)
        {
            // When no filter has that ID, the ?. hands null to Parse.
            return CriteriaOperator.Parse(tableInfo.Filters.FirstOrDefault(f => f.ID == filterId)?.FilterCriteria);
        }

        public CriteriaOperator GetCriteriaOperatorForCurrentUser(TableInfo tableInfo, CriteriaOperator criteriaOperator)
        {
            return CriteriaOperator.And(criteriaOperator, _databasePermissionController.GetTableFilterWhereCriteria(tableInfo.LogicalName));
        }

        /// <summary>
        /// A table with no blocking field gets "1=1", which matches every record. Otherwise the
        /// result matches records whose blocking field is null or false.
        /// </summary>
        private static CriteriaOperator CriteriaOperatorForBlockedRecords(FieldInfo blockingInfoEmail)
        {
            if (blockingInfoEmail == null)
                return CriteriaOperator.Parse("1=1");

            var blockingGroup = new GroupOperator(GroupOperatorType.Or);
            {
                blockingGroup.Operands.Add(new NullOperator(blockingInfoEmail.LogicalName));
                blockingGroup.Operands.Add(new BinaryOperator(blockingInfoEmail.LogicalName, false));
            }
            return blockingGroup;
        }
    }
}
