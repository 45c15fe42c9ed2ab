/*
 * Maps a paged list reply. The data field becomes a CpsData, whose paging fields and cursor arrive
 * as strings and whose cpsOrderList array fills orderInfoList. Newtonsoft matches the unattributed
 * properties by their own names.
 */
using System.Collections.Generic;
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
	public class OpenSellerOrderCpsListResponse : KSResponse
	{
		private CpsData _Data;

		[JsonProperty("data")]
		public CpsData Data
		{
			get
			{
				return _Data;
			}
			set
			{
				_Data = value;
			}
		}
	}

	public class CpsData
	{
		/// <summary>
		/// Paging counts are kept as strings, so callers must parse them before doing any
		/// arithmetic.
		/// </summary>
		private string _totalPage;
		private string _totalSize;
		private string _currentPage;
		private string _pageSize;
		private string _beginTime;
		private string _endTime;
		/// <summary>
		/// Filled only from a JSON field named pcursor, since the property carries no JsonProperty
		/// attribute.
		/// </summary>
		private string _pcursor;
		private List<orderInfoList> _orderInfoList;

		public string totalPage
		{
			get
			{
				return _totalPage;
			}
			set
			{
				_totalPage = value;
			}
		}

		public string totalSize
		{
			get
			{
				return _totalSize;
			}
			set
			{
				_totalSize = value;
			}
		}

		public string currentPage
		{
			get
			{
				return _currentPage;
			}
			set
			{
				_currentPage = value;
			}
		}

		public string pageSize
		{
			get
			{
				return _pageSize;
			}
			set
			{
				_pageSize = value;
			}
		}

		public string beginTime
		{
			get
			{
				return _beginTime;
			}
			set
			{
				_beginTime = value;
			}
		}

		public string endTime
		{
			get
			{
				return _endTime;
			}
			set
			{
				_endTime = value;
			}
		}

		public string pcursor
		{
			get
			{
				return _pcursor;
			}
			set
			{
				_pcursor = value;
			}
		}

		/// <summary>
		/// The JSON name cpsOrderList differs from the property name, so without this attribute the
		/// list would stay null.
		/// </summary>
		[JsonProperty("cpsOrderList")]
		public List<orderInfoList> orderInfoList
		{
			get
			{
				return _orderInfoList;
			}
			set
			{
				_orderInfoList = value;
			}
		}
	}
}
