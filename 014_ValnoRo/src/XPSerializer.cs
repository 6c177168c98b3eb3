/*
 * Converts one persistent object to DataSet XML and back through PersistentCollectionSerializer.
 * SaveToString also writes the object's to-be-saved collection members, while Load returns only
 * the first object read, or null on empty input or any logged error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValnoRo;
using DevExpress.Xpo;

public class XPSerializer<T> where T : XPBaseObject
{
    private T XPBaseObject { get; set; }

    public XPSerializer(T obj)
    {
        XPBaseObject = obj;
    }

    public static T Load(string value)
    {
        try
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Objects are loaded or created in a nested unit of work begun on the default unit
                // of work, and nothing here commits it.
                var unitOfWork = ((Session)GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).BeginNestedUnitOfWork();
                var serializer = new PersistentCollectionSerializer();
                using (var memoryStream = new MemoryStream())
                {
                    using (var stream = new StreamWriter(memoryStream))
                    {
                        stream.Write(value);
                        stream.Flush();
                        memoryStream.Position = 0;
                        var objects = new List<XPBaseObject>();
                        serializer.DeserializeObjects(unitOfWork, memoryStream, objects);
                        // SerializeObject creates the object's own table before those of its
                        // collection members, so with XML from SaveToString the first row read is
                        // that object.
                        return (T) objects.FirstOrDefault();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            GardatraMain.Logger.Error(ex);
        }

        return null;
    }

    public string SaveToString()
    {
        try
        {
            var collectionSerializer = new PersistentCollectionSerializer();
            using (var stream = new MemoryStream())
            {
                collectionSerializer.SerializeObject(XPBaseObject, stream);
                stream.Position = 0;
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
        catch (Exception ex)
        {
            GardatraMain.Logger.Error(ex);
        }

        return null;
    }
}
