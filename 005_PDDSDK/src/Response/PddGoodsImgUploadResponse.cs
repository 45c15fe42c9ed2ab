/*
 * Deserialization target for the goods image upload call; the outer object unwraps the nested
 * upload response.
 */
using Newtonsoft.Json;
using PDDSDK;
namespace PDDSDK.Response
{/// <summary>
/// pdd.goods.img.upload(API名.方法名) response
/// </summary>
    public class PddGoodsImgUploadResponse : PDDResponse
    {
        [JsonProperty("goods_img_upload_response")]
        public GoodsImgUploadResponse Response { get; set; }
    }

    /// <summary>
    /// Url has no JsonProperty, so Newtonsoft.Json binds it by property name, ignoring case.
    /// </summary>
    public class GoodsImgUploadResponse
    {
        /// <summary>
        /// 图片上传url
        /// </summary>
        public string Url { get; set; }
    }
}
