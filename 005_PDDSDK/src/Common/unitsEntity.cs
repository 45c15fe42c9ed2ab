/*
 * Plain data holder whose properties, all strings, carry a goods identifier, a rate, a coupon's
 * identifier and time window, a discount and quantities.
 */
namespace PDDSDK.Common
{
    public class unitsEntity
    {
        public string goods_id { get; set; }
        public string rate { get; set; }
        public string coupon_id { get; set; }
        public string coupon_start_time { get; set; }
        public string coupon_end_time { get; set; }
        public string discount { get; set; }
        public string init_quantity { get; set; }
        public string remain_quantity { get; set; }
    }
}
