using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// 571xz items.
    /// </summary>
    public static class Catch517xz
    {
        public static CatchEntity Get517xzEntity(string id)
        {
            return PageParser.Catch(CatchConfig.ItemUrl("XZItemUrl", id), id, null, true);
        }
    }
}
