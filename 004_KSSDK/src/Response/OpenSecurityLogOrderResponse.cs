/*
 * Adds no members; the reply carries only what KSResponse declares.
 */
using KSSDK.Common;

namespace KSSDK.Response
{
    public class OpenSecurityLogOrderResponse : KSResponse
	{
	}
}
