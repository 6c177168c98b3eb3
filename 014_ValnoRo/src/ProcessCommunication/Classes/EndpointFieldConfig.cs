/*
 * Configures one field for an endpoint by its field name, table name and caption, plus a flag for
 * field metadata.
 */
namespace ValnoRo.ProcessCommunication.Classes
{
	public class EndpointFieldConfig
	{
		#region Properties

		public string Caption { get; set; }

		public string FieldName { get; set; }
		
		public string TableName { get; set; }

		public bool IncludeFieldMetaData { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// IncludeFieldMetaData is not set here, so it starts as false.
		/// </summary>
		public EndpointFieldConfig(string fieldName, string tableName, string caption)
		{
			FieldName = fieldName;
			Caption = caption;
            TableName = tableName;
		}
		#endregion
	}
}
