/*
 * Holds one entry of the update list, filled from the XML attributes by UpdateFileList and
 * consumed by Update. Plain fields with matching get/set properties, with no validation.
 */
using System;
using System.IO;

namespace UpdateUtil
{
    /// <summary>
    /// 升级文件的实体类
    /// </summary>
    public class UpdateFile
    {
        private int iD;
        private string name;
        /// <summary>
        /// Name of the downloaded copy inside StartPath's "temp" folder, which Update copies over
        /// the installed file.
        /// </summary>
        private string uuidName;
        private string path;
        private string version;
        private int size;
        private string md5;
        /// <summary>
        /// Update registers the file only when this is exactly 1.
        /// </summary>
        private int needReg;
        /// <summary>
        /// 升级文件ID
        /// </summary>
        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }
        /// <summary>
        /// 升级文件名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Uuid升级文件名称
        /// </summary>
        public string UuidName
        {
            get { return uuidName; }
            set { uuidName = value; }
        }
        /// <summary>
        /// 升级文件路径
        /// </summary>
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
        /// <summary>
        /// 升级文件版本
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        /// <summary>
        /// 升级文件大小
        /// </summary>
        public int Size
        {
            get { return size; }
            set { size = value; }
        }
        /// <summary>
        /// 升级文件md5验证码
        /// </summary>
        public string Md5
        {
            get { return md5; }
            set { md5 = value; }
        }
        /// <summary>
        /// 升级文件是否需要注册
        /// </summary>
        public int NeedReg
        {
            get { return needReg; }
            set { needReg = value; }
        }
    }
}
