/*
 * Builds a paged query for the failure log of one timed task. The merchant, push source and task
 * id pick the task, and Page and PageSize pick the slice. GetParameters copies the five properties
 * into a PDDDictionary when it is called, with keys from StringTable. The API name and method come
 * from the same table.
 */
using System.Collections.Generic;
using PDDSDK.Response.Eldania;
using System.Runtime.CompilerServices;

namespace PDDSDK.Request.Eldania {
    /// <summary>
    /// 分页获取定时任务失败日志列表接口
    /// </summary>
    public class EldaniaGetTimingTaskFailLogListRequest : IPDDRequest<EldaniaGetTimingTaskFailLogListResponse> {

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

        /// <summary> 消息推送来源（1-抢购通知；4-异动商品设置定时生活券通知）</summary>
        private int _source;
        /// <summary>
        /// 消息推送来源（1-抢购通知；4-异动商品设置定时生活券通知）
        /// </summary>
        public int Source {
            // Source is an int code that is sent as it is. Only 1 and 4 are described, and nothing
            // here rejects other values.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._source; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._source = value; }   
        }

        /// <summary> 任务id</summary>
        private long _taskId;
        /// <summary>
        /// 任务id
        /// </summary>
        public long TaskId {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._taskId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._taskId = value; }   
        }

        /// <summary> 页码数,默认值:1</summary>
        private int _page;
        /// <summary>
        /// 页码数,默认值:1
        /// </summary>
        public int Page {
            // The field has no initializer, so the default of 1 is not filled in here. An unset
            // Page goes out as 0.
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
            // The default of 20 is likewise not applied, so an unset PageSize is sent as 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._pageSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._pageSize = value; }   
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetApiName() {
            return StringTable.Get(19338);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMethod() {
            return StringTable.Get(1846);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDictionary<string, string> GetParameters() {
            // Numeric properties are added as int and long, so their conversion to string rests on
            // PDDDictionary's Add overloads. The merchant and page keys use the same table entries
            // as the other requests in this namespace.
            return new PDDDictionary(){
                        {StringTable.Get(9178), this.MallId},
                        
                        {StringTable.Get(19134), this.Source},
                        {StringTable.Get(19396), this.TaskId},
                        {StringTable.Get(6750), this.Page},
                        {StringTable.Get(19412), this.PageSize}
                    };
        }
    }
}
