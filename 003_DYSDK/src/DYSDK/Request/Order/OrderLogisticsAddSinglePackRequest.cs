/*
 * Collects the shipping details for the logistics add-single-pack POST call. All eleven values are
 * plain strings that the caller formats beforehand: comma-separated ID lists, a JSON text
 * describing package contents, and "0"/"1" flags. Nothing is checked or converted here.
 * GetParameters copies each property under a key of the same name, so the parameter map always
 * carries all eleven keys, whether or not the caller set them.
 */
using System.Collections.Generic;
using DYXDSDK.Common;

namespace DYSDK.Request.Order
{
    public class OrderLogisticsAddSinglePackRequest : IDYRequest<Response.Order.OrderLogisticsAddSinglePackResponse>
    {
        /// <summary>
        /// Commas separate multiple orders here, and order_serial_number is matched to this list by
        /// position. For example, "A,B" pairs with "s1,s2", giving A→s1 and B→s2, so the two lists
        /// must keep the same order and length.
        /// </summary>
        private string _order_id_list;

        /// <summary>
        /// Holds JSON already serialized by the caller. It is sent unchanged, so any quoting or
        /// escaping inside it is the caller's job.
        /// </summary>
        private string _shipped_order_info;

        private string _logistics_code;

        private string _company;

        private string _request_id;

        /// <summary>
        /// This flag and is_refund_reject are separate string fields with different meanings, and
        /// each goes out under its own key.
        /// </summary>
        private string _is_reject_refund;

        private string _logistics_id;

        private string _company_code;

        /// <summary>
        /// Optional. When set, this id takes the place of the order's original delivery address.
        /// </summary>
        private string _address_id;

        private string _is_refund_reject;

        private string _order_serial_number;

        /// <summary>
        /// 
        ///	order_id_list: , 类型:String:	"用户订单ID列表，批量发货多个订单，逗号分隔，建议一次性不超过10个订单"
        /// </summary>
        public string order_id_list
        {
            get => _order_id_list;
            set => _order_id_list = value;
        }

        /// <summary>
        /// 
        ///	shipped_order_info: , 类型:String:	"被拆分存在多个包裹时，需指定每个包裹内的商品，该字段格式如下：[
        /// {
        /// "group_id": "222#2",
        /// "product_id_info": "[{"product_id":"369266402519278000","item_num":1,"sku_id":"159009961373570562","order_serial_number_list":"368211423663469775684"}]"
        /// }
        /// ]"
        /// </summary>
        public string shipped_order_info
        {
            get => _shipped_order_info;
            set => _shipped_order_info = value;
        }

        /// <summary>
        /// 
        ///	logistics_code: , 类型:String:	"物流编码"
        /// </summary>
        public string logistics_code
        {
            get => _logistics_code;
            set => _logistics_code = value;
        }

        /// <summary>
        /// 
        ///	company: , 类型:String:	"物流公司"
        /// </summary>
        public string company
        {
            get => _company;
            set => _company = value;
        }

        /// <summary>
        /// 
        ///	request_id: 必填,类型String:	"请求ID"
        /// </summary>
        public string request_id
        {
            get => _request_id;
            set => _request_id = value;
        }

        /// <summary>
        /// 
        ///	is_reject_refund: , 类型:String:	"是否拒绝退款, 0同意,1拒绝"
        /// </summary>
        public string is_reject_refund
        {
            get => _is_reject_refund;
            set => _is_reject_refund = value;
        }

        /// <summary>
        /// 
        ///	logistics_id: 必填,类型String:	"物流ID"
        /// </summary>
        public string logistics_id
        {
            get => _logistics_id;
            set => _logistics_id = value;
        }

        /// <summary>
        /// 
        ///	company_code: , 类型:String:	"物流公司编码"
        /// </summary>
        public string company_code
        {
            get => _company_code;
            set => _company_code = value;
        }

        /// <summary>
        /// 
        ///	address_id: , 类型:String:	"逆向订单修改过的地址id,如果传了则用改地址id替换原来订单地址进行发货"
        /// </summary>
        public string address_id
        {
            get => _address_id;
            set => _address_id = value;
        }

        /// <summary>
        /// 
        ///	is_refund_reject: , 类型:String:	"是否驳回款先款,0寄回未拆开不驳回，1寄回已经拆开有损坏驳回"
        /// </summary>
        public string is_refund_reject
        {
            get => _is_refund_reject;
            set => _is_refund_reject = value;
        }

        /// <summary>
        /// 
        ///	order_serial_number: 必填,类型String:	"请求序列号（与入参order_id_list一一对应，逗号分隔，如果是order_id确定是唯一订单，这个字段也可以不传）"
        /// </summary>
        public string order_serial_number
        {
            get => _order_serial_number;
            set => _order_serial_number = value;
        }

        public string GetApiName()
        {
            return "order.logisticsAddSinglePack";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Builds a new map on each call. The keys follow the property names exactly, so
            // renaming a property does not change the key it is sent under unless the literal here
            // is changed too.
            return new DYDictionary
            {
                {"order_id_list", order_id_list},
                {"shipped_order_info", shipped_order_info},
                {"logistics_code", logistics_code},
                {"company", company},
                {"request_id", request_id},
                {"is_reject_refund", is_reject_refund},
                {"logistics_id", logistics_id},
                {"company_code", company_code},
                {"address_id", address_id},
                {"is_refund_reject", is_refund_reject},
                {"order_serial_number", order_serial_number}
            };
        }
    }
}
