/*
 * Converts passwords to and from text form. CriptografarSHA1 gives a one-way hex digest.
 * EncryptPassword and DecryptPassword are a reversible AES pair that share the same Base64-decoded
 * key and the fixed 16-byte bIV, so text encrypted by one is read back only by the other while
 * both values stay unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Soldaren.Comp.Classes;

namespace DalnoMex.Gerenciadores
{
  public class Criptografia
  {
    private const string cryptoKey = "<BASE64_32_BYTE_KEY_PLACEHOLDER>";
    /// <summary>
    /// Sixteen bytes, which matches the 128-bit block that RijndaelManaged uses by default; the
    /// same value is used on every call.
    /// </summary>
    private static byte[] bIV = new byte[16] {
      80,
      8,
      241,
      221,
      222,
      60,
      242,
      24,
      68,
      116,
      25,
      44,
      83,
      73,
      171,
      188
    };

    public static string CriptografarSHA1(string Senha)
    {
      SHA1 shA1 = (SHA1) new SHA1Managed();
      // BitConverter.ToString gives uppercase hex pairs joined by hyphens, so the 20-byte digest
      // becomes a 59-character string. A null Senha throws from GetBytes.
      return BitConverter.ToString(shA1.ComputeHash(Encoding.UTF8.GetBytes(Senha)));
    }

    public static string EncryptPassword(string text)
    {
      try
      {
        if (!string.IsNullOrEmpty(text))
        {
          byte[] rgbKey = Convert.FromBase64String(cryptoKey);
          byte[] bytes = new UTF8Encoding().GetBytes(text);
          Rijndael rijndael1 = (Rijndael) new RijndaelManaged();
          rijndael1.KeySize = 256;
          MemoryStream memoryStream = new MemoryStream();
          CryptoStream cryptoStream = new CryptoStream((Stream) memoryStream, rijndael1.CreateEncryptor(rgbKey, Criptografia.bIV), CryptoStreamMode.Write);
          cryptoStream.Write(bytes, 0, bytes.Length);
          // FlushFinalBlock writes the padded last block; reading memoryStream before this call
          // would drop the tail of the ciphertext.
          cryptoStream.FlushFinalBlock();
          return Convert.ToBase64String(memoryStream.ToArray());
        }
        return (string) null;
      }
      catch (Exception ex)
      {
        // Wraps any failure, including a key that is not valid Base64, in an ApplicationException;
        // null or empty input returns null instead.
        throw new ApplicationException("Erro ao criptografar", ex);
      }
    }

    public static string DecryptPassword(string text)
    {
      try
      {
        if (!string.IsNullOrEmpty(text))
        {
          byte[] rgbKey = Convert.FromBase64String(cryptoKey);
          byte[] inputBuffer = Convert.FromBase64String(text);
          Rijndael rijndael1 = (Rijndael) new RijndaelManaged();
          rijndael1.KeySize = 256;
          MemoryStream memoryStream = new MemoryStream();
          CryptoStream cryptoStream = new CryptoStream((Stream) memoryStream, rijndael1.CreateDecryptor(rgbKey, Criptografia.bIV), CryptoStreamMode.Write);
          cryptoStream.Write(inputBuffer, 0, inputBuffer.Length);
          cryptoStream.FlushFinalBlock();
          return new UTF8Encoding().GetString(memoryStream.ToArray());
        }
        return (string) null;
      }
      catch (Exception)
      {
        // Any failure, such as text that is not Base64 or does not unpad, returns the input
        // unchanged, so plain text passes straight through.
        return text;
      }
    }
  }
}
