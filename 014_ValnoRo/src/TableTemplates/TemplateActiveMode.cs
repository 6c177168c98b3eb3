/*
 * Bit flags for when templates are active; values combine, so New | Query is 0x04 | 0x10 = 0x14.
 */
using System;

namespace ValnoRo.TableTemplates
{
    [Flags]
    public enum TemplateActiveMode
    {
        None                    = 0x00,
        AllAndShowAlwaysDialog  = 0x01,
        All                     = 0x02,
        New                     = 0x04,
        Edit                    = 0x08,
        Query                   = 0x10
    }


}
