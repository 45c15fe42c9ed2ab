/*
 * Builds a paged query for a merchant's material details in the material center, narrowed by task
 * run status. GetParameters reads the four properties when it is called and puts them in a
 * PDDDictionary with keys from StringTable. It reuses the merchant, status, page and page-size
 * entries that other requests here use. The fields have no initializers, so unset numbers go out
 * as 0.
 */
using System.Collections.Generic;
using PDDSDK.Response.Eldania;
using System.Runtime.CompilerServices;

namespace PDDSDK.Request.Eldania {
    /// <summary>
    /// 物料中心分页查询商家物料详情
    /// </summary>
    public class EldaniaShopMaterialListGetRequest : IPDDRequest<EldaniaShopMaterialListGetResponse> {

        /// <summary> 平台商家ID</summary>
        private long _mallId;
        /// <summary>
        /// 平台商家ID
        /// </summary>
        public long MallId {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._mallId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._mallId = value; }   
        }

        /// <summary> 任务执行状态(1已启动，2已结束)</summary>
        private int _status;
        /// <summary>
        /// 任务执行状态(1已启动，2已结束)
        /// </summary>
        public int Status {
            // Only 1 and 2 are described. The 0 of an unset field matches neither value and is
            // still sent.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._status; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._status = value; }   
        }

        /// <summary> 页码数,默认值:1</summary>
        private int _page;
        /// <summary>
        /// 页码数,默认值:1
        /// </summary>
        public int Page {
            // If it is not set, Page is 0, not the default of 1.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._page; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._page = value; }   
        }

        /// <summary> 每页数量,默认值:20</summary>
        private int _pageSize;
        /// <summary>
        /// 每页数量,默认值:20
        /// </summary>
        public int PageSize {
            // If it is not set, PageSize is 0 rather than 20. Nothing here checks or caps the
            // size.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._pageSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._pageSize = value; }   
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetApiName() {
            return StringTable.Get(19726);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMethod() {
            return StringTable.Get(1846);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDictionary<string, string> GetParameters() {
            // All four pairs are added on every call, so no filter is ever left out of the
            // request.
            return new PDDDictionary(){
                        {StringTable.Get(9178), this.MallId},
                        
                        {StringTable.Get(19506), this.Status},
                        {StringTable.Get(6750), this.Page},
                        {StringTable.Get(19412), this.PageSize}
                    };
        }
    }
}
