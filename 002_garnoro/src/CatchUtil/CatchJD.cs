using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// JD items. Sends the login cookie of JDcookie.txt.
    /// </summary>
    public static class CatchJD
    {
        public static CatchEntity Catch(string id)
        {
            return PageParser.Catch(CatchConfig.ItemUrl("JDItemUrl", id), id, WebUtil.ReadCookie("JDcookie.txt"), true);
        }
    }
}
