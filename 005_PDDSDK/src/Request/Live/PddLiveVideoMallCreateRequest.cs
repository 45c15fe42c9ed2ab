/*
 * Turns a live video's metadata into the video_create_info parameter of a POST call. A caller
 * fills a PddLiveVideoMallCreateDto and passes it to SetRequest, which stores it as JSON text that
 * GetParameters then sends. Request can also be set directly with prepared JSON.
 */
using Newtonsoft.Json;
using PDDSDK.Response.Live;
using System.Collections.Generic;

namespace PDDSDK.Request.Live
{
    /// <summary>
    /// 【多多直播】现有直播平台创建直播视频
    /// https://mo.pinduoduo.com/docs/28f42c87ceaa3bfc77675c0f0f6aa8d6
    /// </summary>
    public class PddLiveVideoMallCreateRequest : IPDDRequest<PddLiveVideoMallCreateResponse>
    {
        /// <summary>
        /// 传回的对象
        /// https://mo.pinduoduo.com/docs/a3802581b59dca7dfb830776d2af5f5c
        /// </summary>
        public string Request { get; set; }

        /// <summary>
        /// This must run before GetParameters, or video_create_info carries whatever Request held,
        /// which is null by default.
        /// </summary>
        public void SetRequest(PddLiveVideoMallCreateDto createDto)
        {
            // Newtonsoft's default settings keep nulls and default values, so a DTO with only Vid
            // = "v1" becomes
            // {"cover":null,"desc":null,"goods_id":0,"sync_explanation_video":false,"vid":"v1"}. A
            // null createDto gives the text "null".
            this.Request = JsonConvert.SerializeObject(createDto);
        }

        public string GetApiName()
        {
            return "pdd.live.video.mall.create";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "video_create_info", Request},
            };
        }
    }

    public class PddLiveVideoMallCreateDto
    {
        /// <summary>
        /// 视频封面
        /// </summary>
        [JsonProperty("cover")]
        public string Cover { get; set; }

        /// <summary>
        /// 视频的标题看点
        /// </summary>
        [JsonProperty("desc")]
        public string Desc { get; set; }

        /// <summary>
        /// 视频关联商品
        /// </summary>
        [JsonProperty("goods_id")]
        public long Goods_id { get; set; }

        /// <summary>
        /// 是否用视频作为开播讲解视频自动同步
        /// </summary>
        [JsonProperty("sync_explanation_video")]
        public bool Sync_explanation_video { get; set; }

        /// <summary>
        /// 上传的vid
        /// </summary>
        [JsonProperty("vid")]
        public string Vid { get; set; }
    }
}
