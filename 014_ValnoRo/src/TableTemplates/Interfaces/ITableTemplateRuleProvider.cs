/*
 * Lets a plugin, identified by a Guid and a caption, decide for each record whether the input mask
 * is shown.
 */
using ValnoRo.Database.Interfaces;
using System;

namespace ValnoRo.TableTemplates.Interfaces
{
    public interface ITableTemplateRuleProvider
    {
        Guid PluginId { get; }

        string Caption { get;  }

        bool ShowInputMask(ICurrentViewData record);
    }
}
