/*
 * Prepares a POST call that adds a remark and star marking to an order. The caller sets the four
 * string properties, and any code working through IDYRequest then reads the API name, the HTTP
 * method and the parameter map built from those values. The generic argument ties this request to
 * AddOrderRemarkResponse.
 */
using System.Collections.Generic;
using DYXDSDK.Common;
using DYSDK.Response.Order;

namespace DYSDK.Request.Order
{
    public class AddOrderRemarkRequest : IDYRequest<AddOrderRemarkResponse>
    {
        private string _order_id;

        private string _remark;

        /// <summary>
        /// Stored as text, so the flag is sent as the string "0" or "1" rather than as a number;
        /// star is handled the same way.
        /// </summary>
        private string _is_add_star;

        private string _star;

        /// <summary>
        /// 
        ///	order_id: 必填,类型String:	"订单id"
        /// </summary>
        public string order_id
        {
            get => _order_id;
            set => _order_id = value;
        }

        /// <summary>
        /// 
        ///	remark: 必填,类型String:	"备注内容"
        /// </summary>
        public string remark
        {
            get => _remark;
            set => _remark = value;
        }

        /// <summary>
        /// 
        ///	is_add_star: 必填,类型String:	"是否加星 0:取消加星 1:加星"
        /// </summary>
        public string is_add_star
        {
            get => _is_add_star;
            set => _is_add_star = value;
        }

        /// <summary>
        /// 
        ///	star: 必填,类型String:	"备注星标颜色 0:灰色 1:黄色 2:蓝色 3:绿色 4:红色 5:紫色"
        /// </summary>
        public string star
        {
            get => _star;
            set => _star = value;
        }

        public string GetApiName()
        {
            return "order.addOrderRemark";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // A new map is built on every call from the current property values. For example, a
            // call made after changing star from "1" to "4" sends "4", while a map returned
            // earlier keeps "1".
            return new DYDictionary {{"order_id", order_id}, {"remark", remark}, {"is_add_star", is_add_star}, {"star", star}};
        }
    }
}
