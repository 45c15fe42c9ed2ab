using Newtonsoft.Json;
using PDDSDK.com.pdd.pop.sdk.common.util;

namespace PDDSDK.Response
{
    /// <summary>
    /// Declares no properties, so no search result fields are read into it beyond what PDDResponse
    /// maps.
    /// </summary>
    public class PddDdkGoodsSearchResponse : PDDResponse
    {
    }
}
