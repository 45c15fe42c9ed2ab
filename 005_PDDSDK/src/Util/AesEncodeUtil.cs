/*
 * Encrypts and decrypts strings with AES in CBC mode with PKCS7 padding. The UTF-8 bytes of the
 * key string serve as the key, and the UTF-8 bytes of its first 16 characters serve as the IV.
 * Ciphertext travels as Base64, so Decrypt only undoes Encrypt when both are given the same key.
 */
using System.Runtime.CompilerServices;
using System;
using System.Security.Cryptography;
using System.Text;

namespace PDDSDK.Util

{
    public class AesEncodeUtil
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Encrypt(string toEncrypt, string key)

        {
            // The key's UTF-8 length must be 16, 24 or 32 bytes or assigning Key fails; a
            // 32-character ASCII key gives AES-256.
            var keyArray = Encoding.UTF8.GetBytes(key);

            var toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);
            var rDel = new RijndaelManaged

            {
                Key = keyArray,

                Mode = CipherMode.CBC,

                Padding = PaddingMode.PKCS7
            };
            // A key shorter than 16 characters makes Substring throw, and non-ASCII characters
            // yield more than 16 bytes, so the IV is rejected.
            byte[] iv = System.Text.Encoding.UTF8.GetBytes(key.Substring(0, 16));

            rDel.IV = iv;
            var cTransform = rDel.CreateEncryptor();

            var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Decrypt(string toDecrypt, string key)

        {
            var keyArray = Encoding.UTF8.GetBytes(key);

            var toEncryptArray = Convert.FromBase64String(toDecrypt);
            var rDel = new RijndaelManaged

            {
                Key = keyArray,

                Mode = CipherMode.CBC,

                Padding = PaddingMode.PKCS7
            };
            byte[] iv = System.Text.Encoding.UTF8.GetBytes(key.Substring(0, 16));

            rDel.IV = iv;
            var cTransform = rDel.CreateDecryptor();

            var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Encoding.UTF8.GetString(resultArray);
        }
        }
}
