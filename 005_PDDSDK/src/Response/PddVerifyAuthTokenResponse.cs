/*
 * Holds the authority query result: mall id, verification value, and error code, message and
 * sub-message, each bound to JSON keys by property name.
 */
namespace PDDSDK.Response
{
    /// <summary>
    /// pdd.pop.auth.authority.query(API名.方法名) response
    /// </summary>
    public class PddVerifyAuthTokenResponse :PDDResponse
    {
        public string verifyAuthToken { get; set; }
        public long mall_id { get; set; }
        public string error_code { get; set; }
        public string error_msg { get; set; }
        public string sub_msg { get; set; }
    }
}
