/*
 * Builds the pdd.pmc.user.get request, sent as a get call with a single owner_id parameter taken
 * from OwnerId.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
	public class PddPmcUserGetRequest : IPDDRequest<PddPmcUserGetResponse>
	{
		public string OwnerId { get; set; }

		public string GetApiName()
		{
			return "pdd.pmc.user.get";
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
					"owner_id",
					OwnerId
				}
			};
		}
	}
}
