using Newtonsoft.Json;

namespace RedBookSDK.Response
{
    public class GetAccessTokenResponse : RedBookResponse
    {
        [JsonProperty("data")]
        public AccessTokenData Data { get; set; }
    }

    public class AccessTokenData
    {
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        [JsonProperty("accessTokenExpiresAt")]
        public long AccessTokenExpiresAt { get; set; }

        [JsonProperty("refreshToken")]
        public string RefreshToken { get; set; }

        [JsonProperty("refreshTokenExpiresAt")]
        public long RefreshTokenExpiresAt { get; set; }

        [JsonProperty("sellerId")]
        public string SellerId { get; set; }

        [JsonProperty("sellerName")]
        public string SellerName { get; set; }
    }
}
