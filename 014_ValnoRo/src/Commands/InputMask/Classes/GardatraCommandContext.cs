/*
 * Carries what a command needs about where it runs: the record id, data source, logical table
 * name, scope, current view data, provider id and user control.
 */
using System;
using ValnoRo.Database.Interfaces;
using ValnoRo.UserControlLib.Interfaces;

namespace ValnoRo.Commands.InputMask.Classes
{
    public class GardatraCommandContext
    {
        public Object RecordId { get; set; }

        public int DataSourceId { get; set; }

        public string TableLogicalName { get; set; }

        public GardatraCommandScope Scope { get; set; }

        public ICurrentViewData Record { get; set; }

        public Guid ProviderIdentifier { get; set; }

        public IUserControlBase UserControl { get; set; }
    }
}
