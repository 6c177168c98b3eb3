/*
 * Describes one custom button: a tag, tooltip and image, a function that produces its value, and a
 * mapper from user to logical form with a flag saying whether that mapping is needed. All are
 * fixed at construction except the caller window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class CustomButtonDefinition
{
    public CustomButtonDefinition
    (
        string tag,
        string toolTip,
        Image image,
        Func<string, string> getValue,
        Func<string, bool, string> mapperUserToLogical,
        bool needUserLogicalMapping
    )
    {
        Tag = tag;
        ToolTip = toolTip;
        Image = image;
        GetValue = getValue;
        MapperUserToLogical = mapperUserToLogical;
        NeedUserLogicalMapping = needUserLogicalMapping;
    }

    public string ToolTip { get; }

    public string Tag { get; }

    public Image Image { get; }

    public Func<string, string> GetValue { get; }

    public Func<string, bool, string> MapperUserToLogical { get; }

    /// <summary>
    /// The only settable member, so the owning window can be attached after the definition is
    /// built.
    /// </summary>
    public IWin32Window CallerWindow { get; set; }

    public bool NeedUserLogicalMapping { get; }
}
