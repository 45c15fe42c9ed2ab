using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// Weidian items.
    /// </summary>
    public static class CatchWD
    {
        public static CatchEntity GetWDEntity(string id)
        {
            return PageParser.Catch(CatchConfig.ItemUrl("WDItemUrl", id), id, null, true);
        }
    }
}
