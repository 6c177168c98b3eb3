/*
 * Turns filter-editor nodes into criteria with two additions. Like/NotLike on listed properties
 * compare the property's ToStr result. Clause types not defined in ClauseType, which are the
 * custom keyword operations, become either a keyword function call on the table's key field and
 * keyword id or a plain In test on that id. The database schema is resolved from the container on
 * first need and reused afterwards.
 */
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gardatra.CommonUI.CustomFilterEditorControl
{
    public class CustomNodeToCriteriaProcessor : NodeToCriteriaProcessor
    {
        /// <summary>
        /// Property names given to the constructor; matched exactly against the operand's
        /// PropertyName.
        /// </summary>
        private readonly IEnumerable<string> _stringProperties;

        private ValnoRo.Database.Interfaces.IDatabaseSchema _databaseSchema;

        public CustomNodeToCriteriaProcessor(params string[] stringProperties)
        {
            _stringProperties = stringProperties;
        }

        /// <summary>
        /// When unset, custom keyword clauses always produce the In form.
        /// </summary>
        public CustomFilterEditorControl ParentFilterEditorControl { get; set; }

        public override object Visit(IClauseNode icn)
        {
            if (icn.Operation == ClauseType.Like || icn.Operation == ClauseType.NotLike)
            {
                var operand = icn.FirstOperand as OperandProperty;
                // Like/NotLike on a listed string property compare a ToStr call on the operand
                // against the clause's value operands.
                if (operand != null && _stringProperties.Contains(operand.PropertyName))
                {
                    return base.Visit(icn.Operation, new FunctionOperator(FunctionOperatorType.ToStr, icn.FirstOperand), icn.AdditionalOperands);
                }
            }
            return base.Visit(icn);
        }

        public override object Visit(ClauseType clauseType, CriteriaOperator firstOperand, IList<CriteriaOperator> additionalOperands)
        {
            // Only the numeric custom operations stored by CustomClauseNode reach this branch.
            if (!Enum.IsDefined(typeof(ClauseType), clauseType))
            {
                // The first value operand may carry the keyword selection. Without one, the
                // keyword id stays 0 and the table defaults to addresses.
                var keywordssHelper = (additionalOperands[0] as OperandValue)?.Value as Keywords.KeywordsSelectionHelper;
                int keywordId = 0;
                int tableId = ValnoRo.Database.Schema.TableInfo.Addresses.ID;

                if (keywordssHelper != null)
                {
                    keywordId = keywordssHelper.Keyword.ID;
                    tableId = keywordssHelper.Keyword.TableId;
                }

                // Function calls are produced only when the parent asks for the parsed keyword
                // part or shows the visual view.
                if (ParentFilterEditorControl != null && (ParentFilterEditorControl.GetFilterCriteriaWithParsedKeywordsPart || ParentFilterEditorControl.ActiveView == DevExpress.XtraFilterEditor.FilterEditorActiveView.VisualFilter))
                {
                    if (_databaseSchema == null)
                    {
                        //Da diese Klasse vereinfacht wird um die Kriterien zu verarbeiten
                        //wird der DB-Schema per Container geladen.
                        _databaseSchema = ValnoRo.GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IDatabaseSchema>();
                    }

                    var table = _databaseSchema.GetTableById(tableId);
                    // PK stays empty when no table matches the id.
                    string PK = string.Empty;
                    if (table != null)
                    {
                        PK = table.GetKeyFieldname();
                    }

                    if (!ParentFilterEditorControl.UseForTableFilterCreation)
                    {
                        //Die Aktionen können nur bei einer gefilterten Liste am Hauptfenster oder Dialogen verwendet werden,
                        //nicht aber bei der Tabellenfilterung
                        ParentFilterEditorControl?.SetVisualPageEnabled(false);
                    }
                    switch ((Classes.CustomClauseType)clauseType)
                    {
                        case Classes.CustomClauseType.KeywordIsDirect:
                            // With key field K and keyword 42, the parsed text is
                            // "KeywordAssignedDirectly(K, 42)"; the two cases below differ only in
                            // the function name.
                            return CriteriaOperator.Parse($"KeywordAssignedDirectly({PK}, {keywordId})");

                        case Classes.CustomClauseType.KeywordIsNotDirect:
                            return CriteriaOperator.Parse($"KeywordAssignedIndirectly({PK}, {keywordId})");

                        case Classes.CustomClauseType.KeywordIsDirectOrNotDirect:
                            return CriteriaOperator.Parse($"KeywordAssignedDirectlyAndIndirectly({PK}, {keywordId})");

                        // Custom values with no keyword mapping fall back to the base handling.
                        default:
                            return base.Visit(clauseType, firstOperand, additionalOperands);
                    }

                }
                // Otherwise the first operand is tested for membership in a one-item list holding
                // the keyword id.
                return new InOperator(firstOperand, keywordId);
            }
            // Built-in clause types get the standard conversion.
            return base.Visit(clauseType, firstOperand, additionalOperands);
        }
    }
}
