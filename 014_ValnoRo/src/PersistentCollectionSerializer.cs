/*
 * Serializes persistent objects into a DataSet and its XML, and rebuilds them from that XML in a
 * session. Each object type gets one table named after the type, whose first column is the key and
 * whose other columns hold member values. An association is stored as the referenced object's key,
 * with int.MinValue, "(null)" or Guid.Empty standing for no reference. Serializing an object also
 * serializes the to-be-saved objects in its collection properties into their own tables. Loading
 * reads each table back, fetches each object by key or creates it, then sets the remaining
 * columns, logging and skipping values that fail.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.Types;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

internal class PersistentCollectionSerializer
{
    /// <summary>
    /// Chooses the columns CreateTable builds: false takes only public members declared on the
    /// class itself, true takes all persistent properties.
    /// </summary>
    private readonly bool _includeAllPublicProperties;

    public PersistentCollectionSerializer() : this(false)
    {
    }

    public PersistentCollectionSerializer(bool includeAllPublicProperties)
    {
        _includeAllPublicProperties = includeAllPublicProperties;
    }

    public void SerializeCollection(List<XPBaseObject> collection, Stream stream)
    {
        // One DataSet serves the whole list, so objects of the same type share one table and all
        // rows accumulate before a single WriteXml.
        using (var dataSet = new DataSet("Data"))
        {
            foreach (var obj in collection) SerializeObject(obj, dataSet);
            dataSet.WriteXml(stream);
        }
    }

    public void SerializeObject(XPBaseObject obj, Stream stream)
    {
        using (var dataSet = new DataSet("Data"))
        {
            SerializeObject(obj, dataSet);
            dataSet.WriteXml(stream);
        }
    }

    public void DeserializeObjects(Session session, Stream stream, List<XPBaseObject> collection)
    {
        using (var dataSet = new DataSet("Data"))
        {
            dataSet.ReadXml(stream);
            // Objects are appended table by table, then row by row, so the resulting list is
            // grouped by type.
            foreach (DataTable table in dataSet.Tables) ProcessObjectType(session, table, collection);
        }
    }

    public void DeserializeObjects(Session session, string fullFileName, List<XPBaseObject> collection)
    {
        using (var dataSet = new DataSet("Data"))
        {
            // ReadXml with a path opens and reads the file itself; otherwise this matches the
            // stream overload.
            dataSet.ReadXml(fullFileName);
            foreach (DataTable table in dataSet.Tables) ProcessObjectType(session, table, collection);
        }
    }

    private void SerializeObject(XPBaseObject baseObject, DataSet dataSet)
    {
        // The type name becomes the table name, which ProcessObjectType later turns back into a
        // type; the table and its columns are built from the first object of each type and reused
        // for the rest.
        var tableName = baseObject.GetType().ToString();
        var table = dataSet.Tables[tableName] ?? CreateTable(baseObject, dataSet, tableName);
        // Rows.Add takes values in column order, which GetValuesCollection keeps by adding exactly
        // one value per column.
        table.Rows.Add(GetValuesCollection(baseObject, table));
        SerializeCollectionProperties(baseObject, dataSet);
    }

    private void SerializeCollectionProperties(XPBaseObject baseObject, DataSet dataSet)
    {
        // Each element of every collection property is serialized only if its session still has it
        // to save, and its row lands in the table for its own type.
        foreach (XPMemberInfo member in baseObject.ClassInfo.CollectionProperties)
        foreach (XPBaseObject subObject in (IList) member.GetValue(baseObject))
            if (subObject.Session.IsObjectToSave(subObject))
                SerializeObject(subObject, dataSet);
    }

    private object[] GetValuesCollection(XPBaseObject baseObject, DataTable table)
    {
        var valuesCollection = new ArrayList();
        foreach (DataColumn column in table.Columns)
            try
            {
                // Association columns hold the referenced object's key, e.g. a reference to an
                // object with key 42 is written as 42; a missing reference gets the sentinel for
                // the column's type.
                if (baseObject.ClassInfo.GetMember(column.ColumnName).IsAssociation)
                {
                    var refObject = (XPBaseObject) baseObject.GetMemberValue(column.ColumnName);
                    if (refObject != null)
                        valuesCollection.Add(refObject
                            .GetMemberValue(refObject.ClassInfo.KeyProperty.Name));
                    else
                        valuesCollection.Add(GetSafeValueByType(column.DataType));
                }
                else
                {
                    var value = baseObject.GetMemberValue(column.ColumnName);
                    // Double columns get an explicit conversion so the value matches the column's
                    // DataType.
                    if (column.DataType == typeof(double)) value = Convert.ToDouble(value);
                    if (column.DataType == typeof(bool))
                    {
                        // A string bool is first turned into a number, so "1" becomes 1 and then
                        // true, and "0" becomes false; any other text makes Convert throw and ends
                        // in the catch.
                        if (value is string)
                            value = Convert.ToInt32(value);
                        value = Convert.ToBoolean(value);
                    }

                    valuesCollection.Add(value);
                }
            }
            catch (Exception ex)
            {
                // A failed lookup or conversion is logged and replaced by null so the value array
                // still lines up with the columns.
                GardatraMain.Logger.Error(this, ex);
                valuesCollection.Add(null);
            }

        return valuesCollection.ToArray();
    }

    /// <summary>
    /// Sentinels for an absent association, which CheckForNullReference recognises when reading
    /// back; only int, string and Guid columns are handled, and any other type throws, which
    /// GetValuesCollection logs as a null value.
    /// </summary>
    private object GetSafeValueByType(Type dataType)
    {
        if (dataType == typeof(int))
            return int.MinValue;
        if (dataType == typeof(string))
            return "(null)";
        if (dataType == typeof(System.Guid))
            return System.Guid.Empty;
        throw new ArgumentException(
            "This Type doesn't supported by the GetSafeValueByType method. You can extend this method to handle required adta types");
    }

    private DataTable CreateTable(XPBaseObject obj, DataSet dataSet, string tableName)
    {
        var table = dataSet.Tables.Add(tableName);
        // The key column is always added first, which CorrectValues relies on by reading row[0] as
        // the key and CorrectValuesCore by starting member values at index 1.
        table.Columns.Add(obj.ClassInfo.KeyProperty.Name, obj.ClassInfo.KeyProperty.MemberType);
        IEnumerable infos;
        if (!_includeAllPublicProperties)
        {
            // OwnMembers excludes inherited members, so in this mode only the class's own public
            // members become columns.
            var members = obj.ClassInfo.OwnMembers.Where(m => m.IsPublic);
            infos = members;
        }
        else
        {
            infos = obj.ClassInfo.PersistentProperties;
        }

        // A member whose column cannot be added is silently left out of the table, so its values
        // are neither written nor read back.
        foreach (XPMemberInfo member in infos)
            try
            {
                // The key is already column 0 and collections are handled by
                // SerializeCollectionProperties, so neither gets a column here.
                if (!(member.IsKey || member.IsCollection))
                {
                    if (member.IsAssociation)
                    {
                        Type fieldType = null;
                        // Column type by name prefix: a name starting with FK in any case gets an
                        // int column, GFK a Guid column, and any other name the key type of the
                        // referenced class, e.g. "FkCustomer" gets an int column.
                        if (member.Name.ToUpper().StartsWith("FK"))
                        {
                            fieldType = typeof(int);
                        }
                        else if (member.Name.ToUpper().StartsWith("GFK"))
                        {
                            fieldType = typeof(System.Guid);
                        }
                        else
                        {
                            fieldType = obj.Session.GetClassInfo(member.MemberType).KeyProperty.MemberType;
                        }

                        if (fieldType != null)
                            table.Columns.Add(member.Name, fieldType).AllowDBNull = true;
                    }
                    else
                    {
                        // Plain members use the storage type, the same type GetSafeValue converts
                        // to when reading.
                        table.Columns.Add(member.Name, member.StorageType).AllowDBNull = true;
                    }
                }
            }
            catch (Exception)
            {
            }

        return table;
    }

    private void ProcessObjectType(Session session, DataTable table, List<XPBaseObject> collection)
    {
        // The table name written by SerializeObject is resolved back into a type to get the class
        // info used for every row.
        var objType = System.Type.GetType(table.TableName);
        var classInfo = session.GetClassInfo(objType);
        foreach (DataRow row in table.Rows)
            collection.Add(CorrectValues(session, row, classInfo));
    }

    private XPBaseObject CorrectValues(Session session, DataRow row, XPClassInfo classInfo)
    {
        // Column 0 holds the key; a Guid key arriving as text is parsed, and every other key type
        // goes through Convert.ChangeType.
        var key = classInfo.KeyProperty.MemberType == typeof(System.Guid) && row[0] is string
            ? (object) new System.Guid(row[0] as string)
            : Convert.ChangeType(row[0], classInfo.KeyProperty.MemberType);
        XPBaseObject result = null;
        try
        {
            // try to load object if allready exists in database and replace it
            result = (XPBaseObject) session.GetObjectByKey(classInfo, key);
        }
        catch (Exception)
        {
        }

        // When no object with this key is found, or the lookup threw, a new object is created and
        // given the row's key, so XML with unknown keys adds objects instead of failing.
        if (result == null)
        {
            result = (XPBaseObject) classInfo.CreateObject(session);
            if (key != null)
                session.SetKeyValue(result, key);
        }

        CorrectValuesCore(row, result);
        return result;
    }

    private void CorrectValuesCore(DataRow row, XPBaseObject baseObject)
    {
        // Starts at 1 because column 0 is the key already applied by CorrectValues; each failing
        // column is logged and skipped while later columns still load.
        for (var i = 1; i < row.Table.Columns.Count; i++)
            try
            {
                if (row == null || row.Table == null || row.Table.Columns[i] == null)
                    continue;
                var member = baseObject.ClassInfo.GetMember(row.Table.Columns[i].ColumnName);
                var memberValue = member.IsAssociation
                    ? GetAssociationMemberValue(row[i], baseObject, member)
                    : GetSafeValue(row[i], member);
                baseObject.SetMemberValue(row.Table.Columns[i].ColumnName, memberValue);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(this, ex);
            }
    }

    private object GetSafeValue(object value, XPMemberInfo member)
    {
        if (member.StorageType == typeof(double) && value is string)
        {
            var str = value as string;
            // DataSet.WriteXml writes doubles with a dot, so the text is parsed with the invariant
            // culture, e.g. "1.5" becomes 1.5.
            value = double.Parse(str, CultureInfo.InvariantCulture);
        }
        else if (member.StorageType == typeof(byte[]) && value is string)
        {
            // DataSet XML stores byte arrays as base64 text, so they are decoded here instead of
            // passed to ChangeType.
            return System.Convert.FromBase64String(value as string);
        }
        else if (member.StorageType == typeof(Guid) && value is string)
        {
            return new System.Guid(value as string);
        }

        // Values needing no special parsing, such as ints and strings, are converted to the
        // member's storage type.
        return Convert.ChangeType(value, member.StorageType);
    }

    private object GetAssociationMemberValue(object rowValue, XPBaseObject baseObject, XPMemberInfo member)
    {
        Type memeberType = null;
        object resultValue = null;
        XPClassInfo memberRefClassInfo;

        if (member == null)
            return resultValue;
        // FK members take the referenced class info from the database schema by the reference
        // table name; a value of int.MinValue means no reference and leaves the result null.
        if (member.Name.ToUpper().StartsWith("FK"))
        {
            memeberType = typeof(int);
            memberRefClassInfo = GardatraMain.Container.ResolveType<IDatabaseSchema>()
                .GetTableByName(member.ReferenceType.TableName).GetXPClassInfo();
            var memberValue = Convert.ChangeType(rowValue, memeberType);
            if (CheckForNullReference(memeberType, memberValue))
                resultValue = baseObject.Session.GetObjectByKey(memberRefClassInfo,
                    Convert.ChangeType(rowValue, memeberType));
        }
        else if (member.Name.ToUpper().StartsWith("GFK"))
        {
            // For this one reference table under the two listed application types, Guid.Empty is
            // returned without any lookup.
            if (!string.IsNullOrEmpty(member.ReferenceType.TableName) &&
                member.ReferenceType.TableName.Equals("AP_OM_OPPORTUNITY"))
                if (GardatraMain.ApplicationType == GardatraApplicationType.AdressPlus ||
                    GardatraMain.ApplicationType == GardatraApplicationType.Base)
                {
                    //Opportunity is not in AdressPLUSS and we don` need handles it in any case.
                    GardatraMain.Logger.Debug("GetAssociationMemberValue of AP_OM_OPPORTUNITY is in AdressPLUSS not possible!");
                    return System.Guid.Empty;
                }

            memeberType = typeof(System.Guid);
            memberRefClassInfo = GardatraMain.Container.ResolveType<IDatabaseSchema>()
                .GetTableByName(member.ReferenceType.TableName).GetXPClassInfo();
            System.Guid gFKValue = System.Guid.Empty;
            // TryParse leaves Guid.Empty when the text is not a Guid, so unparsable text is
            // treated like the no-reference sentinel and the result stays null.
            System.Guid.TryParse((string) rowValue, out gFKValue);
            var memberValue = gFKValue;
            if (CheckForNullReference(memeberType,memberValue))
                 resultValue = baseObject.Session.GetObjectByKey(memberRefClassInfo,
                    memberValue);
        }
        else
        {
            // Other associations use the key type of the referenced class, the same type
            // CreateTable chose for the column, e.g. a Guid key written as text is parsed back
            // into a Guid.
            var memeberClassInfo = baseObject.Session.GetClassInfo(member.MemberType);
            if (memeberClassInfo == null)
                return resultValue;
            memeberType = memeberClassInfo.KeyProperty.MemberType;
            var memberValue = memeberType == typeof(System.Guid) && rowValue is string
                ? (object) new System.Guid((string) rowValue)
                : Convert.ChangeType(rowValue, memeberType);
            if (CheckForNullReference(memeberType, memberValue))
                resultValue = baseObject.Session.GetObjectByKey(member.MemberType,
                    memberValue, false);
        }

        return resultValue;
    }

    /// <summary>
    /// Returns true for a real key and false for the sentinel written by GetSafeValueByType;
    /// unsupported types throw, which CorrectValuesCore logs as a skipped column.
    /// </summary>
    private bool CheckForNullReference(Type valueType, object value)
    {
        if (valueType == typeof(int))
            return (int) value != int.MinValue;
        if (valueType == typeof(string))
            return (string) value != "(null)";
        if (valueType == typeof(System.Guid))
            return (System.Guid) value != System.Guid.Empty;
        throw new System.ArgumentException(
            "This Type doesn't supported by the CheckForNullReference method. You can extend this method to handle required data types");
    }
}
