/*
 * Encrypts a string with DES in the provider's default CBC mode with PKCS7 padding, using the same
 * eight bytes as key and IV, and returns Base64.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 文本加密
/// </summary>
public static class TextHelper
{
    /// <summary>
    /// DES加密，密钥和向量取密钥字符串UTF-8编码的前8个字节，结果为Base64
    /// </summary>
    /// <param name="text"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string Encrypt(string text, string key)
    {
        byte[] keyBytes = new byte[8];
        byte[] source = Encoding.UTF8.GetBytes(key);
        // Shorter keys leave trailing zero bytes and longer keys are cut, so "abc" gives a, b, c
        // then five zeros.
        Array.Copy(source, keyBytes, Math.Min(source.Length, 8));
        using (var des = new DESCryptoServiceProvider())
        using (var stream = new MemoryStream())
        {
            using (var crypto = new CryptoStream(stream, des.CreateEncryptor(keyBytes, keyBytes), CryptoStreamMode.Write))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                crypto.Write(data, 0, data.Length);
            }
            // The inner CryptoStream must be disposed first so the final padded block is flushed
            // into stream before ToArray.
            return Convert.ToBase64String(stream.ToArray());
        }
    }
}
