using System.Collections.Generic;
using PDDSDK.Response.Eldania;

namespace PDDSDK.Request.Eldania
{
	/// <summary>
	/// Request for eldania.changeCategory.get; sends both the old category name and id, and a null
	/// name is passed through as is.
	/// </summary>
	public class EldaniaChangeCategoryGetRequest : IPDDRequest<EldaniaChangeCategoryGetResponse>
	{
		public string OldCategoryName { get; set; }

		public long OldCategoryId { get; set; }

		public string GetApiName()
		{
			return "eldania.changeCategory.get";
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
					"oldCategoryName",
					OldCategoryName
				},
				{
					"oldCategoryId",
					OldCategoryId
				}
			};
		}
	}
}
