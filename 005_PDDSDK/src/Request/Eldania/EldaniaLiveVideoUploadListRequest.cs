/*
 * Builds the batch request that links several goods to live-video clips. GetParameters turns the
 * goods id list into a JSON array string with Newtonsoft.Json. The whole list travels as one
 * parameter under the same key the fission request uses for its goods list.
 */
using Newtonsoft.Json;
using PDDSDK.Response.Eldania;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PDDSDK.Request.Eldania {
    /// <summary>
    /// 商品批量关联直播切片接口
    /// </summary>
    public class EldaniaLiveVideoUploadListRequest : IPDDRequest<EldaniaLiveVideoUploadListResponse> {

        /// <summary> 商家ID</summary>
        private long _mallId;
        /// <summary>
        /// 商家ID
        /// </summary>
        public long MallId {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._mallId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._mallId = value; }   
        }

        /// <summary> 商品id</summary>
        private IList<long> _goodIdList;
        /// <summary>
        /// 商品id
        /// </summary>
        public IList<long> GoodIdList {
            // The list is held by reference and is read only when GetParameters runs, so changes
            // made to it after setting still reach the request.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._goodIdList; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._goodIdList = value; }   
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetApiName() {
            return StringTable.Get(19582);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMethod() {
            return StringTable.Get(1846);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDictionary<string, string> GetParameters() {
            // For ids 101 and 102 the value is [101,102]. A null list serializes to the text null,
            // and an empty list to [].
            return new PDDDictionary(){
                        {StringTable.Get(9178), this.MallId},
                        
                        {StringTable.Get(19314), JsonConvert.SerializeObject(this.GoodIdList)}
                    };
        }
    }
}
