using System.Collections.Generic;

namespace DYXDSDK.Common
{
    /// <summary>
    /// Describes one API call: target API name, HTTP method and parameters; T fixes the DYResponse
    /// type its reply parses into.
    /// </summary>
    public interface IDYRequest<T> where T : DYResponse
    {
        /// <summary>
        /// 请求的api名
        /// </summary>
        string GetApiName();


        /// <summary>
        /// 请求的方法名
        /// </summary>
        string GetMethod();

        /// <summary>
        /// 获取参数列表
        /// </summary>
        IDictionary<string, string> GetParameters();

    }
}
