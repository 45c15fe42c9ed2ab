/*
 * Implements IPDDRequest of EldaniaBigDataGetResponse by supplying an API name, a method string
 * and a parameter map. The key texts all come from StringTable by index, and the reply type is
 * EldaniaBigDataGetResponse.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using PDDSDK.Request;
using PDDSDK.Response;

namespace PDDSDK.BigData
{
	public class EldaniaBigDataGetRequest : IPDDRequest<EldaniaBigDataGetResponse>
	{
		private long _category;

		private int _datatype;

		private string _dateTime;

		private string _data;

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

		public int Datatype
		{
			get
			{
				return _datatype;
			}
			set
			{
				_datatype = value;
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

		public string data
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

		public string GetApiName()
		{
			return StringTable.Get(24188);
		}

		public string GetMethod()
		{
			return StringTable.Get(1846);
		}

		/// <summary>
		/// Builds a new map on each call, so property changes made after one call show up in the
		/// next. It uses the same four keys as EldaniaBigDataUploadRequest, listed in a different
		/// order.
		/// </summary>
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
					Datatype
				},
				{
					StringTable.Get(24266),
					DateTime
				},
				{
					StringTable.Get(7914),
					data
				}
			};
		}
	}
}
