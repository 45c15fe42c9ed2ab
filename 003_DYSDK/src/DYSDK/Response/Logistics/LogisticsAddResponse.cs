/*
 * Adds no members; it holds only what DYResponse provides.
 */
using DYXDSDK.Common;

namespace DYSDK.Response.Logistics
{
    public class LogisticsAddResponse:DYResponse
    {
    }
}
