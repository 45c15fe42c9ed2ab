using System.Text.RegularExpressions;
using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// 17zwd items, read from the item page at their link with the login cookie of 17cookie.txt.
    /// </summary>
    public static class Catch17ZWD
    {
        public static CatchEntity Get17ZWDEntity(string url)
        {
            Match id = Regex.Match(url ?? "", @"GID=(\d+)|/item/(\d+)", RegexOptions.IgnoreCase);
            string onlinekey = id.Success ? (id.Groups[1].Success ? id.Groups[1].Value : id.Groups[2].Value) : "";
            return PageParser.Catch(url, onlinekey, WebUtil.ReadCookie("17cookie.txt"), true);
        }
    }
}
