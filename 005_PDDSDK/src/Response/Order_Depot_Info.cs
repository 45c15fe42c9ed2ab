/*
 * Describes the depot and ware fields of a JSON object read by Newtonsoft.Json, with a nested list
 * of Ware_Sub_Info entries mapped from ware_sub_info_list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    public class Order_Depot_Info
    {
        /// <summary>
        /// Stays null when the JSON omits this key, so check it before iterating.
        /// </summary>
        [JsonProperty("ware_sub_info_list")]
        public IList<Ware_Sub_Info> Ware_Sub_Info_List { get; set; }        
        [JsonProperty("ware_sn")]
        public string Ware_Sn { get; set; }
        /// <summary>
        /// Ware_Type and Depot_Type are ints, so a missing key leaves them at zero.
        /// </summary>
        [JsonProperty("ware_type")]
        public int Ware_Type { get; set; }
        [JsonProperty("ware_name")]
        public string Ware_Name { get; set; }
        [JsonProperty("ware_id")]
        public string Ware_Id { get; set; }
        [JsonProperty("depot_code")]
        public string Depot_Code { get; set; }
        [JsonProperty("depot_name")]
        public string Depot_Name { get; set; }
        [JsonProperty("depot_id")]
        public string Depot_Id { get; set; }
        [JsonProperty("depot_type")]
        public int Depot_Type { get; set; }


    }
}
