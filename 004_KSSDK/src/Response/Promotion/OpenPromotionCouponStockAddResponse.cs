/*
 * Response to adding coupon stock; it adds no fields to KSResponse.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    public class OpenPromotionCouponStockAddResponse : KSResponse
    {
    }
}
