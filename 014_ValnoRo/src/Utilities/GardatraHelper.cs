/*
 * Static helpers used across the application, most of them stateless, with some reading shared
 * state from GardatraMain (its Unity container and the current user's status info). CopyProperties
 * walks a type and every interface it implements, then copies each writable public property from
 * source to destination, building fresh nested objects where it can. Other members answer
 * permission and browser-version checks, map image extensions to media types, list e-mail fields
 * of a table, compare boxed values, expand user, date and attribute placeholders in filter text,
 * and reduce record ids to null when they hold zero or an empty Guid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.Filters.Interfaces;
using ValnoRo.Mailer.Models;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.SerialMailer.BusinessObjects;
using ValnoRo.SerialMailer.Interfaces;
using ValnoRo.Types;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.UserManagement;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Microsoft.Practices.Unity;
using log4net.Core;

namespace ValnoRo.Utilities
{
    public class GardatraHelper 
    {
        public static void CopyProperties<T>(object source, object destination)
        {
            CopyProperties(source, destination, typeof(T));
        }

        /// <summary>
        /// Collects properties breadth-first from the type and each interface it implements, each
        /// interface queued once. Each batch is inserted at the front, so later-found interface
        /// properties come before earlier ones. Only writable properties without index parameters
        /// are kept. The source is read through these PropertyInfo objects, so it must be an
        /// instance of the given type.
        /// </summary>
        public static void CopyProperties(object source, object destination, Type type)
        {
            var sourceProperties = new List<PropertyInfo>();
            var serializedTypes = new List<Type>();
            var queue = new Queue<Type>();

            serializedTypes.Add(type);
            queue.Enqueue(type);

            while (queue.Count > 0)
            {
                var o = queue.Dequeue();
                foreach (var i in o.GetInterfaces())
                {
                    if (!serializedTypes.Contains(i))
                    {
                        serializedTypes.Add(i);
                        queue.Enqueue(i);
                    }
                }
                IEnumerable<PropertyInfo> sourceProps =
                    o.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy).Where(x => !sourceProperties.Contains(x) && x.CanWrite && x.GetIndexParameters().Length == 0);
                sourceProperties.InsertRange(0, sourceProps);
            }

            foreach (var sourceProperty in sourceProperties)
            {
                var sourceValue = sourceProperty.GetValue(source, null);
                // A null source value is skipped, so the destination keeps whatever it already
                // holds for that property.
                if (sourceValue != null)
                {
                    // Interfaces, arrays, collections and classes without a parameterless constructor keep the source's instance
                    if (!sourceProperty.PropertyType.IsValueType && (sourceProperty.PropertyType != typeof(string))
                        && sourceProperty.PropertyType.GetConstructor(Type.EmptyTypes) != null && !typeof(System.Collections.IEnumerable).IsAssignableFrom(sourceProperty.PropertyType))
                    {
                        // The new instance is filled by a recursive call using the property's
                        // declared type, not the runtime type of the source value.
                        object destVal = Activator.CreateInstance(sourceProperty.PropertyType);
                        CopyProperties(sourceValue, destVal, sourceProperty.PropertyType);
                        sourceValue = destVal;
                    }

                    sourceProperty.SetValue(destination, sourceValue, null);
                }
            }
        }
        /// <summary>
        /// Returns false whenever no primary database permission controller exists, even for a
        /// system manager. The system-level DatabaseAdministrator check is only a fallback after
        /// the database Manager check fails.
        /// </summary>
        public static bool HasAdministrationRights
        {
            get
            {
                var hasAdministrationRights = false;

                IPermissionController permissionController = ValnoRo.GardatraMain.Container.ResolveType<IPermissionController>();

                IDatabasePermissionController dbpc = permissionController.GetPrimaryDatabasePermissionController();

                if (dbpc != null)
                {
                    hasAdministrationRights = dbpc.HasPermission(DBPermission.DatabaseManager, (int)PermLevelDatabaseManager.Manager);

                    if (!hasAdministrationRights)
                        hasAdministrationRights = permissionController.HasPermission(SysPermission.SystemManager, (int)PermLevelSystemManager.DatabaseAdministrator);
                }

                return hasAdministrationRights;
            }
        }

        /// <summary>
        /// A missing file or a file without an extension falls back to image/jpeg. An existing file
        /// with an unmatched extension gets the empty string from the overload below.
        /// </summary>
        public static string GetMediaType(FileInfo file)
        {
            if (file.Exists && !string.IsNullOrEmpty(file.Extension))
                return GetMediaType(file.Extension);

            return "image/jpeg";
        }

        /// <summary>
        /// Matching is case-insensitive and expects the leading dot, so ".png" maps to image/png
        /// while "png" returns the empty string.
        /// </summary>
        public static string GetMediaType(string extension)
        {
            if (string.Compare(extension, ".GIF", StringComparison.OrdinalIgnoreCase) == 0)
                return "image/gif";
            if (string.Compare(extension, ".TIFF", StringComparison.OrdinalIgnoreCase) == 0)
                return "image/tiff";
            if (string.Compare(extension, ".PNG", StringComparison.OrdinalIgnoreCase) == 0)
                return "image/png";
            if (string.Compare(extension, ".JPG", StringComparison.OrdinalIgnoreCase) == 0)
                return "image/jpeg";
            if (string.Compare(extension, ".JPEG", StringComparison.OrdinalIgnoreCase) == 0)
                return "image/jpeg";

            return string.Empty;
        }

        /// <summary>
        /// The major version is the text before the first dot of the registry value. For example
        /// "8.0.7601" gives 8, which is not at most 6, so the property is true. A missing or empty
        /// value also yields true, because result stays false and is negated.
        /// </summary>
        public static bool IsInternetExplorerSupportedVersion
        {
            get
            {
                var result = false;

                var version = RegUtils.GetStringValue(
                    RegArea.LocalMachine, @"Software\Microsoft\Internet Explorer", "Version", null, RegScope.Bit6432);

                if (!string.IsNullOrEmpty(version))
                {
                    version = version.Substring(0, version.IndexOf(".", StringComparison.Ordinal));
                    result = Convert.ToInt32(version) <= 6;
                }

                return !result;
            }
        }

        #region Helpers

        public static List<Meta> GetAvailableEMailFields(TableInfo tableInfo)
        {
            var email = new List<Meta>();

            // A field qualifies when its Membership flags include EMail. Only its logical and
            // display names are copied into the Meta entries.
            tableInfo.FieldCollection.Where(f => f.Membership.HasFlag(FieldMemberShip.EMail)).ToList().ForEach(
                @field => email.Add(new Meta { LogicalName = @field.LogicalName, DisplayName = @field.DisplayName }));
            return email;
        }

        #endregion

        #region Comparable

        /// <summary>
        /// Both arguments are cast to T before comparing, so a value of another type throws on the
        /// cast.
        /// </summary>
        public static int Compare<T>(object a, object b)
        {
            var x = (T)a;
            var y = (T)b;

            return Comparer<T>.Default.Compare(x, y);
        }
        #endregion

        /// <summary>
        /// A null or empty filter is returned unchanged. The user-name tokens come in three
        /// spellings, and $CurUserName$ is given the short name. With databaseDateFormat set, dates
        /// use fixed ISO-like formats; otherwise $CurDate$ uses the culture's short date and
        /// $CurDateTime$ the default format.
        /// </summary>
        public static string ReplaceFilterPlaceholders(string filter, bool databaseDateFormat = false)
        {
            if (!string.IsNullOrEmpty(filter))
            {
                var shortName = GardatraMain.GardatraStatusInfo.CurrentUserShortName;
                string longName = GardatraMain.GardatraStatusInfo.CurrentUserLongName;

                if (filter.Contains("$CurUserName$"))
                    filter = filter.Replace("$CurUserName$", shortName);

                if (filter.Contains("$CurUserShortName$"))
                    filter = filter.Replace("$CurUserShortName$", shortName);

                if (filter.Contains("<USERSHORTNAME>"))
                    filter = filter.Replace("<USERSHORTNAME>", shortName);

                if (filter.Contains("<USERLONGNAME>"))
                    filter = filter.Replace("<USERLONGNAME>", longName);

                if (filter.Contains("{SHORTNAME}"))
                    filter = filter.Replace("{SHORTNAME}", shortName);

                if (filter.Contains("{LONGNAME}"))
                    filter = filter.Replace("{LONGNAME}", longName);

                if (filter.Contains("$CurDate$"))
                    filter = filter.Replace("$CurDate$", DateTime.Now.ToString(databaseDateFormat ? "yyyy-MM-dd" : "d"));

                if (filter.Contains("$CurDateTime$"))
                    filter = filter.Replace("$CurDateTime$", DateTime.Now.ToString(databaseDateFormat ? "yyyy-MM-dd HH:mm:ss" : string.Empty));

                if (filter.Contains("$CurTime$"))
                    filter = filter.Replace("$CurTime$", DateTime.Now.ToString("HH:mm:ss"));

                // Attribute tokens are resolved last, after the fixed tokens above are already
                // gone. The lazy pattern matches each $...$ pair separately.
                if (ValnoRo.GardatraMain.Container.MappingExists<IUserManagement>())
                {
                    filter = System.Text.RegularExpressions.Regex.Replace(filter, @"\$(.*?)\$", p =>
                    {
                        if (p.Value.StartsWith("$Attrib_", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The 8-character prefix and the closing dollar sign are stripped. For
                            // example "$Attrib_Dept$" (13 characters) gives Substring(8, 4) =
                            // "Dept". The name lookup is case-sensitive, and an unknown attribute
                            // becomes the empty string.
                            var attribName = p.Value.Substring(8, p.Value.Length - 9);

                            var userAttribute = GardatraMain.Container.ResolveType<IUserManagement>().UserAttributes.ToList().Find(x => x.Name.Equals(attribName));

                            if (userAttribute == null)
                                return string.Empty;

                            return userAttribute.Value;
                        }

                        // Dollar tokens that are not attributes are put back unchanged.
                        return p.Value;
                    });
                }
            }

            return filter;
        }

        /// <summary>
        /// A nonzero int is returned as is, and an int 0 becomes null. A Guid is returned unless it
        /// equals Guid.Empty, which becomes null. Values of any other type also give null.
        /// </summary>
        public static object GetRecordId(object contextRecordId)
        {
            object recordId = null;

            if (contextRecordId != null)
            {
                if (contextRecordId is int)
                    recordId = (int)contextRecordId;

                if (recordId != null && (int)recordId == 0)
                    recordId = null;

                if (recordId != null)
                    return recordId;

                if (contextRecordId is Guid)
                    recordId = (Guid)contextRecordId;

                if (recordId != null)
                {
                    Guid guid = Guid.Empty;

                    if (guid.Equals((Guid)recordId))
                        recordId = null;
                }
            }

            return recordId;
        }
    }
}
