/*
 * Pairs a copy rule type with a localized display name; GetAll lists FieldContentChanged,
 * FieldContentDeleted and Filter in that order.
 */
using System.Collections.Generic;
using BririZa.Properties;
using ValnoRo.UserControlLib.BusinessObjects;

namespace BririZa.RecordCopyRule.Classes;

public class DisplayActionType
{
    public CopyRuleType Action { get; set; }
    public string DisplayName { get; set; }

    public static IEnumerable<DisplayActionType> GetAll()
    {
        // A new array is built on each call, so changing one caller's entries does not affect
        // later calls.
        return new[]
        {
            new DisplayActionType { Action = CopyRuleType.FieldContentChanged, DisplayName = Resources.DisplayActionType_GetAll_Feldinhalt_geaendert },
            new DisplayActionType { Action = CopyRuleType.FieldContentDeleted,  DisplayName = Resources.DisplayActionType_GetAll_Feldinhalt_geloescht },
            new DisplayActionType { Action = CopyRuleType.Filter, DisplayName = Resources.DisplayActionType_GetAll_Filter }
        };
    }
}
