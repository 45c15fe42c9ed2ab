using CommonUtil;
using garnoro.common;

namespace garnoro.service
{
    /// <summary>
    /// 初始化拼多多接口请求头的两个值：pati 取自配置 AppConfig/OpenApi，登录码向接口获取
    /// </summary>
    public class PddPatiAndPageCodeGetService
    {
        public void InitPddInfo(int appType)
        {
            CommonInfo.PddPati = AppConfig.GetConfig("AppConfig", "OpenApi", "PddPati");
            APIUtil.GetPageCode();
        }
    }
}
