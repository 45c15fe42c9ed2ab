using DYXDSDK.Common;
using Newtonsoft.Json;
namespace DYSDK.Response.Product
{ 
    /// <summary>
    /// 删除
    /// </summary>
    public class ProductDelResponse : DYResponse
    {

    }
}
