/*
 * Adds no members; the reply carries only what KSResponse declares.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class OpenSecurityLogOpenResponse : KSResponse
	{
    }
}
