using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// WSY items. Sends the login cookie of wsycookie.txt.
    /// </summary>
    public static class CatchWSY
    {
        public static CatchEntity GetWSYEntity(string id)
        {
            return PageParser.Catch(CatchConfig.ItemUrl("WSYItemUrl", id), id, WebUtil.ReadCookie("wsycookie.txt"), true);
        }
    }
}
