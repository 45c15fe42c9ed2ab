/*
 * Reads three fee amounts as decimal and one status as an int from JSON keys through
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class Step_Order_Info
    {
        /// <summary>
        /// Decimal keeps these fee amounts exact in base ten.
        /// </summary>
        [JsonProperty("advanced_paid_fee")]
        public decimal Advanced_Paid_Fee { get; set; }

        [JsonProperty("step_paid_fee")]
        public decimal Step_Paid_Fee { get; set; }

        [JsonProperty("step_discount_amount")]
        public decimal Step_Discount_Amount { get; set; }

        [JsonProperty("step_trade_status")]
        public int Step_Trade_Status { get; set; }
    }
}
