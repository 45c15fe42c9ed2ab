using System.Net;

namespace garnoro.service
{
    /// <summary>
    /// 防止抓包的服务：程序的请求不经系统代理（抓包工具以系统代理截取）
    /// </summary>
    public class AvoidPacketcaptureService
    {
        public void Start()
        {
            WebRequest.DefaultWebProxy = null;
        }
    }
}
