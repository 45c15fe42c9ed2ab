/*
 * Builds a paged query for a merchant's timed tasks, narrowed by push source, operation type, task
 * type, run status and a time range. Each filter is a plain field that GetParameters reads when it
 * is called and puts in a PDDDictionary under a StringTable key, together with the paging pair.
 * None of the fields has an initializer, so unset int filters go out as 0 and unset time strings
 * as null.
 */
using System.Collections.Generic;
using PDDSDK.Response.Eldania;
using System.Runtime.CompilerServices;

namespace PDDSDK.Request.Eldania {
    /// <summary>
    /// 分页获取商家对应的定时任务列表接口
    /// </summary>
    public class EldaniaGetTimingTaskListRequest : IPDDRequest<EldaniaGetTimingTaskListResponse> {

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
            // Source shares its key entry with the fail-log request, so both send the source under
            // the same name. Codes 1 and 4 are the ones described.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._source; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._source = value; }   
        }

        /// <summary> 操作类型（1-秒杀活动开始；2-秒杀活动结束；3-跟进异动状态展示定时生活券）</summary>
        private int _operateType;
        /// <summary>
        /// 操作类型（1-秒杀活动开始；2-秒杀活动结束；3-跟进异动状态展示定时生活券）
        /// </summary>
        public int OperateType {
            // In the described codes, 1 and 2 are flash-sale start and end, matching source 1.
            // Code 3 is the coupon display that goes with source 4.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._operateType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._operateType = value; }   
        }

        /// <summary> 消息类型（51-抢购通知；52-生活券通知）</summary>
        private int _taskType;
        /// <summary>
        /// 消息类型（51-抢购通知；52-生活券通知）
        /// </summary>
        public int TaskType {
            // TaskType codes start at 51, so the 0 of an unset field matches neither described
            // value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._taskType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._taskType = value; }   
        }

        /// <summary> 执行状态（1-任务已启动；2-任务结束）</summary>
        private int _status;
        /// <summary>
        /// 执行状态（1-任务已启动；2-任务结束）
        /// </summary>
        public int Status {
            // Status uses the same key entry as the status filter of the material list request.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._status; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._status = value; }   
        }

        /// <summary> 开始时间</summary>
        private string _startTime;
        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime {
            // Start and end times are strings passed through without parsing or checks. The caller
            // must supply them in whatever format the server accepts.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._startTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._startTime = value; }   
        }

        /// <summary> 结束时间</summary>
        private string _endTime;
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._endTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._endTime = value; }   
        }

        /// <summary> 页码数,默认值:1</summary>
        private int _page;
        /// <summary>
        /// 页码数,默认值:1
        /// </summary>
        public int Page {
            // With no initializer, Page goes out as 0 unless it is set, not as the default of 1.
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
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._pageSize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._pageSize = value; }   
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetApiName() {
            return StringTable.Get(19432);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMethod() {
            return StringTable.Get(1846);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDictionary<string, string> GetParameters() {
            // All nine pairs are added on every call, whatever filters were set. An unset filter
            // still reaches the server as 0 or null rather than being left out.
            return new PDDDictionary(){
                        {StringTable.Get(9178), this.MallId},
                        
                        {StringTable.Get(19134), this.Source},
                        {StringTable.Get(19170), this.OperateType},
                        {StringTable.Get(19486), this.TaskType},
                        {StringTable.Get(19506), this.Status},
                        {StringTable.Get(19522), this.StartTime},
                        {StringTable.Get(19544), this.EndTime},
                        {StringTable.Get(6750), this.Page},
                        {StringTable.Get(19562), this.PageSize}
                    };
        }
    }
}
