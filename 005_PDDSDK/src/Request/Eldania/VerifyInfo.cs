/*
 * Carries the three card-verification values that are serialized to JSON before encryption.
 */
namespace PDDSDK.Request.Eldania
{
    public class VerifyInfo
    {
        public long MallId{ get; set; }

        public string CardPsd{ get; set; }

        public bool IsAllVerify{ get; set; }
    }
}
