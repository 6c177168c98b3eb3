using System.Collections.Generic;
using System.Linq;
using ValnoRo.Database.Schema;

namespace ValnoRo.Database.BusinessObjects.Schema
{
    /// <summary>
    /// Wraps one table as a node for a route search between tables, holding the fields that lead
    /// out of it (parents) and into it (children).
    /// </summary>
    public class RelationRouteSearchItem
    {
        #region Constructor

        public RelationRouteSearchItem(TableInfo tableInfo, bool takeGfkFieldsToo,
                                       List<FieldInfo> cachedRelationFieldInfos)
        {
            TableInfo = tableInfo;
            ParentFieldInfos = GetParentFields(tableInfo, takeGfkFieldsToo);

            // Children are taken from the shared list of relation fields, keeping those whose
            // parent field lives in this table; fields with no parent field are skipped.
            ChildFieldInfos = cachedRelationFieldInfos.Where(field =>
            {
                return field.ParentField is { } && field.ParentField.Table.ID == tableInfo.ID;
            }).ToList();


            // Null when the table has no field of type Id.
            IdFieldInfo = tableInfo.FieldCollection.FirstOrDefault(fieldInfo => fieldInfo.Type == FieldType.Id);
        }

        #endregion

        /// <summary>
        /// GFK fields are added only when asked for; FK and ParentId fields are always taken.
        /// </summary>
        private List<FieldInfo> GetParentFields(TableInfo table, bool takeGfkFieldsToo)
        {
            List<FieldInfo> fieldsFromTable;
            if (takeGfkFieldsToo)
            {
                fieldsFromTable = table.FieldCollection.Where(f =>
                                                                  f.Type == FieldType.ParentId || f.Type == FieldType.FK ||
                                                                  f.Type == FieldType.GFK).ToList();
            }
            else
            {
                fieldsFromTable =
                    table.FieldCollection.Where(f => f.Type == FieldType.ParentId || f.Type == FieldType.FK).ToList();
            }

            return fieldsFromTable;
        }

        #region Properties

        /// <summary>
        /// Beim Auswerten werden Elemente als abgearbeitet markiert
        /// </summary>
        public bool Visited { get; set; }

        /// <summary>
        /// Liste mit den Feldern die auf den TableInfo zeigen
        /// </summary>
        public List<FieldInfo> ChildFieldInfos { get; set; }

        /// <summary>
        /// Das FAK dieser Tabelle 
        /// </summary>
        public FieldInfo IdFieldInfo { get; set; }

        /// <summary>
        /// Liste mit den Feldern welche von der TableInfo auf andere Felder zeigen (FK, ParentId, Gfk)
        /// </summary>
        public List<FieldInfo> ParentFieldInfos { get; set; }

        /// <summary>
        /// Die Tabelle welche von dieser Instanz umschlossen wird
        /// </summary>
        public TableInfo TableInfo { get; set; }

        #endregion

        #region ToString

        public override string ToString()
        {
            // Throws if TableInfo has been set to null.
            return TableInfo.FullName;
        }

        #endregion
    }
}
