using CommonUtil;
using System.Threading;

namespace garnoro.common
{
    /// <summary>
    /// 批量修改在线商品时的运行状态与接口错误记录
    /// </summary>
    public static class ErrorLogHelper
    {
        /// <summary>
        /// 批量任务的等待信号
        /// </summary>
        public static readonly ManualResetEvent WaitHandle = new ManualResetEvent(true);

        /// <summary>
        /// 批量任务是否继续运行
        /// </summary>
        public static bool IsRuning { get; set; } = true;

        /// <summary>
        /// 是否有权限执行
        /// </summary>
        public static bool IsPrivilege { get; set; } = true;

        /// <summary>
        /// 记录接口错误
        /// </summary>
        public static void AddApiErrorLog(string msg)
        {
            Log.WriteLog("接口错误：" + msg);
        }
    }
}
