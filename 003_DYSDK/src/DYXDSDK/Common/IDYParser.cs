namespace DYXDSDK.Common
{
    /// <summary>
    /// 响应结果解析器
    /// </summary>
    public interface IDYParser
    {
        /// <summary>
        /// XML转换为DY响应
        /// </summary>
        T ParseToXml<T>(string responseResult) where T : DYResponse;

        /// <summary>
        /// Counterpart to ParseToXml for JSON reply text; T must derive from DYResponse.
        /// </summary>
        T ParseToJson<T>(string responseResult) where T : DYResponse;
    }
}
