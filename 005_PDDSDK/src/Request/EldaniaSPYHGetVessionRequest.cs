using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
	/// <summary>
	/// Request for eldania.SPYH.getVession; sends only the mall id, which PDDDictionary takes as a
	/// long.
	/// </summary>
	public class EldaniaSPYHGetVessionRequest : IPDDRequest<EldaniaSPYHGetVessionResponse>
	{
		public long mallid { get; set; }

		public string GetApiName()
		{
			return "eldania.SPYH.getVession";
		}

		public string GetMethod()
		{
			return "get";
		}

		public IDictionary<string, string> GetParameters()
		{
			return new PDDDictionary
			{
				{
					"mallid",
					mallid
				}
			};
		}
	}
}
