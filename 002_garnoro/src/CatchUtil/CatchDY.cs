using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// Douyin items, read from the item page.
    /// </summary>
    public static class CatchDY
    {
        public static CatchEntity GetDYEntity(string id)
        {
            return PageParser.Catch(CatchConfig.ItemUrl("DYItemUrl", id), id, null, true);
        }
    }
}
