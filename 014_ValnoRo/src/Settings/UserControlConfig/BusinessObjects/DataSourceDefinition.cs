/*
 * Describes a data source by id, caption, relation path, filter, field id and its foreign-key
 * creation definitions. Only DataSourceId can be changed after construction.
 */
using System;
using System.Collections.Generic;
using ValnoRo.GridControls.Classes;

namespace ValnoRo.Settings.UserControlConfig.BusinessObjects
{
    public class DataSourceDefinition
    {
        public DataSourceDefinition(Guid id, string caption, string relationPath, string filter, int fieldId, IEnumerable<ForeignKeyCreationDefinitionView> foreignKeyCreationDefinition)
        {
            Id = id;
            Caption = caption;
            RelationPath = relationPath;
            Filter = filter;
            FieldId = fieldId;
            // DataSourceId starts at -1 until a caller assigns it.
            DataSourceId = -1;
            // A null sequence becomes an empty list, so ForeignKeyCreationDefinitions is never
            // null and can be enumerated directly.
            ForeignKeyCreationDefinitions = foreignKeyCreationDefinition ?? new List<ForeignKeyCreationDefinitionView>();
        }

        public Guid Id { get; private set; }

        public string Caption { get; private set; }

        public string RelationPath { get; private set; }

        public string Filter { get; private set; }

        public int FieldId { get; private set; }

        public int DataSourceId { get; set; }

        public IEnumerable<ForeignKeyCreationDefinitionView> ForeignKeyCreationDefinitions { get; private set; }

        /// <summary>
        /// Returns Caption, which is null if the constructor received null.
        /// </summary>
        public override string ToString()
        {
            return Caption;
        }
    }
}
