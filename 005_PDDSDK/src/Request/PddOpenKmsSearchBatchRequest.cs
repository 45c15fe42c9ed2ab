/*
 * Builds the GET request for pdd.open.kms.search.batch, sending the SearchInput entries of
 * InputList as one JSON array under input_list.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using Newtonsoft.Json;

namespace PDDSDK.Request
{
    public class PddOpenKmsSearchBatchRequest : IPDDRequest<PddOpenKmsSearchBatchResponse>
    {
        private IList<SearchInput> inputList;
        /// <summary>
        /// 批量搜索数据列表
        /// </summary>
        public IList<SearchInput> InputList
        {
            get { return inputList; }
            set { inputList = value; }
        }

        private string input_List = "";
        /// <summary>
        /// 批量搜索数据列表
        /// </summary>
        public string Input_List
        {
            // Re-serializes InputList on every read and overwrites the stored string, so a value
            // given to the public setter is sent only while InputList is null. If neither is set,
            // input_list is an empty string.
            private get
            {
                if (this.InputList != null)
                {
                        this.input_List = JsonConvert.SerializeObject(this.InputList);
                }
                return this.input_List;
            }
            set
            {
                this.input_List = value;
            }
        }
        /// <summary>
        /// 接口名称
        /// </summary>
        public string GetApiName()
        {
            return "pdd.open.kms.search.batch";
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
            // An empty InputList is sent as "[]", which differs from a null InputList, where the
            // default empty string is sent.
            parameters.Add("input_list", this.Input_List);
            return parameters;
        }
    }
}
