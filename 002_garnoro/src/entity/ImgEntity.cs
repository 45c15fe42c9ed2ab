namespace garnoro.entity
{
    /// <summary>
    /// One image job: a source URL with flags for crop or main carousel use. ImgIndex holds a
    /// database ID, not a list position. ItemId points to the listing record moved to the recycle
    /// bin, and Height is the size suited to the main image.
    /// </summary>
    public class ImgEntity
    {
        /// <summary>
        /// 要裁剪的图片URL
        /// </summary>
        public string ImgUrl { get; set; }
        /// <summary>
        /// 数据库 ID
        /// </summary>
        public int ImgIndex { get; set; }

        /// <summary>
        /// 规则
        /// </summary>
        public CatchSetEntity CatchSetEntity { get; set; }


        /// <summary>
        /// 移动到回收站的上下架记录ID
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 详情文本
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 是否是裁剪图片
        /// </summary>
        public bool IsCutImage { get; set; }
        /// <summary>
        /// 是否是主图轮播图片
        /// </summary>
        public bool IsLunboImage { get; set; }

        /// <summary>
        /// 适合主图的大小
        /// </summary>
        public int Height { get; set; }

    }
}
