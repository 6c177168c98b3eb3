using System.Collections.Generic;

namespace ValnoRo.DatabaseReorganization.BusinessObjects
{
    /// <summary>
    /// Describes the schema check results.
    /// </summary>
    public class SchemaResult
    {
        #region Properties

        /// <summary>
        /// Informs the code that a table already exists.
        /// </summary>
        public bool TableExists { get; set; }

        /// <summary>
        /// Name of the table.
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// A collection of missing columns.
        /// </summary>
        public List<string> ColumnsDoNotExist { get; set; }


        /// <summary>
        /// A collecion of columns with incorrect data types.
        /// </summary>
        public List<string> ColumnsWithIncorrectDataType { get; set; }

        /// <summary>
        /// A collecion of columns with an incorrect data type length.
        /// </summary>
        public List<string> ColumnsWithIncorrectDataTypeLenght { get; set; }
      
        #endregion

        #region Constructors

        /// <summary>
        /// Defaults to a missing table with empty column lists, so callers can add entries without
        /// checking for null.
        /// </summary>
        public SchemaResult()
        {
            TableExists = false;
            TableName = "";
            ColumnsDoNotExist = new List<string>();
            ColumnsWithIncorrectDataType = new List<string>();
            ColumnsWithIncorrectDataTypeLenght = new List<string>();
        }

        #endregion        
    }
}
