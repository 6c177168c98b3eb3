using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ValnoRo.Utilities
{
  /// <summary>
  /// DES encryption of strings in the uuencoded text form of the old .adl files and of
  /// GardatraMain.EncryptString: DES (ECB, zero padding) with an 8 byte key, the cipher bytes
  /// uuencoded (three bytes to four characters, 0x20 + value, '`' for zero).
  /// </summary>
  internal class ApDesCrypt
  {
    internal ApDesCrypt()
    {
    }

    /// <summary>
    /// Encrypts value with the key string (its bytes, cut or zero-filled to 8 bytes).
    /// </summary>
    public string EncodeString(string value, string keyString)
    {
      byte[] key = new byte[8];
      byte[] keyBytes = Encoding.Default.GetBytes(keyString ?? string.Empty);
      Array.Copy(keyBytes, key, Math.Min(keyBytes.Length, key.Length));
      return UuEncode(Transform(Encoding.Default.GetBytes(value ?? string.Empty), key, true));
    }

    /// <summary>
    /// Decrypts a string written by EncodeString with the same 8 byte key.
    /// </summary>
    public static string DecryptUueString(string encodedValue, byte[] key)
    {
      byte[] plain = Transform(UuDecode(encodedValue), key, false);
      int length = Array.IndexOf(plain, (byte)0);
      return Encoding.Default.GetString(plain, 0, length < 0 ? plain.Length : length);
    }

    private static byte[] Transform(byte[] data, byte[] key, bool encrypt)
    {
      using (DES des = DES.Create())
      {
        des.Mode = CipherMode.ECB;
        des.Padding = PaddingMode.Zeros;
        using (ICryptoTransform transform = encrypt ? des.CreateEncryptor(key, new byte[8]) : des.CreateDecryptor(key, new byte[8]))
        using (MemoryStream stream = new MemoryStream())
        {
          using (CryptoStream cryptStream = new CryptoStream(stream, transform, CryptoStreamMode.Write))
          {
            cryptStream.Write(data, 0, data.Length);
            cryptStream.FlushFinalBlock();
          }
          return stream.ToArray();
        }
      }
    }

    private static string UuEncode(byte[] data)
    {
      StringBuilder encoded = new StringBuilder();
      for (int i = 0; i < data.Length; i += 3)
      {
        int b0 = data[i];
        int b1 = i + 1 < data.Length ? data[i + 1] : 0;
        int b2 = i + 2 < data.Length ? data[i + 2] : 0;
        encoded.Append(EncodeChar(b0 >> 2));
        encoded.Append(EncodeChar(((b0 & 0x3) << 4) | (b1 >> 4)));
        encoded.Append(EncodeChar(((b1 & 0xf) << 2) | (b2 >> 6)));
        encoded.Append(EncodeChar(b2 & 0x3f));
      }
      return encoded.ToString();
    }

    private static byte[] UuDecode(string encoded)
    {
      MemoryStream decoded = new MemoryStream();
      for (int i = 0; i + 3 < encoded.Length; i += 4)
      {
        int c0 = DecodeChar(encoded[i]), c1 = DecodeChar(encoded[i + 1]), c2 = DecodeChar(encoded[i + 2]), c3 = DecodeChar(encoded[i + 3]);
        decoded.WriteByte((byte)((c0 << 2) | (c1 >> 4)));
        decoded.WriteByte((byte)(((c1 & 0xf) << 4) | (c2 >> 2)));
        decoded.WriteByte((byte)(((c2 & 0x3) << 6) | c3));
      }
      // DES works on 8 byte blocks; the filler bytes of the last group are dropped.
      byte[] bytes = decoded.ToArray();
      Array.Resize(ref bytes, bytes.Length - bytes.Length % 8);
      return bytes;
    }

    private static char EncodeChar(int value)
    {
      return value == 0 ? '`' : (char)(value + 0x20);
    }

    private static int DecodeChar(char c)
    {
      return (c - 0x20) & 0x3f;
    }
  }
}
