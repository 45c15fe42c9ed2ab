using RedBookSDK.Response;
using System.Collections.Generic;

namespace RedBookSDK.Common
{
    /// <summary>
    /// 小红书开放平台接口请求
    /// </summary>
    public interface IRedBookRequest<T> where T : RedBookResponse
    {
        /// <summary>
        /// 接口方法名，如 product.searchItemList
        /// </summary>
        string GetMethod();

        /// <summary>
        /// 业务参数（随公共参数一起以JSON提交）
        /// </summary>
        IDictionary<string, object> GetParameters();
    }
}
