/*
 * Builds the GET request for pdd.open.decrypt.mask.batch from a list of DecryptData entries. It
 * serializes on read in the same way as the plain batch decrypt request, but sends only data_list,
 * with no data_type, outer_platform or mall_id.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using Newtonsoft.Json;

namespace PDDSDK.Request
{
    public class PddOpenDecryptMaskBatchRequest : IPDDRequest<PddOpenDecryptMaskBatchResponse>
    {
        private IList<DecryptData> dataList;
        /// <summary>
        /// 批量解密数据列表
        /// </summary>
        public IList<DecryptData> DataList
        {
            get { return dataList; }
            set { dataList = value; }
        }

        private string data_List = "";
        /// <summary>
        /// 批量解密数据列表
        /// </summary>
        public string Data_List
        {
            // Re-serializes DataList on every read and overwrites the stored string, so a value
            // given to the public setter is sent only while DataList is null. If neither is set,
            // data_list is an empty string.
            private get
            {
                if (this.DataList != null)
                {
                        this.data_List = JsonConvert.SerializeObject(this.DataList);
                }
                return this.data_List;
            }
            set
            {
                this.data_List = value;
            }
        }
        /// <summary>
        /// 接口名称
        /// </summary>
        public string GetApiName()
        {
            return "pdd.open.decrypt.mask.batch";
        }

        /// <summary>
        /// 请求方法
        /// </summary>
        public string GetMethod()
        {
            return "GET";
        }

        /// <summary>
        /// 获取所有的 key-value 形式的参数
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("data_list", this.Data_List);
            return parameters;
        }
    }
}
