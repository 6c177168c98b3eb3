/*
 * Exposes a WCF service contract whose four operations take the same arguments as the members of
 * XPO's IDataStore: reading the auto-create option, running modification statements, running
 * select statements and updating the schema. The request types are abstract or hold criteria
 * trees, so each operation lists the concrete types the data contract serializer must accept in
 * its messages.
 */
namespace ValnoRo.ProcessCommunication.Service {
	using System.ServiceModel;
	using DevExpress.Xpo.DB;

	using DevExpress.Xpo;
	using ValnoRo.ProcessCommunication;
	using ValnoRo.RuntimeFilter;

	[ServiceContract]
	public interface IDataBaseStoreService {
		/// <summary>
		/// This is a method rather than a property because OperationContract can only mark methods.
		/// </summary>
		[OperationContract]
		DevExpress.Xpo.DB.AutoCreateOption GetAutoCreateOption();
		/// <summary>
		/// ModificationStatement is the declared array element, so the insert, delete and update
		/// subclasses must be listed. So must every criteria operator type their conditions may
		/// hold. A statement carrying an unlisted type fails to serialize, so a new operator type
		/// used in a condition has to be added here.
		/// </summary>
		[ServiceKnownType(typeof(InsertStatement))]
		[ServiceKnownType(typeof(DeleteStatement))]
		[ServiceKnownType(typeof(UpdateStatement))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.ContainsOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.BetweenOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.BinaryOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.UnaryOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.InOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.GroupOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.OperandValue))]
		[ServiceKnownType(typeof(ParameterValue))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.OperandProperty))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.AggregateOperand))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.FunctionOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.NotOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.NullOperator))]
		[ServiceKnownType(typeof(QueryOperand))]
		[ServiceKnownType(typeof(QuerySubQueryContainer))]
		[OperationContract]
		ModificationResult ModifyData(params ModificationStatement[] dmlStatements);
		/// <summary>
		/// This is the same criteria operator list as ModifyData without the statement subclasses,
		/// because each array element here is a SelectStatement itself.
		/// </summary>
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.ContainsOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.BetweenOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.BinaryOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.UnaryOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.InOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.GroupOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.OperandValue))]
		[ServiceKnownType(typeof(ParameterValue))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.OperandProperty))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.AggregateOperand))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.FunctionOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.NotOperator))]
		[ServiceKnownType(typeof(DevExpress.Data.Filtering.NullOperator))]
		[ServiceKnownType(typeof(QueryOperand))]
		[ServiceKnownType(typeof(QuerySubQueryContainer))]
		[OperationContract]
		SelectedData SelectData(params SelectStatement[] selects);
		/// <summary>
		/// Lists the schema description types that the DBTable array may carry.
		/// </summary>
		[ServiceKnownType(typeof(DBTable))]
		[ServiceKnownType(typeof(DBColumn))]
		[ServiceKnownType(typeof(DBColumnType))]
		[ServiceKnownType(typeof(DBIndex))]
		[ServiceKnownType(typeof(DBPrimaryKey))]
		[OperationContract]
		UpdateSchemaResult UpdateSchema(bool dontCreateIfFirstTableNotExist, params DBTable[] tables);
	}
}
