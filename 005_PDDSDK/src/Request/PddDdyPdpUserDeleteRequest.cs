/*
 * Holds the input for one call with a single parameter: OwnerId is sent under key 7604's companion
 * key 7654, the call name comes from key 7604, and the method comes from the shared key 1846.
 */
using PDDSDK;
using PDDSDK.Response;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace PDDSDK.Request
{
	public class PddDdyPdpUserDeleteRequest : IPDDRequest<PddDdyPdpUserDeleteResponse>
	{
		private string _ownerId;

		public string OwnerId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ownerId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ownerId = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetApiName()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7604);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetMethod()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
		}

		/// <summary>
		/// Holds one entry. OwnerId is passed as it is, null if it was never set, and nothing
		/// checks that it is filled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<string, string> GetParameters()
		{
			return new PDDDictionary
			{
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7654),
					OwnerId
				}
			};
		}

		/// <summary>
		/// Sets no field, so OwnerId is null until it is assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PddDdyPdpUserDeleteRequest()
		{
			i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
		}
	}
}
