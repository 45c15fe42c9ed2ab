/*
 * Holds the inputs for one call that takes HistoryDays and RdsId. GetParameters sends both under
 * keys 7560 and 7588, and GetApiName and GetMethod return fixed strings from the lookup.
 */
using PDDSDK;
using PDDSDK.Response;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace PDDSDK.Request
{
	public class PddDdyPdpUserAddRequest : IPDDRequest<PddDdyPdpUserAddResponse>
	{
		/// <summary>
		/// HistoryDays is an int, so it is sent as 0 when unset rather than left out. GetParameters
		/// therefore needs a PDDDictionary Add that accepts an int.
		/// </summary>
		private int _historyDays;

		private string _rdsId;

		public int HistoryDays
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _historyDays;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_historyDays = value;
			}
		}

		public string RdsId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _rdsId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_rdsId = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetApiName()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7516);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetMethod()
		{
			return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
		}

		/// <summary>
		/// The dictionary is rebuilt on each call, and RdsId is null in it unless it was assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<string, string> GetParameters()
		{
			return new PDDDictionary
			{
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7560),
					HistoryDays
				},
				{
					Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(7588),
					RdsId
				}
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PddDdyPdpUserAddRequest()
		{
			i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T();
		}
	}
}
