/*
 * Reply to EldaniaBigDataGetRequest: adds to PDDResponse a success flag and the returned data as
 * an unparsed string under the key Data.
 */
using Newtonsoft.Json;

using PDDSDK.Response;

namespace PDDSDK.BigData
{
	public class EldaniaBigDataGetResponse : PDDResponse
	{
		private bool _success;

		private string _data;

		[JsonProperty("success")]
		public bool Success
		{
			get
			{
				return _success;
			}
			set
			{
				_success = value;
			}
		}

		[JsonProperty("Data")]
		public string Data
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
