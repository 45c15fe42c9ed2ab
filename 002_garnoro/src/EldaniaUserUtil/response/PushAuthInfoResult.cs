using PDDSDK.Response;

namespace Common.EldaniaUserUtil.response
{
    /// <summary>
    /// 用户服务器对授权推送的结果：PDDSDK 的 PushAuthInfoResponse 没有声明这两个成员，
    /// 错误以 error_response 返回，这里由它读出（PDDSDK 声明后以其成员为准）
    /// </summary>
    public static class PushAuthInfoResult
    {
        extension(PushAuthInfoResponse response)
        {
            public bool IsError => response.errorResponse != null;

            public string Err_Msg => response.errorResponse?.error_msg;
        }
    }
}
