/*
 * Builds the parameters for the pdd.open.decrypt.batch call, which is sent with GET. Callers fill
 * DataList with DecryptData entries and set outer_platform and mall_id. GetParameters then reads
 * the private Data_List getter, which turns the list into a JSON array string, and adds that
 * string, a fixed data_type of "1" and the two platform fields. Serialization happens on each
 * read, so the contents of DataList when GetParameters runs are what gets sent.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using Newtonsoft.Json;

namespace PDDSDK.Request
{
    public class PddOpenDecryptBatchRequest : IPDDRequest<PddOpenDecryptBatchResponse>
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
            // A non-null DataList always wins, because it is re-serialized and overwrites any
            // string given to the setter. For example, one entry gives
            // [{"data_tag":"t","encrypted_data":"c"}]. Only while DataList is null is the set
            // string returned, and that string defaults to empty.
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

        private int outerPlatform;
    /// <summary>
    /// 外部平台类型：1 POP 2 FOP 
    /// </summary>
    public int outer_platform
    {
        get { return outerPlatform; }
        set { outerPlatform = value; }
    }

    private long mallId;
    /// <summary>
    /// 对接外部平台混淆后的商家编号
    /// </summary>
    public long mall_id
    {
        get { return mallId; }
        set { mallId = value; }
    }
    /// <summary>
    /// 接口名称
    /// </summary>
    public string GetApiName()
        {
            return "pdd.open.decrypt.batch";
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
            parameters.Add("data_type", "1");
            parameters.Add("outer_platform", this.outer_platform);
            parameters.Add("mall_id", this.mall_id);
            return parameters;
        }
    }
}
