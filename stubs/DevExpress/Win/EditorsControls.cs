// Stand-in for DevExpress WinForms (not served): DevExpress.XtraEditors.Controls, only what the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ok, Plus, Minus, Undo, Redo, Search, Clear, Separator, DropDown, Combo, Ellipsis, Delete, OK, SpinUp, SpinDown, SpinLeft, SpinRight }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CheckStyles { Standard, Radio, UserDefined, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16 }
    public enum CheckBoxStyle { Default, Radio, SvgCheckBox1, SvgRadio1, SvgToggle1, SvgStar1, SvgHeart1, SvgFlag1, Custom }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }
    public enum SearchMode { AutoComplete, AutoFilter, OnlyInPopup, AutoSearch }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum HighlightStyle { Default, Standard, Skinned }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public object Images { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ImageLocation Location { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
            AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            // The four appearance arguments and toolTipAnchor are ignored in this stub, unlike
            // DevExpress, whose constructor applies them to the button.
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            if (imageOptions != null) ImageOptions = imageOptions;
            Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public bool IsDefaultButton { get; set; }
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int Index { get; internal set; }
        /// <summary>The text a plain button shows for this kind.</summary>
        public string DisplayText => !string.IsNullOrEmpty(Caption) ? Caption
            : Kind == ButtonPredefines.Ellipsis ? "..." : Kind == ButtonPredefines.Delete || Kind == ButtonPredefines.Clear || Kind == ButtonPredefines.Close ? "X"
            : Kind == ButtonPredefines.Plus ? "+" : Kind == ButtonPredefines.Minus ? "-" : Kind == ButtonPredefines.Search ? "?" : Kind == ButtonPredefines.OK || Kind == ButtonPredefines.Ok ? "OK" : "";
    }

    /// <summary>A list that tells its owner when it changes (between BeginUpdate/EndUpdate only once).</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        int lockCount; bool dirty;
        public event EventHandler CollectionChanged;
        public void BeginUpdate() => lockCount++;
        public void EndUpdate() { if (--lockCount <= 0) { lockCount = 0; if (dirty) Raise(); } }
        protected void Raise() { if (lockCount > 0) { dirty = true; return; } dirty = false; CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void AddRange(IEnumerable<T> items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Raise(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Raise(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Raise(); }
        protected override void ClearItems() { base.ClearItems(); Raise(); }
        public T[] ToArray() { var a = new T[Count]; CopyTo(a, 0); return a; }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) => base.AddRange(buttons);
        public new int Add(EditorButton button) { base.Add(button); return Count - 1; }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); for (int i = 0; i < Count; i++) this[i].Index = i; }
    }

    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public void AddRange(object[] items) => base.AddRange(items);
        public void AddRange(ICollection items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
        public new int Add(object item) { base.Add(item); return Count - 1; }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) { Value = value; Description = value?.ToString(); }
        public ImageComboBoxItem(string description, object value) { Description = description; Value = value; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, int imageIndex) { Description = description; Value = description; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] => (ImageComboBoxItem)base[index];
        public void AddRange(ImageComboBoxItem[] items) => base.AddRange(items);
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem i in this) if (Equals(i.Value, value)) return i;
            return null;
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description, enabled) { Tag = tag; }
        string description; bool enabled = true, visible = true;
        internal event EventHandler Changed;
        public object Value { get; set; }
        public string Description { get => description; set { description = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public object Tag { get; set; }
        public override string ToString() => Description;
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
        protected override void InsertItem(int index, RadioGroupItem item) { item.Changed -= OnItemChanged; item.Changed += OnItemChanged; base.InsertItem(index, item); }
        void OnItemChanged(object sender, EventArgs e) { if (Contains((RadioGroupItem)sender)) Raise(); }
        public void AddRange(RadioGroupItem[] items) => base.AddRange(items);
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i;
            return -1;
        }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width) { FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) => base.AddRange(columns);
        public LookUpColumnInfo this[string fieldName] { get { foreach (var c in this) if (c.FieldName == fieldName) return c; return null; } }
        public LookUpColumnInfo Add(string fieldName) { var c = new LookUpColumnInfo(fieldName); Add(c); return c; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : this(oldValue, newValue) { Cancel = cancel; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) : this(value, true) { }
        public CloseUpEventArgs(object value, bool acceptValue) : this(value, acceptValue, PopupCloseMode.Normal) { }
        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode) { Value = value; AcceptValue = acceptValue; CloseMode = closeMode; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class QueryCheckStateByValueEventArgs : EventArgs
    {
        public QueryCheckStateByValueEventArgs(object value) { Value = value; }
        public object Value { get; }
        public CheckState CheckState { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);

    public class QueryValueByCheckStateEventArgs : EventArgs
    {
        public QueryValueByCheckStateEventArgs(CheckState checkState) { CheckState = checkState; }
        public CheckState CheckState { get; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void QueryValueByCheckStateEventHandler(object sender, QueryValueByCheckStateEventArgs e);
}
