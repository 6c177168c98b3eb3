/*
 * Session-bound part of the table-backed named settings: typed read and write of one setting per
 * scope, plus a pattern read and a delete. Every member takes the XPO Session explicitly, so the
 * caller chooses which session the access runs in.
 */
using System.Collections.Generic;
using ValnoRo.Database;
using DevExpress.Xpo;

namespace ValnoRo.Settings.Interfaces
{
    public interface ISettingsInTable
    {
        bool ReadValueApSettings(Session session, Database.SettingsScope scope, string setting, ref string value);
        bool WriteValueApSettings(Session session, Database.SettingsScope scope, string setting, string value);

        bool ReadValueApSettings(Session session, Database.SettingsScope scope, string setting, ref int value);
        bool WriteValueApSettings(Session session, Database.SettingsScope scope, string setting, int value);

        bool ReadValueApSettings(Session session, Database.SettingsScope scope, string setting, ref bool value);
        bool WriteValueApSettings(Session session, Database.SettingsScope scope, string setting, bool value);

        /// <summary>
        /// The matches come back as Setting objects in an out list, which the method has to assign
        /// before it returns, whether it reports true or false.
        /// </summary>
        bool ReadMultipleValues(Session session, Database.SettingsScope scope, string settingLike, out List<Setting> values);
        bool DeleteValuesApSettings(Session session, Database.SettingsScope scope, string setting);
    }
}
