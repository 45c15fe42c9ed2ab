/*
 * Holds one element of Order_Depot_Info.Ware_Sub_Info_List, mapped from JSON by Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class Ware_Sub_Info
    {
        [JsonProperty("ware_id")]
        public string Ware_Id { get; set; }
        [JsonProperty("ware_sn")]
        public string Ware_Sn { get; set; }
        /// <summary>
        /// The quantity is an int, unlike the string Goods_Count in OrderItem.
        /// </summary>
        [JsonProperty("ware_quantity")]
        public int Ware_Quantity { get; set; }
        [JsonProperty("ware_name")]
        public string Ware_Name { get; set; }

    }
}
