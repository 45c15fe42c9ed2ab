using Newtonsoft.Json;

namespace Common.EldaniaUserUtil.response
{
    /// <summary>
    /// 类目名称
    /// </summary>
    public class PddCatsGetResponse : UserResponse
    {
        [JsonProperty("catName")]
        public string Cat_Name { get; set; }
    }
}
