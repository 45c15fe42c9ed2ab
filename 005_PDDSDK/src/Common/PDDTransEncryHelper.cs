/*
 * Encrypts and decrypts strings with DES in ECB mode and PKCS7 padding, taking an 8-character key
 * and IV from the Base64 forms of the static fields. EncryptDES picks an offset into those Base64
 * strings, encrypts, Base64-encodes the cipher bytes and wraps them as: six random letters or
 * digits, the offset digit, the payload, then six more random characters. DecryptDES reads the
 * digit at index 6, strips the seven-character head and six-character tail, and decrypts with keys
 * built from desKey1 and desKey2. GetRandam makes the random padding from a Random the caller
 * passes in.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace PDDSDK.common
{
    /// <summary>
    /// 加密解密工具类
    /// </summary>
    public class PDDTransEncryHelper
    {
        /// <summary>
        /// Key material for encryption; its Base64 form must be at least offset plus 8 characters
        /// long, or Substring throws and the method falls into its catch block.
        /// </summary>
        static string key = "YOUR_DES_KEY";
        /// <summary>
        /// desKey1 feeds the decryption key, while desKey2 feeds the IV in both directions.
        /// </summary>
        static string desKey1 = "YOUR_DES_KEY";
        static string desKey2 = "YOUR_DES_KEY";
        /// <summary>
        /// DES加密字符串
        /// </summary>
        /// <param name="encryptString">待加密的字符串</param>
        /// <returns>加密成功返回加密后的字符串，失败返回空串</returns>
        public static string EncryptDES(string encryptString)
        {
            try
            {
                if (string.IsNullOrEmpty(encryptString))
                    return "";
                // The fixed seed makes random_int the same value, in the range 0 to 4, on every
                // call; that single digit is what DecryptDES later reads back.
                Random random = new Random(1);
                int random_int = random.Next(5);
                string encryptKey = CommonUtil.Base64.ToBase64(key).Substring(random_int, 8);
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey);
                byte[] rgbIV = Encoding.UTF8.GetBytes(CommonUtil.Base64.ToBase64(desKey2).Substring(random_int, 8));
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                //声明一个DESCryptoServiceProvider类
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();

                dCSP.Key = rgbKey;
                dCSP.IV = rgbIV;

                // In ECB mode the IV set above has no effect on the output.
                dCSP.Mode = CipherMode.ECB;
                dCSP.Padding = PaddingMode.PKCS7;

                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(), CryptoStreamMode.Write);

                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();

                string returnStr = Convert.ToBase64String(mStream.ToArray());

                //前后各添加六个随机字符，随机种子由当前时间决定
                long i_tiack = DateTime.Now.Millisecond;
                // Millisecond lies in 0 to 999, so the shift by 32 gives 0 and the seed is just
                // the millisecond, for example 437; ran1 is seeded from the low 32 bits of Ticks
                // instead.
                Random ran = new Random((int)(i_tiack & 0xffffffffL) | (int)(i_tiack >> 32));
                Random ran1 = new Random((int)(DateTime.Now.Ticks & 0xffffffffL) | (int)(i_tiack >> 32));

                // Layout is 6 padding characters, 1 offset digit, the Base64 ciphertext, then 6
                // padding characters; a 24-character payload gives 37 characters in all.
                return PDDTransEncryHelper.GetRandam(6, ran) +random_int.ToString()+ returnStr + PDDTransEncryHelper.GetRandam(6, ran1);
            }
            catch
            {
                return "";
            }

        }


        /// <summary>
        /// DES解密字符串
        /// </summary>
        /// <param name="decryptString">待解密的字符串</param>
        /// <returns>解密成功返回解密后的字符串，失败返源串</returns>
        public static string DecryptDES(string decryptString)
        {
            try
            {
                if (string.IsNullOrEmpty(decryptString))
                    return "";

                // Index 6 holds the offset digit written by EncryptDES; input shorter than 13
                // characters makes these Substring calls throw and land in the catch.
                int random_int = CommonUtil.DataConvert.ToInt(decryptString.Substring(6, 1));
                // Keeps length minus 13 characters starting at index 7, dropping the 7-character
                // head and the 6-character tail; for example 37 characters leave 24.
                decryptString = decryptString.Substring(7, decryptString.Length - 6 - 7);
                string decryptKey = CommonUtil.Base64.ToBase64(desKey1).Substring(random_int, 8);
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey);
                byte[] rgbIV = Encoding.UTF8.GetBytes(CommonUtil.Base64.ToBase64(desKey2).Substring(random_int, 8));
                byte[] inputByteArray = Convert.FromBase64String(decryptString);

                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();

                DCSP.Key = rgbKey;
                DCSP.IV = rgbIV;
                DCSP.Mode = CipherMode.ECB;
                DCSP.Padding = PaddingMode.PKCS7;
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();

                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                // decryptString was reassigned above, so a failure after trimming returns the
                // trimmed payload rather than the caller's input; earlier failures return the
                // input.
                return decryptString;
            }
        }
        #region GetRandam 从指定字符串中随机获取指定长度的字符串
        /// <summary>
        /// 从指定字符串中随机获取指定长度的字符串。若指定长度大于字符串长度，则随机从指定字串中选择。
        /// </summary>
        /// <param name="len">指定字符串长度</param>
        /// <param name="ran">随机数对象</param>
        /// <returns></returns>
        public static string GetRandam(int len, Random ran)
        {
            // Caps the number of generated characters at 61.
            len = len > 61 ? 61 : len;
            char[] array = "abcdefghijklmnopqrstuvwxzyABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".ToCharArray();
            string ret = "";
            for (int i = 0; i < len; i++)
            {
                // The upper bound of Next is exclusive, so the index is drawn from 0 through 60.
                int num = ran.Next(0, array.Length - 1);
                ret += array[num].ToString();
            }
            return ret;
        }
        #endregion
    }
}
