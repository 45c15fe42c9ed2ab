using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PDDSDK.Response.FenXiao
{
	///<summary>
	///授权列表-pdd.eldania.sh.fx.auth.info.list.get response.
	///</summary>
	public class EldaniaShFxAuthInfoListGetResponse : PDDResponse
	{
		/// <summary>
		/// fxAuthList
		/// </summary>
        [JsonProperty("fxAuthList")]
        public IList<FxAuthInfo> FxAuthList{ get; set; }
	}
}
