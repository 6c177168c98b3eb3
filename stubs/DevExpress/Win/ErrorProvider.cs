// Stand-in for DevExpress WinForms (not served): DevExpress.XtraEditors.DXErrorProvider (error info, validation rules and providers), only what the parts call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
    public enum ValidationMode { Default, Auto, Manual }
    public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }

    public class ErrorInfo
    {
        public ErrorInfo() { }
        public ErrorInfo(string errorText, ErrorType errorType) { ErrorText = errorText; ErrorType = errorType; }
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; }
    }

    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);
        void GetError(ErrorInfo info);
    }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; } = ErrorType.Default;
        public bool CaseSensitive { get; set; }
        public abstract bool Validate(Control control, object value);
    }

    public class ValidationRule : ValidationRuleBase
    {
        public override bool Validate(Control control, object value) => true;
    }

    /// <summary>Checks a value with an operator against Value1/Value2 (IsBlank, IsNotBlank, comparisons, text tests).</summary>
    public class ConditionValidationRule : ValidationRule
    {
        public ConditionValidationRule() { }
        public ConditionValidationRule(string name, ConditionOperator conditionOperator) { ConditionOperator = conditionOperator; }
        public ConditionValidationRule(string name, ConditionOperator conditionOperator, object value1) : this(name, conditionOperator) { Value1 = value1; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public override bool Validate(Control control, object value)
        {
            string s = value == null || value is DBNull ? "" : Convert.ToString(value);
            string v1 = Convert.ToString(Value1) ?? "";
            var cmp = CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int Compare(object a) { try { return System.Collections.Comparer.Default.Compare(value, a == null || value == null ? a : Convert.ChangeType(a, value.GetType())); } catch (Exception) { return string.Compare(s, Convert.ToString(a), cmp); } }
            switch (ConditionOperator)
            {
                case ConditionOperator.IsBlank: return s.Trim().Length == 0;
                case ConditionOperator.IsNotBlank: return s.Trim().Length > 0;
                case ConditionOperator.Equals: return string.Equals(s, v1, cmp);
                case ConditionOperator.NotEquals: return !string.Equals(s, v1, cmp);
                case ConditionOperator.BeginsWith: return s.StartsWith(v1, cmp);
                case ConditionOperator.EndsWith: return s.EndsWith(v1, cmp);
                case ConditionOperator.Contains: return s.IndexOf(v1, cmp) >= 0;
                case ConditionOperator.NotContains: return s.IndexOf(v1, cmp) < 0;
                case ConditionOperator.Less: return Compare(Value1) < 0;
                case ConditionOperator.LessOrEqual: return Compare(Value1) <= 0;
                case ConditionOperator.Greater: return Compare(Value1) > 0;
                case ConditionOperator.GreaterOrEqual: return Compare(Value1) >= 0;
                case ConditionOperator.Between: return Compare(Value1) >= 0 && Compare(Value2) <= 0;
                case ConditionOperator.NotBetween: return Compare(Value1) < 0 || Compare(Value2) > 0;
                default: return true;
            }
        }
    }

    /// <summary>Shows an error icon next to controls.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly Dictionary<Control, string> errors = new Dictionary<Control, string>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get => provider.ContainerControl; set => provider.ContainerControl = value; }
        public object DataSource { get => provider.DataSource; set => provider.DataSource = value; }
        public string DataMember { get => provider.DataMember; set => provider.DataMember = value; }
        public bool HasErrors => errors.Count > 0;
        public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (string.IsNullOrEmpty(errorText)) errors.Remove(control); else errors[control] = errorText;
            // Every error shows the single icon of the WinForms ErrorProvider, and the error type
            // is passed on but not used for display, unlike DevExpress DXErrorProvider, which
            // picks its icon by ErrorType.
            provider.SetError(control, errorText ?? "");
        }
        public string GetError(Control control) => errors.TryGetValue(control, out var e) ? e : "";
        public void ClearErrors() { foreach (var c in new List<Control>(errors.Keys)) provider.SetError(c, ""); errors.Clear(); }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Validates controls with their rules: the value is a BaseEdit's EditValue or a control's Text.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        readonly DXErrorProvider errorProvider = new DXErrorProvider();
        readonly List<Control> invalid = new List<Control>();
        ValidationMode mode;
        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container?.Add(this); }
        public ValidationMode ValidationMode
        {
            get => mode;
            set { mode = value; foreach (var c in rules.Keys) Hook(c); }
        }
        public event ValidationFailedEventHandler ValidationFailed;
        public event ValidationSucceededEventHandler ValidationSucceeded;

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (control == null) return;
            if (rule == null) { rules.Remove(control); return; }
            rules[control] = rule;
            Hook(control);
        }
        public ValidationRuleBase GetValidationRule(Control control) => rules.TryGetValue(control, out var r) ? r : null;
        void Hook(Control c)
        {
            c.Validating -= OnValidating;
            if (mode == ValidationMode.Auto) c.Validating += OnValidating;
        }
        void OnValidating(object sender, CancelEventArgs e) => Validate((Control)sender);

        static object ValueOf(Control c) => c is BaseEdit be ? be.EditValue : c.Text;
        public bool Validate()
        {
            bool ok = true;
            foreach (var c in rules.Keys) ok &= Validate(c);
            return ok;
        }
        public bool Validate(Control control)
        {
            if (!rules.TryGetValue(control, out var rule)) return true;
            bool ok = rule.Validate(control, ValueOf(control));
            if (ok) { RemoveControlError(control); ValidationSucceeded?.Invoke(this, new ValidationSucceededEventArgs(control)); }
            else
            {
                if (!invalid.Contains(control)) invalid.Add(control);
                errorProvider.SetError(control, rule.ErrorText, rule.ErrorType);
                ValidationFailed?.Invoke(this, new ValidationFailedEventArgs(control, rule.ErrorText, rule.ErrorType));
            }
            return ok;
        }
        public IList<Control> GetInvalidControls() => invalid.AsReadOnly();
        public void RemoveControlError(Control control) { invalid.Remove(control); errorProvider.SetError(control, null); }
        public void RemoveControlError(string controlName) { foreach (var c in new List<Control>(invalid)) if (c.Name == controlName) RemoveControlError(c); }
    }

    public class ValidationFailedEventArgs : EventArgs
    {
        public ValidationFailedEventArgs(Control invalidControl, string errorText, ErrorType errorType) { InvalidControl = invalidControl; ErrorText = errorText; ErrorType = errorType; }
        public Control InvalidControl { get; }
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
    }
    public delegate void ValidationFailedEventHandler(object sender, ValidationFailedEventArgs e);
    public class ValidationSucceededEventArgs : EventArgs
    {
        public ValidationSucceededEventArgs(Control validControl) { ValidControl = validControl; }
        public Control ValidControl { get; }
    }
    public delegate void ValidationSucceededEventHandler(object sender, ValidationSucceededEventArgs e);
}
