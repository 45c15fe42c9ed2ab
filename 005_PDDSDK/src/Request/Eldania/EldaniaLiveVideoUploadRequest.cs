/*
 * Builds the request that links one goods item to one live-video clip, the single-item form of the
 * batch link request. The merchant id, goods id and video id are kept in fields. GetParameters
 * copies them into a PDDDictionary each time it runs, and the keys, API name and method are read
 * from StringTable.
 */
using System.Collections.Generic;
using PDDSDK.Response.Eldania;
using System.Runtime.CompilerServices;

namespace PDDSDK.Request.Eldania {
    /// <summary>
    /// 商品关联直播切片
    /// </summary>
    public class EldaniaLiveVideoUploadRequest : IPDDRequest<EldaniaLiveVideoUploadResponse> {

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
        private long _goodId;
        /// <summary>
        /// 商品id
        /// </summary>
        public long GoodId {
            // GoodId is a long with no initializer, so an unset value is sent as 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._goodId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._goodId = value; }   
        }

        /// <summary> 视频id</summary>
        private string _vedioId;
        /// <summary>
        /// 视频id
        /// </summary>
        public string VedioId {
            // The video id is kept as a string, not a number, and is passed on unchanged. An unset
            // value is null.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._vedioId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._vedioId = value; }   
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetApiName() {
            return StringTable.Get(19646);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMethod() {
            return StringTable.Get(1846);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDictionary<string, string> GetParameters() {
            // The merchant key uses the same table entry as every other request in this namespace.
            return new PDDDictionary(){
                        {StringTable.Get(9178), this.MallId},
                        
                        {StringTable.Get(19692), this.GoodId},
                        {StringTable.Get(19708), this.VedioId}
                    };
        }
    }
}
