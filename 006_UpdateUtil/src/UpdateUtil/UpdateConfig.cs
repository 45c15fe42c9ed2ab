/*
 * Static access to the updater's settings. StartPath is the start directory, fixed when the type
 * first loads and always returned with a trailing separator. The version, project code and
 * download URLs are read from and saved to the "AppConfig"/"Basic" section through AppConfig.
 * CurVersioin and ProCode read the store again on every get. The two URL properties cache their
 * first non-empty result, preferring a valid primary URL, then a valid backup URL, then whichever
 * is merely non-empty.
 */
using System;
using System.Text;
using System.IO;
using CommonUtil;

namespace UpdateUtil
{
    /// <summary>
    /// 程序资料信息
    /// </summary>
    public static class UpdateConfig
    {
        #region 常量信息
        //当前版本
        private static string curVersion = null;
        //工程研发编码
        private static string proCode = null;

        //下载升级文件列表信息url
        private static string downloadUpdatefileListUrl = null;
        //下载升级文件url
        private static string downloadUpdatefileUrl = null;

        //启动目录路径
        private static string startPath = AppConfig.CurrentDomainDirectory;
        /// <summary>
        /// 启动程序的目录
        /// </summary>
        public static string StartPath
        {
            get
            {
                // Appends the separator when it is missing, for example "C:\App" becomes
                // "C:\App\"; null stays null.
                if (startPath != null && !startPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    return startPath + Path.DirectorySeparatorChar;
                }
                return startPath;
            }
        }
        #endregion


        #region Xml文件加载
        private static XmlConfigUtil _config = null;
        /// <summary>
        /// 加载Xml配置
        /// </summary>
        public static void LoadConfigXml(string updateConfigFile)
        {
        }
        /// <summary>
        /// 加载Xml配置
        /// </summary>
        private static void LoadConfigXml()
        {
        }
        /// <summary>
        /// Writes each value on its own tab-indented line between its tags; GetConfigValue trims
        /// those tabs and line breaks back off.
        /// </summary>
        private static void CreateConfigXml(string fileName, string proCode, string curVer, string updatefileListUrl, string updatefileUrl)
        {
            //换行
            string line = "\r\n";
            //制表符
            string tb = "\t";

            string tb2 = tb + tb;
            string tb3 = tb + tb + tb;

            StringBuilder str = new StringBuilder();
            // append is false, so an existing file is overwritten, and the text is written as
            // UTF-8.
            StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8);

            str.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + line);
            str.Append("<Config>" + line);
            str.Append(tb + "<proCode>" + line);
            if (proCode != null)
            {
                str.Append(tb2 + proCode + line);
            }
            str.Append(tb + "</proCode>" + line);

            str.Append(tb + "<curVer>" + line);
            if (curVer != null)
            {
                str.Append(tb2 + curVer + line);
            }
            str.Append(tb + "</curVer>" + line);

            str.Append(tb + "<download>" + line);
            str.Append(tb2 + "<updatefileListUrl>" + line);
            if (updatefileListUrl != null)
            {
                str.Append(tb3 + updatefileListUrl + line);
            }
            str.Append(tb2 + "</updatefileListUrl>" + line);

            str.Append(tb2 + "<updatefileUrl>" + line);
            if (updatefileUrl != null)
            {
                str.Append(tb3 + updatefileUrl + line);
            }
            str.Append(tb2 + "</updatefileUrl>" + line);
            str.Append(tb + "</download>" + line);

            str.Append("</Config>" + line + line);
            // WriteLine adds one more line break after the two already at the end of the text.
            sw.WriteLine(str.ToString());
            sw.Close();
        }
        /// <summary>
        /// 获得配置中各项的值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetConfigValue(string name)
        {
            LoadConfigXml();
            string value = AppConfig.GetConfig("AppConfig", "Basic", name);
            if (value != null)
            {
                // Strips line breaks, tabs and spaces from both ends; for example
                // "\r\n\t\t1.0\r\n\t" becomes "1.0". A null value is returned as null.
                value = value.TrimEnd(new char[] { '\n', '\t', '\r', ' ' }); ;
                value = value.TrimStart(new char[] { '\n', '\t', '\r', ' ' }); ;
            }
            return value;
        }
        /// <summary>
        /// 设置配置中各项的值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static void SetConfigValue(String name, String configValue)
        {
            // AllowChangeConfig is set to true just before each save in this class.
            AppConfig.AllowChangeConfig = true;
            AppConfig.SaveConfig("AppConfig", "Basic", name, configValue);
        }
        /// <summary>
        /// 当前程序版本号
        /// </summary>
        public static string CurVersioin
        {
            get
            {
                curVersion = AppConfig.GetConfig("AppConfig", "Basic", "CurVer");
                // A missing or blank value yields "0.00"; otherwise the value is returned trimmed.
                if (curVersion == null || curVersion.Trim().Length <= 0)
                {
                    return "0.00";
                }
                return curVersion.Trim();
            }
            set
            {
                AppConfig.AllowChangeConfig = true;
                AppConfig.SaveConfig("AppConfig", "Basic", "CurVer", value);
            }
        }
        /// <summary>
        /// 工程研发编码
        /// </summary>
        public static string ProCode
        {
            get
            {
                proCode = AppConfig.GetConfig("AppConfig", "Basic", "ProCode");
                return proCode;
            }
            set
            {
                AppConfig.AllowChangeConfig = true;
                AppConfig.SaveConfig("AppConfig", "Basic", "ProCode", value);
            }
        }
        /// <summary>
        /// 下载升级文件列表信息url
        /// </summary>
        public static string DownloadUpdatefileListUrl
        {
            get
            {
                // Once a non-empty URL is found it is reused for the rest of the process, so later
                // changes to the configuration are not seen.
                if (!string.IsNullOrEmpty(downloadUpdatefileListUrl))
                {
                    return downloadUpdatefileListUrl;
                }
                string updatefileListUrl = AppConfig.GetConfig("AppConfig", "Basic", "updatefileListUrl");
                // Order of choice: valid primary, then valid backup, then non-empty primary, then
                // non-empty backup.
                if (DataDetect.IsValidUrl(updatefileListUrl, true))
                {
                    downloadUpdatefileListUrl = updatefileListUrl;
                    return downloadUpdatefileListUrl;
                }
                string updatefileListUrlBak = AppConfig.GetConfig("AppConfig", "Basic", "updatefileListUrlBak");
                if (DataDetect.IsValidUrl(updatefileListUrlBak, true))
                {
                    downloadUpdatefileListUrl = updatefileListUrlBak;
                    return downloadUpdatefileListUrl;
                }

                if (!string.IsNullOrEmpty(updatefileListUrl))
                {
                    downloadUpdatefileListUrl = updatefileListUrl;
                    return downloadUpdatefileListUrl;
                }
                if (!string.IsNullOrEmpty(updatefileListUrlBak))
                {
                    downloadUpdatefileListUrl = updatefileListUrlBak;
                    return downloadUpdatefileListUrl;
                }
                // Reached only when both settings are empty, so the field's current value, null
                // unless set, is returned and nothing is cached.
                return downloadUpdatefileListUrl;
            }
        }
        /// <summary>
        /// 下载升级文件url
        /// </summary>
        public static string DownloadUpdatefileUrl
        {
            get
            {
                // Same caching and fallback order as DownloadUpdatefileListUrl, using the
                // "updatefileUrl" and "updatefileUrlBak" settings.
                if (!string.IsNullOrEmpty(downloadUpdatefileUrl))
                {
                    return downloadUpdatefileUrl;
                }
                string updatefileUrl = AppConfig.GetConfig("AppConfig", "Basic", "updatefileUrl");
                if (DataDetect.IsValidUrl(updatefileUrl, true))
                {
                    downloadUpdatefileUrl = updatefileUrl;
                    return downloadUpdatefileUrl;
                }
                string updatefileUrlBak = AppConfig.GetConfig("AppConfig", "Basic", "updatefileUrlBak");
                if (DataDetect.IsValidUrl(updatefileUrlBak, true))
                {
                    downloadUpdatefileUrl = updatefileUrlBak;
                    return downloadUpdatefileUrl;
                }

                if (!string.IsNullOrEmpty(updatefileUrl))
                {
                    downloadUpdatefileUrl = updatefileUrl;
                    return downloadUpdatefileUrl;
                }
                if (!string.IsNullOrEmpty(updatefileUrlBak))
                {
                    downloadUpdatefileUrl = updatefileUrlBak;
                    return downloadUpdatefileUrl;
                }

                return downloadUpdatefileUrl;
            }
        }
        #endregion

    }
}
