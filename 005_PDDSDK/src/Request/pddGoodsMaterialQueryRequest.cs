/*
 * Queries material for several goods at once. Two list-valued inputs, goods IDs and material type
 * codes, are stored as strings and placed in the parameter map by GetParameters. Nothing here
 * parses, deduplicates or limits either list.
 */
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using PDDSDK.Util;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PDDSDK.Response;


namespace PDDSDK.Request
{
    /// <summary>
    ///
    /// portal.pdd.goods.material.query-拼多多服务端SDK　查询商品素材(多个商品)
    /// </summary>
    public class pddGoodsMaterialQueryRequest : IPDDRequest<pddGoodsMaterialQueryResponse>
    {
        /// <summary>
        /// One string carries the whole ID list, so formatting it as the service expects is the
        /// caller's job.
        /// </summary>
        private string goods_id_listValue;
        /// <summary>
        /// 商品ID列表
        /// </summary>		
        public string goods_id_list
        {
            get { return this.goods_id_listValue; }
            set { this.goods_id_listValue = value; }
        }

        /// <summary>
        /// Type codes are given in the same preformatted way. For example, querying main images and
        /// videos would combine codes 1 and 7 in one list string.
        /// </summary>
        private string type_listValue;
        /// <summary>
        /// 素材类型列表。0：小窗视频，1：宝贝主图，2：宝贝SKU图，3：宝贝详情，4：导购语音，5：语音卡片，6：评价语音，7：视频，8：视频评价，9：云电商视频，10：商品沙龙，11：视频克隆（用户主图），12：视频克隆（沙龙），13：视频克隆（视频评价）
        /// </summary>		
        public string type_list
        {
            get { return this.type_listValue; }
            set { this.type_listValue = value; }
        }

        #region IPDDRequest Members

        public string GetApiName()
        {
            return "portal.pdd.goods.material.query";
        }

        public string GetMethod()
        {
            return "POST";
        }


        /// <summary>
        /// Both keys are always added, even when a list is null or empty.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("goods_id_list", this.goods_id_list);
            parameters.Add("type_list", this.type_list);
            return parameters;
        }
        #endregion
    }

}
