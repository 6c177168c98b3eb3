/*
 * Wraps a set of persistent objects and converts it to and from DataSet XML through
 * PersistentCollectionSerializer, as a string or a file. The constructors copy the objects into a
 * list of XPBaseObject, which SaveToString and SaveToFile serialize; the static Load methods
 * rebuild objects in a given session and cast them to T. Every method logs any exception and then
 * returns null or nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValnoRo;
using DevExpress.Xpo;

public class XPCollectionSerializer<T> where T : XPBaseObject
{
    private bool _includeAllPublicProperties;
    private List<XPBaseObject> XPBaseCollection { get; set; }

    public XPCollectionSerializer(XPBaseCollection collection)
    {
        XPBaseCollection = new List<XPBaseObject>();
        // Each element of the untyped collection is cast to XPBaseObject, so an element of another
        // type throws here.
        foreach (var obj in collection) XPBaseCollection.Add((XPBaseObject) obj);
    }

    public XPCollectionSerializer(IEnumerable<T> collection)
    {
        XPBaseCollection = new List<XPBaseObject>();
        foreach (var obj in collection) XPBaseCollection.Add(obj);
    }

    public static List<T> Load<T1>(Session session, string value)
    {
        try
        {
            if (!string.IsNullOrEmpty(value))
            {
                var serializer = new PersistentCollectionSerializer();
                using (var memoryStream = new MemoryStream())
                {
                    // Flushing before rewinding pushes the text into the memory stream; the
                    // writer's default encoding is UTF-8, which ReadXml then reads.
                    using (var stream = new StreamWriter(memoryStream))
                    {
                        stream.Write(value);
                        stream.Flush();
                        memoryStream.Position = 0;
                        var objects = new List<XPBaseObject>();
                        serializer.DeserializeObjects(session, memoryStream, objects);
                        // Every deserialized object, including ones from nested collection tables,
                        // must be a T; otherwise the cast throws, the error is logged and null is
                        // returned.
                        return objects.Cast<T>().ToList();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            GardatraMain.Logger.Error(ex);
        }

        // Also reached for a null or empty value, so callers get null both for no input and for a
        // failed load.
        return null;
    }

    public static List<T> LoadFromFile<T1>(Session session, string fullFileName)
    {
        try
        {
            if (!string.IsNullOrEmpty(fullFileName))
            {
                var serializer = new PersistentCollectionSerializer();
                var objects = new List<XPBaseObject>();
                serializer.DeserializeObjects(session, fullFileName, objects);
                return objects.Cast<T>().ToList();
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
                collectionSerializer.SerializeCollection(XPBaseCollection, stream);
                // Rewound so the reader starts at the XML just written instead of at the end.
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

    public void SaveToFile(string fullFileName, bool includeAllPublicProperties = false)
    {
        try
        {
            _includeAllPublicProperties = includeAllPublicProperties;
            var collectionSerializer = new PersistentCollectionSerializer();
            // FileMode.Create replaces an existing file; disposing the BufferedStream flushes its
            // buffer to the file.
            using (var fileStream =
                   new BufferedStream(File.Open(fullFileName, FileMode.Create, FileAccess.ReadWrite)))
            {
                collectionSerializer.SerializeCollection(XPBaseCollection, fileStream);
            }
        }
        catch (Exception ex)
        {
            GardatraMain.Logger.Error(ex);
        }
    }
}
