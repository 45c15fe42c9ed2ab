using System;
using System.Collections.Generic;
using System.IO;

namespace CatchUtil
{
    /// <summary>
    /// Cache of pictures already uploaded to PDD: source picture url -> the PDD url(s) it became
    /// ('|'-joined). Kept in pddimgurl.txt beside the program, one "url TAB newUrl" line per
    /// update; the last line of a url wins.
    /// </summary>
    public static class GetPddImgUrl
    {
        private static readonly object sync = new object();
        private static Dictionary<string, string> cache;

        private static string CacheFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pddimgurl.txt"); }
        }

        /// <summary>
        /// The PDD url(s) stored for url; "" when none.
        /// </summary>
        public static string GetImgUrl(string url)
        {
            lock (sync)
            {
                string newUrl;
                return url != null && Load().TryGetValue(url, out newUrl) ? newUrl : "";
            }
        }

        public static void UpdateImgUrl(string url, string newUrl)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            lock (sync)
            {
                Load()[url] = newUrl ?? "";
                try
                {
                    File.AppendAllText(CacheFile, url + "\t" + newUrl + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog("保存图片地址失败", ex);
                }
            }
        }

        private static Dictionary<string, string> Load()
        {
            if (cache == null)
            {
                cache = new Dictionary<string, string>();
                try
                {
                    if (File.Exists(CacheFile))
                    {
                        foreach (string line in File.ReadAllLines(CacheFile))
                        {
                            string[] parts = line.Split('\t');
                            if (parts.Length == 2)
                            {
                                cache[parts[0]] = parts[1];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog("读取图片地址失败", ex);
                }
            }
            return cache;
        }
    }
}
