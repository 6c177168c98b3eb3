/*
 * Finds SQL Server instances and databases for connection setup. It builds connection strings,
 * lists network and LocalDB servers, lists user databases on a server, and checks the registry for
 * installed instances, the Express edition, SQLDMO and the Windows Installer version. Registry
 * access goes through RegUtils.OpenPath on the local machine or classes root. Most lookups log
 * failures through GardatraMain.Logger and return null or false, while GetSqlDatabases returns an
 * empty or partial list. GetAvailableSqlServers calls GetInstalledLocalDbNames when LocalDB names
 * are wanted.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Data.Common;

namespace ValnoRo.Utilities
{
    public static class SQLServerEnumerator
    {
        /// <summary>
        /// Uses Windows authentication with a 3-second connect timeout; serverName is inserted as
        /// given, e.g. "(localdb)\mssqllocaldb" from GetAvailableSqlServers.
        /// </summary>
        public static string GetSqlConnectionString(string serverName)
        {
            return "Data Source="+serverName+";Integrated Security=SSPI;Connection Timeout=3;";
        }

        /// <summary>
        /// SQL login variant: Trusted_Connection=False makes the server use the given user and
        /// password, again with a 3-second timeout.
        /// </summary>
        public static string GetSqlConnectionString(string serverName, string userName, string password)
        {
            return "Server=" + serverName + ";User ID=" + userName + ";Password=" + password + ";Trusted_Connection=False;Connection Timeout=3;";
        }

        public static List<string> GetSqlDatabases(string connectionString)
        {
            List<string> result = new List<string>();
            // System databases are filtered by an exact, case-sensitive name match through
            // List.Contains.
            List<string> systemDBs = new List<string>{ "master", "model", "msdb", "tempdb" };

            // Any exception, including a failed Open, ends the read and returns whatever names
            // were collected so far, possibly none.
            try
            {
                SqlConnection cnn = new SqlConnection(connectionString);
                cnn.Open();

                // CloseConnection ties the connection to the reader, so disposing the reader
                // closes cnn. sp_databases delivers the database name in column 0.
                using (var reader = new SqlCommand("sp_databases", cnn).ExecuteReader(CommandBehavior.CloseConnection))
                {
                    string dbName = string.Empty;
                    while (reader.Read())
                    {
                        dbName = reader.GetString(0);
                        if (!systemDBs.Contains(dbName))
                        {
                            result.Add(dbName);
                        }
                    }
                }

            }
            catch (System.Exception)
            {
            }

            return result;
        }

        public static List<string> GetAvailableSqlServers(bool includeLocalDbs = true)
        {
            try
            {
                System.Data.Common.DbProviderFactory factory = System.Data.Common.DbProviderFactories.GetFactory("System.Data.SqlClient");

                List<string> rtn = new List<string>();
                // When the factory cannot enumerate, this block is skipped and null is returned,
                // the same as after an exception.
                if (factory.CanCreateDataSourceEnumerator)
                {
                    DbDataSourceEnumerator dsEnumerator = factory.CreateDataSourceEnumerator();
                    if (dsEnumerator != null)
                    {
                        // The wait cursor is shown only while GetDataSources runs.
                        Cursor.Current = Cursors.WaitCursor;
                        DataTable dataTable = dsEnumerator.GetDataSources();
                        Cursor.Current = Cursors.Default;

                        foreach (System.Data.DataRow row in dataTable.Rows)
                        {
                            string serverName = row["ServerName"].ToString();

                            // Example: ServerName "DBHOST" with InstanceName "SQLEXPRESS" gives
                            // "DBHOST\SQLEXPRESS"; an empty or DBNull instance name keeps the bare
                            // server name.
                            if (row["InstanceName"] != null && !String.IsNullOrEmpty(row["InstanceName"].ToString()))
                            {
                                serverName = serverName + "\\" + row["InstanceName"].ToString();
                            }
                            rtn.Add(serverName);
                        }
                    }

                    if (includeLocalDbs)
                    {
                        List<string> localDbs = GetInstalledLocalDbNames();
                        // GetInstalledLocalDbNames returns null on error, and this check then adds
                        // nothing.
                        if ((localDbs != null) && (localDbs.Count > 0))
                        {
                            rtn.AddRange(localDbs);
                        }
                    }

                    // Network and LocalDB names are sorted together with the default string
                    // comparer.
                    rtn.Sort();
                    return rtn;
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Fehler beim Auslesen der verfügbaren SQL Server:", ex);
            }
            return null;

        }


        /// <summary>
        /// Ermittelt die verfügbaren LoccalDB Server
        /// </summary>
        /// <returns></returns>
        private static List<string> GetInstalledLocalDbNames()
        {
            try
            {
                List<string> rtn = new List<string>();
                // Each installed LocalDB version is a subkey named like "11.0" or "13.0"; the
                // number before the first dot decides the server name.
                var localDbKey = RegUtils.OpenPath(RegArea.LocalMachine, "Software\\Microsoft\\Microsoft SQL Server Local DB\\Installed Versions\\", false, RegScope.Bit6432);
                if (localDbKey != null)
                {
                    bool searchedForLatest = false;

                    foreach (string versionCode in localDbKey.GetSubKeyNames())
                    {
                        int start;
                        // A non-numeric prefix leaves start at 0, and the subkey is skipped.
                        int.TryParse(versionCode.Split('.')[0], out start);

                        if (start > 0)
                        {
                            // Example: subkeys "11.0", "12.0" and "13.0" give "(localdb)\v11.0"
                            // plus one "(localdb)\mssqllocaldb". Every version above 11 maps to
                            // that same name, so searchedForLatest adds it only once.
                            if (start == 11)
                            {
                                rtn.Add(@"(localdb)\v" + versionCode);
                            }
                            else if (start > 11 && !searchedForLatest)
                            {
                                rtn.Add(@"(localdb)\mssqllocaldb");
                                searchedForLatest = true;
                            }
                        }
                    }
                    localDbKey.Close();
                }

                return rtn;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Fehler beim Auslesen der verfügbaren localDB Server:", ex);
                return null;
            }
        }

        public static bool InstanceNameExists(string instanceName)
        {
            // Instance names are the value names under this key, and the comparison ignores case,
            // so "sqlexpress" matches "SQLEXPRESS".
            using (var sqlServerKey = RegUtils.OpenPath(RegArea.LocalMachine, "Software\\Microsoft\\Microsoft SQL Server\\Instance Names\\SQL\\", false, RegScope.Bit6432))
            {
                if (sqlServerKey != null)
                {
                    foreach (var valueName in sqlServerKey.GetValueNames())
                    {
                        if (string.Compare(valueName, instanceName, true) == 0)
                            return true;
                    }
                }
            }
            return false;
        }

        public static bool IsExpressInstalled()
        {
            using (var sqlServerKey = RegUtils.OpenPath(RegArea.LocalMachine, "Software\\Microsoft\\Microsoft SQL Server\\", false, RegScope.Bit6432))
            {
                if (sqlServerKey != null)
                {
                    string[] subKeys = sqlServerKey.GetSubKeyNames();

                    if (subKeys.Length == 0)
                        return false;

                    // Jede SQL Server Instanz ist als Unterschlüssel von Microsoft SQL Server abgelegt, Keys beginnen mit MSSQL
                    foreach (var subKey in subKeys)
                    {
                        // Only subkeys starting with "MSSQL." or "MSSQL1" are checked, and any
                        // that end in LOCALDB, in any case, are passed over.
                        if (subKey.StartsWith("MSSQL.") || subKey.StartsWith("MSSQL1"))
                        {
                            if (!subKey.EndsWith("LOCALDB", StringComparison.InvariantCultureIgnoreCase))
                            {
                                using (var installKey = sqlServerKey.OpenSubKey(subKey + @"\Setup\", false))
                                {
                                    // The Edition value must equal "Express Edition" exactly; the
                                    // first match returns true without checking the remaining
                                    // instances.
                                    if (installKey != null && installKey.GetString("Edition", null) == "Express Edition")
                                        return true;
                                }
                            }
                       }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Ermittelt ob SQLDMO (Programmatische Schnittstelle zu SQL-Server) installiert ist.
        /// Prüft den ProgId des SQLDMO-Objekts in CLSID am Pfad <code>HKEY_LOCAL_MACHINE\CLSID\{10020100-E260-11CF-AE68-00AA004A34D5}</code>
        /// </summary>
        /// <returns>true, wenn SQLDMO installiert oder false</returns>
        public static bool CheckIfSQLDMOIsInstalled()
        {
            try
            {
                bool hasSQLDMO = false;
                // SQLDMO: Prog-ID: {10020100-E260-11CF-AE68-00AA004A34D5}
                using (var keySQLDMOProgID = RegUtils.OpenPath(RegArea.ClassesRoot, @"CLSID\{10020100-E260-11CF-AE68-00AA004A34D5}", false, RegScope.Bit64))
                {
                    if (keySQLDMOProgID == null) { hasSQLDMO = false; }
                    else
                    {
                        // Name von ProgId Key holen [Wert soll 'SQLDMO Application' sein, Sonst keine SQLDMO verfügbar]
                        if (string.Compare(keySQLDMOProgID.GetString("", null), "SQLDMO Application") == 0)
                            hasSQLDMO = true;
                        else
                            hasSQLDMO = false;
                    }
                }
                return hasSQLDMO;
            }
            catch (Exception ex)
            {
                // Any registry or read error is logged and treated as not installed.
                GardatraMain.Logger.Error("Es konnte nicht ermittelt werden ob SQLDMO installiert ist", ex);
                return false;
            }
        }
        /// <summary>
        /// Ermittelt die installierte Version von WindowsInstaller
        /// Prüft den Wert vom Defaultkey unter dem Wert von DllVersion am Pfad <code>HKEY_LOCAL_MACHINE\CLSID\{000C101D-0000-0000-C000-000000000046}\DllVersion</code>
        /// </summary>
        /// <param name="installerVersion">gesuchter Wert als [1-9].[0-9] </param>
        /// <returns>true, wenn Versionsnummer > als übergebener Wert, sonst false</returns>
        public static bool CheckIfWindowsInstallerIsInstalled(double installerVersion)
        {
            try
            {
                bool installerSufficientInstalled = false;
                using (var keyVersion = RegUtils.OpenPath(RegArea.ClassesRoot, @"CLSID\{000C101D-0000-0000-C000-000000000046}\DllVersion", false, RegScope.Bit64))
                {
                    // A missing DllVersion key sets the flag, which makes the method return false.
                    if (keyVersion == null) { installerSufficientInstalled = true; }
                    else
                    {
                        string ver = keyVersion.GetString("", string.Empty);
                        // Nur die ersten drei Ziffern werden angesehen [1-9][.][0-9].0.0]
                        ver = ver.Length > 3 ? ver.Substring(0, 3) : ver;

                        // Sicherstellen das der Dezimaltrenner plattformunabhängig "." ist
                        System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                        nfi.NumberDecimalSeparator = ".";
                        // The result is the negation of this flag. Example with a registered
                        // "4.5.6001.22159", read as 4.5: a requested 3.0 gives -1.5, the flag
                        // stays false and the method returns true; a requested 5.0 gives 0.5, the
                        // flag is set and it returns false.
                        if (installerVersion - Convert.ToDouble(ver, nfi) >= 0.1)
                            installerSufficientInstalled = true;
                    }
                }
                return !installerSufficientInstalled;
            }
            catch (Exception ex)
            {
                // A value that cannot be parsed as a number ends up here, and the method reports
                // false.
                GardatraMain.Logger.Error("Es konnte nicht ermittelt werden ob Installer " + installerVersion.ToString() + " installiert ist", ex);
                return false;
            }
        }
    }
}
