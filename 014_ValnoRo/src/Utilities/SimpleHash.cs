/*
 * Produces and checks salted hashes encoded as Base64 text. ComputeHash appends salt bytes to the
 * UTF-8 text, hashes the result and returns the hash followed by the salt. VerifyHash splits a
 * stored value back into hash and salt by the algorithm's digest length and recomputes with that
 * salt. Both must be called with the same HashAlgoritm, otherwise the split lands in the wrong
 * place and verification fails.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace ValnoRo.Utilities
{
    public class SimpleHash
    {
        public static string                   BytesString(byte[] bytes)  { return Encoding.UTF8.GetString(bytes); }
        public static byte[]                   StringToBytes(string text) { return Encoding.UTF8.GetBytes(text); }

        public static string ComputeHash(string plainText, HashAlgoritm hashAlgorithm, byte[] saltBytes = null)
        {
            if (saltBytes == null)
            {
                // Without a given salt, a fresh one of 4 to 7 bytes is made, since Random.Next
                // excludes the upper bound 8; GetNonZeroBytes leaves no zero byte in it.
                saltBytes = new byte[new Random().Next(4, 8)];
                using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                {
                    rng.GetNonZeroBytes(saltBytes);
                }
            }

            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            byte[] plainTextWithSaltBytes = new byte[plainTextBytes.Length + saltBytes.Length];
            for (int i = 0; i < plainTextBytes.Length; i++)
                plainTextWithSaltBytes[i] = plainTextBytes[i];
            for (int i = 0; i < saltBytes.Length; i++)
                plainTextWithSaltBytes[plainTextBytes.Length + i] = saltBytes[i];

            // Example: SHA256 gives 32 hash bytes; with a 5-byte salt the stored array is 37
            // bytes, which Base64 encodes as 52 characters.
            byte[] hashBytes = GetHashAlgorithm(hashAlgorithm).ComputeHash(plainTextWithSaltBytes);

            byte[] hashWithSaltBytes = new byte[hashBytes.Length + saltBytes.Length];

            for (int i = 0; i < hashBytes.Length; i++)
                hashWithSaltBytes[i] = hashBytes[i];

            for (int i = 0; i < saltBytes.Length; i++)
                hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];

            return Convert.ToBase64String(hashWithSaltBytes);
        }

        public static bool VerifyHash(string plainText, HashAlgoritm hashAlgorithm, string hashValue)
        {
            byte[] hashedBytesWithSalt = Convert.FromBase64String(hashValue);

            // These bit sizes must match the digest lengths of the objects GetHashAlgorithm
            // creates, e.g. 256 bits or 32 bytes for SHA256, so the salt is read from the right
            // offset.
            int hashBitSize;
            switch (hashAlgorithm)
            {
                case HashAlgoritm.SHA1:
                    hashBitSize = 160;
                    break;
                case HashAlgoritm.SHA256:
                    hashBitSize = 256;
                    break;
                case HashAlgoritm.SHA384:
                    hashBitSize = 384;
                    break;
                case HashAlgoritm.SHA512:
                    hashBitSize = 512;
                    break;
                case HashAlgoritm.MD5:
                    hashBitSize = 128;
                    break;
                default:
                    hashBitSize = 0;
                    break;
            }
            int hashBytesCount = hashBitSize / 8;

            // A value shorter than one digest cannot hold a hash. A value exactly one digest long
            // yields an empty salt, which ComputeHash uses as is because it is not null.
            if (hashedBytesWithSalt.Length < hashBytesCount)
            {
                return false;
            }

            byte[] saltBytes = new byte[hashedBytesWithSalt.Length - hashBytesCount];

            for (int i = 0; i < saltBytes.Length; i++)
                saltBytes[i] = hashedBytesWithSalt[hashBytesCount + i];

            // Hashing again with the extracted salt reproduces the whole Base64 string, so a
            // case-sensitive string comparison decides the match.
            string expectedHashString = ComputeHash(plainText, hashAlgorithm, saltBytes);

            return string.Compare(hashValue, expectedHashString, false) == 0;
        }

        /// <summary>
        /// Each call creates a new algorithm instance, and any value other than the four SHA
        /// members falls to MD5.
        /// </summary>
        private static HashAlgorithm                   GetHashAlgorithm(HashAlgoritm hashAlgorithm)
        {
            HashAlgorithm hashAlgo;

            switch (hashAlgorithm)
            {
                case HashAlgoritm.SHA1:
                    hashAlgo = new SHA1Managed();
                    break;

                case HashAlgoritm.SHA256:
                    hashAlgo = new SHA256Managed();
                    break;

                case HashAlgoritm.SHA384:
                    hashAlgo = new SHA384Managed();
                    break;

                case HashAlgoritm.SHA512:
                    hashAlgo = new SHA512Managed();
                    break;

                default:
                    hashAlgo = new MD5CryptoServiceProvider();
                    break;
            }

            return hashAlgo;
        }

        public enum HashAlgoritm
        {
            SHA1,
            SHA256,
            SHA384,
            SHA512,
            MD5
        }

    }

}
