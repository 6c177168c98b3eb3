/*
 * Gives a class that derives from it XML serialization of itself through XmlSerializer for type T,
 * to and from a string or a file. Instance methods write the current object, so that object must
 * be a T; static methods build a new T. Failures are logged. Every method except Save then returns
 * null or default(T) instead of throwing.
 */
using System;
using System.IO;
using ValnoRo;
using log4net;
using System.Xml.Serialization;
using System.Reflection;
using System.Xml;

namespace Gardatra.APUtil.Helper
{
    [Serializable]
    public class Serializer<T>
    {
        private static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public string SaveToString()
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(T));
                StringWriter swriter = new StringWriter();
                // The serializer is built for T but is given this object, so it fails when the
                // runtime object is not a T; the error is logged and null returned.
                x.Serialize(swriter, this);
                return swriter.ToString();
            }
            catch (Exception x)
            {
                log.Error("Error saving string:", x);
            }

            return null;
        }

        public void Save(string fileName)
        {
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(T));
                using (TextWriter writer = new StreamWriter(fileName))
                {
                    x.Serialize(writer, this);
                    writer.Flush();
                }
            }
            catch (Exception ex)
            {
                log.Error("Error save to file: " + fileName, ex);
                // A failed file write is rethrown after logging, so the caller sees it.
                throw;
            }
        }

        public static T LoadFromString(string xmlString)
        {
            try
            {
                using (StringReader reader = new StringReader(xmlString))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(T));
                    return (T)deserializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error loading string: " + xmlString, ex);
            }

            return default(T);
        }

        public static T Load(string fileName)
        {
            try
            {
                using (XmlTextReader reader = new XmlTextReader(fileName))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(T));

                    // The reader resolves no external resources, and with Normalization off it
                    // leaves attribute values and line endings as they appear in the file.
                    reader.XmlResolver = null;
                    reader.Normalization = false;
                    return (T)deserializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error loading file: " + fileName, ex);
            }

            return default(T);
        }
    }
}
