using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ValnoRo.Utilities
{
  /// <summary>
  /// object for encrypting and decrypting Strings
  /// </summary>
  internal class ApAesCrypt
  {
    private const string CHARACTER_TABLE = "()0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
    private const char END_CHAR = '*';

    internal ApAesCrypt()
    {
    }

    /// <summary>
    /// Builds a 32-byte key from up to 8 source bytes as four 8-byte blocks: the source, the source
    /// reversed, the reversed block XOR 7, and that block sorted. Source {1..8} gives {1..8},
    /// {8..1}, {15,0,1,2,3,4,5,6} and {0,1,2,3,4,5,6,15}. The destination must hold at least 32
    /// bytes.
    /// </summary>
    public static void GenerateAes256Key(byte[] sourceKey, byte[] destination)
    {
      byte[] buffer = new byte[8];
      // A source longer than 8 bytes makes Array.Copy throw. A shorter one is padded with zeros.
      Array.Copy(sourceKey, buffer, sourceKey.Length);
      Array.Copy(buffer, 0, destination, 0, buffer.Length);
      Array.Reverse(buffer);
      Array.Copy(buffer, 0, destination, buffer.Length, buffer.Length);
      byte num = 7;
      for (int i = 0; i < buffer.Length; i++)
      {
        buffer[i] = (byte)(buffer[i] ^ num);
      }
      Array.Copy(buffer, 0, destination, buffer.Length * 2, buffer.Length);
      Array.Sort<byte>(buffer);
      Array.Copy(buffer, 0, destination, buffer.Length * 3, buffer.Length);
    }

    public static string EncodeString(string value, byte[] key)
    {
      // AsciiEncode ends its output with a 0 byte, and the cut below drops it together with any
      // unused slots.
      byte[] aesEncrypted = AsciiEncode(AesEncrypt(value, key));
      string encodedValue = Encoding.Default.GetString(aesEncrypted);

      int sizeIndex = encodedValue.IndexOf('\0');
      if (sizeIndex > 0)
        encodedValue = encodedValue.Substring(0, sizeIndex);

      return encodedValue;
    }

    public static string DecodeString(string encodedValue, byte[] key)
    {
      byte[] aesEncrypted = AesDecrypt(AsciiDecode(encodedValue), key);

      // Everything from the first byte of value 128 onward is dropped before the bytes are turned
      // back into text.
      int sizeIndex = Array.IndexOf(aesEncrypted, (byte)128);
      if (sizeIndex != -1)
      {
        Array.Resize(ref aesEncrypted, sizeIndex);
      }

      return Encoding.Default.GetString(aesEncrypted);
    }

    private static byte[] AesEncrypt(string text, byte[] key)
    {
      using (Aes aesAlgorithm = Aes.Create())
      {
        aesAlgorithm.Key = key;
        // The IV is key bytes 8 to 23, so the key must be at least 24 bytes long, and AesDecrypt
        // must take the same slice.
        aesAlgorithm.IV = key.Skip(8).Take(16).ToArray();
        aesAlgorithm.Mode = CipherMode.CBC;
        aesAlgorithm.Padding = PaddingMode.PKCS7;
        var plainBytes = Encoding.Default.GetBytes(text);

        var buffer = new byte[plainBytes.Length + 2];
        plainBytes.CopyTo(buffer, 0);
        buffer[plainBytes.Length + 1] = 128;

        using (MemoryStream msEncrypt = new MemoryStream())
        {
          using (ICryptoTransform encryptor = aesAlgorithm.CreateEncryptor())
          {
            using (CryptoStream cryptStream = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
            {
              cryptStream.Write(plainBytes, 0, plainBytes.Length);
              cryptStream.FlushFinalBlock();
            }
            return msEncrypt.ToArray();
          }
        }
      }
    }

    /// <summary>
    /// Packs every 3 bytes into 4 table characters of 6 bits each. A leftover of 1 byte ends in two
    /// END_CHAR, and a leftover of 2 bytes ends in one. One AES block of 16 bytes gives 5 full
    /// groups plus two characters and "**", 24 characters in all.
    /// </summary>
    private static byte[] AsciiEncode(byte[] aesEncodedBytes)
    {
      int k = 0;
      int i = 0;
      int n = aesEncodedBytes.Length;
      int j = 0;
      // Leaves room for the full groups, one padded group and the 0 terminator. For 16 bytes that
      // is 4 + 20 + 1 = 25 slots.
      byte[] asciiEncoded = new byte[4 + (aesEncodedBytes.Length / 3 * 4) + 1];
      while (k <= n - 3)
      {
        int srcVal = aesEncodedBytes[i++];
        int dstVal = (srcVal & 0xfc) >> 2;
        asciiEncoded[j++] = (byte)EncodeChar(dstVal);
        dstVal = (srcVal & 0x3) << 4;
        srcVal = aesEncodedBytes[i++];
        dstVal |= (srcVal & 0xf0) >> 4;
        asciiEncoded[j++] = (byte)EncodeChar(dstVal);
        dstVal = (srcVal & 0xf) << 2;
        srcVal = aesEncodedBytes[i++];
        dstVal |= (srcVal & 0xc0) >> 6;
        asciiEncoded[j++] = (byte)EncodeChar(dstVal);
        dstVal = srcVal & 0x3f;
        asciiEncoded[j++] = (byte)EncodeChar(dstVal);
        k += 3;
      }
      if (k < n)
      {
        switch (n - k)
        {
          case 1:
            int srcVal = aesEncodedBytes[i++];
            int dstVal = (srcVal & 0xfc) >> 2;
            asciiEncoded[j++] = (byte)EncodeChar(dstVal);
            dstVal = (srcVal & 0x3) << 4;
            asciiEncoded[j++] = (byte)EncodeChar(dstVal);
            asciiEncoded[j++] = (byte)END_CHAR;
            asciiEncoded[j++] = (byte)END_CHAR;
            break;
          case 2:
            srcVal = aesEncodedBytes[i++];
            dstVal = (srcVal & 0xfc) >> 2;
            asciiEncoded[j++] = (byte)EncodeChar(dstVal);
            dstVal = (srcVal & 0x3) << 4;
            srcVal = aesEncodedBytes[i++];
            dstVal |= (srcVal & 0xf0) >> 4;
            asciiEncoded[j++] = (byte)EncodeChar(dstVal);
            dstVal = (srcVal & 0xf) << 2;
            asciiEncoded[j++] = (byte)EncodeChar(dstVal);
            asciiEncoded[j++] = (byte)END_CHAR;
            break;
        }
      }
      asciiEncoded[j] = (byte)0;
      return asciiEncoded;
    }

    private static char EncodeChar(int charValue)
    {
      return CHARACTER_TABLE[charValue];
    }

    private static byte[] AesDecrypt(byte[] cipherText, byte[] key)
    {
      using (Aes aesAlgorithm = Aes.Create())
      {
        aesAlgorithm.Key = key;
        aesAlgorithm.IV = key.Skip(8).Take(16).ToArray();
        aesAlgorithm.Mode = CipherMode.CBC;
        aesAlgorithm.Padding = PaddingMode.PKCS7;
        using (MemoryStream msDecrypt = new MemoryStream(cipherText))
        {
          using (ICryptoTransform decryptor = aesAlgorithm.CreateDecryptor())
          {
            using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
            {
              using (MemoryStream msOut = new MemoryStream())
              {
                csDecrypt.CopyTo(msOut);
                return msOut.ToArray();
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Reverses AsciiEncode. It reads groups of 4 characters and stops at END_CHAR or the end of
    /// the string, so a padded last group yields one or two bytes instead of three.
    /// </summary>
    private static byte[] AsciiDecode(string encodedValue)
    {
      List<byte> bytes = new List<byte>();

      int encodedValueIndex = 0;
      while ((encodedValueIndex < encodedValue.Length) && (encodedValue[encodedValueIndex] != END_CHAR))
      {
        int dstVal = DecodeChar(encodedValue[encodedValueIndex++]);
        int srcVal = dstVal << 2;
        dstVal = DecodeChar(encodedValue[encodedValueIndex++]);
        srcVal |= (dstVal & 0x30) >> 4;
        bytes.Add((byte)srcVal);
        if ((encodedValueIndex >= encodedValue.Length) ||
            (encodedValue[encodedValueIndex] == END_CHAR))
          break;
        srcVal = (dstVal & 0xf) << 4;
        dstVal = DecodeChar(encodedValue[encodedValueIndex++]);
        srcVal |= (dstVal & 0x3c) >> 2;
        bytes.Add((byte)srcVal);
        if ((encodedValueIndex >= encodedValue.Length) ||
            (encodedValue[encodedValueIndex] == END_CHAR))
          break;
        srcVal = (dstVal & 3) << 6;
        dstVal = DecodeChar(encodedValue[encodedValueIndex++]);
        srcVal |= dstVal & 0x3f;
        bytes.Add((byte)srcVal);
      }
      return bytes.ToArray();
    }

    private static int DecodeChar(char charValue)
    {
      return CHARACTER_TABLE.IndexOf(charValue);
    }
  }
}
