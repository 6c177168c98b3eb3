/*
 * Manages input mask rules by table name. It lists, adds, removes and counts active rules and
 * finds the first rule that matches a record in query or add-new mode. CommitChanges is a separate
 * call after edits.
 */
using ValnoRo.Database.Interfaces;
using ValnoRo.TableTemplates.BusinessObjects;
using System.Collections.Generic;

namespace ValnoRo.TableTemplates.Interfaces
{
    public interface ITableTemplateRuleController
    {
        List<InputMaskRule> GetTemplates(string tableName);

        void CommitChanges();

        InputMaskRule AddNewRule(string tableName);

        void RemoveTemplate(InputMaskRule ruleToDelete);

        InputMaskRule GetFirstMatchingRule(ICurrentViewData currentRecord, bool queryMode, bool addNewRecord);

        /// <summary>
        /// Overload that also takes an explicit table name.
        /// </summary>
        InputMaskRule GetFirstMatchingRule(ICurrentViewData currentRecord, bool queryMode, bool addNewRecord, string tableName);

        List<ITableTemplateRuleProvider> GetTableTemplateRuleProviders();

        int ActiveRuleCount(string tableName);
    }
}
