using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// Taobao / Tmall items read from the desktop item page, without login.
    /// </summary>
    public static class CatchTaobaoByWeb
    {
        public static CatchEntity CatchTaobaoEntity(string id)
        {
            return PageParser.Catch(CatchConfig.ItemUrl("TaobaoItemUrl", id), id, null, true);
        }
    }
}
