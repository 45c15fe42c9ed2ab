using Newtonsoft.Json;



namespace PDDSDK.Response.Goods {
	/// <summary>
	/// EldaniaShGoodgoodsDeleteResponse.
	/// </summary>
	public class EldaniaShGoodgoodsDeleteResponse : PDDResponse {
		/// <summary>
		/// 是否操作成功
		/// </summary>
		[JsonProperty("success")]
		public bool Success { get; set; }
	}
}
