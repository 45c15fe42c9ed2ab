using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 在线修改订单信息
    /// </summary>
    public class OpenSellerOrderSkuUpdateResponse : KSSDK.Common.KSResponse
    {
    }
}
