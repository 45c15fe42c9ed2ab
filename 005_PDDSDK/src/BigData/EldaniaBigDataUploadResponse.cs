/*
 * Reply to EldaniaBigDataUploadRequest: adds only a success flag, read from the key success, to
 * PDDResponse.
 */
using Newtonsoft.Json;

using PDDSDK.Response;

namespace PDDSDK.BigData
{
	public class EldaniaBigDataUploadResponse : PDDResponse
	{
		private bool _success;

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
	}
}
