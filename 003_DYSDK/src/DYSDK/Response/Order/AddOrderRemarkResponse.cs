/*
 * Declares a response type that adds nothing to what DYResponse inherits.
 */
using DYXDSDK.Common;

namespace DYSDK.Response.Order
{
    public class AddOrderRemarkResponse : DYResponse
    {
    }
}
