using KSSDK.Common;
using KSSDK.Entity;

namespace KSSDK.Response
{
    /// <summary>
    /// KsOpenSellerOrderLogisticsUpdateResponse. 
    /// </summary>
    public class OpenSellerOrderLogisticsUpdateResponse:KSResponse
    {
    }
}
