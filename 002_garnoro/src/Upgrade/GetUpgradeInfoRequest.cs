/*
 * Describes the request for upgrade information about a product at a given version and machine.
 * Each property is tagged with the RequestStringField name it is posted under, the same tag
 * BaseRequest.post reads to build its parameters. The constructor fixes the endpoint path.
 */
using System.Xml.Serialization;

namespace garnoro.Upgrade
{
    /// <summary>
    /// 获取更新信息的接口
    /// </summary>
    public class GetUpgradeInfoRequest : BaseRequestForPost
    {

        /// <summary>
        /// 请求的程序的编号
        /// </summary>
        [RequestStringField("productCode")]
        public string ProductCode { get; set; }

        /// <summary>
        /// 请求的程序当前的版本号
        /// </summary>
        [RequestStringField("curVersion")]
        public string CurVersion { get; set; }

        /// <summary>
        /// 机器码
        /// </summary>
        [RequestStringField("mac")]
        public string Mac { get; set; }

        /// <summary>
        /// 启动路径
        /// </summary>
        [RequestStringField("startupPath")]
        public string StartupPath { get; set; }

        /// <summary>
        /// 需要返回文件地址:0=不需要返回地址,1=系统自动计算,2=强制使用旧的地址格式,3=使用指定的streamServer
        /// </summary>
        [RequestStringField("needReturnFiles")]
        public string NeedReturnFiles { get; set; }


        /// <summary>
        /// The path is stored after the base constructor has run, so it overrides any path the base
        /// sets.
        /// </summary>
        public GetUpgradeInfoRequest(string domainName) : base(domainName)
        {
            this.RequestPath = "api/GetUpgradeInfo.ashx";
        }


    }
}
