/*
 * Bit flags passed to the IAutoValueManager resolve methods. All (0xFFFF) sets bits 0 to 15, so it
 * does not include NotifyOnly (0x10000); All | NotifyOnly is 0x1FFFF.
 */
namespace ValnoRo.Database.BusinessObjects.Schema
{
    using global::System;
    using global::System.ComponentModel;

    [Flags]
    [DefaultValue(IgnoreDynamicClassOptions.None)]
    public enum IgnoreDynamicClassOptions
    {
        None = 0,
        DefaultValues = 1,
        AutoValues = 2,
        StandardMandant = 4,
        StandardContactArt = 8,
        DefaultContactGroup = 16, // 0x00000010
        CounterFields = 32, // 0x00000020
        All = 65535, // 0x0000FFFF
        NotifyOnly = 0x10000
    }
}
