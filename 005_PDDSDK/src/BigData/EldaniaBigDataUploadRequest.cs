/*
 * Describes one upload call that sends the same four values as the get request (category, data
 * type, date string and data string) under the same StringTable keys. The reply is parsed into
 * EldaniaBigDataUploadResponse.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using PDDSDK.Request;
using PDDSDK.Response;

namespace PDDSDK.BigData
{
	public class EldaniaBigDataUploadRequest : IPDDRequest<EldaniaBigDataUploadResponse>
	{
		private long _category;

		private string _data;

		private string _dateTime;

		private int _dataType;

		public long Category
		{
			get
			{
				return _category;
			}
			set
			{
				_category = value;
			}
		}

		public string Data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}

		public string DateTime
		{
			get
			{
				return _dateTime;
			}
			set
			{
				_dateTime = value;
			}
		}

		public int dataType
		{
			get
			{
				return _dataType;
			}
			set
			{
				_dataType = value;
			}
		}

		public string GetApiName()
		{
			// Uses a different StringTable index from the get request, while GetMethod shares
			// index 1846 with it.
			return StringTable.Get(24278);
		}

		public string GetMethod()
		{
			return StringTable.Get(1846);
		}

		public IDictionary<string, string> GetParameters()
		{
			return new PDDDictionary
			{
				{
					StringTable.Get(24222),
					Category
				},
				{
					StringTable.Get(24246),
					dataType
				},
				{
					StringTable.Get(7914),
					Data
				},
				{
					StringTable.Get(24266),
					DateTime
				}
			};
		}
	}
}
