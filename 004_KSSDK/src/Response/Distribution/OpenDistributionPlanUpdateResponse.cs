/*
 * Response to updating a plan; it adds no fields to KSResponse.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response.Distribution
{
    public class OpenDistributionPlanUpdateResponse : KSResponse
    {
    }
}
