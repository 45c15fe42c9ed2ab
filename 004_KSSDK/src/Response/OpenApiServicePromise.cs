using System.Web;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 服务承诺
    /// </summary>
    public class OpenApiServicePromise
    {
		/// <summary>
		/// 生鲜烂损包退（1:勾选，0不勾选）
		/// </summary>
		[JsonProperty("freshRotRefund")]
		public  string freshRotRefund{ get; set; }
		/// <summary>
		/// 破损包退
		/// </summary>
		[JsonProperty("brokenRefund")]
		public  string brokenRefund{ get; set; }
		/// <summary>
		/// 过敏包退
		/// </summary>
		[JsonProperty("allergyRefund")]
		public  string allergyRefund{ get; set; }
    }
}
