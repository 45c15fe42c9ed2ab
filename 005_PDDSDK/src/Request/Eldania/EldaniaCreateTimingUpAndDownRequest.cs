using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request.Eldania
{
	/// <summary>
	/// Request for eldania.createtimingupanddown; all seven fields are always sent, so unset ints
	/// go out as 0 and unset strings go out as null.
	/// </summary>
	public class EldaniaCreateTimingUpAndDownRequest : IPDDRequest<EldaniaCreateTimingUpAndDownResponse>
	{
		public long MallId { get; set; }

		public int Source { get; set; }

		public string TaskName { get; set; }

		public int OperateType { get; set; }

		public string Time { get; set; }

		/// <summary>
		/// Sent as a single string exactly as the caller supplies it; no splitting or joining is
		/// done here.
		/// </summary>
		public string GoodIds { get; set; }

		public int WeekStop { get; set; }

		public string GetApiName()
		{
			return "eldania.createtimingupanddown";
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
					MallId
				},
				{
					"source",
					Source
				},
				{
					"taskName",
					TaskName
				},
				{
					"operateType",
					OperateType
				},
				{
					"time",
					Time
				},
				{
					"goodIds",
					GoodIds
				},
				{
					"weekStop",
					WeekStop
				}
			};
		}
	}
}
