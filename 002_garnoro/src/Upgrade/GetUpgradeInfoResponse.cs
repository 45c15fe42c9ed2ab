using System.Xml.Serialization;

namespace garnoro.Upgrade
{
    /// <summary>
    /// 获取更新信息的返回值
    /// </summary>
    public class GetUpgradeInfoResponse : BaseResponseForPost
    {
        /// <summary>
        /// 是否需要更新
        /// </summary>
        [XmlElement("NeedUpdate")]
        public bool NeedUpdate;

        /// <summary>
        /// 是否必须更新
        /// </summary>
        [XmlElement("MustUpdate")]
        public bool MustUpdate;

        /// <summary>
        /// 最新版本号
        /// </summary>
        [XmlElement("LatestVer")]
        public string LatestVer;

        /// <summary>
        /// 最新可执行程序地址
        /// </summary>
        [XmlElement("StartupPath")]
        public string StartupPath;

        /// <summary>
        /// 更新信息文件列表
        /// </summary>
        [XmlArray("UpgradeFileInfoList")]
        [XmlArrayItem("UpgradeFileInfo")]
        public FileBean[] UpgradeFileInfoList;
    }
}
