using KSSDK.Common;

namespace KSSDK.Response
{
    /// <summary>
    /// KsOpenSellerOrderLogisticsUpdateResponse. 
    /// </summary>
    public class OpenSellerOrderLogisticsUpdateResponse:KSResponse
    {
    }
}
