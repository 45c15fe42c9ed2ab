using Newtonsoft.Json;



namespace PDDSDK.Response.Goods {
	/// <summary>
	/// EldaniaShGoodgoodsAddResponse.
	/// </summary>
	public class EldaniaShGoodgoodsAddResponse : PDDResponse {
		/// <summary>
		/// 是否操作成功
		/// </summary>
		[JsonProperty("success")]
		public bool Success { get; set; }
	}
}
