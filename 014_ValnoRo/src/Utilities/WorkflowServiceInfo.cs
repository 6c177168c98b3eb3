/*
 * Reports whether the workflow server counts as running, and whether the current process is that
 * service.
 */
using System;
using DevExpress.Xpo;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Types;
using ValnoRo.Settings.Interfaces;

namespace ValnoRo.Utilities
{
    public static class WorkflowServiceInfo
    {
        public static bool ServiceIsActive(Session session = null)
        {
            ISettings settingsServiceCom = GardatraMain.Container.ResolveType<ISettings>();

            bool serviceIsActive = false;
            string serviceTimeStampString = null;
            settingsServiceCom.ReadValueApSettings(session, SettingsScope.Database, "WORKFLOWSERVER_ACTIVE", ref serviceIsActive);
            settingsServiceCom.ReadValueApSettings(session, SettingsScope.Database, "WORKFLOWSERVER_TIMESTAMP", ref serviceTimeStampString);

            DateTime serviceTimeStamp;
            DateTime.TryParse(serviceTimeStampString, out serviceTimeStamp);

            // True only when the stored flag is set and the timestamp lies within the last ten
            // minutes. A timestamp written 7 minutes ago passes and one written 12 minutes ago
            // fails; an unparsable timestamp stays DateTime.MinValue and fails.
            return (((DateTime.Now.Subtract(TimeSpan.FromMinutes(10)) < serviceTimeStamp) && (serviceIsActive)));
        }

        public static bool IsServiceContext()
        {
            return GardatraMain.ApplicationCode == GardatraApplicationCode.WorkflowService;
        }
    }
}
