using garnoro.entity;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace garnoro.service
{
    /// <summary>
    /// 商品搬家页的货源抓取：识别链接后抓取并保存商品
    /// </summary>
    public class SourceSelectService : ItemListMainService
    {
        /// <summary>
        /// Catches the products of catchInfoList into the shop of commonEntity with the catch
        /// settings setEntity, and shows the summary when done.
        /// </summary>
        public Task CatchNew(IList<CatchInfo> catchInfoList, CatchCommonEntity commonEntity, bool isTask, CatchSetEntity setEntity)
        {
            return StartCatch(catchInfoList, commonEntity, setEntity);
        }
    }
}
