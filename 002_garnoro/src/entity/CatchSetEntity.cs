namespace garnoro.entity
{
    public class CatchSetEntity
    {
        #region gain
        /// <summary>
        /// 线程数
        /// </summary>
        public int CatchThreadCount { get; set; }
        /// <summary>
        /// 跳过1688
        /// </summary>
        public bool AlbbConsign { get; set; }
        /// <summary>
        /// 跳过重复
        /// </summary>
        public bool CheckGoodRepeat { get; set; }
        /// <summary>
        /// 商品组号
        /// </summary>
        public string GroupNum { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        public string ItemGoodsType { get; set; }
        /// <summary>
        /// 商品所在地
        /// </summary>
        public string Countryid { get; set; }
        /// <summary>
        /// 自动匹配属性
        /// </summary>
        public bool AutoSetProperty { get; set; }
        /// <summary>
        /// 是否使用预售
        /// </summary>
        public bool IsPresale { get; set; }
        /// <summary>
        /// 预售时间
        /// </summary>
        public string PreSaleTime { get; set; }
        /// <summary>
        /// 是否使用精翰良进行发货
        /// </summary>
        public bool IsUsingJinghanliang { get; set; }
        /// <summary>
        /// 规格数量限制设置
        /// </summary>
        public string SkuNumLimitSet { get; set; }
        /// <summary>
        /// 出货时效指定为
        /// </summary>
        public string ItemWareHouse { get; set; }
        /// <summary>
        /// 单件是原价的
        /// </summary>
        public string SingleMultipliedBy { get; set; }
        /// <summary>
        /// 单件在原价基础上加
        /// </summary>
        public string SingleAddTo { get; set; }
        /// <summary>
        /// 参考价格为原价的
        /// </summary>
        public string MarketMultipliedBy { get; set; }
        /// <summary>
        /// 参考价格在原价基础上加
        /// </summary>
        public string MarketAddTo { get; set; }
        /// <summary>
        /// 采集邮费
        /// </summary>
        public bool CkbCatchPostfee { get; set; }
        /// <summary>
        /// 邮费
        /// </summary>
        public string PostFee { get; set; }
        /// <summary>
        /// 详情背景
        /// </summary>
        public string XiangqingSet { get; set; }
        /// <summary>
        /// 图片背景
        /// </summary>
        public string ImgPath { get; set; }
        /// <summary>
        /// 支持7天无理由退货
        /// </summary>
        public bool Ckb7Day { get; set; }
        /// <summary>
        /// 是运费险
        /// </summary>
        public bool CkbIsFolt { get; set; }
        /// <summary>
        /// 是二手商品
        /// </summary>
        public bool CkbIsSecondHand { get; set; }
        /// <summary>
        /// 是全国联保
        /// </summary>
        public bool CkbIsQuanguolianbao { get; set; }
        /// <summary>
        /// 是疑似残次品
        /// </summary>
        public bool CkbIsBadfruit { get; set; }
        /// <summary>
        /// 轮播图-只保存第一个轮播图
        /// </summary>
        public bool CkbOnlySaveFirstLunbo { get; set; }
        /// <summary>
        /// 轮播图-删除第一个轮播图
        /// </summary>
        public bool CkbIsDelFirstLunbo { get; set; }
        /// <summary>
        /// 轮播图-删除第最后一个轮播图
        /// </summary>
        public bool CkbIsDelEndLunbo { get; set; }
        /// <summary>
        /// 轮播图-删除第一个详情图
        /// </summary>
        public bool CkbIsDelFirstXiangqing { get; set; }
        /// <summary>
        /// 轮播图-删除第最后一个详情图
        /// </summary>
        public bool CkbIsDelEndXiangqing { get; set; }
        /// <summary>
        /// 轮播图-添加轮播图至10张
        /// </summary>
        public bool CkbAddlunboTo10 { get; set; }
        /// <summary>
        /// 轮播图-主图批量发布放在第几张
        /// </summary>
        public string ZhutuIndex { get; set; }
        /// <summary>
        /// 详情图-自动调整
        /// </summary>
        public bool CkbUpSetLunboIndex { get; set; }
        /// <summary>
        /// 详情图-当为组合商品图等没有用处的图片时，删除第几张图片
        /// </summary>
        public string DelXQImgNum { get; set; }
        /// <summary>
        /// 详情图-当为组合商品图等没有用处的图片时，删除最后几张图片
        /// </summary>
        public string DelXQImgEndNum { get; set; }
        /// <summary>
        /// 详情图-图片大于最大宽度时缩放至
        /// </summary>
        public string MaxImgWidthPx { get; set; }
        /// <summary>
        /// 详情图-图片大于最大高度时缩放至
        /// </summary>
        public string MaxImgHeightPx { get; set; }
        /// <summary>
        /// 库存-统一设置
        /// </summary>
        public string KucunSet { get; set; }
        /// <summary>
        /// 库存-统一设置
        /// </summary>
        public string KucunAllSetNum { get; set; }
        /// <summary>
        /// 库存-库存过大设置
        /// </summary>
        public string KucunMoreNum { get; set; }
        /// <summary>
        /// 库存-库存过大设置
        /// </summary>
        public string KucunMoreSetNum { get; set; }
        /// <summary>
        /// 库存-库存过小设置
        /// </summary>
        public string KucunLessNum { get; set; }
        /// <summary>
        /// 库存-库存过小设置
        /// </summary>
        public string KucunLessSetNum { get; set; }
        /// <summary>
        /// 规格-规格过长设置
        /// </summary>
        public string SpecLongSet { get; set; }
        /// <summary>
        /// This flag has no summary of its own and sits among the spec settings only by position.
        /// It defaults to false, so any pricing path keyed on it is off unless it is set
        /// explicitly.
        /// </summary>
        public bool useTBPCPrice { get; set; }
        /// <summary>
        /// 规格-规格乱序设置
        /// </summary>
        public bool CkbSpecSetRandom { get; set; }

        /// <summary>
        /// 规格-价格超限设置
        /// </summary>
        public string PriceSet { get; set; }
        /// <summary>
        /// 规格-昵称过长设置
        /// </summary>
        public string NameLongSet { get; set; }
        /// <summary>
        /// 发货时效
        /// </summary>
        public string ShipmentLimitSecond { get; set; }
        /// <summary>
        /// 货号为空
        /// </summary>
        public bool HuohaoEmpty { get; set; }

        /// <summary>
        /// 详情第几个子规格价格
        /// </summary>
        public bool useXiangqingNum { get; set; }
        /// <summary>
        /// 详情第几个子规格价格-替换方式
        /// </summary>
        public string XiangqingNum { get; set; }
        /// <summary>
        /// 轮播图-图片水印类型
        /// </summary>
        public string LunboImageMarkType { get; set; }
        /// <summary>
        /// 轮播图-图片水印路径
        /// </summary>
        public string LunboImageMarkPath { get; set; }
        /// <summary>
        /// 轮播图-图片水印位置
        /// </summary>
        public string LunboImageLocation { get; set; }

        /// <summary>
        /// 轮播图-文字水印内容
        /// </summary>
        public string LunboTextMarkValue { get; set; }
        /// <summary>
        /// 详情图-图片水印类型
        /// </summary>
        public string XiangqingImageMarkType { get; set; }
        /// <summary>
        /// 详情图-图片水印路径
        /// </summary>
        public string XiangqingImageMarkPath { get; set; }
        /// <summary>
        /// 详情图-图片水印位置
        /// </summary>
        public string XiangqingImageLocation { get; set; }
        /// <summary>
        /// 详情图-文字水印内容
        /// </summary>
        public string XiangqingTextMarkValue { get; set; }
        /// <summary>
        /// sku库存多倍
        /// </summary>
        public string SkuMultiple { get; set; }
        /// <summary>
        /// sku库存多倍类型
        /// </summary>
        public string SkuMultipleSetType { get; set; }

        /// <summary>
        /// This defaults to false. Nothing here links it to VideoPath, so setting one does not set
        /// or clear the other.
        /// </summary>
        public bool IsCatchVideo { get; set; }
        /// <summary>
        /// This is a free-form string and may be null even when IsCatchVideo is true. Code that
        /// uses it must check for null or empty before building a file path from it.
        /// </summary>
        public string VideoPath { get; set; }
        /// <summary>
        /// 两件优惠
        /// </summary>
        public string TwoPiecesDiscount { get; set; }
        /// <summary>
        /// 详情页面内容
        /// </summary>
        public string DescType { get; set; }

        /// <summary>
        /// 规格序号
        /// </summary>
        public string SpecNum { get; set; }

        /// <summary>
        /// 是否开始上货
        /// </summary>
        public bool IsStartTask { get; set; }
        /// <summary>
        /// 去除已采集时的商品
        /// </summary>
        public bool RemoveAndCatchValue { get; set; }

        /// <summary>
        /// 保留小于十的sku
        /// </summary>
        public bool KeepLowSku { get; set; }
        /// <summary>
        /// 改小sku库存
        /// </summary>
        public bool CkbUpdateLowSkuNum { get; set; }
        /// <summary>
        /// 改小sku库存-当库存小于多少时
        /// </summary>
        public string txbLowSkuNum { get; set; }
        /// <summary>
        /// 改小sku库存-乘以多少
        /// </summary>
        public string LowSKUMultipliedBy { get; set; }
        /// <summary>
        /// 改小sku库存-加多少
        /// </summary>
        public string LowSKUAddBy { get; set; }
        /// <summary>
        /// 无货号的sku赋值外部编码
        /// </summary>
        public bool CkbEmptySkuOuterCode { get; set; }
        #endregion
    }
}
