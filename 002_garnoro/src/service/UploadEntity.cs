using garnoro.entity;
using System.Collections.Generic;

namespace garnoro.service
{
    /// <summary>
    /// 要上传的实体
    /// </summary>
    public class UploadEntity
    {
        /// <summary>
        /// 获取或设置
        /// </summary>
        public Item Item { get; set; }
        /// <summary>
        /// 获取或设置
        /// </summary>
        public Dictionary<int, string> DicShopIdAndTemplateId { get; set; }
        /// <summary>
        /// 获取或设置
        /// </summary>
        public bool IsOffSale { get; set; }
    }

}
