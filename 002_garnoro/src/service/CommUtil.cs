/*
 * Small stateless helpers that share nothing and can be called in any order. One maps a fixed set
 * of integer ids to other integers. One builds a random alphanumeric string from a cryptographic
 * random source. One trims text to a GBK byte budget, one reverses a string character by
 * character, and one tests for full-width Chinese punctuation and digits.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace garnoro.service
{
    public static class CommUtil
    {
        /// <summary>
        /// Each listed input maps to a fixed output, so 5 yields 8 and 10 yields 22. Id 4 and every
        /// value outside 1 to 11 fall to the default and return -1, so callers must treat -1 as no
        /// mapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ConvertSySId(int sysId)
        {
            switch (sysId)
            {
                case 1:
                    return 0;
                case 2:
                    return 1;
                case 3:
                    return 2;
                case 5:
                    return 8;
                case 6:
                    return 13;
                case 7:
                    return 11;
                case 8:
                    return 9;
                case 9:
                    return 27;
                case 10:
                    return 22;
                case 11:
                    return 26;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Builds a string of pwdlen characters drawn from the 62-character alphabet below. A zero
        /// or negative length skips the loop and returns an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MakePassword(int pwdlen)
        {
            string text = "";
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            byte[] buffer = new byte[4];
            string text2 = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            for (int i = 0; i < pwdlen; i++)
            {
                // Each pass draws four fresh random bytes and reads them as an unsigned 32-bit
                // number. The remainder by 62 picks the index: a value of 100 gives index 38,
                // which is 'C', because lowercase fills 0 to 25, digits 26 to 35 and uppercase
                // from 36.
                rng.GetBytes(buffer);
                int index = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)text2.Length);
                text += text2[index];
            }
            return text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSubString(string name, int lenght, string type)
        {
            // Null or empty input comes back unchanged. Otherwise characters are removed one at a
            // time until the GBK byte count is at most lenght, with Chinese characters counting
            // two bytes. "Front" keeps the start: "ab中文" (6 bytes) with lenght 4 becomes "ab中".
            // Any other type keeps the end and gives "中文".
            if (!string.IsNullOrEmpty(name))
            {
                if (type == "Front")
                {
                    while (Encoding.GetEncoding("GBK").GetByteCount(name) > lenght)
                    {
                        name = name.Substring(0, name.Length - 1);
                    }
                    return name;
                }
                while (Encoding.GetEncoding("GBK").GetByteCount(name) > lenght)
                {
                    name = name.Substring(1);
                }
                return name;
            }
            return name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Reverse(string text)
        {
            // Characters are appended from last to first, so "abc" becomes "cba". This works on
            // UTF-16 chars, and a null text throws at ToCharArray.
            string text2 = string.Empty;
            char[] value = text.ToCharArray();
            for (int num = value.Length - 1; num > -1; num--)
            {
                text2 += value[num];
            }
            return text2;
        }
        /// <summary>
        /// Returns true only for the listed full-width punctuation, brackets and quotes and the
        /// full-width digits 0 to 9. ASCII punctuation and ASCII digits return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isChineseSign(char ch)
        {
            switch (ch)
            {
                case '\u3002':
                case '？':
                case '！':
                case '，':
                case '、':
                case '【':
                case '】':
                case '；':
                case '：':
                case '「':
                case '」':
                case '『':
                case '』':
                case '‘':
                case '’':
                case '“':
                case '”':
                case '（':
                case '）':
                case '〔':
                case '〕':
                case '《':
                case '》':
                case '１':
                case '２':
                case '３':
                case '４':
                case '５':
                case '６':
                case '７':
                case '８':
                case '９':
                case '０':
                    return true;
                default:
                    return false;
            }
        }
    }
}
