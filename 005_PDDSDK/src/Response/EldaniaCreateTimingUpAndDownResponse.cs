using Newtonsoft.Json;

namespace PDDSDK.Response
{
    //目前此接口返回为空
    public class EldaniaCreateTimingUpAndDownResponse : PDDResponse
    {
    }
}
