/*
 * Sends Order_list to pdd.order.merge.ship.order.group as a single JSON text in the order_list
 * parameter.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using PDDSDK.Response.trade;

namespace PDDSDK.Request.trade
{
	public class PddOrderMergeShipOrderGroupRequest : IPDDRequest<PddOrderMergeShipOrderGroupResponse>
	{
		public IList<Order_list> Order_list { get; set; }

		public string GetApiName()
		{
			return "pdd.order.merge.ship.order.group";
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
					"order_list",
					JsonConvert.SerializeObject(Order_list)
				}
			};
		}
	}
	/// <summary>
	/// With Newtonsoft defaults, items serialize under the property name as written, e.g.
	/// [{"Order_sn":"A1"}]; a null list is sent as null.
	/// </summary>
	public class Order_list
	{
		public string Order_sn { get; set; }
	}
}
