/*
 * Declares a settings store that reads and writes typed values (string list, string, int, bool)
 * addressed by a scope, a path and a node name, plus a second family of named settings addressed
 * by scope and setting name alone. Each read hands its result back through a ref parameter and
 * reports through a bool return, while each write takes the value directly and also returns a
 * bool. The named-setting overloads come in pairs, one without and one with a caller-supplied XPO
 * Session.
 */
using System.Collections.Generic;
using ValnoRo.Database;
using DevExpress.Xpo;

namespace ValnoRo.Settings.Interfaces
{
    public interface ISettings
    {
        /// <summary>
        /// Two overloads: server and database only, or the same with an explicit login and
        /// password; the shorter form passes no credentials at all.
        /// </summary>
        void SetAdoConnection(string server, string database);
        void SetAdoConnection(string server, string database, string login, string password);

        /// <summary>
        /// The list is passed by ref, so an implementation may replace the caller's list instance
        /// rather than only fill it.
        /// </summary>
        bool ReadValues(SettingsScope scope, string path, string node, ref List<string> values);
        bool WriteValues(SettingsScope scope, string path, string node, List<string> values);

        bool ReadValue(SettingsScope scope, string path, string node, ref string value);
        bool WriteValue(SettingsScope scope, string path, string node, string value);

        bool ReadValue(SettingsScope scope, string path, string node, ref int value);
        bool WriteValue(SettingsScope scope, string path, string node, int value);

        bool ReadValue(SettingsScope scope, string path, string node, ref bool value);
        bool WriteValue(SettingsScope scope, string path, string node, bool value);

        string SystemDirectory { get;}
        string UserDirctory { get;}
        string GroupDirctory { get;}

        /// <summary>
        /// The overloads taking a Session let a caller run the access inside a session it already
        /// holds; the others leave the choice of session to the implementation.
        /// </summary>
        bool ReadValueApSettings(Database.SettingsScope scope, string setting, ref string value);
        bool ReadValueApSettings(Session session, Database.SettingsScope scope, string setting, ref string value);
        bool WriteValueApSettings(Database.SettingsScope scope, string setting, string value);
        bool WriteValueApSettings(Session session, Database.SettingsScope scope, string setting, string value);

        bool ReadValueApSettings(Database.SettingsScope scope, string setting, ref int value);
        bool ReadValueApSettings(Session session, Database.SettingsScope scope, string setting, ref int value);
        bool WriteValueApSettings(Database.SettingsScope scope, string setting, int value);
        bool WriteValueApSettings(Session session, Database.SettingsScope scope, string setting, int value);

        bool ReadValueApSettings(Database.SettingsScope scope, string setting, ref bool value);
        bool ReadValueApSettings(Session session, Database.SettingsScope scope, string setting, ref bool value);
        bool WriteValueApSettings(Database.SettingsScope scope, string setting, bool value);
        bool WriteValueApSettings(Session session, Database.SettingsScope scope, string setting, bool value);
        bool SettingsNodeExists(SettingsScope scope, string path, string node);
    }
}
