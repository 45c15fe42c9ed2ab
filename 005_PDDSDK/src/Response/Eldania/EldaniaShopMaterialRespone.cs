using Newtonsoft.Json;

using System;
using System.Collections.Generic;
namespace PDDSDK.Response.Eldania
{
    /// <summary>
    /// Status tracks the material task (0 awaiting submission, 1 awaiting review, 3 passed, 4
    /// review failed) while CheckStatus tracks review alone (0 pending, 1 passed, 2 rejected), so
    /// the same number means different things in the two fields.
    /// </summary>
    public class EldaniaShopMaterialRespone
    {
        /// <summary>
        /// 商品ID
        /// </summary>

        public long GoodId { get; set; }
        /// <summary>
        /// 商家ID
        /// </summary>

        public long ShopId { get; set; }
        /// <summary>
        /// 素材商品ID
        /// </summary>

        public long NewGoodId { get; set; }
        /// <summary>
        /// 素材商品名称
        /// </summary>

        public string NewGoodName { get; set; }
        /// <summary>
        /// 素材类型
        /// </summary>

        public string MaterialType { get; set; }
        /// <summary>
        /// 素材素材地址URL，多个以 , 隔开
        /// </summary>

        public string UrlContent { get; set; }
        /// <summary>
        /// 素材ID
        /// </summary>

        public long MaterialId { get; set; }
        /// <summary>
        /// 0 待提交任务 1待审核，3已通过，4审核失败
        /// </summary>


        public int Status { get; set; }
        /// <summary>
        /// 格式：[
        ///            {
        ///                "step": "upload",
        ///                "status": 1,
        ///                "result": ""
        ///            },
        ///            {
        ///                "step": "transcoding",
        ///                "status": 2,
        ///                "result": ""
        ///            },
        ///            {
        ///                "step": "check",
        ///                "status": 0,
        ///                "result": ""
        ///            }
        ///        ]
        /// 转码状态描述
        /// </summary>


        public string Result { get; set; }
        /// <summary>
        ///  0 待审核，1已通过，2已拒绝
        /// </summary>


        public int CheckStatus { get; set; }
        /// <summary>
        /// 审核内容
        /// </summary>

        public string checkComment { get; set; }
        /// <summary>
        ///  格式：yyyy-MM-dd HH:mm:ss
        /// </summary>

        public string CreateTime { get; set; }
        /// <summary>
        /// 格式：yyyy-MM-dd HH:mm:ss
        /// </summary>

        public string ModifyTime { get; set; }
    }

    public class EldaniaShopMaterialUpdateResponse : PDDResponse
    {
        /// <summary>
        /// 上传是否成功
        /// </summary>

        public bool Success { get; set; }
    }
    public class EldaniaSpyhCreateClearNoSaleResponse : PDDResponse
    {
        /// <summary>
        /// 同步信息是否成功
        /// </summary>

        public bool Success { get; set; }
    }
    /// <summary>
    /// The task history sits one level down, under Response, not directly on this class.
    /// </summary>
    public class EldaniaSpyhGetClearNoSaleListResponse : PDDResponse
    {
        /// <summary>
        /// 清理无售商品任务历史记录
        /// </summary>

        public ClearNoSaleListResponse Response { get; set; }
    }

    /// <summary>
    /// TolalCount is the total number of tasks; TaskList holds the entries returned in this
    /// response, and stays null when the payload omits the list.
    /// </summary>
    public class ClearNoSaleListResponse
    {
        /// <summary>
        /// 清理无售商品任务历史列表
        /// </summary>

        public IList<ClearNoSaleResponse> TaskList { get; set; }
        /// <summary>
        /// 总条数
        /// </summary>

        public int TolalCount { get; set; }
    }

    public class ClearNoSaleResponse
    {
        /// <summary>
        /// 商家id
        /// </summary>

        public long ShopId { get; set; }
        /// <summary>
        /// 任务名称
        /// </summary>

        public string TaskName { get; set; }
        /// <summary>
        /// 任务状态
        /// </summary>

        public int Status { get; set; }
        /// <summary>
        /// 任务描述
        /// </summary>

        public string TaskDescription { get; set; }
        /// <summary>
        /// 同步到分销上架失败信息
        /// </summary>

        public string Result { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>

        public string CreateTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>

        public string ModifyTime { get; set; }
    }

    /// <summary>
    /// The take-down log sits one level down, under Response, not directly on this class.
    /// </summary>
    public class EldaniaSpyhGetClearNoSaleRecordListResponse : PDDResponse
    {
        public GetNoSaleGoodsOffSheltRecordResponse Response { get; set; }
    }

    /// <summary>
    /// TolalCount is the total number of records; RecordList holds the entries returned in this
    /// response, and stays null when the payload omits the list.
    /// </summary>
    public class GetNoSaleGoodsOffSheltRecordResponse
    {
        /// <summary>
        /// 下架日志记录
        /// </summary>

        public IList<NoSaleGoodsOffSheltRecord> RecordList { get; set; }
        /// <summary>
        /// 总条数
        /// </summary>

        public int TolalCount { get; set; }
    }

    /// <summary>
    /// Unlike EldaniaShopMaterialRespone and ClearNoSaleResponse, which keep times as strings in
    /// "yyyy-MM-dd HH:mm:ss" form, this record types OffShelfTime and ModifyTime as DateTime, so
    /// Json.NET must parse them and a missing value stays DateTime.MinValue.
    /// </summary>
    public class NoSaleGoodsOffSheltRecord
    {
        /// <summary>
        /// 商家id
        /// </summary>

        public long ShopId { get; set; }
        /// <summary>
        /// 清理的商品id
        /// </summary>

        public string GoodId { get; set; }
        /// <summary>
        /// 清理的商品名称
        /// </summary>

        public string GoodName { get; set; }
        /// <summary>
        /// 下架时间
        /// </summary>

        public DateTime OffShelfTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>

        public DateTime ModifyTime { get; set; }
    }

    public class EldaniaSpyhMsgPushResponse : PDDResponse
    {
        /// <summary>
        /// 同步信息是否成功
        /// </summary>

        public bool Success { get; set; }
    }

    /// <summary>
    /// These timing-task responses add no members of their own; callers read only what PDDResponse
    /// carries.
    /// </summary>
    public class EldaniaTimingTaskGoodsUpdateResponse : PDDResponse { }

    public class EldaniaTimingTaskTimeAndNameUpdateResponse : PDDResponse { }

    public class EldaniaUpdateTimingTaskResponse : PDDResponse { }

    public class EldaniaUploadDownGoodsResponse : PDDResponse
    {
        /// <summary>
        /// 上传是否成功
        /// </summary>

        public bool Success { get; set; }
    }
    public class EldaniaUploadVedioRecordListResponse : PDDResponse
    {
        /// <summary>
        /// 上传视频记录列表
        /// </summary>

        [JsonProperty("dataList")]
        public IList<EldaniaUploadVedioRecordData> DataList { get; set; }
        /// <summary>
        /// 总数
        /// </summary>
        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }
    }
}
