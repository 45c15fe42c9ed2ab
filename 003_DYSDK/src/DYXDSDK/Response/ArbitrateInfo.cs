using Newtonsoft.Json;

namespace DYXDSDK.Response
{
    /// <summary>
    /// 仲裁信息
    /// </summary>
    public class ArbitrateInfo
    {
    }
}
