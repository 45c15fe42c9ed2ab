using Newtonsoft.Json;



namespace PDDSDK.Response.Goods {
	/// <summary>
	/// EldaniaShCheckWhiteResponse.
	/// </summary>
	public class EldaniaShCheckWhiteResponse : PDDResponse {
		/// <summary>
		/// 是否存在于白名单
		/// </summary>
		[JsonProperty("isWhite")]
		public bool IsWhite { get; set; }

		/// <summary>
		/// 是否是淘特白名单
		/// </summary>
		[JsonProperty("isTaoteWhite")]
		public bool IsTaoteWhite { get; set; }
	}
}
