/*
 * Builds the request for the pdd.order.upload.extra.logistics call. The caller sets an order
 * number and a list of ExtraTrack entries. GetParameters then turns them into the string map that
 * the client sends. The track list is flattened into a single JSON string, and each ExtraTrack's
 * properties are renamed to snake_case keys by their attributes. GetMethod returns the fixed
 * string "1", as every request in these files does.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class PddOrderUploadExtraLogisticsRequest : IPDDRequest<PddOrderUploadExtraLogisticsResponse>
    {
        /// <summary>
        /// 平台母单编号。
        /// 示例值："210519-211480300933376"
        /// </summary>
        public string OrderSn { get; set; }

        /// <summary>
        /// 补充物流信息列表，包含物流公司及运单号（对应电子面单生产返回的物流公司及物流运单号）。目前可选物流公司较少，后续会陆续增加。；支持上传多个物流公司，多个物流（物流公司和物流运单号）使用 json 格式传输，物流最多5个，超过5个则报错。物流数组 元素格式：物流公司 shipping_id ：物流公司编号。查询方式【务必注意】：⽬前获取支持的所有已向拼多多⾯⽅成功建⽴承接关系的物流公司编号（shipping_id）：（1）pdd.logistics.service.search：获取物流渠道列表以及对应的物流公司编号、物流渠道、结算⽅式和电⼦⾯单底单类型；（2） pdd.logistics.table.get：获取物流配送员姓名及快递单号对应的电⼦⾯单生成编码（shipping_id）。请通过上述接⼝获取物流公司编号，切勿使⽤列表以外的物流公司编号，也⽤不到列表以外的物流公司编号，除⾮独⽴物流公司绑定需要接⼊分⽀物流，会有单独的物流公司编号，届时会通知。. 物流运单号 tracking_number ：物流运单号。查询方式【务必注意】：⽬前获取支持的所有已向拼多多⾯⽅成功建⽴承接关系的物流公司编号（shipping_id）：（1）pdd.logistics.service.search：获取物流渠道列表以及对应的物流公司编号、物流渠道、结算⽅式和电⼦⾯单底单类型；（2） pdd.logistics.table.get：获取物流配送员姓名及快递单号对应的电⼦⾯单生成编码（shipping_id）。请通过上述接⼝获取物流公司编号，切勿使⽤列表以外的物流公司编号，也⽤不到列表以外的物流公司编号，除⾮独⽴物流公司绑定需要接⼊分⽀物流，会有单独的物流公司编号，届时会通知。示例值："[{"shipping_id":"STO","tracking_number":"123456","real_weight":0,"packaging_fee":0,"goods_ids":null,"sku_ids":null},{"shipping_id":"STO","tracking_number":"556677","real_weight":0,"packaging_fee":0,"goods_ids":null,"sku_ids":null}]"
        /// </summary>
        public IList<ExtraTrack> ExtraTracksList { get; set; }

        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.order.upload.extra.logistics";
        }

        public string GetMethod()
        {
            return "1";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            // Json.NET serializes the whole list at once. A single track with Shipping_Id "STO"
            // and Tracking_Number "123456" becomes
            // [{"shipping_id":"STO","tracking_number":"123456"}], and a null list becomes the text
            // null.
            parameters.Add("extra_tracks_list", Newtonsoft.Json.JsonConvert.SerializeObject(this.ExtraTracksList));
            parameters.Add("order_sn", this.OrderSn);
            return parameters;
        }
        #endregion
    }

    /// <summary>
    /// One logistics entry. Only two properties are declared, so each serialized entry carries just
    /// the company code and the tracking number.
    /// </summary>
    public class ExtraTrack
    {
        /// <summary>
        /// This attribute sets the JSON key, so renaming the C# property does not change what is
        /// sent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("shipping_id")]
        public string Shipping_Id { get; set; }

        [Newtonsoft.Json.JsonProperty("tracking_number")]
        public string Tracking_Number { get; set; }
    }
}
