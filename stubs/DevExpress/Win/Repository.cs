// Stand-in for DevExpress WinForms (not served): DevExpress.XtraEditors.Repository (editor settings), only what the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, DateOnly, TimeOnly }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool ShowPlaceHolders { get; set; } = true;
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
    }

    /// <summary>Mask options by name (Set) or by a typed settings object (Configure).</summary>
    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public object MaskManagerSettings { get; private set; }
        public void Set(string name, object value) => values[name] = value;
        public object Get(string name) => values.TryGetValue(name, out var v) ? v : null;
        public string MaskExpression { get => Get("mask") as string; set => Set("mask", value); }
        public void Configure<T>(Action<T> configure) where T : new()
        {
            var settings = MaskManagerSettings is T t ? t : new T();
            configure?.Invoke(settings);
            MaskManagerSettings = settings;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    /// <summary>Settings of an editor; owner editors and grid columns read them. Changed tells the owner to re-apply.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly; string nullText = "";
        public event EventHandler PropertiesChanged;
        protected void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);
        public BaseEdit OwnerEdit { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public string NullText { get => nullText; set { nullText = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public ExportMode ExportMode { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);
        internal void RaiseDoubleClick(object sender) => DoubleClick?.Invoke(sender, EventArgs.Empty);
        public event CustomDisplayTextEventHandler CustomDisplayText;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);

        /// <summary>The text shown for a value: DisplayFormat, then CustomDisplayText.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            string text = editValue == null || editValue is DBNull ? NullText ?? "" : DisplayFormat.GetDisplayText(editValue);
            if (CustomDisplayText != null) { var e = new CustomDisplayTextEventArgs(editValue, text); CustomDisplayText(OwnerEdit ?? (object)this, e); text = e.DisplayText; }
            return text;
        }
        /// <summary>
        /// Empty in this stub, so every setter raises PropertiesChanged at once even between
        /// BeginInit and EndInit; DevExpress holds those notifications back until EndInit.
        /// </summary>
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        /// <summary>Takes the settings of another item (the editors of bars and grids use the designer's item).</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null || item == this) return;
            readOnly = item.readOnly; nullText = item.nullText; BorderStyle = item.BorderStyle; AutoHeight = item.AutoHeight;
            DisplayFormat.FormatType = item.DisplayFormat.FormatType; DisplayFormat.FormatString = item.DisplayFormat.FormatString;
            OnPropertiesChanged();
        }
        public virtual BaseEdit CreateEditor() => null;
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; char passwordChar; bool useSystemPasswordChar; CharacterCasing casing;
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public bool UseMaskAsDisplayFormat { get => Mask.UseMaskAsDisplayFormat; set => Mask.UseMaskAsDisplayFormat = value; }
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; OnPropertiesChanged(); } }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool UseReadOnlyAppearance { get; set; } = true;
        public bool ValidateOnEnterKey { get; set; }
        public bool HideSelection { get; set; } = true;
        public HorzAlignment HAlignment { get; set; }
        public override BaseEdit CreateEditor() => new TextEdit();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); ButtonClick?.Invoke(sender, e); }
        public override BaseEdit CreateEditor() => new ButtonEdit();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; } = true;
        public bool ShowPopupShadow { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ImmediatePopup { get; set; }
        public event CloseUpEventHandler CloseUp;
        public event CancelEventHandler QueryPopUp;
        public event CancelEventHandler QueryCloseUp;
        public event EventHandler Popup;
        public event EventHandler Closed;
        public event EventHandler BeforePopup;
        internal bool RaiseQueryPopUp(object sender) { var e = new CancelEventArgs(); BeforePopup?.Invoke(sender, e); QueryPopUp?.Invoke(sender, e); if (!e.Cancel) Popup?.Invoke(sender, EventArgs.Empty); return !e.Cancel; }
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUp?.Invoke(sender, e); Closed?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        bool sorted;
        readonly ComboBoxItemCollection items;
        public RepositoryItemComboBox() { items = CreateItemCollection(); items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        protected virtual ComboBoxItemCollection CreateItemCollection() => new ComboBoxItemCollection();
        public ComboBoxItemCollection Items => items;
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public bool Sorted { get => sorted; set { sorted = value; OnPropertiesChanged(); } }
        public bool AutoComplete { get; set; } = true;
        public bool CaseSensitiveSearch { get; set; }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public bool UseCtrlScroll { get; set; }
        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;
        public event ListBoxDrawItemEventHandler DrawItem;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal string GetItemText(object sender, object item)
        {
            string text = item?.ToString() ?? "";
            if (CustomItemDisplayText != null) { var e = new CustomItemDisplayTextEventArgs(this, item, text); CustomItemDisplayText(sender, e); text = e.DisplayText; }
            return text;
        }
        internal bool HasDrawItem => DrawItem != null;
        internal void RaiseDrawItem(object sender, ListBoxDrawItemEventArgs e) => DrawItem?.Invoke(sender, e);
        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemComboBox cb && cb != this)
            {
                TextEditStyle = cb.TextEditStyle;
                // The items are copied between BeginUpdate and EndUpdate, and TextEditStyle goes
                // through its setter before base.Assign raises its own notification.
                Items.BeginUpdate(); Items.Clear(); foreach (var i in cb.Items) Items.Add(i); Items.EndUpdate();
            }
            base.Assign(item);
        }
        public override BaseEdit CreateEditor() => new ComboBoxEdit();
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override ComboBoxItemCollection CreateItemCollection() => new ImageComboBoxItemCollection();
        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(object editValue) => Items.GetItem(editValue)?.Description ?? base.GetDisplayText(editValue);
        public override BaseEdit CreateEditor() => new ImageComboBoxEdit();
    }

    /// <summary>Rows of a list data source read through property descriptors.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource; string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public bool ShowFooter { get; set; } = true;
        public int PopupWidth { get; set; }
        public override void Assign(RepositoryItem item)
        {
            // The backing fields are set directly so the three setters do not each raise
            // PropertiesChanged; base.Assign raises it once afterwards.
            if (item is RepositoryItemLookUpEditBase lu && lu != this) { dataSource = lu.dataSource; displayMember = lu.displayMember; valueMember = lu.valueMember; }
            base.Assign(item);
        }
        public bool ShowClearButton { get; set; }

        public IList GetRows()
        {
            object ds = dataSource is IListSource ls ? ls.GetList() : dataSource;
            if (ds is IList list) return list;
            if (ds is IEnumerable en) { var l = new ArrayList(); foreach (var o in en) l.Add(o); return l; }
            return new ArrayList();
        }
        static object Read(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            if (row is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(member) ? drv[member] : null;
            var pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd?.GetValue(row);
        }
        public object GetKeyValue(object row) => Read(row, ValueMember);
        public object GetDisplayValue(object row) => Read(row, DisplayMember);
        public object GetRowValue(object row, string fieldName) => Read(row, fieldName);
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            foreach (var row in GetRows()) if (KeyEquals(GetKeyValue(row), keyValue)) return row;
            return null;
        }
        public object GetDataSourceValue(string fieldName, int rowIndex) { var rows = GetRows(); return rowIndex >= 0 && rowIndex < rows.Count ? Read(rows[rowIndex], fieldName) : null; }
        public object GetDisplayValueByKeyValue(object keyValue) { var row = GetDataSourceRowByKeyValue(keyValue); return row == null ? null : GetDisplayValue(row); }
        public int GetIndexByKeyValue(object keyValue) { var rows = GetRows(); for (int i = 0; i < rows.Count; i++) if (KeyEquals(GetKeyValue(rows[i]), keyValue)) return i; return -1; }
        public object GetKeyValue(int rowIndex) { var rows = GetRows(); return rowIndex >= 0 && rowIndex < rows.Count ? GetKeyValue(rows[rowIndex]) : null; }
        public string GetDisplayTextByKeyValue(object keyValue) => GetDisplayText(keyValue);
        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return base.GetDisplayText(editValue);
            var row = GetDataSourceRowByKeyValue(editValue);
            return row == null ? NullText ?? "" : Convert.ToString(GetDisplayValue(row));
        }
        internal static bool KeyEquals(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null || a is DBNull || b is DBNull) return false;
            try { return Equals(Convert.ChangeType(b, a.GetType()), a); } catch { return string.Equals(a.ToString(), b.ToString()); }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit() { Columns.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public int DropDownRows { get; set; } = 7;
        public bool ShowHeader { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public SearchMode SearchMode { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public bool AutoSearchColumnIndex { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public TextEditStyles TextEditStyleDefault { get; set; }
        public event EventHandler<CustomDisplayTextEventArgs> ProcessNewValueEvent;
        public void PopulateColumns()
        {
            Columns.Clear();
            var rows = GetRows();
            if (rows.Count == 0) return;
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(rows[0])) Columns.Add(new LookUpColumnInfo(pd.Name));
        }
        /// <summary>
        /// Empty in this stub; DevExpress completes the editor's pending initialization here.
        /// </summary>
        public void ForceInitialize() { }
        public override BaseEdit CreateEditor() => new LookUpEdit();
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemLookUpEditBase
    {
        public DevExpress.XtraGrid.Views.Grid.GridView PopupView { get; set; } = new DevExpress.XtraGrid.Views.Grid.GridView();
        public DevExpress.XtraGrid.Views.Grid.GridView View => PopupView;
        public virtual bool IsFilterLookUp => false;
        public bool ShowAddNewButton { get; set; }
        public override BaseEdit CreateEditor() => new SearchLookUpEdit();
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        public bool AllowMouseWheel { get; set; } = true;
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        decimal min, max, increment = 1; bool isFloat;
        public decimal MinValue { get => min; set { min = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => max; set { max = value; OnPropertiesChanged(); } }
        public decimal Increment { get => increment; set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => isFloat; set { isFloat = value; OnPropertiesChanged(); } }
        public override BaseEdit CreateEditor() => new SpinEdit();
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public override BaseEdit CreateEditor() => new TimeEdit();
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public bool HighlightHolidays { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
        public override BaseEdit CreateEditor() => new DateEdit();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars; bool wordWrap = true;
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get => wordWrap; set { wordWrap = value; OnPropertiesChanged(); } }
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public int LinesCount { get; set; }
        public override BaseEdit CreateEditor() => new MemoEdit();
    }

    public class CheckBoxOptions { public CheckBoxStyle Style { get; set; } public Size SvgImageSize { get; set; } }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = ""; object valueChecked = true, valueUnchecked = false;
        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public int RadioGroupIndex { get; set; } = -1;
        public object ValueChecked { get => valueChecked; set => valueChecked = value; }
        public object ValueUnchecked { get => valueUnchecked; set => valueUnchecked = value; }
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public bool AutoWidth { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public bool FullFocusRect { get; set; }
        public event QueryCheckStateByValueEventHandler QueryCheckStateByValue;
        public event QueryValueByCheckStateEventHandler QueryValueByCheckState;

        /// <summary>Check state for a value: the handler first, then ValueChecked/ValueUnchecked/ValueGrayed.</summary>
        public CheckState GetCheckState(object sender, object value)
        {
            if (QueryCheckStateByValue != null) { var e = new QueryCheckStateByValueEventArgs(value); QueryCheckStateByValue(sender, e); if (e.Handled) return e.CheckState; }
            if (RepositoryItemLookUpEditBase.KeyEquals(ValueChecked, value)) return CheckState.Checked;
            if (RepositoryItemLookUpEditBase.KeyEquals(ValueUnchecked, value)) return CheckState.Unchecked;
            if (AllowGrayed) return CheckState.Indeterminate;
            return value is bool b && b ? CheckState.Checked : CheckState.Unchecked;
        }
        public object GetValue(object sender, CheckState state)
        {
            if (QueryValueByCheckState != null) { var e = new QueryValueByCheckStateEventArgs(state); QueryValueByCheckState(sender, e); if (e.Handled) return e.Value; }
            return state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        }
        public override string GetDisplayText(object editValue) => GetCheckState(this, editValue) == CheckState.Checked ? "Checked" : "Unchecked";
        public override BaseEdit CreateEditor() => new CheckEdit();
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; OnPropertiesChanged(); } }
        public bool EnableFocusRect { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(object editValue) { int i = Items.GetItemIndexByValue(editValue); return i < 0 ? "" : Items[i].Description; }
        public override BaseEdit CreateEditor() => new RadioGroup();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool ShowZoomSubMenu { get; set; }
        public int PictureStoreMode { get; set; }
        public override BaseEdit CreateEditor() => new PictureEdit();
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public bool SingleClick { get; set; }
        public string Caption { get; set; }
        public event OpenLinkEventHandler OpenLink;
        internal void RaiseOpenLink(object sender, OpenLinkEventArgs e) => OpenLink?.Invoke(sender, e);
        public override BaseEdit CreateEditor() => new HyperLinkEdit();
    }

    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
        public new int Add(RepositoryItem item) { base.Add(item); return Count - 1; }
        /// <summary>Creates the settings item of an editor by its name ("ImageComboBoxEdit" -> RepositoryItemImageComboBox) and adds it.</summary>
        public RepositoryItem Add(string editorName)
        {
            var type = typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName)
                ?? typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName.Replace("Edit", ""));
            // A name that matches neither type name throws ArgumentException, and nothing is added
            // to the collection.
            if (type == null) throw new ArgumentException("Unknown editor: " + editorName, nameof(editorName));
            var item = (RepositoryItem)Activator.CreateInstance(type);
            Add(item);
            return item;
        }
    }
}
