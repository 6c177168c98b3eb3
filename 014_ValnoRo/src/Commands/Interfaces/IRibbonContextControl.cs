/*
 * A context control that offers commands under category names and is identified by a unique
 * command id.
 */
namespace ValnoRo.Commands.Interfaces
{
    using System.Collections.Generic;

    public interface IRibbonContextControl
    {
        IEnumerable<IGardatraCommand> Commands { get; }
        List<string> Categories { get; }
        string UniqueCommandId { get; }
    }

}
