using Newtonsoft.Json;

namespace KSSDK.Response
{
    namespace Comment
    {
        /// <summary>
        /// 评论实体类
        /// </summary>
        public class SubCommentInfo: ItemCommentBaseInfo
        {
        }
    }
}
