/*
 * Declares the int-backed enums that the bridge interface passes across COM. The native side
 * receives their explicit values, so they must not be renumbered.
 */
namespace PubIFLib {
    using System;
    using System.Runtime.InteropServices;

    [Guid("D98939EE-DCB3-4718-826F-D8E6E79D9DDF")]
    public enum MefControlSupport : int {        eSupportsSettings = 0,        eSupportsProperties = 1,    }

    [Guid("DF125797-B335-4ED9-A29C-86C6C57F9511")]
    public enum MefColorType : int {        eColorTypeBackground = 0,        eColorTypeForeground = 1,        eColorTypeLabelBackground = 2,        eColorTypeLabelForeground = 3,    }
}
