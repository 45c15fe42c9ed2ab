/*
 * Deserialization shape for an image-upload reply: Json.NET maps the JSON "data" object onto
 * ImageInfo, whose two URLs come from "originImgUrl" and "kwaiImgUrl".
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK
{
    namespace ResponseNew
    {
        public class OpenItemImageUploadResponse : KSResponse
        {
            /// 图片信息
            [JsonProperty("data")]
            public ImageInfoResponse ImageInfo { get; set; }
        }

        public class ImageInfoResponse
        {
            [JsonProperty("originImgUrl")]
            public string OriginImgUrl { get; set; }

            [JsonProperty("kwaiImgUrl")]
            public string KwaiImgUrl { get; set; }
        }
    }
}
