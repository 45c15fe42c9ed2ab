/*
 * Maps a detail reply whose data field is one orderInfoList object. The Data class beside it
 * repeats CpsData's paging layout but has no JsonProperty attributes, so Newtonsoft binds each
 * property, orderInfoList included, from a JSON field of the same name.
 */
using System.Collections.Generic;
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
	public class OpenSellerOrderDetailResponse : KSResponse
	{
		/// <summary>
		/// Left null if the reply omits the data field.
		/// </summary>
		private orderInfoList _Data;

		[JsonProperty("data")]
		public orderInfoList Data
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

	public class Data
	{
		/// <summary>
		/// As in CpsData, the page counts are strings and must be parsed before they are compared
		/// or added.
		/// </summary>
		private string _totalPage;
		private string _totalSize;
		private string _currentPage;
		private string _pageSize;
		private string _beginTime;
		private string _endTime;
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
		/// Read from a field named orderInfoList rather than cpsOrderList. It stays null when that
		/// field is missing, and an empty array gives an empty list.
		/// </summary>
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
