/*
 * Adds no fields, so only members inherited from KSResponse get filled.
 */
using KSSDK.Common;

namespace KSSDK.Response
{
	public class OpenSellerOrderCloseResponse : KSResponse
	{

	}
}
