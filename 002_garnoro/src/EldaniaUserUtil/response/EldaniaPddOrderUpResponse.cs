namespace Common.EldaniaUserUtil.response
{
    public class EldaniaPddOrderUpResponse : UserResponse
    {
    }
}
