// Stand-in for DevExpress.Data.Filtering (not served): the criteria operator tree, its text form and visitors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }
    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }
    public enum GroupOperatorType { And, Or }
    public enum Aggregate { Exists, Count, Max, Min, Avg, Sum, Single }
    public enum FunctionOperatorType
    {
        None, Custom, CustomNonDeterministic, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, Ascii, Char, ToStr,
        Replace, Reverse, Insert, CharIndex, Remove, Abs, Sqr, Cos, Sin, Atn, Exp, Log, Rnd, Tan, Power, Sign, Round, Ceiling, Floor,
        Max, Min, Acos, Asin, Atn2, BigMul, Cosh, Log10, Sinh, Tanh, PadLeft, PadRight, StartsWith, EndsWith, Contains, ToInt, ToLong,
        ToFloat, ToDouble, ToDecimal, LocalDateTimeThisYear, LocalDateTimeThisMonth, LocalDateTimeLastWeek, LocalDateTimeThisWeek,
        LocalDateTimeYesterday, LocalDateTimeToday, LocalDateTimeNow, LocalDateTimeTomorrow, LocalDateTimeDayAfterTomorrow,
        LocalDateTimeNextWeek, LocalDateTimeTwoWeeksAway, LocalDateTimeNextMonth, LocalDateTimeNextYear,
        IsOutlookIntervalBeyondThisYear, IsOutlookIntervalLaterThisYear, IsOutlookIntervalLaterThisMonth, IsOutlookIntervalNextWeek,
        IsOutlookIntervalLaterThisWeek, IsOutlookIntervalTomorrow, IsOutlookIntervalToday, IsOutlookIntervalYesterday,
        IsOutlookIntervalEarlierThisWeek, IsOutlookIntervalLastWeek, IsOutlookIntervalEarlierThisMonth, IsOutlookIntervalEarlierThisYear,
        IsOutlookIntervalPriorThisYear, DateDiffTick, DateDiffSecond, DateDiffMilliSecond, DateDiffMinute, DateDiffHour, DateDiffDay,
        DateDiffMonth, DateDiffYear, GetDate, GetMilliSecond, GetSecond, GetMinute, GetHour, GetDay, GetMonth, GetYear, GetDayOfWeek,
        GetDayOfYear, GetTimeOfDay, Now, UtcNow, Today, AddTimeSpan, AddTicks, AddMilliSeconds, AddSeconds, AddMinutes, AddHours,
        AddDays, AddMonths, AddYears
    }

    public interface ICriteriaVisitor<T>
    {
        T Visit(BetweenOperator theOperator);
        T Visit(BinaryOperator theOperator);
        T Visit(UnaryOperator theOperator);
        T Visit(InOperator theOperator);
        T Visit(GroupOperator theOperator);
        T Visit(OperandValue theOperand);
        T Visit(FunctionOperator theOperator);
    }

    public interface IClientCriteriaVisitor<T> : ICriteriaVisitor<T>
    {
        T Visit(OperandProperty theOperand);
        T Visit(AggregateOperand theOperand);
        T Visit(JoinOperand theOperand);
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
        public CriteriaOperatorCollection() { }
        public CriteriaOperatorCollection(IEnumerable<CriteriaOperator> items) : base(items) { }
    }

    public abstract class CriteriaOperator
    {
        public abstract T Accept<T>(ICriteriaVisitor<T> visitor);
        public object Accept(ICriteriaVisitor<object> visitor) => Accept<object>(visitor);

        public static CriteriaOperator Parse(string criteria, params object[] parameters) => CriteriaParser.Parse(criteria, parameters);
        public static CriteriaOperator TryParse(string criteria, params object[] parameters)
        {
            try { return Parse(criteria, parameters); } catch (CriteriaParserException) { return null; }
        }
        public static string ToString(CriteriaOperator criteria) => ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();
        public static bool CriteriaEquals(CriteriaOperator a, CriteriaOperator b) => ToString(a) == ToString(b);
        public static bool Equals(CriteriaOperator a, CriteriaOperator b) => CriteriaEquals(a, b);

        public override string ToString() => new CriteriaTextWriter().Write(this);
        public string LegacyToString() => ToString();
        public static string LegacyToString(CriteriaOperator criteria) => ToString(criteria);
        public override bool Equals(object obj) => obj is CriteriaOperator op && ToString() == op.ToString();
        public override int GetHashCode() => ToString().GetHashCode();
        /// <summary>
        /// The copy is made by writing the tree to text and parsing it back, so it keeps only what
        /// the text form records. For example, an OperandParameter that holds a value is written as
        /// that value, so the copy loses the parameter name. In DevExpress, Clone copies each node
        /// of the tree directly.
        /// </summary>
        public CriteriaOperator Clone() => Parse(ToString());

        public static CriteriaOperator And(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.And, operands);
        public static CriteriaOperator And(IEnumerable<CriteriaOperator> operands) => GroupOperator.Combine(GroupOperatorType.And, operands);
        public static CriteriaOperator Or(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.Or, operands);
        public static CriteriaOperator Or(IEnumerable<CriteriaOperator> operands) => GroupOperator.Combine(GroupOperatorType.Or, operands);
        public CriteriaOperator Not() => new UnaryOperator(UnaryOperatorType.Not, this);

        /// <summary>Builds a BinaryOperator; in a condition (if (op == null)) it converts to the reference comparison.</summary>
        public static BinaryOperator operator ==(CriteriaOperator left, CriteriaOperator right) => new BinaryOperator(left, right, BinaryOperatorType.Equal) { referenceResult = ReferenceEquals(left, right) };
        public static BinaryOperator operator !=(CriteriaOperator left, CriteriaOperator right) => new BinaryOperator(left, right, BinaryOperatorType.NotEqual) { referenceResult = !ReferenceEquals(left, right) };
        public static BinaryOperator operator >(CriteriaOperator left, CriteriaOperator right) => new BinaryOperator(left, right, BinaryOperatorType.Greater);
        public static BinaryOperator operator <(CriteriaOperator left, CriteriaOperator right) => new BinaryOperator(left, right, BinaryOperatorType.Less);
        public static BinaryOperator operator >=(CriteriaOperator left, CriteriaOperator right) => new BinaryOperator(left, right, BinaryOperatorType.GreaterOrEqual);
        public static BinaryOperator operator <=(CriteriaOperator left, CriteriaOperator right) => new BinaryOperator(left, right, BinaryOperatorType.LessOrEqual);
        /// <summary>Lets "a != null &amp;&amp; b != null" on operators work as the reference test it reads as.</summary>
        public static bool operator true(CriteriaOperator c) => Truth(c);
        public static bool operator false(CriteriaOperator c) => !Truth(c);
        static bool Truth(CriteriaOperator c)
            => c is BinaryOperator b ? b.referenceResult
             : c is GroupOperator g ? (g.OperatorType == GroupOperatorType.And ? g.Operands.All(Truth) : g.Operands.Any(Truth))
             : !ReferenceEquals(c, null);
        public static CriteriaOperator operator &(CriteriaOperator left, CriteriaOperator right) => And(left, right);
        public static CriteriaOperator operator |(CriteriaOperator left, CriteriaOperator right) => Or(left, right);
        public static CriteriaOperator operator !(CriteriaOperator operand) => ReferenceEquals(operand, null) ? null : new UnaryOperator(UnaryOperatorType.Not, operand);
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public virtual object Value { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
        public static implicit operator OperandValue(string value) => new OperandValue(value);
        public static implicit operator OperandValue(int value) => new OperandValue(value);
        public static implicit operator OperandValue(long value) => new OperandValue(value);
        public static implicit operator OperandValue(bool value) => new OperandValue(value);
        public static implicit operator OperandValue(double value) => new OperandValue(value);
        public static implicit operator OperandValue(decimal value) => new OperandValue(value);
        public static implicit operator OperandValue(DateTime value) => new OperandValue(value);
        public static implicit operator OperandValue(Guid value) => new OperandValue(value);
    }

    public class ConstantValue : OperandValue
    {
        public ConstantValue() { }
        public ConstantValue(object value) : base(value) { }
    }

    public class OperandParameter : OperandValue
    {
        public OperandParameter() { }
        public OperandParameter(string parameterName) { ParameterName = parameterName; }
        public OperandParameter(string parameterName, object value) : base(value) { ParameterName = parameterName; }
        public string ParameterName { get; set; }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => ((IClientCriteriaVisitor<T>)visitor).Visit(this);
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
        { LeftOperand = leftOperand; RightOperand = rightOperand; OperatorType = type; }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
            : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }
        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }
        public BinaryOperator(string propertyName, int value) : this(propertyName, (object)value) { }
        public BinaryOperator(string propertyName, string value) : this(propertyName, (object)value) { }
        public BinaryOperator(string propertyName, bool value) : this(propertyName, (object)value) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
        internal bool referenceResult;
        public static implicit operator bool(BinaryOperator op) => !ReferenceEquals(op, null) && op.referenceResult;
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) { OperatorType = operatorType; Operand = operand; }
        public UnaryOperator(UnaryOperatorType operatorType, string propertyName) : this(operatorType, new OperandProperty(propertyName)) { }
        public CriteriaOperator Operand { get; set; }
        public UnaryOperatorType OperatorType { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
    }

    public class NotOperator : UnaryOperator
    {
        public NotOperator() : base(UnaryOperatorType.Not, (CriteriaOperator)null) { }
        public NotOperator(CriteriaOperator operand) : base(UnaryOperatorType.Not, operand) { }
    }

    public class NullOperator : UnaryOperator
    {
        public NullOperator() : base(UnaryOperatorType.IsNull, (CriteriaOperator)null) { }
        public NullOperator(CriteriaOperator operand) : base(UnaryOperatorType.IsNull, operand) { }
        public NullOperator(string propertyName) : base(UnaryOperatorType.IsNull, propertyName) { }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator() : this(GroupOperatorType.And) { }
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands = new CriteriaOperatorCollection((operands ?? Enumerable.Empty<CriteriaOperator>()).Where(o => !ReferenceEquals(o, null)));
        }
        public GroupOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);

        /// <summary>Joins the non-null operands; one operand is returned as is, none gives null.</summary>
        public static CriteriaOperator Combine(GroupOperatorType opType, params CriteriaOperator[] operands) => Combine(opType, (IEnumerable<CriteriaOperator>)operands);
        public static CriteriaOperator Combine(GroupOperatorType opType, IEnumerable<CriteriaOperator> operands)
        {
            var list = new List<CriteriaOperator>();
            foreach (var op in operands ?? Enumerable.Empty<CriteriaOperator>())
            {
                if (ReferenceEquals(op, null)) continue;
                if (op is GroupOperator g && g.OperatorType == opType) list.AddRange(g.Operands);
                else list.Add(op);
            }
            if (list.Count == 0) return null;
            if (list.Count == 1) return list[0];
            return new GroupOperator(opType, list);
        }
        public static CriteriaOperator Combine(GroupOperatorType opType, CriteriaOperator left, CriteriaOperator right) => Combine(opType, new[] { left, right });
    }

    public class InOperator : CriteriaOperator
    {
        public InOperator() { Operands = new CriteriaOperatorCollection(); }
        public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands)
        { LeftOperand = leftOperand; Operands = new CriteriaOperatorCollection(operands ?? Enumerable.Empty<CriteriaOperator>()); }
        public InOperator(CriteriaOperator leftOperand, params CriteriaOperator[] operands) : this(leftOperand, (IEnumerable<CriteriaOperator>)operands) { }
        public InOperator(string propertyName, IEnumerable values) : this(new OperandProperty(propertyName), ToOperands(values)) { }
        public InOperator(CriteriaOperator leftOperand, IEnumerable values) : this(leftOperand, ToOperands(values)) { }
        public InOperator(CriteriaOperator leftOperand, params object[] values) : this(leftOperand, ToOperands(values)) { }
        static IEnumerable<CriteriaOperator> ToOperands(IEnumerable values)
            => values == null ? Enumerable.Empty<CriteriaOperator>() : values.Cast<object>().Select(v => v as CriteriaOperator ?? new OperandValue(v)).ToList();
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperatorCollection Operands { get; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
    }

    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator() { }
        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression)
        { TestExpression = testExpression; BeginExpression = beginExpression; EndExpression = endExpression; }
        public BetweenOperator(string testProperty, CriteriaOperator beginExpression, CriteriaOperator endExpression)
            : this(new OperandProperty(testProperty), beginExpression, endExpression) { }
        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator() { Operands = new CriteriaOperatorCollection(); }
        public FunctionOperator(FunctionOperatorType type, IEnumerable<CriteriaOperator> operands)
        { OperatorType = type; Operands = new CriteriaOperatorCollection(operands ?? Enumerable.Empty<CriteriaOperator>()); }
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        /// <summary>A custom function: the first operand holds its name.</summary>
        public FunctionOperator(string customFunctionName, IEnumerable<CriteriaOperator> operands)
            : this(FunctionOperatorType.Custom, new CriteriaOperator[] { new OperandValue(customFunctionName) }.Concat(operands ?? Enumerable.Empty<CriteriaOperator>())) { }
        public FunctionOperator(string customFunctionName, params CriteriaOperator[] operands) : this(customFunctionName, (IEnumerable<CriteriaOperator>)operands) { }
        public FunctionOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => visitor.Visit(this);
    }

    public class AggregateOperand : CriteriaOperator
    {
        public AggregateOperand() { }
        public AggregateOperand(OperandProperty collectionProperty, CriteriaOperator aggregatedExpression, Aggregate type, CriteriaOperator condition)
        { CollectionProperty = collectionProperty; AggregatedExpression = aggregatedExpression; AggregateType = type; Condition = condition; }
        public AggregateOperand(string collectionProperty, Aggregate type, CriteriaOperator condition)
            : this(new OperandProperty(collectionProperty), null, type, condition) { }
        public AggregateOperand(string collectionProperty, Aggregate type) : this(collectionProperty, type, null) { }
        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator Condition { get; set; }
        public bool IsTopLevel => ReferenceEquals(CollectionProperty, null) || string.IsNullOrEmpty(CollectionProperty.PropertyName);
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => ((IClientCriteriaVisitor<T>)visitor).Visit(this);
    }

    public class ContainsOperator : AggregateOperand
    {
        public ContainsOperator() { AggregateType = Aggregate.Exists; }
        public ContainsOperator(OperandProperty collectionProperty, CriteriaOperator condition) : base(collectionProperty, null, Aggregate.Exists, condition) { }
        public ContainsOperator(string collectionProperty, CriteriaOperator condition) : this(new OperandProperty(collectionProperty), condition) { }
    }

    /// <summary>A join over the objects of another class: [&lt;Class&gt;][condition].</summary>
    public class JoinOperand : CriteriaOperator
    {
        public JoinOperand() { }
        public JoinOperand(string joinTypeName, CriteriaOperator condition, Aggregate type, CriteriaOperator aggregatedExpression)
        { JoinTypeName = joinTypeName; Condition = condition; AggregateType = type; AggregatedExpression = aggregatedExpression; }
        public JoinOperand(string joinTypeName, CriteriaOperator condition) : this(joinTypeName, condition, Aggregate.Exists, null) { }
        public string JoinTypeName { get; set; }
        public CriteriaOperator Condition { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        public override T Accept<T>(ICriteriaVisitor<T> visitor) => ((IClientCriteriaVisitor<T>)visitor).Visit(this);
    }

    public class CriteriaParserException : Exception
    {
        public CriteriaParserException(string message) : base(message) { }
    }

    /// <summary>Writes the criteria language text of an operator tree (Parse reads it back).</summary>
    internal class CriteriaTextWriter : IClientCriteriaVisitor<string>
    {
        public string Write(CriteriaOperator op) => ReferenceEquals(op, null) ? string.Empty : op.Accept(this);

        /// <summary>An operand inside a group: only a nested group gets parentheses.</summary>
        string Sub(CriteriaOperator op)
        {
            if (ReferenceEquals(op, null)) return "null";
            string s = op.Accept(this);
            return op is GroupOperator g && g.Operands.Count > 1 ? "(" + s + ")" : s;
        }

        /// <summary>An operand of a binary, unary, In or Between operator: anything but a plain value, property or function gets parentheses.</summary>
        string Operand(CriteriaOperator op)
        {
            if (ReferenceEquals(op, null)) return "null";
            string s = op.Accept(this);
            bool plain = op is OperandValue || op is OperandProperty || op is FunctionOperator || op is AggregateOperand || op is JoinOperand
                || op is UnaryOperator u && (u.OperatorType == UnaryOperatorType.Minus || u.OperatorType == UnaryOperatorType.Plus || u.OperatorType == UnaryOperatorType.BitwiseNot);
            return plain ? s : "(" + s + ")";
        }

        static readonly Dictionary<BinaryOperatorType, string> BinText = new Dictionary<BinaryOperatorType, string>
        {
            { BinaryOperatorType.Equal, "=" }, { BinaryOperatorType.NotEqual, "<>" }, { BinaryOperatorType.Greater, ">" },
            { BinaryOperatorType.Less, "<" }, { BinaryOperatorType.LessOrEqual, "<=" }, { BinaryOperatorType.GreaterOrEqual, ">=" },
            { BinaryOperatorType.Like, "Like" }, { BinaryOperatorType.BitwiseAnd, "&" }, { BinaryOperatorType.BitwiseOr, "|" },
            { BinaryOperatorType.BitwiseXor, "^" }, { BinaryOperatorType.Divide, "/" }, { BinaryOperatorType.Modulo, "%" },
            { BinaryOperatorType.Multiply, "*" }, { BinaryOperatorType.Plus, "+" }, { BinaryOperatorType.Minus, "-" },
        };
        internal static string BinaryText(BinaryOperatorType t) => BinText[t];

        public string Visit(BinaryOperator op) => Operand(op.LeftOperand) + " " + BinText[op.OperatorType] + " " + Operand(op.RightOperand);

        public string Visit(UnaryOperator op)
        {
            switch (op.OperatorType)
            {
                case UnaryOperatorType.IsNull: return Operand(op.Operand) + " Is Null";
                case UnaryOperatorType.Not:
                    if (op.Operand is UnaryOperator u && u.OperatorType == UnaryOperatorType.IsNull) return Operand(u.Operand) + " Is Not Null";
                    return "Not " + Operand(op.Operand);
                case UnaryOperatorType.Minus: return "-" + Operand(op.Operand);
                case UnaryOperatorType.Plus: return "+" + Operand(op.Operand);
                default: return "~" + Operand(op.Operand);
            }
        }

        public string Visit(GroupOperator op)
        {
            if (op.Operands.Count == 0) return string.Empty;
            if (op.Operands.Count == 1) return Write(op.Operands[0]);
            string sep = op.OperatorType == GroupOperatorType.And ? " And " : " Or ";
            return string.Join(sep, op.Operands.Select(Sub));
        }

        public string Visit(InOperator op) => Operand(op.LeftOperand) + " In (" + string.Join(", ", op.Operands.Select(Write)) + ")";
        public string Visit(BetweenOperator op) => Operand(op.TestExpression) + " Between(" + Write(op.BeginExpression) + ", " + Write(op.EndExpression) + ")";

        public string Visit(FunctionOperator op)
        {
            if (op.OperatorType == FunctionOperatorType.Custom || op.OperatorType == FunctionOperatorType.CustomNonDeterministic)
                return Convert.ToString((op.Operands.FirstOrDefault() as OperandValue)?.Value, CultureInfo.InvariantCulture)
                    + "(" + string.Join(", ", op.Operands.Skip(1).Select(Write)) + ")";
            return op.OperatorType + "(" + string.Join(", ", op.Operands.Select(Write)) + ")";
        }

        public string Visit(OperandValue op)
        {
            if (op is OperandParameter p && p.Value == null && !string.IsNullOrEmpty(p.ParameterName)) return "?" + p.ParameterName;
            return ValueText(op.Value);
        }

        internal static string ValueText(object v)
        {
            switch (v)
            {
                case null: return "null";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case char c: return "'" + (c == '\'' ? "''" : c.ToString()) + "'";
                case bool b: return b ? "True" : "False";
                case DateTime d: return "#" + d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "#";
                case Guid g: return "{" + g + "}";
                case Enum e: return Convert.ToInt64(e).ToString(CultureInfo.InvariantCulture);
                case decimal m: return m.ToString(CultureInfo.InvariantCulture) + "m";
                case double d: return d.ToString("R", CultureInfo.InvariantCulture) + (Math.Floor(d) == d && !double.IsInfinity(d) ? ".0" : "");
                case float f: return f.ToString("R", CultureInfo.InvariantCulture) + "f";
                case long l: return l.ToString(CultureInfo.InvariantCulture) + "L";
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return "'" + v.ToString().Replace("'", "''") + "'";
            }
        }

        internal static string PropertyText(string name) => "[" + (name ?? string.Empty).Replace("]", "\\]") + "]";
        public string Visit(OperandProperty op) => PropertyText(op.PropertyName);

        public string Visit(AggregateOperand op)
        {
            string cond = ReferenceEquals(op.Condition, null) ? "" : "[" + Write(op.Condition) + "]";
            string head = op.IsTopLevel ? "" : Write(op.CollectionProperty);
            if (op.AggregateType == Aggregate.Exists && head != "" && cond != "") return head + cond;
            string agg = op.AggregateType + "(" + (ReferenceEquals(op.AggregatedExpression, null) ? "" : Write(op.AggregatedExpression)) + ")";
            return head + (cond == "" ? "" : cond) + (head == "" && cond == "" ? agg : "." + agg);
        }

        public string Visit(JoinOperand op)
        {
            string s = "[<" + op.JoinTypeName + ">][" + Write(op.Condition) + "]";
            if (op.AggregateType == Aggregate.Exists) return s;
            return s + "." + op.AggregateType + "(" + (ReferenceEquals(op.AggregatedExpression, null) ? "" : Write(op.AggregatedExpression)) + ")";
        }
    }
}
