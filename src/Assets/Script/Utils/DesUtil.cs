/*
 * Turns text into Base64 DES ciphertext and back, using the provider's default mode and padding
 * (CBC, PKCS7). Key and IV are the UTF-8 bytes of the first eight characters of each string, so
 * both need at least eight characters that encode to one byte each. Decrypt only restores text
 * encrypted with the same pair.
 */
using System.Text;

using System.Security.Cryptography;

using System.IO;

using System;

public class DesUtil {

    private const string DEFAULT_KEY = "KEY_HERE";
    private const string DEFAULT_IV = "IV__HERE";

    /// <summary>
    /// 加密
    /// </summary>
    /// <param name="data">待加密文本</param>
    /// <param name="key">密钥</param>
    /// <param name="iv"></param>
    /// <returns>加密文本</returns>
    public static string Encrypt(string data, string key = DEFAULT_KEY, string iv = DEFAULT_IV) {
        using (DESCryptoServiceProvider des = new DESCryptoServiceProvider()) {
            byte[] _key = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            byte[] _iv = Encoding.UTF8.GetBytes(iv.Substring(0, 8));
            byte[] _data = Encoding.UTF8.GetBytes(data);
            MemoryStream memory = new MemoryStream();
            using (CryptoStream cryptoStream = new CryptoStream(memory, des.CreateEncryptor(_key, _iv), CryptoStreamMode.Write)) {
                cryptoStream.Write(_data, 0, _data.Length);
                // The padded last block is written here: 5 input bytes become one 8-byte block (12
                // Base64 characters), and exactly 8 bytes become 16, since a full padding block is
                // added.
                cryptoStream.FlushFinalBlock();
                cryptoStream.Close();
            }
            // ToArray still works after closing the CryptoStream has closed the memory stream.
            string _result = Convert.ToBase64String(memory.ToArray());
            memory.Close();
            return _result;
        }
    }

    /// <summary>
    /// 解密
    /// </summary>
    /// <param name="data">待解密文本</param>
    /// <param name="key">密钥</param>
    /// <param name="iv"></param>
    /// <returns>解密文本</returns>
    public static string Decrypt(string data, string key = DEFAULT_KEY, string iv = DEFAULT_IV) {
        byte[] _key = Encoding.UTF8.GetBytes(key.Substring(0, 8));
        byte[] _iv = Encoding.UTF8.GetBytes(iv.Substring(0, 8));
        byte[] _data = Convert.FromBase64String(data);
        using (DESCryptoServiceProvider des = new DESCryptoServiceProvider()) {
            MemoryStream memory = new MemoryStream();
            using (CryptoStream cryptoStream = new CryptoStream(memory, des.CreateDecryptor(_key, _iv), CryptoStreamMode.Write)) {
                cryptoStream.Write(_data, 0, _data.Length);
                cryptoStream.FlushFinalBlock();
                cryptoStream.Close();
            }
            string _result = Encoding.UTF8.GetString(memory.ToArray());
            memory.Close();
            return _result;
        }
    }

}
