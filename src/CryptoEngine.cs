using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Decrypts Base64 text that was encrypted with TripleDES under the MD5 hash of a key (ECB, PKCS7).
/// </summary>
public static class CryptoEngine
{
    public static string Decrypt(string input, string key)
    {
        byte[] data = Convert.FromBase64String(input);
        using (MD5 md5 = MD5.Create())
        using (TripleDES tripleDes = TripleDES.Create())
        {
            tripleDes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            tripleDes.Mode = CipherMode.ECB;
            tripleDes.Padding = PaddingMode.PKCS7;
            byte[] plain = tripleDes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
            return Encoding.UTF8.GetString(plain);
        }
    }
}
