using System;

namespace garnoro.entity
{
    /// <summary>
    /// 捕获通用实体
    /// </summary>
    public class CatchCommonEntity
    {
        /// <summary>
        /// 店铺Id
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 平台店铺Id
        /// </summary>
        public int OtherShopId { get; set; }
        /// <summary>
        /// 国家id
        /// </summary>
        public int CountryId { get; set; }
        /// <summary>
        /// 模板id
        /// </summary>
        public string TemplateId { get; set; }
        /// <summary>
        /// 一级分类Id
        /// </summary>
        public string Cat1Id { get; set; }
        /// <summary>
        /// 二级分类Id
        /// </summary>
        public string Cat2Id { get; set; }
        /// <summary>
        /// 三级分类Id
        /// </summary>
        public string Cat3Id { get; set; }
        /// <summary>
        /// 四级分类Id
        /// </summary>
        public string Cat4Id { get; set; }
        /// <summary>
        /// 一级分类Name
        /// </summary>
        public string Cat1Name { get; set; }
        /// <summary>
        /// 二级分类Name
        /// </summary>
        public string Cat2Name { get; set; }
        /// <summary>
        /// 三级分类Name
        /// </summary>
        public string Cat3Name { get; set; }
        /// <summary>
        /// 四级分类Name
        /// </summary>
        public string Cat4Name { get; set; }
        /// <summary>
        /// 重量
        /// </summary>
        public string Weight { get; set; }
        /// <summary>
        /// 发货时间
        /// </summary>
        public string SendTime { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 付费类型
        /// </summary>
        public string PayType { get; set; }
        /// <summary>
        /// 乘以
        /// </summary>
        public string MultipliedBy { get; set; }
        /// <summary>
        /// 增加
        /// </summary>
        public string AddTo { get; set; }
        /// <summary>
        /// 商品地址
        /// </summary>
        public string OriginalUrl { get; set; }
        /// <summary>
        /// 商品类型 1虚拟商品 0实物商品
        /// </summary>
        public string GoodsType { get; set; }
        /// <summary>
        /// 拼团数量
        /// </summary>
        public string GroupNum { get; set; }
        /// <summary>
        /// 是否进行自动分类
        /// </summary>
        public bool IsAutoCategory { get; set; }
        /// <summary>
        /// 是否预售
        /// </summary>
        public bool IsPreSale { get; set; }
        /// <summary>
        /// 是否做多规格（拼多多）
        /// </summary>
        public bool IsAutoSetProperty { get; set; }
        /// <summary>
        /// 预售时间（后天/后三天)
        /// </summary>
        public DateTime PreSaleTime { get; set; }
        /// <summary>
        /// 需要设置的仓库
        /// </summary>
        public string Warehouse { get; set; }
        /// <summary>
        /// 拼团商品预售发货日设置（（当前时间+偏移量 x）秒后发货）
        /// </summary>
        public bool IsGroupPreSale { get; set; }

        /// <summary>
        /// Offset for the group-buy presale ship day, paired with IsGroupPreSale above. It is kept
        /// as a string, like Weight, GroupNum, MultipliedBy and AddTo, so nothing here checks that
        /// it is a number or within any range, and any caller that uses it must parse it and handle
        /// text that fails to parse. It has no initializer, so it stays null until it is set; code
        /// that reads it when IsGroupPreSale is true should allow for null or empty input. The
        /// boolean and this value are separate properties with no link between them, so setting one
        /// never changes the other.
        /// </summary>
        public string GroupPreSaleSendDay { get; set; }
        /// <summary>
        /// 捕获版本（新版本可进行版本匹配，提供后期功能兼容性）
        /// </summary>
        public int Vession { get; set; }
    }
}
