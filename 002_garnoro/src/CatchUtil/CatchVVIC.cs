using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// VVIC items.
    /// </summary>
    public static class CatchVVIC
    {
        public static CatchEntity GetVVICEntity02(string id)
        {
            return PageParser.Catch(CatchConfig.ItemUrl("VVICItemUrl", id), id, null, true);
        }
    }
}
