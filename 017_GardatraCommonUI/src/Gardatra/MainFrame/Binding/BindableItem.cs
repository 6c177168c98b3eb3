/*
 * Wraps a bar item behind IBindableComponent so Windows Forms data bindings can drive its enabled,
 * caption, checked, visibility and image state. Every property forwards through a dynamic
 * reference, so each member is resolved at run time against the wrapped object's actual members.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace gardatra.MainFrame.Binding;

public class BindableItem : IBindableComponent
{
    private BindingContext? _bindingContext;
    private ControlBindingsCollection? _dataBindings;
    private readonly dynamic _item;

    public BindableItem(object item)
    {
        _item = item;
    }

    public bool Enabled
    {
        get => _item.Enabled;
        set => _item.Enabled = value;
    }

    public string Caption
    {
        get => _item.Caption;
        set => _item.Caption = value;
    }

    public bool Checked
    {
        // Checked is stored in the item's Down property.
        get => _item.Down;
        set => _item.Down = value;
    }

    public bool Visible
    {
        get => _item.Visible;
        set => _item.Visible = value;
    }

    public BarItemVisibility Visibility
    {
        get => _item.Visibility;
        set => _item.Visibility = value;
    }

    public Image? Glyph
    {
        get => _item.Glyph;
        set => _item.Glyph = value;
    }
    public Image? LargeGlyph
    {
        get => _item.LargeGlyph;
        set => _item.LargeGlyph = value;
    }

    public BindingContext? BindingContext
    {
        // Created on first read, so bindings work even when no context was ever assigned.
        get => _bindingContext ??= new BindingContext();
        set => _bindingContext = value;
    }

    public ControlBindingsCollection? DataBindings
    {
        // Created once with this wrapper as owner, then the same collection is returned on later
        // reads.
        get => _dataBindings ??= new ControlBindingsCollection(this);
    }

    public ISite? Site { get; set; }

    public void Dispose()
    {
        //not implemented
    }

    public event EventHandler Disposed { add { } remove { } }
}
