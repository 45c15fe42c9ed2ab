/*
 * Holds the reply to a picture upload. The URL of the uploaded image sits inside a nested object
 * under one wrapper key.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddGoodsPictureUploadResponse : PDDResponse
    {
        /// <summary>
        /// 承载上传结果的接口返回体
        /// </summary>
        [JsonProperty("goods_image_upload_response")]
        public uploadResult UploadResult
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 承载上传结果的接口返回体
    /// </summary>
    public class uploadResult
    {
        /// <summary>
        /// 上传成功的拼多多图片空间图片地址,当调用上传结果为success时，会返回这个内容；当返回结果为fail时，会返回基础错误码已在上层接口中返回，这个参数不会返回
        /// </summary>
        [JsonProperty("image_url")]
        public string url
        {
            get;
            set;
        }
    }
}
