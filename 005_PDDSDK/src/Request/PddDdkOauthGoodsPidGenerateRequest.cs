/*
 * Holds the inputs for one pid generation call: GetParameters turns Number and PIdNameList into
 * two named entries, and GetApiName and GetMethod return fixed strings from the numeric lookup.
 */
using PDDSDK;
using PDDSDK.Response;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace PDDSDK.Request
{
	public class PddDdkOauthGoodsPidGenerateRequest : IPDDRequest<PddDdkOauthGoodsPidGenerateResponse>
	{
		/// <summary>
		/// Number is a long rather than a string, so GetParameters only compiles if PDDDictionary
		/// has an Add that accepts a long. If Number is never set, the value passed is 0.
		/// </summary>
		private long _number;

		private string _pIdNameList;

		public long Number
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _number;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_number = value;
			}
		}

		public string PIdNameList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pIdNameList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_pIdNameList = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetApiName()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7080);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetMethod()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
		}

		/// <summary>
		/// A new dictionary is built on each call, and PIdNameList is null in it unless the caller
		/// set it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<string, string> GetParameters()
		{
			return new PDDDictionary
			{
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7148),
					Number
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7164),
					PIdNameList
				}
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PddDdkOauthGoodsPidGenerateRequest()
		{
			i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
		}
	}
}
