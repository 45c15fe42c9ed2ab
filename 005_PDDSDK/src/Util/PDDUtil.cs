/*
 * Builds request signatures and a few helper values for API calls. Most signing schemes here sort
 * the parameters, concatenate keys with their values, add a secret and hash the result with MD5,
 * SHA1 or HMAC-SHA1. They differ in sort comparer, in whether empty pairs are skipped, in where
 * the secret goes and in the hex case, so a caller must use the scheme the server expects. Sign
 * relies on GetStr, which sorts the caller's dictionary in place through SortDictionary_Asc. The
 * class also converts local DateTime values to Unix seconds and can register a process-wide
 * certificate validation callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Net;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace PDDSDK.Util
{
    public class PDDUtil
    {    
        /// <summary>
        /// Sorts the joined key+value strings rather than the keys, using the default culture-aware
        /// comparison, then HMAC-SHA1s their concatenation with the secret and returns 40 uppercase
        /// hex digits; for {b:"2", a:"1"} the signed text is "a1b2". Empty values are kept, so a
        /// key with no value still contributes its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Signature(IDictionary<string, string> parameters, string secret)

        {
            String result = String.Empty;

            List<string> buffer = new List<string>();
            foreach (KeyValuePair<string, string> pair in parameters)

            {
                buffer.Add(pair.Key + pair.Value);
            }
            buffer.Sort();

            result = String.Empty;
            foreach (string source in buffer)
            {
                result += source;
            }

            HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(secret));
            hmac.ComputeHash(Encoding.UTF8.GetBytes(result));
            return BitConverter.ToString(hmac.Hash).Replace("-", String.Empty).ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SignRequest(IDictionary<string, string> parameters, string secret, bool qhs)
        {    
            // Ordinal ordering compares character codes, so uppercase keys sort before lowercase:
            // "Z" precedes "a".
            IEnumerator<KeyValuePair<string, string>> dem = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal).GetEnumerator();
            StringBuilder query = new StringBuilder(secret);
            while (dem.MoveNext())
            {    
                string key = dem.Current.Key;    
                string value = dem.Current.Value;    
                // Pairs with an empty key or an empty value are left out of the signed text
                // entirely.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {        
                    query.Append(key).Append(value);    
                }
            }

            // With qhs the secret wraps the text on both sides: secret "s" and {a:"1"} sign
            // "sa1s", and without qhs they sign "sa1".
            if (qhs)
            {        
                query.Append(secret);    
            }

            byte[] bytes = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            StringBuilder md = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {        
                // X2 gives two uppercase hex digits per byte, 32 characters for MD5.
                md.Append(bytes[i].ToString("X2"));   
             }
             
            return md.ToString();
         }
         
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getSignature(IDictionary<string, string> parameters, string userEncryptKey)
        {

            // Unlike SignRequest, this uses the culture-aware default comparer, and the key is
            // only appended, never prefixed.
            IEnumerator<KeyValuePair<string, string>> dem = new SortedDictionary<string, string>(parameters).GetEnumerator();

            StringBuilder query = new StringBuilder();

            while (dem.MoveNext())

            {

                string key = dem.Current.Key;

                string value = dem.Current.Value;

                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))

                {

                    query.Append(key).Append(value);

                }

            }

            query.Append(userEncryptKey);



            byte[] bytes = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));

            StringBuilder md = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)

            {

                string t = bytes[i].ToString("x");

                // Padding single digits makes each byte two lowercase hex characters: 0x0a becomes
                // "0a", not "a".
                if (t.Length == 1)

                {

                    md.Append("0");

                }

                md.Append(t);

            }



            return md.ToString();



        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getSignature(string nonce, string timestamp, string userEncryptKey)

        {

            StringBuilder query = new StringBuilder();

            // The hashed text is the nonce, then the key, then the timestamp, in that fixed order,
            // and the result is 40 lowercase hex digits.
            query.Append(nonce);

            query.Append(userEncryptKey);

            query.Append(timestamp);



            SHA1CryptoServiceProvider s = new SHA1CryptoServiceProvider();

            byte[] bytes = s.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));



            StringBuilder md = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)

            {

                string t = bytes[i].ToString("x");

                if (t.Length == 1)

                {

                    md.Append("0");

                }

                md.Append(t);

            }



            return md.ToString();



        }


        /// <summary>
        /// 生效证书
        /// </summary>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCertificatePolicy()
        {
            // += adds one more handler on each call, and the handler affects every HTTPS request
            // that the process makes through ServicePointManager.
            ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Sign(IDictionary<string, string> parameters, string appsecret)
        {

            // The secret goes both before and after the parameter text, and the MD5 digest comes
            // back as 32 uppercase hex digits.
            return GetMD5(string.Format("{0}{1}{2}", appsecret, PDDUtil.GetStr(parameters), appsecret));

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStr(IDictionary<string, string> parameters)

        {

            StringBuilder query = new StringBuilder();

            // This sorts the caller's dictionary in place, so the dictionary passed to Sign is
            // left cleared and refilled.
            parameters = SortDictionary_Asc(parameters);

            IEnumerator<KeyValuePair<string, string>> dem = parameters.GetEnumerator();

            while (dem.MoveNext())

            {

                string key = dem.Current.Key;

                string value = dem.Current.Value;

                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))

                {

                    query.Append(key + value);

                }

            }

            return query.ToString();

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMD5(string ConvertString)
        {

            MD5CryptoServiceProvider md = new MD5CryptoServiceProvider();

            return BitConverter.ToString(md.ComputeHash(Encoding.UTF8.GetBytes(ConvertString))).Replace("-", "");

        }



        // md5加密2

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMD5New(string ConvertString)
        {

            var m = MD5.Create();

            byte[] bytss = m.ComputeHash(Encoding.UTF8.GetBytes(ConvertString));

            StringBuilder strttt = new StringBuilder();
            for (int index = 0; index < bytss.Length; index++)

            {

                // x2 gives lowercase hex, whereas GetMD5 returns uppercase.
                strttt.Append(bytss[index].ToString("x2"));

            }

            return strttt.ToString();

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)

        {

            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>(dic);

            list.Sort((s1, s2) => s1.Key.CompareTo(s2.Key));

            // The same instance is cleared and refilled, so the sorted order only holds if the
            // dictionary enumerates in insertion order, and a read-only dictionary throws here.
            dic.Clear();

            foreach (var fd in list)

            {

                dic.Add(fd.Key, fd.Value);

            }

            return dic;

        }



        /// <summary>
        /// Datetime时间转换成Unix时间戳
        /// </summary>

        /// <param name="time">DateTime</param>

        /// <returns>Unix时间戳格式{秒}[10位整数字符]</returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertDateTimeInt(System.DateTime time)
        {

            // The epoch is shifted to local time so it can be subtracted from a local DateTime;
            // since DateTime subtraction ignores Kind, a time in another zone gives an offset
            // result.
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            double t = (time - startTime).TotalSeconds;

            // Convert.ToInt64 rounds to the nearest whole second, with halves going to the even
            // value, so 1.5 s gives 2 and 2.5 s also gives 2.
            return Convert.ToInt64(t).ToString();

        }

        /// <summary>
        /// Datetime时间转换成Unix时间戳
        /// </summary>

        /// <returns>Unix时间戳格式{秒}[10位整数字符]</returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertDateTimeInt()
        {

            System.DateTime time = System.DateTime.Now;


            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            double t = (time - startTime).TotalSeconds;

            return Convert.ToInt64(t).ToString();

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool RemoteCertificateValidate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {

            // Accepts a certificate only when the platform reported no policy errors.
            return error == SslPolicyErrors.None;

        }



    }
}
