namespace Common.EldaniaUserUtil.response
{
    public class SxkPddOrderUpResponse : UserResponse
    {
    }
}
