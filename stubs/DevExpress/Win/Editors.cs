// Stand-in for DevExpress WinForms (not served): DevExpress.XtraEditors editors, each shown by a Windows Forms control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Text editor: a TextBox; EditValue is the typed text, or the value set, shown with DisplayFormat.</summary>
    public class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            Inner.TextChanged += (s, e) => { if (!Syncing) OnInnerTextChanged(); OnTextChanged(e); };
            OnPropertiesChanged();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        protected override Control CreateInnerControl() => new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected TextBoxBase Box => Inner as TextBoxBase;

        protected virtual void OnInnerTextChanged()
        {
            SetEditValue(Inner.Text, false);
        }
        protected override void ShowValue() => Inner.Text = FormatValue(EditValue);
        protected virtual string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is string s) return s;
            var f = Properties.DisplayFormat;
            return f.FormatType != FormatType.None && !string.IsNullOrEmpty(f.FormatString) ? f.GetDisplayText(value) : Convert.ToString(value);
        }
        protected override void OnPropertiesChanged()
        {
            if (Inner is TextBox tb)
            {
                var p = Properties;
                tb.ReadOnly = p.ReadOnly || p is RepositoryItemButtonEdit b && b.TextEditStyle != TextEditStyles.Standard;
                // A MaxLength of 0 caps the box at 32767 characters in this stub, unlike
                // DevExpress, where a MaxLength of 0 means no length limit.
                tb.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                tb.PasswordChar = p.PasswordChar;
                tb.UseSystemPasswordChar = p.UseSystemPasswordChar;
                tb.CharacterCasing = p.CharacterCasing;
            }
            base.OnPropertiesChanged();
        }
        public int SelectionStart { get => Box?.SelectionStart ?? 0; set { if (Box != null) Box.SelectionStart = value; } }
        public int SelectionLength { get => Box?.SelectionLength ?? 0; set { if (Box != null) Box.SelectionLength = value; } }
        public string SelectedText { get => Box?.SelectedText ?? ""; set { if (Box != null) Box.SelectedText = value; } }
        public void Select(int start, int length) { if (Box != null) Box.Select(start, length); }
        public void DeselectAll() => Box?.DeselectAll();
        public void ScrollToCaret() => Box?.ScrollToCaret();
        /// <summary>
        /// MaskBox is the number 0 in this stub, unlike DevExpress, where MaskBox is the text box
        /// control the editor hosts.
        /// </summary>
        public int MaskBox => 0;
    }

    public class MemoEdit : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        protected override Control CreateInnerControl() => new TextBox { Multiline = true, AcceptsReturn = true, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override void OnPropertiesChanged()
        {
            if (Inner is TextBox tb && Properties is RepositoryItemMemoEdit p) { tb.ScrollBars = p.ScrollBars; tb.WordWrap = p.WordWrap; tb.AcceptsTab = p.AcceptsTab; }
            base.OnPropertiesChanged();
        }
        public string[] Lines { get => ((TextBox)Inner).Lines; set => ((TextBox)Inner).Lines = value; }
        /// <summary>Mono's multi-line TextBox takes back its own last set size when its window is made: that size is kept the memo's.</summary>
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Inner.Size = ClientSize; }
    }

    /// <summary>Text editor with buttons at its right; a click raises ButtonClick with the button.</summary>
    public class ButtonEdit : TextEdit
    {
        // A plain panel, not a layout panel: a real ButtonEdit paints its buttons, so code that walks a form's layout panels never reaches them.
        // Mono draws no text on a 20 px high button in the default font.
        static readonly Font ButtonFont = new Font(Control.DefaultFont.FontFamily, 7f);
        readonly Panel strip = new Panel { Dock = DockStyle.Right, Width = 0, Margin = Padding.Empty, Padding = Padding.Empty };
        public ButtonEdit()
        {
            Controls.Add(strip);
            strip.SendToBack();
            Inner.BringToFront();
            BuildButtons();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public event ButtonPressedEventHandler ButtonPressed { add => Properties.ButtonPressed += value; remove => Properties.ButtonPressed -= value; }
        /// <summary>Buttons the hosted control does not draw itself (a drop-down list draws its own arrow).</summary>
        protected virtual bool ShowsButton(EditorButton b) => b.Visible;
        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); BuildButtons(); }
        void BuildButtons()
        {
            if (strip == null) return;
            strip.Controls.Clear();
            int x = 0;
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!ShowsButton(b)) continue;
                var button = b;
                var c = new Button { Text = b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown ? "v" : b.DisplayText, Image = b.Image, Enabled = b.Enabled && Enabled, Location = new Point(x, 0), Width = b.Width > 0 ? b.Width : 22, Height = 20, Font = ButtonFont, Margin = Padding.Empty, TabStop = false, Tag = b };
                c.Click += (s, e) => PerformClick(button);
                strip.Controls.Add(c);
                x += c.Width;
            }
            strip.Width = x;
            strip.Visible = strip.Controls.Count > 0;
        }
        public void PerformClick(EditorButton button) => Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
    }

    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit() { Inner.Cursor = Cursors.Hand; Inner.ForeColor = Color.Blue; Inner.Click += (s, e) => ShowBrowser(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;
        public event OpenLinkEventHandler OpenLink { add => Properties.OpenLink += value; remove => Properties.OpenLink -= value; }
        /// <summary>Raises OpenLink; unless handled, opens the link with the shell.</summary>
        public void ShowBrowser()
        {
            var e = new OpenLinkEventArgs(EditValue ?? Text);
            Properties.RaiseOpenLink(this, e);
            if (e.Handled || e.EditValue == null || Convert.ToString(e.EditValue) == "") return;
            try { System.Diagnostics.Process.Start(Convert.ToString(e.EditValue)); } catch (Exception) { }
        }
    }

    /// <summary>Base of drop-down editors: popup events and state.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public event CancelEventHandler QueryPopUp { add => Properties.QueryPopUp += value; remove => Properties.QueryPopUp -= value; }
        public event CancelEventHandler QueryCloseUp { add => Properties.QueryCloseUp += value; remove => Properties.QueryCloseUp -= value; }
        public event EventHandler Popup { add => Properties.Popup += value; remove => Properties.Popup -= value; }
        public event CloseUpEventHandler CloseUp { add => Properties.CloseUp += value; remove => Properties.CloseUp -= value; }
        public event EventHandler Closed { add => Properties.Closed += value; remove => Properties.Closed -= value; }
        public event EventHandler BeforePopup { add => Properties.BeforePopup += value; remove => Properties.BeforePopup -= value; }
        protected ComboBox Combo => Inner as ComboBox;
        protected override bool ShowsButton(EditorButton b) => base.ShowsButton(b) && (Combo == null || b.Kind != ButtonPredefines.Combo && b.Kind != ButtonPredefines.DropDown);
        public virtual bool IsPopupOpen => Combo != null && Combo.DroppedDown;
        public virtual void ShowPopup() { if (Combo != null) Combo.DroppedDown = true; }
        public virtual void ClosePopup() { if (Combo != null) Combo.DroppedDown = false; }
        /// <summary>
        /// CancelPopup does exactly what ClosePopup does in this stub, unlike DevExpress, where
        /// CancelPopup closes the popup without accepting the value chosen in it.
        /// </summary>
        public void CancelPopup() => ClosePopup();

        /// <summary>Hooks popup events of a hosted ComboBox.</summary>
        protected void HookCombo()
        {
            var c = Combo;
            c.DropDown += (s, e) => { if (!Properties.RaiseQueryPopUp(this)) BeginInvoke((Action)(() => c.DroppedDown = false)); };
            c.DropDownClosed += (s, e) => Properties.RaiseCloseUp(this, new CloseUpEventArgs(EditValue));
        }
    }

    /// <summary>Combo box: a ComboBox showing Properties.Items; EditValue is the selected item (or typed text).</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            var c = Combo;
            c.FormattingEnabled = true;
            c.Format += (s, e) => e.Value = Properties.GetItemText(this, e.ListItem);
            c.SelectedIndexChanged += (s, e) =>
            {
                if (Syncing) return;
                SetEditValue(c.SelectedIndex >= 0 ? ValueOf(Properties.Items[c.SelectedIndex]) : null, false);
            };
            c.DrawItem += (s, e) => DrawInnerItem(e);
            c.KeyPress += (s, e) => { if (Properties.TextEditStyle != TextEditStyles.Standard || Properties.ReadOnly) e.Handled = true; };
            HookCombo();
            FillItems();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        protected override Control CreateInnerControl() => new ComboBox { IntegralHeight = false };
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged { add => Properties.SelectedIndexChanged += value; remove => Properties.SelectedIndexChanged -= value; }
        public event EventHandler SelectedValueChanged { add => Properties.SelectedValueChanged += value; remove => Properties.SelectedValueChanged -= value; }
        public event ListBoxDrawItemEventHandler DrawItem { add { Properties.DrawItem += value; OnPropertiesChanged(); } remove => Properties.DrawItem -= value; }
        int lastIndex = -1;
        protected virtual void OnSelectedIndexChanged() => Properties.RaiseSelectedIndexChanged(this);
        /// <summary>EditValueChanged, then SelectedIndexChanged when the selected item changed (by the user or in code).</summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = Combo.SelectedIndex;
            if (index != lastIndex) { lastIndex = index; OnSelectedIndexChanged(); }
        }

        protected virtual object ValueOf(object item) => item;
        protected virtual int IndexOfValue(object value)
        {
            var items = Properties.Items;
            for (int i = 0; i < items.Count; i++) if (Equals(ValueOf(items[i]), value)) return i;
            return -1;
        }
        void FillItems()
        {
            var c = Combo;
            if (c == null) return;
            Syncing = true;
            try
            {
                c.BeginUpdate();
                c.Items.Clear();
                foreach (var i in Properties.Items) c.Items.Add(i);
                c.Sorted = false;
                c.EndUpdate();
            }
            finally { Syncing = false; }
        }
        protected override void OnPropertiesChanged()
        {
            var c = Combo;
            if (c != null)
            {
                var p = Properties;
                bool sameItems = c.Items.Count == p.Items.Count;
                for (int i = 0; sameItems && i < c.Items.Count; i++) sameItems = ReferenceEquals(c.Items[i], p.Items[i]);
                if (!sameItems) FillItems();
                // Always a DropDown so a value that is not an item still shows its text; typing is blocked unless the text editor is enabled.
                c.DropDownStyle = ComboBoxStyle.DropDown;
                c.MaxDropDownItems = Math.Max(1, p.DropDownRows);
                c.DrawMode = p.HasDrawItem ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
                if (p.DropDownItemHeight > 0) c.ItemHeight = p.DropDownItemHeight;
            }
            base.OnPropertiesChanged();
        }
        protected override void ShowValue()
        {
            var c = Combo;
            // Items added inside BeginUpdate/EndUpdate are shown when a value of them is chosen before EndUpdate.
            if (c.Items.Count != Properties.Items.Count) FillItems();
            int index = IndexOfValue(EditValue);
            c.SelectedIndex = index;
            if (index < 0) c.Text = FormatValue(EditValue);
        }
        protected override void OnInnerTextChanged()
        {
            var c = Combo;
            if (c.SelectedIndex < 0 && Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly) base.OnInnerTextChanged();
        }
        void DrawInnerItem(DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            var item = Properties.Items[e.Index];
            var args = new ListBoxDrawItemEventArgs(e.Graphics, new AppearanceObject(), e.Bounds, item, e.Index, e.State);
            args.Appearance.Font = e.Font;
            Properties.RaiseDrawItem(this, args);
            if (args.Handled) return;
            e.DrawBackground();
            using (var b = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(Properties.GetItemText(this, item), args.Appearance.Font, b, e.Bounds);
            e.DrawFocusRectangle();
        }

        public int SelectedIndex
        {
            get => Combo.SelectedIndex;
            set { if (value >= -1 && value < Properties.Items.Count) EditValue = value < 0 ? null : ValueOf(Properties.Items[value]); }
        }
        public object SelectedItem
        {
            get { int i = Combo.SelectedIndex; return i >= 0 ? Properties.Items[i] : EditValue; }
            set { int i = Properties.Items.IndexOf(value); EditValue = i >= 0 ? ValueOf(Properties.Items[i]) : value; }
        }
    }

    /// <summary>Combo box of ImageComboBoxItems; EditValue is the selected item's Value, the text its Description.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override object ValueOf(object item) => item is ImageComboBoxItem i ? i.Value : item;
        public new ImageComboBoxItem SelectedItem { get => base.SelectedItem as ImageComboBoxItem; set => base.SelectedItem = value; }
    }

    /// <summary>Look-up editor: a drop-down list of the DataSource rows showing DisplayMember; EditValue is the row's ValueMember.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        IBindingList watched;
        public LookUpEditBase()
        {
            var c = Combo;
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.FormattingEnabled = true;
            c.Format += (s, e) => e.Value = Convert.ToString(Properties.GetDisplayValue(RowOf(e.ListItem)));
            c.SelectedIndexChanged += (s, e) =>
            {
                if (Syncing) return;
                SetEditValue(c.SelectedIndex >= 0 ? Properties.GetKeyValue(RowOf(c.Items[c.SelectedIndex])) : null, false);
            };
            HookCombo();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();
        protected override Control CreateInnerControl() => new ComboBox { IntegralHeight = false };
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;

        /// <summary>Reloads the rows from the data source and selects EditValue again.</summary>
        protected void FillRows()
        {
            var c = Combo;
            if (c == null) return;
            var rows = Properties.GetRows();
            if (!ReferenceEquals(watched, rows)) { if (watched != null) watched.ListChanged -= OnListChanged; watched = rows as IBindingList; if (watched != null) watched.ListChanged += OnListChanged; }
            Syncing = true;
            try
            {
                c.BeginUpdate();
                c.Items.Clear();
                foreach (var r in rows) c.Items.Add(r ?? NullRow);
                c.EndUpdate();
            }
            finally { Syncing = false; }
            UpdateDisplay();
        }
        void OnListChanged(object sender, ListChangedEventArgs e) { if (!IsDisposed) FillRows(); }
        protected override void OnPropertiesChanged() { FillRows(); base.OnPropertiesChanged(); }
        protected override void ShowValue()
        {
            var c = Combo;
            int index = -1;
            for (int i = 0; i < c.Items.Count && index < 0; i++) if (RepositoryItemLookUpEditBase.KeyEquals(Properties.GetKeyValue(RowOf(c.Items[i])), EditValue)) index = i;
            c.SelectedIndex = index;
        }
        protected override void OnInnerTextChanged() { }
        public override void Refresh() { FillRows(); base.Refresh(); }
        public int ItemIndex { get => Combo.SelectedIndex; set => EditValue = value >= 0 && value < Combo.Items.Count ? Properties.GetKeyValue(RowOf(Combo.Items[value])) : null; }
        public object GetSelectedDataRow() => Combo.SelectedIndex >= 0 ? RowOf(Combo.Items[Combo.SelectedIndex]) : null;
        /// <summary>Stands in the ComboBox for a null row of the data source (a ComboBox item can't be null); shown as an empty line.</summary>
        static readonly object NullRow = new object();
        static object RowOf(object item) => ReferenceEquals(item, NullRow) ? null : item;
        public object GetColumnValue(string fieldName) => Properties.GetRowValue(GetSelectedDataRow(), fieldName);
        public object GetColumnValue(LookUpColumnInfo column) => GetColumnValue(column?.FieldName);
        public override string Text { get => Combo.SelectedIndex >= 0 ? Convert.ToString(Properties.GetDisplayValue(GetSelectedDataRow())) : Properties.NullText ?? ""; set { } }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        /// <summary>
        /// The stub declares this event but never raises it, unlike DevExpress, which raises
        /// ProcessNewValue when the typed text matches no row of the data source.
        /// </summary>
        public event EventHandler<CustomDisplayTextEventArgs> ProcessNewValue;
    }

    public class SearchLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
    }

    /// <summary>Date editor: a DateTimePicker; EditValue is the date or null (blank).</summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit()
        {
            var p = Picker;
            p.ValueChanged += (s, e) => { if (Syncing) return; SetEditValue(p.Value, false); p.Format = DateTimePickerFormat.Short; };
            UpdateDisplay();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        protected override Control CreateInnerControl() => new DateTimePicker { Format = DateTimePickerFormat.Short };
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        DateTimePicker Picker => (DateTimePicker)Inner;
        protected override bool ShowsButton(EditorButton b) => false;
        protected override void ShowValue()
        {
            var p = Picker;
            if (EditValue is DateTime d) { p.Value = d < p.MinDate ? p.MinDate : d > p.MaxDate ? p.MaxDate : d; p.Format = DateTimePickerFormat.Short; }
            else { p.Format = DateTimePickerFormat.Custom; p.CustomFormat = " "; }
        }
        protected override void OnInnerTextChanged() { }
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        public DateTime? DateOnly => EditValue is DateTime d ? d.Date : (DateTime?)null;
    }

    public class BaseSpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemBaseSpinEdit();
        protected override bool ShowsButton(EditorButton b) => false;
        protected override void OnInnerTextChanged() { }
    }

    /// <summary>Time editor: a DateTimePicker with up/down buttons; EditValue is a DateTime.</summary>
    public class TimeEdit : BaseSpinEdit
    {
        public TimeEdit()
        {
            var p = Picker;
            p.ValueChanged += (s, e) => { if (Syncing) return; SetEditValue(p.Value, false); };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        protected override Control CreateInnerControl() => new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", ShowUpDown = true };
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        DateTimePicker Picker => (DateTimePicker)Inner;
        protected override void OnPropertiesChanged()
        {
            var mask = Properties.Mask.EditMask;
            if (Picker != null) Picker.CustomFormat = string.IsNullOrEmpty(mask) ? "HH:mm:ss" : mask;
            base.OnPropertiesChanged();
        }
        protected override void ShowValue() { if (EditValue is DateTime d && d >= Picker.MinDate && d <= Picker.MaxDate) Picker.Value = d; else if (EditValue is TimeSpan t) Picker.Value = DateTime.Today + t; }
        public DateTime Time { get => EditValue is DateTime d ? d : EditValue is TimeSpan t ? DateTime.MinValue + t : DateTime.MinValue; set => EditValue = value; }
    }

    /// <summary>Number editor: a NumericUpDown; EditValue is a decimal. MinValue = MaxValue = 0 means no limits.</summary>
    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit()
        {
            var n = Numeric;
            n.ValueChanged += (s, e) => { if (Syncing) return; SetEditValue(n.Value, false); };
            OnPropertiesChanged();
            EditValue = 0m;
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        protected override Control CreateInnerControl() => new NumericUpDown();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        NumericUpDown Numeric => (NumericUpDown)Inner;
        protected override void OnPropertiesChanged()
        {
            var n = Numeric;
            if (n != null)
            {
                var p = Properties;
                bool limited = p.MinValue != 0 || p.MaxValue != 0;
                // With MinValue and MaxValue both 0, this stub still clamps values to the range of
                // minus to plus one trillion, unlike DevExpress, where zero limits leave the value
                // unbounded.
                n.Minimum = limited ? p.MinValue : -1000000000000m;
                n.Maximum = limited ? p.MaxValue : 1000000000000m;
                n.Increment = p.Increment;
                n.DecimalPlaces = p.IsFloatValue ? 2 : 0;
                n.ReadOnly = p.ReadOnly;
            }
            base.OnPropertiesChanged();
        }
        protected override void ShowValue()
        {
            var n = Numeric;
            decimal v = 0;
            try { if (EditValue != null && !(EditValue is DBNull)) v = Convert.ToDecimal(EditValue); } catch (Exception) { }
            n.Value = Math.Min(n.Maximum, Math.Max(n.Minimum, v));
        }
        public decimal Value
        {
            get { try { return EditValue == null || EditValue is DBNull ? 0 : Convert.ToDecimal(EditValue); } catch (Exception) { return 0; } }
            set => EditValue = value;
        }
    }

    /// <summary>Check box; EditValue maps to the check state through ValueChecked/ValueUnchecked.</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            var b = Box;
            b.CheckStateChanged += (s, e) =>
            {
                if (Syncing) return;
                SetEditValue(Properties.GetValue(this, b.CheckState), false);
                OnCheckStateChanged();
            };
            base.EditValue = false;
            OnPropertiesChanged();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        protected override Control CreateInnerControl() => new CheckBox { AutoSize = false, UseMnemonic = false };
        protected override Size DefaultEditSize => new Size(75, 19);
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        CheckBox Box => (CheckBox)Inner;
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        protected virtual void OnCheckStateChanged()
        {
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit other && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex) other.Checked = false;
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void ShowValue()
        {
            var before = Box.CheckState;
            Box.CheckState = Properties.GetCheckState(this, EditValue);
            if (before != Box.CheckState) { Syncing = false; OnCheckStateChanged(); Syncing = true; }
        }
        protected override void OnPropertiesChanged()
        {
            var b = Box;
            if (b != null) { b.Text = Properties.Caption; b.AutoCheck = !Properties.ReadOnly; b.ThreeState = Properties.AllowGrayed; }
            base.OnPropertiesChanged();
        }
        public override string Text { get => Properties.Caption ?? ""; set => Properties.Caption = value; }
        public bool Checked { get => Box.CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState { get => Box.CheckState; set => EditValue = Properties.GetValue(this, value); }
        public void Toggle() => Checked = !Checked;
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the selected item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        int selectedIndex = -1;
        public RadioGroup() { OnPropertiesChanged(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        protected override Control CreateInnerControl() => new TableLayoutPanel();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        TableLayoutPanel Table => (TableLayoutPanel)Inner;
        public event EventHandler SelectedIndexChanged;

        protected override void OnPropertiesChanged()
        {
            var t = Table;
            if (t == null) return;
            var items = Properties.Items;
            if (selectedIndex < 0 || selectedIndex >= items.Count) selectedIndex = items.GetItemIndexByValue(EditValue);
            t.SuspendLayout();
            t.Controls.Clear();
            t.ColumnStyles.Clear(); t.RowStyles.Clear();
            int cols = Properties.Columns > 0 ? Properties.Columns : Height >= items.Count * 22 ? 1 : Math.Max(1, items.Count);
            int rows = Math.Max(1, (items.Count + cols - 1) / cols);
            t.ColumnCount = cols; t.RowCount = rows;
            for (int i = 0; i < cols; i++) t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / cols));
            for (int i = 0; i < rows; i++) t.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                var rb = new RadioButton { Text = items[i].Description, Enabled = items[i].Enabled, Visible = items[i].Visible, AutoSize = true, Anchor = AnchorStyles.Left, AutoCheck = !Properties.ReadOnly, Checked = i == selectedIndex };
                rb.CheckedChanged += (s, e) => { if (rb.Checked && !Syncing) SelectedIndex = index; };
                t.Controls.Add(rb, i % cols, i / cols);
            }
            t.ResumeLayout();
            base.OnPropertiesChanged();
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); if (Properties.Columns == 0 && Properties.Items.Count > 1) OnPropertiesChanged(); }
        protected override void ShowValue()
        {
            var items = Properties.Items;
            // Items may share a value (often null): the selected one stays while it still matches.
            int index = selectedIndex >= 0 && selectedIndex < items.Count && Equals(items[selectedIndex].Value, EditValue) ? selectedIndex : items.GetItemIndexByValue(EditValue);
            bool changed = index != selectedIndex;
            selectedIndex = index;
            for (int i = 0; i < Table.Controls.Count; i++) ((RadioButton)Table.Controls[i]).Checked = i == index;
            if (changed) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= Properties.Items.Count || value == selectedIndex) return;
                if (value >= 0 && !Equals(Properties.Items[value].Value, EditValue)) { EditValue = Properties.Items[value].Value; if (selectedIndex == value) return; }
                selectedIndex = value;
                Syncing = true;
                try { for (int i = 0; i < Table.Controls.Count; i++) ((RadioButton)Table.Controls[i]).Checked = i == value; } finally { Syncing = false; }
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Picture box; EditValue is the Image (or image bytes).</summary>
    public class PictureEdit : BaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        protected override Control CreateInnerControl() => new PictureBox();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        PictureBox Box => (PictureBox)Inner;
        protected override void ShowValue() => Box.Image = Image;
        protected override void OnPropertiesChanged()
        {
            if (Box != null)
            {
                var m = Properties.SizeMode;
                Box.SizeMode = m == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : m == PictureSizeMode.Zoom || m == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : m == PictureSizeMode.Clip ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Zoom;
            }
            base.OnPropertiesChanged();
        }
        public Image Image
        {
            get
            {
                if (EditValue is Image i) return i;
                if (EditValue is byte[] b && b.Length > 0) { try { return Image.FromStream(new System.IO.MemoryStream(b)); } catch (Exception) { } }
                return null;
            }
            set => EditValue = value;
        }
        /// <summary>
        /// LoadImage does nothing in this stub, unlike DevExpress, which opens a file dialog and
        /// loads the chosen picture into the editor.
        /// </summary>
        public void LoadImage() { }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        { Graphics = graphics; Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state; Cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics); }
        public Graphics Graphics { get; }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
        public AppearanceObject Appearance { get; set; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
        /// <summary>
        /// DefaultDraw paints nothing in this stub, unlike DevExpress, which draws the item with
        /// its default look.
        /// </summary>
        public void DefaultDraw() { }
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    public class CustomItemDisplayTextEventArgs : EventArgs
    {
        public CustomItemDisplayTextEventArgs(RepositoryItem item, object value, string displayText) { RepositoryItem = item; Item = value; Value = value; DisplayText = displayText; }
        public RepositoryItem RepositoryItem { get; }
        public object Item { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomItemDisplayTextEventHandler(object sender, CustomItemDisplayTextEventArgs e);
}
