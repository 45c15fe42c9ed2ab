using System.Collections.Generic;
using PDDSDK.Response.vas;

namespace PDDSDK.Request.vas
{
	/// <summary>
	/// Request for eldania.vas.SPYH.checkUpdateCount; like the getVession request, it sends only
	/// the mall id.
	/// </summary>
	public class EldaniaSPYHCheckUpdateCountRequest : IPDDRequest<EldaniaSPYHCheckUpdateCountResponse>
	{
		public long mallid { get; set; }

		public string GetApiName()
		{
			return "eldania.vas.SPYH.checkUpdateCount";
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
