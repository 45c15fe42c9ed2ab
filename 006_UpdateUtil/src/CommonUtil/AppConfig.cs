/*
 * Reads and writes application settings that live in a .NET config file as
 * sectionGroup/section/add key-value entries, and builds connection strings and other typed
 * settings from them. There are two read paths. When AllowChangeConfig is false, GetConfigInfo
 * uses the section that ConfigurationManager has already cached. When it is true, every read
 * reloads the XML from disk through GetConfigInTime. SaveConfig edits the XML directly, creating
 * the configSections declaration and the data element when they are missing, then saves the file.
 * The typed properties all go through GetConfigInfo, so the single static flag decides between
 * fresh and cached values for every caller.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Configuration;
using System.Xml;

namespace CommonUtil
{
    /// <summary>
    /// 配置文件类
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// 设置是否允许运行时配置运行时参数
        /// 
        /// 注意：当此参数设置为true时，每次读取配置时，都将重新load app.config文件并即时读出配置信息
        ///      会导致对应用程序的效率有影响
        /// </summary>
        public static bool AllowChangeConfig{ get; set; }
        /// <summary>
        /// 保存程序的配置文件
        /// </summary>
        /// <param name="configFileName">配置文件名,如果为空字符或者为适合路径请传入完整路径名 
        ///             如：在程序目录下： @"c:\xxxx\config.xml"</param>        
        /// <param name="sectionGroup">组名称</param>
        /// <param name="section">section 段名称</param>
        /// <param name="configKey">configKey</param>
        /// <param name="configValue">configValue</param>
        public static void SaveConfig(string configFileName,string sectionGroup,string section, string configKey, string configValue)
        {
            // The whole file is loaded into an XmlDocument, edited in memory and written back only
            // at the end, so an exception before Save leaves the file on disk unchanged. The work
            // runs in four steps: the group declaration, the section declaration, the data
            // element, and finally the add entry.
            string configFile = configFileName;
            XmlDocument doc = new XmlDocument();
            doc.Load(configFile);

            //先取得configSections下的具体结点
            bool isExeist = false;
            // GetSelectedNodes turns this into the XPath
            // "//configuration/configSections/sectionGroup". Group names are compared
            // case-insensitively, so a request for "appconfig" reuses an existing "AppConfig"
            // declaration and keeps its spelling.
            XmlNodeList nodes = GetSelectedNodes(doc, "configuration.configSections.sectionGroup");
            XmlNode group = null;
            foreach (XmlNode node in nodes)
            {
                if (node.Attributes["name"].Value.ToLower() == sectionGroup.ToLower())
                {
                    group = node;
                    isExeist = true;
                    break;
                }
            }
            if (!isExeist)
            {
                XmlNode item1 = GetSelectedNode(doc, "configuration.configSections");
                if (item1 == null)
                {
                    // PrependChild makes configSections the first child of the root, because the
                    // .NET configuration system requires configSections to come first under
                    // <configuration>.
                    item1 = doc.DocumentElement.PrependChild(doc.CreateNode("element", "configSections", ""));
                }
                group = doc.CreateNode("element", "sectionGroup", "");
                XmlAttribute key1 = doc.CreateAttribute("name");
                key1.Value = sectionGroup;
                group.Attributes.Append(key1);

                item1.AppendChild(group);
            }
            //取得sectionGroup结点
            isExeist = false;
            // Section declarations are searched only among the direct children of the group found
            // or created above. A newly created group has none, so the loop ends at once and the
            // section is created.
            foreach (XmlNode node in GetSelectedNodes(group, "section"))
            {
                if (node.Attributes["name"].Value.ToLower() == section.ToLower())
                {
                    isExeist = true;
                    break;
                }
            }
            if (!isExeist)
            {
                //如section结点不存在，则创建添加section结点
                XmlNode item1 = doc.CreateNode("element", "section", "");
                XmlAttribute key1 = doc.CreateAttribute("name");
                key1.Value = section;
                item1.Attributes.Append(key1);


                // Declaring the section with NameValueSectionHandler makes
                // ConfigurationManager.GetSection return a NameValueCollection, which is the type
                // GetConfigInfo casts to on its cached path.
                key1 = doc.CreateAttribute("type");
                key1.Value = "System.Configuration.NameValueSectionHandler";
                item1.Attributes.Append(key1);

                group.AppendChild(item1);
            }


            //取得来自app.config的节点
            XmlNode configGroup = GetSelectedNode(doc, "configuration." + sectionGroup);
            // The data element sits at configuration/<sectionGroup> and is appended as the last
            // child of the root when absent. The group name passes through the dot-to-slash
            // conversion, so a name containing '.' becomes several nested path steps.
            if (configGroup == null)
            {
                configGroup = doc.CreateNode("element", sectionGroup, "");
                doc.DocumentElement.AppendChild(configGroup);
            }
            // This lookup is a relative XPath with no "//" prefix, so only a direct child of the
            // group element named after the section matches.
            XmlNode configsection = GetSelectedNode(configGroup, section);
            if (configsection == null)
            {
                configsection = doc.CreateNode("element", section, "");
                configGroup.AppendChild(configsection);
            }
            isExeist = false;
            XmlNodeList nodes2 = GetSelectedNodes(configsection, "add");
            XmlNode rtnNode = null;
            // Add entries are matched on their key attribute, ignoring case. The first match wins,
            // and any later entries with the same key are left untouched.
            foreach (XmlNode node in nodes2)
            {
                if (node.Attributes["key"].Value.ToLower() == configKey.ToLower())
                {
                    isExeist = true;
                    rtnNode = node;
                    break;
                }
            }
            if (!isExeist)
            {
                //如add结点不存在，则创建add结点
                rtnNode = doc.CreateNode("element", "add", "");

                XmlAttribute key1 = doc.CreateAttribute("key");
                key1.Value = configKey;
                rtnNode.Attributes.Append(key1);

                key1 = doc.CreateAttribute("value");
                key1.Value = configValue;
                rtnNode.Attributes.Append(key1);

                configsection.AppendChild(rtnNode);
            }
            // This assignment runs for both found and new entries. For an existing entry it
            // replaces the old value, for example TransDelay changing from "45" to "60". An
            // existing add element must already have a value attribute.
            rtnNode.Attributes["value"].Value = configValue;
            // Save overwrites the file in place at the same path it was loaded from.
            doc.Save(configFile);
        }
        /// <summary>
        /// 保存程序的配置文件
        /// </summary>
        /// <param name="sectionGroup">组名称</param>
        /// <param name="section">section 段名称</param>
        /// <param name="configKey">configKey</param>
        /// <param name="configValue">configValue</param>
        public static void SaveConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            // Throws unless AllowChangeConfig is true. It then writes to the running executable's
            // config file, located through OpenExeConfiguration(None).FilePath. Afterwards it
            // refreshes "group/section" so the next ConfigurationManager.GetSection rereads the
            // file instead of returning the cached copy.
            if (!AllowChangeConfig)
            {
                throw new Exception("调用SaveConfig时，属性AllowChangeConfig必须设置为true");
            }
            //但一般情况不使用次方法，性能太低
            SaveConfig(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath, sectionGroup, section, configKey, configValue);
            //更新context中的上下文,有些时候程序会比较下这个值
            ConfigurationManager.RefreshSection(sectionGroup + "/" + section);

        }

        #region 内部使用的Get和GetSelected函数
        /// <summary>
        /// 以给定名字选择集合中的全部结点
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static XmlNodeList GetSelectedNodes(XmlDocument doc, string name)
        {
            // Dots become slashes, and "//" is prepended unless the original name already starts
            // with it. For example, "configuration.configSections" becomes
            // "//configuration/configSections", which matches at any depth below the root. A null
            // name, or an XPath that fails to evaluate, yields null.
            if (name == null) return null;
            //将别.换成/以便使用xml的关键字进行搜索
            string name1 = name.Replace(".", "/");
            if (!name.StartsWith("//")) name1 = "//" + name1;

            XmlNode node = doc.DocumentElement;

            try
            {
                return node.SelectNodes(name1);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 以给定名字选择集合中的第一个结点
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static XmlNode GetSelectedNode(XmlDocument doc, string name)
        {
            // Uses the same name-to-XPath conversion as the list version, but returns only the
            // first match. It returns null when nothing matches or when the expression throws.
            if (name == null) return null;
            //将别.换成/以便使用xml的关键字进行搜索
            string name1 = name.Replace(".", "/");
            if (!name.StartsWith("//")) name1 = "//" + name1;

            XmlNode node = doc.DocumentElement;

            try
            {
                return node.SelectSingleNode(name1);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 以给定名字选择结点的子集
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        private static XmlNodeList GetSelectedNodes(XmlNode nodeName, string childNodeName)
        {
            // The child name is used exactly as given, relative to the node, so "add" selects only
            // direct children named add. A null node or an XPath error yields null.
            XmlNodeList nodeList;
            if (nodeName != null)
            {
                try
                {
                    nodeList = nodeName.SelectNodes(childNodeName);
                }
                catch
                {
                    nodeList = null;
                }
            }
            else
            {
                return null;
            }
            return nodeList;
        }
        /// <summary>
        /// 以给定名字选择结点的子集
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        private static XmlNode GetSelectedNode(XmlNode nodeName, string childNodeName)
        {
            // Returns the first direct child matching childNodeName. It returns null for a null
            // parent, no match, or an invalid expression.
            XmlNode node;
            if (nodeName != null)
            {
                try
                {
                    node = nodeName.SelectSingleNode(childNodeName);
                }
                catch
                {
                    node = null;
                }
            }
            else
            {
                return null;
            }
            return node;
        }
        #endregion

        #region 读取磁盘上的最新的配置信息放到业务中
        /// <summary>
        /// 仅用在调用业务方法时使用，不能用在经常使用的模块里（比如调试web时，本函数，只应用在Ws，与web项目区分开）
        /// </summary>
        /// <param name="configFilePath"></param>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <returns></returns>
        public static string GetConfigInTime(string configFilePath, string sectionGroup, string section, string configKey)
        {
            // Reloads the file on every call and repeats the four lookups of SaveConfig, but
            // returns null at the first missing piece instead of creating it. It never writes the
            // file. The declaration and the data element must both exist, so a value whose section
            // is not declared under configSections still reads as null.
            string configFile = configFilePath;
            XmlDocument doc = new XmlDocument();
            doc.Load(configFile);

            //先取得configSections下的具体结点
            bool isExeist = false;
            XmlNodeList nodes = GetSelectedNodes(doc, "configuration.configSections.sectionGroup");
            XmlNode group = null;
            foreach (XmlNode node in nodes)
            {
                if (node.Attributes["name"].Value.ToLower() == sectionGroup.ToLower())
                {
                    group = node;
                    isExeist = true;
                    break;
                }
            }
            if (!isExeist)
            {
                return null;
            }
            //取得sectionGroup结点
            isExeist = false;
            foreach (XmlNode node in GetSelectedNodes(group, "section"))
            {
                if (node.Attributes["name"].Value.ToLower() == section.ToLower())
                {
                    isExeist = true;
                    break;
                }
            }
            if (!isExeist)
            {
                return null;
            }


            //取得来自app.config的节点
            XmlNode configGroup = GetSelectedNode(doc, "configuration." + sectionGroup);
            if (configGroup == null)
            {
                return null;
            }
            XmlNode configsection = GetSelectedNode(configGroup, section);
            if (configsection == null)
            {
                return null;
            }

            //取得最终的信息并返回
            isExeist = false;
            XmlNodeList nodes2 = GetSelectedNodes(configsection, "add");
            // Returns the value attribute of the first add whose key matches, ignoring case. It
            // returns null when no key matches.
            foreach (XmlNode node in nodes2)
            {
                if (node.Attributes["key"].Value.ToLower() == configKey.ToLower())
                {
                    isExeist = true;
                    return node.Attributes["value"].Value.ToString();
                }
            }
            return null;
        }
        /// <summary>
        /// 仅用在调用业务方法时使用，不能用在经常使用的模块里（比如调试web时，本函数，只应用在Ws，与web项目区分开）
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <returns></returns>
        public static string GetConfigInTime(string sectionGroup, string section, string configKey)
        {
            // Reads the running executable's config file. This is not guarded by
            // AllowChangeConfig, so it can be called at any time, but each call reparses the whole
            // file.
            return GetConfigInTime(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath, sectionGroup, section, configKey);
        }
        /// <summary>
        /// 读取配置信息,当AllowChangeConfig为true时，为真实的全新数据，当为false时，
        /// 为当前Context中的缓存值
        /// </summary>
        /// <param name="sectionGroup"></param>
        /// <param name="section"></param>
        /// <param name="configKey"></param>
        /// <returns></returns>
        public static string GetConfig(string sectionGroup, string section, string configKey)
        {
            // str1 has the form "AppConfig/Basic". If that section is not in the cached
            // configuration and AllowChangeConfig is true, SaveConfig writes the declaration, the
            // data element and the key with an empty value, so the read below returns "" and the
            // file gains a placeholder entry. If the flag is false, "" is returned and the file is
            // left unchanged.
            string str1 = sectionGroup + "/" + section;
            if (ConfigurationManager.GetSection(str1) == null)
            {
                if (AllowChangeConfig)
                {
                    SaveConfig(sectionGroup, section, configKey, "");
                }
                else
                {
                    return "";
                }
            }
            // With AllowChangeConfig true this read goes back to disk. Otherwise it uses the
            // cached section, and a key missing from an existing section gives null, not "".
            return GetConfigInfo(str1, configKey);
        }
        #endregion

        #region 配置信息项
        /// <summary>
        /// 应用程序的服务器Url集合
        /// </summary>
        /// <returns></returns>
        public static string SvrUrl
        {
            get
            {
                // Reads the key "Url" from AppConfig/SvrUrl with no default, so a missing value
                // comes back as "" or null.
                return GetConfigInfo("AppConfig/SvrUrl", "Url");
            }
        }

        /// <summary>
        /// 根据段名和键名获取配置文件中的配置对象信息
        /// </summary>
        /// <param name="sectionName">段名称</param>
        /// <param name="keyName">键名</param>
        /// <returns>配置对象信息</returns>
        private static string GetConfigInfo(string sectionName, string keyName)
        {
            // A null or empty section name returns "" before any lookup is made.
            if (string.IsNullOrEmpty(sectionName))
            {
                return "";
            }
            else
            {
                if (!AllowChangeConfig)
                {
                    // The cast relies on the section being declared with a handler that yields a
                    // NameValueCollection. A missing section returns "", while a missing key
                    // returns null from the collection indexer, so callers can see either value
                    // when a setting is absent.
                    NameValueCollection nvCol = (NameValueCollection)ConfigurationManager.GetSection(sectionName);
                    if (nvCol != null)
                    {
                        return nvCol[keyName];
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    // sectionName must contain a '/' so that index 1 exists. For example,
                    // "AppConfig/Basic" gives the group "AppConfig" and the section "Basic"; any
                    // further segments are ignored. The value is then read fresh from the
                    // executable's config file.
                    string[] arrNameInfo = sectionName.Split('/');
                    string sectionGroup = arrNameInfo[0];
                    string section = arrNameInfo[1];
                    return GetConfigInTime(sectionGroup, section, keyName);
                }
            }
        }
        /// <summary>
        /// 传送数据时的延迟，已秒为单位
        /// </summary>
        public static int Delay
        {
            get
            {
                // The text is converted with DataConvert.ToInt, and zero or negative results fall
                // back to 45. So "0" or "-5" gives 45, while "60" gives 60.
                int i = DataConvert.ToInt(GetConfigInfo("AppConfig/Basic", "TransDelay"));
                if (i <= 0) { i = 45; }
                return i;
            }
        }

        /// <summary>
        /// 默认的一般操作的以及下载上传操作的超时时间
        /// </summary>
        public static int DefaultStepDelay
        {
            get
            {
                // Uses the same pattern as Delay, with the key DefaultStepDelay and a fallback of
                // 30 for zero or negative values.
                int i = DataConvert.ToInt(GetConfigInfo("AppConfig/Basic", "DefaultStepDelay"));
                if (i <= 0) { i = 30; }
                return i;
            }
        }



        /// <summary>
        /// 登录超时时间
        /// </summary>
        public static int LoginDelay
        {
            get
            {
                // Uses the same pattern with the key LoginDelay, and a fallback of 120 for zero or
                // negative values.
                int i = DataConvert.ToInt(GetConfigInfo("AppConfig/Basic", "LoginDelay"));
                if (i <= 0) { i = 120; }
                return i;
            }
        }

  
        /// <summary>
        /// 通讯备份文件的最大个数
        /// </summary>
        public static int MaxBakCount
        {
            get
            {
                // Reads from the AppConfig/Backup section instead of Basic, and falls back to 5
                // when the value is zero or negative.
                int i = DataConvert.ToInt(GetConfigInfo("AppConfig/Backup", "MaxBakCount"));
                if (i <= 0) { i = 5; }
                return i;
            }
        }

        /// <summary>
        /// 是否需要新建一个客户端的日志
        /// </summary>
        public static bool LogInLocal
        {
            get
            {
                // Only a value equal to "true", ignoring case, returns true. The value is not
                // trimmed, so " true" is false, and so are null and "".
                string i = GetConfigInfo("AppConfig/Basic", "LogInLocal");
                if (i != null && i.ToLower() == "true")
                {
                    return true;
                }
                return false;
            }
        }
     
        /// <summary>
        /// 连接字符串
        /// </summary>
        /// <returns></returns>
        public static string ConnString
        {
            get
            {
                // Each branch reads DbType again, so up to four config lookups happen, each
                // reloading the file when AllowChangeConfig is true. Any unrecognised type ends in
                // the SqlServer branch.
                if (AppConfig.DbType.Equals(DbTypeEnum.Access))
                {
                    return AppConfig.Access_Conn;
                }
                else if (AppConfig.DbType.Equals(DbTypeEnum.SqlServerCe))
                {
                    return AppConfig.SqlServerCe_Conn;
                }
                else if (AppConfig.DbType.Equals(DbTypeEnum.MySql))
                {
                    return AppConfig.MySql_Conn;
                }
                else if (AppConfig.DbType.Equals(DbTypeEnum.SQLite))
                {
                    return AppConfig.SQLite_Conn;
                }
                else
                {
                    return AppConfig.SqlServer_Conn;
                }
            }
        }
        
        /// <summary>
        /// 数据库类型
        /// </summary>
        /// <returns></returns>
        public static DbTypeEnum DbType
        {
            get
            {
                // A null value gives SqlServer. Otherwise the value is lowercased and trimmed
                // before comparison, so " MySQL " maps to MySql. An empty or unknown value also
                // gives SqlServer.
                string dbType = GetConfigInfo("AppConfig/Conn", "ConnType");
                if (dbType == null)
                {
                    return DbTypeEnum.SqlServer;
                }
                dbType = dbType.ToLower().Trim();
                if (dbType == "access")
                {
                    return DbTypeEnum.Access;
                }
                else if (dbType == "sqlserverce")
                {
                    return DbTypeEnum.SqlServerCe;
                }
                else if (dbType == "mysql")
                {
                    return DbTypeEnum.MySql;
                }
                else if (dbType == "sqlite")
                {
                    return DbTypeEnum.SQLite;
                }
                else
                {
                    return DbTypeEnum.SqlServer;
                }
            }
        }

        /// <summary>
        /// 当前应用程序所在目录
        /// </summary>
        /// <returns></returns>
        public static string CurrentDomainDirectory
        {
            get
            {
                // Takes the directory of the first module of the assembly that contains this code
                // and makes sure it ends with a separator. The data-source properties rely on that
                // trailing separator when they join the directory and a relative path with plain
                // string concatenation.
                string dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

                if (!dir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    dir += System.IO.Path.DirectorySeparatorChar;
                }
                return dir;
            }
        }

        /// <summary>
        /// Access数据库源
        /// </summary>
        /// <returns></returns>
        public static string AccessDataSource
        {
            get
            {
                // The path is made relative to the program directory only when IsFullPath, trimmed
                // and lowercased, equals "false". Any other value uses Path as written, which is
                // the opposite default from SQLiteDataSource.
                string path = AppConfig.GetConfigInfo("AppConfig/AccessConn", "Path");
                if (AppConfig.GetConfigInfo("AppConfig/AccessConn", "IsFullPath").ToLower().Trim() == "false")
                {
                    path = AppConfig.CurrentDomainDirectory + path;
                }
                return path;
            }
        }

        /// <summary>
        /// Access数据库连接字符串
        /// </summary>
        /// <returns></returns>
        public static string Access_Conn
        {
            get
            {
                // Builds a Jet OLEDB 4.0 provider string around AccessDataSource. The database
                // password is produced on every read by decoding the embedded Base64 literal as
                // UTF-8.
                string provider = "Provider=Microsoft.Jet.OLEDB.4.0;"
                                  + "Data source=" + AccessDataSource + ";"
                                  + "Persist Security Info=False;"
                                  + "Jet OLEDB:Database Password=" + System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("VmPDVAF6JwZ9U0U="));
                return provider;
            }
        }

        /// <summary>
        /// SQLServerCe数据库源
        /// </summary>
        /// <returns></returns>
        public static string SqlServerCeDataSource
        {
            get
            {
                // Uses the same rule as AccessDataSource: the program directory is prepended only
                // when IsFullPath is "false".
                string path = AppConfig.GetConfigInfo("AppConfig/SqlServerCeConn", "Path");
                if (AppConfig.GetConfigInfo("AppConfig/SqlServerCeConn", "IsFullPath").ToLower().Trim() == "false")
                {
                    path = AppConfig.CurrentDomainDirectory + path;
                }
                return path;
            }
        }
        
        /// <summary>
        /// SQLServerCe数据库连接字符串
        /// </summary>
        /// <returns></returns>
        public static string SqlServerCe_Conn
        {
            get
            {
                // The verbatim string keeps the line break and the indentation before "Data
                // source" inside the connection string. The size limits are fixed at 2048, and the
                // password comes from decoding the embedded Base64 literal as UTF-8.
                string provider = @"Temp File Max Size = 2048;
                                    Data source=" + AppConfig.SqlServerCeDataSource + ";Password = " + System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("YXNkZmFzZGZAQHIzNA==")) + ";Max Database Size = 2048; Max Buffer Size = 2048";
                return provider;
            }
        }

        /// <summary>
        /// SqlServer连接字符串
        /// </summary>
        /// <returns></returns>
        public static string SqlServer_Conn
        {
            get
            {
                // The four values from AppConfig/SqlServerConn are joined without escaping. A key
                // that returns null adds nothing after its keyword, so a missing Uid yields
                // "uid=;".
                string server = GetConfigInfo("AppConfig/SqlServerConn", "Server");
                string dataBase = GetConfigInfo("AppConfig/SqlServerConn", "Database");
                string uid = GetConfigInfo("AppConfig/SqlServerConn", "Uid");
                string pwd = GetConfigInfo("AppConfig/SqlServerConn", "Pwd");
                string ret = "";
                ret = "server=" + server + ";";
                ret += ("database=" + dataBase + ";");
                ret += ("uid=" + uid + ";");
                ret += ("pwd=" + pwd + ";");
                // The timeout and pool size come from static properties set in code, not from the
                // file, and both start at 0. A timeout of 0 or less is left out, while 60 adds
                // "Connect Timeout=60;". A pool size of 0 or less becomes 512.
                if (SqlServer_TimeOut > 0)
                {
                    ret += ("Connect Timeout=" + SqlServer_TimeOut.ToString() + ";");
                }
                if (SqlServer_MaxPoolSize > 0)
                {
                    ret += ("Max Pool Size = " + SqlServer_MaxPoolSize.ToString() + ";");
                }
                else
                {
                    ret += ("Max Pool Size = 512;");
                }
                return ret;
            }
        }
        
        /// <summary>
        /// 数据连接超时时间(以秒为单位)，当数据库脚本执行时间较长(一般超过20秒)时，应该进行修改
        /// </summary>
        public static int SqlServer_TimeOut { get; set; }
        /// <summary>
        /// 同时连接的SqlServer的最大数量
        /// </summary>
        public static int SqlServer_MaxPoolSize { get; set; }    

        /// <summary>
        /// MySql连接字符串
        /// </summary>
        /// <returns></returns>
        public static string MySql_Conn
        {
            get
            {
                // Uses the same four keys as SqlServer_Conn but reads them from
                // AppConfig/MySqlConn, and adds no timeout or pool options.
                string server = GetConfigInfo("AppConfig/MySqlConn", "Server");
                string dataBase = GetConfigInfo("AppConfig/MySqlConn", "Database");
                string uid = GetConfigInfo("AppConfig/MySqlConn", "Uid");
                string pwd = GetConfigInfo("AppConfig/MySqlConn", "Pwd");
                return "Server=" + server + ";"
                    + "Database=" + dataBase + ";"
                    + "UserId=" + uid + ";"
                    + "Password=" + pwd + ";";
            }
        }

        /// <summary>
        /// SQLite数据库文件（相对程序目录，IsFullPath为true时为完整路径）
        /// </summary>
        public static string SQLiteDataSource
        {
            get
            {
                // The program directory is prepended unless IsFullPath is "true". A missing or
                // empty IsFullPath therefore means the path is relative, with the value passed
                // through DataConvert.ToString before the comparison.
                string path = AppConfig.GetConfigInfo("AppConfig/SQLiteConn", "Path");
                if (DataConvert.ToString(AppConfig.GetConfigInfo("AppConfig/SQLiteConn", "IsFullPath")).ToLower().Trim() != "true")
                {
                    path = AppConfig.CurrentDomainDirectory + path;
                }
                return path;
            }
        }

        /// <summary>
        /// SQLite连接字符串
        /// </summary>
        public static string SQLite_Conn
        {
            get
            {
                // Appends the fixed option "Version=3;" after the data source from
                // SQLiteDataSource.
                return "Data Source=" + AppConfig.SQLiteDataSource + ";Version=3;";
            }
        }

        /// <summary>
        /// 升级程序（相对程序目录，默认UpdateUtil.exe）
        /// </summary>
        public static string UpgradeAppFile
        {
            get
            {
                // A missing or empty setting falls back to "UpdateUtil.exe". Path.Combine returns
                // the second argument unchanged when it is rooted, so an absolute configured path
                // is used as written.
                string file = GetConfigInfo("AppConfig/Basic", "UpgradeAppFile");
                if (string.IsNullOrEmpty(file)) { file = "UpdateUtil.exe"; }
                return System.IO.Path.Combine(AppConfig.CurrentDomainDirectory, file);
            }
        }

        /// <summary>
        /// 升级程序的配置文件（相对程序目录，默认为升级程序的.config）
        /// </summary>
        public static string UpgradePath
        {
            get
            {
                string file = GetConfigInfo("AppConfig/Basic", "UpgradePath");
                // When the setting is empty, the result is UpgradeAppFile plus ".config", which by
                // default is the program directory followed by "UpdateUtil.exe.config". Otherwise
                // the setting is combined with the program directory in the same way as
                // UpgradeAppFile.
                if (string.IsNullOrEmpty(file)) { return UpgradeAppFile + ".config"; }
                return System.IO.Path.Combine(AppConfig.CurrentDomainDirectory, file);
            }
        }

        /// <summary>
        /// 开放平台应用的AppKey
        /// </summary>
        public static string AppKey
        {
            // This property and the two that follow return values from AppConfig/Basic unchanged,
            // with no default. Whether the value is cached or reread from disk depends on
            // AllowChangeConfig.
            get { return GetConfigInfo("AppConfig/Basic", "AppKey"); }
        }

        /// <summary>
        /// 开放平台应用的密钥
        /// </summary>
        public static string AccessSecret
        {
            get { return GetConfigInfo("AppConfig/Basic", "AccessSecret"); }
        }

        /// <summary>
        /// 开放平台接口地址
        /// </summary>
        public static string ServeUrl
        {
            get { return GetConfigInfo("AppConfig/Basic", "ServeUrl"); }
        }
        #endregion
    }
}
