/*
 * Holds the inputs for one promotion URL call. GetParameters turns nine properties of string, bool
 * and long type into named entries, and GetApiName and GetMethod return fixed strings from the
 * numeric lookup. The flags and ZsDuoId have their own types here, unlike in the search request,
 * so PDDDictionary's Add must accept bool and long values as well as strings. Value-type
 * properties always produce an entry: an unset flag is sent as false and an unset ZsDuoId as 0.
 */
using PDDSDK;
using PDDSDK.Response;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace PDDSDK.Request
{
	public class PddDdkOauthGoodsPromUrlGenerateRequest : IPDDRequest<PddDdkOauthGoodsPromUrlGenerateResponse>
	{
		private string _pid;

		private string _goodsIdList;

		/// <summary>
		/// The five bool fields default to false, so each flag is sent as false unless the caller
		/// sets it to true; none of them can be left out of the parameters.
		/// </summary>
		private bool _generateShortUrl;

		private bool _multiGroup;

		private string _customParameters;

		private bool _pullNew;

		private bool _generateWeappWebview;

		/// <summary>
		/// ZsDuoId is a long here, while the search request keeps it as a string; both classes send
		/// it under key 6980.
		/// </summary>
		private long _zsDuoId;

		private bool _generateWeApp;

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

		public bool GenerateShortUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _generateShortUrl;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_generateShortUrl = value;
			}
		}

		public bool MultiGroup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _multiGroup;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_multiGroup = value;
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

		public bool PullNew
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pullNew;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_pullNew = value;
			}
		}

		public bool GenerateWeappWebview
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _generateWeappWebview;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_generateWeappWebview = value;
			}
		}

		public long ZsDuoId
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

		public bool GenerateWeApp
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _generateWeApp;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_generateWeApp = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetApiName()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7258);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetMethod()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
		}

		/// <summary>
		/// Each call builds a new dictionary with nine entries. GoodsIdList, CustomParameters and
		/// ZsDuoId use the same keys as the search request (6950, 7042, 6980). Pid is looked up
		/// with 7336, while the search request uses 7032 for its Pid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<string, string> GetParameters()
		{
			return new PDDDictionary
			{
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7336),
					Pid
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6950),
					GoodsIdList
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7348),
					GenerateShortUrl
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7388),
					MultiGroup
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7042),
					CustomParameters
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7414),
					PullNew
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7434),
					GenerateWeappWebview
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6980),
					ZsDuoId
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7482),
					GenerateWeApp
				}
			};
		}

		/// <summary>
		/// Sets no field, so string properties start null, flags start false and ZsDuoId starts at
		/// 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PddDdkOauthGoodsPromUrlGenerateRequest()
		{
			i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
		}
	}
}
