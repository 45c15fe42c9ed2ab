using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    /// <summary>
    /// Plain data holder filled by Newtonsoft.Json from the order API's JSON reply. Each property
    /// is bound to the snake_case key named in its JsonProperty attribute, so the C# property name
    /// can change freely but the attribute string must match the reply exactly, or that field
    /// silently stays at its default. A key missing from the reply leaves int fields at 0 and
    /// decimal fields at 0m. Many of the documented flags use 0 for "no" or "not yet", so an absent
    /// key cannot be told apart from a real 0. Times are kept as the raw strings from the reply and
    /// are never parsed here. Money is split across types. Pay_Amount, Goods_Amount,
    /// Discount_Amount, PostAge, Order_Change_Amount and the three delivery fees are decimal.
    /// Platform_Discount, Seller_Discount and Capital_Free_Discount are strings and must be parsed
    /// before any arithmetic with the decimal amounts. List properties stay null when their key is
    /// absent or is JSON null, and become empty lists only when the reply sends [].
    /// </summary>
    public class PddOrderInfo
    {
        /// <summary>
        /// 送货安装费
        /// </summary>
        [JsonProperty("delivery_install_value")]
        public decimal Delivery_Install_Value { get; set; }

        /// <summary>
        /// 送货上门费
        /// </summary>
        [JsonProperty("delivery_home_value")]
        public decimal Delivery_Home_Value { get; set; }

        /// <summary>
        /// 上门安装费
        /// </summary>
        [JsonProperty("home_install_value")]
        public decimal Home_Install_Value { get; set; }


        /// <summary>
        /// 	订单确认状态 1:已确认 0:未确认
        /// </summary>
        [JsonProperty("confirm_status")]
        public int Confirm_Status { get; set; }

        /// <summary>
        /// 拼单状态 1:拼单成功 0:拼单中
        /// </summary>
        [JsonProperty("group_status")]
        public int Group_Status { get; set; }

        /// <summary>
        /// Step-order entries read from step_order_info. Like the other list properties, this stays
        /// null when the key is missing or null, and becomes an empty list only for an explicit []
        /// in the reply. Pre_Sale_Time notes that the deposit pre-sale business has stopped, so
        /// this list can be expected to be absent or empty on many orders.
        /// </summary>
        [JsonProperty("step_order_info")]
        public IList<Step_Order_Info> Step_Order_Info { get; set; }

        /// <summary>
        /// 交易类型 0：普通交易 101：团购接龙 102：老带新单 103：视频专享 104：即购即享活动 200：分销 201：帮助卖 500：摇一摇 1000：宝贝鉴定员 1001：砍价 1002：超级红包 1003：金猪赠元宝 1004：虚拟红包 1005：生活缴费红包 1006：货运险红包 1007：品牌红包 1008：游戏红包 1009：社交奖励金 1010：粉丝加群 1011：模版红包 1012：帮帮赚 1015：口碑活动 1016：省钱月卡 1017：省钱月卡助力红包 1018：助力神券红包 1019：闪购优惠券红包 1021：分享药房商品红包 1022：云数字红包 1023：拼多多嗨购日 1024：先享后付 1025：内容直播 1026：华北销区草本换购 1027：先返后享 1032：水果新客红包 1035：啊哈砍价 1036：省钱月卡双旦送礼 1037：大聚惠/10块换购 1040：618爆款 1041：618必买清单 1043：内容直播秒抢专享 1044：短剧 1045：山姆频道
        /// </summary>
        [JsonProperty("trade_type")]
        public int Trade_Type { get; set; }

        /// <summary>
        /// Depot entries read from order_depot_info. This stays null when the reply omits the key,
        /// so check for null before use. The JSON key is fixed by the attribute, so renaming the
        /// property or the Order_Depot_Info element type does not affect binding.
        /// </summary>
        [JsonProperty("order_depot_info")]
        public IList<Order_Depot_Info> Order_Depot_Info { get; set; }


        /// <summary>
        /// 支付时间
        /// </summary>
        [JsonProperty("pay_time")]
        public string Pay_Time { get; set; }

        /// <summary>
        /// 全国联保字段 1:全国联保支持退换 0:商家支持退换货
        /// </summary>
        [JsonProperty("support_nationwide_warranty")]
        public int Support_Nationwide_Warranty { get; set; }

        /// <summary>
        /// 	买家退货运费支付者	1买家、2商家; 注意：在拼多多平台上，若消费者在退货时选择“无理由退货”，且商家是发货地为海南或新疆维吾尔自治区的第三方合作商家，买家退货运费支付者将返回2商家，其余情况将根据
        /// </summary>
        [JsonProperty("return_freight_payer")]
        public int Return_Freight_Payer { get; set; }

        /// <summary>
        /// 仅支持补发 1:仅支持补发 0:支持退货退款/仅支持补发
        /// </summary>
        [JsonProperty("only_support_replace")]
        public int Only_Support_Replace { get; set; }

        /// <summary>
        /// Card entries read from card_info_list. This is null when the key is absent and empty
        /// only for an explicit []. Nothing in this class links its entries to Item_List by
        /// position, so any pairing with line items has to come from the element type's own fields.
        /// </summary>
        [JsonProperty("card_info_list")]
        public IList<Card_Info> Card_Info_List { get; set; }

        /// <summary>
        /// 送货方式 1送货安装; 2送货上门; 3上门安装
        /// </summary>
        [JsonProperty("home_delivery_type")]
        public int Home_Delivery_Type { get; set; }

        /// <summary>
        /// 	是否是品牌馆顺丰包邮商品订单: 1：是的, 0：不是
        /// </summary>
        [JsonProperty("free_sf")]
        public int Free_Sf { get; set; }

        /// <summary>
        /// 售后状态 NO_REFUND: 无售后或售后拒绝,
        /// REFUND: 扭亏,
        /// REFUND_SUCCESS: 退换成功,
        /// SELLER_REFUSE_BUYER: 商家拒绝退款,
        /// SELLER_REFUSE_RETURN: 商家拒绝退货，退款关闭,
        /// BUYER_RETURN_GOODS: 买家退货，等待商家确认收货,
        /// SELLER_REFUND: 商家同意退款，退款中,
        /// BUYER_RETURN_GOODS_TIMEOUT: 买家逾期未退货,
        /// BUYER_CLOSE_REFUND: 买家撤销售后申请,
        /// REFUND_CLOSE: 售后关闭（该状态仅代表抓取时订单状态，因该状态已失效不推荐使用）,
        /// RETURNED_MONEY: 平台同意退款，退款中
        /// </summary>
        [JsonProperty("after_sales_status")]
        public string After_sales_status { get; set; }


        /// <summary>
        /// 预售时间 定金预售业务已停止服务
        /// </summary>
        [JsonProperty("pre_sale_time")]
        public string Pre_Sale_Time { get; set; }

        /// <summary>
        /// 是否预售订单: 1：是, 0：否
        /// </summary>
        [JsonProperty("is_pre_sale")]
        public int Is_Pre_Sale { get; set; }


        /// <summary>
        /// 开票状态 1开票中 2已开票
        /// </summary>
        [JsonProperty("invoice_status")]
        public int Invoice_Status { get; set; }

        /// <summary>
        /// 买家备注。仅会给订单维度的备注（不会返回商品维度的备注）
        /// </summary>
        [JsonProperty("buyer_memo")]
        public string BuyerMemo { get; set; }


        /// <summary>
        /// 内部交易ID
        /// </summary>
        [JsonProperty("inner_transaction_id")]
        public string Inner_Transaction_Id { get; set; }


        /// <summary>
        /// 猜你想卖平台下类目ID1
        /// </summary>
        [JsonProperty("cat_id_1")]
        public string Cat_Id_1 { get; set; }

        /// <summary>
        /// 猜你想卖平台下类目ID2
        /// </summary>
        [JsonProperty("cat_id_2")]
        public string Cat_Id_2 { get; set; }

        /// <summary>
        /// 猜你想卖平台下类目ID3
        /// </summary>
        [JsonProperty("cat_id_3")]
        public string Cat_Id_3 { get; set; }

        /// <summary>
        /// 猜你想卖平台下类目ID4
        /// </summary>
        [JsonProperty("cat_id_4")]
        public string Cat_Id_4 { get; set; }


        /// <summary>
        /// 缺货处理状态 0未处理 10缺货升级 20缺货取消 30缺货换款
        /// </summary>
        [JsonProperty("stock_out_handle_status")]
        public int Stock_Out_Handle_Status { get; set; }

        /// <summary>
        /// 是否缺货: 1：是, 0：不是
        /// </summary>
        [JsonProperty("is_stock_out")]
        public int Is_Stock_Out { get; set; }

        /// <summary>
        /// 国家编码
        /// </summary>
        [JsonProperty("country_id")]
        public int Country_Id { get; set; }

        /// <summary>
        /// 省份编码
        /// </summary>
        [JsonProperty("province_id")]
        public int Province_Id { get; set; }

        /// <summary>
        /// 城市编码
        /// </summary>
        [JsonProperty("city_id")]
        public int City_Id { get; set; }

        /// <summary>
        /// 区/县编码
        /// </summary>
        [JsonProperty("town_id")]
        public int Town_Id { get; set; }

        /// <summary>
        /// 收货时间
        /// </summary>
        [JsonProperty("receive_time")]
        public string Receive_Time { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("order_sn")]
        public string Order_Sn { get; set; }


        /// <summary>
        /// 订单确认时间
        /// </summary>
        [JsonProperty("confirm_time")]
        public string Confirm_Time { get; set; }

        /// <summary>
        /// 订单创建时间
        /// 只有30天内的订单能查询到，否则提示5211找不到对应的.
        /// </summary>
        [JsonProperty("created_time")]
        public string Created_Time { get; set; }

        /// <summary>
        /// 国家名称
        /// </summary>
        [JsonProperty("country")]
        public string Country { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        [JsonProperty("province")]
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        [JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// 	地区
        /// </summary>
        [JsonProperty("town")]
        public string Town { get; set; }

        /// <summary>
        /// 买家收货地址
        /// </summary>
        [JsonProperty("address")]
        public string Address { get; set; }

        /// <summary>
        /// 用户自己收货地址脱敏后地址信息
        /// </summary>
        [JsonProperty("address_mask")]
        public string Address_Mask { get; set; }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        [JsonProperty("receiver_name")]
        public string Receiver_Name { get; set; }

        /// <summary>
        /// 收件人姓名脱敏后姓名，如：张*
        /// </summary>
        [JsonProperty("receiver_name_mask")]
        public string Receiver_Name_Mask { get; set; }

        /// <summary>
        /// 	休号，下单前买家填写的手机号码
        /// </summary>
        [JsonProperty("receiver_phone")]
        public string Receiver_Phone { get; set; }

        /// <summary>
        /// 发货时联系买家手机号
        /// </summary>
        [JsonProperty("contact_mobile")]
        public string Contact_Mobile { get; set; }

        /// <summary>
        /// 收货人手机号脱敏后，如139*******36
        /// </summary>
        [JsonProperty("receiver_phone_mask")]
        public string Receiver_Phone_Mask { get; set; }

        /// <summary>
        /// 订单实付金额
        /// </summary>
        [JsonProperty("pay_amount")]
        public decimal Pay_Amount { get; set; }

        /// <summary>
        /// 订单商品总金额（商品原始金额总计）
        /// </summary>
        [JsonProperty("goods_amount")]
        public decimal Goods_Amount { get; set; }

        /// <summary>
        /// 订单优惠总金额（包含平台优惠和商家优惠）
        /// </summary>
        [JsonProperty("discount_amount")]
        public decimal Discount_Amount { get; set; }


        /// <summary>
        /// 实付交易流水号
        /// </summary>
        [JsonProperty("pay_no")]
        public string Pay_No { get; set; }


        /// <summary>
        /// 邮费
        /// </summary>
        [JsonProperty("postage")]
        public decimal PostAge { get; set; }

        /// <summary>
        /// 付款类型 NOT_PAYED: 未付款,
        /// PAY: 已付款未发货,
        /// DELIVERED: 已付款已发货,
        /// APPEAL_REFUNDING: 申诉退款中
        /// </summary>
        [JsonProperty("pay_type")]
        public string Pay_Type { get; set; }

        /// <summary>
        /// 物流公司
        /// </summary>
        [JsonProperty("logistics_id")]
        public string Logistics_Id { get; set; }

        /// <summary>
        /// 物流单号
        /// </summary>
        [JsonProperty("tracking_number")]
        public string Tracking_Number { get; set; }

        /// <summary>
        /// 最后发货时间
        /// </summary>
        [JsonProperty("shipping_time")]
        public string Shipping_Time { get; set; }

        /// <summary>
        /// 	订单状态 1: 在线支付, 拼团中 2: 待发货, 拼团成功；尚未对外使用 3: 已取消 4: 未支持的方式 5: 已收货 6: 配送中，兼容老流程交易；尚未对外使用 7: 用户已确认，兼容老流程交易；尚未对外使用 10: 已验货 8: 已签收 12: 24小时测评中 14: 用户已下单，等待审核 15: 团购接龙开团中 16: 团购接龙已成团 17: 团购接龙等待支付 18: 团购接龙支付成功 19: 团购接龙发货中 20: 团购接龙已发货 21: 团购接龙收货成功 22: 团购接龙退单成功 23: 团购接龙已结束 24: 询价中 25: 报价中 26: 验货成功 30: 已换货 31: 已换货，待支付 32: 部分发货 33: 平台确认删除 34: 待确认深度验货 51: 单个子订单退款申请中 52: 全部子订单退款申请中 80：已面交 98：用户申请退款 99：商家已退款 100：已申请仅退款，待商家处理 101：仅退款完成 200：已完成 210：已成团，待发货；支持赠送礼物服务 211：已成团，发货中；支持赠送礼物服务 220：已发货；待揽件 221：已经揽件；该状态仅代表双旦专享场景下的虚拟订单的核销后状态，与alpha沟通确认后对接使用
        /// 注意： 1：请参照上述描述进行适当处理，400+状态请勿处理。
        ///2：部分订单，状态会出现跳跃，比如3-14或者3-5等。
        /// </summary>
        [JsonProperty("order_status")]
        public int Order_Status { get; set; }

        /// <summary>
        /// 是否是店内幸运用户 <para> 0 表示不是， 1 表示是</para>
        /// </summary>
        [JsonProperty("is_lucky_flag")]
        public int Is_Lucky_Flag { get; set; }

        /// <summary>
        /// 退款状态 退款状态 1:售后处理中 2:退款中 3:退款成功 4:退款关闭
        /// </summary>
        [JsonProperty("refund_status")]
        public int Refund_Status { get; set; }


        /// <summary>
        /// 订单更新时间
        /// </summary>
        [JsonProperty("updated_at")]
        public string Updated_At { get; set; }

        /// <summary>
        /// s上一次发货时间
        /// </summary>
        [JsonProperty("last_ship_time")]
        public string Last_Ship_Time { get; set; }

        /// <summary>
        /// 	备注
        /// </summary>
        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// Line items of the order. Newtonsoft.Json fills this IList&lt;OrderItem&gt; with a
        /// List&lt;OrderItem&gt;. It is null, not empty, when item_list is missing or null, so
        /// callers that loop over it or read Count need a null check first. The items are kept in
        /// the same order as the JSON array.
        /// </summary>
        [JsonProperty("item_list")]
        public IList<OrderItem> Item_List { get; set; }

        /// <summary>
        /// 拼多多平台优惠金额
        /// </summary>
        [JsonProperty("platform_discount")]
        public string Platform_Discount { get; set; }

        /// <summary>
        /// 商家发货优惠金额
        /// </summary>
        [JsonProperty("seller_discount")]
        public string Seller_Discount { get; set; }

        /// <summary>
        /// 保价优惠金额
        /// </summary>
        [JsonProperty("capital_free_discount")]
        public string Capital_Free_Discount { get; set; }

        /// <summary>
        /// 	收货人地址信息
        /// </summary>
        [JsonProperty("receiver_address")]
        public string Receiver_Address { get; set; }

        /// <summary>
        /// 收货人地址信息脱敏后，如广东省深圳市德卡大厦***
        /// </summary>
        [JsonProperty("receiver_address_mask")]
        public string Receiver_Address_Mask { get; set; }


        /// <summary>
        /// 	商品赠送方式 1：商家自配送 2：商家自提
        /// </summary>
        [JsonProperty("self_contained")]
        public int Self_Contained { get; set; }

        /// <summary>
        /// 订单风控状态: 1-正常, -1-取消订单
        /// </summary>
        [JsonProperty("risk_control_status")]
        public int Risk_Control_Status { get; set; }

        /// <summary>
        /// 	店铺信息
        /// </summary>
        [JsonProperty("store_info")]
        public IList<Store_Info> Store_Info { get; set; }

        /// <summary>
        /// 配送方式: 1-快递, 4-无需快递
        /// </summary>
        [JsonProperty("shipping_type")]
        public int Shipping_Type { get; set; }


        /// <summary>
        /// 	到店自取时间
        /// </summary>
        [JsonProperty("yyps_date")]
        public string Yyps_Date { get; set; }

        /// <summary>
        /// 催单时间
        /// </summary>
        [JsonProperty("yyps_time")]
        public string Yyps_Time { get; set; }

        /// <summary>
        /// 催单时间
        /// </summary>
        [JsonProperty("urge_shipping_time")]
        public string Urge_Shipping_Time { get; set; }


        /// <summary>
        /// 	是否支持极速达 1支持 0不支持主下载
        /// </summary>
        [JsonProperty("delivery_one_day")]
        public int Delivery_One_Day { get; set; }


        /// <summary>
        /// 是否是跨境保税仓/直邮: 0-否, 1-直邮, 2-保税
        /// </summary>
        [JsonProperty("bonded_warehouse")]
        public string Bonded_Warehouse { get; set; }


        /// <summary>
        /// 订单修改金额
        /// </summary>
        [JsonProperty("order_change_amount")]
        public decimal Order_Change_Amount { get; set; }


        /// <summary>
        /// 备注标签 0:无备注， 1：有备注 , 6：等待备注 , 11：忽略备注
        /// </summary>
        [JsonProperty("remark_tag")]
        public int Remark_Tag { get; set; }

        /// <summary>
        /// 备注标签名，枚举值见remark_tag
        /// </summary>
        [JsonProperty("remark_tag_name")]
        public string Remark_Tag_Name { get; set; }


        /// <summary>
        /// 卖家是否支持一件代发 0-不支持  1-支持
        /// </summary>
        [JsonProperty("duoduo_wholesale")]
        public int Duoduo_Wholesale { get; set; }

        /// <summary>
        /// 交易来源，参考交易来源枚举值
        /// </summary>
        [JsonProperty("mkt_biz_type")]
        public int Mkt_Biz_Type { get; set; }


        /// <summary>
        /// 订单标签
        /// </summary>
        [JsonProperty("order_tag_list")]
        public IList<Order_Tag> Order_Tag_List { get; set; }


        /// <summary>
        /// 买家身份证号
        /// </summary>
        [JsonProperty("id_card_num")]
        public string Id_Card_Num { get; set; }

        /// <summary>
        /// 买家身份证姓名
        /// </summary>
        [JsonProperty("id_card_name")]
        public string Id_Card_Name { get; set; }

        /// <summary>
        /// 礼物信息
        /// </summary>
        [JsonProperty("gift_list")]
        public IList<Gift> Gift_List { get; set; }


        /// <summary>
        /// 收货人补充地址列表
        /// </summary>
        [JsonProperty("extra_delivery_list")]
        public IList<Extra_Delivery> Extra_Deliveries_List { get; set; }

        /// <summary>
        /// 订单是否使用顺丰速运进行配送
        /// </summary>
        [JsonProperty("has_sf_express_service")]
        public string Has_Sf_Express_Service { get; set; }

        /// <summary>
        /// 订单收取的服务费金额明细
        /// </summary>
        [JsonProperty("service_fee_detail")]
        public IList<Service_Fee_Detail> Service_Fee_Detail { get; set; }

        /// <summary>
        /// 用户地址id
        /// </summary>
        [JsonProperty("open_address_id")]
        public string Open_Address_Id { get; set; }
        
        /// <summary>
        /// 用户地址id2，后四位
        /// </summary>
        [JsonProperty("open_address_id_2")]
        public string Open_Address_Id_2 { get; set; }
    }
}
