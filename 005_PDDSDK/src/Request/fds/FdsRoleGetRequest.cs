/*
 * Describes a POST call to pdd.fds.role.get that takes no parameters; the class has no properties,
 * so every instance produces the same request.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.fds
{
    /// <summary>
    ///  获取登录用户的服务商信息
    /// </summary>
	public class FdsRoleGetRequest : IPDDRequest<Response.fds.FdsRoleGetResponse>
    {
        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.fds.role.get</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.fds.role.get";
        }

        /// <summary>
        /// HTTP协议的方法：POST
        /// </summary>
        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// 参数集合
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            // A new, empty PDDDictionary is returned rather than null, so code that enumerates the
            // parameters works the same way as for requests that have entries.
            return new PDDDictionary();
        }

    }
}
