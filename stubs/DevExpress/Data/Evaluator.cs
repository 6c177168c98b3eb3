// Stand-in for DevExpress.Data.Filtering.Helpers / DevExpress.Data.Linq (not served): evaluates criteria over objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace DevExpress.Data.Filtering.Helpers
{
    public enum ClauseType
    {
        Equals, DoesNotEqual, Greater, GreaterOrEqual, Less, LessOrEqual, Between, NotBetween, Contains, DoesNotContain, BeginsWith,
        EndsWith, Like, NotLike, IsNull, IsNotNull, AnyOf, NoneOf, IsNullOrEmpty, IsNotNullOrEmpty, IsBeyondThisYear, IsLaterThisYear,
        IsLaterThisMonth, IsNextWeek, IsLaterThisWeek, IsTomorrow, IsToday, IsYesterday, IsEarlierThisWeek, IsLastWeek,
        IsEarlierThisMonth, IsEarlierThisYear, IsPriorThisYear
    }

    public enum FilterColumnClauseClass { Generic, Lookup, String, DateTime, Blob }

    /// <summary>Evaluates a criteria over objects: Fit gives the condition's truth, Evaluate the expression's value.</summary>
    public class ExpressionEvaluator
    {
        readonly PropertyDescriptorCollection descriptors;
        readonly CriteriaOperator criteria;

        public ExpressionEvaluator(PropertyDescriptorCollection properties, CriteriaOperator criteria) { descriptors = properties; this.criteria = criteria; }
        public ExpressionEvaluator(PropertyDescriptorCollection properties, string criteria) : this(properties, CriteriaOperator.Parse(criteria)) { }
        /// <summary>
        /// The caseSensitive argument is ignored in this stub, so string comparisons stay
        /// case-insensitive whatever is passed; in DevExpress this argument decides whether the
        /// evaluator compares strings case-sensitively.
        /// </summary>
        public ExpressionEvaluator(PropertyDescriptorCollection properties, CriteriaOperator criteria, bool caseSensitive) : this(properties, criteria) { }

        public object Evaluate(object theObject) => new CriteriaEvaluator(descriptors).Eval(criteria, theObject);
        public bool Fit(object theObject) => ReferenceEquals(criteria, null) || CriteriaEvaluator.IsTrue(Evaluate(theObject));
        public object[] Filter(ICollection objects) => objects.Cast<object>().Where(Fit).ToArray();
    }

    /// <summary>The evaluation core shared by ExpressionEvaluator, XPCollection filters and XPBaseObject.Evaluate.</summary>
    internal class CriteriaEvaluator
    {
        readonly PropertyDescriptorCollection descriptors;
        readonly Stack<object> contexts = new Stack<object>();

        public CriteriaEvaluator(PropertyDescriptorCollection descriptors = null) { this.descriptors = descriptors; }

        public static bool Fits(CriteriaOperator criteria, object obj) => ReferenceEquals(criteria, null) || IsTrue(new CriteriaEvaluator().Eval(criteria, obj));
        public static bool IsTrue(object v) => v is bool b ? b : v != null && !(v is string) && IsNumeric(v) && Convert.ToDecimal(v) != 0;

        public object Eval(CriteriaOperator op, object obj)
        {
            contexts.Push(obj);
            try { return Eval(op); } finally { contexts.Pop(); }
        }

        object Current => contexts.Peek();

        object Eval(CriteriaOperator op)
        {
            switch (op)
            {
                case null: return null;
                case OperandValue v: return v.Value;
                case OperandProperty p: return GetProperty(p.PropertyName);
                case GroupOperator g:
                    if (g.OperatorType == GroupOperatorType.And) { foreach (var o in g.Operands) if (!IsTrue(Eval(o))) return false; return true; }
                    foreach (var o in g.Operands) if (IsTrue(Eval(o))) return true;
                    return false;
                case BinaryOperator b: return Binary(b.OperatorType, Eval(b.LeftOperand), Eval(b.RightOperand));
                case UnaryOperator u:
                    var x = Eval(u.Operand);
                    switch (u.OperatorType)
                    {
                        case UnaryOperatorType.IsNull: return x == null || x is DBNull;
                        case UnaryOperatorType.Not: return !IsTrue(x);
                        case UnaryOperatorType.Minus: return x == null ? null : Binary(BinaryOperatorType.Minus, 0, x);
                        case UnaryOperatorType.Plus: return x;
                        default: return x == null ? null : (object)~Convert.ToInt64(x);
                    }
                case InOperator i:
                    var left = Eval(i.LeftOperand);
                    return i.Operands.Any(o => Compare(left, Eval(o)) == 0);
                case BetweenOperator bt:
                    var t = Eval(bt.TestExpression);
                    if (t == null) return false;
                    return Compare(t, Eval(bt.BeginExpression)) >= 0 && Compare(t, Eval(bt.EndExpression)) <= 0;
                case FunctionOperator f: return Function(f);
                case AggregateOperand a:
                    IEnumerable items = a.IsTopLevel ? Current as IEnumerable : Eval(a.CollectionProperty) as IEnumerable;
                    return Aggregate(items, a.Condition, a.AggregateType, a.AggregatedExpression);
                case JoinOperand j:
                    var session = (Current as IXPSessionObject)?.Session;
                    IEnumerable joined = session?.GetObjectsOfClass(j.JoinTypeName);
                    return Aggregate(joined, j.Condition, j.AggregateType, j.AggregatedExpression);
            }
            throw new NotSupportedException("criteria " + op.GetType().Name);
        }

        object Aggregate(IEnumerable items, CriteriaOperator condition, Aggregate type, CriteriaOperator expression)
        {
            var list = new List<object>();
            if (items != null)
                foreach (var item in items) if (ReferenceEquals(condition, null) || IsTrue(Eval(condition, item))) list.Add(item);
            switch (type)
            {
                case Filtering.Aggregate.Exists: return list.Count > 0;
                case Filtering.Aggregate.Count: return list.Count;
                case Filtering.Aggregate.Single: return list.Count == 1 ? (ReferenceEquals(expression, null) ? list[0] : Eval(expression, list[0])) : null;
            }
            var values = list.Select(o => Eval(expression, o)).Where(v => v != null).ToList();
            if (values.Count == 0) return type == Filtering.Aggregate.Sum ? (object)0 : null;
            switch (type)
            {
                case Filtering.Aggregate.Sum: return values.Aggregate((s, v) => Binary(BinaryOperatorType.Plus, s, v));
                case Filtering.Aggregate.Avg: return values.Sum(v => Convert.ToDecimal(v)) / values.Count;
                case Filtering.Aggregate.Min: return values.Aggregate((m, v) => Compare(v, m) < 0 ? v : m);
                default: return values.Aggregate((m, v) => Compare(v, m) > 0 ? v : m);
            }
        }

        object GetProperty(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            object target = Current;
            while (path.StartsWith("^."))
            {
                target = contexts.Skip(1).FirstOrDefault();
                path = path.Substring(2);
            }
            if (string.Equals(path, "This", StringComparison.OrdinalIgnoreCase)) return target;
            bool first = true;
            foreach (var part in path.Split('.'))
            {
                if (target == null) return null;
                target = GetMember(target, part, first ? descriptors : null);
                first = false;
            }
            return target;
        }

        internal static object GetMember(object target, string name, PropertyDescriptorCollection descriptors = null)
        {
            var pd = descriptors?.Find(name, true);
            if (pd != null && pd.ComponentType.IsInstanceOfType(target)) return pd.GetValue(target);
            if (target is XPBaseObject xp)
            {
                var mi = xp.ClassInfo.FindMember(name) ?? xp.ClassInfo.Members.FirstOrDefault(m => string.Equals(m.MappingField, name, StringComparison.OrdinalIgnoreCase));
                if (mi != null) return mi.GetValue(xp);
            }
            if (target is IDictionary dict) return dict.Contains(name) ? dict[name] : null;
            if (target is System.Data.DataRow row) return row.Table.Columns.Contains(name) ? (row[name] is DBNull ? null : row[name]) : null;
            pd = TypeDescriptor.GetProperties(target).Find(name, true);
            if (pd != null) return pd.GetValue(target);
            var type = target.GetType();
            var prop = type.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (prop != null && prop.GetIndexParameters().Length == 0) return prop.GetValue(target);
            var field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (field != null) return field.GetValue(target);
            foreach (var itf in type.GetInterfaces())
            {
                var ip = itf.GetProperty(name);
                if (ip != null && ip.GetIndexParameters().Length == 0) return ip.GetValue(target);
            }
            throw new InvalidPropertyPathException("Property '" + name + "' not found on " + type.Name);
        }

        static bool IsNumeric(object v) => v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong
            || v is float || v is double || v is decimal || v is Enum || v is bool;
        static bool IsFloating(object v) => v is float || v is double;

        static object KeyOf(object v) => v is XPBaseObject xp && xp.ClassInfo.KeyProperty != null ? xp.ClassInfo.KeyProperty.GetValue(xp) : v;

        /// <summary>Orders two values the way a database column would (strings case-insensitive, numbers and enums by value).</summary>
        internal static int Compare(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a is XPBaseObject && !(b is XPBaseObject) || b is XPBaseObject && !(a is XPBaseObject)) { a = KeyOf(a); b = KeyOf(b); }
            if (a == null || b == null) return a == null && b == null ? 0 : a == null ? -1 : 1;
            if (ReferenceEquals(a, b) || a.Equals(b)) return 0;
            if (a is Enum && b is string sb) return string.Compare(a.ToString(), sb, StringComparison.OrdinalIgnoreCase);
            if (b is Enum && a is string sa) return string.Compare(sa, b.ToString(), StringComparison.OrdinalIgnoreCase);
            if (IsNumeric(a) && IsNumeric(b))
            {
                if (IsFloating(a) || IsFloating(b)) return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
                return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            }
            if (a is string s1 && b is string s2) return string.Compare(s1, s2, StringComparison.OrdinalIgnoreCase);
            if (a is Guid ga && b is string gs && Guid.TryParse(gs, out var gb)) return ga.CompareTo(gb);
            if (b is Guid && a is string) return -Compare(b, a);
            if (a is DateTime da && b is string ds && DateTime.TryParse(ds, CultureInfo.InvariantCulture, DateTimeStyles.None, out var db)) return da.CompareTo(db);
            if (a is string || b is string) return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            if (a is IComparable ca && a.GetType() == b.GetType()) return ca.CompareTo(b);
            if (a is IComparable cc) { try { return cc.CompareTo(Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture)); } catch (Exception) { } }
            return a.Equals(b) ? 0 : string.CompareOrdinal(a.ToString(), b.ToString());
        }

        static object Binary(BinaryOperatorType type, object l, object r)
        {
            switch (type)
            {
                case BinaryOperatorType.Equal: return (l == null) == (r == null) && Compare(l, r) == 0;
                case BinaryOperatorType.NotEqual: return !((l == null) == (r == null) && Compare(l, r) == 0);
                case BinaryOperatorType.Greater: return l != null && r != null && Compare(l, r) > 0;
                case BinaryOperatorType.Less: return l != null && r != null && Compare(l, r) < 0;
                case BinaryOperatorType.GreaterOrEqual: return l != null && r != null && Compare(l, r) >= 0;
                case BinaryOperatorType.LessOrEqual: return l != null && r != null && Compare(l, r) <= 0;
                case BinaryOperatorType.Like: return l != null && r != null && Like(Convert.ToString(l, CultureInfo.InvariantCulture), Convert.ToString(r, CultureInfo.InvariantCulture));
            }
            if (l == null || r == null) return null;
            if (type == BinaryOperatorType.Plus && (l is string || r is string)) return Convert.ToString(l, CultureInfo.InvariantCulture) + Convert.ToString(r, CultureInfo.InvariantCulture);
            if (l is DateTime dt && r is TimeSpan ts) return type == BinaryOperatorType.Minus ? dt - ts : dt + ts;
            if (l is DateTime d1 && r is DateTime d2 && type == BinaryOperatorType.Minus) return d1 - d2;
            if (type == BinaryOperatorType.BitwiseAnd) return Convert.ToInt64(l) & Convert.ToInt64(r);
            if (type == BinaryOperatorType.BitwiseOr) return Convert.ToInt64(l) | Convert.ToInt64(r);
            if (type == BinaryOperatorType.BitwiseXor) return Convert.ToInt64(l) ^ Convert.ToInt64(r);
            if (IsFloating(l) || IsFloating(r))
            {
                double a = Convert.ToDouble(l), b = Convert.ToDouble(r);
                switch (type)
                {
                    case BinaryOperatorType.Plus: return a + b;
                    case BinaryOperatorType.Minus: return a - b;
                    case BinaryOperatorType.Multiply: return a * b;
                    case BinaryOperatorType.Divide: return a / b;
                    default: return a % b;
                }
            }
            decimal x = Convert.ToDecimal(l), y = Convert.ToDecimal(r);
            decimal res;
            switch (type)
            {
                case BinaryOperatorType.Plus: res = x + y; break;
                case BinaryOperatorType.Minus: res = x - y; break;
                case BinaryOperatorType.Multiply: res = x * y; break;
                case BinaryOperatorType.Divide: res = x / y; break;
                default: res = x % y; break;
            }
            if (l is decimal || r is decimal || type == BinaryOperatorType.Divide && res != decimal.Truncate(res)) return res;
            if (res >= int.MinValue && res <= int.MaxValue && !(l is long) && !(r is long)) return (int)res;
            return (long)res;
        }

        internal static bool Like(string value, string pattern)
        {
            string rx = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(value, rx, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        object Function(FunctionOperator f)
        {
            var args = f.OperatorType == FunctionOperatorType.Iif ? null : f.Operands.Select(o => Eval(o)).ToList();
            string S(int i) => args[i] == null ? null : Convert.ToString(args[i], CultureInfo.InvariantCulture);
            DateTime today = DateTime.Today;
            // Only the function types listed in this switch are evaluated in this stub. Any other
            // type (for example Power, Sqr, GetHour, DateDiffMonth or PadLeft) falls through to
            // the NotSupportedException below. DevExpress evaluates those functions in memory.
            switch (f.OperatorType)
            {
                case FunctionOperatorType.Iif:
                    for (int i = 0; i + 1 < f.Operands.Count; i += 2) if (IsTrue(Eval(f.Operands[i]))) return Eval(f.Operands[i + 1]);
                    return f.Operands.Count % 2 == 1 ? Eval(f.Operands[f.Operands.Count - 1]) : null;
                case FunctionOperatorType.IsNull: return args.Count == 1 ? args[0] == null : args[0] ?? args[1];
                case FunctionOperatorType.IsNullOrEmpty: return string.IsNullOrEmpty(S(0));
                case FunctionOperatorType.Trim: return S(0)?.Trim();
                case FunctionOperatorType.Len: return S(0)?.Length;
                case FunctionOperatorType.Upper: return S(0)?.ToUpperInvariant();
                case FunctionOperatorType.Lower: return S(0)?.ToLowerInvariant();
                case FunctionOperatorType.ToStr: return S(0);
                case FunctionOperatorType.Concat: return string.Concat(args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture)));
                case FunctionOperatorType.Substring:
                    if (S(0) == null) return null;
                    int start = Convert.ToInt32(args[1]);
                    return args.Count > 2 ? S(0).Substring(start, Math.Min(Convert.ToInt32(args[2]), S(0).Length - start)) : S(0).Substring(start);
                case FunctionOperatorType.Replace: return S(0)?.Replace(S(1), S(2));
                case FunctionOperatorType.CharIndex: return S(1)?.IndexOf(S(0) ?? "", StringComparison.Ordinal) ?? -1;
                case FunctionOperatorType.StartsWith: return S(0) != null && S(1) != null && S(0).StartsWith(S(1), StringComparison.OrdinalIgnoreCase);
                case FunctionOperatorType.EndsWith: return S(0) != null && S(1) != null && S(0).EndsWith(S(1), StringComparison.OrdinalIgnoreCase);
                case FunctionOperatorType.Contains: return S(0) != null && S(1) != null && S(0).IndexOf(S(1), StringComparison.OrdinalIgnoreCase) >= 0;
                case FunctionOperatorType.Abs: return args[0] == null ? null : (object)Math.Abs(Convert.ToDecimal(args[0]));
                case FunctionOperatorType.Round: return args[0] == null ? null : (object)Math.Round(Convert.ToDecimal(args[0]), args.Count > 1 ? Convert.ToInt32(args[1]) : 0);
                case FunctionOperatorType.ToInt: return args[0] == null ? null : (object)Convert.ToInt32(args[0], CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToLong: return args[0] == null ? null : (object)Convert.ToInt64(args[0], CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToDouble: return args[0] == null ? null : (object)Convert.ToDouble(args[0], CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToDecimal: return args[0] == null ? null : (object)Convert.ToDecimal(args[0], CultureInfo.InvariantCulture);
                case FunctionOperatorType.Now: case FunctionOperatorType.LocalDateTimeNow: return DateTime.Now;
                case FunctionOperatorType.UtcNow: return DateTime.UtcNow;
                case FunctionOperatorType.Today: case FunctionOperatorType.LocalDateTimeToday: return today;
                case FunctionOperatorType.LocalDateTimeYesterday: return today.AddDays(-1);
                case FunctionOperatorType.LocalDateTimeTomorrow: return today.AddDays(1);
                case FunctionOperatorType.GetDate: return args[0] == null ? null : (object)Convert.ToDateTime(args[0]).Date;
                case FunctionOperatorType.GetYear: return args[0] == null ? null : (object)Convert.ToDateTime(args[0]).Year;
                case FunctionOperatorType.GetMonth: return args[0] == null ? null : (object)Convert.ToDateTime(args[0]).Month;
                case FunctionOperatorType.GetDay: return args[0] == null ? null : (object)Convert.ToDateTime(args[0]).Day;
                case FunctionOperatorType.AddDays: return args[0] == null ? null : (object)Convert.ToDateTime(args[0]).AddDays(Convert.ToDouble(args[1]));
                case FunctionOperatorType.AddMonths: return args[0] == null ? null : (object)Convert.ToDateTime(args[0]).AddMonths(Convert.ToInt32(args[1]));
                case FunctionOperatorType.AddYears: return args[0] == null ? null : (object)Convert.ToDateTime(args[0]).AddYears(Convert.ToInt32(args[1]));
                case FunctionOperatorType.DateDiffDay: return args[0] == null || args[1] == null ? null : (object)(int)(Convert.ToDateTime(args[1]).Date - Convert.ToDateTime(args[0]).Date).TotalDays;
                case FunctionOperatorType.IsOutlookIntervalToday: return InRange(args[0], today, today.AddDays(1));
                case FunctionOperatorType.IsOutlookIntervalYesterday: return InRange(args[0], today.AddDays(-1), today);
                case FunctionOperatorType.IsOutlookIntervalTomorrow: return InRange(args[0], today.AddDays(1), today.AddDays(2));
                case FunctionOperatorType.IsOutlookIntervalBeyondThisYear: return InRange(args[0], new DateTime(today.Year + 1, 1, 1), DateTime.MaxValue);
                case FunctionOperatorType.IsOutlookIntervalPriorThisYear: return InRange(args[0], DateTime.MinValue, new DateTime(today.Year, 1, 1));
            }
            // Custom functions always throw here, even when one has been registered. DevExpress
            // evaluates a custom function registered through
            // CriteriaOperator.RegisterCustomFunction.
            if (f.OperatorType == FunctionOperatorType.Custom || f.OperatorType == FunctionOperatorType.CustomNonDeterministic)
                throw new NotSupportedException("Custom criteria function '" + (f.Operands.FirstOrDefault() as OperandValue)?.Value + "' cannot be evaluated in memory.");
            throw new NotSupportedException("Criteria function " + f.OperatorType + " cannot be evaluated in memory.");
        }

        static bool InRange(object v, DateTime from, DateTime to) => v is DateTime d && d >= from && d < to;
    }

    public class InvalidPropertyPathException : Exception
    {
        public InvalidPropertyPathException(string message) : base(message) { }
    }
}

namespace DevExpress.Data.Linq
{
    using System.Linq.Expressions;
    using DevExpress.Data.Filtering.Helpers;

    /// <summary>Turns a criteria into a bool expression over the parameter (evaluated by the criteria evaluator).</summary>
    public class CriteriaToExpressionConverterForObjects
    {
        /// <summary>
        /// This stub does not translate the criteria into an expression tree. It wraps a delegate
        /// that calls the in-memory evaluator inside Expression.Invoke. The result therefore runs
        /// only when the expression is compiled or executed in memory, and a LINQ provider that
        /// translates expressions cannot turn it into a query. DevExpress builds an expression tree
        /// from the criteria's own operators.
        /// </summary>
        public Expression Convert(ParameterExpression parameter, CriteriaOperator criteria)
        {
            Func<object, bool> fit = o => CriteriaEvaluator.Fits(criteria, o);
            return Expression.Invoke(Expression.Constant(fit), Expression.Convert(parameter, typeof(object)));
        }
    }
}
