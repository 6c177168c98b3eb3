// Stand-in for DevExpress.Xpo.DB / .DB.Helpers / .Exceptions (not served): schema and statement types, providers, cache nodes, MS SQL WHERE text.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.DB
{
    /// <summary>
    /// Holds XPO-style schema, statement and result types, a SQL Server provider, cache nodes and a
    /// visitor that writes criteria trees as T-SQL WHERE text. DataCacheRoot and the DataCacheNode
    /// over it share one dirty-table set and one configuration. GetMsSqlWhere runs
    /// MsSqlWhereGenerator over a criteria tree.
    /// </summary>
    public enum SortingDirection { Ascending, Descending }
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }
    public enum DBColumnType { Unknown, Boolean, Byte, SByte, Char, Decimal, Double, Single, Int32, UInt32, Int16, UInt16, Int64, UInt64, String, DateTime, Guid, TimeSpan, ByteArray, DateOnly, TimeOnly }
    public enum DataCacheConfigurationCaching { All, InList, NotInList }

    public interface IDataStore
    {
        AutoCreateOption AutoCreateOption { get; }
        UpdateSchemaResult UpdateSchema(bool dontCreateIfFirstTableNotExist, params DBTable[] tables);
    }

    public enum UpdateSchemaResult { SchemaExists, FirstTableNotExists }

    public class DBColumn
    {
        public DBColumn() { }
        public DBColumn(string name, bool isKey, string dbTypeName, int size, DBColumnType type)
        { Name = name; IsKey = isKey; DBTypeName = dbTypeName; Size = size; ColumnType = type; }
        public string Name { get; set; }
        public bool IsKey { get; set; }
        public bool IsIdentity { get; set; }
        public string DBTypeName { get; set; }
        public int Size { get; set; }
        public DBColumnType ColumnType { get; set; }
        public static DBColumnType GetColumnType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum) type = Enum.GetUnderlyingType(type);
            if (type == typeof(byte[])) return DBColumnType.ByteArray;
            if (type == typeof(Guid)) return DBColumnType.Guid;
            if (type == typeof(TimeSpan)) return DBColumnType.TimeSpan;
            return Enum.TryParse(Type.GetTypeCode(type).ToString(), out DBColumnType t) ? t : DBColumnType.Unknown;
        }
    }

    public class DBIndex
    {
        public DBIndex() { }
        public DBIndex(string name, IEnumerable<string> columns, bool isUnique) { Name = name; Columns = columns.ToList(); IsUnique = isUnique; }
        public string Name { get; set; }
        public List<string> Columns { get; set; } = new List<string>();
        public bool IsUnique { get; set; }
    }

    public class DBPrimaryKey : DBIndex
    {
        public DBPrimaryKey() { }
        public DBPrimaryKey(IEnumerable<string> columns) : base(null, columns, true) { }
    }

    public class DBTable
    {
        public DBTable() { }
        public DBTable(string name) { Name = name; }
        public string Name { get; set; }
        public List<DBColumn> Columns { get; } = new List<DBColumn>();
        public List<DBIndex> Indexes { get; } = new List<DBIndex>();
        public DBPrimaryKey PrimaryKey { get; set; }
        public bool IsView { get; set; }
        public DBColumn GetColumn(string columnName) => Columns.FirstOrDefault(c => c.Name == columnName);
    }

    public class QueryOperand : OperandProperty
    {
        public QueryOperand() { }
        public QueryOperand(string columnName, string nodeAlias) : base(columnName) { NodeAlias = nodeAlias; }
        public string ColumnName { get => PropertyName; set => PropertyName = value; }
        public string NodeAlias { get; set; }
    }

    public class ParameterValue : OperandValue
    {
        public ParameterValue() { }
        public ParameterValue(int tag) { Tag = tag; }
        public int Tag { get; set; }
    }

    public class QuerySubQueryContainer : OperandValue
    {
        public QuerySubQueryContainer() { }
        public BaseStatement Node { get; set; }
        public CriteriaOperator AggregateProperty { get; set; }
        public Aggregate AggregateFunction { get; set; }
    }

    public abstract class BaseStatement
    {
        protected BaseStatement() { }
        protected BaseStatement(DBTable table, string alias) { Table = table; Alias = alias; }
        public DBTable Table { get; set; }
        public string Alias { get; set; }
        public CriteriaOperator Condition { get; set; }
        public List<CriteriaOperator> Operands { get; } = new List<CriteriaOperator>();
    }

    public class SelectStatement : BaseStatement
    {
        public SelectStatement() { }
        public SelectStatement(DBTable table, string alias) : base(table, alias) { }
        public int TopSelectedRecords { get; set; }
        public int SkipSelectedRecords { get; set; }
    }

    public abstract class ModificationStatement : BaseStatement
    {
        protected ModificationStatement() { }
        protected ModificationStatement(DBTable table, string alias) : base(table, alias) { }
        public List<OperandValue> Parameters { get; } = new List<OperandValue>();
    }
    public class InsertStatement : ModificationStatement
    {
        public InsertStatement() { }
        public InsertStatement(DBTable table, string alias) : base(table, alias) { }
        public ParameterValue IdentityParameter { get; set; }
    }
    public class UpdateStatement : ModificationStatement
    {
        public UpdateStatement() { }
        public UpdateStatement(DBTable table, string alias) : base(table, alias) { }
    }
    public class DeleteStatement : ModificationStatement
    {
        public DeleteStatement() { }
        public DeleteStatement(DBTable table, string alias) : base(table, alias) { }
    }

    public class ModificationResult
    {
        public ModificationResult() { }
        public ModificationResult(params ParameterValue[] identities) { Identities = identities; }
        public ParameterValue[] Identities { get; set; } = new ParameterValue[0];
    }

    public class SelectStatementResultRow
    {
        public SelectStatementResultRow() { }
        public SelectStatementResultRow(object[] values) { Values = values; }
        public object[] Values { get; set; }
    }

    public class SelectStatementResult
    {
        public SelectStatementResult() { }
        public SelectStatementResult(params SelectStatementResultRow[] rows) { Rows = rows; }
        public SelectStatementResultRow[] Rows { get; set; } = new SelectStatementResultRow[0];
    }

    public class SelectedData
    {
        public SelectedData() { }
        public SelectedData(params SelectStatementResult[] resultSet) { ResultSet = resultSet; }
        public SelectStatementResult[] ResultSet { get; set; } = new SelectStatementResult[0];
    }

    public class DataCacheConfiguration
    {
        public DataCacheConfiguration(DataCacheConfigurationCaching caching, params string[] tables) { Caching = caching; Tables = tables ?? new string[0]; }
        public DataCacheConfigurationCaching Caching { get; }
        public string[] Tables { get; }
    }

    /// <summary>The root of a data cache: passes everything to its store and remembers its configuration.</summary>
    public class DataCacheRoot : Helpers.ICacheToCacheCommunicationCore
    {
        public DataCacheRoot(IDataStore nestedProvider) { Nested = nestedProvider; }
        public IDataStore Nested { get; }
        public DataCacheConfiguration Configuration { get; private set; }
        public void Configure(DataCacheConfiguration configuration) { Configuration = configuration; }
        public HashSet<string> DirtyTables { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>The SQL Server connection of a data layer: sessions over it read and write their objects through it (XpoSql.cs).</summary>
    public class MSSqlConnectionProvider : IDataStore
    {
        /// <summary>A new connection (not opened) on the provider's database; an XPO "XpoProvider=" key is left out.</summary>
        internal SqlConnection CreateConnection()
        {
            var builder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = ConnectionString };
            builder.Remove("XpoProvider");
            return new SqlConnection(builder.ConnectionString);
        }

        public MSSqlConnectionProvider(string connectionString, AutoCreateOption autoCreateOption) { ConnectionString = connectionString; AutoCreateOption = autoCreateOption; }
        public string ConnectionString { get; }
        public AutoCreateOption AutoCreateOption { get; }
        System.Data.IDbConnection connection;
        /// <summary>The provider's connection object (created, not opened, here).</summary>
        public System.Data.IDbConnection Connection => connection ?? (connection = CreateConnection());

        public static string GetConnectionString(string server, string database)
            => new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = database, IntegratedSecurity = true }.ConnectionString;
        public static string GetConnectionString(string server, string userId, string password, string database)
            => new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = database, UserID = userId, Password = password }.ConnectionString;

        /// <summary>
        /// Returns SchemaExists without opening the connection or reading AutoCreateOption. XPO's
        /// provider creates or updates missing tables and columns as its AutoCreateOption allows.
        /// </summary>
        public UpdateSchemaResult UpdateSchema(bool dontCreateIfFirstTableNotExist, params DBTable[] tables) => UpdateSchemaResult.SchemaExists;
    }
}

namespace DevExpress.Xpo.DB.Helpers
{
    public interface ICacheToCacheCommunicationCore { }

    /// <summary>A data cache node in front of a DataCacheRoot; keeps the set of tables marked dirty.</summary>
    public class DataCacheNode : IDataStore
    {
        /// <summary>
        /// This node keeps no query results, only the root's dirty-table set and configuration,
        /// unlike XPO's DataCacheNode, which caches select results.
        /// </summary>
        public DataCacheNode(ICacheToCacheCommunicationCore parent) { Nested = parent; }
        public ICacheToCacheCommunicationCore Nested { get; }
        IDataStore Store => (Nested as DataCacheRoot)?.Nested;
        public AutoCreateOption AutoCreateOption => Store?.AutoCreateOption ?? AutoCreateOption.SchemaAlreadyExists;

        protected virtual bool IsGoodForCache(SelectStatement stmt)
        {
            var config = (Nested as DataCacheRoot)?.Configuration;
            if (config == null || stmt?.Table == null) return true;
            bool listed = config.Tables.Contains(stmt.Table.Name, StringComparer.OrdinalIgnoreCase);
            return config.Caching == DataCacheConfigurationCaching.All || (config.Caching == DataCacheConfigurationCaching.InList ? listed : !listed);
        }
        public void NotifyDirtyTables(params string[] dirtyTablesNames)
        {
            if (Nested is DataCacheRoot root) foreach (var t in dirtyTablesNames ?? new string[0]) root.DirtyTables.Add(t);
        }
        public void Reset() { (Nested as DataCacheRoot)?.DirtyTables.Clear(); }

        public UpdateSchemaResult UpdateSchema(bool dontCreateIfFirstTableNotExist, params DBTable[] tables) => Store?.UpdateSchema(dontCreateIfFirstTableNotExist, tables) ?? UpdateSchemaResult.SchemaExists;
    }
}

namespace DevExpress.Data.Db
{
    using DevExpress.Data.Filtering;

    public static class MsSqlFormatterHelper
    {
        public class MSSqlServerVersion
        {
            public MSSqlServerVersion(bool is2000, bool is2005, bool? isAzure) { Is2000 = is2000; Is2005 = is2005; IsAzure = isAzure; }
            public bool Is2000 { get; }
            public bool Is2005 { get; }
            public bool? IsAzure { get; }
        }
    }

    /// <summary>Writes a criteria as a T-SQL WHERE condition: [Column], N'text', numbers, 1/0, dates as #yyyy-MM-dd# or convert(datetime, ...).</summary>
    public class MsSqlWhereGenerator : IClientCriteriaVisitor<string>
    {
        public MsSqlWhereGenerator(MsSqlFormatterHelper.MSSqlServerVersion sqlServerVersion) { Version = sqlServerVersion; }
        public MsSqlFormatterHelper.MSSqlServerVersion Version { get; }

        public string Process(CriteriaOperator operand) => ReferenceEquals(operand, null) ? string.Empty : operand.Accept(this);

        protected virtual string FormatOperandProperty(OperandProperty operand) => "[" + operand.PropertyName + "]";

        public string Visit(OperandProperty theOperand) => FormatOperandProperty(theOperand);

        public string Visit(OperandValue theOperand) => FormatOperandValue(theOperand);

        protected virtual string FormatOperandValue(OperandValue theOperand)
        {
            switch (theOperand.Value)
            {
                case null: return "null";
                case string s: return "N'" + s.Replace("'", "''") + "'";
                case char c: return "N'" + (c == '\'' ? "''" : c.ToString()) + "'";
                case bool b: return b ? "1" : "0";
                case Guid g: return "'" + g + "'";
                case DateTime d:
                    return d.TimeOfDay == TimeSpan.Zero ? "#" + d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "#"
                        : "convert(datetime,'" + d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',121)";
                case Enum e: return Convert.ToInt64(e).ToString(CultureInfo.InvariantCulture);
                case byte[] bytes: return "0x" + BitConverter.ToString(bytes).Replace("-", "");
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return "N'" + theOperand.Value.ToString().Replace("'", "''") + "'";
            }
        }

        static string Op(BinaryOperatorType t)
        {
            switch (t)
            {
                case BinaryOperatorType.Equal: return "=";
                case BinaryOperatorType.NotEqual: return "<>";
                case BinaryOperatorType.Greater: return ">";
                case BinaryOperatorType.Less: return "<";
                case BinaryOperatorType.LessOrEqual: return "<=";
                case BinaryOperatorType.GreaterOrEqual: return ">=";
                case BinaryOperatorType.Like: return "like";
                case BinaryOperatorType.BitwiseAnd: return "&";
                case BinaryOperatorType.BitwiseOr: return "|";
                case BinaryOperatorType.BitwiseXor: return "^";
                case BinaryOperatorType.Divide: return "/";
                case BinaryOperatorType.Modulo: return "%";
                case BinaryOperatorType.Multiply: return "*";
                case BinaryOperatorType.Plus: return "+";
                default: return "-";
            }
        }

        public string Visit(BinaryOperator theOperator)
        {
            if (theOperator.OperatorType == BinaryOperatorType.Plus && (IsString(theOperator.LeftOperand) || IsString(theOperator.RightOperand)))
                return "(" + Process(theOperator.LeftOperand) + " + " + Process(theOperator.RightOperand) + ")";
            return "(" + Process(theOperator.LeftOperand) + " " + Op(theOperator.OperatorType) + " " + Process(theOperator.RightOperand) + ")";
        }
        static bool IsString(CriteriaOperator op) => op is OperandValue v && v.Value is string;

        public string Visit(UnaryOperator theOperator)
        {
            switch (theOperator.OperatorType)
            {
                case UnaryOperatorType.IsNull: return Process(theOperator.Operand) + " is null";
                case UnaryOperatorType.Not:
                    if (theOperator.Operand is UnaryOperator u && u.OperatorType == UnaryOperatorType.IsNull) return Process(u.Operand) + " is not null";
                    return "not (" + Process(theOperator.Operand) + ")";
                case UnaryOperatorType.Minus: return "-" + Process(theOperator.Operand);
                case UnaryOperatorType.Plus: return Process(theOperator.Operand);
                default: return "~" + Process(theOperator.Operand);
            }
        }

        public string Visit(GroupOperator theOperator)
        {
            var parts = theOperator.Operands.Select(Process).Where(s => !string.IsNullOrEmpty(s)).ToList();
            if (parts.Count == 0) return string.Empty;
            return "(" + string.Join(theOperator.OperatorType == GroupOperatorType.And ? " and " : " or ", parts) + ")";
        }

        public string Visit(InOperator theOperator)
        {
            if (theOperator.Operands.Count == 0) return "(1=0)";
            return Process(theOperator.LeftOperand) + " in (" + string.Join(",", theOperator.Operands.Select(Process)) + ")";
        }

        public string Visit(BetweenOperator theOperator)
            => Process(theOperator.TestExpression) + " between " + Process(theOperator.BeginExpression) + " and " + Process(theOperator.EndExpression);

        public string Visit(FunctionOperator theOperator)
        {
            var a = theOperator.Operands.Select(Process).ToList();
            string Like(string before, string after) => theOperator.Operands[1] is OperandValue v && v.Value is string s
                ? "(" + a[0] + " like " + FormatOperandValue(new OperandValue(before + s.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + after)) + ")" : null;
            switch (theOperator.OperatorType)
            {
                case FunctionOperatorType.Contains: return Like("%", "%") ?? "(charindex(" + a[1] + ", " + a[0] + ") > 0)";
                case FunctionOperatorType.StartsWith: return Like("", "%") ?? "(charindex(" + a[1] + ", " + a[0] + ") = 1)";
                case FunctionOperatorType.EndsWith: return Like("%", "") ?? "(right(" + a[0] + ", len(" + a[1] + ")) = " + a[1] + ")";
                case FunctionOperatorType.IsNull: return a.Count == 1 ? "(" + a[0] + " is null)" : "isnull(" + a[0] + ", " + a[1] + ")";
                case FunctionOperatorType.IsNullOrEmpty: return "((" + a[0] + " is null) or (len(" + a[0] + ") = 0))";
                case FunctionOperatorType.Upper: return "upper(" + a[0] + ")";
                case FunctionOperatorType.Lower: return "lower(" + a[0] + ")";
                case FunctionOperatorType.Trim: return "ltrim(rtrim(" + a[0] + "))";
                case FunctionOperatorType.Len: return "len(" + a[0] + ")";
                case FunctionOperatorType.ToStr: return "convert(nvarchar(max), " + a[0] + ")";
                case FunctionOperatorType.Concat: return "(" + string.Join(" + ", a) + ")";
                case FunctionOperatorType.Iif: return "(case when " + a[0] + " then " + a[1] + " else " + a[2] + " end)";
                case FunctionOperatorType.Now: return "getdate()";
                case FunctionOperatorType.Today: return "DATEADD(day, DATEDIFF(day, 0, getdate()), 0)";
            }
            if (theOperator.OperatorType == FunctionOperatorType.Custom)
                return Convert.ToString((theOperator.Operands.FirstOrDefault() as OperandValue)?.Value) + "(" + string.Join(", ", a.Skip(1)) + ")";
            return theOperator.OperatorType.ToString().ToLowerInvariant() + "(" + string.Join(", ", a) + ")";
        }

        public string Visit(AggregateOperand theOperand) => throw new NotSupportedException("Aggregates cannot be written as a plain WHERE clause.");
        public string Visit(JoinOperand theOperand) => throw new NotSupportedException("Joins cannot be written as a plain WHERE clause.");
    }

    public static class CriteriaToWhereClauseHelper
    {
        public static string GetMsSqlWhere(CriteriaOperator op) => new MsSqlWhereGenerator(new MsSqlFormatterHelper.MSSqlServerVersion(false, true, null)).Process(op);
    }
}

namespace DevExpress.Xpo.Exceptions
{
    public class CannotLoadObjectsException : Exception
    {
        public CannotLoadObjectsException(string objects) : base("Cannot load objects: " + objects) { }
        public CannotLoadObjectsException(string objects, Exception innerException) : base("Cannot load objects: " + objects, innerException) { }
    }

    public class PropertyMissingException : Exception
    {
        public PropertyMissingException(string objectType, string propertyName) : base("Property '" + propertyName + "' missing in " + objectType) { }
    }
}
