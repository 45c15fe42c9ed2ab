/*
 * Maps a qualification config reply: the "data" key fills ProductQualificationConfigData, whose
 * "config_list" key fills a list of ProductQualificationConfig items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using DYXDSDK.Common;

namespace DYSDK.Response.Product
{
    public class ProductQualificationConfigResponse:DYResponse
    {
          [JsonProperty("data")]
        public ProductQualificationConfigData Data { get; set; }
    }


    public class ProductQualificationConfigData
    {
          /// <summary>
          /// A missing key leaves this list null.
          /// </summary>
          [JsonProperty("config_list")]
        public IList<ProductQualificationConfig> Config_List { get; set; }
    }
}
