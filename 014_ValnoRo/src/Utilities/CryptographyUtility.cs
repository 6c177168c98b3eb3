/*
 * Encrypts strings to Base64 and back using the class's fixed Key and Salt. The public methods
 * pass text to the private password overloads. These encode it as UTF-16, derive a 32-byte key and
 * a 16-byte IV with Rfc2898DeriveBytes, and run Rijndael over the bytes in memory. Null or empty
 * input, or an empty password, gives an empty string.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System;
using ValnoRo.Database.BusinessObjects.Data;

namespace ValnoRo.Utilities
{
    public static class CryptographyUtility
    {
        #region Properties

        /// <summary>
        /// Password for key derivation. Changing it or the salt makes strings encrypted earlier
        /// undecryptable.
        /// </summary>
        private static string Key => "ENCRYPTION_KEY_PLACEHOLDER";

        private static byte[] Salt => Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

        #endregion

        #region encryption

        #region Rijndael

        /// <summary>
        /// Close flushes the final padded block into the memory stream, so ToArray must come after
        /// it or the last block would be missing.
        /// </summary>
        private static byte[] EncryptString(byte[] clearText, byte[] key, byte[] iv)
        {
            using (var ms = new MemoryStream())
            {
                var alg = Rijndael.Create();
                alg.Key = key;
                alg.IV = iv;

                var cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
                cs.Write(clearText, 0, clearText.Length);
                cs.Close();

                var encryptedData = ms.ToArray();
                return encryptedData;
            }
        }

        /// <summary>
        /// Encrypts a given string with a given password
        /// </summary>
        /// <param name="clearText">Plaintext to encrypt</param>
        /// <param name="password">Password used to encrypt it</param>
        /// <returns>encrypted string if successful, string.empty otherwise</returns>
        private static string EncryptString(string clearText, string password)
        {
            if (string.IsNullOrEmpty(password))
                return string.Empty;

            var clearBytes = Encoding.Unicode.GetBytes(clearText);
            // Key and IV come from one derivation stream: the first 32 bytes become the key and
            // the next 16 the IV. Decryption must draw them in the same order.
            var derivedBytes = new Rfc2898DeriveBytes(password, Salt);

            return Convert.ToBase64String(EncryptString(clearBytes, derivedBytes.GetBytes(32), derivedBytes.GetBytes(16)));
        }

        private static byte[] DecryptString(byte[] cipherData, byte[] key, byte[] iv)
        {
            byte[] clearBytes;
            using (var ms = new MemoryStream())
            {
                var alg = Rijndael.Create();
                alg.Key = key;
                alg.IV = iv;

                // Decryption also writes through the stream; Close processes the final block and
                // removes padding before the bytes are read.
                var cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(cipherData, 0, cipherData.Length);
                cs.Close();
                clearBytes = ms.ToArray();
            }

            return clearBytes;
        }

        /// <summary>
        /// Decryptes a given string with a given password
        /// </summary>
        /// <param name="cipherText">Encrypted text</param>
        /// <param name="password">Password used to decrypt it</param>
        /// <returns>decrypted string if successful, string.empty otherwise</returns>
        private static string DecryptString(string cipherText, string password)
        {
            if (string.IsNullOrEmpty(password))
                return string.Empty;

            // Input that is not Base64 throws FormatException, which is not caught here and
            // reaches callers of the public DecryptString.
            var cipherBytes = Convert.FromBase64String(cipherText);
            var derivedBytes = new Rfc2898DeriveBytes(password, Salt);
            var clearBytes = DecryptString(cipherBytes, derivedBytes.GetBytes(32), derivedBytes.GetBytes(16));

            // Decodes as UTF-16 to match the encoding used during encryption.
            return Encoding.Unicode.GetString(clearBytes);
        }

        #endregion

        public static string EncryptString(string text)
        {
            // Null or empty text is returned as an empty string without encrypting.
            return !string.IsNullOrEmpty(text) ? EncryptString(text, Key) : string.Empty;
        }

        public static string DecryptString(string cipherText)
        {
            // Null or empty cipher text yields an empty string; other input must be Base64
            // produced by EncryptString.
            return !string.IsNullOrEmpty(cipherText) ? DecryptString(cipherText, Key) : string.Empty;
        }

        #endregion
    }
}
