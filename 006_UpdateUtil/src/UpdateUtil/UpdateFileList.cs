/*
 * Loads "temp\UpdateFileList.xml" under StartPath as soon as an instance is constructed. It reads
 * the update flags, the latest version and its description, and one UpdateFile per
 * "updatefilelist" node. The result feeds Update.UpdateFiles. If the file is missing, construction
 * fails with an UpdateException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CommonUtil;

namespace UpdateUtil
{
    /// <summary>
    /// 升级文件信息列表
    /// </summary>
    public class UpdateFileList
    {
        private bool needUpdate;
        /// <summary>
        /// 是否需要升级
        /// </summary>
        public bool NeedUpdate
        {
            get { return needUpdate; }
            set { needUpdate = value; }
        }

        private bool mustUpdate;
        /// <summary>
        /// 是否必须升级
        /// </summary>
        public bool MustUpdate
        {
            get { return mustUpdate; }
            set { mustUpdate = value; }
        }

        private string latestVersion;
        /// <summary>
        /// 最新版本
        /// </summary>
        public string LatestVersion
        {
            get { return latestVersion; }
            set { latestVersion = value; }
        }

        public string LatestVersionDesc { get; set; }

        private System.Collections.IList updateFiles;
        /// <summary>
        /// 所需要升级的文件
        /// </summary>
        public System.Collections.IList UpdateFiles
        {
            get { return updateFiles; }
            set { updateFiles = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UpdateFileList()
        {
            // Loading runs inside the constructor, so creating an instance either yields populated
            // data or throws.
            LoadUpdateFileList();
        }

        /// <summary>
        /// 加载需要升级的文件清单
        /// </summary>
        private void LoadUpdateFileList()
        {
            // Same folder and separator layout that Update uses for the downloaded files.
            string fileFullName = Path.Combine(UpdateConfig.StartPath, "temp", "UpdateFileList.xml");

            if (File.Exists(fileFullName))
            {
                XmlConfigUtil xmlConfigUtil = new XmlConfigUtil(fileFullName);
                //是否升级
                string strNeedUpdate = xmlConfigUtil.GetXmlConfig("needUpdate");
                if (string.IsNullOrEmpty(strNeedUpdate))
                {
                    strNeedUpdate = "false";
                }
                //是否必须升级
                string strMustUpdate = xmlConfigUtil.GetXmlConfig("mustUpdate");
                if (string.IsNullOrEmpty(strMustUpdate))
                {
                    strMustUpdate = "false";
                }
                // Any value other than "false" (ignoring case) counts as true, so "0" or "no" mean
                // true, while a missing value means false.
                needUpdate = (strNeedUpdate.ToLower() == "false") ? false : true;
                mustUpdate = (strMustUpdate.ToLower() == "false") ? false : true;

                //最新版本
                latestVersion = xmlConfigUtil.GetXmlConfig("latestVer");
                LatestVersionDesc = xmlConfigUtil.GetXmlConfig("latestVersionDesc");
                
                System.Xml.XmlNode[] nodeArr = xmlConfigUtil.GetSelectedNodes("updatefilelist");

                UpdateFile updateFile = null;
                // With no nodes, updateFiles stays null; with nodes whose ids are all 0, it is an
                // empty list.
                if (nodeArr != null && nodeArr.Length > 0)
                {
                    updateFiles = new System.Collections.ArrayList();
                    for (int i = 0; i < nodeArr.Length; i++)
                    {
                        updateFile = new UpdateFile();
                        // A missing id becomes 0 and the node is skipped; a non-numeric id makes
                        // Convert.ToInt32 throw FormatException.
                        int id = xmlConfigUtil.GetNodeAttribute(nodeArr[i], "id") == null ? 0 
                            : Convert.ToInt32(xmlConfigUtil.GetNodeAttribute(nodeArr[i], "id"));
                        //如果"升级文件"ID为空或者为0，则跳过
                        if (id != 0)
                        {
                            updateFile.ID = id;
                            updateFile.Name = xmlConfigUtil.GetNodeAttribute(nodeArr[i], "name");

                            updateFile.UuidName = xmlConfigUtil.GetNodeAttribute(nodeArr[i], "uuidName");
                            updateFile.Path = xmlConfigUtil.GetNodeAttribute(nodeArr[i], "path");
                            updateFile.Version = xmlConfigUtil.GetNodeAttribute(nodeArr[i], "version");
                            // Convert.ToInt32 turns a missing attribute into 0, so absent size or
                            // needReg values become 0.
                            updateFile.Size = Convert.ToInt32(xmlConfigUtil.GetNodeAttribute(nodeArr[i], "size"));

                            updateFile.Md5 = xmlConfigUtil.GetNodeAttribute(nodeArr[i], "md5");
                            updateFile.NeedReg = Convert.ToInt32(xmlConfigUtil.GetNodeAttribute(nodeArr[i], "needReg"));
                            updateFiles.Add(updateFile);
                        }
                    }
                } 
            }
            else
            {
                throw new UpdateException("未找到升级文件列表文件");
            }
        }
    }
}
