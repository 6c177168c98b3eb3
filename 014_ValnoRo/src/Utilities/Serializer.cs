/*
 * Generic XML persistence for T through XmlSerializer, to and from strings, files, a folder of
 * files and two settings stores keyed by a provider name. The instance methods serialize this as
 * T, so they fit a class deriving from Serializer<T> with itself as T. The static loaders return a
 * new T, and loading from a file also records the source path on such instances. Serialization
 * errors are logged and swallowed, so callers see null or default(T) rather than an exception.
 * EncryptConverter<T>, an XPO value converter, encrypts string values with a password-derived
 * Rijndael key on the way to storage and decrypts them on the way back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace ValnoRo.Utilities
{
    [Serializable]
    public class Serializer<T>
    {
        /// <summary>
        /// Marked XmlIgnore so the name is never written into the XML; Load(fileName) fills it
        /// after deserializing instead.
        /// </summary>
        [XmlIgnore]
        public string FileName { get; private set; }

        /// <summary>
        /// Also excluded from the XML and set only by Load(fileName).
        /// </summary>
        [XmlIgnore]
        public string FilePath { get; private set; }

        #region Serialization / Deserialization

        /// <summary>
        /// Saves the object to a string.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public static string SaveToString(object item)
        {
            // The serializer is built for typeof(T), so item must be serializable as T; any
            // failure is logged and the method returns null.
            try
            {
                var serializer = new XmlSerializer(typeof(T));

                using (StringWriter textWriter = new StringWriter())
                {
                    serializer.Serialize(textWriter, item);
                    return textWriter.ToString();
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Serializes this instance as T and returns null on failure.
        /// </summary>
        public string SaveToString()
        {
            return SaveToString(this);
        }

        /// <summary>
        /// Saves an object to an XML file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="item">The item.</param>
        public static void Save(string fileName, object item)
        {
            // StreamWriter creates or overwrites fileName. Errors are logged, not thrown, so
            // callers cannot tell from the call whether the file was written.
            try
            {
                var serializer = new XmlSerializer(typeof(T));

                using (TextWriter textWriter = new StreamWriter(fileName))
                {
                    serializer.Serialize(textWriter, item);
                    textWriter.Flush();
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Writes this instance as T to fileName.
        /// </summary>
        public void Save(string fileName)
        {
            Save(fileName, this);
        }

        /// <summary>
        /// Loads the object from the given string.
        /// </summary>
        /// <param name="xmlString">The XML string.</param>
        public static T LoadFromString(string xmlString)
        {
            try
            {
                // A null or empty string skips deserialization and yields default(T), the same
                // result as malformed XML.
                if (!string.IsNullOrEmpty(xmlString))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    using (var textReader = new StringReader(xmlString))
                    {
                        return (T)serializer.Deserialize(textReader);
                    }
                }
            }
            catch (Exception exception)
            {
                // The whole input string goes into the log message.
                GardatraMain.Logger.Error(
                    string.Format("Error loading string: {0}", xmlString), exception);
            }

            return default(T);
        }

        /// <summary>
        /// Loads an object from a file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        public static T Load(string fileName)
        {
            try
            {
                // A missing file is not treated as an error: the method returns default(T) without
                // logging.
                if (File.Exists(fileName))
                {
                    var serializer = new XmlSerializer(typeof(T));

                    using (TextReader textReader = new StreamReader(fileName))
                    {
                        var item = (T)serializer.Deserialize(textReader);
                        textReader.Close();

                        //Setzt bei allen ableitenden Objekten die beiden Eigentschaften 
                        var type = item as Serializer<T>;
                        // FileName and FilePath are XmlIgnore, so they are set here from the path
                        // that was loaded; a path ending in layout.xml gives FileName layout.
                        if (type != null)
                        {
                            type.FilePath = fileName;
                            type.FileName = Path.GetFileNameWithoutExtension(fileName);
                        }

                        return item;
                    }
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(
                    string.Format("Error loading file: {0}", fileName), ex);
            }

            return default(T);
        }

        #endregion

        #region AddIns

        /// <summary>
        /// Uses "*.*", so every file in the folder is tried as XML of T.
        /// </summary>
        public static List<T> GetAddIns(string addInsPath)
        {
            return GetAddIns(addInsPath, "*.*");
        }

        /// <summary>
        /// Collects one T for each file in addInsPath that deserializes. Files that fail are
        /// skipped, so the list can be shorter than the file count, and it is empty when the folder
        /// is missing or unreadable.
        /// </summary>
        public static List<T> GetAddIns(string addInsPath, string searchPattern)
        {
            var settings = new List<T>();
            var files = new List<string>();

            try
            {
                // Get files
                if (Directory.Exists(addInsPath))
                {
                    files.AddRange(Directory.GetFiles(addInsPath, searchPattern));
                }
            }
            catch (Exception)
            {
                // A directory error returns the empty list rather than a partial one.
                return settings;
            }

            if (files.Count < 1)
            {
                return settings;
            }

            // Loop through files
            foreach (string file in files)
            {
                try
                {
                    // Deserialize and add instance
                    T realTime = Load(file);
                    // Load reports failure as default(T), which this check filters out when T is a
                    // reference type.
                    if (realTime != null)
                    {
                        settings.Add(realTime);
                    }
                }
                catch
                {
                }
            }

            return settings;
        }

        #endregion

        #region Save and Load Settings from ApplicationSettings

        /// <summary>
        /// Saves the configuration of the View in the Settingsfile.
        /// </summary>
        protected void Save(string provider, Settings.SettingsScope scope)
        {
            if (string.IsNullOrEmpty(provider))//No Layout-Settings was saved
            {
                return;
            }

            // Resolved before the try block, so a resolution failure reaches the caller instead of
            // being logged.
            var settings = GardatraMain.Container.ResolveType<Settings.Interfaces.ISettings>();

            try
            {
                var encoding = Encoding.UTF8;

                string result;
                var serializer = new XmlSerializer(typeof(T));
                // The XML is built in memory as UTF-8 bytes, decoded back into a string and then
                // stored under provider in the given scope.
                using (var stream = new MemoryStream())
                {
                    using (var xmlTextWriter = new XmlTextWriter(stream, encoding))
                    {

                        serializer.Serialize(xmlTextWriter, this);
                        result = encoding.GetString(stream.ToArray());

                    }
                }
                settings.WriteValue(scope, provider, null, result);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(this, ex);
            }
        }


        /// <summary>
        /// Loads the configuration of the View from the Settingsfile
        /// </summary>
        protected static T Load(string provider, Settings.SettingsScope scope)
        {
            // Returns default(T) when provider is empty, when nothing is stored, or when reading
            // or deserializing fails.
            T result = default(T);
            if (!string.IsNullOrEmpty(provider))//No Layout-Settings was saved
            {
                var settings = GardatraMain.Container.ResolveType<Settings.Interfaces.ISettings>();

                try
                {
                    // value starts as null, so if ReadValue leaves it untouched the empty check
                    // below returns default(T).
                    string value = null;
                    settings.ReadValue(scope, provider, null, ref value);
                    if (!string.IsNullOrEmpty(value))
                    {
                        var encoding = Encoding.UTF8;
                        var serializer = new XmlSerializer(typeof(T));
                        // The string is encoded again as UTF-8 so that XmlTextReader can read it
                        // from a stream.
                        using (var stream = new MemoryStream(encoding.GetBytes(value)))
                        {
                            using (var xmlTextReader = new XmlTextReader(stream))
                            {
                                // With no resolver, the reader does not fetch external resources,
                                // such as DTDs, that the stored XML refers to.
                                xmlTextReader.XmlResolver = null;
                                result = (T)serializer.Deserialize(xmlTextReader);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    GardatraMain.Logger.Error(typeof(T), ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Saves the configuration of the View in the Settingsfile.
        /// </summary>
        protected void Save(string provider, Database.SettingsScope scope)
        {
            if (string.IsNullOrEmpty(provider))//No Layout-Settings was saved
            {
                return;
            }

            var settings = GardatraMain.Container.ResolveType<Settings.Interfaces.ISettings>();

            try
            {
                var encoding = Encoding.UTF8;

                string result;
                var serializer = new XmlSerializer(typeof(T));
                using (var stream = new MemoryStream())
                {
                    using (var xmlTextWriter = new XmlTextWriter(stream, encoding))
                    {

                        serializer.Serialize(xmlTextWriter, this);
                        // The stream is rewound and read back through a StreamReader, where the
                        // Settings.SettingsScope overload decodes the raw bytes instead.
                        stream.Seek(0, SeekOrigin.Begin);
                        using (StreamReader reader = new StreamReader(stream, encoding))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }
                // Stored through WriteValueApSettings instead of WriteValue, with no third
                // argument.
                settings.WriteValueApSettings(scope, provider, result);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(this, ex);
            }
        }


        /// <summary>
        /// Loads the configuration of the View from the Settingsfile
        /// </summary>
        protected static T Load(string provider, Database.SettingsScope scope)
        {
            // Same flow as the Settings.SettingsScope loader but reads through
            // ReadValueApSettings; it gives default(T) in the same cases.
            T result = default(T);
            if (!string.IsNullOrEmpty(provider))//No Layout-Settings was saved
            {
                var settings = GardatraMain.Container.ResolveType<Settings.Interfaces.ISettings>();

                try
                {
                    string value = null;
                    settings.ReadValueApSettings(scope, provider, ref value);
                    if (!string.IsNullOrEmpty(value))
                    {
                        var encoding = Encoding.UTF8;
                        var serializer = new XmlSerializer(typeof(T));
                        using (var stream = new MemoryStream(encoding.GetBytes(value)))
                        {
                            using (var xmlTextReader = new XmlTextReader(stream))
                            {
                                xmlTextReader.XmlResolver = null;
                                result = (T)serializer.Deserialize(xmlTextReader);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    GardatraMain.Logger.Error(typeof(T), ex);
                }
            }

            return result;
        }
    }
    #endregion
    /// <summary>
    /// Class for encrypt return values from the database
    /// </summary>
    /// <typeparam name="T">Type of value to encrypt</typeparam>
    sealed class EncryptConverter<T> : DevExpress.Xpo.Metadata.ValueConverter
    {
        /// <summary>
        /// XPO stores the value as T; when T is string, the stored text is the Base64 cipher text.
        /// </summary>
        public override Type StorageType => typeof(T);
        /// <summary>
        /// Password from which the key and IV are derived on every conversion. If it changes,
        /// values already stored fail to decrypt and come back as their Base64 text, because
        /// decryption errors are logged and the input is returned.
        /// </summary>
        readonly string Key = "ENCRYPTION_PASSWORD_PLACEHOLDER";

        public EncryptConverter() : base()
        {
        }

        /// <summary>
        /// Only strings are decrypted; other values go straight to the cast. If decryption throws,
        /// the error is logged and the stored text is returned unchanged.
        /// </summary>
        public override object ConvertFromStorageType(object value)
        {
            if (value is string)
            {
                try
                {
                    value = DecryptString(value as string, Key);
                }
                catch(Exception ex) {
                    GardatraMain.Logger.Error(this, ex);
                }

            }

            return (T)value;
        }

        /// <summary>
        /// Only strings are encrypted; if encryption throws, the error is logged and the plain
        /// value is returned unchanged.
        /// </summary>
        public override object ConvertToStorageType(object value)
        {
            if (value is string)
            {
                try
                {
                    value = EncryptString(value as string, Key);
                }
                catch (Exception ex)
                {
                    GardatraMain.Logger.Error(this, ex);
                }
            }

            return (T)value;
        }

        /// <summary>
        /// Encrypts in one pass: the CryptoStream writes into ms, and Close flushes the final
        /// padded block before ms.ToArray reads the result.
        /// </summary>
        private byte[] EncryptString(byte[] clearText, byte[] Key, byte[] IV)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.Rijndael alg = System.Security.Cryptography.Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, alg.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(clearText, 0, clearText.Length);
            cs.Close();
            byte[] encryptedData = ms.ToArray();
            return encryptedData;
        }

        /// <summary>
        /// Takes the text as UTF-16 bytes (Encoding.Unicode). PasswordDeriveBytes with a fixed salt
        /// yields 32 bytes for the key and then 16 for the IV, which gives a 256-bit key and a
        /// 128-bit IV. The result is returned as Base64.
        /// </summary>
        private string EncryptString(string clearText, string password)
        {
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
            System.Security.Cryptography.PasswordDeriveBytes pdb = new System.Security.Cryptography.PasswordDeriveBytes(password, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C });
            return Convert.ToBase64String(EncryptString(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16)));
        }

        /// <summary>
        /// Reverses the byte encryptor; closing the CryptoStream flushes the data and removes the
        /// padding, and it can throw when the key or the data do not match.
        /// </summary>
        private static byte[] DecryptString(byte[] cipherData, byte[] Key, byte[] IV)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.Rijndael alg = System.Security.Cryptography.Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, alg.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();
            byte[] decryptedData = ms.ToArray();
            return decryptedData;
        }

        /// <summary>
        /// Must derive the key and IV exactly as EncryptString does, with the same password, the
        /// same salt and the same GetBytes order, or the bytes will not decrypt. Invalid Base64
        /// throws here and is caught by ConvertFromStorageType.
        /// </summary>
        private string DecryptString(string cipherText, string password)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            System.Security.Cryptography.PasswordDeriveBytes pdb = new System.Security.Cryptography.PasswordDeriveBytes(password, new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C });
            byte[] decryptedData = DecryptString(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));
            // Decoded as UTF-16 to match the Encoding.Unicode used when encrypting.
            return System.Text.Encoding.Unicode.GetString(decryptedData);
        }
    }
}
