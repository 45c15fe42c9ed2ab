/*
 * Holds the inputs for one goods search call behind IPDDRequest: thirteen string properties keep
 * the caller's filters. GetParameters pairs each property with a parameter name fetched from the
 * shared numeric lookup. GetApiName and GetMethod return fixed strings from that same lookup. A
 * caller fills the properties it needs and then reads the three interface methods; nothing here
 * checks or sends the values. Because every value is a string, numbers such as page and pageSize
 * must already be in text form when assigned.
 */
using PDDSDK;
using PDDSDK.Response;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace PDDSDK.Request
{
	public class PddDdkGoodsSearchRequest : IPDDRequest<PddDdkGoodsSearchResponse>
	{
		/// <summary>
		/// Every backing field starts null, and a property left unset still gets an entry in
		/// GetParameters, holding null as its value.
		/// </summary>
		private string _keyWord;

		private string _optId;

		private string _page;

		private string _pageSize;

		private string _sortType;

		private string _withCoupon;

		private string _rangeList;

		private string _catId;

		private string _goodsIdList;

		private string _zsDuoId;

		private string _merchantType;

		private string _pid;

		private string _customParameters;

		public string KeyWord
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _keyWord;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_keyWord = value;
			}
		}

		public string OptId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _optId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_optId = value;
			}
		}

		/// <summary>
		/// Callers must use the lowercase names page and pageSize, and the values are strings, so
		/// page two is assigned as "2".
		/// </summary>
		public string page
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _page;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_page = value;
			}
		}

		public string pageSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pageSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_pageSize = value;
			}
		}

		public string SortType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _sortType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_sortType = value;
			}
		}

		public string WithCoupon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _withCoupon;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_withCoupon = value;
			}
		}

		/// <summary>
		/// RangeList and GoodsIdList are single strings, so any list has to be put into one string
		/// by the caller before it is assigned.
		/// </summary>
		public string RangeList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _rangeList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_rangeList = value;
			}
		}

		public string CatId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _catId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_catId = value;
			}
		}

		public string GoodsIdList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _goodsIdList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_goodsIdList = value;
			}
		}

		public string ZsDuoId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _zsDuoId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_zsDuoId = value;
			}
		}

		public string MerchantType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _merchantType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_merchantType = value;
			}
		}

		public string Pid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_pid = value;
			}
		}

		public string CustomParameters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _customParameters;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_customParameters = value;
			}
		}

		/// <summary>
		/// The call name comes from the lookup with key 6784; it is fixed for the class and does
		/// not depend on any property.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetApiName()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6784);
		}

		/// <summary>
		/// Key 1846 is the one every request class in this set passes, so all of them report the
		/// same method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetMethod()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
		}

		/// <summary>
		/// A new PDDDictionary is built on each call, so a dictionary already returned keeps the
		/// values it had, even if properties change later. The collection initializer calls Add
		/// once per pair in the listed order, giving thirteen entries. The pid query request uses
		/// the same keys, 6750 and 6762, for page and pageSize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<string, string> GetParameters()
		{
			return new PDDDictionary
			{
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6828),
					KeyWord
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6846),
					OptId
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6750),
					page
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6762),
					pageSize
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6862),
					SortType
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6884),
					WithCoupon
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6910),
					RangeList
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6934),
					CatId
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6950),
					GoodsIdList
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6980),
					ZsDuoId
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7002),
					MerchantType
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7032),
					Pid
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7042),
					CustomParameters
				}
			};
		}

		/// <summary>
		/// The constructor runs only the static call shown and sets no field, so every property
		/// starts null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PddDdkGoodsSearchRequest()
		{
			i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
		}
	}
}
