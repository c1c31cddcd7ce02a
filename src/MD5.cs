/*
 * Returns the MD5 hash of a string's UTF-8 bytes as 32 lowercase hex characters.
 */
using System;
using System.Security.Permissions;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// md5的计算方法类
/// </summary>
public class MD5
{
    /// <summary>
    /// 进行Hash运算，默认使用MD5 非安全加密
    /// </summary>
    public static string create(string _v)
    {
        UTF8Encoding utf8 = new UTF8Encoding();

        byte[] array = utf8.GetBytes(_v);

        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] nibbles = md5.ComputeHash(array);
        string key = string.Empty;

        for (int i = 0; i < nibbles.Length; i++)
        {
            // Each byte becomes two hex digits, padded so that 0x0a gives "0a". The 16 bytes
            // therefore already give 32 characters, and the final PadLeft leaves them unchanged.
            key = key + Convert.ToString(nibbles[i], 16).PadLeft(2, '0');
        }

        return key.PadLeft(32, '0');
    }


}
