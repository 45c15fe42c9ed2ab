using DYXDSDK.Common;

namespace DYSDK.Response.Product
{
    /// <summary>
    /// Declares a response type that adds nothing to what DYResponse inherits.
    /// </summary>
    public class ProductSetOfflineResponse : DYResponse
    {

    }
}
