using PDDSDK.Response;

namespace PDDSDK.Parser
{
    /// <summary>
    /// 响应解析类
    /// </summary>
    public interface IPDDParser
    {
        /// <summary>
        /// 解析Xml格式响应
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="responseResult"></param>
        /// <returns></returns>
        T ParseToXml<T>(string responseResult) where T : PDDResponse;

        /// <summary>
        /// 解析Json格式响应
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="responseResult"></param>
        /// <returns></returns>
        T ParseToJson<T>(string responseResult) where T : PDDResponse;
    }
}
