/*
 * Builds the filter parameters for pdd.order.basic.list.get. Status, trade type, paging, refund
 * status and use_has_next are always sent, while each confirm-time bound is added only when it is
 * set to a usable date.
 */
using System;
using System.Collections.Generic;
using CommonUtil;
using PDDSDK.Response.trade;
using PDDSDK.Util;

namespace PDDSDK.Request.trade
{
	public class PddOrderBasicListGetRequest : IPDDRequest<PddOrderBasicListGetResponse>
	{
		public int Page { get; set; }

		public int PageSize { get; set; }

		public int OrderStatus { get; set; }

		public int Refund_Status { get; set; }

		public string Trade_Type { get; set; }

		public DateTime Start_Confirm_At { get; set; }

		public DateTime End_Confirm_At { get; set; }

		public bool Use_Has_Next { get; set; }

		public string GetApiName()
		{
			return "pdd.order.basic.list.get";
		}

		public string GetMethod()
		{
			return "get";
		}

		public IDictionary<string, string> GetParameters()
		{
			PDDDictionary pDDDictionary = new PDDDictionary();
			pDDDictionary.Add("order_status", OrderStatus);
			pDDDictionary.Add("trade_type", Trade_Type);
			// Paging is normalized in place, so the properties themselves change: Page 0 becomes
			// 1, PageSize 0 or 150 becomes 100, and PageSize 40 is kept.
			if (Page < 1)
			{
				Page = 1;
			}
			if (PageSize > 100 || PageSize <= 0)
			{
				PageSize = 100;
			}
			pDDDictionary.Add("page", Page);
			pDDDictionary.Add("page_size", PageSize);
			pDDDictionary.Add("refund_status", Refund_Status);
			// An unset DateTime formats as 0001-01-01 00:00:00 and is skipped. Dates not after
			// 2000-01-01 are skipped too, which leaves that end of the range out of the request.
			if (Start_Confirm_At.ToString("yyyy-MM-dd HH:mm:ss") != "0001-01-01 00:00:00" && Start_Confirm_At > DataConvert.ToDateTime("2000-01-01"))
			{
				pDDDictionary.Add("start_confirm_at", PDDUtil.ConvertDateTimeInt(Start_Confirm_At));
			}
			if (End_Confirm_At.ToString("yyyy-MM-dd HH:mm:ss") != "0001-01-01 00:00:00" && End_Confirm_At > DataConvert.ToDateTime("2000-01-01"))
			{
				pDDDictionary.Add("end_confirm_at", PDDUtil.ConvertDateTimeInt(End_Confirm_At));
			}
			pDDDictionary.Add("use_has_next", Use_Has_Next);
			return pDDDictionary;
		}
	}
}
