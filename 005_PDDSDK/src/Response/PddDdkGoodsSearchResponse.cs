/*
 * Declares no fields, so only members inherited from PDDResponse get bound.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddDdkGoodsSearchResponse : PDDResponse
    {
    }
}
