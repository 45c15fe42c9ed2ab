/*
 * Response type for a product update; it adds no members of its own.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.FenXiao
{
    public class EldaniaShFxProductUpdateResponse : PDDResponse
    {
        
    }
}
