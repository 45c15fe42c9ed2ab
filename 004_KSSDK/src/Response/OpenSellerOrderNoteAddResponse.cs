using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 备忘录添加
    /// </summary>
    public class OpenSellerOrderNoteAddResponse : KSSDK.Common.KSResponse
    {
    }
}
