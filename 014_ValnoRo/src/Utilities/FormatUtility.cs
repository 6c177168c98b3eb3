namespace ValnoRo.Utilities
{
    #region Using Directives

    using System;
    using System.Linq;

    using ValnoRo.Database;
    using ValnoRo.Database.Attributes;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Schema;
    using ValnoRo.Utilities.Interfaces;

    using DevExpress.Utils;
    using DevExpress.Xpo;

    #endregion

    /// <summary>
    ///     This class provides some format helper functions.
    /// </summary>
    /// <remarks></remarks>
    public static class FormatUtility
    {
        #region Public Methods and Operators

        /// <summary>
        /// The get format type.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The <see cref="FormatType"/>.
        /// </returns>
        public static FormatType GetFormatType(string type)
        {
            // Only "DATE", "NUMBER" and "NUMERIC" are recognised, case-insensitively; any other
            // text maps to FormatType.None, which callers treat as "leave the value unformatted".
            // A null type throws here, because ToUpper runs before any check.
            switch (type.ToUpper())
            {
                case "DATE":
                    return FormatType.DateTime;
                case "NUMBER":
                case "NUMERIC":
                    return FormatType.Numeric;
                default:
                    return FormatType.None;
            }
        }

        /// <summary>
        /// function to add database specific encoding/parsing for emailsaddress
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        public static string ParseEmailAddressToSQL(string emailAddress)
        {
            // A null or empty address becomes the literal text NULL rather than a quoted string;
            // any other input is returned unchanged, with no escaping.
            if (string.IsNullOrEmpty(emailAddress))
            {
                emailAddress = "NULL";
            }
            return emailAddress;
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Formats the value by system format.
        /// </summary>
        /// <param name="logicalName">
        ///     Logical name of the field
        /// </param>
        /// <param name="tableName">
        ///     Logical name of the table
        /// </param>
        /// <param name="rawValue">
        ///     Raw value from the database.
        /// </param>
        /// <returns>
        ///     The formatted value.
        /// </returns>
        public static object FormatValueByTableFormat(string logicalName, string tableName, object rawValue)
        {
            // Without both names there is no schema lookup to do, so the raw value goes back as it
            // is.
            if (string.IsNullOrEmpty(tableName) || string.IsNullOrEmpty(logicalName))
            {
                return rawValue;
            }

            var databaseSchema = GardatraMain.Container.ResolveType<Database.Interfaces.IDatabaseSchema>();

            // assume linked field and get corresbonding table by connected fields 
            var table = databaseSchema.GetTableByName(tableName);
            // A dotted name such as "A.B.Field" is a path through linked tables. The last segment
            // is the field, and the table segments are tried from the innermost outward, so "B"
            // wins over "A" if the schema knows both. Once the name contains a dot, the table
            // passed in is ignored.
            if (logicalName.Contains("."))
            {
                table = null;
                var tableNames = logicalName.Substring(0, logicalName.LastIndexOf('.')).Split('.').ToList();
                tableNames.Reverse();
                logicalName = logicalName.Substring(logicalName.LastIndexOf('.') + 1);
                foreach (var tableNameChain in tableNames)
                {
                    table = databaseSchema.GetTableByName(tableNameChain);
                    if (table != null)
                    {
                        break;
                    }
                }
            }

            // Every lookup failure from here down returns rawValue untouched, so callers always
            // get some value back and never an exception for an unknown table or field.
            if (table == null)
            {
                return rawValue;
            }

            var member = table.GetXPClassInfo().FindMember(logicalName);
            if (member == null)
            {
                return rawValue;
            }

            var gardatraField = member.FindAttributeInfo(typeof(GardatraFieldAttribute)) as GardatraFieldAttribute;
            // Booleans become the localized Yes/No text before the GardatraField attribute is
            // checked, so they are translated even on members that carry no format attribute.
            if (rawValue is bool)
            {
                rawValue = System.Convert.ToBoolean(rawValue) ? Properties.Resources.Yes : Properties.Resources.No;
                return rawValue;
            }

            if (gardatraField == null)
            {
                return rawValue;
            }

            var targetFromType = GetFormatType(gardatraField.FormatType);
            if (targetFromType == FormatType.None)
            {
                return rawValue;
            }

            FieldInfo field = databaseSchema.GetFieldByLogicalName(table, logicalName);
            if (field == null)
            {
                return rawValue;
            }

            // Reload re-reads the field definition, so a FormatMask edited elsewhere is used
            // instead of a cached one.
            field.Reload();

            var formatter = GardatraMain.Container.ResolveType<Utilities.Interfaces.IColumnFormatter>();

            // The result is display text, but it goes back as object, so callers get a string from
            // here and the raw type on every early return.
            rawValue = new FormatInfo
            {
                FormatType = targetFromType,
                FormatString = formatter.GetDotNetFormat(field.FormatMask),
            }.GetDisplayText(rawValue);

            return rawValue;
        }

        /// <summary>
        /// Formats the value by system format.
        /// </summary>
        /// <param name="formatter">
        /// Use a valid Gardatra formatter
        /// </param>
        /// <param name="field">
        /// The field definition.
        /// </param>
        /// <param name="rawValue">
        /// The raw value.
        /// </param>
        /// <returns>
        /// The formatted value.
        /// </returns>
        public static string FormatValueByFieldFormat(IColumnFormatter formatter, FieldInfo field, object rawValue)
        {
            // Same Yes/No rule as FormatValueByTableFormat, checked first so it applies even when
            // field is null.
            if (rawValue is bool)
            {
                return System.Convert.ToBoolean(rawValue) ? Properties.Resources.Yes : Properties.Resources.No;
            }

            // A null field or a field without a table makes member null, and the value falls
            // through to ToString. A null rawValue gives empty text on those paths.
            var member = field?.Table?.GetXPClassInfo().FindMember(field.LogicalName);
            if (member == null)
            {
                return System.Convert.ToString(rawValue);
            }

            var gardatraField = member.FindAttributeInfo(typeof(GardatraFieldAttribute)) as GardatraFieldAttribute;
            if (gardatraField == null)
            {
                return System.Convert.ToString(rawValue);
            }

            var targetFromType = GetFormatType(gardatraField.FormatType);
            if (targetFromType == FormatType.None)
            {
                return System.Convert.ToString(rawValue);
            }

            // Unlike FormatValueByTableFormat, this uses the given field as it is, with no Reload,
            // and takes the formatter from the caller instead of the container.
            return new FormatInfo
            {
                FormatType = targetFromType, FormatString = formatter.GetDotNetFormat(field.FormatMask)
            }.GetDisplayText(rawValue);
        }

        /// <summary>
        /// This function returns a formatted field content related to the given system format mask.
        /// </summary>
        /// <param name="tableInfo">The current table to resolve the field</param>
        /// <param name="logicalName">The logical field name.</param>
        /// <param name="currentRecord">The current record to resolve the data.</param>
        /// <returns>Returns a preformatted attribute (depending on the logical field content)</returns>
        public static object GetFormattedValueFromField(TableInfo tableInfo, string logicalName, ReadOnlyDynamicClass currentRecord)
        {
            object returnValue = null;
            try
            {
                // A field of the record's own table is matched by logical name, ignoring case.
                // Only when no field matches is the name treated as a virtual or related-field
                // path.
                FieldInfo selectedField = tableInfo.FieldCollection.Where(f => string.Compare(f.LogicalName, logicalName, StringComparison.OrdinalIgnoreCase) == 0).FirstOrDefault();
                if (selectedField != null)
                {
                    returnValue = currentRecord.GetMemberValue(selectedField.LogicalName);
                    returnValue = FormatValueByTableFormat(selectedField.LogicalName, currentRecord.GetTableDefintion().LogicalName, returnValue);
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(logicalName) == false)
                    {
                        // A name with '{' and "}1" is treated as a virtual-field reference.
                        // Everything before the last dot is evaluated on the record to get the
                        // virtual class, and the last segment is read from it.
                        if (logicalName.Contains('{') && logicalName.Contains("}1"))
                        {
                            var virtualFieldClassName = logicalName.Substring(0, logicalName.LastIndexOf('.'));
                            var fieldName = logicalName.Substring(logicalName.LastIndexOf('.') + 1);
                            var dynamic = currentRecord.Evaluate(virtualFieldClassName) as ReadOnlyDynamicClass;
                            if (dynamic != null)
                            {
                                returnValue = dynamic.GetMemberValue(fieldName);
                            }

                            if (returnValue != null)
                            {
                                // dynamic cannot be null here, because returnValue only becomes
                                // non-null inside the dynamic != null branch above.
                                returnValue = FormatValueByTableFormat(fieldName, dynamic.ClassInfo.TableName, returnValue);
                            }
                        }
                        else
                        {
                            returnValue = currentRecord.Evaluate(logicalName);
                            if (returnValue != null)
                            {
                                // try to format the value if necessary
                                TableInfo table = currentRecord.GetTableDefintion();
                                // The relation path is followed from the record outward, member by
                                // member. table ends up as the definition of the last relation
                                // that resolved, so a break partway through keeps the last good
                                // table. If none resolves, the unformatted value is returned.
                                if (logicalName.Contains("."))
                                {
                                    table = null;

                                    var tableNames = logicalName.Substring(0, logicalName.LastIndexOf('.')).Split('.').ToList();
                                    logicalName = logicalName.Substring(logicalName.LastIndexOf('.') + 1);
                                    ReadOnlyDynamicClass dynamic = currentRecord;
                                    foreach (var relationTableName in tableNames)
                                    {
                                        dynamic = dynamic?.GetMemberValue(relationTableName) as ReadOnlyDynamicClass;
                                        if (dynamic != null)
                                        {
                                            table = dynamic.GetTableDefintion();
                                        }
                                    }
                                }

                                if (table == null)
                                {
                                    return returnValue;
                                }

                                returnValue = FormatValueByTableFormat(logicalName, table.LogicalName, returnValue);
                            }
                        }
                    }
                }

                // Non-string values also count as empty here, since "as string" yields null, so a
                // formatted date is logged the same way as a missing value. The message is debug
                // only.
                if (string.IsNullOrEmpty(returnValue as string) == true)
                {
                    GardatraMain.Logger.Debug($"{currentRecord.GetMemberValue("ID")}: Für {logicalName} konnte kein Wert ermittelt werden.");
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed. The caller then gets whatever returnValue
                // held at that point, possibly null or unformatted.
                GardatraMain.Logger.Error("GetFormattedValueFromField:", ex);
            }

            return returnValue;
        }

        #endregion
    }
}
