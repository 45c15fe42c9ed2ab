/*
 * Carries the four inputs for creating a goods material item: JSON-text content, an uploaded file
 * ID, the goods ID and a numeric material type. The caller fills the properties, and GetParameters
 * copies all four into a new PDDDictionary under their snake_case names. Whether content and
 * file_id must describe the same upload depends on material_type. The class itself checks none of
 * these relationships.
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
    /// portal.pdd.goods.material.create-拼多多服务端SDK　商品素材创建
    /// </summary>
    public class pddGoodsMaterialCreateRequest : IPDDRequest<pddGoodsMaterialCreateResponse>
    {
        /// <summary>
        /// Content is passed through as raw JSON text. This class neither parses nor validates it,
        /// so a mismatch with material_type is not caught here.
        /// </summary>
        private string contentValue;
        /// <summary>
        /// 素材内容，type为3时，传json字符串，样式为{"imgs": ["https://t00img.yangkeduo.com/goods/images/2019-07-25/xxxxaaaaaa"]}，且与file_id为同一个详情素材文件，由于服务抽象原因，file_id为必填，type为3时可复用上传goods.describe.upload得到的file_id。当type为4/5/6时为音频url，time单位为秒，样式如下：[{"url": "xxx_url", "time": 3}]。当type为7时，为视频url，样式如下：[{"url": "xxx_url"}]
        /// </summary>		
        public string content
        {
            get { return this.contentValue; }
            set { this.contentValue = value; }
        }

        /// <summary>
        /// file_id, goods_id and material_type are value types. An unset one defaults to 0 and is
        /// still added to the map rather than left out.
        /// </summary>
        private long file_idValue;
        /// <summary>
        /// 上传素材文件得到的file_id，type为3时，传goods.describe.upload得到的file_id，本素材文件与content为一份。type为4/5/6/7时，传goods.file.upload得到的file_id
        /// </summary>		
        public long file_id
        {
            get { return this.file_idValue; }
            set { this.file_idValue = value; }
        }

        private long goods_idValue;
        /// <summary>
        /// 商品ID
        /// </summary>		
        public long goods_id
        {
            get { return this.goods_idValue; }
            set { this.goods_idValue = value; }
        }

        private int material_typeValue;
        /// <summary>
        /// 素材类型,3：商品详情，4：录音问答，5：语音卡片，6：语音评价，7：视频介绍，8：视频评价
        /// </summary>		
        public int material_type
        {
            get { return this.material_typeValue; }
            set { this.material_typeValue = value; }
        }

        #region IPDDRequest Members

        public string GetApiName()
        {
            return "portal.pdd.goods.material.create";
        }

        public string GetMethod()
        {
            return "POST";
        }


        /// <summary>
        /// Every call builds a new map with all four keys, in the same order as the properties.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("content", this.content);
            // The long and int values go to Add directly, which relies on PDDDictionary having an
            // Add overload that accepts them.
            parameters.Add("file_id", this.file_id);
            parameters.Add("goods_id", this.goods_id);
            parameters.Add("material_type", this.material_type);
            return parameters;
        }
        #endregion
    }

}
