/*
 * Static, stateless helpers for API calls. Three methods sign a parameter set in different ways,
 * one hashes a nonce, key and timestamp with SHA-1, one hooks the process-wide certificate check,
 * and one converts a time to seconds. Each signing method builds a single string, hashes its UTF-8
 * bytes and returns uppercase hexadecimal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace DYXDSDK.Common
{
    public class DYUtil
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String Signature(IDictionary<string, string> parameters, string secret)
        {
            String result = String.Empty;
            List<string> paramList = new List<string>();

            foreach (KeyValuePair<string, string> kv in parameters)
            {
                // Key and value are joined before sorting, so the order follows the combined text:
                // {"b":"2","a":"1"} gives "a1" and "b2", which join to "a1b2". The sort uses the
                // default, culture-sensitive string comparison.
                paramList.Add(kv.Key + kv.Value);
            }

            paramList.Sort();

            result = String.Empty;
            foreach (String item in paramList)
            {
                result += item;
            }

            //HMAC_SHA1

            HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(secret));
            hmac.ComputeHash(Encoding.UTF8.GetBytes(result));

            // Hash holds the 20-byte digest from ComputeHash; removing the dashes leaves 40
            // uppercase hex characters.
            return BitConverter.ToString(hmac.Hash).Replace("-", String.Empty).ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String SignRequest(IDictionary<String, String> parameters, String secret, Boolean qhs)
        {
            // The ordinal comparer sorts keys by character code, so uppercase keys come before
            // lowercase ones.
            IEnumerator<KeyValuePair<String, String>> dem = new SortedDictionary<String, String>(parameters, StringComparer.Ordinal).GetEnumerator();

            StringBuilder sb = new StringBuilder(secret);
            while (dem.MoveNext())
            {
                String name = dem.Current.Key;
                String value = dem.Current.Value;
                if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(value))
                {
                    sb.Append(name).Append(value);
                }
            }
            // With qhs true, the secret wraps the pairs on both sides; otherwise it only prefixes
            // them. Pairs with an empty key or value are left out.
            if (qhs)
            {
                sb.Append(secret);
            }


            byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()));

            StringBuilder strSbuilder = new StringBuilder();
            for (int i = 0; i < md5.Length; i++)
            {
                strSbuilder.Append(md5[i].ToString("X2"));
            }
            return strSbuilder.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String getSignature(IDictionary<String, String> parameters, string userEncryptKey)
        {
            // Uses the default comparer, not ordinal, so the same keys may sort differently here
            // than in SignRequest.
            IEnumerator<KeyValuePair<String, String>> dem = new SortedDictionary<String, String>(parameters).GetEnumerator();
            StringBuilder sb = new StringBuilder( );
            while (dem.MoveNext())
            {
                String name = dem.Current.Key;
                String value = dem.Current.Value;
                if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(value))
                {
                    sb.Append(name).Append(value);
                }
            }
            // The key is appended only at the end, with nothing before the pairs; MD5 gives 16
            // bytes, and so 32 hex characters.
            sb.Append(userEncryptKey);
            byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()));
            StringBuilder strSbuilder = new StringBuilder();
            for (int i = 0; i < md5.Length; i++)
            {
                string result = md5[i].ToString("X2");
                if(result.Length==1)
                {
                    strSbuilder.Append("0");
                }
                strSbuilder.Append(result);
            }

            return strSbuilder.ToString();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getSignature(string nonce, string timestamp, string userEncryptKey)
        {
             StringBuilder builders = new StringBuilder ();
             builders.Append (nonce);
             builders.Append (userEncryptKey);
             builders.Append (timestamp);
             SHA1 anSSHA1 = new SHA1CryptoServiceProvider ();
             // The digest is SHA-1, 20 bytes long, so the result has 40 hex characters.
             byte[] md5 = anSSHA1.ComputeHash(Encoding.UTF8.GetBytes (builders.ToString ()));
			 StringBuilder strSbuilder = new StringBuilder();
			for (int i = 0; i < md5.Length; i++)
			{
				string result = md5[i].ToString("X2");
				if(result.Length==1)
				{
					strSbuilder.Append("0");
				}
				strSbuilder.Append(result);
			}

			return strSbuilder.ToString();
	    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCertificatePolicy()
        {
            // Adds to a process-wide callback, so it affects every ServicePointManager-based HTTPS
            // request, and each call registers the handler once more.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool RemoteCertificateValidate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors error)
        {

           // Accepts a server certificate only when the platform reported no policy errors.
           return error == System.Net.Security.SslPolicyErrors.None;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetTimestamp(DateTime dt)
        {
            // The reference instant is 1970-01-01 08:00:00 with no DateTimeKind, so dt is
            // subtracted as given, without any time-zone conversion.
            DateTime dateStart = new DateTime(1970, 1, 1, 8, 0, 0);
            // TotalSeconds is rounded to an int and then widened to long. For example, dt =
            // 1970-01-01 08:01:30 gives 90, and a dt before the reference gives a negative value.
            return Convert.ToInt32((dt - dateStart).TotalSeconds);
        }

  
    }
}
