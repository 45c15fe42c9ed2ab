/*
 * Reads the reply's data field as a single orderInfoList object, not a list.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
	public class OpenSellerOrderCpsDetailResponse : KSResponse
	{
		private orderInfoList _data;

		[JsonProperty("data")]
		public orderInfoList data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}
	}
}
