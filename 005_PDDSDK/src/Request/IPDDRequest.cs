using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    /// <summary>
    /// 拼多多接口请求类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IPDDRequest<T> where T : PDDResponse
    {
        /// <summary>
        ///     获取接口名称
        /// </summary>
        /// <returns></returns>
        string GetApiName();

        /// <summary>
        ///     获取HTTP请求方式
        /// </summary>
        /// <returns></returns>
        string GetMethod();

        /// <summary>
        ///     获取接口请求参数
        /// </summary>
        /// <returns></returns>
        IDictionary<string, string> GetParameters();
    }
}
