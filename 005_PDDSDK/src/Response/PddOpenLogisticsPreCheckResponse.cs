/*
 * Holds the pdd.logistics.pre.check result. The PDDResponse subclass reads
 * "logistics_pre_check_response" into logisticsprecheckresponse, whose single flag says whether
 * the balance check allows the request.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace PDDSDK.Response
{
		/// <summary>
		/// 拼多多 pdd.logistics.pre.check
		/// 余额判断预校验
		/// </summary>
		public class PddOpenLogisticsPreCheckResponse : PDDResponse
		{

				#region Properties
				private logisticsprecheckresponse _response;
				/// <summary>
				/// 出参
				/// </summary>
				[JsonProperty("logistics_pre_check_response")]
				public logisticsprecheckresponse Response
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _response; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _response = value; }
				}

				#endregion
		}

		/// <summary>
		/// 拼多多 get pdd.logistics.pre.check 
		/// 余额判断预校验 出參
		/// </summary>
		public class logisticsprecheckresponse
		{

				#region Properties
				/// <summary>
				/// No JsonProperty here, so Json.NET binds this by the property name allowed, and
				/// renaming the property would stop it binding. A missing value leaves false.
				/// </summary>
				private bool _allowed;
				/// <summary>
				/// 是否允许
				/// </summary>
				public bool allowed
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _allowed; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _allowed = value; }
				}

				#endregion
		}
}
