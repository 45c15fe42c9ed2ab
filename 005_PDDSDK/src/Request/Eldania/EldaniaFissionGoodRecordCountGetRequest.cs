/*
 * Builds the request for the expected issue count of a multi-goods fission activity from a
 * merchant id and a goods id list. GetApiName, GetMethod and GetParameters read their names from
 * StringTable. GetParameters reads the two properties only when it is called, so set both values
 * before the request is sent.
 */
using System.Collections.Generic;
using PDDSDK.Response.Eldania;
using System.Runtime.CompilerServices;

namespace PDDSDK.Request.Eldania {
    /// <summary>
    /// 获取多商品裂变活动预计发放数量接口
    /// </summary>
    public class EldaniaFissionGoodRecordCountGetRequest : IPDDRequest<EldaniaFissionGoodRecordCountGetResponse> {

        /// <summary> 商家ID</summary>
        private long _mallId;
        /// <summary>
        /// 商家ID
        /// </summary>
        public long MallId {
            // NoInlining keeps each accessor a real method call at runtime, so callers do not fold
            // it into their own code.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._mallId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._mallId = value; }   
        }

        /// <summary> 商品id列表</summary>
        private string _goodIdList;
        /// <summary>
        /// 商品id列表
        /// </summary>
        public string GoodIdList {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._goodIdList; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._goodIdList = value; }   
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetApiName() {
            return StringTable.Get(19246);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMethod() {
            return StringTable.Get(1846);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDictionary<string, string> GetParameters() {
            // GoodIdList goes in as the single string the caller set, without JSON serialization
            // as in the batch video request. A null value is handed to PDDDictionary unchanged.
            return new PDDDictionary(){
                        {StringTable.Get(9178), this.MallId},
                        
                        {StringTable.Get(19314), this.GoodIdList}
                    };
        }
    }
}
