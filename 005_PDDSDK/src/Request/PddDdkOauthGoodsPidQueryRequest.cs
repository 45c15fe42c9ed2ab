/*
 * Pages through pids: only page and pageSize are sent, under the same two name keys (6750, 6762)
 * that the goods search request uses.
 */
using PDDSDK;
using PDDSDK.Response;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace PDDSDK.Request
{
	public class PddDdkOauthGoodsPidQueryRequest : IPDDRequest<PddDdkOauthGoodsPidQueryResponse>
	{
		/// <summary>
		/// Both fields are strings and start null; the caller supplies the text form, for example
		/// "1" and "20".
		/// </summary>
		private string _page;

		private string _pageSize;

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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetApiName()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7196);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetMethod()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
		}

		/// <summary>
		/// Returns exactly two entries, rebuilt on every call from the current property values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<string, string> GetParameters()
		{
			return new PDDDictionary
			{
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6750),
					page
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(6762),
					pageSize
				}
			};
		}

		/// <summary>
		/// Sets no field, so page and pageSize stay null until they are assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PddDdkOauthGoodsPidQueryRequest()
		{
			i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
		}
	}
}
