/*
 * Builds the GET request for pdd.open.kms.encrypt.batch, whose only parameter, data_list, is the
 * JSON array of the EecryptData entries in DataList, for example
 * [{"data":"x","search":true,"type":"t"}].
 */
using System.Collections.Generic;
using PDDSDK.Response;
using Newtonsoft.Json;

namespace PDDSDK.Request
{
    public class PddOpenKmsEncryptBatchRequest : IPDDRequest<PddOpenKmsEncryptBatchResposne>
    {
        private IList<EecryptData> dataList;
        /// <summary>
        /// 批量加密数据列表
        /// </summary>
        public IList<EecryptData> DataList
        {
            get { return dataList; }
            set { dataList = value; }
        }

        private string data_List = "";
        /// <summary>
        /// 批量加密数据列表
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
            return "pdd.open.kms.encrypt.batch";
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
            // Reading Data_List here serializes the list at this moment, not when DataList was
            // assigned.
            parameters.Add("data_list", this.Data_List);
            return parameters;
        }
    }
}
