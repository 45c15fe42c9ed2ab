using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using PDDSDK.Util;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    /// <summary>
    /// [微服务][服务平台]  授权店铺获取
    /// </summary>
    public class EldaniaShGetVessionRequest : IPDDRequest<EldaniaShGetVessionResponse>
    {
        public long mallid { get; set; }
        /// <summary>
        /// Request for the "eldania.sh.get.vession" method, keyed by a single mall ID.
        /// </summary>
        public string GetApiName()
        {
            return "eldania.sh.get.vession";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {

            // The key "mallid" matches the property name as written. The value is always sent, as
            // 0 when unset.
            return new PDDDictionary(){
            {"mallid", mallid},
        };
        }
    }
}
